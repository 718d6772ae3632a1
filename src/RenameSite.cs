/*
 * Modal dialog for editing a site name. PassVariablesToRename fills the box with the current name.
 * The Ok button and closing the window both copy the text into NewName and report OK, so the
 * caller always receives whatever the box holds, even an empty string.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace FavWonder
{
	public class RenameSite : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox name_textBox3;
		public string NewName = "";
		private System.Windows.Forms.Button RenameConfirm_btn;
		private System.ComponentModel.Container components = null;

		public RenameSite()
		{
			InitializeComponent();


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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RenameSite));
			this.name_textBox3 = new System.Windows.Forms.TextBox();
			this.RenameConfirm_btn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// name_textBox3
			// 
			this.name_textBox3.Location = new System.Drawing.Point(0, 32);
			this.name_textBox3.Name = "name_textBox3";
			this.name_textBox3.Size = new System.Drawing.Size(248, 20);
			this.name_textBox3.TabIndex = 0;
			this.name_textBox3.Text = "";
			// 
			// RenameConfirm_btn
			// 
			this.RenameConfirm_btn.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.RenameConfirm_btn.Location = new System.Drawing.Point(88, 80);
			this.RenameConfirm_btn.Name = "RenameConfirm_btn";
			this.RenameConfirm_btn.TabIndex = 1;
			this.RenameConfirm_btn.Text = "Ok";
			this.RenameConfirm_btn.Click += new System.EventHandler(this.RenameConfirm_btn_Click);
			// 
			// RenameSite
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Teal;
			this.ClientSize = new System.Drawing.Size(248, 141);
			this.Controls.Add(this.RenameConfirm_btn);
			this.Controls.Add(this.name_textBox3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "RenameSite";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Rename Site";
			this.Closed += new System.EventHandler(this.RenameSite_Closed);
			this.ResumeLayout(false);

		}	

		public void PassVariablesToRename(string name_textBox2)
		{
			name_textBox3.Text = name_textBox2;
		}

		private void RenameConfirm_btn_Click(object sender, System.EventArgs e)
		{
			NewName = name_textBox3.Text;
			this.DialogResult = DialogResult.OK;
		}
		private void RenameConfirm_btn_Click()
		{
			NewName = name_textBox3.Text;
			this.DialogResult = DialogResult.OK;
		}

		private void RenameSite_Load(object sender, System.EventArgs e)
		{
			this.ControlBox = false;
		}

		/// <summary>
		/// Closing through the title bar also ends as OK with the box text.
		/// </summary>
		private void RenameSite_Closed(object sender, System.EventArgs e)
		{
			RenameConfirm_btn_Click();
		}
	}
}
