namespace OblaVo.QPulse.Windows.Extensibility.Interfaces
{
    /// <summary>
    /// How the current user signed in.
    /// </summary>
    public enum QPulseAuthenticationType
    {
        QPulseAccount,
        ActiveDirectory
    }
}
