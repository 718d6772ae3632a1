/*
 * Checks language switching and per-user lists. The radio buttons swap the interface texts at
 * once. Each user keeps a separate saved list, language and browser choice. Adding a user saves
 * the current one and switches to the new, empty list, and renaming moves the saved file. Deleting
 * asks for confirmation and falls back to the remaining user. The key tests call the combo's
 * OnKeyUp directly to check that switching users does not write one user's list over another's
 * file.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FavWonder.Tests
{
    /// <summary>J8 the interface language and J9 users.</summary>
    public class UserTests : Harness
    {
        [Fact]
        public void TheLanguageSwitchesTheTexts()
        {
            Form1 form = StartNew("alice");
            // Checking Hebrew alone retitles the tabs, the menus and the combo's all-sites text.
            Get<RadioButton>(form, "radioButtonHeb").Checked = true;
            Assert.Equal("חלון ראשי", Get<TabPage>(form, "tabPage1").Text);
            Assert.Equal("קובץ", Get<MenuItem>(form, "menuItem3").Text);
            Assert.Equal("הצג את כל האתרים", Get<ComboBox>(form, "urlcombobox2").Text);
            Assert.Equal("שנה משתמש", Get<MenuItem>(form, "menuItemUser").Text);

            Get<RadioButton>(form, "radioButtonEng").Checked = true;
            Assert.Equal("Main Window", Get<TabPage>(form, "tabPage1").Text);
            Assert.Equal("File", Get<MenuItem>(form, "menuItem3").Text);
            Assert.Equal("View All Url's", Get<ComboBox>(form, "urlcombobox2").Text);
        }

        [Fact]
        public void UsersKeepTheirOwnListsAndAreRenamedAndRemoved()
        {
            Form1 form = StartNew("alice");
            Import(form, Folder("A", "a1", "http://a1.example/"));
            ChooseCustom(form, Browser);
            Get<TextBox>(form, "UsertextBox").Text = "bob";
            // Adding bob saves alice first and switches to bob's empty list.
            Click(form, "AddUsr_Click");
            Assert.Equal(new[] { "A" }, Saved("alice").Cat_Items.Select(c => c.Cat_name));
            Assert.Empty(Items(form, "catcombobox2"));
            Import(form, Folder("B"));
            Get<RadioButton>(form, "radioButtonHeb").Checked = true;
            Get<TextBox>(form, "UsertextBox").Text = "alice";
            // Adding an existing name makes no second alice and shows no message, as the empty
            // Messages at the end confirms.
            Click(form, "AddUsr_Click");
            Assert.Equal(new[] { "alice", "bob" }, Items(form, "UsercomboBox"));

            // Switching back loads alice's category and her English choice, while bob's Hebrew
            // choice was saved on leaving.
            Pick(form, "UsercomboBox", "alice");
            Assert.Equal(new[] { "A" }, Items(form, "catcombobox2"));
            Assert.True(Get<RadioButton>(form, "radioButtonEng").Checked);
            Assert.True(Saved("bob").Hebrew);
            Pick(form, "catcombobox1", "A");
            // The custom browser chosen for alice is the one used to open the site.
            Click(form, "button3_Click");
            Assert.Equal(new[] { "browser.sh http://a1.example/" }, Opened(1));

            // Closing the rename dialog without a name leaves alice's file in place.
            Answer("RenameUser", f => f.Close());
            Click(form, "RenUsr_Click");
            Assert.True(File.Exists(UserFile("alice")));

            // Renaming moves the file along with its list, browser choice and custom browser path,
            // and the tray user menu follows the new name.
            Answer("RenameUser", f => Rename(f, "carol"));
            Click(form, "RenUsr_Click");
            Assert.False(File.Exists(UserFile("alice")));
            Assert.Equal(new[] { "A" }, Saved("carol").Cat_Items.Select(c => c.Cat_name));
            Assert.True(Saved("carol").RadioCustom);
            Assert.Equal(Browser, Saved("carol").Custom_Browser);
            Assert.Equal(new[] { "bob", "carol" }, Texts(Get<MenuItem>(form, "menuItemUser")));

            // An arrow key moves the selection with no drop-down and, under Mono, no commit.
            ComboBox users = Get<ComboBox>(form, "UsercomboBox");
            users.SelectedItem = "bob";
            // Down switches to bob and shows his list B, while carol's saved list stays A.
            Call(users, "OnKeyUp", new KeyEventArgs(Keys.Down));
            Assert.Equal(new[] { "B" }, Items(form, "catcombobox2"));
            Assert.Equal(new[] { "A" }, Saved("carol").Cat_Items.Select(c => c.Cat_name));
            Assert.False(File.Exists(UserFile("alice")));
            // Any other key leaves Mono's combo with no selection.
            users.SelectedIndex = -1;
            // With the selection cleared, Escape leads the handler to reselect the current user,
            // bob.
            Call(users, "OnKeyUp", new KeyEventArgs(Keys.Escape));
            Assert.Equal("bob", users.SelectedItem);
            Pick(form, "UsercomboBox", "carol");

            Answer("ConfirmDeleteUser", f => Get<Button>(f, "No_butt").PerformClick());
            // Answering No keeps carol's file.
            Click(form, "RemUser_Click");
            Assert.True(File.Exists(UserFile("carol")));
            Answer("ConfirmDeleteUser", f => Get<Button>(f, "Yes_butt").PerformClick());
            // Yes deletes carol's file and selects bob, the only user left, together with his
            // list.
            Click(form, "RemUser_Click");
            Assert.False(File.Exists(UserFile("carol")));
            Assert.Equal("bob", Get<ComboBox>(form, "UsercomboBox").Text);
            Assert.Equal(new[] { "B" }, Items(form, "catcombobox2"));
            Assert.Equal(new[] { "bob" }, Texts(Get<MenuItem>(form, "menuItemUser")));
            Assert.Empty(Messages);
        }
    }
}
