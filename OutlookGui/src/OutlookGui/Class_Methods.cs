/*
 * Builds HTTP POST requests whose proxy and credentials come from values saved under a per-user
 * registry key, and writes timestamped trace lines to a shared log. CreateRequest rereads every
 * setting on each call and stores them in the instance fields. It then picks a proxy: a setting of
 * "0" installs an explicit proxy for the whole process, "1" attaches the system default proxy to
 * this one request, and any other value leaves the request on whatever global proxy is already in
 * place.
 */
#region Using directives

using System;
using System.Net;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;
using Office = Microsoft.Office.Core;
using Microsoft.Win32;
using System.DirectoryServices;
using Microsoft.Win32.SafeHandles;
using Jayrock.Json.Conversion;

#endregion

namespace OutlookGui
{
    public class Class_Methods
    {
        private const string userRoot = "HKEY_CURRENT_USER";
        private const string subkey = @"Software\RalviNia";
        /// <summary>
        /// Full key path with the hive name included, because Registry.GetValue takes the hive as
        /// part of the path string.
        /// </summary>
        private const string keyName = userRoot + "\\" + subkey;

        //Settings variables
        private string Sett_UseDefaultSettings;
        private string Sett_ProxyAddr;
        private string Sett_PortNo;
        private string Sett_UserName;
        private string Sett_Password;
        private string Sett_Domain;
        private string ADUserName;
        private string ADPassword;
        private string ADDomain;

        private HttpWebRequest WebReq;   
        private string sessionid;


        /// <summary>
        /// Starts every setting as an empty string, so the fields are never null before
        /// CreateRequest first fills them.
        /// </summary>
        public Class_Methods()
        {
            Sett_UseDefaultSettings = "";
            Sett_ProxyAddr = "";
            Sett_PortNo = "";
            Sett_UserName = "";
            Sett_Password = "";
            Sett_Domain = "";
            ADUserName = "";
            ADPassword = "";
            ADDomain = "";

            sessionid = "";


        }

        /// <summary>
        /// Accepts a server certificate only when the framework reports no problem for it (code 0);
        /// any nonzero problem code rejects the connection.
        /// </summary>
        public class MyPolicy : ICertificatePolicy
        {
            public bool CheckValidationResult(ServicePoint srvPoint
            , X509Certificate certificate
            , WebRequest request, int certificateProblem)
            {
                return certificateProblem == 0;
            }
        } //End of Class MyPolicy

        /// <summary>
        /// Create http becuase instantiate object every time & not share
        /// It takes proxy settings and the machine default settings to return a 
        /// reference to the Http Request Object
        /// </summary>
        public HttpWebRequest CreateRequest(string uri)
        {
            try
            {
                //Read values of settings from Registry
                Sett_UseDefaultSettings = Registry.GetValue(keyName, "Sett_UseDefaultSettings", "").ToString();
                // Registry.GetValue returns the "" default when a value name is missing, but null
                // when the key itself is absent. ToString on that null throws, and the catch below
                // passes the error on to the caller.
                Sett_ProxyAddr = Registry.GetValue(keyName, "Sett_ProxyAddr", "").ToString();
                Sett_PortNo = Registry.GetValue(keyName, "Sett_PortNo", "").ToString();
                Sett_UserName = Registry.GetValue(keyName, "Sett_UserName", "").ToString();
                Sett_Password = Registry.GetValue(keyName, "Sett_Password", "").ToString();
                Sett_Domain = Registry.GetValue(keyName, "Sett_Domain", "").ToString();
                sessionid = Registry.GetValue(keyName, "sessionid", "").ToString();
                ADUserName = Registry.GetValue(keyName, "ADUserName", "").ToString();
                ADPassword = Registry.GetValue(keyName, "ADPassword", "").ToString();
                ADDomain = Registry.GetValue(keyName, "ADDomain", "").ToString();

                LogFile("  \n Sett_UseDefaultSettings : " + Sett_UseDefaultSettings);
                LogFile("  \n Sett_ProxyAddr : " + Sett_ProxyAddr);
                LogFile("  \n Sett_PortNo : " + Sett_PortNo);
                LogFile("  \n Sett_UserName : " + Sett_UserName);
                LogFile("  \n Sett_Password : ******");
                LogFile("  \n Sett_Domain : " + Sett_Domain);                
                LogFile("  \n sessionid : ******");               

                //If User has not opted for default settings then instantiate a Proxy Object

                if (Sett_UseDefaultSettings == "0")
                {
                    LogFile("  \n Setting Proxy Credentials : http://" + Sett_ProxyAddr.Trim() + ":" + Sett_PortNo.Trim());
                    Uri url = new Uri("http://" + Sett_ProxyAddr.Trim() + ":" + Sett_PortNo.Trim());
                    WebProxy webproxy = new WebProxy(url);

                    // A blank user name leaves the proxy without credentials even if a password is
                    // stored; a non-empty domain selects the three-argument NetworkCredential.
                    if (Sett_UserName != "" && Sett_Domain == "")
                    {
                        LogFile("  \n Setting n/w credential without domain...");
                        webproxy.Credentials = new NetworkCredential(Sett_UserName, Sett_Password);
                    }
                    else if (Sett_UserName != "" && Sett_Domain != "")
                    {
                        LogFile("  \n Setting n/w credential with domain...");
                        webproxy.Credentials = new NetworkCredential(Sett_UserName, Sett_Password, Sett_Domain);
                    }

                    LogFile("  \n Setting to GlobalProxySelection");
                    // This changes the proxy for the whole process, not only this request, and no
                    // branch here resets it when the setting later changes.
                    GlobalProxySelection.Select = webproxy;
                }

                // Installed for the whole process on every call, so all later HTTPS requests in
                // the process use this certificate check.
                ServicePointManager.CertificatePolicy = new MyPolicy();

                //Create Web Request object and set following properties
                //PreAuthenticate true
                //Proxy
                //Timeout=20 secs
                //Method="POST"

                LogFile("  Creating a Request: " + uri);
                // Each call creates a new request and replaces the field with it, so only the
                // returned reference belongs to this call.
                WebReq = (HttpWebRequest)HttpWebRequest.Create(uri);
                WebReq.PreAuthenticate = true;

                if (Sett_UseDefaultSettings == "1")
                //If User has opted for default settings then instantiate Default Proxy Object
                {
                    LogFile("  Default Proxy Settings :1 \n");
                    // Reads the system proxy configuration and sets it on this request only,
                    // unlike the process-wide proxy above.
                    WebProxy DefProxy = WebProxy.GetDefaultProxy();
                    WebReq.Proxy = DefProxy;
                }


                // Timeout is in milliseconds, so 20000 gives a 20-second limit.
                WebReq.Timeout = 20000;
                WebReq.Method = "POST";
                
            }
            catch (Exception)
            {
                // Rethrows unchanged, so the "created" log line below is written only on success.
                throw;
            }
            LogFile("WebReq Created.......");
            return WebReq;
        }

        /// <summary>
        /// Prefixes each line with the local time. Nothing is written while the shared flag is off,
        /// and a failed write is swallowed, so logging never interrupts the caller.
        /// </summary>
        public void LogFile(string Log)
        {
            if (Connect.logfile)
            {
                try
                {
                    Connect.SW.WriteLine(DateTime.Now + " " + Log);
                }
                catch { }
            }
        }
    }
}
