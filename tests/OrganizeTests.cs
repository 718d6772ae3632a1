/*
 * Tests the Organize window by replaying drags on its bookmark tree, then checking that the main
 * form and the saved list follow. Each drag sets the private fields that the tree's MouseDown
 * would record. It then calls the DragDrop handler with screen coordinates over the target node.
 * The window is handled inside an Answer callback, which closes it when done. The assertions that
 * follow see the state the window left behind.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FavWonder.Tests
{
    /// <summary>J10 the Organize window.</summary>
    public class OrganizeTests : Harness
    {
        /// <summary>
        /// A drag as the tree sees it: what its MouseDown notes of the pressed node, then the drop
        /// over the target node.
        /// </summary>
        private static void Drag(Form organizer, string from, string to)
        {
            TreeView tree = Get<TreeView>(organizer, "tree_bookmarks");
            TreeNode source = Find(tree, from), target = Find(tree, to);
            // A top-level source means a whole category is moved; copied_Ex_parent holds the old
            // parent category, empty for a category.
            Set(organizer, "node_to_remove", source);
            Set(organizer, "copy_category", source.Parent == null);
            Set(organizer, "copied_Ex_parent", source.Parent == null ? "" : source.Parent.Text);
            // The drop point is two pixels inside the target's bounds, converted to screen
            // coordinates as DragEventArgs expects.
            Point p = tree.PointToScreen(new Point(target.Bounds.X + 2, target.Bounds.Y + 2));
            // The data object carries a clone of the source, while node_to_remove still points at
            // the original node in the tree.
            Call(organizer, "tree_bookmarks_DragDrop", tree, new DragEventArgs(new DataObject(source.Clone()), 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.Move));
        }

        private static TreeNode Find(TreeView tree, string text)
        {
            // Searches top-level nodes and their direct children only, enough for categories
            // holding sites; First throws if no node has the text.
            return tree.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())).First(n => n.Text == text);
        }

        [Fact]
        public void DragsMoveSitesAndCategoriesAndTheListFollows()
        {
            Form1 form = StartNew("alice");
            Import(form, Folder("A", "a1", "http://a1.example/", "a2", "http://a2.example/"), Folder("B", "b1", "http://b1.example/"), Folder("C"));
            // The font size is set before the window opens, so the test can check that the tree
            // adopts it.
            Get<Global_CatList>(form, "Cat_List").list_font.size = 12F;
            float font = 0;
            Answer("TreeViewForm", f =>
            {
                font = Get<TreeView>(f, "tree_bookmarks").Font.Size;
                TreeView tree = Get<TreeView>(f, "tree_bookmarks");
                tree.ExpandAll();
                // The sequence mixes site moves, category moves and drops onto a node's own
                // category; the test expects only B to remain, holding a2, b1 and a1 in that
                // order.
                Drag(f, "a1", "b1");
                Find(tree, "A").Collapse();
                Drag(f, "C", "A");
                Drag(f, "A", "B");
                Drag(f, "b1", "B");
                Drag(f, "a1", "b1");
                Drag(f, "a2", "B");
                Drag(f, "B", "b1");
                Drag(f, "C", "a1");
                // Help is opened here; the single message asserted at the end is the text it
                // shows.
                Click(f, "HelpMenu_Click");
                f.Close();
            });
            // Opening the window runs the callback above, and control returns here once the
            // callback has closed it.
            Click(form, "OrganizemenuItem_Click");

            Assert.Equal(12F, font);
            Assert.Equal(new[] { "B" }, Items(form, "catcombobox2"));
            Global_CatList saved = Saved("alice");
            Assert.Equal(new[] { "B" }, saved.Cat_Items.Select(c => c.Cat_name));
            // Every site's Cat must also name B, so a move rewrites the site's category as well as
            // its place.
            Assert.Equal(new[] { "a2", "b1", "a1" }, saved.GetCatByName("B").duc.Items.Select(i => i.Name));
            Assert.All(saved.GetCatByName("B").duc.Items, i => Assert.Equal("B", i.Cat));
            Assert.Equal(12F, saved.list_font.size);
            Pick(form, "catcombobox2", "B");
            Pick(form, "urlcombobox2", "a2");
            // Removing a site from the main window is saved at once, as the reload of alice shows.
            Click(form, "Rem_Url_Click");
            Assert.Equal(new[] { "b1", "a1" }, Saved("alice").GetCatByName("B").duc.Items.Select(i => i.Name));
            Assert.Single(Messages);
            Assert.StartsWith("*) To place entire category under other category", Messages[0]);
        }
    }
}
