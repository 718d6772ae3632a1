/*
 * Runs a Windows Forms bookmark manager. Each user's categories of sites live in a Global_CatList
 * that is loaded from and saved to a per-user XML file in a Users folder next to the executable,
 * while a Settings object keeps the current user, the start-minimized flag and the list of user
 * files. Form1_Load picks or creates the user, fills the two category combos and the tray menus,
 * and the later handlers add, rename and remove categories, sites and users, writing the list back
 * after most changes. Sites open through Controller in the browser chosen on the Settings tab,
 * whose radio buttons mirror flags stored in the list. Imports fill categories from a Favorites
 * folder or from bookmark files, and a hidden WebBrowser control fetches a new site's page title
 * to use as its name.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Security.Principal;

namespace FavWonder
{
	/// <summary>
	/// Main window and the only form Main starts; every handler below reads and writes the shared
	/// Cat_List and Fav_Settings, and the controls on the five tab pages act as views of them.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Point into Cat_List.Cat_Items and into that category's duc.Items. They are set together
        /// when a site is picked in urlcombobox2, and Rem_Url_Click and rename_Button_Click read
        /// them, so they only mean something after such a pick.
        /// </summary>
        private int cat_index;
        private int url_index;

        /// <summary>
        /// Menu arrays rebuilt from scratch on each refresh: CatMenuItems has one submenu per
        /// category under menuItemEntireCat, UrlMenuItems the entries of the category being built,
        /// and UsersMenuItems one entry per user under menuItemUser.
        /// </summary>
        private MenuItem[] CatMenuItems;
        private MenuItem[] UrlMenuItems;
        private MenuItem[] UsersMenuItems;

        /// <summary>
        /// Runs parallel to UrlListBox, which holds names only: entry i is the URL of the site
        /// shown in row i. Each fill of UrlListBox adds to this list in the same order, and
        /// button3_Click and UrlListBox_DoubleClick index it by row number.
        /// </summary>
        private System.Collections.ArrayList UrlCheckedList = new System.Collections.ArrayList();
        private int tempInt = 0;
        private int ChangeFileContent = 0;
        /// <summary>
        /// Guards Form1_Activated: it goes from 0 to 1 on the first activation and never back, so
        /// start-minimized hides the form once only.
        /// </summary>
        private int first_run = 0;
        
        /// <summary>
        /// The loaded user's whole bookmark set. It is replaced, not edited, on every user switch,
        /// and the handlers use it without a null check, so Form1_Load sets it on every path that
        /// keeps the form open.
        /// </summary>
        Global_CatList Cat_List;

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TextBox cattextBox2;
		private System.Windows.Forms.ComboBox catcombobox2;
		private System.Windows.Forms.ComboBox urlcombobox2;
		private System.Windows.Forms.TextBox urltextBox2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox catcombobox1;
		private System.Windows.Forms.Button Add_Url;
		private System.Windows.Forms.Button Rem_Url;
		private System.Windows.Forms.Button Add_Cat;
		private System.Windows.Forms.CheckedListBox UrlListBox;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button Rem_Cat;
		private System.Windows.Forms.Label NameLabel;
		private AxSHDocVw.AxWebBrowser axWebBrowser1;
		private System.Windows.Forms.TextBox name_textBox2;
		private System.Windows.Forms.Label label_Broswe_hide;
		private System.Windows.Forms.Button rename_Button;
        /// <summary>
        /// Placeholder texts of the current language. The language handlers set them;
        /// urlcombobox2Text is the one written back into urlcombobox2 after its items are cleared,
        /// and it stays empty until a language handler has run.
        /// </summary>
        private string catcombobox1Text = "";
        private string catcombobox2Text = "";
        private string urlcombobox2Text = "";
        /// <summary>
        /// Tray menu. Form1_Load, Form1_Resize and menuItemChangeUser take menuItem1 (a separator)
        /// and menuItemClose off and add them back after the user and category submenus, so that
        /// Close ends the menu.
        /// </summary>
        private ContextMenu contexIcanTray;
		private MenuItem menuItemRestore;
		private MenuItem menuItemClose;
		private NotifyIcon notifyIconTray;
		private System.Windows.Forms.Label About_Label;
		private System.Windows.Forms.Button UnmarkAll;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private MenuItem menuItemEntireCat;
		private MenuItem menuItemUser;
		/// <summary>
		/// Name of the checked browser radio button, handed to Controller with every open call. It
		/// starts empty and only the browser radio handlers and Change_User set it.
		/// </summary>
		private String radio_btn_selected = "";
		private System.Windows.Forms.Label label4;
        private MenuItem menuItemAbout;
		private MenuItem menuItemEdit;
		private MenuItem menuItem1;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.RadioButton radioButtonIE;
		private System.Windows.Forms.RadioButton radioButtonFF;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton radioButtonEng;
		private System.Windows.Forms.RadioButton radioButtonHeb;
        /// <summary>
        /// Replaced in Form1_Load by what Load_Settings returns. Form1_Load fills its
        /// UserCollection with user file names that keep the .xml extension, unlike UsercomboBox,
        /// which holds bare names.
        /// </summary>
        private Settings Fav_Settings = new Settings(); 
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.RadioButton radioButtonOp;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.ComboBox UsercomboBox;
		private System.Windows.Forms.Button AddUsr;
		private System.Windows.Forms.Button RemUser;
		private System.Windows.Forms.TextBox UsertextBox;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private string User2Save = "";
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem IE_menuitem;
		private System.Windows.Forms.MenuItem FF_menuitem;
		private System.Windows.Forms.MenuItem Opera_menuitem;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.MenuItem FF_Default;
		private System.Windows.Forms.MenuItem FF_select_file;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.Button Ren_Cat;
		private System.Windows.Forms.RadioButton radioButtonIE7;
		private System.Windows.Forms.Button RenUsr;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.PictureBox paypal;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.MenuItem OrganizemenuItem;
		private System.Windows.Forms.TextBox textBox2;

        public int titleFlag = 0;
        /// <summary>
        /// Path of the chosen custom browser executable, passed to every Controller open call; it
        /// is restored from and saved in the user's list as Custom_Browser.
        /// </summary>
        private String custom_browser = "";
        private System.Windows.Forms.RadioButton radioButtonCustom;
        private System.ComponentModel.IContainer components;
	    
		/// <summary>
		/// Builds the controls only; no data is read until the Load event runs Form1_Load.
		/// </summary>
		public Form1()
		{
			
			InitializeComponent();

        }


        /// <summary>
        /// The tray icon was created with the components container, so disposing the container here
        /// also removes the icon.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates every control, places them on five tab pages (main list, edit,
        /// users, settings, about), hooks each handler and builds the tray and main menus.
        /// menuItemEntireCat and menuItemUser get index -1 and belong to no menu here; Form1_Load
        /// adds them to the tray menu. The tab control is owner-drawn, so tabControl1_DrawItem
        /// paints every tab label.
        /// </summary>
        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.button3 = new System.Windows.Forms.Button();
            this.UnmarkAll = new System.Windows.Forms.Button();
            this.UrlListBox = new System.Windows.Forms.CheckedListBox();
            this.catcombobox1 = new System.Windows.Forms.ComboBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.Rem_Url = new System.Windows.Forms.Button();
            this.rename_Button = new System.Windows.Forms.Button();
            this.NameLabel = new System.Windows.Forms.Label();
            this.Add_Url = new System.Windows.Forms.Button();
            this.urltextBox2 = new System.Windows.Forms.TextBox();
            this.name_textBox2 = new System.Windows.Forms.TextBox();
            this.urlcombobox2 = new System.Windows.Forms.ComboBox();
            this.label_Broswe_hide = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.axWebBrowser1 = new AxSHDocVw.AxWebBrowser();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Ren_Cat = new System.Windows.Forms.Button();
            this.catcombobox2 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Rem_Cat = new System.Windows.Forms.Button();
            this.Add_Cat = new System.Windows.Forms.Button();
            this.cattextBox2 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.RenUsr = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.RemUser = new System.Windows.Forms.Button();
            this.AddUsr = new System.Windows.Forms.Button();
            this.UsertextBox = new System.Windows.Forms.TextBox();
            this.UsercomboBox = new System.Windows.Forms.ComboBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radioButtonEng = new System.Windows.Forms.RadioButton();
            this.radioButtonHeb = new System.Windows.Forms.RadioButton();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButtonCustom = new System.Windows.Forms.RadioButton();
            this.radioButtonFF = new System.Windows.Forms.RadioButton();
            this.radioButtonOp = new System.Windows.Forms.RadioButton();
            this.radioButtonIE = new System.Windows.Forms.RadioButton();
            this.radioButtonIE7 = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.paypal = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.About_Label = new System.Windows.Forms.Label();
            this.contexIcanTray = new System.Windows.Forms.ContextMenu();
            this.menuItemAbout = new System.Windows.Forms.MenuItem();
            this.menuItemRestore = new System.Windows.Forms.MenuItem();
            this.menuItemEdit = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItemClose = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.notifyIconTray = new System.Windows.Forms.NotifyIcon(this.components);
            this.menuItemEntireCat = new System.Windows.Forms.MenuItem();
            this.menuItemUser = new System.Windows.Forms.MenuItem();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.OrganizemenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.IE_menuitem = new System.Windows.Forms.MenuItem();
            this.FF_menuitem = new System.Windows.Forms.MenuItem();
            this.FF_Default = new System.Windows.Forms.MenuItem();
            this.FF_select_file = new System.Windows.Forms.MenuItem();
            this.Opera_menuitem = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axWebBrowser1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(-5, 10);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(744, 360);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(66)), ((System.Byte)(122)), ((System.Byte)(149)));
            this.tabPage1.Controls.Add(this.button3);
            this.tabPage1.Controls.Add(this.UnmarkAll);
            this.tabPage1.Controls.Add(this.UrlListBox);
            this.tabPage1.Controls.Add(this.catcombobox1);
            this.tabPage1.ForeColor = System.Drawing.Color.DarkGray;
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(736, 332);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Main Window";
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(23)), ((System.Byte)(75)), ((System.Byte)(138)));
            this.button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.button3.ForeColor = System.Drawing.Color.Aqua;
            this.button3.Location = new System.Drawing.Point(41, 224);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(122, 32);
            this.button3.TabIndex = 8;
            this.button3.Text = "Open Marked Url\'s";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // UnmarkAll
            // 
            this.UnmarkAll.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(23)), ((System.Byte)(75)), ((System.Byte)(138)));
            this.UnmarkAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.UnmarkAll.ForeColor = System.Drawing.Color.Aqua;
            this.UnmarkAll.Location = new System.Drawing.Point(217, 224);
            this.UnmarkAll.Name = "UnmarkAll";
            this.UnmarkAll.Size = new System.Drawing.Size(120, 32);
            this.UnmarkAll.TabIndex = 7;
            this.UnmarkAll.Text = "Unmark All";
            this.UnmarkAll.Click += new System.EventHandler(this.UnmarkAll_Click);
            // 
            // UrlListBox
            // 
            this.UrlListBox.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.UrlListBox.BackColor = System.Drawing.Color.Gray;
            this.UrlListBox.CheckOnClick = true;
            this.UrlListBox.Location = new System.Drawing.Point(18, 16);
            this.UrlListBox.Name = "UrlListBox";
            this.UrlListBox.Size = new System.Drawing.Size(346, 180);
            this.UrlListBox.TabIndex = 6;
            this.UrlListBox.DoubleClick += new System.EventHandler(this.UrlListBox_DoubleClick);
            // 
            // catcombobox1
            // 
            this.catcombobox1.DropDownWidth = 376;
            this.catcombobox1.Location = new System.Drawing.Point(0, 280);
            this.catcombobox1.MaxDropDownItems = 15;
            this.catcombobox1.Name = "catcombobox1";
            this.catcombobox1.Size = new System.Drawing.Size(376, 23);
            this.catcombobox1.TabIndex = 5;
            this.catcombobox1.Text = "View All Category\'s";
            this.catcombobox1.SelectionChangeCommitted += new System.EventHandler(this.catcombobox1_SelectionChangeCommitted);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(66)), ((System.Byte)(122)), ((System.Byte)(149)));
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(736, 332);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Edit Bookmarks";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(66)), ((System.Byte)(122)), ((System.Byte)(149)));
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.Rem_Url);
            this.groupBox2.Controls.Add(this.rename_Button);
            this.groupBox2.Controls.Add(this.NameLabel);
            this.groupBox2.Controls.Add(this.Add_Url);
            this.groupBox2.Controls.Add(this.urltextBox2);
            this.groupBox2.Controls.Add(this.name_textBox2);
            this.groupBox2.Controls.Add(this.urlcombobox2);
            this.groupBox2.Controls.Add(this.label_Broswe_hide);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.axWebBrowser1);
            this.groupBox2.Location = new System.Drawing.Point(14, 136);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(355, 184);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(9, 19);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 16);
            this.label9.TabIndex = 12;
            this.label9.Text = "Select Url:";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(23)), ((System.Byte)(75)), ((System.Byte)(138)));
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.button1.ForeColor = System.Drawing.Color.Aqua;
            this.button1.Location = new System.Drawing.Point(24, 132);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(112, 48);
            this.button1.TabIndex = 11;
            this.button1.Text = "Copy Site Address From Clipboard";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(152, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 10;
            this.label2.Text = "Url Details";
            // 
            // Rem_Url
            // 
            this.Rem_Url.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(23)), ((System.Byte)(75)), ((System.Byte)(138)));
            this.Rem_Url.Enabled = false;
            this.Rem_Url.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Rem_Url.ForeColor = System.Drawing.Color.Aqua;
            this.Rem_Url.Location = new System.Drawing.Point(208, 160);
            this.Rem_Url.Name = "Rem_Url";
            this.Rem_Url.TabIndex = 4;
            this.Rem_Url.Text = "Remove";
            this.Rem_Url.Click += new System.EventHandler(this.Rem_Url_Click);
            // 
            // rename_Button
            // 
            this.rename_Button.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(23)), ((System.Byte)(75)), ((System.Byte)(138)));
            this.rename_Button.Enabled = false;
            this.rename_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.rename_Button.ForeColor = System.Drawing.Color.Aqua;
            this.rename_Button.Location = new System.Drawing.Point(256, 128);
            this.rename_Button.Name = "rename_Button";
            this.rename_Button.Size = new System.Drawing.Size(80, 23);
            this.rename_Button.TabIndex = 6;
            this.rename_Button.Text = "Rename";
            this.rename_Button.Click += new System.EventHandler(this.rename_Button_Click);
            // 
            // NameLabel
            // 
            this.NameLabel.ForeColor = System.Drawing.Color.Black;
            this.NameLabel.Location = new System.Drawing.Point(12, 107);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(60, 16);
            this.NameLabel.TabIndex = 7;
            this.NameLabel.Text = "Url Name:";
            // 
            // Add_Url
            // 
            this.Add_Url.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(23)), ((System.Byte)(75)), ((System.Byte)(138)));
            this.Add_Url.Enabled = false;
            this.Add_Url.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Add_Url.ForeColor = System.Drawing.Color.Aqua;
            this.Add_Url.Location = new System.Drawing.Point(160, 128);
            this.Add_Url.Name = "Add_Url";
            this.Add_Url.TabIndex = 3;
            this.Add_Url.Text = "Add";
            this.Add_Url.Click += new System.EventHandler(this.Add_Url_Click);
            // 
            // urltextBox2
            // 
            this.urltextBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.urltextBox2.Location = new System.Drawing.Point(80, 60);
            this.urltextBox2.Name = "urltextBox2";
            this.urltextBox2.Size = new System.Drawing.Size(256, 20);
            this.urltextBox2.TabIndex = 2;
            this.urltextBox2.Text = "www.";
            this.urltextBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.urltextBox2_KeyPress);
            this.urltextBox2.DoubleClick += new System.EventHandler(this.urltextBox2_DoubleClick);
            // 
            // name_textBox2
            // 
            this.name_textBox2.Enabled = false;
            this.name_textBox2.Location = new System.Drawing.Point(80, 104);
            this.name_textBox2.Name = "name_textBox2";
            this.name_textBox2.Size = new System.Drawing.Size(256, 21);
            this.name_textBox2.TabIndex = 6;
            this.name_textBox2.Text = "";
            // 
            // urlcombobox2
            // 
            this.urlcombobox2.DropDownWidth = 256;
            this.urlcombobox2.Location = new System.Drawing.Point(80, 16);
            this.urlcombobox2.MaxDropDownItems = 20;
            this.urlcombobox2.Name = "urlcombobox2";
            this.urlcombobox2.Size = new System.Drawing.Size(256, 23);
            this.urlcombobox2.Sorted = true;
            this.urlcombobox2.TabIndex = 3;
            this.urlcombobox2.Text = "View All Url\'s";
            this.urlcombobox2.SelectedIndexChanged += new System.EventHandler(this.urlcombobox2_SelectedIndexChanged);
            // 
            // label_Broswe_hide
            // 
            this.label_Broswe_hide.Location = new System.Drawing.Point(184, 136);
            this.label_Broswe_hide.Name = "label_Broswe_hide";
            this.label_Broswe_hide.Size = new System.Drawing.Size(8, 8);
            this.label_Broswe_hide.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.DarkTurquoise;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(16, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 45);
            this.label1.TabIndex = 9;
            this.label1.Text = "Type New Url:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // axWebBrowser1
            // 
            this.axWebBrowser1.ContainingControl = this;
            this.axWebBrowser1.Enabled = true;
            this.axWebBrowser1.Location = new System.Drawing.Point(110, 150);
            this.axWebBrowser1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowser1.OcxState")));
            this.axWebBrowser1.Size = new System.Drawing.Size(300, 150);
            this.axWebBrowser1.TabIndex = 6;
            this.axWebBrowser1.Visible = false;
            this.axWebBrowser1.TitleChange += new AxSHDocVw.DWebBrowserEvents2_TitleChangeEventHandler(this.axWebBrowser1_TitleChange_1);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(66)), ((System.Byte)(122)), ((System.Byte)(149)));
            this.groupBox1.Controls.Add(this.Ren_Cat);
            this.groupBox1.Controls.Add(this.catcombobox2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.Rem_Cat);
            this.groupBox1.Controls.Add(this.Add_Cat);
            this.groupBox1.Controls.Add(this.cattextBox2);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Location = new System.Drawing.Point(14, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(355, 120);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // Ren_Cat
            // 
            this.Ren_Cat.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(23)), ((System.Byte)(75)), ((System.Byte)(138)));
            this.Ren_Cat.Enabled = false;
            this.Ren_Cat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Ren_Cat.ForeColor = System.Drawing.Color.Aqua;
            this.Ren_Cat.Location = new System.Drawing.Point(174, 88);
            this.Ren_Cat.Name = "Ren_Cat";
            this.Ren_Cat.TabIndex = 7;
            this.Ren_Cat.Text = "Rename";
            this.Ren_Cat.Click += new System.EventHandler(this.Ren_Cat_Click);
            // 
            // catcombobox2
            // 
            this.catcombobox2.Location = new System.Drawing.Point(120, 16);
            this.catcombobox2.MaxDropDownItems = 15;
            this.catcombobox2.Name = "catcombobox2";
            this.catcombobox2.Size = new System.Drawing.Size(216, 23);
            this.catcombobox2.TabIndex = 2;
            this.catcombobox2.Text = "View All Category\'s";
            this.catcombobox2.SelectedIndexChanged += new System.EventHandler(this.catcombobox2_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(144, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Category Name";
            // 
            // Rem_Cat
            // 
            this.Rem_Cat.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(23)), ((System.Byte)(75)), ((System.Byte)(138)));
            this.Rem_Cat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Rem_Cat.ForeColor = System.Drawing.Color.Aqua;
            this.Rem_Cat.Location = new System.Drawing.Point(259, 88);
            this.Rem_Cat.Name = "Rem_Cat";
            this.Rem_Cat.TabIndex = 3;
            this.Rem_Cat.Text = "Remove";
            this.Rem_Cat.Click += new System.EventHandler(this.Rem_Cat_Click);
            // 
            // Add_Cat
            // 
            this.Add_Cat.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(23)), ((System.Byte)(75)), ((System.Byte)(138)));
            this.Add_Cat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Add_Cat.ForeColor = System.Drawing.Color.Aqua;
            this.Add_Cat.Location = new System.Drawing.Point(88, 88);
            this.Add_Cat.Name = "Add_Cat";
            this.Add_Cat.TabIndex = 2;
            this.Add_Cat.Text = "Add";
            this.Add_Cat.Click += new System.EventHandler(this.Add_Cat_Click);
            // 
            // cattextBox2
            // 
            this.cattextBox2.Location = new System.Drawing.Point(120, 48);
            this.cattextBox2.Name = "cattextBox2";
            this.cattextBox2.Size = new System.Drawing.Size(216, 21);
            this.cattextBox2.TabIndex = 0;
            this.cattextBox2.Text = "";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.DarkTurquoise;
            this.label8.Location = new System.Drawing.Point(2, 51);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(117, 16);
            this.label8.TabIndex = 6;
            this.label8.Text = "Type New Category:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(11, 21);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 16);
            this.label7.TabIndex = 5;
            this.label7.Text = "Select Category:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(66)), ((System.Byte)(122)), ((System.Byte)(149)));
            this.tabPage5.Controls.Add(this.RenUsr);
            this.tabPage5.Controls.Add(this.label6);
            this.tabPage5.Controls.Add(this.label5);
            this.tabPage5.Controls.Add(this.RemUser);
            this.tabPage5.Controls.Add(this.AddUsr);
            this.tabPage5.Controls.Add(this.UsertextBox);
            this.tabPage5.Controls.Add(this.UsercomboBox);
            this.tabPage5.Location = new System.Drawing.Point(4, 24);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(736, 332);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Add/Change User";
            // 
            // RenUsr
            // 
            this.RenUsr.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(23)), ((System.Byte)(75)), ((System.Byte)(138)));
            this.RenUsr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RenUsr.ForeColor = System.Drawing.Color.Aqua;
            this.RenUsr.Location = new System.Drawing.Point(152, 168);
            this.RenUsr.Name = "RenUsr";
            this.RenUsr.TabIndex = 6;
            this.RenUsr.Text = "Rename";
            this.RenUsr.Click += new System.EventHandler(this.RenUsr_Click);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.DarkTurquoise;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(28, 96);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 24);
            this.label6.TabIndex = 5;
            this.label6.Text = "Type New User:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(66)), ((System.Byte)(122)), ((System.Byte)(149)));
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(44, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 24);
            this.label5.TabIndex = 4;
            this.label5.Text = "Select User :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RemUser
            // 
            this.RemUser.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(23)), ((System.Byte)(75)), ((System.Byte)(138)));
            this.RemUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.RemUser.ForeColor = System.Drawing.Color.Aqua;
            this.RemUser.Location = new System.Drawing.Point(248, 168);
            this.RemUser.Name = "RemUser";
            this.RemUser.TabIndex = 3;
            this.RemUser.Text = "Remove";
            this.RemUser.Click += new System.EventHandler(this.RemUser_Click);
            // 
            // AddUsr
            // 
            this.AddUsr.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(23)), ((System.Byte)(75)), ((System.Byte)(138)));
            this.AddUsr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.AddUsr.ForeColor = System.Drawing.Color.Aqua;
            this.AddUsr.Location = new System.Drawing.Point(56, 168);
            this.AddUsr.Name = "AddUsr";
            this.AddUsr.TabIndex = 2;
            this.AddUsr.Text = "Add";
            this.AddUsr.Click += new System.EventHandler(this.AddUsr_Click);
            // 
            // UsertextBox
            // 
            this.UsertextBox.Location = new System.Drawing.Point(124, 96);
            this.UsertextBox.Name = "UsertextBox";
            this.UsertextBox.Size = new System.Drawing.Size(192, 21);
            this.UsertextBox.TabIndex = 1;
            this.UsertextBox.Text = "Type UserName Here";
            // 
            // UsercomboBox
            // 
            this.UsercomboBox.Location = new System.Drawing.Point(124, 32);
            this.UsercomboBox.Name = "UsercomboBox";
            this.UsercomboBox.Size = new System.Drawing.Size(192, 23);
            this.UsercomboBox.TabIndex = 0;
            this.UsercomboBox.Text = "Select User";
            this.UsercomboBox.DropDown += new System.EventHandler(this.UsercomboBox_DropDown);
            this.UsercomboBox.SelectionChangeCommitted += new System.EventHandler(this.UsercomboBox_SelectionChangeCommitted);
            this.UsercomboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.UsercomboBox_SelectionChangeCommitted);
            this.UsercomboBox.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.UsercomboBox_SelectionChangeCommitted);
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(66)), ((System.Byte)(122)), ((System.Byte)(149)));
            this.tabPage4.Controls.Add(this.groupBox4);
            this.tabPage4.Controls.Add(this.checkBox1);
            this.tabPage4.Controls.Add(this.groupBox3);
            this.tabPage4.Controls.Add(this.groupBox5);
            this.tabPage4.Location = new System.Drawing.Point(4, 24);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(736, 332);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Settings";
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(23)), ((System.Byte)(75)), ((System.Byte)(138)));
            this.groupBox4.Controls.Add(this.radioButtonEng);
            this.groupBox4.Controls.Add(this.radioButtonHeb);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.groupBox4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox4.Location = new System.Drawing.Point(94, 200);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(208, 100);
            this.groupBox4.TabIndex = 22;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Interface Language";
            // 
            // radioButtonEng
            // 
            this.radioButtonEng.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(66)), ((System.Byte)(122)), ((System.Byte)(149)));
            this.radioButtonEng.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.radioButtonEng.ForeColor = System.Drawing.Color.Aqua;
            this.radioButtonEng.Location = new System.Drawing.Point(8, 48);
            this.radioButtonEng.Name = "radioButtonEng";
            this.radioButtonEng.Size = new System.Drawing.Size(72, 24);
            this.radioButtonEng.TabIndex = 21;
            this.radioButtonEng.Text = "English";
            this.radioButtonEng.CheckedChanged += new System.EventHandler(this.radioButtonEng_CheckedChanged_1);
            // 
            // radioButtonHeb
            // 
            this.radioButtonHeb.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(66)), ((System.Byte)(122)), ((System.Byte)(149)));
            this.radioButtonHeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.radioButtonHeb.ForeColor = System.Drawing.Color.Aqua;
            this.radioButtonHeb.Location = new System.Drawing.Point(135, 48);
            this.radioButtonHeb.Name = "radioButtonHeb";
            this.radioButtonHeb.Size = new System.Drawing.Size(64, 24);
            this.radioButtonHeb.TabIndex = 20;
            this.radioButtonHeb.Text = "עברית";
            this.radioButtonHeb.CheckedChanged += new System.EventHandler(this.radioButtonHeb_CheckedChanged_1);
            // 
            // checkBox1
            // 
            this.checkBox1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(66)), ((System.Byte)(122)), ((System.Byte)(149)));
            this.checkBox1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox1.ForeColor = System.Drawing.Color.Aqua;
            this.checkBox1.Location = new System.Drawing.Point(158, 148);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(80, 32);
            this.checkBox1.TabIndex = 14;
            this.checkBox1.Text = "Start Minimized";
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(23)), ((System.Byte)(75)), ((System.Byte)(138)));
            this.groupBox3.Controls.Add(this.radioButtonCustom);
            this.groupBox3.Controls.Add(this.radioButtonFF);
            this.groupBox3.Controls.Add(this.radioButtonOp);
            this.groupBox3.Controls.Add(this.radioButtonIE);
            this.groupBox3.Controls.Add(this.radioButtonIE7);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.groupBox3.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox3.Location = new System.Drawing.Point(94, 24);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(208, 100);
            this.groupBox3.TabIndex = 19;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Desired Browser";
            // 
            // radioButtonCustom
            // 
            this.radioButtonCustom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(66)), ((System.Byte)(122)), ((System.Byte)(149)));
            this.radioButtonCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.radioButtonCustom.ForeColor = System.Drawing.Color.Aqua;
            this.radioButtonCustom.Location = new System.Drawing.Point(90, 66);
            this.radioButtonCustom.Name = "radioButtonCustom";
            this.radioButtonCustom.Size = new System.Drawing.Size(110, 26);
            this.radioButtonCustom.TabIndex = 25;
            this.radioButtonCustom.Text = "Custom Browser";
            this.radioButtonCustom.Click += new System.EventHandler(this.radioButtonCustom_Click);
            // 
            // radioButtonFF
            // 
            this.radioButtonFF.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(66)), ((System.Byte)(122)), ((System.Byte)(149)));
            this.radioButtonFF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.radioButtonFF.ForeColor = System.Drawing.Color.Aqua;
            this.radioButtonFF.Location = new System.Drawing.Point(86, 24);
            this.radioButtonFF.Name = "radioButtonFF";
            this.radioButtonFF.Size = new System.Drawing.Size(61, 32);
            this.radioButtonFF.TabIndex = 18;
            this.radioButtonFF.Text = "FireFox";
            this.radioButtonFF.CheckedChanged += new System.EventHandler(this.radioButtonFF_CheckedChanged_1);
            // 
            // radioButtonOp
            // 
            this.radioButtonOp.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(66)), ((System.Byte)(122)), ((System.Byte)(149)));
            this.radioButtonOp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonOp.ForeColor = System.Drawing.Color.Aqua;
            this.radioButtonOp.Location = new System.Drawing.Point(151, 24);
            this.radioButtonOp.Name = "radioButtonOp";
            this.radioButtonOp.Size = new System.Drawing.Size(54, 32);
            this.radioButtonOp.TabIndex = 0;
            this.radioButtonOp.Text = "Opera";
            this.radioButtonOp.CheckedChanged += new System.EventHandler(this.radioButtonOp_CheckedChanged);
            // 
            // radioButtonIE
            // 
            this.radioButtonIE.AccessibleDescription = "";
            this.radioButtonIE.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(66)), ((System.Byte)(122)), ((System.Byte)(149)));
            this.radioButtonIE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.radioButtonIE.ForeColor = System.Drawing.Color.Aqua;
            this.radioButtonIE.Location = new System.Drawing.Point(6, 24);
            this.radioButtonIE.Name = "radioButtonIE";
            this.radioButtonIE.Size = new System.Drawing.Size(74, 32);
            this.radioButtonIE.TabIndex = 17;
            this.radioButtonIE.Text = "Internet Explorer 6";
            this.radioButtonIE.CheckedChanged += new System.EventHandler(this.radioButtonIE_CheckedChanged_1);
            // 
            // radioButtonIE7
            // 
            this.radioButtonIE7.AccessibleDescription = "";
            this.radioButtonIE7.AccessibleName = "";
            this.radioButtonIE7.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(66)), ((System.Byte)(122)), ((System.Byte)(149)));
            this.radioButtonIE7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.radioButtonIE7.ForeColor = System.Drawing.Color.Aqua;
            this.radioButtonIE7.Location = new System.Drawing.Point(6, 62);
            this.radioButtonIE7.Name = "radioButtonIE7";
            this.radioButtonIE7.Size = new System.Drawing.Size(74, 32);
            this.radioButtonIE7.TabIndex = 24;
            this.radioButtonIE7.Tag = "";
            this.radioButtonIE7.Text = "Internet Explorer 7";
            this.radioButtonIE7.CheckedChanged += new System.EventHandler(this.radioButtonIE7_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(23)), ((System.Byte)(75)), ((System.Byte)(138)));
            this.groupBox5.Location = new System.Drawing.Point(94, 136);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(208, 48);
            this.groupBox5.TabIndex = 23;
            this.groupBox5.TabStop = false;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(66)), ((System.Byte)(122)), ((System.Byte)(149)));
            this.tabPage3.Controls.Add(this.textBox2);
            this.tabPage3.Controls.Add(this.paypal);
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.Controls.Add(this.textBox1);
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Controls.Add(this.About_Label);
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(736, 332);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "About...";
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.textBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.textBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox2.ForeColor = System.Drawing.Color.Blue;
            this.textBox2.Location = new System.Drawing.Point(29, 304);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(328, 21);
            this.textBox2.TabIndex = 6;
            this.textBox2.Text = "http://www.devcorner.example/";
            this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBox2_MouseDown);
            // 
            // paypal
            // 
            this.paypal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.paypal.Image = ((System.Drawing.Image)(resources.GetObject("paypal.Image")));
            this.paypal.Location = new System.Drawing.Point(160, 216);
            this.paypal.Name = "paypal";
            this.paypal.Size = new System.Drawing.Size(64, 32);
            this.paypal.TabIndex = 3;
            this.paypal.TabStop = false;
            this.paypal.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(88, 128);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(208, 88);
            this.label10.TabIndex = 5;
            this.label10.Text = "Magic Bookmarks is a freeware.  If you enjoy using Magic Bookmarks and would like" +
                " to help support its development, please consider making a donation";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.textBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.ForeColor = System.Drawing.Color.Blue;
            this.textBox1.Location = new System.Drawing.Point(110, 282);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(176, 21);
            this.textBox1.TabIndex = 4;
            this.textBox1.Text = "feedback@mailhost.example";
            this.textBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBox1_MouseDown);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.label4.Location = new System.Drawing.Point(80, 256);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(240, 24);
            this.label4.TabIndex = 2;
            this.label4.Text = "For Suggestions and Comments Email me:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // About_Label
            // 
            this.About_Label.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(66)), ((System.Byte)(122)), ((System.Byte)(149)));
            this.About_Label.Font = new System.Drawing.Font("Comic Sans MS", 32.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.About_Label.Location = new System.Drawing.Point(24, 8);
            this.About_Label.Name = "About_Label";
            this.About_Label.Size = new System.Drawing.Size(336, 304);
            this.About_Label.TabIndex = 0;
            this.About_Label.Text = "Coded By John Smith";
            this.About_Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // contexIcanTray
            // 
            this.contexIcanTray.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                               this.menuItemAbout,
                                                               this.menuItemRestore,
                                                               this.menuItemEdit,
                                                               this.menuItem2,
                                                               this.menuItemClose,
                                                               this.menuItem1});
            // 
            // menuItemAbout
            // 
            this.menuItemAbout.Index = 0;
            this.menuItemAbout.Text = "About";
            this.menuItemAbout.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItemRestore
            // 
            this.menuItemRestore.Index = 1;
            this.menuItemRestore.Text = "Restore";
            this.menuItemRestore.Click += new System.EventHandler(this.menuItemRestore_Click);
            // 
            // menuItemEdit
            // 
            this.menuItemEdit.Index = 2;
            this.menuItemEdit.Text = "Edit Category/Url";
            this.menuItemEdit.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 3;
            this.menuItem2.Text = "Settings";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click_1);
            // 
            // menuItemClose
            // 
            this.menuItemClose.Index = 4;
            this.menuItemClose.Text = "Close";
            this.menuItemClose.Click += new System.EventHandler(this.menuItemClose_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 5;
            this.menuItem1.Text = "-";
            // 
            // notifyIconTray
            // 
            this.notifyIconTray.ContextMenu = this.contexIcanTray;
            this.notifyIconTray.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIconTray.Icon")));
            this.notifyIconTray.Text = "Magic Bookmarks\nLogged User:Select User";
            this.notifyIconTray.DoubleClick += new System.EventHandler(this.notifyIconTray_DoubleClick);
            // 
            // menuItemEntireCat
            // 
            this.menuItemEntireCat.Index = -1;
            this.menuItemEntireCat.Text = "Open Entire Category";
            // 
            // menuItemUser
            // 
            this.menuItemUser.Index = -1;
            this.menuItemUser.Text = "Change User";
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                           this.menuItem3,
                                                           this.OrganizemenuItem,
                                                           this.menuItem4,
                                                           this.menuItem8});
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 0;
            this.menuItem3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                              this.menuItem5});
            this.menuItem3.ShowShortcut = false;
            this.menuItem3.Text = "File";
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 0;
            this.menuItem5.Text = "Exit";
            this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
            // 
            // OrganizemenuItem
            // 
            this.OrganizemenuItem.Index = 1;
            this.OrganizemenuItem.ShowShortcut = false;
            this.OrganizemenuItem.Text = "Organize";
            this.OrganizemenuItem.Click += new System.EventHandler(this.OrganizemenuItem_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 2;
            this.menuItem4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                              this.IE_menuitem,
                                                              this.FF_menuitem,
                                                              this.Opera_menuitem});
            this.menuItem4.ShowShortcut = false;
            this.menuItem4.Text = "Import Bookmarks";
            // 
            // IE_menuitem
            // 
            this.IE_menuitem.Index = 0;
            this.IE_menuitem.Text = "Internet Explorer";
            this.IE_menuitem.Click += new System.EventHandler(this.IE_menuitem_Click);
            // 
            // FF_menuitem
            // 
            this.FF_menuitem.Index = 1;
            this.FF_menuitem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                this.FF_Default,
                                                                this.FF_select_file});
            this.FF_menuitem.Text = "FireFox";
            // 
            // FF_Default
            // 
            this.FF_Default.Index = 0;
            this.FF_Default.Text = "Default user";
            this.FF_Default.Click += new System.EventHandler(this.menuItem6_Click);
            // 
            // FF_select_file
            // 
            this.FF_select_file.Index = 1;
            this.FF_select_file.Text = "Select bookmark file";
            this.FF_select_file.Click += new System.EventHandler(this.menuItem7_Click);
            // 
            // Opera_menuitem
            // 
            this.Opera_menuitem.Index = 2;
            this.Opera_menuitem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                   this.menuItem6,
                                                                   this.menuItem7});
            this.Opera_menuitem.Text = "Opera";
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 0;
            this.menuItem6.Text = "Default user";
            this.menuItem6.Click += new System.EventHandler(this.Opera_def_user);
            // 
            // menuItem7
            // 
            this.menuItem7.Index = 1;
            this.menuItem7.Text = "Select bookmark file";
            this.menuItem7.Click += new System.EventHandler(this.Opera_select_usr);
            // 
            // menuItem8
            // 
            this.menuItem8.Index = 3;
            this.menuItem8.ShowShortcut = false;
            this.menuItem8.Text = "About";
            this.menuItem8.Click += new System.EventHandler(this.menuItem8_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Location = new System.Drawing.Point(-5, 0);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(390, 376);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(378, 363);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Magic Bookmarks v.1.04.2";
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Closed += new System.EventHandler(this.Form1_Closed);
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axWebBrowser1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		/// <summary>
		/// A single-threaded apartment is needed because the form hosts an ActiveX WebBrowser
		/// control and uses the clipboard, both of which require STA.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Run shows the form and pumps messages until it closes, which ends the program.
			Application.Run(new Form1());
		}
		/// <summary>
		/// First half of adding a site: checks the URL typed in urltextBox2 against the category
		/// selected in catcombobox2 and, if new, sends the hidden browser to it. The site is stored
		/// later, by axWebBrowser1_TitleChange_1, once a page title arrives. urltextBox2_KeyPress
		/// calls this too when Enter is pressed.
		/// </summary>
		private void Add_Url_Click(object sender, System.EventArgs e)
		{
            try
            {
                // The busy cursor stays until the title handler or the duplicate branch below sets
                // it back.
                this.Cursor = Cursors.AppStarting;
                // Rename is enabled at once so that a site whose title cannot be fetched can still
                // be named by hand.
                rename_Button.Enabled = true;
                // Form1_Load shrank the control to 1 by 1 pixel, so showing it lets it load the
                // page while staying out of sight.
                axWebBrowser1.Show();
                titleFlag = 0;
                
                
                bool flagUrlExist = false;
                
                    // SelectedItem is null when no category is selected; ToString then throws and
                    // the catch asks the user to try again.
                    int i_index = Cat_List.GetCatIndex(catcombobox2.SelectedItem.ToString());
                
                for (int i = 0; i < Cat_List.Cat_Items[i_index].duc.urlcatList.Count; i++)
                {
                
                    Item tmpItem = (Item)Cat_List.Cat_Items[i_index].duc.urlcatList[i];

                    if (tmpItem.Url.Equals(urltextBox2.Text))
                    {
                        flagUrlExist = true;
                        MessageBox.Show((radioButtonEng.Checked ? "Site Already Exist In Current Category" : "האתר כבר קיים בנושא הנוכחי"));
                        this.Cursor = Cursors.Arrow;
                        break;
                    }
                }
                
                // retrieving my site name
                if (!urltextBox2.Text.Equals("") && !flagUrlExist)
                {
                    // Placeholder until the title handler replaces it with the page title or with
                    // the cannot-retrieve text.
                    name_textBox2.Text = "Retriving Name....";
                    // Navigate takes its optional COM arguments (flags, target frame, post data,
                    // headers) by reference; Missing.Value leaves each one unset.
                    object o = System.Reflection.Missing.Value;
                    // TitleChange may fire more than once while a page loads, and each time the
                    // handler reads the title again.
                    axWebBrowser1.Navigate(urltextBox2.Text, ref o, ref o, ref o, ref o);
                                        
                }
                
            }
            catch (Exception e1)
            {
                // Any failure above, such as no category being selected, ends here with one
                // generic message.
                MessageBox.Show("Please Try Again");    
            }
                
            
            
		}
        
		/// <summary>
		/// Startup: loads the settings, rebuilds the user list from the Users folder, then either
		/// asks for a first user or opens the remembered one, fills the combos, restores the
		/// browser and language choices and the last viewed category, and builds the tray menus. It
		/// runs before the form is first shown.
		/// </summary>
		private void Form1_Load(object sender, System.EventArgs e)
        {
            // At its designer size of 300 by 150 the hidden browser would cover part of the edit
            // tab whenever Add_Url_Click shows it; at one pixel it does not.
            axWebBrowser1.Size = new Size(1,1);

            // Load Saved Info
            Fav_Settings = Fav_Settings.Load_Settings(Fav_Settings);
            
            // Create dir in application path if does not exist
            // and retrieve all users
            try
            {
                // The Users folder is found from the executable's path, not the working directory,
                // so the same data is used however the program is started.
                string localPath = Path.GetDirectoryName(Application.ExecutablePath) + "\\Users\\";

                DirectoryInfo di = new DirectoryInfo(localPath);

                if (!di.Exists)
                {
                    Directory.CreateDirectory(localPath);
                }

                // Each XML file in the folder is one user, named by the file name without its
                // extension.
                FileInfo[] xmlfiles = di.GetFiles("*.xml");


                // Clean the user list and the combo and rebuild this list again.
                Fav_Settings.UserCollection.Clear();
                foreach (FileInfo CurrentFile in xmlfiles)
                {
                    // UserCollection keeps the file name as is while the combo gets it with the
                    // last four characters cut, e.g. home.xml is stored as home.xml and shown as
                    // home.
                    Fav_Settings.UserCollection.Add(CurrentFile.Name);
                    string stringFileName = CurrentFile.Name;
                    stringFileName = stringFileName.Substring(0, stringFileName.Length - 4);
                    UsercomboBox.Items.Add(stringFileName);
                }

            }
            catch (Exception e1)
            {

            }
            
            // No XML file was found, as on a first start or after every user was removed, so a
            // user must be created before anything can be shown.
            if (Fav_Settings.UserCollection.Count == 0)
            {
                // We have no users and we need to create one
                NewUser userForm = new NewUser();

                // Only the name is taken here; the new list is empty and is first written when a
                // change saves it or the form closes.
                if (userForm.ShowDialog() == DialogResult.OK)
                {
                    Cat_List = new Global_CatList(userForm.NewUserName);
                    UsercomboBox.Items.Add(userForm.NewUserName);
                    UsercomboBox.SelectedItem = userForm.NewUserName;
                    Fav_Settings.UserCollection.Add(userForm.NewUserName);
                    userForm.Dispose();
                }
                else
                {
                    // Without a user there is no list to work on: the program ends, and the next
                    // start asks again.
                    BeginInvoke(new MethodInvoker(Close));
                    // BeginInvoke queues Close to run after Load returns; returning now skips the
                    // tray menu setup below.
                    return;
                }
                // A first user starts in English with the FF browser button; checking each one
                // runs its CheckedChanged handler, which sets the matching flags in the new list.
                radioButtonEng.Checked = true;
                radioButtonFF.Checked = true;

            }
            else
            {
                // We have users so we load the user from the cfg.. If cfg does not exists, pick the first user and load.

                if (Fav_Settings.UserCollection.Contains(Fav_Settings.CurrentUser + ".xml"))
                {
                    // The remembered user is used only while its file still exists; .xml is added
                    // for the test because UserCollection holds file names.
                    Cat_List = new Global_CatList(Fav_Settings.CurrentUser);
                    UsercomboBox.SelectedItem = Fav_Settings.CurrentUser;
                }
                else
                {
                    // Otherwise the first file found is taken, cut by four characters to drop
                    // .xml; which one comes first is the order GetFiles returned.
                    string currentUser = Fav_Settings.UserCollection[0].ToString();
                    currentUser = currentUser.Substring(0, currentUser.Length - 4);
                    UsercomboBox.SelectedItem = currentUser;
                    Cat_List = new Global_CatList(currentUser);
                }

                try
                {
                    // Load_Global_List returns the list to use, which replaces the one built from
                    // the name alone.
                    Cat_List = Cat_List.Load_Global_List(Cat_List);

                    // Both category combos get the same names in the same order;
                    // UpdateCategoryMenus reads them index by index and depends on this.
                    for (int i = 0; i < Cat_List.Cat_Items.Length; i++)
                    {
                        if (Cat_List.Cat_Items[i].Cat_name.ToString() != null)
                        {
                            catcombobox1.Items.Add(Cat_List.Cat_Items[i].Cat_name.ToString());
                            catcombobox2.Items.Add(Cat_List.Cat_Items[i].Cat_name.ToString());
                        }
                    }

                    try
                    {
                        // Assigning Checked true runs that button's CheckedChanged handler, which
                        // resets all the browser flags in Cat_List and sets radio_btn_selected.
                        // radioButtonCustom listens to Click instead, so its assignment runs no
                        // handler.
                        radioButtonIE.Checked = Cat_List.RadioIE;
                        radioButtonIE7.Checked = Cat_List.RadioIE7;
                        radioButtonFF.Checked = Cat_List.RadioFF;
                        radioButtonOp.Checked = Cat_List.RadioOp;
                        radioButtonCustom.Checked = Cat_List.RadioCustom;
                        radioButtonHeb.Checked = Cat_List.Hebrew;
                        radioButtonEng.Checked = Cat_List.English;
                        custom_browser = Cat_List.Custom_Browser;
                        // Minimized comes from the settings file, not from the user's list, so it
                        // is shared by all users.
                        checkBox1.Checked = Fav_Settings.Minimized;
                        
                        // laad the last used category
                        if (catcombobox1.Items.Contains(Cat_List.MainComboIndex))
                        {
                            // MainComboIndex holds the name of the category last picked in
                            // catcombobox1, not an index; it is shown again only while that
                            // category still exists.
                            Cat tmpCat = new Cat();
                            tmpCat = Cat_List.GetCatByName(Cat_List.MainComboIndex);
                            Item tmpItem = new Item();
                            for (int j = 0; j < tmpCat.duc.Items.Length; j++)
                            {
                                tmpItem = (Item)tmpCat.duc.urlcatList[j];
                                // Each site is listed checked, and its URL goes to UrlCheckedList
                                // at the same position, as catcombobox1_SelectionChangeCommitted
                                // does.
                                UrlListBox.Items.Add(tmpItem.Name, true);
                                UrlCheckedList.Add(tmpItem.Url);
                            }
                            catcombobox1.Text = Cat_List.MainComboIndex;
                        }
                        

                    }
                    catch (FileNotFoundException doh)
                    {
                        // A missing file shows the full exception text; any other error here
                        // leaves the choices restored so far as they are.
                        MessageBox.Show(doh.ToString());
                    }
                    catch (Exception e1)
                    {

                    }

                    // Update main menu to show the cats, once the language is set
                    UpdateCategoryMenus();
                    
                    //Build the list of the user in tray and menu.
                    Menu.MenuItemCollection col = menuItemUser.MenuItems;
                    // Clearing first lets the user submenu be rebuilt without doubling its
                    // entries.
                    col.Clear();

                    // One entry per combo user, in combo order; every entry shares
                    // menuItemChangeUser, which identifies the user by the clicked entry's Text.
                    UsersMenuItems = new MenuItem[UsercomboBox.Items.Count];
                    for (int i = 0; i < UsercomboBox.Items.Count; i++)
                    {
                        UsersMenuItems[i] = new MenuItem();
                        UsersMenuItems[i].Index = i;
                        UsersMenuItems[i].Text = UsercomboBox.Items[i].ToString();
                        UsersMenuItems[i].Click += new EventHandler(menuItemChangeUser);
                    }

                    menuItemUser.MenuItems.AddRange(UsersMenuItems);

                }
                catch (InvalidOperationException doh2)
                {
                    MessageBox.Show(doh2.ToString());
                }
                catch (FileNotFoundException q)
                {
                    // The message language follows the radio button as set so far; the user combo
                    // stays as built above.
                    MessageBox.Show(radioButtonEng.Checked ? "The .Xml File With Data Cannot Be Found" : "לא ניתן למצוא את קובץ עם המידע");
                }

            }

            // Close and its separator are taken off and added back after the new submenus, giving
            // the order About, Restore, Edit, Settings, users, categories, separator, Close.
            contexIcanTray.MenuItems.Remove(menuItemClose);
            contexIcanTray.MenuItems.Remove(menuItem1);
            contexIcanTray.MenuItems.Add(menuItemUser);
            contexIcanTray.MenuItems.Add(menuItemEntireCat);
            contexIcanTray.MenuItems.Add(menuItem1);
            contexIcanTray.MenuItems.Add(menuItemClose);
            
            // The tray tooltip names the current user; it is set again wherever the user changes.
            notifyIconTray.Text = "Magic Bookmarks\nLogged User:" + UsercomboBox.Text;

        }
		/// <summary>
		/// Last save on a normal close: records the start-minimized flag, the current user and the
		/// language, and writes the user's list and the settings. With no user in the combo there
		/// is nothing to save. Errors are swallowed, so a failed save ends the program without a
		/// message.
		/// </summary>
		private void Form1_Closed(object sender, System.EventArgs e)
		{
            
            if (UsercomboBox.Items.Count > 0)
            {
                // On closing save the information to a file
                try
                {
                    if (checkBox1.Checked)
                    {
                        Fav_Settings.Minimized = true;
                    }
                    else
                    {
                        Fav_Settings.Minimized = false;
                    }

                    // Before saving the list, update the current used user,
                    // No matter what happens during the run-time, all the changes will be saved here.
                    Fav_Settings.CurrentUser = UsercomboBox.Text;

                    // Only the checked language's flag is set here; the language handlers already
                    // cleared the other flag when the choice changed.
                    if (radioButtonEng.Checked)
                    {
                        Cat_List.English = true;
                    }
                    else
                    {
                        Cat_List.Hebrew = true;
                    }
                    // The list is written under the combo text, the name of the user shown at
                    // closing.
                    Cat_List.Save_Global_List(Cat_List, UsercomboBox.Text);

                    Fav_Settings.Save_Settings(Fav_Settings);
                    
                }
                catch (Exception ex)
                {
                }
            }
		}
		
        /// <summary>
        /// Shows the picked site's name and URL and enables Remove and Rename. SelectedIndex is -1
        /// when nothing is selected, for example after Items.Clear, and then nothing is read.
        /// </summary>
        private void urlcombobox2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // cat_index and url_index are cached here for rename_Button_Click.
            if (urlcombobox2.SelectedIndex == -1)
                return;
            // The combo lists names only; the URL is found by looking that name up in the category
            // selected in catcombobox2.
            name_textBox2.Text = urlcombobox2.SelectedItem.ToString();

            Rem_Url.Enabled = true;
            rename_Button.Enabled = true;
            
            cat_index = Cat_List.GetCatIndex(catcombobox2.SelectedItem.ToString());
            url_index = Cat_List.Cat_Items[cat_index].duc.GetUrlIndex(urlcombobox2.SelectedItem.ToString());
            urltextBox2.Text = Cat_List.Cat_Items[cat_index].duc.Items[url_index].Url.ToString();
            
            tempInt = urlcombobox2.SelectedIndex;
        }
		/// <summary>
		/// Removes the picked site from the list and from the edit combo, then writes the user's
		/// file at once.
		/// </summary>
		private void Rem_Url_Click(object sender, System.EventArgs e)
		{
		    
		    if (urlcombobox2.SelectedIndex != -1)
            {
                // The site is looked for in its own category, cached with its selection, not in
                // cattextBox2, where a new category's name may have been typed since.
                Cat_List.RemoveItemFromCatAtIndex(new Item(urltextBox2.Text, Cat_List.Cat_Items[cat_index].Cat_name, name_textBox2.Text));
                
                // The combo entry is removed separately from the list entry, and both must go for
                // the edit tab to match Cat_List.
                Controller.DelItemFromComboBox(ref this.urlcombobox2, Cat_List.English);
                urlcombobox2.Focus();
                // Saving by UsercomboBox.SelectedItem relies on the loaded user staying selected,
                // which UsercomboBox_SelectionChangeCommitted restores when the selection is lost.
                Cat_List.Save_Global_List(Cat_List, UsercomboBox.SelectedItem.ToString());
            }
        }
		private void SavetoFile_Click(object sender, System.EventArgs e)
		{
        }
		
        /// <summary>
        /// Saves the current list unless the user combo shows one of the two empty-list
        /// placeholders, English or Hebrew. RenUsr_Click calls it before and after a rename.
        /// </summary>
        private void SavetoFile_Click()
		{
            if (!(UsercomboBox.Text.Equals("\t-----=Empty=-----")) && !(UsercomboBox.Text.Equals("\t-----=ריק=-----")))
            {
                Cat_List.Save_Global_List(Cat_List, UsercomboBox.SelectedItem.ToString());
            }
        }
		/// <summary>
		/// Adds the name typed in cattextBox2 as a new empty category when it is not blank and not
		/// already listed. The test is exact and case-sensitive, so Work and work become two
		/// categories.
		/// </summary>
		private void Add_Cat_Click(object sender, System.EventArgs e)
        {
            if (cattextBox2.Text != "" && !catcombobox2.Items.Contains(cattextBox2.Text))
            {
                
                // Both combos get the name so their orders stay equal, as UpdateCategoryMenus
                // needs.
                catcombobox1.Items.Add(cattextBox2.Text);
                catcombobox2.Items.Add(cattextBox2.Text);
                Add_Url.Enabled = true;
                
                // The category goes into Cat_List before the selection below, because selecting it
                // runs catcombobox2_SelectedIndexChanged, which looks the category up in Cat_List.
                Cat_List.AddCategory(new Cat(cattextBox2.Text));
                catcombobox2.SelectedIndex = catcombobox2.Items.Count - 1;
                urltextBox2.Text = "www.";
                name_textBox2.Text = "";
                // Leaves urlcombobox2 showing the current language's placeholder text.
                urlcombobox2.Text = (urlcombobox2.Text = urlcombobox2Text);
                
                // Update main menu
                UpdateCategoryMenus();

                Cat_List.Save_Global_List(Cat_List, UsercomboBox.SelectedItem.ToString());
            }
        }
		/// <summary>
		/// Rebuilds the tray's category submenu from scratch: one item per category, each holding
		/// its sites, a separator and an Open All entry. It runs after category changes, on
		/// minimizing and on a user switch, so the tray shows current data.
		/// </summary>
		public void UpdateCategoryMenus()
		{
            Cat tmpCat = new Cat();

			Menu.MenuItemCollection col = menuItemEntireCat.MenuItems;
			// Clearing first makes each call replace the old items rather than append to them.
			col.Clear();
        
			CatMenuItems = new MenuItem[catcombobox2.Items.Count];

			for( int i=0; i < catcombobox2.Items.Count; i++)
			{
                // The category is looked up by its name in catcombobox2 while the label comes from
                // catcombobox1 at the same index, so both combos must hold the same names in the
                // same order.
                tmpCat = Cat_List.GetCatByName(catcombobox2.Items[i].ToString());
				CatMenuItems[i] = new MenuItem();

				CatMenuItems[i].Index = i;
                CatMenuItems[i].Text = catcombobox1.Items[i].ToString();

				// Two slots beyond the sites: with 3 sites, entries 0 to 2 are the sites, 3 is the
				// separator and 4 is Open All.
				UrlMenuItems = new MenuItem[tmpCat.duc.urlcatList.Count + 2];
					
                Item tmpItem = new Item();

				for( int j=0; j < tmpCat.duc.urlcatList.Count; j++)
				{
                    tmpItem = (Item)tmpCat.duc.urlcatList[j];
					UrlMenuItems[j] = new MenuItem();

					UrlMenuItems[j].Index = j;
					// Site entries carry only the name; menuItemOpenUrl turns it back into a URL
					// through the parent category item's Text.
					UrlMenuItems[j].Text = tmpItem.Name;

					UrlMenuItems[j].Click += new EventHandler(menuItemOpenUrl);
            
				}

                UrlMenuItems[tmpCat.duc.urlcatList.Count] = new MenuItem();

                UrlMenuItems[tmpCat.duc.urlcatList.Count].Index = 1;
                UrlMenuItems[tmpCat.duc.urlcatList.Count].Text = "-";
					
                UrlMenuItems[tmpCat.duc.urlcatList.Count + 1] = new MenuItem();

                UrlMenuItems[tmpCat.duc.urlcatList.Count + 1].Index = 0;
                // The Open All text follows the language at build time; a later language change
                // shows after the next rebuild.
                UrlMenuItems[tmpCat.duc.urlcatList.Count + 1].Text = radioButtonEng.Checked  ? "Open All" : "פתח הכל" ;

                // menuItemOpenCaregory finds the category from this entry's parent, so the entry
                // must stay a direct child of its category item.
                UrlMenuItems[tmpCat.duc.urlcatList.Count + 1].Click += new EventHandler(menuItemOpenCaregory);

				CatMenuItems[i].MenuItems.AddRange(UrlMenuItems);
				
			}

			menuItemEntireCat.MenuItems.AddRange(CatMenuItems);

		}
		/// <summary>
		/// Unchecks every row; moving SelectedIndex along the way leaves the last row selected.
		/// </summary>
		private void UnmarkAll_Click(object sender, System.EventArgs e)
		{
			for(int i=0; i<UrlListBox.Items.Count; i++)
			{
				UrlListBox.SelectedIndex=i;
				UrlListBox.SetItemChecked(i, false);					
			}
		}
		/// <summary>
		/// Opens every checked row's URL in one call. Rows map to URLs through UrlCheckedList by
		/// position, e.g. checked rows 0 and 2 send UrlCheckedList[0] and UrlCheckedList[2]. Any
		/// failure picks its message by the checked browser button.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
        {
            System.Collections.ArrayList urlArray = new System.Collections.ArrayList();

            try
            {
                foreach (int indexChecked in UrlListBox.CheckedIndices)
                {

                    urlArray.Add(UrlCheckedList[indexChecked].ToString());
                }
                // Controller receives the browser button's name together with the custom browser
                // path.
                Controller.OpenMultipleSites(radio_btn_selected, urlArray, custom_browser);
            }
            catch (Exception e1)
            {
                if (radioButtonIE.Checked || radioButtonIE7.Checked)
                {
                    System.Windows.Forms.MessageBox.Show("Its seems that you having a problem with the selected Browser,\nPlease reinstall your Internet Explorer");
                }
                else if (radioButtonFF.Checked)
                {
                    System.Windows.Forms.MessageBox.Show("Its seems that you having a problem with the selected Browser,\nPlease reinstall your FireFox");
                }
                else if(radioButtonOp.Checked)
                {
                    System.Windows.Forms.MessageBox.Show("Its seems that you having a problem with the selected Browser, Opera must be installed in C:\\Program Files\\Opera");
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Its seems that you having a problem with the custom Browser, Check again the correct filename");
                }
            }
			
		}
		/// <summary>
		/// Deletes the selected category, with all its sites, from both combos, the list and the
		/// tray menu, then saves.
		/// </summary>
		private void Rem_Cat_Click(object sender, System.EventArgs e)
		{
            if (catcombobox2.SelectedIndex != -1)
            {
                // The selected category is removed, not the name in cattextBox2, where a new
                // category's name may have been typed since.
                catcombobox1.Items.Remove(catcombobox2.SelectedItem);
                // The name is read from the selection before DelItemFromComboBox changes
                // catcombobox2.
                Cat_List.RemoveCat(catcombobox2.SelectedItem.ToString());
                
                Controller.DelItemFromComboBox(ref this.catcombobox2, Cat_List.English);
                
                UpdateCategoryMenus();

                Cat_List.Save_Global_List(Cat_List, UsercomboBox.SelectedItem.ToString());
            }
        }
        #region rename url - Open a bowser and retieve the url name.
        /// <summary>
        /// Names the site shown in name_textBox2 through the RenameSite dialog. When the title
        /// could not be fetched, the site was never stored, so it is added under the new name
        /// instead of renamed.
        /// </summary>
        private void rename_Button_Click(object sender, System.EventArgs e)
        {
            // Renaming name of the link retrieved from the website.
            // first, remove the name from the combobox
            // open new form and update the text in textedbox.
            // if ok readd the item to the combobox and update the item "selection"

            urlcombobox2.Items.Remove(name_textBox2.Text);
            // The old name is kept to tell a failed title fetch from a real rename.
            string localname = name_textBox2.Text;
            RenameSite rs = new RenameSite();

            rs.PassVariablesToRename(localname);

            if (rs.ShowDialog() == DialogResult.OK)
            {
                name_textBox2.Text = rs.NewName;
                urlcombobox2.Items.Add(name_textBox2.Text);

                // That text is what axWebBrowser1_TitleChange_1 writes when no usable title came,
                // and in that case Cat_List has no item for the site yet.
                if (localname == "--=Cannot Retrive The Title Of The Website=--")
                {
                    Cat_List.AddItem2Cat(new Item(urltextBox2.Text, catcombobox2.Text,name_textBox2.Text));
                }
                // Otherwise the selected site is renamed, through the indexes cached by the last
                // urlcombobox2 selection.
                else
                    Cat_List.Cat_Items[cat_index].duc.Items[url_index].Name = name_textBox2.Text;

                
                // The site just named stays selected. It was added back in its sorted place, so the
                // index it had before may now hold another site, or none.
                urlcombobox2.SelectedItem = name_textBox2.Text;
                name_textBox2.Enabled = false;
                rs.Dispose();
                // The rename is written to the user's file at once.
                Cat_List.Save_Global_List(Cat_List, UsercomboBox.SelectedItem.ToString());
            }
        }
        #endregion
        
        #region menu & icantray functions

        /// <summary>
        /// Tray Restore: shows the form at the main tab and hides the tray icon, since the window
        /// is visible again.
        /// </summary>
        private void menuItemRestore_Click(object sender, System.EventArgs e)
        {
            tabControl1.SelectedIndex = 0;
            this.Show();
            this.WindowState = FormWindowState.Normal;
            notifyIconTray.Visible = false;
        }

        // close for tray - be sure to save
        private void menuItemClose_Click(object sender, System.EventArgs e)
        {
            // The tray Close saves for itself and then calls Application.Exit; the list is written
            // before the current user is recorded in the settings.
            notifyIconTray.Visible = false;
            if (checkBox1.Checked)
            {
                Fav_Settings.Minimized = true;
            }
            else
            {
                Fav_Settings.Minimized = false;
            }

            Cat_List.Save_Global_List(Cat_List, UsercomboBox.Text);
            Fav_Settings.CurrentUser = UsercomboBox.Text;

            Fav_Settings.Save_Settings(Fav_Settings);
            Application.Exit();
        }
        /// <summary>
        /// Handler of a category's Open All entry: the category is named by the parent menu item's
        /// Text, and all its sites open in one Controller call.
        /// </summary>
        private void menuItemOpenCaregory(object sender, System.EventArgs e)
        {
            try
            {

                // This local cat_index hides the field of the same name, so the cached site
                // selection is left untouched.
                int cat_index = Cat_List.GetCatIndex(((MenuItem)((MenuItem)sender).Parent).Text);
                Cat tmpCat = new Cat(((MenuItem)sender).Text);

                // GlobalList is indexed by the position GetCatIndex returns, the same lookup
                // catcombobox1_SelectionChangeCommitted uses.
                tmpCat = (Cat)Cat_List.GlobalList[cat_index];

                Item[] itemArr = new Item[tmpCat.duc.urlcatList.Count];
                tmpCat.duc.urlcatList.CopyTo(itemArr);
                
                // Unlike button3_Click, this passes Item objects rather than URL strings.
                Controller.OpenMultipleSites(radio_btn_selected, itemArr, custom_browser);
            }
            catch (Exception ex)
            {
                if (radioButtonIE.Checked || radioButtonIE7.Checked)
                {
                    System.Windows.Forms.MessageBox.Show("Its seems that you having a problem with the selected Browser,\nPlease reinstall your Internet Explorer");
                }
                else if (radioButtonFF.Checked)
                {
                    System.Windows.Forms.MessageBox.Show("Its seems that you having a problem with the selected Browser,\nPlease reinstall your FireFox");
                }
                else if (radioButtonOp.Checked)
                {
                    System.Windows.Forms.MessageBox.Show("Its seems that you having a problem with the selected Browser, Opera must be installed in C:\\Program Files\\Opera");
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Its seems that you having a problem with the custom Browser, Check again the correct filename");
                }
            }
        }
        /// <summary>
        /// Opens one site picked in the tray: the parent item's Text names the category and the
        /// clicked item's Text names the site, which GetUrlByName turns into a URL.
        /// </summary>
        private void menuItemOpenUrl(object sender, System.EventArgs e)
        {
            try
            {

                string catsName = ((MenuItem)((MenuItem)sender).Parent).Text;
                string urlsName = ((MenuItem)sender).Text;

                string url = GetUrlByName(catsName, urlsName);

                // When no site matches, GetUrlByName gives an empty string, and that is what is
                // passed on.
                Controller.OpenSite(radio_btn_selected, url, custom_browser);
            }
            catch (Exception ex)
            {
                if (radioButtonIE.Checked)
                {
                    System.Windows.Forms.MessageBox.Show("Its seems that you having a problem with the selected Browser,\nPlease reinstall your Internet Explorer");
                }
                else if (radioButtonFF.Checked)
                {
                    System.Windows.Forms.MessageBox.Show("Its seems that you having a problem with the selected Browser,\nPlease reinstall your FireFox");
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Its seems that you having a problem with the selected Browser, Opera must be installed in C:\\Program Files\\Opera");
                }
            }

        }

        /// <summary>
        /// Linear search by exact name within one category: the first match wins and an empty
        /// string comes back when none matches, e.g. two sites both named Home give the earlier
        /// one's URL.
        /// </summary>
        private string GetUrlByName(string cat_name, string site_name)
        {
            string site_url = "";
            Cat tmpTat = new Cat();
            tmpTat = Cat_List.GetCatByName(cat_name);
            for (int i = 0; i < tmpTat.duc.urlcatList.Count; i++)
            {
                if (((Item)tmpTat.duc.urlcatList[i]).Name.Equals(site_name))
                {
                    site_url = ((Item)tmpTat.duc.urlcatList[i]).Url;
                    break;
                }

            }
            return site_url;
        }

        // Will change the current catList to a new one
        private void menuItemChangeUser(object sender, System.EventArgs e)
        {
            // Tray user switch. Change_User saves under the combo's current text, which still
            // names the outgoing user, because the combo is set only after it returns.
            Change_User(((MenuItem)sender).Text, UsercomboBox.Text);

            // Setting SelectedItem in code raises no SelectionChangeCommitted, so the user is not
            // loaded a second time.
            UsercomboBox.SelectedItem = ((MenuItem)sender).Text;

            UpdateCategoryMenus();
            // Same reordering as in Form1_Resize, so Close stays last.
            contexIcanTray.MenuItems.Remove(menuItemClose);
            contexIcanTray.MenuItems.Remove(menuItem1);

            if (!contexIcanTray.MenuItems.Contains(menuItemUser))
            {
                contexIcanTray.MenuItems.Add(menuItemUser);
            }

            if (!contexIcanTray.MenuItems.Contains(menuItemEntireCat))
            {
                contexIcanTray.MenuItems.Add(menuItemEntireCat);
            }
            contexIcanTray.MenuItems.Add(menuItem1);
            contexIcanTray.MenuItems.Add(menuItemClose);

            // The switch is made from the tray, so the icon stays visible; the tooltip is set
            // again because Change_User set it before the combo changed.
            notifyIconTray.Visible = true;
            notifyIconTray.Text = "Magic Bookmarks\nLogged User:" + UsercomboBox.Text;           
        }

        /// <summary>
        /// Tray double-click: shows the form again and hides the icon, like Restore but without
        /// changing the tab.
        /// </summary>
        private void notifyIconTray_DoubleClick(object sender, System.EventArgs e)
        {
            // restore from tray
            this.Show();
            this.WindowState = FormWindowState.Normal;
            notifyIconTray.Visible = false;
        }
        /// <summary>
        /// Minimizing sends the program to the tray: the menus are rebuilt so they show current
        /// data, the icon appears and the form hides. Any other resize takes the category submenu
        /// out of the tray menu; the next minimize puts it back.
        /// </summary>
        private void Form1_Resize(object sender, System.EventArgs e)
        {
            // show in Tray if the user minimize the application to the IconTray
            if (this.WindowState == FormWindowState.Minimized)
            {

                notifyIconTray.Text = "Magic Bookmarks\nLogged User:" + UsercomboBox.Text ;
                UpdateCategoryMenus();
                contexIcanTray.MenuItems.Remove(menuItemClose);
                contexIcanTray.MenuItems.Remove(menuItem1);
               
                
                if (!contexIcanTray.MenuItems.Contains(menuItemUser))
                    contexIcanTray.MenuItems.Add(menuItemUser);

                if (!contexIcanTray.MenuItems.Contains(menuItemEntireCat))
                    contexIcanTray.MenuItems.Add(menuItemEntireCat);
                
                contexIcanTray.MenuItems.Add(menuItem1);
                contexIcanTray.MenuItems.Add(menuItemClose);
                

                notifyIconTray.Visible = true;
                this.Hide();
            }
            else if (contexIcanTray.MenuItems.Contains(menuItemEntireCat))
                contexIcanTray.MenuItems.Remove(menuItemEntireCat);
        }

        #endregion
        
        private void About_label_email_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // A mailto: URI passed to Process.Start opens the default mail program through the
            // shell.
            System.Diagnostics.Process.Start("mailto:feedback@mailhost.example");
        }

        /// <summary>
        /// Second half of adding a site: reads the page title from the hidden browser's document
        /// and, when it is a usable title not already listed, stores the site under that name and
        /// saves. Otherwise the cannot-retrieve text stays, which rename_Button_Click recognises to
        /// add the site by hand.
        /// </summary>
        private void axWebBrowser1_TitleChange_1(object sender, AxSHDocVw.DWebBrowserEvents2_TitleChangeEvent e)
        {
            name_textBox2.Text = "Retriving Name....";
            // The title is read through the MSHTML document class the control returns.
            mshtml.HTMLDocumentClass d = (mshtml.HTMLDocumentClass)((AxSHDocVw.AxWebBrowser)sender).Document;
            string Title = d.title;
            
            // Known error-page titles are rejected so that a failed navigation does not become a
            // site name; a title already listed in urlcombobox2 is rejected too, e.g. the same
            // page added under a second URL.
            if (Title != "" && 
                !urlcombobox2.Items.Contains(Title) && 
                !(Title.Equals("No page to display")) && 
                !(Title.Equals("Cannot find server")) && 
                !(Title.Equals("Internet Explorer cannot display the webpage")) && 
                !(Title.Equals("Navigation Canceled")))
            {
                name_textBox2.Text = Title;
                
                // The category is catcombobox2.Text, the name shown, which is the selected
                // category when Add_Url_Click ran.
                Cat_List.AddItem2Cat(new Item(urltextBox2.Text, catcombobox2.Text, name_textBox2.Text));

                urlcombobox2.Items.Add(name_textBox2.Text);
                // Selecting the new name runs urlcombobox2_SelectedIndexChanged, which looks the
                // site up in Cat_List; that is why the item is added to Cat_List first.
                urlcombobox2.SelectedItem = (object)name_textBox2.Text;

                this.Cursor = Cursors.Arrow;
                axWebBrowser1.Hide();
                Cat_List.Save_Global_List(Cat_List, UsercomboBox.SelectedItem.ToString());

            }
            else
            {
                // The busy cursor is reset and the name box shows the marker text that
                // rename_Button_Click tests for.
                name_textBox2.Text = "--=Cannot Retrive The Title Of The Website=--";
                this.Cursor = Cursors.Arrow;
                
            }
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
             // Tabs were added in the order tabPage1, 2, 5, 4, 3, so index 4 is tabPage3, the
             // About page.
             tabControl1.SelectedIndex = 4; 
             this.Show();
             this.WindowState = FormWindowState.Normal;
             notifyIconTray.Visible = false;   
        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            // Index 1 is tabPage2, the edit tab.
            tabControl1.SelectedIndex = 1;
            this.Show();
            this.WindowState = FormWindowState.Normal;
            notifyIconTray.Visible = false;
        }

        private void urltextBox2_DoubleClick(object sender, EventArgs e)
        {
            // Double-click selects the whole URL so a new one can be typed over it.
            urltextBox2.SelectAll();
        }

        private void Form1_Activated(object sender, EventArgs e)
        {
            // Runs on the first activation only, when the form is already shown; first_run keeps
            // later activations from hiding it again.
            if (first_run == 0 && Fav_Settings.Minimized)
            {
                first_run = 1;
                notifyIconTray.Visible = true;
                this.Hide();
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps Fav_Settings.Minimized in step with the box; Form1_Load's restore of the box
            // runs this too.
            if (checkBox1.Checked)
            {
                Fav_Settings.Minimized = true;
            }
            else
            {
                Fav_Settings.Minimized = false;
            }
        }
		
		/// <summary>
		/// Switches every visible text to Hebrew and marks the list as Hebrew. CheckedChanged is
		/// raised both on checking and on unchecking this button.
		/// </summary>
		private void radioButtonHeb_CheckedChanged_1(object sender, System.EventArgs e)
		{
            // swap to herbrew

            Cat_List.Hebrew = true;
            Cat_List.English = false;
                        
            // Font
            tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif",9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            
            //Tabs Text:
            tabPage1.Text = "חלון ראשי";
            tabPage2.Text = "עריכת מועדפים";
            tabPage4.Text = "הגדרות";
            tabPage3.Text = "...אודות";
            tabPage5.Text = "הוסף/שנה משתמש";
            
            //Tab 1
            button3.Text = "פתיחת אתרים שסומנו";
            UnmarkAll.Text = "להוריד סימונים";
            
            catcombobox1Text = catcombobox1.Text = "הצג את כל הנושאים";

            // catcombobox2 is relabelled only while it shows the English placeholder, so a
            // selected category name is left as it is.
            if (catcombobox2.Text == "View All Category's") // == view all text
            {
                catcombobox2Text = catcombobox2.Text = "הצג את כל הנושאים";
            }

            //Tab 2
            label3.Text = "שם נושא";
            Add_Cat.Text = "הוסף";
            Ren_Cat.Text = "שנה שם";
            Rem_Cat.Text = "מחק";
            label2.Text = "פרטי אתר";
            
            // urlcombobox2Text keeps the placeholder so that later clears can put it back.
            urlcombobox2Text = urlcombobox2.Text = "הצג את כל האתרים";
            
            label1.Text = "כתובת אתר הקלד כאן";
            NameLabel.Text = "שם אתר";
            Add_Url.Text = "הוסף";
            rename_Button.Text = "שנה שם";
            Rem_Url.Text = "הסר";
            
            //Tab 4
            groupBox3.Text = "דפדפן מועדף לעבודה";
            groupBox4.Text = "שפת ממשק";
            checkBox1.Text = "התחל ממוזער";
            
            //Global
            menuItemAbout.Text = "אודות";
			menuItemClose.Text = "סגור";
			menuItemEdit.Text = "עריכת מועדפים";
			menuItemRestore.Text = "שחזר";
			menuItemEntireCat.Text = "פתח מועדפים";
			menuItemUser.Text = "שנה משתמש";
			menuItem2.Text = "הגדרות";
			menuItem3.Text = "קובץ";
			OrganizemenuItem.Text = "ארגון";
			menuItem4.Text = "יבוא מועדפים";
			menuItem5.Text = "יציאה";
			menuItem8.Text = "אודות";
			menuItem6.Text = "משתמש קבוע";
			menuItem7.Text = "בחר קובץ מועדפים";
			FF_Default.Text = "משתמש קבוע";
			FF_select_file.Text = "בחר קובץ מועדפים";
            label5.Text = "בחר משתמש :";
            label6.Text = "הקלד משתמש חדש:";
            label7.Text = "בחר נושא:";
            label8.Text = "הקלד נושא חדש:";
            UsertextBox.Text = "הקלד שם משתמש חדש כאן";
            button1.Text = "הדבק כתובת אתר מזכרון";
            AddUsr.Text = "הוסף";
            RemUser.Text = "הסר";
            label10.Text = "מג'יק בוקמרקס הינה תוכנה ללא תשלום (חינמית). אם את נהנים מהשימוש בתוכנה מג'יק בוקמרקס והייתם רוצים לתמוך בהמשך פיתוחה, תרומה מצידכם תתקבל בברכה";
            label4.Text = ":ניתן לשלוח הערות או הארות ל";
            textBox2.Text = "http://www.devcorner.example/hebrew/";
            label9.Text = "בחר אתר:";
            radioButtonCustom.Text = "דפדפן אחר";
        }

		/// <summary>
		/// Mirror of the Hebrew handler: sets English texts, clears the Hebrew flag and uses an
		/// 8.25 point tab font against 9 for Hebrew.
		/// </summary>
		private void radioButtonEng_CheckedChanged_1(object sender, System.EventArgs e)
        {
            Cat_List.Hebrew = false;
            Cat_List.English = true;

            // Font
            tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            
            //Tabs Text:
            tabPage1.Text = "Main Window";
            tabPage4.Text = "Settings";
            tabPage3.Text = "About...";
            tabPage2.Text = "Edit Bookmarks ";
            tabPage5.Text = "Add/Change User";

            //Tab 1

            button3.Text = "Open Marked Url's";
            UnmarkAll.Text = "Unmark All";

            catcombobox1Text = catcombobox1.Text = "View All Category's";

            // Only the Hebrew placeholder is replaced, so a selected category name is kept.
            if (catcombobox2.Text == "הצג את כל הנושאים") // == view all text
            {
                catcombobox2Text = catcombobox2.Text = "View All Category's";
            }

            //Tab 2
            label3.Text = "Category Name";
            Add_Cat.Text = "Add";
            Ren_Cat.Text = "Rename";
            Rem_Cat.Text = "Remove";
            label2.Text = "Url Details";
            
            // Stored in urlcombobox2Text so that later clears restore the English placeholder.
            urlcombobox2Text = urlcombobox2.Text = "View All Url's";
            
            label1.Text = "Type New Url:";
            NameLabel.Text = "Url Name";
            Add_Url.Text = "Add";
            rename_Button.Text =  "Rename";
            Rem_Url.Text = "Remove";
            
            //Tab 4
            groupBox3.Text = "Desired Browser";
            groupBox4.Text = "Interface Language";
            checkBox1.Text =  "Start Minimized";
            
            //Global
            menuItemAbout.Text =  "About";
            menuItemClose.Text = "Close";
            menuItemEdit.Text = "Edit Bookmarks ";
            menuItemRestore.Text = "Restore";
            menuItemEntireCat.Text = "Open Bookmarks";
            menuItemUser.Text = "Change User";
            menuItem2.Text = "Settings";
            menuItem3.Text = "File";
            OrganizemenuItem.Text = "Organize";
            menuItem4.Text = "Import Bookmarks";
            menuItem5.Text = "Exit";
            menuItem8.Text = "About";
            menuItem6.Text =  "Default user";
            menuItem7.Text =  "Select bookmark file";
            FF_Default.Text =  "Default user";
            FF_select_file.Text = "Select bookmark file";
            label5.Text = "Select User :";
            label6.Text =  "Type New User:";
            label7.Text = "Select Category:";
            label8.Text =  "Type New Category:";
            UsertextBox.Text = "Type UserName Here";
            button1.Text = "Copy Site Address From Clipboard";
            AddUsr.Text =  "Add";
            RemUser.Text =  "Remove";
            label10.Text = "Magic Bookmarks is a freeware.  If you enjoy using " +
                        "Magic Bookmarks and would like to help support its development, please " +
                        "consider making a donation.";                
            label4.Text = "For Suggestions and Comments Email me:";
            textBox2.Text = "http://www.devcorner.example/";
            label9.Text = "Select Url:";
            radioButtonCustom.Text = "Custom Broswer";

        }

		private void radioButtonFF_CheckedChanged_1(object sender, System.EventArgs e)
		{
            // Each browser handler sets its own flag, clears the other four and stores its
            // button's Name in radio_btn_selected for Controller; it runs on unchecking as well as
            // checking.
            Cat_List.RadioFF = true;
            Cat_List.RadioIE = false;
            Cat_List.RadioIE7 = false;
            Cat_List.RadioOp = false;
            Cat_List.RadioCustom = false;
            
            radio_btn_selected = ((RadioButton)sender).Name;
		}

		private void radioButtonIE_CheckedChanged_1(object sender, System.EventArgs e)
        {
            // Same pattern for the first IE button.
            Cat_List.RadioIE = true;
            Cat_List.RadioIE7 = false;
            Cat_List.RadioFF = false;
            Cat_List.RadioOp = false;
            Cat_List.RadioCustom = false;
            radio_btn_selected = ((RadioButton)sender).Name;
        }

		private void radioButtonOp_CheckedChanged(object sender, System.EventArgs e)
		{
            // Same pattern for the Op button.
            Cat_List.RadioOp = true;
            Cat_List.RadioIE = false;
            Cat_List.RadioIE7 = false;
            Cat_List.RadioFF = false;
            Cat_List.RadioCustom = false;
            
            radio_btn_selected = ((RadioButton)sender).Name;
		}

		private void radioButtonIE7_CheckedChanged(object sender, System.EventArgs e)
		{
            // Same pattern for the IE7 button.
            Cat_List.RadioIE7 = true;
            Cat_List.RadioIE = false;
            Cat_List.RadioOp = false;
            Cat_List.RadioFF = false;
            Cat_List.RadioCustom = false;
            radio_btn_selected = ((RadioButton)sender).Name;
		}
		private void AddUsr_Click(object sender, System.EventArgs e)
		{
			// A name that is already a user's is ignored: its list would be replaced by an empty one.
			if (UsercomboBox.Items.Contains(UsertextBox.Text))
				return;

			// SavetoFile, and dump the current user to file.
			if(UsercomboBox.Items.Count >= 1)
			{
                // The language flag is refreshed so that it is saved with the outgoing list.
                if (radioButtonEng.Checked)
                {
                    Cat_List.English = true;
                }
                else
                {
                    Cat_List.Hebrew = true;
                }
                // The combo text still names the outgoing user, since the combo is changed only
                // below.
                Cat_List.Save_Global_List(Cat_List, UsercomboBox.Text);
			}
			
            // Record current seting
            bool currentRadio3 = radioButtonEng.Checked;
			
            // add user
			UsercomboBox.Items.Add(UsertextBox.Text);
            Fav_Settings.UserCollection.Add(UsertextBox.Text);
			// Setting SelectedItem in code raises no SelectionChangeCommitted, so Change_User does
			// not run and the new user's empty list is created below instead.
			UsercomboBox.SelectedItem = UsertextBox.Text;
			
			//Clean the main screen
			// cat list - combo1,2
			catcombobox1.Items.Clear();
            // Each combo is cleared and shows the placeholder of the current language, so nothing
            // of the previous user stays on screen.
            catcombobox1.Text = radioButtonEng.Checked ? "View All Category's" : "הצג את כל הנושאים" ;
            
            catcombobox2.Items.Clear();
            catcombobox2.Text = radioButtonEng.Checked ? "View All Category's" : "הצג את כל הנושאים" ;
            
            urlcombobox2.Items.Clear();
            urlcombobox2.Text = radioButtonEng.Checked ? "View All Url's" : "הצג את כל האתרים" ;
			UrlListBox.Items.Clear();
			cattextBox2.Text = "";
			
			// create new category list.
			Cat_List = new Global_CatList(UsertextBox.Text);

            // Rebuild menu

            Menu.MenuItemCollection col = menuItemUser.MenuItems;
            // The user submenu is rebuilt the same way as in Form1_Load, now including the new
            // name.
            col.Clear();

            UsersMenuItems = new MenuItem[UsercomboBox.Items.Count];
            for (int i = 0; i < UsercomboBox.Items.Count; i++)
            {
                UsersMenuItems[i] = new MenuItem();
                UsersMenuItems[i].Index = i;
                UsersMenuItems[i].Text = UsercomboBox.Items[i].ToString();
                UsersMenuItems[i].Click += new EventHandler(menuItemChangeUser);
            }

            menuItemUser.MenuItems.AddRange(UsersMenuItems);

            // Restore the recorded language setting
            if (currentRadio3 )
            {
                radioButtonEng.Checked = true;
            }
            else
            {
                radioButtonHeb.Checked = true;
            }
            // A new user starts with FireFox, as on first run. The flag is set here too, as an
            // already checked button raises no CheckedChanged to set it in the new list.
            radioButtonFF.Checked = true;
            Cat_List.RadioFF = true;
		}
		
        /// <summary>
        /// Deletes the selected user after confirmation: the settings entry, the XML file and the
        /// combo entry go, the whole screen is cleared, the next selected user is loaded and the
        /// user menu is rebuilt. The combo is red while the dialog is open.
        /// </summary>
        private void RemUser_Click(object sender, System.EventArgs e)
		{
            UsercomboBox.BackColor = Color.IndianRed;
            
            ConfirmDeleteUser form1 = new ConfirmDeleteUser();
            if (form1.ShowDialog() == DialogResult.OK)
            {
                // Kill user file and reload configuration
                try
                {
                    // UserCollection holds file names, so .xml is added to match the entry.
                    Fav_Settings.UserCollection.Remove(UsercomboBox.SelectedItem.ToString() + ".xml");

                    string currentAppPath = Path.GetDirectoryName(Application.ExecutablePath);
                    string fileloadpath = currentAppPath + "\\Users\\" + UsercomboBox.SelectedItem.ToString() + ".xml";

                    // File.Delete does not throw for a file that is absent; other failures, such
                    // as a locked file, fall to the catch.
                    File.Delete(fileloadpath);

                    catcombobox1.Items.Clear();
                    catcombobox1.Text = radioButtonEng.Checked ? "View All Category's" : "הצג את כל הנושאים" ;

                    catcombobox2.Items.Clear();
                    catcombobox2.Text = radioButtonEng.Checked ? "View All Category's" : "הצג את כל הנושאים" ;

                    urlcombobox2.Items.Clear();
                    urlcombobox2.Text = radioButtonEng.Checked ? "View All Url's" : "הצג את כל האתרים" ;

                    UrlListBox.Items.Clear();
                    Controller.DelItemFromComboBox(ref this.UsercomboBox, Cat_List.English);

                    // reload the new user
                    if (UsercomboBox.Items.Count >= 1)
                    {
                        // The one-argument Change_User loads without saving, so the deleted user's
                        // list is not written back.
                        Change_User(UsercomboBox.SelectedItem.ToString());
                    }
                    
                    // refresh menu

                    Menu.MenuItemCollection col = menuItemUser.MenuItems;
                    col.Clear();
                    
                    UsersMenuItems = new MenuItem[UsercomboBox.Items.Count];
                    for (int i = 0; i < UsercomboBox.Items.Count; i++)
                    {
                        UsersMenuItems[i] = new MenuItem();
                        UsersMenuItems[i].Index = i;
                        UsersMenuItems[i].Text = UsercomboBox.Items[i].ToString();
                        UsersMenuItems[i].Click += new EventHandler(menuItemChangeUser);
                    }

                    menuItemUser.MenuItems.AddRange(UsersMenuItems);
                

                }
                catch (Exception ex)
                {
                    MessageBox.Show("You Can't Delete That");
                }

            }
            // White is put back whatever the dialog result.
            UsercomboBox.BackColor = Color.White;
		}
		private void UsercomboBox_DropDown(object sender, System.EventArgs e)
		{
			User2Save = UsercomboBox.Text;
		}
        private void menuItem2_Click_1(object sender, System.EventArgs e)
        {
            // Index 3 is tabPage4, the Settings page, following the order the tabs were added.
            tabControl1.SelectedIndex = 3;
            this.Show();
            this.WindowState = FormWindowState.Normal;
            notifyIconTray.Visible = false;  
        }
        /// <summary>
        /// Pastes clipboard text into the URL box. Add is enabled only when both combos show an
        /// existing entry, that is a category and a site are selected rather than placeholders.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            IDataObject d = Clipboard.GetDataObject();

            // Check for the presence of the text format.
            if (d.GetDataPresent(DataFormats.Text))
            {
                urltextBox2.Text = (string)d.GetData(DataFormats.Text);

                if (catcombobox2.Items.Contains(catcombobox2.Text) && urlcombobox2.Items.Contains(urlcombobox2.Text))
                {
                    Add_Url.Enabled = true;
                }
            }
            
        }
        /// <summary>
        /// Opens the double-clicked row's site; SelectedIndex is negative when no row is selected,
        /// and the row maps to UrlCheckedList by position.
        /// </summary>
        private void UrlListBox_DoubleClick(object sender, EventArgs e)
        {
            int selected_is = UrlListBox.SelectedIndex;
            if (selected_is < 0)
            {
                return;
            }
            string url = UrlCheckedList[selected_is].ToString();
            try
            {
                Controller.OpenSite(radio_btn_selected, url, custom_browser);
            }
            catch (Exception e1)
            {
                if (radioButtonIE.Checked)
                {
                    System.Windows.Forms.MessageBox.Show("Its seems that you having a problem with the selected Browser,\nPlease reinstall your Internet Explorer");
                }
                else if (radioButtonFF.Checked)
                {
                    System.Windows.Forms.MessageBox.Show("Its seems that you having a problem with the selected Browser,\nPlease reinstall your FireFox");
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Its seems that you having a problem with the selected Browser, Opera must be installed in C:\\Program Files\\Opera");
                }
            }
        }

		/// <summary>
		/// Paints each tab of the owner-drawn control: the selected tab in teal with white text,
		/// the others in the page colour, text centred and moved down 3 pixels. E.g. bounds of
		/// height 20 at y 2 give a text box of height 17 at y 5.
		/// </summary>
		private void tabControl1_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
            try
            {
                System.Drawing.Font f;
                System.Drawing.Brush br;
                System.Drawing.Brush br2;
                if (e.Index == this.tabControl1.SelectedIndex)
                {
                    // The selected tab gets its own Font so it can be disposed below; its text
                    // brush is the shared Brushes.White, which is not disposed.
                    f = new System.Drawing.Font(e.Font, System.Drawing.FontStyle.Regular);
                    f = new System.Drawing.Font(e.Font, System.Drawing.FontStyle.Regular);

                    br = new System.Drawing.SolidBrush(System.Drawing.Color.Teal);
                    br2 = System.Drawing.Brushes.White;
                }
                else
                {
                    // The event's own Font is used as is and is not disposed; both brushes here
                    // are new and are disposed below.
                    f = e.Font;
                    br = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(66, 122, 149));
                    br2 = new SolidBrush(System.Drawing.Color.White);

                }

                string tabName = this.tabControl1.TabPages[e.Index].Text;
                System.Drawing.StringFormat sf = new System.Drawing.StringFormat();
                sf.Alignment = System.Drawing.StringAlignment.Center;

                e.Graphics.FillRectangle(br, e.Bounds);

                System.Drawing.Rectangle r = e.Bounds;
                r = new System.Drawing.Rectangle(r.X, r.Y + 3, r.Width, r.Height - 3);

                e.Graphics.DrawString(tabName, f, br2, r, sf);
                sf.Dispose();
                if (e.Index == this.tabControl1.SelectedIndex)
                {
                    f.Dispose();
                    br.Dispose();
                }
                else
                {
                    br.Dispose();
                    br2.Dispose();

                }

             }
            catch( Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "Error Occured", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }
		/// <summary>
		/// Expands a list of folders into them plus all their sub folders, breadth-first, using the
		/// list itself as the queue: i walks forward while new folders are appended behind it. E.g.
		/// starting from [A], where A holds B and C and B holds D, gives A, B, C, D. An empty list
		/// gives an empty array, and the list passed in is extended.
		/// </summary>
		public string[] RetriveDirictorys(System.Collections.ArrayList local_dir_arr)
		{
			// Walk the directory tree breadth-first, appending every sub directory found

            bool flag = local_dir_arr.Count == 0;

            string[] local_dir = new string[0];
            int i = 0;

            while (!flag)
            {
                // GetDirectories throws on a folder it cannot read, which ends the whole walk with
                // that exception.
                local_dir = Directory.GetDirectories(local_dir_arr[i].ToString());
                foreach (string Dir in local_dir)
                {
                    local_dir_arr.Add(Dir);
                }
                i++;
                if (i == local_dir_arr.Count)
                {
                    flag = true;
                }

            }
            // The queue becomes the result array, in visiting order.
            local_dir = new string[local_dir_arr.Count];
            for (i = 0; i < local_dir_arr.Count; i++)
            {
                local_dir.SetValue(local_dir_arr[i].ToString(), i);
            }
            return local_dir;
		}

		private void UsercomboBox_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
            // The outgoing list is saved under its own user, whether or not the list was dropped
            // down. Mono moves the selection on an arrow key or the mouse wheel without
            // SelectionChangeCommitted, so KeyUp and MouseWheel run this too; the user already
            // loaded is not loaded again. Any other key, Escape included, leaves Mono's combo with
            // no selection, which the saves read, so the loaded user is selected again.
            if (UsercomboBox.SelectedIndex == -1)
                UsercomboBox.SelectedItem = Cat_List.User;
            else if (UsercomboBox.SelectedItem.ToString() != Cat_List.User)
                Change_User(UsercomboBox.SelectedItem.ToString(), Cat_List.User);
		}
        /// <summary>
        /// Full switch: writes the outgoing list under old_user, clears the screens, loads
        /// new_user's list and restores its browser, language and custom path, then refreshes the
        /// tray.
        /// </summary>
        private void Change_User(string new_user, string old_user)
        {
            if (radioButtonEng.Checked)
            {
                Cat_List.English = true;
            }
            else
            {
                Cat_List.Hebrew = true;
            }

            Cat_List.Save_Global_List(Cat_List, old_user);
            catcombobox1.Items.Clear();
            catcombobox2.Items.Clear();
            urlcombobox2.Items.Clear();
            UrlListBox.Items.Clear();
            cattextBox2.Text = "";

            Cat_List = new Global_CatList(new_user);

            Cat_List = Cat_List.Load_Global_List(Cat_List);

            // The stored choices are copied before any button is set, because each button change
            // runs handlers that rewrite these flags in Cat_List.
            bool tempRadio1 = Cat_List.RadioIE;
            bool tempRadio2 = Cat_List.RadioIE7;
            bool tempRadio3 = Cat_List.RadioFF;
            bool tempRadio4 = Cat_List.RadioOp;
            bool tempRadio5 = Cat_List.RadioCustom;
            bool tempRadio6 = Cat_List.English;
            bool tempRadio7 = Cat_List.Hebrew;

            for (int i = 0; i < Cat_List.Cat_Items.Length; i++)
            {
                if (Cat_List.Cat_Items[i].Cat_name.ToString() != null)
                {
                    catcombobox1.Items.Add(Cat_List.Cat_Items[i].Cat_name.ToString());
                    catcombobox2.Items.Add(Cat_List.Cat_Items[i].Cat_name.ToString());
                }

            }
            // The combos show the current language's placeholders; the language of the new user is
            // applied only further down.
            catcombobox1.Text = radioButtonEng.Checked ? "View All Category's" : "הצג את כל הנושאים";
            catcombobox2.Text = radioButtonEng.Checked ? "View All Category's" : "הצג את כל הנושאים";
            urlcombobox2.Text = radioButtonEng.Checked ? "View All Url's" : "הצג את כל האתרים";
            urltextBox2.Text = "www.";
            name_textBox2.Text = "";
            urlcombobox2.Text = (urlcombobox2.Text = urlcombobox2Text);

            radioButtonIE.Checked = tempRadio1;
            radioButtonIE7.Checked = tempRadio2;
            radioButtonFF.Checked = tempRadio3;
            radioButtonOp.Checked = tempRadio4;
            radioButtonCustom.Checked = tempRadio5;
            // Hebrew is set before English, so English ends checked when both were stored true.
            radioButtonHeb.Checked = tempRadio7;
            radioButtonEng.Checked = tempRadio6;
            custom_browser = Cat_List.Custom_Browser;
            if (tempRadio5)
            {
                // Checking radioButtonCustom runs no handler, while unchecking another browser
                // runs its own, so Custom's flags are put back as radioButtonCustom_Click sets them.
                Cat_List.RadioCustom = true;
                Cat_List.RadioIE = Cat_List.RadioIE7 = Cat_List.RadioFF = Cat_List.RadioOp = false;
                radio_btn_selected = radioButtonCustom.Name;
            }
            UpdateCategoryMenus();

            notifyIconTray.Text = "Magic Bookmarks\nLogged User:" + UsercomboBox.Text;

        }

        /// <summary>
        /// Loads a user without saving the current list, as needed after that user's file was
        /// deleted. Unlike the two-argument form it leaves the browser and language buttons as they
        /// are.
        /// </summary>
        private void Change_User(string new_user)
        {
            catcombobox1.Items.Clear();
            catcombobox1.Text = radioButtonEng.Checked ? "View All Category's" : "הצג את כל הנושאים";

            catcombobox2.Items.Clear();
            catcombobox2.Text = radioButtonEng.Checked ? "View All Category's" : "הצג את כל הנושאים";


            urlcombobox2.Items.Clear();
            urlcombobox2.Text = radioButtonEng.Checked ? "View All Url's" : "הצג את כל האתרים";
            UrlListBox.Items.Clear();
            urltextBox2.Text = "www.";
            name_textBox2.Text = "";
            urlcombobox2.Text = (urlcombobox2.Text = urlcombobox2Text);
            Cat_List = new Global_CatList(new_user);

            Cat_List = Cat_List.Load_Global_List(Cat_List);

            for (int i = 0; i < Cat_List.Cat_Items.Length; i++)
            {
                if (Cat_List.Cat_Items[i].Cat_name.ToString() != null)
                {
                    catcombobox1.Items.Add(Cat_List.Cat_Items[i].Cat_name.ToString());
                    catcombobox2.Items.Add(Cat_List.Cat_Items[i].Cat_name.ToString());
                }

            }

            UpdateCategoryMenus();

            notifyIconTray.Text = "Magic Bookmarks\nLogged User:" + UsercomboBox.Text;

        }

        /// <summary>
        /// Fills the main list with the chosen category's sites, all checked, and rebuilds
        /// UrlCheckedList in step. The name is stored as MainComboIndex so Form1_Load can show this
        /// category on the next start.
        /// </summary>
        private void catcombobox1_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            UrlCheckedList.Clear();
            // SelectionChangeCommitted follows a pick by the user, so a category is selected here.
            string cat_selected = catcombobox1.SelectedItem.ToString();
            int i_index = Cat_List.GetCatIndex(cat_selected);
            Item tmpItem = new Item();
            Cat tmpCat = new Cat(cat_selected);
            tmpCat = (Cat)Cat_List.GlobalList[i_index];
            Item[] itemArr = new Item[tmpCat.duc.urlcatList.Count];
            tmpCat.duc.urlcatList.CopyTo(itemArr);
            UrlListBox.Items.Clear();
            for (int i = 0; i < itemArr.Length; i++)
            {
                tmpItem = (Item)itemArr.GetValue(i);
                UrlListBox.Items.Add(tmpItem.Name, true);
                UrlCheckedList.Add(tmpItem.Url);

            }

            // Remember the last combo
            Cat_List.MainComboIndex = catcombobox1.SelectedItem.ToString();
        }
        /// <summary>
        /// Picking a category on the edit tab resets the site fields, disables the site buttons
        /// until a site is picked, and lists the category's site names in urlcombobox2, which sorts
        /// them.
        /// </summary>
        private void catcombobox2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (catcombobox2.SelectedIndex == -1)
                return;
            Ren_Cat.Enabled = true;
            Add_Url.Enabled = true;

            urltextBox2.Text = "www.";
            name_textBox2.Text = "";
            urlcombobox2.Text = urlcombobox2Text;
            Rem_Url.Enabled = false;
            rename_Button.Enabled = false;
            try
            {
                
                // cattextBox2 shows the selected category's name.
                cattextBox2.Text = catcombobox2.Text;
                urlcombobox2.Items.Clear();

                string cat_selected = catcombobox2.SelectedItem.ToString();
                int i_index = Cat_List.GetCatIndex(cat_selected);
                Item tmpItem = new Item();
                Cat tmpCat = new Cat(cat_selected);
                tmpCat = (Cat)Cat_List.GlobalList[i_index];
                Item[] itemArr = new Item[tmpCat.duc.urlcatList.Count];
                tmpCat.duc.urlcatList.CopyTo(itemArr);
                for (int i = 0; i < itemArr.Length; i++)
                {
                    tmpItem = (Item)itemArr.GetValue(i);
                    urlcombobox2.Items.Add(tmpItem.Name);
                }
            }
            catch (Exception ex)
            {
                // The message follows the chosen language; a failed lookup leaves urlcombobox2
                // empty.
                System.Windows.Forms.MessageBox.Show(radioButtonEng.Checked ? 
                    "Hhmmmmm... Its Seems We Got a Tiny Problem...\nCheck Your Saves File" : 
                    "יש לנו בעיה קטנה... צריך לבדוק את הקבצים עם המידע שלך");
            }
        }


		/// <summary>
		/// Imports the Windows user's Favorites folder: each sub folder becomes a category named by
		/// its path below Favorites with separators turned into -&gt;, each .url file becomes a
		/// site named after the file, and files directly in Favorites go to General Favorites. The
		/// list is not saved here.
		/// </summary>
		private void IE_menuitem_Click(object sender, System.EventArgs e)
		{
			try
            {
                System.Collections.ArrayList arr_dir = new System.Collections.ArrayList();

                string username = "";
                string cat_name = "";
                string short_cat_name = "";
                string link_name = "";
                string url_link = "";

                string cuser = System.Security.Principal.WindowsIdentity.GetCurrent().Name.ToString();

                int pos = cuser.LastIndexOf("\\") + 1;

                username = cuser.Substring(pos);

                int URL_index;
                string general_cat_name = "c:\\Documents and Settings\\" + username + "\\Favorites";
                string[] dirs = Directory.GetDirectories("c:\\Documents and Settings\\" + username + "\\Favorites");
                foreach (string curdir in dirs)
                {
                    arr_dir.Add(curdir);
                }
                // dirs now holds every folder below Favorites, top level first.
                dirs = RetriveDirictorys(arr_dir);

                foreach (string curdir in dirs)
                {
                    string cat_file = "c:\\Documents and Settings\\" + username + "\\Favorites";
                    pos = cat_file.Length + 1;
                    // Cutting the Favorites path and one separator leaves the relative path, e.g.
                    // Favorites\News\Local gives News\Local, which becomes News->Local.
                    cat_name = curdir.Substring(pos);

                    cat_name = cat_name.Replace("\\", "->");


                    // spliting the cat from the path
                    if (!catcombobox2.Items.Contains(cat_name))
                    {
                        catcombobox1.Items.Add(cat_name);
                        catcombobox2.Items.Add(cat_name);
                        
                        Cat_List.AddCategory(new Cat(cat_name));
                        // Selecting the category runs catcombobox2_SelectedIndexChanged, which
                        // reloads urlcombobox2 with that category's sites, so the name test below
                        // applies per category.
                        catcombobox2.SelectedIndex = catcombobox2.Items.Count - 1;
                    }
                    else
                    {
                        catcombobox2.SelectedItem = cat_name;
                    }

                    DirectoryInfo dir = new DirectoryInfo(curdir);

                    FileInfo[] urlfile = dir.GetFiles("*.url");

                    foreach (FileInfo fi in urlfile)
                    {


                        FileStream fs = new FileStream(fi.FullName, FileMode.Open, FileAccess.Read);

                        pos = fs.Name.LastIndexOf("\\") + 1;

                        // The site name is the file name without its four-character .url
                        // extension.
                        link_name = fs.Name.Substring(pos, fs.Name.Length - pos - 4);

                        StreamReader srF = new StreamReader(fs);

                        url_link = srF.ReadToEnd();
                        srF.Close();

                        // The URL is the text after URL= up to the next CRLF, e.g. a line URL=abc
                        // gives abc. With no CRLF after it the length turns negative, Substring
                        // throws and the import ends at that file.
                        URL_index = url_link.IndexOf("URL=") + 4;
                        int End_URL_index = url_link.IndexOf("\r\n", URL_index);

                        url_link = url_link.Substring(URL_index, End_URL_index - URL_index);

                        // A name already listed in the selected category is not added again; the
                        // existing entry is only selected.
                        if (!urlcombobox2.Items.Contains(link_name))
                        {
                            Cat_List.AddItem2Cat(new Item(url_link, cat_name, link_name));
                            
                            urlcombobox2.Items.Add(link_name);
                            urlcombobox2.SelectedItem = link_name;
                        }
                        else
                        {
                            urlcombobox2.SelectedItem = link_name;
                        }
                    }

                }

                DirectoryInfo di = new DirectoryInfo(general_cat_name);


                FileInfo[] gen_urlfile = di.GetFiles("*.url");

                // Files directly in Favorites get their own category, created once and reused on
                // later imports.
                if (!catcombobox2.Items.Contains("General Favorites"))
                {
                    catcombobox1.Items.Add("General Favorites");
                    catcombobox2.Items.Add("General Favorites");

                    Cat_List.AddCategory(new Cat("General Favorites"));
                    catcombobox2.SelectedIndex = catcombobox2.Items.Count - 1;
                }
                else
                {
                    catcombobox2.SelectedItem = "General Favorites";
                }

                foreach (FileInfo fi in gen_urlfile)
                {

                    FileStream fs = new FileStream(fi.FullName, FileMode.Open, FileAccess.Read);

                    pos = fs.Name.LastIndexOf("\\") + 1;

                    link_name = fs.Name.Substring(pos, fs.Name.Length - pos - 4);

                    StreamReader srF = new StreamReader(fs);

                    url_link = srF.ReadToEnd();
                    srF.Close();

                    URL_index = url_link.IndexOf("URL=") + 4;
                    int End_URL_index = url_link.IndexOf("\r\n", URL_index);

                    url_link = url_link.Substring(URL_index, End_URL_index - URL_index);


                    if (!urlcombobox2.Items.Contains(link_name))
                    {
                        Cat_List.AddItem2Cat(new Item(url_link, "General Favorites", link_name));

                        urlcombobox2.Items.Add(link_name);
                        urlcombobox2.SelectedItem = link_name;
                    }
                    else
                    {
                        urlcombobox2.SelectedItem = link_name;
                    }

                }

            }
            catch (Exception ex)
            {
                // Every failure, a missing folder included, shows this one message; categories and
                // sites added before it stay.
                MessageBox.Show("It seems that you don't have Internet Explorer installed");
            }
		}

        /// <summary>
        /// Parses an HTML bookmarks file line by line: &lt;DL&gt; opens a folder level, &lt;/DL&gt;
        /// closes one, a line with &gt;&lt;H3 names a folder and a line with A HREF= is a site of
        /// the current category. Nested folder names are joined with -&gt;, e.g. Tools with Web
        /// inside it gives Tools-&gt;Web. Sites before any folder go to General Bookmarks. Nothing
        /// is saved here.
        /// </summary>
        public void FF_Load_Bookmarks(string filepath)
        {
            Stack DLStack = new Stack();

            int pos = 0;

            int NextIndex = 0;

            string cat_name = "";

            string link_url = "";

            string link_name = "";

            string S = null;

            // The file is closed however the reading ends.
            using (StreamReader sr = File.OpenText(filepath))
            while ((S = sr.ReadLine()) != null)
            {
                
                    // The stack only counts open levels, telling a nested folder from a top one.
                    if (S.IndexOf("<DL>") >= 0)
                    {
                       // DL started get category from previouse record and validate if the category excist
                        if (cat_name == "")
                        {
                            // The outermost list has no folder line before it, so its sites go to
                            // a default category.
                            cat_name = "General Bookmarks";
                        }
                        if (!catcombobox2.Items.Contains(cat_name))
                        {
                            catcombobox1.Items.Add(cat_name);
                            catcombobox2.Items.Add(cat_name);

                            Cat_List.AddCategory(new Cat(cat_name));
                            catcombobox2.SelectedIndex = catcombobox2.Items.Count - 1;
                        }
                        else
                        {
                            catcombobox2.SelectedItem = cat_name;
                        }

                        //Change the category name to the global DL category, push the DL to the stack 
                        //does not check for errors in the file if </DT> comes before or missing entirely
                        // be carful of the <H3 string that appears in the line after the DL category
                        //ALL this is according to internet Explorer bookmarks exported to HTML ONLY
                        // NOT APPLAYABLE TO ALL BROWSERS

                        DLStack.Push("<DL>");
                    }
                    else if (S.IndexOf("</DL>") >= 0)
                    {
                        // Close dl add category and pop from the stack
                        //if the cat is not top retrieve the higher category name and set it
                        NextIndex = cat_name.LastIndexOf("->");
                        // Closing a level drops the last -> part, e.g. Tools->Web becomes Tools.
                        if (NextIndex > 0)
                        {
                            cat_name = cat_name.Substring(0, NextIndex);
                            catcombobox2.SelectedItem = cat_name;
                        }

                        if (NextIndex == -1)
                        {
                            // A name without -> was a top folder, so its end returns to the
                            // default category.
                            cat_name = "General Bookmarks";
                            if (!catcombobox2.Items.Contains(cat_name))
                            {
                                catcombobox1.Items.Add(cat_name);
                                catcombobox2.Items.Add(cat_name);

                                Cat_List.AddCategory(new Cat(cat_name));
                                catcombobox2.SelectedIndex = catcombobox2.Items.Count - 1;
                            }
                            else
                            {
                                catcombobox2.SelectedItem = cat_name;
                            }
                        }

                        DLStack.Pop();

                    }
                    else if (S.IndexOf("><H3") > 0)
                    {
                        //cat spoted - retrieve his name
                        // according to the spos if category name is singoler or built of many sub cats

                        pos = S.IndexOf(">", 25) + 1;
                        // The folder name is the text between that > and the last </H3> on the
                        // line.
                        NextIndex = S.LastIndexOf("</H3>") - pos;
                        //Storng Consideration: <DL> States to add the name of the cat to the last name, making the fullname,
                        //if its using the top structure and not incorrectly.
                        
                        if (DLStack.Count > 1 && (string)DLStack.Peek() == "<DL>")
                        {
                            cat_name = cat_name + "->" + S.Substring(pos, NextIndex);

                            if (!catcombobox2.Items.Contains(cat_name))
                            {
                                catcombobox1.Items.Add(cat_name);
                                catcombobox2.Items.Add(cat_name);

                                Cat_List.AddCategory(new Cat(cat_name));
                                catcombobox2.SelectedIndex = catcombobox2.Items.Count - 1;
                            }
                            else
                            {
                                catcombobox2.SelectedItem = cat_name;
                            }
                        }
                        else
                        {
                            cat_name = S.Substring(pos, NextIndex);
                            
                            if (!catcombobox2.Items.Contains(cat_name))
                            {
                                catcombobox1.Items.Add(cat_name);
                                catcombobox2.Items.Add(cat_name);

                                Cat_List.AddCategory(new Cat(cat_name));
                                catcombobox2.SelectedIndex = catcombobox2.Items.Count - 1;
                            }
                            else
                            {
                                catcombobox2.SelectedItem = cat_name;
                            }
                        }
                    }
                    else if (S.IndexOf("A HREF=") > 0)
                    {
                        //URL Spotted - load up the data type.
                        // link name and address
                        pos = S.IndexOf("\"") + 1;

                        // The URL is the text inside the first pair of double quotes and the name
                        // runs from the first "> to the next </A>, e.g. <DT><A HREF="u"
                        // ADD_DATE="1">Name</A> gives u and Name.
                        NextIndex = S.IndexOf("\"", pos + 1);
                        link_url = S.Substring(pos, NextIndex - pos);

                        pos = S.IndexOf("\">") + 2;
                        NextIndex = S.IndexOf("</A>", pos + 1);
                        link_name = S.Substring(pos, NextIndex - pos);

                        // A site name already listed for the selected category is only selected,
                        // not added again.
                        if (!urlcombobox2.Items.Contains(link_name))
                        {
                            Cat_List.AddItem2Cat(new Item(link_url, cat_name, link_name));
                            urlcombobox2.Items.Add(link_name);
                            urlcombobox2.SelectedItem = link_name;
                        }
                        else
                        {
                            urlcombobox2.SelectedItem = link_name;
                        }

                    }

            }
        }

        /// <summary>
        /// Parses an .adr file line by line: #FOLDER starts a folder, #URL a site, and a line of -
        /// ends a folder; the fields are read from the lines that follow by their place and by the
        /// NAME= and URL= prefixes. Folder names nest with -&gt;. Nothing is saved here.
        /// </summary>
        public void Opera_Load_Bookmarks(string filepath)
        {
            string cat_name = "";
            string link_url = "";
            string link_name = "";
            string S = "";
            int Index = 0;
            // The file is closed however the reading ends.
            using (StreamReader sr = new StreamReader(filepath))
            while ((S = sr.ReadLine()) != null)
            {
                if (S.Equals("#FOLDER"))
                {
                    // The NAME= line is taken as the second line after #FOLDER.
                    S = sr.ReadLine();
                    S = sr.ReadLine();
                    Index = S.IndexOf("NAME=") + 5;
                    // A folder at the top, or right after the default category, starts a new name;
                    // otherwise it is appended, e.g. A then B inside it gives A->B.
                    if (cat_name.Equals("") || cat_name.Equals("General Opera Bookmarks"))
                    {
                        cat_name = S.Substring(Index);
                        if (!catcombobox2.Items.Contains(cat_name))
                        {
                            catcombobox1.Items.Add(cat_name);
                            catcombobox2.Items.Add(cat_name);

                            Cat_List.AddCategory(new Cat(cat_name));
                            catcombobox2.SelectedIndex = catcombobox2.Items.Count - 1;
                        }
                        else
                        {
                            catcombobox2.SelectedItem = cat_name;
                        }
                    }
                    else
                    {
                        cat_name += "->";
                        cat_name += S.Substring(Index);
                        if (!catcombobox2.Items.Contains(cat_name))
                        {
                            catcombobox1.Items.Add(cat_name);
                            catcombobox2.Items.Add(cat_name);

                            Cat_List.AddCategory(new Cat(cat_name));
                            catcombobox2.SelectedIndex = catcombobox2.Items.Count - 1;
                        }
                        else
                        {
                            catcombobox2.SelectedItem = cat_name;
                        }
                    }
                }
                if (S.Equals("-"))
                {
                    // A line of - ends a folder by dropping the last -> part, e.g. A->B becomes A;
                    // a name without -> becomes empty.
                    Index = cat_name.LastIndexOf("->");
                    if (Index > 0)
                    {
                        cat_name = cat_name.Substring(0, Index);
                    }
                    else
                    {
                        cat_name = "";
                    }
                }
                if (S.Equals("#URL"))
                {
                    // Sites outside any folder go to a default category, created once.
                    if (cat_name == "")
                    {
                        cat_name = "General Opera Bookmarks";
                        if (!catcombobox2.Items.Contains(cat_name))
                        {
                            catcombobox1.Items.Add(cat_name);
                            catcombobox2.Items.Add(cat_name);

                            Cat_List.AddCategory(new Cat(cat_name));
                            catcombobox2.SelectedIndex = catcombobox2.Items.Count - 1;
                        }
                        else
                        {
                            catcombobox2.SelectedItem = cat_name;
                        }
                    }
                    // For a site the NAME= line is the second after #URL and the URL= line the
                    // third.
                    S = sr.ReadLine();
                    S = sr.ReadLine();
                    Index = S.IndexOf("NAME=") + 5;
                    link_name = S.Substring(Index);
                    S = sr.ReadLine();
                    Index = S.IndexOf("URL=") + 4;
                    link_url = S.Substring(Index);
                    if (!urlcombobox2.Items.Contains(link_name))
                    {
                        Cat_List.AddItem2Cat(new Item(link_url, cat_name, link_name));
                        urlcombobox2.Items.Add(link_name);
                        urlcombobox2.SelectedItem = link_name;
                    }
                    else
                    {
                        urlcombobox2.SelectedItem = link_name;
                    }
                }
            }
        }

        private void menuItem8_Click(object sender, System.EventArgs e)
		{
			// The About dialog gets the window title, the browser choice and the custom path.
			About formAbout = new About(this.Text,radio_btn_selected,custom_browser);
			if(formAbout.ShowDialog()== DialogResult.OK)
			{
				formAbout.Dispose();
			}
			formAbout.Dispose();
		}

		private void menuItem5_Click(object sender, System.EventArgs e)
		{
			// Closing the main window ends the program and raises Form1_Closed, which saves.
			// Application.Exit does not raise Closed under Mono.
			this.Close();
		}

		/// <summary>
		/// Imports bookmarks.html from the first profile folder whose name, after its first
		/// character, contains .default; e.g. ab12.default qualifies. If none matches, the file is
		/// looked for in the Profiles folder itself.
		/// </summary>
		private void menuItem6_Click(object sender, System.EventArgs e)
		{
			// Get Default FireFox User Information and compose the path
			try
			{
				string cuser = System.Security.Principal.WindowsIdentity.GetCurrent().Name.ToString();
				cuser = cuser.Substring(cuser.IndexOf('\\') + 1);

				string fav_root_dir = "C:\\Documents and Settings\\" + cuser + "\\Application Data\\Mozilla\\Firefox\\Profiles\\";
				
				
				string[] profile = Directory.GetDirectories(fav_root_dir);
				
				foreach (string curdir in profile)
				{

					
					if (curdir.Substring(fav_root_dir.Length + 1).LastIndexOf(".default") > 0)
					{
						fav_root_dir = curdir + "\\";
						// The first default profile is taken: fav_root_dir now names it, and the test
						// above would no longer fit the folders after it.
						break;
					}
				}
				
				FF_Load_Bookmarks(fav_root_dir + "bookmarks.html");
			}
			catch (Exception e1)
			{
                MessageBox.Show("It seems that you don't have FireFox installed");
            }

		}

		/// <summary>
		/// Lets the user pick any HTML bookmarks file, starting in the profiles folder; Cancel
		/// imports nothing.
		/// </summary>
		private void menuItem7_Click(object sender, System.EventArgs e)
		{
			// Gets default FireFox user propmpt no user and preround the user id

			try
			{
		        string cuser = System.Security.Principal.WindowsIdentity.GetCurrent().Name.ToString();
		        cuser = cuser.Substring(cuser.IndexOf('\\') + 1);

				string fav_root_dir = "C:\\Documents and Settings\\" + cuser + "\\Application Data\\Mozilla\\Firefox\\Profiles\\";

                OpenFileDialog olgFileDialog = new OpenFileDialog();

                olgFileDialog.InitialDirectory = fav_root_dir;
                olgFileDialog.Filter = "*.html files (*.html)|*.html";
                olgFileDialog.Title = "Select The bookmarks file that you use in FireFox";

                if (olgFileDialog.ShowDialog() == DialogResult.OK)
                {
                    fav_root_dir = olgFileDialog.FileName;
                     
                    FF_Load_Bookmarks(fav_root_dir);
                }
            }
			catch (Exception e2 )
			{
                MessageBox.Show("It seems that you don't have FireFox installed");
			}

		}

		/// <summary>
		/// Imports opera6.adr from the profile folder; GetDirectories throws when that folder is
		/// missing, which leads to the not-installed message.
		/// </summary>
		private void Opera_def_user(object sender, System.EventArgs e)
		{
			// Get Default Opera User Information and compose the path
			try
			{
				string cuser = System.Security.Principal.WindowsIdentity.GetCurrent().Name.ToString();
				cuser = cuser.Substring(cuser.IndexOf('\\') + 1);

                string fav_root_dir = "C:\\Documents and Settings\\" + cuser + "\\Application Data\\Opera\\Opera\\profile\\";
				
				string[] profile = Directory.GetDirectories(fav_root_dir);
					
				Opera_Load_Bookmarks(fav_root_dir + "opera6.adr");
			}
			catch (Exception e1)
			{
                MessageBox.Show("It seems that you don't have Opera installed");
			}

		}

		/// <summary>
		/// Lets the user pick any .adr file, starting in the profile's parent folder; Cancel
		/// imports nothing.
		/// </summary>
		private void Opera_select_usr(object sender, System.EventArgs e)
		{
			try
			{
                string cuser = System.Security.Principal.WindowsIdentity.GetCurrent().Name.ToString();
	        
                cuser = cuser.Substring(cuser.IndexOf('\\') + 1);

                string fav_root_dir = "C:\\Documents and Settings\\" + cuser + "\\Application Data\\Opera\\Opera\\";
			
				OpenFileDialog olgFileDialog = new OpenFileDialog();

                olgFileDialog.InitialDirectory = fav_root_dir;
                olgFileDialog.Filter = "*.adr files (*.adr)|*.adr";
                olgFileDialog.Title = "Select The bookmarks file that you use in Opera";

                if (olgFileDialog.ShowDialog() == DialogResult.OK)
                {
                    fav_root_dir = olgFileDialog.FileName;
                   
                    Opera_Load_Bookmarks(fav_root_dir);
                }
			}
			catch (Exception e2)
			{
                MessageBox.Show("It seems that you don't have Opera installed");
			}

		}
		/// <summary>
		/// Renames the category named in catcombobox2 through the RenameCat dialog: both combos,
		/// the Cat and each of its Items get the new name, and the list is saved.
		/// </summary>
		private void Ren_Cat_Click(object sender, System.EventArgs e)
		{
	        // Text, not SelectedItem, is used, so the shown text must equal a category name
	        // exactly.
	        string str = catcombobox2.Text;
	        catcombobox2.Items.Remove(str);
			
	        RenameCat form1 = new RenameCat();

	        form1.PassVariablesToRename(str);

	        if (form1.ShowDialog() == DialogResult.OK)
	        {
	            catcombobox2.Items.Add(form1.NewName);
	            // The main page combo follows in the same order, as UpdateCategoryMenus expects.
	            catcombobox1.Items.Remove(str);
	            catcombobox1.Items.Add(form1.NewName);
	            Cat tmpcat = new Cat();
	            tmpcat = Cat_List.GetCatByName(str);
	            tmpcat.Cat_name = form1.NewName;
				
	            // Each site's Cat field is set too, so every item keeps naming the category that
	            // holds it.
	            for (int i = 0; i < tmpcat.duc.urlcatList.Count; i++)
	            {
	                ((Item)tmpcat.duc.urlcatList[i]).Cat = form1.NewName;
	            }
	            catcombobox2.SelectedItem = form1.NewName;
	            form1.Dispose();
	            Cat_List.Save_Global_List(Cat_List, UsercomboBox.SelectedItem.ToString());
	        }

		}

        /// <summary>
        /// Opens the donation page in the chosen browser; failures pick their message by the
        /// checked browser button.
        /// </summary>
        private void pictureBox1_Click(object sender, System.EventArgs e)
		{
            try
            {
                Controller.OpenSite(radio_btn_selected, "https://www.paypal.com/cgi-bin/webscr?cmd=_xclick&business=feedback%40mailhost%2eexample&no_shipping=0&no_note=1&tax=0&currency_code=USD&lc=IL&bn=PP%2dDonationsBF&charset=UTF%2d8"
                    ,custom_browser);
            }
            catch(Exception e1)
            {
                 if (radioButtonIE.Checked)
                {
                    System.Windows.Forms.MessageBox.Show("Its seems that you having a problem with the selected Browser,\nPlease reinstall your Internet Explorer");
                }
                else if (radioButtonFF.Checked)
                {
                    System.Windows.Forms.MessageBox.Show("Its seems that you having a problem with the selected Browser,\nPlease reinstall your FireFox");
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Its seems that you having a problem with the selected Browser, Opera must be installed in C:\\Program Files\\Opera");
                }
            }
        }

        private void pictureBox1_Click()
        {
            try
            {
                Controller.OpenSite(radio_btn_selected, "https://www.paypal.com/cgi-bin/webscr?cmd=_xclick&business=feedback%40mailhost%2eexample&no_shipping=0&no_note=1&tax=0&currency_code=USD&lc=IL&bn=PP%2dDonationsBF&charset=UTF%2d8",custom_browser);
            }
            catch(Exception e1)
            {
                 if (radioButtonIE.Checked)
                {
                    System.Windows.Forms.MessageBox.Show("Its seems that you having a problem with the selected Browser,\nPlease reinstall your Internet Explorer");
                }
                else if (radioButtonFF.Checked)
                {
                    System.Windows.Forms.MessageBox.Show("Its seems that you having a problem with the selected Browser,\nPlease reinstall your FireFox");
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Its seems that you having a problem with the selected Browser, Opera must be installed in C:\\Program Files\\Opera");
                }
            }
        }
		/// <summary>
		/// Renames the current user: saves under the old name, then on OK moves the combo entry,
		/// the list's User, the settings entry and the file to the new name and rebuilds the user
		/// menu.
		/// </summary>
		private void RenUsr_Click(object sender, System.EventArgs e)
		{
            SavetoFile_Click(); // User is saved to his file then we can rename him
            string strNewName = "";
            string str = UsercomboBox.Text;
            strNewName = str;


            RenameUser form1 = new RenameUser();

            form1.PassVariablesToRename(str);

            // A name that is already a user's renames nothing: for this user's own name (the
            // dialog closed unchanged) the file would be deleted, for another's it would be
            // overwritten.
            if (form1.ShowDialog() == DialogResult.OK && !UsercomboBox.Items.Contains(form1.NewName))
            {
                UsercomboBox.Items.Remove(UsercomboBox.Text);
                str = form1.NewName;
                UsercomboBox.Items.Add(str);
                UsercomboBox.SelectedItem = str;
                // UsercomboBox_SelectionChangeCommitted compares the selection with Cat_List.User,
                // so that value must follow the rename.
                Cat_List.User = str;

                // The second save writes the list to the new name's file before the old file is
                // deleted.
                SavetoFile_Click();

                // strNewName holds the previous name here. UserCollection entries carry ".xml".
                Fav_Settings.UserCollection.Remove(strNewName + ".xml");
                Fav_Settings.UserCollection.Add(str + ".xml");
                //Kill old user's File
                string localPath = Path.GetDirectoryName(Application.ExecutablePath);
                string fileloadpath = localPath + "\\Users\\" + strNewName + ".xml";

                // File.Delete does not throw when the old file is already gone.
                File.Delete(fileloadpath);

                // Build the list of the user in tray and menu.
                Menu.MenuItemCollection col = menuItemUser.MenuItems;
                col.Clear();

                UsersMenuItems = new MenuItem[UsercomboBox.Items.Count];
                for (int i = 0; i < UsercomboBox.Items.Count; i++)
                {
                    UsersMenuItems[i] = new MenuItem();
                    UsersMenuItems[i].Index = i;
                    UsersMenuItems[i].Text = UsercomboBox.Items[i].ToString();
                    UsersMenuItems[i].Click += new EventHandler(menuItemChangeUser);
                }

                menuItemUser.MenuItems.AddRange(UsersMenuItems);
                
                form1.Dispose();
            }
		}
        /// <summary>
        /// Enter in the URL box acts as the Add button.
        /// </summary>
        private void urltextBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                Add_Url_Click(sender, new EventArgs());
            }
        
        }
        private void textBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicking the address box opens the default mail program through a mailto: URI.
            System.Diagnostics.Process.Start("mailto:feedback@mailhost.example");
        }

        /// <summary>
        /// Opens the tree editor on Cat_List by reference, so it may replace the list; on OK both
        /// combos are refilled from the result and saved. The tray menu follows on the next
        /// minimize.
        /// </summary>
        private void OrganizemenuItem_Click(object sender, EventArgs e)
        {
            TreeViewForm form1 = new TreeViewForm(ref this.Cat_List, UsercomboBox.SelectedItem.ToString(), radioButtonEng.Checked);
                          
                if (form1.ShowDialog() == DialogResult.OK)
                {
                    catcombobox1.Items.Clear();
                    catcombobox2.Items.Clear();
                    UrlListBox.Items.Clear();
                    for (int i = 0; i < Cat_List.Cat_Items.Length; i++)
                    {
                        if (Cat_List.Cat_Items[i].Cat_name.ToString() != null)
                        {
                            catcombobox1.Items.Add(Cat_List.Cat_Items[i].Cat_name.ToString());
                            catcombobox2.Items.Add(Cat_List.Cat_Items[i].Cat_name.ToString());
                        }
                    }
                    Cat_List.Save_Global_List(Cat_List, UsercomboBox.SelectedItem.ToString());
                }
        
        }

        /// <summary>
        /// Opens the read-only box's text as a site in the chosen browser.
        /// </summary>
        private void textBox2_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                Controller.OpenSite(radio_btn_selected, textBox2.Text, custom_browser);

                
            }
            catch (Exception e1)
            {
                if (radioButtonIE.Checked)
                {
                    System.Windows.Forms.MessageBox.Show("Its seems that you having a problem with the selected Browser,\nPlease reinstall your Internet Explorer");
                }
                else if (radioButtonFF.Checked)
                {
                    System.Windows.Forms.MessageBox.Show("Its seems that you having a problem with the selected Browser,\nPlease reinstall your FireFox");
                }
                else if (radioButtonOp.Checked)
                {
                    System.Windows.Forms.MessageBox.Show("Its seems that you having a problem with the selected Browser, Opera must be installed in C:\\Program Files\\Opera");
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Its seems that you having a problem with the custom Browser, Check again the correct filename");
                }
            }
        }

        /// <summary>
        /// The custom browser is chosen on Click, so the path dialog opens each time the button is
        /// clicked. The flags change before the dialog, so Cancel keeps the custom choice with the
        /// previous path.
        /// </summary>
        private void radioButtonCustom_Click(object sender, EventArgs e)
        {
            Cat_List.RadioCustom = true;
            Cat_List.RadioIE7 = false;
            Cat_List.RadioIE = false;
            Cat_List.RadioOp = false;
            Cat_List.RadioFF = false;
            radio_btn_selected = ((RadioButton)sender).Name;

            CustomBrowser cb = new CustomBrowser(radioButtonEng.Checked, custom_browser);
            if (cb.ShowDialog() == DialogResult.OK)
            {
                // Only OK stores the new path and writes it to the user's file.
                custom_browser = cb.Path;
                cb.Dispose();
                
                // Save the custom browser settings
                Cat_List.Custom_Browser = custom_browser;
                Cat_List.Save_Global_List(Cat_List, UsercomboBox.SelectedItem.ToString());

            }
            else
            {
                cb.Dispose();
            }

        }
	}
}
