namespace OblaVo.QPulse.Windows.Extensibility.Interfaces
{
    /// <summary>
    /// The signed-in user as a plug-in sees it.
    /// </summary>
    public interface IQPulsePluginUserIdentity
    {
        string Username { get; }
        QPulseAuthenticationType AuthenticationType { get; }
    }
}
