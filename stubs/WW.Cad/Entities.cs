// Stand-in for the WW.Cad DXF library: the entities of a drawing, each filled from its group code/value pairs.
// Angles read from the file in degrees are kept in radians.
using System.Collections.Generic;
using System.Drawing;
using WW.Cad.Drawing;
using WW.Math;
using WW.Math.Geometry;
using Pairs = System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, string>>;

namespace WW.Cad.Model.Entities
{
    [System.Flags]
    public enum AttributeFlags { Invisible = 1 }

    public abstract class DxfEntity
    {
        internal const double Rad = System.Math.PI / 180;
        internal string LayerName = "0", LineTypeName = "BYLAYER";
        internal int ColorIndex = 256;
        internal Color? TrueColor;
        internal bool PaperSpace;

        public bool Visible { get; private set; } = true;
        public DxfModel Model { get; internal set; }
        public DxfLayer Layer { get { return Model.GetLayer(LayerName); } }

        internal virtual void Read(Pairs g)
        {
            foreach (KeyValuePair<int, string> p in g)
                Set(p.Key, p.Value);
        }

        /// <summary>Takes one group of the entity; the base keeps the common ones.</summary>
        internal virtual void Set(int code, string v)
        {
            // Codes without a case here have no effect, so this stub drops the handle (5),
            // thickness (39) and extrusion direction (210) that the library's entities keep.
            switch (code)
            {
                case 8: LayerName = v; break;
                case 6: LineTypeName = v; break;
                case 62: ColorIndex = (int)Dxf.D(v); break;
                case 420: TrueColor = Dxf.Rgb((int)Dxf.D(v)); break;
                case 60: Visible = Dxf.D(v) == 0; break;
                case 67: PaperSpace = Dxf.D(v) == 1; break;
            }
        }

        /// <summary>The entity's layer; inside a block, an entity on layer 0 takes the insert's layer.</summary>
        public DxfLayer GetLayer(DxfLayer insertLayer)
        {
            return insertLayer != null && LayerName == "0" ? insertLayer : Layer;
        }

        /// <summary>The colour: ByLayer (256) from the layer given, ByBlock (0) from the insert.</summary>
        public Color GetColor(DxfInsert insert, DxfLayer layer)
        {
            if (TrueColor.HasValue)
                return TrueColor.Value;
            if (ColorIndex == 0)
                return insert == null ? Dxf.Aci(7) : insert.GetColor(null, insert.Layer);
            if (ColorIndex == 256)
                return (layer ?? Layer).Color;
            return Dxf.Aci(ColorIndex);
        }

        /// <summary>The line type, ByLayer and ByBlock resolved like the colour; null when the table lacks it.</summary>
        public DxfLineType GetLineType(DxfModel model, DxfInsert insert, DxfLayer layer)
        {
            string name = LineTypeName;
            if (name.ToUpperInvariant() == "BYLAYER")
                name = (layer ?? Layer).LineTypeName;
            else if (name.ToUpperInvariant() == "BYBLOCK")
                return insert == null ? model.GetLineType("CONTINUOUS") : insert.GetLineType(model, null, insert.Layer);
            return model.GetLineType(name);
        }
    }

    public class DxfPoint : DxfEntity
    {
        public Point3D Position { get; private set; }

        internal override void Set(int code, string v)
        {
            // Group 30 is never read in this stub, so each position keeps only X and Y, whereas
            // the library's Point3D also holds a Z coordinate; the same goes for the other points
            // and vectors in this file.
            if (code == 10 || code == 20) Position = Dxf.P(Position, code, v);
            else base.Set(code, v);
        }
    }

    public class DxfLine : DxfEntity
    {
        public Point3D Start { get; private set; }
        public Point3D End { get; private set; }

        internal override void Set(int code, string v)
        {
            if (code == 10 || code == 20) Start = Dxf.P(Start, code, v);
            else if (code == 11 || code == 21) End = Dxf.P(End, code, v);
            else base.Set(code, v);
        }
    }

    public class DxfCircle : DxfEntity
    {
        public Point3D Center { get; private set; }
        public double Radius { get; private set; }

