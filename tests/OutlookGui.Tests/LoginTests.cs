/*
 * Drives the login form and the proxy settings form through their controls, then checks what they
 * leave in the registry under Ui.Key and in Connect.loginsuccess. The login test shows that a
 * refused password leaves the form open with no session stored. A correct password then closes the
 * form and stores the login, the status and a session id that the server accepts. The proxy test
 * saves settings through the form and reads them back from the requests that
 * Class_Methods.CreateRequest builds. It then edits registry values directly to show that each new
 * request reads them again.
 */
using System.Net;
using System.Windows.Forms;
using Microsoft.Win32;
using OutlookPanel;
using Xunit;

namespace OutlookGui.Tests
{
    public class LoginTests
    {
        [Fact]
        public void LoginStoresTheServersSessionAndAWrongPasswordDoesNot()
        {
            Ui.Run(url =>
            {
                STPanel_frmLogin login = new STPanel_frmLogin();
                login.Show();
                Ui.LogIn("alice@ralvinia.example", "wrong");
                Assert.Equal(new[] { "Invalid email or password" }, Ui.Messages);
                Assert.False(Connect.loginsuccess);
                Assert.False(login.IsDisposed);
                // A refused login writes no session id, so the value reads back as the empty
                // default.
                Assert.Equal("", Registry.GetValue(Ui.Key, "sessionid", ""));

                Ui.LogIn("alice@ralvinia.example", "alice");
                Assert.True(Connect.loginsuccess);
                // A successful login disposes the form, whereas the refused one above left it
                // open.
                Assert.True(login.IsDisposed);
                Assert.Equal("alice@ralvinia.example", Registry.GetValue(Ui.Key, "Login", ""));
                Assert.Equal("1", Registry.GetValue(Ui.Key, "LoginStatus", ""));
                string session = (string)Registry.GetValue(Ui.Key, "sessionid", "");
                Assert.NotEqual("", session);

                // The stored session is the one the server knows: a call with it succeeds.
                Assert.Contains("\"isSuccess\":true", Ui.Post(url, "/cit/platform/getuid.htm?emailId=bob@ralvinia.example&accessCode=x", session));
            });
        }

        [Fact]
        public void TheNextRequestUsesTheProxySettingsTheFormSaved()
        {
            Ui.Run(url =>
            {
                Class_Methods methods = new Class_Methods();
                // Before any proxy is saved, the request is still built as a POST.
                Assert.Equal("POST", methods.CreateRequest(url).Method);

                frmProxySettings settings = new frmProxySettings();
                settings.Show();
                // Clearing the default-settings box is what makes the typed address, port and
                // credentials count.
                Ui.Get<CheckBox>(settings, "chkUseDefaultSettings").Checked = false;
                Ui.Get<TextBox>(settings, "txtProxyAddr").Text = "127.0.0.1";
                Ui.Get<TextBox>(settings, "txtPortNo").Text = "3128";
                Ui.Get<TextBox>(settings, "txtUserName").Text = "proxyuser";
                Ui.Get<TextBox>(settings, "txtPassword").Text = "secret";
                Ui.Get<Button>(settings, "btnSave").PerformClick();
                // Save closes the form; what it saved is visible only through the requests built
                // afterwards.
                Assert.True(settings.IsDisposed);

                WebProxy proxy = (WebProxy)methods.CreateRequest(url).Proxy;
                Assert.Equal(new System.Uri("http://127.0.0.1:3128"), proxy.Address);
                NetworkCredential credential = (NetworkCredential)proxy.Credentials;
                Assert.Equal("proxyuser", credential.UserName);
                Assert.Equal("secret", credential.Password);
                // No domain was entered on the form, so the credential's domain is empty.
                Assert.Equal("", credential.Domain);

                // This is written straight to the registry rather than through the form, yet the
                // next request carries the domain, so CreateRequest reads the settings on every
                // call.
                Registry.SetValue(Ui.Key, "Sett_Domain", "CORP");
                credential = (NetworkCredential)((WebProxy)methods.CreateRequest(url).Proxy).Credentials;
                Assert.Equal("CORP", credential.Domain);

                // With the default-settings flag back at "1", the next request no longer uses the
                // saved address.
                Registry.SetValue(Ui.Key, "Sett_UseDefaultSettings", "1");
                Assert.NotEqual(new System.Uri("http://127.0.0.1:3128"), ((WebProxy)methods.CreateRequest(url).Proxy).Address);

                // A proxy with no address makes no request, rather than handing back the last one.
                Registry.SetValue(Ui.Key, "Sett_UseDefaultSettings", "0");
                Registry.SetValue(Ui.Key, "Sett_ProxyAddr", "");
                Assert.Throws<System.UriFormatException>(() => methods.CreateRequest(url));
            });
        }
    }
}
