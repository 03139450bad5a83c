/*
 * Paints a preview of a Style on a small double-buffered control. Each paint fits a cartesian
 * transform to the control around map origin (0, 0), fills the background and optionally outlines
 * the border. It then builds a throwaway point, line, text, polygon or label feature matching the
 * style's type and draws it through that transform. The style is held as a clone, so later changes
 * to the caller's object do not reach the preview.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

namespace RENVAREN.Display
{
	/// <summary>
	/// Summary description for StyleDisplay.
	/// </summary>
	public class StyleDisplay : UserControl
	{
		private bool mBorder;
		private TransformCartesian mTransform;
		private Style mStyle;
		private string mSampleText;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public StyleDisplay()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			mStyle = null;
			mSampleText = "Sample";

			// Double buffering, with all painting done in WM_PAINT, keeps the repaint that each
			// Invalidate causes from flickering.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			mTransform = new TransformCartesian(CoordinateUnit.Meters);
		}

		public bool Border
		{
			get {return mBorder;}
			set
			{
				mBorder = value;
				Invalidate();
			}
		}

		public Style Style
		{
			// Both getter and setter clone, so neither side can change the other's object; a style
			// whose Clone returns null, as the base Style's does, leaves nothing to draw.
			get {return (mStyle == null) ? null : mStyle.Clone() as Style;}
			set
			{
				mStyle = (value == null) ? null : value.Clone() as Style;
				Invalidate();
			}
		}

		public string SampleText
		{
			get {return mSampleText;}
			set {mSampleText = value;}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Name = "StyleDisplay";
			this.Size = new System.Drawing.Size(96, 96);
			this.Paint += new PaintEventHandler(this.StyleDisplay_Paint);
		}
		#endregion

		private void StyleDisplay_Paint(object sender, PaintEventArgs e)
		{
			// Setting the device to the current Width and Height on every paint keeps the preview
			// fitted after a resize.
			mTransform.SetDevice(0, 0, Width, Height);
			mTransform.SetMapView(new DPoint(0, 0), 100.0, CoordinateUnit.Meters);

			e.Graphics.FillRectangle(new SolidBrush(BackColor), ClientRectangle);

			if(mBorder)
				e.Graphics.DrawRectangle(new Pen(ForeColor, 1.0f), new Rectangle(0, 0, (int)Width - 1, (int)Height - 1));

			if(mStyle is PointStyle)
			{
				MapPoint mapPoint = new MapPoint();
				mapPoint.Style = mStyle as PointStyle;

				mapPoint.Draw(e.Graphics, mTransform, null);
			}

			if(mStyle is LineStyle)
			{
				MapLine mapLine = new MapLine();			
				double ht = mTransform.MapRect.Height;

				// The sample line runs corner to corner, inset 10 units from top and bottom; with
				// a map height of 100 it goes from (-40, 40) to (40, -40).
				mapLine.Points.Add(new DPoint(-40, ht / 2.0 - 10));
				mapLine.Points.Add(new DPoint(40, - ht / 2.0 + 10));
				mapLine.Style = mStyle as LineStyle;
				
				mapLine.Draw(e.Graphics, mTransform, null);
			}

			if(mStyle is TextStyle)
			{
				MapText mapText = new MapText();
				
				mapText.Text = mSampleText;
				mapText.Style = mStyle as TextStyle;
				// Text height in map units is the measured pixel height times map units per pixel;
				// for example, 16 pixels on a 96-pixel-high control showing 100 map units gives
				// about 16.7.
				mapText.Height = e.Graphics.MeasureString(mapText.Text, mapText.Style.Font).Height * 
					(float)mTransform.MapRect.Height / mTransform.ScreenRect.Height;
				mapText.Position = TextPosition.Center;

				mapText.Draw(e.Graphics, mTransform, null);
			}
			
			if(mStyle is RegionStyle)
			{
				MapPolygon mapPolygon = new MapPolygon();
				double ht = mTransform.MapRect.Height;
				DPointCollection pts = new DPointCollection();
				
				// With a map height of 100 the ring is (-40, 40), (0, 25), (40, 40), (40, -40),
				// (-40, -40): a box with a notch dipping into its top edge.
				pts.Add(new DPoint(-40, ht / 2.0 - 10));
				pts.Add(new DPoint(0, ht / 4));
				pts.Add(new DPoint(40, ht / 2.0 - 10));
				pts.Add(new DPoint(40, - ht / 2.0 + 10));
				pts.Add(new DPoint(-40, - ht / 2.0 + 10));
				
				mapPolygon.Rings.Add(pts);
				mapPolygon.RegionStyle = mStyle as RegionStyle;
				// A zero-width transparent line style gives the outline no visible color, so the
				// preview shows the region style alone.
				mapPolygon.LineStyle = new LineStyle(0, null, Color.Transparent); 

				mapPolygon.Draw(e.Graphics, mTransform, null);
			}

			if(mStyle is LabelStyle)
			{
				MapLabel label = new MapLabel(mSampleText, mStyle as LabelStyle);
				MapPoint mapPoint = new MapPoint(new DPoint(0, 0), 
					new PointStyle("RenvarenSym", 5, 37, Color.Black));
				
				label.SetParent(mapPoint);
				DRectangle rect = label.Bounds(e.Graphics, mTransform.ToDevice(mapPoint.Point));
				// The label's bounds are measured around a point at the origin, and the map
				// coordinate of their center is negated to move the point, so the label rather
				// than the point ends up centered in the control.
				DPoint delta = mTransform.ToMap(new Point((int)rect.Center.X, (int)rect.Center.Y));

				mapPoint.Point = new DPoint(-delta.X, -delta.Y);
				mapPoint.Draw(e.Graphics, mTransform, null);
				// Bounds is run again with the moved point before Draw, which takes no position of
				// its own.
				label.Bounds(e.Graphics, mTransform.ToDevice(mapPoint.Point));
				label.Draw(e.Graphics);
			}
		}
	}
}
