// Stand-in for the third-party WRM.Windows.Forms PropertyTree control, which no package
// registry serves. Only the members that the program calls: a tree of pane names on the
// left; picking a node shows that pane on the right.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WRM.Windows.Forms
{
	/// <summary>
	/// One page of a PropertyTree: a panel whose Text names its node.
	/// </summary>
	public class PropertyPane : Panel, ISupportInitialize
	{
		private int m_imageIndex = -1;
		private int m_selectedImageIndex = -1;

		public int ImageIndex
		{
			get { return m_imageIndex; }
			set { m_imageIndex = value; }
		}

		public int SelectedImageIndex
		{
			get { return m_selectedImageIndex; }
			set { m_selectedImageIndex = value; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>
	/// The nodes of a PropertyTree, one for each pane.
	/// </summary>
	public class PaneNodeCollection
	{
		private PropertyTree m_tree;

		public PaneNodeCollection(PropertyTree tree)
		{
			m_tree = tree;
		}

		public TreeNode Add(PropertyPane pane, int index, int imageIndex, int selectedImageIndex)
		{
			TreeNode node = new TreeNode(pane.Text, imageIndex, selectedImageIndex);
			node.Tag = pane;
			pane.TextChanged += delegate { node.Text = pane.Text; };
			pane.Dock = DockStyle.Fill;
			pane.Visible = false;
			m_tree.PaneArea.Controls.Add(pane);
			m_tree.Tree.Nodes.Insert(Math.Min(index, m_tree.Tree.Nodes.Count), node);
			if (m_tree.Tree.SelectedNode == null)
				m_tree.Tree.SelectedNode = node;
			return node;
		}
	}

	/// <summary>
	/// A tree of pane names beside the pane of the picked node.
	/// </summary>
	public class PropertyTree : UserControl, ISupportInitialize
	{
		internal TreeView Tree = new TreeView();
		internal Panel PaneArea = new Panel();
		private Splitter m_splitter = new Splitter();
		private Label m_header = new Label();
		private PaneNodeCollection m_paneNodes;

		public PropertyTree()
		{
			m_paneNodes = new PaneNodeCollection(this);
			Tree.Dock = DockStyle.Left;
			Tree.HideSelection = false;
			Tree.AfterSelect += new TreeViewEventHandler(Tree_AfterSelect);
			PaneArea.Dock = DockStyle.Fill;
			m_header.Dock = DockStyle.Top;
			m_header.Font = new Font(Font, FontStyle.Bold);
			PaneArea.Controls.Add(m_header);
			Controls.Add(PaneArea);
			Controls.Add(m_splitter);
			Controls.Add(Tree);
		}

		public PaneNodeCollection PaneNodes
		{
			get { return m_paneNodes; }
		}

		public ImageList ImageList
		{
			get { return Tree.ImageList; }
			set { Tree.ImageList = value; }
		}

		public int Indent
		{
			get { return Tree.Indent; }
			set { Tree.Indent = value; }
		}

		public bool PaneHeaderVisible
		{
			get { return m_header.Visible; }
			set { m_header.Visible = value; }
		}

		public int SelectedImageIndex
		{
			get { return Tree.SelectedImageIndex; }
			set { Tree.SelectedImageIndex = value; }
		}

		public bool ShowLines
		{
			get { return Tree.ShowLines; }
			set { Tree.ShowLines = value; }
		}

		public bool ShowPlusMinus
		{
			get { return Tree.ShowPlusMinus; }
			set { Tree.ShowPlusMinus = value; }
		}

		public bool ShowRootLines
		{
			get { return Tree.ShowRootLines; }
			set { Tree.ShowRootLines = value; }
		}

		public Color SplitterColor
		{
			get { return m_splitter.BackColor; }
			set { m_splitter.BackColor = value; }
		}

		public int SplitterLeft
		{
			get { return Tree.Width; }
			set { Tree.Width = value; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		private void Tree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			foreach (TreeNode node in Tree.Nodes)
				((PropertyPane) node.Tag).Visible = node == e.Node;
			PropertyPane pane = (PropertyPane) e.Node.Tag;
			pane.BringToFront();
			m_header.Text = pane.Text;
		}
	}
}
