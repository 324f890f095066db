/*
 * Fills its controls from one url-table row and, on Save or Delete, passes the change to
 * DataSetClass and closes with OK. The protected constructor alone builds the controls with None
 * chosen and no row, for use by derived forms. The small accessors turn the controls back into the
 * strings the table stores: lowercased names, and none for an excluded date. Save is virtual, so a
 * derived form can replace what it stores.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JalveBex
{
	/// <summary>
	/// Edits or deletes one row of the url table. AddUrl reuses this window to add a row.
	/// </summary>
	public class editUrl : System.Windows.Forms.Form
	{
		protected System.Windows.Forms.Button buttonSave;
		protected System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label labelLoc;
		private System.Windows.Forms.TextBox textBoxLoc;
		private System.Windows.Forms.Label labelLastMod;
		private System.Windows.Forms.DateTimePicker dateTimePickerLastMod;
		private System.Windows.Forms.CheckBox checkBoxInclude;
		private System.Windows.Forms.Label labelPriority;
		private System.Windows.Forms.ComboBox comboBoxPriority;
		private System.Windows.Forms.Label labelChangeFreq;
		private System.Windows.Forms.ComboBox comboBoxChangeFreq;
		protected DataSetClass dataseturls;
		private DataRow row;

		public editUrl(DataSetClass dataseturls, DataRow row) : this(dataseturls)
		{
			this.row = row;
			this.textBoxLoc.Text = row["loc"].ToString();
			string lastmod = row["lastmod"].ToString();
			// A stored date of none or empty leaves Include unchecked and the picker at its
			// default value.
			if(lastmod != "none" && lastmod != "")
			{
				// The invariant culture reads the yyyy-MM-dd text that lastMod writes, whatever
				// culture the user runs.
				this.dateTimePickerLastMod.Value = DateTime.Parse(lastmod, System.Globalization.CultureInfo.InvariantCulture);
				this.checkBoxInclude.Checked = true;
			}
			// FindStringExact ignores case, so "daily" selects "Daily"; an unknown value selects None.
			this.comboBoxPriority.SelectedIndex = Math.Max(this.comboBoxPriority.FindStringExact(row["priority"].ToString()), 0);
			this.comboBoxChangeFreq.SelectedIndex = Math.Max(this.comboBoxChangeFreq.FindStringExact(row["changefreq"].ToString()), 0);
		}

		protected editUrl(DataSetClass dataseturls)
		{
			InitializeComponent();
			this.dataseturls = dataseturls;
			// Index 0 is None in both lists, which is what a new or unset row starts with.
			this.comboBoxPriority.SelectedIndex = 0;
			this.comboBoxChangeFreq.SelectedIndex = 0;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelLoc = new System.Windows.Forms.Label();
			this.textBoxLoc = new System.Windows.Forms.TextBox();
			this.labelLastMod = new System.Windows.Forms.Label();
			this.dateTimePickerLastMod = new System.Windows.Forms.DateTimePicker();
			this.checkBoxInclude = new System.Windows.Forms.CheckBox();
			this.labelPriority = new System.Windows.Forms.Label();
			this.comboBoxPriority = new System.Windows.Forms.ComboBox();
			this.labelChangeFreq = new System.Windows.Forms.Label();
			this.comboBoxChangeFreq = new System.Windows.Forms.ComboBox();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelLoc
			// 
			this.labelLoc.Location = new System.Drawing.Point(16, 18);
			this.labelLoc.Name = "labelLoc";
			this.labelLoc.Size = new System.Drawing.Size(104, 16);
			this.labelLoc.TabIndex = 0;
			this.labelLoc.Text = "URL:";
			// 
			// textBoxLoc
			// 
			this.textBoxLoc.Location = new System.Drawing.Point(120, 16);
			this.textBoxLoc.Name = "textBoxLoc";
			this.textBoxLoc.Size = new System.Drawing.Size(320, 20);
			this.textBoxLoc.TabIndex = 1;
			this.textBoxLoc.Text = "";
			// 
			// labelLastMod
			// 
			this.labelLastMod.Location = new System.Drawing.Point(16, 50);
			this.labelLastMod.Name = "labelLastMod";
			this.labelLastMod.Size = new System.Drawing.Size(104, 16);
			this.labelLastMod.TabIndex = 2;
			this.labelLastMod.Text = "Last modified date:";
			// 
			// dateTimePickerLastMod
			// 
			this.dateTimePickerLastMod.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerLastMod.Location = new System.Drawing.Point(120, 48);
			this.dateTimePickerLastMod.Name = "dateTimePickerLastMod";
			this.dateTimePickerLastMod.Size = new System.Drawing.Size(184, 20);
			this.dateTimePickerLastMod.TabIndex = 3;
			// 
			// checkBoxInclude
			// 
			this.checkBoxInclude.Location = new System.Drawing.Point(320, 46);
			this.checkBoxInclude.Name = "checkBoxInclude";
			this.checkBoxInclude.Size = new System.Drawing.Size(80, 24);
			this.checkBoxInclude.TabIndex = 4;
			this.checkBoxInclude.Text = "Include";
			// 
			// labelPriority
			// 
			this.labelPriority.Location = new System.Drawing.Point(16, 82);
			this.labelPriority.Name = "labelPriority";
			this.labelPriority.Size = new System.Drawing.Size(104, 16);
			this.labelPriority.TabIndex = 5;
			this.labelPriority.Text = "Priority:";
			// 
			// comboBoxPriority
			// 
			this.comboBoxPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPriority.Items.AddRange(new object[] {"None", "0.1", "0.2", "0.3", "0.4", "0.5", "0.6", "0.7", "0.8", "0.9", "1.0"});
			this.comboBoxPriority.Location = new System.Drawing.Point(120, 80);
			this.comboBoxPriority.Name = "comboBoxPriority";
			this.comboBoxPriority.Size = new System.Drawing.Size(80, 21);
			this.comboBoxPriority.TabIndex = 6;
			// 
			// labelChangeFreq
			// 
			this.labelChangeFreq.Location = new System.Drawing.Point(16, 114);
			this.labelChangeFreq.Name = "labelChangeFreq";
			this.labelChangeFreq.Size = new System.Drawing.Size(104, 16);
			this.labelChangeFreq.TabIndex = 7;
			this.labelChangeFreq.Text = "Change Freq:";
			// 
			// comboBoxChangeFreq
			// 
			this.comboBoxChangeFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxChangeFreq.Items.AddRange(new object[] {"None", "Always", "Hourly", "Daily", "Weekly", "Monthly", "Yearly", "Never"});
			this.comboBoxChangeFreq.Location = new System.Drawing.Point(120, 112);
			this.comboBoxChangeFreq.Name = "comboBoxChangeFreq";
			this.comboBoxChangeFreq.Size = new System.Drawing.Size(80, 21);
			this.comboBoxChangeFreq.TabIndex = 8;
			// 
			// buttonSave
			// 
			this.buttonSave.Location = new System.Drawing.Point(200, 152);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.TabIndex = 9;
			this.buttonSave.Text = "Save";
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonDelete
			// 
			this.buttonDelete.Location = new System.Drawing.Point(285, 152);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.TabIndex = 10;
			this.buttonDelete.Text = "Delete";
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(370, 152);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 11;
			this.buttonCancel.Text = "Cancel";
			// 
			// editUrl
			// 
			this.AcceptButton = this.buttonSave;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(456, 189);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonDelete);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.comboBoxChangeFreq);
			this.Controls.Add(this.labelChangeFreq);
			this.Controls.Add(this.comboBoxPriority);
			this.Controls.Add(this.labelPriority);
			this.Controls.Add(this.checkBoxInclude);
			this.Controls.Add(this.dateTimePickerLastMod);
			this.Controls.Add(this.labelLastMod);
			this.Controls.Add(this.textBoxLoc);
			this.Controls.Add(this.labelLoc);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "editUrl";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit URL";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// lastmod as yyyy-MM-dd, the first 10 characters of the "s" format, or "none" when Include
		/// is off.
		/// </summary>
		protected string lastMod()
		{
			if(this.checkBoxInclude.Checked)
				return this.dateTimePickerLastMod.Value.ToString("s").Substring(0,10);
			return "none";
		}

		protected string loc()
		{
			return this.textBoxLoc.Text;
		}

		protected string changeFreq()
		{
			// Lowercasing turns the shown Daily into the stored daily, and None into none;
			// priority numbers pass through unchanged.
			return this.comboBoxChangeFreq.Text.ToLower();
		}

		protected string priority()
		{
			return this.comboBoxPriority.Text.ToLower();
		}

		protected virtual void buttonSave_Click(object sender, System.EventArgs e)
		{
			this.dataseturls.updateUrlRow(this.row, loc(), lastMod(), changeFreq(), priority());
			// Setting DialogResult on a modally shown form closes it and hands OK back to the
			// caller.
			this.DialogResult = DialogResult.OK;
		}

		private void buttonDelete_Click(object sender, System.EventArgs e)
		{
			// Delete also ends with OK, so the caller can't tell it from Save by the result alone.
			this.dataseturls.deleteUrlRow(this.row);
			this.DialogResult = DialogResult.OK;
		}
	}
}
