// Stand-in for Outlook's object model (Microsoft.Office.Interop.Outlook): an in-memory Outlook
// session with the members the add-in and the Outlook host call. There is no COM here, so every
// Application reaches the one session of this process, as a COM server would.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlDefaultFolders { olFolderDeletedItems = 3, olFolderOutbox = 4, olFolderSentMail = 5, olFolderInbox = 6, olFolderContacts = 10 }

    public enum OlItemType { olMailItem = 0, olContactItem = 2 }

    public delegate void ExplorerEvents_10_SelectionChangeEventHandler();

    public interface _Application
    {
        NameSpace GetNamespace(string Type);
        Explorer ActiveExplorer();
    }

    public class Application : _Application
    {
        static readonly NameSpace session = new NameSpace();
        static readonly Explorer explorer = new Explorer();

        public NameSpace GetNamespace(string Type)
        {
            return session;
        }

        public Explorer ActiveExplorer()
        {
            return explorer;
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class NameSpace
    {
        readonly Dictionary<OlDefaultFolders, MAPIFolder> folders = new Dictionary<OlDefaultFolders, MAPIFolder>();

        public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType)
        {
            lock (folders)
            {
                MAPIFolder folder;
                if (!folders.TryGetValue(FolderType, out folder))
                {
                    folder = new MAPIFolder(this, FolderType);
                    folders[FolderType] = folder;
                }
                return folder;
            }
        }
    }

    public class MAPIFolder
    {
        internal MAPIFolder(NameSpace session, OlDefaultFolders type)
        {
            Session = session;
            // The name comes from the enum, so olFolderSentMail gives "SentMail"; Outlook gives
            // the folder's display name instead, such as "Sent Items".
            Name = type.ToString().Substring("olFolder".Length);
            Items = new Items(this);
        }

        public NameSpace Session { get; private set; }
        public string Name { get; private set; }
        public Items Items { get; private set; }
    }

    /// <summary>The items of a folder; indexes start at 1, as in Outlook.</summary>
    public class Items : IEnumerable
    {
        readonly MAPIFolder parent;
        internal readonly List<object> list = new List<object>();

        internal Items(MAPIFolder parent)
        {
            this.parent = parent;
        }

        public int Count { get { return list.Count; } }

        public object this[object Index] { get { return list[Convert.ToInt32(Index) - 1]; } }

        /// <summary>Creates an item in this folder.</summary>
        public object Add(object Type)
        {
            // Every type but olContactItem gives a MailItem here, whatever the folder; Outlook
            // creates the item type asked for, such as an appointment or a task.
            object item = (OlItemType)Type == OlItemType.olContactItem ? (object)new ContactItem() : new MailItem(parent);
            list.Add(item);
            return item;
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    public class MailItem
    {
        MAPIFolder folder;

        internal MailItem(MAPIFolder folder)
        {
            this.folder = folder;
            SenderEmailAddress = To = CC = Subject = HTMLBody = "";
        }

        public string SenderEmailAddress { get; set; }
        public string To { get; set; }
        public string CC { get; set; }
        public string Subject { get; set; }
        public string HTMLBody { get; set; }

        /// <summary>The To and Cc addresses, one recipient each.</summary>
        public Recipients Recipients
        {
            get
            {
                Recipients recipients = new Recipients();
                // The collection is rebuilt from the To and CC strings on each read, has no Add,
                // and leaves Bcc out; in Outlook the Recipients collection belongs to the mail,
                // supports Add and includes Bcc recipients.
                foreach (string address in (To + ";" + CC).Split(';'))
                {
                    if (address.Trim() != "")
                    {
                        recipients.list.Add(new Recipient(address.Trim()));
                    }
                }
                return recipients;
            }
        }

        /// <summary>Moves the mail to Sent Items and says so on the console.</summary>
        public void Send()
        {
            // Nothing is delivered in this stub: the mail moves straight into Sent Mail and is
            // written to the console, whereas Outlook hands it to its transport.
            MAPIFolder sent = folder.Session.GetDefaultFolder(OlDefaultFolders.olFolderSentMail);
            folder.Items.list.Remove(this);
            sent.Items.list.Add(this);
            folder = sent;
            Console.WriteLine("Outlook sent mail to " + To + (CC != "" ? " cc " + CC : "") + ": \"" + Subject + "\" " + HTMLBody.Replace("\n", " "));
        }
    }

    public class Recipients : IEnumerable
    {
        internal readonly List<Recipient> list = new List<Recipient>();

        public int Count { get { return list.Count; } }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    public class Recipient
    {
        internal Recipient(string address)
        {
            Address = address;
        }

        public string Address { get; private set; }
    }

    public class ContactItem
    {
        public ContactItem()
        {
            FirstName = LastName = "";
        }

        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email1Address { get; set; }
        public string FullName { get { return (FirstName + " " + LastName).Trim(); } }
    }

    public class Explorer
    {
        readonly Selection selection = new Selection();
        readonly Microsoft.Office.Core.CommandBars commandBars = new Microsoft.Office.Core.CommandBars();

        public event ExplorerEvents_10_SelectionChangeEventHandler SelectionChange;

        public Selection Selection { get { return selection; } }

        public Microsoft.Office.Core.CommandBars CommandBars { get { return commandBars; } }

        public void ClearSelection()
        {
            selection.list.Clear();
            OnSelectionChange();
        }

        public void AddToSelection(object Item)
        {
            selection.list.Add(Item);
            OnSelectionChange();
        }

        void OnSelectionChange()
        {
            if (SelectionChange != null)
            {
                SelectionChange();
            }
        }
    }

    /// <summary>The selected items; indexes start at 1, as in Outlook.</summary>
    public class Selection : IEnumerable
    {
        internal readonly List<object> list = new List<object>();

        public int Count { get { return list.Count; } }

        public object this[object Index] { get { return list[Convert.ToInt32(Index) - 1]; } }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }
}
