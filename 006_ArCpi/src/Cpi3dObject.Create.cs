/*
 * Turns one object element of a CPIXML document into an object that can hand its facets to the
 * drawing. The constructor reads the element's own attributes and looks up the rest in the shared
 * attribute dictionaries by the object's ID, then parses the geometry. CreateFacets fills fresh
 * native buffers, transforms their points and appends points, commands, pens and transparencies to
 * the caller's facet buffers.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using arDotNet.Cpixml.Import;
using CutilDotNet.Types;
using static NativeHeap;

namespace ArCpi
{
    partial class Cpi3dObject
    {
        /// <summary>
        /// Reads ID and name of the object and looks up its properties, material, height relation
        /// and geometry in the attribute dictionaries.
        /// </summary>
        public Cpi3dObject(XElement obj, List<Layer> layers, CpiXmlImportSettings settings, AttrDicts attrdict) :
            base(settings, obj.Document?.Root, attrdict)
        {
            LayerHierarchy = layers;
            mChildren = new List<Cpi3dObject>();
            // Without an ID attribute the object keeps cInitId, and the dictionary lookups below
            // use that value; an ID that is present but not a number makes int.Parse throw.
            Id = cInitId;
            if (obj.Attribute("ID") != null)
                Id = int.Parse(obj.Attribute("ID").Value);
            if (obj.Attribute("name") != null)
                Name = obj.Attribute("name").Value;
            mProperties = Attrdict.GetObjProperties(Id);
            // mIsSpace keeps its default when the dictionary has no properties for this ID.
            if (mProperties != null)
                mIsSpace = mProperties.Exists(IsObjectSpace);
            if (obj.Attribute("matID") != null)
                mMaterial = Attrdict.GetObjMaterial(int.Parse(obj.Attribute("matID").Value));
            mHightRelation = Attrdict.GetObjHeigthRelation(Id);
            ParseGeometrics();
            SetMinimalPoint();
        }

        /// <summary>
        /// Collects the facets of this object and its descendants and moves them by rottrans into
        /// the drawing's buffers, each surface facet with the pen and transparency of the material.
        /// </summary>
        public override unsafe void CreateFacets(std.fk* pats, Mat44 rottrans)
        {
            DestroyNativeSurfPointCommands();
            // Each call allocates four new buffers on the native heap for AddFacetPoints to fill.
            mSurfPoints = (std.pm*)gch_new((ulong)sizeof(std.pm));
            mSurfCmds = (std.pn*)gch_new((ulong)sizeof(std.pn));
            mCurvePoints = (std.pm*)gch_new((ulong)sizeof(std.pm));
            mCurveCmds = (std.pn*)gch_new((ulong)sizeof(std.pn));
            AddFacetPoints(mSurfPoints, mSurfCmds, mCurvePoints, mCurveCmds);

            // An object without a material uses pen 0 and transparency 0.
            int pen = mMaterial != null ? mMaterial.ElitePen() : 0;
            int transparency = mMaterial != null ? mMaterial.EliteTransparency() : 0;
            AddPoints(mSurfPoints, &pats->surfPoints, rottrans);
            AddPoints(mCurvePoints, &pats->curvePoints, rottrans);
            // One pen and one transparency are pushed for each surface command, so pens and
            // transparencies stay aligned by index with surfCmds; curve commands get neither.
            for (int i = 0; i < mSurfCmds->size(); i++)
            {
                pats->surfCmds.push_back(mSurfCmds->at(i));
                pats->pens.push_back(pen);
                pats->transparencies.push_back(transparency);
            }
            for (int i = 0; i < mCurveCmds->size(); i++)
                pats->curveCmds.push_back(mCurveCmds->at(i));
        }

        /// <summary>
        /// Appends each point of from, transformed by rottrans, to the end of to; from itself is
        /// left unchanged.
        /// </summary>
        static unsafe void AddPoints(std.pm* from, std.pm* to, Mat44 rottrans)
        {
            for (int i = 0; i < from->size(); i++)
            {
                GeRpt3* p = from->at(i);
                Point3DF q = rottrans.Transform(p->x, p->y, p->z);
                to->push_back(new GeRpt3(q.X, q.Y, q.Z));
            }
        }
    }
}
