/*
 * Drives a blog host's web forms in four requests. Login first fetches the home page so the cookie
 * container holds the site's initial cookies. It then posts the credentials and scrapes the number
 * of the user's pub server from the reply. AddBlog loads that server's post page to scrape a
 * hidden form token, then posts the entry with it. The server number and the token live in static
 * fields, so all instances share them and keep the values from the latest login and post page.
 */
using System;
using System.Text;
using System.Net;
using System.IO;

namespace hohoBlog
{
	/// <summary>
	/// Summary description for Bravenet.
	/// </summary>
	public class Bravenet
	{
		private CookieCollection Cookies;
		private static string m_name = "Bravenet";
		/// <summary>
		/// One container per instance carries the session cookies from CheckCookie through
		/// LoginAccount to the posting requests.
		/// </summary>
		private CookieContainer cookieContainer;
		private static string m_post_form_fp;
		/// <summary>
		/// Holds the text between "pub" and the host suffix; it stays null until a login reply
		/// contains the terms link.
		/// </summary>
		private static string m_server;
		
		public Bravenet()
		{
			Cookies = new CookieCollection();
			cookieContainer = new CookieContainer();
		}

		public string name
		{
			get { return Bravenet.m_name; }
		}
		
		public bool Login(string username, string password)
		{
			CheckCookie();
			return LoginAccount(username, password);
		}

		private bool CheckCookie()
		{
			// Only collects cookies; the body is read but not examined, and the method returns
			// true whenever the request succeeds.
			string SubmitURL = string.Format("http://www.bravenet.com/index.php");
			HttpWebRequest submit1;
			submit1 = (HttpWebRequest) WebRequest.Create(SubmitURL);
			submit1.UserAgent = "Mozilla/5.0 (Windows; U; Windows NT 5.1; en-US; rv:1.7) Gecko/20040707 Firefox/0.9.2";
			submit1.Method = "GET";
			submit1.Accept = "text/xml,application/xml,application/xhtml+xml,text/html;q=0.9,text/plain;q=0.8,image/png,*/*;q=0.5";
			submit1.KeepAlive = true;
			submit1.ContentType = "application/x-www-form-urlencoded";
			submit1.Referer = String.Format("http://www.bravenet.com/index.php");
			submit1.CookieContainer = cookieContainer;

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
			return true;
		}

		private bool LoginAccount(string username, string password)
		{
			string SubmitURL = string.Format("http://www.bravenet.com/index.php");
			HttpWebRequest submit1;
			submit1 = (HttpWebRequest) WebRequest.Create(SubmitURL);
			submit1.UserAgent = "Mozilla/5.0 (Windows; U; Windows NT 5.1; en-US; rv:1.7) Gecko/20040707 Firefox/0.9.2";
			submit1.Method = "POST";
			submit1.Accept = "text/xml,application/xml,application/xhtml+xml,text/html;q=0.9,text/plain;q=0.8,image/png,*/*;q=0.5";
			submit1.KeepAlive = true;
			submit1.ContentType = "application/x-www-form-urlencoded";
			submit1.Referer = String.Format("http://www.bravenet.com/index.php");
			submit1.CookieContainer = cookieContainer;

			string postedData = String.Format("login=1&userid={0}&password={1}", WebUtility.UrlEncode(username), WebUtility.UrlEncode(password));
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

			string serverSearch = ".bravenet.com/global/terms.php";
			int hdrend = content.IndexOf(serverSearch);
			// If the link is absent, m_server keeps its previous value.
			if (hdrend >= 0)
			{
				// Starts 10 characters before the match and finds "pub"; the text between it and
				// the match is the server number, so a reply where pub12 precedes the match yields
				// 12.
				int hdrstart = hdrend-10;
				int hdroffset = content.IndexOf("pub", hdrstart);
				m_server = content.Substring(hdroffset + "pub".Length, hdrend-hdroffset-"pub".Length);
			}

			foreach (Cookie c in resp1.Cookies)
			{
			}
			// Login counts as successful only when the members area title appears in the reply.
			string search = "Bravenet Members Area";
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
			// The post page must be fetched first, because PostBlog sends the token it scrapes.
			GoToPostPage();
			return PostBlog(aSubject, aBody);		
		}

