/*
 * Declares a serializable exception with the four conventional constructors (none, message,
 * message with inner exception, and the protected serialization one), each passed straight to
 * Exception.
 */
using System;
using System.Runtime.Serialization;

namespace SYRIVO.Sdk.Core
{
    [Serializable]
    public class PeerException : Exception
    {
        public PeerException()
        {
        }

        public PeerException(string message)
            : base(message)
        {
        }

        public PeerException(string message, Exception exception)
            : base(message, exception)
        {
        }

        protected PeerException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
