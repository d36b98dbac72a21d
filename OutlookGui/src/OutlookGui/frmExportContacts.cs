using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookGui
{
    /// <summary>
    /// Lists the contacts of Outlook's default Contacts folder that have an email address and
    /// exports them to a CSV file the user chooses.
    /// </summary>
    public class frmExportContacts : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ListView lvContacts;
        private ColumnHeader colName;
        private ColumnHeader colEmail;
        private Button btnExport;
        private Button btnClose;
        private SaveFileDialog saveFileDialog1;

        public frmExportContacts()
        {
            InitializeComponent();
        }

        private void frmExportContacts_Load(object sender, EventArgs e)
        {
            try
            {
                Outlook.Application app = new Outlook.ApplicationClass();
                Outlook.NameSpace ns = app.GetNamespace("MAPI");
                Outlook.MAPIFolder contactsFolder = ns.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderContacts);

                // Clearing first keeps a second load from duplicating rows.
                lvContacts.Items.Clear();
                // Outlook item collections are 1-based, so the loop runs from 1 through Count
                // inclusive.
                for (int i = 1; i < contactsFolder.Items.Count + 1; i++)
                {
                    // Items that are not ContactItem give null from the cast and are skipped.
                    Outlook.ContactItem contact = contactsFolder.Items[i] as Outlook.ContactItem;
                    // Only contacts with a primary address are listed, so every exported row has
                    // an email.
                    if (contact != null && !string.IsNullOrEmpty(contact.Email1Address))
                    {
                        lvContacts.Items.Add(new ListViewItem(new string[] { contact.FullName, contact.Email1Address }));
                    }
                }
            }
            catch (Exception)
            {
                // A failure part way leaves whatever rows were already added.
                MessageBox.Show("Failed to access outlook contacts. Please try again...", "RalviNia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            try
            {
                int count = Export(saveFileDialog1.FileName);
                MessageBox.Show(count + " contacts exported to " + saveFileDialog1.FileName, "RalviNia", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // File errors, such as a locked or read-only target, are reported here rather than
                // thrown.
                MessageBox.Show("Unable to export contacts: " + ex.Message, "RalviNia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Writes the listed contacts to a CSV file: a header line, then one line per contact.
        /// </summary>
        public int Export(string fileName)
        {
            StringBuilder csv = new StringBuilder("Name,Email\r\n");
            foreach (ListViewItem item in lvContacts.Items)
            {
                // SubItems[0] is the name and SubItems[1] the email, in the order the load handler
                // adds them.
                csv.Append(CsvField(item.SubItems[0].Text)).Append(',').Append(CsvField(item.SubItems[1].Text)).Append("\r\n");
            }
            File.WriteAllText(fileName, csv.ToString());
            // The count covers contact rows only, not the header line.
            return lvContacts.Items.Count;
        }

        private static string CsvField(string value)
        {
            // A field is quoted only when it holds a comma, quote or line break, and inner quotes
            // are doubled. For example, Smith, "Jo" becomes "Smith, ""Jo""".
            if (value.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0)
            {
                return value;
            }
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lvContacts = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colEmail = new System.Windows.Forms.ColumnHeader();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // lvContacts
            // 
            this.lvContacts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colEmail});
            this.lvContacts.FullRowSelect = true;
            this.lvContacts.Location = new System.Drawing.Point(12, 12);
            this.lvContacts.Name = "lvContacts";
            this.lvContacts.Size = new System.Drawing.Size(400, 250);
            this.lvContacts.TabIndex = 0;
            this.lvContacts.View = System.Windows.Forms.View.Details;
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 180;
            // 
            // colEmail
            // 
            this.colEmail.Text = "Email";
            this.colEmail.Width = 200;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(256, 272);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "Export...";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(337, 272);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "csv";
            this.saveFileDialog1.FileName = "contacts.csv";
            this.saveFileDialog1.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            this.saveFileDialog1.Title = "Export Contacts";
            // 
            // frmExportContacts
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(424, 307);
            this.Controls.Add(this.lvContacts);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmExportContacts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Export Contacts";
            this.Load += new System.EventHandler(this.frmExportContacts_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
