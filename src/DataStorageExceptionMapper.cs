/*
 * Turns an exception from the data service into a PluginDataStorageException. The message is
 * chosen by the kind of exception and, for typed service faults, by the fault code. The original
 * exception is kept as the inner exception.
 */
using QPulseDataServices.Contracts.Fault;
using System;
using System.ServiceModel;

namespace OblaVo.QPulse.Windows.Extensibility
{
    public class DataStorageExceptionMapper
    {
        public static PluginDataStorageException MapException(Exception originalException)
        {
            string errorMessage = null;

            // A missing endpoint is checked first. Any exception that is neither this nor a
            // FaultException<ServiceFault> falls through to the generic connection message.
            if (originalException is EndpointNotFoundException)
                errorMessage = DataServiceErrorMessages.SDataServiceEndpointNotFoundError;
            else if (originalException is FaultException<ServiceFault>)
            {
                ServiceFaultCode faultCode = ((FaultException<ServiceFault>)originalException).Detail.FaultCode;
                // Fault codes other than the three listed leave errorMessage null, so the new
                // exception is built with a null message.
                switch (faultCode)
                {
                    case ServiceFaultCode.InvalidParameter:
                    case ServiceFaultCode.InvalidParameterType:
                        errorMessage = DataServiceErrorMessages.SDataServiceParameterInvalidParameter;
                        break;

                    case ServiceFaultCode.Unhandled:
                        errorMessage = DataServiceErrorMessages.SDataServiceUnhandledError;
                        break;
                }
            }
            else
                errorMessage = DataServiceErrorMessages.SDataServiceConnectionUnhandledError;

            // The exception is returned, not thrown, so the caller decides whether to throw it.
            return new PluginDataStorageException(errorMessage, originalException);
        }
    }
}
