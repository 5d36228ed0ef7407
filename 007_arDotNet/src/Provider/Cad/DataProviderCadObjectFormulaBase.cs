using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	/// <summary>This class provides access to the table CALROREX_CAD_OBJECT_FORMULA of the cad database.</summary>
	/// <remarks>
	///<para>
	///This data provider table stores all informations about an object geometry in the formula.
	///</para>
	///</remarks>
	public class DataProviderCadObjectFormulaBase : DataProviderCadObjectData
    {
		public readonly DefinitionFieldInteger ObjectValueId;
		public readonly DefinitionFieldInteger CraftId;
		public readonly DefinitionFieldInteger Id;
		public readonly DefinitionFieldInteger Part;
		public readonly DefinitionFieldString DocuText;
		public readonly DefinitionFieldString Formula;
		public readonly DefinitionFieldDouble Value;

		/// <summary>This constructor can be called only by the <see cref="DbInterfaceDotNet.DatabaseManager"/>-object.</summary>
		/// <param name="inDatabaseManager">The <see cref="DatabaseManager"/> object of the calling database manager.</param>
		public DataProviderCadObjectFormulaBase(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "CALROREX_CAD_OBJECT_FORMULA", "CadObjectFormula")
		{
			// The key has four parts: object value, craft, id and part. One formula id can
			// therefore span several part rows.
			ObjectValueId = new(this, "OBJECT_VALUE_ID");
			CraftId = new(this, "CRAFT_ID");
			Id = new(this, "ID");
			Part = new(this, "PART");
			DocuText = new(this, "DOCU_TEXT", 255);
			// FORMULA is declared with length 250, while DOCU_TEXT is declared with length 255.
			Formula = new(this, "FORMULA", 250);
			Value = new(this, "VALUE", 4);
			KeyFields(ObjectValueId);
			KeyFields(CraftId);
			KeyFields(Id);
			KeyFields(Part);
		}
	}
}
