/*
 * Holds a MeasureSetCollection and shows it in a list box that RefreshList rebuilds after every
 * change. ReadFile loads an XML document and replaces the collection through
 * MeasureSetCollection.LoadMeasurements, passing a table from node name to node ID. WriteFile
 * writes one Measurement element per set with its node ID, unit and a "value1;value2" pair for
 * each phase. Add and Edit open FrmEditMeasurementItem on a set, and a new set joins the
 * collection only when that dialog returns OK.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using RENVAREN.Analysis;
using RENVAREN.Util;

namespace RENVAREN.UI
{
	/// <summary>
	/// Edits a SCADA measurement file, the one the SCADA load flow reads: a list of measurement sets
	/// (node, unit, a value or two per phase) that can be opened, added to, edited, removed and saved.
	/// </summary>
	public class FrmEditMeasurements : Form
	{
		private Manager mManager;
		/// <summary>
		/// ReadFile swaps in a new collection, so a reference taken from MeasureSets before a read
		/// no longer matches what the form shows.
		/// </summary>
		private MeasureSetCollection mSets = new MeasureSetCollection();
		private ListBox lstItems = new ListBox();

		public FrmEditMeasurements(Manager manager)
		{
			mManager = manager;
			Text = "SCADA Measurement Data";
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(420, 300);
			lstItems.SetBounds(12, 12, 310, 276);
			lstItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			// Double-click does the same as the Edit button.
			lstItems.DoubleClick += delegate { EditItem(); };
			Controls.Add(lstItems);
			string[] names = { "Open...", "Save...", "Add...", "Edit...", "Delete", "Close" };
			EventHandler[] handlers = { delegate { OpenFile(); }, delegate { SaveFile(); }, delegate { AddItem(); },
				delegate { EditItem(); }, delegate { DeleteItem(); }, delegate { Close(); } };
			for (int i = 0; i < names.Length; i++)
			{
				Button b = new Button();
				b.Text = names[i];
				// Rows are 30 pixels apart with an extra 12-pixel gap before Add and another
				// before Close: Open 12, Save 42, Add 84, Edit 114, Delete 144, Close 186.
				b.SetBounds(332, 12 + i * 30 + (i >= 2 ? 12 : 0) + (i == 5 ? 12 : 0), 78, 24);
				b.Anchor = AnchorStyles.Top | AnchorStyles.Right;
				b.Click += handlers[i];
				Controls.Add(b);
			}
		}

		/// <summary>The measurement sets being edited.</summary>
		public MeasureSetCollection MeasureSets { get { return mSets; } }

		private void RefreshList()
		{
			lstItems.Items.Clear();
			// Each entry carries its set as the value, so Edit gets the set back and Delete's
			// index matches the collection order.
			foreach (MeasureSet set in mSets)
				lstItems.Items.Add(new ListItem(String.Format("Node {0}: {1} / {2} / {3}", set.NodeID,
					set[0].FormatInput(), set[1].FormatInput(), set[2].FormatInput()), set));
		}

		/// <summary>Reads the Measurement elements of a file; nodes are named by number or by name.</summary>
		public void ReadFile(string path)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(path);
			Hashtable ids = new Hashtable();
			foreach (RENVAREN.User.DessNode node in ((PowerSystem)mManager.System).Nodes.Values)
				if (node.Name.Length > 0)
					ids[node.Name] = node.ID;
			mSets = MeasureSetCollection.LoadMeasurements(doc.DocumentElement, ids);
			RefreshList();
		}

		/// <summary>Writes the sets in the form Load reads, values in invariant culture.</summary>
		public void WriteFile(string path)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("Measurements");
			doc.AppendChild(root);
			string[] phases = { "A", "B", "C" };
			foreach (MeasureSet set in mSets)
			{
				XmlElement elem = doc.CreateElement("Measurement");
				// Invariant culture keeps the decimal separator the same whatever the user's
				// locale, so a file written here reads the same elsewhere.
				elem.SetAttribute("Node", set.NodeID.ToString(CultureInfo.InvariantCulture));
				elem.SetAttribute("Unit", set.Unit.ToString());
				for (int i = 0; i < 3; i++)
					elem.SetAttribute(phases[i], set[i].InputValue1.ToString(CultureInfo.InvariantCulture) + ";" +
						set[i].InputValue2.ToString(CultureInfo.InvariantCulture));
				root.AppendChild(elem);
			}
			doc.Save(path);
		}

		private void OpenFile()
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "Measurement Files (*.xml)|*.xml|All Files (*.*)|*.*";
			if (dlg.ShowDialog(this) != DialogResult.OK)
				return;
			try
			{
				// If loading or parsing throws, mSets has not been replaced yet, so the list keeps
				// what it showed.
				ReadFile(dlg.FileName);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "Could not read the measurement file: " + ex.Message, "XML Data Error");
			}
		}

		private void SaveFile()
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = "Measurement Files (*.xml)|*.xml";
			dlg.DefaultExt = "xml";
			if (dlg.ShowDialog(this) == DialogResult.OK)
				WriteFile(dlg.FileName);
		}

		private void AddItem()
		{
			MeasureSet set = new MeasureSet();
			if (new FrmEditMeasurementItem(mManager, set).ShowDialog(this) != DialogResult.OK)
				return;
			mSets.Add(set);
			RefreshList();
		}

		private void EditItem()
		{
			if (lstItems.SelectedItem == null)
				return;
			new FrmEditMeasurementItem(mManager, (lstItems.SelectedItem as ListItem).Value as MeasureSet).ShowDialog(this);
			// The list is rebuilt whatever the item dialog returns.
			RefreshList();
		}

		private void DeleteItem()
		{
			if (lstItems.SelectedItem == null)
				return;
			// The list box index equals the collection index because RefreshList adds items in
			// collection order.
			mSets.RemoveAt(lstItems.SelectedIndex);
			RefreshList();
		}
	}
}
