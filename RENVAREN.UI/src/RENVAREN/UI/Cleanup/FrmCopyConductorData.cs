/*
 * Lets the user pick another system file, loads it into a temporary UserSystem and copies
 * conductor data onto this system's conductors. CopyConductors indexes the source conductors by
 * trimmed, upper-cased description. For each local conductor with a matching key, it collects the
 * listed properties whose values differ and applies them as a single EditObjectCommand through the
 * command manager, so each changed conductor is one undo step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RENVAREN.User;
using RENVAREN.Util;

namespace RENVAREN.UI.Cleanup
{
	/// <summary>
	/// Copies conductor data (impedances, charging, size, voltage, ratings, material) from the
	/// conductors of another system file onto the conductors of this system with the same
	/// description (any case), one undoable edit per conductor changed.
	/// </summary>
	public class FrmCopyConductorData : Form
	{
		/// <summary>
		/// Looked up by name on both the local descriptor and the source type; a name missing on
		/// either side is skipped.
		/// </summary>
		private static readonly string[] Properties = { "PositiveImpR", "PositiveImpX", "ZeroImpR", "ZeroImpX", "ChargingCap", "CrossSection", "NominalVoltage",
			"ColdRating", "ColdEmergencyRating", "HotRating", "HotEmergencyRating", "IsOverhead", "Material" };
		private Manager mManager;
		private TextBox txtPath = new TextBox();

		public FrmCopyConductorData(Manager manager)
		{
			mManager = manager;
			Text = "Copy Conductor Data";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(400, 100);
			Label l = new Label();
			l.Text = "Copy conductor data from the system file:";
			l.SetBounds(12, 10, 376, 18);
			txtPath.SetBounds(12, 32, 290, 20);
			Button browse = new Button(), ok = new Button(), cancel = new Button();
			browse.Text = "Browse..."; browse.SetBounds(310, 30, 78, 24);
			browse.Click += delegate
			{
				OpenFileDialog dlg = new OpenFileDialog();
				dlg.Filter = UserDirectoryConstants.AllDessFilesFilter;
				if (dlg.ShowDialog(this) == DialogResult.OK) txtPath.Text = dlg.FileName;
			};
			ok.Text = "OK"; ok.SetBounds(232, 66, 75, 24); ok.Click += btnOK_Click;
			cancel.Text = "Cancel"; cancel.SetBounds(313, 66, 75, 24); cancel.DialogResult = DialogResult.Cancel;
			AcceptButton = ok;
			CancelButton = cancel;
			Controls.AddRange(new Control[] { l, txtPath, browse, ok, cancel });
		}

		/// <summary>Copies the data from the source system's conductors; returns how many were changed.</summary>
		public static int CopyConductors(Manager manager, PowerSystem source)
		{
			Dictionary<string, Conductor> byName = new Dictionary<string, Conductor>();
			foreach (Conductor c in source.References.Values(ReferenceType.Conductor))
				byName[(c.Description ?? "").Trim().ToUpper()] = c;
			int count = 0;
			PowerSystem system = (PowerSystem)manager.System;
			foreach (Conductor cond in system.References.Values(ReferenceType.Conductor))
			{
				Conductor src;
				if (!byName.TryGetValue((cond.Description ?? "").Trim().ToUpper(), out src))
					continue;
				ObjectDescriptor desc = system.Descriptor.GetDescriptor(cond);
				ArrayList props = new ArrayList(), orig = new ArrayList(), vals = new ArrayList();
				foreach (string name in Properties)
				{
					PropertyDescriptor prop = desc.GetProperty(name);
					// The value is read from src through the local conductor's descriptor, so the
					// source type must have the same property name.
					if (prop == null || src.GetType().GetProperty(name) == null)
						continue;
					object oldVal = prop.GetValue(cond), newVal = prop.GetValue(src);
					// Static Equals compares boxed values and copes with nulls; unchanged
					// properties stay out of the edit.
					if (Equals(oldVal, newVal))
						continue;
					props.Add(prop); orig.Add(oldVal); vals.Add(newVal);
				}
				// No command for a conductor with nothing to change, so the count only holds
				// conductors really edited.
				if (props.Count == 0)
					continue;
				manager.CommandManager.Do(new EditObjectCommand(cond, desc, props, orig, vals));
				count++;
			}
			return count;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (!File.Exists(txtPath.Text))
			{
				// Tells an empty box apart from a path that does not exist.
				MessageBox.Show(this, (txtPath.Text.Equals("")) ? "No file specified." : "Specified file " + txtPath.Text + " does not exist.", "File Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			UserSystem source = new UserSystem();
			Cursor = Cursors.WaitCursor;
			source.Load(txtPath.Text);
			int count = CopyConductors(mManager, source);
			// The source system is only needed for the copy and is disposed before the count is
			// reported.
			source.Dispose();
			Cursor = Cursors.Default;
			MessageBox.Show(this, count + " conductors were updated.", "Copy Conductor Data");
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
