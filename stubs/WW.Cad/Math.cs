// Stand-in for the WW.Math part of the WW.Cad DXF library: the point, vector and polyline types of the DXF model.
using System.Collections.Generic;

namespace WW.Math
{
    /// <summary>A point in drawing coordinates (only the plan position is kept).</summary>
    public struct Point3D
    {
        internal Point3D(double x, double y) { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
    }

    /// <summary>A direction or a set of scale factors.</summary>
    public struct Vector3D
    {
        internal Vector3D(double x, double y) { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
    }
}

namespace WW.Math.Geometry
{
    /// <summary>A run of points, as a curve is flattened.</summary>
    public class Polyline3D : List<WW.Math.Point3D>
    {
    }
}
