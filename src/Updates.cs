/*
 * Asks the update service once, in the constructor, and fills three labels: this assembly's
 * version, the published version and a verdict from comparing the two. A network failure or a
 * fault returned by the service is caught and reported in the result label in place of the
 * verdict. The form's only button returns Cancel and also answers Enter and Esc.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Net;
using System.Web.Services.Protocols;
using System.Windows.Forms;

namespace JalveBex
{
	/// <summary>
	/// Asks the update service for the published version when it is created and shows it beside
	/// this program's version.
	/// </summary>
	public class Updates : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelThisVersion;
		private System.Windows.Forms.Label labelPublishedVersion;
		private System.Windows.Forms.Label labelResult;
		private System.Windows.Forms.Button buttonClose;
		/// <summary>
		/// The service address from the program's config file, read once before the first proxy is
		/// made: under Mono, in a host with no entry executable (a test runner), the proxy's web
		/// services configuration takes the place of the program's.
		/// </summary>
		private static readonly string updateServiceUrl = ConfigurationManager.AppSettings["UpdateServiceUrl"];

		public Updates()
		{
			InitializeComponent();
			Version current = typeof(Updates).Assembly.GetName().Version;
			this.labelThisVersion.Text = "This version: " + current.ToString();
			try
			{
				// Each check builds a new proxy and points it at the configured address before
				// calling it.
				jalvebex.www.update service = new jalvebex.www.update();
				service.Url = updateServiceUrl;
				string published = service.currentVersion();
				this.labelPublishedVersion.Text = "Published version: " + published;
				// Version compares component by component, so 99.0 is newer than any 1.x build,
				// while a published string equal to this build's version counts as up to date.
				if(new Version(published) > current)
					this.labelResult.Text = "A newer version is available.";
				else
					this.labelResult.Text = "JalveBex .NET is up to date.";
			}
			catch(WebException ex)
			{
				this.labelResult.Text = "The update server can't be reached: " + ex.Message;
			}
			catch(SoapException ex)
			{
				this.labelResult.Text = "The update server answered with an error: " + ex.Message;
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelThisVersion = new System.Windows.Forms.Label();
			this.labelPublishedVersion = new System.Windows.Forms.Label();
			this.labelResult = new System.Windows.Forms.Label();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelThisVersion
			// 
			this.labelThisVersion.Location = new System.Drawing.Point(16, 16);
			this.labelThisVersion.Name = "labelThisVersion";
			this.labelThisVersion.Size = new System.Drawing.Size(312, 16);
			this.labelThisVersion.TabIndex = 0;
			// 
			// labelPublishedVersion
			// 
			this.labelPublishedVersion.Location = new System.Drawing.Point(16, 40);
			this.labelPublishedVersion.Name = "labelPublishedVersion";
			this.labelPublishedVersion.Size = new System.Drawing.Size(312, 16);
			this.labelPublishedVersion.TabIndex = 1;
			this.labelPublishedVersion.Text = "Published version: unknown";
			// 
			// labelResult
			// 
			this.labelResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelResult.Location = new System.Drawing.Point(16, 64);
			this.labelResult.Name = "labelResult";
			this.labelResult.Size = new System.Drawing.Size(312, 48);
			this.labelResult.TabIndex = 2;
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(136, 120);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.TabIndex = 3;
			this.buttonClose.Text = "Close";
			// 
			// Updates
			// 
			this.AcceptButton = this.buttonClose;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(344, 157);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.labelResult);
			this.Controls.Add(this.labelPublishedVersion);
			this.Controls.Add(this.labelThisVersion);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Updates";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Check for Updates";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
