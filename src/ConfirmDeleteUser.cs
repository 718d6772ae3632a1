/*
 * Asks whether to delete the selected user and its bookmarks, and the caller reads the answer from
 * ShowDialog. Because the buttons are the AcceptButton and CancelButton, Enter answers OK and
 * Escape answers Cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace FavWonder
{
	/// <summary>
	/// Dialog that asks whether to delete the selected user: Yes closes it with OK, No with Cancel.
	/// </summary>
	public class ConfirmDeleteUser : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label Question_label;
		private System.Windows.Forms.Button Yes_butt;
		private System.Windows.Forms.Button No_butt;
		private System.ComponentModel.Container components = null;

		public ConfirmDeleteUser()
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
			this.Question_label = new System.Windows.Forms.Label();
			this.Yes_butt = new System.Windows.Forms.Button();
			this.No_butt = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// Question_label
			// 
			this.Question_label.ForeColor = System.Drawing.Color.White;
			this.Question_label.Location = new System.Drawing.Point(0, 24);
			this.Question_label.Name = "Question_label";
			this.Question_label.Size = new System.Drawing.Size(248, 32);
			this.Question_label.TabIndex = 0;
			this.Question_label.Text = "Delete this user and all of its bookmarks?";
			this.Question_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Yes_butt
			// 
			this.Yes_butt.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.Yes_butt.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Yes_butt.Location = new System.Drawing.Point(40, 80);
			this.Yes_butt.Name = "Yes_butt";
			this.Yes_butt.TabIndex = 1;
			this.Yes_butt.Text = "Yes";
			// 
			// No_butt
			// 
			this.No_butt.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.No_butt.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.No_butt.Location = new System.Drawing.Point(136, 80);
			this.No_butt.Name = "No_butt";
			this.No_butt.TabIndex = 2;
			this.No_butt.Text = "No";
			// 
			// ConfirmDeleteUser
			// 
			this.AcceptButton = this.Yes_butt;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Teal;
			this.CancelButton = this.No_butt;
			this.ClientSize = new System.Drawing.Size(248, 141);
			this.Controls.Add(this.No_butt);
			this.Controls.Add(this.Yes_butt);
			this.Controls.Add(this.Question_label);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "ConfirmDeleteUser";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Delete User";
			this.ResumeLayout(false);

		}
	}
}
