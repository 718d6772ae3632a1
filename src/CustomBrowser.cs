/*
 * Asks for the program that opens sites, starting from the path the caller passes, and replaces
 * the captions when english is false. Browse only fills the text box. Only Ok copies the box into
 * Path, so Cancel or Escape leaves Path as it came in.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace FavWonder
{
	/// <summary>
	/// Dialog that asks for the program to open sites with. Path holds the chosen file after Ok.
	/// </summary>
	public class CustomBrowser : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label Path_label;
		private System.Windows.Forms.TextBox Path_textBox;
		private System.Windows.Forms.Button Browse_butt;
		private System.Windows.Forms.Button Ok_butt;
		private System.Windows.Forms.Button Cancel_butt;
		public string Path = "";
		private System.ComponentModel.Container components = null;

		public CustomBrowser(bool english, string path)
		{
			InitializeComponent();

			Path = path;
			Path_textBox.Text = path;
			if (!english)
			{
				this.Text = "דפדפן אחר";
				Path_label.Text = "התוכנה שתפתח את האתרים:";
				Browse_butt.Text = "עיון...";
				Ok_butt.Text = "אישור";
				Cancel_butt.Text = "ביטול";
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
			this.Path_label = new System.Windows.Forms.Label();
			this.Path_textBox = new System.Windows.Forms.TextBox();
			this.Browse_butt = new System.Windows.Forms.Button();
			this.Ok_butt = new System.Windows.Forms.Button();
			this.Cancel_butt = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// Path_label
			// 
			this.Path_label.ForeColor = System.Drawing.Color.White;
			this.Path_label.Location = new System.Drawing.Point(0, 8);
			this.Path_label.Name = "Path_label";
			this.Path_label.Size = new System.Drawing.Size(248, 16);
			this.Path_label.TabIndex = 0;
			this.Path_label.Text = "The program that opens the sites:";
			// 
			// Path_textBox
			// 
			this.Path_textBox.Location = new System.Drawing.Point(0, 32);
			this.Path_textBox.Name = "Path_textBox";
			this.Path_textBox.Size = new System.Drawing.Size(248, 20);
			this.Path_textBox.TabIndex = 1;
			this.Path_textBox.Text = "";
			// 
			// Browse_butt
			// 
			this.Browse_butt.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.Browse_butt.Location = new System.Drawing.Point(88, 60);
			this.Browse_butt.Name = "Browse_butt";
			this.Browse_butt.TabIndex = 2;
			this.Browse_butt.Text = "Browse...";
			this.Browse_butt.Click += new System.EventHandler(this.Browse_butt_Click);
			// 
			// Ok_butt
			// 
			this.Ok_butt.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.Ok_butt.Location = new System.Drawing.Point(40, 104);
			this.Ok_butt.Name = "Ok_butt";
			this.Ok_butt.TabIndex = 3;
			this.Ok_butt.Text = "Ok";
			this.Ok_butt.Click += new System.EventHandler(this.Ok_butt_Click);
			// 
			// Cancel_butt
			// 
			this.Cancel_butt.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.Cancel_butt.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel_butt.Location = new System.Drawing.Point(136, 104);
			this.Cancel_butt.Name = "Cancel_butt";
			this.Cancel_butt.TabIndex = 4;
			this.Cancel_butt.Text = "Cancel";
			// 
			// CustomBrowser
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Teal;
			this.CancelButton = this.Cancel_butt;
			this.ClientSize = new System.Drawing.Size(248, 141);
			this.Controls.Add(this.Cancel_butt);
			this.Controls.Add(this.Ok_butt);
			this.Controls.Add(this.Browse_butt);
			this.Controls.Add(this.Path_textBox);
			this.Controls.Add(this.Path_label);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "CustomBrowser";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Custom Browser";
			this.ResumeLayout(false);

		}

		private void Browse_butt_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog fd = new OpenFileDialog();
			if (fd.ShowDialog() == DialogResult.OK)
			{
				Path_textBox.Text = fd.FileName;
			}
			// The file dialog is disposed whichever way it was closed.
			fd.Dispose();
		}

		private void Ok_butt_Click(object sender, System.EventArgs e)
		{
			// Ok_butt has no DialogResult of its own, so setting the form's DialogResult here is
			// what closes the dialog with OK.
			Path = Path_textBox.Text;
			this.DialogResult = DialogResult.OK;
		}
	}
}
