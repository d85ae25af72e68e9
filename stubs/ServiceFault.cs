// Stand-in for the data service's contract assembly, which can't be had here: the typed detail
// that the service's faults carry as FaultException<ServiceFault>.
namespace QPulseDataServices.Contracts.Fault
{
    public enum ServiceFaultCode
    {
        InvalidParameter,
        InvalidParameterType,
        Unhandled
    }

    public class ServiceFault
    {
        public ServiceFaultCode FaultCode { get; set; }
    }
}
