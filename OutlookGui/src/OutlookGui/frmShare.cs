/*
 * Copies the Outlook mail selected in the active explorer into an editable form and posts it as a
 * discussion topic to a web service whose base address comes from Connect.strHostAddr. On load it
 * reads the saved login state and session id from the current user's registry key; if a login is
 * recorded it fills the fields and fetches the user's groups, otherwise it opens a login form and
 * resumes when that form's handle is destroyed. Groups arrive as JSON and are kept in three hidden
 * list boxes, which the Send handler later uses to turn group names typed in the To box into group
 * IDs. Send splits the To text into email addresses and group targets, builds JSON fragments from
 * them, and Post_email submits them together with the body, subject and tags as a form post
 * carrying the session id as a JSESSIONID cookie.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web;
using System.Net;
using System.IO;
using System.Text;
using Outlook = Microsoft.Office.Interop.Outlook;
using Microsoft.Win32;                  //Used for Settings Class in Registry

using System.DirectoryServices;

using OutlookPanel;

using Design;
using Jayrock.Json;
using Jayrock.Json.Conversion;
using Ader.Text;
using System.Security.Cryptography.X509Certificates;
namespace OutlookGui
{
	public class frmShare : System.Windows.Forms.Form
	{
        private TextBox txtTags;
        private Label label1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripbtnSend;
        private ToolStripSeparator toolStripSeparator1;
        private TextBox txtSubject;
        public TextBox txtCc;
        public TextBox txtTo;
        private Label label3;
        private Editor RTBEditor;
        private Label lblTo;
        private Label label4;
        private Button btnTo;

        /// <summary>
        /// Registry.GetValue takes the full path including the hive name, so the hive and subkey
        /// are joined into one key name here.
        /// </summary>
        private const string userRoot = "HKEY_CURRENT_USER";
        private const string subkey = "Software\\RalviNia";
        private const string keyName = userRoot + "\\" + subkey;
        /// <summary>
        /// The three endpoint URLs are built once in the constructor from Connect.strHostAddr, so
        /// that value must be set before the form is created.
        /// </summary>
        private string strWebReqLogin;
        private string strWebReqPost;
        private string strWebReqGroups;
        /// <summary>
        /// Reloaded from the registry before every request and sent as the JSESSIONID cookie; the
        /// form never obtains a session itself.
        /// </summary>
        private String sessionid = "";

        /// <summary>
        /// Message_HTML holds the editor body captured by the Send handler and is what Send_Mail
        /// puts into the Outlook mail body.
        /// </summary>
        private string LoginStatus = "", Loginid = "", Password = "", Message_HTML = "";

        private System.ComponentModel.IContainer components = null;
        private object nativeObject;
        /// <summary>
        /// Static, so the values are shared by every instance; btnTo_Click stores the current To
        /// text in StrSelTo before opening the contacts form.
        /// </summary>
        public static string StrSelTo,StrSelCc;
        /// <summary>
        /// Hidden lists filled by Load_Groups. The Send handler maps a name at index i in
        /// lstGrpNames to the ID at the same index in lstGrpIDs, so the lists line up only when
        /// each group in the JSON carries every key that is read.
        /// </summary>
        private ListBox lstGrpUrls;
        private ListBox lstGrpIDs;
        private ListBox lstGrpNames;

        public frmShare()
        {
            this.InitializeComponent();
            sessionid = "";
            LoginStatus = "";
            Loginid = "";
            Password = "";
            
            Message_HTML = "";
              
            strWebReqLogin = Connect.strHostAddr + "/cit/j_acegi_security_check";
            strWebReqPost = Connect.strHostAddr + "/cit/discussion/topicdraftsubmit.htm";
            strWebReqGroups = Connect.strHostAddr + "/cit/platform/mygroups.htm";
        }

        /// <summary>
        /// Runs once when the form is shown. A recorded login goes straight to reading the mail and
        /// groups; otherwise the work is deferred to objfrmLogin_HandleDestroyed.
        /// </summary>
        private void frmShare_Load(object sender, System.EventArgs e)
        {
           
            bool loginstatus = false;
            try
            {
                RTBEditor.EditorBackColor = Color.Aqua;
                // A missing value name yields the "" default. A missing key makes GetValue return
                // null, ToString then throws, and the empty catch leaves the form open with
                // nothing loaded.
                LoginStatus = Registry.GetValue(keyName, "LoginStatus", "").ToString();
                Loginid = Registry.GetValue(keyName, "Login", "").ToString();
                Password = Registry.GetValue(keyName, "Password", "").ToString();
                sessionid = Registry.GetValue(keyName, "sessionid", "").ToString();

                // Any stored status other than empty or "0" counts as logged in and is also
                // published through Connect.loginsuccess.
                if (LoginStatus != "" && LoginStatus != "0")
                {
                    loginstatus = true;
                    Connect.loginsuccess = true;
                }

                if (!loginstatus)
                {
                    OutlookPanel.STPanel_frmLogin objfrmLogin = new OutlookPanel.STPanel_frmLogin();
                    // The login form is shown modelessly, so Load returns at once; destroying the
                    // login form's handle is the signal to continue, and the handler checks
                    // Connect.loginsuccess to tell success from cancel.
                    objfrmLogin.HandleDestroyed += new EventHandler(objfrmLogin_HandleDestroyed);
                    objfrmLogin.Show();
                }
                else
                {
                    ReadOutlookMail();
                    Load_Groups();
                }
            }
            catch
            { }                    
        }

        /// <summary>
        /// Fetches the user's groups with the stored session cookie and rebuilds the three hidden
        /// lists from the JSON reply, always starting with a fixed entry whose ID is "0".
        /// </summary>
        private void Load_Groups()
        {
            string strGetGroups = "";
            bool isSuccess = false;           
            try
            {
                string Loginid = "", Password = "";
                Loginid = Registry.GetValue(keyName, "Login", "").ToString();
                Password = Registry.GetValue(keyName, "Password", "").ToString();
                sessionid = Registry.GetValue(keyName, "sessionid", "").ToString();

                //Validate server certificates
                System.Net.ServicePointManager.CertificatePolicy = new MyPolicy();

                // The request object comes from Class_Methods.CreateRequest; this method only adds
                // the cookie, content type and an empty body.
                Class_Methods objClsMethod = new Class_Methods();
                HttpWebRequest webRequest = objClsMethod.CreateRequest(strWebReqGroups);

                CookieContainer webCookies = new CookieContainer();
                webRequest.CookieContainer = webCookies;
                // SetCookies parses a Set-Cookie style string, so "JSESSIONID=abc" becomes one
                // cookie scoped to the request URI.
                string jsCookies = "JSESSIONID=" + sessionid;
                webCookies.SetCookies(webRequest.RequestUri, jsCookies);
         

                // The body is empty, so ContentLength is 0, but the request stream is still opened
                // and closed before the response is read.
                string parameters = "";
                byte[] byteArray = Encoding.UTF8.GetBytes(parameters); // converting (encoding) string into bytes array
                webRequest.ContentType = "application/x-www-form-urlencoded";
                webRequest.ContentLength = byteArray.Length;

                Stream postStream = webRequest.GetRequestStream();   // stream for request packet ( data packet )       
                postStream.Write(byteArray, 0, byteArray.Length);    // writing packet                           
                postStream.Close();                                  // closing                                                          
                HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
                using (StreamReader sr = new StreamReader(webResponse.GetResponseStream()))
                {
                    strGetGroups = sr.ReadToEnd();
                    sr.Close();
                }
                webResponse.Close();

                // Parsing JSON and getting the groups.
                JsonTextReader reader = new JsonTextReader(new StringReader(strGetGroups));

                int i = 0;
                lstGrpIDs.Items.Clear();
                lstGrpNames.Items.Clear();
                lstGrpUrls.Items.Clear();
                // Seeded first so it sits at index 0 in all three lists; the Send handler turns ID
                // "0" into target type 3 instead of 5.
                lstGrpIDs.Items.Add("0");
                lstGrpNames.Items.Add("My Company");
                lstGrpUrls.Items.Add("hU8qBydXV0OgNf7U5CzZgBW458dEmIJZ");
                // Walks every token of the reply. Keys are matched by token text at any depth;
                // when one of the three names is seen, one more Read moves to its value and that
                // value's text is appended to the matching list.
                while (reader.Read())
                {
                    if (reader.Text == "groupId")
                    {
                        reader.Read();
                        lstGrpIDs.Items.Add(reader.Text);
                    }
                    if (reader.Text == "nickName")
                    {
                        reader.Read();
                        lstGrpNames.Items.Add(reader.Text);
                    }
                    if (reader.Text == "url")
                    {
                        reader.Read();
                        lstGrpUrls.Items.Add(reader.Text);
                    }                   
                }
            }
            catch (System.Exception ex)
            {
                    // Any failure shows the full exception text; the lists keep whatever was added
                    // before the failure.
                    MessageBox.Show(ex.ToString());              
            }
        }               
        /// <summary>
        /// Continues the load after the login form closes. On success it fills the fields, gives
        /// the To box autocomplete from Outlook contacts, and loads groups; on failure the share
        /// form is closed.
        /// </summary>
        void objfrmLogin_HandleDestroyed(object sender, System.EventArgs e)
        {
            if (Connect.loginsuccess)
            {
                ReadOutlookMail();
                // get the MAPI namespace
                Outlook.Application app = new Outlook.ApplicationClass();
                Outlook.NameSpace ns = app.GetNamespace("MAPI");

                // get the outlook contacts
                Outlook.MAPIFolder contactsFolder = ns.GetDefaultFolder
                                (Outlook.OlDefaultFolders.olFolderContacts);

                // Outlook item collections are 1-based, hence the loop from 1 up to and including
                // Count.
                AutoCompleteStringCollection col = new AutoCompleteStringCollection();

                // iterate the collection and add the email addresses
                for (int i = 1; i < contactsFolder.Items.Count + 1; i++)
                {
                    Outlook.ContactItem oContact =
                        contactsFolder.Items[i] as Outlook.ContactItem;
                    // The as cast yields null for contacts-folder items that are not ContactItem
                    // objects; only contacts with a non-blank first name and an Email1 address are
                    // offered.
                    if (oContact != null && oContact.FirstName != null && oContact.FirstName.Trim().Length > 0 &&
                        oContact.Email1Address != null)
                    {
                        col.Add(oContact.Email1Address);
                    }
                }

                // Suggest mode shows a drop-down of matches without completing the text inline.
                txtTo.AutoCompleteCustomSource = col;
                txtTo.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtTo.AutoCompleteMode = AutoCompleteMode.Suggest;

                
                Load_Groups();                
            }
            else
            {
                this.Close();
            }
        }      
        /// <summary>
        /// Fills the To, Cc, Subject and editor fields from the mail items selected in the active
        /// Outlook explorer, or closes the form when nothing is selected or reading fails.
        /// </summary>
        public virtual void ReadOutlookMail()
        {
            // outlook objects
            Outlook.Application app = new Outlook.ApplicationClass();
            Outlook.NameSpace ns = app.GetNamespace("MAPI");
            Outlook.MAPIFolder inbox = ns.GetDefaultFolder
                            (Outlook.OlDefaultFolders.olFolderInbox);

            Outlook.MailItem mailItem = null;
            try
            {
                Outlook.Items inboxItems = inbox.Items;
                Outlook.Selection selection = app.ActiveExplorer().Selection;

                string strEmailIDto = "", strEmailIDcc = "", SentToAll = "";
                if (selection.Count > 0)
                {
                    // Every selected mail item overwrites the same fields, so with several
                    // selected the last mail item in the selection is the one that remains.
                    foreach (var item in selection)
                    {
                        if (item is Outlook.MailItem)
                        {
                            strEmailIDto = ""; strEmailIDcc = ""; SentToAll = "";
                            mailItem = item as Outlook.MailItem;
                            RTBEditor.DocumentText = mailItem.HTMLBody;
                            
                            // The To text becomes the sender followed by each recipient, for
                            // example sender a@x with recipients b@y and c@z gives "a@x; b@y;
                            // c@z"; Recipients covers every recipient type of the mail.
                            txtTo.Text = mailItem.SenderEmailAddress;
                            foreach (Outlook.Recipient oRecip in mailItem.Recipients)
                            {
                                txtTo.Text = txtTo.Text + "; " + oRecip.Address.ToString();                                
                            }
                            // txtCc is hidden in the designer but is still filled here and read by
                            // Send_Mail.
                            txtCc.Text = mailItem.CC;
                            txtSubject.Text = mailItem.Subject;                           
                        }
                    }

                }
                else
                {
                    // With no selection the form is closed right away, before any groups are
                    // loaded in the logged-in path.
                    MessageBox.Show("Please select an email", "RalviNia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to read email. Please select the email and try again.", "RalviNia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
            }
            finally
            {
                // The finally block runs after Close as well, so the tags box is cleared and
                // focused on every path.
                mailItem = null;
                
                txtTags.Text = "";
                txtTags.Focus();
            }
        }

        /// <summary>
        /// Rewrites a text in two tokenizer passes: first it normalises whitespace next to line
        /// breaks and between words, then it removes HYPERLINK field codes followed by a quoted
        /// URL. Tokens read ahead inside a branch are written or dropped there and are not tested
        /// again by the outer loop.
        /// </summary>
        public string Parse(string MessageBody)       
        {
            string strRetVal = "";

            //***To Eliminate white space within HYPERLINK tag start
            
            StringTokenizer Tokenizerhtml = new StringTokenizer(MessageBody);
            Tokenizerhtml.IgnoreWhiteSpace = false;
            Token curTokenhtml;
            do
            {
                curTokenhtml = Tokenizerhtml.Next();

                // After a line break, a following whitespace token is dropped if another line
                // break comes next, otherwise it is written back together with the token after it.
                // For example "\r\n \r\n" becomes "\r\n\r\n".
                if (curTokenhtml.Value == "\r\n")
                {
                    strRetVal += curTokenhtml.Value;
                    curTokenhtml = Tokenizerhtml.Next();
                    if (curTokenhtml.Kind == TokenKind.WhiteSpace || curTokenhtml.Kind == TokenKind.Unknown || curTokenhtml.Kind == TokenKind.EOL)
                    {
                        Token curTokenhtmlprev;
                        curTokenhtmlprev = curTokenhtml;
                        curTokenhtml = Tokenizerhtml.Next();
                        if (curTokenhtml.Value == "\r\n")
                        {
                            strRetVal += curTokenhtml.Value;
                        }
                        else
                        {
                            strRetVal = strRetVal + curTokenhtmlprev.Value + curTokenhtml.Value;
                        }
                    }
                    else
                    { strRetVal += curTokenhtml.Value; }
                }
                else if (curTokenhtml.Kind == TokenKind.WhiteSpace || curTokenhtml.Kind == TokenKind.Unknown)
                {
                    strRetVal += " ";
                    curTokenhtml = Tokenizerhtml.Next();
                    if (curTokenhtml.Value == " " || curTokenhtml.Kind == TokenKind.WhiteSpace || curTokenhtml.Kind == TokenKind.Unknown)
                    {
                        strRetVal += "  ";
                    }
                    else
                    {
                        strRetVal = strRetVal + curTokenhtml.Value;
                    }
                }
                else
                { strRetVal += curTokenhtml.Value; }
            }
            while (curTokenhtml.Kind != TokenKind.EOF);
            //***To Eliminate white space within HYPERLINK tag End

            //Exclude "HYPERLINKED URL" Start
            string strRetVal1 = "";
            StringTokenizer Tokenizerhtml1 = new StringTokenizer(strRetVal);
            Tokenizerhtml1.IgnoreWhiteSpace = false;
            Token curTokenhtml1;
            do
            {
                curTokenhtml1 = Tokenizerhtml1.Next();
               
                if (curTokenhtml1.Value == "HYPERLINK")
                {
                    curTokenhtml1 = Tokenizerhtml1.Next();
                    if (curTokenhtml1.Value == " " || curTokenhtml1.Kind == TokenKind.WhiteSpace || curTokenhtml1.Kind == TokenKind.Unknown)
                    {
                        curTokenhtml1 = Tokenizerhtml1.Next();
                        if (curTokenhtml1.Kind == TokenKind.QuotedString)
                        {
                        }
                        else
                        {
                            strRetVal1 = strRetVal1 + "HYPERLINK " + curTokenhtml1.Value;
                        }
                    }
                    else
                    {
                        strRetVal1 += "HYPERLINK";
                    }
                }
                else
                { strRetVal1 += curTokenhtml1.Value; }  
            }
            while (curTokenhtml1.Kind != TokenKind.EOF);
            //Exclude "HYPERLINKED URL" End
            return strRetVal1;            
        }

        /// <summary>
        /// Posts one topic. Msg arrives with its quotes already backslash-escaped, MailTo and
        /// StrGrps arrive as ready JSON fragments from the Send handler, and the reply decides
        /// which message box is shown and whether the form closes.
        /// </summary>
        public void Post_email(string Msg, string Subject, string MailTo, string StrGrps)
        {
            string strGetTopics = "";            
            bool isSuccess = false;
            int topicID = 0;
            string loginid = "", password = "";
            try
            {
                loginid = Registry.GetValue(keyName, "Login", "").ToString();
                password = Registry.GetValue(keyName, "Password", "").ToString();
                sessionid = Registry.GetValue(keyName, "sessionid", "").ToString();

           
                Class_Methods objClsMethod = new Class_Methods();
                //Creating request object
                HttpWebRequest webRequest = objClsMethod.CreateRequest(strWebReqPost);

                CookieContainer webCookies = new CookieContainer();
                webRequest.CookieContainer = webCookies;
                string jsCookies = "JSESSIONID=" + sessionid;
                webCookies.SetCookies(webRequest.RequestUri, jsCookies);
               
                string tags = txtTags.Text;
                // The body is URL-encoded before being JSON-quoted, while user name, title and
                // tags are JSON-quoted first and then URL-encoded; either way the pieces are
                // encoded before being placed into the form body.
                Msg = HttpUtility.UrlEncode(Msg);
                string userName = HttpUtility.UrlEncode(JsonString.Enquote(loginid));
                string title = HttpUtility.UrlEncode(JsonString.Enquote(Subject));
                string tagText = HttpUtility.UrlEncode(JsonString.Enquote(tags));
                // MailTo lands inside "emailId":[ ... ] and StrGrps is used as the topicSentTo
                // value, both inserted unchanged, so they must already be valid JSON ("" and "[]"
                // when empty).
                string parameters = @"{""topicDraftSubmitRequest"":{""topicDraft"":{""userName"":" + userName + 
                                     @",""categoryName"":""RalviNia Email Service"",""title"":" +
                                    title + @",""categoryId"":3,""topicId"":0,""emailIdList"":{" +                                  
                      @"""emailId"":[" + MailTo +
                       @"]" + 
                      @"},""descr"":" + JsonString.Enquote(Msg) +
                       @",""sentTo"":{""topicSentTo"":" + StrGrps + @"}," +
@"""tagText"" :" + tagText + @",""isInviteEnabled"":false},""isSuccess"":true,""sessionUid"":1,""errorString"":"""",""errorId"":0}," +
@"""actionId"":117}";

                // jsonRequest is not encoded again as a whole; only its quoted pieces were
                // encoded, and the title is also sent URL-encoded in its own field.
                string WebContent = "formType=jsonForm&jsonRequest=" + parameters +
                                    "&titleId=" + HttpUtility.UrlEncode(Subject) +
                                    "&categoryListId:Others&descrId=" + JsonString.Enquote(Msg) + "&senttoOptions=privateOption&senttoValidationId=";


                byte[] byteArray = Encoding.UTF8.GetBytes(WebContent); // converting (encoding) string into bytes array
                webRequest.ContentType = "application/x-www-form-urlencoded";
                webRequest.ContentLength = byteArray.Length;

                Stream postStream = webRequest.GetRequestStream();   // stream for request packet ( data packet )       
                postStream.Write(byteArray, 0, byteArray.Length);    // writing packet                           
                postStream.Close();                                  // closing                                                          
                HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
                using (StreamReader sr = new StreamReader(webResponse.GetResponseStream()))
                {
                    strGetTopics = sr.ReadToEnd();
                    sr.Close();
                }
                webResponse.Close();
            
                // Parsing JSON and getting the submit result.
                JsonTextReader reader = new JsonTextReader(new StringReader(strGetTopics));


                // Scans the reply for topicId and isSuccess by token text; if isSuccess appears
                // more than once the last value wins. A topicId value that is not an integer makes
                // Convert throw, which lands in the catch.
                while (reader.Read())
                {
                    if (reader.Text == "topicId")
                    {
                        reader.Read();
                        topicID = Convert.ToInt32(reader.Text);
                    }
                    if (reader.Text == "isSuccess")
                    {
                        reader.Read();
                        if (reader.Text == "true")
                        {
                            isSuccess = true;
                        }
                        else
                        {
                            isSuccess = false;
                        }
                    }
                }
                
                // On failure the form stays open so the user can press Send again; on success, or
                // on any exception, it closes.
                if (!isSuccess)
                {
                    MessageBox.Show("Post failed. Please try again...", "RalviNia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show("Email has been posted to RalviNia.", "RalviNia", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                } 
            }
            catch (System.Exception)
            {
                
                MessageBox.Show("Post failed. Please try again...", "RalviNia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }
        /// <summary>
        /// Sends an Outlook mail created in the Outbox folder. The MessageBody argument is
        /// overwritten with Message_HTML plus a line linking to Link, so the Send handler must have
        /// set Message_HTML first; any exception returns false.
        /// </summary>
        public bool Send_Mail(string MessageBody, string Link)
        {
            try
            {
                Outlook.Application outlookObj = new Outlook.ApplicationClass();
                Outlook.NameSpace nameSpace=outlookObj.GetNamespace("MAPI");
                Outlook.MAPIFolder outboxFolder = nameSpace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderOutbox);
                Outlook.MailItem MailItemObj = (Outlook.MailItem)outboxFolder.Items.Add(Outlook.OlItemType.olMailItem);
                
                MessageBody = Message_HTML + "\n\nTo continue discussion click <a href=\"" + Link + "\">here</ID></a>"; 
                
                MailItemObj.HTMLBody = MessageBody;
                MailItemObj.Subject = txtSubject.Text;
                // Commas in the To and Cc text become "; " so Outlook receives a
                // semicolon-separated list.
                MailItemObj.To = txtTo.Text.Replace(",", "; ");
                MailItemObj.CC = txtCc.Text.Replace(",", "; ");
                MailItemObj.Send();
                return true;
            }
            catch
            {
                return false;
            }
        }
		
        /// <summary>
        /// Checks that To and Subject are filled, captures the editor HTML, splits the To text into
        /// addresses and group names, builds the emailId and targetScope JSON fragments, and hands
        /// them to Post_email.
        /// </summary>
        private void toolStripbtnSend_Click(object sender, System.EventArgs e)
        {
            string listBody = "", strSubject = "", strTo = "", strRetVal = "";

            try
            {
                if (txtTo.Text == "")
                {
                    MessageBox.Show("Please enter the recepient's email address", "RalviNia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtTo.Focus();
                }
                else if (txtSubject.Text == "")
                {
                    MessageBox.Show("Please enter subject", "RalviNia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {                                          
                    HtmlDocument htmlDoc = RTBEditor.Document;   // you can be web browser too                  
                    // The body's inner HTML is kept in Message_HTML for Send_Mail as well as
                    // passed on as the post body.
                    Message_HTML = htmlDoc.Body.InnerHtml;
                    listBody = Message_HTML;
                    strSubject = txtSubject.Text;

                    if (listBody != "")
                    {
                        // Straight double quotes are backslash-escaped for the JSON string, curly
                        // quotes become &quot;, an en dash becomes "-", and line breaks are
                        // removed.
                        listBody = listBody.Replace("\"", "\\\"").Trim();
                        listBody = listBody.Replace("“", "&quot;").Trim();
                        listBody = listBody.Replace("”", "&quot;").Trim();
                        listBody = listBody.Replace("–", "-").Trim();
                        listBody = listBody.Replace("\r\n", "");
                    }
                    strTo = txtTo.Text;
                    // Commas are turned into semicolons so that a single delimiter separates the
                    // entries.
                    strTo = strTo.Replace(",", ";");                   
                    string strEmailID = "";
                    string strEmailIDs = "{\"emailId\":";
                    ArrayList arrGrpIDs = new ArrayList();
                    string strGrpIDs = "";

                    // The tokens between semicolons, or up to EOF, are joined into one trimmed
                    // entry. Blank entries are skipped, entries with "@" after the first character
                    // are addresses, and any other entry must match a group name exactly or it is
                    // dropped.
                    StringTokenizer Tokenizer = new StringTokenizer(strTo);
                    Tokenizer.IgnoreWhiteSpace = false;
                    Token curToken = Tokenizer.Next();
                    do
                    {
                        strEmailID = "";
                        while (curToken.Value != ";")
                        {
                            if (curToken.Kind == TokenKind.EOF)
                            {
                                break;
                            }
                            strEmailID = strEmailID + curToken.Value;
                            curToken = Tokenizer.Next();
                        }
                        strEmailID = strEmailID.Trim();
                        if (strEmailID == "")
                        {
                        }
                        else if (strEmailID.IndexOf("@") > 0)
                        {
                            // Each address appends its quoted, URL-encoded value and a
                            // 13-character "},{"emailId":" suffix ready for the next address.
                            strEmailIDs = strEmailIDs + HttpUtility.UrlEncode(JsonString.Enquote(strEmailID)) + "},{\"emailId\":";                           
                        }
                        else
                        {
                            for (int i = 0; i < lstGrpNames.Items.Count; i++)
                            {
                                if (strEmailID == lstGrpNames.Items[i].ToString())
                                {
                                    arrGrpIDs.Add(lstGrpIDs.Items[i].ToString());
                                    break;
                                }
                            }
                        }
                        curToken = Tokenizer.Next();
                    }
                    while (curToken.Kind != TokenKind.EOF);

                    // The 11-character prefix alone means no address was found. Otherwise 12
                    // characters are cut, leaving the last "}": one address a@b gives
                    // {"emailId":%22a%40b%22}.
                    if (strEmailIDs.Length > 11)
                    {
                        strEmailIDs = strEmailIDs.Substring(0, strEmailIDs.Length - 12);
                    }
                    else
                    {
                        strEmailIDs = "";
                    }

                    // Each group ID adds a 26-character ",type...,{"targetScope":" tail, and
                    // cutting 16 characters keeps ",\"type\":N}". For example ID 42 alone gives
                    // [{"targetScope":42,"type":5}].
                    if (arrGrpIDs.Count > 0)
                    {
                        strGrpIDs = "[{\"targetScope\":";

                        for (int i = 0; i < arrGrpIDs.Count; i++)
                        {
                            // When the entry equals "0", the ID seeded first in Load_Groups, the
                            // target type is 3; every other ID gets type 5.
                            if (arrGrpIDs[i] == "0")                                                   // Companywide
                            {
                                strGrpIDs = strGrpIDs + arrGrpIDs[i] + ",\"type\":3},{\"targetScope\":";
                            }
                            else
                            {
                                strGrpIDs = strGrpIDs + arrGrpIDs[i] + ",\"type\":5},{\"targetScope\":";
                            }
                        }
                        strGrpIDs = strGrpIDs.Substring(0, strGrpIDs.Length - 16);
                        strGrpIDs = strGrpIDs + "]";
                    }
                    else
                    {
                        strGrpIDs = "[]";
                    }                   
                    
                    Post_email(listBody, strSubject, strEmailIDs, strGrpIDs);
                }            
            }
            catch (Exception ex)
            {
                // Only failures while building the request reach here; Post_email catches its own
                // errors.
                MessageBox.Show("Email not sent! Please check your account settings and try again.", "RalviNia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
           
        }
        /// <summary>
        /// UserName and password validations
        /// </summary>
        private bool Authenticate(string userName, string password, string domain)
        {
            bool authentic = false;
            try
            {
                // Binding to a DirectoryEntry is deferred until a property is read, so reading
                // NativeObject forces the bind and throws when the domain or credentials are
                // rejected, giving false.
                DirectoryEntry entry = new DirectoryEntry("LDAP://" + domain, userName, password);
                nativeObject = entry.NativeObject;
                authentic = true;
            }
            catch (Exception)
            {
                return false;
            }
            return authentic;
        }
        /// <summary>
        /// Opens the contacts picker modelessly, passing the current To text through the static
        /// StrSelTo and a copy of the loaded group names.
        /// </summary>
        private void btnTo_Click(object sender, EventArgs e)
        {
            StrSelTo = txtTo.Text;
            frmToContacts4Share objfrmContacts = new frmToContacts4Share();

            objfrmContacts.lstGrpNames.Items.Clear();
            for (int i = 0; i < lstGrpNames.Items.Count; i++)
            {
                objfrmContacts.lstGrpNames.Items.Add(lstGrpNames.Items[i]);
            }

            objfrmContacts.Show();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShare));
            this.txtTags = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripbtnSend = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.txtCc = new System.Windows.Forms.TextBox();
            this.txtTo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.RTBEditor = new Design.Editor();
            this.lblTo = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnTo = new System.Windows.Forms.Button();
            this.lstGrpUrls = new System.Windows.Forms.ListBox();
            this.lstGrpIDs = new System.Windows.Forms.ListBox();
            this.lstGrpNames = new System.Windows.Forms.ListBox();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtTags
            // 
            this.txtTags.ForeColor = System.Drawing.SystemColors.Desktop;
            this.txtTags.Location = new System.Drawing.Point(97, 111);
            this.txtTags.Name = "txtTags";
            this.txtTags.Size = new System.Drawing.Size(603, 20);
            this.txtTags.TabIndex = 25;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.Desktop;
            this.label1.Location = new System.Drawing.Point(38, 111);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 28;
            this.label1.Text = "Tags :";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            this.toolStrip1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStrip1.BackgroundImage")));
            this.toolStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripbtnSend,
            this.toolStripSeparator1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(765, 25);
            this.toolStrip1.TabIndex = 27;
            this.toolStrip1.TabStop = true;
            // 
            // toolStripbtnSend
            // 
            this.toolStripbtnSend.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.toolStripbtnSend.Checked = true;
            this.toolStripbtnSend.CheckOnClick = true;
            this.toolStripbtnSend.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.toolStripbtnSend.ForeColor = System.Drawing.SystemColors.Desktop;
            this.toolStripbtnSend.Image = ((System.Drawing.Image)(resources.GetObject("toolStripbtnSend.Image")));
            this.toolStripbtnSend.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripbtnSend.Name = "toolStripbtnSend";
            this.toolStripbtnSend.Size = new System.Drawing.Size(51, 22);
            this.toolStripbtnSend.Text = "Send";
            this.toolStripbtnSend.Click += new System.EventHandler(this.toolStripbtnSend_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // txtSubject
            // 
            this.txtSubject.ForeColor = System.Drawing.SystemColors.Desktop;
            this.txtSubject.Location = new System.Drawing.Point(97, 74);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(603, 20);
            this.txtSubject.TabIndex = 23;
            // 
            // txtCc
            // 
            this.txtCc.ForeColor = System.Drawing.SystemColors.Desktop;
            this.txtCc.Location = new System.Drawing.Point(113, 265);
            this.txtCc.Name = "txtCc";
            this.txtCc.Size = new System.Drawing.Size(603, 20);
            this.txtCc.TabIndex = 22;
            this.txtCc.Visible = false;
            // 
            // txtTo
            // 
            this.txtTo.ForeColor = System.Drawing.SystemColors.Desktop;
            this.txtTo.Location = new System.Drawing.Point(97, 37);
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new System.Drawing.Size(603, 20);
            this.txtTo.TabIndex = 20;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.Desktop;
            this.label3.Location = new System.Drawing.Point(29, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 24;
            this.label3.Text = "Subject:";
            // 
            // RTBEditor
            // 
            this.RTBEditor.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.RTBEditor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.RTBEditor.BodyHtml = null;
            this.RTBEditor.BodyText = null;
            this.RTBEditor.Cursor = System.Windows.Forms.Cursors.Default;
            this.RTBEditor.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.RTBEditor.DocumentText = resources.GetString("RTBEditor.DocumentText");
            this.RTBEditor.EditorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.RTBEditor.EditorForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.RTBEditor.FontSize = Design.FontSize.Size2;
            this.RTBEditor.ImeMode = System.Windows.Forms.ImeMode.On;
            this.RTBEditor.Location = new System.Drawing.Point(0, 157);
            this.RTBEditor.Name = "RTBEditor";
            this.RTBEditor.Size = new System.Drawing.Size(765, 369);
            this.RTBEditor.TabIndex = 26;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.ForeColor = System.Drawing.SystemColors.Desktop;
            this.lblTo.Location = new System.Drawing.Point(41, 42);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(29, 13);
            this.lblTo.TabIndex = 29;
            this.lblTo.Text = "To...";
            this.lblTo.MouseHover += new System.EventHandler(this.lblTo_MouseHover);
            this.lblTo.MouseEnter += new System.EventHandler(this.lblTo_MouseEnter);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.Desktop;
            this.label4.Location = new System.Drawing.Point(63, 265);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 13);
            this.label4.TabIndex = 30;
            this.label4.Text = "Cc:";
            this.label4.Visible = false;
            // 
            // btnTo
            // 
            this.btnTo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            this.btnTo.Location = new System.Drawing.Point(16, 37);
            this.btnTo.Name = "btnTo";
            this.btnTo.Size = new System.Drawing.Size(75, 23);
            this.btnTo.TabIndex = 31;
            this.btnTo.Tag = "Select from contacts";
            this.btnTo.Text = "To...";
            this.btnTo.UseVisualStyleBackColor = true;
            this.btnTo.MouseLeave += new System.EventHandler(this.btnTo_MouseLeave);
            this.btnTo.Click += new System.EventHandler(this.btnTo_Click);
            this.btnTo.GotFocus += new System.EventHandler(this.btnTo_GotFocus);
            this.btnTo.LostFocus += new System.EventHandler(this.btnTo_LostFocus);
            this.btnTo.MouseHover += new System.EventHandler(this.btnTo_MouseHover);
            this.btnTo.MouseEnter += new System.EventHandler(this.btnTo_MouseEnter);
            // 
            // lstGrpUrls
            // 
            this.lstGrpUrls.FormattingEnabled = true;
            this.lstGrpUrls.Location = new System.Drawing.Point(652, 55);
            this.lstGrpUrls.Name = "lstGrpUrls";
            this.lstGrpUrls.Size = new System.Drawing.Size(86, 69);
            this.lstGrpUrls.TabIndex = 34;
            this.lstGrpUrls.Visible = false;
            // 
            // lstGrpIDs
            // 
            this.lstGrpIDs.FormattingEnabled = true;
            this.lstGrpIDs.Location = new System.Drawing.Point(560, 55);
            this.lstGrpIDs.Name = "lstGrpIDs";
            this.lstGrpIDs.Size = new System.Drawing.Size(86, 69);
            this.lstGrpIDs.TabIndex = 33;
            this.lstGrpIDs.Visible = false;
            // 
            // lstGrpNames
            // 
            this.lstGrpNames.FormattingEnabled = true;
            this.lstGrpNames.Location = new System.Drawing.Point(457, 55);
            this.lstGrpNames.Name = "lstGrpNames";
            this.lstGrpNames.Size = new System.Drawing.Size(86, 69);
            this.lstGrpNames.TabIndex = 32;
            this.lstGrpNames.Visible = false;
            // 
            // frmShare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(765, 526);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.txtTags);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.txtTo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.RTBEditor);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtCc);
            this.Controls.Add(this.btnTo);
            this.Controls.Add(this.lstGrpUrls);
            this.Controls.Add(this.lstGrpIDs);
            this.Controls.Add(this.lstGrpNames);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmShare";
            this.Text = "Share";
            this.Load += new System.EventHandler(this.frmShare_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        /// <summary>
        /// lblTo sits over btnTo with the same "To..." text. On hover, enter or focus the label is
        /// hidden and the button text turns dark; on leave or lost focus the label returns and the
        /// button text is set back to the light caption colour.
        /// </summary>
        private void lblTo_MouseEnter(object sender, EventArgs e)
        {
            lblTo.Visible = false;
            btnTo.ForeColor = Color.FromName("Desktop");
        }

        private void lblTo_MouseLeave(object sender, EventArgs e)
        {
            lblTo.Visible = true;
            btnTo.ForeColor = Color.FromName("GradientInactiveCaption");
        }
        
        private void lblTo_MouseHover(object sender, EventArgs e)
        {
            lblTo.Visible = false;
            
            btnTo.ForeColor = Color.FromName("Desktop");
        }

        private void btnTo_MouseEnter(object sender, EventArgs e)
        {
            btnTo.ForeColor = Color.FromName("Desktop");
            lblTo.Visible = false;
        }

        private void btnTo_MouseHover(object sender, EventArgs e)
        {
            btnTo.ForeColor = Color.FromName("Desktop");
            lblTo.Visible = false;
        }

        private void btnTo_MouseLeave(object sender, EventArgs e)
        {
            lblTo.Visible = true;
            btnTo.ForeColor = Color.FromName("GradientInactiveCaption");
        }

        private void btnTo_LostFocus(object sender, EventArgs e)
        {
            lblTo.Visible = true;
            btnTo.ForeColor = Color.FromName("GradientInactiveCaption");
        }

        private void btnTo_GotFocus(object sender, EventArgs e)
        {
            btnTo.ForeColor = Color.FromName("Desktop");
            lblTo.Visible = false;
        }

        /// <summary>
        /// Accepts a server certificate only when the reported problem code is 0. Load_Groups
        /// installs it on ServicePointManager, which is process-wide, so it applies to every later
        /// web request in the process.
        /// </summary>
        public class MyPolicy : ICertificatePolicy
        {
            public bool CheckValidationResult(ServicePoint srvPoint, X509Certificate certificate, WebRequest request, int certificateProblem)
            {
                return certificateProblem == 0;
            }
        }
	}
}
