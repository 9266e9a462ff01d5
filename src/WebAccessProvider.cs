/*
 * Keeps one lazily created web service client for the whole process, built from a static URL and
 * credential. Callers set Url and Credentials, then read Instance.Service; the first read connects
 * and later reads reuse that client. Reset drops the client, the instance and the credential, so
 * the next read builds a new client.
 */
using System.Net;
using daldania.WebService;
using System.Web.Services;
 


namespace daldania
{
    public class WebAccessProvider
    {
        private static string username;
        private static string password;

        public static string Url;

        private static NetworkCredential credentials;

        /// <summary>
        /// Write-only; a null value throws here because its UserName is read.
        /// </summary>
        public static NetworkCredential Credentials
        {
            set 
            {
                username =  value.UserName;
                password =  value.Password;
                credentials = value;
            }
        }
        private static WebAccessProvider instance;

        public static WebAccessProvider Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new WebAccessProvider();                    
                }
                return instance;
            }
        }
        private static DATA_CAPTURE_MANAGEMENT service;
        /// <summary>
        /// The backing field is static, so every instance shares this client.
        /// </summary>
        public DATA_CAPTURE_MANAGEMENT Service
        {
            set
            {
                service = value;
            }
            get
            {
                if(service == null)
                {
                    Connect();
                }
                return service;
            }
        }

        private WebAccessProvider()
        {
           
        }

        public static void Reset()
        {
            service = null;
            instance = null;
            // Url, username and password are kept, so set Credentials again before the next
            // connect.
            credentials = null;
        }

        private static void Connect()
        {                                                                                             
            // This setting applies to every ServicePointManager connection in the process.
            System.Net.ServicePointManager.Expect100Continue = false;
            service = new DATA_CAPTURE_MANAGEMENT();
            service.Url = Url;
            service.Credentials = credentials;
            // Sends the credential with the first request instead of waiting for a challenge.
            service.PreAuthenticate = true;
        }
    }
}
