/*
 * Choosing a reference type in the combo rebuilds the list. ReferencesUsed maps references to the
 * objects using them, and each item of the type is shown with its count, sorted by name ignoring
 * case. Remove Unused calls the static RemoveUnused, which issues one AddReferenceCommand for each
 * item of the type with a count of zero. It then reports how many were removed and rebuilds the
 * list. The combo offers seven types and no layer type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RENVAREN.User;
using RENVAREN.Util;

namespace RENVAREN.UI
{
	/// <summary>
	/// Organizes the reference data: the items of a reference type in name order with the number of
	/// objects using each; unused items (other than layers) can be removed, as undoable commands.
	/// </summary>
	public class FrmOrganizer : Form
	{
		private Manager mManager;
		private ComboBox cmbType = new ComboBox();
		private ListView lvItems = new ListView();
		/// <summary>
		/// Refreshed on every list rebuild; a reference with no entry here counts as unused.
		/// </summary>
		private Dictionary<Reference, DessObjectCollection> mUsed;

		public FrmOrganizer(Manager manager)
		{
			mManager = manager;
			Text = "Organize Reference Data";
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(420, 330);
			cmbType.SetBounds(12, 12, 200, 21);
			cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
			string[] names = { "Conductors", "Transformers", "Protection Types", "Load Categories", "Seasons", "Weeks", "Load Components" };
			// Parallel to names: entry i of types is the reference type labelled by entry i of
			// names.
			int[] types = { ReferenceType.Conductor, ReferenceType.Transformer, ReferenceType.ProtectionRef, ReferenceType.LoadCategory,
				ReferenceType.Season, ReferenceType.Week, ReferenceType.Component };
			for (int i = 0; i < names.Length; i++)
				cmbType.Items.Add(new ListItem(names[i], types[i]));
			lvItems.SetBounds(12, 42, 396, 244);
			lvItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lvItems.View = View.Details;
			lvItems.FullRowSelect = true;
			lvItems.Columns.Add("Item", 300);
			lvItems.Columns.Add("Used by", 80);
			Button remove = new Button(), close = new Button();
			remove.Text = "Remove Unused";
			remove.SetBounds(12, 296, 110, 24);
			remove.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			remove.Click += delegate { RemoveUnused(); };
			close.Text = "Close";
			close.SetBounds(333, 296, 75, 24);
			close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			close.DialogResult = DialogResult.Cancel;
			CancelButton = close;
			Controls.AddRange(new Control[] { cmbType, lvItems, remove, close });
			cmbType.SelectedIndexChanged += delegate { RefreshList(); };
			// Setting the index after the handler is attached makes the first list build run here,
			// in the constructor.
			cmbType.SelectedIndex = 0;
		}

		/// <summary>
		/// Each combo item's value is the int reference type paired with its label in the
		/// constructor.
		/// </summary>
		private int SelectedType { get { return (int)(cmbType.SelectedItem as ListItem).Value; } }

		private void RefreshList()
		{
			mUsed = mManager.System.ReferencesUsed();
			List<Reference> items = new List<Reference>();
			foreach (Reference r in mManager.System.References.Values(SelectedType))
				items.Add(r);
			// Orders by display text under the current culture ignoring case, so "abc" and "ABC"
			// sort together.
			items.Sort((a, b) => string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase));
			lvItems.Items.Clear();
			foreach (Reference r in items)
			{
				ListViewItem li = new ListViewItem(r.ToString());
				li.SubItems.Add(UseCount(mUsed, r).ToString());
				li.Tag = r;
				lvItems.Items.Add(li);
			}
		}

		private static int UseCount(Dictionary<Reference, DessObjectCollection> used, Reference r)
		{
			DessObjectCollection users;
			// A reference missing from the map counts as 0.
			return used.TryGetValue(r, out users) ? users.Count : 0;
		}

		/// <summary>Removes the items of the type that nothing uses; returns how many.</summary>
		public static int RemoveUnused(Manager manager, int refType)
		{
			// Usage is read once, before any item is removed.
			Dictionary<Reference, DessObjectCollection> used = manager.System.ReferencesUsed();
			int count = 0;
			// Enumerates a copy, so the loop does not depend on the reference collection staying
			// unchanged while commands run.
			foreach (Reference r in new ArrayList(manager.System.References.Values(refType)))
				if (UseCount(used, r) == 0)
				{
					// Removal uses AddReferenceCommand with false, so each removal is a separate
					// undoable step. For example, five items of which two are unused give two
					// commands and a count of 2.
					manager.CommandManager.Do(new AddReferenceCommand(r, manager.System, false));
					count++;
				}
			return count;
		}

		private void RemoveUnused()
		{
			int count = RemoveUnused(mManager, SelectedType);
			MessageBox.Show(this, count + " unused items were removed.", "Organize Reference Data");
			RefreshList();
		}
	}
}
