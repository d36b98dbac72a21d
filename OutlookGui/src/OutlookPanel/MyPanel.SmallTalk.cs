/*
 * Fetches small-talk messages from a web service and shows them in ten fixed slots on this panel,
 * each slot made of a name label, a date label, a hidden message label with its display textbox,
 * and a user-id label. A refresh click or a successful poll from the update timer builds a group
 * URL and calls ST_FetchMsgs. ST_FetchMsgs reads the session id from the registry into the shared
 * sessionid field, posts an empty form with that id as the JSESSIONID cookie, and scans the JSON
 * reply token by token into the slots. ReLocate then stacks the slots vertically. When a poll does
 * not report success, a login form opens, and the panel is restored from that form's
 * HandleDestroyed event.
 */
using System;
using System.Web;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.IO;
using Microsoft.Win32;
using OutlookGui;
using Jayrock.Json;

namespace OutlookPanel
{
    public partial class MyPanel : UserControl
    {
        
        #region Small Talk Panel

        //To Fetch ST Msg from ST(NOT GRP) , STGrp, Search
        public  void ST_FetchMsgs(string url)
        {
            // Nothing is returned; the result is the state of the slot controls, lblError, and the
            // default and loading panels. Every failure, from the registry read through parsing,
            // ends in the catch block below.
            string response = "";
            bool flg_IssuccessST = false;
            string login = "", password = "";
            //method in which url is created is called

            try
            {

                // When flg_NeednickName is set, the method does nothing at all: no request is
                // sent, the slots are not cleared and ReLocate is not called.
                if (!flg_NeednickName)
                {
                    // Registry.GetValue returns the "" default when a value is missing but returns
                    // null when keyName itself does not exist, and ToString on that null throws
                    // into the catch block. The session id goes into the sessionid field, which
                    // Call_MsgBoard later uses without reading the registry itself.
                    login = Registry.GetValue(keyName, "Login", "").ToString();
                    password = Registry.GetValue(keyName, "Password", "").ToString();
                    sessionid = Registry.GetValue(keyName, "sessionid", "").ToString();
                //method in which url is created is called
                    HttpWebRequest httprequestst = CM.CreateRequest(url);
                    // A new container is built on each call, so the JSESSIONID cookie set below is
                    // the only cookie this request carries.
                    CookieContainer cookiecontainer = new CookieContainer();

                    httprequestst.CookieContainer = cookiecontainer;
                    string cookie = "JSESSIONID=" + sessionid;
                    cookiecontainer.SetCookies(httprequestst.RequestUri, cookie);
                    // The body is empty, so the encoded byte array has length zero and
                    // ContentLength is sent as 0.
                    string str_PostCredt = "";

                    byte[] requestBytes = System.Text.Encoding.UTF8.GetBytes(str_PostCredt);
                    httprequestst.ContentType = "application/x-www-form-urlencoded";
                    httprequestst.ContentLength = requestBytes.Length;
                    // The zero-length body is still written and the stream closed before
                    // GetResponse, so the request is fully sent before the reply is awaited.
                    Stream requestStream = httprequestst.GetRequestStream();

                    requestStream.Write(requestBytes, 0, requestBytes.Length);
                    requestStream.Close();

                    CM.LogFile("Getting Response....");
                    // GetResponse throws a WebException on a connection failure or an error
                    // status, and that exception lands in the catch block with the slots left as
                    // they were.
                    HttpWebResponse httpresponse = (HttpWebResponse)httprequestst.GetResponse();
                    CM.LogFile("Got Response....");

                    using (StreamReader responseStream = new StreamReader(httpresponse.GetResponseStream()))
                    {

                        response = responseStream.ReadToEnd();
                        responseStream.Close();

                    }
                    CM.LogFile("Converted to String...");
                    httpresponse.Close();

                    // The reply is matched by token text only: any token whose text equals a key
                    // name such as "uid" is handled as that key, wherever it sits in the JSON
                    // tree.
                    JsonTextReader jsonReader = new JsonTextReader(new StringReader(response));
                    // k counts dateTime keys, o counts uid keys, j counts descr keys, m counts
                    // totalReplyCount keys, l counts nickName keys and i counts tokens read in the
                    // message loop. Each counter picks slot 1 to 10 for its own field.
                    int i = 0, j = 0, k = 0, m = 0, n = 0, l = 0, o = 0;
                    bool bl_nickname = false;
                    CM.LogFile("Parsing Response String.....");
                    // The outer loop only looks for the "isSuccess" key. Message parsing starts
                    // from inside that branch.
                    while (jsonReader.Read())
                    {
                        if (jsonReader.Text == "isSuccess")
                        {
                            // The slots are cleared as soon as the key is seen, before its value
                            // is checked, so a reply whose value is not "true" still empties the
                            // panel.
                            lblError.Visible = false;
                            ST_Clear();
                            jsonReader.Read();
                            if (jsonReader.Text == "true")
                            {
                                lblError.Visible = false;
                                flg_IssuccessST = true;
                                // Three tokens are skipped after the "true" value, which places
                                // the reader on the key expected to be "messageList". If another
                                // key is there, parsing of messages is skipped, but
                                // flg_IssuccessST stays true.
                                jsonReader.Read();
                                jsonReader.Read();
                                jsonReader.Read();
                                if (jsonReader.Text == "messageList")
                                {
                                    // Four tokens are skipped after the "messageList" key before
                                    // the per-message scan starts.
                                    jsonReader.Read();
                                    jsonReader.Read();
                                    jsonReader.Read();
                                    jsonReader.Read();


                                    // The inner loop reads to the end of the stream unless the
                                    // tenth slot fills. Later checks see whatever token an earlier
                                    // branch moved to, so a value just read is also compared
                                    // against the remaining key names.
                                    while (jsonReader.Read())
                                    {
                                        i++;
                                        // The k-th dateTime value goes into lblDateTime<k>. For
                                        // example, the third dateTime key fills lblDateTime3, and
                                        // any value after the tenth is read and dropped.
                                        if (jsonReader.Text == "dateTime")
                                        {
                                            k++;
                                            jsonReader.Read();
                                            if (k == 1)
                                                lblDateTime1.Text = jsonReader.Text;
                                            else if (k == 2)
                                                lblDateTime2.Text = jsonReader.Text;
                                            else if (k == 3)
                                                lblDateTime3.Text = jsonReader.Text;
                                            else if (k == 4)
                                                lblDateTime4.Text = jsonReader.Text;
                                            else if (k == 5)
                                                lblDateTime5.Text = jsonReader.Text;
                                            else if (k == 6)
                                                lblDateTime6.Text = jsonReader.Text;
                                            else if (k == 7)
                                                lblDateTime7.Text = jsonReader.Text;
                                            else if (k == 8)
                                                lblDateTime8.Text = jsonReader.Text;
                                            else if (k == 9)
                                                lblDateTime9.Text = jsonReader.Text;
                                            else if (k == 10)
                                                lblDateTime10.Text = jsonReader.Text;
                                            else
                                            { }
                                        }
                                        // The uid count o also chooses the name slot in the
                                        // nickName branch below, so a nickName is tied to the uid
                                        // seen most recently.
                                        if (jsonReader.Text == "uid")
                                        {
                                            o++;
                                            jsonReader.Read();
                                            if (o == 1)
                                                lblUID1.Text = jsonReader.Text;
                                            else if (o == 2)
                                                lblUID2.Text = jsonReader.Text;
                                            else if (o == 3)
                                                lblUID3.Text = jsonReader.Text;
                                            else if (o == 4)
                                                lblUID4.Text = jsonReader.Text;
                                            else if (o == 5)
                                                lblUID5.Text = jsonReader.Text;
                                            else if (o == 6)
                                                lblUID6.Text = jsonReader.Text;
                                            else if (o == 7)
                                                lblUID7.Text = jsonReader.Text;
                                            else if (o == 8)
                                                lblUID8.Text = jsonReader.Text;
                                            else if (o == 9)
                                                lblUID9.Text = jsonReader.Text;
                                            else if (o == 10)
                                                lblUID10.Text = jsonReader.Text;
                                            else
                                            { }
                                        }

                                        // Message text goes to the hidden lblMsg label. ReLocate
                                        // later copies it into the matching textbox.
                                        if (jsonReader.Text == "descr")
                                        {
                                            j++;
                                            jsonReader.Read();
                                            if (j == 1)
                                            {
                                                lblMsg1.Text = jsonReader.Text;
                                                // These three replacements flatten a tag link into
                                                // plain words. For example, <a
                                                // href="/cit/smalltalk/search.htm?searchText=tag:news&start=0&limit=10">news</a>
                                                // loses its prefix and becomes
                                                // news&start=0&limit=10">news</a>, then news
                                                // news</a>, and finally news news.
                                                lblMsg1.Text = lblMsg1.Text.Replace("<a href=\"/cit/smalltalk/search.htm?searchText=tag:", "");
                                                lblMsg1.Text = lblMsg1.Text.Replace("&start=0&limit=10\">", " ");
                                                lblMsg1.Text = lblMsg1.Text.Replace("</a>", "");
                                            }
                                            else if (j == 2)
                                            {
                                                lblMsg2.Text = jsonReader.Text;
                                                lblMsg2.Text = lblMsg2.Text.Replace("<a href=\"/cit/smalltalk/search.htm?searchText=tag:", "");
                                                lblMsg2.Text = lblMsg2.Text.Replace("&start=0&limit=10\">", " ");
                                                lblMsg2.Text = lblMsg2.Text.Replace("</a>", "");
                                            }
                                            else if (j == 3)
                                            {
                                                lblMsg3.Text = jsonReader.Text;
                                                lblMsg3.Text = lblMsg3.Text.Replace("<a href=\"/cit/smalltalk/search.htm?searchText=tag:", "");
                                                lblMsg3.Text = lblMsg3.Text.Replace("&start=0&limit=10\">", " ");
                                                lblMsg3.Text = lblMsg3.Text.Replace("</a>", "");
                                            }
                                            else if (j == 4)
                                            {
                                                lblMsg4.Text = jsonReader.Text;
                                                lblMsg4.Text = lblMsg4.Text.Replace("<a href=\"/cit/smalltalk/search.htm?searchText=tag:", "");
                                                lblMsg4.Text = lblMsg4.Text.Replace("&start=0&limit=10\">", " ");
                                                lblMsg4.Text = lblMsg4.Text.Replace("</a>", "");
                                            }
                                            else if (j == 5)
                                            {
                                                lblMsg5.Text = jsonReader.Text;
                                                lblMsg5.Text = lblMsg5.Text.Replace("<a href=\"/cit/smalltalk/search.htm?searchText=tag:", "");
                                                lblMsg5.Text = lblMsg5.Text.Replace("&start=0&limit=10\">", " ");
                                                lblMsg5.Text = lblMsg5.Text.Replace("</a>", "");
                                            }
                                            else if (j == 6)
                                            {
                                                lblMsg6.Text = jsonReader.Text;
                                                lblMsg6.Text = lblMsg6.Text.Replace("<a href=\"/cit/smalltalk/search.htm?searchText=tag:", "");
                                                lblMsg6.Text = lblMsg6.Text.Replace("&start=0&limit=10\">", " ");
                                                lblMsg6.Text = lblMsg6.Text.Replace("</a>", "");
                                            }
                                            else if (j == 7)
                                            {
                                                lblMsg7.Text = jsonReader.Text;
                                                lblMsg7.Text = lblMsg7.Text.Replace("<a href=\"/cit/smalltalk/search.htm?searchText=tag:", "");
                                                lblMsg7.Text = lblMsg7.Text.Replace("&start=0&limit=10\">", " ");
                                                lblMsg7.Text = lblMsg7.Text.Replace("</a>", "");
                                            }
                                            else if (j == 8)
                                            {
                                                lblMsg8.Text = jsonReader.Text;
                                                lblMsg8.Text = lblMsg8.Text.Replace("<a href=\"/cit/smalltalk/search.htm?searchText=tag:", "");
                                                lblMsg8.Text = lblMsg8.Text.Replace("&start=0&limit=10\">", " ");
                                                lblMsg8.Text = lblMsg8.Text.Replace("</a>", "");
                                            }
                                            else if (j == 9)
                                            {
                                                lblMsg9.Text = jsonReader.Text;
                                                lblMsg9.Text = lblMsg9.Text.Replace("<a href=\"/cit/smalltalk/search.htm?searchText=tag:", "");
                                                lblMsg9.Text = lblMsg9.Text.Replace("&start=0&limit=10\">", " ");
                                                lblMsg9.Text = lblMsg9.Text.Replace("</a>", "");
                                            }
                                            else if (j == 10)
                                            {
                                                lblMsg10.Text = jsonReader.Text;
                                                lblMsg10.Text = lblMsg10.Text.Replace("<a href=\"/cit/smalltalk/search.htm?searchText=tag:", "");
                                                lblMsg10.Text = lblMsg10.Text.Replace("&start=0&limit=10\">", " ");
                                                lblMsg10.Text = lblMsg10.Text.Replace("</a>", "");
                                            }
                                            else
                                            { }
                                        }
                                        // TO count replies count to each msg
                                        if (jsonReader.Text == "totalReplyCount")
                                        {
                                            // The value must be numeric text. Any other text makes
                                            // Convert.ToInt32 throw, which ends parsing in the
                                            // catch block with only the earlier slots filled.
                                            jsonReader.Read();
                                            m++;
                                            if (Convert.ToInt32(jsonReader.Text) > 0)
                                            {
                                                n = Convert.ToInt32(jsonReader.Text);
                                            }
                                        }
                                        // To display the Nick Names

                                        #region Nickname

                                        if (jsonReader.Text == "nickName")
                                        {
                                            // A name is written only into slot o, and only while
                                            // that slot is still empty. For example, after the
                                            // first uid (o = 1), the first nickName sets lblName1
                                            // and any later nickName before the next uid is
                                            // dropped. A nickName seen before any uid (o = 0)
                                            // matches no slot.
                                            l++;
                                            bl_nickname = true;
                                            jsonReader.Read();

                                            
                                             // This depends on ST_Clear having emptied the name
                                             // labels when isSuccess was seen, since otherwise a
                                             // name from the previous fetch would block the new
                                             // one.
                                             if (o == 1 && lblName1.Text == "")
                                                lblName1.Text = jsonReader.Text;
                                            else if (o == 2 && lblName2.Text == "")
                                                lblName2.Text = jsonReader.Text;
                                            else if (o == 3 && lblName3.Text == "")
                                                lblName3.Text = jsonReader.Text;
                                            else if (o == 4 && lblName4.Text == "")
                                                lblName4.Text = jsonReader.Text;
                                            else if (o == 5 && lblName5.Text == "")
                                                lblName5.Text = jsonReader.Text;
                                            else if (o == 6 && lblName6.Text == "")
                                                lblName6.Text = jsonReader.Text;
                                            else if (o == 7 && lblName7.Text == "")
                                                lblName7.Text = jsonReader.Text;
                                            else if (o == 8 && lblName8.Text == "")
                                                lblName8.Text = jsonReader.Text;
                                            else if (o == 9 && lblName9.Text == "")
                                                lblName9.Text = jsonReader.Text;
                                            else if (o == 10 && lblName10.Text == "")
                                                lblName10.Text = jsonReader.Text;
                                            else
                                            { }
                                        }
                                        #endregion

                                        // The value is read here so that the next pass of the loop
                                        // starts with the token after it, instead of checking the
                                        // value as if it were a key.
                                        if (jsonReader.Text == "lastUpdateDateTime")
                                        {
                                            jsonReader.Read();
                                        }
                                        // The reply count n is reset to 0 whenever the reader's
                                        // string form is "EndObject".
                                        if (jsonReader.ToString() == "EndObject")
                                        {
                                            n = 0;
                                        }
                                        // The messageId value is consumed the same way as
                                        // lastUpdateDateTime so that it is not tested as a key on
                                        // the next pass.
                                        if (jsonReader.Text == "messageId")
                                        {
                                            jsonReader.Read();
                                        }
                                        // Parsing stops once the tenth uid has been seen and the
                                        // tenth message text is filled. This break leaves only the
                                        // inner loop, and the outer loop then keeps scanning the
                                        // remaining tokens for another "isSuccess".
                                        if (lblMsg10.Text != "" && o == 10)
                                        {
                                            break;
                                        }

                                    }
                                }

                            }
                            else
                            {
                                flg_IssuccessST = false;
                            }
                        }

                    }

                    CM.LogFile("Parsed.......");
                    // The warning appears when no "isSuccess" key carried the value "true",
                    // including when the key never appeared in the reply.
                    if (!flg_IssuccessST)
                    {
                        MessageBox.Show("Unable to retrive Messages", "PebbleTalk", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        panel_Default.Visible = false;
                        panelLoading.Visible = false;
                    }
                    CM.LogFile("Relocating controls....");
                    //Method to relocate controls
                    ReLocate();
                    CM.LogFile("Relocated...");

                }
                else
                {
                    
                }
              
            }
            catch (Exception)
            {
                // Any exception lands here, including registry, network and number-format errors.
                // Slots that were already cleared or partly filled stay as they are, and ReLocate
                // is not run.
                lblError.Visible = true;
                lblError.Text = "Server connection failure...";
            }
        }

        //Method to clear Small Talk Messages
        private void ST_Clear()
        {
            // All ten textboxes, name labels, message labels, date labels and uid labels are
            // emptied. The nickName branch of ST_FetchMsgs only writes into name labels that are
            // empty.
            txtMsg1.Text = "";
            txtMsg2.Text = "";
            txtMsg3.Text = "";
            txtMsg4.Text = "";
            txtMsg5.Text = "";
            txtMsg6.Text = "";
            txtMsg7.Text = "";
            txtMsg8.Text = "";
            txtMsg9.Text = "";
            txtMsg10.Text = "";


            lblName1.Text = "";
            lblName2.Text = "";
            lblName3.Text = "";
            lblName4.Text = "";
            lblName5.Text = "";
            lblName6.Text = "";
            lblName7.Text = "";
            lblName8.Text = "";
            lblName9.Text = "";
            lblName10.Text = "";

            lblMsg1.Text = "";
            lblMsg2.Text = "";
            lblMsg3.Text = "";
            lblMsg4.Text = "";
            lblMsg5.Text = "";
            lblMsg6.Text = "";
            lblMsg7.Text = "";
            lblMsg8.Text = "";
            lblMsg9.Text = "";
            lblMsg10.Text = "";

            lblDateTime1.Text = "";
            lblDateTime2.Text = "";
            lblDateTime3.Text = "";
            lblDateTime4.Text = "";
            lblDateTime5.Text = "";
            lblDateTime6.Text = "";
            lblDateTime7.Text = "";
            lblDateTime8.Text = "";
            lblDateTime9.Text = "";
            lblDateTime10.Text = "";

            lblUID1.Text = "";
            lblUID2.Text = "";
            lblUID3.Text = "";
            lblUID4.Text = "";
            lblUID5.Text = "";
            lblUID6.Text = "";
            lblUID7.Text = "";
            lblUID8.Text = "";
            lblUID9.Text = "";
            lblUID10.Text = "";


        }
 
        /// <summary>
        /// Stacks slot 10 at the top of panelSmallTalk and each lower-numbered slot below the one
        /// before it, so slot 1 ends up lowest. Each separator is placed at the bottom of the
        /// previous slot's textbox, so the blocks must run in this order from 10 down to 1.
        /// </summary>
        public void ReLocate()
        {
            //--10
            panelProfile.Location = new Point(picboxPT_Logo.Location.X, picboxPT_Logo.Location.Y + picboxPT_Logo.Height);
            // The profile panel fills the gap between the logo and the message container. For
            // example, with the logo at Y 0 and height 40 and the container at Y 300, the profile
            // panel sits at Y 40 with height 260.
            panelProfile.Height = panelST_Container.Location.Y - picboxPT_Logo.Height;

            // The panel is scrolled back to the top before placement, because the Location of a
            // child in a scrolled panel is measured from the visible area, not from the content
            // origin.
            panelSmallTalk.AutoScrollPosition = new Point(0, 1);
            picboxSep10.Location = new Point(-1, 10);
            lblName10.Location = new Point(5, picboxSep10.Location.Y + 4);

            // The date is right-aligned within the name label's width. For example, a name label
            // 200 wide and a date label 80 wide put the date at X 120 on the name's row.
            lblDateTime10.Location = new Point(lblName10.Width - lblDateTime10.Width, lblName10.Location.Y);
            // The hidden message label's current size measures the text, and the textbox gets that
            // height plus 16 extra pixels of width.
            txtMsg10.Size = new Size(lblMsg10.Size.Width + 16, lblMsg10.Size.Height);
            lblMsg10.Location = new Point(7, lblName10.Location.Y + 13);
            txtMsg10.Location = lblMsg10.Location;
            // The text moves into the textbox, which is shown in the label's place. SendToBack
            // keeps the name and date labels drawn above it where they overlap.
            txtMsg10.Text = lblMsg10.Text;
            txtMsg10.SendToBack();
            lblMsg10.Visible = false;
            lblName10.Visible = true;
            lblName10.BringToFront();
            //--9
            picboxSep9.Location = new Point(-1, txtMsg10.Location.Y + txtMsg10.Height);
            lblName9.Location = new Point(5, picboxSep9.Location.Y + 3);
            lblDateTime9.Location = new Point(lblName9.Width - lblDateTime9.Width, lblName9.Location.Y);
            txtMsg9.Size = new Size(lblMsg9.Size.Width + 16, lblMsg9.Size.Height);
            lblMsg9.Location = new Point(7, lblName9.Location.Y + 13);
            txtMsg9.Location = lblMsg9.Location;
            txtMsg9.Text = lblMsg9.Text;
            txtMsg9.SendToBack();
            lblMsg9.Visible = false;
            lblName9.Visible = true;
            lblName9.BringToFront();
            //---8
            picboxSep8.Location = new Point(-1, txtMsg9.Location.Y + txtMsg9.Height);
            lblName8.Location = new Point(5, picboxSep8.Location.Y + 3);
            lblDateTime8.Location = new Point(lblName8.Width - lblDateTime8.Width, lblName8.Location.Y);
            txtMsg8.Size = new Size(lblMsg8.Size.Width + 16, lblMsg8.Size.Height);
            lblMsg8.Location = new Point(7, lblName8.Location.Y + 13);
            txtMsg8.Location = lblMsg8.Location; txtMsg8.Text = lblMsg8.Text; txtMsg8.SendToBack(); lblMsg8.Visible = false; lblName8.Visible = true;
            lblName8.BringToFront();
            //--7
            picboxSep7.Location = new Point(-1, txtMsg8.Location.Y + txtMsg8.Height);
            lblName7.Location = new Point(5, picboxSep7.Location.Y + 3);
            lblDateTime7.Location = new Point(lblName7.Width - lblDateTime7.Width, lblName7.Location.Y);
            txtMsg7.Size = new Size(lblMsg7.Size.Width + 16, lblMsg7.Size.Height);
            lblMsg7.Location = new Point(7, lblName7.Location.Y + 13);
            txtMsg7.Location = lblMsg7.Location; txtMsg7.Text = lblMsg7.Text; txtMsg7.SendToBack(); lblMsg7.Visible = false; lblName7.Visible = true;
            lblName7.BringToFront();
            //-- 6
            picboxSep6.Location = new Point(-1, txtMsg7.Location.Y + txtMsg7.Height);
            lblName6.Location = new Point(5, picboxSep6.Location.Y + 3);
            lblDateTime6.Location = new Point(lblName6.Width - lblDateTime6.Width, lblName6.Location.Y);
            txtMsg6.Size = new Size(lblMsg6.Size.Width + 16, lblMsg6.Size.Height);
            lblMsg6.Location = new Point(7, lblName6.Location.Y + 13);
            txtMsg6.Location = lblMsg6.Location; txtMsg6.Text = lblMsg6.Text; txtMsg6.SendToBack(); lblMsg6.Visible = false; lblName6.Visible = true;
            lblName6.BringToFront();
            //--5
            picboxSep5.Location = new Point(-1, txtMsg6.Location.Y + txtMsg6.Height);
            lblName5.Location = new Point(5, picboxSep5.Location.Y + 3);
            lblDateTime5.Location = new Point(lblName5.Width - lblDateTime5.Width, lblName5.Location.Y);
            txtMsg5.Size = new Size(lblMsg5.Size.Width + 16, lblMsg5.Size.Height);
            lblMsg5.Location = new Point(7, lblName5.Location.Y + 13);
            txtMsg5.Location = lblMsg5.Location; txtMsg5.Text = lblMsg5.Text; txtMsg5.SendToBack(); lblMsg5.Visible = false; lblName5.Visible = true;
            lblName5.BringToFront();
            //---4
            picboxSep4.Location = new Point(-1, txtMsg5.Location.Y + txtMsg5.Height);
            lblName4.Location = new Point(5, picboxSep4.Location.Y + 3);
            lblDateTime4.Location = new Point(lblName4.Width - lblDateTime4.Width, lblName4.Location.Y);
            txtMsg4.Size = new Size(lblMsg4.Size.Width + 16, lblMsg4.Size.Height);
            lblMsg4.Location = new Point(7, lblName4.Location.Y + 13);
            txtMsg4.Location = lblMsg4.Location; txtMsg4.Text = lblMsg4.Text; txtMsg4.SendToBack(); lblMsg4.Visible = false; lblName4.Visible = true;
            lblName4.BringToFront();
            //--3
            picboxSep3.Location = new Point(-1, txtMsg4.Location.Y + txtMsg4.Height);
            lblName3.Location = new Point(5, picboxSep3.Location.Y + 3);
            lblDateTime3.Location = new Point(lblName3.Width - lblDateTime3.Width, lblName3.Location.Y);
            txtMsg3.Size = new Size(lblMsg3.Size.Width + 16, lblMsg3.Size.Height);
            lblMsg3.Location = new Point(7, lblName3.Location.Y + 13);
            txtMsg3.Location = lblMsg3.Location; txtMsg3.Text = lblMsg3.Text; txtMsg3.SendToBack(); lblMsg3.Visible = false; lblName3.Visible = true;
            lblName3.BringToFront();
            //--2
            picboxSep2.Location = new Point(-1, txtMsg3.Location.Y + txtMsg3.Height);
            lblName2.Location = new Point(5, picboxSep2.Location.Y + 3);
            lblDateTime2.Location = new Point(lblName2.Width - lblDateTime2.Width, lblName2.Location.Y);
            txtMsg2.Size = new Size(lblMsg2.Size.Width + 16, lblMsg2.Size.Height);
            lblMsg2.Location = new Point(7, lblName2.Location.Y + 13);
            txtMsg2.Location = lblMsg2.Location; txtMsg2.Text = lblMsg2.Text; txtMsg2.SendToBack(); lblMsg2.Visible = false; lblName2.Visible = true;
            lblName2.BringToFront();
            //--1
            picboxSep1.Location = new Point(-1, txtMsg2.Location.Y + txtMsg2.Height);
            lblName1.Location = new Point(5, picboxSep1.Location.Y + 3);
            lblDateTime1.Location = new Point(lblName1.Width - lblDateTime1.Width, lblName1.Location.Y);
            txtMsg1.Size = new Size(lblMsg1.Size.Width+16, lblMsg1.Size.Height);
            lblMsg1.Location = new Point(7, lblName1.Location.Y + 13);
            txtMsg1.Location = lblMsg1.Location; txtMsg1.Text = lblMsg1.Text; txtMsg1.SendToBack(); lblMsg1.Visible = false; lblName1.Visible = true;
            lblName1.BringToFront();
            // Date labels are brought to the front after all name labels, because each date sits
            // inside the width of its name label and would otherwise be covered.
            lblDateTime1.BringToFront();

            lblDateTime2.BringToFront();
            lblDateTime3.BringToFront();
            lblDateTime4.BringToFront();
            lblDateTime5.BringToFront();
            lblDateTime6.BringToFront();
            lblDateTime7.BringToFront();
            lblDateTime8.BringToFront();
            lblDateTime9.BringToFront();
            lblDateTime10.BringToFront();

            // Scrolling to 500 moves the view toward the lowest slots, where slot 1 is placed.
            panelSmallTalk.AutoScrollPosition = new Point(0, 500);
        }

        //To Fetch Message Board messages
        public void Call_MsgBoard()
        {
            // Posts an empty form to strWebReqMsgBoard with the current sessionid as the
            // JSESSIONID cookie, then closes the response without reading it. Every exception is
            // swallowed, so a failure leaves no visible trace. The session id is whatever a fetch
            // or poll last loaded from the registry.
            try
            {
                OutlookGui.Class_Methods cs = new Class_Methods();

                //method in which url is created is called
                HttpWebRequest request = cs.CreateRequest(strWebReqMsgBoard);
                CookieContainer cookie = new CookieContainer();

                request.CookieContainer = cookie;
                string ck = "JSESSIONID=" + sessionid;
                cookie.SetCookies(request.RequestUri, ck);
                string postData = "";

                byte[] requestBytes = System.Text.Encoding.UTF8.GetBytes(postData);
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = requestBytes.Length;
                Stream requestStream = request.GetRequestStream();

                requestStream.Write(requestBytes, 0, requestBytes.Length);
                requestStream.Close();

                HttpWebResponse httpresponse = (HttpWebResponse)request.GetResponse();

                httpresponse.Close();
            }
            catch
            { }
        }
        #endregion

        #region Clients panel
        /// <summary>
        /// for opening search window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstRecipients_MouseDown(object sender, MouseEventArgs e)
        {
            // IndexFromPoint returns -1 (ListBox.NoMatches) when the click is not on an item, so
            // the range check skips clicks on empty space. An item that is not a string reaches
            // SearchForPerson as null through the as cast.
            int index = lstRecipients.IndexFromPoint(e.Location);
            if (index >= 0 && index < lstRecipients.Items.Count)
                SearchForPerson(lstRecipients.Items[index] as string);
        }

        /// <summary>
        /// for changing cusor when over searchresult
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstRecipients_MouseMove(object sender, MouseEventArgs e)
        {
            // The hand cursor shows only while the pointer is over an item, matching the clicks
            // that the MouseDown handler acts on.
            lstRecipients.Cursor = (lstRecipients.IndexFromPoint(e.Location) >= 0) ? Cursors.Hand : Cursors.Default;
        }
        #endregion

        /// <summary>
        /// Requests the first ten messages (start=0, limit=10), one for each slot. The first branch
        /// needs cmbSTGrpUrl to have a selected item, and the second needs it to hold at least one
        /// item. Neither branch catches exceptions here.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            lstSearchResult.Visible = false;
            if (cmbSTGrpID.SelectedIndex >= 0)
            {
                ST_FetchMsgs(strWebReqST_FetchMsgs + cmbSTGrpUrl.SelectedItem.ToString() + "&start=0&limit=10&isJson=true");
            }
            else
            {
                // With no group id selected, the first group name is selected and the first URL
                // item is used, so the names combo and the URL list both point at the first group.
                cmbSTGrpNames.SelectedIndex = 0;
                ST_FetchMsgs(strWebReqST_FetchMsgs + cmbSTGrpUrl.Items[0].ToString() + "&start=0&limit=10&isJson=true");
            }
        }

