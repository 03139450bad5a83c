/*
 * Defines serializable style classes for drawing labels, lines and point symbols. Each keeps its
 * GDI+ object (brush, pen or font) as a NonSerialized cache. The cache is built lazily from the
 * describing fields and cleared when a field it depends on changes. Clone copies only the
 * describing fields, so every copy builds its own cache. Equals and GetHashCode use the same
 * fields. LineStyle and PointStyle round-trip through a pipe-delimited text form written by
 * ToString and read by Parse, which returns null on malformed input.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using RENVAREN.Util;

namespace RENVAREN.Display
{
	[Serializable]
	public class LabelStyle : Style, ICloneable
	{
		private LabelHorizontalPos mHorizontal;
		private LabelVerticalPos mVertical;
		private TextStyle mStyle;
		private double mMinZoom;
		private double mMaxZoom;
		private Color mBackColor;
		/// <summary>
		/// Not serialized, so it is null after deserialization until BackgroundBrush rebuilds it.
		/// </summary>
		[NonSerialized]
		private Brush mBackBrush;
		private int mPriority;

		public LabelStyle()
		{
			mHorizontal = LabelHorizontalPos.Right;
			mVertical = LabelVerticalPos.Top;
			mStyle = new TextStyle();
			mMinZoom = 0;
			mMaxZoom = 30;
			BackColor = Color.Transparent;
			mPriority = 0;
		}

		/// <summary>
		/// The TextStyle is stored as given, not cloned, and the minimum zoom always starts at 0.
		/// </summary>
		public LabelStyle(LabelHorizontalPos horizontal, LabelVerticalPos vertical, 
			TextStyle style, int priority, double maxZoom, Color backColor) 
		{
			mHorizontal = horizontal;
			mVertical = vertical;
			mStyle = style;
			mMinZoom = 0;
			mMaxZoom = maxZoom;
			BackColor = backColor;
			mPriority = priority;
		}

		public LabelHorizontalPos HorizontalPosition
		{
			set { mHorizontal = value; }
			get { return mHorizontal; }
		}

		public LabelVerticalPos VerticalPosition
		{
			set { mVertical = value; }
			get { return mVertical; }
		}

		public TextStyle TextStyle
		{
			set { mStyle = value; }
			get { return mStyle; }
		}

		public double MinimumZoom
		{
			set
			{
				// Negative values are ignored without error. MaximumZoom likewise ignores zero or
				// less, and neither setter checks that the minimum stays below the maximum.
				if(value >= 0)
					mMinZoom = value;
			}
			get { return mMinZoom; }
		}

		public double MaximumZoom
		{
			set 
			{ 
				if(value > 0)
					mMaxZoom = value; 
			}
			get { return mMaxZoom; }
		}

		/// <summary>
		/// Transparent has alpha 0, so a default LabelStyle has no background brush.
		/// </summary>
		public bool IsBackColor { get { return mBackColor.A > 0; } }

		public Color BackColor
		{
			set 
			{
				mBackColor = value;
				mBackBrush = IsBackColor ? new SolidBrush(mBackColor) : null;
			}
			get 
			{ 
				return mBackColor;
			}
		}

		public int ARGB
		{
			// Packed as 0xAARRGGBB, so 0x80FF0000 gives red at alpha 128.
			set { BackColor = Color.FromArgb(value); }
			get { return mBackColor.ToArgb(); }
		}

		internal Brush BackgroundBrush
		{
			get
			{
				// Rebuilds the brush dropped by serialization, while a transparent color still
				// yields null.
				if(mBackBrush == null && IsBackColor)
					mBackBrush = new SolidBrush(mBackColor);
				return mBackBrush;
			}
		}

		public int Priority
		{
			set { mPriority = value; }
			get { return mPriority; }
		}

		#region ICloneable Members

		public override object Clone()
		{
			LabelStyle style = new LabelStyle();
			style.mHorizontal = mHorizontal;
			style.mVertical = mVertical;
			style.mStyle = mStyle.Clone() as TextStyle;
			style.mMinZoom = mMinZoom;
			style.mMaxZoom = mMaxZoom;
			// Going through the setter gives the clone its own brush instead of sharing this one.
			style.BackColor = mBackColor;
			style.mPriority = mPriority;
			return style;
		}
		public override int GetHashCode()
		{
			// Because + and * bind tighter than ^, the positions combine as
			// horizontal*10+vertical. Only the truncated zoom span is hashed, so ranges 0–30 and
			// 5–35 hash alike, though Equals still tells them apart.
			return mStyle.GetHashCode() ^ mPriority ^ (int)(mMaxZoom-mMinZoom) ^ (int)mHorizontal * 10 + (int)mVertical;
		}
		public override bool Equals(object obj)
		{
			if(!(obj is LabelStyle))
				return false;
			LabelStyle o = obj as LabelStyle;
			return o.mHorizontal == mHorizontal && o.mVertical == mVertical && o.mStyle.Equals(mStyle) && 
				o.mMinZoom == mMinZoom && o.mMaxZoom == mMaxZoom && o.BackColor == mBackColor && o.mPriority == mPriority;
		}
		public override string ToString()
		{
			return string.Format("Label|hor:{0}|vert:{1}|{2}|minzoom:{3}|maxzoom:{4}|color:{5}|priority:{6}",
				mHorizontal, mVertical, mStyle, mMinZoom, mMaxZoom, mBackColor, mPriority);
		}

		#endregion
	}

	[Serializable]
	public class LineStyle : Style, ICloneable
	{
		private int mWidth;
		private float[] mDashes;
		private Color mColor;
		[NonSerialized]
		private Pen mPen;
		/// <summary>
		/// The alpha the cached pen was built with. The value -1 matches no valid alpha, so the
		/// first GetPen always builds a pen.
		/// </summary>
		private int mAlpha;

		public LineStyle()
		{
			mWidth = 1;
			mDashes = null;
			mColor = Color.Black;
			mPen = null;
			mAlpha = -1;
		}

		public LineStyle(int width, float[] dashArray, Color color) 
		{
			mWidth = width;
			// The array is copied, so later edits to the caller's array do not change this style.
			mDashes = dashArray == null ? null : dashArray.Clone() as float[];
			mColor = color;
			mPen = null;
			mAlpha = -1;
		}

		public int Width
		{
			set 
			{
				mWidth = value;
				mPen = null;
			}
			get { return mWidth; }
		}

		public ArrayList DashArray
		{
			set 
			{ 
				// Elements must be boxed floats to convert into float[]. The getter returns a new
				// ArrayList, so edits to it only apply once it is assigned back.
				mDashes = value == null ? null : value.ToArray(typeof(float)) as float[];
				mPen = null;
			}
			get 
			{ 
				return mDashes == null ? null : new ArrayList(mDashes); 
			}
		}

		public Color Color
		{
			set 
			{
				mColor = value;
				mPen = null;
			}
			get { return mColor; }
		}

		public int ARGB
		{
			set { Color = Color.FromArgb(value); }
			get { return mColor.ToArgb(); }
		}

		/// <summary>
		/// Alpha must be 0–255, as Color.FromArgb requires. A pen is rebuilt only when the cache
		/// was cleared or the alpha differs from the last call.
		/// </summary>
		public Pen GetPen(int alpha)
		{
			// If we don't have a pen we create default pen
			// If alpha is changed we need a new pen as well
			if(mPen == null || alpha != mAlpha)
			{
				mPen = new Pen(Color.FromArgb(alpha, mColor), mWidth);
				if(mDashes != null)
					mPen.DashPattern = mDashes;
				mAlpha = alpha;
			}
			return mPen;
		}

		#region ICloneable Members

		public override object Clone()
		{
			// The cache is not copied, so the clone keeps the constructor's null pen and -1 alpha.
			LineStyle style = new LineStyle();
			style.mWidth = mWidth;
			if(mDashes != null)
				style.mDashes = mDashes.Clone() as float[];
			style.mColor = mColor;
			return style;
		}

		public override int GetHashCode()
		{
			// Only the first dash adds to the key, so a first dash of 2.5 adds 80.
			int key = mWidth ^ mColor.GetHashCode();
			if(mDashes != null)
				key += (int)(mDashes[0] * 32);
			return key;
		}

		public override bool Equals(object obj)
		{
			if(!(obj is LineStyle))
				return false;
			LineStyle o = obj as LineStyle;
			if(o.mWidth != mWidth || o.mColor != mColor)
				return false;
			if(o.mDashes == null && mDashes == null)
				return true;
			if(o.mDashes == null || mDashes == null)
				return false;
			if(o.mDashes.Length != mDashes.Length)
				return false;
			for(int i = 0; i < mDashes.Length; i++)
				if(mDashes[i] != o.mDashes[i])
					return false;
			return true;
		}

		/// <summary>
		/// Reads the ToString form by position, ignoring field names and the first field. For
		/// example, "Line|width:2|dashes:4,2|color:FF000000" yields width 2, dashes {4,2} and
		/// opaque black.
		/// </summary>
		public static LineStyle Parse(string styleInfo)
		{
			try
			{
				// Split the different fields delimited by '|'
				string[] params1 = styleInfo.Split('|');
				// Width
				string[] params2 = params1[1].Split(':');		
				int width = int.Parse(params2[1]);
				// Dashes
				params2 = params1[2].Split(':');		
				float[] dashes;
				// An empty dashes field means a solid line.
				if(params2[1].Length == 0)
					dashes = null;
				else
				{
					string[] strDashes = params2[1].Split(',');
					dashes = new float[strDashes.Length];
					for(int i = 0; i < strDashes.Length; i++)
						dashes[i] = float.Parse(strDashes[i], System.Globalization.CultureInfo.InvariantCulture);
				}
				// And color
				params2 = params1[3].Split(':');		
				// HexNumber reads eight digits as a two's-complement int, so FF000000 becomes
				// -16777216, which FromArgb turns back into opaque black.
				int argb = int.Parse(params2[1], System.Globalization.NumberStyles.HexNumber);
			
				// Finally create the style
				return new LineStyle(width, dashes, Color.FromArgb(argb));
			}
			catch(Exception)
			{
				// Any missing field or bad number ends here, so callers must check for null.
				return null;
			}
		}

		public override string ToString()
		{
			string dash = "";
			if(mDashes != null)
			{
				foreach(float dashVal in mDashes)
					dash += dashVal.ToString(System.Globalization.CultureInfo.InvariantCulture)+",";
			}
			// Drops the trailing comma, so dashes {4, 2} are written as "4,2".
			dash = dash.TrimEnd(',');
			return string.Format("Line|width:{0}|dashes:{1}|color:{2:X}",
				mWidth, dash, mColor.ToArgb());
		}
	
		#endregion
	}

	[Serializable]
	public class PointStyle : Style, ICloneable
	{
		private string mFontName;
		private int mSize;
		private short mSymbol;
		private Color mColor;
		[NonSerialized]
		private Font mFont;
		[NonSerialized]
		private Brush mBrush;
		private int mAlpha;

		public PointStyle()
		{
			mFontName = "Symbol";
			mSize = 10;
			mSymbol = 168;
			mColor = Color.Black;
			mFont = null;
			mBrush = null;
			mAlpha = -1;
		}

		public PointStyle(string fontName, int size, short symbol, Color color) 
		{
			mFontName = fontName;
			// Only this constructor clamps; the Size setter stores any value.
			mSize = size <= 0 ? 1 : size;
			mSymbol = symbol;
			mColor = color;
			mFont = null;
			mBrush = null;
			mAlpha = -1;
		}

		public string FontName 
		{
			set 
			{ 
				mFontName = value;
				mFont = null;
			}
			get 
			{ 
				return mFontName; 
			}
		}

		public int Size
		{
			set 
			{
				mSize = value;
				mFont = null;
			}
			get 
			{
				return mSize;
			}
		}
		#region mColor Properties

		public short Symbol
		{
			set { mSymbol = value; }
			get { return mSymbol; }
		}

		public Color Color
		{
			set 
			{
				mColor = value;
				// Only the brush depends on color, so the cached font is kept.
				mBrush = null;
			}
			get { return mColor; }
		}

		public int ARGB
		{
			set { Color = Color.FromArgb(value); }
			get { return mColor.ToArgb(); }
		}

		#endregion

		public Font Font
		{
			get
			{
				// The size is taken in points, and the font is rebuilt after FontName or Size
				// clears it.
				if(mFont == null)
					mFont = new Font(mFontName, mSize, GraphicsUnit.Point);
				return mFont;
			}
		}

		public Brush GetBrush(int alpha)
		{
			// If alpha is changed we need a new brush as well
			if(mBrush == null || mAlpha != alpha)
			{
				mAlpha = alpha;
				mBrush = new SolidBrush(Color.FromArgb(alpha, mColor));
			}
			return mBrush;
		}
		#region ICloneable Members

		public override object Clone()
		{
			PointStyle style = new PointStyle();
			style.mFontName = mFontName;
			style.mSize = mSize;
			style.mSymbol = mSymbol;
			style.mColor = mColor;
			return style;
		}

		public override int GetHashCode()
		{
			// Precedence groups the terms as mSize*10+mSymbol, so size 10 with symbol 168
			// contributes 268.
			return mFontName.GetHashCode() ^ mSize * 10 + mSymbol ^ mColor.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			if(!(obj is PointStyle))
				return false;
			PointStyle o = obj as PointStyle;
			return o.mFontName == mFontName && o.mSize == mSize && 
				o.mSymbol == mSymbol && o.mColor == mColor;
		}

		/// <summary>
		/// Expects "Point|size:N|font:Name|symbol:N|color:HEX". The size is parsed as a short, so
		/// values out of that range return null. Only the text between the first and second colon
		/// of each field is kept.
		/// </summary>
		public static PointStyle Parse(string styleInfo)
		{
			try
			{
				// Split the different fields delimited by '|'
				string[] params1 = styleInfo.Split('|');
				// Size
				string[] params2 = params1[1].Split(':');	
				int size = short.Parse(params2[1]);
				// Font
				params2 = params1[2].Split(':');
				string fontName = params2[1];
				// Symbol
				params2 = params1[3].Split(':');		
				short symbol = short.Parse(params2[1]);
				// And color
				params2 = params1[4].Split(':');		
				int argb = int.Parse(params2[1], System.Globalization.NumberStyles.HexNumber);

				// Finally create the style
				return new PointStyle(fontName, size, symbol, Color.FromArgb(argb));
			}
			catch(Exception)
			{
				return null;
			}
		}

		public override string ToString()
		{
			return string.Format("Point|size:{0}|font:{1}|symbol:{2}|color:{3:X}",
				mSize, mFontName, mSymbol, mColor.ToArgb());
		}

		#endregion
	
	}
}
