/*
 * Posts the typed email and password as a URL-encoded form body to the login address on Connect's
 * host, then scans the JSON reply for an isSuccess member. The form saves the credentials and
 * session id, sets Connect.loginsuccess and closes only when that member is true and the server
 * also set a JSESSIONID cookie. Any other reply keeps the form open with a warning. An exception
 * in the request, the reply or the registry writes is logged through Class_Methods and shown as a
 * connection warning.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Windows.Forms;
using Microsoft.Win32;
using Jayrock.Json;

namespace OutlookPanel
{
    /// <summary>
    /// Logs the user in to RalviNia. On success the login, password, session id and
    /// LoginStatus "1" are stored under the add-in's key, Connect.loginsuccess is set and the
    /// form closes; callers act in their HandleDestroyed handlers.
    /// </summary>
    public class STPanel_frmLogin : Form
    {
        private const string userRoot = "HKEY_CURRENT_USER";
        private const string subkey = "Software\\RalviNia";
        private const string keyName = userRoot + "\\" + subkey;

        private string strWebReqLogin;
        private OutlookGui.Class_Methods CM;

        private System.ComponentModel.IContainer components = null;
        private Label lblEMailID;
        private Label lblPassword;
        public TextBox txtEMailID;
        private TextBox txtPassword;
        private Button btnLogin;
        private Button btnCancel;

        public STPanel_frmLogin()
        {
            InitializeComponent();
            CM = new OutlookGui.Class_Methods();
            // The address is built once, from Connect.strHostAddr as it is when the form is
            // created. Later changes to the host don't reach this form.
            strWebReqLogin = OutlookGui.Connect.strHostAddr + "/cit/j_acegi_security_check";
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            string postResult = "";
            bool isSuccess = false;
            try
            {
                HttpWebRequest request = CM.CreateRequest(strWebReqLogin);
                // HttpWebRequest collects response cookies only into an attached container.
                // Without this step the JSESSIONID lookup below would find nothing.
                CookieContainer cookies = new CookieContainer();
                request.CookieContainer = cookies;

                string parameters = "j_username=" + HttpUtility.UrlEncode(txtEMailID.Text.Trim()) + "&j_password=" + HttpUtility.UrlEncode(txtPassword.Text);
                byte[] bytes = Encoding.UTF8.GetBytes(parameters);
                request.ContentType = "application/x-www-form-urlencoded";
                // The length is the UTF-8 byte count rather than the character count, because
                // non-ASCII characters take more than one byte.
                request.ContentLength = bytes.Length;
                Stream os = request.GetRequestStream();
                os.Write(bytes, 0, bytes.Length);
                os.Close();

                // GetResponse throws a WebException on an error status, so a rejected or failed
                // request ends in the catch block rather than the warning below.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                {
                    postResult = sr.ReadToEnd();
                    sr.Close();
                }
                response.Close();

                JsonTextReader r = new JsonTextReader(new StringReader(postResult));
                // Any token whose text is isSuccess is taken as the member name, and the token
                // after it decides. For {"isSuccess":true} the tokens are {, isSuccess, true and
                // }, which gives true. If the name appears more than once, the last occurrence
                // wins.
                while (r.Read())
                {
                    if (r.Text == "isSuccess")
                    {
                        r.Read();
                        isSuccess = r.Text == "true";
                    }
                }

                // The server hands the session over as the JSESSIONID cookie; every later call
                // sends it back from the registry.
                Cookie session = cookies.GetCookies(request.RequestUri)["JSESSIONID"];
                if (isSuccess && session != null)
                {
                    // The trimmed email is stored, which is the same value that was sent.
                    Registry.SetValue(keyName, "Login", txtEMailID.Text.Trim());
                    Registry.SetValue(keyName, "Password", txtPassword.Text);
                    Registry.SetValue(keyName, "sessionid", session.Value);
                    Registry.SetValue(keyName, "LoginStatus", "1");
                    OutlookGui.Connect.loginsuccess = true;
                    this.Close();
                }
                else
                {
                    // The form stays open. Selecting the password lets the user type straight over
                    // it.
                    MessageBox.Show("Invalid email or password", "RalviNia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtPassword.Focus();
                    txtPassword.SelectAll();
                }
            }
            catch (Exception ex)
            {
                // A registry write that throws also lands here, possibly after some of the four
                // values are already written, and loginsuccess then stays unset.
                CM.LogFile("  Login failed : " + ex.ToString());
                MessageBox.Show("Unable to connect to RalviNia. Please check your proxy settings and try again.", "RalviNia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Because the form's CancelButton points here, Escape does the same: the form closes with
        /// nothing written to the registry.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblEMailID = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtEMailID = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnLogin = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblEMailID
            // 
            this.lblEMailID.AutoSize = true;
            this.lblEMailID.Location = new System.Drawing.Point(12, 18);
            this.lblEMailID.Name = "lblEMailID";
            this.lblEMailID.Text = "Email:";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(12, 50);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password:";
            // 
            // txtEMailID
            // 
            this.txtEMailID.Location = new System.Drawing.Point(90, 15);
            this.txtEMailID.Name = "txtEMailID";
            this.txtEMailID.Size = new System.Drawing.Size(200, 20);
            this.txtEMailID.TabIndex = 0;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(90, 47);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(200, 20);
            this.txtPassword.TabIndex = 1;
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(134, 82);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(75, 23);
            this.btnLogin.TabIndex = 2;
            this.btnLogin.Text = "Login";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(215, 82);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // STPanel_frmLogin
            // 
            this.AcceptButton = this.btnLogin;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(305, 117);
            this.Controls.Add(this.lblEMailID);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtEMailID);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "STPanel_frmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RalviNia Login";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
