/*
 * Static guard helpers that throw ArgumentNullException or ArgumentException when an argument is
 * null, empty, contains a space or holds null or empty elements, passing the parameter name and a
 * text from Messages. The checks build on one another: the object overload tests for null, the
 * IList and string overloads add an emptiness test, and the ValidateCollectionAndElements
 * overloads run the emptiness test before the element test.
 */
using System;

namespace SYRIVO.Sdk.Core
{
	public static class ParameterValidation
	{
		public static void CheckNotContainSpaces(string parameterName, string parameterToCheck)
		{
			// Expects a non-null string; only the ordinary space character counts, so tabs or line
			// breaks pass.
			if (parameterToCheck.IndexOf(" ") >= 0)
			{
			    throw new ArgumentException(Messages.CannotContainSpaces, parameterName);
			}
		}

		public static void CheckNotNull(string parameterName, string parameterToCheck)
		{
            Validate(parameterName, (object)parameterToCheck);
		}

		public static void Validate(string parameterName, object parameterToCheck)
		{
            if (parameterToCheck == null)
            {
	            throw new ArgumentNullException(parameterName, Messages.CannotBeNull);
            }
		}

		public static void Validate(string parameterName, System.Collections.IList parameterToCheck)
		{
            Validate(parameterName, (object)parameterToCheck);
		    // An empty list fails only after the null test, so callers get ArgumentNullException
		    // for null and ArgumentException for zero items.
		    if (parameterToCheck.Count == 0)
		    {
		        throw new ArgumentException(Messages.CannotBeEmpty, parameterName);
		    }
		}

        public static void Validate(string parameterName, string parameterToCheck)
        {
            Validate(parameterName, (object)parameterToCheck);
		    if (parameterToCheck.Length == 0)
		    {
		        throw new ArgumentException(Messages.CannotBeEmpty, parameterName);
		    }
        }
		
        public static void ValidateElements(string parameterName, System.Collections.ObjectModel.Collection<object> parameterToCheck)
        {
			Validate(parameterName, (object)parameterToCheck);
			if (parameterToCheck.Contains(null))
		    {
		        throw new ArgumentNullException(parameterName, Messages.NullValueInCollection);
		    }
        }

		public static void ValidateElements(string parameterName, System.Collections.ObjectModel.Collection<string> parameterToCheck)
        {
			Validate(parameterName, (object)parameterToCheck);
			if (parameterToCheck.Contains(null))
            {
	            throw new ArgumentNullException(parameterName, Messages.NullValueInCollection);
            }

		    // Only exactly empty strings fail here; a value made only of whitespace, such as " ",
		    // passes.
		    if (parameterToCheck.Contains(string.Empty))
		    {
		        throw new ArgumentException(Messages.EmptyValueInCollection, parameterName);
		    }
        }

        public static void ValidateElements(string parameterName, System.Collections.IList parameterToCheck)
        {
			Validate(parameterName, (object)parameterToCheck);
			if (parameterToCheck.Contains(null))
            {
	            throw new ArgumentNullException(parameterName, Messages.NullValueInCollection);
            }
        }

        public static void ValidateCollectionAndElements(string parameterName, System.Collections.IList parameterToCheck)
        {
			Validate(parameterName, parameterToCheck);
			ValidateElements(parameterName, parameterToCheck);
        }

        public static void ValidateCollectionAndElements(string parameterName, System.Collections.ObjectModel.Collection<string> parameterToCheck)
		{
			// Collection<string> binds to the IList overload of Validate for the null and empty
			// test, then to the string element check; for example, a collection holding "a" and ""
			// passes the count test and fails on the empty element.
			Validate(parameterName, parameterToCheck);
			ValidateElements(parameterName, parameterToCheck);
		}
	}
}
