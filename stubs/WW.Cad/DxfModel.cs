// Stand-in for the WW.Cad DXF library: the drawing model (header, layers, line types, text styles, blocks)
// and the AutoCAD colour index table.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using WW.Cad.Model.Entities;
using WW.Math;

namespace WW.Cad
{
    /// <summary>Group value parsing and the 256 AutoCAD colour indices.</summary>
    internal static class Dxf
    {
        private static readonly Color[] aci = BuildAci();

        internal static double D(string v)
        {
            return double.Parse(v, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        /// <summary>Sets X (codes 10-18) or Y (codes 20-28) of a point; Z (30-38) is not kept.</summary>
        internal static Point3D P(Point3D p, int code, string v)
        {
            if (code / 10 == 1) p.X = D(v);
            else if (code / 10 == 2) p.Y = D(v);
            return p;
        }

        /// <summary>Colour of an index 1-255; anything else (ByBlock, ByLayer) gives white.</summary>
        internal static Color Aci(int index)
        {
            return index > 0 && index < 256 ? aci[index] : aci[7];
        }

        internal static Color Rgb(int rgb)
        {
            return Color.FromArgb(255, Color.FromArgb(rgb & 0xFFFFFF));
        }

        // 1-9 are named colours; 10-249 run over 24 hues of 15 degrees, each with five brightness steps in a
        // full and a half-saturated shade; 250-255 are greys.
        private static Color[] BuildAci()
        {
            Color[] t = new Color[256];
            int[] basic = { 0x000000, 0xFF0000, 0xFFFF00, 0x00FF00, 0x00FFFF, 0x0000FF, 0xFF00FF, 0xFFFFFF, 0x808080, 0xC0C0C0 };
            double[] value = { 255, 165, 127, 76, 38 };
            for (int i = 0; i < 10; i++)
                t[i] = Rgb(basic[i]);
            for (int i = 10; i < 250; i++)
            {
                double v = value[i % 10 / 2], s = i % 2 == 0 ? 1 : 0.5, h = (i / 10 - 1) * 15 / 60.0;
                int sector = (int)h;
                double f = h - sector, p = v * (1 - s), q = v * (1 - s * f), r = v * (1 - s * (1 - f));
                double[][] rgb = { new[] { v, r, p }, new[] { q, v, p }, new[] { p, v, r }, new[] { p, q, v }, new[] { r, p, v }, new[] { v, p, q } };
                double[] c = rgb[sector];
                t[i] = Color.FromArgb((int)c[0], (int)c[1], (int)c[2]);
            }
            for (int i = 250; i < 256; i++)
            {
                int g = (int)(51 + 40.8 * (i - 250));
                t[i] = Color.FromArgb(g, g, g);
            }
            return t;
        }
    }
}

namespace WW.Cad.Drawing
{
    /// <summary>Settings for turning curves into points.</summary>
    public class GraphicsConfig
    {
        /// <summary>Segments used for a full circle.</summary>
        internal int Segments = 60;
    }
}

namespace WW.Cad.Model
{
    public enum AttributeVisibility { None, Normal, All }

    /// <summary>The header variables the model keeps ($ATTMODE).</summary>
    public class DxfHeader
    {
        public AttributeVisibility AttributeVisibility { get; internal set; } = AttributeVisibility.Normal;
    }

    /// <summary>A drawing read from a DXF file: its model-space entities and its tables.</summary>
    public class DxfModel
    {
        internal readonly Dictionary<string, DxfLayer> Layers = new Dictionary<string, DxfLayer>(StringComparer.OrdinalIgnoreCase);
        internal readonly Dictionary<string, DxfLineType> LineTypes = new Dictionary<string, DxfLineType>(StringComparer.OrdinalIgnoreCase);
        internal readonly Dictionary<string, DxfTextStyle> Styles = new Dictionary<string, DxfTextStyle>(StringComparer.OrdinalIgnoreCase);
        internal readonly Dictionary<string, DxfBlock> Blocks = new Dictionary<string, DxfBlock>(StringComparer.OrdinalIgnoreCase);

        public List<DxfEntity> Entities { get; } = new List<DxfEntity>();
        public DxfHeader Header { get; } = new DxfHeader();

        /// <summary>The named layer; a layer missing from the LAYER table is made with the defaults.</summary>
        internal DxfLayer GetLayer(string name)
        {
            DxfLayer l;
            if (!Layers.TryGetValue(name, out l))
                Layers[name] = l = new DxfLayer { Name = name };
            return l;
        }

        internal DxfTextStyle GetStyle(string name)
        {
            DxfTextStyle s;
            if (!Styles.TryGetValue(name, out s))
                Styles[name] = s = new DxfTextStyle();
            return s;
        }

        internal DxfLineType GetLineType(string name)
        {
            DxfLineType t;
            return LineTypes.TryGetValue(name, out t) ? t : null;
        }
    }

    public class DxfLayer
    {
        internal string Name;
        internal string LineTypeName = "CONTINUOUS";
        internal int ColorIndex = 7;
        internal Color? TrueColor;

        /// <summary>A negative index marks a layer that is off; it keeps its colour.</summary>
        internal Color Color
        {
            get { return TrueColor ?? Dxf.Aci(System.Math.Abs(ColorIndex)); }
        }
    }

    public class DxfLineType
    {
        /// <summary>Dash lengths: positive drawn, negative gaps, zero dots.</summary>
        public IList<double> Lengths { get; } = new List<double>();
    }

    public class DxfBlock
    {
        public List<DxfEntity> Entities { get; } = new List<DxfEntity>();
        public Point3D BasePoint { get; internal set; }
    }

    public class DxfTextStyle
    {
        internal string FontFile, FamilyName;
        internal int Flags;
        private FontFamily family;

        /// <summary>The family named in the style's extended data, else the one named like its font file; else sans serif.</summary>
        public FontFamily FontFamily
        {
            get
            {
                if (family == null)
                    try { family = new FontFamily(FamilyName ?? Path.GetFileNameWithoutExtension(FontFile ?? "")); }
                    catch (ArgumentException) { family = FontFamily.GenericSansSerif; }
                return family;
            }
        }

        public FontStyle FontStyle
        {
            get { return ((Flags & 0x2000000) != 0 ? FontStyle.Bold : 0) | ((Flags & 0x1000000) != 0 ? FontStyle.Italic : 0); }
        }
    }
}
