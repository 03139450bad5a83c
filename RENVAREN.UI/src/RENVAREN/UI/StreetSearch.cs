using System;
using System.Drawing;
using System.Windows.Forms;
using RENVAREN.User;
using RENVAREN.Util;

namespace RENVAREN.UI
{
	/// <summary>
	/// Finds nodes by street: the addresses of their distribution transformers, and their names and
	/// descriptions, are searched for the typed text (any case). Choosing a match selects and shows
	/// its node. Without an open system it is disposed at once (the caller checks IsDisposed).
	/// </summary>
	public class StreetSearch : Form
	{
		private Manager mManager;
		private TextBox txtStreet = new TextBox();
		private ListBox lstMatches = new ListBox();

		public StreetSearch(Manager manager)
		{
			mManager = manager;
			if (manager.System == null)
			{
				Dispose();
				return;
			}
			Text = "Street Search";
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(320, 280);
			txtStreet.SetBounds(12, 12, 215, 20);
			Button find = new Button();
			find.Text = "Find";
			find.SetBounds(233, 10, 75, 24);
			find.Click += btnFind_Click;
			AcceptButton = find;
			lstMatches.SetBounds(12, 42, 296, 226);
			lstMatches.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lstMatches.SelectedIndexChanged += lstMatches_SelectedIndexChanged;
			Controls.AddRange(new Control[] { txtStreet, find, lstMatches });
		}

		private void btnFind_Click(object sender, EventArgs e)
		{
			lstMatches.Items.Clear();
			string text = txtStreet.Text.Trim().ToUpper();
			if (text.Length == 0)
				return;
			foreach (DessNode node in ((PowerSystem)mManager.System).Nodes.Values)
			{
				DistributionTransformer xfmr = node.ContainsElmt(ElementType.DistributionTransformer) as DistributionTransformer;
				string address = (xfmr == null || xfmr.Address == null) ? "" : xfmr.Address;
				if (address.ToUpper().Contains(text) || node.Name.ToUpper().Contains(text) || node.Description.ToUpper().Contains(text))
					lstMatches.Items.Add(new ListItem(node.Label + (address.Length > 0 ? "  " + address : ""), node));
			}
			if (lstMatches.Items.Count == 0)
				MessageBox.Show(this, "No nodes found on '" + txtStreet.Text + "'.", "Street Search");
		}

		private void lstMatches_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lstMatches.SelectedItem == null)
				return;
			DessObjectCollection list = new DessObjectCollection();
			list.Add((lstMatches.SelectedItem as ListItem).Value as DessNode);
			mManager.MainForm.SelectAndShow(list);
		}
	}
}
