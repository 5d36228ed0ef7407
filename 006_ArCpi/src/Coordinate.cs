/*
 * Wraps one 3D point kept in unmanaged memory as a GeRpt3, whose coordinates are stored in
 * nanometres. XML x, y and z attributes are parsed and scaled to nanometres through ConvertToNM,
 * using a unit that ConvertStringToUnit picks from a string. GetCoordinates hands out the raw
 * pointer to the native point, and Dispose frees that memory through gch_delete. The pointer must
 * already be valid when ParseValues runs and must not be used once Dispose has run.
 */
using System;

using System.Xml.Linq;
using System.Globalization;

using Ar;
using static NativeHeap;

namespace ArCpi
{
    partial class Coordinate : IDisposable
    {
        /// <summary>
        /// Native point owned by this object; it is released in DeletePoint, so any copy of this
        /// pointer handed out by GetCoordinates becomes invalid after Dispose.
        /// </summary>
        unsafe GeRpt3* mPt_;

        /// <summary>
        /// Writes straight into the native point, so mPt_ must already point to allocated memory;
        /// values use '.' as decimal separator, and a missing attribute or bad number is rethrown
        /// wrapped around the inner exception.
        /// </summary>
        private unsafe void ParseValues(XElement point, unit u)
        {
            try
            {
                NumberFormatInfo nfo = new NumberFormatInfo();
                nfo.NumberDecimalSeparator = ".";
                mPt_->x = ConvertToNM(u, Double.Parse(point.Attribute("x").Value, nfo));
                mPt_->y = ConvertToNM(u, Double.Parse(point.Attribute("y").Value, nfo));
                mPt_->z = ConvertToNM(u, Double.Parse(point.Attribute("z").Value, nfo));
            }
            catch (Exception e)
            {
                throw new Exception("Coordinate(): ", e);
            }
        }

        public enum unit { km, m, dm, cm, mm, µm, nm, inch, foot, yard, mile };

        /// <summary>
        /// Matches the string exactly against the enum member names, case-sensitively; for example
        /// "cm" gives unit.cm, while "CM" or "meter" falls through to the NotImplementedException.
        /// </summary>
        unsafe public static Coordinate.unit ConvertStringToUnit(string ustr)
        {
            if (ustr == unit.km.ToString())
            {
                return unit.km;
            }
            else if (ustr == unit.m.ToString())
            {
                return unit.m;
            }
            else if (ustr == unit.dm.ToString())
            {
                return unit.dm;
            }
            else if (ustr == unit.cm.ToString())
            {
                return unit.cm;
            }
            else if (ustr == unit.mm.ToString())
            {
                return unit.mm;
            }
            else if (ustr == unit.µm.ToString())
            {
                return unit.µm;
            }
            else if (ustr == unit.nm.ToString())
            {
                return unit.nm;
            }
            else if (ustr == unit.inch.ToString())
            {
                return unit.inch;
            }
            else if (ustr == unit.foot.ToString())
            {
                return unit.foot;
            }
            else if (ustr == unit.yard.ToString())
            {
                return unit.yard;
            }
            else if (ustr == unit.mile.ToString())
            {
                return unit.mile;
            }
            throw new NotImplementedException();
        }

        /// <summary>
        /// Scales a length to nanometres by a per-unit factor; for example 2.5 cm gives 2.5 × 10^7
        /// = 25,000,000 nm, and 1 inch gives 2.54 × 10^7 nm.
        /// </summary>
        private double ConvertToNM(unit u, double val)
        {
            double ten_p_12 = System.Math.Pow(10, 12);   //10^12
            double ten_p_9 = System.Math.Pow(10, 9);   //10^9
            double ten_p_8 = System.Math.Pow(10, 8);    //10^8
            double ten_p_7 = System.Math.Pow(10, 7);    //10^7
            double ten_p_6 = System.Math.Pow(10, 6);    //10^6
            double ten_p_3 = System.Math.Pow(10, 3);    //10^3

            //Distance
            double inch = ten_p_7 * 2.54;   //2.54 cm
            double foot = ten_p_8 * 3.048;  //30.48 cm
            double yard = ten_p_8 * 9.144;  //91.44 cm
            double mile = ten_p_12 * 1.609; //1.609 Km
            switch (u)
            {
                case unit.km:
                    return ten_p_12 * val;
                case unit.m:
                    return ten_p_9 * val;
                case unit.dm:
                    return ten_p_8 * val;
                case unit.cm:
                    return ten_p_7 * val;
                case unit.mm:
                    return ten_p_6 * val;
                case unit.µm:
                    return ten_p_3 * val;
                case unit.nm:
                    return val;
                case unit.inch:
                    return inch * val;
                case unit.foot:
                    return foot * val;
                case unit.yard:
                    return yard * val;
                case unit.mile:
                    return mile * val;
            }

            throw new NotImplementedException();
        }

        unsafe public GeRpt3* GetCoordinates()
        {
            return mPt_;
        }

        private unsafe void DeletePoint()
        {
            // Releases the native block, passing the byte size of one GeRpt3.
            gch_delete((void*)mPt_, (ulong)sizeof(GeRpt3));
        }

        unsafe public double Length { 
            get 
            { 
                return mPt_->GetLength();
            }
        }
        unsafe public double X 
        { 
            get
            {
                return mPt_->x;
            }
        }


        #region IDisposable Members

        protected virtual void Dispose(bool disposing)
        {
            // Only an explicit Dispose call frees the native point; with disposing false nothing
            // is released.
            if (disposing)
            {
                DeletePoint();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
