/*
 * Drives the remaining toolbar buttons after the host starts the add-in. New Message opens an
 * empty form whose Send posts a topic just as the share form does. Export Contacts writes the
 * contacts to a CSV file. Logout with nobody logged in only reports that. Buttons are found by
 * caption with ShareTests.ToolbarButton, and the success message is ShareTests.Posted.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OutlookGui.Tests
{
    public class ToolbarTests
    {
        [Fact]
        public void NewMessageStartsEmptyAndPostsWhatWasTyped()
        {
            Ui.Run(url =>
            {
                Ui.StartOutlook();
                Ui.LogIn("bob@ralvinia.example", "bob");

                ShareTests.ToolbarButton("New Message").Execute();
                frmNewMsg form = Ui.Open<frmNewMsg>();
                Assert.NotNull(form);
                TextBox subject = Ui.Get<TextBox>(form, "txtSubject");
                TextBox tags = Ui.Get<TextBox>(form, "txtTags");
                Design.Editor editor = Ui.Get<Design.Editor>(form, "RTBEditor");
                // Unlike Share, New Message fills nothing from a selected mail.
                Assert.Equal(new[] { "", "", "", "" }, new[] { form.txtTo.Text, subject.Text, tags.Text, editor.Document.Body.InnerHtml });
                // This user belongs to two groups, so the list holds only those two.
                Assert.Equal(new[] { "My Company", "Sales" }, Ui.Get<ListBox>(form, "lstGrpNames").Items.Cast<string>());

                // One address and one group: the address goes to Emails and Sales becomes target
                // 7/5.
                form.txtTo.Text = "carol@ralvinia.example; Sales";
                subject.Text = "Demo on Tuesday";
                tags.Text = "demo";
                editor.BodyHtml = "<p>Room 4, 10am</p>";
                Ui.Get<ToolStripButton>(form, "toolStripbtnSend").PerformClick();

                RalviniaServer.Topic topic = Ui.Server.Topics.Single();
                Assert.Equal("bob@ralvinia.example", topic.UserEmail);
                Assert.Equal("Demo on Tuesday", topic.Title);
                // The body is posted exactly as it was set in the editor.
                Assert.Equal("<p>Room 4, 10am</p>", topic.Descr);
                Assert.Equal("demo", topic.TagText);
                Assert.Equal(new[] { "carol@ralvinia.example" }, topic.Emails);
                Assert.Equal(new[] { "7/5" }, topic.Targets.Select(t => t.TargetScope + "/" + t.Type));
                Assert.Contains(ShareTests.Posted, Ui.Messages);
                Assert.True(form.IsDisposed);
            });
        }

        [Fact]
        public void ExportContactsWritesTheContactsWithAnEmailAsCsv()
        {
            Ui.Run(url =>
            {
                Ui.StartOutlook();
                ShareTests.ToolbarButton("Export Contacts").Execute();
                frmExportContacts form = Ui.Open<frmExportContacts>();
                Assert.NotNull(form);

                string file = Path.GetTempFileName();
                try
                {
                    // Export returns the number of rows written and writes a header, then one
                    // CRLF-ended line per contact with an email. Reception is included here,
                    // although the contact picker leaves it out.
                    Assert.Equal(3, form.Export(file));
                    Assert.Equal("Name,Email\r\nBob Stone,bob@ralvinia.example\r\nErin Walsh,erin@partner.example\r\nReception,reception@partner.example\r\n",
                        File.ReadAllText(file));
                }
                finally
                {
                    // The temporary file is deleted even when an assert fails.
                    File.Delete(file);
                }
            });
        }

        [Fact]
        public void LogoutWhenLoggedOutSaysSo()
        {
            Ui.Run(url =>
            {
                Ui.StartOutlook();
                // Clears messages shown while starting so that only the Logout message is checked.
                Ui.Messages.Clear();
                ShareTests.ToolbarButton("Logout").Execute();
                Assert.Equal(new[] { "You are not logged in" }, Ui.Messages);
            });
        }
    }
}
