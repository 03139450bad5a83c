using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using RENVAREN.Detailed;
using RENVAREN.Display;
using RENVAREN.Util;
using Telerik.WinControls.UI;

namespace RENVAREN.BaseUI
{
	/// <summary>Base of the small OK/Cancel dialogs below: rows of label and control.</summary>
	internal class FrmSmallDialog : RadForm
	{
		/// <summary>
		/// This is the Y of the next row. Each Row call moves it down by the control's height + 8.
		/// </summary>
		protected int mRowY = 12;

		protected FrmSmallDialog(string title)
		{
			Text = title;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
		}

		/// <summary>
		/// The label is placed at x 12 and the control at x 150, with the control capped at 150 px
		/// wide. A 20 px control at row 12 moves the next row to 40.
		/// </summary>
		protected T Row<T>(string label, T control) where T : Control
		{
			Controls.Add(new RadLabel { Text = label, Location = new Point(12, mRowY + 2), AutoSize = true });
			control.Location = new Point(150, mRowY);
			if (control.Width > 150) control.Width = 150;
			Controls.Add(control);
			mRowY += control.Height + 8;
			return control;
		}

		/// <summary>Adds OK and Cancel; OK closes only when Accept() is true.</summary>
		protected void Buttons()
		{
			// Buttons sit below the last row, so Buttons must be called after every Row call.
			RadButton ok = new RadButton { Text = BaseRes.OK, Location = new Point(140, mRowY + 6), Size = new Size(75, 24) };
			RadButton cancel = new RadButton { Text = BaseRes.Cancel, Location = new Point(222, mRowY + 6), Size = new Size(75, 24), DialogResult = DialogResult.Cancel };
			// OK has no DialogResult of its own. When Accept returns false the dialog stays open.
			ok.Click += delegate { if (Accept()) { DialogResult = DialogResult.OK; Close(); } };
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
			ClientSize = new Size(310, mRowY + 42);
		}

		protected virtual bool Accept() { return true; }

		protected bool ReadFloat(RadTextBox box, float min, float max, out float value)
		{
			// The text is parsed in the current culture, and the range is inclusive. On failure
			// the box gets focus and a warning is shown.
			if (float.TryParse(box.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value) && value >= min && value <= max)
				return true;
			box.Focus();
			MessageBox.Show(this, String.Format(BaseRes.InvalidValue_0, box.Text), BaseRes.DataError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return false;
		}
	}

	/// <summary>OpenStreetMap background of the lat/long maps: shown or not, opacity, deepest zoom.</summary>
	internal class FrmOSMBackground : FrmSmallDialog
	{
		private List<Map> mMaps;
		private RadCheckBox chkShow;
		private RadSpinEditor spnOpacity, spnMaxZoom;

		public FrmOSMBackground(List<Map> maps) : base("Map Background")
		{
			mMaps = maps;
			chkShow = Row("Show background:", new RadCheckBox());
			spnOpacity = Row("Opacity (%):", new RadSpinEditor { Minimum = 0, Maximum = 100 });
			spnMaxZoom = Row("Maximum zoom level:", new RadSpinEditor { Minimum = 1, Maximum = 19 });
			Buttons();
			// With no maps the controls keep their defaults, and Accept changes nothing.
			if (maps.Count > 0)
			{
				chkShow.Checked = maps[0].UseOSMBackground;
				// The value is clamped to the spin editor's range before it is set.
				spnOpacity.Value = Math.Max(0, Math.Min(100, maps[0].ImageOpacity));
				int zoom;
				// MaxZoomDisplay is text. Non-numeric text shows 19.
				spnMaxZoom.Value = int.TryParse(maps[0].MaxZoomDisplay, out zoom) ? Math.Max(1, Math.Min(19, zoom)) : 19;
			}
		}

		protected override bool Accept()
		{
			// Every map gets the same settings and is rendered again.
			foreach (Map m in mMaps)
			{
				m.UseOSMBackground = chkShow.Checked;
				m.ImageOpacity = (int)spnOpacity.Value;
				m.MaxZoomDisplay = ((int)spnMaxZoom.Value).ToString();
				m.RenderMap();
			}
			return true;
		}
	}

	/// <summary>The current (A) and time (s) ranges a TimeCurrentGraph shows.</summary>
	internal class FrmGraphRange : FrmSmallDialog
	{
		private TimeCurrentGraph mGraph;
		private RadTextBox txtXMin, txtXMax, txtYMin, txtYMax;

