/*
 * Prefills three boxes with the map's current center and zoom. On OK it parses them, applies them
 * through SetView, renders the map and closes. Input that is not numeric, or a zoom that is not
 * above zero, shows a message and keeps the dialog open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RENVAREN.Display;

namespace RENVAREN.UI
{
	/// <summary>
	/// Sets the map view from a typed center and zoom (the map's view width, or the tile level of a
	/// lat/long map); the boxes start at the current view.
	/// </summary>
	public class FrmSetView : Form
	{
		private Manager mManager;
		private TextBox txtX = new TextBox(), txtY = new TextBox(), txtZoom = new TextBox();

		public FrmSetView(Manager manager)
		{
			mManager = manager;
			Text = "Set View";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(260, 130);
			TextBox[] boxes = { txtX, txtY, txtZoom };
			string[] names = { "Center X:", "Center Y:", "Zoom:" };
			for (int i = 0; i < 3; i++)
			{
				Label l = new Label();
				l.Text = names[i];
				l.SetBounds(12, 14 + i * 28, 80, 18);
				boxes[i].SetBounds(100, 12 + i * 28, 148, 20);
				Controls.Add(l);
				Controls.Add(boxes[i]);
			}
			Button ok = new Button(), cancel = new Button();
			ok.Text = "OK"; ok.SetBounds(92, 98, 75, 24); ok.Click += btnOK_Click;
			cancel.Text = "Cancel"; cancel.SetBounds(173, 98, 75, 24); cancel.DialogResult = DialogResult.Cancel;
			AcceptButton = ok;
			CancelButton = cancel;
			Controls.Add(ok);
			Controls.Add(cancel);
			// ToString here and TryParse in btnOK_Click both use the current culture, so the
			// prefilled text parses back.
			txtX.Text = manager.Map.Center.X.ToString();
			txtY.Text = manager.Map.Center.Y.ToString();
			txtZoom.Text = manager.Map.Zoom.ToString();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			double x, y, zoom;
			// Any box that fails to parse, or a zoom of 0 or less, stops here. For example, a Y of
			// "abc" fails, and the view is left unchanged.
			if (!double.TryParse(txtX.Text, out x) || !double.TryParse(txtY.Text, out y) || !double.TryParse(txtZoom.Text, out zoom) || zoom <= 0)
			{
				MessageBox.Show(this, "Please enter numbers, and a zoom greater than zero.", "Set View");
				return;
			}
			mManager.Map.SetView(new DPoint(x, y), zoom);
			// The new view is applied first, then the map is rendered with it.
			mManager.Map.RenderMap(true);
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
