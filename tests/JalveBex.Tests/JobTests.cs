/*
 * Runs each main-window job end to end under xUnit: every test builds and shows its own Form1 with
 * its own Site, and Dispose releases the Site and hides the form. Form1's controls, fields and
 * handlers are named as strings, and the delegates passed next to a handler receive the dialog it
 * opens as a Form, fill it in and press a button. Tests either crawl pages the site serves or bind
 * rows straight into the OK grid through Rows. They then run the generate, save, load, export,
 * edit, update and reset handlers and compare grids, map text, written files and labels with what
 * each job should leave.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.GZip;
using Xunit;

namespace JalveBex.Tests
{
	/// <summary>
	/// One test for each job of the main window, through Form1's own handlers.
	/// </summary>
	public class JobTests : IDisposable
	{
		/// <summary>
		/// xUnit makes a new instance for every test, so each test gets its own site and window.
		/// </summary>
		readonly Site site = new Site();
		readonly Form1 form = new Form1();

		public JobTests()
		{
			// Shown before any step, so the form's handle and child controls exist when handlers
			// run.
			form.Show();
		}

		public void Dispose()
		{
			site.Dispose();
			form.Hide();
		}

		/// <summary>
		/// The assertions after each call expect the crawl to have finished by the time the click
		/// handler returns.
		/// </summary>
		void Crawl(string url)
		{
			Ui.Get<TextBox>(form, "UrlTextBox").Text = url;
			Ui.Click(form, "ExtractLinksButton_Click");
		}

		/// <summary>
		/// Grid and column are given as strings, so a renamed field or column fails here at run
		/// time, not at compile time.
		/// </summary>
		List<string> Listed(string grid, string column)
		{
			return Ui.Column(Ui.Get<DataGrid>(form, grid).DataSource, column);
		}

		/// <summary>
		/// Binds the OK grid to rows as a crawl or a load leaves them.
		/// </summary>
		DataSetClass Rows(params string[] cells)
		{
			DataSetClass data = new DataSetClass();
			// cells holds four strings per row in loc, lastmod, changefreq, priority order, so its
			// length must be a multiple of four; eight strings give two rows (i = 0 and i = 4),
			// and none gives an empty table.
			for (int i = 0; i < cells.Length; i += 4)
				data.addUrlRow(cells[i], cells[i + 1], cells[i + 2], cells[i + 3]);
			Ui.Set(form, "dataseturls", data);
			// The grid styles are made before the table is bound; the method is private, so it is
			// called through reflection.
			typeof(Form1).GetMethod("GenerateDataGridStylesOkURLs", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
			Ui.Get<DataGrid>(form, "UrlsDataGrid").DataSource = data.DataSetUrls.Tables["url"];
			Ui.Get<TabControl>(form, "ViewFileTap").SelectedTab = Ui.Get<TabPage>(form, "FileGenerationTab");
			return data;
		}

		string Map()
		{
			return Ui.Get<RichTextBox>(form, "FileTextBox").Text;
		}

		/// <summary>
		/// Expects four OK pages, one broken link, one filtered page and five processed pages from
		/// a crawl of the whole site.
		/// </summary>
		[Fact]
		public void CrawlsTheWholeSiteIntoTheListsAndTheChart()
		{
			// Sets the filter list directly; the page whose address contains private is expected
			// in the filtered grid, not among the OK pages.
			Ui.Set(form, "filters", "private");
			// Enter pressed in the address box while the crawl runs starts no second crawl.
			System.Windows.Forms.Timer enter = new System.Windows.Forms.Timer { Interval = 50 };
			enter.Tick += delegate
			{
				// Stopped first so only one Enter press is sent.
				enter.Stop();
				// EnterClick is private, so reflection calls it with a null sender and a
				// carriage-return key press.
				typeof(Form1).GetMethod("EnterClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, new KeyPressEventArgs('\r') });
			};
			enter.Start();
			Crawl(site.Url("/"));
			// Disposing stops the timer, so a tick that hasn't fired by now never fires.
			enter.Dispose();

			// Expected OK pages in grid order; the missing page goes only to the error grid.
			string[] ok = { site.Url("/"), site.Url("/a.html"), site.Url("/c.html"), site.Url("/dir/b.html") };
			Assert.Equal(ok, Listed("UrlsDataGrid", "loc"));
			Assert.Equal(new[] { site.Url("/missing.html") }, Listed("ErrorDataGrid", "URL"));
			Assert.Equal(new[] { "private.html" }, Listed("dataGridFiltered", "URL"));
			List<string> processed = new List<string>(ok);
			processed.Add(site.Url("/missing.html"));
			// The processed grid is expected in ordinal order: the root address is a prefix of the
			// others and sorts first, then a, c, dir and missing follow by their first differing
			// character.
			processed.Sort(StringComparer.Ordinal);
			Assert.Equal(processed, Listed("dataGridProcessed", "loc"));
			SoftwareFX.ChartFX.Lite.Chart chart = Ui.Get<SoftwareFX.ChartFX.Lite.Chart>(form, "chart1");
			// The four chart values match the counts asserted above: five processed, four OK, one
			// error and one filtered.
			Assert.Equal(new double[] { 5, 4, 1, 1 }, new[] { chart.Value[0, 0], chart.Value[0, 1], chart.Value[0, 2], chart.Value[0, 3] });
			Assert.Equal("Processing Finished", Ui.Get<Label>(form, "StatusLabel").Text);
		}

		[Fact]
		public void ThisPageOnlyListsTheLinksOfTheStartPage()
		{
			// With this option the start page is fetched and its links are listed but not
			// followed, so only the start page counts as processed.
			Ui.Get<CheckBox>(form, "checkBoxJustthispage").Checked = true;
			Crawl(site.Url("/dir/b.html"));

			Assert.Equal(new[] { site.Url("/a.html"), site.Url("/c.html") }, Listed("UrlsDataGrid", "loc"));
			Assert.Equal(new[] { site.Url("/dir/b.html") }, Listed("dataGridProcessed", "loc"));
		}

		[Fact]
		public void OptionsReachTheCrawl()
		{
			Ui.Answering(() => Ui.Click(form, "ToolsOptionsMenu_Click"), delegate(Form f)
			{
				options opt = (options)f;
				// One thread and a 1000 ms timeout are what the timing assertion below relies on,
				// and no pause keeps the gap close to that timeout alone.
				opt.numericUpDownOptions.Value = 1;
				opt.numericUpTimeOut.Value = 1000;
				opt.comboBoxWaitBetween.SelectedItem = "0";
				// Two comma-separated filters; only dir is expected to match a linked page.
				opt.textBoxFilters.Text = "dir,nothing";
				opt.checkBoxAllowRedirect.Checked = false;
				Ui.Press(f, "OK");
			});
			Crawl(site.Url("/options.html"));

			// Not followed, the redirect itself is the page; the slow page times out.
			Assert.Equal(new[] { site.Url("/moved.html"), site.Url("/options.html") }, Listed("UrlsDataGrid", "loc"));
			Assert.Equal(new[] { site.Url("/slow.html") }, Listed("ErrorDataGrid", "URL"));
			// Filtered entries are expected as they appear in the page, here a rooted path.
			Assert.Equal(new[] { "/dir/b.html" }, Listed("dataGridFiltered", "URL"));
			// One thread at a time: the page queued after the slow one waits for its timeout.
			Assert.True((site.Requested["/moved.html"] - site.Requested["/slow.html"]).TotalMilliseconds >= 900);
		}

		[Fact]
		public void AnInvalidAddressAsksForAValidOne()
		{
			// The bare scheme has no host, so the handler is expected to show one message and
			// start nothing.
			List<string> seen = Ui.Answering(() => Crawl("http://"));

			Assert.Equal(new[] { "Please provide a valid URL" }, seen);
			// The status keeps its initial text and the grid stays unbound, which shows that no
			// crawl began.
			Assert.Equal("Status:", Ui.Get<Label>(form, "StatusLabel").Text);
			Assert.Null(Ui.Get<DataGrid>(form, "UrlsDataGrid").DataSource);
		}

		[Fact]
		public void GeneratesTheXmlAndTheTextMap()
		{
			// Twelve strings make three rows; the third has an empty loc, and the two url elements
			// counted below expect it to be left out of the map.
			Rows("http://site.example/", "2005-06-01", "daily", "0.5", "http://site.example/a.html", "none", "none", "none", "", "none", "none", "none");

			Ui.Click(form, "buttonGenerateGoogle_Click");
			string xml = Map();
			Assert.StartsWith("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", xml);
			Assert.Contains("<urlset xmlns=\"http://www.google.com/schemas/sitemap/0.84\">", xml);
			// Row values appear as child elements in loc, lastmod, changefreq, priority order;
			// carriage returns are removed so the check holds for either line ending.
			Assert.Contains("<loc>http://site.example/</loc>\n    <lastmod>2005-06-01</lastmod>\n    <changefreq>daily</changefreq>\n    <priority>0.5</priority>\n  </url>", xml.Replace("\r", ""));
			// A row whose other cells are all none gets a url element with loc alone.
			Assert.Contains("<loc>http://site.example/a.html</loc>\n  </url>", xml.Replace("\r", ""));
			// Splitting on the url start tag yields one more piece than there are matches, so
			// subtracting one counts the elements: two.
			Assert.Equal(2, xml.Split(new[] { "<url>" }, StringSplitOptions.None).Length - 1);

			// A machine with another culture and calendar writes the same dates.
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			// th-TH uses the Thai Buddhist calendar by default, so a culture-sensitive date format
			// would write a different year.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("th-TH");
			// Cleared so the next assertion sees only what the run under that culture wrote.
			Ui.Get<RichTextBox>(form, "FileTextBox").Text = "";
			try { Ui.Click(form, "buttonGenerateGoogle_Click"); }
			finally { Thread.CurrentThread.CurrentCulture = culture; }
			Assert.Contains("<lastmod>2005-06-01</lastmod>", Map());

			Ui.Click(form, "buttonGenerateTXT_Click");
			// The text map is one address per line with a trailing newline, and the row with an
			// empty loc gives no line.
			Assert.Equal("http://site.example/\nhttp://site.example/a.html\n", Map());
		}
		[Fact]
		public void AppliesTheGeneralOptionsToAllRows()
		{
			// Both rows start with values unlike the ones applied below, so an overwrite shows on
			// each.
			DataTable urls = Rows("http://site.example/", "none", "none", "none", "http://site.example/a.html", "2001-01-01", "never", "0.1").DataSetUrls.Tables["url"];
			// The general options are turned on and given a date, a priority and a frequency.
			Ui.Get<CheckBox>(form, "GeneralCheckBox").Checked = true;
			Ui.Get<DateTimePicker>(form, "LastChangedDateTimePicker").Value = new DateTime(2005, 6, 1);
			Ui.Get<ComboBox>(form, "PriorityComboBox").SelectedItem = "0.8";
			Ui.Get<ComboBox>(form, "ChangeFreqComboBox").SelectedItem = "Weekly";

			Ui.Click(form, "ApplyButton_Click");
			Assert.Equal(new[] { "2005-06-01", "2005-06-01" }, Ui.Column(urls, "lastmod"));
			Assert.Equal(new[] { "0.8", "0.8" }, Ui.Column(urls, "priority"));
			// The shown Weekly is stored lowercase.
			Assert.Equal(new[] { "weekly", "weekly" }, Ui.Column(urls, "changefreq"));

			// With the last-changed box cleared, Apply writes none to every lastmod while the
			// other options still apply.
			Ui.Get<CheckBox>(form, "LastChangedCheckBox").Checked = false;
			Ui.Click(form, "ApplyButton_Click");
			Assert.Equal(new[] { "none", "none" }, Ui.Column(urls, "lastmod"));
			Assert.Equal(new[] { "0.8", "0.8" }, Ui.Column(urls, "priority"));
		}

		[Fact]
		public void EditsDeletesAndAddsRows()
		{
			// A double click before any crawl, or on an empty list, opens nothing.
			Ui.Click(form, "UrlsDataGrid_DoubleClick");
			// Binds an empty url table for the second double click.
			Rows();
			Ui.Click(form, "UrlsDataGrid_DoubleClick");
			DataTable urls = Rows("http://site.example/", "none", "none", "none", "http://site.example/a.html", "2005-06-01", "daily", "0.5").DataSetUrls.Tables["url"];
			List<string> shown = new List<string>();
			DataGrid grid = Ui.Get<DataGrid>(form, "UrlsDataGrid");
			// The current row is still the first one, which has no date, so Include is expected to
			// open unchecked.
			Ui.Answering(() => Ui.Click(form, "UrlsDataGrid_DoubleClick"), delegate(Form f)
			{
				shown.Add(Ui.Get<TextBox>(f, "textBoxLoc").Text + " " + Ui.Get<CheckBox>(f, "checkBoxInclude").Checked);
				Ui.Get<TextBox>(f, "textBoxLoc").Text = "http://site.example/edited.html";
				Ui.Get<CheckBox>(f, "checkBoxInclude").Checked = true;
				Ui.Get<DateTimePicker>(f, "dateTimePickerLastMod").Value = new DateTime(2006, 2, 3);
				Ui.Get<ComboBox>(f, "comboBoxPriority").SelectedItem = "1.0";
				Ui.Get<ComboBox>(f, "comboBoxChangeFreq").SelectedItem = "Monthly";
				Ui.Press(f, "Save");
			});
			// Moves to the second row for the next double click; by now the first row holds the
			// edited values.
			grid.CurrentRowIndex = 1;
			Assert.Equal(new[] { "http://site.example/ False" }, shown);
			// The edited row keeps its place, the picker's date is stored as yyyy-MM-dd, and
			// Monthly is lowercased.
			Assert.Equal(new object[] { "http://site.example/edited.html", "2006-02-03", "monthly", "1.0" }, urls.Rows[0].ItemArray);

			Ui.Answering(() => Ui.Click(form, "UrlsDataGrid_DoubleClick"), delegate(Form f)
			{
				// Records what the dialog loaded from the second row: the stored daily shown as
				// Daily, its priority and its date.
				shown.Add(Ui.Get<ComboBox>(f, "comboBoxChangeFreq").Text + " " + Ui.Get<ComboBox>(f, "comboBoxPriority").Text + " " + Ui.Get<DateTimePicker>(f, "dateTimePickerLastMod").Value.ToString("yyyy-MM-dd"));
				Ui.Press(f, "Delete");
			});
			Assert.Equal("Daily 0.5 2005-06-01", shown[1]);
			// Delete removed the second row, leaving only the edited first one.
			Assert.Equal(new[] { "http://site.example/edited.html" }, Ui.Column(urls, "loc"));

			// Fields left untouched in the add dialog are expected to be stored as none.
			Ui.Answering(() => Ui.Click(form, "AddURl_Click"), delegate(Form f)
			{
				Ui.Get<TextBox>(f, "textBoxLoc").Text = "http://site.example/new.html";
				Ui.Get<ComboBox>(f, "comboBoxPriority").SelectedItem = "0.3";
				Ui.Press(f, "Add");
			});
			// The new row is appended after the remaining one, at index 1.
			Assert.Equal(new object[] { "http://site.example/new.html", "none", "none", "0.3" }, urls.Rows[1].ItemArray);
		}

		/// <summary>
		/// Picks path in the save or open dialog that the handler shows; returns what it showed.
		/// </summary>
		List<string> WithFile(string handler, string path, int filterIndex = 1)
		{
			// Only the load handler uses the open dialog; every save and export handler is
			// expected to use the save dialog.
			FileDialog dialog = Ui.Get<FileDialog>(form, handler == "menuItem1_Click" ? "openFileDialog1" : "saveFileDialog1");
			dialog.FileName = path;
			// FilterIndex is one-based, so the default 1 selects the first filter and 2 the
			// second.
			dialog.FilterIndex = filterIndex;
			return Ui.Answering(() => Ui.Click(form, handler));
		}

		string Temp(string name)
		{
			// A new directory per call, named from a GUID, keeps the files of different tests and
			// runs apart.
			string dir = Path.Combine(Path.GetTempPath(), "jalvebex-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return Path.Combine(dir, name);
		}

		[Fact]
		public void SavesTheMapAsXmlTextAndGzip()
		{
			Rows("http://site.example/", "2005-06-01", "daily", "0.5", "http://site.example/a.html", "none", "none", "none");
			string xml = Temp("map.xml"), txt = Temp("map.txt"), gz = Temp("map.xml.gz");

			// Each save is expected to confirm with a message containing Site Map Saved.
			Assert.Contains("Site Map Saved", WithFile("GoogleSitemapMenuOpt_Click", xml));
			string saved = File.ReadAllText(xml);
			Assert.Contains("<lastmod>2005-06-01</lastmod>", saved);
			Assert.Contains("Site Map Saved", WithFile("TxtMenuOpt_Click", txt));
			// Carriage returns are removed and any run of trailing newlines becomes one, so a file
			// ending in two newlines still matches.
			Assert.Equal("http://site.example/\nhttp://site.example/a.html\n", File.ReadAllText(txt).Replace("\r", "").TrimEnd('\n') + "\n");
			Assert.Contains("Site Map Saved", WithFile("menuItem8_Click", gz));
			// The gzip file must decompress to exactly the map text shown in the window.
			using (StreamReader unzipped = new StreamReader(new GZipInputStream(File.OpenRead(gz))))
				Assert.Equal(Map(), unzipped.ReadToEnd());
			Assert.Equal("File saved", Ui.Get<Label>(form, "StatusLabel").Text);
		}

		[Fact]
		public void LoadsMapsFromTextAndXml()
		{
			// The schema is read from beside the running executable, here the test host.
			string schema = Path.Combine(Application.StartupPath, "sitemap.xsd");
			// File.Copy without overwrite throws when the target exists, hence the check.
			if (!File.Exists(schema))
				File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sitemap.xsd"), schema);
			string txt = Temp("map.txt"), good = Temp("good.xml"), badDate = Temp("date.xml"), other = Temp("other.xml");
			// The blank middle line is expected to be skipped, leaving two rows.
			File.WriteAllText(txt, "http://site.example/\n\nhttp://site.example/a.html\n");
			// The LASTMOD text is replaced below, once with a valid date and once with text that
			// is not a date.
			string urlset = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><urlset xmlns=\"http://www.google.com/schemas/sitemap/0.84\"><url><loc>http://site.example/</loc><lastmod>LASTMOD</lastmod><changefreq>daily</changefreq></url><url><loc>http://site.example/a.html</loc></url></urlset>";
			File.WriteAllText(good, urlset.Replace("LASTMOD", "2005-06-01"));
			File.WriteAllText(badDate, urlset.Replace("LASTMOD", "not a date"));
			// Well-formed XML whose root is not a urlset.
			File.WriteAllText(other, "<?xml version=\"1.0\"?><html><body>no map</body></html>");

			// Filter index 2 is expected to make the load read the file as plain text.
			WithFile("menuItem1_Click", txt, 2);
			Assert.Equal(new[] { "http://site.example/", "http://site.example/a.html" }, Listed("UrlsDataGrid", "loc"));

			// A valid map loads with no error message, and its lastmod carries into the generated
			// map.
			Assert.DoesNotContain(WithFile("menuItem1_Click", good), s => s.StartsWith("There is an error"));
			Assert.Equal(new[] { "http://site.example/", "http://site.example/a.html" }, Listed("UrlsDataGrid", "loc"));
			Ui.Click(form, "buttonGenerateGoogle_Click");
			Assert.Contains("<lastmod>2005-06-01</lastmod>", Map());

			// After a rejected file the grid is expected to be empty rather than keep the previous
			// map.
			Assert.Contains(WithFile("menuItem1_Click", badDate), s => s.StartsWith("There is an error in your XML file."));
			Assert.Empty(Listed("UrlsDataGrid", "loc"));
			Assert.Contains(WithFile("menuItem1_Click", other), s => s.StartsWith("There is an error"));
			Assert.Empty(Listed("UrlsDataGrid", "loc"));
		}

		[Fact]
		public void ExportsTheReportsAndTheEntryPage()
		{
			// The ampersand and angle brackets in the address must come out escaped in every
			// report.
			Rows("http://site.example/?a=1&b=<2>", "none", "none", "none");
			// One small table is bound to both the error and the filtered grids, and the OK table
			// to the processed grid, so each report has one row to check.
			DataTable listed = new DataTable("URLS");
			listed.Columns.Add("URL");
			listed.Rows.Add("http://site.example/<x>");
			Ui.Get<DataGrid>(form, "ErrorDataGrid").DataSource = listed;
			Ui.Get<DataGrid>(form, "dataGridFiltered").DataSource = listed;
			Ui.Get<DataGrid>(form, "dataGridProcessed").DataSource = Ui.Get<DataGrid>(form, "UrlsDataGrid").DataSource;

			// handlers and titles pair by index; indexes 2 and 3 are the error and filtered
			// reports, which list the URLS table.
			string[] handlers = { "menuItem13_Click", "menuItem15_Click", "menuItem14_Click", "menuItem10_Click_1", "menuItem17_Click" };
			string[] titles = { "Ok URLs", "URLs Processed", "URLs with errors", "URLs Filtered", "Entry page created by" };
			for (int i = 0; i < handlers.Length; i++)
			{
				string file = Temp("report.html");
				WithFile(handlers[i], file);
				string html = File.ReadAllText(file);
				Assert.Contains(titles[i], html);
				Assert.Contains(i == 2 || i == 3 ? "http://site.example/&lt;x&gt;" : "http://site.example/?a=1&amp;b=&lt;2&gt;", html);
			}
			// The save dialog still holds the last file written, the entry page, which must link
			// to the escaped address.
			Assert.Contains("<a href=\"http://site.example/?a=1&amp;b=&lt;2&gt;\">", File.ReadAllText(Ui.Get<SaveFileDialog>(form, "saveFileDialog1").FileName));
		}

		[Fact]
		public void ChecksForUpdatesAgainstTheService()
		{
			// own is this assembly's version, so a service publishing it must read as up to date.
			string own = typeof(Form1).Assembly.GetName().Version.ToString();
			Assert.Contains("A newer version is available.", Updates("99.0"));
			Assert.Contains("up to date", Updates(own));
			// With null no service is started, so the request fails at the network level and is
			// reported as unreachable.
			Assert.Contains("can't be reached", Updates(null));
		}

		/// <summary>
		/// What Help > Check for Updates shows with the stand-in service publishing version (none
		/// running when version is null).
		/// </summary>
		string Updates(string version)
		{
			// The service runs as a separate process under mono in the test output directory; the
			// test waits for its first line of output before asking it, so the request does not
			// race its start-up.
			Process service = null;
			if (version != null)
			{
				service = Process.Start(new ProcessStartInfo("mono", "UpdateService.exe " + version) { WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, UseShellExecute = false, RedirectStandardOutput = true });
				service.StandardOutput.ReadLine();
			}
			string shown = "";
			try
			{
				// The handler is expected to open the Updates dialog; its result label is read
				// before Close is pressed.
				Ui.Answering(() => Ui.Click(form, "menuItem11_Click"), delegate(Form f)
				{
					shown = Ui.Get<Label>(f, "labelResult").Text;
					Ui.Press(f, "Close");
				});
			}
			finally
			{
				// Killed in finally so a failure inside still stops the service process.
				if (service != null)
					service.Kill();
			}
			return shown;
		}

		[Fact]
		public void NewResetsTheWindow()
		{
			Rows("http://site.example/", "none", "none", "none");
			Ui.Get<TextBox>(form, "UrlTextBox").Text = "http://site.example/";
			Ui.Get<RichTextBox>(form, "FileTextBox").Text = "map";

			// The only message expected is the confirmation question.
			Assert.Equal(new[] { "Are you sure you want to start again?" }, Ui.Answering(() => Ui.Click(form, "NewItemOpt_Click")));
			// The address box returns to its initial text, the map is emptied, the grid is unbound
			// and generation is disabled.
			Assert.Equal("http://", Ui.Get<TextBox>(form, "UrlTextBox").Text);
			Assert.Equal("", Map());
			Assert.Null(Ui.Get<DataGrid>(form, "UrlsDataGrid").DataSource);
			Assert.False(Ui.Get<Button>(form, "buttonGenerateGoogle").Enabled);
		}
	}
}
