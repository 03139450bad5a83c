/*
 * Describes how a map region is filled, either with a solid fore color or with a hatch pattern in
 * fore and back colors. GetBrush caches the brush it builds together with its alpha, and every
 * setter clears that cache so the next call rebuilds it. Equals and GetHashCode look at the hatch
 * only when the style is hatched. ToString writes a pipe-separated form that Parse reads back, and
 * Parse returns null on any malformed input.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RENVAREN.Display
{
    public class RegionStyle: Style, ICloneable
    {
        private HatchStyle mHatch;
        private Color mForeColor;
        private Color mBackColor;
        private Boolean mIsHatched;
        /// <summary>
        /// Cached brush from GetBrush; null means it must be rebuilt.
        /// </summary>
        private Brush mBrush;
        /// <summary>
        /// Alpha the cached brush was made with; -1 until GetBrush first builds one.
        /// </summary>
        private int mAlpha;

        public RegionStyle()
        {
            mHatch = HatchStyle.Percent70;
            mIsHatched = false;
            mForeColor = Color.LightYellow;
            mBackColor = Color.White;
            mBrush = null;
            mAlpha = -1;
        }

        /// <summary>
        /// Starts from the defaults, so the style is solid and its back color stays White.
        /// </summary>
        public RegionStyle(Color color):this()
        {
            mForeColor = color;
        }

        public RegionStyle(HatchStyle hatch, Color foreground, Color background)
        {
            mHatch = hatch;
            mIsHatched = true;
            mForeColor = foreground;
            mBackColor = background;
            mBrush = null;
            mAlpha = -1;
        }

        public HatchStyle Hatch
        {
            get
            {
                return mHatch;
            }
            set
            {
                mHatch = value;
                mBrush = null;
            }
        }

        public Boolean IsHatched
        {
            get
            {
                return mIsHatched;
            }
            set
            {
                mIsHatched = value;
                mBrush = null;
            }
        }

        public Color ForeColor
        {
            get
            {
                return mForeColor;
            }
            set
            {
                mForeColor = value;
                mBrush = null;
            }
        }

        public int ForeARGB
        {
            get
            {
                return mForeColor.ToArgb();
            }
            set
            {
                // Goes through ForeColor so the cached brush is cleared too.
                ForeColor = Color.FromArgb(value);
            }
        }
        
        public Color BackColor
        {
            get
            {
                return mBackColor;
            }
            set
            {
                mBackColor = value;
                mBrush = null;
            }
        }

        public int BackARGB
        {
            get
            {
                return mBackColor.ToArgb();
            }
            set
            {
                BackColor = Color.FromArgb(value);
            }
        }

        /// <summary>
        /// Reuses the cached brush while alpha matches, otherwise builds one where alpha (0–255, or
        /// Color.FromArgb throws) replaces the colors' own alpha; e.g. GetBrush(128) on solid
        /// LightYellow gives a half-transparent SolidBrush, and a later GetBrush(255) replaces it.
        /// </summary>
        public Brush GetBrush(int alpha)
        {
            if (mBrush == null || alpha != mAlpha)
            {
                if (mIsHatched)
                    mBrush = new HatchBrush(mHatch, Color.FromArgb(alpha, mForeColor), Color.FromArgb(alpha, mBackColor));
                else
                    mBrush = new SolidBrush(Color.FromArgb(alpha, mForeColor));
                mAlpha = alpha;
            }

            return mBrush;
        }

        #region Overrides

        public override object Clone()
        {
            // Only the four style settings are copied, so the clone has no cached brush yet.
            RegionStyle newStyle = new RegionStyle();
            newStyle.mHatch = mHatch;
            newStyle.mForeColor = mForeColor;
            newStyle.mBackColor = mBackColor;
            newStyle.mIsHatched = mIsHatched;
            return newStyle;
        }

        public override int GetHashCode()
        {
            int hashCode;

            hashCode = mForeColor.GetHashCode() ^ mBackColor.GetHashCode();

            // Hatch is mixed in only when hatched, matching Equals, which ignores it otherwise.
            if (mIsHatched)
                return hashCode ^ mHatch.GetHashCode();
            else
                return hashCode;
        }

        public override bool Equals(object obj)
        {
            RegionStyle other;

            if (!(obj is RegionStyle))
                return false;

            other = obj as RegionStyle;

            // Color comparison also checks names, so a named color and an ARGB-built color with
            // the same value are not equal.
            if (other.mForeColor != mForeColor || other.mBackColor != mBackColor || other.mIsHatched != mIsHatched)
                return false;

            if (mIsHatched)
                return (other.mHatch == mHatch);

            return true;
        }
        #endregion

        public static RegionStyle Parse(String styleInfo)
        {
            try
            {
                String[] styles;
                String tmp;
                int foreColor, backColor;
                HatchStyle hatch;

                // Expects the ToString form, e.g.
                // "Region|forecolor:FFFFFFE0|backcolor:FFFFFFFF|hatch:Percent70"; the first part
                // is not checked.
                styles = styleInfo.Split('|');

                tmp = styles[1].Split(':')[1];
                // Eight hex digits parse as two's complement, so FFFFFFE0 becomes a negative int
                // that Color.FromArgb reads back as the same ARGB.
                foreColor = int.Parse(tmp, System.Globalization.NumberStyles.HexNumber);

                tmp = styles[2].Split(':')[1];
                backColor = int.Parse(tmp, System.Globalization.NumberStyles.HexNumber);

                tmp = styles[3].Split(':')[1];
                // An empty hatch name gives an unhatched style built from the fore color alone.
                if (tmp.Length > 0)
                {
                    hatch = (HatchStyle)Enum.Parse(typeof(HatchStyle), tmp, true);
                    return new RegionStyle(hatch, Color.FromArgb(foreColor), Color.FromArgb(backColor));
                }
                else
                {
                    return new RegionStyle(Color.FromArgb(foreColor));
                }
            }
            catch (Exception)
            {
                // Null input, too few parts, bad hex or an unknown hatch name all end here.
                return null;
            }
        }

        public override string ToString()
        {
            String hatch = "";
            if (mIsHatched)
                hatch = mHatch.ToString();
            // Hatch stays empty for unhatched styles so that Parse reads the text back as a solid
            // style.
            return String.Format("Region|forecolor:{0:X}|backcolor:{1:X}|hatch:{2:X}", mForeColor.ToArgb(), mBackColor.ToArgb(), hatch);
        }
    }
}