        internal override void Set(int code, string v)
        {
            if (code == 10 || code == 20) Center = Dxf.P(Center, code, v);
            else if (code == 40) Radius = Dxf.D(v);
            else base.Set(code, v);
        }
    }

    public class DxfArc : DxfCircle
    {
        public double StartAngle { get; private set; }
        public double EndAngle { get; private set; }

        internal override void Set(int code, string v)
        {
            if (code == 50) StartAngle = Dxf.D(v) * Rad;
            else if (code == 51) EndAngle = Dxf.D(v) * Rad;
            else base.Set(code, v);
        }
    }

    public class DxfEllipse : DxfEntity
    {
        public Point3D Center { get; private set; }
        /// <summary>End of the major axis, relative to the centre.</summary>
        public Vector3D MajorAxisEndPoint { get; private set; }
        public double MinorToMajorRatio { get; private set; } = 1;
        public double StartParameter { get; private set; }
        public double EndParameter { get; private set; } = 2 * System.Math.PI;

        internal override void Set(int code, string v)
        {
            switch (code)
            {
                case 10: case 20: Center = Dxf.P(Center, code, v); break;
                case 11: MajorAxisEndPoint = new Vector3D(Dxf.D(v), MajorAxisEndPoint.Y); break;
                case 21: MajorAxisEndPoint = new Vector3D(MajorAxisEndPoint.X, Dxf.D(v)); break;
                case 40: MinorToMajorRatio = Dxf.D(v); break;
                case 41: StartParameter = Dxf.D(v); break;
                case 42: EndParameter = Dxf.D(v); break;
                default: base.Set(code, v); break;
            }
        }
    }

    public class DxfLwPolyline : DxfEntity
    {
        public class Vertex
        {
            public double X, Y, Bulge;
        }

        public List<Vertex> Vertices { get; } = new List<Vertex>();
        public bool Closed { get; private set; }

        internal override void Set(int code, string v)
        {
            switch (code)
            {
                case 10: Vertices.Add(new Vertex { X = Dxf.D(v) }); break;
                case 20: Vertices[Vertices.Count - 1].Y = Dxf.D(v); break;
                case 42: Vertices[Vertices.Count - 1].Bulge = Dxf.D(v); break;
                case 70: Closed = ((int)Dxf.D(v) & 1) != 0; break;
                default: base.Set(code, v); break;
            }
        }
    }

    /// <summary>A VERTEX of a 2D POLYLINE.</summary>
    public class DxfVertex2D : DxfEntity
    {
        internal int Flags;
        public double X { get; private set; }
        public double Y { get; private set; }
        public double Bulge { get; private set; }

        internal override void Set(int code, string v)
        {
            switch (code)
            {
                case 10: X = Dxf.D(v); break;
                case 20: Y = Dxf.D(v); break;
                case 42: Bulge = Dxf.D(v); break;
                case 70: Flags = (int)Dxf.D(v); break;
                default: base.Set(code, v); break;
            }
        }
    }

    /// <summary>A VERTEX of a 3D POLYLINE.</summary>
    public class DxfVertex3D : DxfEntity
    {
        public double X { get; private set; }
        public double Y { get; private set; }

        internal override void Set(int code, string v)
        {
            if (code == 10) X = Dxf.D(v);
            else if (code == 20) Y = Dxf.D(v);
            else base.Set(code, v);
        }
    }

    /// <summary>A POLYLINE without the 3D, mesh or spline-fit flags; its VERTEX records follow it.</summary>
    public class DxfPolyline2D : DxfEntity
    {
        public List<DxfVertex2D> Vertices { get; } = new List<DxfVertex2D>();
        public bool Closed { get; private set; }

        internal override void Set(int code, string v)
        {
            if (code == 70) Closed = ((int)Dxf.D(v) & 1) != 0;
            else base.Set(code, v);
        }
    }

    public class DxfPolyline3D : DxfEntity
    {
        public List<DxfVertex3D> Vertices { get; } = new List<DxfVertex3D>();
        public bool Closed { get; private set; }

        internal override void Set(int code, string v)
        {
            if (code == 70) Closed = ((int)Dxf.D(v) & 1) != 0;
            else base.Set(code, v);
        }
    }

