using System;
using System.Drawing;
using System.Windows.Forms;
using RENVAREN.Detailed;
using RENVAREN.Util;
using Telerik.WinControls.UI;

namespace RENVAREN.BaseUI
{
	/// <summary>
	/// Edits a digitized relay element: a name and one point curve per time dial (edited with
	/// FrmPointCurve). OK writes the curves into the element; its time dial takes the curves' dials.
	/// </summary>
	public class FrmPointSetElmt : RadForm
	{
		private DialogManager mManager;
		private TCCurveCollection mCurves;
		private RadTextBox txtName;
		private RadListControl lstCurves;
		private RadButton btnAdd, btnEdit, btnDel, btnOK, btnCancel;

		public FrmPointSetElmt()
		{
			txtName = new RadTextBox { Location = new Point(80, 10), Size = new Size(180, 20) };
			lstCurves = new RadListControl { Location = new Point(12, 40), Size = new Size(248, 150) };
			btnAdd = new RadButton { Location = new Point(12, 196), Size = new Size(75, 24), Text = "Add..." };
			btnEdit = new RadButton { Location = new Point(97, 196), Size = new Size(75, 24), Text = BaseRes.Edit + "..." };
			btnDel = new RadButton { Location = new Point(182, 196), Size = new Size(75, 24), Text = "Delete" };
			btnOK = new RadButton { Location = new Point(100, 236), Size = new Size(75, 24), Text = BaseRes.OK, DialogResult = DialogResult.OK };
			btnCancel = new RadButton { Location = new Point(185, 236), Size = new Size(75, 24), Text = BaseRes.Cancel, DialogResult = DialogResult.Cancel };
			btnAdd.Click += delegate { EditCurve(new TCCurve(), true); };
			btnEdit.Click += delegate { if (lstCurves.SelectedValue is TCCurve) EditCurve((TCCurve)lstCurves.SelectedValue, false); };
			btnDel.Click += delegate { if (lstCurves.SelectedIndex >= 0) { mCurves.RemoveAt(lstCurves.SelectedIndex); FillList(); } };
			Controls.AddRange(new Control[] { new RadLabel { Location = new Point(12, 12), Text = "Name:", AutoSize = true }, txtName, lstCurves, btnAdd, btnEdit, btnDel, btnOK, btnCancel });
			ClientSize = new Size(272, 270);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			Text = BaseRes.Digitized;
		}

		public DialogResult ShowDialog(Form parent, TCElement elmt, DialogManager manager)
		{
			mManager = manager;
			mCurves = (TCCurveCollection)elmt.Curves.Clone();
			txtName.Text = elmt.Name;
			FillList();
			if (ShowDialog(parent) != DialogResult.OK)
				return DialogResult.Cancel;
			elmt.Name = txtName.Text;
			elmt.Curves.Clear();
			Variable td = new Variable { DiscreteValues = true };
			for (int i = 0; i < mCurves.Count; i++)
			{
				elmt.Curves.Add(mCurves[i]);
				td.AllowedValues.Add(mCurves[i].TimeDial);
				td.Minimum = i == 0 ? mCurves[i].TimeDial : Math.Min(td.Minimum, mCurves[i].TimeDial);
				td.Maximum = i == 0 ? mCurves[i].TimeDial : Math.Max(td.Maximum, mCurves[i].TimeDial);
			}
			elmt.TimeDial = td;
			return DialogResult.OK;
		}

		private void EditCurve(TCCurve curve, bool isNew)
		{
			using (FrmPointCurve frm = new FrmPointCurve())
				if (frm.ShowDialog(this, curve, new Variable(), mManager) == DialogResult.OK && isNew)
					mCurves.Add(curve);
			FillList();
		}

		private void FillList()
		{
			lstCurves.Items.Clear();
			foreach (TCCurve c in mCurves)
				lstCurves.Items.Add(new RadListDataItem(BaseRes.TimeDialC + " " + c.TimeDial + " (" + c.Points.Count + ")", c));
		}
	}
}
