namespace OutlookGui
{
    using System;
    using Microsoft.Office.Core;
    using Outlook = Microsoft.Office.Interop.Outlook;

    public partial class Connect
    {
        private CommandBarButton btnExportContacts;
        private CommandBarButton btnLogout;

        /// <summary>
        ///   Called when the host has finished loading: adds the RalviNia toolbar and shows the
        ///   side panel.
        /// </summary>
        /// <param name="custom"></param>
        public void OnStartupComplete(ref Array custom)
        {
            try
            {
                // OnConnection calls this before it sets _outlookApplication, so the explorer is
                // taken from applicationObject.
                this._outlookExplorer = this.applicationObject.ActiveExplorer();
                this._outlookExplorer.SelectionChange += new Outlook.ExplorerEvents_10_SelectionChangeEventHandler(this.outlookExplorer_SelectionChange);
                this.MyHost1 = new MyHost();

                // The last argument is Temporary, so Outlook does not keep the bar between
                // sessions.
                this.PTcmdBar = this._outlookExplorer.CommandBars.Add("RalviNia", MsoBarPosition.msoBarTop, false, true);
                this.btnShare = this.AddButton("Share");
                this.btnShare.Click += new _CommandBarButtonEvents_ClickEventHandler(this.btnShare_Click);
                this.btnNew = this.AddButton("New Message");
                this.btnNew.Click += new _CommandBarButtonEvents_ClickEventHandler(this.btnNew_Click);
                this.btnExportContacts = this.AddButton("Export Contacts");
                this.btnExportContacts.Click += new _CommandBarButtonEvents_ClickEventHandler(this.btnExportContacts_Click);
                this.btnLogout = this.AddButton("Logout");
                this.btnLogout.Click += new _CommandBarButtonEvents_ClickEventHandler(this.btnLogout_Click);
                this.PTcmdBar.Visible = true;
                // Needs btnShare and MyHost1, which are set above. Otherwise SetLoginStatus leaves
                // the icons unset.
                this.SetLoginStatus();
            }
            catch (System.Exception e)
            {
                CM.LogFile("  Addin button failed  " + e.ToString());
            }
            // This is a separate try, so a toolbar failure does not stop the panel from showing,
            // and a panel failure does not undo the toolbar.
            try
            {
                this._customPanel = new OutlookPanel.MyPanel();
                // The timer raises DisplayTimeEvent on the panel's thread.
                this.myTimer.SynchronizingObject = this._customPanel;
                // FindOutlookWindow returns IntPtr.Zero when no Outlook process is found.
                this._panelManager = new OutlookPanel.PanelManager(FindOutlookWindow());
                this._panelManager.ShowBarControl(this._customPanel);
            }
            catch (System.Exception e)
            {
                CM.LogFile("  Addin Panel failed  " + e.ToString());
            }
        }

        private CommandBarButton AddButton(string caption)
        {
            // The final true makes the button temporary as well.
            CommandBarButton button = (CommandBarButton)this.PTcmdBar.Controls.Add(MsoControlType.msoControlButton, Type.Missing, Type.Missing, Type.Missing, true);
            button.Style = MsoButtonStyle.msoButtonIconAndCaption;
            button.Caption = caption;
            // The tag is "RalviNia " plus the caption, for example "RalviNia Logout".
            button.Tag = "RalviNia " + caption;
            return button;
        }
    }
}
