/*
 * Exercises Global_CatList and Controller directly, without a running form. The tests cover a
 * save-and-reload round trip, inserting and removing sites, and deleting from a combo box. The
 * round trip needs the Users folder under the harness directory before saving. It uses Hebrew
 * names and the characters & and <, which must survive the saved file unchanged. The combo test
 * runs once per language because the empty placeholder text depends on it.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FavWonder.Tests
{
    /// <summary>The rules under the jobs: a user's saved list, site edits, and the combo placeholder.</summary>
    public class ModelTests : Harness
    {
        [Fact]
        public void AUsersListIsReadBackAsItWasSaved()
        {
            // The Users folder is created first so that the save has a folder to write into.
            Directory.CreateDirectory(Path.Combine(Dir, "Users"));
            Global_CatList list = new Global_CatList("alice");
            // With nothing saved for alice yet, loading is expected to hand back the list that was
            // passed in.
            Assert.Same(list, list.Load_Global_List(list));

            list.AddCategory(new Cat("News"));
            list.AddCategory(new Cat("חדשות"));
            // The & and < in the url and name check that saving escapes them and that loading
            // restores them exactly.
            list.AddItem2Cat(new Item("http://one.example/?a=1&b=2", "News", "One <1>"));
            list.AddItem2Cat(new Item("http://two.example/", "News", "Two"));
            list.AddItem2Cat(new Item("http://three.example/", "חדשות", "שלוש"));
            list.list_font.name = "DejaVu Serif";
            list.list_font.size = 11.5F;
            list.RadioOp = list.Hebrew = true;
            list.Custom_Browser = "/usr/bin/browser";
            list.MainComboIndex = "News";
            list.Save_Global_List(list, "alice");

            // Passing null builds the result from the saved file alone, so every value checked
            // below has come back from the save.
            Global_CatList back = new Global_CatList("alice").Load_Global_List(null);
            Assert.Equal(new[] { "News", "חדשות" }, back.Cat_Items.Select(c => c.Cat_name));
            Assert.Equal(new[] { "One <1> http://one.example/?a=1&b=2 News", "Two http://two.example/ News" }, back.GetCatByName("News").duc.Items.Select(i => i.Name + " " + i.Url + " " + i.Cat));
            Assert.Equal("שלוש", back.GetCatByName("חדשות").duc.Items[0].Name);
            Assert.Equal("DejaVu Serif 11.5", back.list_font.name + " " + back.list_font.size);
            // Only the two flags that were set come back true; the other radio flags must read
            // false.
            Assert.True(back.RadioOp && back.Hebrew && !back.RadioFF && !back.English);
            Assert.Equal("/usr/bin/browser News", back.Custom_Browser + " " + back.MainComboIndex);
        }

        [Fact]
        public void SitesAreInsertedAndRemovedByPositionOrByAddressAndName()
        {
            Global_CatList list = new Global_CatList("alice");
            list.AddCategory(new Cat("News"));
            list.AddItem2Cat(new Item("http://a.example/", "News", "Same"));
            list.AddItem2Cat(new Item("http://b.example/", "News", "Same"));
            // Index 0 puts c before the two sites named Same, so the first Same sits at index 1,
            // and the +1 turns that into 2.
            list.AddItem2CatAtIndex(new Item("http://c.example/", "News", "First"), 0);
            Assert.Equal(2, list.GetCatByName("News").duc.GetUrlIndex("Same") + 1);
            // An unknown category gives -1.
            Assert.Equal(-1, list.GetCatIndex("Sport"));

            // Without an index the site is matched by url and name, so only b is removed even
            // though a has the same name.
            list.RemoveItemFromCatAtIndex(new Item("http://b.example/", "News", "Same"));
            Assert.Equal(new[] { "http://c.example/", "http://a.example/" }, list.GetCatByName("News").duc.Items.Select(i => i.Url));
            // With index 1 the site at that position (a) is removed, even though the item passed
            // in describes c.
            list.RemoveItemFromCatAtIndex(new Item("http://c.example/", "News", "First"), 1);
            Assert.Equal(new[] { "http://c.example/" }, list.GetCatByName("News").duc.Items.Select(i => i.Url));
        }

        [Fact]
        public void TakingTheLastItemFromAComboLeavesTheEmptyPlaceholder()
        {
            foreach (bool english in new[] { true, false })
            {
                ComboBox combo = new ComboBox();
                combo.Items.AddRange(new object[] { "a", "b", "c" });
                combo.SelectedIndex = 2;
                // Deleting the selected last item moves the selection to the item before it.
                Controller.DelItemFromComboBox(ref combo, english);
                Assert.Equal("b", combo.SelectedItem);
                Controller.DelItemFromComboBox(ref combo, english);
                Controller.DelItemFromComboBox(ref combo, english);
                // Once the last item is gone, the combo shows a tab-prefixed placeholder in the
                // chosen language.
                Assert.Equal(english ? "\t-----=Empty=-----" : "\t-----=ריק=-----", combo.Text);
            }
        }
    }
}
