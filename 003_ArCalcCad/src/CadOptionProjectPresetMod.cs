/*
 * Records which preset a project uses, and writes or deletes that record. It can be built from ids
 * or from a loaded data object. WriteToDB and Remove both select rows by the inherited Id, which
 * is also written as ProjectId on a newly created record. Each does its work inside one
 * transaction, cancels the transaction if it is still active when an exception occurs, and
 * rethrows the original exception.
 */
using arDotNet.Provider.Cad;

namespace ArCalcCad
{
    public class CadOptionProjectPresetMod : CadDataModBase
    {
        public int PresetId { get; private set; }

        public CadOptionProjectPresetMod(int projectId, int presetId) : base(projectId)
        {
            PresetId = presetId;
        }

        public CadOptionProjectPresetMod(DataObjectCadOptionProjectPreset doProjectPreset) : base(doProjectPreset.ProjectId.Value)
        {
            PresetId = doProjectPreset.PresetId.Value;
        }

        public void WriteToDB()
        {
            var t = arDotNet.Provider.Cad.DB.Get().NewTransaction();
            try
            {
                t.Start();

                DataCollectionCadOptionProjectPreset preset = arDotNet.Provider.Cad.DB.Get().NewDataCollectionCadOptionProjectPreset();
                // Selection runs after the transaction has started, so the read and the save or
                // delete share one unit of work.
                preset.Select(Id);

                DataObjectCadOptionProjectPreset doPreset = null;

                // Only the first matching row is updated; if several rows exist for this Id, the
                // others are left unchanged.
                if (preset.Count > 0)
                    doPreset = preset[0];
                else
                {
                    // With no existing row, a new object is created in this collection, and its
                    // project key is set from Id.
                    doPreset = new DataObjectCadOptionProjectPreset(preset);
                    doPreset.ProjectId.Value = Id;
                }

                doPreset.PresetId.Value = PresetId;
                doPreset.Save(t);

                t.Commit();
            }
            catch (System.Exception)
            {
                // Cancel is attempted only while the transaction is still active; the bare throw
                // keeps the original exception and its stack trace.
                if (t.Active)
                    t.Cancel();
                throw;
            }
        }

        public void Remove()
        {
            var t = arDotNet.Provider.Cad.DB.Get().NewTransaction();
            try
            {
                t.Start();

                DataCollectionCadOptionProjectPreset preset = arDotNet.Provider.Cad.DB.Get().NewDataCollectionCadOptionProjectPreset();
                // Every row selected for this Id is deleted in one call, and having no rows is not
                // treated as an error.
                preset.Select(Id);
                preset.Delete(t);

                t.Commit();
            }
            catch (System.Exception)
            {
                if (t.Active)
                    t.Cancel();
                throw;
            }
        }
    }
}
