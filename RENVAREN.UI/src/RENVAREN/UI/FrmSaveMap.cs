using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using RENVAREN.Display;

namespace RENVAREN.UI
{
	/// <summary>
	/// Saves the current map view as an image file of a chosen size; the format follows the file
	/// name's extension (PNG, JPEG, BMP or GIF).
	/// </summary>
	public class FrmSaveMap : Form
	{
		private Manager mManager;
		private NumericUpDown numWidth, numHeight;

		public FrmSaveMap(Manager manager)
		{
			mManager = manager;
			Text = "Save Map to File";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			ClientSize = new Size(250, 120);

			Controls.Add(new Label { Text = "Width (pixels):", Location = new Point(12, 15), AutoSize = true });
			Controls.Add(new Label { Text = "Height (pixels):", Location = new Point(12, 45), AutoSize = true });
			numWidth = new NumericUpDown { Location = new Point(120, 12), Width = 110, Minimum = 1, Maximum = 10000, Value = Math.Max(1, manager.Map.Width) };
			numHeight = new NumericUpDown { Location = new Point(120, 42), Width = 110, Minimum = 1, Maximum = 10000, Value = Math.Max(1, manager.Map.Height) };
			Button save = new Button { Text = "Save...", Location = new Point(74, 82) };
			Button cancel = new Button { Text = "Cancel", Location = new Point(155, 82), DialogResult = DialogResult.Cancel };
			save.Click += btnSave_Click;
			Controls.AddRange(new Control[] { numWidth, numHeight, save, cancel });
			CancelButton = cancel;
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Title = "Save Map";
			dlg.Filter = "PNG Files (*.png)|*.png|JPEG Files (*.jpg)|*.jpg|Bitmap Files (*.bmp)|*.bmp|GIF Files (*.gif)|*.gif";
			if (dlg.ShowDialog(this) != DialogResult.OK)
				return;
			SaveImage(dlg.FileName, (int)numWidth.Value, (int)numHeight.Value);
			DialogResult = DialogResult.OK;
		}

		/// <summary>Draws the map's current view at the given size and writes it to path.</summary>
		public void SaveImage(string path, int width, int height)
		{
			ImageFormat format;
			switch (Path.GetExtension(path).ToLower())
			{
				case ".jpg":
				case ".jpeg": format = ImageFormat.Jpeg; break;
				case ".bmp": format = ImageFormat.Bmp; break;
				case ".gif": format = ImageFormat.Gif; break;
				default: format = ImageFormat.Png; break;
			}
			using (Bitmap bmp = mManager.Map.GetBitmap(new Rectangle(0, 0, width, height)) ?? CartesianBitmap(width, height))
				bmp.Save(path, format);
		}

		/// <summary>A Cartesian map has no bitmap of its own: its view is drawn as printing draws it.</summary>
		private Bitmap CartesianBitmap(int width, int height)
		{
			Transform t = new TransformCartesian(mManager.Map.CoordinateTransform.CoordinateUnit);
			t.CopyFrom(mManager.Map.CoordinateTransform);
			t.SetDevice(0, 0, width, height);
			Bitmap bmp = new Bitmap(width, height);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.Clear(Color.White);
				mManager.Map.RenderMap(g, t.MapRect, t);
			}
			return bmp;
		}
	}
}
