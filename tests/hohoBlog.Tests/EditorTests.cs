/*
 * Drives the message editor through the form's toolbar buttons and checks the editor text, where
 * each line stands for one body paragraph: bold and italic wrap the selection, heading rewrites
 * the line holding the selection, table is appended to the body, and the HTML switch moves the
 * body's markup into a plain text box.
 */
using System.Windows.Forms;
using onlyconnect;
using Xunit;

namespace hohoBlog.Tests
{
	public class EditorTests
	{
		[Fact]
		public void BoldItalicHeadingAndTableChangeTheDocument()
		{
			using (Ui ui = new Ui())
			{
				HtmlEditor editor = ui.Get<HtmlEditor>("htmlMessage");
				Assert.True(editor.IsDesignMode);
				editor.Text = "hello world\r\nsecond";
				// Selects "world" (offset 6, length 5); each wrap reselects the whole wrapped
				// text, so italic lands outside bold.
				editor.Select(6, 5);
				ui.Click("butBold");
				ui.Click("butItalic");
				Assert.Equal("hello <I><B>world</B></I>\r\nsecond", editor.Text);
				ui.Click("butHeading");
				ui.Click("butTable");
				// The heading replaced only the first line, where the selection lies, and the
				// table follows a new line break, with five rows of three numbered cells.
				Assert.Equal("<h1>hello <I><B>world</B></I></h1>\r\nsecond\r\n<TABLE border=2 cols=3><TBODY>"
					+ "<TR><TD>0</TD><TD>1</TD><TD>2</TD></TR>"
					+ "<TR><TD>0</TD><TD>1</TD><TD>2</TD></TR>"
					+ "<TR><TD>0</TD><TD>1</TD><TD>2</TD></TR>"
					+ "<TR><TD>0</TD><TD>1</TD><TD>2</TD></TR>"
					+ "<TR><TD>0</TD><TD>1</TD><TD>2</TD></TR></TBODY></TABLE>", editor.Text);
			}
		}

		[Fact]
		public void HeadingOnAnEmptyDocumentChangesNothing()
		{
			using (Ui ui = new Ui())
			{
				// With no text the only line is blank, so the current element is the body, and
				// nothing is rewritten.
				ui.Click("butHeading");
				Assert.Equal("", ui.Get<HtmlEditor>("htmlMessage").Text);
			}
		}

		[Fact]
		public void CutCopyAndPasteUseTheClipboard()
		{
			using (Ui ui = new Ui())
			{
				HtmlEditor editor = ui.Get<HtmlEditor>("htmlMessage");
				editor.Text = "one two";
				// Copies "one " and pastes it at the end; cutting "two" then leaves it on the
				// clipboard for the paste at offset 0.
				editor.Select(0, 4);
				ui.Click("butCopy");
				editor.Select(7, 0);
				ui.Click("butPaste");
				Assert.Equal("one twoone ", editor.Text);
				editor.Select(4, 3);
				ui.Click("butCut");
				Assert.Equal("one one ", editor.Text);
				editor.Select(0, 0);
				ui.Click("butPaste");
				Assert.Equal("twoone one ", editor.Text);
			}
		}

		[Fact]
		public void SwitchToHtmlEditorPutsTheRawBodyInTheTextBox()
		{
			using (Ui ui = new Ui())
			{
				ui.Get<HtmlEditor>("htmlMessage").Text = "first & more\r\n<h1>second</h1>";
				Ui.Confirm(() => ui.Click("butSwitchHtml"), DialogResult.No);
				Assert.True(ui.Get<Button>("butBold").Enabled);
				Ui.Confirm(() => ui.Click("butSwitchHtml"), DialogResult.Yes);
				TextBox raw = ui.Get<TextBox>("txtMessage");
				// Each line becomes its block HTML, the plain line in P tags and the heading kept
				// as is, joined with nothing between them and with & left unescaped.
				Assert.Equal("<P>first & more</P><h1>second</h1>", raw.Text);
				Assert.True(raw.Visible);
				Assert.False(ui.Get<HtmlEditor>("htmlMessage").Visible);
				Assert.False(ui.Get<Button>("butBold").Enabled);
				Assert.False(ui.Get<Button>("butSwitchHtml").Enabled);
			}
		}
	}
}
