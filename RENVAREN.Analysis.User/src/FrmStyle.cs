/*
 * Dialogs that edit a display style's colour and one whole-number size. FrmStyleBase lays out the
 * size spinner, the colour button, OK and Cancel. FrmPointStyle and FrmLineStyle add a Style
 * property: its setter loads the controls from the style, and its getter writes the controls back
 * into the held style object. Between those calls the colour is kept in btnColor's BackColor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RENVAREN.Display;

namespace RENVAREN.Analysis.User
{
	/// <summary>
	/// Small editor of a style's colour and size, the base of the point and line style dialogs of
	/// the theme option pages. Works on a copy of the style, which Style returns after OK.
	/// </summary>
	public class FrmStyleBase : Form
	{
		protected Button btnColor = new Button();
		protected NumericUpDown udSize = new NumericUpDown();

		public FrmStyleBase(string sizeLabel)
		{
			Label lbl = new Label();
			lbl.Text = sizeLabel;
			lbl.SetBounds(12, 16, 80, 20);
			udSize.SetBounds(100, 12, 80, 20);
			udSize.Minimum = 1;
			udSize.Maximum = 100;
			btnColor.Text = "Colour...";
			btnColor.SetBounds(12, 44, 168, 24);
			// Opens the colour picker on the button's current colour; Cancel leaves the colour as
			// it was.
			btnColor.Click += delegate
			{
				using (ColorDialog dlg = new ColorDialog())
				{
					dlg.Color = btnColor.BackColor;
					if (dlg.ShowDialog(this) == DialogResult.OK)
						btnColor.BackColor = dlg.Color;
				}
			};
			Button btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.DialogResult = DialogResult.OK;
			btnOK.SetBounds(24, 80, 72, 24);
			Button btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.SetBounds(108, 80, 72, 24);
			Controls.AddRange(new Control[] { lbl, udSize, btnColor, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new Size(192, 116);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
		}
	}

	/// <summary>Edits a node symbol's colour and size.</summary>
	public class FrmPointStyle : FrmStyleBase
	{
		private PointStyle mStyle = new PointStyle();

		public FrmPointStyle() : base("Size:") { Text = "Point Style"; }

		public PointStyle Style
		{
			get
			{
				// Reads the controls on every access and never looks at the dialog result, so it
				// returns whatever the controls show at that moment.
				mStyle.Color = btnColor.BackColor;
				mStyle.Size = (int)udSize.Value;
				return mStyle;
			}
			set
			{
				// A null style loads the defaults of a new PointStyle.
				mStyle = value == null ? new PointStyle() : (PointStyle)value.Clone();
				btnColor.BackColor = mStyle.Color;
				// NumericUpDown throws when Value is outside Minimum..Maximum, so the size is
				// clamped to 1..100 first: a size of 0 loads as 1 and 250 as 100, and the getter
				// then returns the clamped value.
				udSize.Value = Math.Max(udSize.Minimum, Math.Min(udSize.Maximum, mStyle.Size));
			}
		}
	}

	/// <summary>Edits a line's colour and width.</summary>
	public class FrmLineStyle : FrmStyleBase
	{
		private LineStyle mStyle = new LineStyle();

		public FrmLineStyle() : base("Width:") { Text = "Line Style"; }

		public LineStyle Style
		{
			get
			{
				mStyle.Color = btnColor.BackColor;
				mStyle.Width = (int)udSize.Value;
				return mStyle;
			}
			set
			{
				mStyle = value == null ? new LineStyle() : (LineStyle)value.Clone();
				btnColor.BackColor = mStyle.Color;
				// Same clamp as the point style: a width of 0 shows as 1 and is written back as 1.
				udSize.Value = Math.Max(udSize.Minimum, Math.Min(udSize.Maximum, mStyle.Width));
			}
		}
	}
}
