/*
 * Lets the user reorganize categories and their sites by drag and drop, applying each move both to
 * the TreeView and to the Global_CatList given to the constructor. MouseDown records the dragged
 * node, and whether it is a category, in shared fields, then starts dragging a clone. DragOver
 * allows a move only over a node. DragDrop reads those fields to move a site, merge a category's
 * sites into another category, or reorder categories, and then removes the original node. The
 * menus change the tree font, storing it back into the list, and show help.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace FavWonder
{
	public class TreeViewForm : System.Windows.Forms.Form
	{
		private string Current_user = "";
		private Global_CatList Local_Cat_List;
		/// <summary>
		/// The node under the cursor at MouseDown, which is the original of the dragged clone;
		/// DragDrop removes it after a move.
		/// </summary>
		private System.Windows.Forms.TreeNode node_to_remove;
		/// <summary>
		/// True when the dragged node is a top-level category, false when it is a site.
		/// </summary>
		private bool copy_category = false;
		private string copied_Ex_parent = "";
		private System.Windows.Forms.TreeView tree_bookmarks;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem FontMenu;
		private System.Windows.Forms.FontDialog fontDialog1;
		private System.Windows.Forms.MenuItem HelpMenu;
		public bool eng = true;
		private System.ComponentModel.Container components = null;

		public TreeViewForm()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Builds the tree from Cat_List using its stored font name and size; english picks the
		/// captions and, through eng, the help text.
		/// </summary>
		public TreeViewForm(ref Global_CatList Cat_List, string User,bool english)
		{
			InitializeComponent();
			this.Local_Cat_List = Cat_List;
			this.Current_user = User;
            this.tree_bookmarks.Font = new Font(Local_Cat_List.list_font.name, Local_Cat_List.list_font.size);
			LoadNodes();
            
			if (!english)
			{
				this.Text = "ארגון";
				FontMenu.Text = "פונט";
				HelpMenu.Text = "עזרה";
			}
			eng = english;
		}

		/// <summary>
		/// Adds one top-level node per category and, under it, one child per site with the site
		/// name as text and its URL in Tag, which DragDrop reads back.
		/// </summary>
		public void  LoadNodes()
		{
			for (int i = 0; i < Local_Cat_List.Cat_Items.Length; i++)		//load all parents
			{
				TreeNode parent = this.tree_bookmarks.Nodes.Add(Local_Cat_List.Cat_Items[i].Cat_name);
				for (int j = 0; j < Local_Cat_List.Cat_Items[i].duc.urlcatList.Count; j++)		//load all childs
				{
					TreeNode t = new TreeNode();
					t.Text = Local_Cat_List.Cat_Items[i].duc.Items[j].Name;
					t.Tag = Local_Cat_List.Cat_Items[i].duc.Items[j].Url;
					parent.Nodes.Add(t);
				}
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TreeViewForm));
			this.tree_bookmarks = new System.Windows.Forms.TreeView();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.FontMenu = new System.Windows.Forms.MenuItem();
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.HelpMenu = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// tree_bookmarks
			// 
			this.tree_bookmarks.AllowDrop = true;
			this.tree_bookmarks.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.tree_bookmarks.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.tree_bookmarks.HideSelection = false;
			this.tree_bookmarks.ImageIndex = -1;
			this.tree_bookmarks.Location = new System.Drawing.Point(15, 16);
			this.tree_bookmarks.Name = "tree_bookmarks";
			this.tree_bookmarks.SelectedImageIndex = -1;
			this.tree_bookmarks.Size = new System.Drawing.Size(360, 363);
			this.tree_bookmarks.TabIndex = 0;
			this.tree_bookmarks.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tree_bookmarks_MouseDown);
			this.tree_bookmarks.DragOver += new System.Windows.Forms.DragEventHandler(this.tree_bookmarks_DragOver);
			this.tree_bookmarks.DragDrop += new System.Windows.Forms.DragEventHandler(this.tree_bookmarks_DragDrop);

			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.FontMenu,
																					  this.HelpMenu});
			// 
			// FontMenu
			// 
			this.FontMenu.Index = 0;
			this.FontMenu.Text = "Font";
			this.FontMenu.Click += new System.EventHandler(this.FontMenu_Click);
			// 
			// HelpMenu
			// 
			this.HelpMenu.Index = 1;
			this.HelpMenu.Text = "Help";
			this.HelpMenu.Click += new System.EventHandler(this.HelpMenu_Click);
			// 
			// TreeViewForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(66)), ((System.Byte)(122)), ((System.Byte)(149)));
			this.ClientSize = new System.Drawing.Size(392, 393);
			this.Controls.Add(this.tree_bookmarks);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu1;
			this.Name = "TreeViewForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Organize";
			this.Closed += new System.EventHandler(this.TreeViewForm_Closed);
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Here e.X and e.Y are already in tree coordinates, unlike in the drag events.
		/// </summary>
		private void tree_bookmarks_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				TreeView tempTreeView = (TreeView) sender;
				TreeNode thisNode = tempTreeView.GetNodeAt(e.X, e.Y);
				tempTreeView.SelectedNode=thisNode;
				node_to_remove = thisNode;
				if (thisNode == null)
					return;
				if (thisNode.Parent == null)		//is it parent!
					copy_category = true;
				else
				{
					copy_category = false;
					copied_Ex_parent = thisNode.Parent.Text;
				}
				if (thisNode != null)
				{
					// The clone travels with the drag. DoDragDrop returns only after the drop, so
					// the fields set above are what DragDrop reads.
					tempTreeView.DoDragDrop(thisNode.Clone(), DragDropEffects.Move);
				}
			}
			catch (Exception)
			{
				MessageBox.Show("There was an error in mousedown event");
			}
		}

		private void tree_bookmarks_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			try
			{
				TreeView tempTreeView = (TreeView)sender;
				e.Effect = DragDropEffects.None;
				if (e.Data.GetData(typeof(TreeNode)) != null)
				{
					Point formP = new Point(e.X, e.Y);
					// Drag event coordinates are screen coordinates and must be converted before
					// hit-testing.
					Point cntlP = tempTreeView.PointToClient(formP);
					TreeNode thisNode = tempTreeView.GetNodeAt(cntlP);
					if (thisNode != null)
					{
						e.Effect = DragDropEffects.Move;
						tempTreeView.SelectedNode=thisNode;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("There was an error in dragover event");
			}
		}

		#region TreeView Drag and Drop
		private void tree_bookmarks_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			try
			{
				bool no_expand = false;
				bool category_changed = false;
				TreeView tempTreeView = (TreeView)sender;
				Point formP = new Point(e.X, e.Y);
				Point cntlP = tempTreeView.PointToClient(formP);
				TreeNode thisNode = tempTreeView.GetNodeAt(cntlP);
				// Decides later whether a category dropped here is merged into this one (expanded)
				// or placed below it (collapsed).
				bool isTopNodeExpanded = thisNode.IsExpanded;
				TreeNode copyNode = (TreeNode) e.Data.GetData(typeof(TreeNode));
				// Dropping a node on itself, or a category on one of its own sites, changes nothing.
				if (node_to_remove != thisNode && thisNode.Parent != node_to_remove)
				{
					if (thisNode.Parent != null)			//same level - diff -category
					{
						if(!copy_category)
						{
							// The tree and the list both use position thisNode.Index + 1, which
							// keeps them in step; the old entry is then taken out of the source
							// category.
							thisNode.Parent.Nodes.Insert(thisNode.Index + 1, copyNode);
							this.Local_Cat_List.AddItem2CatAtIndex(new Item(copyNode.Tag.ToString(),thisNode.Parent.Text,copyNode.Text),thisNode.Index + 1);	
							Local_Cat_List.RemoveItemFromCatAtIndex(new Item(copyNode.Tag.ToString(),copied_Ex_parent,copyNode.Text));
						}
						else
						{
							// The category's sites go after the target in their original order.
							// For example, if the target is at 2, three sites land at 3, 4 and 5.
							// Marks the source category for removal once its sites have moved, an
							// empty one too.
							category_changed = true;		//test if the category is changed
							for (int i = 0; i < copyNode.Nodes.Count; i++)		//different category - (own d&d - same list )
							{
								thisNode.Parent.Nodes.Insert(thisNode.Index + 1 + i, copyNode.Nodes[i]);
								this.Local_Cat_List.AddItem2CatAtIndex(new Item(copyNode.Nodes[i].Tag.ToString(),thisNode.Parent.Text,copyNode.Nodes[i].Text),thisNode.Index + 1 + i);	
								this.Local_Cat_List.RemoveItemFromCatAtIndex(new Item(copyNode.Nodes[i].Tag.ToString(),copyNode.Text,copyNode.Nodes[i].Text));
							}
						}
					}
					else										// different level (category)  - (from category -> only to category)
					{
						if(!copy_category)									//drop url to a category
						{
							Cat TempCat = Local_Cat_List.GetCatByName(copied_Ex_parent);		//original paret cat
							// Read before the insert, which moves the site down by one when the
							// target is its own category.
							int index = TempCat.duc.GetUrlIndex(copyNode.Text) + (thisNode.Text == copied_Ex_parent ? 1 : 0);
							
							// A site dropped on a category goes first in it, at index 0.
							thisNode.Nodes.Insert(0,copyNode);									//np in treeview
							this.Local_Cat_List.AddItem2CatAtIndex(new Item(copyNode.Tag.ToString(),thisNode.Text,copyNode.Text),0);		//cat data
							Local_Cat_List.RemoveItemFromCatAtIndex(new Item(copyNode.Tag.ToString(),copied_Ex_parent,copyNode.Text),index);
						}
						else 
						{
							if(isTopNodeExpanded)
							{
								// When the target is expanded, the source category's sites go to
								// its top in their order, at 0, 1, 2 and so on, and the emptied
								// source category is removed afterwards.
								category_changed = true;
								for (int i = 0; i < copyNode.Nodes.Count; i++)	
								{
									thisNode.Nodes.Insert(i , copyNode.Nodes[i]);
									this.Local_Cat_List.AddItem2CatAtIndex(new Item(copyNode.Nodes[i].Tag.ToString(),thisNode.Text,copyNode.Nodes[i].Text),i);	
									this.Local_Cat_List.RemoveItemFromCatAtIndex(new Item(copyNode.Nodes[i].Tag.ToString(),copyNode.Text,copyNode.Nodes[i].Text));
								}
							}
							else													//move category below the target
							{
								// When the target is collapsed, the whole category moves to just
								// below it; no_expand also skips the removal further down, because
								// this branch moves the node itself.
								no_expand = true;
								int c1 = this.Local_Cat_List.GetCatIndex(copyNode.Text);
								int c2 = this.Local_Cat_List.GetCatIndex(thisNode.Text);
								
								// A difference of 1 means the category already sits just below the
								// target. Example: with A, B, C and D at 0 to 3, dropping A on C
								// gives c1 = 0 and c2 = 2; removing A shifts C to 1, so A is
								// inserted at 2, giving B, C, A, D.
								if(c1 - c2 != 1)
								{
									tree_bookmarks.Nodes.RemoveAt(c1);
									Cat C = Local_Cat_List.GetCatByName(copyNode.Text);
									Local_Cat_List.GlobalList.RemoveAt(c1);
									tree_bookmarks.Nodes.Insert(thisNode.Index + 1, copyNode);
									Local_Cat_List.GlobalList.Insert(thisNode.Index + 1, C);
								}
							}
						}
					}
				}
				
				// The inserted nodes are copies, so the dragged original is removed here; the
				// guards repeat the no-op test above.
				if ((e.Data.GetData(typeof(TreeNode)) != null) && (thisNode != null) && (thisNode.Parent != node_to_remove) && (node_to_remove != thisNode) && (!no_expand))
				{
					node_to_remove.Remove();
					if (category_changed)
					{
						// Runs after the sites have been moved out, dropping the source category
						// from the list by name.
						this.Local_Cat_List.RemoveCat(node_to_remove.Text);
					}
				}
				// Expands the target so the moved items are visible.
				if (!no_expand)
				{
					thisNode.Expand();
				}
			}
			catch (Exception)
			{
				MessageBox.Show("There was an error in dragdrop event");
			}
		}
		#endregion

		/// <summary>
		/// Closing always reports OK to the caller.
		/// </summary>
		private void TreeViewForm_Closed(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Opens with the stored font. Any result other than Cancel applies the choice to the tree
		/// and keeps only its name and size in the list.
		/// </summary>
		private void FontMenu_Click(object sender, System.EventArgs e)
		{
			FontDialog fd = new FontDialog();
			Font FontX = new Font(this.Local_Cat_List.list_font.name,this.Local_Cat_List.list_font.size);
			fd.Font = FontX;
			fd.AllowScriptChange = true;
			fd.ShowEffects = false;
			if(fd.ShowDialog() != DialogResult.Cancel)
			{
				tree_bookmarks.Font = fd.Font;
				this.Local_Cat_List.list_font.name = fd.Font.Name;
				this.Local_Cat_List.list_font.size = fd.Font.Size;
			}
		}

		/// <summary>
		/// eng, set by the constructor, picks the English or the Hebrew help text.
		/// </summary>
		private void HelpMenu_Click(object sender, System.EventArgs e)
		{
			if (this.eng)
			{
				MessageBox.Show("*) To place entire category under other category just drag/drop it on a closed (collapsed) category. \n\n*) To move entire category into another category drag/drop it into an opened (Expanded) category. \n\n*) To move singe website from one place/category to other place/category just drag/drop it wherever you want. ");
			}
			else
			{
				MessageBox.Show("*) כדי להעביר נושא מתחת לנושא אחר, צריך פשוט לגרור אותו לנושא סגור (שמסומן לידו פלוס) אחר \n\n*) כדי להעביר את כל התוכן של הנושא לנושא אחר (למזג נושאים), צריך לגרור אותו לנושא פתוח (שמסומן לידו מינוס) אחר \n\n*)כדי להעביר אתר בודד בתוך אותו נושא או לנושא אחר, צריך פשוט לגרור אותו לאן שרוצים ");
			}
		}
	}
}
