// Stand-in for Outlook as the add-in's host: loads a mailbox file into the in-memory Outlook
// session, opens an explorer window (the add-ins' toolbar and the inbox list) and loads the
// add-in registered by its ProgId through IDTExtensibility2, as Outlook does at start and close.
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Extensibility;
using Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
    static class Program
    {
        const string AddInProgId = "OutlookGui.Connect";

        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: outlook.exe <mailbox.xml>");
                return 2;
            }
            Outlook.Application outlook = new Outlook.Application();
            LoadMailbox(outlook.GetNamespace("MAPI"), args[0]);
            Application.Run(new ExplorerWindow(outlook, AddInProgId));
            return 0;
        }

        static void LoadMailbox(Outlook.NameSpace session, string file)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            Outlook.Items inbox = session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox).Items;
            foreach (XmlElement e in doc.SelectNodes("/mailbox/mail"))
            {
                Outlook.MailItem mail = (Outlook.MailItem)inbox.Add(Outlook.OlItemType.olMailItem);
                mail.SenderEmailAddress = e.GetAttribute("from");
                mail.To = e.GetAttribute("to");
                mail.CC = e.GetAttribute("cc");
                mail.Subject = e.GetAttribute("subject");
                mail.HTMLBody = e.InnerText.Trim();
            }
            Outlook.Items contacts = session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderContacts).Items;
            foreach (XmlElement e in doc.SelectNodes("/mailbox/contact"))
            {
                Outlook.ContactItem contact = (Outlook.ContactItem)contacts.Add(Outlook.OlItemType.olContactItem);
                contact.FirstName = e.GetAttribute("firstName");
                contact.LastName = e.GetAttribute("lastName");
                contact.Email1Address = e.HasAttribute("email") ? e.GetAttribute("email") : null;
            }
        }

        /// <summary>Creates the add-in registered under a ProgId, as COM does for Outlook.</summary>
        public static object CreateAddIn(string progId)
        {
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                try
                {
                    Assembly.LoadFrom(file);
                }
                catch (Exception)
                {
                }
            }
            return Microsoft.VisualBasic.Interaction.CreateObject(progId, "");
        }
    }

    class ExplorerWindow : Form
    {
        readonly Outlook.Application outlook;
        readonly string progId;
        readonly Outlook.Explorer explorer;
        readonly ToolStrip toolbar = new ToolStrip();
        readonly ListView inbox = new ListView();
        IDTExtensibility2 addIn;

        public ExplorerWindow(Outlook.Application outlook, string progId)
        {
            this.outlook = outlook;
            this.progId = progId;
            explorer = outlook.ActiveExplorer();
            Text = "Inbox - Outlook";
            StartPosition = FormStartPosition.Manual;
            Location = new System.Drawing.Point(0, 0);
            Size = new System.Drawing.Size(760, 520);

            inbox.View = View.Details;
            inbox.FullRowSelect = true;
            inbox.HideSelection = false;
            inbox.Dock = DockStyle.Fill;
            inbox.Columns.Add("From", 220);
            inbox.Columns.Add("Subject", 480);
            // The list is filled only once, here, so mail added to the inbox later never appears.
            // Outlook's explorer shows such items.
            foreach (Outlook.MailItem mail in outlook.GetNamespace("MAPI").GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox).Items)
            {
                ListViewItem item = new ListViewItem(new string[] { mail.SenderEmailAddress, mail.Subject });
                item.Tag = mail;
                inbox.Items.Add(item);
            }
            inbox.SelectedIndexChanged += delegate
            {
                explorer.ClearSelection();
                foreach (ListViewItem item in inbox.SelectedItems)
                {
                    explorer.AddToSelection(item.Tag);
                }
            };
            Controls.Add(inbox);
            Controls.Add(toolbar);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Array custom = new object[0];
            addIn = (IDTExtensibility2)Program.CreateAddIn(progId);
            // The add-in object itself is passed as AddInInst. Outlook instead passes the COMAddIn
            // object that represents the add-in.
            addIn.OnConnection(outlook, ext_ConnectMode.ext_cm_Startup, addIn, ref custom);
            addIn.OnStartupComplete(ref custom);
            foreach (CommandBar bar in explorer.CommandBars)
            {
                toolbar.Items.Add(new ToolStripSeparator());
                foreach (CommandBarButton button in bar.Controls)
                {
                    CommandBarButton clicked = button;
                    toolbar.Items.Add(button.Caption, null, delegate { clicked.Execute(); });
                }
            }
            Console.WriteLine("Outlook host: add-in " + progId + " loaded");
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Array custom = new object[0];
            addIn.OnBeginShutdown(ref custom);
            addIn.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
            Console.WriteLine("Outlook host: add-in " + progId + " disconnected");
            base.OnFormClosed(e);
        }
    }
}
