/*
 * Declares a serializable exception type whose four constructors, including the protected
 * serialization constructor, add no state and forward their arguments unchanged to Exception.
 */
using System;
using System.Runtime.Serialization;

namespace SYRIVO.Sdk.Core
{
    [Serializable]
    public class UnknownCallException : Exception
    {
        public UnknownCallException()
        {
        }

        public UnknownCallException(string message)
            : base(message)
        {
        }

        public UnknownCallException(string message, Exception exception)
            : base(message, exception)
        {
        }

        protected UnknownCallException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
