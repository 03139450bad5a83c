/*
 * Collects a category, an optional season and a percentage, then CreateLoads walks either the
 * selected objects or all nodes. For each node that holds a distribution transformer, has no load
 * yet and accepts one, it makes a load with the transformer's phasing. The load gets one LoadSet
 * in peak kVA, whose per-phase loading is the percentage of the transformer's total kVA divided by
 * the number of phases. The new load is then added to the system's elements.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using RENVAREN.Detailed;
using RENVAREN.User;
using RENVAREN.Util;

namespace RENVAREN.UI
{
	/// <summary>
	/// Creates a load on every node (of the system or of the selection) that holds a distribution
	/// transformer and no load yet. The load is a share of the transformer's kVA, split over its
	/// phases, in the chosen category and season.
	/// </summary>
	public class FrmCreateLoads : Form
	{
		private Manager mManager;
		private ComboBox cmbCategory = new ComboBox(), cmbSeason = new ComboBox();
		private NumericUpDown numPercent = new NumericUpDown();
		private CheckBox chkSelected = new CheckBox();

		public FrmCreateLoads(Manager manager)
		{
			mManager = manager;
			Text = "Create Loads";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(330, 170);
			int y = 12;
			foreach (string s in new string[] { "Category:", "Season:", "% of kVA:" })
			{
				Label l = new Label();
				l.Text = s;
				l.SetBounds(12, y + 2, 90, 18);
				Controls.Add(l);
				y += 28;
			}
			cmbCategory.SetBounds(110, 12, 208, 21);
			cmbSeason.SetBounds(110, 40, 208, 21);
			cmbCategory.DropDownStyle = cmbSeason.DropDownStyle = ComboBoxStyle.DropDownList;
			numPercent.SetBounds(110, 68, 80, 20);
			// Allows up to 1000 % with one decimal, starting at 50.
			numPercent.Maximum = 1000;
			numPercent.DecimalPlaces = 1;
			numPercent.Value = 50;
			chkSelected.Text = "Selected nodes only";
			chkSelected.SetBounds(12, 98, 200, 20);
			// Starts checked only when something is selected.
			chkSelected.Checked = manager.System.SelectedObjects.Count > 0;
			Button ok = new Button(), cancel = new Button();
			ok.Text = "OK"; ok.SetBounds(160, 134, 75, 24); ok.Click += btnOK_Click;
			cancel.Text = "Cancel"; cancel.SetBounds(243, 134, 75, 24); cancel.DialogResult = DialogResult.Cancel;
			AcceptButton = ok;
			CancelButton = cancel;
			Controls.AddRange(new Control[] { cmbCategory, cmbSeason, numPercent, chkSelected, ok, cancel });
			foreach (LoadCategory cat in manager.System.References.Values(ReferenceType.LoadCategory))
				cmbCategory.Items.Add(new ListItem(cat.ToString(), cat));
			// The first season entry carries null, so a load created with it has no season.
			cmbSeason.Items.Add(new ListItem("(none)", null));
			foreach (Season season in manager.System.References.Values(ReferenceType.Season))
				cmbSeason.Items.Add(new ListItem(season.ToString(), season));
			if (cmbCategory.Items.Count > 0) cmbCategory.SelectedIndex = 0;
			cmbSeason.SelectedIndex = 0;
		}

		/// <summary>
		/// Adds the loads; returns how many were made. Nodes that cannot take a load are skipped.
		/// </summary>
		public static int CreateLoads(UserSystem system, ICollection nodes, LoadCategory category, Season season, float percent)
		{
			int count = 0;
			foreach (object obj in nodes)
			{
				// The selection can hold objects other than nodes; the as-cast makes them null so
				// they are skipped.
				DessNode node = obj as DessNode;
				DistributionTransformer xfmr = (node == null) ? null : node.ContainsElmt(ElementType.DistributionTransformer) as DistributionTransformer;
				// Skips nodes without a distribution transformer, nodes that already have a load
				// and nodes that refuse a new one.
				if (xfmr == null || node.ContainsElmt(ElementType.Load) != null || !node.CanAddElement(ElementType.Load, false))
					continue;
				DetailedLoad load = system.NewElement((int)ElementType.Load) as DetailedLoad;
				load.ParentNode = node;
				// A transformer with no phasing is treated as three-phase ABC, so NumPhases below
				// is never taken from an empty phasing.
				Phasing ph = ((PhaseType)xfmr.PhElement == PhaseType.None) ? (Phasing)PhaseType.ABC : xfmr.PhElement;
				((Element)load).PhElement = ph;
				load.Category = category;
				LoadSet set = new LoadSet();
				set.LoadUnit = LoadUnit.PeakKVA;
				set.Season = season;
				// For example 75 kVA at 50 % on phases A and B gives 75 * 50 / 100 / 2 = 18.75 on
				// each of the two phases.
				float split = xfmr.TotalKVA * percent / 100.0f / ph.NumPhases();
				// Only phases present in the phasing get the share; the others keep the LoadSet's
				// own values.
				if (ph[0]) set.LoadingA = split;
				if (ph[1]) set.LoadingB = split;
				if (ph[2]) set.LoadingC = split;
				load.Loads.Add(set);
				system.Elements.Add(load);
				count++;
			}
			return count;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The category list is empty when the system has no load categories, so nothing is
			// selected.
			if (cmbCategory.SelectedItem == null)
			{
				MessageBox.Show(this, "The system has no load categories. Please add one first.", "Create Loads");
				return;
			}
			// The cast gives both branches one type for the conditional expression.
			ICollection nodes = chkSelected.Checked ? (ICollection)mManager.System.SelectedObjects : mManager.System.Nodes.Values;
			int count = CreateLoads(mManager.System, nodes, (cmbCategory.SelectedItem as ListItem).Value as LoadCategory,
				(cmbSeason.SelectedItem as ListItem).Value as Season, (float)numPercent.Value);
			MessageBox.Show(this, count + " loads were created.", "Create Loads");
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
