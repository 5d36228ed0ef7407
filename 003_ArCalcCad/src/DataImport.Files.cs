/*
 * Two importers apply semicolon-separated lines to stored CAD master data, each by overriding
 * ReadLine from DataImportBase for one line. DataImportText renames existing attributes, attribute
 * values, object kinds, value kinds and crafts by id. DataImportINI overwrites the values of
 * existing INI entries matched by section and name. Neither adds records, so a line naming no
 * existing record changes nothing and is not counted. A matching line raises CountChg when a field
 * differed and was written back, or CountKeep when everything already agreed.
 */
using System;

using CutilDotNet.Translation;

namespace ArCalcCad
{
    /// <summary>
    /// Expected line layout is table type; id; name; description, where the table type picks one of
    /// five record kinds.
    /// </summary>
    public class DataImportText : DataImportBase
    {
        /// <summary>
        /// The rule importers pass their deleteExisting flag in this same constructor slot; this
        /// ReadLine deletes nothing either way.
        /// </summary>
        public DataImportText() : base(TrtMsg.Get(TrtMsg.Group.Head, 122, "Texte"), "TEXT", false) { }

        protected override void ReadLine(DataImport.Line line)
        {
            string tableType = line.ReadString();
            int id = line.ReadInt();
            string name = line.ReadString();
            string description = line.ReadString();
            // All four fields are read before this check, so a short or malformed line (missing
            // field, non-numeric id) is skipped whole.
            if (!line.HasError)
            {
                // A blank or whitespace-only description falls back to the name, e.g.
                // "attribute;12;Width;  " stores Description "Width". Comparing against this
                // substituted value lets such lines count as kept when nothing changed.
                if (description.Trim() == "")
                {
                    description = name;
                }

                // Table type matching is exact and case-sensitive. An unknown type such as
                // "Attribute" falls through every branch and is neither written nor counted.
                if (tableType == "attribute")
                {
                    CadAttributeIdMod cadAttributeIdMod = CadAttributeIdBroker.GetAttributeIdById(id);
                    // An id the broker lookup does not find is ignored silently, with no counter
                    // raised.
                    if (cadAttributeIdMod != null)
                    {
                        // Writes only when name or description differs, so importing the same file
                        // again ends with every matching line in CountKeep.
                        if (cadAttributeIdMod.Name != name || cadAttributeIdMod.Description != description)
                        {
                            cadAttributeIdMod.Name = name;
                            cadAttributeIdMod.Description = description;
                            // Attributes and value kinds use WriteToDB(false, out _) and discard
                            // its out value; the other three kinds call the parameterless
                            // overload.
                            cadAttributeIdMod.WriteToDB(false, out _);
                            ++CountChg;
                        }
                        else
                        {
                            ++CountKeep;
                        }
                    }
                }
                else if (tableType == "attributeval")
                {
                    CadAttributeValMod cadAttributeValMod = CadAttributeValBroker.GetAttributeValById(id);
                    if (cadAttributeValMod != null)
                    {
                        if (cadAttributeValMod.Name != name || cadAttributeValMod.Description != description)
                        {
                            cadAttributeValMod.Name = name;
                            cadAttributeValMod.Description = description;
                            cadAttributeValMod.WriteToDB();
                            ++CountChg;
                        }
                        else
                        {
                            ++CountKeep;
                        }
                    }
                }
                else if (tableType == "objectkind")
                {
                    CadObjectKindMod cadObjectKindMod = CadObjectKindBroker.GetObjectKindById(id);
                    if (cadObjectKindMod != null)
                    {
                        if (cadObjectKindMod.Name != name || cadObjectKindMod.Description != description)
                        {
                            cadObjectKindMod.Name = name;
                            cadObjectKindMod.Description = description;
                            cadObjectKindMod.WriteToDB();
                            ++CountChg;
                        }
                        else
                        {
                            ++CountKeep;
                        }
                    }
                }
                else if (tableType == "valuekind")
                {
                    CadValueKindMod cadValueKindMod = CadValueKindBroker.GetValueKindById(id);
                    if (cadValueKindMod != null)
                    {
                        if (cadValueKindMod.Name != name || cadValueKindMod.Description != description)
                        {
                            cadValueKindMod.Name = name;
                            cadValueKindMod.Description = description;
                            cadValueKindMod.WriteToDB(false, out _);
                            ++CountChg;
                        }
                        else
                        {
                            ++CountKeep;
                        }
                    }
                }
                else if (tableType == "craft")
                {
                    CadCraftMod cadCraftMod = CadCraftBroker.GetCraftById(id);
                    if (cadCraftMod != null)
                    {
                        if (cadCraftMod.Name != name || cadCraftMod.Description != description)
                        {
                            cadCraftMod.Name = name;
                            cadCraftMod.Description = description;
                            cadCraftMod.WriteToDB();
                            ++CountChg;
                        }
                        else
                        {
                            ++CountKeep;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Expected line layout is section; name; two further fields; value.
    /// </summary>
    public class DataImportINI : DataImportBase
    {
        public DataImportINI() : base(TrtMsg.Get(TrtMsg.Group.Head, 119, "INI-Tabelle"), "INI", false) { }

        protected override void ReadLine(DataImport.Line line)
        {
            string section = line.ReadString();
            string name = line.ReadString();
            // The third and fourth fields are read only to reach the value and their content is
            // unused. If they are missing, the line is still flagged and skipped.
            line.ReadString();
            line.ReadString();
            string value = line.ReadString();
            if (!line.HasError)
            {
                // Scans all stored INI entries rather than looking one up, updating every entry
                // whose section and name both match the line.
                foreach (CadIniMod cadIniMod in CadIniBroker.IniVals.Values)
                {
                    // Entries in section "object_kind_pen" are never changed by this importer,
                    // even when the file names them.
                    if (cadIniMod.Section == "object_kind_pen")
                    {
                        continue;
                    }

                    if (cadIniMod.Section == section && cadIniMod.Name == name)
                    {
                        // Values compare as exact strings, so "1" against "1.0" counts as a
                        // change.
                        if (cadIniMod.Value == value)
                        {
                            ++CountKeep;
                        }
                        else
                        {
                            cadIniMod.Value = value;
                            // The new value goes into the cached entry and is also passed to
                            // SetIniString under that entry's own section and name.
                            CadIniBroker.SetIniString(cadIniMod.Section, cadIniMod.Name, cadIniMod.Value);
                            ++CountChg;
                        }
                    }
                }
            }
        }
    }
}
