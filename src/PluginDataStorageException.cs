/*
 * Exception type for plugin data storage failures. It offers the usual constructors, and the
 * protected one rebuilds an instance from serialized data.
 */
using System;
using System.Runtime.Serialization;

namespace OblaVo.QPulse.Windows.Extensibility
{
    public class PluginDataStorageException : Exception
    {
        public PluginDataStorageException()
            : base()
        {
        }

        public PluginDataStorageException(String message)
            : base(message)
        {
        }
            
        /// <summary>
        /// DataStorageExceptionMapper uses this overload to wrap the original service exception.
        /// </summary>
        public PluginDataStorageException(String message, Exception inner)
            : base (message, inner)
        {
        }

        protected PluginDataStorageException (SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