		/// <summary>
		/// Any trailing periods of the resource text are dropped for the title.
		/// </summary>
		public FrmGraphRange(TimeCurrentGraph graph) : base(BaseRes.GraphRangeD.TrimEnd('.'))
		{
			mGraph = graph;
			txtXMin = Row("Minimum current (A):", new RadTextBox { Text = graph.XMin.ToString() });
			txtXMax = Row("Maximum current (A):", new RadTextBox { Text = graph.XMax.ToString() });
			txtYMin = Row("Minimum time (s):", new RadTextBox { Text = graph.YMin.ToString() });
			txtYMax = Row("Maximum time (s):", new RadTextBox { Text = graph.YMax.ToString() });
			Buttons();
		}

		/// <summary>Ranges must be positive (log axes), each maximum above its minimum.</summary>
		protected override bool Accept()
		{
			float x0, x1, y0, y1;
			// Each maximum must exceed its minimum by a factor of 1.0001, so XMin 10 needs XMax >=
			// 10.001. Minimums of at least 1e-6 keep the log axes defined. Checking stops at the
			// first bad box.
			if (!ReadFloat(txtXMin, 1e-6f, 1e9f, out x0) || !ReadFloat(txtXMax, x0 * 1.0001f, 1e9f, out x1)
				|| !ReadFloat(txtYMin, 1e-6f, 1e9f, out y0) || !ReadFloat(txtYMax, y0 * 1.0001f, 1e9f, out y1))
				return false;
			mGraph.XMin = x0; mGraph.XMax = x1; mGraph.YMin = y0; mGraph.YMax = y1;
			return true;
		}
	}

	/// <summary>Edits the list of fault-current bands in place: one row per band.</summary>
	internal class FrmCoordVertBars : FrmSmallDialog
	{
		private List<ProtectionCoordinationCurrentIndicator> mBars;
		private DataGridView grid;

		public FrmCoordVertBars(List<ProtectionCoordinationCurrentIndicator> bars) : base("Fault Currents")
		{
			mBars = bars;
			grid = new DataGridView { Location = new Point(12, 12), Size = new Size(460, 200), AllowUserToAddRows = true, RowHeadersVisible = false };
			grid.Columns.Add("Description", "Description");
			grid.Columns.Add("Min", "Min. current (A)");
			grid.Columns.Add("Max", "Max. current (A)");
			grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Phase", HeaderText = BaseRes.Phase });
			grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Ground", HeaderText = BaseRes.Ground });
			foreach (ProtectionCoordinationCurrentIndicator b in bars)
				grid.Rows.Add(b.Description, b.MinCurrent, b.MaxCurrent, b.IsPhase, b.IsGround);
			Controls.Add(grid);
			// The buttons go below the 200 px grid.
			mRowY = 220;
			Buttons();
			// The form is widened after Buttons, because Buttons sets the width to 310.
			ClientSize = new Size(484, ClientSize.Height);
		}

		/// <summary>Rows need 0 &lt; minimum &lt;= maximum; the list is replaced only when all are valid.</summary>
		protected override bool Accept()
		{
			Color[] colors = { Color.Red, Color.Blue, Color.Green, Color.Orange, Color.Purple };
			List<ProtectionCoordinationCurrentIndicator> list = new List<ProtectionCoordinationCurrentIndicator>();
			foreach (DataGridViewRow r in grid.Rows)
			{
				if (r.IsNewRow)
					continue;
				float min = Extract.FloatValue(Convert.ToString(r.Cells[1].Value));
				float max = Extract.FloatValue(Convert.ToString(r.Cells[2].Value));
				// The first bad row cancels the whole edit, and mBars is left as it was.
				if (min <= 0 || max < min)
				{
					MessageBox.Show(this, String.Format(BaseRes.InvalidValue_0, min + " - " + max), BaseRes.DataError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				}
				// Rows reuse the existing bands by position, keeping their colour. A new band
				// takes the palette colour for its position, so the sixth band is red again.
				ProtectionCoordinationCurrentIndicator b = r.Index < mBars.Count ? mBars[r.Index] : new ProtectionCoordinationCurrentIndicator { Color = colors[list.Count % colors.Length] };
				b.Description = Convert.ToString(r.Cells[0].Value);
				b.MinCurrent = min;
				b.MaxCurrent = max;
				// An empty check cell is null, and Convert.ToBoolean(null) gives false.
				b.IsPhase = Convert.ToBoolean(r.Cells[3].Value);
				b.IsGround = Convert.ToBoolean(r.Cells[4].Value);
				list.Add(b);
			}
			// The list is refilled in place, so holders of the same list instance see the change.
			mBars.Clear();
			mBars.AddRange(list);
			return true;
		}
	}
}
