/*
 * Builds a docked Outlook side panel that shows a message feed, a user profile and group lists
 * fetched from a web service. The constructor builds every service URL from
 * OutlookGui.Connect.strHostAddr, so that host must be set before a panel is created. On load,
 * DockedControl_Load stacks the loading, default and nickname panels, starts the delay timer, and
 * opens either a proxy-settings form or a login form depending on a FirstTimeLogin registry value.
 * Closing the proxy form opens the login form. Closing the login form after a successful login
 * loads groups, hides the default panel and shows the profile. Login name, password and session id
 * pass between these steps as values under keyName in the current user's registry hive.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;					//For Registry Access..
using Outlook = Microsoft.Office.Interop.Outlook;
using System.Collections.Generic;		//For List Items
using System.Web;						//For Fetch HTML
using System.IO;						//For Stream Writer/Reader
using System.Security.Cryptography;		//For Hex Functions
using System.Net;						//For Networking functions
using Jayrock.Json;
using System.Text.RegularExpressions;
using System.Text;

using System.Collections;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;

namespace OutlookPanel
{
	public partial class MyPanel : UserControl
	{
		/// <summary>
		/// Each service URL is a fixed path appended to the host address, read once here, so a
		/// later change to Connect.strHostAddr does not reach a panel that already exists. The
		/// fetch-messages and UID URLs end in a query separator, and the search URL ends in its
		/// parameter name, so callers append their values directly.
		/// </summary>
		public MyPanel()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			CM = new OutlookGui.Class_Methods();
			
			strWebReqLogin			= OutlookGui.Connect.strHostAddr + "/cit/j_acegi_security_check";
			strWebReqLogout			= OutlookGui.Connect.strHostAddr + "/cit/j_acegi_logout";
			strWebReqPost			= OutlookGui.Connect.strHostAddr + "/cit/discussion/topicdraftsubmit.htm";
			strWebReqST_FetchMsgs	= OutlookGui.Connect.strHostAddr + "/cit/smalltalk/fetchmessageslistview.htm?";
			strWebReqST_UpdateMsgs	= OutlookGui.Connect.strHostAddr + "/cit/smalltalk/getnewmesscount.htm";
			strWebReqMsgBoard		= OutlookGui.Connect.strHostAddr + "/cit/smalltalk/messageboard.htm";
			strWebReqDashBoard		= OutlookGui.Connect.strHostAddr + "/cit/platform/dashboard.htm";
			strWebReqProfile		= OutlookGui.Connect.strHostAddr + "/cit/platform/outlookprofile.htm";
			strWebReqSTNewMsg		= OutlookGui.Connect.strHostAddr + "/cit/smalltalk/submitmessage.htm";
			strWebReqSearch			= OutlookGui.Connect.strHostAddr + "/cit/platform/searchuser.htm?contactSearchText=";
			strWebReqUID			= OutlookGui.Connect.strHostAddr + "/cit/platform/getuid.htm?";
			strWebReqSetnickName	= OutlookGui.Connect.strHostAddr + "/cit/smalltalk/setnickname.htm";
			strWebReqSTGroups		= OutlookGui.Connect.strHostAddr + "/cit/platform/mygroups.htm";
			
			// flg_NeednickName is static, so constructing any panel resets it for every instance.
			flg_NeednickName		= true;
			// Set to true only in objfrmLogin_HandleDestroyed, after a successful login.
			flg_FetchMsg			= false;
		}

		string strWebReqLogin;
		string strWebReqLogout;
		string strWebReqPost;
		string strWebReqST_FetchMsgs;
		string strWebReqST_UpdateMsgs;
		string strWebReqMsgBoard;
		string strWebReqDashBoard;
		string strWebReqProfile;
		string strWebReqSTNewMsg;
		string strWebReqSearch;
		string strWebReqUID;
		string strWebReqSetnickName;
		OutlookGui.Class_Methods CM;
		string strWebReqSTGroups;


		/// <summary>
		/// Sent as the JSESSIONID cookie; Load_STGroups reloads it from the registry before each
		/// group request.
		/// </summary>
		string sessionid = "";
		/// <summary>
		/// On a non-first login, DockedControl_Load replaces this instance with the login form it
		/// actually shows.
		/// </summary>
		STPanel_frmLogin objfrmLogin = new STPanel_frmLogin();
		System.Collections.Hashtable HT = new Hashtable();
		static bool flg_NeednickName;
		bool flg_FetchMsg;

		//Outlook/SystemTray Coding
		private object nativeObject;
		private const string userRoot = "HKEY_CURRENT_USER";
		private const string subkey = "Software\\RalviNia";
		/// <summary>
		/// Full registry path whose first segment selects the hive, the form that Registry.GetValue
		/// and Registry.SetValue expect.
		/// </summary>
		private const string keyName = userRoot + "\\" + subkey;

		private System.Windows.Forms.Label lblSubject;
		private System.Windows.Forms.Label lblSender;
		private System.Windows.Forms.ListBox lstRecipients;
		private System.Windows.Forms.Label lblPeople;
		private System.Windows.Forms.Panel panelSmallTalk;
		private System.Windows.Forms.Label lblDateTime5;
		private System.Windows.Forms.Label lblDateTime4;
		private System.Windows.Forms.Label lblDateTime3;
		private System.Windows.Forms.Label lblDateTime2;
		private System.Windows.Forms.Label lblDateTime1;
		private System.Windows.Forms.Label lblName4;
		private System.Windows.Forms.Label lblName3;
		private System.Windows.Forms.Label lblName2;
		private System.Windows.Forms.Label lblName1;
		private System.Windows.Forms.Label lblMsg5;
		private System.Windows.Forms.Label lblMsg4;
		private System.Windows.Forms.Label lblMsg3;
		private System.Windows.Forms.Label lblMsg2;
		private System.Windows.Forms.Label lblMsg1;
		private System.Windows.Forms.PictureBox picboxSep4;
		private System.Windows.Forms.PictureBox picboxSep1;
		private System.Windows.Forms.PictureBox picboxSep2;
		private System.Windows.Forms.PictureBox picboxSep3;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.Timer timer_STUpdate;
		private System.Windows.Forms.Label lblUID5;
		private System.Windows.Forms.Label lblUID1;
		private System.Windows.Forms.Label lblUID4;
		private System.Windows.Forms.Label lblUID3;
		private System.Windows.Forms.Label lblUID2;
		private System.Windows.Forms.Panel panelProfile;
		private System.Windows.Forms.Label lblPExperties;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label lblPExtension;
		private System.Windows.Forms.Label lblPWPhone;
		private System.Windows.Forms.Label lblPExperience;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblPDept;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label lblPName;
		private System.Windows.Forms.PictureBox pictureBoxProfile;
		private System.Windows.Forms.Label lblPMobile;
		private System.Windows.Forms.Button btnSend;
		private System.Windows.Forms.PictureBox picboxSep5;
		private System.Windows.Forms.Label lblCharCount;
		private System.Windows.Forms.TextBox txtSTNewMsg;
		private System.Windows.Forms.TextBox txtSearch;
		private System.Windows.Forms.TextBox txtMsg1;
		private System.Windows.Forms.ListBox lstCID;
		private System.Windows.Forms.TextBox txtMsg4;
		private System.Windows.Forms.TextBox txtMsg3;
		private System.Windows.Forms.TextBox txtMsg2;
		private System.Windows.Forms.ListBox lstSearchResult;
		private System.Windows.Forms.Timer timer_delay;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.Button btnLogout;
		private System.Windows.Forms.Timer timer_SearchHide;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.PictureBox picboxPT_Logo;
		private System.Windows.Forms.Label lblName;
		public System.Windows.Forms.Panel panel_Default;
		private System.Windows.Forms.Button btnST_MoreMsgs;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.TextBox txtMsg5;
		private System.Windows.Forms.Label lblDateTime8;
		private System.Windows.Forms.Label lblDateTime7;
		private System.Windows.Forms.Label lblDateTime6;
		private System.Windows.Forms.TextBox txtMsg6;
		private System.Windows.Forms.TextBox txtMsg7;
		private System.Windows.Forms.TextBox txtMsg8;
		private System.Windows.Forms.PictureBox picboxSep9;
		private System.Windows.Forms.Label lblMsg8;
		private System.Windows.Forms.Label lblMsg7;
		private System.Windows.Forms.Label lblMsg6;
		private System.Windows.Forms.Label lblName5;
		private System.Windows.Forms.Label lblUID8;
		private System.Windows.Forms.Label lblUID7;
		private System.Windows.Forms.Label lblUID6;
		private System.Windows.Forms.Label lblName7;
		private System.Windows.Forms.Label lblName8;
		private System.Windows.Forms.Label lblName6;
		private System.Windows.Forms.PictureBox picboxSep6;
		private System.Windows.Forms.PictureBox picboxSep7;
		private System.Windows.Forms.PictureBox picboxSep8;
		private System.Windows.Forms.Label lblDateTime10;
		private System.Windows.Forms.Label lblDateTime9;
		private System.Windows.Forms.TextBox txtMsg9;
		private System.Windows.Forms.TextBox txtMsg10;
		private System.Windows.Forms.Label lblMsg10;
		private System.Windows.Forms.Label lblMsg9;
		private System.Windows.Forms.Label lblUID10;
		private System.Windows.Forms.Label lblUID9;
		private System.Windows.Forms.Label lblName9;
		private System.Windows.Forms.Label lblName10;
		private System.Windows.Forms.PictureBox picboxSep10;
		private System.Windows.Forms.Panel panelST_Container;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblTest;
		private System.Windows.Forms.Panel panel_nickName;
		private System.Windows.Forms.Label lblNickName;
		private System.Windows.Forms.Button btnSubmitnickName;
		private System.Windows.Forms.TextBox txtNickName;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button btnShowLogin;
		private System.Windows.Forms.LinkLabel lnkPrivacyPolicy;
		private System.Windows.Forms.PictureBox pictureBox10;
		private System.Windows.Forms.PictureBox pictureBox7;
		private System.Windows.Forms.PictureBox pictureBox6;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.LinkLabel lnkLogout;
		private System.Windows.Forms.Label lblError;
		private System.Windows.Forms.PictureBox pictureBox8;
		private System.Windows.Forms.Label lblemailId;
		private System.Windows.Forms.Panel panelPTLogo;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.Timer timer_SetProfilePanel;
		private System.Windows.Forms.PictureBox picboxSpace;
		private System.Windows.Forms.LinkLabel lnkProxySettings;
		private System.Windows.Forms.ComboBox cmbSTGrpNames;
		private System.Windows.Forms.ComboBox cmbSTGrpUrl;
		private System.Windows.Forms.ComboBox cmbSTGrpID;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Panel panelLoading;
		private System.Windows.Forms.LinkLabel lnkRegister;
		private System.Windows.Forms.Label label9;
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Blanks the name, message and date labels of all ten feed rows; the UID labels and the
		/// txtMsg text boxes keep their contents.
		/// </summary>
		public void ClearControl()	//To Clear Controls for new message
		{
			lblName1.Text = ""; lblName2.Text = "";	lblName3.Text = ""; lblName4.Text = ""; lblName5.Text = ""; lblName6.Text = ""; lblName7.Text = ""; lblName8.Text = ""; lblName9.Text = ""; lblName10.Text = "";
			lblMsg1.Text = "";	lblMsg2.Text = ""; lblMsg3.Text = ""; lblMsg4.Text = ""; lblMsg5.Text = ""; lblMsg6.Text = ""; lblMsg7.Text = ""; lblMsg8.Text = "";lblMsg9.Text = "";lblMsg10.Text = "";
			lblDateTime1.Text = ""; lblDateTime2.Text = "";	lblDateTime3.Text = ""; lblDateTime4.Text = ""; lblDateTime5.Text = ""; lblDateTime6.Text = ""; lblDateTime7.Text = ""; lblDateTime8.Text = ""; lblDateTime9.Text = "";lblDateTime10.Text = "";
		}

		public void ShowEmailDetails(Microsoft.Office.Interop.Outlook.MailItem mailItem)
		{
		}

		private void ShowPerson(string personName)
		{
		}

		private static bool IsEmailAddress(string text)
		{
			Regex regexp = new Regex("^[A-Z0-9._%-]+@[A-Z0-9.-]+\\.[A-Z]{2,4}$", RegexOptions.IgnoreCase);
			return regexp.IsMatch(text);
		}
		private static void SearchForPerson(String personName)
		{
		}
		//*************************************
		void DockedControl_Load(object sender, System.EventArgs e)
		{
			// Sets up the panel stack, starts the delayed message fetch, then opens either the
			// proxy form or the login form. Whether the profile shows depends on the login state
			// at the moment this runs.
			CM.LogFile("DockedControl_Load Started.....");
			
			//*********All are default Panel controls***********//
			panelLoading.Dock = DockStyle.Fill;
			panelLoading.BringToFront();
			panelLoading.Visible = true;
			int nDockHeight = 20;
			
			panelST_Container.Dock = DockStyle.None;
			
			panel_Default.BringToFront();
			panel_Default.Dock = DockStyle.Fill;
			panel_Default.Visible = true;
			// Raised again after panel_Default so the loading panel stays on top until login
			// succeeds or fails.
			panelLoading.BringToFront();
			
			panelSmallTalk.AutoScrollPosition = new Point(0,1);
			
			// The nickname panel is pinned at the top, sized 210 by 630 and brought to front last,
			// so it covers its sibling panels.
			panel_nickName.Visible = true;
			panel_nickName.Location = new Point(0, 1);
			panel_nickName.Size = new Size(210,630);
			panelSmallTalk.AutoScrollPosition = new Point(0,500);
			panel_nickName.BringToFront();
			
			// Gray placeholder text, so the search box can be told apart from real input.
			txtSearch.ForeColor = Color.Gray;
			txtSearch.Text = "Search text";
			
			//Clear Controls.
			CM.LogFile("Clear Controls...");
			ClearControl();
			CM.LogFile("Controls Cleared...");
			
			//To Hide Search Result
			lstSearchResult.Height = 80;
			// The result list stays hidden until a search fills it.
			lstSearchResult.Visible = false;
			btnSend.Enabled = false;
			
			//Set the Flag To "Go" to "FetchSTMessages" after the delay.
			OutlookGui.Connect.ST_ReqMsgs = true;
			// The flag is set before the timer starts, so it is already true when timer_delay
			// first ticks.
			timer_delay.Start();
				
			lblError.Text = "";
			lblError.Visible = true;
			
			//**** Panel Dock
			string n_FirstTimeLogin = Registry.GetValue(keyName, "FirstTimeLogin", "").ToString();
			// Written on every load, before the proxy form may open.
			Registry.SetValue(keyName, "Sett_UseDefaultSettings", "1");
			CM.LogFile("  Panel Dock \n");
			//'1' means users 1st time login.. so display "Proxy Settings"
			if ( (n_FirstTimeLogin == "1") ) 
			{
				CM.LogFile("  First Login \n");
				// The login form is not opened here. It opens from
				// objfrmProxySetting_HandleDestroyed once this form's handle is destroyed, which
				// also clears the first-login marker.
				OutlookGui.frmProxySettings frm = new OutlookGui.frmProxySettings();
				frm.HandleDestroyed += new System.EventHandler(objfrmProxySetting_HandleDestroyed);
				frm.Show();
			}
			else 
			{
				// Any value other than "1", including the empty default when the value is absent,
				// takes this path.
				CM.LogFile("  Not a First Login \n");
				STPanel_frmLogin frmLogin = new STPanel_frmLogin();
				frmLogin.HandleDestroyed += new System.EventHandler(objfrmLogin_HandleDestroyed);
				frmLogin.Show();
				// Kept so the failure branch below can bring this form forward and focus it.
				objfrmLogin = frmLogin;
			}	
			
			// Form.Show does not wait for the user, so this reads loginsuccess as it stood before
			// the form was answered. It is true only if an earlier step had already set it.
			if (OutlookGui.Connect.loginsuccess == true )
			{
				timer_SetProfilePanel.Start();
				lblError.Text = "";
				lblError.Visible = false;
			}
			else
			{
				// This acts on the login form opened above.
				objfrmLogin.BringToFront();
				objfrmLogin.txtEMailID.Focus();
				// Hiding the loading panel exposes panel_Default behind the login form.
				panelLoading.Visible = false;
			}
		}
		
		//To Load The List of Groups..
		void Load_STGroups()
		{
			// Requests the user's groups with the session cookie and fills three combo boxes that
			// act as parallel columns: the same index in each holds one group's ID, name and URL.
			string strResult = "";
			bool flgChkJson = false;
			
			try
			{
				string txtUsername = "";
			    string txtPassword = "";
	           
				txtUsername = Registry.GetValue(keyName, "Login", "").ToString();
				txtPassword = Registry.GetValue(keyName, "Password", "").ToString();
				// Reloaded on every call so the request carries the session id stored by the
				// latest login.
				sessionid = Registry.GetValue(keyName, "sessionid", "").ToString();
					
				OutlookGui.Class_Methods CM = new OutlookGui.Class_Methods();
			    HttpWebRequest request = CM.CreateRequest(strWebReqSTGroups);
		
			    CookieContainer cookiesLogin = new CookieContainer();
			    request.CookieContainer = cookiesLogin;
			    String cookieString = "JSESSIONID="+sessionid;
			    // The cookie is bound to the request URI, so the container sends it only with
			    // requests to that host and path.
			    cookiesLogin.SetCookies(request.RequestUri, cookieString);
		
				string strPostData = "";
			    byte[] buffer = Encoding.UTF8.GetBytes(strPostData);
			    request.ContentType = "application/x-www-form-urlencoded";
			    // ContentLength must be set before GetRequestStream is called; here the
			    // form-encoded body is empty, so it is zero.
			    request.ContentLength = buffer.Length;
			    System.IO.Stream PostData = request.GetRequestStream();
			    PostData.Write(buffer, 0, buffer.Length);
			    PostData.Close();
		
			    // GetResponse throws a WebException on an error status or a network failure, which
			    // lands in the catch below.
			    HttpWebResponse objResponse = (HttpWebResponse)request.GetResponse();
			    using (StreamReader sr = new StreamReader(objResponse.GetResponseStream()))
			    {
			        strResult = sr.ReadToEnd();
			        sr.Close();
			    }
			    objResponse.Close();
		
				// The reader walks the response as a flat token stream; the object structure is
				// not checked.
				JsonTextReader objJs = new JsonTextReader(new System.IO.StringReader(strResult));
					
				cmbSTGrpID.Items.Clear();
				cmbSTGrpNames.Items.Clear();
				cmbSTGrpUrl.Items.Clear();
			
				// A fixed default group is added at index 0 before any parsed ones, so the lists
				// are never empty and the SelectedIndex assignments below stay in range.
				cmbSTGrpID.Items.Add("0");
				cmbSTGrpNames.Items.Add("My Company");
				cmbSTGrpUrl.Items.Add("hU8qBydXV0OgNf7U5CzZgBW458dEmIJZ");
				// When a token's text equals one of the key names, the next Read moves to its
				// value, which is appended to that key's list in document order. The lists stay
				// aligned only if every group supplies all three keys. For example, two complete
				// groups give three items in each box: the default plus two.
				while (objJs.Read())
				{
					
					if (objJs.Text == "groupId")
					{
						objJs.Read();
						cmbSTGrpID.Items.Add(objJs.Text);
					}
					if (objJs.Text == "nickName")
					{
						objJs.Read();
						cmbSTGrpNames.Items.Add(objJs.Text);
					}
					if (objJs.Text == "url")
					{
						objJs.Read();
						cmbSTGrpUrl.Items.Add(objJs.Text);
					}
				}
				
				// Selecting index 0 in all three boxes keeps them pointing at the same default
				// group.
				cmbSTGrpNames.SelectedIndex = 0;
				cmbSTGrpID.SelectedIndex = 0;
				cmbSTGrpUrl.SelectedIndex = 0;
				
			}	
			catch (Exception e1)
			{
				// Any failure, whether network or parsing, ends here. The boxes were cleared
				// before parsing, so they may be left partly filled.
				MessageBox.Show("Unable to load Groups.", "RalviNia",MessageBoxButtons.OK,MessageBoxIcon.Information);
				CM.LogFile("  Unable to load Groups : " + e1.ToString());
			}
		}
		
		/// <summary>
		/// Runs once the proxy form's handle is destroyed. This login form is not stored in
		/// objfrmLogin.
		/// </summary>
		void objfrmProxySetting_HandleDestroyed(object sender, System.EventArgs e)
		{
			STPanel_frmLogin frmLogin = new STPanel_frmLogin();
			frmLogin.HandleDestroyed += new System.EventHandler(objfrmLogin_HandleDestroyed);
			frmLogin.Show();
			// Writing "0" means the next DockedControl_Load skips the proxy form and goes straight
			// to login.
			Registry.SetValue(keyName, "FirstTimeLogin", "0");
		}

		/// <summary>
		/// After a successful login, groups load first, then the default panel is hidden, the feed
		/// container docks to the bottom, the profile timer starts, fetching is enabled and the
		/// profile is shown for the stored login name. The layout lines after the if run whether or
		/// not login succeeded.
		/// </summary>
		void objfrmLogin_HandleDestroyed(object sender, System.EventArgs e)
		{
			if (OutlookGui.Connect.loginsuccess == true )
			{
				Load_STGroups();
				string n_txtLogin = Registry.GetValue(keyName, "Login", "").ToString();
				panel_Default.Visible = false;
				panelST_Container.Dock = DockStyle.Bottom;
				timer_SetProfilePanel.Start();
				flg_FetchMsg = true;
				ST_ShowProfile(n_txtLogin);
				lblError.Text = "";
				lblError.Visible = false;
			}
			// Places the profile panel directly under the logo. For example, a logo at Y=10 with
			// height 40 puts the panel at Y=50.
			panelProfile.Location = new Point(picboxPT_Logo.Location.X,(picboxPT_Logo.Location.Y + picboxPT_Logo.Height));
			// Height is the container's top minus the logo height. With the container at Y=400 and
			// a logo 40 high, the panel is 360 high.
			panelProfile.Height = panelST_Container.Location.Y - picboxPT_Logo.Height; 
		}
	}
}
