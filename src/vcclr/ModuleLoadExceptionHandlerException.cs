/*
 * Module-load exception that carries a second, nested exception alongside the inner one,
 * serializes it under the "NestedException" key, and prints message, inner and nested exceptions
 * in marked sections.
 */
using System;
using System.Security;
using System.Runtime.Serialization;

namespace vcclr
{
    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        /// <summary>
        /// Placeholders: {0} type, {1} message, {2} inner exception text, {3} nested exception
        /// text.
        /// </summary>
        private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

        private Exception nestedException;

        /// <summary>
        /// Deserialization constructor; it reads the same key that GetObjectData writes, so the two
        /// names must stay in step.
        /// </summary>
        protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            NestedException = (Exception)info.GetValue("NestedException",
                typeof(Exception));
        }

        public ModuleLoadExceptionHandlerException(string message,
            Exception innerException, Exception nestedException)
            : base(message, innerException)
        {
            NestedException = nestedException;
        }

        public Exception NestedException
        {
            get { return nestedException; }
            set { nestedException = value; }
        }

        public override string ToString()
        {
            string inner;
            // Missing inner or nested exceptions become empty sections rather than throwing.
            if (InnerException != null)
                inner = InnerException.ToString();
            else
                inner = String.Empty;

            string nested;
            if (NestedException != null)
                nested = NestedException.ToString();
            else
                nested = String.Empty;

            return String.Format(formatString,
                this.GetType(), Message != null ? Message : String.Empty,
                inner != null ? inner : String.Empty,
                nested != null ? nested : String.Empty);
        }

        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base state is stored first; the nested exception is then added under the key the
            // serialization constructor reads.
            base.GetObjectData(info, context);
            info.AddValue("NestedException", NestedException,
                typeof(Exception));
        }
    }
}
