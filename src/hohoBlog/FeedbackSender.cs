/*
 * Sends a feedback message as a GET request, with the URL-encoded text in the query string.
 */
using System;
using System.Net;
using System.IO;

namespace hohoBlog
{
	/// <summary>
	/// Summary description for FeedbackSender.
	/// </summary>
	public class FeedbackSender
	{
		public FeedbackSender()
		{
			
		}

		public void SendFeedback(string message)
		{		
			// UrlEncode keeps spaces and symbols in the message from breaking the query string.
			string SubmitURL = string.Format("http://hohoblog.example/feedback.php?feedback={0}", WebUtility.UrlEncode(message));
			HttpWebRequest submit1;
			submit1 = (HttpWebRequest) WebRequest.Create(SubmitURL);
			submit1.UserAgent = "Mozilla/5.0 (Windows; U; Windows NT 5.1; en-US; rv:1.7) Gecko/20040707 Firefox/0.9.2";
			submit1.Method = "GET";
			submit1.Accept = "text/xml,application/xml,application/xhtml+xml,text/html;q=0.9,text/plain;q=0.8,image/png,*/*;q=0.5";
			submit1.KeepAlive = true;
			submit1.ContentType = "application/x-www-form-urlencoded";
			submit1.Referer = String.Format("hohoBlog Feedback ");

			HttpWebResponse resp1;
			// Only the request matters: the response is closed unread, and no cookies are kept.
			resp1 = (HttpWebResponse) submit1.GetResponse();
			resp1.Close();
		}
	}
}
