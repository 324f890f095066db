/*
 * Shows the caller's thread count, timeout and redirect setting and leaves every choice in public
 * controls for the caller to read afterwards; OK and Cancel only set the DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalveBex
{
	/// <summary>
	/// Crawl options. Form1 reads the public controls back when the dialog ends with OK.
	/// </summary>
	public class options : System.Windows.Forms.Form
	{
		public System.Windows.Forms.NumericUpDown numericUpDownOptions;
		public System.Windows.Forms.NumericUpDown numericUpTimeOut;
		public System.Windows.Forms.ComboBox comboBoxWaitBetween;
		public System.Windows.Forms.TextBox textBoxFilters;
		public System.Windows.Forms.CheckBox checkBoxAllowRedirect;
		private System.Windows.Forms.Label labelThreads;
		private System.Windows.Forms.Label labelTimeOut;
		private System.Windows.Forms.Label labelWait;
		private System.Windows.Forms.Label labelFilters;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public options(int maxThreads, int timeOut, bool redirect)
		{
			InitializeComponent();
			// NumericUpDown throws for a value outside its range, so callers must pass 1 to 100
			// threads and 1000 to 300000 ms.
			this.numericUpDownOptions.Value = maxThreads;
			this.numericUpTimeOut.Value = timeOut;
			this.checkBoxAllowRedirect.Checked = redirect;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelThreads = new System.Windows.Forms.Label();
			this.numericUpDownOptions = new System.Windows.Forms.NumericUpDown();
			this.labelTimeOut = new System.Windows.Forms.Label();
			this.numericUpTimeOut = new System.Windows.Forms.NumericUpDown();
			this.labelWait = new System.Windows.Forms.Label();
			this.comboBoxWaitBetween = new System.Windows.Forms.ComboBox();
			this.labelFilters = new System.Windows.Forms.Label();
			this.textBoxFilters = new System.Windows.Forms.TextBox();
			this.checkBoxAllowRedirect = new System.Windows.Forms.CheckBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOptions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpTimeOut)).BeginInit();
			this.SuspendLayout();
			// 
			// labelThreads
			// 
			this.labelThreads.Location = new System.Drawing.Point(16, 18);
			this.labelThreads.Name = "labelThreads";
			this.labelThreads.Size = new System.Drawing.Size(176, 16);
			this.labelThreads.TabIndex = 0;
			this.labelThreads.Text = "Simultaneous threads:";
			// 
			// numericUpDownOptions
			// 
			this.numericUpDownOptions.Location = new System.Drawing.Point(200, 16);
			this.numericUpDownOptions.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDownOptions.Maximum = new decimal(new int[] {100, 0, 0, 0});
			this.numericUpDownOptions.Name = "numericUpDownOptions";
			this.numericUpDownOptions.Size = new System.Drawing.Size(120, 20);
			this.numericUpDownOptions.TabIndex = 1;
			this.numericUpDownOptions.Value = new decimal(new int[] {10, 0, 0, 0});
			// 
			// labelTimeOut
			// 
			this.labelTimeOut.Location = new System.Drawing.Point(16, 50);
			this.labelTimeOut.Name = "labelTimeOut";
			this.labelTimeOut.Size = new System.Drawing.Size(176, 16);
			this.labelTimeOut.TabIndex = 2;
			this.labelTimeOut.Text = "Request timeout (ms):";
			// 
			// numericUpTimeOut
			// 
			this.numericUpTimeOut.Increment = new decimal(new int[] {1000, 0, 0, 0});
			this.numericUpTimeOut.Location = new System.Drawing.Point(200, 48);
			this.numericUpTimeOut.Minimum = new decimal(new int[] {1000, 0, 0, 0});
			this.numericUpTimeOut.Maximum = new decimal(new int[] {300000, 0, 0, 0});
			this.numericUpTimeOut.Name = "numericUpTimeOut";
			this.numericUpTimeOut.Size = new System.Drawing.Size(120, 20);
			this.numericUpTimeOut.TabIndex = 3;
			this.numericUpTimeOut.Value = new decimal(new int[] {30000, 0, 0, 0});
			// 
			// labelWait
			// 
			this.labelWait.Location = new System.Drawing.Point(16, 82);
			this.labelWait.Name = "labelWait";
			this.labelWait.Size = new System.Drawing.Size(176, 16);
			this.labelWait.TabIndex = 4;
			this.labelWait.Text = "Pause between rounds (ms):";
			// 
			// comboBoxWaitBetween
			// 
			this.comboBoxWaitBetween.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxWaitBetween.Items.AddRange(new object[] {"0", "100", "250", "500", "1000"});
			this.comboBoxWaitBetween.Location = new System.Drawing.Point(200, 80);
			this.comboBoxWaitBetween.Name = "comboBoxWaitBetween";
			this.comboBoxWaitBetween.Size = new System.Drawing.Size(120, 21);
			this.comboBoxWaitBetween.TabIndex = 5;
			this.comboBoxWaitBetween.SelectedIndex = 1;
			// 
			// labelFilters
			// 
			this.labelFilters.Location = new System.Drawing.Point(16, 114);
			this.labelFilters.Name = "labelFilters";
			this.labelFilters.Size = new System.Drawing.Size(176, 16);
			this.labelFilters.TabIndex = 6;
			this.labelFilters.Text = "Filters (comma separated):";
			// 
			// textBoxFilters
			// 
			this.textBoxFilters.Location = new System.Drawing.Point(200, 112);
			this.textBoxFilters.Name = "textBoxFilters";
			this.textBoxFilters.Size = new System.Drawing.Size(120, 20);
			this.textBoxFilters.TabIndex = 7;
			this.textBoxFilters.Text = "";
			// 
			// checkBoxAllowRedirect
			// 
			this.checkBoxAllowRedirect.Location = new System.Drawing.Point(16, 144);
			this.checkBoxAllowRedirect.Name = "checkBoxAllowRedirect";
			this.checkBoxAllowRedirect.Size = new System.Drawing.Size(176, 24);
			this.checkBoxAllowRedirect.TabIndex = 8;
			this.checkBoxAllowRedirect.Text = "Allow redirects";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(160, 184);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 9;
			this.buttonOK.Text = "OK";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(245, 184);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 10;
			this.buttonCancel.Text = "Cancel";
			// 
			// options
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(336, 221);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.checkBoxAllowRedirect);
			this.Controls.Add(this.textBoxFilters);
			this.Controls.Add(this.labelFilters);
			this.Controls.Add(this.comboBoxWaitBetween);
			this.Controls.Add(this.labelWait);
			this.Controls.Add(this.numericUpTimeOut);
			this.Controls.Add(this.labelTimeOut);
			this.Controls.Add(this.numericUpDownOptions);
			this.Controls.Add(this.labelThreads);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "options";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOptions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpTimeOut)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
