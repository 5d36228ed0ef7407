/*
 * Holds one row of section, name and value settings, with display texts for the section and name
 * and a language id and state, each column a typed data field. The constructor binds every field
 * to this object and the matching member of the collection's DataProviderCadIni, which it reads
 * during construction. IsEqualTo layers a column-by-column comparison over the inherited one and
 * returns at the first difference.
 */
using System.Xml.Serialization;

namespace arDotNet.Provider.Cad
{
	public class DataObjectCadIni : DataObjectTableCad
	{		public readonly DbInterfaceDotNet.Provider.DataFieldIntegerId IniId;
		public readonly DbInterfaceDotNet.Provider.DataFieldString Section;
		public readonly DbInterfaceDotNet.Provider.DataFieldString Name;
		public readonly DbInterfaceDotNet.Provider.DataFieldString DispSection;
		public readonly DbInterfaceDotNet.Provider.DataFieldString DispName;

		public readonly DbInterfaceDotNet.Provider.DataFieldString Value;
		public readonly DbInterfaceDotNet.Provider.DataFieldInteger LanguageId;
		public readonly DbInterfaceDotNet.Provider.DataFieldInteger LanguageState;

		public DataObjectCadIni(DataCollectionCadIni dataCollectionCadIni) : base(dataCollectionCadIni)
		{			IniId = new DbInterfaceDotNet.Provider.DataFieldIntegerId(this,dataCollectionCadIni.DataProviderCadIni.IniId) ;
			Section = new DbInterfaceDotNet.Provider.DataFieldString(this,dataCollectionCadIni.DataProviderCadIni.Section) ;
			Name = new DbInterfaceDotNet.Provider.DataFieldString(this,dataCollectionCadIni.DataProviderCadIni.Name) ;
			DispSection = new DbInterfaceDotNet.Provider.DataFieldString(this,dataCollectionCadIni.DataProviderCadIni.DispSection) ;
			DispName = new DbInterfaceDotNet.Provider.DataFieldString(this,dataCollectionCadIni.DataProviderCadIni.DispName) ;

			Value = new DbInterfaceDotNet.Provider.DataFieldString(this,dataCollectionCadIni.DataProviderCadIni.Value) ;
			LanguageId = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadIni.DataProviderCadIni.LanguageId) ;
			LanguageState = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadIni.DataProviderCadIni.LanguageState) ;
}

		/// <summary>
		/// Order of checks: inherited state, type, IniId, then Section, Name, DispSection and
		/// Value, then the two language integers; the first mismatch returns false.
		/// </summary>
		public override bool IsEqualTo(DataObjectTableCad obj)
		{
			if (!base.IsEqualTo(obj))
			{
				return false;
			}

			DataObjectCadIni compareObj = obj as DataObjectCadIni;
			if (compareObj == null)
			{
				return false;
			}

			if (IniId.Value != compareObj.IniId.Value)
			{
				return false;
			}

			if (Section.Value != compareObj.Section.Value)
			{
				return false;
			}

			if (Name.Value != compareObj.Name.Value)
			{
				return false;
			}

			if (DispSection.Value != compareObj.DispSection.Value)
			{
				return false;
			}

			// The field itself is named Value, so Value.Value is that field's content, not a
			// nested object.
			if (Value.Value != compareObj.Value.Value)
			{
				return false;
			}

			if (LanguageId.Value != compareObj.LanguageId.Value)
			{
				return false;
			}

			if (LanguageState.Value != compareObj.LanguageState.Value)
			{
				return false;
			}

			return true;
		}
	}
}
