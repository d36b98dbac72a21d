/*
 * Handles the side panel's profile lookups, people search, group message posting and logout
 * against a web service. Each network method reads the login and session id from the registry
 * under keyName and sends the request with a JSESSIONID cookie. It reads the whole response and
 * walks it token by token with a Jayrock JsonTextReader, matching a property name and taking the
 * next token's text as its value. ST_Profile is the hub: the name labels, the search result list
 * and ST_ShowProfile (which turns an email into a uid, cached in HT) all end there. When the
 * profile is the logged-in user's own, it either asks for a nickname or starts the message fetch
 * and the update timer. Logout clears the stored credentials and returns to the default panel on
 * every path shown, whatever the server answers.
 */
namespace OutlookPanel
{
    using System;
    using System.Drawing;
    using System.Net;
    using System.IO;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;
    using System.Security.Cryptography.X509Certificates;
    using Jayrock.Json;
    using OutlookGui;

    public partial class MyPanel : UserControl
    {
        #region profile link labels event
        /// <summary>
        /// Hides the search dropdown, then opens the profile whose uid is held in the paired label
        /// lblUID5; an empty, null or "0" uid means the slot has no user, so nothing is loaded.
        /// </summary>
        private void lblName5_Click(object sender, EventArgs e)
        {
            lstSearchResult.Visible = false;
            if (lblUID5.Text != "" && lblUID5.Text != null && lblUID5.Text != "0")
            {
                // Trim drops surrounding whitespace, because the uid goes straight into the
                // profile query string.
                ST_Profile(lblUID5.Text.Trim());

            }
        }
        #endregion

        #region Get EmailId
        /// <summary>
        /// Returns the text of lblemailId, which ST_Profile sets from the loginId of the last
        /// profile it loaded; an empty label gives "".
        /// </summary>
        public string emailId()
        {
            if (lblemailId.Text != "")
            {
                return lblemailId.Text;
            }
            return "";
        }
        #endregion

