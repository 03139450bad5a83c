/*
 * One dialog serves two modes, chosen by which Show method is called. ShowEditNode loads an
 * existing node and its element list, while ShowNewNode builds a fresh node at a map point and
 * disables the element controls. The mIsNew flag set by each decides what btnOK_Click does: a new
 * node is added through AddNodeCommand, and an existing one gets an EditObjectCommand only if its
 * name or description changed. Element add, edit and delete act at once through the manager, and
 * each ends by rebuilding the list. So Cancel issues no command for name or description but does
 * not undo element deletions already done.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using RENVAREN.Display;
using RENVAREN.User;
using RENVAREN.Util;

namespace RENVAREN.UI
{
	/// <summary>
	/// Node dialog: name and description of a new or existing node, and the elements on an existing
	/// node (add, edit, delete). Every change goes through the command manager so it can be undone.
	/// </summary>
	public class FrmNode : Form
	{
		private Manager mManager;
		private DessNode mNode;
		/// <summary>
		/// Set only by ShowNewNode, and read only when a new node is added on OK.
		/// </summary>
		private DessLine mLine;
		private bool mIsNew;
		private TextBox txtName = new TextBox();
		private TextBox txtDescription = new TextBox();
		private ListBox lstElements = new ListBox();
		private ComboBox cmbType = new ComboBox();
		private Button btnAdd = new Button(), btnEdit = new Button(), btnDelete = new Button();
		private Button btnOK = new Button(), btnCancel = new Button();

		public FrmNode()
		{
			Text = "Node";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(360, 330);
			AddLabel("Name:", 12);
			AddLabel("Description:", 40);
			txtName.SetBounds(100, 10, 248, 20);
			txtDescription.SetBounds(100, 38, 248, 20);
			AddLabel("Elements:", 70);
			lstElements.SetBounds(12, 88, 250, 150);
			cmbType.SetBounds(12, 246, 250, 21);
			cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
			SetButton(btnAdd, "Add", 270, 244, btnAdd_Click);
			SetButton(btnEdit, "Edit...", 270, 88, btnEdit_Click);
			SetButton(btnDelete, "Delete", 270, 118, btnDelete_Click);
			SetButton(btnOK, "OK", 190, 295, btnOK_Click);
			SetButton(btnCancel, "Cancel", 270, 295, null);
			btnCancel.DialogResult = DialogResult.Cancel;
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			lstElements.DoubleClick += btnEdit_Click;
			// Labels and buttons are added by AddLabel and SetButton, so only the boxes and lists
			// are added here.
			Controls.AddRange(new Control[] { txtName, txtDescription, lstElements, cmbType });
			foreach (ElementType t in Enum.GetValues(typeof(ElementType)))
				cmbType.Items.Add(t);
			// Preselects the first element type so that the cast of SelectedItem in btnAdd_Click
			// has a value to work on.
			cmbType.SelectedIndex = 0;
		}

		private void AddLabel(string text, int y)
		{
			Label l = new Label();
			l.Text = text;
			l.SetBounds(12, y, 85, 18);
			Controls.Add(l);
		}

		private void SetButton(Button b, string text, int x, int y, EventHandler click)
		{
			b.Text = text;
			b.SetBounds(x, y, 78, 24);
			// Cancel passes null because it closes through its DialogResult, not a handler.
			if (click != null) b.Click += click;
			Controls.Add(b);
		}

		/// <summary>
		/// Edits an existing node; name and description changes are one undoable edit.
		/// </summary>
		public DialogResult ShowEditNode(Manager manager, DessNode node)
		{
			mManager = manager;
			mNode = node;
			mIsNew = false;
			Text = "Node " + node.ID;
			txtName.Text = node.Name;
			txtDescription.Text = node.Description;
			// The element list is filled before the dialog opens, so it shows the node's current
			// elements.
			RefreshElements();
			return ShowDialog(manager.MainForm);
		}

		/// <summary>
		/// Creates a node at the map point on the layer; with a line, the node splits it. Elements can be
		/// added once the node exists (edit it again).
		/// </summary>
		public DialogResult ShowNewNode(Manager manager, DPoint point, DessLine line, DessLayer layer)
		{
			mManager = manager;
			mLine = line;
			mIsNew = true;
			// The node only reaches AddNodeCommand if OK is pressed; Cancel issues no command for
			// it.
			mNode = manager.System.NewNode() as DessNode;
			mNode.MapPoint = new MapPoint(point);
			mNode.LayerRef = layer;
			Text = "New Node";
			// These stay disabled so that the element handlers, which work on mNode's elements,
			// cannot run on a node that has not been added.
			lstElements.Enabled = cmbType.Enabled = btnAdd.Enabled = btnEdit.Enabled = btnDelete.Enabled = false;
			return ShowDialog(manager.MainForm);
		}

		private void RefreshElements()
		{
			lstElements.Items.Clear();
			foreach (Element e in mNode.Elements)
				lstElements.Items.Add(new ListItem(((ElementType)e.SubType).ToString() + " " + e.ID, e));
		}

		private Element SelectedElement
		{
			// Returns null when no row is selected, and every element button checks for that
			// before acting.
			get { return (lstElements.SelectedItem == null) ? null : (lstElements.SelectedItem as ListItem).Value as Element; }
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			int type = (int)(ElementType)cmbType.SelectedItem;
			// If the node refuses the type, a warning is shown and no element is created.
			if (!mNode.CanAddElement(type, false))
			{
				MessageBox.Show(this, "This element cannot be added to the node.", "Add Element", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			Element elmt = mManager.System.NewElement(type);
			// The parent is set before the element is handed to the manager's editor.
			elmt.ParentNode = mNode;
			mManager.EditNewObject(elmt, true);
			RefreshElements();
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			if (SelectedElement != null)
				mManager.EditObject(SelectedElement, true);
			// Rebuilt afterwards so the list reflects mNode.Elements after the edit.
			RefreshElements();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (SelectedElement != null)
				mManager.CommandManager.Do(new AddElementCommand(SelectedElement, mManager.System, false));
			RefreshElements();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (mIsNew)
			{
				// For a new node the values are set directly, so they are already in place when
				// AddNodeCommand takes the node.
				mNode.Name = txtName.Text;
				mNode.Description = txtDescription.Text;
				mManager.CommandManager.Do(new AddNodeCommand(mNode, mLine, mManager.System));
			}
			else if (txtName.Text != mNode.Name || txtDescription.Text != mNode.Description)
			{
				// Both properties go into one EditObjectCommand through parallel lists: props,
				// orig and vals hold matching entries at each index, so one undo restores both.
				// Changing only the description still records the name, with equal old and new
				// values.
				ObjectDescriptor desc = ((PowerSystem)mManager.System).Descriptor.GetDescriptor(mNode);
				ArrayList props = new ArrayList(), orig = new ArrayList(), vals = new ArrayList();
				props.Add(desc.GetProperty("Name")); orig.Add(mNode.Name); vals.Add(txtName.Text);
				props.Add(desc.GetProperty("Description")); orig.Add(mNode.Description); vals.Add(txtDescription.Text);
				mManager.CommandManager.Do(new EditObjectCommand(mNode, desc, props, orig, vals));
			}
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
