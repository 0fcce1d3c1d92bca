/*
 * Holds the values needed for authentication: an environment name, a client pfx file, a server
 * certificate file and the password for the pfx file.
 */
namespace solriBex
{
    /// <summary>
    /// Stores the variables required to perform authentication process. 
    /// </summary>
    class Config
    {
       public string Web21c_Environment { get; set; }
       public string certFile { get; set; }
       public string serverCertFile { get; set; }
       public string certPassword { get; set; }

       public Config(string environment, string pfxFile, string serverCertFile, string pfxFilePassword)
       {
           this.Web21c_Environment = environment;
           this.certFile = pfxFile;
           this.serverCertFile = serverCertFile;
           this.certPassword = pfxFilePassword;
       }

        /// <summary>
        /// Leaves all four properties null, to be set one by one afterwards.
        /// </summary>
        public Config()
        {

        }
    }
}
