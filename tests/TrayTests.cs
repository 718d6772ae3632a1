/*
 * Checks the tray mode and the About box. With checkBox1 saved as checked, a restarted form hides
 * on activation behind a tray icon. The tray menu lists categories as submenus of sites, switches
 * users and restores the window on double-click. The launches recorded by Opened show firefox.exe
 * as the default browser. About and the form's own links open their addresses through that
 * browser, except the mail link.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FavWonder.Tests
{
    /// <summary>J14 the tray icon and J15 About.</summary>
    public class TrayTests : Harness
    {
        [Fact]
        public void StartMinimizedHidesToATrayMenuThatOpensSitesChangesUserAndRestores()
        {
            Form1 form = StartNew("alice");
            Get<TextBox>(form, "UsertextBox").Text = "bob";
            Click(form, "AddUsr_Click");
            Import(form, Folder("News", "One", "http://one.example/", "Two", "http://two.example/"));
            Get<CheckBox>(form, "checkBox1").Checked = true;
            form.Close();
            // Restarting is what makes the saved start-minimized choice take effect.
            form = Start();
            // Activation is what hides the form to the tray.
            Click(form, "Form1_Activated");
            Assert.False(form.Visible);
            Assert.True(Get<NotifyIcon>(form, "notifyIconTray").Visible);

            ContextMenu tray = Get<ContextMenu>(form, "contexIcanTray");
            // Note the trailing space in "Edit Bookmarks ", which the menu text is expected to
            // keep.
            Assert.Equal(new[] { "About", "Restore", "Edit Bookmarks ", "Settings", "Change User", "Open Bookmarks", "-", "Close" }, Texts(tray));
            MenuItem news = Get<MenuItem>(form, "menuItemEntireCat").MenuItems[0];
            Assert.Equal(new[] { "One", "Two", "-", "Open All" }, Texts(news));
            // Open All opens both sites, then clicking Two opens it again, so three launches are
            // expected; sorting removes any dependence on launch order.
            news.MenuItems[3].PerformClick();
            news.MenuItems[1].PerformClick();
            Assert.Equal(new[] { "firefox.exe http://one.example/", "firefox.exe http://two.example/", "firefox.exe http://two.example/" }, Opened(3).OrderBy(x => x));

            MenuItem users = Get<MenuItem>(form, "menuItemUser");
            Assert.Equal(new[] { "alice", "bob" }, Texts(users));
            // The import went to bob, who became current when added, so switching back to alice
            // leaves no categories.
            users.MenuItems[0].PerformClick();
            Assert.Equal("alice", Get<ComboBox>(form, "UsercomboBox").Text);
            Assert.Empty(Items(form, "catcombobox2"));

            // Double-clicking the icon shows the form again and hides the icon.
            Click(form, "notifyIconTray_DoubleClick");
            Assert.True(form.Visible);
            Assert.False(Get<NotifyIcon>(form, "notifyIconTray").Visible);
            Assert.Empty(Messages);
        }

        [Fact]
        public void AboutShowsTheCaptionAndOpensTheAddressesInTheChosenBrowser()
        {
            Form1 form = StartNew("alice");
            string title = null;
            Answer("About", f =>
            {
                title = Get<Label>(f, "Title_label").Text;
                // A press in the address box opens the site through the chosen browser.
                Click(f, "Address_textBox_MouseDown");
                Get<Button>(f, "Ok_butt").PerformClick();
            });
            Click(form, "menuItem8_Click");
            Assert.Equal(form.Text, title);
            Assert.Equal("firefox.exe http://www.devcorner.example/", Opened(1)[0]);

            // Opened(n) is asked for the running total each time, so each index picks the newest
            // launch.
            Click(form, "textBox1_MouseDown");
            // The mail link is launched as a bare mailto address with a trailing space, not
            // through the browser.
            Assert.Equal("mailto:feedback@mailhost.example ", Opened(2)[1]);
            Click(form, "pictureBox1_Click");
            // Only the start of the payment address is compared; the rest is left unchecked.
            Assert.StartsWith("firefox.exe https://www.paypal.com/cgi-bin/webscr?cmd=_xclick&business=feedback%40mailhost%2eexample", Opened(3)[2]);
            Click(form, "textBox2_MouseDown");
            Assert.Equal("firefox.exe http://www.devcorner.example/", Opened(4)[3]);
            Assert.Empty(Messages);
        }
    }
}
