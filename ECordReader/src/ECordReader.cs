/*
 * The main window is an MDI container with a navigation tree; child forms fill the area beside it.
 * At startup it asks for a serial port, creates the shared remote link on that port through
 * Globals, builds the tree and the two child forms, and shows the top form. Selecting a tree node,
 * or a pending request in Globals that ShowPage reads, leads to ShowForm. ShowForm turns the
 * "parent|child" path into a child form, fills the document form's header from the top form, and
 * loads a report from the temp folder, an embedded not-found page, or the page a setting names.
 * FreezePainting keeps a nesting count so that redraw stays off while forms are swapped.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using Talrelor.DALLENOR.Remote;

namespace Talrelor.DALLENOR
{
	public class ECordReader : ConsoleForm
	{
        /// <summary>
        /// The defaults are "COM1:" and 1. Both are replaced only when the port dialog returns OK.
        /// </summary>
        private string _comPort = "COM1:";
        protected int comPort = 1;
        protected ECordTopForm ecordTopForm = null;
        private ECordDocumentForm ecordDocumentForm = null;
        private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.ComponentModel.IContainer components = null;

		private ConsoleTreeView navigatorTree;
		private System.Windows.Forms.Panel statusPanel;
        private bool isExiting;
        private System.Windows.Forms.ToolTip toolTipOnParentForm;
        /// <summary>
        /// ShowForm sets this to the form it last showed. It is reset to null first, so a path that
        /// matches no case leaves it null.
        /// </summary>
        private Form activeForm = null;
        private const String acquitySystemDescription = "ACQUITY UPLC System";
        private const String caption = "ACQUITY ECord Reader";

        [DllImport("User32", EntryPoint = "SendMessage")]
        private static extern bool SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
        private const int WM_SETREDRAW = 11;

        public ECordReader()
        {
            try
            {
                System.Reflection.Assembly myAssembly = this.GetType().Assembly;

                Globals.theParentForm = this;

                // The port dialog runs before InitializeComponent and before the remote link
                // exists, so RemoteECord always gets the chosen port or the COM1: default.
                onSelectComPort();
                Globals.Remote = new RemoteECord(_comPort);

                ConsoleStyles.groupCornerBm = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("Talrelor.ACQUITY.Images.GroupCorner.bmp"));                

                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();
                // The bracketed part of the title is replaced later by SetFormCaption.
                Text = "ACQUITY ECord Reader Port " + _comPort + " - [Column]";

                ConsoleStyles.ChangeFont(navigatorTree, FontStyleType.LargeGroupLabel);
                this.MinimumSize= new System.Drawing.Size(ConsoleStyles.Width_DefaultConsole, ConsoleStyles.Height_DefaultConsole);
                this.Size = new System.Drawing.Size(ConsoleStyles.Width_DefaultConsole, ConsoleStyles.Height_DefaultConsole);
                ConsoleStyles.ChangeBackground(navigatorTree, BackgroundStyleType.LightGradientDown);
                PopulateNavigator();
                // Nodes[0] is the single "Column" root that PopulateNavigator adds.
                navigatorTree.Nodes[0].Expand();

                LoadColumnForms();
                ecordTopForm.Show();

                int iRealWidth = this.Size.Width;
                int iRealHeight = this.Size.Height;
                // This enlarges the window by 5 pixels in each direction after the top form is
                // shown, which raises a resize and layout pass with both child forms in place.
                this.Size = new System.Drawing.Size(iRealWidth + 5, iRealHeight + 5);

                TraceLog.Initialize("AcquityECordReaderLog.txt", true);
                TraceLog.Write(TraceLevel.Info, "ECordReader Starting", "ECordReader");
            }
            catch (Exception e)
            {
                TraceLog.WriteException(e, "ParentForm Constructor");
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ECordReader));
            this.statusPanel = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.navigatorTree = new Talrelor.DALLENOR.ConsoleTreeView();
            this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.toolTipOnParentForm = new System.Windows.Forms.ToolTip(this.components);
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // statusPanel
            // 
            resources.ApplyResources(this.statusPanel, "statusPanel");
            this.statusPanel.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(226)))), ((System.Int32)(((System.Byte)(234)))), ((System.Int32)(((System.Byte)(243)))));
            this.statusPanel.Name = "statusPanel";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.statusPanel);
            this.panel3.Controls.Add(this.navigatorTree);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // navigatorTree
            // 
            resources.ApplyResources(this.navigatorTree, "navigatorTree");
            this.navigatorTree.BackColor = System.Drawing.SystemColors.Window;
            this.navigatorTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.navigatorTree.FullRowSelect = true;
            this.navigatorTree.HideSelection = false;
            this.navigatorTree.HotTracking = true;
            this.navigatorTree.Name = "navigatorTree";
            this.navigatorTree.PathSeparator = "|";
            this.navigatorTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.navigatorTree_AfterSelect);
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem2,
            this.menuItem3,
            this.menuItem4,
            this.menuItem5});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.MergeType = System.Windows.Forms.MenuMerge.MergeItems;
            resources.ApplyResources(this.menuItem1, "menuItem1");
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.MergeOrder = 5;
            this.menuItem2.MergeType = System.Windows.Forms.MenuMerge.MergeItems;
            resources.ApplyResources(this.menuItem2, "menuItem2");
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 2;
            this.menuItem3.MergeOrder = 10;
            this.menuItem3.MergeType = System.Windows.Forms.MenuMerge.MergeItems;
            resources.ApplyResources(this.menuItem3, "menuItem3");
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 3;
            this.menuItem4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem6});
            this.menuItem4.MergeOrder = 15;
            this.menuItem4.MergeType = System.Windows.Forms.MenuMerge.MergeItems;
            resources.ApplyResources(this.menuItem4, "menuItem4");
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 0;
            this.menuItem6.MergeOrder = 16;
            this.menuItem6.MergeType = System.Windows.Forms.MenuMerge.MergeItems;
            resources.ApplyResources(this.menuItem6, "menuItem6");
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 4;
            this.menuItem5.MergeOrder = 20;
            this.menuItem5.MergeType = System.Windows.Forms.MenuMerge.MergeItems;
            resources.ApplyResources(this.menuItem5, "menuItem5");
            // 
            // ECordReader
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel3);
            this.IsMdiContainer = true;
            this.Name = "ECordReader";
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		private void navigatorTree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// A root node has no parent, so the parent text is empty and ShowForm builds the path
			// from the node text alone, such as "Column". The child "Batch QC" under "Column"
			// gives "Column|Batch QC".
			String parent = (e.Node.Parent == null? "" : e.Node.Parent.Text);
            ShowForm(parent, e.Node.Text, false);
			Invalidate(true);
			this.BringToFront();
		}

		/// <summary>
		/// The search is depth-first and returns the first match. When a node's text equals parent,
		/// only its direct children are checked against child, and there is no deeper search under
		/// that node. Example: ("Column", "Batch QC") returns the Batch QC node; ("Column",
		/// "Missing") returns null.
		/// </summary>
		private TreeNode GetNavigatorNode(TreeNodeCollection nodes, String parent, String child)
		{
			foreach (TreeNode node1 in nodes)
			{
				if (node1.Text == parent)
				{
					foreach(TreeNode node in node1.Nodes)
					{
						if (node.Text == child)
						{
							return node;
						}
					}
				}
				else
				{
					TreeNode node = GetNavigatorNode(node1.Nodes, parent, child);
					if (node != null)
						return node;
				}
			}
			return null;
		}

		/// <summary>
		/// It handles a page request left in Globals. Both Globals fields are cleared before the
		/// form is shown, so each request is acted on only once, even when no matching node exists.
		/// </summary>
		private void ShowPage(object sender, System.EventArgs e)
		{
			if (Globals.showPageParentNode != null)
			{
				String temp1 = Globals.showPageParentNode;
				String temp2 = Globals.showPageForm;
                TreeNode node = GetNavigatorNode(navigatorTree.Nodes, temp1, temp2);
				Globals.showPageParentNode = null;
				Globals.showPageForm = null;
				if (node != null)
				{
                    navigatorTree.SelectedNode = node;
                    ShowForm(temp1, temp2, true);
				}
			}
        }

        /// <summary>
        /// This creates both child forms as MDI children docked to fill the window. The top form
        /// receives the numeric port. ShowForm calls this again if either form is null, and the
        /// document form's header needs the top form.
        /// </summary>
        protected virtual void LoadColumnForms()
        {
            ecordTopForm = new ECordTopForm(comPort);
            ecordTopForm.MdiParent = this;
            ecordTopForm.Dock = DockStyle.Fill;

            ecordDocumentForm = new ECordDocumentForm();
            ecordDocumentForm.MdiParent = this;
            ecordDocumentForm.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// The node texts must match ShowForm's case labels exactly, including the "|" joining
        /// parent and child, because the tree's PathSeparator is "|".
        /// </summary>
        private void PopulateNavigator()
        {
            navigatorTree.Nodes.Clear();
            TreeNode node;
            navigatorTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
                node = new TreeNode("Column", new System.Windows.Forms.TreeNode[] {
                    new System.Windows.Forms.TreeNode("Column QC"),
                    new System.Windows.Forms.TreeNode("Batch QC"),
                    new System.Windows.Forms.TreeNode("Care and Use")
                    }),
                } );
        }

        private void onSelectComPort()
        {
            SelectComPort selectComPort = new SelectComPort();
            if (selectComPort.ShowDialog(this) == DialogResult.OK)
            {
                comPort = selectComPort.comPort;
                // Example: choosing port 3 gives "COM3:".
                _comPort = String.Format("COM{0}:", comPort);
            }
            selectComPort.Dispose();
        }

        /// <summary>
        /// If the title holds a '[' after position 0 and a later ']', everything from '[' on
        /// becomes "[form]", and text after ']' is dropped. Example: "... - [Column]" with "Column
        /// QC" becomes "... - [Column QC]". Otherwise " [form]" is appended.
        /// </summary>
        public void SetFormCaption(String form)
		{
            String s = Text;
			int indexLeft = s.IndexOf('[');
			int indexRight = s.IndexOf(']');
			if (indexRight > 0 && indexLeft > 0 && indexRight > indexLeft)
			{
                s = s.Substring(0, indexLeft) + "[" + form + "]";
			}
			else
			{
                s = s + " [" + form + "]";
			}
            Text = s;
		}

        /// <summary>
        /// It returns at once while isExiting is set. The embedded not-found page is opened on
        /// every call, and the QC cases use it when no report file exists.
        /// </summary>
        public void ShowForm(String parentNode, String formText, bool bUpdateTree)
		{
            if (isExiting)
            {
                return;
            }
			Globals.bGoHome = false;
            System.IO.Stream stream = this.GetType().Assembly.GetManifestResourceStream("Talrelor.ACQUITY.Images.DocumentNotFound.html");

            // A parent equal to the system description counts as no parent, so the path becomes
            // formText alone, just like a root node.
            string compareParentNode = parentNode;
            if (compareParentNode == acquitySystemDescription)
                compareParentNode = "";
            if (compareParentNode.Length > 0)
                compareParentNode += "|";
            compareParentNode += formText;

			//
			// write the node path onto the navigator so that if the control panel for this page
			// gets reset by the user, we can quickly respawn it here.
			//
			if (bUpdateTree)
			{
                // Only children of the first root are searched. Setting SelectedNode raises
                // AfterSelect when the selection changes, and that calls ShowForm again with
                // bUpdateTree false, so it does not recurse further.
                foreach (TreeNode node1 in navigatorTree.Nodes[0].Nodes)
				{
					if (node1.Text == formText)
					{
                        navigatorTree.CollapseAll();
						node1.ExpandAll();
                        navigatorTree.SelectedNode = node1;
                        navigatorTree.Focus();
						break;
					}
				}
			}

            activeForm = null;
            string tempDir = System.IO.Path.GetTempPath();
            string dirname = tempDir;
            // Reports are read from a subfolder of the temp path named after the system style, or
            // from the temp path itself when that name is null.
            if (Globals.systemStyle.Name != null)
                dirname = System.IO.Path.Combine(tempDir, Globals.systemStyle.Name);

            switch (compareParentNode)
            {
                case "Column":
                    // Redraw is suspended while the top form is brought forward and resumed before
                    // the caption changes.
                    FreezePainting = true;
                    if (ecordTopForm == null)
                        LoadColumnForms();
                    ecordTopForm.Show();
                    ecordTopForm.BringToFront();
                    activeForm = ecordTopForm;
                    FreezePainting = false;
                    SetFormCaption("eCord");
                    break;
                case "Column|Column QC":
                    if (ecordDocumentForm == null)
                        LoadColumnForms();
                    // The header values come from the top form, so that form must exist.
                    // LoadColumnForms creates both forms together.
                    ecordDocumentForm.SetHeader(ecordTopForm.ColumnName, ecordTopForm.PartNumber, ecordTopForm.SerialNumber);
                    ecordDocumentForm.Show();
                    ecordDocumentForm.BringToFront();
                    string file = System.IO.Path.Combine(dirname, "columnQC.html");
                    // A report file is loaded as a file URL. Otherwise "about:" followed by the
                    // embedded HTML shows that markup as the page. If neither exists, the browser
                    // keeps its earlier page.
                    if (System.IO.File.Exists(file))
                        ecordDocumentForm.Document = "file:///" + file;
                    else if (stream != null)
                    {
                        string content = new System.IO.StreamReader(stream).ReadToEnd();
				        ecordDocumentForm.Document = "about:" + content;
                    }
                    activeForm = ecordDocumentForm;
                    SetFormCaption("Column QC");
                    break;
                case "Column|Batch QC":
                    if (ecordDocumentForm == null)
                        LoadColumnForms();
                    ecordDocumentForm.SetHeader(ecordTopForm.ColumnName, ecordTopForm.PartNumber, ecordTopForm.SerialNumber);
                    ecordDocumentForm.Show();
                    ecordDocumentForm.BringToFront();
                    string file1 = System.IO.Path.Combine(dirname, "batchQC.html");
                    if (System.IO.File.Exists(file1))
                        ecordDocumentForm.Document = "file:///" + file1;
                    else if (stream != null)
                    {
                        string content = new System.IO.StreamReader(stream).ReadToEnd();
                        ecordDocumentForm.Document = "about:" + content;
                    }
                    activeForm = ecordDocumentForm;
                    SetFormCaption("Column Batch QC");
                    break;
                case "Column|Care and Use":
                    if (ecordDocumentForm == null)
                        LoadColumnForms();
                    ecordDocumentForm.SetHeader(ecordTopForm.ColumnName, ecordTopForm.PartNumber, ecordTopForm.SerialNumber);
                    ecordDocumentForm.Show();
                    ecordDocumentForm.BringToFront();
                    // This case loads the page of the setting /Settings/ColumnCareAndUse instead of a
                    // local report: a web address, or a path from the program's folder. Without the
                    // setting it is the column maker's web page, which needs network access.
                    using (XmlSettings settings = new XmlSettings(AcquitySettings.SettingsFilePath))
                        ecordDocumentForm.Document = new Uri(new Uri(AcquitySettings.BinDirectory + "/"), settings.GetSetting("/Settings/ColumnCareAndUse", "http://www.columnvendor.example/acquity")).ToString();
                    activeForm = ecordDocumentForm;
                    SetFormCaption("Column Care and Use");
                    break;
            }
            if (stream != null)
                stream.Dispose();
        }

        /// <summary>
        /// This is the nesting depth of FreezePainting: 0 means painting is live.
        /// </summary>
        private int paintFrozen = 0;

        /// <summary>
        /// Only the first freeze sends WM_SETREDRAW 0, and only the matching last thaw sends 1 and
        /// repaints. Example: true, true, false, false sends messages only on the first and fourth
        /// calls.
        /// </summary>
        unsafe public bool FreezePainting
        {
            set
            {
                // A freeze is not counted when there is no handle or the window is hidden, and a
                // thaw while the count is 0 is ignored. An unmatched thaw therefore never drives
                // the count below zero.
                if (value && Handle != IntPtr.Zero && Visible)
                {
                    if (paintFrozen++ == 0)
                        SendMessage(Handle, WM_SETREDRAW, 0, 0);
                }
                if (!value)
                {
                    if (paintFrozen == 0)
                        return;
                    if (--paintFrozen == 0)
                    {
                        SendMessage(Handle, WM_SETREDRAW, 1, 0);
                        Invalidate(true);
                    }
                }
            }
            get
            {
                return paintFrozen > 0;
            }
        }

		/// <summary>
		/// The WebBrowser ActiveX control and Windows Forms need a single-threaded apartment, which
		/// STAThread provides.
		/// </summary>
		[STAThread]
		static void Main() 
		{
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.DoEvents();
            Application.Run(new ECordReader());
        }

	}
}
