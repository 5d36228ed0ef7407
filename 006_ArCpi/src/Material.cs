/*
 * Describes a material, read from XML or given directly: a name, diffuse, specular and ambient
 * colours, a transparency and a texture file name. ElitePen turns the diffuse colour into a pen
 * number from the print parameters and caches it in a dictionary shared by every Material.
 * EliteTransparency scales the transparency to an integer.
 */
using System;
using System.Collections.Generic;

using System.Xml.Linq;
using System.Globalization;

using Ar.Std;

namespace ArCpi
{
    class Material
    {
        public Material(XElement material)
        {
            try
            {
                mName = material.Attribute("name").Value;
                // Children other than diff, spec, amb and trans are skipped; a colour that is not
                // present stays null, and a missing trans leaves the transparency at 0.
                foreach (XElement el in material.Elements())
                {
                    if (el.Name == "diff")
                    {
                        mDiff = new Color(el);
                    }
                    else if (el.Name == "spec")
                    {
                        mSpec = new Color(el);
                    }
                    else if (el.Name == "amb")
                    {
                        mAmb = new Color(el);
                    }
                    else if (el.Name == "trans")
                    {
                        NumberFormatInfo nfo = new NumberFormatInfo();
                        nfo.NumberDecimalSeparator = ".";
                        mTransparency = Double.Parse(el.Attribute("v").Value, nfo);
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("Material(): ",e);
            }
        }

        public Material(String name, Color diff, Color amb, Color spec, double transparency, String texturefile)
        {
            mName = name;
            mDiff = diff;
            mAmb = amb;
            mSpec = spec;
            mTransparency = transparency;
            mTextureFilename = texturefile;
        }

        public int ElitePen()
        {
            if (mPens == null)
            {
                mPens = new Dictionary<uint, int>();
            }

            uint key;
            uint pen;
            // Packs the diffuse colour as R | G << 8 | B << 16; for R 255, G 128, B 0 the key is
            // 0x0080FF, which is 33023.
            int g = mDiff.G << 8;
            uint b = ((uint)mDiff.B << 16) | (uint)g;
            key = (uint)mDiff.R | b;

            // The cache is static, so materials with the same diffuse colour share one lookup, and
            // a key already cached is never looked up again.
            if (mPens.ContainsKey(key))
            {
                return mPens[key];
            }
            else
            {
                IntPtr ptr = Elite.Api.Gef.Ge_PrintPar.CcGetPrintPar();

                unsafe
                {
                    // The returned handle points to a pointer to the print parameters, so it is
                    // dereferenced once before the pen search.
                    Elite.Api.Gef.Ge_PrintPar* printPar = *(Elite.Api.Gef.Ge_PrintPar**)ptr.ToPointer();
                    pen = (uint)printPar->FindPenByRgbColour(0, key);
                }

                // A lookup result of 0 is replaced by the fixed pen 853, and that replacement is
                // cached too.
                if (pen == 0)
                    pen = 853;

                mPens.Add(key, (int)pen);
                return (int)pen;
            }
        }

        public ushort EliteTransparency()
        {
            // Scales 0..1 to 0..255 with truncation, then keeps the low 16 bits; 0.5 gives 127.5,
            // which becomes 127.
            return (ushort)((uint)(mTransparency * 255) & 0xFFFF);
        }

        public string Name
        {
            get 
            {
                return mName;
            }
            set 
            { 
                mName = value;
            }
        }

        public Color Diff
        {
            get
            {
                return mDiff;
            }
            set
            {
                mDiff = value;
            }
        }

        public Color Amb
        {
            get 
            { 
                return mAmb;
            }
            set 
            { 
                mAmb = value;
            }
        }

        public Color Spec
        {
            get 
            { 
                return mSpec;
            }
            set 
            { 
                mSpec = value;
            }
        }

        public double Transparency 
        { 
            get 
            { 
                return mTransparency;
            }
            set 
            {
                mTransparency = value;
            }
        }


        string mName;

        Color mDiff;
        Color mAmb;
        Color mSpec;

        double mTransparency;

        string mTextureFilename;

        static Dictionary<uint, int> mPens = null;

    }
}
