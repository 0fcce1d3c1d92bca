/*
 * Loads X509 certificates for the application, either from a password-protected file or from a
 * Windows certificate store, depending on appSettings values. ApplicationServerCert and
 * ApplicationClientCert each call DeriveAndRetrieveCertFromAppConfigSettings once and cache the
 * result in a static field for the rest of the process, so later configuration changes are not
 * seen. GetCertificateFromFile is a separate entry point with its own checks.
 */
namespace SYRIVO.Sdk.Core {
    using System;
    using System.Configuration;
    using System.IO;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;

    public class CertificateHelper {
        /// <summary>
        /// Filled on the first read of ApplicationServerCert and never cleared afterwards.
        /// </summary>
        private static System.Security.Cryptography.X509Certificates.X509Certificate2 serverCert = null;

        private static System.Security.Cryptography.X509Certificates.X509Certificate2 clientCert = null;

        public static System.Security.Cryptography.X509Certificates.X509Certificate2 ApplicationServerCert {
            get {
                if ((serverCert == null)) {
                    serverCert = CertificateHelper.DeriveAndRetrieveCertFromAppConfigSettings(true);
                }
                return serverCert;
            }
        }

        public static System.Security.Cryptography.X509Certificates.X509Certificate2 ApplicationClientCert {
            get {
                if ((clientCert == null)) {
                    clientCert = CertificateHelper.DeriveAndRetrieveCertFromAppConfigSettings(false);
                }
                return clientCert;
            }
        }

        /// <summary>
        /// The client case uses certFile, certPassword and clientCertThumbprint with the personal
        /// (My) store. The server case swaps in serverCertFile, serverCertThumbprint and the
        /// TrustedPeople store but keeps the same certPassword. A non-empty certificateStore
        /// setting switches from file loading to a store lookup, and that setting names the store
        /// location, not the store itself.
        /// </summary>
        public static System.Security.Cryptography.X509Certificates.X509Certificate2 DeriveAndRetrieveCertFromAppConfigSettings(bool isServerCert) {
            System.Security.Cryptography.X509Certificates.X509Certificate2 cert = null;
            string certificateFile = ConfigurationManager.AppSettings.Get("certFile");
            string certificatePassword = ConfigurationManager.AppSettings.Get("certPassword");
            string certThumbprint = ConfigurationManager.AppSettings.Get("clientCertThumbprint");
            System.Security.Cryptography.X509Certificates.StoreName certificateStoreName = System.Security.Cryptography.X509Certificates.StoreName.My;
            if (isServerCert) {
                certificateFile = ConfigurationManager.AppSettings.Get("serverCertFile");
                certThumbprint = ConfigurationManager.AppSettings.Get("serverCertThumbprint");
                certificateStoreName = System.Security.Cryptography.X509Certificates.StoreName.TrustedPeople;
            }
            // An absent or empty certificateStore setting selects file mode, which calls the
            // X509Certificate2 constructor directly rather than going through
            // GetCertificateFromFile.
            if (string.IsNullOrEmpty(ConfigurationManager.AppSettings.Get("certificateStore"))) {
                cert = new System.Security.Cryptography.X509Certificates.X509Certificate2(certificateFile, certificatePassword);
            }
            else {
                cert = CertificateHelper.GetCertificateFromCertStore(ConfigurationManager.AppSettings.Get("certificateStore"), certThumbprint, certificateStoreName);
            }
            return cert;
        }

        public static System.Security.Cryptography.X509Certificates.X509Certificate2 GetCertificateFromCertStore(string store, string certThumbprint, System.Security.Cryptography.X509Certificates.StoreName storeName) {
            ParameterValidation.Validate(nameof(storeName), storeName);
            object storeLocation = null;
            try {
                // Enum.Parse matches StoreLocation member names case-sensitively, such as
                // CurrentUser or LocalMachine. An unknown value throws ArgumentException and a
                // null value throws its subclass ArgumentNullException; both are caught here and
                // rethrown with the accepted names.
                storeLocation = Enum.Parse(typeof(System.Security.Cryptography.X509Certificates.StoreLocation), store);
            }
            catch (ArgumentException) {
                throw new ArgumentException("Unable to find cert store: " + store + " please use either \'CurrentUser\' or \'LocalMachine\'.");
            }
            System.Security.Cryptography.X509Certificates.X509Store certStore = new System.Security.Cryptography.X509Certificates.X509Store(storeName, ((System.Security.Cryptography.X509Certificates.StoreLocation)(storeLocation)));
            certStore.Open(System.Security.Cryptography.X509Certificates.OpenFlags.ReadOnly);
            // With validOnly set to false, matches are returned regardless of expiry or chain
            // trust.
            System.Security.Cryptography.X509Certificates.X509Certificate2Collection certCollection = certStore.Certificates.Find(System.Security.Cryptography.X509Certificates.X509FindType.FindByThumbprint, certThumbprint, false);
            // Exactly one match is required: no match, or two certificates with the same
            // thumbprint, both throw, and the count appears in the message.
            if ((certCollection.Count != 1)) {
                throw new CertificateNotFoundException(("Unable to load a valid certificate from store: \'" + store + "\' with the thumbprint of: \'" + certThumbprint + "\', found : " + certCollection.Count + " certs."));
            }
            System.Security.Cryptography.X509Certificates.X509Certificate2 certificate = certCollection[0];
            return certificate;
        }

        public static System.Security.Cryptography.X509Certificates.X509Certificate2 GetCertificateFromFile(string certFilePath, string certPassword) {
            // The existence check runs first, so a wrong path gives a FileNotFoundException naming
            // the expected location instead of a cryptographic error.
            bool fileExists = File.Exists(certFilePath);
            if ((fileExists == false)) {
                throw new System.IO.FileNotFoundException(("The certificate required was not found, the file was expected in the following location: " + certFilePath));
            }
            System.Security.Cryptography.X509Certificates.X509Certificate2 cert;
            try {
                cert = new System.Security.Cryptography.X509Certificates.X509Certificate2(certFilePath, certPassword);
            }
            catch (CryptographicException ex) {
                throw new System.Security.Cryptography.CryptographicException("Supplied password is incorrect, check your application settings", ex);
            }
            return cert;
        }
    }
}
