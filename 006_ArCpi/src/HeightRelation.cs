/*
 * Resolves a height relation from an XML element whose optional hRefL and hRefU attributes are
 * integer keys into a table of reference heights, keeping the looked-up lower and upper values
 * with a unit string; an absent attribute leaves that value at 0.
 */
using System;
using System.Collections.Generic;

using System.Xml.Linq;

namespace ArCpi
{
    class HeightRelation
    {
        public HeightRelation(String unit,Dictionary<int, double> href, XElement hrefel)
        {
            mUnit = unit;
            try
            {
                if (hrefel.Attribute("hRefL") != null)
                {
                    int hl = Int32.Parse(hrefel.Attribute("hRefL").Value);
                    mLower = href[hl];
                }
                if (hrefel.Attribute("hRefU") != null)
                {
                    int hu = Int32.Parse(hrefel.Attribute("hRefU").Value);
                    mUpper = href[hu];
                }
            }
            catch (Exception e)
            {
                throw new Exception("HeightRelation(): ",e);
            }
        }

        String mUnit;
        double mLower;
        double mUpper;
    }
}
