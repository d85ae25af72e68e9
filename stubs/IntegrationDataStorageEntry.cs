// Stand-in for the data service's contract assembly, which can't be had here: the stored
// integration entry that the service returns.
using System;

namespace QPulseDataServices.Contracts.Data
{
    public class IntegrationDataStorageEntry
    {
        public Guid IntegrationID { get; set; }
        public string ReferenceID { get; set; }
        public string ExternalReferenceID { get; set; }
        public byte[] Value { get; set; }
    }
}
