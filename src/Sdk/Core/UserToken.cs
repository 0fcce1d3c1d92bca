/*
 * Wraps a SAML 1.0 assertion taken from login XML and reads from it the user name and whether its
 * validity window covers the present moment. The assertion lives in a thread-static field, so
 * every token created on a thread reads and replaces the same one, and the SOAP extension checks
 * that field to decide whether to sign an assertion. The constructor keeps a stored assertion
 * until it stops being current, then replaces it with a copy of the next one found.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.XPath;

namespace SYRIVO.Sdk.Core
{
	public class UserToken
	{
		[ThreadStatic]
		public static XmlNode AssertionNode = null;
		public static String SDKTokenType = "SDKSecurityTokenType";

		public String Id;
	    private String currentUser = string.Empty;

	    public virtual String UserName
	    {
	        get
	        {
	            return extractUserName();
	        }
	    }

	    public bool IsCurrent
	    {
	        get
	        {
	            var retVal = false;
	            if (AssertionNode != null)
	            {
	                // Local time minus the local UTC offset gives the current UTC time, which is
	                // compared with the assertion's UTC times.
	                var now = DateTime.Now;

	                var offset = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
	                now = now.Subtract(offset);

	                var nav = AssertionNode.CreateNavigator();

	                // Reads the first SAML Conditions element; if it or either attribute is
	                // missing, an empty string reaches ExtractDateTime, which then throws.
	                nav.MoveToFollowing("Conditions", "urn:oasis:names:tc:SAML:1.0:assertion");
	                var start = ExtractDateTime(nav.GetAttribute("NotBefore", ""));
	                var end = ExtractDateTime(nav.GetAttribute("NotOnOrAfter", ""));

	                // The window is half-open: with NotBefore 12:00:00Z and NotOnOrAfter
	                // 13:00:00Z, 12:00:00 counts as current and 13:00:00 does not.
	                retVal = (now >= start && now < end);
	            }

	            return retVal;
	        }
	    }

	    public bool SupportsDataEncryption
	    {
	        get
	        {
	            return false;
	        }
	    }

	    public bool SupportsDigitalSignature
	    {
	        get
	        {
	            return false;
	        }
	    }

	    public UserToken(XmlNode[] loginNodes)
	    {
	        if (loginNodes == null)
	        {
	            throw new ArgumentNullException("XmlNode[] loginNodes in SdkSecurityToken constructor is null and should not be.");
	        }
         
            // Cycle through all nodes
	        foreach (var xmlNode in loginNodes)
	        {
	            var navigator = xmlNode.CreateNavigator();
	            if ((navigator.LocalName == "Assertion" && navigator.NamespaceURI == "urn:oasis:names:tc:SAML:1.0:assertion")
	                || navigator.MoveToFollowing("Assertion", "urn:oasis:names:tc:SAML:1.0:assertion"))
	            {
	                // A stored assertion that is still current is kept, so later nodes in this or
	                // later calls on the same thread replace it only after it expires; loading
	                // OuterXml into a new XmlDocument stores a detached copy.
	                if (AssertionNode == null || (AssertionNode != null && !IsCurrent))
	                {
                        var contentDoc = new XmlDocument();
                        contentDoc.LoadXml(navigator.OuterXml);
	                    AssertionNode = contentDoc;
	                }
	            }
	        }
	    }

        /// <summary>
        /// Follows AuthenticationStatement, then its Subject child, then that child's
        /// NameIdentifier, and returns the NameIdentifier's inner XML; it returns an empty string
        /// when no assertion is stored or the NameIdentifier step fails.
        /// </summary>
        private String extractUserName()
        {
            if (AssertionNode == null)
            {
                return String.Empty;
            }

            const String authenticationStatement = "AuthenticationStatement";
            const String subject = "Subject";
            const String nameIdentifier = "NameIdentifier";
            
            currentUser = string.Empty;

            // Get the "<AuthenticationStatement>" node.
            var navigator = AssertionNode.CreateNavigator();
            navigator.MoveToFollowing(authenticationStatement,
                "urn:oasis:names:tc:SAML:1.0:assertion");

            // Navigate from <"AuthenticationStatement"> to <"Subject"> .
            navigator.MoveToChild(subject,
                "urn:oasis:names:tc:SAML:1.0:assertion");

            // Navigate from <"Subject">  to <"NameIdentifier">.
            // Get user name info
            if (navigator.MoveToChild(nameIdentifier,
                "urn:oasis:names:tc:SAML:1.0:assertion"))
            {
                // Extract the user id
                currentUser = navigator.InnerXml;
            }

            return currentUser;
        }

	    private static DateTime ExtractDateTime(string searchString)
	    {
	        // Fractional seconds are matched but dropped, so a value ending T08:30:15.250Z gives
	        // 8, 30 and 15; text that does not match leaves the groups empty and Int32.Parse
	        // throws FormatException.
	        var patt = new Regex(@"(\d\d\d\d)-(\d\d)-(\d\d)T(\d\d):(\d\d):(\d\d)(?:\.\d+)?Z");
	        var match = patt.Match(searchString);

	        var groups = match.Groups;

	        var year = Int32.Parse(groups[1].ToString());
	        var month = Int32.Parse(groups[2].ToString());
	        var day = Int32.Parse(groups[3].ToString());
	        var hour = Int32.Parse(groups[4].ToString());
	        var minute = Int32.Parse(groups[5].ToString());
	        var second = Int32.Parse(groups[6].ToString());

	        var date = new DateTime(year, month, day, hour, minute, second);
	        return date;
	    }

	    /// <summary>
	    /// Tokens are equal when their Id fields match, and a null token is never equal.
	    /// </summary>
	    public bool Equals(UserToken token)
	    {
	        return token != null && token.Id == Id;
	    }

	    /// <summary>
	    /// A constant hash means any two tokens that are equal by Id always share a hash.
	    /// </summary>
	    public int GetHashCode()
	    {
	        return 0;
	    }
	}
}
