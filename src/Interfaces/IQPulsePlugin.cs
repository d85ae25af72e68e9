namespace OblaVo.QPulse.Windows.Extensibility.Interfaces
{
    /// <summary>
    /// The contract a plug-in exports with MEF; the builder initialises it with its controller.
    /// </summary>
    public interface IQPulsePlugin
    {
        void Initialize (IQPulsePluginController controller);
    }
}
