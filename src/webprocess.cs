/*
 * Fetches a web page as text over HTTP and records how the last fetch ended. The constructor sets
 * the timeout and redirect policy that every GetHTML call uses. Each call overwrites ResponseCode,
 * so read it right after the call: an empty string can mean either failure or an empty page.
 */
using System;
using System.Net;
using System.Text;
using System.IO;

namespace JalveBex
{
	/// <summary>
	/// Summary description for webprocess.
	/// </summary>
	public class webprocess
	{
		/// <summary>
		/// This is passed to HttpWebRequest.Timeout, so it is in milliseconds.
		/// </summary>
		private int timeout;
		private bool redirect;
		/// <summary>
		/// Other covers every failure that is not classed as a 404 or a timeout.
		/// </summary>
		public enum  ResponseCodes { OK, FileNotFound, TimedOut, Other};
		ResponseCodes m_ResponseCode;
		public ResponseCodes ResponseCode
		{
			get 
			{
				return m_ResponseCode;
			}
			set 
			{
				m_ResponseCode = value;
			}

		}

		public webprocess(int apptimeout, bool allowredirect)
		{
			timeout = apptimeout;
			redirect = allowredirect;
		}


		public string GetHTML(string url)
		{
			string webpage="";
			try
			{
				WebResponse response = null;
				//Create a new 'HttpWebRequest' Object to the mentioned URL.
				HttpWebRequest myHttpWebRequest = ((HttpWebRequest) (WebRequest.Create (new Uri(url))));  
				myHttpWebRequest.Timeout = timeout;
				myHttpWebRequest.KeepAlive = false;
				myHttpWebRequest.AllowAutoRedirect = redirect;
				myHttpWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.0)";
				myHttpWebRequest.Referer = "http://www.generator.example";

				response = myHttpWebRequest.GetResponse();  
				Stream responseStream = response.GetResponseStream();   
				// The body is always decoded as UTF-8, whatever charset the server declares.
				StreamReader retrieve = new StreamReader(responseStream, Encoding.UTF8);
				webpage = retrieve.ReadToEnd();
				retrieve.Close();
				retrieve = null;
				responseStream.Close();
				responseStream = null;
				response = null;
				myHttpWebRequest = null;
				ResponseCode = ResponseCodes.OK;
			}
				//catch file not found
			catch(WebException webex)
			{
				// Closes the error response, if there is one, so its connection is released before
				// the method returns.
				if(webex.Response != null) webex.Response.Close();
				// A 404 is detected by searching the exception text for "(404)", not by reading
				// the status code.
				if(webex.ToString().IndexOf("(404)") > 0) 
				{
					ResponseCode = ResponseCodes.FileNotFound;
					return ("");
				}
					//catch timeout
				else if(webex.Status == WebExceptionStatus.Timeout) 
				{
					ResponseCode = ResponseCodes.TimedOut;
					return ("");
				}
					//catch deliberately canceled requests								
				else if(webex.Status.ToString().IndexOf("RequestCanceled") > 0) 
				{
					ResponseCode = ResponseCodes.Other;
					return ("");
				}
					//catch everything else
				else 
				{
					ResponseCode = ResponseCodes.Other;
					return ("");
				}
			}
			catch (Exception)  
			{             
					//catch everything else
				ResponseCode = ResponseCodes.Other;
			}
			// Non-web exceptions reach this line with ResponseCode set to Other. webpage stays
			// empty unless the failure happened after the body was read.
			return webpage;
		}
		

	}
}
