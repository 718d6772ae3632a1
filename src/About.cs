/*
 * Shows the caption passed in by the caller and a read-only web address. Pressing a mouse button
 * on the address opens it through Controller.OpenSite with the browser choice given to the
 * constructor. If starting the browser throws, the dialog shows a message picked by that same
 * browser name instead.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace FavWonder
{
	/// <summary>
	/// About box: the main window's caption and the program's web address, which opens in the
	/// chosen browser.
	/// </summary>
	public class About : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label Title_label;
		private System.Windows.Forms.TextBox Address_textBox;
		private System.Windows.Forms.Button Ok_butt;
		private string browser = "";
		private string custom_browser = "";
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// browser is the Name of the checked browser radio button, and custom_browser is the
		/// program used when that name matches none of OpenSite's cases.
		/// </summary>
		public About(string title, string browser, string custom_browser)
		{
			InitializeComponent();

			Title_label.Text = title;
			this.browser = browser;
			this.custom_browser = custom_browser;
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

		/// <summary>
		/// Ok_butt carries DialogResult.OK and is the AcceptButton, so either a click or Enter
		/// closes the dialog as OK.
		/// </summary>
		private void InitializeComponent()
		{
			this.Title_label = new System.Windows.Forms.Label();
			this.Address_textBox = new System.Windows.Forms.TextBox();
			this.Ok_butt = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// Title_label
			// 
			this.Title_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Title_label.ForeColor = System.Drawing.Color.White;
			this.Title_label.Location = new System.Drawing.Point(0, 8);
			this.Title_label.Name = "Title_label";
			this.Title_label.Size = new System.Drawing.Size(248, 24);
			this.Title_label.TabIndex = 0;
			this.Title_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Address_textBox
			// 
			this.Address_textBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.Address_textBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Address_textBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Address_textBox.ForeColor = System.Drawing.Color.Blue;
			this.Address_textBox.Location = new System.Drawing.Point(0, 44);
			this.Address_textBox.Name = "Address_textBox";
			this.Address_textBox.ReadOnly = true;
			this.Address_textBox.Size = new System.Drawing.Size(248, 21);
			this.Address_textBox.TabIndex = 1;
			this.Address_textBox.Text = "http://www.devcorner.example/";
			this.Address_textBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Address_textBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Address_textBox_MouseDown);
			// 
			// Ok_butt
			// 
			this.Ok_butt.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.Ok_butt.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Ok_butt.Location = new System.Drawing.Point(88, 96);
			this.Ok_butt.Name = "Ok_butt";
			this.Ok_butt.TabIndex = 2;
			this.Ok_butt.Text = "Ok";
			// 
			// About
			// 
			this.AcceptButton = this.Ok_butt;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Teal;
			this.ClientSize = new System.Drawing.Size(248, 141);
			this.Controls.Add(this.Ok_butt);
			this.Controls.Add(this.Address_textBox);
			this.Controls.Add(this.Title_label);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "About";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "About";
			this.ResumeLayout(false);

		}

		private void Address_textBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				Controller.OpenSite(browser, Address_textBox.Text, custom_browser);
			}
			catch (Exception)
			{
				// These are the same cases as in OpenSite, so the message names the program that
				// failed to start. The default case also covers an empty browser name.
				switch (browser)
				{
					case "radioButtonIE":
					case "radioButtonIE7":
						MessageBox.Show("Its seems that you having a problem with the selected Browser,\nPlease reinstall your Internet Explorer");
						break;
					case "radioButtonFF":
						MessageBox.Show("Its seems that you having a problem with the selected Browser,\nPlease reinstall your FireFox");
						break;
					case "radioButtonOp":
						MessageBox.Show("Its seems that you having a problem with the selected Browser, Opera must be installed in C:\\Program Files\\Opera");
						break;
					default:
						MessageBox.Show("Its seems that you having a problem with the custom Browser, Check again the correct filename");
						break;
				}
			}
		}
	}
}
