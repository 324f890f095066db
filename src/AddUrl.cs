using System;
using System.Windows.Forms;

namespace JalveBex
{
	/// <summary>
	/// The editUrl window, empty and with None selected, that adds a new row to the url table.
	/// </summary>
	public class AddUrl : editUrl
	{
		public AddUrl(DataSetClass dataseturls) : base(dataseturls)
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			// 
			// buttonSave
			// 
			this.buttonSave.Text = "Add";
			// 
			// buttonDelete
			// 
			this.buttonDelete.Visible = false;
			// 
			// AddUrl
			// 
			this.Name = "AddUrl";
			this.Text = "Add new URL";
		}
		#endregion

		protected override void buttonSave_Click(object sender, System.EventArgs e)
		{
			this.dataseturls.addUrlRow(loc(), lastMod(), changeFreq(), priority());
			this.DialogResult = DialogResult.OK;
		}
	}
}
