/*
 * Declares a serializable Exception subclass that adds no state or behavior of its own. Each
 * constructor only passes its arguments to the base class: none, a message, a message with an
 * inner exception, or serialization data.
 */
using System;
using System.Runtime.Serialization;

namespace SYRIVO.Sdk.Core
{
    [Serializable]
    public class CertificateNotFoundException : Exception
    {
        public CertificateNotFoundException()
        {
        }

        public CertificateNotFoundException(string message)
            : base(message)
        {
        }

        public CertificateNotFoundException(string message, Exception exception)
            : base(message, exception)
        {
        }

        protected CertificateNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
