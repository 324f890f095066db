/*
 * Shows a borderless, centred window with the program name and the assembly version; both labels
 * and the form share one Click handler, so a click anywhere on it closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalveBex
{
	/// <summary>
	/// Borderless window with the program's name and version, shown at start and by About Us.
	/// When it is enabled a click on it closes it.
	/// </summary>
	public class SplashScreen : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelVersion;

		public SplashScreen()
		{
			InitializeComponent();
			// Read from the assembly's metadata, so it follows each build.
			this.labelVersion.Text = "Version " + typeof(SplashScreen).Assembly.GetName().Version.ToString();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelName = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelName
			// 
			this.labelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelName.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(0)));
			this.labelName.Location = new System.Drawing.Point(16, 32);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(288, 40);
			this.labelName.TabIndex = 0;
			this.labelName.Text = "JalveBex .NET";
			this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelName.Click += new System.EventHandler(this.SplashScreen_Click);
			// 
			// labelVersion
			// 
			this.labelVersion.Location = new System.Drawing.Point(16, 88);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(288, 24);
			this.labelVersion.TabIndex = 1;
			this.labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelVersion.Click += new System.EventHandler(this.SplashScreen_Click);
			// 
			// SplashScreen
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(320, 150);
			this.Controls.Add(this.labelVersion);
			this.Controls.Add(this.labelName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SplashScreen";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "JalveBex .NET";
			this.Click += new System.EventHandler(this.SplashScreen_Click);
			this.ResumeLayout(false);

		}
		#endregion

		private void SplashScreen_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
