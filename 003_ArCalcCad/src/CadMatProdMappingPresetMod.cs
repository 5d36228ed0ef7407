/*
 * Models a named mapping preset, identified by a string id, that is stored in the CAD database as
 * a DataObjectMatProdMappingPreset row. A preset created while the database is in maintenance mode
 * is marked protected. A protected preset is read-only outside maintenance mode, and that stops
 * RemoveFromDB. Save writes the preset row first, then saves each mapping as a preset value bound
 * to this preset. Reading, merging and emptiness checks go through the shared
 * CadMatProdMappingPresetValueBroker.PresetValues. Equality compares id and name, and a preset can
 * also be compared directly with an id string.
 */
using arDotNet;
using DbInterfaceDotNet;
using arDotNet.Provider.Cad;
using CutilDotNet.Xml;
using System;

namespace ArCalcCad
{
    public class CadMatProdMappingPresetMod : CadDataModBase
    {
        [XmlExportImport]
        public string PresetId { get; set; } = string.Empty;
        [XmlExportImport]
        public string Name { get; set; } = string.Empty;

        private bool Protected { get; set; }

        /// <summary>
        /// Read-only only when protected and maintenance mode is off, so protected presets stay
        /// editable during maintenance.
        /// </summary>
        public bool ReadOnly => Protected && !arDotNet.Provider.Cad.DB.Get().MaintenanceMode;

        /// <summary>
        /// Leaves id and name empty and Protected false, so IsValid returns false until both are
        /// set.
        /// </summary>
        public CadMatProdMappingPresetMod() : base(0)
        {
        }
        /// <summary>
        /// Each call gets a fresh GUID string as its id.
        /// </summary>
        public CadMatProdMappingPresetMod(string name) : this(Guid.NewGuid().ToString(), name)
        {
        }
        public CadMatProdMappingPresetMod(string presetId, string name) : base(0)
        {
            PresetId = presetId;
            Name = name;

            // The protected flag takes the maintenance mode in effect at creation.
            Protected = arDotNet.Provider.Cad.DB.Get().MaintenanceMode;
        }
        public CadMatProdMappingPresetMod(DataObjectMatProdMappingPreset doPreset) : base(0)
        {
            PresetId = doPreset.PresetId.Value;
            Protected = doPreset.Protected.Value;
            Name = doPreset.Name.Value;
        }

        public override string ToString()
        {
            return Name ?? "";
        }

        public bool IsValid()
        {
            return !string.IsNullOrWhiteSpace(PresetId) && !string.IsNullOrWhiteSpace(Name);
        }

        public static bool operator ==(CadMatProdMappingPresetMod? p1, CadMatProdMappingPresetMod? p2)
        {
            // The reference check makes two nulls equal, while exactly one null gives false.
            if (ReferenceEquals(p1, p2)) return true;
            if (p1 is null || p2 is null) return false;
            return p1.PresetId == p2.PresetId && p1.Name == p2.Name;
        }
        public static bool operator !=(CadMatProdMappingPresetMod? p1, CadMatProdMappingPresetMod? p2)
        {
            return !(p1 == p2);
        }
        public override bool Equals(object? obj)
        {
            // With obj typed as object this is a reference comparison, not the overloaded
            // operator.
            if (obj == this) return true;
            if (obj is not CadMatProdMappingPresetMod o) return false;
            return o.PresetId == PresetId && o.Name == Name;
        }
        /// <summary>
        /// Matches on id alone and ignores the name; a null preset never matches, not even a null
        /// id.
        /// </summary>
        public static bool operator ==(CadMatProdMappingPresetMod? p, string? pId)
        {
            return p is not null && p.PresetId == pId;
        }
        public static bool operator !=(CadMatProdMappingPresetMod? p, string? pId)
        {
            return !(p == pId);
        }
        public override int GetHashCode()
        {
            unchecked
            {
                // Combines the same two fields that Equals compares, so equal presets hash
                // equally.
                int hash = -2128831035;
                hash = (hash * 16777619) ^ PresetId.GetHashCode();
                hash = (hash * 16777619) ^ Name.GetHashCode();
                return hash;
            }
        }

        public void Save(MatProdMappingList mappings)
        {
            // The preset row is committed in its own transaction before any value is saved, so a
            // failing value save leaves the preset row stored.
            WriteToDB();
            foreach (CadMatProdMappingMod mapping in mappings)
            {
                // Existing preset values are rebound to this preset, and any other mapping is
                // wrapped in a new preset value.
                if(mapping is CadMatProdMappingPresetValueMod pv)
                {
                    pv.Preset = this;
                    pv.Save();
                }
                else
                {
                    new CadMatProdMappingPresetValueMod(this, mapping).Save();
                }
            }
        }
        public void WriteToDB()
        {
            var transaction = arDotNet.Provider.Cad.DB.Get().NewTransaction();
            try
            {
                transaction.Start();
                var collection = arDotNet.Provider.Cad.DB.Get().NewDataCollectionMatProdMappingPreset();
                collection.SelectPreset(PresetId);
                // Reuses the first row selected for this id if there is one, otherwise creates a
                // new row in the collection.
                var dataObj = collection.Count > 0 ? collection[0] : new DataObjectMatProdMappingPreset(collection);
                dataObj.PresetId.Value = PresetId;
                dataObj.Protected.Value = Protected;
                dataObj.Name.Value = Name;
                dataObj.Save(transaction);

                transaction.Commit();
            }
            catch (Exception)
            {
                // Cancels only a still-active transaction, then rethrows so the caller sees the
                // original exception.
                if (transaction.Active) transaction.Cancel();
                throw;
            }
        }

        public void RemoveFromDB()
        {
            // Read-only presets are skipped silently, without an exception.
            if (ReadOnly) return;

            var transaction = arDotNet.Provider.Cad.DB.Get().NewTransaction();
            try
            {
                transaction.Start();
                var collection = arDotNet.Provider.Cad.DB.Get().NewDataCollectionMatProdMappingPreset();
                collection.SelectPreset(PresetId);
                // Deletes every row the selection returned for this id.
                collection.Delete(transaction);
                transaction.Commit();
            }
            catch (Exception)
            {
                if (transaction.Active) transaction.Cancel();
                throw;
            }
        }

        public MatProdMappingList GetMerged(MatProdMappingList mappings, bool prioritizeChanges)
        {
            return CadMatProdMappingPresetValueBroker.PresetValues.GetMerged(this, mappings, prioritizeChanges);
        }
        public MatProdMappingList Get()
        {
            return CadMatProdMappingPresetValueBroker.PresetValues.Get(this);
        }

        public override bool CopyFrom(CadModBase? o)
        {
            // Fields are copied only when the base copy succeeds and o is a preset; otherwise the
            // result is false.
            if(base.CopyFrom(o))
            {
                if (o is CadMatProdMappingPresetMod p)
                {
                    PresetId = p.PresetId;
                    Protected = p.Protected;
                    Name = p.Name;
                    return true;
                }
            }
            return false;
        }

        public bool IsAny()
        {
            return CadMatProdMappingPresetValueBroker.PresetValues.IsAny(this);
        }
        public bool IsEmpty()
        {
            return !IsAny();
        }
    }
}
