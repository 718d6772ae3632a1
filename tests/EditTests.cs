/*
 * Drives Form1 through the Harness as a user would, then checks both the combos on screen and the
 * user's saved file. Each test starts a fresh user, seeds sites by importing Opera folders, and
 * queues rename answers before clicking the buttons that open the dialogs. Message boxes collect
 * in Messages, so an empty Messages proves no prompt appeared.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FavWonder.Tests
{
    /// <summary>J3 categories, J4 adding a site by its address, J5 editing a site.</summary>
    public class EditTests : Harness
    {
        [Fact]
        public void CategoriesAreAddedRenamedAndRemovedEverywhere()
        {
            Form1 form = StartNew("alice");
            Import(form, Folder("A", "a1", "http://a1.example/"));
            // Neither the empty name nor the already imported A adds a category or a message, so
            // only B is added after A.
            foreach (string name in new[] { "", "A", "B" })
            {
                Get<TextBox>(form, "cattextBox2").Text = name;
                Click(form, "Add_Cat_Click");
            }
            Assert.Equal(new[] { "A", "B" }, Items(form, "catcombobox1"));

            Pick(form, "catcombobox2", "A");
            Answer("RenameCat", f => Rename(f, "C"));
            Click(form, "Ren_Cat_Click");
            Assert.Equal(new[] { "B", "C" }, Items(form, "catcombobox1"));
            Assert.Equal(new[] { "B", "C" }, Items(form, "catcombobox2"));
            // Renaming also rewrites the category's sites, and this is checked in the saved file.
            Assert.Equal("C", Saved("alice").GetCatByName("C").duc.Items[0].Cat);

            Pick(form, "catcombobox2", "B");
            // Rem_Cat_Click removes the category picked in catcombobox2, not the typed D. The
            // second combo then falls to the remaining C.
            Get<TextBox>(form, "cattextBox2").Text = "D";
            Click(form, "Rem_Cat_Click");
            Assert.Equal(new[] { "C" }, Items(form, "catcombobox1"));
            Assert.Equal("C", Get<ComboBox>(form, "catcombobox2").Text);
            Assert.Equal(new[] { "C" }, Texts(Get<MenuItem>(form, "menuItemEntireCat")));
            Assert.Equal(new[] { "C" }, Saved("alice").Cat_Items.Select(c => c.Cat_name));
            Assert.Empty(Messages);
        }

        [Fact]
        public void ASiteIsAddedUnderItsPageTitleOnce()
        {
            using (PageServer web = new PageServer())
            {
                Form1 form = StartNew("alice");
                Get<TextBox>(form, "cattextBox2").Text = "News";
                Click(form, "Add_Cat_Click");
                // PageServer answers /Front Page with a page titled Front Page, so the site is
                // stored under that title with the typed address as its Url.
                Get<TextBox>(form, "urltextBox2").Text = web.Address + "Front Page";
                Click(form, "Add_Url_Click");
                Assert.Equal(new[] { "Front Page" }, Items(form, "urlcombobox2"));
                Assert.Equal(web.Address + "Front Page", Saved("alice").GetCatByName("News").duc.Items[0].Url);

                Click(form, "Add_Url_Click");
                Assert.Equal(new[] { "Site Already Exist In Current Category" }, Messages);

                // The address reaches the box through the clipboard and button1_Click, and Enter
                // then adds it as the Add button does.
                Clipboard.SetText(web.Address + "Second");
                Click(form, "button1_Click");
                Call(form, "urltextBox2_KeyPress", null, new KeyPressEventArgs('\r'));
                Assert.Equal(new[] { "Front Page", "Second" }, Saved("alice").GetCatByName("News").duc.Items.Select(i => i.Name));
            }
        }

        [Fact]
        public void ASiteWithoutCategoryOrTitleIsNotAddedByItself()
        {
            // Disposing the server at once leaves an address that nothing answers, so no page
            // title can be read.
            PageServer web = new PageServer();
            web.Dispose();
            Form1 form = StartNew("alice");
            Click(form, "Add_Url_Click");
            Assert.Equal(new[] { "Please Try Again" }, Messages);

            Import(form, Folder("News", "Kept", "http://kept.example/"));
            Pick(form, "urlcombobox2", "Kept");
            Get<TextBox>(form, "urltextBox2").Text = web.Address + "gone";
            Click(form, "Add_Url_Click");
            // An unreadable page only fills the name box with a notice, and the category still
            // holds only Kept.
            Assert.Equal("--=Cannot Retrive The Title Of The Website=--", Get<TextBox>(form, "name_textBox2").Text);
            Assert.Single(Get<Global_CatList>(form, "Cat_List").GetCatByName("News").duc.Items);

            // Renaming afterwards stores the new site under the typed name with the unreachable
            // address, after Kept.
            Answer("RenameSite", f => Rename(f, "Typed"));
            Click(form, "rename_Button_Click");
            Assert.Equal("Typed", Get<ComboBox>(form, "urlcombobox2").SelectedItem);
            Item[] sites = Saved("alice").GetCatByName("News").duc.Items;
            Assert.Equal(new[] { "Kept", "Typed" }, sites.Select(i => i.Name));
            Assert.Equal(web.Address + "gone", sites[1].Url);
        }

        [Fact]
        public void ASiteIsShownRenamedAndRemoved()
        {
            Form1 form = StartNew("alice");
            Import(form, Folder("News", "One", "http://one.example/", "Two", "http://two.example/"));
            Pick(form, "catcombobox2", "News");
            Pick(form, "urlcombobox2", "Two");
            Assert.Equal("http://two.example/", Get<TextBox>(form, "urltextBox2").Text);

            Answer("RenameSite", f => Rename(f, "Zwei"));
            Click(form, "rename_Button_Click");
            Assert.Equal(new[] { "One", "Zwei" }, Saved("alice").GetCatByName("News").duc.Items.Select(i => i.Name));
            // The second rename acts on the site now called Zwei, and its address is unchanged.
            Answer("RenameSite", f => Rename(f, "Drei"));
            Click(form, "rename_Button_Click");
            Assert.Equal("http://two.example/", Get<TextBox>(form, "urltextBox2").Text);

            Pick(form, "urlcombobox2", "Drei");
            // As with categories, the typed text is ignored and the selected site is removed. The
            // name box moves to the remaining One.
            Get<TextBox>(form, "cattextBox2").Text = "Sport";
            Click(form, "Rem_Url_Click");
            Assert.Equal(new[] { "One" }, Items(form, "urlcombobox2"));
            Assert.Equal("One", Get<TextBox>(form, "name_textBox2").Text);
            Assert.Equal(new[] { "One" }, Saved("alice").GetCatByName("News").duc.Items.Select(i => i.Name));
            Assert.Empty(Messages);
        }
    }
}
