// Stand-in for the program's update web service (update.asmx on the maker's server): answers the
// SOAP 1.1 call currentVersion with the version given on the command line.
using System;
using System.IO;
using System.Net;
using System.Security;
using System.Text;

namespace UpdateService
{
	class Program
	{
		/// <summary>
		/// UpdateService.exe VERSION [PORT]: serves http://localhost:PORT/ws/update.asmx (PORT 8089
		/// by default, as in the program's App.config) until it is stopped.
		/// </summary>
		static void Main(string[] args)
		{
			string port = args.Length > 1 ? args[1] : "8089";
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://localhost:" + port + "/ws/");
			listener.Start();
			Console.WriteLine("Update service on http://localhost:" + port + "/ws/update.asmx, version " + args[0]);
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				string request = new StreamReader(context.Request.InputStream).ReadToEnd();
				string body;
				if (context.Request.Headers["SOAPAction"] == "\"http://tempuri.org/currentVersion\"" && request.Contains("currentVersion"))
					body = "<currentVersionResponse xmlns=\"http://tempuri.org/\"><currentVersionResult>" + SecurityElement.Escape(args[0]) + "</currentVersionResult></currentVersionResponse>";
				else
				{
					context.Response.StatusCode = 500;
					body = "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>Unknown call</faultstring></soap:Fault>";
				}
				byte[] answer = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" + body + "</soap:Body></soap:Envelope>");
				context.Response.ContentType = "text/xml; charset=utf-8";
				context.Response.OutputStream.Write(answer, 0, answer.Length);
				context.Response.Close();
			}
		}
	}
}
