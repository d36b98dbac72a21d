/*
 * A dialog that gathers recipients for the sharing form: it lists Outlook contacts that have an
 * e-mail address, plus a list of group names, and appends each pick to a semicolon-separated text
 * box. On load the box is seeded from frmShare.StrSelTo. OK copies the box into the sharing form's
 * To field; Cancel leaves that field as it was. Both return focus to the field and close the
 * dialog. A hidden list holds the bare address for each visible contact row at the same index, so
 * the displayed "name : address" text is never parsed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Outlook=Microsoft.Office.Interop.Outlook;

namespace OutlookGui
{
    public class frmToContacts4Share : Form
    {
        /// <summary>
        /// Static, so it is shared by every instance; the To button and the text box click both
        /// reset it to false.
        /// </summary>
        static public bool flgCc = false; // check which textbox is active       
        
        private string ContactList = "";
        /// <summary>
        /// Captured once from the active form when this dialog is constructed, so a frmShare must
        /// be active at that time. An active form of another type makes the cast throw; no active
        /// form leaves this null, and OK and Cancel then dereference it.
        /// </summary>
        private frmShare objfrmShareMessaage = (frmShare)ActiveForm;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox lstContacts;
        private System.Windows.Forms.Button btnTo;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtSelConTo;
        /// <summary>
        /// Hidden twin of lstContacts: row i holds the address for contact row i. Both lists are
        /// cleared and appended together, which keeps their indexes aligned.
        /// </summary>
        private System.Windows.Forms.ListBox lstEIDs_tmp;
        /// <summary>
        /// Public, and nothing in this form adds items to it; a double-click appends the chosen
        /// entry's text unchanged.
        /// </summary>
        public System.Windows.Forms.ListBox lstGrpNames;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

        public frmToContacts4Share()
        {
            InitializeComponent();

            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmToContacts4Share));
            this.lstContacts = new System.Windows.Forms.ListBox();
            this.btnTo = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtSelConTo = new System.Windows.Forms.TextBox();
            this.lstEIDs_tmp = new System.Windows.Forms.ListBox();
            this.lstGrpNames = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lstContacts
            // 
            this.lstContacts.ForeColor = System.Drawing.SystemColors.Desktop;
            this.lstContacts.FormattingEnabled = true;
            this.lstContacts.Location = new System.Drawing.Point(31, 55);
            this.lstContacts.Name = "lstContacts";
            this.lstContacts.Size = new System.Drawing.Size(161, 173);
            this.lstContacts.TabIndex = 0;
            this.lstContacts.DoubleClick += new System.EventHandler(this.lstContacts_DoubleClick);
            // 
            // btnTo
            // 
            this.btnTo.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnTo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTo.BackgroundImage")));
            this.btnTo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTo.FlatAppearance.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnTo.FlatAppearance.BorderSize = 0;
            this.btnTo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTo.ForeColor = System.Drawing.SystemColors.Desktop;
            this.btnTo.Location = new System.Drawing.Point(31, 270);
            this.btnTo.Name = "btnTo";
            this.btnTo.Size = new System.Drawing.Size(75, 23);
            this.btnTo.TabIndex = 1;
            this.btnTo.UseVisualStyleBackColor = false;
            this.btnTo.Click += new System.EventHandler(this.btnTo_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOk.BackgroundImage")));
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.SystemColors.Desktop;
            this.btnOk.Location = new System.Drawing.Point(100, 342);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.SystemColors.Desktop;
            this.btnCancel.Location = new System.Drawing.Point(204, 342);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtSelConTo
            // 
            this.txtSelConTo.ForeColor = System.Drawing.SystemColors.Desktop;
            this.txtSelConTo.Location = new System.Drawing.Point(115, 270);
            this.txtSelConTo.Multiline = true;
            this.txtSelConTo.Name = "txtSelConTo";
            this.txtSelConTo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSelConTo.Size = new System.Drawing.Size(254, 38);
            this.txtSelConTo.TabIndex = 5;
            this.txtSelConTo.Click += new System.EventHandler(this.txtSelConTo_Click);
            // 
            // lstEIDs_tmp
            // 
            this.lstEIDs_tmp.FormattingEnabled = true;
            this.lstEIDs_tmp.Location = new System.Drawing.Point(43, 83);
            this.lstEIDs_tmp.Name = "lstEIDs_tmp";
            this.lstEIDs_tmp.Size = new System.Drawing.Size(118, 95);
            this.lstEIDs_tmp.TabIndex = 7;
            this.lstEIDs_tmp.Visible = false;
            // 
            // lstGrpNames
            // 
            this.lstGrpNames.ForeColor = System.Drawing.SystemColors.Desktop;
            this.lstGrpNames.FormattingEnabled = true;
            this.lstGrpNames.Location = new System.Drawing.Point(208, 55);
            this.lstGrpNames.Name = "lstGrpNames";
            this.lstGrpNames.Size = new System.Drawing.Size(161, 173);
            this.lstGrpNames.TabIndex = 9;
            this.lstGrpNames.DoubleClick += new System.EventHandler(this.lstGrpNames_DoubleClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(40, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(142, 16);
            this.label1.TabIndex = 10;
            this.label1.Text = "Outloook Contacts";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(217, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(141, 16);
            this.label2.TabIndex = 11;
            this.label2.Text = "PebbleTalk Groups";
            // 
            // frmToContacts4Share
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(403, 400);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lstGrpNames);
            this.Controls.Add(this.txtSelConTo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnTo);
            this.Controls.Add(this.lstContacts);
            this.Controls.Add(this.lstEIDs_tmp);
            this.ForeColor = System.Drawing.SystemColors.Desktop;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmToContacts4Share";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Contacts";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmToContacts_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private void frmToContacts_Load(object sender, EventArgs e)
        {
            try
            {
                Outlook.Application outlookApp = new Outlook.Application();
                Outlook.NameSpace outlookNS = outlookApp.GetNamespace("MAPI");

                // get the default contacts folder
                Outlook.MAPIFolder folderContacts =
                    outlookNS.GetDefaultFolder(
                        Outlook.OlDefaultFolders.olFolderContacts);

                lstEIDs_tmp.Items.Clear();
                lstContacts.Items.Clear();

                txtSelConTo.Text = frmShare.StrSelTo;  // Retrieve existing contacts selected
             

                // Enumerate the Contacts folder.
                for (int i = 1; i < folderContacts.Items.Count + 1; i++)
                {
                    // Outlook collections index from 1, so the loop runs from 1 through Count.
                    // Items of another type give null from the cast and are skipped.
                    Outlook.ContactItem contact = folderContacts.Items[i] as Outlook.ContactItem;
                    // Only contacts with a non-blank first name and a non-null first address are
                    // listed. The row text is "FullName : Email1Address", while the hidden list
                    // gets the address alone.
                    if (contact != null && contact.FirstName != null && contact.FirstName.Trim().Length > 0 && contact.Email1Address != null)
                    {
                        lstContacts.Items.Add(contact.FullName + " : " + contact.Email1Address);
                        lstEIDs_tmp.Items.Add(contact.Email1Address);
                    }
                }
            }
            catch (Exception)
            {
                // Any Outlook failure ends loading here, and rows added before the failure stay in
                // the lists.
                MessageBox.Show("Failed to access outlook contacts. Please try again...", "PebbleTalk", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Overwrites the To field with the whole edited text, including the selection the box
            // was seeded with.
            objfrmShareMessaage.txtTo.Text = txtSelConTo.Text;           
            objfrmShareMessaage.txtTo.Focus();
            this.Close();
        }

        private void btnTo_Click(object sender, EventArgs e)
        {
            try
            {
                flgCc = false;
                // Matching the hidden list's index maps the visible row to its address. With
                // nothing selected the index is -1 and SelectedItem is null; the exception that
                // follows is swallowed below, so nothing is added.
                lstEIDs_tmp.SelectedIndex = lstContacts.SelectedIndex;
                if (lstEIDs_tmp.SelectedItem.ToString() != null)
                {
                    if (txtSelConTo.Text == "" && lstEIDs_tmp.SelectedItem.ToString() != null)
                    {
                        txtSelConTo.Text = lstEIDs_tmp.SelectedItem.ToString();
                    }
                    else
                    {
                        txtSelConTo.Text = txtSelConTo.Text + "; " + lstEIDs_tmp.SelectedItem.ToString();
                    }
                    // Moves the caret to the end and scrolls, so the newest address stays visible
                    // in the two-line box.
                    txtSelConTo.SelectionStart = txtSelConTo.TextLength;
                    txtSelConTo.ScrollToCaret();
                    txtSelConTo.Refresh();
                }
            }
            catch
            {

            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            objfrmShareMessaage.txtTo.Focus();
            this.Close();
        }

        private void lstGrpNames_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void txtSelConTo_Click(object sender, EventArgs e)
        {
            flgCc = false;
        }

        /// <summary>
        /// Uses the same append rule as the contact picks, but no caret move or scroll follows.
        /// </summary>
        private void lstGrpNames_DoubleClick(object sender, EventArgs e)
        {
            if (lstGrpNames.SelectedItem == null)
                return;
            if (txtSelConTo.Text == "")
            {
                txtSelConTo.Text = lstGrpNames.SelectedItem.ToString();
            }
            else
            {
                txtSelConTo.Text = txtSelConTo.Text + "; " + lstGrpNames.SelectedItem.ToString();
            }
        }

        private void txtSelConCc_Click(object sender, EventArgs e)
        {
            flgCc = true;
        }

        private void lstContacts_DoubleClick(object sender, EventArgs e)
        {
            // Uses the same index mapping and append as the To button, with an explicit null check
            // instead of relying on a catch.
            lstEIDs_tmp.SelectedIndex = lstContacts.SelectedIndex;
            if (lstEIDs_tmp.SelectedItem == null)
                return;
            if (txtSelConTo.Text == "")
            {
                txtSelConTo.Text = lstEIDs_tmp.SelectedItem.ToString();
            }
            else
            {
                txtSelConTo.Text = txtSelConTo.Text + "; " + lstEIDs_tmp.SelectedItem.ToString();
            }
            txtSelConTo.SelectionStart = txtSelConTo.TextLength;
            txtSelConTo.ScrollToCaret();
            txtSelConTo.Refresh();
        }
    }
}
