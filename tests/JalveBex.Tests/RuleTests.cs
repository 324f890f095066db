/*
 * Checks the crawl's rules against pages served by Site, by driving Processor, webprocess and
 * DataSetClass and asserting on the stacks they fill or the values they return. Process runs one
 * Processor on its own thread and joins it, so the stacks are complete before any assert reads
 * them. xUnit builds a fresh instance for each test, so the stacks start empty every time.
 * Processor.threadCount is static and must come back to zero.
 */
using System;
using System.Collections;
using System.Threading;
using Xunit;

namespace JalveBex.Tests
{
	/// <summary>
	/// The rules the crawl rests on: Processor's link resolution, webprocess's response codes and
	/// DataSetClass's date check.
	/// </summary>
	public class RuleTests : IDisposable
	{
		readonly Site site = new Site();
		/// <summary>
		/// These are not readonly because Processor takes them by ref, and a readonly field can
		/// only be passed by ref inside a constructor.
		/// </summary>
		Stack processed = new Stack(), queued = new Stack(), failed = new Stack(), ok = new Stack(), filtered = new Stack();

		public void Dispose()
		{
			site.Dispose();
		}

		/// <summary>
		/// Processes one page on a worker thread, as Form1's crawl loop does.
		/// </summary>
		void Process(string url, params string[] filters)
		{
			Processor processor = new Processor(url, 5000, true, ref processed, ref queued, ref failed, ref ok, ref filtered, new ArrayList(filters));
			// The count is raised before the thread starts, the way Form1 does it; the first
			// test's check that it returns to zero relies on this.
			Processor.threadCount++;
			Thread worker = new Thread(processor.ProcessLink);
			worker.Start();
			worker.Join();
		}

		static string[] Sorted(Stack stack)
		{
			// A Stack enumerates last-pushed first, so sorting ordinally makes the asserts
			// independent of the order of pushes.
			string[] values = (string[])new ArrayList(stack).ToArray(typeof(string));
			Array.Sort(values, StringComparer.Ordinal);
			return values;
		}

		[Fact]
		public void ResolvesLinksAgainstThePageDirectory()
		{
			Process(site.Url("/d1/d2/p.html?x=1"), "private");

			Assert.Equal(new[] { site.Url("/d1/d2/p.html?x=1") }, Sorted(ok));
			// ../ steps beyond the root stop at the root, also after a folder name; "/" is the root
			// without its slash.
			Assert.Equal(new[] { site.Root, site.Url("/d1/d2/q.html?a=1"), site.Url("/d1/d2/y.html"), site.Url("/d1/x.html"), site.Url("/top.html"), site.Url("/up.html") }, Sorted(queued));
			// Links matching a filter are recorded as written, not resolved against the page.
			Assert.Equal(new[] { "private-page.html" }, Sorted(filtered));
			Assert.Equal(0, Processor.threadCount);
		}

		[Fact]
		public void ADirectoryWithoutItsSlashIsFetchedWithIt()
		{
			Process(site.Url("/d1"));

			// The page is recorded under the slashed address, and z.html resolves against /d1/.
			Assert.Equal(new[] { site.Url("/d1/") }, Sorted(ok));
			Assert.Equal(new[] { site.Url("/d1/z.html") }, Sorted(queued));
		}

		[Fact]
		public void MissingPagesAndBadAddressesFail()
		{
			Process(site.Url("/missing.html"));
			Process("not an address");

			// An unparseable address is recorded verbatim; ordinal sorting places "http…" before
			// "not…".
			Assert.Equal(new[] { site.Url("/missing.html"), "not an address" }, Sorted(failed));
			Assert.Empty(ok);
		}

		[Fact]
		public void TellsTheResponseCodes()
		{
			webprocess web = new webprocess(5000, true);
			Assert.Equal("<html><body>page a</body></html>", web.GetHTML(site.Url("/a.html")));
			Assert.Equal(webprocess.ResponseCodes.OK, web.ResponseCode);
			Assert.Equal("", web.GetHTML("not an address"));
			Assert.Equal(webprocess.ResponseCodes.Other, web.ResponseCode);
			Assert.Equal("", web.GetHTML(site.Url("/missing.html")));
			Assert.Equal(webprocess.ResponseCodes.FileNotFound, web.ResponseCode);
			string root = site.Root;
			// With the server gone, the failure is a connection error, reported as Other rather
			// than FileNotFound.
			site.Dispose();
			Assert.Equal("", web.GetHTML(root + "/a.html"));
			Assert.Equal(webprocess.ResponseCodes.Other, web.ResponseCode);
		}

		[Fact]
		public void ValidatesTheLastmodDates()
		{
			DataSetClass data = new DataSetClass();
			data.addUrlRow("http://site.example/", "2005-06-01", "none", "none");
			data.addUrlRow("http://site.example/a.html", "none", "none", "none");
			data.addUrlRow("http://site.example/b.html", "", "none", "none");
			// "none" and an empty string both count as valid.
			Assert.True(data.validatedates());

			data.addUrlRow("http://site.example/c.html", "not a date", "none", "none");
			// A malformed date throws rather than making validatedates return false.
			Assert.Throws<FormatException>(() => data.validatedates());
		}
	}
}
