// Stand-in for LotusAPI.Math's vector and point types (outside library).
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace LotusAPI.Math
{
    public struct Vector3d
    {
        public double X, Y, Z;

        public Vector3d(double x, double y, double z) { X = x; Y = y; Z = z; }

        public double this[int i] => i == 0 ? X : i == 1 ? Y : Z;

        public static Vector3d operator +(Vector3d a, Vector3d b) => new Vector3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Vector3d operator -(Vector3d a, Vector3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);

        public Point3f ToPoint3f() => new Point3f((float)X, (float)Y, (float)Z);

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "[{0:F3}, {1:F3}, {2:F3}]", X, Y, Z);
    }

    public struct Point2f
    {
        public float X, Y;

        public Point2f(float x, float y) { X = x; Y = y; }
    }

    public struct Point3f
    {
        public float X, Y, Z;

        public Point3f(float x, float y, float z) { X = x; Y = y; Z = z; }

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "({0:F3}, {1:F3}, {2:F3})", X, Y, Z);
    }

    /// <summary>A point edited in property grids and stored in settings.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter)), Newtonsoft.Json.JsonObject]
    public class Point3d
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public Point3d() { }

        public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }

        public Vector3d ToVector3d() => new Vector3d(X, Y, Z);

        public override string ToString() => ToVector3d().ToString();
    }

    public static class VectorExtensions
    {
        public static Vector3d Average(this IEnumerable<Vector3d> list)
        {
            var items = list.ToList();
            return new Vector3d(items.Average(v => v.X), items.Average(v => v.Y), items.Average(v => v.Z));
        }
    }
}
