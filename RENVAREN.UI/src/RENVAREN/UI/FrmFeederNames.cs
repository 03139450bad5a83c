/*
 * Reads its four settings from XmlIni when opened and saves them on OK before naming the lines.
 * SetLineNames collects the feeder nodes, blanks every line name and sets radial connectivity. It
 * then runs a directed trace from each feeder node and appends that feeder's name to every line
 * the trace returns, in the order the feeders were found.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RENVAREN.User;
using RENVAREN.Util;

namespace RENVAREN.UI
{
	/// <summary>
	/// Feeder names of lines: a feeder starts at each node whose name (or description) begins with
	/// the prefix, and every line traced down from it gets the text after the prefix as its name
	/// (joined with "/" where feeders overlap). The settings are kept under Plugin.FeederNames, where
	/// AutoSet makes a switch change rename the lines.
	/// </summary>
	public class FrmFeederNames : Form
	{
		private Manager mManager;
		private TextBox txtPrefix = new TextBox();
		private RadioButton radName = new RadioButton(), radDescription = new RadioButton();
		private CheckBox chkAllLayers = new CheckBox(), chkAutoSet = new CheckBox();

		public FrmFeederNames(Manager manager)
		{
			mManager = manager;
			Text = "Feeder Names";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(300, 190);
			Label l = new Label();
			l.Text = "Feeder prefix:";
			l.SetBounds(12, 14, 90, 18);
			txtPrefix.SetBounds(110, 12, 178, 20);
			radName.Text = "Match node names";
			radName.SetBounds(12, 40, 180, 20);
			radDescription.Text = "Match node descriptions";
			radDescription.SetBounds(12, 62, 180, 20);
			chkAllLayers.Text = "Trace through open switches";
			chkAllLayers.SetBounds(12, 90, 270, 20);
			chkAutoSet.Text = "Update names when switches change";
			chkAutoSet.SetBounds(12, 112, 270, 20);
			Button ok = new Button(), cancel = new Button();
			ok.Text = "Set Names"; ok.SetBounds(132, 154, 75, 24); ok.Click += btnOK_Click;
			cancel.Text = "Cancel"; cancel.SetBounds(213, 154, 75, 24); cancel.DialogResult = DialogResult.Cancel;
			AcceptButton = ok;
			CancelButton = cancel;
			Controls.AddRange(new Control[] { l, txtPrefix, radName, radDescription, chkAllLayers, chkAutoSet, ok, cancel });
			XmlIni ini = new XmlIni();
			// Default settings are prefix "Feeder:", matching on names, and both options off.
			txtPrefix.Text = ini.GetSetting("Plugin.FeederNames.Prefix", "Feeder:");
			// Any stored value other than "Name" selects descriptions.
			radName.Checked = ini.GetSetting("Plugin.FeederNames.Attribute", "Name") == "Name";
			radDescription.Checked = !radName.Checked;
			chkAllLayers.Checked = ini.GetSetting("Plugin.FeederNames.AllLayers", "False") == "True";
			chkAutoSet.Checked = ini.GetSetting("Plugin.FeederNames.AutoSet", "False") == "True";
		}

		/// <summary>
		/// Names the lines by feeder; returns the number of feeders found (with none, names stay).
		/// </summary>
		public static int SetLineNames(PowerSystem system, string prefix, bool nameAttr, bool followOpenSW)
		{
			DessObjectCollection feeders = new DessObjectCollection();
			foreach (DessNode node in system.Nodes.Values)
				if ((nameAttr ? node.Name : node.Description).Trim().StartsWith(prefix))
					feeders.Add(node);
			// Returning before the names are blanked leaves existing line names as they were when
			// no feeder is found.
			if (feeders.Count == 0)
				return 0;
			foreach (DessLine l in system.Lines.Values)
				l.Name = "";
			system.SetRadialConnectivity();
			foreach (DessNode node in feeders)
			{
				// Cuts off the prefix and trims the rest: "Feeder: North" gives "North".
				string name = (nameAttr ? node.Name : node.Description).Trim().Substring(prefix.Length).Trim();
				DessObjectCollection owned = new DessObjectCollection();
				// followOpenSW is passed on to the trace; the traced lines are gathered in owned.
				system.DirectedTrace(node, null, true, followOpenSW, Phasing.All, null, owned);
				foreach (DessLine l in owned)
					l.Name += (l.Name.Length > 0 ? "/" : "") + name;
			}
			return feeders.Count;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			XmlIni ini = new XmlIni();
			ini.SaveSetting("Plugin.FeederNames.Prefix", txtPrefix.Text);
			ini.SaveSetting("Plugin.FeederNames.Attribute", radName.Checked ? "Name" : "Description");
			ini.SaveSetting("Plugin.FeederNames.AllLayers", chkAllLayers.Checked ? "True" : "False");
			ini.SaveSetting("Plugin.FeederNames.AutoSet", chkAutoSet.Checked ? "True" : "False");
			// Saved before naming, so the settings are kept even when no feeder is found.
			ini.Save();
			if (SetLineNames((PowerSystem)mManager.System, txtPrefix.Text, radName.Checked, chkAllLayers.Checked) == 0)
				MessageBox.Show(this, "No node starts with '" + txtPrefix.Text + "'; the line names are unchanged.", "Feeder Names");
			// The map is redrawn whether or not any names changed.
			mManager.Map.RenderMap(true);
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
