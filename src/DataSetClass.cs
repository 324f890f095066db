using System;
using System.Data;
namespace JalveBex
{
	public class DataSetClass
	{

		#region "fields and properties"
		private DataSet dataSetUrls;
		/// <summary>
		/// returns the DataSet
		/// </summary>
		public DataSet DataSetUrls
		{
			get
			{
				return dataSetUrls;
			}
			set
			{
				dataSetUrls = value;
			}
		}
		#endregion
		/// <summary>
		/// Public Constructor, 
		/// Declares a new DataSet object
		/// Creates table structure
		/// </summary>
		public DataSetClass()
		{
			dataSetUrls = new DataSet();
			createTableUrls(); //url
			// Accepting the empty schema leaves the DataSet with no pending changes, so only rows
			// added later count as changes.
			dataSetUrls.AcceptChanges(); //accepts changes
		}
		/// <summary>
		/// creates a url table based on the sitemap specification.
		/// </summary>
		private void createTableUrls()
		{
			DataTable tableUrl = new DataTable("url");
			//columns for url
			DataColumn urlColumn = new DataColumn("loc");
			// Every column is text, so lastmod and priority are stored exactly as entered and are
			// never checked here as dates or numbers.
			urlColumn.DataType= System.Type.GetType("System.String");
			tableUrl.Columns.Add(urlColumn);			
			DataColumn lastModColumn = new DataColumn("lastmod");
			lastModColumn.DataType= System.Type.GetType("System.String");
			tableUrl.Columns.Add(lastModColumn); 
			DataColumn changeFreqColumn = new DataColumn("changefreq");
			changeFreqColumn.DataType= System.Type.GetType("System.String");
			tableUrl.Columns.Add(changeFreqColumn);
			DataColumn priorityColumn = new DataColumn("priority");
			priorityColumn.DataType= System.Type.GetType("System.String");
			tableUrl.Columns.Add(priorityColumn); 			
			dataSetUrls.Tables.Add(tableUrl); 
		}
		/// <summary>
		/// adds new url record to the dataset. 
		/// </summary>
		public void addUrlRow(string url, string lastMod, string changeFreq, string priority)
		{
			// NewRow takes the url table's columns but stays detached until Rows.Add, so a failed
			// assignment leaves the table unchanged.
			DataRow row = dataSetUrls.Tables["url"].NewRow(); //uses table structure;add data
			row["loc"] = url;
			row["lastmod"] = lastMod;
			row["changefreq"] = changeFreq;
			row["priority"] = priority;
			dataSetUrls.Tables["url"].Rows.Add(row);
		}
		/// <summary>
		/// Deletes a row from the url table
		/// </summary>
		public void deleteUrlRow(DataRow dr)
		{
			// Delete followed by AcceptChanges removes the row from the table at once; the DataRow
			// must not be used afterwards.
			dr.Delete(); 
			dataSetUrls.AcceptChanges();  //refresh dataset
		}
		/// <summary>
		/// Updates a row in the url table
		/// </summary>
		public void updateUrlRow(DataRow dr, string url, string lastMod, string changeFreq, string priority)
		{
			//update with new values from gui.
			dr["loc"] = url;
			dr["changefreq"] = changeFreq;
			dr["priority"] = priority;
			dr["lastmod"] = lastMod;
			// AcceptChanges commits every pending change in the DataSet, including rows added
			// earlier, not just this edit.
			dataSetUrls.AcceptChanges(); //refresh dataset
		}
		/// <summary>
		/// Sets attributes for all rows in url table
		/// </summary>
		public void updateAllRows(string date, string priority, string changefreq)
		{
			// Overwrites three columns in every row and leaves loc alone; an empty table does
			// nothing, and no AcceptChanges is called here.
			for(int i=0; i<dataSetUrls.Tables["url"].Rows.Count; i++)
			{
				dataSetUrls.Tables["url"].Rows[i]["lastmod"] =date ;
				dataSetUrls.Tables["url"].Rows[i]["changefreq"] =changefreq ;
				dataSetUrls.Tables["url"].Rows[i]["priority"] =priority ;
			}
		}
		/// <summary>
		/// Parses the lastmod values of the url rows as dates
		/// </summary>
		public bool validatedates()
		{
			for(int i=0; i<dataSetUrls.Tables["url"].Rows.Count; i++)
			{
				if(dataSetUrls.Tables["url"].Columns.Contains("lastmod"))
				{
					if(dataSetUrls.Tables["url"].Rows[i]["lastmod"].ToString() != "none" && dataSetUrls.Tables["url"].Rows[i]["lastmod"].ToString() != "")
					{
						// DateTime.Parse throws a FormatException for text it cannot read as a
						// date.
						DateTime.Parse(dataSetUrls.Tables["url"].Rows[i]["lastmod"].ToString());
					}
				}
			}
			return true;
		}
	}
}
