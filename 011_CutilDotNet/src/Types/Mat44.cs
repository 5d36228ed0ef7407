namespace CutilDotNet.Types
{
  //! A 4x4 rotation/translation matrix (native GeMat44), rows first; starts as the identity
  public class Mat44
  {
    readonly double[,] m = { { 1, 0, 0, 0 }, { 0, 1, 0, 0 }, { 0, 0, 1, 0 }, { 0, 0, 0, 1 } };

    //! The point (x, y, z, 1) times the matrix
    public Point3DF Transform(double x, double y, double z)
    {
      return new Point3DF(m[0, 0] * x + m[0, 1] * y + m[0, 2] * z + m[0, 3],
                          m[1, 0] * x + m[1, 1] * y + m[1, 2] * z + m[1, 3],
                          m[2, 0] * x + m[2, 1] * y + m[2, 2] * z + m[2, 3]);
    }
  }
}
