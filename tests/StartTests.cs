/*
 * Covers a first start with no settings and a restart with saved ones. Answer callbacks handle the
 * new-user dialog. Closing the dialog ends the program without writing a settings file, and
 * pressing OK with no name is refused with a message. The restart test changes categories,
 * language, browser and the checkbox, and leaves through a menu entry. A fresh start must then
 * show all of those choices without any message.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FavWonder.Tests
{
    /// <summary>J1 first start and J2 what a restart keeps.</summary>
    public class StartTests : Harness
    {
        [Fact]
        public void FirstStartAsksForAUserAndRefusesAnEmptyName()
        {
            // Closed without a name, the dialog makes no user and the program ends.
            Answer("NewUser", f => f.Close());
            // Pump lets the queued close run, so the form is disposed before it is checked.
            Form1 ended = Start();
            Pump();
            Assert.True(ended.IsDisposed);
            Assert.False(File.Exists(Path.Combine(Dir, "settings.xml")));

            // Pressing OK with the name field untouched is the empty-name case.
            Answer("NewUser", f => Get<Button>(f, "NUOK_butt").PerformClick());
            Form1 form = StartNew("alice");

            Assert.Contains("Invalid UserName", Messages);
            Assert.Equal("alice", Get<ComboBox>(form, "UsercomboBox").Text);
            Assert.True(Get<RadioButton>(form, "radioButtonEng").Checked);
            Assert.True(Get<RadioButton>(form, "radioButtonFF").Checked);

            // Closing the form writes the user's file and records the current user in
            // settings.xml.
            form.Close();
            Assert.True(File.Exists(UserFile("alice")));
            Assert.Contains("CurrentUser=\"alice\"", File.ReadAllText(Path.Combine(Dir, "settings.xml")));
        }

        [Fact]
        public void ARestartKeepsTheUserListChoicesAndLastCategory()
        {
            Form1 form = StartNew("alice");
            Get<TextBox>(form, "cattextBox2").Text = "News";
            Click(form, "Add_Cat_Click");
            Get<TextBox>(form, "cattextBox2").Text = "Sport";
            Click(form, "Add_Cat_Click");
            Form1 first = form;
            Get<RadioButton>(form, "radioButtonHeb").Checked = true;
            Get<RadioButton>(form, "radioButtonOp").Checked = true;
            Get<CheckBox>(form, "checkBox1").Checked = true;
            Pick(form, "catcombobox1", "Sport");
            // This menu entry is expected to close the first form, as the IsDisposed check after
            // the restart shows.
            Click(form, "menuItem5_Click");

            form = Start();
            Assert.True(first.IsDisposed);
            Assert.Empty(Messages);
            Assert.Equal("alice", Get<ComboBox>(form, "UsercomboBox").Text);
            Assert.Equal(new object[] { "News", "Sport" }, Get<ComboBox>(form, "catcombobox2").Items.Cast<object>());
            // The category last picked in catcombobox1 is restored there.
            Assert.Equal("Sport", Get<ComboBox>(form, "catcombobox1").Text);
            Assert.True(Get<RadioButton>(form, "radioButtonHeb").Checked);
            Assert.True(Get<RadioButton>(form, "radioButtonOp").Checked);
            Assert.True(Get<CheckBox>(form, "checkBox1").Checked);
        }
    }
}
