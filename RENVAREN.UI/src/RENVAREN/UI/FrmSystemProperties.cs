using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RENVAREN.Display;
using RENVAREN.User;

namespace RENVAREN.UI
{
	/// <summary>
	/// Edits the open system's phase names and map unit. On OK, NewSettings holds the values entered;
	/// the caller applies them through SystemPropertiesCommand so the change can be undone.
	/// </summary>
	public class FrmSystemProperties : Form
	{
		private Manager mManager;
		private SystemSettings mNewSettings;
		private TextBox txtA, txtB, txtC;
		private ComboBox cboUnit;

		public FrmSystemProperties(Manager manager)
		{
			mManager = manager;
			mNewSettings = new SystemSettings(manager.System);
			InitializeComponent();

			txtA.Text = mNewSettings.A;
			txtB.Text = mNewSettings.B;
			txtC.Text = mNewSettings.C;
			// One entry per unit value: the enum's other spellings of a unit share its value.
			List<CoordinateUnit> units = new List<CoordinateUnit>();
			foreach (CoordinateUnit u in Enum.GetValues(typeof(CoordinateUnit)))
				if (!units.Contains(u))
					units.Add(u);
			cboUnit.DataSource = units;
			cboUnit.SelectedItem = mNewSettings.MapUnit;
		}

		public SystemSettings NewSettings
		{
			get { return mNewSettings; }
		}

		private void InitializeComponent()
		{
			Text = "System Properties";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			ClientSize = new Size(280, 190);

			txtA = AddField("Phase A name:", 12);
			txtB = AddField("Phase B name:", 42);
			txtC = AddField("Phase C name:", 72);
			Controls.Add(new Label { Text = "Map units:", Location = new Point(12, 105), AutoSize = true });
			cboUnit = new ComboBox { Name = "cboUnit", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, 102), Width = 155 };
			Controls.Add(cboUnit);

			// OK closes the form from its Click handler, once the values are valid (under Mono a button's
			// own DialogResult closes the form even when the handler sets it back to None).
			Button ok = new Button { Name = "btnOK", Text = "OK", Location = new Point(110, 150) };
			Button cancel = new Button { Name = "btnCancel", Text = "Cancel", Location = new Point(190, 150), DialogResult = DialogResult.Cancel };
			ok.Click += btnOK_Click;
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		private TextBox AddField(string label, int top)
		{
			Controls.Add(new Label { Text = label, Location = new Point(12, top + 3), AutoSize = true });
			TextBox box = new TextBox { Location = new Point(110, top), Width = 155 };
			Controls.Add(box);
			return box;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// A phase needs a name, and the three names must differ, or the phase columns of
			// dialogs and reports could not be told apart.
			string a = txtA.Text.Trim(), b = txtB.Text.Trim(), c = txtC.Text.Trim();
			if (a.Length == 0 || b.Length == 0 || c.Length == 0 || a == b || b == c || a == c)
			{
				MessageBox.Show(this, "Each phase needs a name of its own.", "System Properties");
				return;
			}
			mNewSettings.A = a;
			mNewSettings.B = b;
			mNewSettings.C = c;
			mNewSettings.MapUnit = (CoordinateUnit)cboUnit.SelectedItem;
			DialogResult = DialogResult.OK;
		}
	}
}
