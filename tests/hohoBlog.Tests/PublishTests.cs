/*
 * Publishes a subject and message through the main form to six blog services, with every request
 * routed by the shared BlogServer fixture to the local test server, and checks the status lines
 * and the blog pages served afterward. It also covers a wrong password, feedback that is sent or
 * fails, and, in RejectedPostTests, posts refused after login by a server whose sessions expire at
 * once.
 */
using System;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using onlyconnect;
using Xunit;

namespace hohoBlog.Tests
{
	public class PublishTests : IClassFixture<BlogServer>
	{
		/// <summary>
		/// The two editor lines are posted as two P blocks with nothing between them, and &amp;
		/// goes out unescaped, as Body shows.
		/// </summary>
		private const string Message = "first line & more\r\n<B>second</B> line";
		private const string Body = "<P>first line & more</P><P><B>second</B> line</P>";
		private BlogServer m_server;

		public PublishTests(BlogServer server)
		{
			m_server = server;
		}

		/// <summary>Fills the service's account from stubs/accounts.json and ticks it; gives its blog URL.</summary>
		internal static string Account(Ui ui, string service, string password)
		{
			mainForm f = ui.Form;
			// Checkbox names use the service key, so Blog-City's box is cbBlogCity; a null
			// password gives the account's right one.
			ui.Get<CheckBox>("cb" + service).Checked = true;
			switch (service)
			{
				case "MindSay":
					f.txtMindSayUsername.Text = "alice";
					f.txtMindSayPassword.Text = password ?? "mind-pass";
					return "http://www.mindsay.com/alice";
				case "tBLOG":
					f.txttBLOGusername.Text = "alice";
					f.txttBLOGpassword.Text = password ?? "tblog-pass";
					return "http://www.tblog.com/alice";
				case "eBloggy":
					f.txteBloggyUsername.Text = "alice";
					f.txteBloggyPassword.Text = password ?? "ebloggy-pass";
					return "http://www.ebloggy.com/alice";
				case "BlogCity":
					f.txtBlogCityblogname.Text = "alice";
					f.txtBlogCityusername.Text = "alice@example.org";
					f.txtBlogCitypassword.Text = password ?? "city-pass";
					return "http://alice.blog-city.com/";
				case "Bravenet":
					f.txtBravenetUsername.Text = "alice";
					f.txtBravenetPassword.Text = password ?? "brave-pass";
					return "http://pub7.bravenet.com/journal/alice";
				default:
					f.txtTripodUsername.Text = "alice";
					f.txtTripodPassword.Text = password ?? "tripod-pass";
					f.txtTripodBlogId.Text = "1234";
					return "http://blog.tripod.lycos.com/alice";
			}
		}

		/// <summary>
		/// Each ticked service adds two status lines, first logging in and then its result, so
		/// answers is the count of ticked services and index 1 is the first result.
		/// </summary>
		internal static string[] Publish(Ui ui, string subject, int answers)
		{
			ui.Get<TextBox>("txtSubject").Text = subject;
			ui.Get<HtmlEditor>("htmlMessage").Text = Message;
			ui.Click("butBlogAll");
			ListBox status = ui.Get<ListBox>("lstStatus");
			Ui.WaitFor(() => status.Items.Count == 2 * answers);
			return status.Items.Cast<string>().ToArray();
		}

		[Theory]
		[InlineData("MindSay", "MindSay")]
		[InlineData("tBLOG", "tBLOG")]
		[InlineData("eBloggy", "eBloggy")]
		[InlineData("BlogCity", "Blog-City")]
		[InlineData("Bravenet", "Bravenet")]
		[InlineData("Tripod", "Tripod")]
		public void PublishesSubjectAndBodyWhole(string service, string name)
		{
			using (Ui ui = new Ui())
			{
				string blog = Account(ui, service, null);
				// A fresh Guid in the subject keeps posts from earlier tests on the same server
				// from matching.
				string subject = "Hello & welcome " + Guid.NewGuid();
				Assert.Equal(new[] { name + ": Logging in...", name + ": Blog published successfully" }, Publish(ui, subject, 1));
				// The blog page shows the subject in an h2 heading, then a newline, then the body
				// exactly as the editor sent it.
				Assert.Contains("<h2>" + subject + "</h2>\n" + Body, m_server.Page(blog));
			}
		}

