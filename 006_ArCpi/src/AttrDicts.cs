/*
 * Indexes a parsed document once so objects can look up their data by integer id: properties and
 * unique ids per object, materials, raw data3D geometry elements and height relations. The
 * constructor runs the four parsers over every matching descendant of the root. After that the
 * getters only read the maps and return null for an unknown id. Malformed property, ID, material
 * or data3D elements are logged as warnings and skipped, so one bad element does not stop the
 * import.
 */
using CutilDotNet.Util;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace ArCpi
{
    class AttrDicts
    {
        /// <summary>
        /// Keyed by the refID of the owning object; one object can collect many properties,
        /// including its Unique_id entries.
        /// </summary>
        readonly Dictionary<Int32, List<ObjectProperty>> mObjProperies;
        /// <summary>
        /// Keyed by the material's own ID attribute, not by an object id.
        /// </summary>
        readonly Dictionary<Int32, Material> mObjMaterials;
        /// <summary>
        /// Holds the data3D elements themselves, unparsed; Cpi3dObject reads them later through
        /// GetObjData3D to build its geometry.
        /// </summary>
        readonly Dictionary<Int32, XElement> mObjData3D;
        readonly Dictionary<Int32, HeightRelation> mObjHeightrelation;

        public AttrDicts(XElement docroot)
        {
            // With a null root the maps stay null, and the null checks in every getter then make
            // all lookups return null instead of throwing.
            if (docroot != null)
            {
                mObjProperies = new Dictionary<int, List<ObjectProperty>>();
                mObjMaterials = new Dictionary<int, Material>();
                mObjData3D = new Dictionary<int, XElement>();
                mObjHeightrelation = new Dictionary<int, HeightRelation>();
                ParseProperties(docroot);
                ParseMaterials(docroot);
                ParseData3D(docroot);
                ParseHeightRelation(docroot);
            }
        }
        /// <summary>
        /// Returns the stored list itself, so callers that add to it change what later lookups see.
        /// </summary>
        public List<ObjectProperty> GetObjProperties(int objid)
        {
            if (mObjProperies != null && mObjProperies.ContainsKey(objid))
            {
                return mObjProperies[objid];
            }
            return null;
        }
        public Material GetObjMaterial(int matid)
        {
            if (mObjMaterials != null && mObjMaterials.ContainsKey(matid))
            {
                return mObjMaterials[matid];
            }
            return null;
        }
        public XElement GetObjData3D(int objid)
        {
            if (mObjData3D != null && mObjData3D.ContainsKey(objid))
            {
                return mObjData3D[objid];
            }
            return null;
        }
        public HeightRelation GetObjHeigthRelation(int objid)
        {
            if (mObjHeightrelation != null && mObjHeightrelation.ContainsKey(objid))
            {
                return mObjHeightrelation[objid];
            }
            return null;
        }
        void ParseProperties(XElement docroot)
        {
            foreach (XElement item in docroot.Descendants("property"))
            {
                try
                {
                    // A missing refID attribute or a non-integer value throws here and lands in
                    // the catch below, which skips only this element.
                    int refid = int.Parse(item.Attribute("refID").Value);
                    // Repeated refIDs append, so an object keeps every property in document order.
                    if (mObjProperies.ContainsKey(refid))
                        mObjProperies[refid].Add(new ObjectProperty(item));
                    else
                    {
                        List<ObjectProperty> vs = new List<ObjectProperty>();
                        vs.Add(new ObjectProperty(item));
                        mObjProperies.Add(refid, vs);
                    }
                }
                catch (Exception e)
                {
                    AppLogging.LogWarning(e.Message);
                }
            }
            // ID elements add a Unique_id property with empty units to the same per-object lists;
            // because this loop runs after the property loop, that entry comes after the object's
            // other properties.
            foreach (var item in docroot.Descendants("ID"))
            {
                try
                {
                    int refid = int.Parse(item.Attribute("k").Value);
                    string value = item.Attribute("v").Value;
                    if (mObjProperies.ContainsKey(refid))
                    {
                        string unit = "";
                        mObjProperies[refid].Add(new ObjectProperty("Unique_id", unit, value, unit));
                    }
                    else
                    {
                        List<ObjectProperty> vs = new List<ObjectProperty>();
                        string unit = "";
                        vs.Add(new ObjectProperty("Unique_id", unit, value, unit));
                        mObjProperies.Add(refid, vs);
                    }
                }
                catch (Exception e)
                {
                    AppLogging.LogWarning(e.Message);
                }
            }
        }
        void ParseMaterials(XElement docroot)
        {
            foreach (XElement item in docroot.Descendants("material"))
            {
                try
                {
                    int refid = int.Parse(item.Attribute("ID").Value);
                    // For a duplicate ID the first material wins and later ones are ignored
                    // without a warning.
                    if (!mObjMaterials.ContainsKey(refid))
                        mObjMaterials.Add(refid, new Material(item));
                }
                catch (Exception e)
                {
                    AppLogging.LogWarning(e.Message);
                }
            }
        }
        void ParseData3D(XElement docroot)
        {
            foreach (XElement item in docroot.Descendants("data3D"))
            {
                try
                {
                    int refid = int.Parse(item.Attribute("refID").Value);
                    // Likewise only the first data3D element for an object is kept.
                    if (!mObjData3D.ContainsKey(refid))
                        mObjData3D.Add(refid, item);
                }
                catch (Exception e)
                {
                    AppLogging.LogWarning(e.Message);
                }
            }
        }
        void ParseHeightRelation(XElement docroot)
        {
            // hRef heights by ID, gathered in document order across all hRefs groups and handed to
            // each HeightRelation built afterwards.
            Dictionary<Int32, Double> hrefs = new Dictionary<int, double>();
            // Fixes the decimal separator to '.', so a height such as 12.5 parses the same
            // whatever the machine's culture.
            System.Globalization.NumberFormatInfo numInfo = new System.Globalization.NumberFormatInfo();
            numInfo.NumberDecimalSeparator = ".";
            // This parser has no catch: a missing unit, ID or z attribute, a bad number or a
            // duplicate hRef ID throws out of the AttrDicts constructor.
            foreach (XElement hrefitems in docroot.Descendants("hRefs"))
            {
                string unit = hrefitems.Attribute("unit").Value;
                foreach (XElement href in hrefitems.Elements())
                {
                    string hrefname = "hRef";
                    if (href.Name == hrefname)
                    {
                        int mhrefid = Int32.Parse(href.Attribute("ID").Value);
                        Double z = Double.Parse(href.Attribute("z").Value, numInfo);
                        hrefs.Add(mhrefid, z);
                    }
                    else
                    {
                        string hrefrelname = "hRefRel";
                        if (href.Name == hrefrelname)
                        {
                            int refid = Int32.Parse(href.Attribute("refID").Value);
                            // The first hRefRel per object wins; child elements with other names
                            // are ignored.
                            if (!mObjHeightrelation.ContainsKey(refid))
                                mObjHeightrelation.Add(refid, new HeightRelation(unit, hrefs, href));
                        }
                    }
                }
            }
        }
    }
}
