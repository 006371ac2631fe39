/*
 * Client for the Tripod blog service that signs in by posting a login form and publishes entries
 * by posting a second form. Both requests share one CookieContainer, so the session cookies from
 * Login are what the AddBlog request carries; Login must run first on the same instance. The class
 * does not implement IBlog, and its AddBlog takes a third argument, the target blog's identifier.
 * Both methods report success by finding a fixed bold marker in the returned HTML.
 */
using System;
using System.Net;
using System.Text;
using System.IO;
namespace hohoBlog
{
	public class Tripod
	{
		/// <summary>
		/// Returned by the name property as this client's display name.
		/// </summary>
		private static string m_name = "Tripod";
		private CookieCollection Cookies;
		private CookieContainer cookieContainer;


		public Tripod()
		{
			Cookies = new CookieCollection();

			// Create cookie container
			cookieContainer = new CookieContainer();
		}

		public string name
		{
			get 
			{
				return m_name;
			}
		}

		public bool Login(string username, string password)
		{
			return LoginAccount(username, password);
		}


		private bool LoginAccount(string username, string password)
		{
			// Create the request back
			String strUrl = string.Format("http://ldbauth.lycos.com/cgi-bin/mayaLogin");

			HttpWebRequest webRequest = (HttpWebRequest) HttpWebRequest.Create(strUrl);

			// Set properties
			webRequest.UserAgent = "Mozilla/5.0 (Windows; U; Windows NT 5.1; en-US; rv:1.7) Gecko/20040707 Firefox/0.9.2";
			webRequest.Method = "POST";
			webRequest.Accept = "text/xml,application/xml,application/xhtml+xml,text/html;q=0.9,text/plain;q=0.8,image/png,*/*;q=0.5";
			webRequest.KeepAlive = true;
			webRequest.ContentType = "application/x-www-form-urlencoded";
			
			webRequest.Referer = string.Format("http://ldbauth.lycos.com");
			webRequest.CookieContainer = cookieContainer;

			// Build a string with all the form data
			string postData = String.Format("m_PR=26&m_CBURL=http%3A%2F%2Fwww.tripod.lycos.com%2Fbin%2Fmembership%2Fgateway&m_CBERRURL=http%3A%2F%2Fwww.tripod.lycos.com%2Fbin%2Fmembership%2Fgateway&m_LANG=1&Z=1095311337&m_AL=26&m_U={0}&m_P={1}&m_AS=1&m_WS=on", 
				WebUtility.UrlEncode(username), WebUtility.UrlEncode(password));

			// Method
			webRequest.Method = "POST";

			// Convert to byte array
			byte[] postBytes = Encoding.GetEncoding(1252).GetBytes(postData);
				
			// Write data
			webRequest.ContentLength = postBytes.Length;
			Stream postStream = webRequest.GetRequestStream();
			postStream.Write(postBytes, 0, postBytes.Length);	
			postStream.Close();

			// GetResponse throws WebException on error statuses, so a rejected request surfaces as
			// an exception, not as false.
			HttpWebResponse response = (HttpWebResponse) webRequest.GetResponse();

			// Populate the cookie collection
			response.Cookies = webRequest.CookieContainer.GetCookies(webRequest.RequestUri); 
			// Only cookies the container holds for the login address are copied here. Cookies set
			// for other domains stay in the container but are not added to Cookies.
			Cookies.Add(response.Cookies);

			// Convert to a string
			Encoding encoding = System.Text.Encoding.UTF8;
			StreamReader reader = new StreamReader(
				response.GetResponseStream(), encoding, true);

			string s = reader.ReadToEnd();
			response.Close();
			reader.Close();
			foreach (Cookie cookie in response.Cookies)
			{
			}

			// Check for errors
			string pattern = "<b>Blog Builder</b>";
			// A page containing the bold marker is treated as a signed-in landing page. Any other
			// page, including an error page, returns false.
			if (s.IndexOf(pattern) >= 0)
				return true;
			else
				return false;

		}

		private void WriteToFile(String content, String filename)
		{
			StreamWriter sw = File.CreateText(filename);
			sw.WriteLine(content);
			sw.Close();
		}

		public bool AddBlog(string aSubject, string aBody, string blogId)
		{
			// Create the request back
			String strUrl = string.Format("http://blog.tripod.lycos.com/service/blog/control.blog");

			HttpWebRequest webRequest = (HttpWebRequest) HttpWebRequest.Create(strUrl);

			// Set properties
			webRequest.UserAgent = "Mozilla/5.0 (Windows; U; Windows NT 5.1; en-US; rv:1.7) Gecko/20040707 Firefox/0.9.2";
			webRequest.Method = "POST";
			webRequest.Accept = "text/xml,application/xml,application/xhtml+xml,text/html;q=0.9,text/plain;q=0.8,image/png,*/*;q=0.5";
			webRequest.KeepAlive = true;
			webRequest.ContentType = "application/x-www-form-urlencoded";
					
			webRequest.Referer = string.Format("http://www.Tripod.com/journal/post.php");
			webRequest.CookieContainer = cookieContainer;

			DateTime currentTime = DateTime.Now;
			// {2}, {3} and {4} are year, month and day without padding, while {5} is the same date
			// as eight digits. So day 5 appears as post_mday=5 but ends in 05 inside sel_yrmody.
			// {6} is blogId, inserted without URL encoding.
			string postData = "title={0}&emoticon_id=0&topic_select=0%3BNone&topic_combo=select&now_playing=&entry={1}&vgroup_radio=0&vgroup_id=-2&post_mday={4}&post_month={3}&post_year={2}&sel_yrmody={5}&a=add&blog_id={6}&gohome=&remote=0&b_submit=Post";

			string s = String.Format(postData, WebUtility.UrlEncode(aSubject), WebUtility.UrlEncode(aBody),
				currentTime.Year, currentTime.Month, currentTime.Day,
				currentTime.ToString("yyyyMMdd"), blogId);

			// Method
			webRequest.Method = "POST";

			// Convert to byte array
			byte[] postBytes = Encoding.GetEncoding(1252).GetBytes(s);
				
			// Write data
			webRequest.ContentLength = postBytes.Length;
			Stream postStream = webRequest.GetRequestStream();
			postStream.Write(postBytes, 0, postBytes.Length);	
			postStream.Close();

			HttpWebResponse response = (HttpWebResponse) webRequest.GetResponse();

			// Populate the cookie collection
			response.Cookies = webRequest.CookieContainer.GetCookies(webRequest.RequestUri); 
			// Cookies from the login and from this post both accumulate in the same collection.
			Cookies.Add(response.Cookies);

			// Convert to a string
			Encoding encoding = System.Text.Encoding.UTF8;
			StreamReader reader = new StreamReader(
				response.GetResponseStream(), encoding, true);

			string result = reader.ReadToEnd();
			response.Close();
			reader.Close();
			foreach (Cookie cookie in response.Cookies)
			{
			}

			// Uses the same marker as Login: the post counts as published only if the response
			// page contains it.
			return result.IndexOf("<b>Blog Builder</b>") >= 0;
	
		}

		private string findString(string source, string preamble, string ending)
		{
			// Find the preamble
			int start = source.IndexOf(preamble) + preamble.Length;
			int end = source.IndexOf(ending, start + 1);
			string res = source.Substring(start, end - start + 1);
			return res;
		}



	}
}
