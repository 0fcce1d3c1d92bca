/*
 * Declares a serializable exception type with no fields of its own; each of its four constructors,
 * from parameterless to the protected serialization one, forwards its arguments to the Exception
 * base.
 */
using System;
using System.Runtime.Serialization;

namespace SYRIVO.Sdk.Core
{
    [Serializable]
    public class UnregisteredCertificateException : Exception
    {
        public UnregisteredCertificateException()
        {
        }

        public UnregisteredCertificateException(string message)
            : base(message)
        {
        }

        public UnregisteredCertificateException(string message, Exception exception)
            : base(message, exception)
        {
        }

        protected UnregisteredCertificateException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
