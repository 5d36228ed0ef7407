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

        /// <summary>The angle in [0, 2pi): measured the other way round where this x v points against reference.</summary>
        public double GetAngleTo(Vector3d v, Vector3d reference)
        {
            double a = GetAngleTo(v);
            return reference.DotProduct(CrossProduct(v)) >= 0 ? a : 2 * Math.PI - a;
        }

        public bool IsParallelTo(Vector3d v) => CrossProduct(v).Length <= 1e-10 * Length * v.Length;

        public static Vector3d operator *(Vector3d v, double f) => v.MultiplyBy(f);
    }

    /// <summary>A 4x4 transform of column vectors (a * b applies b first).</summary>
    public struct Matrix3d
    {
        private readonly double[] m;

        private Matrix3d(double[] m) { this.m = m; }

        private double this[int r, int c] => m == null ? (r == c ? 1 : 0) : m[r * 4 + c];

        private static Matrix3d FromAxes(Vector3d x, Vector3d y, Vector3d z, Vector3d t) =>
            new Matrix3d(new[] { x.X, y.X, z.X, t.X, x.Y, y.Y, z.Y, t.Y, x.Z, y.Z, z.Z, t.Z, 0, 0, 0, 1.0 });

        public static Matrix3d Displacement(Vector3d v) => FromAxes(new Vector3d(1, 0, 0), new Vector3d(0, 1, 0), new Vector3d(0, 0, 1), v);

        /// <summary>Rotation by angle (radians) about the axis through center.</summary>
        public static Matrix3d Rotation(double angle, Vector3d axis, Point3d center)
        {
            Vector3d c = center - Point3d.Origin;
            Vector3d x = new Vector3d(1, 0, 0).RotateBy(angle, axis), y = new Vector3d(0, 1, 0).RotateBy(angle, axis), z = new Vector3d(0, 0, 1).RotateBy(angle, axis);
            Vector3d rc = c.RotateBy(angle, axis);
            return FromAxes(x, y, z, new Vector3d(c.X - rc.X, c.Y - rc.Y, c.Z - rc.Z));
        }

        /// <summary>From the plane of the normal through the origin to world, axes by the arbitrary axis algorithm.</summary>
        public static Matrix3d PlaneToWorld(Vector3d normal)
        {
            Vector3d n = normal.GetNormal();
            Vector3d x = (Math.Abs(n.X) < 1.0 / 64 && Math.Abs(n.Y) < 1.0 / 64 ? new Vector3d(0, 1, 0) : new Vector3d(0, 0, 1)).CrossProduct(n).GetNormal();
            return FromAxes(x, n.CrossProduct(x).GetNormal(), n, new Vector3d(0, 0, 0));
        }

        public static Matrix3d operator *(Matrix3d a, Matrix3d b)
        {
            double[] r = new double[16];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    for (int k = 0; k < 4; k++)
                        r[i * 4 + j] += a[i, k] * b[k, j];
            return new Matrix3d(r);
        }

        internal Point3d Apply(Point3d p) => new Point3d(this[0, 0] * p.X + this[0, 1] * p.Y + this[0, 2] * p.Z + this[0, 3],
            this[1, 0] * p.X + this[1, 1] * p.Y + this[1, 2] * p.Z + this[1, 3],
            this[2, 0] * p.X + this[2, 1] * p.Y + this[2, 2] * p.Z + this[2, 3]);
    }

    public struct Point3d
    {
        public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public static Point3d Origin => new Point3d(0, 0, 0);

        public Point3d TransformBy(Matrix3d m) => m.Apply(this);

        public static Point3d operator *(Point3d p, double f) => new Point3d(p.X * f, p.Y * f, p.Z * f);

        public static Vector3d operator -(Point3d a, Point3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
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
    /// <summary>
    /// Carries no ErrorStatus here, unlike AutoCAD's runtime exception, so a handler can tell
    /// errors apart only by type.
    /// </summary>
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
