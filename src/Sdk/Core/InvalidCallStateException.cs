/*
 * Defines a serializable exception type with the four usual constructors, each handing its
 * message, inner exception or serialization data straight to Exception.
 */
using System;
using System.Runtime.Serialization;

namespace SYRIVO.Sdk.Core
{
	[Serializable]
	public class InvalidCallStateException : Exception
	{
		public InvalidCallStateException()
		{
		}

		public InvalidCallStateException(string message)
			: base(message)
		{
		}

		public InvalidCallStateException(string message, Exception exception)
			: base(message, exception)
		{
		}

		protected InvalidCallStateException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
