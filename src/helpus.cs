/*
 * Shows a fixed request for bug reports and feedback; Close shuts the form directly and, as the
 * Cancel button, also answers Esc.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalveBex
{
	/// <summary>
	/// Asks the user to help the program along.
	/// </summary>
	public class helpus : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelHelp;
		private System.Windows.Forms.Button buttonClose;

		public helpus()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelHelp = new System.Windows.Forms.Label();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelHelp
			// 
			this.labelHelp.Location = new System.Drawing.Point(16, 16);
			this.labelHelp.Name = "labelHelp";
			this.labelHelp.Size = new System.Drawing.Size(312, 96);
			this.labelHelp.TabIndex = 0;
			this.labelHelp.Text = "Help JalveBex .NET grow: report the bugs you find, tell us what you miss, and tell others about it.";
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(136, 120);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.TabIndex = 1;
			this.buttonClose.Text = "Close";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// helpus
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(344, 157);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.labelHelp);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "helpus";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Help us";
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
