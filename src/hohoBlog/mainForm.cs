/*
 * Main window of a desktop tool that posts one message to several blog accounts at once and keeps
 * those accounts' settings between runs. Loading the window reads saved credentials from an XML
 * file into the Accounts tab, and closing it writes the text boxes back to that file. The message
 * is edited either in a rich HTML editor or, after a one-way switch, in a plain text box.
 * Publishing first copies the message into the shared body field on the window's thread. It then
 * starts one background thread per ticked service, and each thread logs in, posts and reports into
 * the status list. Worker threads reach controls only through Status, TextOf and SetText, which
 * marshal onto the window's thread, and the feedback sender uses the same path.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WRM.Windows.Forms;
using System.IO;
using System.Xml.XPath;
using System.Diagnostics;
using System.Threading;


namespace hohoBlog
{
	/// <summary>
	/// Holds every control as a field and wires their events in InitializeComponent; the publish,
	/// feedback, storage and editor logic below all work on these same fields.
	/// </summary>
	public class mainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuFile;
		private System.Windows.Forms.MenuItem menuExit;
		private System.Windows.Forms.MenuItem menuHelp;
		private System.Windows.Forms.GroupBox gbBlogMessage;
		private System.Windows.Forms.GroupBox gbPublishBlogs;
		private System.Windows.Forms.Label lblSubject;
		private System.Windows.Forms.TextBox txtSubject;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.ListBox lstStatus;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox cbMindSay;
		private System.Windows.Forms.CheckBox cbtBLOG;
		private System.Windows.Forms.CheckBox cbeBloggy;
		private System.Windows.Forms.CheckBox cbBlogCity;
		private System.Windows.Forms.Button butBlogAll;
		private System.Windows.Forms.MenuItem menuAbout;
		private System.Windows.Forms.LinkLabel lkHomepage;
		private System.Windows.Forms.Button ViewMindSay;
		private System.Windows.Forms.Button ViewtBlog;
		private System.Windows.Forms.Button VieweBloggy;
		private System.Windows.Forms.Button ViewBlogCity;
		private System.Windows.Forms.Button ViewBravenet;
		private System.Windows.Forms.CheckBox cbBravenet;
		private System.Windows.Forms.TextBox txtFeedback;
		private System.Windows.Forms.Label lblFeedback;
		private System.Windows.Forms.Button butFeedback;
		private System.Windows.Forms.Button ViewTripod;
		private System.Windows.Forms.CheckBox cbTripod;
		private System.Windows.Forms.TabControl OptionPanel;
		private System.Windows.Forms.TabPage tabPublishBlogs;
		private WRM.Windows.Forms.PropertyPane ppPane2;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private WRM.Windows.Forms.PropertyPane ppPane4;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private WRM.Windows.Forms.PropertyPane ppPane5;
		private System.Windows.Forms.LinkLabel lkBlogId;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		public System.Windows.Forms.TextBox txtMindSayUrl;
		private System.Windows.Forms.Label label11;
		public System.Windows.Forms.TextBox txtMindSayPassword;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox txtMindSayUsername;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox txttBLOGUrl;
		private System.Windows.Forms.Label label12;
		public System.Windows.Forms.TextBox txttBLOGpassword;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox txttBLOGusername;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		public System.Windows.Forms.TextBox txtBlogCityblogname;
		private System.Windows.Forms.Label label21;
		public System.Windows.Forms.TextBox txtBlogCitypassword;
		private System.Windows.Forms.Label label22;
		public System.Windows.Forms.TextBox txtBlogCityusername;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.LinkLabel lkTripodBlogId;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.TabPage tabAccounts;
		public System.Windows.Forms.TextBox txtBravenetUrl;
		public System.Windows.Forms.TextBox txtBravenetPassword;
		public System.Windows.Forms.TextBox txtBravenetUsername;
		public System.Windows.Forms.TextBox txteBloggyUrl;
		public System.Windows.Forms.TextBox txteBloggyPassword;
		public System.Windows.Forms.TextBox txteBloggyUsername;
		public System.Windows.Forms.TextBox txtTripodBlogId;
		public System.Windows.Forms.TextBox txtTripodUrl;
		public System.Windows.Forms.TextBox txtTripodPassword;
		public System.Windows.Forms.TextBox txtTripodUsername;
		private System.Windows.Forms.Button butUndo;
		private System.Windows.Forms.MenuItem menuDownload;
		private WRM.Windows.Forms.PropertyTree propertyTree1;
		private WRM.Windows.Forms.PropertyPane ppPane6;
		private WRM.Windows.Forms.PropertyPane Bravenet;
		private WRM.Windows.Forms.PropertyPane eBloggy;
		private WRM.Windows.Forms.PropertyPane ppPane9;
		private WRM.Windows.Forms.PropertyPane ppPane10;
		private WRM.Windows.Forms.PropertyPane ppPane11;
		/// <summary>
		/// Rich editor that is visible until the switch to plain HTML; its visibility decides which
		/// editor butBlogAll_Click reads the message from.
		/// </summary>
		private onlyconnect.HtmlEditor htmlMessage;
		/// <summary>
		/// Message text to publish. butBlogAll_Click writes it on the window's thread before
		/// starting any worker, and every Blog* method reads it from its own thread.
		/// </summary>
		private string body;
		private System.Windows.Forms.Panel panEdit;
		private System.Windows.Forms.Button butCut;
		private System.Windows.Forms.Button butCopy;
		private System.Windows.Forms.Button butPaste;
		private System.Windows.Forms.Button butBold;
		private System.Windows.Forms.Button butItalic;
		private System.Windows.Forms.Button butHeading;
		private System.Windows.Forms.Button butTable;
		private System.Windows.Forms.Panel panMessage;
		private System.Windows.Forms.Button butSwitchHtml;
		/// <summary>
		/// Plain HTML editor, hidden until butSwitchHtml_Click shows it and hides htmlMessage.
		/// </summary>
		private System.Windows.Forms.TextBox txtMessage;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public mainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The container is created after InitializeComponent, so nothing the designer code
			// builds is added to it; Dispose disposes only this container.
			components = new System.ComponentModel.Container();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(mainForm));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuFile = new System.Windows.Forms.MenuItem();
			this.menuExit = new System.Windows.Forms.MenuItem();
			this.menuDownload = new System.Windows.Forms.MenuItem();
			this.menuHelp = new System.Windows.Forms.MenuItem();
			this.menuAbout = new System.Windows.Forms.MenuItem();
			this.gbBlogMessage = new System.Windows.Forms.GroupBox();
			this.panEdit = new System.Windows.Forms.Panel();
			this.butTable = new System.Windows.Forms.Button();
			this.butHeading = new System.Windows.Forms.Button();
			this.butItalic = new System.Windows.Forms.Button();
			this.butBold = new System.Windows.Forms.Button();
			this.butPaste = new System.Windows.Forms.Button();
			this.butCopy = new System.Windows.Forms.Button();
			this.butCut = new System.Windows.Forms.Button();
			this.panMessage = new System.Windows.Forms.Panel();
			this.htmlMessage = new onlyconnect.HtmlEditor();
			this.lblMessage = new System.Windows.Forms.Label();
			this.txtSubject = new System.Windows.Forms.TextBox();
			this.lblSubject = new System.Windows.Forms.Label();
			this.gbPublishBlogs = new System.Windows.Forms.GroupBox();
			this.ViewTripod = new System.Windows.Forms.Button();
			this.cbTripod = new System.Windows.Forms.CheckBox();
			this.butFeedback = new System.Windows.Forms.Button();
			this.txtFeedback = new System.Windows.Forms.TextBox();
			this.lblFeedback = new System.Windows.Forms.Label();
			this.ViewBravenet = new System.Windows.Forms.Button();
			this.cbBravenet = new System.Windows.Forms.CheckBox();
			this.ViewBlogCity = new System.Windows.Forms.Button();
			this.VieweBloggy = new System.Windows.Forms.Button();
			this.ViewtBlog = new System.Windows.Forms.Button();
			this.ViewMindSay = new System.Windows.Forms.Button();
			this.lkHomepage = new System.Windows.Forms.LinkLabel();
			this.butBlogAll = new System.Windows.Forms.Button();
			this.cbBlogCity = new System.Windows.Forms.CheckBox();
			this.cbeBloggy = new System.Windows.Forms.CheckBox();
			this.cbtBLOG = new System.Windows.Forms.CheckBox();
			this.cbMindSay = new System.Windows.Forms.CheckBox();
			this.lstStatus = new System.Windows.Forms.ListBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.OptionPanel = new System.Windows.Forms.TabControl();
			this.tabAccounts = new System.Windows.Forms.TabPage();
			this.butUndo = new System.Windows.Forms.Button();
			this.propertyTree1 = new WRM.Windows.Forms.PropertyTree();
			this.ppPane6 = new WRM.Windows.Forms.PropertyPane();
			this.label23 = new System.Windows.Forms.Label();
			this.txtBlogCityusername = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.txtBlogCitypassword = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.txtBlogCityblogname = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.Bravenet = new WRM.Windows.Forms.PropertyPane();
			this.txtBravenetPassword = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.txtBravenetUrl = new System.Windows.Forms.TextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.txtBravenetUsername = new System.Windows.Forms.TextBox();
			this.label25 = new System.Windows.Forms.Label();
			this.eBloggy = new WRM.Windows.Forms.PropertyPane();
			this.txteBloggyPassword = new System.Windows.Forms.TextBox();
			this.txteBloggyUrl = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.txteBloggyUsername = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.ppPane9 = new WRM.Windows.Forms.PropertyPane();
			this.txtMindSayUrl = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtMindSayPassword = new System.Windows.Forms.TextBox();
			this.txtMindSayUsername = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.ppPane10 = new WRM.Windows.Forms.PropertyPane();
			this.txttBLOGUrl = new System.Windows.Forms.TextBox();
			this.txttBLOGpassword = new System.Windows.Forms.TextBox();
			this.txttBLOGusername = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.ppPane11 = new WRM.Windows.Forms.PropertyPane();
			this.txtTripodUsername = new System.Windows.Forms.TextBox();
			this.label30 = new System.Windows.Forms.Label();
			this.txtTripodBlogId = new System.Windows.Forms.TextBox();
			this.lkTripodBlogId = new System.Windows.Forms.LinkLabel();
			this.label27 = new System.Windows.Forms.Label();
			this.txtTripodUrl = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.txtTripodPassword = new System.Windows.Forms.TextBox();
			this.label29 = new System.Windows.Forms.Label();
			this.tabPublishBlogs = new System.Windows.Forms.TabPage();
			this.ppPane2 = new WRM.Windows.Forms.PropertyPane();
			this.label13 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.ppPane4 = new WRM.Windows.Forms.PropertyPane();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.ppPane5 = new WRM.Windows.Forms.PropertyPane();
			this.lkBlogId = new System.Windows.Forms.LinkLabel();
			this.label20 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.butSwitchHtml = new System.Windows.Forms.Button();
			this.txtMessage = new System.Windows.Forms.TextBox();
			this.gbBlogMessage.SuspendLayout();
			this.panEdit.SuspendLayout();
			this.panMessage.SuspendLayout();
			this.gbPublishBlogs.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.OptionPanel.SuspendLayout();
			this.tabAccounts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.propertyTree1)).BeginInit();
			this.propertyTree1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ppPane6)).BeginInit();
			this.ppPane6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Bravenet)).BeginInit();
			this.Bravenet.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.eBloggy)).BeginInit();
			this.eBloggy.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ppPane9)).BeginInit();
			this.ppPane9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ppPane10)).BeginInit();
			this.ppPane10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ppPane11)).BeginInit();
			this.ppPane11.SuspendLayout();
			this.tabPublishBlogs.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ppPane2)).BeginInit();
			this.ppPane2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ppPane4)).BeginInit();
			this.ppPane4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ppPane5)).BeginInit();
			this.ppPane5.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuFile,
																					  this.menuDownload,
																					  this.menuHelp});
			// 
			// menuFile
			// 
			this.menuFile.Index = 0;
			this.menuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuExit});
			this.menuFile.Text = "&File";
			// 
			// menuExit
			// 
			this.menuExit.Index = 0;
			this.menuExit.Text = "Exit";
			this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
			// 
			// menuDownload
			// 
			this.menuDownload.Index = 1;
			this.menuDownload.Text = "&Download Latest Version";
			this.menuDownload.Click += new System.EventHandler(this.menuDownload_Click);
			// 
			// menuHelp
			// 
			this.menuHelp.Index = 2;
			this.menuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuAbout});
			this.menuHelp.Text = "&Help";
			// 
			// menuAbout
			// 
			this.menuAbout.Index = 0;
			this.menuAbout.Text = "&About";
			this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
			// 
			// gbBlogMessage
			// 
			this.gbBlogMessage.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.butSwitchHtml,
																						this.panEdit,
																						this.panMessage,
																						this.lblMessage,
																						this.txtSubject,
																						this.lblSubject});
			this.gbBlogMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbBlogMessage.Location = new System.Drawing.Point(0, 0);
			this.gbBlogMessage.Name = "gbBlogMessage";
			this.gbBlogMessage.Size = new System.Drawing.Size(456, 431);
			this.gbBlogMessage.TabIndex = 0;
			this.gbBlogMessage.TabStop = false;
			this.gbBlogMessage.Text = "Blog Message";
			// 
			// panEdit
			// 
			this.panEdit.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.butTable,
																				  this.butHeading,
																				  this.butItalic,
																				  this.butBold,
																				  this.butPaste,
																				  this.butCopy,
																				  this.butCut});
			this.panEdit.Dock = System.Windows.Forms.DockStyle.Top;
			this.panEdit.Location = new System.Drawing.Point(3, 68);
			this.panEdit.Name = "panEdit";
			this.panEdit.Size = new System.Drawing.Size(450, 32);
			this.panEdit.TabIndex = 5;
			// 
			// butTable
			// 
			this.butTable.Dock = System.Windows.Forms.DockStyle.Left;
			this.butTable.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butTable.Location = new System.Drawing.Point(300, 0);
			this.butTable.Name = "butTable";
			this.butTable.Size = new System.Drawing.Size(50, 32);
			this.butTable.TabIndex = 6;
			this.butTable.Text = "&Table";
			this.butTable.Click += new System.EventHandler(this.butTable_Click);
			// 
			// butHeading
			// 
			this.butHeading.Dock = System.Windows.Forms.DockStyle.Left;
			this.butHeading.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.butHeading.Location = new System.Drawing.Point(250, 0);
			this.butHeading.Name = "butHeading";
			this.butHeading.Size = new System.Drawing.Size(50, 32);
			this.butHeading.TabIndex = 5;
			this.butHeading.Text = "H1";
			this.butHeading.Click += new System.EventHandler(this.butHeading_Click);
			// 
			// butItalic
			// 
			this.butItalic.Dock = System.Windows.Forms.DockStyle.Left;
			this.butItalic.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butItalic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.butItalic.Location = new System.Drawing.Point(200, 0);
			this.butItalic.Name = "butItalic";
			this.butItalic.Size = new System.Drawing.Size(50, 32);
			this.butItalic.TabIndex = 4;
			this.butItalic.Text = "&Italic";
			this.butItalic.Click += new System.EventHandler(this.butItalic_Click);
			// 
			// butBold
			// 
			this.butBold.Dock = System.Windows.Forms.DockStyle.Left;
			this.butBold.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butBold.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.butBold.Location = new System.Drawing.Point(150, 0);
			this.butBold.Name = "butBold";
			this.butBold.Size = new System.Drawing.Size(50, 32);
			this.butBold.TabIndex = 3;
			this.butBold.Text = "&Bold";
			this.butBold.Click += new System.EventHandler(this.butBold_Click);
			// 
			// butPaste
			// 
			this.butPaste.Dock = System.Windows.Forms.DockStyle.Left;
			this.butPaste.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butPaste.Location = new System.Drawing.Point(100, 0);
			this.butPaste.Name = "butPaste";
			this.butPaste.Size = new System.Drawing.Size(50, 32);
			this.butPaste.TabIndex = 2;
			this.butPaste.Text = "&Paste";
			this.butPaste.Click += new System.EventHandler(this.butPaste_Click);
			// 
			// butCopy
			// 
			this.butCopy.Dock = System.Windows.Forms.DockStyle.Left;
			this.butCopy.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butCopy.Location = new System.Drawing.Point(50, 0);
			this.butCopy.Name = "butCopy";
			this.butCopy.Size = new System.Drawing.Size(50, 32);
			this.butCopy.TabIndex = 1;
			this.butCopy.Text = "&Copy";
			this.butCopy.Click += new System.EventHandler(this.butCopy_Click);
			// 
			// butCut
			// 
			this.butCut.Dock = System.Windows.Forms.DockStyle.Left;
			this.butCut.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butCut.Location = new System.Drawing.Point(0, 0);
			this.butCut.Name = "butCut";
			this.butCut.Size = new System.Drawing.Size(50, 32);
			this.butCut.TabIndex = 0;
			this.butCut.Text = "Cu&t";
			this.butCut.Click += new System.EventHandler(this.butCut_Click);
			// 
			// panMessage
			// 
			this.panMessage.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.panMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panMessage.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.txtMessage,
																					 this.htmlMessage});
			this.panMessage.Location = new System.Drawing.Point(0, 104);
			this.panMessage.Name = "panMessage";
			this.panMessage.Size = new System.Drawing.Size(456, 296);
			this.panMessage.TabIndex = 4;
			this.panMessage.Paint += new System.Windows.Forms.PaintEventHandler(this.panMessage_Paint);
			// 
			// htmlMessage
			// 
			this.htmlMessage.DefaultComposeSettings.BackColor = System.Drawing.Color.White;
			this.htmlMessage.DefaultComposeSettings.DefaultFont = new System.Drawing.Font("Arial", 10F);
			this.htmlMessage.DefaultComposeSettings.Enabled = false;
			this.htmlMessage.DefaultComposeSettings.ForeColor = System.Drawing.Color.Black;
			this.htmlMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.htmlMessage.DocumentEncoding = onlyconnect.EncodingType.Western;
			this.htmlMessage.Location = new System.Drawing.Point(0, 0);
			this.htmlMessage.Name = "htmlMessage";
			this.htmlMessage.OpenLinksInNewWindow = true;
			this.htmlMessage.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Left;
			this.htmlMessage.SelectionBackColor = System.Drawing.Color.Empty;
			this.htmlMessage.SelectionBullets = false;
			this.htmlMessage.SelectionFont = null;
			this.htmlMessage.SelectionForeColor = System.Drawing.Color.Empty;
			this.htmlMessage.SelectionNumbering = false;
			this.htmlMessage.Size = new System.Drawing.Size(452, 292);
			this.htmlMessage.TabIndex = 2;
			// 
			// lblMessage
			// 
			this.lblMessage.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblMessage.Location = new System.Drawing.Point(3, 52);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(450, 16);
			this.lblMessage.TabIndex = 2;
			this.lblMessage.Text = "Message:";
			// 
			// txtSubject
			// 
			this.txtSubject.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtSubject.Location = new System.Drawing.Point(3, 32);
			this.txtSubject.Name = "txtSubject";
			this.txtSubject.Size = new System.Drawing.Size(450, 20);
			this.txtSubject.TabIndex = 1;
			this.txtSubject.Text = "";
			// 
			// lblSubject
			// 
			this.lblSubject.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSubject.Location = new System.Drawing.Point(3, 16);
			this.lblSubject.Name = "lblSubject";
			this.lblSubject.Size = new System.Drawing.Size(450, 16);
			this.lblSubject.TabIndex = 0;
			this.lblSubject.Text = "Subject:";
			// 
			// gbPublishBlogs
			// 
			this.gbPublishBlogs.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.ViewTripod,
																						 this.cbTripod,
																						 this.butFeedback,
																						 this.txtFeedback,
																						 this.lblFeedback,
																						 this.ViewBravenet,
																						 this.cbBravenet,
																						 this.ViewBlogCity,
																						 this.VieweBloggy,
																						 this.ViewtBlog,
																						 this.ViewMindSay,
																						 this.lkHomepage,
																						 this.butBlogAll,
																						 this.cbBlogCity,
																						 this.cbeBloggy,
																						 this.cbtBLOG,
																						 this.cbMindSay});
			this.gbPublishBlogs.Dock = System.Windows.Forms.DockStyle.Right;
			this.gbPublishBlogs.Location = new System.Drawing.Point(456, 0);
			this.gbPublishBlogs.Name = "gbPublishBlogs";
			this.gbPublishBlogs.Size = new System.Drawing.Size(200, 431);
			this.gbPublishBlogs.TabIndex = 1;
			this.gbPublishBlogs.TabStop = false;
			this.gbPublishBlogs.Text = "Publish Blogs";
			// 
			// ViewTripod
			// 
			this.ViewTripod.Location = new System.Drawing.Point(128, 160);
			this.ViewTripod.Name = "ViewTripod";
			this.ViewTripod.Size = new System.Drawing.Size(40, 16);
			this.ViewTripod.TabIndex = 22;
			this.ViewTripod.Text = "View";
			this.ViewTripod.Click += new System.EventHandler(this.ViewTripod_Click);
			// 
			// cbTripod
			// 
			this.cbTripod.Location = new System.Drawing.Point(32, 152);
			this.cbTripod.Name = "cbTripod";
			this.cbTripod.TabIndex = 8;
			this.cbTripod.Text = "Tripod";
			// 
			// butFeedback
			// 
			this.butFeedback.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.butFeedback.Location = new System.Drawing.Point(48, 366);
			this.butFeedback.Name = "butFeedback";
			this.butFeedback.Size = new System.Drawing.Size(144, 23);
			this.butFeedback.TabIndex = 20;
			this.butFeedback.Text = "Submit Feedback to us";
			this.butFeedback.Click += new System.EventHandler(this.butFeedback_Click);
			// 
			// txtFeedback
			// 
			this.txtFeedback.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.txtFeedback.Location = new System.Drawing.Point(8, 270);
			this.txtFeedback.MaxLength = 250;
			this.txtFeedback.Multiline = true;
			this.txtFeedback.Name = "txtFeedback";
			this.txtFeedback.Size = new System.Drawing.Size(184, 88);
			this.txtFeedback.TabIndex = 19;
			this.txtFeedback.Text = "This is a FREE software.  All we want to know is how you like/dislike this softwar" +
				"e.  This is totally voluntary.  Thank you.";
			this.txtFeedback.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtFeedback_MouseDown);
			this.txtFeedback.TextChanged += new System.EventHandler(this.txtFeedback_TextChanged);
			// 
			// lblFeedback
			// 
			this.lblFeedback.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.lblFeedback.Location = new System.Drawing.Point(8, 254);
			this.lblFeedback.Name = "lblFeedback";
			this.lblFeedback.Size = new System.Drawing.Size(184, 23);
			this.lblFeedback.TabIndex = 18;
			this.lblFeedback.Text = "Feedback: (max 250 characters)";
			// 
			// ViewBravenet
			// 
			this.ViewBravenet.Location = new System.Drawing.Point(128, 64);
			this.ViewBravenet.Name = "ViewBravenet";
			this.ViewBravenet.Size = new System.Drawing.Size(40, 16);
			this.ViewBravenet.TabIndex = 17;
			this.ViewBravenet.Text = "View";
			this.ViewBravenet.Click += new System.EventHandler(this.ViewBravenet_Click);
			// 
			// cbBravenet
			// 
			this.cbBravenet.Location = new System.Drawing.Point(32, 56);
			this.cbBravenet.Name = "cbBravenet";
			this.cbBravenet.TabIndex = 4;
			this.cbBravenet.Text = "Bravenet.com";
			// 
			// ViewBlogCity
			// 
			this.ViewBlogCity.Location = new System.Drawing.Point(128, 40);
			this.ViewBlogCity.Name = "ViewBlogCity";
			this.ViewBlogCity.Size = new System.Drawing.Size(40, 16);
			this.ViewBlogCity.TabIndex = 15;
			this.ViewBlogCity.Text = "View";
			this.ViewBlogCity.Click += new System.EventHandler(this.ViewBlogCity_Click);
			// 
			// VieweBloggy
			// 
			this.VieweBloggy.Location = new System.Drawing.Point(128, 88);
			this.VieweBloggy.Name = "VieweBloggy";
			this.VieweBloggy.Size = new System.Drawing.Size(40, 16);
			this.VieweBloggy.TabIndex = 14;
			this.VieweBloggy.Text = "View";
			this.VieweBloggy.Click += new System.EventHandler(this.VieweBloggy_Click);
			// 
			// ViewtBlog
			// 
			this.ViewtBlog.Location = new System.Drawing.Point(128, 136);
			this.ViewtBlog.Name = "ViewtBlog";
			this.ViewtBlog.Size = new System.Drawing.Size(40, 16);
			this.ViewtBlog.TabIndex = 13;
			this.ViewtBlog.Text = "View";
			this.ViewtBlog.Click += new System.EventHandler(this.ViewtBlog_Click);
			// 
			// ViewMindSay
			// 
			this.ViewMindSay.BackColor = System.Drawing.SystemColors.Control;
			this.ViewMindSay.Location = new System.Drawing.Point(128, 112);
			this.ViewMindSay.Name = "ViewMindSay";
			this.ViewMindSay.Size = new System.Drawing.Size(40, 16);
			this.ViewMindSay.TabIndex = 12;
			this.ViewMindSay.Text = "View";
			this.ViewMindSay.Click += new System.EventHandler(this.ViewMindSay_Click);
			// 
			// lkHomepage
			// 
			this.lkHomepage.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lkHomepage.Location = new System.Drawing.Point(3, 412);
			this.lkHomepage.Name = "lkHomepage";
			this.lkHomepage.Size = new System.Drawing.Size(194, 16);
			this.lkHomepage.TabIndex = 11;
			this.lkHomepage.TabStop = true;
			this.lkHomepage.Text = "hohoBlog Homepage";
			this.lkHomepage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lkHomepage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkHomepage_LinkClicked);
			// 
			// butBlogAll
			// 
			this.butBlogAll.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(255)));
			this.butBlogAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.butBlogAll.ForeColor = System.Drawing.Color.White;
			this.butBlogAll.Location = new System.Drawing.Point(88, 184);
			this.butBlogAll.Name = "butBlogAll";
			this.butBlogAll.Size = new System.Drawing.Size(104, 23);
			this.butBlogAll.TabIndex = 9;
			this.butBlogAll.Text = "Blog All These !";
			this.butBlogAll.Click += new System.EventHandler(this.butBlogAll_Click);
			// 
			// cbBlogCity
			// 
			this.cbBlogCity.Location = new System.Drawing.Point(32, 32);
			this.cbBlogCity.Name = "cbBlogCity";
			this.cbBlogCity.TabIndex = 3;
			this.cbBlogCity.Text = "Blog-City.com";
			// 
			// cbeBloggy
			// 
			this.cbeBloggy.Location = new System.Drawing.Point(32, 80);
			this.cbeBloggy.Name = "cbeBloggy";
			this.cbeBloggy.TabIndex = 5;
			this.cbeBloggy.Text = "eBloggy.com";
			// 
			// cbtBLOG
			// 
			this.cbtBLOG.Location = new System.Drawing.Point(32, 128);
			this.cbtBLOG.Name = "cbtBLOG";
			this.cbtBLOG.TabIndex = 7;
			this.cbtBLOG.Text = "tBLOG.com";
			// 
			// cbMindSay
			// 
			this.cbMindSay.Location = new System.Drawing.Point(32, 104);
			this.cbMindSay.Name = "cbMindSay";
			this.cbMindSay.Size = new System.Drawing.Size(96, 24);
			this.cbMindSay.TabIndex = 6;
			this.cbMindSay.Text = "MindSay.com";
			// 
			// lstStatus
			// 
			this.lstStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstStatus.Location = new System.Drawing.Point(3, 16);
			this.lstStatus.Name = "lstStatus";
			this.lstStatus.ScrollAlwaysVisible = true;
			this.lstStatus.Size = new System.Drawing.Size(658, 69);
			this.lstStatus.TabIndex = 2;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.lstStatus});
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.groupBox1.Location = new System.Drawing.Point(0, 457);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(664, 96);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Status";
			// 
			// OptionPanel
			// 
			this.OptionPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.tabAccounts,
																					  this.tabPublishBlogs});
			this.OptionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.OptionPanel.Location = new System.Drawing.Point(0, 0);
			this.OptionPanel.Name = "OptionPanel";
			this.OptionPanel.SelectedIndex = 0;
			this.OptionPanel.Size = new System.Drawing.Size(664, 457);
			this.OptionPanel.TabIndex = 4;
			// 
			// tabAccounts
			// 
			this.tabAccounts.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.butUndo,
																					  this.propertyTree1});
			this.tabAccounts.Location = new System.Drawing.Point(4, 22);
			this.tabAccounts.Name = "tabAccounts";
			this.tabAccounts.Size = new System.Drawing.Size(656, 431);
			this.tabAccounts.TabIndex = 1;
			this.tabAccounts.Text = "Accounts";
			this.tabAccounts.Click += new System.EventHandler(this.tabAccounts_Click);
			// 
			// butUndo
			// 
			this.butUndo.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.butUndo.Location = new System.Drawing.Point(560, 400);
			this.butUndo.Name = "butUndo";
			this.butUndo.Size = new System.Drawing.Size(88, 23);
			this.butUndo.TabIndex = 11;
			this.butUndo.Text = "Undo changes";
			this.butUndo.Click += new System.EventHandler(this.butUndo_Click);
			// 
			// propertyTree1
			// 
			this.propertyTree1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.propertyTree1.ImageList = null;
			this.propertyTree1.Indent = 19;
			this.propertyTree1.Location = new System.Drawing.Point(0, 0);
			this.propertyTree1.Name = "propertyTree1";
			this.propertyTree1.PaneHeaderVisible = false;
			this.propertyTree1.SelectedImageIndex = -1;
			this.propertyTree1.ShowLines = true;
			this.propertyTree1.ShowPlusMinus = true;
			this.propertyTree1.ShowRootLines = true;
			this.propertyTree1.Size = new System.Drawing.Size(656, 431);
			this.propertyTree1.SplitterColor = System.Drawing.SystemColors.AppWorkspace;
			this.propertyTree1.SplitterLeft = 184;
			this.propertyTree1.TabIndex = 12;
			this.propertyTree1.PaneNodes.Add(this.ppPane6, 0, -1, -1);
			this.propertyTree1.PaneNodes.Add(this.Bravenet, 1, -1, -1);
			this.propertyTree1.PaneNodes.Add(this.eBloggy, 2, -1, -1);
			this.propertyTree1.PaneNodes.Add(this.ppPane9, 3, -1, -1);
			this.propertyTree1.PaneNodes.Add(this.ppPane10, 4, -1, -1);
			this.propertyTree1.PaneNodes.Add(this.ppPane11, 5, -1, -1);
			// 
			// ppPane6
			// 
			this.ppPane6.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.label23,
																				  this.txtBlogCityusername,
																				  this.label22,
																				  this.txtBlogCitypassword,
																				  this.label21,
																				  this.txtBlogCityblogname,
																				  this.label10});
			this.ppPane6.ImageIndex = -1;
			this.ppPane6.Name = "ppPane6";
			this.ppPane6.SelectedImageIndex = -1;
			this.ppPane6.Text = "Blog-City";
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(16, 16);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(56, 16);
			this.label23.TabIndex = 4;
			this.label23.Text = "E-mail:";
			// 
			// txtBlogCityusername
			// 
			this.txtBlogCityusername.Location = new System.Drawing.Point(16, 32);
			this.txtBlogCityusername.Name = "txtBlogCityusername";
			this.txtBlogCityusername.Size = new System.Drawing.Size(300, 20);
			this.txtBlogCityusername.TabIndex = 5;
			this.txtBlogCityusername.Text = "";
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(16, 56);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(72, 16);
			this.label22.TabIndex = 6;
			this.label22.Text = "Password:";
			// 
			// txtBlogCitypassword
			// 
			this.txtBlogCitypassword.Location = new System.Drawing.Point(16, 72);
			this.txtBlogCitypassword.Name = "txtBlogCitypassword";
			this.txtBlogCitypassword.PasswordChar = '*';
			this.txtBlogCitypassword.Size = new System.Drawing.Size(300, 20);
			this.txtBlogCitypassword.TabIndex = 7;
			this.txtBlogCitypassword.Text = "";
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(16, 96);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(72, 16);
			this.label21.TabIndex = 8;
			this.label21.Text = "Blog Name:";
			// 
			// txtBlogCityblogname
			// 
			this.txtBlogCityblogname.Location = new System.Drawing.Point(16, 112);
			this.txtBlogCityblogname.Name = "txtBlogCityblogname";
			this.txtBlogCityblogname.Size = new System.Drawing.Size(64, 20);
			this.txtBlogCityblogname.TabIndex = 9;
			this.txtBlogCityblogname.Text = "";
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label10.Location = new System.Drawing.Point(80, 120);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(96, 16);
			this.label10.TabIndex = 10;
			this.label10.Text = ".blog-city.com";
			// 
			// Bravenet
			// 
			this.Bravenet.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.txtBravenetPassword,
																					this.label24,
																					this.txtBravenetUrl,
																					this.label26,
																					this.txtBravenetUsername,
																					this.label25});
			this.Bravenet.ImageIndex = -1;
			this.Bravenet.Name = "Bravenet";
			this.Bravenet.SelectedImageIndex = -1;
			this.Bravenet.Text = "Bravenet";
			// 
			// txtBravenetPassword
			// 
			this.txtBravenetPassword.Location = new System.Drawing.Point(16, 72);
			this.txtBravenetPassword.Name = "txtBravenetPassword";
			this.txtBravenetPassword.PasswordChar = '*';
			this.txtBravenetPassword.Size = new System.Drawing.Size(300, 20);
			this.txtBravenetPassword.TabIndex = 14;
			this.txtBravenetPassword.Text = "";
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(16, 96);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(72, 16);
			this.label24.TabIndex = 15;
			this.label24.Text = "Blog URL:";
			// 
			// txtBravenetUrl
			// 
			this.txtBravenetUrl.Location = new System.Drawing.Point(16, 112);
			this.txtBravenetUrl.Name = "txtBravenetUrl";
			this.txtBravenetUrl.Size = new System.Drawing.Size(300, 20);
			this.txtBravenetUrl.TabIndex = 16;
			this.txtBravenetUrl.Text = "";
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(16, 16);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(56, 16);
			this.label26.TabIndex = 11;
			this.label26.Text = "Username:";
			// 
			// txtBravenetUsername
			// 
			this.txtBravenetUsername.Location = new System.Drawing.Point(16, 32);
			this.txtBravenetUsername.Name = "txtBravenetUsername";
			this.txtBravenetUsername.Size = new System.Drawing.Size(300, 20);
			this.txtBravenetUsername.TabIndex = 12;
			this.txtBravenetUsername.Text = "";
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(16, 56);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(72, 16);
			this.label25.TabIndex = 13;
			this.label25.Text = "Password:";
			// 
			// eBloggy
			// 
			this.eBloggy.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.txteBloggyPassword,
																				  this.txteBloggyUrl,
																				  this.label7,
																				  this.label9,
																				  this.txteBloggyUsername,
																				  this.label8});
			this.eBloggy.ImageIndex = -1;
			this.eBloggy.Name = "eBloggy";
			this.eBloggy.SelectedImageIndex = -1;
			this.eBloggy.Text = "eBloggy";
			// 
			// txteBloggyPassword
			// 
			this.txteBloggyPassword.Location = new System.Drawing.Point(16, 72);
			this.txteBloggyPassword.Name = "txteBloggyPassword";
			this.txteBloggyPassword.PasswordChar = '*';
			this.txteBloggyPassword.Size = new System.Drawing.Size(300, 20);
			this.txteBloggyPassword.TabIndex = 11;
			this.txteBloggyPassword.Text = "";
			// 
			// txteBloggyUrl
			// 
			this.txteBloggyUrl.Location = new System.Drawing.Point(16, 112);
			this.txteBloggyUrl.Name = "txteBloggyUrl";
			this.txteBloggyUrl.Size = new System.Drawing.Size(300, 20);
			this.txteBloggyUrl.TabIndex = 13;
			this.txteBloggyUrl.Text = "";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(16, 96);
			this.label7.Name = "label7";
			this.label7.TabIndex = 12;
			this.label7.Text = "Blog URL:";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(16, 16);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(80, 16);
			this.label9.TabIndex = 8;
			this.label9.Text = "Username:";
			// 
			// txteBloggyUsername
			// 
			this.txteBloggyUsername.Location = new System.Drawing.Point(16, 32);
			this.txteBloggyUsername.Name = "txteBloggyUsername";
			this.txteBloggyUsername.Size = new System.Drawing.Size(300, 20);
			this.txteBloggyUsername.TabIndex = 9;
			this.txteBloggyUsername.Text = "";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(16, 56);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(64, 16);
			this.label8.TabIndex = 10;
			this.label8.Text = "Password:";
			// 
			// ppPane9
			// 
			this.ppPane9.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.txtMindSayUrl,
																				  this.label11,
																				  this.label2,
																				  this.txtMindSayPassword,
																				  this.txtMindSayUsername,
																				  this.label1});
			this.ppPane9.ImageIndex = -1;
			this.ppPane9.Name = "ppPane9";
			this.ppPane9.SelectedImageIndex = -1;
			this.ppPane9.Text = "MindSay";
			// 
			// txtMindSayUrl
			// 
			this.txtMindSayUrl.Location = new System.Drawing.Point(16, 112);
			this.txtMindSayUrl.Name = "txtMindSayUrl";
			this.txtMindSayUrl.Size = new System.Drawing.Size(300, 20);
			this.txtMindSayUrl.TabIndex = 5;
			this.txtMindSayUrl.Text = "";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(16, 96);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(144, 23);
			this.label11.TabIndex = 4;
			this.label11.Text = "Blog URL:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "Password:";
			// 
			// txtMindSayPassword
			// 
			this.txtMindSayPassword.Location = new System.Drawing.Point(16, 72);
			this.txtMindSayPassword.Name = "txtMindSayPassword";
			this.txtMindSayPassword.PasswordChar = '*';
			this.txtMindSayPassword.Size = new System.Drawing.Size(300, 20);
			this.txtMindSayPassword.TabIndex = 3;
			this.txtMindSayPassword.Text = "";
			// 
			// txtMindSayUsername
			// 
			this.txtMindSayUsername.Location = new System.Drawing.Point(16, 32);
			this.txtMindSayUsername.Name = "txtMindSayUsername";
			this.txtMindSayUsername.Size = new System.Drawing.Size(300, 20);
			this.txtMindSayUsername.TabIndex = 1;
			this.txtMindSayUsername.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Username:";
			// 
			// ppPane10
			// 
			this.ppPane10.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.txttBLOGUrl,
																				   this.txttBLOGpassword,
																				   this.txttBLOGusername,
																				   this.label12,
																				   this.label3,
																				   this.label4});
			this.ppPane10.ImageIndex = -1;
			this.ppPane10.Name = "ppPane10";
			this.ppPane10.SelectedImageIndex = -1;
			this.ppPane10.Text = "tBLOG";
			// 
			// txttBLOGUrl
			// 
			this.txttBLOGUrl.Location = new System.Drawing.Point(16, 112);
			this.txttBLOGUrl.Name = "txttBLOGUrl";
			this.txttBLOGUrl.Size = new System.Drawing.Size(300, 20);
			this.txttBLOGUrl.TabIndex = 9;
			this.txttBLOGUrl.Text = "";
			// 
			// txttBLOGpassword
			// 
			this.txttBLOGpassword.Location = new System.Drawing.Point(16, 72);
			this.txttBLOGpassword.Name = "txttBLOGpassword";
			this.txttBLOGpassword.PasswordChar = '*';
			this.txttBLOGpassword.Size = new System.Drawing.Size(300, 20);
			this.txttBLOGpassword.TabIndex = 7;
			this.txttBLOGpassword.Text = "";
			// 
			// txttBLOGusername
			// 
			this.txttBLOGusername.Location = new System.Drawing.Point(16, 32);
			this.txttBLOGusername.Name = "txttBLOGusername";
			this.txttBLOGusername.Size = new System.Drawing.Size(300, 20);
			this.txttBLOGusername.TabIndex = 5;
			this.txttBLOGusername.Text = "";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(16, 96);
			this.label12.Name = "label12";
			this.label12.TabIndex = 8;
			this.label12.Text = "Blog URL:";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 16);
			this.label3.TabIndex = 6;
			this.label3.Text = "Password:";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 16);
			this.label4.TabIndex = 4;
			this.label4.Text = "Username:";
			// 
			// ppPane11
			// 
			this.ppPane11.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.txtTripodUsername,
																				   this.label30,
																				   this.txtTripodBlogId,
																				   this.lkTripodBlogId,
																				   this.label27,
																				   this.txtTripodUrl,
																				   this.label28,
																				   this.txtTripodPassword,
																				   this.label29});
			this.ppPane11.ImageIndex = -1;
			this.ppPane11.Name = "ppPane11";
			this.ppPane11.SelectedImageIndex = -1;
			this.ppPane11.Text = "Tripod";
			// 
			// txtTripodUsername
			// 
			this.txtTripodUsername.Location = new System.Drawing.Point(16, 32);
			this.txtTripodUsername.Name = "txtTripodUsername";
			this.txtTripodUsername.Size = new System.Drawing.Size(300, 20);
			this.txtTripodUsername.TabIndex = 18;
			this.txtTripodUsername.Text = "";
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(16, 16);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(56, 16);
			this.label30.TabIndex = 17;
			this.label30.Text = "Username:";
			// 
			// txtTripodBlogId
			// 
			this.txtTripodBlogId.Location = new System.Drawing.Point(16, 152);
			this.txtTripodBlogId.Name = "txtTripodBlogId";
			this.txtTripodBlogId.Size = new System.Drawing.Size(300, 20);
			this.txtTripodBlogId.TabIndex = 24;
			this.txtTripodBlogId.Text = "";
			// 
			// lkTripodBlogId
			// 
			this.lkTripodBlogId.Location = new System.Drawing.Point(64, 136);
			this.lkTripodBlogId.Name = "lkTripodBlogId";
			this.lkTripodBlogId.TabIndex = 25;
			this.lkTripodBlogId.TabStop = true;
			this.lkTripodBlogId.Text = "How do I find this?";
			this.lkTripodBlogId.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkTripodBlogId_LinkClicked);
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(16, 136);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(72, 16);
			this.label27.TabIndex = 23;
			this.label27.Text = "Blog ID:";
			// 
			// txtTripodUrl
			// 
			this.txtTripodUrl.Location = new System.Drawing.Point(16, 112);
			this.txtTripodUrl.Name = "txtTripodUrl";
			this.txtTripodUrl.Size = new System.Drawing.Size(300, 20);
			this.txtTripodUrl.TabIndex = 22;
			this.txtTripodUrl.Text = "";
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(16, 96);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(72, 16);
			this.label28.TabIndex = 21;
			this.label28.Text = "Blog URL:";
			// 
			// txtTripodPassword
			// 
			this.txtTripodPassword.Location = new System.Drawing.Point(16, 72);
			this.txtTripodPassword.Name = "txtTripodPassword";
			this.txtTripodPassword.PasswordChar = '*';
			this.txtTripodPassword.Size = new System.Drawing.Size(300, 20);
			this.txtTripodPassword.TabIndex = 20;
			this.txtTripodPassword.Text = "";
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(16, 56);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(72, 16);
			this.label29.TabIndex = 19;
			this.label29.Text = "Password:";
			// 
			// tabPublishBlogs
			// 
			this.tabPublishBlogs.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.gbBlogMessage,
																						  this.gbPublishBlogs});
			this.tabPublishBlogs.Location = new System.Drawing.Point(4, 22);
			this.tabPublishBlogs.Name = "tabPublishBlogs";
			this.tabPublishBlogs.Size = new System.Drawing.Size(656, 431);
			this.tabPublishBlogs.TabIndex = 0;
			this.tabPublishBlogs.Text = "Publish Blogs";
			// 
			// ppPane2
			// 
			this.ppPane2.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.label13,
																				  this.label5,
																				  this.label6});
			this.ppPane2.ImageIndex = -1;
			this.ppPane2.Name = "ppPane2";
			this.ppPane2.SelectedImageIndex = -1;
			this.ppPane2.Text = "eBloggy";
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(24, 96);
			this.label13.Name = "label13";
			this.label13.TabIndex = 12;
			this.label13.Text = "Blog URL:";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(24, 56);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(64, 16);
			this.label5.TabIndex = 10;
			this.label5.Text = "Password:";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(24, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(80, 16);
			this.label6.TabIndex = 8;
			this.label6.Text = "Username:";
			// 
			// ppPane4
			// 
			this.ppPane4.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.label15,
																				  this.label16,
																				  this.label17});
			this.ppPane4.ImageIndex = -1;
			this.ppPane4.Name = "ppPane4";
			this.ppPane4.SelectedImageIndex = -1;
			this.ppPane4.Text = "Bravenet";
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(24, 96);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(72, 16);
			this.label15.TabIndex = 15;
			this.label15.Text = "Blog URL:";
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(24, 56);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(72, 16);
			this.label16.TabIndex = 13;
			this.label16.Text = "Password:";
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(24, 16);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(56, 16);
			this.label17.TabIndex = 11;
			this.label17.Text = "Username:";
			// 
			// ppPane5
			// 
			this.ppPane5.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.lkBlogId,
																				  this.label20,
																				  this.label14,
																				  this.label18,
																				  this.label19});
			this.ppPane5.ImageIndex = -1;
			this.ppPane5.Name = "ppPane5";
			this.ppPane5.SelectedImageIndex = -1;
			this.ppPane5.Text = "Tripod";
			// 
			// lkBlogId
			// 
			this.lkBlogId.Location = new System.Drawing.Point(72, 136);
			this.lkBlogId.Name = "lkBlogId";
			this.lkBlogId.TabIndex = 25;
			this.lkBlogId.TabStop = true;
			this.lkBlogId.Text = "How do I find this?";
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(24, 136);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(72, 16);
			this.label20.TabIndex = 23;
			this.label20.Text = "Blog ID:";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(24, 96);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(72, 16);
			this.label14.TabIndex = 21;
			this.label14.Text = "Blog URL:";
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(24, 56);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(72, 16);
			this.label18.TabIndex = 19;
			this.label18.Text = "Password:";
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(24, 16);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(56, 16);
			this.label19.TabIndex = 17;
			this.label19.Text = "Username:";
			// 
			// butSwitchHtml
			// 
			this.butSwitchHtml.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.butSwitchHtml.Location = new System.Drawing.Point(3, 405);
			this.butSwitchHtml.Name = "butSwitchHtml";
			this.butSwitchHtml.Size = new System.Drawing.Size(450, 23);
			this.butSwitchHtml.TabIndex = 6;
			this.butSwitchHtml.Text = "Switch to HTML editor";
			this.butSwitchHtml.Click += new System.EventHandler(this.butSwitchHtml_Click);
			// 
			// txtMessage
			// 
			this.txtMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtMessage.Location = new System.Drawing.Point(0, 0);
			this.txtMessage.Multiline = true;
			this.txtMessage.Name = "txtMessage";
			this.txtMessage.Size = new System.Drawing.Size(452, 292);
			this.txtMessage.TabIndex = 3;
			this.txtMessage.Text = "";
			this.txtMessage.Visible = false;
			// 
			// mainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(664, 553);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.OptionPanel,
																		  this.groupBox1});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu1;
			this.MinimumSize = new System.Drawing.Size(672, 580);
			this.Name = "mainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "hohoBlog";
			this.Load += new System.EventHandler(this.mainForm_Load);
			this.Closed += new System.EventHandler(this.mainForm_Closed);
			this.gbBlogMessage.ResumeLayout(false);
			this.panEdit.ResumeLayout(false);
			this.panMessage.ResumeLayout(false);
			this.gbPublishBlogs.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.OptionPanel.ResumeLayout(false);
			this.tabAccounts.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.propertyTree1)).EndInit();
			this.propertyTree1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ppPane6)).EndInit();
			this.ppPane6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Bravenet)).EndInit();
			this.Bravenet.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.eBloggy)).EndInit();
			this.eBloggy.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ppPane9)).EndInit();
			this.ppPane9.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ppPane10)).EndInit();
			this.ppPane10.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ppPane11)).EndInit();
			this.ppPane11.ResumeLayout(false);
			this.tabPublishBlogs.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ppPane2)).EndInit();
			this.ppPane2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ppPane4)).EndInit();
			this.ppPane4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ppPane5)).EndInit();
			this.ppPane5.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// STAThread on Main puts the window's thread in a single-threaded apartment, which the
			// clipboard and the HTML editor's COM document need.
			Application.Run(new mainForm());

		}
		private void menuExit_Click(object sender, System.EventArgs e)
		{
			Close ();
		}

		private void mainForm_Load(object sender, System.EventArgs e)
		{
			// Design mode is turned on before anything else so the HTML editor is editable; the
			// Cut, Paste and Heading actions in HandleEditorEvent check this flag.
			htmlMessage.IsDesignMode = true;
			LoadDataStore ();
		}

		private void mainForm_Closed(object sender, System.EventArgs e)
		{
			// Saving happens only here, so edits made in the Accounts tab persist only when the
			// window closes normally.
			SaveDataStore();
		}

		/// <summary>
		/// These delegate types match Status, TextOf and SetText so each can re-invoke itself
		/// through Control.Invoke.
		/// </summary>
		private delegate void StatusHandler (string text);
		private delegate string TextOfHandler (Control control);
		private delegate void SetTextHandler (Control control, string text);

		// The publish and feedback threads reach the window's controls through these, on the window's thread while it is open
		private void Status (string text)
		{
			// From a worker thread, Invoke blocks the worker until the window's thread has added
			// the line, so each thread's lines stay in its own order.
			if (InvokeRequired && IsHandleCreated)
				Invoke (new StatusHandler (Status), new object[] { text });
			else
				lstStatus.Items.Add (text);
		}

		private string TextOf (Control control)
		{
			// Invoke returns object, so the cast recovers the control's text read on the window's
			// thread.
			if (InvokeRequired && IsHandleCreated)
				return (string) Invoke (new TextOfHandler (TextOf), new object[] { control });
			return control.Text;
		}

		private void SetText (Control control, string text)
		{
			if (InvokeRequired && IsHandleCreated)
				Invoke (new SetTextHandler (SetText), new object[] { control, text });
			else
				control.Text = text;
		}



		/// <summary>
		/// Runs on its own thread; TextOf reads the credentials on the window's thread. A false
		/// login, a false post and an exception each produce a different status line prefixed with
		/// the blog's name.
		/// </summary>
		private void BlogMindSay ()
		{
			MindSay blog = new MindSay();
			Status (String.Format ("{0}: Logging in...", blog.name));
			try
			{
				// Posting is attempted only after a successful login on the same blog object,
				// which carries the login into AddBlog.
				if ( blog.Login (TextOf (txtMindSayUsername), TextOf (txtMindSayPassword)) ) 
				{
					if (blog.AddBlog (TextOf (txtSubject), body))
						Status (String.Format ("{0}: Blog published successfully", blog.name));
					else
						Status (String.Format ("{0}: Blog was not published", blog.name));
				} 
				else 
				{
					Status (String.Format ("{0}: Incorrect login information", blog.name));
				}
			}
			catch (Exception e)
			{
				// Any exception from login or posting becomes a status line instead of leaving
				// this thread.
				Status (String.Format ("{0}: {1}", blog.name, e.Message));
			}
		}

		/// <summary>
		/// Same login, post and report sequence as BlogMindSay, using the tBLOG account fields.
		/// </summary>
		private void BlogtBLOG ()
		{
			tBLOG blog = new tBLOG ();
			Status (String.Format ("{0}: Logging in...", blog.name));
			try
			{
				if ( blog.Login (TextOf (txttBLOGusername), TextOf (txttBLOGpassword)) ) 
				{
					if (blog.AddBlog (TextOf (txtSubject), body))
						Status (String.Format ("{0}: Blog published successfully", blog.name));
					else
						Status (String.Format ("{0}: Blog was not published", blog.name));
				} 
				else 
				{
					Status (String.Format ("{0}: Incorrect login information", blog.name));
				}
			}
			catch (Exception e)
			{
				Status (String.Format ("{0}: {1}", blog.name, e.Message));
			}
		}

		/// <summary>
		/// Same sequence as BlogMindSay, using the eBloggy account fields.
		/// </summary>
		private void BlogeBloggy ()
		{
			eBloggy blog = new eBloggy ();
			Status (String.Format ("{0}: Logging in...", blog.name));
			try
			{
				if ( blog.Login (TextOf (txteBloggyUsername), TextOf (txteBloggyPassword)) ) 
				{
					if (blog.AddBlog (TextOf (txtSubject), body))
						Status (String.Format ("{0}: Blog published successfully", blog.name));
					else
						Status (String.Format ("{0}: Blog was not published", blog.name));
				} 
				else 
				{
					Status (String.Format ("{0}: Incorrect login information", blog.name));
				}
			}
			catch (Exception e)
			{
				Status (String.Format ("{0}: {1}", blog.name, e.Message));
			}
		}

		/// <summary>
		/// Same sequence, but Login takes the blog name as its first argument ahead of the e-mail
		/// and password.
		/// </summary>
		private void BlogBlogCity ()
		{
			BlogCity blog = new BlogCity ();
			Status (String.Format ("{0}: Logging in...", blog.name));
			try
			{
				// txtBlogCityusername holds the value labelled E-mail in the Accounts tab.
				if ( blog.Login (TextOf (txtBlogCityblogname), TextOf (txtBlogCityusername), TextOf (txtBlogCitypassword)) ) 
				{
					if (blog.AddBlog (TextOf (txtSubject), body))
						Status (String.Format ("{0}: Blog published successfully", blog.name));
					else
						Status (String.Format ("{0}: Blog was not published", blog.name));
				} 
				else 
				{
					Status (String.Format ("{0}: Incorrect login information", blog.name));
				}
			}
			catch (Exception e)
			{
				Status (String.Format ("{0}: {1}", blog.name, e.Message));
			}
		}

		/// <summary>
		/// Same sequence as BlogMindSay, using the Bravenet account fields.
		/// </summary>
		private void BlogBravenet ()
		{
			Bravenet blog = new Bravenet ();
			Status (String.Format ("{0}: Logging in...", blog.name));
			try
			{
				if ( blog.Login (TextOf (txtBravenetUsername), TextOf (txtBravenetPassword)) ) 
				{
					if (blog.AddBlog (TextOf (txtSubject), body))
						Status (String.Format ("{0}: Blog published successfully", blog.name));
					else
						Status (String.Format ("{0}: Blog was not published", blog.name));
				} 
				else 
				{
					Status (String.Format ("{0}: Incorrect login information", blog.name));
				}
			}
			catch (Exception e)
			{
				Status (String.Format ("{0}: {1}", blog.name, e.Message));
			}
		}
		
		/// <summary>
		/// Same sequence, except that the blog ID text box is passed to AddBlog rather than to
		/// Login.
		/// </summary>
		private void BlogTripod ()
		{
			Tripod blog = new Tripod ();
			Status (String.Format ("{0}: Logging in...", blog.name));
			try
			{
				if ( blog.Login (TextOf (txtTripodUsername), TextOf (txtTripodPassword)) ) 
				{
					if (blog.AddBlog (TextOf (txtSubject), body, TextOf (txtTripodBlogId)))
						Status (String.Format ("{0}: Blog published successfully", blog.name));
					else
						Status (String.Format ("{0}: Blog was not published", blog.name));
				} 
				else 
				{
					Status (String.Format ("{0}: Incorrect login information", blog.name));
				}
			}
			catch (Exception e)
			{
				Status (String.Format ("{0}: {1}", blog.name, e.Message));
			}
		}

		private void butBlogAll_Click(object sender, System.EventArgs e)
		{
			// Makes a string of the html code inside the body tag
			if (htmlMessage.Visible) 
			{
				string html = htmlMessage.GetDocumentSource ();
				// Only the inner HTML of the body element is published, not the editor's whole
				// document.
				body = ExtractBody (html);
			} 
			else 
			{
				body = txtMessage.Text;
			}
			

			// Each ticked service gets its own thread, none is joined, and status lines from
			// different services appear in whatever order the threads finish.
			if (cbMindSay.Checked) 
			{
				// Prepare and start new thread for MindSay
				ThreadStart threadJob = new ThreadStart (BlogMindSay);
				Thread thread = new Thread (threadJob);
				thread.Start ();
			}
			if (cbtBLOG.Checked) 
			{
				// Prepare and start new thread for tBLOG
				ThreadStart threadJob = new ThreadStart (BlogtBLOG);
				Thread thread = new Thread (threadJob);
				thread.Start ();
			}
			if (cbeBloggy.Checked) 
			{
				// Prepare and start new thread for eBloggy
				ThreadStart threadJob = new ThreadStart (BlogeBloggy);
				Thread thread = new Thread (threadJob);
				thread.Start ();
			}
			if (cbBlogCity.Checked) 
			{
				// Prepare and start new thread for Blog-City
				ThreadStart threadJob = new ThreadStart (BlogBlogCity);
				Thread thread = new Thread (threadJob);
				thread.Start ();
			}
			if (cbBravenet.Checked) 
			{
				// Prepare and start new thread for Bravenet
				ThreadStart threadJob = new ThreadStart (BlogBravenet);
				Thread thread = new Thread (threadJob);
				thread.Start ();
			}
			if (cbTripod.Checked) 
			{
				// Prepare and start new thread for Tripod
				ThreadStart threadJob = new ThreadStart (BlogTripod);
				Thread thread = new Thread (threadJob);
				thread.Start ();
			}
		}

		private void lkHomepage_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Process.Start ("http://homepage.example");
		}

		private void menuAbout_Click(object sender, System.EventArgs e)
		{
			About abt = new About ();
			abt.ShowDialog ();
		}

		private void ViewMindSay_Click(object sender, System.EventArgs e)
		{
			// Hands the saved URL text to the shell, which opens it with the default handler for
			// that address.
			Process.Start (txtMindSayUrl.Text);
		}

		private void ViewtBlog_Click(object sender, System.EventArgs e)
		{
			Process.Start (txttBLOGUrl.Text);
		}

		private void VieweBloggy_Click(object sender, System.EventArgs e)
		{
			Process.Start (txteBloggyUrl.Text);
		}

		private void ViewBlogCity_Click(object sender, System.EventArgs e)
		{
			// Builds the address from the blog name alone by putting it into the fixed host
			// pattern, so no URL field exists for this service.
			Process.Start (String.Format ("http://{0}.blog-city.com/", txtBlogCityblogname.Text));
		}

		private void ViewBravenet_Click(object sender, System.EventArgs e)
		{
			Process.Start (String.Format (txtBravenetUrl.Text));
		}

		private void ViewTripod_Click(object sender, System.EventArgs e)
		{
			Process.Start (String.Format (txtTripodUrl.Text));
		}

		private void txtFeedback_TextChanged(object sender, System.EventArgs e)
		{
			// Counts down from MaxLength; for example, 40 typed characters show 250 - 40 = 210
			// characters left.
			lblFeedback.Text = String.Format ("Feedback: ({0} characters left)", txtFeedback.MaxLength - txtFeedback.Text.Length);
		}

		private void txtFeedback_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Clears the placeholder only while the label still shows its designer text. The
			// TextChanged handler is attached after the designer sets the placeholder, so the
			// label changes only on the first edit. Clearing the text itself fires TextChanged, so
			// later clicks never clear what the user typed.
			if (lblFeedback.Text == "Feedback: (max 250 characters)")
				txtFeedback.Text = "";
		}

		private void butFeedback_Click(object sender, System.EventArgs e)
		{		
			// Both controls stay disabled after sending, whether it succeeds or fails, so feedback
			// can be sent only once per run.
			txtFeedback.Enabled = false;
			butFeedback.Enabled = false;
			ThreadStart threadJob = new ThreadStart (SendFeedback);
			Thread thread = new Thread (threadJob);
			thread.Start ();
		}

		private void SendFeedback ()
		{
			FeedbackSender feedback = new FeedbackSender ();
			try
			{
				// Runs on a worker thread, so the text is read and replaced through TextOf and
				// SetText; on failure the text is left as typed and the error goes to the status
				// list.
				feedback.SendFeedback (TextOf (txtFeedback));
				SetText (txtFeedback, "Feedback sent.  Thank you!\n\nhohoBlog Team");
			}
			catch (Exception e)
			{
				Status (String.Format ("Feedback: {0}", e.Message));
			}
		}

		private void LoadDataStore()
		{
			// A relative file name resolves against the process's current directory, which must be
			// the same directory SaveDataStore writes to.
			string FILENAME = "UserData.xml";
			// With no file, every text box keeps its current text, so a first run starts with
			// empty accounts.
			if (File.Exists (FILENAME))
			{
				Eltalin.XML.ObjectXMLSerializer serializer = new Eltalin.XML.ObjectXMLSerializer ();
				DataStore ds = new DataStore ();
				ds = (DataStore) serializer.Load(ds, FILENAME);
				txtMindSayUsername.Text = ds.MindSayUsername;
				txtMindSayPassword.Text = ds.MindSayPassword;
				txtMindSayUrl.Text = ds.MindSayUrl;
				txttBLOGusername.Text = ds.tBLOGUsername;
				txttBLOGpassword.Text = ds.tBLOGPassword;
				txttBLOGUrl.Text = ds.tBLOGUrl;
				txteBloggyUsername.Text = ds.eBloggyUsername;
				txteBloggyPassword.Text = ds.eBloggyPassword;
				txteBloggyUrl.Text = ds.eBloggyUrl;
				txtBlogCityblogname.Text = ds.BlogCityBlogname;
				// The stored e-mail value fills the box named usename, mirroring the mapping in
				// SaveDataStore.
				txtBlogCityusername.Text = ds.BlogCityEmail;
				txtBlogCitypassword.Text = ds.BlogCityPassword;
				txtBravenetUsername.Text = ds.BravenetUsername;
				txtBravenetPassword.Text = ds.BravenetPassword;
				txtBravenetUrl.Text = ds.BravenetUrl;
				txtTripodUsername.Text = ds.TripodUsername;
				txtTripodPassword.Text = ds.TripodPassword;
				txtTripodUrl.Text = ds.TripodUrl;
				txtTripodBlogId.Text = ds.TripodBlogId;
			}
		}

		private void tabAccounts_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Copies every account text box into a fresh DataStore and overwrites the file, using the
		/// same field mapping that LoadDataStore reads back.
		/// </summary>
		private void SaveDataStore()
		{
			DataStore ds = new DataStore ();
			ds.MindSayUsername = txtMindSayUsername.Text;
			ds.MindSayPassword = txtMindSayPassword.Text;
			ds.MindSayUrl = txtMindSayUrl.Text;
			ds.tBLOGUsername = txttBLOGusername.Text;
			ds.tBLOGPassword = txttBLOGpassword.Text;
			ds.tBLOGUrl = txttBLOGUrl.Text;
			ds.eBloggyUsername = txteBloggyUsername.Text;
			ds.eBloggyPassword = txteBloggyPassword.Text;
			ds.eBloggyUrl = txteBloggyUrl.Text;
			ds.BlogCityBlogname = txtBlogCityblogname.Text;
			ds.BlogCityEmail = txtBlogCityusername.Text;
			ds.BlogCityPassword = txtBlogCitypassword.Text;
			ds.BravenetUsername = txtBravenetUsername.Text;
			ds.BravenetPassword = txtBravenetPassword.Text;
			ds.BravenetUrl = txtBravenetUrl.Text;
			ds.TripodUsername = txtTripodUsername.Text;
			ds.TripodPassword = txtTripodPassword.Text;
			ds.TripodUrl = txtTripodUrl.Text;
			ds.TripodBlogId = txtTripodBlogId.Text;

			Eltalin.XML.ObjectXMLSerializer serializer = new Eltalin.XML.ObjectXMLSerializer ();
			serializer.Save (ds, "UserData.xml");
		}

		private void lkTripodBlogId_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Process.Start ("http://homepage.example/tripod.html");
		}

		private void butUndo_Click(object sender, System.EventArgs e)
		{
			// The second button, Cancel, is the default. Undo reloads the file, so it restores the
			// values last saved when a window closed, and does nothing if no file exists yet.
			if (DialogResult.OK == MessageBox.Show ("Do you want to undo changes?", "Warning!", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
				LoadDataStore ();
		}

		private void menuDownload_Click(object sender, System.EventArgs e)
		{
			Process.Start ("http://homepage.example/download.htm");
		}

		private string ExtractBody(string wholeHtml)
		{
			// this is where the body starts in the html code
			string strStart = "<BODY>";
			// this is where the body ends in the code.
			string strEnd = "</BODY>";

			// IndexOf is case-sensitive and matches the exact tag text, so a lowercase body tag or
			// one with attributes is not found.
			int startPoint = wholeHtml.IndexOf (strStart);
			int endPoint = wholeHtml.IndexOf (strEnd);
			
			// this subtrinform makes a new substring from the location of strStart take length of strEnd-length od strStart
			// and therefore this isolation the code that is contained within these markers
			string body = wholeHtml.Substring (startPoint  + strStart.Length, endPoint - startPoint - strStart.Length);
			// Trace: for "<HTML><BODY>Hi</BODY></HTML>", startPoint is 6 and endPoint is 14, so
			// the substring starts at 12 with length 14 - 6 - 6 = 2, giving "Hi". When either
			// marker is missing, IndexOf returns -1, the computed start or length turns invalid
			// and Substring throws. Removing CR LF pairs joins the body into one line; lone LF
			// characters stay.
			body = body.Replace ("\r\n", "");
			return body;
		}

		private void panMessage_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}

		#region Buttons the edit

		private void HandleEditorEvent (string action)
		{

// Declared outside the switch so the Heading catch block can name the element that failed.
mshtml.IHTMLElement CurrentElement;
			switch (action)
			{
				// Cut and Paste run only in design mode; Copy, Bold and Italic run the document
				// command without that check. An unknown action string matches no case and does
				// nothing.
				case "Cut":
					if(htmlMessage.IsDesignMode) htmlMessage.Document.execCommand("cut", false, null);
					return;
					case "Copy":
						htmlMessage.Document.execCommand ("copy", false, null);
						return;
					case "Paste":
						if(htmlMessage.IsDesignMode) htmlMessage.Document.execCommand ("paste", false, null);
						return;
					case "Bold":
						htmlMessage.Document.execCommand("bold", false, null);
						return;
					case "Italic":
						htmlMessage.Document.execCommand("italic", false, null);
						return;
					case "Heading":
						 CurrentElement = null;
						try 
						{
							if (htmlMessage.IsDesignMode)
							{
								// The element at the caret is replaced by an h1 that wraps its
								// inner HTML. The body element is skipped because replacing its
								// outer HTML would replace the whole document content.
								CurrentElement = htmlMessage.CurrentElement;
								if (null != CurrentElement && CurrentElement.tagName != "BODY")
									CurrentElement.outerHTML = "<h1>" + CurrentElement.innerHTML + "</h1>";
							}
						} 
						catch (Exception e) 
						{
							string errorMsg = "Could not apply heading: " + e.Message;
							if (null != CurrentElement)
								errorMsg += " The possible reason is the the tag is " + CurrentElement.tagName + ".";
							MessageBox.Show (errorMsg);
						}
						break;
					case "Table":
						
						mshtml.IHTMLTable NewTable;
						try
						{
							NewTable = (mshtml.IHTMLTable) htmlMessage.Document.createElement ("table");
							NewTable.cols = 3;
							NewTable.border = 2;

							// RowCount runs from 0 through 4 inclusive, which makes 5 rows. Each
							// row gets NewTable.cols cells, 3 of them, whose text is the column
							// index 0, 1 or 2.
							for (int RowCount = 0; RowCount <= 4; RowCount++) 
							{
								mshtml.IHTMLTableRow row = (mshtml.IHTMLTableRow) NewTable.insertRow (-1);
								for (int CellCount = 0; CellCount < NewTable.cols; CellCount++) 
								{
									mshtml.IHTMLElement Cell = (mshtml.IHTMLElement) row.insertCell (-1);
									Cell.innerHTML = CellCount.ToString ();
								}
							}

							mshtml.IHTMLDOMNode TableNode = (mshtml.IHTMLDOMNode) NewTable;
							mshtml.IHTMLDOMNode BodyNode = (mshtml.IHTMLDOMNode) htmlMessage.Document.body;
							
							// The table is appended as the last child of the body, at the end of
							// the message rather than at the caret.
							BodyNode.appendChild (TableNode);
						}
						catch (Exception e)
						{
							MessageBox.Show (e.Message);
						}
						break;
				}
		}

		private void butCut_Click(object sender, System.EventArgs e)
		{
			HandleEditorEvent ("Cut");
		}

		private void butCopy_Click(object sender, System.EventArgs e)
		{
			HandleEditorEvent ("Copy");
		}

		private void butPaste_Click(object sender, System.EventArgs e)
		{
			HandleEditorEvent ("Paste");
		}

		private void butBold_Click(object sender, System.EventArgs e)
		{
			HandleEditorEvent ("Bold");
		}

		private void butItalic_Click(object sender, System.EventArgs e)
		{
			HandleEditorEvent ("Italic");
		}
		private void butHeading_Click(object sender, System.EventArgs e)
		{
			HandleEditorEvent ("Heading");
		}

		private void butTable_Click(object sender, System.EventArgs e)
		{
			HandleEditorEvent ("Table");
		}
		#endregion

		private void butSwitchHtml_Click(object sender, System.EventArgs e)
		{
			// No is the default button. On Yes the current body is copied once into the text box,
			// and from then on butBlogAll_Click reads txtMessage because htmlMessage is hidden.
			if (DialogResult.Yes == MessageBox.Show ("After you switch to HTML editor, you cannot switch back.  Are you sure you are smart enough to write perfect HTML code?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
			{
				string html = htmlMessage.GetDocumentSource ();
				txtMessage.Text = ExtractBody (html);
				txtMessage.Visible = true;
				htmlMessage.Visible = false;
				
				// Buttons need to be disabled because we cannot switch back and forth on fly.
				butSwitchHtml.Enabled = false;
				// The formatting buttons drive only htmlMessage, so they are disabled once it is
				// hidden.
				butCut.Enabled = false;
				butCopy.Enabled = false;
				butPaste.Enabled = false;
				butBold.Enabled = false;
				butItalic.Enabled = false;
				butHeading.Enabled = false;
				butTable.Enabled = false;
			}
		}




	}
}