        #region ST_Profile
        /// <summary>
        /// Loads the profile for UID into the profile labels and picture box. The first "name"
        /// value is kept, and the scan stops at "isSuccess", so only fields that come before it in
        /// the response are read. The loginId is compared with the registry Login to tell whether
        /// this is the user's own profile, which then drives the nickname prompt or the message
        /// fetch. Any exception only sets lblError.
        /// </summary>
        public void ST_Profile(string UID)
        {
            string resData = "";
            bool flg_Success = false;
            string webRequestURI = "";
            string strLogin_Id = "";
            string strPassword = "";
            string comName = "";
            // Set once the first "name" value is taken, so later "name" keys anywhere in the
            // response do not overwrite it.
            bool name_flag = false;
            string name = "";
            string contact = "";
            string careerin = "";
            string expertise = "";
            string exp = "";
            string dept = "";
            string pt_mail = "";
            string disc = "";
            string ext = "";
            string mob = "";
            string nickName = "";
            string picpath = "";

            // The UID is appended as it stands, with no escaping. For UID "42" the URL is
            // strWebReqProfile + "?userId=42&isJson=true".
            webRequestURI = strWebReqProfile.Trim() + "?userId=" + UID + "&isJson=true";

            CM.LogFile("ST_Profile Method....");

            try
            {
                strLogin_Id = Microsoft.Win32.Registry.GetValue(keyName, "Login", "").ToString();
                strPassword = Microsoft.Win32.Registry.GetValue(keyName, "Password", "").ToString();
                // The shared sessionid field is refreshed from the registry on each call, so a
                // session id stored after the last call is the one sent.
                sessionid = Microsoft.Win32.Registry.GetValue(keyName, "sessionid", "").ToString();

                // Uses the class-level CM, unlike ST_NewMsg, Search and Logout, which each create
                // a local Class_Methods.
                HttpWebRequest request = CM.CreateRequest(webRequestURI);

                CookieContainer container = new CookieContainer();
                request.CookieContainer = container;
                string cook = "JSESSIONID=" + sessionid;

                // The session travels only as this cookie, set for the request's own URI so the
                // container sends it with this request.
                container.SetCookies(request.RequestUri, cook);

                // Create POST data and convert it to a byte array.              
                string requestString = "";
                // The body is empty, so ContentLength is 0 and every parameter travels in the
                // query string.
                byte[] requestData = UTF8Encoding.UTF8.GetBytes(requestString);
                // Set the content type of the data being posted.
                request.ContentType = "application/x-www-form-urlencoded";
                // Set the content length of the string being posted.
                request.ContentLength = requestData.Length;
                Stream newStream = request.GetRequestStream();
                newStream.Write(requestData, 0, requestData.Length);
                newStream.Close();

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {

                    resData = reader.ReadToEnd();
                    reader.Close();
                }
                response.Close();

                // A property name and its value come as consecutive tokens, so each matched key
                // below calls Read once more to reach the value; literals such as true are
                // compared by their text.
                JsonTextReader r = new JsonTextReader(new StringReader(resData));
                CM.LogFile("Got response... Profile");

                // The checks are separate ifs, not else-if, so after one branch moves to a value,
                // the later checks test that value; a value whose text equals a later key name is
                // then taken as that key.
                while (r.Read())
                {

                    if (r.Text == "name" && name_flag == false)
                    {
                        r.Read();
                        name = r.Text;
                        name_flag = true;
                    }
                    // Ends the scan. A response with no isSuccess leaves flg_Success false, and
                    // any fields after it are ignored.
                    if (r.Text == "isSuccess")
                    {
                        r.Read();
                        if (r.Text == "true")
                        {
                            flg_Success = true;

                        }
                        else
                        {
                            flg_Success = false;

                        }
                        break;
                    }
                    // An empty nickName leaves the variable at "", which later brings up the
                    // nickname prompt when the profile is the user's own.
                    if (r.Text == "nickName")
                    {
                        r.Read();
                        if (r.Text != "")
                        {
                            nickName = r.Text;
                        }
                    }
                    // loginId becomes pt_mail, the value checked against the registry Login to
                    // decide whether this profile belongs to the logged-in user.
                    if (r.Text == "loginId")
                    {
                        r.Read();
                        pt_mail = r.Text;
                    }
                    if (r.Text == "companyName")
                    {
                        r.Read();
                        comName = r.Text;

                    }
                    if (r.Text == "workphone")
                    {
                        r.Read();
                        contact = r.Text;
                        // An empty work phone shows the hint text "Work Phone" instead of a blank
                        // label; mobile below does the same.
                        if (contact == "")
                        {
                            contact = "Work Phone";
                        }

                    }
                    if (r.Text == "careerinterest")
                    {
                        r.Read();
                        careerin = r.Text;

                    }
                    if (r.Text == "expertise")
                    {
                        r.Read();
                        expertise = r.Text;
                    }
                    if (r.Text == "yearsofexp")
                    {
                        r.Read();
                        // Example: "5" gives "5 years"; an empty value gives " years".
                        exp = r.Text + " years";
                    }
                    if (r.Text == "department")
                    {
                        r.Read();
                        dept = r.Text;

                    }
                    if (r.Text == "jobDescr")
                    {
                        r.Read();

                        disc = r.Text;

                    }

                    if (r.Text == "workphoneextn")
                    {
                        r.Read();
                        // Example: "204" gives "x204".
                        ext = "x" + r.Text;
                        // An empty or single-space extension shows only "x", not "x ".
                        if (r.Text.Length < 1 || r.Text == "" || r.Text == " ")
                        {
                            ext = "x";
                        }

                    }
                    if (r.Text == "mobile")
                    {
                        r.Read();
                        mob = r.Text;
                        if (mob == "")
                        {
                            mob = "Mobile Number";
                        }
                    }
                    if (r.Text == "largeThumbFilePath")
                    {
                        r.Read();
                        // Relative path, later prefixed with Connect.strHostAddr to form the image
                        // URL.
                        picpath = r.Text;
                    }
                }
                if (flg_Success == false)
                {

                    // On failure it only logs: the labels keep the previous profile's values and
                    // panelLoading is left as it was.
                    CM.LogFile("Profile Not found");
                }
                else
                {
                    lblPName.Text = name;
                    lblPWPhone.Text = contact;
                    lblPExperties.Text = expertise;
                    lblPExperience.Text = exp;
                    lblPDept.Text = dept;
                    lblPExtension.Text = ext;
                    lblPMobile.Text = mob;
                    lblemailId.Text = pt_mail;
                    // Places picboxSpace 2 pixels below the expertise label. Example: a label at Y
                    // 100 with height 13 puts it at Y 115.
                    picboxSpace.Location = new Point(1, lblPExperties.Location.Y + lblPExperties.Height + 2);
                    string imgPath = Connect.strHostAddr + picpath;

                    // ImageLocation makes the picture box fetch the image itself from that URL.
                    pictureBoxProfile.ImageLocation = imgPath;

                    strLogin_Id = Microsoft.Win32.Registry.GetValue(keyName, "Login", "").ToString();

                    // Own profile with no nickname: message entry is disabled, and the nickname
                    // panel is laid over the panel at 211 by 635 with focus in txtNickName.
                    // flg_NeednickName also keeps btnSend disabled through txtSTNewMsg_TextChanged
                    // until a nickname is set.
                    if (nickName == "" && strLogin_Id == pt_mail)
                    {
                        flg_NeednickName = true;
                        txtSTNewMsg.Enabled = false;
                        panelSmallTalk.AutoScrollPosition = new System.Drawing.Point(0, 1);
                        txtNickName.Text = "";
                        txtNickName.Visible = true;
                        lblNickName.Visible = true;
                        btnSubmitnickName.Visible = true;
                        panel_nickName.Visible = true;
                        panelSmallTalk.AutoScrollPosition = new System.Drawing.Point(0, 1);
                        panel_nickName.Visible = true;
                        panel_nickName.Location = new System.Drawing.Point(0, 1);
                        panel_nickName.Size = new System.Drawing.Size(211, 635);
                        panel_nickName.BringToFront();
                        panelSmallTalk.AutoScrollPosition = new System.Drawing.Point(0, 500);
                        txtNickName.Focus();

                    }
                    else
                    {

                        // Own profile that already has a nickname clears the prompt flag and
                        // re-enables message entry.
                        if (nickName != "" && strLogin_Id == pt_mail)
                        {
                            flg_NeednickName = false;
                            txtSTNewMsg.Enabled = true;

                        }
                        // Runs only when the shared flg_FetchMsg is set and the profile is the
                        // user's own; it hides the nickname panel by shrinking it to 1 by 1 and
                        // loads the group's first 10 messages.
                        if (flg_FetchMsg == true && (strLogin_Id == pt_mail))
                        {
                            CM.LogFile("flg_FetchMsg = true...");
                            panelSmallTalk.AutoScrollPosition = new System.Drawing.Point(0, 1);
                            panel_nickName.Visible = false;
                            panel_nickName.Location = new System.Drawing.Point(0, 1);
                            panel_nickName.Size = new System.Drawing.Size(1, 1);

                            CM.LogFile("Calling FetchMsg...");
                            if (cmbSTGrpID.SelectedIndex >= 0)
                            {
                                // The group URL is read from cmbSTGrpUrl's selection even though
                                // the check is on cmbSTGrpID's index, so both lists must hold
                                // their entries in the same order.
                                ST_FetchMsgs(strWebReqST_FetchMsgs + cmbSTGrpUrl.SelectedItem.ToString() + "&start=0&limit=10&isJson=true");

                            }
                            else
                            {
                                // With nothing selected, the first group is selected in
                                // cmbSTGrpNames and the first URL is used; Items[0] throws if
                                // cmbSTGrpUrl is empty, which ends in the catch below.
                                cmbSTGrpNames.SelectedIndex = 0;
                                ST_FetchMsgs(strWebReqST_FetchMsgs + cmbSTGrpUrl.Items[0].ToString() + "&start=0&limit=10&isJson=true");
                            }

                            

                            // Starts the periodic message update; Logout stops it again.
                            timer_STUpdate.Start();
                            // Puts the profile panel just under the logo and sizes it to reach the
                            // message container. Example: a logo at Y 0 with height 40 and the
                            // container at Y 300 give a panel at Y 40 with height 260.
                            panelProfile.Location = new System.Drawing.Point(picboxPT_Logo.Location.X, picboxPT_Logo.Location.Y + picboxPT_Logo.Height);
                            panelProfile.Height = panelST_Container.Location.Y - picboxPT_Logo.Height;
                        }
                    }
                    // The loading panel is hidden only after a successful load; on failure or
                    // exception it stays as it was.
                    panelLoading.Visible = false;
                }


            }
            catch (Exception ex)
            {
                // Any exception, not only a network one, shows this same text.
                lblError.Visible = true;
                lblError.Text = "Server connection failure...";
            }

        }
        #endregion

