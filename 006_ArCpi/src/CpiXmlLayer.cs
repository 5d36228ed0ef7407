/*
 * Makes unique layer group names by appending a per-name counter, kept in a static map shared by
 * all callers in the process.
 */
using System;
using System.Collections.Generic;

namespace ArCpi
{
    class CpiXmlLayer
    {
        const string cCpiXmlLayerMarker = "_container";
        static Dictionary<string, int> mGroups = new Dictionary<string, int>();

        public static string GetGroupName(string group)
        {
            // Locked because containers are built on parallel threads.
            lock (mGroups)
            {
                // Quotes are stripped before counting, so Wall and "Wall" share one counter: the
                // first call returns Wall_container0 and the next returns Wall_container1.
                group = group.Replace("\"", "");
                string uniq;
                if (mGroups.ContainsKey(group))
                    uniq = group + cCpiXmlLayerMarker + mGroups[group];
                else
                {
                    mGroups.Add(group, 0);
                    uniq = group + cCpiXmlLayerMarker + "0";
                }
                int val = mGroups[group];
                mGroups[group] = ++val;
                return uniq;
            }
        }
        static void Insert(string key, int value)
        {
            if (mGroups != null)
            {
                if (mGroups.ContainsKey(key) == true)
                {
                    if (value > mGroups[key])
                        mGroups[key] = value;
                }
                else
                    mGroups.Add(key, value);
            }
        }
    }
}
