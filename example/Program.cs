/*
 * Runs a console host for the plug-in library. Main picks a folder and builds an ExampleBuilder
 * from a QPulsePluginFinder for that folder and a ConsoleViewContainer. It then prints how many
 * controllers BuildPlugins returned. ExampleBuilder supplies the controller for a plug-in, and the
 * container prints the type name of each plug-in whose view it is given. SamplePlugin is exported
 * through MEF, so a finder pointed at a folder holding this assembly can compose it.
 */
using OblaVo.QPulse.Windows.Extensibility.Interfaces;
using OblaVo.QPulse.Windows.Extensibility.Types;
using System;
using System.ComponentModel.Composition;

namespace OblaVo.QPulse.Windows.Extensibility.Example
{
    /// <summary>
    /// The host's part: builds the plug-ins of a folder (the first argument, else the folder the
    /// example runs from) and prints what happens.
    /// </summary>
    public static class Program
    {
        public static void Main (string[] args)
        {
            // With no argument, AppContext.BaseDirectory is used: the folder holding this
            // program's own assembly, and with it SamplePlugin's export.
            string folder = args.Length > 0 ? args[0] : AppContext.BaseDirectory;
            var builder = new ExampleBuilder(new QPulsePluginFinder(folder), new ConsoleViewContainer());
            Console.WriteLine("Plug-ins built: " + builder.BuildPlugins().Count);
        }
    }

    public class ExampleController : IQPulsePluginController
    {
    }

    public class ExampleBuilder : QPulsePluginBuilder
    {
        public ExampleBuilder (IQPulsePluginFinder pluginFinder, IQPulsePluginViewContainer pluginViewContainer)
            : base(pluginFinder, pluginViewContainer)
        {
        }

        public override IQPulsePluginController CreatePluginController (IQPulsePlugin plugin)
        {
            // The plug-in argument is ignored, so every plug-in gets a new, empty controller.
            return new ExampleController();
        }
    }

    public class ConsoleViewContainer : IQPulsePluginViewContainer
    {
        public void AddPluginView (IQPulsePlugin plugin, IQPulsePluginController controller)
        {
            // Only the plug-in's runtime type name is printed; the controller is not used.
            Console.WriteLine("View added: " + plugin.GetType().Name);
        }
    }

    [Export(typeof(IQPulsePlugin))]
    public class SamplePlugin : IQPulsePlugin
    {
        public void Initialize (IQPulsePluginController controller)
        {
            Console.WriteLine("SamplePlugin initialised");
        }
    }
}
