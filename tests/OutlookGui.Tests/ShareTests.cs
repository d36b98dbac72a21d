/*
 * UI tests that drive the share form and its contact picker inside Ui.Run. A test logs in, either
 * through the toolbar or through a bare login form, and selects a mail with Ui.SelectMail. It then
 * opens frmShare, reads or fills its controls by name through Ui.Get, and clicks Send. Each post
 * then shows up as a topic in Ui.Server.Topics, and anything shown to the user lands in
 * Ui.Messages. OpenShare has to come after SelectMail, because the form reads the selected mail
 * when it is shown and disposes itself when no mail is selected.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookGui.Tests
{
    public class ShareTests
    {
        /// <summary>
        /// The message expected in Ui.Messages after each successful post; the toolbar tests reuse
        /// it.
        /// </summary>
        internal const string Posted = "Email has been posted to RalviNia.";

        internal static CommandBarButton ToolbarButton(string caption)
        {
            // Takes the last command bar of the active explorer, which is where the add-in's
            // toolbar is expected to be once Outlook has started.
            CommandBar bar = new Outlook.Application().ActiveExplorer().CommandBars.Cast<CommandBar>().Last();
            // Single throws when no button, or more than one, has the caption, and the cast throws
            // if any control on the bar is not a button.
            return bar.Controls.Cast<CommandBarButton>().Single(b => b.Caption == caption);
        }

        /// <summary>Logs alice in through a login form of her own, without the add-in.</summary>
        static void LogIn()
        {
            // The login form is shown first so that Ui.LogIn has a form to fill; the assert
            // confirms the login took before any share form is opened.
            new OutlookPanel.STPanel_frmLogin().Show();
            Ui.LogIn("alice@ralvinia.example", "alice");
            Assert.True(Connect.loginsuccess);
        }

        static frmShare OpenShare()
        {
            // Showing the form is what makes it read the selected mail: in these tests it fills
            // its fields, asks for a login when logged out, or disposes itself when nothing is
            // selected.
            frmShare form = new frmShare();
            form.Show();
            return form;
        }

        /// <summary>Fills To (and Subject) and clicks Send, as a user does.</summary>
        static void Send(frmShare form, string to, string subject = "Status")
        {
            // txtTo is public; Subject and the Send button are reached by their control names, and
            // PerformClick raises the same Click event that a user's click would.
            form.txtTo.Text = to;
            Ui.Get<TextBox>(form, "txtSubject").Text = subject;
            Ui.Get<ToolStripButton>(form, "toolStripbtnSend").PerformClick();
        }

        [DllImport("libX11")]
        static extern int XSetInputFocus(IntPtr display, IntPtr window, int revertTo, IntPtr time);

        /// <summary>
        /// Makes the form the active one, as a user's click does. Mono asks the window manager for
        /// the active window and, with none (bare Xvfb), takes the window holding the X input focus.
        /// </summary>
        static void Activate(Form form)
        {
            // Reads the private static display connection of the X11 backend by reflection;
            // outside that backend GetType returns null and the next line throws.
            Type x11 = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            IntPtr display = (IntPtr)x11.GetField("DisplayHandle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            form.Activate();
            // Points the X input focus at the form's window; 2 is Xlib's RevertToParent and a zero
            // time means CurrentTime.
            XSetInputFocus(display, form.Handle, 2, IntPtr.Zero);
            // Stops the test here if the form still is not the active one.
            Assert.Same(form, Form.ActiveForm);
        }

        static RalviniaServer.Topic LastTopic()
        {
            // The tests treat the last topic as the one the latest Send posted.
            return Ui.Server.Topics.Last();
        }

        static string[] Targets(RalviniaServer.Topic topic)
        {
            // Renders each target as scope/type so that a test can compare targets in order; in
            // these fixtures the group with ID 7 gives "7/5" and the one with ID 0 gives "0/3".
            return topic.Targets.Select(t => t.TargetScope + "/" + t.Type).ToArray();
        }

        [Fact]
        public void ShareFromTheToolbarPostsTheSelectedEmailToAddressesAndGroups()
        {
            Ui.Run(url =>
            {
                Ui.StartOutlook();
                Ui.LogIn("alice@ralvinia.example", "alice");
                // The three addresses become the share form's To, joined in order with "; ". The
                // body is a full HTML document with curly quotes and a dash that Send later
                // rewrites.
                Ui.SelectMail("carol@ralvinia.example", "alice@ralvinia.example", "dan@ralvinia.example", "Q3 numbers",
                    "<html><head><title>x</title></head><body><p class=\"note\">Revenue is <b>up</b> 12% – “good”.</p>\r\n</body></html>");

                // Execute runs the button's click handler as the host would, and the share form it
                // opens is then found with Ui.Open.
                ToolbarButton("Share").Execute();
                frmShare form = Ui.Open<frmShare>();
                Assert.NotNull(form);
                Assert.Equal("carol@ralvinia.example; alice@ralvinia.example; dan@ralvinia.example", form.txtTo.Text);
                Assert.Equal("Q3 numbers", Ui.Get<TextBox>(form, "txtSubject").Text);
                Design.Editor editor = Ui.Get<Design.Editor>(form, "RTBEditor");
                // Only the body's inner HTML reaches the editor: the head and title are dropped,
                // while the curly characters and the line end are kept.
                Assert.Equal("<p class=\"note\">Revenue is <b>up</b> 12% – “good”.</p>\r\n", editor.Document.Body.InnerHtml);
                Assert.Equal("", Ui.Get<TextBox>(form, "txtTags").Text);
                // Names and IDs sit in two parallel lists, so the ID at an index belongs to the
                // name at the same index: Sales is 7 and Engineering is 8.
                Assert.Equal(new[] { "My Company", "Sales", "Engineering" }, Ui.Get<ListBox>(form, "lstGrpNames").Items.Cast<string>());
                Assert.Equal(new[] { "0", "7", "8" }, Ui.Get<ListBox>(form, "lstGrpIDs").Items.Cast<string>());

                editor.BodyHtml += "<p>Shared by Alice</p>";
                Ui.Get<TextBox>(form, "txtTags").Text = "q3 finance";
                // To mixes one address with two group names. The address goes to Emails, and the
                // groups become targets in the order they were typed: Sales (7/5) before My
                // Company (0/3).
                Send(form, "bob@ralvinia.example; Sales; My Company", "Q3 numbers");

                RalviniaServer.Topic topic = Ui.Server.Topics.Single();
                Assert.Equal("alice@ralvinia.example", topic.UserEmail);
                Assert.Equal("Q3 numbers", topic.Title);
                // Send keeps quotes, rewrites curly quotes and dashes and drops line ends.
                Assert.Equal("<p class=\"note\">Revenue is <b>up</b> 12% - &quot;good&quot;.</p><p>Shared by Alice</p>", topic.Descr);
                Assert.Equal(new[] { "bob@ralvinia.example" }, topic.Emails);
                Assert.Equal(new[] { "7/5", "0/3" }, Targets(topic));
                Assert.Equal("q3 finance", topic.TagText);
                // A successful post reports the message, disposes the form and leaves the user
                // logged in.
                Assert.Contains(Posted, Ui.Messages);
                Assert.True(form.IsDisposed);
                Assert.True(Connect.loginsuccess);
            });
        }

        [Fact]
        public void ContactPickerOkWritesThePicksBackToToAndCancelLeavesTo()
        {
            Ui.Run(url =>
            {
                LogIn();
                Ui.SelectMail("carol@ralvinia.example", "alice@ralvinia.example", "", "Hello", "<p>hi</p>");
                frmShare form = OpenShare();

                // Activate runs before every btnTo click so that the share form is Form.ActiveForm
                // at that moment, as it would be after a user's click.
                Func<frmToContacts4Share> openPicker = () =>
                {
                    Activate(form);
                    Ui.Get<Button>(form, "btnTo").PerformClick();
                    return Ui.Open<frmToContacts4Share>();
                };
                frmToContacts4Share picker = openPicker();
                ListBox contacts = Ui.Get<ListBox>(picker, "lstContacts");
                // Only contacts with a first name and an email are listed.
                Assert.Equal(new[] { "Bob Stone : bob@ralvinia.example", "Erin Walsh : erin@partner.example" }, contacts.Items.Cast<string>());
                Assert.Equal(new[] { "My Company", "Sales", "Engineering" }, picker.lstGrpNames.Items.Cast<string>());
                TextBox selection = Ui.Get<TextBox>(picker, "txtSelConTo");
                // The picker starts from the share form's To; the empty third address given to
                // SelectMail adds nothing to it.
                Assert.Equal("carol@ralvinia.example; alice@ralvinia.example", selection.Text);

                // Trace: double-clicking the second contact adds its address, and the To button
                // adds the first contact's address. Double-clicking group 1 adds Sales, and OK
                // appends all three after the existing To. A listed "Name : email" entry
                // contributes only its address.
                contacts.SelectedIndex = 1;
                Ui.Call(picker, "lstContacts_DoubleClick", contacts, EventArgs.Empty);
                contacts.SelectedIndex = 0;
                Ui.Get<Button>(picker, "btnTo").PerformClick();
                picker.lstGrpNames.SelectedIndex = 1;
                Ui.Call(picker, "lstGrpNames_DoubleClick", picker.lstGrpNames, EventArgs.Empty);
                Ui.Get<Button>(picker, "btnOk").PerformClick();

                string picked = "carol@ralvinia.example; alice@ralvinia.example; erin@partner.example; bob@ralvinia.example; Sales";
                Assert.Equal(picked, form.txtTo.Text);
                Assert.True(picker.IsDisposed);

                // A second opening shows the picks now stored in To; adding Engineering and then
                // pressing Cancel must leave To as it was and still dispose the picker.
                picker = openPicker();
                Assert.Equal(picked, Ui.Get<TextBox>(picker, "txtSelConTo").Text);
                picker.lstGrpNames.SelectedIndex = 2;
                Ui.Call(picker, "lstGrpNames_DoubleClick", picker.lstGrpNames, EventArgs.Empty);
                Ui.Get<Button>(picker, "btnCancel").PerformClick();
                Assert.Equal(picked, form.txtTo.Text);
                Assert.True(picker.IsDisposed);
            });
        }

        [Fact]
        public void SendSplitsToIntoAddressesAndKnownGroupsAndPostsThemAsJsonLists()
        {
            Ui.Run(url =>
            {
                LogIn();
                Ui.SelectMail("carol@ralvinia.example", "", "", "Hello", "<p>hi</p>");

                // Commas count as semicolons, blanks and empty entries go, unknown names are dropped.
                Send(OpenShare(), " bob@ralvinia.example ,Engineering;; Nobody ; erin@partner.example;My Company;Sales ");
                Assert.Equal(new[] { "bob@ralvinia.example", "erin@partner.example" }, LastTopic().Emails);
                Assert.Equal(new[] { "8/5", "0/3", "7/5" }, Targets(LastTopic()));

                // Group names only: an empty email list; addresses only: an empty target list.
                Send(OpenShare(), "Sales");
                Assert.Empty(LastTopic().Emails);
                Assert.Equal(new[] { "7/5" }, Targets(LastTopic()));
                Send(OpenShare(), "dan@ralvinia.example");
                Assert.Equal(new[] { "dan@ralvinia.example" }, LastTopic().Emails);
                Assert.Empty(LastTopic().Targets);

                // Names that match no group leave both lists empty; the post still goes.
                Send(OpenShare(), "Nobody; Marketing");
                Assert.Empty(LastTopic().Emails);
                Assert.Empty(LastTopic().Targets);
                // Every Send posted a topic, and each produced exactly the one success message
                // with no other message between them.
                Assert.Equal(4, Ui.Server.Topics.Count);
                Assert.Equal(Enumerable.Repeat(Posted, 4), Ui.Messages);
            });
        }

        [Fact]
        public void SendRefusesAnEmptyToOrSubjectAndShareWithoutAnEmailCloses()
        {
            Ui.Run(url =>
            {
                // No login happens before the form opens in this test.
                Ui.SelectMail("carol@ralvinia.example", "", "", "Hello", "<p>hi</p>");
                // Opened logged out, the form asks to log in and fills itself once that is done.
                frmShare form = OpenShare();
                // Logging in at the prompt keeps the form open and fills the subject, the contact
                // addresses used for autocompletion and the user's three groups.
                Ui.LogIn("alice@ralvinia.example", "alice");
                Assert.False(form.IsDisposed);
                Assert.Equal("Hello", Ui.Get<TextBox>(form, "txtSubject").Text);
                Assert.Contains("bob@ralvinia.example", form.txtTo.AutoCompleteCustomSource.Cast<string>());
                Assert.Equal(3, Ui.Get<ListBox>(form, "lstGrpNames").Items.Count);

                // Each refused Send shows one message, posts nothing and leaves the form open; the
                // messages arrive in the order of the calls.
                Send(form, "", "Hello");
                Send(form, "bob@ralvinia.example", "");
                Assert.Equal(new[] { "Please enter the recepient's email address", "Please enter subject" }, Ui.Messages);
                Assert.Empty(Ui.Server.Topics);
                Assert.False(form.IsDisposed);

                // Messages are cleared so that the next assert sees only what opening without a
                // selection reports.
                Ui.Messages.Clear();
                new Outlook.Application().ActiveExplorer().ClearSelection();
                frmShare empty = OpenShare();
                // With no mail selected, the form reports it and disposes itself during OpenShare.
                Assert.Equal(new[] { "Please select an email" }, Ui.Messages);
                Assert.True(empty.IsDisposed);
            });
        }

        [Fact]
        public void ParseDropsQuotedHyperlinkAddressesAndFoldsWhiteSpace()
        {
            Ui.Run(url =>
            {
                // Parse is called on a form that is never shown, so it needs neither a login nor a
                // selected mail; the form is disposed by hand at the end.
                frmShare form = new frmShare();
                // A HYPERLINK field's quoted address goes with the field name.
                Assert.Equal("See  here", form.Parse("See HYPERLINK \"http://a.example/x y\" here"));
                // An unquoted one stays, after the field name and one space.
                Assert.Equal("HYPERLINK www", form.Parse("HYPERLINK www"));
                // Every run of blanks between words becomes one space.
                Assert.Equal("a b c", form.Parse("a b \t  c"));
                // A blank line between two line ends goes; other lines keep their text.
                Assert.Equal("a\r\n\r\nb\r\n c", form.Parse("a\r\n  \r\nb\r\n c"));
                // Empty input gives empty output.
                Assert.Equal("", form.Parse(""));
                form.Dispose();
            });
        }

        [Fact]
        public void SendMailSendsTheBodyAndTheContinueLinkThroughOutlook()
        {
            Ui.Run(url =>
            {
                LogIn();
                Ui.SelectMail("carol@ralvinia.example", "", "", "Hello", "<p>hi</p>");
                frmShare form = OpenShare();
                // The addresses are comma-separated here; the sent mail's To shows them joined
                // with "; ".
                form.txtTo.Text = "bob@ralvinia.example,erin@partner.example";
                form.txtCc.Text = "";
                Ui.Get<TextBox>(form, "txtSubject").Text = "Follow up";

                Outlook.NameSpace mapi = new Outlook.Application().GetNamespace("MAPI");
                // Counts Sent Items before sending so that the assert below can prove exactly one
                // new item arrived.
                int sent = mapi.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderSentMail).Items.Count;
                Assert.True(form.Send_Mail("<p>hi</p>", "http://ralvinia.example/topic/5"));

                Outlook.Items sentItems = mapi.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderSentMail).Items;
                Assert.Equal(sent + 1, sentItems.Count);
                // Outlook collections are 1-based, so index Count is the last item, taken as the
                // mail just sent.
                Outlook.MailItem mail = (Outlook.MailItem)sentItems[sentItems.Count];
                Assert.Equal("Follow up", mail.Subject);
                Assert.Equal("bob@ralvinia.example; erin@partner.example", mail.To);
                // Send_Mail appends, after two newlines, a line whose link points to the URL
                // passed in.
                Assert.EndsWith("\n\nTo continue discussion click <a href=\"http://ralvinia.example/topic/5\">here</ID></a>", mail.HTMLBody);
                // The sent mail must not remain in the Outbox.
                Assert.DoesNotContain(mail, mapi.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderOutbox).Items.Cast<object>());
            });
        }
    }
}
