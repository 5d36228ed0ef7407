/*
 * Holds an RGB colour with an alpha value, read either from an XML element's r, g and b attributes
 * plus an optional a attribute, or given directly; the channels and alpha are plain mutable fields
 * behind the R, G, B and A properties.
 */
using System;

using System.Xml.Linq;
using System.Globalization;

namespace ArCpi
{
    class Color
    {
        public Color(XElement color)
        {
            try
            {
                // Each channel must be an integer from 0 to 255; a missing attribute or an
                // out-of-range or non-numeric value throws and is wrapped below.
                mR = Byte.Parse(color.Attribute("r").Value);
                mG = Byte.Parse(color.Attribute("g").Value);
                mB = Byte.Parse(color.Attribute("b").Value);
                XAttribute a;
                // Alpha is parsed with '.' as the decimal separator whatever the current culture,
                // so "0.5" reads as one half; an absent a attribute means fully opaque 1.0.
                NumberFormatInfo nfo = new NumberFormatInfo();
                nfo.NumberDecimalSeparator = ".";
                a = color.Attribute("a");
                if (a != null)
                {
                    mA = Double.Parse(a.Value, nfo);
                }
                else
                {
                    mA = 1.0;
                }
            }
            catch(Exception e)
            {
                throw new Exception("Color(): ",e);
            }
        }

        public Color(byte r, byte g, byte b, double a)
        {
            mR = r;
            mG = g;
            mB = b;
            mA = a;
        }

        public byte R { 
            get 
            {
                return mR;
            } 
            set 
            { 
                mR = value;
            } 
        }

        public byte G 
        { 
            get 
            {
                return mG;
            } 
            set 
            { 
                mG = value;
            } 
        }

        public byte B 
        { 
            get 
            {
                return mB;
            } 
            set 
            { 
                mB = value;
            } 
        }

        public double A 
        { 
            get 
            { 
                return mA;
            }
            set 
            { 
                mA = value;
            }
        }

        byte mR;
        byte mG;
        byte mB;

        double mA;


    }
}
