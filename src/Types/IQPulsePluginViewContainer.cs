/*
 * Receives each plugin with its controller from QPulsePluginBuilder, after the plugin has been
 * initialized.
 */
using OblaVo.QPulse.Windows.Extensibility.Interfaces;


namespace OblaVo.QPulse.Windows.Extensibility.Types
{
    public interface IQPulsePluginViewContainer
    {
        void AddPluginView (IQPulsePlugin plugin, IQPulsePluginController controller);
    }
}
