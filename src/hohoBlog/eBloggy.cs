/*
 * Logs into a blog host and posts entries through its web forms, sending browser-like headers.
 * LoginAccount posts the credentials and fills a per-instance cookie container. AddBlog sends the
 * entry with those cookies, so it only works after a successful login. Both methods treat any
 * reply that lacks the invalid-username message as success.
 */
using System;
using System.Text;
using System.Net;
using System.IO;

namespace hohoBlog
{
	/// <summary>
	/// Summary description for eBloggy.
	/// </summary>
	public class eBloggy : IBlog
	{
		private CookieCollection Cookies;
		private static string m_name = "eBloggy";
		private string m_username;
		/// <summary>
		/// Carries the session cookie from the login post to AddBlog; a new instance starts with no
		/// session.
		/// </summary>
		private CookieContainer cookieContainer;

		public eBloggy()
		{
			Cookies = new CookieCollection();
			cookieContainer = new CookieContainer();
		}

		public string name
		{
			get { return eBloggy.m_name; }
		}
		
		public bool Login(string username, string password)
		{
			return LoginAccount(username, password);
		}

		private bool LoginAccount(string username, string password)
		{			
			m_username = username;
			string SubmitURL = "http://www.ebloggy.com/process_login.php";
			HttpWebRequest submit1;
			submit1 = (HttpWebRequest) WebRequest.Create(SubmitURL);
			submit1.UserAgent = "Mozilla/5.0 (Windows; U; Windows NT 5.1; en-US; rv:1.7) Gecko/20040707 Firefox/0.9.2";
			submit1.Method = "POST";
			submit1.Accept = "text/xml,application/xml,application/xhtml+xml,text/html;q=0.9,text/plain;q=0.8,image/png,*/*;q=0.5";
			submit1.KeepAlive = true;
			submit1.ContentType = "application/x-www-form-urlencoded";
			submit1.Referer = "http://www.ebloggy.com";
			submit1.CookieContainer = cookieContainer;

			// URL-encoding keeps the body ASCII, so the 1252 bytes below match its length in
			// characters.
			string postedData = String.Format("username={0}&password={1}", WebUtility.UrlEncode(username), WebUtility.UrlEncode(password));
			submit1.Method="POST";
			byte[] bytes = System.Text.Encoding.GetEncoding(1252).GetBytes(postedData);
			submit1.ContentLength = bytes.Length;
				
			Stream os = submit1.GetRequestStream();
			os.Write(bytes, 0, bytes.Length);
			os.Close();

			HttpWebResponse resp1;
			resp1 = (HttpWebResponse) submit1.GetResponse();
			
			// Copies every cookie the container holds for the login URI into the response, and
			// then into Cookies.
			resp1.Cookies = submit1.CookieContainer.GetCookies(submit1.RequestUri);
			Cookies.Add(resp1.Cookies);

			Encoding enc = System.Text.Encoding.UTF8;
			StreamReader reader1 = new StreamReader(resp1.GetResponseStream(), enc, true);
			string content = reader1.ReadToEnd();
			resp1.Close();
			reader1.Close();

			foreach (Cookie c in resp1.Cookies)
			{
			}
			// Failure is detected only by the presence of this text; any other reply, including an
			// unrelated page, counts as a successful login.
			if (content.IndexOf("Invalid username") < 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		private void WriteToFile(string content, string filename)
		{
			StreamWriter sw = System.IO.File.CreateText(filename);
			sw.WriteLine(content);
			sw.Close();
		}

		public bool AddBlog(string aSubject, string aBody)
		{
			string SubmitURL = string.Format("http://www.ebloggy.com/process_writeblog.php");
			HttpWebRequest submit1;
			submit1 = (HttpWebRequest) WebRequest.Create(SubmitURL);
			submit1.UserAgent = "Mozilla/5.0 (Windows; U; Windows NT 5.1; en-US; rv:1.7) Gecko/20040707 Firefox/0.9.2";
			submit1.Method = "POST";
			submit1.Accept = "text/xml,application/xml,application/xhtml+xml,text/html;q=0.9,text/plain;q=0.8,image/png,*/*;q=0.5";
			submit1.KeepAlive = true;
			submit1.ContentType = "application/x-www-form-urlencoded";
			submit1.Referer = "http://www.ebloggy.com";
			submit1.CookieContainer = cookieContainer;

			// chars is the length of the raw body in UTF-16 characters, not of the encoded text: a
			// body of "a b" (3 characters) sends chars=3 while entry carries a+b.
			string postedData = String.Format("title={0}&smilies=0&entry={1}&chars={2}&status=Public&comments=A"
				, WebUtility.UrlEncode(aSubject), WebUtility.UrlEncode(aBody), aBody.Length);

			submit1.Method="POST";
			byte[] bytes = System.Text.Encoding.GetEncoding(1252).GetBytes(postedData);
			// ContentLength must be set before GetRequestStream, and the bytes written must match
			// it.
			submit1.ContentLength = bytes.Length;
				
			Stream os = submit1.GetRequestStream();
			os.Write(bytes, 0, bytes.Length);
			os.Close();

			HttpWebResponse resp1;
			resp1 = (HttpWebResponse) submit1.GetResponse();
			
			resp1.Cookies = submit1.CookieContainer.GetCookies(submit1.RequestUri);
			Cookies.Add(resp1.Cookies);

			Encoding enc = System.Text.Encoding.UTF8;
			StreamReader reader1 = new StreamReader(resp1.GetResponseStream(), enc, true);
			string content = reader1.ReadToEnd();
			resp1.Close();
			reader1.Close();
			
			foreach (Cookie c in resp1.Cookies)
			{
			}
			// Uses the login page's error text as the failure marker, so any reply without it
			// reports success.
			return content.IndexOf("Invalid username") < 0;
		}

	}
}
