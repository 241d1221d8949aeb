/*
 * An exception carrying a message and an inner exception; the protected constructor lets
 * serialization rebuild it.
 */
using System;
using System.Runtime.Serialization;

namespace vcclr
{
    [Serializable]
    internal class ModuleLoadException : Exception
    {
        protected ModuleLoadException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public ModuleLoadException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
