/*
 * Holds one group, key and value string triple, which the three-argument and copy constructors and
 * Set assign together and each property reads or writes on its own; Key and Value start as empty
 * strings while Group starts as null.
 */
using System;

namespace CALROREX.Database.MySQL
{
    /// <summary>
    /// A simple container for group/key/value triples.
    /// </summary>
    public class CGroupListItem
    {
        private String m_sGroup;
        protected String m_sKey = "";
        protected String m_sValue = "";

        public CGroupListItem()
        {
            ;
        }

        public CGroupListItem(String group, String key, String value)
        {
            Set(group,key,value);
        }
        /// <summary>
        /// Copies the three strings of another item, so passing a null item throws
        /// NullReferenceException when its Group is read.
        /// </summary>
        public CGroupListItem(CGroupListItem item)
        {
            Set(item.Group, item.m_sKey, item.m_sValue);
        }

        public void Set(String group, String key, String value)
        {
            Group = group;
            m_sKey = key;
            m_sValue = value;
        }

        public String Group
        {
            get
            {
                return m_sGroup;
            }
            set
            {
                m_sGroup = value;
            }
        }

        public String Key
        {
            get
            {
                return m_sKey;
            }
            set
            {
                m_sKey = value;
            }
        }

        public String Value
        {
            get
            {
                return m_sValue;
            }
            set
            {
                m_sValue = value;
            }
        }
    }
}
