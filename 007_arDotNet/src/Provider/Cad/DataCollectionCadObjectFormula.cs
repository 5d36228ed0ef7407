/*
 * Specialises the formula collection so that its rows are DataObjectCadObjectFormula, and adds an
 * in-memory lookup over rows already loaded by the inherited selectors. It keeps its own reference
 * to the derived provider alongside the one the base class stores.
 */
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	#region DataCollectionCadObjectFormula
	public class DataCollectionCadObjectFormula : DataCollectionCadObjectFormulaBase
	{
        #region Membervariablen
        private DataProviderCadObjectFormula mDataProviderCadObjectFormula;
        #endregion

        #region Konstruktor
        public DataCollectionCadObjectFormula(DataProviderCadObjectFormula dataProviderCadObjectFormula)
            :
            base(dataProviderCadObjectFormula)
        {
            mDataProviderCadObjectFormula = dataProviderCadObjectFormula;
        }
        #endregion

        #region Properties
        public DataProviderCadObjectFormula DataProviderCadObjectFormula
        {
            get { return mDataProviderCadObjectFormula; }
        }
        #endregion

        #region Methoden
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadObjectFormula(this);
        }

        /// <summary>
        /// Hides the base indexer to return the derived row type; the cast holds because
        /// GenerateObject creates that type.
        /// </summary>
        public new DataObjectCadObjectFormula this[int index]
        {
            get { return (DataObjectCadObjectFormula)base[index]; }
        }

        /// <summary>
        /// Scans the loaded rows in order and returns the first whose five key fields all equal the
        /// arguments, or null if none does; it sends no query, so a selector has to run first.
        /// </summary>
        public DataObjectCadObjectFormula Find(int objectId, int objectValueId, int craftId, int id, int part)
        {
        	foreach(DataObjectCadObjectFormula dataObjectCadObjectFormula in this)
				if ((dataObjectCadObjectFormula.ObjectId.Value == objectId) && (dataObjectCadObjectFormula.ObjectValueId.Value == objectValueId) && 
					(dataObjectCadObjectFormula.CraftId.Value == craftId) && (dataObjectCadObjectFormula.Id.Value == id) && (dataObjectCadObjectFormula.Part.Value == part))
				return dataObjectCadObjectFormula;
            return null;
        }
        #endregion
    }
	#endregion
}
