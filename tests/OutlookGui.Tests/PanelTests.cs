// The side panel's jobs, run through MyPanel and Connect as the Outlook host joins them,
// against a fresh stand-in server per test.
using System;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using OutlookPanel;
using Xunit;

namespace OutlookGui.Tests
{
    public class PanelTests
    {
        /// <summary>
        /// Returns the text of a named control on the panel, such as a message slot or profile
        /// label.
        /// </summary>
        static string Text(MyPanel panel, string control)
        {
            return Ui.Get<Control>(panel, control).Text;
        }

        /// <summary>Logs a seeded user in on the server and returns the session id.</summary>
        static string SignIn(string url, string name)
        {
            // The server hands out the session as the JSESSIONID cookie, so a fresh jar captures
            // it for this one sign-in.
            CookieContainer jar = new CookieContainer();
            // Seeded users' passwords equal their login names, which is why the name is used
            // twice.
            Ui.Post(url, "/cit/j_acegi_security_check", null, "j_username=" + name + "@ralvinia.example&j_password=" + name, jar);
            return jar.GetCookies(new Uri(url))["JSESSIONID"].Value;
        }

        /// <summary>Posts a message to a group as the session's user.</summary>
        static void Say(string url, string sid, int group, string text)
        {
            // The JSON is built by hand, so quotes in the text are backslash-escaped before the
            // whole request is URI-escaped into the form value; a test message containing quotes
            // relies on this.
            Assert.Contains("\"isSuccess\":true", Ui.Post(url, "/cit/smalltalk/submitmessage.htm", sid, "formType=jsonForm&jsonRequest=" + Uri.EscapeDataString("{\"submitMessageRequest\":{\"messageDraft\":{\"messageDescr\":\""
                + text.Replace("\"", "\\\"") + "\",\"messageSentTo\":{\"type\":5,\"targetScope\":" + group + "}}}}")));
        }

