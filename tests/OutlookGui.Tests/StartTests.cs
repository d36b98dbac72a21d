/*
 * Checks what the add-in does when the host starts it. It adds a toolbar with four buttons in a
 * fixed order, shows its panel with the default section visible and opens a login form. With
 * nobody logged in, Share opens the login form again rather than the share form.
 */
using System;
using System.Linq;
using Extensibility;
using Microsoft.Office.Core;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookGui.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheHostsStartBuildsTheToolbarAndShowsThePanelAndShareAsksToLogIn()
        {
            Ui.Run(url =>
            {
                Connect addIn = Ui.StartOutlook();

                CommandBar bar = new Outlook.Application().ActiveExplorer().CommandBars.Cast<CommandBar>().Last();
                CommandBarButton[] buttons = bar.Controls.Cast<CommandBarButton>().ToArray();
                Assert.Equal(new[] { "Share", "New Message", "Export Contacts", "Logout" }, buttons.Select(b => b.Caption));
                // The panel is read from the add-in's private field by name.
                OutlookPanel.MyPanel panel = Ui.Get<OutlookPanel.MyPanel>(addIn, "_customPanel");
                Assert.True(panel.Visible && panel.FindForm().Visible);
                Assert.True(Ui.Get<System.Windows.Forms.Panel>(panel, "panel_Default").Visible);

                // The login form opened at start is closed first, so the one found after Share
                // must have been opened by Share.
                Ui.Open<OutlookPanel.STPanel_frmLogin>().Close();
                buttons[0].Execute();
                Assert.NotNull(Ui.Open<OutlookPanel.STPanel_frmLogin>());
                Assert.Null(Ui.Open<frmShare>());
            });
        }
    }
}
