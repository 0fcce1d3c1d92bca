/*
 * A plain Exception subtype with the standard constructors and no extra fields; since it is marked
 * serializable, its protected constructor only passes the serialization info and context to the
 * base to restore message and inner exception.
 */
namespace SYRIVO.Sdk.Core.Authentication {
    using System;
    using System.Runtime.Serialization;

    [System.SerializableAttribute()]
    public class AuthenticationException : System.Exception {

        public AuthenticationException() {
        }

        public AuthenticationException(string message) : 
                base(message) {
        }

        public AuthenticationException(string message, System.Exception exception) : 
                base(message, exception) {
        }

        protected AuthenticationException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
        }
    }
}
