using System;

namespace OblaVo.QPulse.Windows.Extensibility.Interfaces
{
    /// <summary>
    /// A stored integration entry as a plug-in sees it.
    /// </summary>
    public interface IQPulsePluginDataStorageEntry
    {
        Guid PluginId { get; }
        string ReferenceId { get; }
        string ExternalReferenceId { get; }
        byte[] ValueData { get; }
    }
}
