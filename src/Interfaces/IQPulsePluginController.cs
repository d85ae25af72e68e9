namespace OblaVo.QPulse.Windows.Extensibility.Interfaces
{
    /// <summary>
    /// What the host's builder creates for each plug-in and hands to it on initialisation.
    /// </summary>
    public interface IQPulsePluginController
    {
    }
}
