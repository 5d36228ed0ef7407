/*
 * Builds a tree of geometry from XML: a Solid reads its face elements, each Face reads its direct
 * t (triangle) and pl (polygon) children, and each Polygon reads its point indices and nested
 * triangles. All of them resolve point indices against one shared list of Coordinate objects, so
 * several primitives may refer to the same Coordinate. AddFacetPoints walks this tree top down and
 * appends native points, plus a point count per facet, to separate surface and curve buffers.
 * GetMinimalCoordinate walks the same tree to return the Coordinate with the smallest Length.
 */
using System;
using System.Collections.Generic;

namespace ArCpi
{
    abstract class Geoprimitive : GeoObj
    {
        /// <summary>
        /// Appends values to the texture list, creating it on the first call; Texture stays null
        /// until something is added.
        /// </summary>
        public void AddTexture(List<double> vals)
        {
            // mTexture is created on first use.
            if (mTexture == null)
            {
                mTexture = new List<double>();
            }
            mTexture.AddRange(vals);
        }

        public void AddTexture(double val)
        {
            AddTexture(new List<double> { val });
        }

        protected List<double> mTexture;
        public List<double> Texture 
        {
            get
            {
                return mTexture;
            }
        }
    }

    class Tessellation : Geoprimitive
    {
        public Tessellation(List<Coordinate> all_points, System.Xml.Linq.XElement tesselation)
        {
            try
            {
                // Every t element in the subtree, including the element itself, overwrites the
                // three points, so when several are present the last one's points are kept.
                foreach (System.Xml.Linq.XElement el in tesselation.DescendantsAndSelf())
                {
                    if (el.Name == "t")
                    {
                        int tmpi1 = Int32.Parse(el.Attribute("p1").Value);
                        int tmpi2 = Int32.Parse(el.Attribute("p2").Value);
                        int tmpi3 = Int32.Parse(el.Attribute("p3").Value);

                        // p1, p2 and p3 are zero-based indices into the shared point list; an
                        // index out of range throws and goes to the catch below.
                        Coordinate tmp3d = all_points[tmpi1];
                        mP1 = tmp3d;
                        Coordinate tmp3d1 = all_points[tmpi2];
                        mP2 = tmp3d1;
                        Coordinate tmp3d2 = all_points[tmpi3];
                        mP3 = tmp3d2;
                    }
                }
            }
            catch (Exception)
            {
                // Calls the base class Dispose(true) before rethrowing the original exception
                // unchanged.
                base.Dispose(true);
                throw;
            }
        }

        public Tessellation(Coordinate p1, Coordinate p2, Coordinate p3)
        {
            mP1 = p1;
            mP2 = p2;
            mP3 = p3;
        }

        /// <summary>
        /// One surface facet of three points.
        /// </summary>
        public override unsafe void AddFacetPoints(std.pm* surfPoints, std.pn* surfCmds, std.pm* curvePoints, std.pn* curveCmds)
        {
            surfPoints->push_back(*mP1.GetCoordinates());
            surfPoints->push_back(*mP2.GetCoordinates());
            surfPoints->push_back(*mP3.GetCoordinates());
            // The count 3 tells the consumer that the last three surface points form one facet.
            surfCmds->push_back(3);
        }

        /// <summary>
        /// Returns the corner with the smallest Length, preferring P1 and then P2 on ties; for
        /// lengths 3, 3 and 5 the result is P1, and for 4, 2 and 2 it is P2.
        /// </summary>
        public override Coordinate GetMinimalCoordinate()
        {
            double a;
            double b = mP1.Length;
            a = mP2.Length;
            double c = mP3.Length;
            if (b <= a && b <= c)
            {
                return mP1;
            }
            else if(a <= c && a <= b)
            {
                return mP2;
            }
            return mP3;
        }

        public Coordinate P1 { 
            set 
            {
                mP1 = value;
            }
            get 
            {
                return mP1;
            } 
        }

        public Coordinate P2
        {
            set
            {
                mP2 = value;
            }
            get
            {
                return mP2;
            }
        }

        public Coordinate P3 
        { 
            set 
            {
                mP3 = value;
            }
            get 
            {
                return mP3;
            } 
        }

        Coordinate mP1;
        Coordinate mP2;
        Coordinate mP3;
    }

