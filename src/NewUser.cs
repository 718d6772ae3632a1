/*
 * Modal dialog that asks for a new user name and returns it in NewUserName. The Ok button, the
 * Enter key and closing the window all run one check, which sets DialogResult to OK only for a
 * non-empty name.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace FavWonder
{
	public class NewUser : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox NewUserTextBox;
		public string NewUserName = "";
		private System.Windows.Forms.Button NUOK_butt;
		private System.ComponentModel.Container components = null;

		public NewUser()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NewUser));
			this.NewUserTextBox = new System.Windows.Forms.TextBox();
			this.NUOK_butt = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// NewUserTextBox
			// 
			this.NewUserTextBox.Location = new System.Drawing.Point(0, 32);
			this.NewUserTextBox.Name = "NewUserTextBox";
			this.NewUserTextBox.Size = new System.Drawing.Size(248, 20);
			this.NewUserTextBox.TabIndex = 0;
			this.NewUserTextBox.Text = "";
			this.NewUserTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NewUserTextBox_KeyPress);
			// 
			// NUOK_butt
			// 
			this.NUOK_butt.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.NUOK_butt.Location = new System.Drawing.Point(88, 80);
			this.NUOK_butt.Name = "NUOK_butt";
			this.NUOK_butt.TabIndex = 1;
			this.NUOK_butt.Text = "Ok";
			this.NUOK_butt.Click += new System.EventHandler(this.NUOK_butt_Click);
			// 
			// NewUser
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Teal;
			this.ClientSize = new System.Drawing.Size(248, 141);
			this.Controls.Add(this.NUOK_butt);
			this.Controls.Add(this.NewUserTextBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "NewUser";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Create New User";
			this.Load += new System.EventHandler(this.NewUser_Load);
			this.Closed += new System.EventHandler(this.NewUser_Closed);
			this.ResumeLayout(false);

		}

		private void NUOK_butt_Click(object sender, System.EventArgs e)
		{
			NewUserName = NewUserTextBox.Text;
			// On empty text DialogResult stays unset and a message is shown instead.
			if (NewUserName != "")
			{
				this.DialogResult = DialogResult.OK;

			}
			else
			{
				MessageBox.Show("Invalid UserName");
			}
		}

		private void NewUserTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Character 13 is the carriage return that the Enter key sends.
			if (e.KeyChar == 13)
			{
				NUOK_butt_Click(sender,new EventArgs());
			}
		}

		private void NewUser_Closed(object sender, System.EventArgs e)
		{
			NUOK_butt_Click(sender,new EventArgs());
		}

		private void NewUser_Load(object sender, System.EventArgs e)
		{
			// Hides the title-bar buttons, so the window has no close box.
			this.ControlBox = false;
		}
	}
}
