// Plain stand-in for the parts of Internet Explorer's mshtml document model that the program
// calls: elements with their HTML, tables with rows and cells, and nodes that take children.
using System;
using System.Collections;

namespace mshtml
{
	public interface IHTMLElement
	{
		string tagName { get; }
		string innerHTML { get; set; }
		string outerHTML { get; set; }
	}

	public interface IHTMLDOMNode
	{
		IHTMLDOMNode appendChild(IHTMLDOMNode newChild);
	}

	public interface IHTMLTable
	{
		int cols { get; set; }
		object border { get; set; }
		object insertRow(int index);
	}

	public interface IHTMLTableRow
	{
		object insertCell(int index);
	}

	public class HTMLElement : IHTMLElement, IHTMLDOMNode
	{
		private string m_tagName;
		private string m_innerHTML = "";
		protected ArrayList Children = new ArrayList();

		public HTMLElement(string tagName)
		{
			m_tagName = tagName;
		}

		public string tagName
		{
			get { return m_tagName; }
		}

		protected virtual string Attributes
		{
			get { return ""; }
		}

		public virtual string innerHTML
		{
			get
			{
				string html = m_innerHTML;
				foreach (IHTMLElement child in Children)
					html += child.outerHTML;
				return html;
			}
			// This stub keeps an assigned innerHTML as raw text, ahead of any children appended
			// later; Internet Explorer parses the string into child nodes.
			set
			{
				m_innerHTML = value;
				Children.Clear();
			}
		}

		public virtual string outerHTML
		{
			get { return "<" + tagName + Attributes + ">" + innerHTML + "</" + tagName + ">"; }
			set { throw new NotSupportedException("outerHTML can only be set on an element in the document"); }
		}

		public virtual IHTMLDOMNode appendChild(IHTMLDOMNode newChild)
		{
			Children.Add(newChild);
			return newChild;
		}

		internal object Insert(int index, HTMLElement child)
		{
			Children.Insert(index < 0 ? Children.Count : index, child);
			return child;
		}
	}

	public class HTMLTable : HTMLElement, IHTMLTable
	{
		private int m_cols;
		private object m_border;
		private HTMLElement m_tbody = new HTMLElement("TBODY");

		public HTMLTable() : base("TABLE")
		{
			appendChild(m_tbody);
		}

		public int cols
		{
			get { return m_cols; }
			set { m_cols = value; }
		}

		public object border
		{
			get { return m_border; }
			set { m_border = value; }
		}

		protected override string Attributes
		{
			get { return (m_border != null ? " border=" + m_border : "") + (m_cols > 0 ? " cols=" + m_cols : ""); }
		}

		public object insertRow(int index)
		{
			return m_tbody.Insert(index, new HTMLTableRow());
		}
	}

	public class HTMLTableRow : HTMLElement, IHTMLTableRow
	{
		public HTMLTableRow() : base("TR")
		{
		}

		public object insertCell(int index)
		{
			return Insert(index, new HTMLElement("TD"));
		}
	}
}
