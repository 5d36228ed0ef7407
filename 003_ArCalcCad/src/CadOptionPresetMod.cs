/*
 * Models one option preset, a name plus option values keyed by option id, built from database
 * rows, from an option dictionary or by copying another preset. Only values whose option id is in
 * the list from CadOptionBroker.GetOptionIdList are loaded, deleted or written, so rows for other
 * option ids are left alone. WriteToDB and Remove each run in their own transaction, cancel it on
 * any exception and rethrow.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using CutilDotNet.Xml;
using DbInterfaceDotNet;
using CutilDotNet;
using CutilDotNet.Translation;
using arDotNet.Provider.Cad;

namespace ArCalcCad
{
    public class CadOptionPresetMod : CadDataModBase
    {
        [XmlExportImport]
        public string           Name { get; set; } = string.Empty;
        [XmlExportImport]
        public OptionValueDictionary OptionValues { get; internal set; } = new OptionValueDictionary();

        public CadOptionPresetMod()
            : base(0)
        {
        }

        public CadOptionPresetMod(DataObjectCadOptionPreset doPreset)
            : base(doPreset.PresetId.Value)
        {
            // The name is passed through TrtMsg.TranslateText on load, while WriteToDB stores Name
            // as it stands.
            Name = TrtMsg.TranslateText(doPreset.Name.Value);

            var dcOptionValue = DB.Get().NewDataCollectionCadOptionPresetValue();
            dcOptionValue.Select(Id);
            List<int> ids;
            // If no option ids come back, the preset loads with no values, and the broker's
            // SetPresets then leaves it out of the cache.
            if (CadOptionBroker.GetOptionIdList(out ids) > 0)
                foreach (DataObjectCadOptionPresetValue dataObject in dcOptionValue)
                    if (ids.Contains(dataObject.OptionId.Value))
                        OptionValues.Add(dataObject.OptionId.Value, new OptionValue(dataObject));
        }

        public CadOptionPresetMod(CadOptionMod optionMod)
            : base(optionMod.Id)
        {
            // CopyFrom fills Name and OptionValues only when its argument is a CadOptionPresetMod;
            // otherwise only what base.CopyFrom copies is taken.
            CopyFrom(optionMod);
        }

        public CadOptionPresetMod(int id, string name, OptionDictionary optionDictionary)
            : base(id)
        {
            Name = name;

            foreach (var optionMod in optionDictionary.Values)
                OptionValues.Add(optionMod.Id, new OptionValue(optionMod));
        }

        public override bool CopyFrom(CadModBase o)
        {
            // Returns false when the base copy fails or when o is not a CadOptionPresetMod, and in
            // the latter case the base part has already been copied.
            if (base.CopyFrom(o))
                if (o is CadOptionPresetMod obj)
                {
                    Name = obj.Name;

                    // Values are rebuilt rather than merged, so keys missing from the source
                    // disappear here.
                    OptionValues.Clear();
                    foreach (var kv in obj.OptionValues)
                        OptionValues.Add(kv.Key, new OptionValue(kv.Value));

                    return true;
                }
            return false;
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// With newId set, or with Id of 0 or less, nothing is selected, so a new preset row gets a
        /// fresh id that is stored in Id and returned. Otherwise the rows for Id are updated. Value
        /// rows for known options are first marked deleted, then each current value revives its row
        /// or adds one, so the saved set matches OptionValues.
        /// </summary>
        public int WriteToDB(bool newId = false)
        {
            var transaction = DB.Get().NewTransaction();
            try
            {
                transaction.Start();
                var dcPreset = DB.Get().NewDataCollectionCadOptionPreset();
                var dcValue = DB.Get().NewDataCollectionCadOptionPresetValue();
                if (Id > 0 && !newId)
                {
                    dcPreset.Select(Id);
                    dcValue.Select(Id);
                }
                int cntDeleted = 0;
                List<int> ids;
                if (CadOptionBroker.GetOptionIdList(out ids) > 0)
                    foreach (DataObjectCadOptionPresetValue dataObject in dcValue)
                        if (ids.Contains(dataObject.OptionId.Value))
                        {
                            // The row is only marked here and is written by the later
                            // dcValue.Save(transaction). A value still present sets IsDeleted back
                            // to false, so its row is updated instead of deleted.
                            dataObject.Delete();
                            ++cntDeleted;
                        }
                if (0 < OptionValues.Count)
                {
                    DataObjectCadOptionPreset preset = null;
                    // An empty selection means a new preset row is needed, either for a new preset
                    // or when newId was requested.
                    if (0 == dcPreset.Count)
                    {
                        preset = new DataObjectCadOptionPreset(dcPreset);
                        preset.PresetId.NewId();
                        Id = preset.PresetId.Value;
                    }
                    else
                        preset = dcPreset[0];
                    preset.Name.Value = Name;
                    preset.Save(transaction);

                    foreach (var val in OptionValues.Values)
                    {
                        var dataObject = dcValue.Find(val.OptionId);
                        if (null == dataObject)
                        {
                            dataObject = new DataObjectCadOptionPresetValue(dcValue);
                            dataObject.PresetId.Value = preset.PresetId.Value;
                            dataObject.OptionId.Value = val.OptionId;
                        }
                        else
                            dataObject.IsDeleted = false;
                        dataObject.Value.Value    = val.Value;
                        dataObject.Active.Value   = val.Active;
                    }
                    dcValue.Save(transaction);
                }
                else
                {
                    dcValue.Save(transaction);
                    // With no values left, the preset row goes only when every selected value row
                    // was deleted. For example, 3 rows selected and 3 with known option ids
                    // deleted gives 0, which removes the preset, while rows for other option ids
                    // keep it.
                    if (0 == dcValue.Count - cntDeleted)
                        dcPreset.Delete(transaction);
                }

                transaction.Commit();
            }
            catch (Exception)
            {
                if (transaction.Active)
                    transaction.Cancel();
                throw;
            }
            return Id;
        }

        /// <summary>
        /// Deletes the value rows for known option ids. If none remain, the preset and all its
        /// project links are deleted; otherwise only the links from projects of the current norm
        /// go, and the preset stays for its other values.
        /// </summary>
        public void Remove()
        {
            var transaction = DB.Get().NewTransaction();
            try
            {
                transaction.Start();
                var dcPreset = DB.Get().NewDataCollectionCadOptionPreset();
                dcPreset.Select(Id);
                var dcValue = DB.Get().NewDataCollectionCadOptionPresetValue();
                dcValue.Select(Id);
                int cntDeleted = 0;
                List<int> ids;
                if (CadOptionBroker.GetOptionIdList(out ids) > 0)
                    foreach (DataObjectCadOptionPresetValue dataObject in dcValue)
                        if (ids.Contains(dataObject.OptionId.Value))
                        {
                            dataObject.Delete(transaction);
                            ++cntDeleted;
                        }
                var dcProjectPreset = DB.Get().NewDataCollectionCadOptionProjectPreset();
                dcProjectPreset.SelectByPresetId(Id);
                if (0 == dcValue.Count - cntDeleted)
                {
                    dcProjectPreset.Delete(transaction);
                    dcPreset.Delete(transaction);
                }
                else
                {
                    var dcProject = DB.Get().NewDataCollectionCadProject();
                    // Filtering by DB.Get().Norm.Id means links from projects under other norms
                    // survive.
                    dcProject.SelectByNormId(DB.Get().Norm.Id);
                    foreach (DataObjectCadOptionProjectPreset dataObject in dcProjectPreset)
                        if (null != dcProject.Find(dataObject.ProjectId.Value))
                            dataObject.Delete(transaction);
                }

                transaction.Commit();
            }
            catch (Exception)
            {
                if (transaction.Active)
                    transaction.Cancel();
                throw;
            }
        }
    }
}