		private bool GoToPostPage()
		{
			string SubmitURL = string.Format("http://pub{0}.bravenet.com/journal/post.php", m_server);
			HttpWebRequest submit1;
			submit1 = (HttpWebRequest) WebRequest.Create(SubmitURL);
			submit1.UserAgent = "Mozilla/5.0 (Windows; U; Windows NT 5.1; en-US; rv:1.7) Gecko/20040707 Firefox/0.9.2";
			submit1.Method = "GET";
			submit1.Accept = "text/xml,application/xml,application/xhtml+xml,text/html;q=0.9,text/plain;q=0.8,image/png,*/*;q=0.5";
			submit1.KeepAlive = true;
			submit1.ContentType = "application/x-www-form-urlencoded";
			submit1.Referer = String.Format("http://pub{0}.bravenet.com/journal/post.php", m_server);
			submit1.CookieContainer = cookieContainer;

			HttpWebResponse resp1;
			resp1 = (HttpWebResponse) submit1.GetResponse();
			
			resp1.Cookies = submit1.CookieContainer.GetCookies(submit1.RequestUri);
			Cookies.Add(resp1.Cookies);

			Encoding enc = System.Text.Encoding.UTF8;
			StreamReader reader1 = new StreamReader(resp1.GetResponseStream(), enc, true);
			string content = reader1.ReadToEnd();
			resp1.Close();
			reader1.Close();
			string searchString = "<input type=\"hidden\" name=\"post_form_fp\" value=\"";
			// If the hidden field is missing, findString returns an empty string and the post goes
			// out without a token value.
			m_post_form_fp = findString(content, searchString, "\"");

			foreach (Cookie c in resp1.Cookies)
			{
			}
			return true;
		}

		public bool PostBlog(string aSubject, string aBody)
		{
			string SubmitURL = string.Format("http://pub{0}.bravenet.com/journal/post.php", m_server);
			HttpWebRequest submit1;
			submit1 = (HttpWebRequest) WebRequest.Create(SubmitURL);
			submit1.UserAgent = "Mozilla/5.0 (Windows; U; Windows NT 5.1; en-US; rv:1.7) Gecko/20040707 Firefox/0.9.2";
			submit1.Method = "GET";
			submit1.Accept = "text/xml,application/xml,application/xhtml+xml,text/html;q=0.9,text/plain;q=0.8,image/png,*/*;q=0.5";
			submit1.KeepAlive = true;
			submit1.ContentType = "application/x-www-form-urlencoded";
			submit1.Referer = String.Format("http://www.bravenet.com/journal/post.php");
			submit1.CookieContainer = cookieContainer;

			DateTime dt = DateTime.Now;

			// Placeholders follow argument order, not text order: {3} is the year, {4} the month
			// and {5} the day. The time is sent as H%3AM%3AS, %3A being an encoded colon, so
			// 9:05:07 becomes 9%3A5%3A7.
			string postedData = String.Format(
				"form_name=post_form&post_form_fp={0}&post_form_submitted=1&entryid=&title={1}&font=Tahoma&font=1" +
					"&disablesmilies_content=1&content={2}&convert_smilies_content=1&response1=&response2=&comment_privacy=0&ping=1&abbreviations=1" +
					"&dobmonth={4}&dobday={5}&dobyear={3}&dob=1&posttime={6}%3A{7}%3A{8}&submit=Post+Entry+%C2%BB"
				, WebUtility.UrlEncode(m_post_form_fp), WebUtility.UrlEncode(aSubject), WebUtility.UrlEncode(aBody), dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);

			// Overrides the GET set above. The method has to be POST before GetRequestStream,
			// which HttpWebRequest rejects for GET.
			submit1.Method="POST";
			// Everything in the body is URL-encoded or already escaped, so its number of 1252
			// bytes equals its number of characters.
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
			// Success is judged by the same members area text as the login.
			return content.IndexOf("Bravenet Members Area") >= 0;
		}

		/// <summary>
		/// Returns the text after the first preamble up to the next ending, or an empty string when
		/// the preamble is absent. The search for the ending starts one character past the start of
		/// the value. With preamble value=" and ending ", the source value="abc" yields abc.
		/// </summary>
		private string findString(string source, string preamble, string ending)
		{
			if (source.IndexOf(preamble) < 0)
				return "";
			int startIndex = source.IndexOf(preamble) + preamble.Length;
			int count = source.IndexOf(ending, startIndex+1);
			string s = source.Substring(startIndex, count-startIndex);

			return s;
		}
	}
}