    /// <summary>A spline-fit 2D POLYLINE: the curve is given by its vertices flagged as spline points (8).</summary>
    public class DxfPolyline2DSpline : DxfEntity
    {
        public List<DxfVertex2D> ApproximationPoints { get; } = new List<DxfVertex2D>();
    }

    public class DxfMLine : DxfEntity
    {
        public class Segment
        {
            public Point3D Position { get; internal set; }
        }

        public Point3D StartPoint { get; private set; }
        public List<Segment> Segments { get; } = new List<Segment>();
        public bool Closed { get; private set; }

        internal override void Set(int code, string v)
        {
            switch (code)
            {
                case 10: case 20: StartPoint = Dxf.P(StartPoint, code, v); break;
                case 11: Segments.Add(new Segment { Position = Dxf.P(new Point3D(), code, v) }); break;
                case 21: Segments[Segments.Count - 1].Position = Dxf.P(Segments[Segments.Count - 1].Position, code, v); break;
                case 71: Closed = ((int)Dxf.D(v) & 2) != 0; break;
                default: base.Set(code, v); break;
            }
        }
    }

    /// <summary>A filled triangle or quadrilateral: its corners in file order (10, 11, 12, 13).</summary>
    public class DxfSolid : DxfEntity
    {
        public List<Point3D> Points { get; } = new List<Point3D> { new Point3D(), new Point3D(), new Point3D(), new Point3D() };

        internal override void Set(int code, string v)
        {
            if ((code / 10 == 1 || code / 10 == 2) && code % 10 < 4) Points[code % 10] = Dxf.P(Points[code % 10], code, v);
            else base.Set(code, v);
        }
    }

    public class DxfText : DxfEntity
    {
        internal string StyleName = "STANDARD";
        public string Text { get; private set; } = "";
        public double Height { get; private set; }
        public double Rotation { get; private set; }
        public Point3D AlignmentPoint1 { get; private set; }
        public DxfTextStyle Style { get { return Model.GetStyle(StyleName); } }

        internal override void Set(int code, string v)
        {
            switch (code)
            {
                case 1: Text = v; break;
                case 7: StyleName = v; break;
                case 40: Height = Dxf.D(v); break;
                case 50: Rotation = Dxf.D(v) * Rad; break;
                case 10: case 20: AlignmentPoint1 = Dxf.P(AlignmentPoint1, code, v); break;
                default: base.Set(code, v); break;
            }
        }
    }

    /// <summary>ATTDEF: an attribute's place in a block; its text is the default value.</summary>
    public class DxfAttributeDefinition : DxfText
    {
        public string TagString { get; private set; }
        public AttributeFlags Flags { get; private set; }

        internal override void Set(int code, string v)
        {
            if (code == 2) TagString = v;
            else if (code == 70) Flags = (AttributeFlags)(int)Dxf.D(v);
            else base.Set(code, v);
        }
    }

    /// <summary>ATTRIB: an attribute value of an insert, placed in drawing coordinates.</summary>
    public class DxfAttribute : DxfText
    {
        public string TagString { get; private set; }

        internal override void Set(int code, string v)
        {
            if (code == 2) TagString = v;
            else base.Set(code, v);
        }
    }

    public class DxfMText : DxfEntity
    {
        internal string StyleName = "STANDARD";
        private bool axisGiven;
        /// <summary>The text with its format codes; the chunks of group 3 come before the last one in group 1.</summary>
        public string Text { get; private set; } = "";
        public double Height { get; private set; }
        public Point3D InsertionPoint { get; private set; }
        public Vector3D XAxis { get; private set; } = new Vector3D(1, 0);
        public DxfTextStyle Style { get { return Model.GetStyle(StyleName); } }

        internal override void Set(int code, string v)
        {
            switch (code)
            {
                case 1: case 3: Text += v; break;
                case 7: StyleName = v; break;
                case 40: Height = Dxf.D(v); break;
                case 10: case 20: InsertionPoint = Dxf.P(InsertionPoint, code, v); break;
                case 11: axisGiven = true; XAxis = new Vector3D(Dxf.D(v), XAxis.Y); break;
                case 21: XAxis = new Vector3D(XAxis.X, Dxf.D(v)); break;
                // Group 50 of MTEXT is in radians and only counts when no X axis direction is given.
                case 50: if (!axisGiven) XAxis = new Vector3D(System.Math.Cos(Dxf.D(v)), System.Math.Sin(Dxf.D(v))); break;
                default: base.Set(code, v); break;
            }
        }
    }

