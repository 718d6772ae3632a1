/*
 * Drives the three bookmark importers on a fresh form, then checks the categories and sites they
 * produce and the menu entries that look for an installed browser. The Firefox and Opera tests
 * each load the same fixture twice and expect every category and site once, so a repeated import
 * must merge into the existing list. Internet Explorer is checked only through its folder walker
 * on a temporary tree. Its menu entry is expected to report the browser missing and add nothing.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace FavWonder.Tests
{
    /// <summary>J11 to J13: importing other browsers' bookmarks.</summary>
    public class ImportTests : Harness
    {
        /// <summary>
        /// Fixture files are read from a data folder beside the test assembly, so they must be
        /// copied to the build output.
        /// </summary>
        private static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

        private static string[] Sites(Form1 form, string category)
        {
            // Reads the form's private Cat_List field and flattens each site to "name url", which
            // is the shape the assertions compare.
            return Get<Global_CatList>(form, "Cat_List").GetCatByName(category).duc.Items.Select(i => i.Name + " " + i.Url).ToArray();
        }

        [Fact]
        public void FirefoxFoldersBecomeCategoriesJoinedWithArrows()
        {
            Form1 form = StartNew("alice");
            form.FF_Load_Bookmarks(Path.Combine(Data, "bookmarks.html"));
            // Loading the same file a second time must not duplicate anything.
            form.FF_Load_Bookmarks(Path.Combine(Data, "bookmarks.html"));
            // Nested folders become categories named parent->child, and links outside any folder
            // go to General Bookmarks.
            Assert.Equal(new[] { "General Bookmarks", "Tech", "Tech->Deep" }, Items(form, "catcombobox1"));
            Assert.Equal(new[] { "A site http://a.example/" }, Sites(form, "Tech"));
            Assert.Equal(new[] { "B site http://b.example/" }, Sites(form, "Tech->Deep"));
            Assert.Equal(new[] { "C site http://c.example/" }, Sites(form, "General Bookmarks"));

            // The menu entry that looks up the installed browser is expected to find none and show
            // only this message.
            Click(form, "menuItem6_Click");
            Assert.Equal(new[] { "It seems that you don't have FireFox installed" }, Messages);
        }

        [Fact]
        public void OperaFoldersBecomeCategoriesAndLooseLinksAGeneralOne()
        {
            Form1 form = StartNew("alice");
            form.Opera_Load_Bookmarks(Path.Combine(Data, "opera6.adr"));
            form.Opera_Load_Bookmarks(Path.Combine(Data, "opera6.adr"));
            Assert.Equal(new[] { "General Opera Bookmarks", "Work" }, Items(form, "catcombobox2"));
            Assert.Equal(new[] { "Loose Site http://loose.example/" }, Sites(form, "General Opera Bookmarks"));
            Assert.Equal(new[] { "Work Site http://work.example/" }, Sites(form, "Work"));

            Click(form, "Opera_def_user");
            Assert.Equal(new[] { "It seems that you don't have Opera installed" }, Messages);
        }

        [Fact]
        public void InternetExplorerFavoritesNeedTheWindowsFavoritesFolder()
        {
            string root = Path.Combine(Path.GetTempPath(), "favorites-" + Guid.NewGuid());
            Directory.CreateDirectory(Path.Combine(root, "News", "Tech"));
            Directory.CreateDirectory(Path.Combine(root, "Sport"));
            Form1 form = StartNew("alice");
            // The given folders come back first, followed by the nested News/Tech, each as a full
            // path.
            string[] dirs = form.RetriveDirictorys(new System.Collections.ArrayList { Path.Combine(root, "News"), Path.Combine(root, "Sport") });
            // The temporary tree is removed before asserting, so a failing assertion leaves
            // nothing behind; the result is already in dirs.
            Directory.Delete(root, true);
            // Cutting root.Length + 1 characters drops the temporary root and its separator, so
            // root/News becomes News.
            Assert.Equal(new[] { "News", "Sport", Path.Combine("News", "Tech") }, dirs.Select(d => d.Substring(root.Length + 1)));

            Click(form, "IE_menuitem_Click");
            Assert.Equal(new[] { "It seems that you don't have Internet Explorer installed" }, Messages);
            Assert.Empty(Items(form, "catcombobox2"));
        }
    }
}
