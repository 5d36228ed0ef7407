/*
 * Holds the project-level setting of one option: an option id, a project id, a double value and an
 * active flag, built from the collection's provider columns. IsEqualTo compares two such settings.
 */
using System;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    //********************************************
    //*** arCad.cad_option_project          ***
    //********************************************
    public class DataObjectCadOptionProject : DataObjectTableCad
    {
        /// <summary>
        /// OptionId is the only id-typed field in this class; ProjectId is declared as a plain
        /// integer.
        /// </summary>
        public readonly DataFieldIntegerId OptionId;
        public readonly DataFieldInteger ProjectId;
        public readonly DataFieldDouble Value;
        public readonly DataFieldBoolean Active;

        public DataObjectCadOptionProject(DataCollectionCadOptionProject dataCollectionCadOptionProject)
            : base(dataCollectionCadOptionProject)
        {
            OptionId = new DataFieldIntegerId(this, dataCollectionCadOptionProject.DataProviderCadOptionProject.OptionId);
            ProjectId = new DataFieldInteger(this, dataCollectionCadOptionProject.DataProviderCadOptionProject.ProjectId);
            Value = new DataFieldDouble(this, dataCollectionCadOptionProject.DataProviderCadOptionProject.Value);
            Active = new DataFieldBoolean(this, dataCollectionCadOptionProject.DataProviderCadOptionProject.Active);
        }

        /// <summary>
        /// Fails on the first difference, in the order OptionId, ProjectId, Value, Active. The
        /// double Value must match exactly, so a row whose value is only rounded differently is
        /// reported as unequal.
        /// </summary>
        public override Boolean IsEqualTo(DataObjectTableCad obj)
        {
            if (!base.IsEqualTo(obj)) return false;
            DataObjectCadOptionProject dataObjectCadOptionProject = obj as DataObjectCadOptionProject;
            if (dataObjectCadOptionProject == null) return false;
            if (OptionId.Value != dataObjectCadOptionProject.OptionId.Value) return false;
            if (ProjectId.Value != dataObjectCadOptionProject.ProjectId.Value) return false;
            if (Value.Value != dataObjectCadOptionProject.Value.Value) return false;
            if (Active.Value != dataObjectCadOptionProject.Active.Value) return false;
            return true;
        }
    }
}