    class Polygon : Geoprimitive
    {
        public Polygon(List<Coordinate> all_points, System.Xml.Linq.XElement polygon)
        {
            // Outlines are surface facets unless a pl element carries type="Chain" as its first
            // attribute, which makes the whole polygon a curve.
            mIsCurve = false;
            try
            {
                foreach (System.Xml.Linq.XElement el in polygon.DescendantNodesAndSelf())
                {
                    if (el.Name == "pl")
                    {
                        //check if listed points are a chain or a polyline
                        //chain = true
                        //polyline = false
                        if (el.FirstAttribute != null)
                        {
                            if (el.FirstAttribute.Name == "type")
                            {
                                if (el.FirstAttribute.Value == "Chain")
                                {
                                    mIsCurve = true;
                                }
                            }
                        }

                        //get and store all listed points
                        String points = el.Attribute("points").Value;
                        // The points attribute is a single-space separated list of indices into
                        // the shared point list; for example "0 4 7" adds the first, fifth and
                        // eighth points in that order.
                        String[] pts = points.Split(' ');
                        for (int i = 0; i < pts.Length; i++)
                        {
                            int tmppt = Int32.Parse(pts[i]);
                            AddCoordinate(all_points[tmppt]);
                        }
                    }
                    //get tessellation
                    if (el.Name == "t")
                    {
                        // Triangles nested anywhere under the polygon become separate Tessellation
                        // objects kept alongside the outline points.
                        AddTessellation(new Tessellation(all_points, el));
                    }
                }
            }
            catch (Exception)
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// The triangles are surface facets; a chain is a curve, and an outline is one surface
        /// facet unless triangles cover it.
        /// </summary>
        public override unsafe void AddFacetPoints(std.pm* surfPoints, std.pn* surfCmds, std.pm* curvePoints, std.pn* curveCmds)
        {
            // Triangles are emitted as surface facets before the outline.
            if (mTessellations != null)
            {
                foreach (Tessellation tes in mTessellations)
                    tes.AddFacetPoints(surfPoints, surfCmds, curvePoints, curveCmds);
            }
            // The outline goes to the curve buffers for a chain, or to the surface buffers only
            // when there are no triangles; for example a chain of 4 points with 2 triangles adds 6
            // surface points with counts 3 and 3, then 4 curve points with count 4.
            if (mCoordinates != null && (mIsCurve || mTessellations == null))
            {
                std.pm* points = mIsCurve ? curvePoints : surfPoints;
                foreach (Coordinate pos in mCoordinates)
                    points->push_back(*pos.GetCoordinates());
                (mIsCurve ? curveCmds : surfCmds)->push_back(mCoordinates.Count);
            }
        }

        /// <summary>
        /// Creates the outline list on first use, so Coordinates is null for a polygon that never
        /// got a point.
        /// </summary>
        public void AddCoordinate(Coordinate point)
        {
            if (mCoordinates == null)
            {
                mCoordinates = new List<Coordinate>();
            }
            mCoordinates.Add(point);
        }

        /// <summary>
        /// Like AddCoordinate but appends a whole list in order; only the references are added, so
        /// the Coordinate objects stay shared with the caller's list.
        /// </summary>
        public void AddCoordinates(List<Coordinate> points)
        {
            if (mCoordinates == null)
            {
                mCoordinates = new List<Coordinate>();
            }
            mCoordinates.AddRange(points);
        }

        public void AddTessellation(Tessellation tes)
        {
            if (mTessellations == null)
            {
                mTessellations = new List<Tessellation>();
            }
            mTessellations.Add(tes);
        }

        public void AddTessellations(List<Tessellation> tes)
        {
            if (mTessellations == null)
            {
                mTessellations = new List<Tessellation>();
            }
            mTessellations.AddRange(tes);
        }

        public override Coordinate GetMinimalCoordinate()
        {
            // Scans the outline first, then each triangle's minimum, keeping the first entry with
            // the strictly smallest Length; it returns null when the polygon has neither points
            // nor triangles.
            Coordinate min = null;
            if (mCoordinates != null && mCoordinates.Count > 0)
            {
                min = mCoordinates[0];
                foreach (Coordinate pos in mCoordinates)
                {
                    if (pos.Length < min.Length)
                    {
                        min = pos;
                    }
                }
            }
            if (mTessellations != null && mTessellations.Count > 0)
            {
                if (min == null)
                {
                    min = mTessellations[0].GetMinimalCoordinate();
                }
                foreach (Tessellation tes in mTessellations)
                {
                    if (tes.GetMinimalCoordinate().Length < min.Length)
                    {
                        min = tes.GetMinimalCoordinate();
                    }
                }
            }
            return min;
        }

        public List<Coordinate> Coordinates
        {
            get 
            {
                return mCoordinates;
            }
        }

        public List<Tessellation> Tessellations
        {
            get
            {
                return mTessellations;
            }
        }

        List<Coordinate> mCoordinates;
        List<Tessellation> mTessellations;
        /// <summary>
        /// Set once in the constructor; true makes AddFacetPoints send the outline to the curve
        /// buffers.
        /// </summary>
        bool mIsCurve;
    }

