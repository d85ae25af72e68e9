/*
 * Holds the fixed messages that the data-storage exception mapper puts on the exceptions it
 * creates, one message for each kind of failure.
 */
namespace OblaVo.QPulse.Windows.Extensibility
{
    /// <summary>
    /// Messages of the PluginDataStorageException that DataStorageExceptionMapper makes.
    /// </summary>
    public static class DataServiceErrorMessages
    {
        public const string SDataServiceEndpointNotFoundError = "The data storage service could not be found.";
        /// <summary>
        /// The mapper test expects this message for both the InvalidParameter and
        /// InvalidParameterType fault codes.
        /// </summary>
        public const string SDataServiceParameterInvalidParameter = "A parameter sent to the data storage service was not valid.";
        public const string SDataServiceUnhandledError = "The data storage service failed with an unhandled error.";
        /// <summary>
        /// The mapper test expects this message for a plain CommunicationException.
        /// </summary>
        public const string SDataServiceConnectionUnhandledError = "The connection to the data storage service failed.";
    }
}
