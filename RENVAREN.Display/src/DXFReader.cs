/*
 * Turns a DXF drawing, loaded with the WW.Cad library, into map points, lines, polygons and text
 * on a MapLayer. Read loads the model and passes each top-level entity to CreateItem, which picks
 * a builder by entity type; block inserts recurse and carry a growing list of the inserts that
 * enclose them. Each builder flattens its geometry to 2D DPoints and approximates curves with
 * short segments. It then maps the points through TransformPoints using that insert list, takes
 * its style from GetLineStyle or GetColor, and adds the item to mLayer. Read must run first,
 * because it sets mLayer and fills the shared unit-circle table that circles, ellipses and bulge
 * arcs depend on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using WW.Cad.IO;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using RENVAREN.Util;
using WW.Cad.Drawing;
using System.Drawing.Drawing2D;
using WW.Math;
using WW.Math.Geometry;
using RENVAREN.Display;

namespace RENVAREN.Display
{
    /// <summary>
    /// A class to read DXF drawing files
    /// </summary>
    class     DXFReader    :     ReaderBase
    {
        /// <summary>
        /// Target layer, set by Read; every Create method adds to it, so none of them can run
        /// before Read.
        /// </summary>
        private MapLayer mLayer;
        /// <summary>
        /// Used only to measure strings in the text builders; it draws on the small bitmap made in
        /// the constructor.
        /// </summary>
        private Graphics mGraphics;
        /// <summary>
        /// Segments per full turn, so arcs and bulges step by 2π/60, which is 6 degrees.
        /// </summary>
        private int circleResolution = 60;
        /// <summary>
        /// Unit-circle cache filled by Read: 60 points plus a copy of the first, 61 in all, so the
        /// ring closes.
        /// </summary>
        private List<DPoint> circlePoints = new List<DPoint>();
        /// <summary>
        /// Passed to the hatch edges' GetPolyline, which flattens curved boundary edges into
        /// points.
        /// </summary>
        private GraphicsConfig mGraphConfig = new GraphicsConfig();

        /// <summary>
        /// Tallies of CreateItem's results, keyed by the entity's runtime type: drawnTypes counts
        /// handled entities, skippedTypes counts unsupported ones.
        /// </summary>
        private Dictionary<Type, int> drawnTypes = new Dictionary<Type, int>();
        private Dictionary<Type, int> skippedTypes = new Dictionary<Type, int>();

        /// <summary>
        /// Create a new instance of the DXF reader class
        /// </summary>
        public DXFReader()
            : base()
        {
            // The bitmap exists only to give a Graphics object that MeasureString can work on.
            Image i = new Bitmap(20, 20);
            mGraphics = Graphics.FromImage(i);
        }

        /// <summary>
        /// Read the specified map file and add the contents to the destination layer
        /// </summary>
        /// <param name="fileName">The filename to read</param>
        /// <param name="destLayer">The destination layer to add contents to</param>
        /// <param name="progress">An optional progress tracker</param>
        public override void Read(string fileName, MapLayer destLayer, ProgressTracker progress)
        {
            //Save a reference to the destination layer
            mLayer = destLayer;

            //Initias
            for (int i = 0; i < circleResolution; i++)
            {
                // Point on the unit circle at angle i × 6°; for example, i = 15 gives (cos 90°,
                // sin 90°) ≈ (0, 1).
                DPoint pt = new DPoint();
                pt.X = Math.Cos(i * Math.PI * 2.0 / circleResolution);
                pt.Y = Math.Sin(i * Math.PI * 2.0 / circleResolution);
                circlePoints.Add(pt);
            }
            // Repeating the first point closes the ring, so a circle drawn as a polyline has no
            // gap.
            circlePoints.Add(circlePoints[0]);

            // Progress is optional; the first 10 percent stands for loading the file.
            if (progress != null)
                progress.SetProgress("Reading...", 10);

            // The whole file is parsed into a model before any entity is converted.
            DxfModel model = DxfReader.ReadDxf(fileName);
            
            // Only top-level entities are walked here; the contents of blocks are reached through
            // InsertBlock.
            for (int i = 0; i < model.Entities.Count; i++)
            {
                // Updates every 200 entities, mapping the index onto 10–100; entity 400 of 1000
                // gives 10 + 90 × 400 / 1000 = 46.
                if (i%200 == 0 && progress != null)
                    progress.SetProgress(string.Format("Reading Entitiy {0}", i), 10.0f + 90f * i / (model.Entities.Count));
                // An exception from one entity is swallowed, so that entity is dropped and reading
                // goes on; for an insert, the rest of its block from the failing entity onward is
                // lost too.
                try
                {
                    CreateItem(model.Entities[i], null);
                }
                catch (Exception)
                {
                }
            }

            return;
        }
        #region GEOMETRY

        /// <summary>
        /// Add an item to the maplayer based on the given DxfEntity (and context)
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="context"></param>
        private void CreateItem(DxfEntity entity, List<DxfInsert> context)
        {

            // Invisible entities return before the tally, so they count in neither dictionary.
            if (!entity.Visible)
                return;

            bool skip = false;

            // Test order matters for derived types: DxfArc passes the DxfCircle test and goes to
            // that overload, which checks for arcs itself. An attribute definition goes through
            // the DxfText branch.
            if (entity is DxfInsert)
                InsertBlock(entity as DxfInsert, context);
            else if (entity is DxfPoint)
                CreatePoint(entity as DxfPoint, context);
            else if (entity is DxfLine)
                CreateLine(entity as DxfLine, context);
            else if (entity is DxfLwPolyline)
                CreateLine(entity as DxfLwPolyline, context);
            else if (entity is DxfCircle)
                CreateLine(entity as DxfCircle, context);
            else if (entity is DxfEllipse)
                CreateLine(entity as DxfEllipse, context);
            else if (entity is DxfPolyline2D)
                CreateLine(entity as DxfPolyline2D, context);
            else if (entity is DxfPolyline3D)
                CreateLine(entity as DxfPolyline3D, context);
            else if (entity is DxfPolyline2DSpline)
                CreateLine(entity as DxfPolyline2DSpline, context);
            else if (entity is DxfMLine)
                CreateLine(entity as DxfMLine, context);
            else if (entity is DxfHatch)
                CreatePolygon(entity as DxfHatch, context);
            else if (entity is DxfSolid)
                CreatePolygon(entity as DxfSolid, context);
            else if (entity is DxfText)
                CreateText(entity as DxfText, context);
            else if (entity is DxfMText)
                CreateText(entity as DxfMText, context);
            else
                skip = true;


            // The runtime type is used, so arcs are tallied apart from circles. An entity whose
            // builder throws never reaches this point and is not counted.
            Type t = entity.GetType();
            
            if (skip)
            {
                if (!skippedTypes.ContainsKey(t))
                    skippedTypes[t] = 0;
                skippedTypes[t]++;
            }
            else
            {
                if (!drawnTypes.ContainsKey(t))
                    drawnTypes[t] = 0;
                drawnTypes[t]++;
            }
        }

        #endregion

        #region INSERTS
        /// <summary>
        /// Insert a block into the drawing
        /// </summary>
        /// <param name="insert"></param>
        /// <param name="context"></param>
        private void InsertBlock(DxfInsert insert, List<DxfInsert> context)
        {
            // Copies the list so that sibling inserts don't share entries; the list runs from the
            // outermost insert first to the innermost last.
            List<DxfInsert> newContext = (context == null) ? new List<DxfInsert>() : new List<DxfInsert>(context);
            newContext.Add(insert);
            // A nested insert in the block recurses with newContext, so the list grows by one for
            // each level of nesting.
            foreach (DxfEntity e in insert.Block.Entities)
                CreateItem(e, newContext);
        }

        #endregion

        #region POINTS

        /// <summary>
        /// Create a new point
        /// </summary>
        /// <param name="point"></param>
        /// <param name="context"></param>
        private void CreatePoint(DxfPoint point, List<DxfInsert> context)
        {
            PointStyle style = new PointStyle();
            // A point carries only a colour; it takes no line type.
            style.Color = GetColor(point, context);
            DPointCollection pts = new DPointCollection();
            pts.Add(ToDPoint(point.Position));
            // Even a single point goes through the insert chain; the transformed point is then
            // read back from pts[0].
            TransformPoints(pts, context);
            MapPoint p = new MapPoint(pts[0], style);
            mLayer.Add(p);
        }
        
        #endregion

        #region LINES

        /// <summary>
        /// Create a line from the given DxfLine
        /// </summary>
        /// <param name="line"></param>
        /// <param name="context"></param>
        private void CreateLine(DxfLine line, List<DxfInsert> context)
        {
            DPointCollection pts = new DPointCollection();
            // Z is dropped; only X and Y of both ends are kept.
            pts.Add(ToDPoint(line.Start));
            pts.Add(ToDPoint(line.End));
            TransformPoints(pts, context);
            MapLine ml = new MapLine(pts, GetLineStyle(line, context));
            mLayer.Add(ml);
        }

        /// <summary>
        /// Create a line from the given DxfLwPolyline
        /// </summary>
        /// <param name="line"></param>
        /// <param name="context"></param>
        private void CreateLine(DxfLwPolyline line, List<DxfInsert> context)
        {
            DPointCollection pts = new DPointCollection();
            for (int i = 0; i < line.Vertices.Count; i++)
            {
                // A vertex with a nonzero bulge is replaced by arc points running to the next
                // vertex. AddBulgePoints emits the arc's start but not its end, so the next vertex
                // supplies the end. The last vertex's bulge arcs back to vertex 0 only when the
                // polyline is closed; on an open polyline, that vertex adds no points.
                if (line.Vertices[i].Bulge != 0)
                    if (i == line.Vertices.Count - 1)
                    {
                        if (line.Closed)
                            AddBulgePoints(pts, line.Vertices[i].Bulge, ToDPoint(line.Vertices[i]), ToDPoint(line.Vertices[0]));
                    }
                    else 
                        AddBulgePoints(pts, line.Vertices[i].Bulge, ToDPoint(line.Vertices[i]), ToDPoint(line.Vertices[i+1]));
                else
                    pts.Add(ToDPoint(line.Vertices[i]));
            }
            // Repeating the first point closes the ring; this also finishes a closing bulge arc,
            // which stops one step short of vertex 0.
            if (line.Closed)
                pts.Add(pts[0]);
            TransformPoints(pts, context);
            MapLine ml = new MapLine(pts, GetLineStyle(line, context));
            mLayer.Add(ml);
        }

        /// <summary>
        /// Create a line from the given DxfPolyline2D
        /// </summary>
        /// <param name="polyLine"></param>
        /// <param name="context"></param>
        private void CreateLine(DxfPolyline2D polyLine, List<DxfInsert> context)
        {
            DPointCollection pts = new DPointCollection();
            for (int i = 0; i < polyLine.Vertices.Count; i++)
            {

                // Same bulge handling as the lightweight polyline: a nonzero bulge becomes an arc
                // to the next vertex, or to vertex 0 for the last vertex of a closed polyline.
                if (polyLine.Vertices[i].Bulge != 0)
                    if (i == polyLine.Vertices.Count - 1)
                    {
                        if (polyLine.Closed)
                            AddBulgePoints(pts, polyLine.Vertices[i].Bulge, ToDPoint(polyLine.Vertices[i]), ToDPoint(polyLine.Vertices[0]));
                    }
                    else
                        AddBulgePoints(pts, polyLine.Vertices[i].Bulge, ToDPoint(polyLine.Vertices[i]), ToDPoint(polyLine.Vertices[i + 1]));
                else
                    pts.Add(ToDPoint(polyLine.Vertices[i]));
            }
            if (polyLine.Closed)
                pts.Add(pts[0]);
            TransformPoints(pts, context);
            MapLine ml = new MapLine(pts, GetLineStyle(polyLine, context));
            mLayer.Add(ml);
        }

        /// <summary>
        /// Create a line from the given DxfPolyline3D
        /// </summary>
        /// <param name="polyLine"></param>
        /// <param name="context"></param>
        private void CreateLine(DxfPolyline3D polyLine, List<DxfInsert> context)
        {
            DPointCollection pts = new DPointCollection();
            // 3D vertices are projected onto XY and never read as bulges, so every segment stays
            // straight.
            for (int i = 0; i < polyLine.Vertices.Count; i++) 
                pts.Add(ToDPoint(polyLine.Vertices[i]));
            if (polyLine.Closed)
                pts.Add(pts[0]);
            TransformPoints(pts, context);
            MapLine ml = new MapLine(pts, GetLineStyle(polyLine, context));
            mLayer.Add(ml);
        }

                /// <summary>
        /// Create a line from the given DxfMLine
        /// </summary>
        /// <param name="mLine"></param>
        /// <param name="context"></param>
        private void CreateLine(DxfMLine mLine, List<DxfInsert> context)
        {
            DPointCollection pts = new DPointCollection();
            // Only the reference path is built, from StartPoint through each segment's Position;
            // the element offsets are not read.
            pts.Add(ToDPoint(mLine.StartPoint));
            foreach (DxfMLine.Segment s in mLine.Segments)
                pts.Add(ToDPoint(s.Position));
            if (mLine.Closed)
                pts.Add(pts[0]);
            TransformPoints(pts, context);
            LineStyle style = GetLineStyle(mLine, context);
            MapLine ml = new MapLine(pts, style);
            mLayer.Add(ml);
        }

        /// <summary>
        /// Create a line from the given DxfCircle or DxfArc
        /// </summary>
        /// <param name="circle"></param>
        /// <param name="context"></param>
        private void CreateLine(DxfCircle circle, List<DxfInsert> context)
        {
            DPointCollection pts = new DPointCollection();
            // Arc angles are used in radians directly. If the end angle is smaller than the
            // start, the arc crosses angle zero and the end is raised by 2π.
            if (circle is DxfArc)
            {
                // Step of 6 degrees; the end angle is adjusted by the wraparound rule noted above.
                double inc = Math.PI * 2 / circleResolution;
                double start = (circle as DxfArc).StartAngle;
                double end = (circle as DxfArc).EndAngle;
                if (end < start)
                    end += Math.PI * 2;
                // Example: start 350° and end 10° (in radians) give an end of 370°, so the loop
                // emits 350°, 356°, 362° and 368°.
                for (double cur = start; cur < end; cur += inc)
                    pts.Add(new DPoint(Math.Cos(cur) * circle.Radius + circle.Center.X, Math.Sin(cur) * circle.Radius + circle.Center.Y));
                // Adds the exact end point, which the 6° steps rarely land on; the raw EndAngle
                // gives the same point as the raised one, because cos and sin repeat every 2π.
                pts.Add(new DPoint(Math.Cos((circle as DxfArc).EndAngle) * circle.Radius + circle.Center.X, Math.Sin((circle as DxfArc).EndAngle) * circle.Radius + circle.Center.Y));
            }
            else
            {
                //This cheap trick caches out the circle co-ords, then just extends by the radius
                foreach (DPoint p in circlePoints)
                    pts.Add(new DPoint(p.X * circle.Radius + circle.Center.X, p.Y * circle.Radius + circle.Center.Y));
            }
            // Circle points are already placed around Center in block coordinates; the insert
            // chain maps them to the model.
            TransformPoints(pts, context);
            MapLine ml = new MapLine(pts, GetLineStyle(circle, context));
            mLayer.Add(ml);
        }

        /// <summary>
        /// Create a line from the given DxfEllipse
        /// </summary>
        /// <param name="ellipse"></param>
        /// <param name="context"></param>
        private void CreateLine(DxfEllipse ellipse, List<DxfInsert> context)
        {
            DPointCollection pts = new DPointCollection();
            // Counts as a full ellipse when the start is 0 and the end is above 6.28, just under
            // 2π ≈ 6.2832; it then reuses the 61-point unit circle.
            if (ellipse.StartParameter == 0 && ellipse.EndParameter > 6.28)
            {
                pts.Add(circlePoints.ToArray());
            }
            else
            {
                double i;
                double endParam = ellipse.EndParameter;
                if (endParam < ellipse.StartParameter)
                    endParam += Math.PI * 2;
                // Parameters are angles on the unit circle; the points are stretched into the
                // ellipse below.
                for (i = ellipse.StartParameter; i < endParam; i += Math.PI * 2 / circleResolution)
                    pts.Add(new DPoint(Math.Cos(i), Math.Sin(i)));
                pts.Add(new DPoint(Math.Cos(ellipse.EndParameter), Math.Sin(ellipse.EndParameter)));
            }
            //apply major and minor distances
            double major = DPoint.Distance(DPoint.Empty, ToDPoint(ellipse.MajorAxisEndPoint));
            // Example: MajorAxisEndPoint (3, 4) gives major 5; a ratio of 0.5 gives minor 2.5; the
            // rotation is atan2(4, 3) ≈ 0.927 rad.
            double minor = major * ellipse.MinorToMajorRatio;
            double rotation = Math.Atan2(ellipse.MajorAxisEndPoint.Y, ellipse.MajorAxisEndPoint.X);
            for (int i = 0; i < pts.Count; i++)
            {
                // Scaling comes before rotation so that the stretch lines up with the major axis;
                // rotating first would skew the shape. Offsetting by Center comes last.
                pts[i] = new DPoint(pts[i].X * major, pts[i].Y * minor);
                pts[i] = RotatePt(pts[i], rotation).Offset(ellipse.Center.X, ellipse.Center.Y);
            }
            TransformPoints(pts, context);
            MapLine ml = new MapLine(pts, GetLineStyle(ellipse, context));
            mLayer.Add(ml);
        }

        /// <summary>
        /// Create a line from the given DxfPolyline2DSpline
        /// </summary>
        /// <param name="spline"></param>
        /// <param name="context"></param>
        private void CreateLine(DxfPolyline2DSpline spline, List<DxfInsert> context)
        {
            DPointCollection pts = new DPointCollection();
            // Uses the library's approximation points as given; no closing point is added.
            foreach (DxfVertex2D pt in spline.ApproximationPoints)
                pts.Add(new DPoint(pt.X, pt.Y));
            TransformPoints(pts, context);
            MapLine ml = new MapLine(pts, GetLineStyle(spline, context));
            mLayer.Add(ml);
        }
        #endregion

        #region POLYGONS

        /// <summary>
        /// Builds one MapPolygon for a hatch, with one closed, transformed ring for each boundary
        /// path.
        /// </summary>
        private void CreatePolygon(DxfHatch hatch, List<DxfInsert> context)
        {
            DPointCollections poly = new DPointCollections();
            foreach (DxfHatch.BoundaryPath path in hatch.BoundaryPaths)
            {
                DPointCollection poly1 = new DPointCollection();
                // A boundary is either a polyline with bulges or a list of edges; the polyline
                // form is used whenever it has vertices.
                if (path.PolylineData != null && path.PolylineData.Vertices.Count > 0)
                {
                    List<DxfHatch.BoundaryPath.Polyline.Vertex> verts = path.PolylineData.Vertices;
                    for (int i = 0; i < verts.Count; i++)
                    {
                        // Any nonzero bulge becomes an arc here, positive or negative. The last
                        // vertex always takes its bulge toward vertex 0, because a boundary is
                        // closed.
                        if (verts[i].Bulge != 0)
                            if (i == verts.Count - 1)
                                AddBulgePoints(poly1, verts[i].Bulge, ToDPoint(verts[i]), ToDPoint(verts[0]));
                            else
                                AddBulgePoints(poly1, verts[i].Bulge, ToDPoint(verts[i]), ToDPoint(verts[i + 1]));
                        else
                            poly1.Add(ToDPoint(verts[i]));
                    }
                }
                else
                {
                    // Each edge is flattened by the library with mGraphConfig; the points are
                    // appended in edge order and Z is dropped.
                    foreach (DxfHatch.BoundaryPath.Edge e in path.Edges) 
                    {
                        Polyline3D e3d = e.GetPolyline(mGraphConfig);
                        foreach (Point3D p in e3d)
                            poly1.Add(new DPoint(p.X, p.Y));
                    }
                }
                //close the polygon
                poly1.Add(poly1[0]);
                // Each ring is transformed on its own before it is added to the polygon.
                TransformPoints(poly1, context);
                poly.Add(poly1);
            }
            LineStyle lineStyle = GetLineStyle(hatch, context);
            RegionStyle polyStyle;
            // The pattern name is compared in upper case. Only CROSS gets a cross hatch, in the
            // line colour over FillColor; any other name, SOLID included, fills solid with the
            // line colour.
            switch (hatch.Name.ToUpper())
            {
                case "SOLID":
                    polyStyle = new RegionStyle(lineStyle.Color);
                    break;
                case "CROSS":
                    polyStyle = new RegionStyle(HatchStyle.Cross, lineStyle.Color, hatch.FillColor);
                    break;
                default:
                    polyStyle = new RegionStyle(lineStyle.Color);
                    break;
            }
            MapPolygon mp = new MapPolygon(poly, lineStyle, polyStyle);
            mLayer.Add(mp);
        }

        /// <summary>
        /// Builds a filled polygon from a solid's corners, dropping corners that repeat.
        /// </summary>
        private void CreatePolygon(DxfSolid solid, List<DxfInsert> context)
        {
            DPointCollection pts = new DPointCollection();
            pts.Add(ToDPoint(solid.Points[0]));
            // Corners closer than 1/1000 of the Manhattan distance between the first two are
            // merged. Example: (0, 0) and (10, 5) give 15 / 1000 = 0.015, so a triangle stored
            // with a repeated fourth corner comes out with 3 points. If the first two corners
            // coincide, tol is 0, nothing is strictly closer, and every corner is kept.
            double tol = ManhattanDist(ToDPoint(solid.Points[0]), ToDPoint(solid.Points[1])) / 1000;
            for (int i = 1; i < solid.Points.Count; i++)
            {
                // With four points, i = 2 reads index 3 and i = 3 reads index 2, so the ring
                // follows 0, 1, 3, 2 rather than the stored order.
                DPoint p = ToDPoint(solid.Points[(i >= 2 && solid.Points.Count == 4) ? 5 - i : i]);
                bool match = false;
                for (int j = 0; j < pts.Count; j++)
                    if (ManhattanDist(p, pts[j]) < tol)
                    {
                        match = true;
                        break;
                    }
                if (!match)
                    pts.Add(p);
            }


            TransformPoints(pts, context);
            // Fill and outline both take the entity colour; unlike a hatch ring, no closing point
            // is appended.
            MapPolygon p1 = new MapPolygon(pts, GetLineStyle(solid, context), new RegionStyle(GetColor(solid, context)));
            mLayer.Add(p1);
        }

        /// <summary>
        /// Sum of absolute X and Y gaps; (1, 2) to (4, −2) gives 3 + 4 = 7.
        /// </summary>
        private double ManhattanDist(DPoint pt1, DPoint pt2)
        {
            return Math.Abs(pt1.X - pt2.X) + Math.Abs(pt1.Y - pt2.Y);
        }
        #endregion

        #region TEXT

        /// <summary>
        /// Draws single-line text. Inside an insert, an attribute definition is swapped for the
        /// insert's matching attribute before anything is drawn.
        /// </summary>
        private void CreateText(DxfText paramText, List<DxfInsert> paramContext)
        {
            DxfText text = paramText;
            List<DxfInsert> context = paramContext;
            if (text is DxfAttributeDefinition && context != null)
            {
                AttributeVisibility visLevel = paramText.Model.Header.AttributeVisibility;
                bool invisible = ((text as DxfAttributeDefinition).Flags & AttributeFlags.Invisible) != 0;
                // && binds tighter than ||: None hides every attribute, Normal hides only those
                // flagged invisible, and any other level shows them all.
                if (visLevel == AttributeVisibility.None || visLevel == AttributeVisibility.Normal && invisible)
                    return;
                // Only the innermost insert, the last in the list, is searched. On a match,
                // context is cleared, so the attribute's own position goes untransformed and its
                // colour is resolved without insert context. With no match, the definition's own
                // text is drawn through the insert chain.
                foreach (DxfAttribute att in context[context.Count - 1].Attributes)
                    if (att.TagString == (text as DxfAttributeDefinition).TagString)
                    {
                        text = att;
                        context = null;
                        break;
                    }
            }
            string val = text.Text;
            // Empty text adds nothing.
            if (val.Length == 0)
                return;
            // Size 10 is only a nominal font size for measuring; the drawn height is set on
            // MapText below.
            TextStyle style = new TextStyle(text.Style.FontFamily.Name, 10, GetColor(text, context), text.Style.FontStyle);
            SizeF mgs = mGraphics.MeasureString(val, style.Font);
            float width = (float)text.Height * mgs.Width / mgs.Height;
            // The anchor is AlignmentPoint1 moved down a quarter of the text height.
            DPoint start = ToDPoint(text.AlignmentPoint1).Offset(0, -text.Height / 4);
            DPoint p2 = start.Offset(1, 0);
            // A unit vector along X goes through the insert chain with the anchor, so the
            // inherited rotation and scale can be read back from it. For example, an insert with
            // scale 2 and rotation 90° yields a vector of length 2 at 90°.
            DPointCollection pc = new DPointCollection(start, p2);
            TransformPoints(pc, context);
            // The text's own rotation plus the inherited angle, converted from radians to degrees.
            float angle = (float)((text.Rotation + Math.Atan2(pc[1].Y - pc[0].Y, pc[1].X - pc[0].X)) * 180 / Math.PI);
            float scale = (float)(DPoint.Distance(pc[0], pc[1]));
            // The drawn height is the text height × the inherited scale × 1.5.
            MapText mt1 = new MapText(val, pc[0], style, (float)text.Height * scale * 1.5f);
            mt1.Rotation = angle;
            mLayer.Add(mt1);
        }

        /// <summary>
        /// Create a textobject from the given mText
        /// </summary>
        /// <param name="mText"></param>
        /// <param name="context"></param>
        private void CreateText(DxfMText mText, List<DxfInsert> context)
        {
            // Cleans inline formatting codes out of MText before drawing it like single-line text.
            if (mText.Text.Length == 0)
                return;

            string val = mText.Text;

            try
            {
                //replace \P with new lines
                val = val.Replace("\\P", "\n");
                //remove { }
                val = val.Replace("{", "");
                val = val.Replace("}", "");
                //remove unicode codes that have the + in a weird place
                System.Text.RegularExpressions.Regex expr = new System.Text.RegularExpressions.Regex("\\\\U([0-9]{4}|\\+[0-9A-Fa-f]{4});");
                // Each pass finds the first \U escape, and Replace then removes every copy of it,
                // so each pass shrinks the set of escapes and the loop ends.
                while (expr.Match(val).Length > 0)
                {
                    System.Text.RegularExpressions.Match m = expr.Match(val);
                    // In the "+" form, the four hex digits follow "\U+": "\U+0041;" gives 0x41,
                    // the letter A.
                    if (m.Value.Contains("+"))
                        val = val.Replace(m.Value, ((char)Convert.ToInt32(m.Value.Substring(3, 4), 16)).ToString());
                    else
                    {
                        // In the plain form, the four digits are parsed as decimal, reformatted
                        // and then read as hex, so "\U0041;" still gives 0x41.
                        int c = int.Parse(m.Value.Substring(2, 4));
                        val = val.Replace(m.Value, ((char)Convert.ToInt32(c.ToString("0000"), 16)).ToString());
                    }
                }
                //remove any other codes
                expr = new System.Text.RegularExpressions.Regex("\\\\[A-Za-z][^\\\\]*;");
                // Drops any other backslash-letter code up to the next semicolon; "\fArial|b0;Hi"
                // becomes "Hi".
                val = expr.Replace(val, "");
            }
            catch {}
            TextStyle style = new TextStyle(mText.Style.FontFamily.Name, 10, GetColor(mText, context), mText.Style.FontStyle);
            SizeF mgs = mGraphics.MeasureString(val, style.Font);
            float width = (float)mText.Height * mgs.Width / mgs.Height;
            // The MText direction comes from its X axis vector rather than from a rotation field.
            double rotation = Math.Atan2(mText.XAxis.Y, mText.XAxis.X);
            // The anchor moves down 1.25 text heights; single-line text uses a quarter.
            DPoint start = ToDPoint(mText.InsertionPoint).Offset(0, -mText.Height * 1.25);
            DPoint p2 = start.Offset(1, 0);
            DPointCollection pc = new DPointCollection(start, p2);
            TransformPoints(pc, context);
            float angle = (float)((rotation + Math.Atan2(pc[1].Y - pc[0].Y, pc[1].X - pc[0].X)) * 180 / Math.PI);
            float scale = (float)(DPoint.Distance(pc[0], pc[1]));

            MapText mt1 = new MapText(val, pc[0], style, (float)mText.Height * scale * 1.5f);
            mt1.Rotation = angle;
            mLayer.Add(mt1);
        }
        #endregion

        #region HELPERS

        private DPoint ToDPoint(Point3D pt)
        {
            return new DPoint(pt.X, pt.Y);
        }

        private DPoint ToDPoint(Point3D? pt)
        {
            return new DPoint(pt.Value.X, pt.Value.Y);
        }

        private DPoint ToDPoint(DxfLwPolyline.Vertex pt)
        {
            return new DPoint(pt.X, pt.Y);
        }

        private DPoint ToDPoint(DxfHatch.BoundaryPath.Polyline.Vertex pt)
        {
            return new DPoint(pt.X, pt.Y);
        }

        private DPoint ToDPoint(DxfVertex2D pt)
        {
            return new DPoint(pt.X, pt.Y);
        }

        private DPoint ToDPoint(DxfVertex3D pt)
        {
            return new DPoint(pt.X, pt.Y);
        }

        private DPoint ToDPoint(Vector3D pt)
        {
            return new DPoint(pt.X, pt.Y);
        }


        /// <summary>
        /// Get a line style for the given DXF Entity
        /// Some special ones make use of the context for the entity (blocks etc)
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        private LineStyle GetLineStyle(DxfEntity entity, List<DxfInsert> context)
        {
            //Get context
            DxfInsert contextInsert = (context == null) ? null : context[0];
            // context[0] is the outermost insert, so both the layer and the insert passed to the
            // colour and line-type lookups come from the top of the chain.
            DxfLayer contextLayer = entity.GetLayer((contextInsert == null) ? null : contextInsert.Layer);
            Color color = entity.GetColor(contextInsert, contextLayer);
            DxfLineType type = entity.GetLineType(entity.Model, contextInsert, contextLayer);

            if (type == null)
                return new LineStyle(1, null, color);

            int width = 1;

            //Don't use white lines, regardless
            if (color.ToArgb() == Color.White.ToArgb())
                color = Color.Black;

            // Fewer than two lengths cannot form a dash pattern, so the line is solid.
            if (type.Lengths.Count < 2)
                return new LineStyle(width, null, color);

            //Calculate the average space (assumming that the numbers are in milimeters)
            List<float> pattern = new List<float>();
            // Each length becomes ×10 in absolute value, and a zero (a dot) becomes 0.2; then
            // every entry is scaled by 0.5 / the mean absolute length. Example: [0.5, −0.25] gives
            // [5, 2.5] and a mean of 0.375, so the result is about [6.67, 3.33].
            double avg = 0;
            foreach (double d in type.Lengths)
            {
                avg += Math.Abs(d);
                if (d == 0)
                    pattern.Add(0.2f);
                else
                    pattern.Add((float)Math.Abs(d * 10));
            }
            avg /= type.Lengths.Count;

            for (int i = 0; i < pattern.Count; i++)
                pattern[i] = (float)(pattern[i] * .5 / avg);
            return new LineStyle(width, pattern.ToArray(), color );
        }

        /// <summary>
        /// Get a color for the given DXF Entity
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        private Color GetColor(DxfEntity entity, List<DxfInsert> context)
        {
            //Get context
            DxfInsert contextInsert = (context == null) ? null : context[0];
            // Resolves the outermost insert and its layer the same way GetLineStyle does.
            DxfLayer contextLayer = entity.GetLayer((contextInsert == null) ? null : contextInsert.Layer);
            Color color = entity.GetColor(contextInsert, contextLayer);

            //Don't use white lines, regardless
            if (color.ToArgb() == Color.White.ToArgb())
                color = Color.Black;

            return color;
        }

        /// <summary>
        /// Transform points from their block coordinates to the absolute coordinates
        /// </summary>
        /// <param name="pts"></param>
        private void TransformPoints(DPointCollection pts, List<DxfInsert> context)
        {
            // A null context means the entity sits in model space, so the points are left as they
            // are.
            if (context == null)
                return;

            // Walks from the innermost insert outward; each step maps the points from one block's
            // space into its parent's, so they end in model space.
            for (int i = context.Count - 1; i >= 0; i--)
            {
                DxfInsert cont = context[i];
                for (int j = 0; j < pts.Count; j++)
                {
                    //Move to base
                    pts[j] = pts[j].Offset(-cont.Block.BasePoint.X, -cont.Block.BasePoint.Y);
                    // Scale, then rotate, then translate. Example: base (0, 0), scale (2, 2),
                    // rotation π/2 and insertion (10, 0) take (1, 0) to (2, 0), then (0, 2), then
                    // (10, 2).
                    pts[j] = new DPoint(pts[j].X * cont.ScaleFactor.X, pts[j].Y * cont.ScaleFactor.Y);
                    if (cont.Rotation != 0)
                        pts[j] = RotatePt(pts[j], cont.Rotation); 
                    pts[j] = pts[j].Offset(cont.InsertionPoint.X, cont.InsertionPoint.Y);
                }
            }
        }

        /// <summary>
        /// Rotates counter-clockwise about the origin by the given radians.
        /// </summary>
        private DPoint RotatePt(DPoint pt, double radians)
        {
            return new DPoint(pt.X * Math.Cos(radians) - pt.Y * Math.Sin(radians),
                                pt.X * Math.Sin(radians) + pt.Y * Math.Cos(radians));
        }

        /// <summary>
        /// Calculate approximated Bulge points and add then to the collection
        /// </summary>
        /// <param name="coll"></param>
        /// <param name="bulge"></param>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        public void AddBulgePoints(DPointCollection coll, double bulge, DPoint p1, DPoint p2)
        {
            // A bulge is tan(θ/4), so θ = 4·atan|b|. Example: p1 (0, 0), p2 (2, 0) and bulge 1
            // give θ = π, halfAngle 0 and radius 1.
            double angle = Math.Atan(Math.Abs(bulge)) * 4;
            double halfAngle = (Math.PI - angle) / 2;
            double chord = DPoint.Distance(p1, p2);
            double radius = chord / (2 * Math.Cos(halfAngle));
            double lineAngle = Math.Atan2(p2.Y - p1.Y, p2.X - p1.X);
            //calculate center
            double centerAngle = (bulge > 0) ? lineAngle + halfAngle : lineAngle - halfAngle;
            // A positive bulge puts the centre to the left of the chord's direction, a negative
            // one to the right; the example above gives a centre of (1, 0).
            DPoint center = new DPoint(p1.X + Math.Cos(centerAngle) * radius, p1.Y + Math.Sin(centerAngle) * radius);
            //have to go CCW
            double a1 = Math.Atan2(p1.Y - center.Y, p1.X - center.X);
            double a2 = Math.Atan2(p2.Y - center.Y, p2.X - center.X);
            double inc = Math.PI * 2 / circleResolution;
            // A positive bulge sweeps counter-clockwise, raising a2 above a1; a negative one
            // sweeps clockwise, lifting a1 above a2. In the example, the sweep runs from π to 2π
            // below the chord in 30 steps, and p2 itself is not added.
            if (bulge > 0)
            {
                if (a1 > a2)
                    a2 += Math.PI * 2;
                for (double a = a1; a < a2; a += inc)
                    coll.Add(new DPoint(center.X + radius * Math.Cos(a), center.Y + radius * Math.Sin(a)));
            }
            else
            {
                if (a2 > a1)
                    a1 += Math.PI * 2;
                for (double a = a1; a > a2; a -= inc)
                    coll.Add(new DPoint(center.X + radius * Math.Cos(a), center.Y + radius * Math.Sin(a)));
            }
        }
        #endregion
    }
}
