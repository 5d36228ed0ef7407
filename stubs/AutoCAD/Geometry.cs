// Stand-in of the AutoCAD .NET API (not served here): the geometry types App_Interface uses,
// with the plain vector arithmetic their names say.
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Geometry
{
    public struct Vector3d
    {
        public Vector3d(double x, double y, double z) { X = x; Y = y; Z = z; }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);

        public Vector3d GetNormal()
        {
            double l = Length;
            return l > 0 ? new Vector3d(X / l, Y / l, Z / l) : this;
        }

        public Vector3d Negate() => new Vector3d(-X, -Y, -Z);

        public Vector3d MultiplyBy(double f) => new Vector3d(X * f, Y * f, Z * f);

        public Vector3d CrossProduct(Vector3d v) => new Vector3d(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X);

        public double DotProduct(Vector3d v) => X * v.X + Y * v.Y + Z * v.Z;

        /// <summary>A unit vector at right angles to this one (crossed with the axis it is least parallel to).</summary>
        public Vector3d GetPerpendicularVector()
        {
            Vector3d axis = Math.Abs(X) < Math.Abs(Y) ? (Math.Abs(X) < Math.Abs(Z) ? new Vector3d(1, 0, 0) : new Vector3d(0, 0, 1))
                                                      : (Math.Abs(Y) < Math.Abs(Z) ? new Vector3d(0, 1, 0) : new Vector3d(0, 0, 1));
            return CrossProduct(axis).GetNormal();
        }

        /// <summary>Rotation by angle (radians) about axis (Rodrigues' formula).</summary>
        public Vector3d RotateBy(double angle, Vector3d axis)
        {
            Vector3d k = axis.GetNormal();
            double c = Math.Cos(angle), s = Math.Sin(angle);
            Vector3d kxv = k.CrossProduct(this);
            double kv = k.DotProduct(this) * (1 - c);
            return new Vector3d(X * c + kxv.X * s + k.X * kv, Y * c + kxv.Y * s + k.Y * kv, Z * c + kxv.Z * s + k.Z * kv);
        }

        public double GetAngleTo(Vector3d v)
        {
            double l = Length * v.Length;
            return l > 0 ? Math.Acos(Math.Max(-1, Math.Min(1, DotProduct(v) / l))) : 0;
        }

        public static Vector3d operator *(Vector3d v, double f) => v.MultiplyBy(f);
    }

    public struct Point3d
    {
        public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public static Point3d operator *(Point3d p, double f) => new Point3d(p.X * f, p.Y * f, p.Z * f);
    }

    public struct Vector2d
    {
        public Vector2d(double x, double y) { X = x; Y = y; }

        public double X { get; }
        public double Y { get; }

        public static Vector2d operator /(Vector2d v, double f) => new Vector2d(v.X / f, v.Y / f);
    }

    public struct Point2d
    {
        public Point2d(double x, double y) { X = x; Y = y; }

        public double X { get; }
        public double Y { get; }

        public static Vector2d operator -(Point2d a, Point2d b) => new Vector2d(a.X - b.X, a.Y - b.Y);

        public static Point2d operator +(Point2d p, Vector2d v) => new Point2d(p.X + v.X, p.Y + v.Y);
    }

    public class Point3dCollection : List<Point3d>
    {
        public Point3dCollection()
        {
        }

        public Point3dCollection(Point3d[] points) : base(points)
        {
        }
    }
}

namespace Autodesk.AutoCAD.Runtime
{
    public class Exception : System.Exception
    {
    }
}

namespace Autodesk.AutoCAD.BoundaryRepresentation
{
    public class Exception : System.Exception
    {
    }
}

namespace MagiComSrv_r22x64_PRIVIVEX
{
    /// <summary>The MagiCAD COM server's part attribute access (reached through the running-object table).</summary>
    public interface MagiCAD
    {
        string getPartAttString(string handle, string path);
    }
}
