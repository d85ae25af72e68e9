/*
 * Base class for turning discovered plugins into running ones. BuildPlugins asks the finder for
 * plugins and has the subclass create a controller for each. It then initializes the plugin with
 * that controller, registers the pair with the view container, and returns the controllers in the
 * finder's order.
 */
using OblaVo.QPulse.Windows.Extensibility.Interfaces;
using OblaVo.QPulse.Windows.Extensibility.Types;
using System.Collections.Generic;

namespace OblaVo.QPulse.Windows.Extensibility
{
    public abstract class QPulsePluginBuilder
    {
        #region Public Methods

        /// <summary>
        /// BuildPlugins calls this once per plugin, before that plugin's Initialize.
        /// </summary>
        public abstract IQPulsePluginController CreatePluginController (IQPulsePlugin plugin);

        #endregion

        #region Construction 

        protected QPulsePluginBuilder (IQPulsePluginFinder pluginFinder, IQPulsePluginViewContainer pluginViewContainer)
        {
            mPluginFinder = pluginFinder;
            mViewContainer = pluginViewContainer;
        }

        #endregion

        #region Public Methods

        public List<IQPulsePluginController> BuildPlugins ()
        {
            var pluginControllers = new List<IQPulsePluginController>();

            List<IQPulsePlugin> plugins = mPluginFinder.GetPlugins();
            // A null list from the finder gives an empty result rather than an error.
            if (plugins != null)
            {
                plugins.ForEach(plugin =>
                    {
                        var controller = CreatePluginController(plugin);
                        // Initialize runs before AddPluginView, so the view container receives a
                        // plugin that is already initialized.
                        plugin.Initialize(controller);

                        mViewContainer.AddPluginView(plugin, controller);

                        // An exception from any step stops the loop, and no list is returned, even
                        // for plugins already added to the view container.
                        pluginControllers.Add(controller);
                    });
            }

            return pluginControllers;
        }

        #endregion

        #region Attributes

        private readonly IQPulsePluginFinder mPluginFinder;
        private readonly IQPulsePluginViewContainer mViewContainer;

        #endregion
    }
}