    public class DxfInsert : DxfEntity
    {
        internal string BlockName;
        public DxfBlock Block { get { DxfBlock b; return Model.Blocks.TryGetValue(BlockName ?? "", out b) ? b : null; } }
        public List<DxfAttribute> Attributes { get; } = new List<DxfAttribute>();
        public Point3D InsertionPoint { get; private set; }
        public Vector3D ScaleFactor { get; private set; } = new Vector3D(1, 1);
        public double Rotation { get; private set; }

        internal override void Set(int code, string v)
        {
            switch (code)
            {
                case 2: BlockName = v; break;
                case 10: case 20: InsertionPoint = Dxf.P(InsertionPoint, code, v); break;
                // Only the X and Y scales (41, 42) are kept; the library's ScaleFactor is a full
                // Vector3D whose Z factor comes from group 43, which this stub drops.
                case 41: ScaleFactor = new Vector3D(Dxf.D(v), ScaleFactor.Y); break;
                case 42: ScaleFactor = new Vector3D(ScaleFactor.X, Dxf.D(v)); break;
                case 50: Rotation = Dxf.D(v) * Rad; break;
                default: base.Set(code, v); break;
            }
        }
    }

    public class DxfHatch : DxfEntity
    {
        public string Name { get; private set; } = "";
        /// <summary>The background colour from the HATCHBACKGROUNDCOLOR extended data; transparent without it.</summary>
        public Color FillColor { get; private set; } = Color.Transparent;
        public List<BoundaryPath> BoundaryPaths { get; } = new List<BoundaryPath>();

        internal override void Read(Pairs g)
        {
            bool background = false;
            for (int i = 0; i < g.Count; i++)
            {
                int code = g[i].Key;
                string v = g[i].Value;
                if (code == 91 && BoundaryPaths.Count == 0)
                {
                    Cursor c = new Cursor { G = g, I = i + 1 };
                    for (int n = (int)Dxf.D(v); n > 0; n--)
                        BoundaryPaths.Add(BoundaryPath.Read(c));
                    i = c.I - 1;
                }
                else if (code == 2) Name = v;
                else if (code == 1001) background = v == "HATCHBACKGROUNDCOLOR";
                else if (code == 1071 && background)
                {
                    int x = (int)(long)Dxf.D(v);
                    FillColor = (x >> 24 & 0xFF) == 0xC3 ? Dxf.Aci(x & 0xFF) : Dxf.Rgb(x);
                }
                else Set(code, v);
            }
        }

        /// <summary>Reads the boundary groups in their fixed order, skipping the ones not kept.</summary>
        internal class Cursor
        {
            internal Pairs G;
            internal int I;

            internal double Take(int code)
            {
                while (I < G.Count && G[I].Key != code)
                    I++;
                return I < G.Count ? Dxf.D(G[I++].Value) : 0;
            }

            internal Point3D TakePoint(int code)
            {
                double x = Take(code);
                return new Point3D(x, Take(code + 10));
            }
        }

        /// <summary>One loop of the boundary: either a polyline (path flag 2) or a chain of edges.</summary>
        public class BoundaryPath
        {
            public Polyline PolylineData { get; private set; }
            public List<Edge> Edges { get; } = new List<Edge>();

            internal static BoundaryPath Read(Cursor c)
            {
                BoundaryPath b = new BoundaryPath();
                if (((int)c.Take(92) & 2) != 0)
                {
                    bool bulges = c.Take(72) != 0;
                    b.PolylineData = new Polyline();
                    for (int n = (int)c.Take(93); n > 0; n--)
                    {
                        Point3D p = c.TakePoint(10);
                        b.PolylineData.Vertices.Add(new Polyline.Vertex { X = p.X, Y = p.Y, Bulge = bulges ? c.Take(42) : 0 });
                    }
                }
                else
                    for (int n = (int)c.Take(93); n > 0; n--)
                        b.Edges.Add(Edge.Read(c));
                return b;
            }

