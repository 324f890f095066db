using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Form1 and Processor share static state (Processor.threadCount) and one display.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JalveBex.Tests
{
	/// <summary>
	/// Drives Form1 as a person would: its private handlers by reflection, and every window that
	/// opens meanwhile answered by a timer on the same thread.
	/// </summary>
	static class Ui
	{
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		static FieldInfo Field(object o, string name)
		{
			Type type = o.GetType();
			while (type.GetField(name, Any) == null)
				type = type.BaseType;
			return type.GetField(name, Any);
		}

		public static T Get<T>(object o, string field)
		{
			return (T)Field(o, field).GetValue(o);
		}

		public static void Set(object o, string field, object value)
		{
			Field(o, field).SetValue(o, value);
		}

		public static void Click(object o, string handler)
		{
			o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });
		}

		/// <summary>
		/// Runs act while each window that opens is answered once: a window of the program by
		/// answer, any other (message box, file dialog) by its Yes, OK, Save or Open button. Returns
		/// the message box texts and the other windows' titles, in order.
		/// </summary>
		public static List<string> Answering(Action act, Action<Form> answer = null)
		{
			List<string> seen = new List<string>();
			List<Form> done = new List<Form>(Forms());
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form f in Forms())
				{
					if (done.Contains(f) || !f.Visible)
						continue;
					done.Add(f);
					FieldInfo text = f.GetType().GetField("msgbox_text", Any);
					seen.Add(text != null ? (string)text.GetValue(f) : f.Text);
					if (answer != null && f.GetType().Namespace == "JalveBex")
						answer(f);
					else
						Press(f, "Yes", "OK", "Save", "Open");
				}
			};
			timer.Start();
			try { act(); }
			finally { timer.Dispose(); }
			return seen;
		}

		public static void Press(Form f, params string[] texts)
		{
			foreach (string t in texts)
				foreach (Control c in f.Controls)
					if (c is Button && c.Visible && c.Text == t)
					{
						((Button)c).PerformClick();
						return;
					}
		}

		static Form[] Forms()
		{
			Form[] all = new Form[Application.OpenForms.Count];
			((System.Collections.ICollection)Application.OpenForms).CopyTo(all, 0);
			return all;
		}

		/// <summary>
		/// The values of one column, sorted; an unbound grid gives none.
		/// </summary>
		public static List<string> Column(object table, string column)
		{
			List<string> values = new List<string>();
			if (table != null)
				foreach (DataRow row in ((DataTable)table).Rows)
					values.Add(row[column].ToString());
			values.Sort(StringComparer.Ordinal);
			return values;
		}
	}

	/// <summary>
	/// A small site on 127.0.0.1: absolute, root-relative, ../ and plain relative links, a mailto
	/// link, an anchor, a page to filter, a missing page, a redirect and a slow page.
	/// </summary>
	class Site : IDisposable
	{
		public readonly string Root;
		public readonly Dictionary<string, DateTime> Requested = new Dictionary<string, DateTime>();
		readonly HttpListener listener = new HttpListener();
		static readonly Dictionary<string, string> pages = new Dictionary<string, string>
		{
			{ "/", "<a href=\"ROOT/a.html\">A</a> <A HREF=\"/dir/b.html\">B</A> <a href=c.html#part>C</a> <a href=\"mailto:web@site.example\">mail</a> <a href='private.html'>P</a> <a href=\"missing.html\">M</a> <a href=\"#top\">top</a>" },
			{ "/a.html", "page a" },
			{ "/dir/b.html", "<a href=\"../c.html\">C</a> <a href=\"../../a.html\">A</a>" },
			{ "/c.html", "page c" },
			{ "/private.html", "private" },
			{ "/options.html", "<a href=\"/moved.html\">moved</a> <a href=\"/slow.html\">slow</a> <a href=\"/dir/b.html\">B</a>" },
			{ "/target.html", "<a href=\"/via-redirect.html\">via</a>" },
			{ "/via-redirect.html", "found through the redirect" },
			{ "/slow.html", "slow" },
			{ "/d1/", "<a href=\"z.html\">Z</a>" },
			{ "/d1/d2/p.html", "<a href=\"../../../up.html\">up</a> <a href=\"../x.html\">X</a> <a href=\"y.html\">Y</a> <a href=\"q.html?a=1\">Q</a> <a href=\"/\">home</a> <a href=\"private-page.html\">P</a> <a href=\"../../../d3/../top.html\">top</a>" },
		};

		public Site()
		{
			System.Net.Sockets.TcpListener free = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
			free.Start();
			Root = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			listener.Prefixes.Add(Root + "/");
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public string Url(string path)
		{
			return Root + path;
		}

		void Serve()
		{
			while (true)
			{
				HttpListenerContext context;
				try { context = listener.GetContext(); }
				catch (Exception) { return; }
				ThreadPool.QueueUserWorkItem(delegate { Answer(context); });
			}
		}

		void Answer(HttpListenerContext context)
		{
			string path = context.Request.Url.AbsolutePath, body;
			lock (Requested) Requested[path] = DateTime.Now;
			try
			{
				if (path == "/slow.html")
					Thread.Sleep(2500);
				if (path == "/moved.html")
					context.Response.Redirect(Root + "/target.html");
				else if (pages.TryGetValue(path, out body))
				{
					byte[] bytes = Encoding.ASCII.GetBytes("<html><body>" + body.Replace("ROOT", Root) + "</body></html>");
					context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				}
				else
					context.Response.StatusCode = 404;
				context.Response.Close();
			}
			catch (Exception) { }
		}

		public void Dispose()
		{
			listener.Close();
		}
	}
}
