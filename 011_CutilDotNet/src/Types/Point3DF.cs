/*
 * Holds a 3D point, as returned by Mat44.Transform; ToString writes "(x, y, z)" using
 * current-culture number text.
 */
namespace CutilDotNet.Types
{
  //! A point in 3D (native RPT3)
  public struct Point3DF
  {
    public Point3DF(double x, double y, double z)
    {
      X = x;
      Y = y;
      Z = z;
    }

    public double X { get; set; }

    public double Y { get; set; }

    public double Z { get; set; }

    public override string ToString()
    {
      return "(" + X + ", " + Y + ", " + Z + ")";
    }
  }
}
