/*
 * Keyboard and mouse handlers for the panel's search box, its drop-down result list and several
 * text inputs. Each row in lstSearchResult has a matching ID at the same index in lstCID. Choosing
 * a row by Enter or by mouse press passes that ID to ST_Profile, copies the row text into the
 * search box and hides the list. The Down arrow in the search box opens the list with the first
 * row selected. Enter in the nickname and message boxes runs the matching button handler, and
 * several key-up handlers queue extra keystrokes with SendKeys.
 */
#region Using directives

using System;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.DirectoryServices;
using System.Windows.Forms;
using System.Drawing;
using Outlook = Microsoft.Office.Interop.Outlook;
using Office = Microsoft.Office.Core;
using Extensibility;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using Jayrock.Json.Conversion;

#endregion

namespace OutlookPanel
{
    /// <summary>
    /// User control for the Outlook panel.
    /// </summary>
    public partial class MyPanel : System.Windows.Forms.UserControl
    {
        private void lstSearchResult_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The list is hidden on any Enter; when no row is selected the index is -1, and
                // nothing else happens.
                lstSearchResult.Visible = false;
                int n = lstSearchResult.SelectedIndex;
                if (n >= 0 && n < lstSearchResult.Items.Count)
                {
                    // Depends on lstCID being filled in step with the result list; an entry that
                    // is not a string reaches ST_Profile as null.
                    ST_Profile(lstCID.Items[n] as string); // display selection
                    txtSearch.Text = lstSearchResult.Items[n].ToString();
                    lstSearchResult.Visible = false;
                } 
            } 
        }

        /// <summary>
        /// Uses the same rule as the other policy class: a certificate passes only when its problem
        /// code is 0.
        /// </summary>
        public class MyPolicy : ICertificatePolicy
        {
            public bool CheckValidationResult(ServicePoint srvPoint
            , X509Certificate certificate
            , WebRequest request, int certificateProblem)
            {
                return certificateProblem == 0;
            }
        } //End of Class MyPolicy

        private void panelProfile_Click(object sender, EventArgs e)
        {
            lstSearchResult.Visible = false;
        }

        private void txtNickName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Passes the text box as sender and the key arguments as plain EventArgs, so Enter
                // acts like pressing the submit button.
                btnSubmitnickName_Click(sender, e);
            }
        }

        private void txtNickName_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyData includes modifiers, so this matches only a bare Backspace. The queued
            // Shift+Backspace carries the Shift flag and does not match this check again.
            if (e.KeyData == Keys.Back)
            {
                SendKeys.Send("+{BS}");
                SendKeys.Send("{BREAK}");
            }
        }

        private void txtSearch_GotFocus(object sender, EventArgs e)
        {
            txtSearch.ForeColor = Color.Black;
            // Clears the text only when it is exactly the "Search text" placeholder, so a real
            // query typed earlier stays.
            if (txtSearch.Text == "Search text")
              txtSearch.Text = "";            
        }

        private void lstSearchResult_LostFocus(object sender, EventArgs e)
        {
            lstSearchResult.Visible = false;
        }

        private void lstSearchResult_MouseMove(object sender, MouseEventArgs e)
        {
            // IndexFromPoint returns -1 when the pointer is not over a row, so the hand cursor
            // shows only over real items.
            lstSearchResult.Cursor = lstSearchResult.IndexFromPoint(e.Location) >= 0 ? Cursors.Hand : Cursors.Default;
        }

        private void lstSearchResult_MouseDown(object sender, MouseEventArgs e)
        {
            // Acts on mouse press rather than click, and uses the row under the pointer instead of
            // SelectedIndex.
            int n = lstSearchResult.IndexFromPoint(e.Location);
            if (n >= 0 && n < lstSearchResult.Items.Count)
            {
                ST_Profile(lstCID.Items[n] as string); // display selection
                txtSearch.Text = lstSearchResult.Items[n].ToString();
                lstSearchResult.Visible = false;
            }  
        }

        private void lstSearchResult_MouseEnter(object sender, EventArgs e)
        {
            
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Compares KeyData, so Shift+Down or Ctrl+Down does not open the list.
            if (e.KeyData == Keys.Down)
            {
                if (lstSearchResult.Items.Count > 0)
                {
                    lstSearchResult.Visible = true;
                    lstSearchResult.Focus();
                    lstSearchResult.SelectionMode = SelectionMode.One;
                    // The Count check above keeps SetSelected(0) from throwing on an empty list.
                    // Focus moves to the list so that further arrow keys and Enter reach its
                    // handler.
                    lstSearchResult.SetSelected(0, true);
                }
            }      
        }        
        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Back)
            {              
                SendKeys.Send("+{BS}");
            }  
        }

        private void txtSearch_LostFocus(object sender, EventArgs e)
        {
            
        }

        private void txtPassword_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Back)
            {
                SendKeys.Send("+{BS}");
            }
            // A Tab key-up queues another Tab and then a Break keystroke to the active window.
            if (e.KeyData == Keys.Tab)
            {
                SendKeys.Send("{tab}");
                SendKeys.Send("{BREAK}");
            }
        }

        private void txtEMailID_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Back)
            {               
                SendKeys.Send("+{BS}");
            }
            if (e.KeyData == Keys.Tab)
            {
                SendKeys.Send("{tab}");
                SendKeys.Send("{BREAK}");
             }
        }


        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txtSTNewMsg_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Back)
            {
                SendKeys.Send("+{BS}");
                SendKeys.Send("{BREAK}");
            }
        }

        private void txtSTNewMsg_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Sends the message first, with the text box as sender, then queues
                // Shift+Backspace and Break.
                btnSend_Click(sender, e);
                SendKeys.Send("+{BS}");
                SendKeys.Send("{BREAK}");
            }
        }

        private void txtSTNewMsg_KeyPress(object sender, KeyPressEventArgs e)
        {

        }
    }


}
