using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace OutlookGui
{
    /// <summary>
    /// Shows and saves the proxy settings that Class_Methods.CreateRequest reads for every
    /// request: the system's default proxy, or a given proxy with optional credentials.
    /// </summary>
    public class frmProxySettings : Form
    {
        /// <summary>
        /// Full key path in the form Registry.GetValue and Registry.SetValue expect; frmShare reads
        /// the same key.
        /// </summary>
        private const string userRoot = "HKEY_CURRENT_USER";
        private const string subkey = "Software\\RalviNia";
        private const string keyName = userRoot + "\\" + subkey;

        private System.ComponentModel.IContainer components = null;
        private CheckBox chkUseDefaultSettings;
        private Label lblProxyAddr;
        private Label lblPortNo;
        private Label lblUserName;
        private Label lblPassword;
        private Label lblDomain;
        private TextBox txtProxyAddr;
        private TextBox txtPortNo;
        private TextBox txtUserName;
        private TextBox txtPassword;
        private TextBox txtDomain;
        private Button btnSave;
        private Button btnCancel;

        public frmProxySettings()
        {
            InitializeComponent();
        }

        private void frmProxySettings_Load(object sender, EventArgs e)
        {
            // A missing value reads as "1", so the system proxy is used until "0" is saved; any
            // other stored text also counts as checked.
            chkUseDefaultSettings.Checked = Registry.GetValue(keyName, "Sett_UseDefaultSettings", "1") as string != "0";
            // A missing value reads as empty text, so the box starts blank.
            txtProxyAddr.Text = Registry.GetValue(keyName, "Sett_ProxyAddr", "") as string;
            txtPortNo.Text = Registry.GetValue(keyName, "Sett_PortNo", "") as string;
            txtUserName.Text = Registry.GetValue(keyName, "Sett_UserName", "") as string;
            txtPassword.Text = Registry.GetValue(keyName, "Sett_Password", "") as string;
            txtDomain.Text = Registry.GetValue(keyName, "Sett_Domain", "") as string;
            // Called directly because setting Checked raises no change event when the loaded value
            // equals the current state, which would leave the boxes' enabled state unsynced.
            chkUseDefaultSettings_CheckedChanged(sender, e);
        }

        private void chkUseDefaultSettings_CheckedChanged(object sender, EventArgs e)
        {
            bool manual = !chkUseDefaultSettings.Checked;
            // The manual fields can be edited only while the system proxy is off. Their saved
            // values are kept either way.
            txtProxyAddr.Enabled = txtPortNo.Enabled = txtUserName.Enabled = txtPassword.Enabled = txtDomain.Enabled = manual;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Stored as "1" or "0" text to match the comparison in the load handler.
            Registry.SetValue(keyName, "Sett_UseDefaultSettings", chkUseDefaultSettings.Checked ? "1" : "0");
            Registry.SetValue(keyName, "Sett_ProxyAddr", txtProxyAddr.Text.Trim());
            Registry.SetValue(keyName, "Sett_PortNo", txtPortNo.Text.Trim());
            Registry.SetValue(keyName, "Sett_UserName", txtUserName.Text.Trim());
            // The password is saved untrimmed, since leading or trailing spaces may belong to it;
            // the other fields are trimmed.
            Registry.SetValue(keyName, "Sett_Password", txtPassword.Text);
            Registry.SetValue(keyName, "Sett_Domain", txtDomain.Text.Trim());
            this.Close();
        }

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
            this.chkUseDefaultSettings = new System.Windows.Forms.CheckBox();
            this.lblProxyAddr = new System.Windows.Forms.Label();
            this.lblPortNo = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblDomain = new System.Windows.Forms.Label();
            this.txtProxyAddr = new System.Windows.Forms.TextBox();
            this.txtPortNo = new System.Windows.Forms.TextBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtDomain = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkUseDefaultSettings
            // 
            this.chkUseDefaultSettings.AutoSize = true;
            this.chkUseDefaultSettings.Location = new System.Drawing.Point(12, 12);
            this.chkUseDefaultSettings.Name = "chkUseDefaultSettings";
            this.chkUseDefaultSettings.TabIndex = 0;
            this.chkUseDefaultSettings.Text = "Use the system's default proxy settings";
            this.chkUseDefaultSettings.CheckedChanged += new System.EventHandler(this.chkUseDefaultSettings_CheckedChanged);
            // 
            // lblProxyAddr
            // 
            this.lblProxyAddr.AutoSize = true;
            this.lblProxyAddr.Location = new System.Drawing.Point(12, 45);
            this.lblProxyAddr.Name = "lblProxyAddr";
            this.lblProxyAddr.Text = "Proxy address:";
            // 
            // txtProxyAddr
            // 
            this.txtProxyAddr.Location = new System.Drawing.Point(110, 42);
            this.txtProxyAddr.Name = "txtProxyAddr";
            this.txtProxyAddr.Size = new System.Drawing.Size(180, 20);
            this.txtProxyAddr.TabIndex = 1;
            // 
            // lblPortNo
            // 
            this.lblPortNo.AutoSize = true;
            this.lblPortNo.Location = new System.Drawing.Point(12, 73);
            this.lblPortNo.Name = "lblPortNo";
            this.lblPortNo.Text = "Port:";
            // 
            // txtPortNo
            // 
            this.txtPortNo.Location = new System.Drawing.Point(110, 70);
            this.txtPortNo.Name = "txtPortNo";
            this.txtPortNo.Size = new System.Drawing.Size(60, 20);
            this.txtPortNo.TabIndex = 2;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(12, 101);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Text = "User name:";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(110, 98);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(180, 20);
            this.txtUserName.TabIndex = 3;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(12, 129);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(110, 126);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(180, 20);
            this.txtPassword.TabIndex = 4;
            // 
            // lblDomain
            // 
            this.lblDomain.AutoSize = true;
            this.lblDomain.Location = new System.Drawing.Point(12, 157);
            this.lblDomain.Name = "lblDomain";
            this.lblDomain.Text = "Domain:";
            // 
            // txtDomain
            // 
            this.txtDomain.Location = new System.Drawing.Point(110, 154);
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.Size = new System.Drawing.Size(180, 20);
            this.txtDomain.TabIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(134, 190);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(215, 190);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmProxySettings
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(305, 225);
            this.Controls.Add(this.chkUseDefaultSettings);
            this.Controls.Add(this.lblProxyAddr);
            this.Controls.Add(this.txtProxyAddr);
            this.Controls.Add(this.lblPortNo);
            this.Controls.Add(this.txtPortNo);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblDomain);
            this.Controls.Add(this.txtDomain);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProxySettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Proxy Settings";
            this.Load += new System.EventHandler(this.frmProxySettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
