/*
 * Represents one 3D object of the document as a node in a tree that carries its children,
 * properties, material, height relation and the geometry objects built from its data3D element,
 * which is looked up by Id. AddFacetPoints walks the tree depth first and lets each geometry
 * object append points and commands to the four native buffers it is given. It leaves out space
 * objects unless hollows may be filled, and it prunes negative children. SetMinimalPoint folds
 * geometry and children into one minimal coordinate, and explicit disposal frees the native
 * buffers this object holds.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using static NativeHeap;

namespace ArCpi
{
    partial class Cpi3dObject : Cpi3dObjbase
    {
        protected double cDistRes = 1.0;            // Aufloesungsgrenze in Meter
        protected double cTrigEps = 1e-3;            // Toleranz für die Trigonometrischen Funktionen

        /// <summary>
        /// Negative bodies and all their descendants are skipped when facets are collected.
        /// </summary>
        bool mNegative = false;
        /// <summary>
        /// Read by AddFacetPoints to decide whether this object and its subtree are left out.
        /// </summary>
        bool mIsSpace = false;

        List<Cpi3dObject> mChildren;
        List<ObjectProperty> mProperties;
        Material mMaterial;

        // Open Geometrien
        List<GeoObj> mGeoObjects;

        int cInitId = 999999999;

        HeightRelation mHightRelation;

        // ACAD-Fassadenpunkte
        unsafe std.pm* mSurfPoints;
        // ACAD-Flächenssortierung
        unsafe std.pn* mSurfCmds;
        // ACAD-Fassadenpunkte
        unsafe std.pm* mCurvePoints;
        // ACAD-Flächenssortierung
        unsafe std.pn* mCurveCmds;

        readonly string cContainerPropertyDelimiter = "$";
        readonly string cPropertyRootName = "object";

        public bool IsNegative { get => mNegative; private set => mNegative = value; }

        //Fügt einen Kindknoten hinzu
        public void AddChild(Cpi3dObject child)
        {
            // Locking the list itself serialises children added from the parallel container loops.
            lock (mChildren)
            {
                if (mChildren == null)
                    mChildren = new List<Cpi3dObject>();
                mChildren.Add(child);
            }
        }
        //Holt den kleinsten Punkt (x=y=z) im 3D-Objekte
        public override Coordinate GetMinimalPoint()
        {
            // Returns the value stored by SetMinimalPoint rather than recomputing it.
            return MinimalPoint;
        }
        /// <summary>
        /// For each buffer that is set, calls its native release routine and then frees the
        /// struct's memory, sized with Marshal.SizeOf.
        /// </summary>
        unsafe void DestroyNativeSurfPointCommands()
        {
            if (mSurfPoints != null)
            {
                std.pm.due(mSurfPoints);
                Delete(mSurfPoints, Marshal.SizeOf(typeof(std.pm)));
            }
            if (mSurfCmds != null)
            {
                std.pn.duc(mSurfCmds);
                Delete(mSurfCmds, Marshal.SizeOf(typeof(std.pn)));
            }
            if (mCurvePoints != null)
            {
                std.pm.due(mCurvePoints);
                Delete(mCurvePoints, Marshal.SizeOf(typeof(std.pm)));
            }
            if (mCurveCmds != null)
            {
                std.pn.duc(mCurveCmds);
                Delete(mCurveCmds, Marshal.SizeOf(typeof(std.pn)));
            }
        }
        unsafe void AddFacetPoints(std.pm* surfPoints, std.pn* surfCmds, std.pm* curvePoints, std.pn* curveCmds)
        {
            // wenn kein Objektattribute oder hohl (Leerraum) oder ausfüllen von Leerräumen erlsubt ist
            if (ImportSettings.FillHollows == true || !mIsSpace || mProperties == null)
            {
                if (mGeoObjects != null)
                {
                    // This node's geometry goes into the buffers before that of its children, so
                    // the output order follows a depth-first walk.
                    foreach (GeoObj item in mGeoObjects)
                        item.AddFacetPoints(surfPoints, surfCmds, curvePoints, curveCmds);
                }

                if (mChildren != null)
                {
                    foreach (var obj in mChildren)
                    {
                        // wenn der Körper negativ ist, dann suche nicht in dessen Kindknoten, da
                        // alle Kindknoten eines negativen Körpers negativ sind
                        if (obj.mNegative == false)
                            obj.AddFacetPoints(surfPoints, surfCmds, curvePoints, curveCmds);
                    }
                }
            }
        }
        void ParseGeometrics()
        {
            try
            {
                // Geometry comes from the data3D element that AttrDicts stored under this object's
                // Id; without one, the object gets no geometry list.
                var data = Attrdict.GetObjData3D(Id);
                if (data != null)
                {
                    mGeoObjects = new List<GeoObj>();
                    // Points accumulate in document order in one list, and every geometry element
                    // of this object receives that list.
                    List<Coordinate> points = new List<Coordinate>();
                    foreach (var item in data.Elements())
                    {
                        string pointelem = "p";
                        if (item.Name == pointelem)
                            points.Add(new Coordinate(item)); // Koordinate der 3D-Objektpunkte
                        else
                        {
                            string tesselement = "t";
                            if (item.Name == tesselement) // Tesselation (Zusammenhängende Polygone)
                                mGeoObjects.Add(new Tessellation(points, item));
                            else
                            {
                                string polygonelement = "pl";
                                if (item.Name == polygonelement) // Linienzug aus Koordinaten
                                    mGeoObjects.Add(new Polygon(points, item));
                                else
                                {
                                    string solidelement = "solid"; // Körper / Box
                                    if (item.Name == solidelement)
                                        mGeoObjects.Add(new Solid(points, item));
                                    else
                                    {
                                        string faceelement = "face";
                                        if (item.Name == faceelement) // Face / Polygon
                                            mGeoObjects.Add(new Face(points, item));
                                        else
                                        {
                                            // surrounding polygon
                                            string optobbxyelem = "optOBBxy"; // surrounding polygon
                                            // optOBBxy and optOBB are skipped explicitly; any
                                            // other unknown element name is ignored in the same
                                            // way.
                                            if (item.Name == optobbxyelem)
                                                continue;
                                            else
                                            {
                                                string optobbelement = "optOBB"; // surrounding polygon
                                                if (item.Name == optobbelement)
                                                    continue;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one from a geometry constructor, is rethrown with the
                // original as the inner exception.
                throw new Exception($"ParseGeometrics(): ", ex);
            }
        }
        /// <summary>
        /// Marshals the bool result as a single byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsObjectSpace(ObjectProperty prop)
        {
            bool ret = false;
            string propertyname = "cpiComponentType";
            if (prop.Name == propertyname)
            {
                string propvalue = "Space";
                if (prop.Value == propvalue)
                    ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Minimalen Punkt im 3D-Objekte bestimmen
        /// </summary>
        void SetMinimalPoint()
        {
            // Candidates are compared by Length; for equal lengths the earlier one is kept.
            if (mGeoObjects != null && mGeoObjects.Count > 0)
            {
                MinimalPoint = mGeoObjects[0].GetMinimalCoordinate();
                foreach (var item in mGeoObjects)
                {
                    if (item.GetMinimalCoordinate().Length < MinimalPoint.Length)
                        MinimalPoint = item.GetMinimalCoordinate();
                }
            }
            // Children contribute their stored MinimalPoint, so a child's value must already be
            // set to count here; children returning null are skipped.
            if (mChildren != null && mChildren.Count > 0)
            {
                if (MinimalPoint == null)
                    MinimalPoint = mChildren[0].GetMinimalPoint();
                foreach (var item in mChildren)
                {
                    if (item.GetMinimalPoint() != null && (MinimalPoint == null || item.GetMinimalPoint().Length < MinimalPoint.Length))
                        MinimalPoint = item.GetMinimalPoint();
                }
            }
        }

        /// <summary>
        /// Marks the method for corrupted-state exception handling around the native release calls.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            bool isDisposing = disposing;
            // Native buffers are freed only on explicit disposal; the finally makes sure the base
            // class is disposed even if freeing throws.
            if (isDisposing == true)
            {
                try
                {
                    DestroyNativeSurfPointCommands();
                }
                finally
                {
                    // Call base class implementation.
                    base.Dispose(isDisposing);
                }
            } // if (isDisposing == true)
            else
            {
                // Call base class implementation.
                base.Dispose(isDisposing);
            }
        }
    }
}
