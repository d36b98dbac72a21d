// Test harness: runs each test on one WinForms thread with a message loop, closes and records
// the message boxes the add-in shows, and gives each test a fresh stand-in server.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookGui.Tests
{
    public static class Ui
    {
        /// <summary>
        /// Registry key whose values Run blanks or resets before each test, so every test starts
        /// with no stored login, no session and default proxy settings.
        /// </summary>
        public const string Key = "HKEY_CURRENT_USER\\Software\\RalviNia";
        /// <summary>
        /// Filled on the UI thread by the closer timer and cleared by Run before each test, so it
        /// holds only the message-box texts of the current test, in the order they were closed.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Created on the UI thread, so its Invoke marshals work onto that thread; it stays null
        /// until Start has run, and Run uses that as its not-started check.
        /// </summary>
        static Control invoker;
        /// <summary>
        /// The default proxy from before any test, which Run restores so that a test that changes
        /// WebRequest.DefaultWebProxy cannot affect the next one.
        /// </summary>
        static System.Net.IWebProxy systemProxy;

        /// <summary>Starts the UI thread; not in a static constructor, which the thread itself would wait for.</summary>
        static void Start()
        {
            systemProxy = System.Net.WebRequest.DefaultWebProxy;
            // Start blocks on this until the UI thread has created invoker; without it, Run could
            // call Invoke on a control that is still null.
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(delegate ()
            {
                invoker = new Control();
                // Forces the window handle to be created on this thread, which Invoke needs and
                // which binds the control to the UI thread.
                invoker.CreateControl();
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();
                // Every 50 ms the timer finds each open message-box form, reads its private
                // msgbox_text field by reflection, records the text and closes the form, so a
                // modal box never blocks a test; ToList copies the forms first because Close
                // changes OpenForms.
                closer.Interval = 50;
                closer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                        form.Close();
                    }
                };
                closer.Start();
                ready.Set();
                // A message loop with no main form; it runs until the process ends, and the
                // background flag set below keeps it from holding the process open.
                Application.Run();
            });
            // Seeds the shared Contacts folder once per process, so the entries persist across
            // tests: "Reception" has an empty first name, so its FullName is just "Reception", and
            // Frank has no Email1Address.
            Outlook.Items contacts = new Outlook.Application().GetNamespace("MAPI").GetDefaultFolder(Outlook.OlDefaultFolders.olFolderContacts).Items;
            foreach (string[] c in new[] { new[] { "Bob", "Stone", "bob@ralvinia.example" }, new[] { "Erin", "Walsh", "erin@partner.example" }, new[] { "", "Reception", "reception@partner.example" }, new[] { "Frank", "Noaddress", null } })
            {
                Outlook.ContactItem contact = (Outlook.ContactItem)contacts.Add(Outlook.OlItemType.olContactItem);
                contact.FirstName = c[0];
                contact.LastName = c[1];
                contact.Email1Address = c[2];
            }
            // Not a contact, as a distribution list is.
            contacts.Add(Outlook.OlItemType.olMailItem);
            // WinForms controls and message loops need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
        }

        /// <summary>Runs a test on the UI thread with a fresh server and a logged-out add-in, then closes every form.</summary>
        public static void Run(Action<string> test)
        {
            Exception error = null;
            if (invoker == null)
            {
                Start();
            }
            // Invoke blocks the calling thread until the delegate finishes on the UI thread; a
            // test's exception is caught inside the delegate so that cleanup still runs, and it is
            // rethrown afterwards.
            invoker.Invoke((MethodInvoker)delegate
            {
                // A new Server per test re-reads seed.json, so messages, sessions, topics and
                // nicknames changed in one test do not reach the next.
                RalviniaServer.Server server = new RalviniaServer.Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"));
                // Binding to port 0 makes the OS choose a free port, which is read back and
                // released so that the server can listen on it.
                TcpListener probe = new TcpListener(System.Net.IPAddress.Loopback, 0);
                probe.Start();
                int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                server.Start(port);
                string url = "http://127.0.0.1:" + port;
                // Points the add-in at this test's server through both the environment variable
                // and its static host field.
                Environment.SetEnvironmentVariable("RALVINIA_HOST", url);
                Connect.strHostAddr = url;
                Connect.loginsuccess = false;
                foreach (string name in new[] { "Login", "Password", "sessionid", "LoginStatus", "FirstTimeLogin", "Sett_ProxyAddr", "Sett_PortNo", "Sett_UserName", "Sett_Password", "Sett_Domain" })
                {
                    Registry.SetValue(Key, name, "");
                }
                Registry.SetValue(Key, "Sett_UseDefaultSettings", "1");
                System.Net.WebRequest.DefaultWebProxy = systemProxy;
                Messages.Clear();
                // Drops the selection left by the previous test; its handlers were removed at the
                // end of that test, so no old add-in sees this change.
                new Outlook.Application().ActiveExplorer().ClearSelection();
                Server = server;
                try
                {
                    test(url);
                }
                catch (Exception e)
                {
                    error = e;
                }
                // addIn is set only when the test called StartOutlook; shutting it down here runs
                // the add-in's own teardown before its forms are closed.
                if (addIn != null)
                {
                    Array custom = new object[0];
                    addIn.OnBeginShutdown(ref custom);
                    addIn = null;
                }
                // One Outlook session serves every test: forget the add-ins of this one.
                typeof(Outlook.Explorer).GetField("SelectionChange", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(new Outlook.Application().ActiveExplorer(), null);
                // ToList copies the forms first because Close removes them from OpenForms.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    form.Close();
                }
                // Closing the listener makes GetContext throw, which ends the server's accept
                // thread.
                server.Stop();
            });
            if (error != null)
            {
                // Rethrows on the test's own thread while keeping the original stack trace.
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        public static RalviniaServer.Server Server { get; private set; }

        /// <summary>
        /// The add-in loaded by StartOutlook in the current test, or null if none was loaded.
        /// </summary>
        static Connect addIn;

        /// <summary>Loads the add-in as the Outlook host does.</summary>
        public static Connect StartOutlook()
        {
            addIn = new Connect();
            // The host order: OnConnection in startup mode, through the interface, then
            // OnStartupComplete.
            Array custom = new object[0];
            ((Extensibility.IDTExtensibility2)addIn).OnConnection(new Microsoft.Office.Interop.Outlook.Application(), Extensibility.ext_ConnectMode.ext_cm_Startup, addIn, ref custom);
            addIn.OnStartupComplete(ref custom);
            return addIn;
        }

        /// <summary>Puts a mail into the inbox and selects it in the explorer, as a user's click does.</summary>
        public static Outlook.MailItem SelectMail(string from, string to, string cc, string subject, string html)
        {
            Outlook.Application outlook = new Outlook.Application();
            // The mail is added to the shared Inbox, so a later Send moves it from there to Sent
            // Mail.
            Outlook.MailItem mail = (Outlook.MailItem)outlook.GetNamespace("MAPI").GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox).Items.Add(Outlook.OlItemType.olMailItem);
            mail.SenderEmailAddress = from;
            mail.To = to;
            mail.CC = cc;
            mail.Subject = subject;
            mail.HTMLBody = html;
            // Clearing and then adding fires SelectionChange twice, first with an empty selection
            // and then with only this mail selected.
            outlook.ActiveExplorer().ClearSelection();
            outlook.ActiveExplorer().AddToSelection(mail);
            return mail;
        }

        /// <summary>Lets timers and queued events run until the condition holds or the time is up.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < end)
            {
                // Tests run on the UI thread, so without DoEvents the add-in's timers and queued
                // messages would never run while the test waits; the result is the condition
                // checked once more after the loop, so a timeout gives false.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>The last open form of a type. Mono keeps a form closed in its own Load in OpenForms, disposed: skip those.</summary>
        public static T Open<T>() where T : Form
        {
            // LastOrDefault picks the most recently opened form of that type.
            return Application.OpenForms.OfType<T>().LastOrDefault(f => !f.IsDisposed);
        }

        public static T Get<T>(object owner, string field)
        {
            // Walks up through the base types because GetField does not return private fields
            // declared on a base class; if no type has the field, MissingFieldException is thrown.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                if (info != null)
                {
                    return (T)info.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        public static void Call(object owner, string method, params object[] args)
        {
            // Only the owner's own type is searched, and an exception thrown by the method arrives
            // wrapped in a TargetInvocationException.
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>A plain POST to the server under the given session, as another client sends it.</summary>
        public static string Post(string url, string path, string sid, string body = "", CookieContainer jar = null)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url + path);
            request.Method = "POST";
            // A caller-supplied jar keeps cookies, such as the JSESSIONID set by a login, across
            // several posts; otherwise each post starts with an empty jar.
            request.CookieContainer = jar ?? new CookieContainer();
            if (sid != null)
            {
                // The session is sent as the JSESSIONID cookie for this URL, which is how the
                // server's SessionIdOf finds it.
                request.CookieContainer.SetCookies(request.RequestUri, "JSESSIONID=" + sid);
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            request.ContentType = "application/x-www-form-urlencoded";
            using (Stream s = request.GetRequestStream())
            {
                s.Write(bytes, 0, bytes.Length);
            }
            // GetResponse throws a WebException for an error status, such as the server's 404 for
            // an unknown path.
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>Logs in through the open login form, as a user does.</summary>
        public static void LogIn(string email, string password)
        {
            OutlookPanel.STPanel_frmLogin login = Open<OutlookPanel.STPanel_frmLogin>();
            login.txtEMailID.Text = email;
            // The password box and the login button are reached through Get by reflection, while
            // txtEMailID is used directly.
            Get<TextBox>(login, "txtPassword").Text = password;
            Get<Button>(login, "btnLogin").PerformClick();
        }
    }
}