        /// <summary>
        /// Polls first, then reapplies the profile panel geometry that ReLocate uses, so the panel
        /// keeps filling the gap above the message container on every tick.
        /// </summary>
        private void timer_STUpdate_Tick(object sender, EventArgs e)
        {
            
            ST_UpdateMsgs();
            panelProfile.Location = new Point(picboxPT_Logo.Location.X, picboxPT_Logo.Location.Y + picboxPT_Logo.Height);
            panelProfile.Height = panelST_Container.Location.Y - picboxPT_Logo.Height;
        }

        //Checks for Small Talk Update Messages
        public void ST_UpdateMsgs()
        {
            // Asks the update URL whether the selected group has new messages and refetches the
            // ten slots only when messageCount is above zero. The registry read refreshes
            // sessionid before the request, the same way ST_FetchMsgs does.
            string response = "";
            bool flg_ST = false;
            string login = "", password = "";
            //method in which url is created is called

            try
            {
                login = Registry.GetValue(keyName, "Login", "").ToString();
                password = Registry.GetValue(keyName, "Password", "").ToString();
                sessionid = Registry.GetValue(keyName, "sessionid", "").ToString();

                OutlookGui.Class_Methods cs = new Class_Methods();
                // The group URL item is appended after "?", so cmbSTGrpUrl needs a selected item.
                // If SelectedItem is null, ToString throws into the catch block.
                HttpWebRequest httprequest = cs.CreateRequest(strWebReqST_UpdateMsgs + "?" + cmbSTGrpUrl.SelectedItem.ToString());
                CookieContainer cookiecontainer = new CookieContainer();

                httprequest.CookieContainer = cookiecontainer;
                string cookie = "JSESSIONID=" + sessionid;
                cookiecontainer.SetCookies(httprequest.RequestUri, cookie);
                string str_PostCredt = "";

                byte[] requestBytes = System.Text.Encoding.UTF8.GetBytes(str_PostCredt);
                httprequest.ContentType = "application/x-www-form-urlencoded";
                httprequest.ContentLength = requestBytes.Length;
                Stream requestStream = httprequest.GetRequestStream();

                requestStream.Write(requestBytes, 0, requestBytes.Length);
                requestStream.Close();

                HttpWebResponse httpresponse = (HttpWebResponse)httprequest.GetResponse();

                using (StreamReader responseStream = new StreamReader(httpresponse.GetResponseStream()))
                {
                    response = responseStream.ReadToEnd();
                    responseStream.Close();

                }
                httpresponse.Close();

                JsonTextReader jsonReader = new JsonTextReader(new StringReader(response));
                // messageCount is checked only when "isSuccess" is seen, so it has to come earlier
                // in the reply. If it came later, count would still be 0 and no refetch would
                // happen.
                int count = 0;
                while (jsonReader.Read())
                {

                    if (jsonReader.Text == "messageCount")
                    {
                        jsonReader.Read();
                        // Non-numeric text makes Convert.ToInt32 throw, and the poll then ends in
                        // the catch block and sets the error label.
                        count = Convert.ToInt32(jsonReader.Text);

                    }
                    if (jsonReader.Text == "isSuccess")
                    {
                        jsonReader.Read();
                        if (jsonReader.Text == "true")
                        {
                            flg_ST = true;
                            if (count > 0)
                            {
                                // The refetch uses the same URL form as btnRefresh_Click, so a poll
                                // and a manual refresh show the same first ten messages.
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
                        else
                        {
                            flg_ST = false;
                        }
                    }
                }

                // Any response where isSuccess is not "true", or where the key is missing, is
                // treated as an expired session and opens the login form. Polling stops until a
                // login fetches the messages again, so one form is opened, not one per tick.
                if (!flg_ST)
                {
                    timer_STUpdate.Stop();
                    STPanel_frmLogin frm = new STPanel_frmLogin();
                    // HandleDestroyed fires when the login form's window is destroyed, for example
                    // when it closes. That event is the only point where this class learns how the
                    // login ended.
                    frm.HandleDestroyed += new EventHandler(objLogin_HandleDestroyed);

                    frm.Show();

                }
                else
                {
                    lblError.Visible = false;
                }
            }
            catch (Exception)
            {
                lblError.Visible = true;
                lblError.Text = "Server connection failure...";
            }
        }

        /// <summary>
        /// Checks Connect.loginsuccess when the login form goes away. On success it reloads the
        /// groups, hides the default panel, docks the message container at the bottom, starts
        /// timer_SetProfilePanel, sets flg_FetchMsg and shows the profile for the login read from
        /// the registry.
        /// </summary>
        private void objLogin_HandleDestroyed(object sender, EventArgs e)
        {
            if (Connect.loginsuccess)
            {
                Load_STGroups();
                string login = Registry.GetValue(keyName, "Login", "").ToString();
                panel_Default.Visible = false;
                panelST_Container.Dock = DockStyle.Bottom;
                timer_SetProfilePanel.Start();
                flg_FetchMsg = true;
               
                ST_ShowProfile(login);
                lblError.Text = "";
                lblError.Visible = false;
                
            }
            else
            {
            }
            // The profile panel geometry is applied whether or not the login succeeded, because
            // docking the container above may have moved its Y position.
            panelProfile.Location = new Point(picboxPT_Logo.Location.X, picboxPT_Logo.Location.Y + picboxPT_Logo.Height);
            panelProfile.Height = panelST_Container.Location.Y - picboxPT_Logo.Height;

        }

        #region ST Profiles

        /// <summary>
        /// Opens the profile for the user id held in slot 1, after trimming whitespace. An empty id
        /// or "0" does nothing except hide the search results.
        /// </summary>
        private void lblName1_Click(object sender, EventArgs e)
        {
            lstSearchResult.Visible = false;
           

            if ((lblUID1.Text != "") && (lblUID1.Text != null) && lblUID1.Text != "0")
            {
                ST_Profile(lblUID1.Text.Trim());
            }
            else
            {
            }
        }

        /// <summary>
        /// Same as the slot 1 handler, using lblUID2, so clicking a name always opens the user
        /// stored beside it in the same slot.
        /// </summary>
        private void lblName2_Click(object sender, EventArgs e)
        {

            lstSearchResult.Visible = false;
        
            if ((lblUID2.Text != "") && (lblUID2.Text != null) && lblUID2.Text != "0")
            {
                ST_Profile(lblUID2.Text.Trim());
            }
            else
            {
            }
        }

        /// <summary>
        /// Same as the slot 1 handler, using lblUID3.
        /// </summary>
        private void lblName3_Click(object sender, EventArgs e)
        {
            lstSearchResult.Visible = false;
            
            if ((lblUID3.Text != "") && (lblUID3.Text != null) && lblUID3.Text != "0")
            {
                ST_Profile(lblUID3.Text.Trim());
            }
            else
            {
            }
        }

        /// <summary>
        /// Same as the slot 1 handler, using lblUID4.
        /// </summary>
        private void lblName4_Click(object sender, EventArgs e)
        {
            lstSearchResult.Visible = false;
           
            if ((lblUID4.Text != "") && (lblUID4.Text != null) && lblUID4.Text != "0")
            {
                ST_Profile(lblUID4.Text.Trim());
            }
            else
            {
            }
        }


        #endregion
    }
}