		[Fact]
		public void PublishesToEveryTickedServiceInOnePress()
		{
			using (Ui ui = new Ui())
			{
				string[] services = { "MindSay", "tBLOG", "eBloggy", "BlogCity", "Bravenet", "Tripod" };
				string[] blogs = services.Select(s => Account(ui, s, null)).ToArray();
				string subject = "All at once " + Guid.NewGuid();
				// Six services give twelve status lines, six of them successes.
				Assert.Equal(6, Publish(ui, subject, 6).Count(s => s.EndsWith(": Blog published successfully")));
				foreach (string blog in blogs)
					Assert.Contains("<h2>" + subject + "</h2>", m_server.Page(blog));
			}
		}

		[Fact]
		public void WrongPasswordIsReportedAndNothingIsPosted()
		{
			using (Ui ui = new Ui())
			{
				string blog = Account(ui, "Bravenet", "wrong");
				string subject = "Refused " + Guid.NewGuid();
				Assert.Equal(new[] { "Bravenet: Logging in...", "Bravenet: Incorrect login information" }, Publish(ui, subject, 1));
				// The refused login leaves no post on the page, and the form stays open.
				Assert.DoesNotContain(subject, m_server.Page(blog));
				Assert.True(ui.Form.Visible);
			}
		}

		[Fact]
		public void FeedbackIsSentAndRecorded()
		{
			using (Ui ui = new Ui())
			{
				TextBox feedback = ui.Get<TextBox>("txtFeedback");
				ui.Get<TabControl>("OptionPanel").SelectedTab = ui.Get<TabPage>("tabPublishBlogs");
				// Calls the protected OnMouseDown through reflection to act as a click in the box,
				// which empties it.
				typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(feedback, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
				Assert.Equal("", feedback.Text);
				feedback.Text = "Nice & quick " + Guid.NewGuid();
				// The label counts down from 250, so for example 50 characters typed give (200
				// characters left).
				Assert.Equal(String.Format("Feedback: ({0} characters left)", 250 - feedback.Text.Length), ui.Get<Label>("lblFeedback").Text);
				string sent = feedback.Text;
				ui.Click("butFeedback");
				Ui.WaitFor(() => feedback.Text.StartsWith("Feedback sent.  Thank you!"));
				// Output is filled from the server's output-reading thread, so it is read under
				// the same lock.
				lock (m_server.Output)
					Assert.Contains("feedback: " + sent, m_server.Output);
			}
		}

		[Fact]
		public void FeedbackThatCannotBeSentIsReportedAndTheProgramGoesOn()
		{
			IWebProxy proxy = WebRequest.DefaultWebProxy;
			// Sends requests to port 1 on the local host instead of the test server; the expected
			// status line shows that sending then fails, and the fixture's proxy is put back in
			// finally because DefaultWebProxy is shared by the whole process.
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
			try
			{
				using (Ui ui = new Ui())
				{
					ui.Click("butFeedback");
					ListBox status = ui.Get<ListBox>("lstStatus");
					Ui.WaitFor(() => status.Items.Count == 1);
					Assert.StartsWith("Feedback: ", (string) status.Items[0]);
					Assert.True(ui.Form.Visible);
				}
			}
			finally
			{
				WebRequest.DefaultWebProxy = proxy;
			}
		}
	}

	/// <summary>
	/// A separate fixture class, because it needs the server started with a session lifetime of 0
	/// seconds, so each session has expired when the post arrives.
	/// </summary>
	public class RejectedPostTests : IClassFixture<ExpiringBlogServer>
	{
		private BlogServer m_server;

		public RejectedPostTests(ExpiringBlogServer server)
		{
			m_server = server;
		}

		/// <summary>
		/// Tripod's line carries the HTTP 403 error text; the others give a plain not-published
		/// message.
		/// </summary>
		[Theory]
		[InlineData("MindSay", "MindSay: Blog was not published")]
		[InlineData("tBLOG", "tBLOG: Blog was not published")]
		[InlineData("eBloggy", "eBloggy: Blog was not published")]
		[InlineData("BlogCity", "Blog-City: Blog was not published")]
		[InlineData("Bravenet", "Bravenet: Blog was not published")]
		[InlineData("Tripod", "Tripod: The remote server returned an error: (403) Forbidden.")]
		public void PostRefusedAfterLoginIsReportedAndTheProgramGoesOn(string service, string status)
		{
			using (Ui ui = new Ui())
			{
				string blog = PublishTests.Account(ui, service, null);
				string subject = "Refused " + Guid.NewGuid();
				Assert.Equal(status, PublishTests.Publish(ui, subject, 1)[1]);
				Assert.DoesNotContain(subject, m_server.Page(blog));
				Assert.True(ui.Form.Visible);
			}
		}
	}
}
