using System;
using System.Drawing;

namespace RENVAREN.Display
{
	/// <summary>
	/// This class wraps up the characteristics of a font that you might want to draw text in.
	/// It also has facilities for parsing a string description like "size:12|font:arial|color:0"
	/// </summary>
	/// <remarks>
	/// This class wraps up a lot of options, right now we only implement a very limited subset
	/// of options.  But it is written so we can easily plugin new options in the future.
	/// </remarks>
	public class TextStyle : Style, ICloneable
	{
		#region Private Variables

		private string mFontName;
		private int mSize;
		private Color mColor;
		private FontStyle mStyle;
		/// <summary>
		/// mFont and mBrush are caches; null means rebuild on next use.
		/// </summary>
		private Font mFont;
		private Brush mBrush;
		private int mAlpha;

		#endregion

		#region Constructors

		public TextStyle()
		{
			mFontName = "Arial";
			mSize = 10;
			mColor = Color.Black;
			mStyle = FontStyle.Regular;
			mFont = null;
			mBrush = null;
			// -1 lies outside 0..255, so the first GetBrush call always builds a brush.
			mAlpha = -1;
		}

		public TextStyle(string fontName, int size, Color color) : this(fontName, size, color, 
			FontStyle.Regular)
		{
		}
		
		/// <summary>
		/// Constructor
		/// </summary>
		public TextStyle(string fontName, int size, Color color, FontStyle style)
		{
			// Font name should be the name of any font on the system like arial, times new roman,
			// sokieminchohabit, wingdings, or whatever.
			mFontName = fontName;

			// The size of the font, at least 1.
			mSize = (size <= 0)?1:size;

			// Color of your font, come on get from a rainbow, everyone likes rainbows!
			mColor = color;

			// Whether your font is bold, italic, etc.
			mStyle = style;

			// Let this get calculated later, it may no be immediately appropriate to calculate
			// the font, for example if you're planning to change the name at a later time.
			mFont = null;

			// Let this get calculated later, it may no be immediately appropriate to calculate
			// the brush, for example if you're planning to change the color at a later time.
			mBrush = null;

			mAlpha = -1;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Name of the font, example: Arial, Times New Roman, Olde Englishe, may also
		/// be SMB Symbols, Wingdings, etc.
		/// </summary>
		public string FontName
		{
			get {return mFontName;}
			set
			{
				// Scrap the font because it's only valid if the name specifies the same font, changing
				// it would mean the handle to the font we've got stored is no longer valid
				mFontName = value;
				mFont = null;
			}
		}

		/// <summary>
		/// Size of the font in points.  Defaults to 10.
		/// </summary>
		public int Size
		{
			get {return mSize;}
			set 
			{
				// Scrap the font because it's only valid if the name and size specifies the same font, 
				// changing it would mean the handle to the font we've got stored is no longer valid
				mSize = (value <= 0)?1:value;
				mFont = null;
			}
		}

		/// <summary>
		/// The text color to use when drawing, defaults to black, takes alpha if you want transparency.
		/// </summary>
		public Color Color
		{
			get {return mColor;}
			set
			{
				// Scrap the brush because it's only valid if the it's color specifies the same color, 
				// changing it would mean the handle to the brush we've got stored is no longer valid
				mColor = value;
				mBrush = null;
			}
		}

		/// <summary>
		/// Style of the font, whether it's bold, italic, etc.
		/// </summary>
		public FontStyle Style
		{
			get {return mStyle;}
			set 
			{
				// Scrap the font because it's only valid if style is the same as it was when it
				// was created
				mStyle = value;
				mFont = null;
			}
		}

		public int ARGB
		{
			get {return mColor.ToArgb();}
			// Goes through Color so the cached brush is dropped too.
			set {Color = Color.FromArgb(value);}
		}

		/// <summary>
		/// Built on first use after any change to name, size or style; the same instance is
		/// returned until then.
		/// </summary>
		public Font Font
		{
			get
			{
				if(mFont == null)
					mFont = new Font(mFontName, mSize, mStyle);

				return mFont;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Returns a brush in the font color with the given alpha to use for drawing the text.
		/// This method takes care of caching whichever brush was called most recently
		/// </summary>
		public Brush GetBrush(int alpha)
		{
			// The cache is keyed on alpha only; a colour change clears mBrush through the Color
			// setter. The alpha passed in replaces the colour's own alpha and must be 0..255 for
			// Color.FromArgb. GetBrush(128) twice returns one brush, and a later GetBrush(255)
			// builds a new one.
			if(mBrush == null || alpha != mAlpha)
			{
				mBrush = new SolidBrush(Color.FromArgb(alpha, mColor));
				mAlpha = alpha;
			}

			return mBrush;
		}
		#endregion
		#region Interface Implementations

		#region ICloneable members

		/// <summary>
		/// Copies only the four describing fields; the clone builds its own font and brush.
		/// </summary>
		public override object Clone()
		{
			TextStyle retVal = new TextStyle();

			retVal.mFontName = mFontName;
			retVal.mSize = mSize;
			retVal.mColor = mColor;
			retVal.mStyle = mStyle;

			return retVal;
		}

		#endregion

		#endregion
		#region Overrides of Object

		/// <summary>
		/// Uses the same four fields Equals compares, so equal styles hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			return mFontName.GetHashCode() ^ mSize ^ mColor.GetHashCode() ^
				(int) mStyle;
		}

		public override bool Equals(object obj)
		{
			if(!(obj is TextStyle))
				return false;
			else
			{
				TextStyle rhs = obj as TextStyle;

				// Cached font, brush and alpha play no part in equality.
				return rhs.mFontName == mFontName && rhs.mSize == mSize && 
					rhs.mColor == mColor && rhs.mStyle == mStyle;
			}
		}

		/// <summary>
		/// Fields are read by position, not by key: size, font, then color, with style optional.
		/// Fewer than four parts, a null string or any bad number gives null. A font name holding
		/// '|' or ':' does not come back intact.
		/// </summary>
		public static TextStyle Parse(string styleInfo)
		{
			int size, color;
			FontStyle style = FontStyle.Regular;

			try
			{
				string val, fontName;

				// String comes in like "Text|size:12|font:arial|color:FF0000|style:bius";
				string[] parts = styleInfo.Split('|');
				
				// First part of that splits into size:12 and we want the 12
				val = parts[1].Split(':')[1];
				// short.Parse, so sizes above 32767 fail and give null; zero or less is raised to
				// 1 by the constructor.
				size = short.Parse(val);

				// Grab the font name, which appears as font:arial, take the part after the colon
				fontName = parts[2].Split(':')[1];

				// Grab the color FF0000, which appears as color:FF0000, get the last part and parse it as the color
				val = parts[3].Split(':')[1];
				// Hex ARGB as ToString writes it: "FF000000" parses to -16777216, opaque black. A
				// six-digit value leaves alpha at 0, so that colour is fully transparent.
				color = int.Parse(val, System.Globalization.NumberStyles.HexNumber);

				// When we added the style we had to expand this routine, make sure it's there, if it's
				// not there then it's ok
				if(parts.Length > 4)
				{
					// Get that weird string "bius", which appears as style:bius, take the part after the colon
					val = parts[4].Split(':')[1].ToLower();

					// Letters may come in any order and unknown ones are ignored; an empty value
					// leaves the style Regular.
					if(val.Contains("b"))
						style |= FontStyle.Bold;

					if(val.Contains("i"))
						style |= FontStyle.Italic;

					if(val.Contains("u"))
						style |= FontStyle.Underline;

					if(val.Contains("s"))
						style |= FontStyle.Strikeout;
				}

				// Create a TextStyle
				return new TextStyle(fontName, size, Color.FromArgb(color), style);
			}
			catch(Exception)
			{
				// Something messed up, return null
				return null;
			}
		}

		public override string ToString()
		{
			string fontStyle = "";

			if((mStyle & FontStyle.Bold) != 0)
				fontStyle += "b";

			if((mStyle & FontStyle.Italic) != 0)
				fontStyle += "i";

			if((mStyle & FontStyle.Underline) != 0)
				fontStyle += "u";

			if((mStyle & FontStyle.Strikeout) != 0)
				fontStyle += "s";

			// Same order Parse reads; bold 12 pt black Arial gives
			// "Text|size:12|font:Arial|color:FF000000|style:b".
			return string.Format("Text|size:{0}|font:{1}|color:{2:X}|style:{3}", mSize, mFontName, mColor.ToArgb(), fontStyle);
		}

		#endregion
	}
}
