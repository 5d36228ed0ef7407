using System;
using System.Collections.Generic;
using System.Text;

namespace ExcelDotNet
{
    /// <summary>
    /// Set of page-break rules attached to one row or group. Each value appears at most once, and
    /// Allow/Forbid and Force/ForbidBefore never coexist.
    /// </summary>
    public class PageBreakInfo
    {
        protected List<ePageBreakInfo> ValueList { get; } = new List<ePageBreakInfo>();

        public enum ePageBreakInfo
        {
            Allow,       /*  It is allowed to break a page after this row.   */
            Forbid,      /*  It is forbidden to break a page after this row. */
            Force,       /*  Force a page break after this row.              */
            AllowEmpty,  /*  A page break is allowed before this row if the previous row is empty. */
            ForbidAfter, /*  It is forbidden to break a page after this row if the next row is exported. */
            ForbidBefore /*  It is forbidden to break a page before   this row if the next row is exported. */
        }

        public bool Has(ePageBreakInfo value)
        {
            return ValueList.Contains(value);
        }

        /// <summary>
        /// Adds the value once, then drops its opposite so the newest setting wins: setting Forbid
        /// after Allow leaves only Forbid.
        /// </summary>
        public void Set(ePageBreakInfo value)
        {
            if (!ValueList.Contains(value))
            {
                ValueList.Add(value);
            }

            if (value == ePageBreakInfo.Allow)
            {
                ValueList.Remove(ePageBreakInfo.Forbid);
            }
            else if (value == ePageBreakInfo.Forbid)
            {
                ValueList.Remove(ePageBreakInfo.Allow);
            }
            else if (value == ePageBreakInfo.Force)
            {
                ValueList.Remove(ePageBreakInfo.ForbidBefore);
            }
            else if (value == ePageBreakInfo.ForbidBefore)
            {
                ValueList.Remove(ePageBreakInfo.Force);
            }
        }

        /// <summary>
        /// Applies each value in list order, so a later value overrides an earlier opposite one. A
        /// null list is ignored.
        /// </summary>
        public void Set(List<ePageBreakInfo> pageBreakInfoList)
        {
            if (pageBreakInfoList != null)
            {
                foreach (var value in pageBreakInfoList)
                {
                    Set(value);
                }
            }
        }

        /// <summary>
        /// Merges another instance's rules into this one with the same override rules. Null is
        /// ignored.
        /// </summary>
        public void Set(PageBreakInfo info)
        {
            if (info != null)
            {
                Set(info.ValueList);
            }
        }

        public void Remove(ePageBreakInfo value)
        {
            ValueList.Remove(value);
        }

        /// <summary>
        /// Lower-case name used by ToString. Returns null for a value outside the enum.
        /// </summary>
        public static string GetName(ePageBreakInfo value)
        {
            string name = null;

            switch (value)
            {
                case ePageBreakInfo.Allow:
                    name = "allow";
                    break;
                case ePageBreakInfo.Forbid:
                    name = "forbid";
                    break;
                case ePageBreakInfo.Force:
                    name = "force";
                    break;
                case ePageBreakInfo.AllowEmpty:
                    name = "allowempty";
                    break;
                case ePageBreakInfo.ForbidAfter:
                    name = "forbidafter";
                    break;
                case ePageBreakInfo.ForbidBefore:
                    name = "forbidbefore";
                    break;
            }

            return name;
        }

        /// <summary>
        /// Comma-separated names in insertion order, for example "allow, force". Empty when no rule
        /// is set.
        /// </summary>
        public override string ToString()
        {
            StringBuilder names = null;

            foreach (var value in ValueList)
            {
                if (names == null)
                {
                    names = new StringBuilder(GetName(value));
                }
                else
                {
                    names.AppendFormat(", {0}", GetName(value));
                }
            }

            return names == null ? string.Empty : names.ToString();
        }
    }
}
