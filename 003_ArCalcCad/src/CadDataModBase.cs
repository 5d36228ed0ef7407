/*
 * Abstract base for CAD model objects that carry an integer Id, adding transactional saving of a
 * table object, Id-aware copying and an overridable values-and-attributes hook.
 */
using arDotNet.Provider;
using arDotNet.Provider.Cad;
using CutilDotNet.Xml;
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;
using System;

namespace ArCalcCad {



    public abstract class CadDataModBase : CadModBase {

        [XmlExportImport]
        public int Id { get; internal set; }

        public CadDataModBase(int id) {
            Id = id;
        }


        /// <summary>
        /// Saves the given table, not this object, in its own transaction; any exception cancels a
        /// still-active transaction and is rethrown unchanged.
        /// </summary>
        public void WriteToDB(DataObjectTableCad dataObjectTableCad) {
            Transaction transaction = DB.Get().NewTransaction();
            try {
                transaction.Start();
                dataObjectTableCad.Save(transaction);
                transaction.Commit();

            } catch (Exception) {
                if (transaction.Active) transaction.Cancel();
                throw;

            }
        }


        /// <summary>
        /// Returns true only when the base copy succeeds and the source is a CadDataModBase;
        /// otherwise Id stays unchanged.
        /// </summary>
        public override bool CopyFrom(CadModBase o) {
            if (base.CopyFrom(o)) {
                if (o is CadDataModBase d) {
                    this.Id = d.Id;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Default returns a new empty list on every call.
        /// </summary>
        public virtual CadValueAndAttributeList GetSortedValuesAndAttributes() {
            return new CadValueAndAttributeList();
        }
        
    }

}