    class Face : GeoObj
    {
        /// <summary>
        /// Reads the face's triangles ("t") and polygons ("pl").
        /// </summary>
        public Face(List<Coordinate> all_points, System.Xml.Linq.XElement face)
        {
            mGeoPrimitive = new List<Geoprimitive>();
            // Only direct children are read, in document order, and other element names are
            // ignored.
            foreach (System.Xml.Linq.XElement el in face.Elements())
            {
                if (el.Name == "t")
                    mGeoPrimitive.Add(new Tessellation(all_points, el));
                else if (el.Name == "pl")
                    mGeoPrimitive.Add(new Polygon(all_points, el));
            }
        }

        public List<Geoprimitive> GeoPrimitives()
        {
            return mGeoPrimitive;
        }

        public override unsafe void AddFacetPoints(Ar.Std.std.pm* surfPoints, 
            Ar.Std.std.pn* surfCmds, Ar.Std.std.pm* curvePoints, Ar.Std.std.pn* curveCmds)
        {
            if (mGeoPrimitive != null)
            {
                foreach (var el in mGeoPrimitive)
                {
                    el.AddFacetPoints(surfPoints, surfCmds, curvePoints, curveCmds);
                }
            }
        }

        public override Coordinate GetMinimalCoordinate()
        {
            Coordinate min = null;
            if (mGeoPrimitive != null && mGeoPrimitive.Count > 0)
            {
                // Starts from the first primitive's minimum and replaces it only on a strictly
                // smaller Length, so ties keep the earlier primitive; with no primitives the
                // result is null.
                min = mGeoPrimitive[0].GetMinimalCoordinate();
                foreach (var pos in mGeoPrimitive)
                {
                    if (pos.GetMinimalCoordinate().Length < min.Length)
                    {
                        min = pos.GetMinimalCoordinate();
                    }
                }
            }
            return min;
        }

        List<Geoprimitive> mGeoPrimitive;
    }

    class Solid : GeoObj
    {
        /// <summary>
        /// Reads the solid's faces.
        /// </summary>
        public Solid(List<Coordinate> all_points, System.Xml.Linq.XElement solid)
        {
            mFaces = new List<Face>();
            // Only direct face children are read; other elements are ignored.
            foreach (System.Xml.Linq.XElement el in solid.Elements("face"))
                mFaces.Add(new Face(all_points, el));
        }

        public List<Face> Faces
        {
            get
            {
                return mFaces;
            }
        }

        public override unsafe void AddFacetPoints(Ar.Std.std.pm* surfPoints,
            Ar.Std.std.pn* surfCmds, Ar.Std.std.pm* curvePoints, Ar.Std.std.pn* curveCmds)
        {
            if (mFaces != null)
            {
                // Faces are emitted in document order, so facets appear in the buffers in the same
                // order as in the XML.
                foreach (var el in mFaces)
                {
                    el.AddFacetPoints(surfPoints, surfCmds, curvePoints, curveCmds);
                }
            }
        }

        public override Coordinate GetMinimalCoordinate()
        {
            Coordinate min = null;
            if (mFaces != null && mFaces.Count > 0)
            {
                // Uses the same scheme as Face: the first face's minimum wins ties, and a solid
                // without faces returns null.
                min = mFaces[0].GetMinimalCoordinate();
                foreach (var pos in mFaces)
                {
                    if (pos.GetMinimalCoordinate().Length < min.Length)
                    {
                        min = pos.GetMinimalCoordinate();
                    }
                }
            }
            return min;
        }

        List<Face> mFaces;
    }
}
