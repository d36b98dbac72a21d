/*
 * Handles the chat part of the panel's account flow: setting a nickname with an HTTP POST,
 * reacting when the login form closes, logging out, and opening the proxy, register and policy
 * pages. The login name, session id and login status are read from the registry under keyName on
 * each call. The session id is sent as a JSESSIONID cookie. Three combo boxes hold group names,
 * ids and URLs at matching indexes. The selected URL is appended to strWebReqST_FetchMsgs to fetch
 * the first ten messages, and then timer_STUpdate starts. Most of the remaining handlers only hide
 * the search result list when another control is used.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Data;
using System.Net;
using System.Web;
using System.Diagnostics;
using Office = Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;
using OutlookGui;
using System.DirectoryServices;
using Microsoft.Win32;

namespace OutlookPanel
{
    public partial class MyPanel : UserControl
    {
        /// <summary>
        /// Sends the text of txtNickName to the nickname service and reads the JSON reply. When
        /// isSuccess is true, it hides the nickname panel, enables message entry, loads the current
        /// group's first ten messages and starts polling. Any other reply shows the server's
        /// errorString. Any exception shows a generic retry message. Nothing is returned, so the
        /// outcome is visible only through the UI.
        /// </summary>
        public void SetNickName()
        {
            string strWebReqSetNickNameFinal;
            string strSetnickNameResp;
            // Stays false unless an isSuccess key is followed by the token true, so a reply with
            // no isSuccess key at all is treated as a failure.
            bool flg_Success = false;

            string S_Username = "";
            string S_Password = "";
            string errMsg = "";

            // The nickname goes in the query string and is escaped so that spaces, ampersands or
            // non-ASCII letters cannot break the URL; for example "a b&c" becomes a%20b%26c. A
            // null Text is sent as an empty value.
            strWebReqSetNickNameFinal = strWebReqSetnickName + "?nickname=" + Uri.EscapeDataString(txtNickName.Text ?? "");

            try
            {
                // Registry.GetValue returns null when the key itself is missing, so ToString
                // throws and control ends in the catch with the generic message. A missing value
                // under an existing key gives the empty default instead.
                S_Username = (Registry.GetValue(keyName, "Login", "").ToString());
                S_Password = (Registry.GetValue(keyName, "Password", "").ToString());
                // This assigns the class field sessionid rather than a local, so the value read
                // here stays available to other members of the panel.
                sessionid = (Registry.GetValue(keyName, "sessionid", "").ToString());

                Class_Methods CMN = new Class_Methods();
                // The request object comes from Class_Methods.CreateRequest; the cookie, content
                // type and body set below are added on top of whatever that helper configures.
                HttpWebRequest req = CMN.CreateRequest(strWebReqSetNickNameFinal);

                // using Cookiecontainer for overcoming redirect POST-GET issue
                CookieContainer cookieJar = new CookieContainer();
                req.CookieContainer = cookieJar;

                string cookieString = "JSESSIONID=" + sessionid;
                // The cookie is bound to the request URI, so the container sends it with this
                // request and holds it for any redirect that follows.
                cookieJar.SetCookies(req.RequestUri, cookieString);

                // POST
                string postData = "";
                // The body is empty, so ContentLength is zero. The stream is still opened, written
                // and closed before GetResponse, because the body must be complete before the
                // response is requested.
                byte[] encodedBytes = System.Text.Encoding.UTF8.GetBytes(postData);
                req.ContentType = "application/x-www-form-urlencoded";
                req.ContentLength = encodedBytes.Length;

                Stream requestStream = req.GetRequestStream();
                requestStream.Write(encodedBytes, 0, encodedBytes.Length);
                requestStream.Close();
                // POST ends

                HttpWebResponse resp = (HttpWebResponse)req.GetResponse();
                // Disposing the reader also closes the response stream. resp.Close afterwards
                // releases the response itself.
                using (StreamReader rdr = new System.IO.StreamReader(resp.GetResponseStream()))
                {
                    strSetnickNameResp = rdr.ReadToEnd();
                    rdr.Close();
                }

                resp.Close();

                // The reply is scanned token by token rather than deserialized into an object;
                // after a property name, one extra Read moves to its value. For example
                // {"isSuccess":false,"errorString":"taken"} leaves flg_Success false and sets
                // errMsg to taken.
                Jayrock.Json.JsonTextReader reader = new Jayrock.Json.JsonTextReader(new StringReader(strSetnickNameResp));
                while (reader.Read())
                {

                    // Both keys are checked in the same pass, so their order in the reply does not
                    // matter. A later isSuccess overrides an earlier one.
                    if (reader.Text == "isSuccess")
                    {
                        reader.Read();

                        if (reader.Text == "true")
                        {
                            flg_Success = true;
                            // Clearing flg_NeednickName and enabling txtSTNewMsg end the state in
                            // which a nickname is still required.
                            flg_NeednickName = false;
                            txtSTNewMsg.Enabled = true;
                            txtNickName.Text = "";

                            // The nickname panel is hidden, shrunk to one pixel and moved to the
                            // top, so it no longer takes space or scroll range inside
                            // panelSmallTalk.
                            panelSmallTalk.AutoScrollPosition = new Point(0, 1);
                            panel_nickName.Visible = false;
                            panel_nickName.Location = new Point(0, 1);
                            panel_nickName.Size = new Size(1, 1);

                            // The selection is checked on cmbSTGrpID, but the URL is read from
                            // cmbSTGrpUrl. This relies on cmbSTGrpNames_SelectedIndexChanged
                            // keeping both at the same index.
                            if (cmbSTGrpID.SelectedIndex >= 0)
                            {
                                ST_FetchMsgs(strWebReqST_FetchMsgs + cmbSTGrpUrl.SelectedItem.ToString() + "&start=0&limit=10&isJson=true");
                            }
                            else
                            {
                                // Setting the name index raises
                                // cmbSTGrpNames_SelectedIndexChanged, which can already fetch once
                                // before the explicit fetch of item 0 below. An empty group list
                                // throws here and ends in the catch.
                                cmbSTGrpNames.SelectedIndex = 0;
                                ST_FetchMsgs(strWebReqST_FetchMsgs + cmbSTGrpUrl.Items[0].ToString() + "&start=0&limit=10&isJson=true");
                            }
                            // The update timer starts only after the first fetch has been issued.
                            timer_STUpdate.Start();
                        }
                        else
                        {
                            flg_Success = false;
                        }

                    }
                    if (reader.Text == "errorString")
                    {
                        reader.Read();
                        errMsg = reader.Text;
                    }
                }

                // errMsg stays empty when the reply has no errorString, so the message then ends
                // after the fixed text.
                if (!flg_Success)
                {
                    MessageBox.Show("Setting nick name failed...  " + errMsg, "Ralvinia", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch
            {
                MessageBox.Show("Setting nick name failed, please try again", "Ralvinia", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens the login form without waiting for it. Show returns at once, so the
        /// Connect.loginsuccess check below sees the state from before this form is used. The work
        /// after a new login happens in objfrmLoginAgain_HandleDestroyed.
        /// </summary>
        private void btnShowLogin_Click(object sender, EventArgs e)
        {
            STPanel_frmLogin objfrmLoginAgain = new STPanel_frmLogin();
            // HandleDestroyed fires when the form's window is destroyed, which is how this panel
            // learns that the login form has closed.
            objfrmLoginAgain.HandleDestroyed += new EventHandler(objfrmLoginAgain_HandleDestroyed);
            objfrmLoginAgain.Show();

            // When already logged in, the default panel is collapsed and the current group's
            // messages are fetched in the same way SetNickName fetches them.
            if (Connect.loginsuccess)
            {
                panel_Default.Size = new Size(1, 1);
                panel_Default.Visible = false;
                CM.LogFile("Fetching SmallTalk Messages....");

                if (cmbSTGrpID.SelectedIndex >= 0)
                {
                    ST_FetchMsgs(strWebReqST_FetchMsgs + cmbSTGrpUrl.SelectedItem.ToString() + "&start=0&limit=10&isJson=true");
                }
                else
                {
                    cmbSTGrpNames.SelectedIndex = 0;
                    ST_FetchMsgs(strWebReqST_FetchMsgs + cmbSTGrpUrl.Items[0].ToString() + "&start=0&limit=10&isJson=true");
                }
                timer_STUpdate.Start();
            }
        }

        /// <summary>
        /// Runs after the login form's window is gone, whether or not the login succeeded. The
        /// profile panel is repositioned below the logo in both cases.
        /// </summary>
        private void objfrmLoginAgain_HandleDestroyed(object sender, EventArgs e)
        {
            if (Connect.loginsuccess)  // login is successful
            {
                CM.LogFile("Loding SmallTalk Groups....");
                // Groups are loaded first, so the group combos are filled before ST_ShowProfile
                // runs with flg_FetchMsg set.
                Load_STGroups();
                CM.LogFile("SmallTalk Groups loaded....");

                // The profile shown belongs to whatever Login value is in the registry at this
                // moment.
                string S_Username = (Registry.GetValue(keyName, "Login", "").ToString());
                panel_Default.Visible = false;
                panelST_Container.Dock = DockStyle.Bottom;
                timer_SetProfilePanel.Start();

                // Profile section
                CM.LogFile("Show Profile.......");
                // The flag is set before showing the profile, so the user's own profile fetches
                // the messages, as after the login form the panel opens on load.
                flg_FetchMsg = true;
                ST_ShowProfile(S_Username);


                // Any earlier error text is cleared and hidden once login has succeeded.
                lblError.Text = "";
                lblError.Visible = false;
            }
            // The profile panel starts just below the logo. Its height is the container's top
            // minus the logo height; for example, a logo at Y 0 with height 40 and a container at
            // Y 300 give a panel at Y 40 with height 260.
            panelProfile.Location = new Point(picboxPT_Logo.Location.X, picboxPT_Logo.Location.Y + picboxPT_Logo.Height);
            panelProfile.Height = panelST_Container.Location.Y - picboxPT_Logo.Height;
        }

        /// <summary>
        /// The user is treated as logged out when Login is empty or LoginStatus is empty or 0. In
        /// that case the default panel is restored to full size, both timers stop and a warning is
        /// shown. Otherwise the session id read here is passed to Logout.
        /// </summary>
        private void lnkLogout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string username = "";
            string password = "";
            // This local hides the sessionid field, so the value read here goes only to Logout and
            // the field is left unchanged.
            string sessionid = "";
            string loginStatus = "";

            try
            {
                username = (Registry.GetValue(keyName, "Login", "").ToString());
                password = (Registry.GetValue(keyName, "Password", "").ToString());
                sessionid = (Registry.GetValue(keyName, "sessionid", "").ToString());
                loginStatus = (Registry.GetValue(keyName, "LoginStatus", "").ToString());

                if (username == "" || loginStatus == "" || loginStatus == "0")
                {
                    // panel_Default is brought to the front and docked to fill, so it covers the
                    // chat area. Stopping both timers ends profile and message updates while
                    // logged out.
                    panelST_Container.Dock = DockStyle.None;
                    panel_Default.BringToFront();
                    panel_Default.Dock = DockStyle.Fill;
                    panel_Default.Visible = true;
                    timer_SetProfilePanel.Stop();
                    timer_STUpdate.Stop();
                    MessageBox.Show("You are not logged in", "RalviNia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    Logout(sessionid);
                }
            }
            catch (Exception)
            {
                // A registry read that throws, for example ToString on the null returned for a
                // missing key, gets the same logged-out handling as an explicit logged-out state.
                panelST_Container.Dock = DockStyle.None;
                panel_Default.BringToFront();
                panel_Default.Dock = DockStyle.Fill;
                panel_Default.Visible = true;
                timer_SetProfilePanel.Stop();
                timer_STUpdate.Stop();
                MessageBox.Show("You are not logged in", "RalviNia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// This does the same check as lnkLogout_LinkClicked but only shows the message. It leaves
        /// the panels and timers unchanged.
        /// </summary>
        private void lblLinkLogout_Click(object sender, EventArgs e)
        {
            string username = "";
            string password = "";
            string sessionid = "";
            string loginStatus = "";

            try
            {
                username = (Registry.GetValue(keyName, "Login", "").ToString());
                password = (Registry.GetValue(keyName, "Password", "").ToString());
                sessionid = (Registry.GetValue(keyName, "sessionid", "").ToString());
                loginStatus = (Registry.GetValue(keyName, "LoginStatus", "").ToString());

                if (username == "" || loginStatus == "" || loginStatus == "0")
                {
                    MessageBox.Show("You are not logged in", "RalviNia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // Logout receives the session id just read from the registry, not the
                    // sessionid field.
                    Logout(sessionid);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("You are not logged in", "RalviNia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        // nick name text changed (button will activate only text length is greater than zero ~ empty text not allowed)
        private void txtNickName_TextChanged(object sender, EventArgs e)
        {
            // The check runs on every edit, so clearing the box by any means disables the button
            // again. Whitespace-only text still counts as non-empty.
            if (txtNickName.Text.Length > 0)
            {
                btnSubmitnickName.Enabled = true;
            }
            else
            {
                btnSubmitnickName.Enabled = false;
            }
        }

        private void timer_SetProfilePanel_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every handler from here through label1_Click does the same thing: when its control is
        /// clicked, or for txtMsg9 and panel_nickName when text changes or a repaint happens, it
        /// hides lstSearchResult if it is showing. Clicking almost anywhere else in the panel
        /// therefore dismisses the search list.
        /// </summary>
        private void pictureBoxProfile_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void lblPName_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void lblPMobile_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void pictureBox5_Click_1(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void label3_Click_1(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void lblPWPhone_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void lblPExtension_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void label5_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void lblPDept_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }

        }

        private void label12_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void lblPExperties_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void picboxSpace_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void lblemailId_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        /// <summary>
        /// As a Paint handler, this hides the list whenever panel_nickName repaints, not only after
        /// user action.
        /// </summary>
        private void panel_nickName_Paint(object sender, PaintEventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void lblNickName_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void txtNickName_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void lblTest_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void lblDateTime10_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void lblMsg10_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void lblDateTime9_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        /// <summary>
        /// This fires on any text change, so loading new text into txtMsg9 from code also hides the
        /// list.
        /// </summary>
        private void txtMsg9_TextChanged(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void lblDateTime8_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void lblDateTime7_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void txtMsg1_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void txtMsg2_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void txtMsg3_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void txtMsg4_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void txtMsg5_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void txtMsg6_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void txtMsg7_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void txtMsg8_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void txtMsg9_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void txtMsg10_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void lblDateTime6_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void lblDateTime5_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void lblDateTime4_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void lblDateTime3_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void lblDateTime2_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void lblDateTime1_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void picboxSep1_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        /// <summary>
        /// Clicks on the panel's empty background reach this handler, so they dismiss the list as
        /// well.
        /// </summary>
        private void panelSmallTalk_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void panelST_Container_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void txtSTNewMsg_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void lblCharCount_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {
            if (lstSearchResult.Visible == true)
            {
                lstSearchResult.Visible = false;
            }
        }

        #region LDAP Auth

        /// <summary>
        /// Tries to bind to the directory on the given domain with the supplied credentials.
        /// Reading NativeObject forces the bind, and the bound object is kept in the nativeObject
        /// field. Any exception, such as rejected credentials or an unreachable server, returns
        /// false.
        /// </summary>
        private bool Authenticate(string userName, string password, string domain)
        {
            bool authenticated = false;

            try
            {
                DirectoryEntry entry = new DirectoryEntry("LDAP://" + domain, userName, password);
                nativeObject = entry.NativeObject;
                authenticated = true;
            }
            catch (Exception)
            {
                return false;
            }
            return authenticated;
        }
        #endregion

        /// <summary>
        /// The link stays disabled while the proxy form is open, so only one such form can be
        /// opened from here. objfrmProxySett_HandleDestroyed re-enables the link when the form's
        /// window is destroyed.
        /// </summary>
        private void lnkProxySettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmProxySettings fps = new frmProxySettings();
            fps.HandleDestroyed += new EventHandler(objfrmProxySett_HandleDestroyed);
            lnkProxySettings.Enabled = false;
            fps.Show();
        }
        private void objfrmProxySett_HandleDestroyed(object sender, EventArgs e)
        {
            lnkProxySettings.Enabled = true;
        }
        /// <summary>
        /// Starts the named browser process with the policy page as its argument. Any failure to
        /// start it is ignored and no message is shown.
        /// </summary>
        private void lnkPrivacyPolicy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start("IExplore", " https://www.chatportal.example/cit/privacy_policy.jsp");
            }
            catch
            {

            }
        }
        /// <summary>
        /// Copies the name selection onto the id and URL combos, which hold the same groups at the
        /// same indexes, and then fetches that group's first ten messages. The copy is skipped when
        /// either list is empty, and the fetch is skipped when no URL is selected. A name index
        /// past the end of the other lists throws, so the three lists must stay the same length.
        /// </summary>
        private void cmbSTGrpNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSTGrpID.Items.Count > 0 && cmbSTGrpUrl.Items.Count > 0)
            {
                cmbSTGrpID.SelectedIndex = cmbSTGrpNames.SelectedIndex;
                cmbSTGrpUrl.SelectedIndex = cmbSTGrpNames.SelectedIndex;
            }

            if (cmbSTGrpUrl.SelectedIndex >= 0)
            {
                // Like every fetch in this file, this asks for start 0, limit 10 and a JSON reply,
                // so switching groups always shows the first page of ten.
                ST_FetchMsgs(strWebReqST_FetchMsgs + cmbSTGrpUrl.SelectedItem.ToString() + "&start=0&limit=10&isJson=true");
            }

        }

        /// <summary>
        /// Like the policy link, this starts the browser on the register page and ignores any
        /// failure to start it.
        /// </summary>
        private void lnkRegister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start("IExplore", " https://www.chatportal.example");
            }
            catch
            {

            }
        }

        /// <summary>
        /// Managed components are released only when disposing is true, and then the base control
        /// completes its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
