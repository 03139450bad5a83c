using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using RENVAREN.BaseUI;

namespace RENVAREN.User
{
	/// <summary>Edit dialog of a line; the map is the one the line is drawn on.</summary>
	public class FrmLine : FrmFieldsEdit
	{
		public FrmLine(object map)
		{
		}
	}

	/// <summary>Edit dialog of an electrical layer; the map is the one the layer is drawn on.</summary>
	public class FrmLayer : FrmFieldsEdit
	{
		public FrmLayer(object map)
		{
		}
	}

	/// <summary>Edit dialog of a conductor type.</summary>
	public class FrmConductor : FrmFieldsEdit
	{
		public FrmConductor(UserDialogManager manager)
		{
		}
	}

	/// <summary>
	/// Picks a transformer type of the system from a list that the text box filters by ID or
	/// description.
	/// </summary>
	public class FrmFindTransformerRef : Form
	{
		private TextBox txtFilter;
		private ListBox lstTrans;
		private Button btnOK;
		private Button btnCancel;
		private ArrayList mRefs = new ArrayList();

		public FrmFindTransformerRef()
		{
			Text = "Find Transformer Type";
			ClientSize = new Size(360, 320);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = MaximizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			txtFilter = new TextBox { Location = new Point(10, 10), Size = new Size(340, 20) };
			lstTrans = new ListBox { Location = new Point(10, 38), Size = new Size(340, 236) };
			btnOK = new Button { Text = "OK", Location = new Point(194, 286), Size = new Size(75, 24), DialogResult = DialogResult.OK };
			btnCancel = new Button { Text = "Cancel", Location = new Point(275, 286), Size = new Size(75, 24), DialogResult = DialogResult.Cancel };
			Controls.AddRange(new Control[] { txtFilter, lstTrans, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			txtFilter.TextChanged += (s, e) => Filter();
			lstTrans.DoubleClick += (s, e) => { if (lstTrans.SelectedItem != null) { DialogResult = DialogResult.OK; Close(); } };
		}

		/// <summary>
		/// Shows the system's transformer types with current selected; returns the chosen one, or
		/// null when the dialog is cancelled or nothing is chosen.
		/// </summary>
		public TransformerRef ChooseTransformer(DialogManager manager, Form owner, TransformerRef current)
		{
			mRefs = new ArrayList(manager.System.References.Values(ReferenceType.Transformer));
			mRefs.Sort(new DessObjectIDComparer());
			Filter();
			if (current != null)
				lstTrans.SelectedItem = current;
			if (ShowDialog(owner) != DialogResult.OK)
				return null;
			return lstTrans.SelectedItem as TransformerRef;
		}

		private void Filter()
		{
			string text = txtFilter.Text.Trim();
			lstTrans.BeginUpdate();
			lstTrans.Items.Clear();
			foreach (TransformerRef tr in mRefs)
				if (text.Length == 0 || tr.ToString().IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
					lstTrans.Items.Add(tr);
			lstTrans.EndUpdate();
		}
	}
}
