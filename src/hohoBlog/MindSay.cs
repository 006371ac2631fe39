/*
 * Client for the MindSay blog service that signs in over HTTP and posts entries as form
 * submissions. One CookieContainer is shared by every request of an instance, so session cookies
 * set during Login are sent with AddBlog; Login must run first on the same instance. Success is
 * judged by searching the returned HTML for a fixed heading, not by status code.
 */
using System;
using System.Net;
using System.Text;
using System.IO;
using System.Drawing.Imaging;

namespace hohoBlog
{
	public class MindSay : IBlog
	{
		private static string m_name = "MindSay";
		/// <summary>
		/// Attached to every request, so cookies set by one response are replayed on later requests
		/// from this instance.
		/// </summary>
		private CookieContainer cookieContainer;
		private CookieCollection Cookies;
		public MindSay()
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

			// Create the request back
			String strUrl = string.Format("http://login.mindsay.com/login.mws");

			HttpWebRequest webRequest = (HttpWebRequest) HttpWebRequest.Create(strUrl);

			// Set properties
			webRequest.UserAgent = "Mozilla/5.0 (Windows; U; Windows NT 5.1; en-US; rv:1.7) Gecko/20040707 Firefox/0.9.2";
			webRequest.Method = "GET";
			webRequest.Accept = "text/xml,application/xml,application/xhtml+xml,text/html;q=0.9,text/plain;q=0.8,image/png,*/*;q=0.5";
			webRequest.KeepAlive = true;
			webRequest.ContentType = "application/x-www-form-urlencoded";
			webRequest.Referer = string.Format("http://www.mindsay.com/login.mws");
			webRequest.CookieContainer = cookieContainer;

			// The credentials are registered only for the login address and the Basic scheme, so
			// they are offered only when that address asks for Basic authentication.
			CredentialCache credentialCache = new CredentialCache();
			credentialCache.Add(
				new Uri("http://login.mindsay.com/login.mws"),
				"Basic", 
				new NetworkCredential(username, password) );
			webRequest.Credentials = credentialCache;

			// GetResponse throws WebException for error status codes, so those surface as
			// exceptions rather than as a false result.
			HttpWebResponse response = (HttpWebResponse) webRequest.GetResponse();

			// Populate the cookie collection
			response.Cookies = webRequest.CookieContainer.GetCookies(webRequest.RequestUri); 
			// The copied list holds everything the shared container has for this address,
			// including cookies from earlier requests.
			Cookies.Add(response.Cookies);

			System.Text.Encoding encoding = System.Text.Encoding.UTF8;
			StreamReader reader = new StreamReader(
				response.GetResponseStream(), encoding, true);

			string s = reader.ReadToEnd();
			response.Close();
			reader.Close();
			foreach (Cookie cookie in response.Cookies)
			{
			}
			string pattern = "<h2 class=\"heading\">Recent updates - what your friends are saying</h2>";
			// Success means the page contains the recent-updates heading shown to a signed-in
			// user.
			if (s.IndexOf(pattern) >= 0)
				return true;
			else
				return false;

		}

		public CookieCollection getCookies()
		{
			return Cookies;
		}

		private void WriteToFile(String content, String filename)
		{
			StreamWriter sw = File.CreateText(filename);
			sw.WriteLine(content);
			sw.Close();
		}

		public bool AddBlog(string aSubject, string anEvent)
		{
			// Create the request back
			String strUrl = string.Format("http://www.mindsay.com/blog.mws");

			HttpWebRequest webRequest = (HttpWebRequest) HttpWebRequest.Create(strUrl);

			// Set properties
			webRequest.UserAgent = "Mozilla/5.0 (Windows; U; Windows NT 5.1; en-US; rv:1.7) Gecko/20040707 Firefox/0.9.2";
			webRequest.Method = "POST";
			webRequest.Accept = "text/xml,application/xml,application/xhtml+xml,text/html;q=0.9,text/plain;q=0.8,image/png,*/*;q=0.5";
			webRequest.KeepAlive = true;
			webRequest.ContentType = "application/x-www-form-urlencoded";
					
			webRequest.Referer = string.Format("http://www.mindsay.com/blog.mws");
			webRequest.CookieContainer = cookieContainer;

			DateTime currentTime = DateTime.Now;
			// Placeholders {2} to {7} are year, month, day, hour, minute and second. %3A encodes a
			// colon and + a space. The numbers are not zero-padded, so nine minutes is written as
			// 9.
			string postData = "action=blogpost&datetime={2}-{3}-{4}+{5}%3A{6}%3A{7}&postto=all&subject={0}&blog={1}";

			string s = String.Format(postData, WebUtility.UrlEncode(aSubject), WebUtility.UrlEncode(anEvent),
				currentTime.Year, currentTime.Month, currentTime.Day,
				currentTime.Hour, currentTime.Minute, currentTime.Second);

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
			response.Cookies = webRequest.CookieContainer.GetCookies(webRequest.RequestUri); 
			Cookies.Add(response.Cookies);

			Encoding encoding1 = System.Text.Encoding.UTF8;
			StreamReader reader = new StreamReader(
				response.GetResponseStream(), encoding1, true);

			string result = reader.ReadToEnd();
			response.Close();
			reader.Close();
			foreach (Cookie cookie in response.Cookies)
			{
			}
			string pattern = "<h2 class=\"heading\">Recent updates - what your friends are saying</h2>";
			// The post counts as successful when the server answers with the same signed-in
			// heading that Login checks for.
			if (result.IndexOf(pattern) >= 0)
				return true;
			else
				return false;
	
		}
	}
}
