using System;
namespace SYRIVO.Sdk.Core{
    /// <summary>
    /// Definition of common constants to be used throuout the SDK.
    /// </summary>
	public static class Constants{
        /// <summary>
        /// Configuration certificate file key.
        /// </summary>
        public const string AppConfigCertFile = "certFile";

        /// <summary>
        /// Configuration certificate password key.
        /// </summary>
        public const string AppConfigCertPassword = "certPassword";

        /// <summary>
        /// Configuration login file key.
        /// </summary>
        public const string AppConfigLogIn = "logIn";

        /// <summary>
        /// Configuration logout file key.
        /// </summary>
        public const string AppConfigLogOut = "logOut";

        /// <summary>
        /// Configuration log error file key.
        /// </summary>
        public const string AppConfigLogError = "logErr";

        /// <summary>
        /// Default name for error log file.
        /// </summary>
        public const string LogErrorDefault = "err.log";

        /// <summary>
        /// Configuration server certificate key.
        /// </summary>
        public const string AppConfigServerCert = "serverCertFile";

        /// <summary>
        /// Configuration validate response key.
        /// </summary>
        public const string AppConfigValidateResponse = "validateResponse";

        /// <summary>
        /// Configuration environment key.
        /// </summary>
        public const string AppConfigEnvironmentKey = "Web21c_Environment";

        /// <summary>
        /// Configuration certificate store key.
        /// </summary>
        public const string AppConfigCertStoreKey = "certificateStore";

        /// <summary>
        /// Configuration server certificate key.
        /// </summary>
        public const string AppConfigServerCertThumbprintKey = "serverCertThumbprint";

        /// <summary>
        /// Configuration client certificate key.
        /// </summary>
        public const string AppConfigClientCertThumbprintKey = "clientCertThumbprint";

        /// <summary>
        /// Version of the SDK.
        /// </summary>
        public const string SDKVersion = "5.2.2";

		/// <summary>
		/// Short date version of SDK.
		/// </summary>
		public const string SDKShortDateVersion = "2008/04";

		/// <summary>
		/// Namespace attribute
		/// </summary>
		public const string Xmlns = "xmlns";

		/// <summary>
		/// Namespace prefix attribute
		/// </summary>
		public const string XmlnsPrefix = "xmlns:";

        /// <summary>
        /// Timestamp local name used to sign the tims tamp element
        /// </summary>
        public const string TimestampLocalName = "Timestamp"; 

		/// <summary>
		/// Envelope to be replaced in the XmlSerialization.
		/// </summary>
		public const string EnvelopeToBeReplaced = "<soap:Envelope ";

        /// <summary>
        /// Signature key info local name
        /// </summary>
        public const string DSKeyInfoLocalName = "KeyInfo";

        /// <summary>
        /// Signature local name
        /// </summary>
        public const string DSSignatureLocalName = "Signature";

        /// <summary>
        /// DS prefix name
        /// </summary>
        public const string DSPrefixName = "ds";

		/// <summary>
		/// DS Uri
		/// </summary>
		public const string DSUri = "http://www.w3.org/2000/09/xmldsig#";

        /// <summary>
        /// DS Prefix
        /// </summary>
        public const string DSPrefix = "xmlns:ds";

		/// <summary>
		/// DS Namespace
		/// </summary>
		public const string DSNamespace = "xmlns:ds=\"http://www.w3.org/2000/09/xmldsig#\"";

        /// <summary>
        /// SDK prefix name
        /// </summary>
        public const string SdkPrefixName = "sdk";

		/// <summary>
		/// SDK Uri
		/// </summary>
		public const string SdkUri = "http://sdk.bt.com/2007/04/SDK";

        /// <summary>
        /// SDK agent local name
        /// </summary>
        public const string SdkAgentLocalName = "agent";

        /// <summary>
        /// SOAP prefix name
        /// </summary>
        public const string SoapPrefixName = "soap";
        
        /// <summary>
        /// SOAP body local name
        /// </summary>
        public const string SoapBodyLocalName = "Body";

        /// <summary>
        /// SOAP header local name
        /// </summary>
        public const string SoapHeaderLocalName = "Header";

		/// <summary>
		/// SOAP uri
		/// </summary>
		public const string SoapUri = "http://schemas.xmlsoap.org/soap/envelope/";


        /// <summary>
        /// WSA Uri
        /// </summary>
        public const string WSAUri = "http://schemas.xmlsoap.org/ws/2004/08/addressing";

        /// <summary>
        /// WSA Prefix
        /// </summary>
        public const string WSAPrefix = "xmlns:wsa";

        /// <summary>
        /// WSA prefix name
        /// </summary>
        public const string WSAPrefixName = "wsa";

        /// <summary>
        /// WSA Namespace
        /// </summary>
        public const string WSANamespace = "xmlns:wsa=\"http://schemas.xmlsoap.org/ws/2004/08/addressing\"";

        /// <summary>
        /// WSSE security local name
        /// </summary>
        public const string WSSESecurityLocalName = "Security";

		/// <summary>
		/// WSSE prefix name
		/// </summary>
		public const string WSSEPrefixName = "wsse";

		/// <summary>
		/// WSSE Uri
		/// </summary>
		public const string WSSEUri = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";

        /// <summary>
        /// WSSE Prefix
        /// </summary>
        public const string WSSEPrefix = "xmlns:wsse";

		/// <summary>
		/// WSSE Namespace
		/// </summary>
		public const string WSSENamespace = "xmlns:wsse=\"http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd\"";

		/// <summary>
        /// WSU Id local name
        /// </summary>
		public const string WSUIdLocalName = "Id";

		/// <summary>
		/// WSU prefix name
		/// </summary>
		public const string WSUPrefixName = "wsu";

		/// <summary>
		/// WSU Uri
		/// </summary>
		public const string WSUUri = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";

        /// <summary>
        /// WSU Prefix
        /// </summary>
        public const string WSUPrefix = "xmlns:wsu";

		/// <summary>
		/// WSU Namespace
		/// </summary>
		public const string WSUNamespace = "xmlns:wsu=\"http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd\"";

		/// <summary>
		/// FS Uri
		/// </summary>
		public const string FSUri = "http://www.forumsystems.com/2004/04/soap-fault-detail";

		/// <summary>
		/// Saml Assertion Uri
		/// </summary>
		public const string SamlAssertionUri = "urn:oasis:names:tc:SAML:1.0:assertion";

		/// <summary>
		/// X509 Token Uri
		/// </summary>
		public const string X509TokenUri = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-x509-token-profile-1.0#X509v3";
	}
}