            public class Polyline
            {
                public class Vertex
                {
                    public double X, Y, Bulge;
                }

                public List<Vertex> Vertices { get; } = new List<Vertex>();
            }

            /// <summary>A line (1), circular arc (2), elliptic arc (3) or spline (4) edge.</summary>
            public class Edge
            {
                private int type, degree;
                // A: start or centre; B: end, or the major axis of an arc or ellipse.
                private Point3D a, b;
                private double ratio = 1, start, end;
                private bool ccw = true;
                private readonly List<double> knots = new List<double>(), weights = new List<double>();
                private readonly List<Point3D> controls = new List<Point3D>();

                internal static Edge Read(Cursor c)
                {
                    Edge e = new Edge { type = (int)c.Take(72) };
                    if (e.type == 4)
                    {
                        e.degree = (int)c.Take(94);
                        bool rational = c.Take(73) != 0;
                        int nKnots = (int)c.Take(95), nControls = (int)c.Take(96);
                        for (int k = 0; k < nKnots; k++)
                            e.knots.Add(c.Take(40));
                        for (int k = 0; k < nControls; k++)
                        {
                            e.controls.Add(c.TakePoint(10));
                            if (rational) e.weights.Add(c.Take(42));
                        }
                        return e;
                    }
                    e.a = c.TakePoint(10);
                    if (e.type == 1)
                        e.b = c.TakePoint(11);
                    else
                    {
                        if (e.type == 2)
                            e.b = new Point3D(c.Take(40), 0);
                        else
                        {
                            e.b = c.TakePoint(11);
                            e.ratio = c.Take(40);
                        }
                        e.start = c.Take(50) * Rad;
                        e.end = c.Take(51) * Rad;
                        e.ccw = c.Take(73) != 0;
                    }
                    return e;
                }

                public Polyline3D GetPolyline(GraphicsConfig config)
                {
                    Polyline3D pl = new Polyline3D();
                    if (type == 1)
                    {
                        pl.Add(a);
                        pl.Add(b);
                    }
                    else if (type == 4)
                    {
                        int n = controls.Count;
                        if (n <= degree || knots.Count != n + degree + 1)
                            pl.AddRange(controls);
                        else
                            for (int k = 0; k <= config.Segments; k++)
                                pl.Add(SplinePoint(knots[degree] + (knots[n] - knots[degree]) * k / config.Segments));
                    }
                    else
                    {
                        // A clockwise edge keeps its angles mirrored, so its points lie at the negated angles.
                        double e = end, sign = ccw ? 1 : -1;
                        while (e <= start) e += 2 * System.Math.PI;
                        int steps = System.Math.Max(1, (int)System.Math.Ceiling(config.Segments * (e - start) / (2 * System.Math.PI)));
                        for (int k = 0; k <= steps; k++)
                        {
                            double t = sign * (start + (e - start) * k / steps), cos = System.Math.Cos(t), sin = System.Math.Sin(t);
                            pl.Add(new Point3D(a.X + cos * b.X - sin * ratio * b.Y, a.Y + cos * b.Y + sin * ratio * b.X));
                        }
                    }
                    return pl;
                }

                // De Boor's algorithm on homogeneous points, so weighted (rational) splines come out right.
                private Point3D SplinePoint(double t)
                {
                    int p = degree, s = p;
                    while (s < controls.Count - 1 && t >= knots[s + 1])
                        s++;
                    double[,] d = new double[p + 1, 3];
                    for (int j = 0; j <= p; j++)
                    {
                        double w = weights.Count == controls.Count ? weights[j + s - p] : 1;
                        d[j, 0] = controls[j + s - p].X * w;
                        d[j, 1] = controls[j + s - p].Y * w;
                        d[j, 2] = w;
                    }
                    for (int r = 1; r <= p; r++)
                        for (int j = p; j >= r; j--)
                        {
                            double al = (t - knots[j + s - p]) / (knots[j + 1 + s - r] - knots[j + s - p]);
                            for (int k = 0; k < 3; k++)
                                d[j, k] = (1 - al) * d[j - 1, k] + al * d[j, k];
                        }
                    return new Point3D(d[p, 0] / d[p, 2], d[p, 1] / d[p, 2]);
                }
            }
        }
    }
}