        /// <summary>Starts Outlook and logs in through the form the panel opens on load.</summary>
        static MyPanel StartLoggedIn(string name)
        {
            // The panel opens the login form as it loads, so LogIn can fill that form straight
            // away.
            MyPanel panel = Ui.Get<MyPanel>(Ui.StartOutlook(), "_customPanel");
            Ui.LogIn(name + "@ralvinia.example", name);
            return panel;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void LoggingInFromThePanelLoadsGroupsProfileAndMessages(bool showLoginButton)
        {
            Ui.Run(url =>
            {
                MyPanel panel = Ui.Get<MyPanel>(Ui.StartOutlook(), "_customPanel");
                // In this case the form that opened on load is closed, and the panel's login
                // button must open it again.
                if (showLoginButton)
                {
                    Ui.Open<STPanel_frmLogin>().Close();
                    Ui.Get<Button>(panel, "btnShowLogin").PerformClick();
                }
                Ui.LogIn("alice@ralvinia.example", "wrong");
                Assert.Equal(new[] { "Invalid email or password" }, Ui.Messages);
                Assert.False(Connect.loginsuccess);
                // After a refused login the panel stays on its default view.
                Assert.True(panel.panel_Default.Visible);
                Ui.LogIn("alice@ralvinia.example", "alice");
                Assert.Null(Ui.Open<STPanel_frmLogin>());
                Assert.Equal(new[] { "My Company", "Sales", "Engineering" }, Ui.Get<ComboBox>(panel, "cmbSTGrpNames").Items.Cast<string>());
                Assert.Equal("Alice Moreau", Text(panel, "lblPName"));
                Assert.Equal("Quarterly review on Friday at 10", Text(panel, "txtMsg1"));
                Assert.Equal("danno", Text(panel, "lblName2"));
                // A successful login loads the group list, the user's own profile and the first
                // group's messages in one go, and the default view is hidden.
                Assert.False(panel.panel_Default.Visible);
            });
        }

        [Fact]
        public void AUserWithoutNicknameSetsOneAndTheMessagesLoad()
        {
            Ui.Run(url =>
            {
                MyPanel panel = StartLoggedIn("carol");
                TextBox nick = Ui.Get<TextBox>(panel, "txtNickName");
                Assert.True(Ui.Get<Panel>(panel, "panel_nickName").Visible);
                Assert.False(Ui.Get<TextBox>(panel, "txtSTNewMsg").Enabled);
                Assert.Equal("", Text(panel, "txtMsg1"));
                // Ui.Call invokes the panel's private handler directly; pressing Enter on an empty
                // nickname is refused with a message before anything is sent.
                Ui.Call(panel, "txtNickName_KeyDown", nick, new KeyEventArgs(Keys.Return));
                Assert.Equal(new[] { "NickName cannot be empty" }, Ui.Messages);
                // The server refuses a blank nickname, and the panel says why.
                nick.Text = " ";
                Ui.Get<Button>(panel, "btnSubmitnickName").PerformClick();
                // The panel prefixes its own text to the reason returned by the server.
                Assert.Equal("Setting nick name failed...  Nickname cannot be empty", Ui.Messages.Last());
                Assert.True(Ui.Get<Panel>(panel, "panel_nickName").Visible);
                nick.Text = "Caz";
                Ui.Get<Button>(panel, "btnSubmitnickName").PerformClick();
                // Once a nickname is accepted, the nickname panel hides, the message box unlocks
                // and the messages load.
                Assert.False(Ui.Get<Panel>(panel, "panel_nickName").Visible);
                Assert.True(Ui.Get<TextBox>(panel, "txtSTNewMsg").Enabled);
                Assert.Equal("Quarterly review on Friday at 10", Text(panel, "txtMsg1"));
                string sid = SignIn(url, "dan");
                // Another user's session reads the profile back, which shows the nickname reached
                // the server and not just the panel.
                Assert.Contains("\"nickName\":\"Caz\"", Ui.Post(url, "/cit/platform/outlookprofile.htm?userId=u3&isJson=true", sid));
                // There are only two dialogs: the empty-nickname warning and the server's refusal.
                Assert.Equal(2, Ui.Messages.Count);
            });
        }

        [Fact]
        public void MessagesOfTheGroupShowAndAreRefetchedOnGroupRefreshAndUpdate()
        {
            Ui.Run(url =>
            {
                MyPanel panel = StartLoggedIn("alice");
                // The first group holds three messages, so labels 4 and 5 stay empty.
                Assert.Equal(new[] { "alice", "danno", "bob", "", "" }, new[] { 1, 2, 3, 4, 5 }.Select(n => Text(panel, "lblName" + n)));
                Assert.Equal("The coffee machine on floor 2 works again", Text(panel, "txtMsg2"));
                Assert.Equal("2026-12-12 09:15", Text(panel, "lblDateTime3"));
                // Changing the selected group reloads the slots with that group's messages; index
                // 1 is the group that the posts below target as 7.
                Ui.Get<ComboBox>(panel, "cmbSTGrpNames").SelectedIndex = 1;
                Assert.Equal(new[] { "I can run it on Tuesday", "Contoso wants a demo next week", "" }, new[] { 1, 2, 3 }.Select(n => Text(panel, "txtMsg" + n)));
                string bob = SignIn(url, "bob");
                Say(url, bob, 7, "Demo moved to Wednesday");
                // Refresh fetches again at once, so a message posted elsewhere becomes slot 1.
                Ui.Get<Button>(panel, "btnRefresh").PerformClick();
                Assert.Equal("Demo moved to Wednesday", Text(panel, "txtMsg1"));
                Say(url, bob, 7, "Room 4 is booked");
                Timer update = Ui.Get<Timer>(panel, "timer_STUpdate");
                Assert.True(update.Enabled);
                // The polling timer is already running after login; shortening it lets the next
                // fetch land within WaitFor.
                update.Interval = 100;
                Assert.True(Ui.WaitFor(() => Text(panel, "txtMsg1") == "Room 4 is booked"));
                // The message that was newest moves down to slot 2.
                Assert.Equal("Demo moved to Wednesday", Text(panel, "txtMsg2"));
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void PostingAMessageCountsCharactersSendsAndListsIt()
        {
            Ui.Run(url =>
            {
                MyPanel panel = StartLoggedIn("alice");
                Ui.Get<ComboBox>(panel, "cmbSTGrpNames").SelectedIndex = 2;
                TextBox box = Ui.Get<TextBox>(panel, "txtSTNewMsg");
                Ui.Call(panel, "txtSTNewMsg_KeyDown", box, new KeyEventArgs(Keys.Return));
                Assert.Equal(new[] { "Please enter the message before sending" }, Ui.Messages);
                box.Text = "Build \"42\" is green";
                // A 19-character text gives 121, which is 140 minus 19, so the label counts
                // characters left.
                Assert.Equal("121", Text(panel, "lblCharCount"));
                Ui.Get<Button>(panel, "btnSend").PerformClick();
                // Sending clears the box and lists the new message at the top with the sender's
                // name.
                Assert.Equal("", box.Text);
                Assert.Equal("Build \"42\" is green", Text(panel, "txtMsg1"));
                Assert.Equal("alice", Text(panel, "lblName1"));
                // Another user's fetch returns the text with its quotes JSON-escaped, so the
                // quotes were stored as part of the message.
                Assert.Contains("Build \\\"42\\\" is green", Ui.Post(url, "/cit/smalltalk/fetchmessageslistview.htm?En8kVr5QsY2wMa7PxT1bLc4GhD9jFu6Z&start=0&limit=10&isJson=true", SignIn(url, "dan")));
                // Ampersand, plus and percent would break a form-encoded body unless escaped; the
                // text arrives unchanged.
                box.Text = "R&D: 1+1 = 100% done";
                Ui.Get<Button>(panel, "btnSend").PerformClick();
                Assert.Equal("R&D: 1+1 = 100% done", Text(panel, "txtMsg1"));
                // Only the empty-message warning was shown; successful sends raise no dialog.
                Assert.Single(Ui.Messages);
            });
        }

        [Fact]
        public void SearchingPeopleListsMatchesAndChoosingOneShowsTheProfile()
        {
            Ui.Run(url =>
            {
                MyPanel panel = StartLoggedIn("alice");
                TextBox search = Ui.Get<TextBox>(panel, "txtSearch");
                ListBox list = Ui.Get<ListBox>(panel, "lstSearchResult");
                search.Text = "";
                Ui.Get<Button>(panel, "btnSearch").PerformClick();
                Assert.Equal(new[] { "Please enter the text to search" }, Ui.Messages);
                // Typing alone runs the search, and a single capital letter matches all four
                // seeded names, so matching ignores case.
                search.Text = "O";
                Assert.True(list.Visible);
                Assert.Equal(new[] { "Alice Moreau", "Bob Stone", "Carol Diaz", "Dan Okafor" }, list.Items.Cast<string>());
                list.SelectedIndex = 3;
                // Enter on the fourth match shows that person's profile, copies the name into the
                // search box and hides the list.
                Ui.Call(panel, "lstSearchResult_KeyDown", list, new KeyEventArgs(Keys.Return));
                Assert.Equal("Dan Okafor", Text(panel, "lblPName"));
                Assert.Equal("dan@ralvinia.example", Text(panel, "lblemailId"));
                Assert.Equal("Dan Okafor", search.Text);
                Assert.False(list.Visible);
                search.Text = "stone";
                Rectangle first = list.GetItemRectangle(0);
                // The mouse-down lands a couple of pixels inside the first item, so the handler
                // picks the item from the click position; the lowercase query still finds the
                // capitalized name.
                Ui.Call(panel, "lstSearchResult_MouseDown", list, new MouseEventArgs(MouseButtons.Left, 1, first.X + 2, first.Y + 2, 0));
                Assert.Equal("Bob Stone", Text(panel, "lblPName"));
                // Changing the profile leaves the message slots as they were.
                Assert.Equal("Quarterly review on Friday at 10", Text(panel, "txtMsg1"));
            });
        }

        [Fact]
        public void ClickingAnAuthorsNameShowsThatAuthorsProfile()
        {
            Ui.Run(url =>
            {
                MyPanel panel = StartLoggedIn("alice");
                // Labels have no PerformClick, so the protected OnClick is invoked to raise Click.
                Ui.Call(Ui.Get<Label>(panel, "lblName2"), "OnClick", EventArgs.Empty);
                Assert.Equal("Dan Okafor", Text(panel, "lblPName"));
                Assert.Equal("QA", Text(panel, "lblPExperties"));
                Assert.Equal("x204", Text(panel, "lblPExtension"));
                // Each author label shows the profile of the author of its own slot.
                Ui.Call(Ui.Get<Label>(panel, "lblName3"), "OnClick", EventArgs.Empty);
                Assert.Equal("Bob Stone", Text(panel, "lblPName"));
                Assert.Equal("Mobile Number", Text(panel, "lblPMobile"));
                // Slot 4 is empty in this group, and clicking its label leaves the last profile in
                // place.
                Ui.Call(Ui.Get<Label>(panel, "lblName4"), "OnClick", EventArgs.Empty);
                Assert.Equal("Bob Stone", Text(panel, "lblPName"));
                Assert.Equal("Quarterly review on Friday at 10", Text(panel, "txtMsg1"));
            });
        }

        [Fact]
        public void SelectingAMailShowsTheSendersProfileWithTheUidCachedTheSecondTime()
        {
            Ui.Run(url =>
            {
                Connect addIn = Ui.StartOutlook();
                MyPanel panel = Ui.Get<MyPanel>(addIn, "_customPanel");
                // Shortening the add-in's timer lets the panel react to a selected mail within the
                // WaitFor window.
                Ui.Get<System.Timers.Timer>(addIn, "myTimer").Interval = 200;
                Ui.LogIn("alice@ralvinia.example", "alice");
                Ui.SelectMail("bob@ralvinia.example", "alice@ralvinia.example", "", "Demo", "<p>Tuesday?</p>");
                Assert.True(Ui.WaitFor(() => Text(panel, "lblPName") == "Bob Stone"));
                Ui.SelectMail("dan@ralvinia.example", "alice@ralvinia.example", "", "QA", "<p>Done</p>");
                Assert.True(Ui.WaitFor(() => Text(panel, "lblPName") == "Dan Okafor"));
                // Uids are cached by email address.
                Assert.Equal("u2", Ui.Get<System.Collections.Hashtable>(panel, "HT")["bob@ralvinia.example"]);
                Ui.SelectMail("bob@ralvinia.example", "alice@ralvinia.example", "", "Re: Demo", "<p>Yes</p>");
                Assert.True(Ui.WaitFor(() => Text(panel, "lblPName") == "Bob Stone"));
                // The three entries are the user's own address, cached at login, and the two
                // senders; selecting the first sender again adds nothing.
                Assert.Equal(3, Ui.Get<System.Collections.Hashtable>(panel, "HT").Count);
            });
        }

        [Theory]
        [InlineData("btnLogout")]
        [InlineData("lnkLogout")]
        public void LoggingOutEndsTheSessionClearsTheLoginAndShowsTheDefaultView(string control)
        {
            Ui.Run(url =>
            {
                MyPanel panel = StartLoggedIn("alice");
                string sid = (string)Registry.GetValue(Ui.Key, "sessionid", "");
                // LinkLabel has no PerformClick, so the link case raises OnLinkClicked with the
                // label's first link.
                Action click = control == "btnLogout" ? (Action)Ui.Get<Button>(panel, control).PerformClick
                    : () => Ui.Call(Ui.Get<LinkLabel>(panel, control), "OnLinkClicked", new LinkLabelLinkClickedEventArgs(Ui.Get<LinkLabel>(panel, control).Links[0]));
                click();
                Assert.Equal(new[] { "You are logged out successfully" }, Ui.Messages);
                // The old session id is now refused by the server, so logging out also ends the
                // server session.
                Assert.Contains("\"isSuccess\":false", Ui.Post(url, "/cit/platform/mygroups.htm", sid));
                // Login, password and session id are emptied and LoginStatus is set to "0", not
                // deleted.
                Assert.Equal(new[] { "", "", "", "0" }, new[] { "Login", "Password", "sessionid", "LoginStatus" }.Select(n => Registry.GetValue(Ui.Key, n, null)));
                Assert.False(Connect.loginsuccess);
                Assert.True(panel.panel_Default.Visible);
                // The polling timer stops, so no fetch runs without a session.
                Assert.False(Ui.Get<Timer>(panel, "timer_STUpdate").Enabled);
                // A second logout finds no login and only says so.
                click();
                Assert.Equal("You are not logged in", Ui.Messages.Last());
            });
        }

        [Fact]
        public void ProxyLinkOpensOneSettingsFormAndRegisterAndPrivacyLinksGoToTheBrowser()
        {
            Ui.Run(url =>
            {
                // A script named IExplore is put first on PATH, so any browser the links start
                // appends its arguments to a log file; chmod and the sh line assume a Unix-like
                // system.
                string dir = Path.Combine(Path.GetTempPath(), "iexplore-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                string log = Path.Combine(dir, "opened.txt");
                File.WriteAllText(Path.Combine(dir, "IExplore"), "#!/bin/sh\necho \"$@\" >> '" + log + "'\n");
                System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(dir, "IExplore")).WaitForExit();
                string path = Environment.GetEnvironmentVariable("PATH");
                Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
                try
                {
                    MyPanel panel = Ui.Get<MyPanel>(Ui.StartOutlook(), "_customPanel");
                    // The login form that opened on load is closed, so that only forms opened by
                    // the links remain.
                    Ui.Open<STPanel_frmLogin>().Close();
                    Action<string> click = name => Ui.Call(Ui.Get<LinkLabel>(panel, name), "OnLinkClicked", new LinkLabelLinkClickedEventArgs(Ui.Get<LinkLabel>(panel, name).Links[0]));
                    click("lnkProxySettings");
                    Assert.Single(Application.OpenForms.OfType<frmProxySettings>());
                    // While the settings form is open its link is disabled, which is why a second
                    // click cannot open another form.
                    Assert.False(Ui.Get<LinkLabel>(panel, "lnkProxySettings").Enabled);
                    Ui.Open<frmProxySettings>().Close();
                    Assert.True(Ui.Get<LinkLabel>(panel, "lnkProxySettings").Enabled);
                    click("lnkRegister");
                    // Starting the browser happens out of process, so the test waits for one
                    // logged line per click.
                    Assert.True(Ui.WaitFor(() => File.Exists(log) && File.ReadAllLines(log).Length == 1));
                    click("lnkPrivacyPolicy");
                    Assert.True(Ui.WaitFor(() => File.ReadAllLines(log).Length == 2));
                    Assert.Equal(new[] { "https://www.chatportal.example", "https://www.chatportal.example/cit/privacy_policy.jsp" }, File.ReadAllLines(log));
                }
                finally
                {
                    // PATH and the script folder are restored even if an assertion fails, so later
                    // tests start the real lookup.
                    Environment.SetEnvironmentVariable("PATH", path);
                    Directory.Delete(dir, true);
                }
            });
        }

        [Fact]
        public void ClosingOutlookWhileLoggedInLogsTheSessionOut()
        {
            Ui.Run(url =>
            {
                Connect addIn = Ui.StartOutlook();
                Ui.LogIn("alice@ralvinia.example", "alice");
                string sid = (string)Registry.GetValue(Ui.Key, "sessionid", "");
                Assert.Contains("\"isSuccess\":true", Ui.Post(url, "/cit/platform/mygroups.htm", sid));
                Array custom = new object[0];
                // The host calls shutdown before disconnection, and the test keeps that order.
                addIn.OnBeginShutdown(ref custom);
                addIn.OnDisconnection(Extensibility.ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
                // The session was still valid before shutdown and is refused afterwards, so
                // closing Outlook logged it out.
                Assert.Contains("\"isSuccess\":false", Ui.Post(url, "/cit/platform/mygroups.htm", sid));
                // On disconnection the panel is detached from any form.
                Assert.Null(Ui.Get<MyPanel>(addIn, "_customPanel").FindForm());
            });
        }

        [Fact]
        public void MoreHidesTheMessagesAndBackShowsThemAgain()
        {
            Ui.Run(url =>
            {
                MyPanel panel = StartLoggedIn("alice");
                Panel list = Ui.Get<Panel>(panel, "panelSmallTalk");
                // The bounds are kept so they can be compared after Back, which must restore both
                // visibility and layout.
                Rectangle before = list.Bounds;
                Ui.Get<Button>(panel, "btnST_MoreMsgs").PerformClick();
                Assert.False(list.Visible);
                Ui.Get<Button>(panel, "btnBack").PerformClick();
                Assert.True(list.Visible);
                Assert.Equal(before, list.Bounds);
                Assert.Equal("Quarterly review on Friday at 10", Text(panel, "txtMsg1"));
            });
        }

        [Fact]
        public void TheMessageParserFillsTenSlotsNewestFirstAndClearsThemOnAFailedAnswer()
        {
            Ui.Run(url =>
            {
                // Twelve messages go to group 8, the third entry in the group list: ten builds,
                // one tagged link, then one more build.
                string dan = SignIn(url, "dan"), carol = SignIn(url, "carol");
                for (int n = 1; n <= 10; n++)
                {
                    Say(url, dan, 8, "Build " + n);
                }
                Say(url, carol, 8, "Ship it <a href=\"/cit/smalltalk/search.htm?searchText=tag:news&start=0&limit=10\">#news</a>");
                Say(url, dan, 8, "Build 11");
                MyPanel panel = StartLoggedIn("alice");
                Ui.Get<ComboBox>(panel, "cmbSTGrpNames").SelectedIndex = 2;
                string[] slots = Enumerable.Range(1, 10).Select(n => "txtMsg" + n).ToArray();
                // Only ten slots exist, so builds 1 and 2 drop out: slot 1 is Build 11, slot 2 the
                // tagged post, and slots 3 to 10 are Builds 10 down to 3. The link markup becomes
                // plain text, shown as "news #news".
                Assert.Equal(new[] { "Build 11", "Ship it news #news" }.Concat(Enumerable.Range(3, 8).Select(n => "Build " + (13 - n))), slots.Select(c => Text(panel, c)));
                // An author with a nickname is listed under it, and one without is listed under
                // the full name.
                Assert.Equal(new[] { "danno", "Carol Diaz", "danno" }, new[] { 1, 2, 10 }.Select(n => Text(panel, "lblName" + n)));
                // The hidden uid labels hold each author's uid, which the name labels use when
                // clicked.
                Assert.Equal(new[] { "u4", "u3", "u4" }, new[] { 1, 2, 10 }.Select(n => Text(panel, "lblUID" + n)));
                // Each slot sits lower than the next, so slot 1, the newest, is at the bottom.
                Assert.True(Enumerable.Range(1, 9).All(n => Ui.Get<TextBox>(panel, "txtMsg" + n).Top > Ui.Get<TextBox>(panel, "txtMsg" + (n + 1)).Top));
                // A group the server does not know makes the fetch fail.
                panel.ST_FetchMsgs(url + "/cit/smalltalk/fetchmessageslistview.htm?NoSuchGroup&start=0&limit=10&isJson=true");
                Assert.Equal(new[] { "Unable to retrive Messages" }, Ui.Messages);
                // A failed fetch empties every text slot along with the name, uid and time labels.
                Assert.All(slots.Concat(new[] { "lblName1", "lblUID1", "lblDateTime1" }), c => Assert.Equal("", Text(panel, c)));
            });
        }

        [Fact]
        public void ShowProfileUsesACachedUidAndCachesOnlyUidsTheServerFound()
        {
            Ui.Run(url =>
            {
                MyPanel panel = StartLoggedIn("alice");
                System.Collections.Hashtable cache = Ui.Get<System.Collections.Hashtable>(panel, "HT");
                // Logging in caches the user's own address.
                Assert.Equal("u1", cache["alice@ralvinia.example"]);
                cache["boss@partner.example"] = "u4";
                // A cached uid is used without a lookup: this address is unknown to the server,
                // yet the cached uid's profile appears.
                Ui.Call(panel, "ST_ShowProfile", "boss@partner.example");
                Assert.Equal("Dan Okafor", Text(panel, "lblPName"));
                cache["bob@ralvinia.example"] = "0";
                // With a cached "0" the sender's profile is still shown, and the entry stays "0".
                Ui.Call(panel, "ST_ShowProfile", "bob@ralvinia.example");
                Assert.Equal("Bob Stone", Text(panel, "lblPName"));
                Assert.Equal("0", cache["bob@ralvinia.example"]);
                // An address the server cannot find leaves the shown profile unchanged and adds
                // nothing to the cache.
                Ui.Call(panel, "ST_ShowProfile", "nobody@partner.example");
                Assert.Equal("Bob Stone", Text(panel, "lblPName"));
                Assert.False(cache.ContainsKey("nobody@partner.example"));
            });
        }

        [Fact]
        public void AnExpiredSessionReopensTheLoginFormAndLoggingInAgainReloadsThePanel()
        {
            Ui.Run(url =>
            {
                MyPanel panel = StartLoggedIn("alice");
                string sid = (string)Registry.GetValue(Ui.Key, "sessionid", "");
                // Polling with a live session opens no login form.
                panel.ST_UpdateMsgs();
                Assert.Null(Ui.Open<STPanel_frmLogin>());
                // Logging out on the server ends the panel's session behind its back, and another
                // user then posts something new to the first group.
                Ui.Post(url, "/cit/j_acegi_logout", sid);
                Say(url, SignIn(url, "bob"), 0, "Anyone there?");
                panel.ST_UpdateMsgs();
                // The failed poll reopens the login form and keeps the old messages on screen.
                Assert.NotNull(Ui.Open<STPanel_frmLogin>());
                Assert.Equal("Quarterly review on Friday at 10", Text(panel, "txtMsg1"));
                // Polling waits for the login: later ticks open no second login form.
                Timer update = Ui.Get<Timer>(panel, "timer_STUpdate");
                update.Interval = 100;
                Ui.WaitFor(() => false, 500);
                Assert.Single(Application.OpenForms.OfType<STPanel_frmLogin>(), f => !f.IsDisposed);
                Ui.LogIn("alice@ralvinia.example", "alice");
                Assert.True(update.Enabled);
                // Logging in again stores a new session, restarts polling and refetches the
                // messages and profile without any dialog.
                Assert.NotEqual(sid, Registry.GetValue(Ui.Key, "sessionid", ""));
                Assert.Equal("Anyone there?", Text(panel, "txtMsg1"));
                Assert.Equal("Alice Moreau", Text(panel, "lblPName"));
                Assert.Empty(Ui.Messages);
            });
        }
    }
}
