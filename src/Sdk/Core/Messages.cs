/*
 * Holds user-facing text, appSettings key names and environment names used across the SDK as
 * public static fields. None of them are const or readonly, so any assignment at runtime changes
 * the value every later reader sees.
 */
namespace SYRIVO.Sdk.Core {
    using System.Collections.ObjectModel;
    using System.Resources;

    public class Messages {
        public static string AuthenticatedUserParameter = "The authenticated user id to apply to the service";

        /// <summary>
        /// This field and the next hold the appSettings keys that Configuration reads for the
        /// production flag and for the explicit environment.
        /// </summary>
        public static string BtSdkConfigProductionElement = "Web21c_IsProduction";

        public static string BtSdkConfigEnvironmentElement = "Web21c_Environment";

        public static string BtSdkProductionConfigSettingInvalid = "The \"Web21c_IsProduction\" setting in your app.config file is not valid. Acceptable values for this parameter are \"true\" and \"false\". Please review the documentation for further information.";

        public static string BtSdkEnvironmentConfigSettingInvalid = "The \"Web21c_Environment\" setting in your app.config file is not valid. Acceptable values for this parameter are \"production\", \"sandbox\", and \"development\". Please review the documentation for further information.";

        public static string CannotBeEmpty = "Parameter cannot be empty in this context";

        public static string CannotBeNull = "Parameter cannot be null in this context";

        public static string CannotContainSpaces = "Parameter cannot contain any space";

        public static string DuplicateValueInCollection = "Collection contains a duplicate value";

        public static string EmptyValueInCollection = "Collection contains a empty value";

        public static string InvalidEndpoint = "You have not provided a valid endpoint";

        public static string InvalidEndpointFormat = "The number is not in a valid format. There should be only digits and no spaces";

        public static string InvalidOperationNoAuthentication = "No authentication set. You need to SetUserId with the return from Authentication.LogOn()";

        public static string InvalidOperationUpdateConference = "UpdateConferenceInfo cannot be called before a conference has been started.";

        /// <summary>
        /// The string itself begins and ends with literal double quotes, so the message shows them.
        /// </summary>
        public static string InvalidParticipant = "\"Participant string is badly formatted. Please use the format \"tel:+448701234567\".\"";

        public static string InvalidTimeoutMessage = "You must specify a time out value greater equal to 1 second";

        /// <summary>
        /// Stored as text rather than as a number, so a reader must parse it.
        /// </summary>
        public static string MinimumPollerInterval = "1000";

        public static string NoTokenFromWLA = "No security token was returned from the Authentication service. This is be the result of invalid credentials, or a service issue. If problems persist, please report to http://support.example";

        public static string NullValueInCollection = "Collection contains a null value";

        public static string ObsoleteMessage = "This method may be obsolete in future versions of the SDK";

        public static string Profile_InvalidStateCode = "Invalid state code returned (null, empty or unrecognised)";

        public static string SameEndpoints = "Cannot initiate a call to the same endpoint";

        public static string SipRegularExpression = "";

        public static string TelRegularExpression = "";

        /// <summary>
        /// Composite format strings: String.Format fills {0} with the unrecognised status or
        /// termination value.
        /// </summary>
        public static string UnknownStatus = "Unknown call status received: {0}";

        public static string UnknownTermination = "Unknown call termination cause received: {0}";

        /// <summary>
        /// Configuration compares settings against these three values with case-sensitive Equals
        /// and matches the same text against the environment attribute in endpoints.xml, so
        /// changing one changes which setting is accepted and which endpoints are found.
        /// </summary>
        public static string Sandbox = "sandbox";

        public static string Development = "development";

        public static string Production = "production";
    }
}
