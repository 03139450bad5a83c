/*
 * Edits a power-system source element. OnLoadData fills the voltage and zero-sequence impedance
 * boxes from the source, and the two check boxes switch between balanced and per-phase voltage
 * entry and between grounded and ungrounded. OnLoadData also records the known source names and
 * the current name, which txtName_TextChanged uses to set isError. OnValidate refuses while
 * isError is set or a range check fails. OnSaveData writes fixed fallback values for whichever
 * options are turned off.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using RENVAREN.Util;

using Telerik.WinControls.UI;
namespace RENVAREN.BaseUI
{
	internal partial class FrmSource : FrmBaseEdit
	{
		/// <summary>
		/// Lower-cased names of every source in the system, rebuilt on each load so the
		/// duplicate-name check sees the current set.
		/// </summary>
		private List<string> liSources = new List<string>();

		public FrmSource()
		{
			InitializeComponent();
		}

		protected override void CallHelp()
		{
			mManager.RaiseHelpClicked(this, "SourceElementDialog.htm");
		}

		protected override void OnLoadData()
		{
			base.OnLoadData();

			// Cleared here so an error left over from an earlier edit does not block validation.
			isError = false;
			lblNameError.Visible = false;
			mOriginalName = txtName.Text.ToLower();

			liSources = new List<string>();
			foreach (Source s in ((PowerSystem)mManager.System).Elements.Values(ElementType.Source))
			{
				liSources.Add(s.Name.ToLower());
			}

			Source src = mObject as Source;
			if (mIsNew)
			{
				// New sources default to 1000 V line-to-line unless the parent node has a layer
				// and a positive nominal voltage; e.g. 11000 gives 11000/√3 ≈ 6350.85, shown as
				// 6351 per phase by the "#" format.
				double val = 1000.0;
				if (src.ParentNode != null && src.ParentNode.LayerRef != null && src.ParentNode.NomVoltage > 0)
				{
					val = src.ParentNode.NomVoltage;
				}
				double val2 = val / Math.Sqrt(3.0);
				txtVoltage.Text = val.ToString("#");
				txtUnbalVoltA.Text = val2.ToString("#");
				txtUnbalVoltB.Text = txtUnbalVoltA.Text;
				txtUnbalVoltC.Text = txtUnbalVoltA.Text;
				// Per-phase defaults use the 0, -120, 120 degree spacing.
				txtUnbalAngA.Text = "0";
				txtUnbalAngB.Text = "-120";
				txtUnbalAngC.Text = "120";
			}
			else
			{
				// Existing sources show each phase magnitude to one decimal and its angle
				// converted from radians to degrees, e.g. π/2 becomes 90.
				txtUnbalVoltA.Text = Complex.Abs(src.SupplyVoltage.A).ToString("#.#");
				txtUnbalVoltB.Text = Complex.Abs(src.SupplyVoltage.B).ToString("#.#");
				txtUnbalVoltC.Text = Complex.Abs(src.SupplyVoltage.C).ToString("#.#");

				txtUnbalAngA.Text = (Complex.Arg(src.SupplyVoltage.A) * 180.0 / Math.PI).ToString("0.###");
				txtUnbalAngB.Text = (Complex.Arg(src.SupplyVoltage.B) * 180.0 / Math.PI).ToString("0.###");
				txtUnbalAngC.Text = (Complex.Arg(src.SupplyVoltage.C) * 180.0 / Math.PI).ToString("0.###");
			}

			// uncheck them if necessary
			if (src.UnbalVoltageMagA > 1 && src.UnbalVoltageMagB > 1 && src.UnbalVoltageMagC > 1) chkBalanced.Checked = false;
			// A zero-sequence impedance above 1e9 is read as ungrounded, matching the 1e10
			// reactance OnSaveData writes when the box is unchecked; the four zero-sequence boxes
			// are filled only in the grounded case.
			if (Complex.Abs(src.MaxImpedance[0]) > 1e9 || Complex.Abs(src.MinImpedance[0]) > 1e9)
				chkGrounded.Checked = false;
			else
			{
				txtMaxZeroImpR.Text = src.MaxZeroImpR.ToString();
				txtMaxZeroImpX.Text = src.MaxZeroImpX.ToString();
				txtMinZeroImpR.Text = src.MinZeroImpR.ToString();
				txtMinZeroImpX.Text = src.MinZeroImpX.ToString();
			}

			// In a read-only transient stability study the editable inputs are disabled.
			if (mManager != null && ((PowerSystem)mManager.System).SystemType == SystemType.Transient_Stability && mManager.ReadOnly)
			{
				txtName.Enabled = false;
				chkBalanced.Enabled = false;
				pnlUnbalanced.Enabled = false;
				groupBox1.Enabled = false;
			}
		}

		protected override bool OnValidate()
		{
			// check voltage magnitudes
			if (!chkBalanced.Checked)
			{
				// Per-phase values are checked only when they will be saved: magnitudes from 1 to
				// 1e7, angles from -360 to 360.
				if (!ValidateRange(txtUnbalVoltA, "Unbalanced Voltage A", 1, 1e7)) return false;
				if (!ValidateRange(txtUnbalVoltB, "Unbalanced Voltage B", 1, 1e7)) return false;
				if (!ValidateRange(txtUnbalVoltC, "Unbalanced Voltage C", 1, 1e7)) return false;
				if (!ValidateRange(txtUnbalAngA, "Unbalanced Angle A", -360, 360)) return false;
				if (!ValidateRange(txtUnbalAngB, "Unbalanced Angle B", -360, 360)) return false;
				if (!ValidateRange(txtUnbalAngC, "Unbalanced Angle C", -360, 360)) return false;
			}

			// check impedance values
			if (chkGrounded.Checked)
			{
				// Zero-sequence values must lie between 0 and 1e9, keeping them below the
				// ungrounded threshold used on load.
				if (!ValidateRange(txtMaxZeroImpR, "Max Zero Sequence Resistance", 0, 1e9)) return false;
				if (!ValidateRange(txtMaxZeroImpX, "Max Zero Sequence Reactance", 0, 1e9)) return false;
				if (!ValidateRange(txtMinZeroImpR, "Min Zero Sequence Resistance", 0, 1e9)) return false;
				if (!ValidateRange(txtMinZeroImpX, "Min Zero Sequence Reactance", 0, 1e9)) return false;
			}

			if (!isError)
				return base.OnValidate();
			else
				return false;
		}

		/// <summary>
		/// Parses the box with Extract.FloatValue and, if out of range, warns, focuses the box and
		/// returns false, so OnValidate stops at the first bad field.
		/// </summary>
		private bool ValidateRange(RadTextBox tb, string contents, double min, double max)
		{
			float val = Extract.FloatValue(tb.Text);
			if (val < min || val > max)
			{
				MessageBox.Show(this, String.Format("Value for {0} must be between {1} and {2}.", contents, min, max), "Data Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				tb.Focus();
				return false;
			}

			return true;
		}

		protected override void OnSaveData()
		{
			// Rounds the balanced voltage to a whole number before the base save, e.g. 11000.6
			// becomes 11001.
			txtVoltage.Text = Math.Round(Single.Parse(txtVoltage.Text)).ToString();
			base.OnSaveData();
			// Ungrounded sources save R as 0 and X as 1e10; balanced sources save zero per-phase
			// magnitudes, which fail the greater-than-1 test on reload and leave the box checked.
			SetNewValue("MaxZeroImpR", chkGrounded.Checked ? Extract.FloatValue(txtMaxZeroImpR.Text) : 0d);
			SetNewValue("MaxZeroImpX", chkGrounded.Checked ? Extract.FloatValue(txtMaxZeroImpX.Text) : 1e10);
			SetNewValue("MinZeroImpR", chkGrounded.Checked ? Extract.FloatValue(txtMinZeroImpR.Text) : 0d);
			SetNewValue("MinZeroImpX", chkGrounded.Checked ? Extract.FloatValue(txtMinZeroImpX.Text) : 1e10);
			SetNewValue("UnbalVoltageMagA", chkBalanced.Checked ? 0d : Extract.FloatValue(txtUnbalVoltA.Text));
			SetNewValue("UnbalVoltageMagB", chkBalanced.Checked ? 0d : Extract.FloatValue(txtUnbalVoltB.Text));
			SetNewValue("UnbalVoltageMagC", chkBalanced.Checked ? 0d : Extract.FloatValue(txtUnbalVoltC.Text));
			SetNewValue("UnbalVoltageAngleA", chkBalanced.Checked ? 0d : Extract.FloatValue(txtUnbalAngA.Text));
			SetNewValue("UnbalVoltageAngleB", chkBalanced.Checked ? 0d : Extract.FloatValue(txtUnbalAngB.Text));
			SetNewValue("UnbalVoltageAngleC", chkBalanced.Checked ? 0d : Extract.FloatValue(txtUnbalAngC.Text));
		}

		private void chkGrounded_CheckedChanged(object sender, EventArgs e)
		{
			// Checking resets the zero-sequence boxes to 0 and unchecking blanks them.
			txtMaxZeroImpR.Text = chkGrounded.Checked ? "0" : "";
			txtMaxZeroImpX.Text = chkGrounded.Checked ? "0" : "";
			txtMinZeroImpR.Text = chkGrounded.Checked ? "0" : "";
			txtMinZeroImpX.Text = chkGrounded.Checked ? "0" : "";

			lblZeroSeq.Enabled = chkGrounded.Checked;
			txtMaxZeroImpR.Enabled = chkGrounded.Checked;
			txtMaxZeroImpX.Enabled = chkGrounded.Checked;
			txtMinZeroImpR.Enabled = chkGrounded.Checked;
			txtMinZeroImpX.Enabled = chkGrounded.Checked;
		}

		private void chkBalanced_CheckedChanged(object sender, EventArgs e)
		{
			// Both panels sit at the same location, so only one is shown at a time.
			pnlBalanced.Visible = chkBalanced.Checked;
			pnlUnbalanced.Visible = !chkBalanced.Checked;
		}

		private string mOriginalName;
		private bool isError;

		private void txtName_TextChanged(object sender, EventArgs e)
		{
			// Allows letters, digits, spaces, period, comma, plus, minus and underscore.
			Regex regex = new Regex("^[a-zA-Z 0-9\\.\\,\\+\\-_]*$");
			if (!regex.IsMatch((sender as RadTextBox).Text))
			{
				// alert them that names must only contain valid characters
				lblNameError.Visible = true;
				lblNameError.Text = "Name contains invalid characters";
				isError = true;
			}
			else if (liSources.Contains((sender as RadTextBox).Text.ToLower()) && (sender as RadTextBox).Text.ToLower() != mOriginalName)
			{
				// alert them that names must be unique
				lblNameError.Visible = true;
				lblNameError.Text = "Name already exists";
				isError = true;
			}
			else
			{
				lblNameError.Visible = false;
				isError = false;
			}
		}
	}
}