        /// <summary>
        /// Hides the search dropdown, then refuses an empty message and returns focus to the box;
        /// otherwise the text is checked against the pattern below before sending.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            lstSearchResult.Visible = false;

            if (txtSTNewMsg.Text == "")
            {
                MessageBox.Show("Please enter the message before sending", "RalviNia", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtSTNewMsg.Focus();
            }
            else
            {
                if (new System.Text.RegularExpressions.Regex("^{%}$", System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace).IsMatch(txtSTNewMsg.Text))
                {
                    // A message the pattern matches as a whole is refused; all other text goes on
                    // to ST_NewMsg.
                    MessageBox.Show("Spl character");

                }
                else
                {
                    ST_NewMsg();
                }
            }


        }

        #region Send New Message
        /// <summary>
        /// Posts the text of txtSTNewMsg to the group selected in cmbSTGrpID as a JSON
        /// submitMessageRequest sent in a form field. On success it clears the box and reloads the
        /// group's first 10 messages; on failure the text is kept so the user can edit and resend.
        /// </summary>
        public void ST_NewMsg()
        {
            string resData = "";
            bool flg_Success = false;
            string strLogin_Id = "";
            string strPassword = "";

            try
            {
                strLogin_Id = Microsoft.Win32.Registry.GetValue(keyName, "Login", "").ToString();
                strPassword = Microsoft.Win32.Registry.GetValue(keyName, "Password", "").ToString();
                sessionid = Microsoft.Win32.Registry.GetValue(keyName, "sessionid", "").ToString();

                Class_Methods CM = new Class_Methods();

                HttpWebRequest request = CM.CreateRequest(strWebReqSTNewMsg);
                CookieContainer container = new CookieContainer();
                request.CookieContainer = container;
                string cook = "JSESSIONID=" + sessionid;

                container.SetCookies(request.RequestUri, cook);
                // JsonString.Enquote quotes and escapes the message as a JSON string. GROUP_TYPE
                // and the selected group id are inserted unquoted, so they must already be valid
                // JSON values; with no group selected, SelectedItem is null and the call throws
                // into the catch.
                string requestString = "{ \"actionId\" : 0, \"submitMessageRequest\" : { \"sessionUid\" : 1, \"isSuccess\" : true, \"errorString\" : \"\", \"errorId\" : 0, \"messageDraft\" : " +
                                        " {  \"messageId\" : 0, \"messageDescr\": " + Jayrock.Json.JsonString.Enquote(txtSTNewMsg.Text) + " ,\"messageSentTo\":  { \"type\" : " + Connect.GROUP_TYPE + ", \"targetScope\" : " + cmbSTGrpID.SelectedItem.ToString() +
                                         " }}}}";
                               
                // The JSON is URL-encoded as the jsonRequest form field, so characters such as
                // '&', '+' or '%' in the message reach the server unchanged.
                string data = "formType=jsonForm&jsonRequest=" + Uri.EscapeDataString(requestString);
                byte[] requestData = UTF8Encoding.UTF8.GetBytes(data);
                // Set the content type of the data being posted.
                request.ContentType = "application/x-www-form-urlencoded";
                // Set the content length of the string being posted.
                request.ContentLength = requestData.Length;
                Stream newStream = request.GetRequestStream();
                newStream.Write(requestData, 0, requestData.Length);
                newStream.Close();

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {

                    resData = reader.ReadToEnd();
                    reader.Close();
                }
                response.Close();

                JsonTextReader r = new JsonTextReader(new StringReader(resData));

                // Unlike ST_Profile, the scan does not stop at isSuccess, so the last isSuccess in
                // the response decides the result.
                while (r.Read())
                {
                    if (r.Text == "isSuccess")
                    {
                        r.Read();
                        if (r.Text == "true")
                        {
                            flg_Success = true;
                        }
                        else
                        {
                            flg_Success = false;
                        }
                    }
                }
                if (flg_Success == false)
                {
                    MessageBox.Show("Message sending failed", "RalviNia", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    txtSTNewMsg.Text = "";
                    // Here the selection is checked on cmbSTGrpUrl itself; with none, the first
                    // group is selected and its URL used.
                    if (cmbSTGrpUrl.SelectedIndex >=0 )
                    {
                        ST_FetchMsgs(strWebReqST_FetchMsgs + cmbSTGrpUrl.SelectedItem.ToString() + "&start=0&limit=10&isJson=true");
                    }
                    else
                    {
                        cmbSTGrpNames.SelectedIndex = 0;
                        ST_FetchMsgs(strWebReqST_FetchMsgs + cmbSTGrpUrl.Items[0].ToString() + "&start=0&limit=10&isJson=true");
                    }
                    // Clears any earlier connection error once a send succeeds.
                    lblError.Visible = false;
                }

            }
            catch (Exception ex)
            {
                // Any exception, whether network, parsing or a missing group selection, ends in
                // this one message.
                MessageBox.Show("Message failed. Please remove any special characters and try again...", "RalviNia", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }
        #endregion

        /// <summary>
        /// Shows how many of 140 characters remain, and the count goes negative past that: 150
        /// characters shows "-10". Send is enabled only when there is text and no nickname is
        /// pending.
        /// </summary>
        private void txtSTNewMsg_TextChanged(object sender, EventArgs e)
        {
            lblCharCount.Text = "" + (140 - txtSTNewMsg.Text.Length);
            if (txtSTNewMsg.Text.Length > 0 && flg_NeednickName == false)
            {
                btnSend.Enabled = true;
            }
            else
            {
                btnSend.Enabled = false;
            }
        }

        /// <summary>
        /// Refuses an empty search box with a notice; otherwise it runs the search with the box's
        /// text.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (txtSearch.Text == "")
            {
                MessageBox.Show("Please enter the text to search", "RalviNia", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                Search(txtSearch.Text);

            }

        }

        #region Search
        /// <summary>
        /// Searches contacts and fills two parallel lists: lstCID with contact ids and
        /// lstSearchResult with names. A selection in the name list maps to a uid by the same
        /// index. The dropdown's height grows with the number of ids found. Any exception sets
        /// lblError and leaves the lists as they were before the failure.
        /// </summary>
        public void Search(string SearchText)
        {
            lstSearchResult.Visible = false;
            string resData = "";
            bool flg_Success = false;
            string strLogin_Id = "";
            string strPassword = "";
            // The search text is trimmed and percent-escaped into the URL, and the results are
            // limited to the first 10.
            string strWebRequest = strWebReqSearch + Uri.EscapeDataString(SearchText.Trim()) + "&start=0&limit=10&isJson=true";

            try
            {

                strLogin_Id = Microsoft.Win32.Registry.GetValue(keyName, "Login", "").ToString();
                strPassword = Microsoft.Win32.Registry.GetValue(keyName, "Password", "").ToString();
                sessionid = Microsoft.Win32.Registry.GetValue(keyName, "sessionid", "").ToString();

                Class_Methods CM = new Class_Methods();
                HttpWebRequest request = CM.CreateRequest(strWebRequest);
               
                CookieContainer container = new CookieContainer();
                request.CookieContainer = container;
                string cook = "JSESSIONID=" + sessionid;

                container.SetCookies(request.RequestUri, cook);

                // Create POST data and convert it to a byte array.              
                string requestString = "";
                byte[] requestData = UTF8Encoding.UTF8.GetBytes(requestString);
                // Set the content type of the data being posted.
                request.ContentType = "application/x-www-form-urlencoded";
                // Set the content length of the string being posted.
                request.ContentLength = requestData.Length;
                Stream newStream = request.GetRequestStream();
                newStream.Write(requestData, 0, requestData.Length);
                newStream.Close();

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {

                    resData = reader.ReadToEnd();
                    reader.Close();
                }
                response.Close();

                JsonTextReader r = new JsonTextReader(new StringReader(resData));
                // Counts contactId tokens; used only to size the dropdown.
                int i = 0;


                // Both lists are cleared together so that entry n of lstSearchResult names the
                // contact whose id is entry n of lstCID; a contact missing either key puts the two
                // lists out of step.
                lstCID.Items.Clear();
                lstSearchResult.Items.Clear();

                while (r.Read())
                {

                    if (r.Text == "contactId")
                    {
                        i = i + 1;
                        r.Read();
                        lstCID.Items.Add(r.Text);
                    }
                    if (r.Text == "contactName")
                    {
                        r.Read();
                        lstSearchResult.Items.Add(r.Text);
                    }
                    // The scan stops at errorString, so any contact entries after it are not
                    // added.
                    if (r.Text == "errorString")
                    {
                        break;
                    }
                }

                lstSearchResult.BringToFront();

                // 16 pixels per row up to 5 rows, then a fixed 80. Examples: 3 hits give 48, 0
                // hits give 0, and 7 hits give 80.
                if (i < 6)
                {
                    lstSearchResult.Height = i * 16;
                }
                else
                {
                    lstSearchResult.Height = 80;
                }

                // flg_Success is never set in this method, so this branch does not run and a
                // previous error label stays as it is.
                if (flg_Success == true)
                {
                    lblError.Visible = false;
                }


            }
            catch (Exception ex)
            {
                lblError.Visible = true;
                lblError.Text = "Server connection failure...";
            }
        }
        #endregion

        /// <summary>
        /// Hides the dropdown, then loads the profile for the chosen name by using the same index
        /// in lstCID. The bounds check returns on -1 (no selection) and on an index the id list
        /// does not hold.
        /// </summary>
        private void lstSearchResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstSearchResult.Visible = false;
            if (lstSearchResult.SelectedIndex < 0 || lstSearchResult.SelectedIndex >= lstCID.Items.Count)
            {
                return;
            }
            lstCID.SelectedIndex = lstSearchResult.SelectedIndex;
            ST_Profile(lstCID.SelectedItem.ToString());

        }

        /// <summary>
        /// Reloads the first 10 messages of the selected group, or of the first group when none is
        /// selected, but only while Connect.loginsuccess is set.
        /// </summary>
        public void lnkRefresh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            
            if (Connect.loginsuccess == true)
            {
                if (cmbSTGrpID.SelectedIndex >= 0)
                {
                    ST_FetchMsgs(strWebReqST_FetchMsgs + cmbSTGrpUrl.SelectedItem.ToString() + "&start=0&limit=10&isJson=true");

                }
                else
                {
                    cmbSTGrpNames.SelectedIndex = 0;
                    ST_FetchMsgs(strWebReqST_FetchMsgs + cmbSTGrpUrl.Items[0].ToString() + "&start=0&limit=10&isJson=true");
                }
            }
        }

        /// <summary>
        /// Treats an empty Login, or a LoginStatus of "" or "0", as logged out. Registry.GetValue
        /// returns null when the key itself is missing, so ToString throws. The catch then shows
        /// the default panel and the same notice.
        /// </summary>
        private void btnLogout_Click(object sender, EventArgs e)
        {
            string strLogin;
            string strPassword;
            string strSessionId;
            string strLoginStatus;
            try
            {
                strLogin = Microsoft.Win32.Registry.GetValue(keyName, "Login", "").ToString();
                strPassword = Microsoft.Win32.Registry.GetValue(keyName, "Password", "").ToString();
                strSessionId = Microsoft.Win32.Registry.GetValue(keyName, "sessionid", "").ToString();
                strLoginStatus = Microsoft.Win32.Registry.GetValue(keyName, "LoginStatus", "").ToString();
                if (strLogin == "" || strLoginStatus == "" || strLoginStatus == "0")
                {
                    MessageBox.Show("You are not logged in", "RalviNia", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    // Passes the stored session id on, and Logout sends it as the cookie.
                    Logout(strSessionId);
                }
            }
            catch (Exception ex)
            {
                panelST_Container.Dock = DockStyle.None;
                panel_Default.BringToFront();
                panel_Default.Dock = DockStyle.Fill;
                panel_Default.Visible = true;
                MessageBox.Show("You are not logged in", "RalviNia", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #region Logout
        /// <summary>
        /// Posts to the logout URL with the given session id, then on every path clears Login,
        /// Password, sessionid and LoginStatus, shows the default panel, clears
        /// Connect.loginsuccess and stops both timers. The paths differ only in that a response
        /// with an "&lt;html&gt;" token also shows a success message.
        /// </summary>
        private void Logout(string strSessionId)
        {
            string resData = "";
            bool flg_Success = false;
            string strLogin_Id = "";
            string strPassword = "";

            try
            {
                strLogin_Id = Microsoft.Win32.Registry.GetValue(keyName, "Login", "").ToString();
                strPassword = Microsoft.Win32.Registry.GetValue(keyName, "Password", "").ToString();
                sessionid = Microsoft.Win32.Registry.GetValue(keyName, "sessionid", "").ToString();

                Class_Methods CM = new Class_Methods();

                HttpWebRequest request = CM.CreateRequest(strWebReqLogout);

                CookieContainer container = new CookieContainer();
                request.CookieContainer = container;
                // Uses the session id passed in, not the sessionid field just refreshed from the
                // registry.
                string cook = "JSESSIONID=" + strSessionId;

                container.SetCookies(request.RequestUri, cook);

                // Create POST data and convert it to a byte array.              
                string requestString = "";
                byte[] requestData = UTF8Encoding.UTF8.GetBytes(requestString);
                // Set the content type of the data being posted.
                request.ContentType = "application/x-www-form-urlencoded";
                // Set the content length of the string being posted.
                request.ContentLength = requestData.Length;
                Stream newStream = request.GetRequestStream();
                newStream.Write(requestData, 0, requestData.Length);
                newStream.Close();

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {

                    resData = reader.ReadToEnd();
                    reader.Close();
                }
                response.Close();

                JsonTextReader r = new JsonTextReader(new StringReader(resData));

                while (r.Read())
                {
                    // Success is signalled by a token whose text is "<html>", not by an isSuccess
                    // field as in the other calls.
                    if (r.Text == "<html>")
                    {
                        flg_Success = true;
                    }
                }
                if (flg_Success == false)
                {
                    Microsoft.Win32.Registry.SetValue(keyName, "Login", "");
                    Microsoft.Win32.Registry.SetValue(keyName, "Password", "");
                    Microsoft.Win32.Registry.SetValue(keyName, "sessionid", "");
                    // LoginStatus "0" is what btnLogout_Click reads as logged out.
                    Microsoft.Win32.Registry.SetValue(keyName, "LoginStatus", "0");

                    panelST_Container.Dock = DockStyle.None;
                    panel_Default.BringToFront();
                    panel_Default.Dock = DockStyle.Fill;
                    panel_Default.Visible = true;
                    Connect.loginsuccess = false;
                    timer_STUpdate.Stop();
                    timer_SetProfilePanel.Stop();
                }
                else
                {
                    Microsoft.Win32.Registry.SetValue(keyName, "Login", "");
                    Microsoft.Win32.Registry.SetValue(keyName, "Password", "");
                    Microsoft.Win32.Registry.SetValue(keyName, "sessionid", "");
                    Microsoft.Win32.Registry.SetValue(keyName, "LoginStatus", "0");

                    panelST_Container.Dock = DockStyle.None;
                    panel_Default.BringToFront();
                    panel_Default.Dock = DockStyle.Fill;
                    panel_Default.Visible = true;
                    Connect.loginsuccess = false;
                    timer_STUpdate.Stop();
                    timer_SetProfilePanel.Stop();
                    MessageBox.Show("You are logged out successfully", "RalviNia", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

            }
            catch (Exception ex)
            {
                // A failed request or parse still logs the user out locally, but with no message.
                Microsoft.Win32.Registry.SetValue(keyName, "Login", "");
                Microsoft.Win32.Registry.SetValue(keyName, "Password", "");
                Microsoft.Win32.Registry.SetValue(keyName, "sessionid", "");
                Microsoft.Win32.Registry.SetValue(keyName, "LoginStatus", "0");

                panelST_Container.Dock = DockStyle.None;
                panel_Default.BringToFront();
                panel_Default.Dock = DockStyle.Fill;
                panel_Default.Visible = true;
                Connect.loginsuccess = false;
                timer_STUpdate.Stop();
                timer_SetProfilePanel.Stop();
            }

        }
        #endregion

        /// <summary>
        /// One-shot timer: runs ReLocate once if logged in, then stops itself whether or not it
        /// ran.
        /// </summary>
        private void timer_delay_Tick(object sender, EventArgs e)
        {
            if (Connect.loginsuccess == true)
            {
                ReLocate();
            }
            timer_delay.Stop();
        }

        /// <summary>
        /// Searches on every text change except the hint text "Search text", including when the box
        /// is emptied. The dropdown is then shown at the box's width, and the hide timer is
        /// restarted so the list stays up a full interval after the last keystroke.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            if (txtSearch.Text != "Search text")
            {
                Search(txtSearch.Text);
                lstSearchResult.Width = txtSearch.Width;
                // Search hides the list at its start, so it is shown again here after each search.
                lstSearchResult.Visible = true;
                lstSearchResult.BringToFront();
                timer_SearchHide.Stop();
                timer_SearchHide.Start();
            }
        }

        /// <summary>
        /// While the dropdown has focus, Stop then Start restarts the full interval; otherwise the
        /// list is hidden and the timer stops until the next text change.
        /// </summary>
        private void timer_SearchHide_Tick(object sender, EventArgs e)
        {
            if (lstSearchResult.Focused == true)
            {
                timer_SearchHide.Stop();
                timer_SearchHide.Start();
            }
            else
            {
                lstSearchResult.Visible = false;
                timer_SearchHide.Stop();
            }
        }
        #region More Messages
        /// <summary>
        /// Hides and undocks the message panel to uncover what lies beneath; btnBack_Click docks it
        /// at the bottom again.
        /// </summary>
        private void btnST_MoreMsgs_Click(object sender, EventArgs e)
        {
            panelSmallTalk.SendToBack();
            panelSmallTalk.Dock = DockStyle.None;
            panelSmallTalk.Visible = false;

        }
        #endregion
        #region Back Button
        private void btnBack_Click(object sender, EventArgs e)
        {
            panelSmallTalk.Visible = true;
            panelSmallTalk.Dock = DockStyle.Bottom;
        }
        #endregion

        #region ST_ShowProfile
        /// <summary>
        /// Turns an email into a uid and shows that profile. A cached uid in HT that is not empty
        /// or "0" goes straight to ST_Profile; otherwise the server is asked, and a found uid is
        /// added to HT before loading. Errors while reading the cache are ignored, so the method
        /// falls back to the network lookup.
        /// </summary>
        internal void ST_ShowProfile(string emailID)
        {
            string resData = "";
            bool flg_Success = false;

            // The email is percent-escaped into the query together with a fixed accessCode
            // parameter.
            string webRequest = strWebReqUID + "emailId=" + Uri.EscapeDataString(emailID) + "&accessCode=ACCESS_CODE_PLACEHOLDER";           
            

            string strLogin_Id = "";
            string strPassword = "";
            string strSessionId = "";
            string uid = "";
            CM.LogFile("ShowProfile...");
            try
            {
                if (HT != null)
                {
                    if (HT.Count > 0)
                    {
                        if (HT.ContainsKey(emailID))
                        {
                            CM.LogFile(emailID + " Found in Hash table..");
                            uid = HT[emailID].ToString();
                            // A cached "" or "0" is not used, and the server is asked again; the
                            // later Add then fails and is ignored, so that entry stays.
                            if (uid != "" && uid != "0")
                            {
                                ST_Profile(uid);
                                return;
                            }
                        }
                        else
                        {
                            CM.LogFile(emailID + " Not Found in hashtable");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
            try
            {
                strLogin_Id = Microsoft.Win32.Registry.GetValue(keyName, "Login", "").ToString();
                strPassword = Microsoft.Win32.Registry.GetValue(keyName, "Password", "").ToString();
                strSessionId = Microsoft.Win32.Registry.GetValue(keyName, "sessionid", "").ToString();

                HttpWebRequest request = CM.CreateRequest(webRequest);
                
                CookieContainer container = new CookieContainer();
                request.CookieContainer = container;
                string cook = "JSESSIONID=" + strSessionId;

                container.SetCookies(request.RequestUri, cook);

                // Create POST data and convert it to a byte array.              
                string requestString = "";
                byte[] requestData = UTF8Encoding.UTF8.GetBytes(requestString);
                // Set the content type of the data being posted.
                request.ContentType = "application/x-www-form-urlencoded";
                // Set the content length of the string being posted.
                request.ContentLength = requestData.Length;
                Stream newStream = request.GetRequestStream();
                newStream.Write(requestData, 0, requestData.Length);
                newStream.Close();

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {

                    resData = reader.ReadToEnd();
                    reader.Close();
                }
                response.Close();

                JsonTextReader r = new JsonTextReader(new StringReader(resData));

                while (r.Read())
                {
                    // The uid must come before isSuccess in the response, because the profile is
                    // loaded the moment isSuccess is true.
                    if (r.Text == "uid")
                    {
                        r.Read();
                        uid = r.Text;
                    }
                    // The scan does not break here, so each later isSuccess that reads true, with
                    // a uid already seen, adds and loads again.
                    if (r.Text == "isSuccess")
                    {
                        r.Read();
                        if (r.Text == "true")
                        {
                            flg_Success = true;
                            if (uid != "")
                            {
                                try
                                {
                                    // Any exception from Add, such as one for a key already
                                    // present, is ignored so the profile still loads.
                                    HT.Add(emailID, uid);
                                }
                                catch (Exception ex)
                                {

                                }
                                CM.LogFile(" Profile( Uid = " + uid + ")");
                                ST_Profile(uid);
                            }
                        }
                        else
                        {
                            flg_Success = false;

                        }
                    }
                }


            }
            catch (Exception ex)
            {
                // ST_Profile catches its own exceptions, so this shows only for failures of the
                // uid lookup itself.
                lblError.Visible = true;
                lblError.Text = "Server connection failure...";
            }


        }
        #endregion

        /// <summary>
        /// Clicking this separator hides the search dropdown.
        /// </summary>
        private void picboxSep7_Click(object sender, EventArgs e)
        {
            lstSearchResult.Visible = false;
        }

        /// <summary>
        /// Hides the search dropdown on every repaint of this panel.
        /// </summary>
        private void panel1_Paint_1(object sender, PaintEventArgs e)
        {
            lstSearchResult.Visible = false;
        }

        /// <summary>
        /// Same body as lblName5_Click: hides the dropdown, then opens the profile for the uid in
        /// lblUID5 unless it is empty, null or "0".
        /// </summary>
        private void lblName5_Click_1(object sender, EventArgs e)
        {
            lstSearchResult.Visible = false;
            if (lblUID5.Text != "" && lblUID5.Text != null && lblUID5.Text != "0")
            {
                ST_Profile(lblUID5.Text.Trim());

            }
        }

        /// <summary>
        /// lblName6 to lblName10 follow the same pattern, each reading the uid from its matching
        /// lblUID label.
        /// </summary>
        private void lblName6_Click(object sender, EventArgs e)
        {
            lstSearchResult.Visible = false;
            if (lblUID6.Text != "" && lblUID6.Text != null && lblUID6.Text != "0")
            {
                ST_Profile(lblUID6.Text.Trim());

            }
        }

        private void lblName7_Click(object sender, EventArgs e)
        {
            lstSearchResult.Visible = false;
            if (lblUID7.Text != "" && lblUID7.Text != null && lblUID7.Text != "0")
            {
                ST_Profile(lblUID7.Text.Trim());

            }
        }

        private void lblName8_Click(object sender, EventArgs e)
        {
            lstSearchResult.Visible = false;
            if (lblUID8.Text != "" && lblUID8.Text != null && lblUID8.Text != "0")
            {
                ST_Profile(lblUID8.Text.Trim());

            }
        }

        private void lblName9_Click(object sender, EventArgs e)
        {
            lstSearchResult.Visible = false;
            if (lblUID9.Text != "" && lblUID9.Text != null && lblUID9.Text != "0")
            {
                ST_Profile(lblUID9.Text.Trim());

            }
        }

        private void lblName10_Click(object sender, EventArgs e)
        {
            lstSearchResult.Visible = false;
            if (lblUID10.Text != "" && lblUID10.Text != null && lblUID10.Text != "0")
            {
                ST_Profile(lblUID10.Text.Trim());

            }
        }

        /// <summary>
        /// Hides the dropdown, then hands a non-empty nickname to SetNickName; an empty box shows a
        /// notice and refocuses, while whitespace-only text is passed on.
        /// </summary>
        private void btnSubmitnickName_Click(object sender, EventArgs e)
        {
            lstSearchResult.Visible = false;
            if (txtNickName.Text != "")
            {
                SetNickName();
            }
            else
            {
                MessageBox.Show("NickName cannot be empty", "RalviNia", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtNickName.Focus();
            }
        }
    }
}
