/*
 * Links a project to a preset through two fields bound from the collection's provider, with
 * ProjectId as an id field and PresetId as a plain integer, and compares two links in IsEqualTo.
 */
using System;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    //********************************************
    //*** arCad.cad_option_project_preset          ***
    //********************************************
    public class DataObjectCadOptionProjectPreset : DataObjectTableCad
    {
        public readonly DataFieldIntegerId ProjectId;
        public readonly DataFieldInteger PresetId;

        public DataObjectCadOptionProjectPreset(DataCollectionCadOptionProjectPreset dataCollectionCadOptionProjectPreset)
            : base(dataCollectionCadOptionProjectPreset)
        {
            ProjectId = new DataFieldIntegerId(this, dataCollectionCadOptionProjectPreset.DataProviderCadOptionProjectPreset.ProjectId);
            PresetId = new DataFieldInteger(this, dataCollectionCadOptionProjectPreset.DataProviderCadOptionProjectPreset.PresetId);
        }

        /// <summary>
        /// Returns false when the base check fails, obj is another row type, or either ProjectId or
        /// PresetId differs; for example, project 7 with preset 2 against project 7 with preset 3
        /// gives false.
        /// </summary>
        public override Boolean IsEqualTo(DataObjectTableCad obj)
        {
            if (!base.IsEqualTo(obj)) return false;
            DataObjectCadOptionProjectPreset dataObjectCadOptionProjectPreset = obj as DataObjectCadOptionProjectPreset;
            if (dataObjectCadOptionProjectPreset == null) return false;
            if (ProjectId.Value != dataObjectCadOptionProjectPreset.ProjectId.Value) return false;
            if (PresetId.Value != dataObjectCadOptionProjectPreset.PresetId.Value) return false;
            return true;
        }
    }
}
