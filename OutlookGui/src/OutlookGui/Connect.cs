/*
 * Acts as an Outlook add-in connection that tracks sign-in to a remote service, swaps toolbar
 * button images to show that state, opens message, share, login and export forms, and shows the
 * sender's profile in a side panel when a mail item is selected. State is shared through the
 * HKEY_CURRENT_USER registry key (login, password, session id, login status) and through static
 * fields such as loginsuccess, which decide what each button opens. The constructor prepares a log
 * file and the logout URL, and OnConnection stores the host objects. On shutdown or disconnection
 * the stored session id is posted to the logout endpoint. Selection changes restart a two-second
 * timer whose handler reads the first selected item and updates the panel.
 */
namespace OutlookGui
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Extensibility;
    using Microsoft.Office.Core;
    using Microsoft.Office.Interop.Outlook;
    using Microsoft.Win32;
    using Outlook = Microsoft.Office.Interop.Outlook;

    /// <summary>
    ///   The object for implementing an Add-in.
    /// </summary>
    [GuidAttribute("16835183-C383-4E0D-BCCE-628346936A3B"), ProgId("OutlookGui.Connect")]
    public partial class Connect : IDTExtensibility2
    {
        #region 
        /// <summary>
        /// The constructor assigns static fields, so creating an instance resets GROUP_TYPE and
        /// MyId for all code that reads them.
        /// </summary>
        public Connect()
        {
            this.sessionid = "";
            this.LoginStatus = "";
            Connect.GROUP_TYPE = "5";
            Connect.MyId = "";
            
            this.CM = new Class_Methods();
            try
            {
                // CreateDirectory does nothing when the folder exists, but File.CreateText
                // overwrites an existing file, so each load starts an empty log. The registry
                // "logfile" value records "1" or "0" for whether the writer was created, and
                // Connect.logfile mirrors it.
                Directory.CreateDirectory("C:\\Temp");
                Connect.FilePath = "c:\\Temp\\Ralvinia.log";
                Connect.SW = File.CreateText(Connect.FilePath);

                Microsoft.Win32.Registry.SetValue(Connect.keyName, "logfile", "1");
                Connect.logfile = true;
            }
            catch (System.Exception)
            {
                Microsoft.Win32.Registry.SetValue(Connect.keyName, "logfile", "0");
                Connect.logfile = false;
                MessageBox.Show("Unable to create logfile...", "RalviNia", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                
            }
            // The host comes from the RALVINIA_HOST environment variable when it is set, otherwise
            // from the default. The logout URL is built from it once, so a changed variable only
            // takes effect in a new instance.
            Connect.strHostAddr = Environment.GetEnvironmentVariable("RALVINIA_HOST") ?? "https://www.ralvinia.example";
            
            this.strWebReqLogout = Connect.strHostAddr + "/cit/j_acegi_logout";
            // System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread.
            // AutoReset defaults to true, so the handler repeats every 2000 ms until something
            // stops the timer.
            this.myTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.DisplayTimeEvent);
            this.myTimer.Interval = 2000;
        }

        #endregion

        #region Implementation of Extensibility.IDTExtensibility2

        /// <summary>
        ///   Called when Add-ins are added.
        /// </summary>
        /// <param name="custom"></param>
        /// <term>custom</term>
        /// <description>A parameter specific to the Add-in and host.</description>
        public void OnAddInsUpdate(ref Array custom)
        {
        }

        /// <summary>
        ///   Called when the Add-in is connected.
        /// </summary>
        /// <param name="application">The application object.</param>
        /// <param name="connectMode"> </param>
        /// <param name="addInInst"> </param>
        /// <param name="custom"></param>
        public void OnConnection(object application, Extensibility.ext_ConnectMode connectMode, object addInInst, ref Array custom)
        {
            try
            {
                // The cast throws if the host is not an Outlook Application, and the catch below
                // logs it. When the add-in is loaded after startup the host does not raise
                // OnStartupComplete, so it is called here instead.
                this.applicationObject = (Outlook.Application)application;
                this.addInInstance = addInInst;
                if (connectMode != Extensibility.ext_ConnectMode.ext_cm_Startup)
                {
                    OnStartupComplete(ref custom);
                }
            }
            catch (System.Exception e)
            {
                CM.LogFile("  Addin button failed  " + e.ToString());
            }
            try
            {
                // The as cast yields null instead of throwing, so _outlookApplication can be null
                // afterwards.
                this._outlookApplication = application as Microsoft.Office.Interop.Outlook._Application;             
            }
            catch (System.Exception e)
            {
                CM.LogFile("  Addin Panel failed  " + e.ToString());
            }
        }
        /// <summary>
        ///   Called when the Add-in is disconnected.
        /// </summary>
        /// <param name="disconnectMode"> </param>
        /// <param name="custom"></param>
        public void OnDisconnection(Extensibility.ext_DisconnectMode disconnectMode, ref Array custom)
        {
            // On host shutdown the host has already called OnBeginShutdown, so it is called here
            // only for other disconnect modes. The logout that follows runs whether or not
            // loginsuccess is set.
            if (disconnectMode != Extensibility.ext_DisconnectMode.ext_dm_HostShutdown)
            {
                this.OnBeginShutdown(ref custom);
            }
            this.sessionid = Registry.GetValue(keyName, "sessionid", "").ToString();
            this.Logout(sessionid);
            this.applicationObject = null;
        }

        /// <summary>
        /// An empty or "0" LoginStatus counts as signed out and selects image 1, the
        /// black-and-white icon; any other value selects image 0. Nothing changes while btnShare or
        /// MyHost1 is null, and exceptions are swallowed.
        /// </summary>
        public void SetLoginStatus()
        {
            string strStatus = Registry.GetValue(keyName, "LoginStatus", "").ToString();
            try
            {
                if (btnShare != null && MyHost1 != null)
                {
                    if (strStatus == "" || strStatus == "0")
                    {
                        btnShare.Picture = MyHost1.getImage(1);
                        btnNew.Picture = MyHost1.getImage(1);
                        
                    }
                    else
                    {
                        btnShare.Picture = MyHost1.getImage(0);
                        btnNew.Picture = MyHost1.getImage(0);
                    }
                }
            }
            catch (System.Exception) { }
        }

        /// <summary>
        ///   Called when the host application is shutting down.
        /// </summary>
        /// <param name="custom"></param>
        public void OnBeginShutdown(ref Array custom)
        {
           
            // Logout is sent only while loginsuccess is true. The static log writer is closed
            // last, so nothing can be written to it after this point.
            if (loginsuccess)
            {
                this.sessionid = Registry.GetValue(keyName, "sessionid", "").ToString();
                this.Logout(sessionid);               
            }
            if (this._panelManager != null)
                this._panelManager.Dispose();
            if (Connect.SW != null)
                Connect.SW.Close();
        }

        /// <summary>
        /// The forms are modeless, so the SetLoginStatus call at the end runs right after Show and
        /// reflects the status before the user acts. When signed out, the login form's destroyed
        /// handler opens the message form once login has succeeded.
        /// </summary>
        private void btnNew_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {   
            if (loginsuccess)
            {                
                frmNewMsg objfrmNewMsg = new frmNewMsg();
                objfrmNewMsg.HandleDestroyed += new EventHandler(this.objfrmNewMsg_HandleDestroyed);             
                objfrmNewMsg.Show();              
            }
           else
            {               
                OutlookPanel.STPanel_frmLogin objNew_Login = new OutlookPanel.STPanel_frmLogin();
                objNew_Login.HandleDestroyed += new EventHandler(this.objNew_Login_HandleDestroyed);
                objNew_Login.Show();                
            }
            this.SetLoginStatus();
        }

        /// <summary>
        /// HandleDestroyed fires when the login window closes, and loginsuccess is checked again,
        /// so the message form opens only if sign-in succeeded meanwhile. Unlike btnNew_Click, this
        /// form gets no HandleDestroyed handler, so closing it does not refresh the panel.
        /// </summary>
        private void objNew_Login_HandleDestroyed(object sender,EventArgs e)
        {
            
            this.SetLoginStatus();
            if (loginsuccess)
            {
                frmNewMsg objfrmNewMsg = new frmNewMsg();
                objfrmNewMsg.Show();
            }
            
        }

        private void objfrmNewMsg_HandleDestroyed(object sender, EventArgs e)
        {
            _customPanel.Refresh();
        }

        /// <summary>
        /// This follows the same pattern as btnNew_Click: the share form opens when signed in,
        /// otherwise a login form opens whose destroyed handler retries.
        /// </summary>
        private void btnShare_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            if (loginsuccess)
            {
                frmShare objfrmshare = new frmShare();
                objfrmshare.Show();
            }
            else
            {                
                OutlookPanel.STPanel_frmLogin objLogin = new OutlookPanel.STPanel_frmLogin();
                objLogin.HandleDestroyed += new EventHandler(this.objLogin_HandleDestroyed);
                objLogin.Show();
            }
            this.SetLoginStatus(); 
        }

        private void objLogin_HandleDestroyed(object sender, EventArgs e)
        {
            this.SetLoginStatus();
            if (loginsuccess)
            {
                frmShare objfrmshare = new frmShare();
                objfrmshare.Show();
            }
        }

        /// <summary>
        /// The export form opens whatever the login state, and each click replaces the stored form
        /// reference.
        /// </summary>
        private void btnExportContacts_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            this.objfrmExportContacts = new frmExportContacts();
            this.objfrmExportContacts.Show();
        }

        /// <summary>
        /// The user counts as signed out when the login id is empty or the status is empty or "0".
        /// Registry.GetValue returns null when the key does not exist, so ToString then throws and
        /// the catch shows the same warning. Otherwise only the button images are refreshed.
        /// </summary>
        private void btnLogout_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            string strLoginId = "";
            string strPassword = "";
            string strStatus = "";
            try
            {
                strLoginId = Registry.GetValue(keyName, "Login", "").ToString();
                strPassword = Registry.GetValue(keyName, "Password", "").ToString();
                this.sessionid = Registry.GetValue(keyName, "sessionid", "").ToString();
                strStatus = Registry.GetValue(keyName, "LoginStatus", "").ToString();

                if (strLoginId == "" || strStatus == "" || strStatus == "0")
                {
                    MessageBox.Show("You are not logged in", "RalviNia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    this.SetLoginStatus();
                }
            }
            catch (System.Exception)
            {
                MessageBox.Show("You are not logged in", "RalviNia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// GetProcessesByName takes the name without ".exe". MainWindowHandle is itself IntPtr.Zero
        /// when the process has no main window.
        /// </summary>
        private static IntPtr FindOutlookWindow()
        {
            Process[] outlook = Process.GetProcessesByName(OUTLOOK_PROCESS_NAME);
            if (outlook == null || outlook.Length == 0) return IntPtr.Zero;
            // If there is more than one Outlook.exe process, 
            // only the first one will used.  
            return outlook[0].MainWindowHandle; 
        }


        public void outlookExplorer_SelectionChange()
        {
            // The timer is stopped first so that a pending tick from the previous selection cannot
            // fire. An empty selection leaves it stopped, and it restarts only while signed in.
            myTimer.Stop();

            if (_outlookExplorer.Selection.Count == 0) { return; }

            if (loginsuccess)
            {
                myTimer.Start();
            }
        }

        public void DisplayTimeEvent(Object source, System.Timers.ElapsedEventArgs e)
        {
            Outlook.MailItem item;
            // Outlook collections are 1-based, so [1] is the first selected item. Non-mail items
            // such as meeting requests give null and clear the panel, but the timer keeps running,
            // so ClearControl repeats every two seconds until the selection changes.
            item = _outlookExplorer.Selection[1] as Outlook.MailItem;
            if (item != null)
            {
                // If the sender equals the address already shown, nothing happens and the timer
                // keeps ticking. For example, reselecting a mail from the same sender leaves the
                // profile in place and never stops the timer.
                if (item.SenderEmailAddress.ToString() != this._customPanel.emailId())
                {                  
                    _customPanel.ST_ShowProfile(item.SenderEmailAddress);
                    myTimer.Stop();
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(item);
                }
            }
            else
            {                   
                _customPanel.ClearControl();
            }  

        }


        /// <summary>
        ///   Logs the current session out of the server.
        /// </summary>
        /// <param name="strSessionId"></param>
        private void Logout(string strSessionId)
        {
            // The session id argument, not this.sessionid, is sent as a JSESSIONID cookie with an
            // empty form body. Both callers pass the same registry value that is re-read here.
            string postResult = "";
            bool failure = false;
            string loginname = "";
            string password = "";
            try
            {
                loginname = Registry.GetValue(keyName, "Login", "").ToString();
                password = Registry.GetValue(keyName, "Password", "").ToString();
                this.sessionid = Registry.GetValue(keyName, "sessionid", "").ToString();
                
                Class_Methods objrequest = new Class_Methods();
                System.Net.HttpWebRequest req = objrequest.CreateRequest(this.strWebReqLogout);
                System.Net.CookieContainer cookies = new System.Net.CookieContainer();
                req.CookieContainer = cookies;
                // SetCookies parses a header string such as "JSESSIONID=abc" and scopes the cookie
                // to the request URI.
                string the_request = "JSESSIONID=" + strSessionId; //Jsessionid provided from login module
                cookies.SetCookies(req.RequestUri, the_request);                              
               
                string parameters = "";
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(parameters);
                req.ContentType = "application/x-www-form-urlencoded";
                // The parameters are empty, so ContentLength is 0 and zero bytes are written.
                req.ContentLength = bytes.Length;
                System.IO.Stream os = req.GetRequestStream();
                os.Write(bytes, 0, bytes.Length); // Push it out there
                os.Close();

                // This actually does the request and gets the response back
                System.Net.HttpWebResponse resp = (System.Net.HttpWebResponse)req.GetResponse(); 
                using (System.IO.StreamReader sr = new System.IO.StreamReader(resp.GetResponseStream()))
                {
                    postResult = sr.ReadToEnd();
                    sr.Close();
                }
                resp.Close();

                //Parse to check if logout failed.

                Jayrock.Json.JsonTextReader r = new Jayrock.Json.JsonTextReader(new System.IO.StringReader(postResult));
                // The reply is tokenized as JSON, and a token whose text is "<html>" marks the
                // logout as failed. Non-JSON content makes Read throw, and the catch below
                // swallows it along with any network error, so shutdown continues.
                while (r.Read())
                {

                    if (r.Text == "<html>")
                    {                       
                       failure= true;
                    }

                }
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// This static flag is shared across instances and forms, and it decides what the buttons
        /// open and whether selection starts the timer.
        /// </summary>
        public static bool loginsuccess = false;
        public static bool logfile = false;
        public static bool ST_ReqMsgs = false;   
       
        private string strWebReqLogout;
        public static string GROUP_TYPE;
        public static string MyId;
        public static string strHostAddr;
        public static string FilePath;
        /// <summary>
        /// The writer is created in the constructor and closed in OnBeginShutdown.
        /// </summary>
        public static StreamWriter SW;
        private Class_Methods CM;
        private const string userRoot = "HKEY_CURRENT_USER";
        private const string subkey = "Software\\RalviNia";
        /// <summary>
        /// Registry.GetValue and SetValue take a full path that starts with the root hive name,
        /// which is why this string includes HKEY_CURRENT_USER.
        /// </summary>
        private const string keyName = "HKEY_CURRENT_USER\\Software\\RalviNia";
        private Outlook._Application _outlookApplication;
        private Outlook.Explorer _outlookExplorer;
        private OutlookPanel.PanelManager _panelManager;
        private OutlookPanel.MyPanel _customPanel;
        private MyHost MyHost1;

        /// <summary>
        /// A reference to the OUTLOOK_PROCESS_NAME.
        /// </summary> 
        private const string OUTLOOK_PROCESS_NAME = "outlook";

        /// <summary>
        /// The name of the sibling window where all tasks like Inbox, Calendar etc are shown
        /// </summary>
        private const string SIBLING_WINDOW_CLASS = "rctrl_renwnd32";

        /// <summary>
        ///   A reference to the application object.
        /// </summary>
        private Outlook.Application applicationObject;

        /// <summary>
        ///   A reference to the add-in object.
        /// </summary>
        private object addInInstance;

        private CommandBar PTcmdBar;
        private CommandBarButton btnShare;
        private CommandBarButton btnNew;
        private CommandBarButton btnViewHide;
        private frmExportContacts objfrmExportContacts;
        /// <summary>
        /// The session id is refreshed from the registry before each use, so this field only holds
        /// the last value read.
        /// </summary>
        private string sessionid = "";
        private string LoginStatus = "";
        private System.Timers.Timer myTimer = new System.Timers.Timer();

        #region Policy

        /// <summary>
        /// A certificate is accepted only when certificateProblem is zero, which means no
        /// validation problem was reported; any nonzero code rejects the connection.
        /// </summary>
        public class MyPolicy : System.Net.ICertificatePolicy
        {
            public bool CheckValidationResult(System.Net.ServicePoint srvPoint, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
              System.Net.WebRequest request, int certificateProblem)
            {
                return certificateProblem == 0;
            }
        }
        #endregion

        /// <summary>
        /// Deriving from AxHost gives access to its protected static GetIPictureDispFromPicture,
        /// which converts a .NET Image into the OLE picture that CommandBarButton.Picture takes.
        /// </summary>
        public class MyHost : AxHost
        {
            public MyHost() : base("59EE46BA-677D-4d20-BF10-8D8067CB8B33")
            {
            }

            public static stdole.IPictureDisp GettIPictureDispFromPicture(Image image)
            {
                return (stdole.IPictureDisp)AxHost.GetIPictureDispFromPicture(image);
            }

            public static stdole.IPictureDisp Convert(Image image)
            {
                return (stdole.IPictureDisp)AxHost.GetIPictureDispFromPicture(image);
            }

            /// <summary>
            /// A new ImageList is built on each call, with index 0 as the colour icon and index 1
            /// as the black-and-white one. ImageList scales its images to its ImageSize, which
            /// defaults to 16 by 16. An out-of-range index or any other failure returns null.
            /// </summary>
            public stdole.IPictureDisp getImage(int ImgIndex)
            {
                stdole.IPictureDisp picture = null;
                try
                {
                    ImageList images = new ImageList();
                    images.Images.Add(OutlookGui.Properties.Resources.RalviNiaIcon);
                    images.Images.Add(OutlookGui.Properties.Resources.RalviNiaBWIcon);
                    picture = Convert(images.Images[ImgIndex]);
                }
                catch (System.Exception)
                {
                }
                return picture;
            }
        }
    }
}
