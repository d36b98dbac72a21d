/*
 * Hosts a user control in a tool window that stays off the taskbar and opens at the top right of
 * the primary screen's working area. The constructor only stores the Outlook window handle.
 * ShowBarControl builds and shows the form, and makes it an owned window of Outlook when that
 * handle is nonzero. Dispose closes and releases whatever form ShowBarControl last created.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OutlookPanel
{
    /// <summary>
    /// Shows the RalviNia panel in a tool window beside the Outlook window, owned by that window
    /// when its handle is known.
    /// </summary>
    public class PanelManager : IDisposable
    {
        private IntPtr outlookWindow;
        private Form panelForm;

        public PanelManager(IntPtr outlookWindow)
        {
            this.outlookWindow = outlookWindow;
        }

        public void ShowBarControl(UserControl barControl)
        {
            panelForm = new Form();
            panelForm.Text = "RalviNia";
            panelForm.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            panelForm.ShowInTaskbar = false;
            // Sizing the client area to the control's current size lets the control, once docked
            // to fill, keep the size it was designed at.
            panelForm.ClientSize = barControl.Size;
            panelForm.StartPosition = FormStartPosition.Manual;
            Rectangle screen = Screen.PrimaryScreen.WorkingArea;
            // Width here is the outer width, border included. With a working area whose Right is
            // 1920 and a form 316 wide, x is 1604, so the window's right edge meets the edge of
            // the working area.
            panelForm.Location = new Point(screen.Right - panelForm.Width, screen.Top);
            barControl.Dock = DockStyle.Fill;
            panelForm.Controls.Add(barControl);
            if (outlookWindow != IntPtr.Zero)
            {
                // As an owned window the panel stays above Outlook and is hidden along with it
                // when Outlook is minimised.
                panelForm.Show(new OutlookWindow(outlookWindow));
            }
            else
            {
                panelForm.Show();
            }
        }

        public void Dispose()
        {
            if (panelForm != null)
            {
                panelForm.Close();
                panelForm.Dispose();
                // Clearing the field makes a second Dispose call do nothing.
                panelForm = null;
            }
        }

        /// <summary>
        /// Wraps the bare handle in the IWin32Window type that Form.Show takes as an owner.
        /// </summary>
        private class OutlookWindow : IWin32Window
        {
            private IntPtr handle;

            public OutlookWindow(IntPtr handle)
            {
                this.handle = handle;
            }

            public IntPtr Handle
            {
                get { return handle; }
            }
        }
    }
}
