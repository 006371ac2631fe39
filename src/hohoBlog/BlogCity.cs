/*
 * Logs into a hosted blog by posting its login form, then publishes entries by posting its editor
 * form, sending browser-like headers. Login stores the blog name and fills the shared cookie
 * container with session cookies. AddBlog reuses both, so it must follow a successful Login. Both
 * calls judge success by finding a script redirect to the toolkit page in the returned HTML.
 */
using System;
using System.Text;
using System.Net;
using System.IO;

namespace hohoBlog
{
	/// <summary>
	/// Summary description for BlogCity.
	/// </summary>
	public class BlogCity
	{
		private CookieCollection Cookies;
		private static string m_name = "Blog-City";
		private string m_blogname;
		/// <summary>
		/// Shared by every request of this instance, so cookies set at login travel with later
		/// posts.
		/// </summary>
		private CookieContainer cookieContainer;
		
		public BlogCity()
		{
			Cookies = new CookieCollection();
			cookieContainer = new CookieContainer();
		}

		public string name
		{
			get { return BlogCity.m_name; }
		}
		
		public bool Login(string blogname, string username, string password)
		{
			return LoginAccount(blogname, username, password);
		}

		private bool LoginAccount(string blogname, string username, string password)
		{
			m_blogname = blogname;
			string SubmitURL = string.Format("http://{0}.blog-city.com/index.cfm", blogname);
			HttpWebRequest submit1;
			submit1 = (HttpWebRequest) WebRequest.Create(SubmitURL);
			submit1.UserAgent = "Mozilla/5.0 (Windows; U; Windows NT 5.1; en-US; rv:1.7) Gecko/20040707 Firefox/0.9.2";
			submit1.Method = "POST";
			submit1.Accept = "text/xml,application/xml,application/xhtml+xml,text/html;q=0.9,text/plain;q=0.8,image/png,*/*;q=0.5";
			submit1.KeepAlive = true;
			submit1.ContentType = "application/x-www-form-urlencoded";
			submit1.Referer = String.Format("http://{0}.blog-city.com", blogname);
			submit1.CookieContainer = cookieContainer;

			// Both values are URL-encoded, so the body is pure ASCII and its code page 1252 bytes
			// match its characters one for one.
			string postedData = String.Format("LOGIN_EMAIL={0}&LOGIN_PASSWORD={1}", WebUtility.UrlEncode(username), WebUtility.UrlEncode(password));
			submit1.Method="POST";
			byte[] bytes = System.Text.Encoding.GetEncoding(1252).GetBytes(postedData);
			// ContentLength has to be set before GetRequestStream, and the number of bytes written
			// must then equal it.
			submit1.ContentLength = bytes.Length;
				
			Stream os = submit1.GetRequestStream();
			os.Write(bytes, 0, bytes.Length);
			os.Close();

			HttpWebResponse resp1;
			resp1 = (HttpWebResponse) submit1.GetResponse();
			
			// Replaces the response's cookie list with everything the container now holds for this
			// URI, then copies that list into Cookies.
			resp1.Cookies = submit1.CookieContainer.GetCookies(submit1.RequestUri);
			Cookies.Add(resp1.Cookies);

			Encoding enc = System.Text.Encoding.UTF8;
			// Reads as UTF-8 unless a byte order mark names another encoding.
			StreamReader reader1 = new StreamReader(resp1.GetResponseStream(), enc, true);
			string content = reader1.ReadToEnd();
			resp1.Close();
			reader1.Close();

			foreach (Cookie c in resp1.Cookies)
			{
			}
			string search = "<script>document.location.href=\"/blogtoolkit/\";</script>";
			// Only the redirect script counts as success; an error page or changed markup returns
			// false.
			if (content.IndexOf(search) >= 0)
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
			// m_blogname is set only by Login, so AddBlog relies on Login having run first.
			string SubmitURL = string.Format("http://{0}.blog-city.com/blogtoolkit/submit/blogedit_v2.cfm", m_blogname);
			HttpWebRequest submit1;
			submit1 = (HttpWebRequest) WebRequest.Create(SubmitURL);
			submit1.UserAgent = "Mozilla/5.0 (Windows; U; Windows NT 5.1; en-US; rv:1.7) Gecko/20040707 Firefox/0.9.2";
			submit1.Method = "POST";
			submit1.Accept = "text/xml,application/xml,application/xhtml+xml,text/html;q=0.9,text/plain;q=0.8,image/png,*/*;q=0.5";
			submit1.KeepAlive = true;
			submit1.ContentType = "application/x-www-form-urlencoded";
			submit1.Referer = String.Format("http://{0}.blog-city.com/blogtoolkit/blogedit.cfm", m_blogname);
			submit1.CookieContainer = cookieContainer;

			// The clock fields are written as unpadded integers: at 14:05:09 they become
			// BUG_OPEN_HOUR=14, BUG_OPEN_MIN=5 and BUG_OPEN_SEC=9. DateTime.Now is read separately
			// for each field.
			string postedData = String.Format(
@"JAVASCRIPTTEST=&BID=0&BUG_STATE=1&BUG_STATE_OLD=1&BUG_OPEN_HOUR={0}&BUG_OPEN_MIN={1}&BUG_OPEN_SEC={2}&TIMEZONE=0&SAVESTATUS=&NOFLUSH=1&BUG_COMMENT=0&BUG_SECURITY=0&category=0&trackbacklist=&BUG_DISPLAYOWNER=0&BUG_TITLE={3}&DAY={4}&MONTH={5}&YEAR={6}&box2={7}",			
				DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second, WebUtility.UrlEncode(aSubject), DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year, WebUtility.UrlEncode(aBody));

			submit1.Method="POST";
			byte[] bytes = System.Text.Encoding.GetEncoding(1252).GetBytes(postedData);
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
			string search = "<script>document.location.href=\"/blogtoolkit/\";</script>";
			// Success is judged by the same redirect script as in LoginAccount.
			return content.IndexOf(search) >= 0;
		}

	}
}
