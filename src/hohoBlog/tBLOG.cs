/*
 * Client for the tBLOG service that first visits the home page, then signs in and posts entries
 * with GET requests whose query strings carry the form fields. One CookieContainer is shared by
 * all requests of an instance. Cookies from the home page visit are sent with the login request,
 * and the login cookies are sent with AddBlog. Success is decided by the absence of a members-only
 * notice in the returned page.
 */
using System;
using System.Net;
using System.Text;
using System.IO;
namespace hohoBlog
{
	public class tBLOG: IBlog
	{
		private static string m_name = "tBLOG";
		private CookieCollection Cookies;
		private CookieContainer cookieContainer;
		public tBLOG()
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
			// The home page is visited first so any cookies it sets are in the container before
			// credentials are sent. Its result is ignored.
			GoToHomepage();
			return LoginAccount(username, password);
		}

		/// <summary>
		/// Always returns true; failures surface only as exceptions from GetResponse. The page body
		/// is read but not inspected.
		/// </summary>
		private bool GoToHomepage()
		{
			String url = string.Format("http://www.tblog.com/");
			
			HttpWebRequest webRequest = (HttpWebRequest) HttpWebRequest.Create(url);

			// This request sets only the content type and the cookie container, so it goes out
			// with HttpWebRequest defaults for method, user agent and other headers.
			webRequest.ContentType = "application/x-www-form-urlencoded";
			webRequest.CookieContainer = cookieContainer;

			HttpWebResponse response = (HttpWebResponse) webRequest.GetResponse();

			// Populate the cookie collection
			response.Cookies = webRequest.CookieContainer.GetCookies(webRequest.RequestUri); 
			Cookies.Add(response.Cookies);

			Encoding encoding = System.Text.Encoding.UTF8;
			StreamReader reader = new StreamReader(
				response.GetResponseStream(), encoding);

			string result = reader.ReadToEnd();
			response.Close();
			reader.Close();
			foreach (Cookie cookie in response.Cookies)
			{
			}

			return true;
		}

		private bool LoginAccount(string username, string password)
		{
			// Credentials travel in the query string, URL-encoded so that characters such as & or
			// = in a password cannot split the parameters.
			String strUrl = string.Format("http://www.tblog.com/login.php?uname={0}&pass={1}&Submit=Login", 
				WebUtility.UrlEncode(username), WebUtility.UrlEncode(password));

			HttpWebRequest webRequest = (HttpWebRequest) HttpWebRequest.Create(strUrl);

			// Set properties
			webRequest.UserAgent = "Mozilla/5.0 (Windows; U; Windows NT 5.1; en-US; rv:1.7) Gecko/20040707 Firefox/0.9.2";
			webRequest.Method = "GET";
			webRequest.Accept = "text/xml,application/xml,application/xhtml+xml,text/html;q=0.9,text/plain;q=0.8,image/png,*/*;q=0.5";
			webRequest.KeepAlive = true;
			webRequest.ContentType = "application/x-www-form-urlencoded";
			webRequest.Referer = "http://www.tblog.com";
			webRequest.CookieContainer = cookieContainer;

			HttpWebResponse response = (HttpWebResponse) webRequest.GetResponse();

			// Populate the cookie collection
			response.Cookies = webRequest.CookieContainer.GetCookies(webRequest.RequestUri); 
			Cookies.Add(response.Cookies);

			Encoding encoding = System.Text.Encoding.UTF8;
			StreamReader reader = new StreamReader(
				response.GetResponseStream(), encoding, true);

			string s = reader.ReadToEnd();
			response.Close();
			reader.Close();
			foreach (Cookie cookie in response.Cookies)
			{

			}
			// Any page lacking the members-only notice counts as a successful login, so an
			// unexpected page also returns true.
			if (s.IndexOf("Sorry, this feature is only avaliable for tBLOG members") < 0)
				return true;	//login successfully
			else
				return false;	//fail to login

		}

		private void WriteToFile(String content, String filename)
		{
			StreamWriter sw = File.CreateText(filename);
			sw.WriteLine(content);
			sw.Close();
		}

		public bool AddBlog(string aSubject, string aBody)
		{
			// The body goes into {1} and the subject into {0}, both URL-encoded. The category
			// value is pre-encoded, with + for a space and %27 for an apostrophe.
			String url = string.Format("http://www.tblog.com/post.php?message={1}&cat=Misc.+Weblog%27s&blog_subject={0}&postit=Publish+this+post&postit=", 
				WebUtility.UrlEncode(aSubject), WebUtility.UrlEncode(aBody));
			HttpWebRequest webRequest = (HttpWebRequest) HttpWebRequest.Create(url);

			// Set properties
			webRequest.UserAgent = "Mozilla/5.0 (Windows; U; Windows NT 5.1; en-US; rv:1.7) Gecko/20040707 Firefox/0.9.2";
			webRequest.Method = "GET";
			webRequest.Accept = "text/xml,application/xml,application/xhtml+xml,text/html;q=0.9,text/plain;q=0.8,image/png,*/*;q=0.5";
			webRequest.KeepAlive = true;
			webRequest.ContentType = "application/x-www-form-urlencoded";
			webRequest.Referer = "http://www.tblog.com";
			// Reusing the container sends the session cookies gathered during login.
			webRequest.CookieContainer = cookieContainer;

			HttpWebResponse response = (HttpWebResponse) webRequest.GetResponse();

			// Populate the cookie collection
			response.Cookies = webRequest.CookieContainer.GetCookies(webRequest.RequestUri); 
			Cookies.Add(response.Cookies);

			Encoding encoding = System.Text.Encoding.UTF8;
			StreamReader reader = new StreamReader(
				response.GetResponseStream(), encoding, true);

			string result = reader.ReadToEnd();
			response.Close();
			reader.Close();
			foreach (Cookie cookie in response.Cookies)
			{
			}
			// Uses the same rule as login: the post is judged published unless the members-only
			// notice comes back in the response.
			return result.IndexOf("Sorry, this feature is only avaliable for tBLOG members") < 0;
	
		}

	}
}
