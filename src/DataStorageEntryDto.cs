/*
 * Copies a data-service storage entry into a read-only object for plugins. The constructor reads
 * the integration ID, both reference IDs and the value bytes once, and the private setters keep
 * them fixed afterwards.
 */
using OblaVo.QPulse.Windows.Extensibility.Interfaces;
using QPulseDataServices.Contracts.Data;
using System;

namespace OblaVo.QPulse.Windows.Extensibility
{
    public class DataStorageEntryDto : IQPulsePluginDataStorageEntry
    {
        public DataStorageEntryDto(IntegrationDataStorageEntry dataStorageEntry)
        {
            // The entry's IntegrationID is exposed to plugins under the name PluginId.
            PluginId = dataStorageEntry.IntegrationID;
            ReferenceId = dataStorageEntry.ReferenceID;
            ExternalReferenceId = dataStorageEntry.ExternalReferenceID;
            ValueData = dataStorageEntry.Value;
        }

        #region Public Properites

        public Guid PluginId { get; private set; }
        public string ReferenceId { get; private set; }
        public string ExternalReferenceId { get; private set; }
        public byte[] ValueData { get; private set; }

        #endregion
    }
}
