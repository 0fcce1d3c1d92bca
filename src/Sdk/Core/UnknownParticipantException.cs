/*
 * Declares a serializable exception type that carries no data of its own; its parameterless,
 * message, message-plus-inner and protected serialization constructors all forward directly to
 * Exception.
 */
using System;
using System.Runtime.Serialization;

namespace SYRIVO.Sdk.Core
{
    [Serializable]
    public class UnknownParticipantException : Exception
    {
        public UnknownParticipantException()
        {
        }

        public UnknownParticipantException(string message)
            : base(message)
        {
        }

        public UnknownParticipantException(string message, Exception exception)
            : base(message, exception)
        {
        }

        protected UnknownParticipantException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
