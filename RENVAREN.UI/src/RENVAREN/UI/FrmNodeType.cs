/*
 * Setting the Manager property loads the visibility enum and fills the combo with its values. It
 * also clones each of the system's PointVisibilitySpecs into mSpecs, which matches lstTypes row
 * for row. Selecting a row loads its clone into the boxes through ShowSelected. Leaving a box or
 * changing the visibility writes the boxes back into the same clone through StoreSelected, and the
 * mLoading flag holds those writes off while the form itself fills controls. On OK every clone
 * must pass IsValid; then the whole list goes to EditNodeVisibilitiesCommand and the map is
 * redrawn. Cancel discards the clones.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using RENVAREN.Display;
using RENVAREN.User;

namespace RENVAREN.UI
{
	/// <summary>
	/// Edits the node types: each type matches nodes whose property (a dotted path such as
	/// "LayerRef.Name", or none for all nodes) shows a value, and says when they are drawn (always,
	/// never, or between two zooms). The edited copies replace the system's list as one undoable
	/// command on OK.
	/// </summary>
	public class FrmNodeType : Form
	{
		private Manager mManager;
		/// <summary>
		/// The spec to preselect, compared by reference with the system's specs while the list is
		/// filled.
		/// </summary>
		private object mStart;
		/// <summary>
		/// The edited clones, in the same order as the rows of lstTypes; Selected and DeleteType
		/// rely on the indexes matching.
		/// </summary>
		private ArrayList mSpecs = new ArrayList();
		private ListBox lstTypes = new ListBox();
		private TextBox txtProperty = new TextBox(), txtValue = new TextBox(), txtMin = new TextBox(), txtMax = new TextBox();
		private ComboBox cmbVisibility = new ComboBox();
		private EnumDescriptor mVisibility;
		/// <summary>
		/// True while the form writes into its own controls, so the events this raises do not store
		/// half-loaded values.
		/// </summary>
		private bool mLoading;

		public FrmNodeType(object spec)
		{
			mStart = spec;
			Text = "Node Types";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(440, 260);
			lstTypes.SetBounds(12, 12, 180, 200);
			Controls.Add(lstTypes);
			string[] names = { "Property:", "Value:", "Visibility:", "Min zoom:", "Max zoom:" };
			Control[] boxes = { txtProperty, txtValue, cmbVisibility, txtMin, txtMax };
			for (int i = 0; i < names.Length; i++)
			{
				Label l = new Label();
				l.Text = names[i];
				l.SetBounds(202, 14 + i * 28, 70, 18);
				boxes[i].SetBounds(276, 12 + i * 28, 152, 20);
				// Each box commits its value when focus leaves it, not on every keystroke.
				boxes[i].Leave += delegate { StoreSelected(); };
				Controls.Add(l);
				Controls.Add(boxes[i]);
			}
			cmbVisibility.DropDownStyle = ComboBoxStyle.DropDownList;
			// The visibilities are filled in with the manager, each once, under its first name.
			cmbVisibility.FormattingEnabled = true;
			// The items are LayerVisibility values, and Format shows each one through the
			// descriptor's display text instead of its enum name.
			cmbVisibility.Format += delegate(object s, ListControlConvertEventArgs e) { e.Value = mVisibility.ValueDisplay((Enum)e.ListItem); };
			cmbVisibility.SelectedIndexChanged += delegate { StoreSelected(); };
			AddButton("Add", 12, 224, delegate { AddType(); });
			AddButton("Delete", 96, 224, delegate { DeleteType(); });
			Button ok = AddButton("OK", 272, 224, btnOK_Click);
			Button cancel = AddButton("Cancel", 353, 224, null);
			cancel.DialogResult = DialogResult.Cancel;
			AcceptButton = ok;
			CancelButton = cancel;
			lstTypes.SelectedIndexChanged += delegate { ShowSelected(); };
		}

		private Button AddButton(string text, int x, int y, EventHandler click)
		{
			Button b = new Button();
			b.Text = text;
			b.SetBounds(x, y, 75, 24);
			if (click != null) b.Click += click;
			Controls.Add(b);
			return b;
		}

		/// <summary>Setting the manager fills the list with copies of the system's node types.</summary>
		public Manager Manager
		{
			get { return mManager; }
			set
			{
				mManager = value;
				mVisibility = mManager.System.Descriptor.GetEnumDescriptor(typeof(LayerVisibility));
				cmbVisibility.Items.AddRange(mVisibility.Values.ToArray());
				mSpecs.Clear();
				lstTypes.Items.Clear();
				foreach (PointVisibilitySpec spec in mManager.System.PointVisibilitySpecs)
				{
					PointVisibilitySpec copy = spec.Clone() as PointVisibilitySpec;
					mSpecs.Add(copy);
					lstTypes.Items.Add(Describe(copy));
					// Preselects the clone of mStart when it is among the system's specs.
					if (spec == mStart) lstTypes.SelectedIndex = lstTypes.Items.Count - 1;
				}
				// Otherwise the first row is selected, so a non-empty list always has a selection.
				if (lstTypes.SelectedIndex < 0 && lstTypes.Items.Count > 0) lstTypes.SelectedIndex = 0;
			}
		}

		private string Describe(PointVisibilitySpec spec)
		{
			return spec + " (" + mVisibility.ValueDisplay(spec.PointVisibility.Visibility) + ")";
		}

		private PointVisibilitySpec Selected
		{
			// Maps the selected row to mSpecs; an index of -1 (no row) gives null.
			get { return lstTypes.SelectedIndex < 0 ? null : mSpecs[lstTypes.SelectedIndex] as PointVisibilitySpec; }
		}

		private void ShowSelected()
		{
			PointVisibilitySpec spec = Selected;
			if (spec == null) return;
			mLoading = true;
			txtProperty.Text = spec.Match.PropertyName;
			txtValue.Text = spec.Match.Value;
			cmbVisibility.SelectedItem = spec.PointVisibility.Visibility;
			txtMin.Text = spec.PointVisibility.MinimumZoom.ToString();
			// float.MaxValue means no upper zoom limit and is shown as an empty box; StoreSelected
			// maps an empty box back to it.
			txtMax.Text = spec.PointVisibility.MaximumZoom == float.MaxValue ? "" : spec.PointVisibility.MaximumZoom.ToString();
			mLoading = false;
		}

		private void StoreSelected()
		{
			PointVisibilitySpec spec = Selected;
			// While loading, setting cmbVisibility raises SelectedIndexChanged before txtMin and
			// txtMax are refilled. Without this check, the previous spec's zooms would be written
			// into the new one.
			if (spec == null || mLoading) return;
			float min, max;
			spec.Match.PropertyName = txtProperty.Text.Trim();
			spec.Match.Value = txtValue.Text;
			if (cmbVisibility.SelectedItem != null)
				spec.PointVisibility.Visibility = (LayerVisibility)cmbVisibility.SelectedItem;
			// Unparsable text falls back to a default. For example, a min of "abc" and an empty
			// max store 0 and no upper limit.
			spec.PointVisibility.MinimumZoom = float.TryParse(txtMin.Text, out min) ? min : 0;
			spec.PointVisibility.MaximumZoom = float.TryParse(txtMax.Text, out max) ? max : float.MaxValue;
			// Guards the text replacement below, so events it raises do not store again.
			mLoading = true;
			lstTypes.Items[lstTypes.SelectedIndex] = Describe(spec);
			mLoading = false;
		}

		private void AddType()
		{
			// A new spec starts with PointVisibilitySpec's defaults and is selected so that its
			// boxes can be filled in.
			PointVisibilitySpec spec = new PointVisibilitySpec();
			mSpecs.Add(spec);
			lstTypes.Items.Add(Describe(spec));
			lstTypes.SelectedIndex = lstTypes.Items.Count - 1;
		}

		private void DeleteType()
		{
			int i = lstTypes.SelectedIndex;
			if (i < 0) return;
			mSpecs.RemoveAt(i);
			lstTypes.Items.RemoveAt(i);
			// Selects the row now at the same index, or the last row. For example, deleting index
			// 2 of three rows leaves two, so index 1 is selected.
			if (lstTypes.Items.Count > 0) lstTypes.SelectedIndex = Math.Min(i, lstTypes.Items.Count - 1);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Stores first, because a box that still has focus has not yet raised Leave.
			StoreSelected();
			foreach (PointVisibilitySpec spec in mSpecs)
				if (!spec.IsValid())
				{
					MessageBox.Show(this, "'" + spec.Match.PropertyName + "' is not a property of a node.", "Node Types");
					return;
				}
			// The whole edited list is one command, so a single undo restores the previous node
			// types.
			mManager.CommandManager.Do(new EditNodeVisibilitiesCommand(mSpecs, mManager));
			mManager.Map.Redraw();
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
