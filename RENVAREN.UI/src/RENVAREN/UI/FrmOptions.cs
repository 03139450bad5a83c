/*
 * Builds the options dialog: option pages are found by scanning three assemblies for types marked
 * with OptionPageAttribute, then merged with pages the caller passes in, all keyed by a dotted
 * path. SetupTree turns each path into tree levels, and only the node for a full path gets the key
 * as its Tag. Selecting a tagged node closes the hosted page and creates a new instance of that
 * page's type. mPages must be filled before the tree is built, and each page gets its Manager
 * before OptionsPageLoad runs.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using RENVAREN.BaseUI;
using RENVAREN.User;
using RENVAREN.Analysis.User;
using RENVAREN.Util;
using RENVAREN.Display;
using Telerik.WinControls.UI;

namespace RENVAREN.UI
{
	public class FrmOptions : RadForm
	{
		private RadButton btnDone;
		private TreeView tvOptions;
		
		/// <summary>
		/// Maps each dotted page path to the page Type that OpenPage creates.
		/// </summary>
		private Hashtable mPages;
		/// <summary>
		/// Caller-supplied path-to-page entries, copied into mPages after the attribute scan.
		/// </summary>
		private Hashtable mModulePages;
		private RadButton btnDefault;
		/// <summary>
		/// The page currently hosted on the form; null until the first page opens.
		/// </summary>
		private BaseOptionsPage mCurrPage;
		private RadButton btnHelp;
		private DialogManager mManager;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmOptions(DialogManager manager, Hashtable module_options)
		{
			mManager = manager;
			InitializeComponent();

			mModulePages = module_options;
			if(mModulePages == null)
				mModulePages = new Hashtable();

			FindPages();
			SetupTree();
			
			// Walks down first children until it reaches a tagged node, so the dialog opens on a
			// real page rather than a gray heading; setting SelectedNode raises AfterSelect, which
			// opens it.
			TreeNode node = tvOptions.Nodes[0];
			while(node.Tag == null)
				node = node.Nodes[0];
			tvOptions.SelectedNode = node;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOptions));
			this.tvOptions = new System.Windows.Forms.TreeView();
			this.btnDone = new Telerik.WinControls.UI.RadButton();
			this.btnDefault = new Telerik.WinControls.UI.RadButton();
			this.btnHelp = new Telerik.WinControls.UI.RadButton();
			((System.ComponentModel.ISupportInitialize)(this.btnDone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnDefault)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnHelp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// tvOptions
			// 
			this.tvOptions.Indent = 15;
			this.tvOptions.Location = new System.Drawing.Point(8, 12);
			this.tvOptions.Name = "tvOptions";
			this.tvOptions.PathSeparator = ".";
			this.tvOptions.Size = new System.Drawing.Size(168, 320);
			this.tvOptions.Sorted = true;
			this.tvOptions.TabIndex = 0;
			this.tvOptions.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvOptions_AfterSelect);
			// 
			// btnDone
			// 
			this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnDone.Location = new System.Drawing.Point(370, 369);
			this.btnDone.Name = "btnDone";
			this.btnDone.Size = new System.Drawing.Size(80, 28);
			this.btnDone.TabIndex = 1;
			this.btnDone.Text = "Done";
			this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
			// 
			// btnDefault
			// 
			this.btnDefault.Location = new System.Drawing.Point(43, 338);
			this.btnDefault.Name = "btnDefault";
			this.btnDefault.Size = new System.Drawing.Size(92, 28);
			this.btnDefault.TabIndex = 2;
			this.btnDefault.Text = "Set To Default";
			this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnHelp.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnHelp.Location = new System.Drawing.Point(456, 369);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(80, 28);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "Help";
			this.btnHelp.Click += new System.EventHandler(this.helpButton_Click);
			// 
			// FrmOptions
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.CancelButton = this.btnDone;
			this.ClientSize = new System.Drawing.Size(548, 409);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnDefault);
			this.Controls.Add(this.btnDone);
			this.Controls.Add(this.tvOptions);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmOptions";
			this.RootElement.ApplyShapeToControl = true;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			((System.ComponentModel.ISupportInitialize)(this.btnDone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnDefault)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnHelp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Find the option pages for all assemblies based on reflection.
		/// </summary>
		private void FindPages()
		{
			Assembly asm;
			Type[] types = new Type[] {typeof(OptionBasePageTheme), typeof(OptionPageAttribute), typeof(FrmOptions)};

			mPages = new Hashtable();
			foreach(Type type in types)
			{
				asm = Assembly.GetAssembly(type);
				GetAssemblyOptions(asm, ref mPages);
			}
			
			foreach(DictionaryEntry de in mModulePages)
			{
				// Add, unlike the indexer in GetAssemblyOptions, throws if a module key repeats a
				// path already found.
				mPages.Add(de.Key, de.Value);
			}
		}

		private void GetAssemblyOptions(Assembly asm, ref Hashtable pages)
		{
			object[] att;
			OptionPageAttribute oa;
			Type[] types = asm.GetTypes();

			foreach(Type type in types)
			{
				att = type.GetCustomAttributes(typeof(OptionPageAttribute), false);
				if(att.Length != 0)
				{
					oa = att[0] as OptionPageAttribute;
					// Set, not added: two of the types FindPages names can share an assembly (the
					// attribute sits with the theme pages), and that assembly is then read twice.
					pages[oa.Path] = type;
				}
			}
		}

		/// <summary>
		/// Add tree nodes for all the pages.
		/// </summary>
		private void SetupTree()
		{
			bool found;
			int i;
			string path;
			string[] names;
			TreeNodeCollection nc;
			TreeNode cn = null;

			tvOptions.Nodes.Clear();
			foreach(string fp in mPages.Keys)
			{
				// Underscores show as spaces, so "Analysis.Load_Flow" becomes the nodes "Analysis"
				// > "Load Flow"; the Tag keeps the unchanged key.
				path = fp.Replace("_", " ");
				names = path.Split(new char[] {'.'});
				nc = tvOptions.Nodes;
				for(i = 0; i < names.Length; i++)
				{
					found = false;
					// Reuses a node with the same text at this level, so paths with a shared
					// prefix hang under one heading.
					foreach(TreeNode n in nc)
						if(n.Text == names[i])
						{
							cn = n;
							nc = n.Nodes;
							found = true;
							break;
						}
					if(!found)
					{
						// New levels start gray and untagged; only the last segment is turned
						// black and tagged below, unless another path ends there too.
						cn = new TreeNode(names[i]);
						cn.ForeColor = Color.Gray;
						nc.Add(cn);
						nc = cn.Nodes;
					}
				}
				if(cn != null)
				{
					cn.ForeColor = Color.Black;
					cn.Tag = fp;
				}
			}
			
			tvOptions.ExpandAll();
		}

		/// <summary>
		/// Create an instance of the selected options page.
		/// </summary>
		private void OpenPage(string key)
		{
			Type pt = mPages[key] as Type;
			// Page types need a public parameterless constructor to be created here.
			ConstructorInfo ci = pt.GetConstructor(System.Type.EmptyTypes);
			mCurrPage = ci.Invoke(new object[] {}) as BaseOptionsPage;
			// Sits right of the tree (placed from the tree, which the form's scaling may have moved).
			mCurrPage.Location = new System.Drawing.Point(tvOptions.Right + 8, tvOptions.Top);
			
			SuspendLayout();
			Controls.Add(mCurrPage);
			mCurrPage.Manager = mManager;
			mCurrPage.OptionsPageLoad();
			ResumeLayout(true);
			// The pages carry no size of their own: each fills the room right of the tree.
			mCurrPage.Size = new System.Drawing.Size(ClientSize.Width - mCurrPage.Left - 8, btnDone.Top - mCurrPage.Top);
		}

		/// <summary>
		/// Close the current options page.
		/// </summary>
		private void ClosePage()
		{
			if (mCurrPage == null)
				return;

			mCurrPage.OptionsPageClose();
			Controls.Remove(mCurrPage);
		}

		/// <summary>
		/// Open the selected node page.
		/// </summary>
		private void tvOptions_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Gray headings disable Set To Default and keep the current page showing.
			btnDefault.Enabled = tvOptions.SelectedNode.Tag != null;
			if(tvOptions.SelectedNode.Tag == null)
				return;

			ClosePage();
			OpenPage(tvOptions.SelectedNode.Tag as string);
		}

		/// <summary>
		/// Notify the current page and finish.
		/// </summary>
		private void btnDone_Click(object sender, System.EventArgs e)
		{
            mCurrPage.OptionsPageClose();

            Close();
		}

		/// <summary>
		/// Reset the options page to the default values.
		/// </summary>
		private void btnDefault_Click(object sender, System.EventArgs e)
		{
			if(mCurrPage == null)
				return;
			
			ClosePage();
			XmlIni ini = new XmlIni();
			// The "Convergence" page clears the "Analysis.LoadFlow" setting; every other page
			// clears the setting named by its own key.
			if((tvOptions.SelectedNode.Tag as string).Equals("Convergence"))
				ini.DeleteSetting("Analysis.LoadFlow");
			else
				ini.DeleteSetting(tvOptions.SelectedNode.Tag as string);
			ini.Save();
			// Reopening after the save makes the page load again once its stored setting has been
			// removed.
			OpenPage(tvOptions.SelectedNode.Tag as string);
		
		}

		private void helpButton_Click(object sender, System.EventArgs e)
		{
			// Passes the dialog's help topic to the manager.
			mManager.RaiseHelpClicked(this, "Options_Dialog.htm");
		}
	}
}
