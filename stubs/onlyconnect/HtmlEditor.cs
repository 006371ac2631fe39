// Plain stand-in for the onlyconnect HtmlEditor control, which wraps Internet Explorer's
// HTML editing engine (not on Mono). Only the members that the program calls: a multi-line
// text area whose text is the HTML of the document's body, one paragraph a line.
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using mshtml;

namespace onlyconnect
{
	public enum EncodingType
	{
		Western
	}

	public class ComposeSettings
	{
		public Color BackColor;
		public Font DefaultFont;
		public bool Enabled;
		public Color ForeColor;
	}

	/// <summary>
	/// In this stub the editor is a plain text box whose text is the markup itself, one block a
	/// line; the real control hosts Internet Explorer's engine and shows the rendered document.
	/// </summary>
	public class HtmlEditor : TextBox
	{
		// a line that is already a block element is not wrapped in a paragraph
		private static readonly Regex BlockLine = new Regex(@"^<(P|H[1-6]|TABLE|DIV|UL|OL|PRE|BLOCKQUOTE)\b[^>]*>(.*)</\1>$",
			RegexOptions.IgnoreCase | RegexOptions.Singleline);

		public ComposeSettings DefaultComposeSettings = new ComposeSettings();
		public EncodingType DocumentEncoding;
		public bool OpenLinksInNewWindow;
		public HorizontalAlignment SelectionAlignment;
		public Color SelectionBackColor;
		public bool SelectionBullets;
		public Font SelectionFont;
		public Color SelectionForeColor;
		public bool SelectionNumbering;
		private HTMLDocument m_document;

		public HtmlEditor()
		{
			Multiline = true;
			AcceptsReturn = true;
			ScrollBars = ScrollBars.Vertical;
			ReadOnly = true;
			m_document = new HTMLDocument(this);
		}

		public bool IsDesignMode
		{
			get { return !ReadOnly; }
			set { ReadOnly = !value; }
		}

		public HTMLDocument Document
		{
			get { return m_document; }
		}

		internal string[] Paragraphs
		{
			get { return Text.Replace("\r\n", "\n").Split('\n'); }
			set { Text = String.Join("\r\n", value); }
		}

		public IHTMLElement CurrentElement
		{
			get
			{
				int line = Text.Substring(0, SelectionStart).Replace("\r\n", "\n").Split('\n').Length - 1;
				if (Paragraphs[line].Trim().Length == 0)
					return m_document.body;
				return new ParagraphElement(this, line);
			}
		}

		public string GetDocumentSource()
		{
			string body = "";
			foreach (string line in Paragraphs)
			{
				if (line.Trim().Length > 0)
					body += (body.Length > 0 ? "\r\n" : "") + OuterHtml(line);
			}
			return "<HTML><HEAD>\r\n<META http-equiv=Content-Type content=\"text/html; charset=windows-1252\">\r\n</HEAD>\r\n<BODY>"
				+ body + "</BODY></HTML>";
		}

		internal static string OuterHtml(string line)
		{
			return BlockLine.IsMatch(line) ? line : "<P>" + line + "</P>";
		}

		internal static Match Block(string line)
		{
			return BlockLine.Match(OuterHtml(line));
		}

		internal void Wrap(string tag)
		{
			if (SelectionLength == 0)
				return;
			int start = SelectionStart;
			SelectedText = "<" + tag + ">" + SelectedText + "</" + tag + ">";
			Select(start, SelectionStart - start);
		}
	}

	/// <summary>
	/// The paragraph on one line of the editor.
	/// </summary>
	internal class ParagraphElement : HTMLElement
	{
		private HtmlEditor m_editor;
		private int m_line;

		public ParagraphElement(HtmlEditor editor, int line) : base(HtmlEditor.Block(editor.Paragraphs[line]).Groups[1].Value.ToUpper())
		{
			m_editor = editor;
			m_line = line;
		}

		public override string innerHTML
		{
			get { return HtmlEditor.Block(m_editor.Paragraphs[m_line]).Groups[2].Value; }
			set { outerHTML = "<" + tagName + ">" + value + "</" + tagName + ">"; }
		}

		public override string outerHTML
		{
			get { return HtmlEditor.OuterHtml(m_editor.Paragraphs[m_line]); }
			set
			{
				string[] lines = m_editor.Paragraphs;
				lines[m_line] = value.Replace("\r", "").Replace("\n", "");
				m_editor.Paragraphs = lines;
			}
		}
	}

	/// <summary>
	/// The BODY: the whole text of the editor.
	/// </summary>
	internal class BodyElement : HTMLElement
	{
		private HtmlEditor m_editor;

		public BodyElement(HtmlEditor editor) : base("BODY")
		{
			m_editor = editor;
		}

		public override string innerHTML
		{
			get { return m_editor.Text; }
			set { m_editor.Text = value; }
		}

		public override IHTMLDOMNode appendChild(IHTMLDOMNode newChild)
		{
			string text = m_editor.Text;
			if (text.Length > 0 && !text.EndsWith("\n"))
				text += "\r\n";
			m_editor.Text = text + ((IHTMLElement) newChild).outerHTML;
			return newChild;
		}
	}
}

namespace mshtml
{
	public class HTMLDocument
	{
		private onlyconnect.HtmlEditor m_editor;
		private IHTMLElement m_body;

		public HTMLDocument(onlyconnect.HtmlEditor editor)
		{
			m_editor = editor;
			m_body = new onlyconnect.BodyElement(editor);
		}

		public IHTMLElement body
		{
			get { return m_body; }
		}

		public IHTMLElement createElement(string eTag)
		{
			if (eTag.ToLower() == "table")
				return new HTMLTable();
			return new HTMLElement(eTag.ToUpper());
		}

		public bool execCommand(string cmdID, bool showUI, object value)
		{
			switch (cmdID.ToLower())
			{
				case "cut":
					m_editor.Cut();
					return true;
				case "copy":
					m_editor.Copy();
					return true;
				case "paste":
					m_editor.Paste();
					return true;
				case "bold":
					m_editor.Wrap("B");
					return true;
				case "italic":
					m_editor.Wrap("I");
					return true;
			}
			return false;
		}
	}
}
