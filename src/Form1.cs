/*
 * Crawls a web site from a typed URL and turns the result into sitemap files.
 * ExtractLinksButton_Click seeds a stack, and ExtractLinks keeps starting Processor threads that
 * share five synchronized stacks by ref, while the UI thread polls their counts and pumps messages
 * until the workers finish or Cancel is pressed. GenerateResults then drains the ok, failed and
 * filtered stacks into tables bound to the grids, and generateReport charts the counts. The map
 * commands render the url table through sitemap into FileTextBox, whose text Persistence writes as
 * XML, text or gzip; loading an XML or TXT map replaces the crawled table. DisableControls and
 * EnableControls bracket each run.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Threading;
using System.Diagnostics;
using ICSharpCode.SharpZipLib.GZip;

namespace JalveBex
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.MenuItem GoogleSitemapMenuOpt;
		private System.Windows.Forms.MenuItem TxtMenuOpt;
		private System.Windows.Forms.MenuItem ExitOpt;
		private System.Windows.Forms.MenuItem ViewGoogleSitemapMenuOpt;
		private System.Windows.Forms.MenuItem ViewTxtFileMenuOpt;
		private System.Windows.Forms.MenuItem ToolsOptionsMenu;
		private System.Windows.Forms.MenuItem AboutUsMenuOpt;
		private System.Windows.Forms.MenuItem FileMenuOpt;
		private System.Windows.Forms.MenuItem ViewMenuOpt;
		private System.Windows.Forms.MenuItem ToolsMenuOpt;
		private System.Windows.Forms.MenuItem HelpMenuOpt;
		private System.Windows.Forms.MenuItem VisitWebMenuOpt;
		private System.Windows.Forms.GroupBox SiteGroupBox;
		private System.Windows.Forms.TextBox UrlTextBox;
		private System.Windows.Forms.Button ExtractLinksButton;
		private System.Windows.Forms.Label UrlLabel;
		private System.Windows.Forms.GroupBox DataOptionsGroupBox;
		private System.Windows.Forms.CheckBox GeneralCheckBox;
		private System.Windows.Forms.Label GeneralOptText;
		private System.Windows.Forms.GroupBox GeneralOptionsGroupBox;
		private System.Windows.Forms.DateTimePicker LastChangedDateTimePicker;
		private System.Windows.Forms.ComboBox ChangeFreqComboBox;
		private System.Windows.Forms.ComboBox PriorityComboBox;
		private System.Windows.Forms.Label LastChangedText;
		private System.Windows.Forms.Label PriorityLabel;
		private System.Windows.Forms.Label ChangeFreqLabel;		
		private System.Windows.Forms.TabPage FileGenerationTab;
		private System.Windows.Forms.DataGrid UrlsDataGrid;
		private System.Windows.Forms.Button JalveBexButton;
		private System.Windows.Forms.Button ApplyButton;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox LastChangedCheckBox;
		private System.Windows.Forms.MenuItem NewItemOpt;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.TabControl ViewFileTap;
		private System.Windows.Forms.RichTextBox FileTextBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TabPage ErrorLinks;
		private System.Windows.Forms.DataGrid ErrorDataGrid;
		private System.Windows.Forms.CheckBox checkBoxJustthispage;
		private System.Windows.Forms.TabPage ViewResultTap;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.TabPage tabPageProcessed;
		private System.Windows.Forms.DataGrid dataGridProcessed;
		private System.Windows.Forms.Label NotFinihedOk;
		private System.Windows.Forms.Label NotFinishedErr;
		private System.Windows.Forms.Label NotFinishedMap;
		private System.Windows.Forms.Label labelURLsPRocessed;
		private System.Windows.Forms.Label labelURLsToProcess;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelSimultaneusly;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel panelMapGeneration;
		private System.Windows.Forms.Button buttonGenerateGoogle;
		private System.Windows.Forms.Button buttonGenerateTXT;
		private System.Windows.Forms.GroupBox groupBoxFileOption;
		private System.Windows.Forms.Button buttonSitemap;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.MenuItem LoadMap;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Label StatusLabel;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.ContextMenu contextMenuOkUrl;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.TabPage tabPageReport;
		private System.Windows.Forms.Label labelfinishedreport;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.Button AddURl;
		private System.Windows.Forms.MenuItem menuItem6;
		/// <summary>
		/// Time of the last mouse-down on UrlsDataGrid; TextBoxMouseDownHandler compares a later
		/// press in a cell's text box against it plus the system double-click time.
		/// </summary>
		private System.DateTime gridtimenow;
		private System.Windows.Forms.TabPage tabPageFiltered;
		private System.Windows.Forms.DataGrid dataGridFiltered;
		private System.Windows.Forms.Label labelNotFinishedFiltered;
		private System.Windows.Forms.ProgressBar progressBar1;	
		private SoftwareFX.ChartFX.Lite.Chart chart1;
		/// <summary>
		/// Milliseconds handed to each Processor; 30000 by default, changed only through the
		/// Options dialog.
		/// </summary>
		private int TimeOut;
		private bool redirect;
		/// <summary>
		/// Rebuilt by GenerateResults from failedURLs as a table named "URLS" with one "URL"
		/// column, the names GenerateDataGridStyles maps to.
		/// </summary>
		private System.Data.DataTable dtFailedURLs;
		private System.Data.DataTable dtFilteredURLs;
		/// <summary>
		/// Cap on Processor.threadCount in ExtractLinks; a new worker starts only while the count
		/// is below it.
		/// </summary>
		private int MaxThreads;
		/// <summary>
		/// Milliseconds ExtractLinks sleeps per pass; since a pass starts at most one worker, 100
		/// ms allows roughly ten starts per second.
		/// </summary>
		private int WaitingTime;
		/// <summary>
		/// Comma-separated text from the Options dialog; null until that dialog is accepted, and
		/// split into a list when a crawl starts.
		/// </summary>
		private string filters;
		/// <summary>
		/// Holds only the latest started worker; completion of all workers is tracked through
		/// Processor.threadCount, not through this reference.
		/// </summary>
		private System.Threading.Thread t;
		private Processor processURL;
		/// <summary>
		/// Set by Cancel and by appExit; the ExtractLinks loop stops starting workers once it is
		/// true, but still waits for running ones.
		/// </summary>
		private bool cancelop;
		/// <summary>
		/// The url table of good URLs bound to UrlsDataGrid; it feeds map generation, Apply, the
		/// edit and add dialogs, the entry page and the chart.
		/// </summary>
		private DataSetClass dataseturls;
		/// <summary>
		/// Work stacks handed by ref to each Processor; ExtractLinks pops urlsToProcess and pushes
		/// processedUrls, and GenerateResults later drains okURLs, failedURLs and Filtered into
		/// grid tables, leaving them empty.
		/// </summary>
		private System.Collections.Stack processedUrls;
		private System.Collections.Stack urlsToProcess;
		private System.Collections.Stack failedURLs;
		private System.Collections.Stack Filtered;
		private System.Collections.Stack okURLs;
		private System.Uri uri;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.MenuItem menuItem15;
		private System.Windows.Forms.MenuItem menuItem16;
		private System.Windows.Forms.MenuItem menuItem17;
		private System.Windows.Forms.MenuItem menuItemExport;
		private System.Windows.Forms.MenuItem menuItem12;
		/// <summary>
		/// One row per URL taken from the queue during a crawl; bound to dataGridProcessed and
		/// counted as "Processed URLs" in the chart.
		/// </summary>
		private DataSetClass datapros;

		
		/// <summary>
		/// The splash blocks the UI thread for about a second before the main form appears.
		/// DisableControls shows the "not finished" labels and HideNotFinishedButtons then hides
		/// them, so the call order leaves the idle form without those overlays.
		/// </summary>
		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//			
			InitializeComponent();							
			SplashScreen splash = new SplashScreen();
			splash.Show();
			// Disabled so it takes no input; DoEvents paints it before Sleep blocks the thread.
			splash.Enabled = false;
			Application.DoEvents();
			System.Threading.Thread.Sleep(1000);
			splash.Close();
			splash.Dispose();		
			//Default configuration values
			this.cancelop = false;
			this.chart1.Visible = false;
			this.DisableControls();
			this.HideNotFinishedButtons();
			// Defaults used until the Options dialog changes them.
			this.MaxThreads = 10;
			this.TimeOut = 30000;
			this.WaitingTime = 100;
			this.redirect = true;
			this.helpProvider();						
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The image list and tooltip were created with this container, so disposing it
				// disposes them too.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.FileMenuOpt = new System.Windows.Forms.MenuItem();
			this.NewItemOpt = new System.Windows.Forms.MenuItem();
			this.LoadMap = new System.Windows.Forms.MenuItem();
			this.menuItemExport = new System.Windows.Forms.MenuItem();
			this.menuItem13 = new System.Windows.Forms.MenuItem();
			this.menuItem15 = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.menuItem16 = new System.Windows.Forms.MenuItem();
			this.menuItem17 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.GoogleSitemapMenuOpt = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.TxtMenuOpt = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.ExitOpt = new System.Windows.Forms.MenuItem();
			this.ViewMenuOpt = new System.Windows.Forms.MenuItem();
			this.ViewGoogleSitemapMenuOpt = new System.Windows.Forms.MenuItem();
			this.ViewTxtFileMenuOpt = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.ToolsMenuOpt = new System.Windows.Forms.MenuItem();
			this.ToolsOptionsMenu = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.HelpMenuOpt = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.VisitWebMenuOpt = new System.Windows.Forms.MenuItem();
			this.AboutUsMenuOpt = new System.Windows.Forms.MenuItem();
			this.SiteGroupBox = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.labelSimultaneusly = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.checkBoxJustthispage = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.labelURLsPRocessed = new System.Windows.Forms.Label();
			this.labelURLsToProcess = new System.Windows.Forms.Label();
			this.UrlTextBox = new System.Windows.Forms.TextBox();
			this.ExtractLinksButton = new System.Windows.Forms.Button();
			this.UrlLabel = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.StatusLabel = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.ViewFileTap = new System.Windows.Forms.TabControl();
			this.tabPageProcessed = new System.Windows.Forms.TabPage();
			this.dataGridProcessed = new System.Windows.Forms.DataGrid();
			this.FileGenerationTab = new System.Windows.Forms.TabPage();
			this.panel2 = new System.Windows.Forms.Panel();
			this.NotFinihedOk = new System.Windows.Forms.Label();
			this.UrlsDataGrid = new System.Windows.Forms.DataGrid();
			this.contextMenuOkUrl = new System.Windows.Forms.ContextMenu();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.button2 = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.AddURl = new System.Windows.Forms.Button();
			this.JalveBexButton = new System.Windows.Forms.Button();
			this.DataOptionsGroupBox = new System.Windows.Forms.GroupBox();
			this.GeneralCheckBox = new System.Windows.Forms.CheckBox();
			this.GeneralOptText = new System.Windows.Forms.Label();
			this.GeneralOptionsGroupBox = new System.Windows.Forms.GroupBox();
			this.ApplyButton = new System.Windows.Forms.Button();
			this.LastChangedDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.ChangeFreqComboBox = new System.Windows.Forms.ComboBox();
			this.ChangeFreqLabel = new System.Windows.Forms.Label();
			this.PriorityComboBox = new System.Windows.Forms.ComboBox();
			this.LastChangedText = new System.Windows.Forms.Label();
			this.LastChangedCheckBox = new System.Windows.Forms.CheckBox();
			this.PriorityLabel = new System.Windows.Forms.Label();
			this.ErrorLinks = new System.Windows.Forms.TabPage();
			this.NotFinishedErr = new System.Windows.Forms.Label();
			this.ErrorDataGrid = new System.Windows.Forms.DataGrid();
			this.tabPageFiltered = new System.Windows.Forms.TabPage();
			this.labelNotFinishedFiltered = new System.Windows.Forms.Label();
			this.dataGridFiltered = new System.Windows.Forms.DataGrid();
			this.ViewResultTap = new System.Windows.Forms.TabPage();
			this.panelMapGeneration = new System.Windows.Forms.Panel();
			this.buttonSitemap = new System.Windows.Forms.Button();
			this.buttonGenerateGoogle = new System.Windows.Forms.Button();
			this.groupBoxFileOption = new System.Windows.Forms.GroupBox();
			this.buttonGenerateTXT = new System.Windows.Forms.Button();
			this.NotFinishedMap = new System.Windows.Forms.Label();
			this.FileTextBox = new System.Windows.Forms.RichTextBox();
			this.tabPageReport = new System.Windows.Forms.TabPage();
			this.labelfinishedreport = new System.Windows.Forms.Label();
			this.chart1 = new SoftwareFX.ChartFX.Lite.Chart();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.SiteGroupBox.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.ViewFileTap.SuspendLayout();
			this.tabPageProcessed.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridProcessed)).BeginInit();
			this.FileGenerationTab.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.UrlsDataGrid)).BeginInit();
			this.panel1.SuspendLayout();
			this.DataOptionsGroupBox.SuspendLayout();
			this.GeneralOptionsGroupBox.SuspendLayout();
			this.ErrorLinks.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ErrorDataGrid)).BeginInit();
			this.tabPageFiltered.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridFiltered)).BeginInit();
			this.ViewResultTap.SuspendLayout();
			this.panelMapGeneration.SuspendLayout();
			this.groupBoxFileOption.SuspendLayout();
			this.tabPageReport.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.FileMenuOpt,
																					  this.ViewMenuOpt,
																					  this.menuItem9,
																					  this.ToolsMenuOpt,
																					  this.HelpMenuOpt});
			// 
			// FileMenuOpt
			// 
			this.FileMenuOpt.Index = 0;
			this.FileMenuOpt.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.NewItemOpt,
																						this.LoadMap,
																						this.menuItemExport,
																						this.menuItem2,
																						this.menuItem3,
																						this.ExitOpt});
			this.FileMenuOpt.Text = "&File";
			// 
			// NewItemOpt
			// 
			this.NewItemOpt.Index = 0;
			this.NewItemOpt.Text = "&New";
			this.NewItemOpt.Click += new System.EventHandler(this.NewItemOpt_Click);
			// 
			// LoadMap
			// 
			this.LoadMap.Index = 1;
			this.LoadMap.Text = "&Load Map";
			this.LoadMap.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItemExport
			// 
			this.menuItemExport.Index = 2;
			this.menuItemExport.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						   this.menuItem13,
																						   this.menuItem15,
																						   this.menuItem14,
																						   this.menuItem10,
																						   this.menuItem16,
																						   this.menuItem17});
			this.menuItemExport.Text = "Export";
			// 
			// menuItem13
			// 
			this.menuItem13.Index = 0;
			this.menuItem13.Text = "OK URLs report";
			this.menuItem13.Click += new System.EventHandler(this.menuItem13_Click);
			// 
			// menuItem15
			// 
			this.menuItem15.Index = 1;
			this.menuItem15.Text = "URLs processed report";
			this.menuItem15.Click += new System.EventHandler(this.menuItem15_Click);
			// 
			// menuItem14
			// 
			this.menuItem14.Index = 2;
			this.menuItem14.Text = "URLs with errors report";
			this.menuItem14.Click += new System.EventHandler(this.menuItem14_Click);
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 3;
			this.menuItem10.Text = "URLs filtered report";
			this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click_1);
			// 
			// menuItem16
			// 
			this.menuItem16.Index = 4;
			this.menuItem16.Text = "-";
			// 
			// menuItem17
			// 
			this.menuItem17.Index = 5;
			this.menuItem17.Text = "HTML entry page";
			this.menuItem17.Click += new System.EventHandler(this.menuItem17_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 3;
			this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.GoogleSitemapMenuOpt,
																					  this.menuItem8,
																					  this.TxtMenuOpt});
			this.menuItem2.Text = "&Save Map as";
			// 
			// GoogleSitemapMenuOpt
			// 
			this.GoogleSitemapMenuOpt.Enabled = false;
			this.GoogleSitemapMenuOpt.Index = 0;
			this.GoogleSitemapMenuOpt.Text = "Google Sitemap XML";
			this.GoogleSitemapMenuOpt.Click += new System.EventHandler(this.GoogleSitemapMenuOpt_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Enabled = false;
			this.menuItem8.Index = 1;
			this.menuItem8.Text = "Google Sitemap GZip File";
			this.menuItem8.Click += new System.EventHandler(this.menuItem8_Click);
			// 
			// TxtMenuOpt
			// 
			this.TxtMenuOpt.Enabled = false;
			this.TxtMenuOpt.Index = 2;
			this.TxtMenuOpt.Text = "TXT File";
			this.TxtMenuOpt.Click += new System.EventHandler(this.TxtMenuOpt_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 4;
			this.menuItem3.Text = "-";
			// 
			// ExitOpt
			// 
			this.ExitOpt.Index = 5;
			this.ExitOpt.Text = "E&xit";
			this.ExitOpt.Click += new System.EventHandler(this.ExitOpt_Click);
			// 
			// ViewMenuOpt
			// 
			this.ViewMenuOpt.Index = 1;
			this.ViewMenuOpt.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.ViewGoogleSitemapMenuOpt,
																						this.ViewTxtFileMenuOpt});
			this.ViewMenuOpt.Text = "View Map";
			// 
			// ViewGoogleSitemapMenuOpt
			// 
			this.ViewGoogleSitemapMenuOpt.Enabled = false;
			this.ViewGoogleSitemapMenuOpt.Index = 0;
			this.ViewGoogleSitemapMenuOpt.Text = "Google &Sitemap";
			this.ViewGoogleSitemapMenuOpt.Click += new System.EventHandler(this.ViewGoogleSitemapMenuOpt_Click);
			// 
			// ViewTxtFileMenuOpt
			// 
			this.ViewTxtFileMenuOpt.Enabled = false;
			this.ViewTxtFileMenuOpt.Index = 1;
			this.ViewTxtFileMenuOpt.Text = "&Text File";
			this.ViewTxtFileMenuOpt.Click += new System.EventHandler(this.ViewTxtFileMenuOpt_Click);
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 2;
			this.menuItem9.Text = "&Stats";
			this.menuItem9.Click += new System.EventHandler(this.menuItem9_Click);
			// 
			// ToolsMenuOpt
			// 
			this.ToolsMenuOpt.Index = 3;
			this.ToolsMenuOpt.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.ToolsOptionsMenu,
																						 this.menuItem5});
			this.ToolsMenuOpt.Text = "Tools";
			// 
			// ToolsOptionsMenu
			// 
			this.ToolsOptionsMenu.Index = 0;
			this.ToolsOptionsMenu.Text = "&Options";
			this.ToolsOptionsMenu.Click += new System.EventHandler(this.ToolsOptionsMenu_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 1;
			this.menuItem5.Text = "Submit Map";
			this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
			// 
			// HelpMenuOpt
			// 
			this.HelpMenuOpt.Index = 4;
			this.HelpMenuOpt.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.menuItem12,
																						this.menuItem11,
																						this.menuItem7,
																						this.menuItem4,
																						this.VisitWebMenuOpt,
																						this.AboutUsMenuOpt});
			this.HelpMenuOpt.Text = "&Help";
			// 
			// menuItem12
			// 
			this.menuItem12.Index = 0;
			this.menuItem12.Text = "User Guide";
			this.menuItem12.Click += new System.EventHandler(this.menuItem12_Click);
			// 
			// menuItem11
			// 
			this.menuItem11.Index = 1;
			this.menuItem11.Text = "&Check for Updates";
			this.menuItem11.Click += new System.EventHandler(this.menuItem11_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 2;
			this.menuItem7.Text = "Help us";
			this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 3;
			this.menuItem4.Text = "Report a Bug!";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// VisitWebMenuOpt
			// 
			this.VisitWebMenuOpt.Index = 4;
			this.VisitWebMenuOpt.Text = "&Visit Web Site";
			this.VisitWebMenuOpt.Click += new System.EventHandler(this.VisitWebMenuOpt_Click);
			// 
			// AboutUsMenuOpt
			// 
			this.AboutUsMenuOpt.Index = 5;
			this.AboutUsMenuOpt.Text = "&About Us";
			this.AboutUsMenuOpt.Click += new System.EventHandler(this.AboutUsMenuOpt_Click);
			// 
			// SiteGroupBox
			// 
			this.SiteGroupBox.Controls.Add(this.label5);
			this.SiteGroupBox.Controls.Add(this.labelSimultaneusly);
			this.SiteGroupBox.Controls.Add(this.label1);
			this.SiteGroupBox.Controls.Add(this.buttonCancel);
			this.SiteGroupBox.Controls.Add(this.checkBoxJustthispage);
			this.SiteGroupBox.Controls.Add(this.label4);
			this.SiteGroupBox.Controls.Add(this.label3);
			this.SiteGroupBox.Controls.Add(this.labelURLsPRocessed);
			this.SiteGroupBox.Controls.Add(this.labelURLsToProcess);
			this.SiteGroupBox.Controls.Add(this.UrlTextBox);
			this.SiteGroupBox.Controls.Add(this.ExtractLinksButton);
			this.SiteGroupBox.Controls.Add(this.UrlLabel);
			this.SiteGroupBox.Controls.Add(this.groupBox1);
			this.SiteGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.SiteGroupBox.Location = new System.Drawing.Point(0, 0);
			this.SiteGroupBox.Name = "SiteGroupBox";
			this.SiteGroupBox.Size = new System.Drawing.Size(774, 80);
			this.SiteGroupBox.TabIndex = 0;
			this.SiteGroupBox.TabStop = false;
			this.SiteGroupBox.Text = "Site";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(392, 53);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(88, 16);
			this.label5.TabIndex = 30;
			this.label5.Text = "Simultaneously";
			this.toolTip1.SetToolTip(this.label5, "Number of pages being crawled simultaneously");
			// 
			// labelSimultaneusly
			// 
			this.labelSimultaneusly.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelSimultaneusly.ForeColor = System.Drawing.Color.Black;
			this.labelSimultaneusly.Location = new System.Drawing.Point(368, 53);
			this.labelSimultaneusly.Name = "labelSimultaneusly";
			this.labelSimultaneusly.Size = new System.Drawing.Size(24, 16);
			this.labelSimultaneusly.TabIndex = 29;
			this.labelSimultaneusly.Text = "0";
			this.toolTip1.SetToolTip(this.labelSimultaneusly, "Number of pages being crawled simultaneously");
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(312, 53);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 16);
			this.label1.TabIndex = 28;
			this.label1.Text = "Grabbing:";
			this.toolTip1.SetToolTip(this.label1, "Number of pages being crawled simultaneously");
			// 
			// buttonCancel
			// 
			this.buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Image")));
			this.buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonCancel.Location = new System.Drawing.Point(696, 16);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(72, 26);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "Cancel ";
			this.buttonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.buttonCancel, "Cancel current operation");
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// checkBoxJustthispage
			// 
			this.checkBoxJustthispage.Location = new System.Drawing.Point(488, 16);
			this.checkBoxJustthispage.Name = "checkBoxJustthispage";
			this.checkBoxJustthispage.TabIndex = 2;
			this.checkBoxJustthispage.Text = "This page only";
			this.toolTip1.SetToolTip(this.checkBoxJustthispage, "Check this option if you dont wat to crawl the hole site");
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 53);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(96, 16);
			this.label4.TabIndex = 24;
			this.label4.Text = "URLs To Process:";
			this.toolTip1.SetToolTip(this.label4, "Pages left to finish grabbing the site");
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(168, 53);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(96, 16);
			this.label3.TabIndex = 23;
			this.label3.Text = "URLs Processed:";
			this.toolTip1.SetToolTip(this.label3, "URLs already processed by JalveBex .NET");
			// 
			// labelURLsPRocessed
			// 
			this.labelURLsPRocessed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelURLsPRocessed.ForeColor = System.Drawing.Color.Black;
			this.labelURLsPRocessed.Location = new System.Drawing.Point(264, 53);
			this.labelURLsPRocessed.Name = "labelURLsPRocessed";
			this.labelURLsPRocessed.Size = new System.Drawing.Size(40, 16);
			this.labelURLsPRocessed.TabIndex = 22;
			this.labelURLsPRocessed.Text = "0";
			this.toolTip1.SetToolTip(this.labelURLsPRocessed, "URLs already processed by JalveBex .NET");
			// 
			// labelURLsToProcess
			// 
			this.labelURLsToProcess.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelURLsToProcess.ForeColor = System.Drawing.Color.Black;
			this.labelURLsToProcess.Location = new System.Drawing.Point(112, 53);
			this.labelURLsToProcess.Name = "labelURLsToProcess";
			this.labelURLsToProcess.Size = new System.Drawing.Size(48, 16);
			this.labelURLsToProcess.TabIndex = 21;
			this.labelURLsToProcess.Text = "0";
			this.toolTip1.SetToolTip(this.labelURLsToProcess, "Pages left to finish grabbing the site");
			// 
			// UrlTextBox
			// 
			this.UrlTextBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.UrlTextBox.Location = new System.Drawing.Point(64, 18);
			this.UrlTextBox.Name = "UrlTextBox";
			this.UrlTextBox.Size = new System.Drawing.Size(408, 20);
			this.UrlTextBox.TabIndex = 1;
			this.UrlTextBox.Text = "http://";
			this.toolTip1.SetToolTip(this.UrlTextBox, "Provide a URL to crawl and extract links to generate the Google Site Map");
			this.UrlTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterClick);
			// 
			// ExtractLinksButton
			// 
			this.ExtractLinksButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.ExtractLinksButton.BackColor = System.Drawing.SystemColors.Control;
			this.ExtractLinksButton.Image = ((System.Drawing.Image)(resources.GetObject("ExtractLinksButton.Image")));
			this.ExtractLinksButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ExtractLinksButton.Location = new System.Drawing.Point(592, 16);
			this.ExtractLinksButton.Name = "ExtractLinksButton";
			this.ExtractLinksButton.Size = new System.Drawing.Size(100, 26);
			this.ExtractLinksButton.TabIndex = 3;
			this.ExtractLinksButton.Text = "Extract Links";
			this.ExtractLinksButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.ExtractLinksButton, "Extract links from the specified site");
			this.ExtractLinksButton.Click += new System.EventHandler(this.ExtractLinksButton_Click);
			// 
			// UrlLabel
			// 
			this.UrlLabel.Image = ((System.Drawing.Image)(resources.GetObject("UrlLabel.Image")));
			this.UrlLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.UrlLabel.Location = new System.Drawing.Point(8, 16);
			this.UrlLabel.Name = "UrlLabel";
			this.UrlLabel.Size = new System.Drawing.Size(53, 24);
			this.UrlLabel.TabIndex = 0;
			this.UrlLabel.Text = " URL:";
			this.UrlLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.UrlLabel, "Provide a URL to crawl");
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.StatusLabel);
			this.groupBox1.Controls.Add(this.progressBar1);
			this.groupBox1.Location = new System.Drawing.Point(8, 40);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(760, 32);
			this.groupBox1.TabIndex = 31;
			this.groupBox1.TabStop = false;
			// 
			// StatusLabel
			// 
			this.StatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.StatusLabel.Location = new System.Drawing.Point(472, 12);
			this.StatusLabel.Name = "StatusLabel";
			this.StatusLabel.Size = new System.Drawing.Size(112, 16);
			this.StatusLabel.TabIndex = 34;
			this.StatusLabel.Text = "Status:";
			this.StatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.StatusLabel, "Status of an Operation");
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(592, 11);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(163, 16);
			this.progressBar1.Step = 5;
			this.progressBar1.TabIndex = 33;
			this.toolTip1.SetToolTip(this.progressBar1, "Application Progress bar");
			// 
			// ViewFileTap
			// 
			this.ViewFileTap.Controls.Add(this.tabPageProcessed);
			this.ViewFileTap.Controls.Add(this.FileGenerationTab);
			this.ViewFileTap.Controls.Add(this.ErrorLinks);
			this.ViewFileTap.Controls.Add(this.tabPageFiltered);
			this.ViewFileTap.Controls.Add(this.ViewResultTap);
			this.ViewFileTap.Controls.Add(this.tabPageReport);
			this.ViewFileTap.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ViewFileTap.ImageList = this.imageList1;
			this.ViewFileTap.Location = new System.Drawing.Point(0, 80);
			this.ViewFileTap.Name = "ViewFileTap";
			this.ViewFileTap.SelectedIndex = 0;
			this.ViewFileTap.Size = new System.Drawing.Size(774, 419);
			this.ViewFileTap.TabIndex = 8;
			this.ViewFileTap.Tag = "";
			this.toolTip1.SetToolTip(this.ViewFileTap, "Application Results");
			// 
			// tabPageProcessed
			// 
			this.tabPageProcessed.Controls.Add(this.dataGridProcessed);
			this.tabPageProcessed.ImageIndex = 2;
			this.tabPageProcessed.Location = new System.Drawing.Point(4, 26);
			this.tabPageProcessed.Name = "tabPageProcessed";
			this.tabPageProcessed.Size = new System.Drawing.Size(766, 389);
			this.tabPageProcessed.TabIndex = 4;
			this.tabPageProcessed.Text = "URLs Processed";
			this.toolTip1.SetToolTip(this.tabPageProcessed, "URLs already processed");
			this.tabPageProcessed.ToolTipText = "URLs Processed";
			// 
			// dataGridProcessed
			// 
			this.dataGridProcessed.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
			this.dataGridProcessed.CaptionVisible = false;
			this.dataGridProcessed.DataMember = "";
			this.dataGridProcessed.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridProcessed.Location = new System.Drawing.Point(-8, 8);
			this.dataGridProcessed.Name = "dataGridProcessed";
			this.dataGridProcessed.ReadOnly = true;
			this.dataGridProcessed.Size = new System.Drawing.Size(766, 393);
			this.dataGridProcessed.TabIndex = 9;
			this.toolTip1.SetToolTip(this.dataGridProcessed, "Processed URLs Table");
			// 
			// FileGenerationTab
			// 
			this.FileGenerationTab.Controls.Add(this.panel2);
			this.FileGenerationTab.Controls.Add(this.panel1);
			this.FileGenerationTab.ImageIndex = 0;
			this.FileGenerationTab.Location = new System.Drawing.Point(4, 26);
			this.FileGenerationTab.Name = "FileGenerationTab";
			this.FileGenerationTab.Size = new System.Drawing.Size(766, 389);
			this.FileGenerationTab.TabIndex = 1;
			this.FileGenerationTab.Text = "URLs OK";
			this.toolTip1.SetToolTip(this.FileGenerationTab, "URLs with no errors");
			this.FileGenerationTab.Enter += new System.EventHandler(this.FileEnter);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.NotFinihedOk);
			this.panel2.Controls.Add(this.UrlsDataGrid);
			this.panel2.Controls.Add(this.button2);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(550, 389);
			this.panel2.TabIndex = 4;
			// 
			// NotFinihedOk
			// 
			this.NotFinihedOk.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.NotFinihedOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.NotFinihedOk.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(0)));
			this.NotFinihedOk.Location = new System.Drawing.Point(56, 176);
			this.NotFinihedOk.Name = "NotFinihedOk";
			this.NotFinihedOk.Size = new System.Drawing.Size(432, 32);
			this.NotFinihedOk.TabIndex = 4;
			this.NotFinihedOk.Text = "The robot has not finished grabbing the URLs";
			// 
			// UrlsDataGrid
			// 
			this.UrlsDataGrid.AlternatingBackColor = System.Drawing.Color.LemonChiffon;
			this.UrlsDataGrid.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
			this.UrlsDataGrid.CaptionVisible = false;
			this.UrlsDataGrid.ContextMenu = this.contextMenuOkUrl;
			this.UrlsDataGrid.DataMember = "";
			this.UrlsDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.UrlsDataGrid.Location = new System.Drawing.Point(0, 0);
			this.UrlsDataGrid.Name = "UrlsDataGrid";
			this.UrlsDataGrid.ReadOnly = true;
			this.UrlsDataGrid.Size = new System.Drawing.Size(550, 393);
			this.UrlsDataGrid.TabIndex = 11;
			this.UrlsDataGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																									 this.dataGridTableStyle1});
			this.toolTip1.SetToolTip(this.UrlsDataGrid, "URLs wiht no errors Table");
			this.UrlsDataGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UrlsDataGrid_MouseDown);
			this.UrlsDataGrid.DoubleClick += new System.EventHandler(this.UrlsDataGrid_DoubleClick);
			// 
			// contextMenuOkUrl
			// 
			this.contextMenuOkUrl.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							 this.menuItem6,
																							 this.menuItem1});
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 0;
			this.menuItem6.Text = "Add new URL";
			this.menuItem6.Click += new System.EventHandler(this.AddURl_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 1;
			this.menuItem1.Text = "Edit URL";
			this.menuItem1.Click += new System.EventHandler(this.UrlsDataGrid_DoubleClick);
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.DataGrid = this.UrlsDataGrid;
			this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyle1.MappingName = "";
			this.dataGridTableStyle1.PreferredColumnWidth = 200;
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(112, 416);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(136, 23);
			this.button2.TabIndex = 2;
			this.button2.Text = "Generate and Save File";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.AddURl);
			this.panel1.Controls.Add(this.JalveBexButton);
			this.panel1.Controls.Add(this.DataOptionsGroupBox);
			this.panel1.Controls.Add(this.GeneralOptionsGroupBox);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(550, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(216, 389);
			this.panel1.TabIndex = 3;
			// 
			// AddURl
			// 
			this.AddURl.Image = ((System.Drawing.Image)(resources.GetObject("AddURl.Image")));
			this.AddURl.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.AddURl.Location = new System.Drawing.Point(56, 8);
			this.AddURl.Name = "AddURl";
			this.AddURl.Size = new System.Drawing.Size(112, 23);
			this.AddURl.TabIndex = 19;
			this.AddURl.Text = "        Add new URL";
			this.AddURl.Click += new System.EventHandler(this.AddURl_Click);
			// 
			// JalveBexButton
			// 
			this.JalveBexButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.JalveBexButton.Image = ((System.Drawing.Image)(resources.GetObject("JalveBexButton.Image")));
			this.JalveBexButton.Location = new System.Drawing.Point(32, 360);
			this.JalveBexButton.Name = "JalveBexButton";
			this.JalveBexButton.Size = new System.Drawing.Size(160, 24);
			this.JalveBexButton.TabIndex = 18;
			this.toolTip1.SetToolTip(this.JalveBexButton, "Visit JalveBex.NET");
			this.JalveBexButton.Click += new System.EventHandler(this.JalveBexButton_Click);
			// 
			// DataOptionsGroupBox
			// 
			this.DataOptionsGroupBox.Controls.Add(this.GeneralCheckBox);
			this.DataOptionsGroupBox.Controls.Add(this.GeneralOptText);
			this.DataOptionsGroupBox.Enabled = false;
			this.DataOptionsGroupBox.Location = new System.Drawing.Point(8, 48);
			this.DataOptionsGroupBox.Name = "DataOptionsGroupBox";
			this.DataOptionsGroupBox.Size = new System.Drawing.Size(200, 104);
			this.DataOptionsGroupBox.TabIndex = 0;
			this.DataOptionsGroupBox.TabStop = false;
			this.DataOptionsGroupBox.Text = "Data options for all Links";
			// 
			// GeneralCheckBox
			// 
			this.GeneralCheckBox.Location = new System.Drawing.Point(160, 48);
			this.GeneralCheckBox.Name = "GeneralCheckBox";
			this.GeneralCheckBox.Size = new System.Drawing.Size(16, 24);
			this.GeneralCheckBox.TabIndex = 12;
			this.GeneralCheckBox.CheckedChanged += new System.EventHandler(this.GeneralChecked);
			// 
			// GeneralOptText
			// 
			this.GeneralOptText.Location = new System.Drawing.Point(16, 40);
			this.GeneralOptText.Name = "GeneralOptText";
			this.GeneralOptText.Size = new System.Drawing.Size(128, 40);
			this.GeneralOptText.TabIndex = 13;
			this.GeneralOptText.Text = "By selecting this option all the links will get the same properties.";
			// 
			// GeneralOptionsGroupBox
			// 
			this.GeneralOptionsGroupBox.Controls.Add(this.ApplyButton);
			this.GeneralOptionsGroupBox.Controls.Add(this.LastChangedDateTimePicker);
			this.GeneralOptionsGroupBox.Controls.Add(this.ChangeFreqComboBox);
			this.GeneralOptionsGroupBox.Controls.Add(this.ChangeFreqLabel);
			this.GeneralOptionsGroupBox.Controls.Add(this.PriorityComboBox);
			this.GeneralOptionsGroupBox.Controls.Add(this.LastChangedText);
			this.GeneralOptionsGroupBox.Controls.Add(this.LastChangedCheckBox);
			this.GeneralOptionsGroupBox.Controls.Add(this.PriorityLabel);
			this.GeneralOptionsGroupBox.Location = new System.Drawing.Point(8, 160);
			this.GeneralOptionsGroupBox.Name = "GeneralOptionsGroupBox";
			this.GeneralOptionsGroupBox.Size = new System.Drawing.Size(200, 192);
			this.GeneralOptionsGroupBox.TabIndex = 1;
			this.GeneralOptionsGroupBox.TabStop = false;
			this.GeneralOptionsGroupBox.Text = "General Options";
			this.GeneralOptionsGroupBox.Visible = false;
			// 
			// ApplyButton
			// 
			this.ApplyButton.Location = new System.Drawing.Point(64, 152);
			this.ApplyButton.Name = "ApplyButton";
			this.ApplyButton.TabIndex = 17;
			this.ApplyButton.Text = "Apply";
			this.toolTip1.SetToolTip(this.ApplyButton, "Apply options");
			this.ApplyButton.Click += new System.EventHandler(this.ApplyButton_Click);
			// 
			// LastChangedDateTimePicker
			// 
			this.LastChangedDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.LastChangedDateTimePicker.Location = new System.Drawing.Point(8, 56);
			this.LastChangedDateTimePicker.Name = "LastChangedDateTimePicker";
			this.LastChangedDateTimePicker.Size = new System.Drawing.Size(184, 20);
			this.LastChangedDateTimePicker.TabIndex = 14;
			this.LastChangedDateTimePicker.ValueChanged += new System.EventHandler(this.LastChangedDateTimePicker_ValueChanged);
			// 
			// ChangeFreqComboBox
			// 
			this.ChangeFreqComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ChangeFreqComboBox.Items.AddRange(new object[] {
																	"None",
																	"Always",
																	"Hourly",
																	"Daily",
																	"Weekly",
																	"Monthly",
																	"Yearly",
																	"Never"});
			this.ChangeFreqComboBox.Location = new System.Drawing.Point(112, 120);
			this.ChangeFreqComboBox.Name = "ChangeFreqComboBox";
			this.ChangeFreqComboBox.Size = new System.Drawing.Size(80, 21);
			this.ChangeFreqComboBox.TabIndex = 16;
			// 
			// ChangeFreqLabel
			// 
			this.ChangeFreqLabel.Location = new System.Drawing.Point(8, 120);
			this.ChangeFreqLabel.Name = "ChangeFreqLabel";
			this.ChangeFreqLabel.Size = new System.Drawing.Size(104, 16);
			this.ChangeFreqLabel.TabIndex = 17;
			this.ChangeFreqLabel.Text = "Change Freq:";
			// 
			// PriorityComboBox
			// 
			this.PriorityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PriorityComboBox.Items.AddRange(new object[] {
																  "None",
																  "0.1",
																  "0.2",
																  "0.3",
																  "0.4",
																  "0.5",
																  "0.6",
																  "0.7",
																  "0.8",
																  "0.9",
																  "1.0"});
			this.PriorityComboBox.Location = new System.Drawing.Point(112, 88);
			this.PriorityComboBox.Name = "PriorityComboBox";
			this.PriorityComboBox.Size = new System.Drawing.Size(79, 21);
			this.PriorityComboBox.TabIndex = 15;
			// 
			// LastChangedText
			// 
			this.LastChangedText.Location = new System.Drawing.Point(8, 36);
			this.LastChangedText.Name = "LastChangedText";
			this.LastChangedText.Size = new System.Drawing.Size(104, 16);
			this.LastChangedText.TabIndex = 15;
			this.LastChangedText.Text = "Last modified date:";
			// 
			// LastChangedCheckBox
			// 
			this.LastChangedCheckBox.Location = new System.Drawing.Point(120, 32);
			this.LastChangedCheckBox.Name = "LastChangedCheckBox";
			this.LastChangedCheckBox.Size = new System.Drawing.Size(64, 24);
			this.LastChangedCheckBox.TabIndex = 13;
			this.LastChangedCheckBox.Text = "Include";
			// 
			// PriorityLabel
			// 
			this.PriorityLabel.Location = new System.Drawing.Point(8, 88);
			this.PriorityLabel.Name = "PriorityLabel";
			this.PriorityLabel.Size = new System.Drawing.Size(48, 16);
			this.PriorityLabel.TabIndex = 13;
			this.PriorityLabel.Text = "Priority:";
			// 
			// ErrorLinks
			// 
			this.ErrorLinks.Controls.Add(this.NotFinishedErr);
			this.ErrorLinks.Controls.Add(this.ErrorDataGrid);
			this.ErrorLinks.ImageIndex = 1;
			this.ErrorLinks.Location = new System.Drawing.Point(4, 26);
			this.ErrorLinks.Name = "ErrorLinks";
			this.ErrorLinks.Size = new System.Drawing.Size(766, 389);
			this.ErrorLinks.TabIndex = 3;
			this.ErrorLinks.Text = "URLs with erros";
			this.toolTip1.SetToolTip(this.ErrorLinks, "URLs with errors");
			// 
			// NotFinishedErr
			// 
			this.NotFinishedErr.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.NotFinishedErr.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.NotFinishedErr.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(0)));
			this.NotFinishedErr.Location = new System.Drawing.Point(167, 180);
			this.NotFinishedErr.Name = "NotFinishedErr";
			this.NotFinishedErr.Size = new System.Drawing.Size(432, 32);
			this.NotFinishedErr.TabIndex = 5;
			this.NotFinishedErr.Text = "The robot has not finished grabbing the URLs";
			// 
			// ErrorDataGrid
			// 
			this.ErrorDataGrid.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
			this.ErrorDataGrid.CaptionVisible = false;
			this.ErrorDataGrid.DataMember = "";
			this.ErrorDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.ErrorDataGrid.Location = new System.Drawing.Point(0, 0);
			this.ErrorDataGrid.Name = "ErrorDataGrid";
			this.ErrorDataGrid.ReadOnly = true;
			this.ErrorDataGrid.Size = new System.Drawing.Size(766, 393);
			this.ErrorDataGrid.TabIndex = 20;
			this.toolTip1.SetToolTip(this.ErrorDataGrid, "URLs with errors Table");
			// 
			// tabPageFiltered
			// 
			this.tabPageFiltered.Controls.Add(this.labelNotFinishedFiltered);
			this.tabPageFiltered.Controls.Add(this.dataGridFiltered);
			this.tabPageFiltered.ImageIndex = 5;
			this.tabPageFiltered.Location = new System.Drawing.Point(4, 26);
			this.tabPageFiltered.Name = "tabPageFiltered";
			this.tabPageFiltered.Size = new System.Drawing.Size(766, 389);
			this.tabPageFiltered.TabIndex = 6;
			this.tabPageFiltered.Text = "Filtered URLs";
			// 
			// labelNotFinishedFiltered
			// 
			this.labelNotFinishedFiltered.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.labelNotFinishedFiltered.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelNotFinishedFiltered.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(0)));
			this.labelNotFinishedFiltered.Location = new System.Drawing.Point(167, 178);
			this.labelNotFinishedFiltered.Name = "labelNotFinishedFiltered";
			this.labelNotFinishedFiltered.Size = new System.Drawing.Size(432, 32);
			this.labelNotFinishedFiltered.TabIndex = 6;
			this.labelNotFinishedFiltered.Text = "The robot has not finished grabbing the URLs";
			// 
			// dataGridFiltered
			// 
			this.dataGridFiltered.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
			this.dataGridFiltered.CaptionVisible = false;
			this.dataGridFiltered.DataMember = "";
			this.dataGridFiltered.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridFiltered.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridFiltered.Location = new System.Drawing.Point(0, 0);
			this.dataGridFiltered.Name = "dataGridFiltered";
			this.dataGridFiltered.ReadOnly = true;
			this.dataGridFiltered.Size = new System.Drawing.Size(766, 389);
			this.dataGridFiltered.TabIndex = 0;
			// 
			// ViewResultTap
			// 
			this.ViewResultTap.Controls.Add(this.panelMapGeneration);
			this.ViewResultTap.Controls.Add(this.NotFinishedMap);
			this.ViewResultTap.Controls.Add(this.FileTextBox);
			this.ViewResultTap.ImageIndex = 3;
			this.ViewResultTap.Location = new System.Drawing.Point(4, 26);
			this.ViewResultTap.Name = "ViewResultTap";
			this.ViewResultTap.Size = new System.Drawing.Size(766, 389);
			this.ViewResultTap.TabIndex = 2;
			this.ViewResultTap.Text = "Map File";
			this.toolTip1.SetToolTip(this.ViewResultTap, "Result File (XML, TXT, Other)");
			// 
			// panelMapGeneration
			// 
			this.panelMapGeneration.Controls.Add(this.buttonSitemap);
			this.panelMapGeneration.Controls.Add(this.buttonGenerateGoogle);
			this.panelMapGeneration.Controls.Add(this.groupBoxFileOption);
			this.panelMapGeneration.Location = new System.Drawing.Point(550, 0);
			this.panelMapGeneration.Name = "panelMapGeneration";
			this.panelMapGeneration.Size = new System.Drawing.Size(216, 393);
			this.panelMapGeneration.TabIndex = 6;
			// 
			// buttonSitemap
			// 
			this.buttonSitemap.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonSitemap.Image = ((System.Drawing.Image)(resources.GetObject("buttonSitemap.Image")));
			this.buttonSitemap.Location = new System.Drawing.Point(32, 360);
			this.buttonSitemap.Name = "buttonSitemap";
			this.buttonSitemap.Size = new System.Drawing.Size(160, 24);
			this.buttonSitemap.TabIndex = 26;
			this.toolTip1.SetToolTip(this.buttonSitemap, "Visit JalveBex.NET");
			this.buttonSitemap.Click += new System.EventHandler(this.buttonSitemap_Click);
			// 
			// buttonGenerateGoogle
			// 
			this.buttonGenerateGoogle.Location = new System.Drawing.Point(48, 48);
			this.buttonGenerateGoogle.Name = "buttonGenerateGoogle";
			this.buttonGenerateGoogle.Size = new System.Drawing.Size(128, 23);
			this.buttonGenerateGoogle.TabIndex = 23;
			this.buttonGenerateGoogle.Text = "Generate Google XML Map";
			this.toolTip1.SetToolTip(this.buttonGenerateGoogle, "Generate Google XML Map");
			this.buttonGenerateGoogle.Click += new System.EventHandler(this.buttonGenerateGoogle_Click);
			// 
			// groupBoxFileOption
			// 
			this.groupBoxFileOption.Controls.Add(this.buttonGenerateTXT);
			this.groupBoxFileOption.Location = new System.Drawing.Point(8, 16);
			this.groupBoxFileOption.Name = "groupBoxFileOption";
			this.groupBoxFileOption.Size = new System.Drawing.Size(200, 136);
			this.groupBoxFileOption.TabIndex = 7;
			this.groupBoxFileOption.TabStop = false;
			this.groupBoxFileOption.Text = "File Options";
			// 
			// buttonGenerateTXT
			// 
			this.buttonGenerateTXT.Location = new System.Drawing.Point(40, 80);
			this.buttonGenerateTXT.Name = "buttonGenerateTXT";
			this.buttonGenerateTXT.Size = new System.Drawing.Size(128, 23);
			this.buttonGenerateTXT.TabIndex = 25;
			this.buttonGenerateTXT.Text = "Generate TXT Map";
			this.toolTip1.SetToolTip(this.buttonGenerateTXT, "Generate TXT Map");
			this.buttonGenerateTXT.Click += new System.EventHandler(this.buttonGenerateTXT_Click);
			// 
			// NotFinishedMap
			// 
			this.NotFinishedMap.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.NotFinishedMap.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.NotFinishedMap.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(0)));
			this.NotFinishedMap.Location = new System.Drawing.Point(56, 176);
			this.NotFinishedMap.Name = "NotFinishedMap";
			this.NotFinishedMap.Size = new System.Drawing.Size(432, 32);
			this.NotFinishedMap.TabIndex = 5;
			this.NotFinishedMap.Text = "The robot has not finished grabbing the URLs";
			// 
			// FileTextBox
			// 
			this.FileTextBox.Location = new System.Drawing.Point(0, 0);
			this.FileTextBox.Name = "FileTextBox";
			this.FileTextBox.ReadOnly = true;
			this.FileTextBox.Size = new System.Drawing.Size(552, 393);
			this.FileTextBox.TabIndex = 22;
			this.FileTextBox.Text = "";
			this.toolTip1.SetToolTip(this.FileTextBox, "Map File");
			this.FileTextBox.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.OpenLink);
			// 
			// tabPageReport
			// 
			this.tabPageReport.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tabPageReport.Controls.Add(this.labelfinishedreport);
			this.tabPageReport.Controls.Add(this.chart1);
			this.tabPageReport.ImageIndex = 4;
			this.tabPageReport.Location = new System.Drawing.Point(4, 26);
			this.tabPageReport.Name = "tabPageReport";
			this.tabPageReport.Size = new System.Drawing.Size(766, 389);
			this.tabPageReport.TabIndex = 5;
			this.tabPageReport.Text = "Stats";
			// 
			// labelfinishedreport
			// 
			this.labelfinishedreport.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.labelfinishedreport.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelfinishedreport.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(0)));
			this.labelfinishedreport.Location = new System.Drawing.Point(167, 178);
			this.labelfinishedreport.Name = "labelfinishedreport";
			this.labelfinishedreport.Size = new System.Drawing.Size(432, 32);
			this.labelfinishedreport.TabIndex = 6;
			this.labelfinishedreport.Text = "The robot has not finished grabbing the URLs";
			// 
			// chart1
			// 
			this.chart1.Chart3D = true;
			this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chart1.Location = new System.Drawing.Point(0, 0);
			this.chart1.Name = "chart1";
			this.chart1.NSeries = 0;
			this.chart1.NValues = 0;
			this.chart1.Size = new System.Drawing.Size(766, 389);
			this.chart1.TabIndex = 1;
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(20, 19);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "";
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(774, 499);
			this.Controls.Add(this.ViewFileTap);
			this.Controls.Add(this.SiteGroupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Menu = this.mainMenu1;
			this.MinimumSize = new System.Drawing.Size(780, 500);
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "JalveBex .NET";
			this.toolTip1.SetToolTip(this, "Main window");
			this.Closed += new System.EventHandler(this.AppExitex);
			this.SiteGroupBox.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ViewFileTap.ResumeLayout(false);
			this.tabPageProcessed.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridProcessed)).EndInit();
			this.FileGenerationTab.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.UrlsDataGrid)).EndInit();
			this.panel1.ResumeLayout(false);
			this.DataOptionsGroupBox.ResumeLayout(false);
			this.GeneralOptionsGroupBox.ResumeLayout(false);
			this.ErrorLinks.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ErrorDataGrid)).EndInit();
			this.tabPageFiltered.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridFiltered)).EndInit();
			this.ViewResultTap.ResumeLayout(false);
			this.panelMapGeneration.ResumeLayout(false);
			this.groupBoxFileOption.ResumeLayout(false);
			this.tabPageReport.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{			
			// Runs the message loop on this STA thread until the form's Closed handler exits the
			// application.
			Application.Run(new Form1());
		}
		/// <summary>
		/// Returns the form to the idle state after a crawl or a load: output menus, export items
		/// and generate buttons become usable, Cancel is disabled and the "not finished" overlays
		/// are hidden.
		/// </summary>
		private void EnableControls()
		{
			this.AddURl.Enabled = true;
			this.ExtractLinksButton.Enabled = true;			
			this.buttonCancel.Enabled = false;
			this.UrlsDataGrid.Enabled = true;
			this.ErrorDataGrid.Enabled= true;
			// A full bar marks the end of a run; during the crawl the bar only cycles as an
			// activity sign.
			this.progressBar1.Value = 100;
			this.GeneralOptionsGroupBox.Visible = false;			
			this.DataOptionsGroupBox.Enabled = true;
			// Unchecking raises GeneralChecked only if the box was ticked, which hides the general
			// options group again.
			this.GeneralCheckBox.Checked = false;
			this.GoogleSitemapMenuOpt.Enabled = true;
			this.TxtMenuOpt.Enabled = true;
			this.ViewGoogleSitemapMenuOpt.Enabled = true;
			this.ViewTxtFileMenuOpt.Enabled = true;
			//Process Finished- Dont Show Not Finihing buttons or labels
			this.HideNotFinishedButtons();
			this.buttonGenerateGoogle.Enabled = true;
			this.buttonGenerateTXT.Enabled = true;
			this.NewItemOpt.Enabled = true;
			this.LoadMap.Enabled = true;
			this.menuItem8.Enabled = true;			
			this.menuItem10.Enabled = true;
			this.menuItem13.Enabled = true;
			this.menuItem14.Enabled = true;
			this.menuItem15.Enabled = true;
			this.menuItem17.Enabled = true;
			this.contextMenuOkUrl.MenuItems[0].Enabled = true;
			this.contextMenuOkUrl.MenuItems[1].Enabled = true;
			this.chart1.Visible = true;
		}

		/// <summary>
		/// Puts the form into the running state: counters reset to "0", Cancel enabled, every
		/// output command disabled and the "not finished" overlays shown. LoadMap stays enabled
		/// here; ExtractLinksButton_Click disables it separately for a crawl.
		/// </summary>
		private void DisableControls()
		{
			this.AddURl.Enabled = false;
			this.labelURLsToProcess.Text = "0";
			this.labelURLsPRocessed.Text = "0";
			this.labelSimultaneusly.Text = "0";
			this.progressBar1.Value = 0;
			this.buttonCancel.Enabled = true;
			this.GeneralOptionsGroupBox.Visible = false;			
			this.DataOptionsGroupBox.Enabled = false;
			this.GeneralCheckBox.Checked = false;
			this.GoogleSitemapMenuOpt.Enabled = false;
			this.TxtMenuOpt.Enabled = false;
			this.ViewGoogleSitemapMenuOpt.Enabled = false;
			this.ViewTxtFileMenuOpt.Enabled = false;
			//Process Started: Show Not Finihing buttons or labels
			this.showNotFinishedButtons();
			this.buttonGenerateGoogle.Enabled = false;
			this.buttonGenerateTXT.Enabled = false;
			this.NewItemOpt.Enabled = false;
			this.LoadMap.Enabled = true;
			this.menuItem8.Enabled = false;
			this.chart1.Visible = false;			
			this.menuItem10.Enabled = false;
			this.menuItem13.Enabled = false;
			this.menuItem14.Enabled = false;
			this.menuItem15.Enabled = false;
			this.menuItem17.Enabled = false;
			this.contextMenuOkUrl.MenuItems[0].Enabled = false;
			this.contextMenuOkUrl.MenuItems[1].Enabled = false;
			//Initializing combo boxes
			this.ChangeFreqComboBox.SelectedIndex = 0;
			this.PriorityComboBox.SelectedIndex = 0;
		}

		/// <summary>
		/// Runs each time the URLs OK tab is entered; setting the picker to today raises
		/// ValueChanged when the date differs, which ticks LastChangedCheckBox.
		/// </summary>
		private void FileEnter(object sender, System.EventArgs e)
		{
			this.LastChangedDateTimePicker.Text = DateTime.Today.ToShortDateString();
		}
				
		/// <summary>
		/// The general options group is visible only while this box is ticked.
		/// </summary>
		private void GeneralChecked(object sender, System.EventArgs e)
		{
			if (GeneralCheckBox.Checked)
				GeneralOptionsGroupBox.Visible = true;
			else
				GeneralOptionsGroupBox.Visible = false;
		}
					
		/// <summary>
		/// Dispatches on the option string: "1", "2" and "3" regenerate the map into FileTextBox
		/// and then write that text as XML, text or gzip; the Export options write a grid's table
		/// as a report; "EntryPage" writes HTML. An unknown string only moves the progress bar, and
		/// the bar reaches 100 even when the dialog is cancelled.
		/// </summary>
		private void SaveFile(string option)
		{
			StatusLabel.Text="Generating File...";
			saveFileDialog1.Title = "JalveBex Save File";
			saveFileDialog1.RestoreDirectory = true;
			this.progressBar1.Value = 50;

			if(option == "1")
			{
				// The map is regenerated first because the save methods write FileTextBox as it
				// stands; with an empty table GenerateGoogleMap shows a message and leaves the old
				// text, yet the save dialog still opens.
				GenerateGoogleMap();
				saveFileDialog1.Filter = "Google Sitemap (*.xml)|*.xml";
				saveFileTxt();
			}
			else if (option == "2")
			{
				GenerateTxtMap();
				saveFileDialog1.Filter = "Text file (*.txt)|*.txt";
				saveFileTxt();
			}
			else if (option == "3")
			{
				GenerateGoogleMap();
				saveFileDialog1.Filter = "Google Sitemap (*.gz)|*.gz";
				SaveFileGzip();
			}
			else if (option == "ExportErrors")
			{
				saveFileDialog1.Filter = "Excel report (*.xls)|*.xls";				
				SaveFileExcel(2);
			}
			else if (option == "ExportFiltered")
			{
				saveFileDialog1.Filter = "Excel report (*.xls)|*.xls";				
			    SaveFileExcel(1);				
			}
			else if (option == "ExportProcessed")
			{
				saveFileDialog1.Filter = "Excel report (*.xls)|*.xls";				
				SaveFileExcel(3);
			}		
			else if (option == "ExportOk")
			{
				saveFileDialog1.Filter = "Excel report (*.xls)|*.xls";				
				SaveFileExcel(4);
			}
			else if (option == "EntryPage")
			{
				saveFileDialog1.Filter = "HTML (*.html)|*.html";				
				saveFileHTML();
			}

			this.progressBar1.Value = 100;			
		}

		/// <summary>
		/// Writes FileTextBox through the stream from the dialog; used for both XML and text, with
		/// the filter set by the caller. A cancelled dialog or a null stream only resets the status
		/// label.
		/// </summary>
		private void saveFileTxt()
		{			
			if(saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
			    //saving map file
				System.IO.Stream outStream = saveFileDialog1.OpenFile();
				if(outStream != null)
				{
					// Only IOException is caught; any other exception from the write reaches the
					// caller.
					try
					{					
						Persistence.SaveMap(outStream,this.FileTextBox);
						MessageBox.Show("Site Map Saved","Site Map Saved");
						StatusLabel.Text="File saved";
					}				
					catch(IOException)
					{
						MessageBox.Show("Site Map Error","There was an error saving the file please try again");
						StatusLabel.Text="Status:";
					}
				}
				else{StatusLabel.Text="Status:";}

			}
			else{StatusLabel.Text="Status:";}
		}

		/// <summary>
		/// Builds the entry page from the table bound to UrlsDataGrid; the cast expects that
		/// DataSource to be a DataTable.
		/// </summary>
		private void saveFileHTML()
		{			
			if(saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				//saving entry page
				System.IO.Stream outStream = saveFileDialog1.OpenFile();
				if(outStream != null)
				{
					try
					{					
						Persistence.EntryPage(outStream,(DataTable)this.UrlsDataGrid.DataSource,"");
						MessageBox.Show("Entry Page Saved","Entry Page Saved");
						StatusLabel.Text="File saved";
					}				
					catch(IOException)
					{
						MessageBox.Show("Site Map Error","There was an error saving the file please try again");
						StatusLabel.Text="Status:";
					}
				}
				else{StatusLabel.Text="Status:";}

			}
			else{StatusLabel.Text="Status:";}
		}


		/// <summary>
		/// Unlike the other savers, this takes the chosen file name and creates the file itself,
		/// wrapping it in a GZip stream before Persistence.SaveGzip writes FileTextBox.
		/// </summary>
		private void SaveFileGzip()
		{
			if(saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				string fichero;
				if((fichero = saveFileDialog1.FileName) != null)				
				{
					try
					{
						//saving gzip file
						Stream s1 = new GZipOutputStream(File.Create(fichero));
						Persistence.SaveGzip(s1,this.FileTextBox);
						MessageBox.Show("Site Map Saved","Site Map Saved");
						StatusLabel.Text="File saved";

					}				
					catch(IOException)
					{
						MessageBox.Show("Site Map Error","There was an error saving the file please try again");
						StatusLabel.Text="Status:";
					}
				}
				else{StatusLabel.Text="Status:";}

			}
			else{StatusLabel.Text="Status:";}



		}

		#region MENU OPTIONS
		#region FILEMENU
					
		private void GoogleSitemapMenuOpt_Click(object sender, System.EventArgs e)
		{
			// "1" selects the XML branch of SaveFile.
			SaveFile("1");	 
			
		}

		private void TxtMenuOpt_Click(object sender, System.EventArgs e)
		{
			// "2" selects the text branch of SaveFile.
			SaveFile("2");	
		}
		
		private void ExitOpt_Click(object sender, System.EventArgs e)
		{
			// Exit asks for confirmation; only OK reaches appExit.
			DialogResult dr = MessageBox.Show(this,
				"Are you sure you want to quit JalveBex.NET ?",
				"Quit JalveBex.NET",
				MessageBoxButtons.OKCancel,
				MessageBoxIcon.Exclamation,
				MessageBoxDefaultButton.Button1);	
		
			if (dr==DialogResult.OK) 	
			{					
				appExit();				
			}					
		}

		/// <summary>
		/// Reached from the Exit menu and from the Closed event through AppExitex. Setting cancelop
		/// makes a running ExtractLinks loop stop starting workers; then a web page opens in the
		/// default browser and the message loop ends.
		/// </summary>
		private void appExit()
		{
			this.Dispose();
			this.cancelop = true;
			VisitWebSite("http://www.vendor.example/exit.aspx");
			Application.ExitThread();
			Application.Exit();
		}

		#endregion

		#region ToolsMenu
		
		private void ViewTxtFileMenuOpt_Click(object sender, System.EventArgs e)
		{
			GenerateSiteMap(2);
		}

		private void ViewGoogleSitemapMenuOpt_Click(object sender, System.EventArgs e)
		{
			GenerateSiteMap(1);
		}

		/// <summary>
		/// Option 2 renders the text map, anything else the XML map. DoEvents lets the status label
		/// repaint before generation blocks the thread; the map tab is selected even when the table
		/// was empty.
		/// </summary>
		public void GenerateSiteMap(int option)
		{
			this.StatusLabel.Text = "Generating Map";
			Application.DoEvents();
			this.progressBar1.Value = 50;
			if(option == 2)
			GenerateTxtMap();
			else
			GenerateGoogleMap();
			Application.DoEvents();
			this.progressBar1.Value = 100;
			this.StatusLabel.Text = "Map Generated";
			this.ViewFileTap.SelectedTab = this.ViewResultTap;
		}
		/// <summary>
		/// The dialog starts from the current thread cap, timeout and redirect flag; on OK all five
		/// settings are read back. WaitingTime goes through Convert.ToInt32, so non-numeric combo
		/// text throws FormatException, and a cap over 32767 overflows Convert.ToInt16.
		/// </summary>
		private void ToolsOptionsMenu_Click(object sender, System.EventArgs e)
		{
			options opt = new options(this.MaxThreads,this.TimeOut,this.redirect);			
			if (opt.ShowDialog()==DialogResult.OK)
			{
				this.MaxThreads = Convert.ToInt16(opt.numericUpDownOptions.Value);
				this.TimeOut = Convert.ToInt32(opt.numericUpTimeOut.Value);
				this.WaitingTime = Convert.ToInt32(opt.comboBoxWaitBetween.Text);
				this.filters = opt.textBoxFilters.Text;
				this.redirect = opt.checkBoxAllowRedirect.Checked;				
			}			

		}
				

		#endregion

		#region HELP MENU

		private void AboutUsMenuOpt_Click(object sender, System.EventArgs e)
		{
			// Each click opens a new, non-modal splash window.
			SplashScreen splash = new SplashScreen();
			splash.Show();
		}
		#endregion
		#endregion MENU OPTIONS

		/// <summary>
		/// MappingName "url" must equal the bound table's name, or the grid ignores this style.
		/// Only the loc column is editable, and null cells show "none". Each column's text box gets
		/// the mouse and double-click handlers because a click on a cell in edit mode goes to that
		/// TextBox, not to the grid.
		/// </summary>
		private void GenerateDataGridStylesOkURLs()
		{

			UrlsDataGrid.TableStyles.Clear();			
			DataGridTableStyle TableStyles = new DataGridTableStyle();			
			
			//Coloumn style-URLS
			
			TableStyles.MappingName = "url";			
			DataGridTextBoxColumn StyleLOC = new DataGridTextBoxColumn();
			StyleLOC.MappingName = "loc";
			StyleLOC.HeaderText = "URLs";
			StyleLOC.Width = 330;			
			StyleLOC.NullText="none";
			StyleLOC.ReadOnly = false;
			StyleLOC.TextBox.MouseDown += new MouseEventHandler(this.TextBoxMouseDownHandler);
			StyleLOC.TextBox.DoubleClick += new System.EventHandler(this.TextBoxDoubleClickHandler);			
			TableStyles.GridColumnStyles.Add(StyleLOC);
			
            //fecha de modificacion
            StyleLOC = new DataGridTextBoxColumn();
			StyleLOC.MappingName = "lastmod";
			StyleLOC.HeaderText = "Last Mod.";
			StyleLOC.Width = 63;						
			StyleLOC.NullText="none";
			StyleLOC.ReadOnly = true;
			StyleLOC.TextBox.MouseDown += new MouseEventHandler(this.TextBoxMouseDownHandler);
			StyleLOC.TextBox.DoubleClick += new System.EventHandler(this.TextBoxDoubleClickHandler);
			TableStyles.GridColumnStyles.Add(StyleLOC);
			
			//priority
			StyleLOC = new DataGridTextBoxColumn();
			StyleLOC.MappingName = "priority";
			StyleLOC.HeaderText = "Priority";
			StyleLOC.Width = 50;			
			StyleLOC.NullText="none";
			StyleLOC.ReadOnly = true;
			StyleLOC.TextBox.MouseDown += new MouseEventHandler(this.TextBoxMouseDownHandler);
			StyleLOC.TextBox.DoubleClick += new System.EventHandler(this.TextBoxDoubleClickHandler);
			TableStyles.GridColumnStyles.Add(StyleLOC);
			
			//changefreq
			StyleLOC = new DataGridTextBoxColumn();
			StyleLOC.MappingName = "changefreq";
			StyleLOC.HeaderText = "Change Freq.";
			StyleLOC.Width = 50;			
			StyleLOC.NullText="none";
			StyleLOC.ReadOnly = true;
			StyleLOC.TextBox.MouseDown += new MouseEventHandler(this.TextBoxMouseDownHandler);
			StyleLOC.TextBox.DoubleClick += new System.EventHandler(this.TextBoxDoubleClickHandler);
			TableStyles.GridColumnStyles.Add(StyleLOC);
			
			//EnableSorting
			TableStyles.AllowSorting = true;
			

			//Set up the Alternating Backcolor
			TableStyles.AlternatingBackColor = Color.FromArgb(223,238,255);

			//Add the Datagrid style to the Datagrid
			UrlsDataGrid.TableStyles.Add(TableStyles);	
		}

		/// <summary>
		/// Same columns and handlers as the crawl style, with a different alternating colour; used
		/// after a map file is loaded.
		/// </summary>
		private void GenerateDataGridStylesOkLoad()
		{

			UrlsDataGrid.TableStyles.Clear();			
			DataGridTableStyle TableStyles = new DataGridTableStyle();			
			
			//Coloumn style-URLS
			
			TableStyles.MappingName = "url";			
			DataGridTextBoxColumn StyleLOC = new DataGridTextBoxColumn();
			StyleLOC.MappingName = "loc";
			StyleLOC.HeaderText = "URLs";
			StyleLOC.Width = 330;			
			StyleLOC.ReadOnly = false;
			StyleLOC.NullText="none";
			StyleLOC.TextBox.MouseDown += new MouseEventHandler(this.TextBoxMouseDownHandler);
			StyleLOC.TextBox.DoubleClick += new System.EventHandler(this.TextBoxDoubleClickHandler);
			TableStyles.GridColumnStyles.Add(StyleLOC);
			
			//fecha de modificacion
			StyleLOC = new DataGridTextBoxColumn();
			StyleLOC.MappingName = "lastmod";
			StyleLOC.HeaderText = "Last Mod.";
			StyleLOC.Width = 63;			
			StyleLOC.ReadOnly = true;
			StyleLOC.NullText="none";
			StyleLOC.TextBox.MouseDown += new MouseEventHandler(this.TextBoxMouseDownHandler);
			StyleLOC.TextBox.DoubleClick += new System.EventHandler(this.TextBoxDoubleClickHandler);
			TableStyles.GridColumnStyles.Add(StyleLOC);
			
			//priority
			StyleLOC = new DataGridTextBoxColumn();
			StyleLOC.MappingName = "priority";
			StyleLOC.HeaderText = "Priority";
			StyleLOC.Width = 50;			
			StyleLOC.NullText="none";
			StyleLOC.ReadOnly = true;
			StyleLOC.TextBox.MouseDown += new MouseEventHandler(this.TextBoxMouseDownHandler);
			StyleLOC.TextBox.DoubleClick += new System.EventHandler(this.TextBoxDoubleClickHandler);
			TableStyles.GridColumnStyles.Add(StyleLOC);
			
			//changefreq
			StyleLOC = new DataGridTextBoxColumn();
			StyleLOC.MappingName = "changefreq";
			StyleLOC.HeaderText = "Change Freq.";
			StyleLOC.Width = 50;			
			StyleLOC.ReadOnly = true;
			StyleLOC.NullText="none";			
			StyleLOC.TextBox.MouseDown += new MouseEventHandler(this.TextBoxMouseDownHandler);
			StyleLOC.TextBox.DoubleClick += new System.EventHandler(this.TextBoxDoubleClickHandler);
			TableStyles.GridColumnStyles.Add(StyleLOC);
			
			//EnableSorting
			TableStyles.AllowSorting = true;
			

			//Set up the Alternating Backcolor
			TableStyles.AlternatingBackColor = Color.FromArgb(254,235,205);

			//Add the Datagrid style to the Datagrid
			UrlsDataGrid.TableStyles.Add(TableStyles);	
		}

		

		/// <summary>
		/// Runs the whole crawl on the UI thread and returns only when it ends; the form stays
		/// responsive only through DoEvents inside ExtractLinks, which is also how Cancel gets
		/// through. Order: reset state, seed the stack, crawl, GenerateResults, EnableControls,
		/// then generateReport.
		/// </summary>
		private void ExtractLinksButton_Click(object sender, System.EventArgs e)
		{
			this.StatusLabel.Text = "Processing...";			
			this.DisableControls();
			this.ExtractLinksButton.Enabled = false;
			this.LoadMap.Enabled = false;
			// The seed URL counts as one to process.
			this.labelURLsToProcess.Text = "1";
			this.FileTextBox.Text = "";
			Application.DoEvents();
			// Fresh stacks and tables for every run. The workers receive these stacks by ref, so
			// none of them may be replaced while a crawl is running; they are synchronized because
			// the workers push to them while this thread reads them.
			processedUrls = Stack.Synchronized(new Stack());
			urlsToProcess = Stack.Synchronized(new Stack());
			failedURLs = Stack.Synchronized(new Stack());
			okURLs = Stack.Synchronized(new Stack());		
			Filtered = Stack.Synchronized(new Stack());
			datapros = new DataSetClass();
			dtFailedURLs = new DataTable();
			dataseturls = new DataSetClass();				
			this.dataGridProcessed.DataSource = null;
			this.UrlsDataGrid.DataSource=null;
			this.ErrorDataGrid.DataSource = null;
			this.dataGridFiltered.DataSource = null;
			this.cancelop = false;
			this.GenerateDataGridStylesOkURLs();
			this.GenerateDataGridStylesProcessed();
			// Bound before the crawl so rows that ExtractLinks adds show up while it runs.
			this.dataGridProcessed.DataSource = this.datapros.DataSetUrls.Tables["url"];		
			try
			{			
				// Text that is not an absolute URI, such as a bare word, throws UriFormatException
				// and lands in the catch below.
				uri = new System.Uri(this.UrlTextBox.Text);				
				urlsToProcess.Push(uri.AbsoluteUri);
				this.ViewFileTap.SelectedTab = this.tabPageProcessed;
				ArrayList filtersList;
				// Empty filter text splits into one empty string and gives an empty list; "a,b"
				// gives the list ["a","b"].
				if(filters != null)
				{
				string[] filtersArr=this.filters.Split(',');
					if(filtersArr[0] != "")
						filtersList=new ArrayList(filtersArr);
					else
						filtersList=new ArrayList();
				}
				else
					filtersList=new ArrayList();

				// "This page only" processes just the seed, and GenerateResults(true) then fills
				// the ok table from urlsToProcess instead of okURLs.
				if(!this.checkBoxJustthispage.Checked)
				{ 
				ExtractLinks(filtersList);
				GenerateResults(false);	
				}
				else
				{
				ExtractThis(filtersList);
				GenerateResults(true);	
				}
				 
				EnableControls();
				this.generateReport();
				this.ViewFileTap.SelectedTab = this.FileGenerationTab;
				this.StatusLabel.Text = "Processing Finished";
				this.labelURLsToProcess.Text = "0";
				

			}				
			catch(System.UriFormatException)
			{
				// EnableControls followed by ResetControls leaves the output commands disabled
				// again after a bad address.
				EnableControls();
				ResetControls();
				HideNotFinishedButtons();
				dataGridProcessed.DataSource = null;
				MessageBox.Show("Please provide a valid URL");
			}
		}
		
		/// <summary>
		/// Writes the picker date, priority and change frequency into every row of the url table.
		/// The date is parsed from the picker text and formatted as "s" (yyyy-MM-ddTHH:mm:ss); the
		/// first ten characters keep yyyy-MM-dd. Combo entries are lowercased, so "Weekly" becomes
		/// "weekly" and "None" becomes "none"; with Include unticked the date written is "none".
		/// </summary>
		private void ApplyButton_Click(object sender, System.EventArgs e)
		{
			//Generating default date
			
			if(this.dataseturls.DataSetUrls.Tables["url"].Rows.Count != 0)
				{
				string datem;
				DateTime fecha;
				fecha = DateTime.Parse(this.LastChangedDateTimePicker.Text);
				datem = fecha.ToString("s");
				datem = datem.Substring (0,10);
				// actualiza todos los registros
				this.Cursor = Cursors.WaitCursor;
				
				if(LastChangedCheckBox.Checked)
					this.dataseturls.updateAllRows(datem,this.PriorityComboBox.SelectedItem.ToString().ToLower(),this.ChangeFreqComboBox.SelectedItem.ToString().ToLower());
				else
					this.dataseturls.updateAllRows("none",this.PriorityComboBox.SelectedItem.ToString().ToLower(),this.ChangeFreqComboBox.SelectedItem.ToString().ToLower());

				this.Cursor = Cursors.Arrow;
				}
			else
				MessageBox.Show("There is no data to Generate the Map");
		}
		
		/// <summary>
		/// Yes only resets the controls; the crawl stacks and tables stay as they are.
		/// </summary>
		private void NewItemOpt_Click(object sender, System.EventArgs e)
		{
			DialogResult dr = MessageBox.Show(this,
				"Are you sure you want to start again?",
				"New Google Sitemap",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Exclamation,
				MessageBoxDefaultButton.Button1);	
		
			if (dr==DialogResult.Yes)
				this.ResetControls();						
		}

		private void UrlsDataGrid_DoubleClick(object sender, System.EventArgs e)
		{	
			//search for a dobleclick in fullrow clic		
			doubleClick();
		}

		/// <summary>
		/// Opens the edit dialog on the grid's current row, returning early when nothing is bound
		/// or the table is empty. AcceptChanges after the dialog commits the edits so no row keeps
		/// a pending state.
		/// </summary>
		private void doubleClick()
		{
			//Retrieve Current Selected Row Information
			if(this.UrlsDataGrid.DataSource == null) return;
			// The binding manager gives the current position through the grid's view, so Current
			// is a DataRowView of the row shown, even after sorting.
			BindingManagerBase bm=this.UrlsDataGrid.BindingContext[this.UrlsDataGrid.DataSource,this.UrlsDataGrid.DataMember];
			if(bm.Count == 0) return;
			DataRow fila=((DataRowView) bm.Current).Row;		
			// Leaves the cell being edited without writing its text back over the dialog's changes.
			this.UrlsDataGrid.EndEdit(this.UrlsDataGrid.TableStyles[0].GridColumnStyles[this.UrlsDataGrid.CurrentCell.ColumnNumber],bm.Position,true);
			editUrl frm=new editUrl(this.dataseturls,fila);					
			frm.ShowDialog(this);
			this.dataseturls.DataSetUrls.AcceptChanges();
		}

		/// <summary>
		/// Clears the inputs and map text, unbinds the OK, error and processed grids and disables
		/// the output commands.
		/// </summary>
		private void ResetControls()
		{
			this.UrlTextBox.Text = "http://";
			this.UrlsDataGrid.DataSource=null;
			this.GeneralOptionsGroupBox.Visible = false;
			this.GeneralCheckBox.Checked = false;
			this.LastChangedDateTimePicker.Text = DateTime.Today.ToShortDateString();
			this.PriorityComboBox.SelectedIndex = 0;
			this.ChangeFreqComboBox.SelectedIndex = 0;
			this.FileTextBox.Text = "";
			this.GoogleSitemapMenuOpt.Enabled = false;
			this.TxtMenuOpt.Enabled = false;
			this.DataOptionsGroupBox.Enabled = false;
			this.ViewGoogleSitemapMenuOpt.Enabled = false;
			this.ViewTxtFileMenuOpt.Enabled = false;
			this.LastChangedCheckBox.Checked = false;
			this.menuItem8.Enabled = false;
			this.buttonGenerateTXT.Enabled = false;
			this.buttonGenerateGoogle.Enabled = false;
			this.chart1.Visible = false;			
			this.menuItem10.Enabled = false;
			this.menuItem13.Enabled = false;
			this.menuItem14.Enabled = false;
			this.menuItem15.Enabled = false;
			this.menuItem17.Enabled = false;
			this.ErrorDataGrid.DataSource = null;
			this.dataGridProcessed.DataSource = null;
			this.StatusLabel.Text = "Status:";

		}
		//cell double clic
		private void TextBoxDoubleClickHandler(object sender, System.EventArgs e)
		{
			doubleClick();
		}

		/// <summary>
		/// A press in a cell's text box within the system double-click time of the last grid
		/// mouse-down counts as a double click; with a 500 ms setting, a press 300 ms later opens
		/// the editor and one 700 ms later does not.
		/// </summary>
		private void TextBoxMouseDownHandler(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//check for doubleclick
			if(DateTime.Now< gridtimenow.AddMilliseconds(SystemInformation.DoubleClickTime)){
				doubleClick();
			}

		}
			
		/// <summary>
		/// Loops while workers run or URLs wait, unless cancelled. Each pass starts at most one
		/// Processor, and only when a URL waits and fewer than MaxThreads are running; then it
		/// refreshes the counters, advances the bar and pumps messages.
		/// </summary>
		private void ExtractLinks(ArrayList filtersList)
		{			
			while((Processor.threadCount >0 && !cancelop) || (urlsToProcess.Count >0 && !cancelop))
			{
			
				if(urlsToProcess.Count >0 && Processor.threadCount < MaxThreads)
				{
					string newext = (string)urlsToProcess.Pop();			
					// Keeps datapros and processedUrls free of duplicate entries for the same
					// address.
					if(!processedUrls.Contains(newext))
					{
						datapros.addUrlRow(newext,"none","none","none");
						processedUrls.Push(newext);
					}
					processURL=new Processor(newext,this.TimeOut,this.redirect,ref processedUrls,ref urlsToProcess,ref failedURLs,ref okURLs,ref Filtered,filtersList);						
					t = new Thread(new ThreadStart(processURL.ProcessLink));					
					// Counted before Start so the loop sees the new worker at once; both waiting
					// loops rely on this count falling back to zero as workers finish.
					Interlocked.Increment(ref Processor.threadCount);				
					t.Start();
				}
			
				this.labelURLsPRocessed.Text = this.processedUrls.Count.ToString();
				// Shows the queue size plus one, e.g. three waiting URLs display as 4.
				this.labelURLsToProcess.Text = (this.urlsToProcess.Count+1).ToString();
				this.labelSimultaneusly.Text = Processor.threadCount.ToString();				
				// The bar cycles 0 to 100, one step per pass, as an activity sign rather than a
				// percentage.
				if(progressBar1.Value < 100)
					progressBar1.Value += 1;
				else
					progressBar1.Value = 0;
				// DoEvents keeps the form painting and lets the Cancel click run, which is the
				// only way cancelop changes during the loop.
				Application.DoEvents();		
				System.Threading.Thread.Sleep(this.WaitingTime);
			
			}
			// After a cancel or an empty queue, waits for the running workers so the stacks stop
			// changing before GenerateResults reads them.
			while(Processor.threadCount > 0)
			{
			this.Cursor = Cursors.WaitCursor;
			this.StatusLabel.Text = "Closing Connections";
			if(progressBar1.Value < 100)
				progressBar1.Value += 1;
			else
				progressBar1.Value = 0;
			Application.DoEvents();
			this.labelSimultaneusly.Text = Processor.threadCount.ToString();
			System.Threading.Thread.Sleep(100);
			this.StatusLabel.Text = "";
			Application.DoEvents();
			}
		}

		/// <summary>
		/// Processes only the seed with a single worker and sleeps until the thread count returns
		/// to zero, with no DoEvents, so the form neither repaints nor reacts to Cancel meanwhile.
		/// Whatever the worker pushed to urlsToProcess stays there for GenerateResults(true).
		/// </summary>
		private void ExtractThis(ArrayList filtersList)
		{
			string newext = (string)urlsToProcess.Pop();
			processURL=new Processor(newext,this.TimeOut,this.redirect,ref processedUrls,ref urlsToProcess,ref failedURLs,ref okURLs,ref Filtered,filtersList);						
			t = new Thread(new ThreadStart(processURL.ProcessLink));					
			Processor.threadCount++;				
			t.Start();			
			datapros.addUrlRow(newext,"none","none","none");
			while(Processor.threadCount > 0)
				System.Threading.Thread.Sleep(100);
				
			this.labelURLsPRocessed.Text = "1";
			// Shows the plain queue size here, unlike the plus-one count in ExtractLinks.
			this.labelURLsToProcess.Text = this.urlsToProcess.Count.ToString();
			this.labelSimultaneusly.Text = "0";
			this.progressBar1.Value = 80;

		}

		private void Form1_Closed(object sender, System.EventArgs e)
		{
			this.Dispose(); //dispone del objeto
			this.cancelop = true;
		    Application.ExitThread();  //cierra el thread
			Application.Exit();
		}
		
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Only sets the flag; ExtractLinks notices it on its next pass.
			this.cancelop = true;
		}

		private void HideNotFinishedButtons()
		{
            // These labels overlay the result tabs while a crawl runs.
            this.NotFinihedOk.Visible = false;
			this.NotFinishedErr.Visible = false;
			this.NotFinishedMap.Visible = false;
			this.labelfinishedreport.Visible = false;
			this.labelNotFinishedFiltered.Visible = false;
		}

		private void showNotFinishedButtons()
		{
			this.labelfinishedreport.Text = "The robot has not finished grabbing the URLs";
			this.NotFinihedOk.Visible = true;
			this.NotFinishedErr.Visible = true;
			this.NotFinishedMap.Visible = true;
			this.labelfinishedreport.Visible = true;
			this.labelNotFinishedFiltered.Visible = true;
		}

		/// <summary>
		/// Turns the drained stacks into bound tables and resets the shared thread count. Stacks
		/// pop last-in first, so URLs pushed a, b, c appear as rows c, b, a. Draining empties the
		/// stacks, so a second call before another crawl finds nothing.
		/// </summary>
		private void GenerateResults(bool justone)
		{
			this.StatusLabel.Text = "Generating results";
			this.Cursor = Cursors.WaitCursor;
			this.Enabled = false;
			this.Enabled = true;
			this.Cursor = Cursors.Arrow;	
			this.labelSimultaneusly.Text = "0";
			Processor.threadCount = 0;					
			//Raw: Put all together			
			this.GenerateDataGridStylesOkURLs();
			// A new DataSetClass replaces the previous ok table, so edits made to the old one are
			// dropped.
			this.dataseturls = new DataSetClass();
			if(justone)
			{
				while(urlsToProcess.Count >0)
				{
					dataseturls.addUrlRow(urlsToProcess.Pop().ToString(),"none","none","none");
				}
			}else{
			while(okURLs.Count > 0)
			{
				dataseturls.addUrlRow(okURLs.Pop().ToString(),"none","none","none");			
			}
			}
			this.UrlsDataGrid.DataSource= dataseturls.DataSetUrls.Tables["url"];
			this.UrlsDataGrid.Enabled = true;
			//Show failed Links
			dtFailedURLs = new DataTable("URLS");
			// Named "URLS" with a "URL" column so the style from GenerateDataGridStyles applies.
			dtFailedURLs.Columns.Add(new DataColumn("URL"));
			while(failedURLs.Count > 0)
			{
				DataRow newRow = dtFailedURLs.NewRow();
				newRow[0]=failedURLs.Pop();
				dtFailedURLs.Rows.Add(newRow);
			}

			this.ErrorDataGrid.TableStyles.Clear();	
			this.ErrorDataGrid.TableStyles.Add(this.GenerateDataGridStyles());
			this.ErrorDataGrid.DataSource = dtFailedURLs;

			//Filtered rows

			dtFilteredURLs = new DataTable("URLS");
			dtFilteredURLs.Columns.Add(new DataColumn("URL"));
			while(Filtered.Count > 0)
			{
				DataRow newRow = dtFilteredURLs.NewRow();
				newRow[0]=Filtered.Pop();
				dtFilteredURLs.Rows.Add(newRow);
			}
			dataGridFiltered.TableStyles.Clear();
			dataGridFiltered.TableStyles.Add(this.GenerateDataGridStyles());
			dataGridFiltered.DataSource = dtFilteredURLs;
		}

		/// <summary>
		/// Builds a fresh style on each call, since the error and filtered grids each add their own
		/// instance to their TableStyles.
		/// </summary>
		private DataGridTableStyle GenerateDataGridStyles()
		{
			DataGridTableStyle TableStyles = new DataGridTableStyle();			
			TableStyles.MappingName = "URLS";
			DataGridTextBoxColumn StyleURLS = new DataGridTextBoxColumn();
			StyleURLS.MappingName = "URL";
			StyleURLS.HeaderText = "URLs";
			StyleURLS.Width = 708;			
			StyleURLS.ReadOnly = true;
			TableStyles.GridColumnStyles.Add(StyleURLS);
			TableStyles.AlternatingBackColor = Color.FromArgb(223,238,255);
			return TableStyles;
		}

		/// <summary>
		/// Mapping "url" matches the datapros table bound to dataGridProcessed; only loc is shown.
		/// </summary>
		private void GenerateDataGridStylesProcessed()
		{
			dataGridProcessed.TableStyles.Clear();			
			DataGridTableStyle TableStyles = new DataGridTableStyle();			
			
			//Coloumn style-URLS
			
			TableStyles.MappingName = "url";			
			DataGridTextBoxColumn StyleLOC = new DataGridTextBoxColumn();
			StyleLOC.MappingName = "loc";
			StyleLOC.HeaderText = "Urls Processed";
			StyleLOC.Width = 708;			
			StyleLOC.ReadOnly = true;
			TableStyles.GridColumnStyles.Add(StyleLOC);
			TableStyles.AlternatingBackColor = Color.FromArgb(223,238,255);
			this.dataGridProcessed.TableStyles.Add(TableStyles);	
		}

		/// <summary>
		/// Renders the url table as sitemap XML into FileTextBox, whose text is what the XML and
		/// gzip savers write. An empty table shows a message and leaves the old text.
		/// </summary>
		private void GenerateGoogleMap()
		{
			if (this.dataseturls.DataSetUrls.Tables["url"].Rows.Count !=0)
			{
				sitemap mapa = new sitemap();
				this.FileTextBox.Text = mapa.xmlfile(this.dataseturls.DataSetUrls.Tables["url"]);
				this.ViewFileTap.SelectedTab = this.ViewResultTap;				
			}
			else
				MessageBox.Show("There is no data to Generate the Map");
		}

		private void buttonGenerateGoogle_Click(object sender, System.EventArgs e)
		{
			GenerateGoogleMap();
		}
						
		/// <summary>
		/// Same flow as the XML map, but with the text rendering from sitemap.TxtFile.
		/// </summary>
		private void GenerateTxtMap()
		{
			if (this.dataseturls.DataSetUrls.Tables["url"].Rows.Count !=0)
			{
				sitemap mapa = new sitemap();
				this.FileTextBox.Text =mapa.TxtFile(this.dataseturls.DataSetUrls.Tables["url"]);
				this.ViewFileTap.SelectedTab = this.ViewResultTap;								
			}
			else
				MessageBox.Show("There is no data to Generate the Map");
		}
		
		private void buttonGenerateTXT_Click(object sender, System.EventArgs e)
		{
			GenerateTxtMap();
		}

		#region loadMenu
		/// <summary>
		/// Rebuilds all state, then reads the chosen file by FilterIndex: 2 parses text with one
		/// URL per line, 1 validates XML against sitemap.xsd before reading it into the url table.
		/// The stacks are not synchronized here; LoadMap is disabled during a crawl, so no worker
		/// shares them.
		/// </summary>
		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			openFileDialog1.Filter = "Google Map XML (*.xml)|*.xml|Text file (*.txt)|*.txt";                        
			if(openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				//preparing dataset and data structure
				this.processedUrls = new Stack();
				this.urlsToProcess = new Stack();
				this.failedURLs = new Stack();
				this.okURLs = new Stack();		
				this.Filtered = new Stack();
				this.datapros = new DataSetClass();
				this.dtFailedURLs = new DataTable();
				this.dataseturls = new DataSetClass();				
				this.dataGridProcessed.DataSource = null;
				this.UrlsDataGrid.DataSource=null;
				this.ErrorDataGrid.DataSource = null;
				this.dataGridFiltered.DataSource = null;
			// FilterIndex is 1-based and follows the order of the Filter string: XML first, text
			// second.
			if(this.openFileDialog1.FilterIndex == 2)
				{
					this.DisableControls();
				//from TXT file		
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				// The form stays disabled while the file is read and is enabled again in the
				// common tail below.
				this.Enabled = false;
				//Creating dataseturls on runtime
				dataseturls = new DataSetClass();
				System.IO.TextReader reader = new System.IO.StreamReader(openFileDialog1.FileName);
				// Starts empty so the first pass adds nothing and only reads the first line;
				// ReadLine returns null at end of file and ends the loop. Lines "a", "", "b" give
				// rows a and b.
				String linea = "";
				while (linea!=null)
				{
					if(linea!="")
					dataseturls.addUrlRow(linea,"none","none","none");
					linea = reader.ReadLine();
				}
				reader.Close();
			}
			else if (openFileDialog1.FilterIndex == 1)
		{
			//From XML file
				try
				{
					// The schema collection is loaded from the sitemap schema beside the executable
					// when Add runs, before the file is read.
					XmlSchemaCollection SitemapSchema = new XmlSchemaCollection();									  
					SitemapSchema.Add(null, Path.Combine(Application.StartupPath, "sitemap.xsd"));
					
					XmlTextReader LocalFileReader = new XmlTextReader(openFileDialog1.FileName);
					// A file with a DOCTYPE raises XmlException here and lands in the first catch.
					LocalFileReader.DtdProcessing = DtdProcessing.Prohibit;
					XmlValidatingReader XmlValidator = new XmlValidatingReader(LocalFileReader);
					XmlValidator.ValidationType = ValidationType.Schema; 					 				  
					XmlValidator.Schemas.Add(SitemapSchema);
					// Reading to the end is what runs the validation; with no handler attached, a
					// schema error surfaces as an exception and the DataSet read below is skipped.
					while(XmlValidator.Read()){}
					XmlValidator.Close();

					DataSet ds = new DataSet();
					// ReadXml infers tables from element names, so url elements become a table
					// named "url".
					ds.ReadXml(openFileDialog1.FileName);
					// Merged into the url table, which has all four columns even where the file
					// leaves an optional element out.
					this.dataseturls.DataSetUrls.Tables["url"].Merge(ds.Tables["url"]);
					this.dataseturls.validatedates();
				
				}
				catch(XmlException e1)
				{
					// Every failure swaps in an empty DataSetClass so the grid binds an empty
					// table rather than a partly merged one.
					this.dataseturls = new DataSetClass();
					MessageBox.Show("There is an error in your XML file. "+e1.Message);
				}
				catch (FormatException e2)
				{
					dataseturls = new DataSetClass();  
					MessageBox.Show("There is an error in your XML file. "+e2.Message);
				}
				catch(Exception e3)
				{

					this.dataseturls = new DataSetClass();
					MessageBox.Show("There is an error: "+e3.Message);
				}
			}
			

                // Common tail for both formats: bind, enable controls, then disable again the
                // processed, error and filtered exports and hide the chart, since a loaded map
                // carries no crawl data. The OK report and entry page stay available.
                this.ViewFileTap.SelectedTab = this.FileGenerationTab;
				this.GenerateDataGridStylesOkLoad();
				this.UrlsDataGrid.DataSource=dataseturls.DataSetUrls.Tables[0];
				this.UrlsDataGrid.Enabled=true;
				this.UrlsDataGrid.Refresh();
				//Hide Not finished label
				this.NotFinihedOk.Visible = false;	
				EnableControls();
				this.Cursor = System.Windows.Forms.Cursors.Arrow;
				this.Enabled = true;				
			
				this.chart1.Visible = false;
				this.labelfinishedreport.Visible = false;
				this.menuItem15.Enabled=false;
				this.menuItem14.Enabled=false;
				this.menuItem10.Enabled=false;
				//Clear textFile
				this.FileTextBox.Text="";
			
		}
		}
		#endregion

		#region XML FILE VALIDATION
		private static void ValidationCallBack(object sender, ValidationEventArgs e)
		{
		}
		#endregion
		
		private void UrlsDataGrid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Stored for TextBoxMouseDownHandler's double-click test.
			this.gridtimenow = DateTime.Now;
		}

		private void LastChangedDateTimePicker_ValueChanged(object sender, System.EventArgs e)
		{			
			// Picking a date ticks Include so Apply writes it; the box can still be unticked
			// afterwards.
			this.LastChangedCheckBox.Checked=true;
		}

		/*When the user press Enter the process is started*/
		private void EnterClick(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// '\r' is the character the Enter key sends, so pressing Enter in the address box
			// starts the crawl, unless one is running and Extract Links is disabled.
			if(e.KeyChar=='\r' && this.ExtractLinksButton.Enabled)  // Check for the Enter key.
			{
				this.ExtractLinksButton_Click(sender,e);
			}
		}
		/*Reports Menu Click*/
		private void menuItem10_Click(object sender, System.EventArgs e)
		{
			//show tabpage	
			this.ViewFileTap.SelectedTab = this.tabPageReport;
		}

		/// <summary>
		/// Charts four bars from row counts: processed, ok, failed and filtered. It reads
		/// dtFilteredURLs, which exists only after GenerateResults, so it runs after that in the
		/// crawl sequence. The values are set between OpenData and CloseData.
		/// </summary>
		private void generateReport()
		{
			//Prepare series colors
			this.chart1.Series[0].Color = System.Drawing.Color.FromArgb(255, 127, 0);
			//opening data values
			this.chart1.OpenData(SoftwareFX.ChartFX.Lite.COD.Values, 0,4);
			this.chart1.Value[0, 0] = this.datapros.DataSetUrls.Tables[0].Rows.Count;
			this.chart1.Value[0, 1] = this.dataseturls.DataSetUrls.Tables["url"].Rows.Count;
			this.chart1.Value[0, 2] = this.dtFailedURLs.Rows.Count;
			this.chart1.Value[0, 3] = this.dtFilteredURLs.Rows.Count;
			this.chart1.CloseData(SoftwareFX.ChartFX.Lite.COD.Values);
			
			
			//showing values
			this.chart1.PointLabels= true;
			//grid
			this.chart1.Grid= SoftwareFX.ChartFX.Lite.ChartGrid.XYMajor;
			this.chart1.TopGap = 20;

			// Adjusting axis labels and decimals of each axis
			this.chart1.AxisX.LabelsFormat.Decimals = 0;
			this.chart1.AxisY.LabelsFormat.Decimals = 0;
			// Leaves headroom above the tallest bar; a largest count of 40 gives an axis top of
			// 60.
			this.chart1.AxisY.Max = this.maxRecords()*1.5;

			//Naming every value
			chart1.Legend[0]=("Processed URLs");
			chart1.Legend[1]=("URLs Ok");
			chart1.Legend[2]=("URLs with errors");
			chart1.Legend[3]=("Filtered URLs");
			//Adding axis titles
			this.chart1.AxisY.Title.Text = "Number of URLs";
			this.chart1.AxisX.Title.Text = "URLs";

			//Showing the toolbar with  save options, graphic views change, etc
			this.chart1.ToolBar = true;
		}
		
		/// <summary>
		/// Returns the largest of the processed, ok and filtered counts; with 50, 30 and 70 it
		/// returns 70.
		/// </summary>
		private int maxRecords()
		{
			int maxRecordnumber;
            if(this.datapros.DataSetUrls.Tables[0].Rows.Count > this.dataseturls.DataSetUrls.Tables["url"].Rows.Count)
				maxRecordnumber=datapros.DataSetUrls.Tables[0].Rows.Count;
			else
				maxRecordnumber=dataseturls.DataSetUrls.Tables[0].Rows.Count;
			if(maxRecordnumber< this.dtFilteredURLs.Rows.Count)
				maxRecordnumber= this.dtFilteredURLs.Rows.Count;
			return maxRecordnumber;
		}

		private void menuItem7_Click(object sender, System.EventArgs e)
		{
			helpus frm = new helpus();
			frm.Show();
		}

		private void menuItem8_Click(object sender, System.EventArgs e)
		{
			SaveFile("3");
		}

		private void menuItem11_Click(object sender, System.EventArgs e)
		{
			// The wait cursor covers only building the Updates form, not the time the dialog is
			// open.
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			Updates frm = new Updates();
			this.Cursor = System.Windows.Forms.Cursors.Arrow;
			frm.ShowDialog();
		}

		private void AddURl_Click(object sender, System.EventArgs e)
		{
			//Launch Add new URL Window
			AddUrl frm = new AddUrl(this.dataseturls);
			frm.ShowDialog();
		}
		#region Provider


		private void helpProvider()
		{
		}

		private void Visit(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			VisitWebSite("http://www.vendor.example");			
		}

		#endregion


		/// <summary>
		/// Process.Start with a URL opens it in the default handler; it serves every web menu item,
		/// both logo buttons and links clicked in FileTextBox.
		/// </summary>
		private void VisitWebSite(string urlsite)
		{
			System.Diagnostics.Process.Start(urlsite); 		
		}

		private void VisitWebMenuOpt_Click(object sender, System.EventArgs e)
		{
			VisitWebSite("http://www.vendor.example");					
		}

		private void OpenLink (System.Object sender, System.Windows.Forms.LinkClickedEventArgs e)
		{
				
				// Opens the text of a link clicked in the generated map.
				VisitWebSite(e.LinkText);
		}

		private void buttonSitemap_Click(object sender, System.EventArgs e)
		{
			VisitWebSite("http://www.vendor.example");			
		}

		private void JalveBexButton_Click(object sender, System.EventArgs e)
		{
			VisitWebSite("http://www.vendor.example");
		}

		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			VisitWebSite("http://www.vendor.example/contact.aspx");	
		}

		private void menuItem5_Click(object sender, System.EventArgs e)
		{
			VisitWebSite("https://www.google.com/webmasters/sitemaps/");			
		}

		private void AppExitex(object sender, System.EventArgs e)
		{
			// Closed handler; runs appExit whenever the form closes.
			appExit();
		}
		#region export excel results
		/// <summary>
		/// The report number selects source and title: 1 filtered, 2 errors, 3 processed, 4 ok. 1
		/// and 2 pass the single-column "URLS" tables to Export; 3 and 4 pass url tables to
		/// ExportOk. Any other number writes nothing but still reports success.
		/// </summary>
		private void SaveFileExcel(int report)
		{
			if(saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				//saving report file
				System.IO.Stream outStream = saveFileDialog1.OpenFile();
				if(outStream != null)
				{
					try
					{					
						if(report == 1)
							Persistence.Export(outStream,(DataTable)this.dataGridFiltered.DataSource,"URLs Filtered");	
						else if(report == 3)
							Persistence.ExportOk(outStream,(DataTable)this.dataGridProcessed.DataSource,"URLs Processed");						
						else if (report == 2)
							Persistence.Export(outStream,(DataTable)this.ErrorDataGrid.DataSource,"URLs with errors");
						else if (report == 4)
							Persistence.ExportOk(outStream,(DataTable)this.UrlsDataGrid.DataSource,"Ok URLs");
						MessageBox.Show("Report Saved","Report Saved");
						StatusLabel.Text="File saved";
					}				
					catch(IOException)
					{
						MessageBox.Show("Site Map Error","There was an error saving the file please try again");
						StatusLabel.Text="Status:";
					}
				}
				else{StatusLabel.Text="Status:";}

			}
			else{StatusLabel.Text="Status:";}
		}
		#endregion
		private void menuItem9_Click(object sender, System.EventArgs e)
		{
			// view stats
			this.ViewFileTap.SelectedTab = this.tabPageReport;
		}

		private void menuItem10_Click_1(object sender, System.EventArgs e)
		{
			// The option strings must match the SaveFile branches exactly, or nothing is saved.
			SaveFile("ExportFiltered");			
		}

		private void menuItem13_Click(object sender, System.EventArgs e)
		{
			SaveFile("ExportOk");
		}

		private void menuItem15_Click(object sender, System.EventArgs e)
		{
			SaveFile("ExportProcessed");
		}

		private void menuItem14_Click(object sender, System.EventArgs e)
		{
			SaveFile("ExportErrors");
		}

		private void menuItem17_Click(object sender, System.EventArgs e)
		{
			SaveFile("EntryPage");
		}

		private void menuItem12_Click(object sender, System.EventArgs e)
		{
			// user guide
			try
			{
				// Opens UserGuide.pdf beside the executable through the shell; any failure, such
				// as a missing file, is shown in a message box.
				System.Diagnostics.Process.Start(System.Windows.Forms.Application.StartupPath+"\\UserGuide.pdf"); 
			}
			catch(Exception eq)
			{
				MessageBox.Show(eq.Message);
			}
		}		
	}
}
