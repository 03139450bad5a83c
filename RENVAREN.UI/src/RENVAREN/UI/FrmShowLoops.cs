using System;
using System.Drawing;
using System.Windows.Forms;
using RENVAREN.User;
using RENVAREN.Util;

namespace RENVAREN.UI
{
	/// <summary>
	/// Lists the nodes that close a loop; choosing one selects the nodes and lines of its loop and
	/// shows them. With no loops it tells so and is disposed at once (the caller checks IsDisposed).
	/// </summary>
	public class FrmShowLoops : Form
	{
		private Manager mManager;
		private ListBox lstLoops = new ListBox();

		public FrmShowLoops(Manager manager)
		{
			mManager = manager;
			PowerSystem system = (PowerSystem)manager.System;
			system.SetRadialConnectivity();
			DessObjectCollection loops = system.LoopNodes();
			if (loops.Count == 0)
			{
				MessageBox.Show(manager.MainForm, "No loops found.", "Show Loops");
				Dispose();
				return;
			}
			Text = "Loops";
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(260, 260);
			Label l = new Label();
			l.Text = loops.Count + " nodes close a loop:";
			l.SetBounds(12, 10, 236, 18);
			lstLoops.SetBounds(12, 30, 236, 190);
			lstLoops.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Button close = new Button();
			close.Text = "Close";
			close.SetBounds(173, 228, 75, 24);
			close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			close.DialogResult = DialogResult.Cancel;
			CancelButton = close;
			Controls.AddRange(new Control[] { l, lstLoops, close });
			foreach (DessNode node in loops)
				lstLoops.Items.Add(new ListItem(node.Label, node));
			lstLoops.SelectedIndexChanged += lstLoops_SelectedIndexChanged;
		}

		private void lstLoops_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lstLoops.SelectedItem == null)
				return;
			DessNode node = (lstLoops.SelectedItem as ListItem).Value as DessNode;
			PowerSystem system = (PowerSystem)mManager.System;
			DessObjectCollection items = system.LoopedItems(true, node);
			items.AddRange(system.LoopedItems(false, node));
			mManager.MainForm.SelectAndShow(items);
		}
	}
}
