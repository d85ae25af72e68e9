/*
 * Exception type for plugin initialisation failures. It has parameterless, message and
 * message-plus-inner constructors, and a protected serialization constructor.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace OblaVo.QPulse.Windows.Extensibility
{
    public class PluginInitialisationException : Exception
    {
        public PluginInitialisationException()
            : base()
        {
        }

        public PluginInitialisationException (String message)
            : base (message)
        {
        }

        public PluginInitialisationException(String message, Exception inner)
            : base (message, inner)
        {
        }

        /// <summary>
        /// Used when deserializing, and hands the stored state to the base Exception.
        /// </summary>
        protected PluginInitialisationException (SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
