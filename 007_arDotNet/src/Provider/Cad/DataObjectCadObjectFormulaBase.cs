/*
 * Holds an object formula row: five integer columns that together form its lookup key, a
 * documentation text, the formula string and its numeric value. The constructor binds each field
 * to this object and the collection's DataProviderCadObjectFormulaBase. MakeKey joins the five key
 * integers with pipes, and Key applies it to the current field values. Callers can thus index rows
 * by the same string whether they start from raw ids or from a loaded row. IsEqualTo compares the
 * inherited state and then every column.
 */
using System;
using System.Xml.Serialization;

namespace arDotNet.Provider.Cad
{
	public class DataObjectCadObjectFormulaBase : DataObjectTableCad
	{		public readonly DbInterfaceDotNet.Provider.DataFieldInteger ObjectId;
		public readonly DbInterfaceDotNet.Provider.DataFieldInteger ObjectValueId;
		public readonly DbInterfaceDotNet.Provider.DataFieldInteger CraftId;
		public readonly DbInterfaceDotNet.Provider.DataFieldInteger Id;
		public readonly DbInterfaceDotNet.Provider.DataFieldInteger Part;

		public readonly DbInterfaceDotNet.Provider.DataFieldString DocuText;
		public readonly DbInterfaceDotNet.Provider.DataFieldString Formula;
		public readonly DbInterfaceDotNet.Provider.DataFieldDouble Value;

		public DataObjectCadObjectFormulaBase(DataCollectionCadObjectFormulaBase dataCollectionCadObjectFormulaBase) : base(dataCollectionCadObjectFormulaBase)
		{			ObjectId = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadObjectFormulaBase.DataProviderCadObjectFormulaBase.ObjectId) ;
			ObjectValueId = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadObjectFormulaBase.DataProviderCadObjectFormulaBase.ObjectValueId) ;
			CraftId = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadObjectFormulaBase.DataProviderCadObjectFormulaBase.CraftId) ;
			Id = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadObjectFormulaBase.DataProviderCadObjectFormulaBase.Id) ;
			Part = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadObjectFormulaBase.DataProviderCadObjectFormulaBase.Part) ;
			DocuText = new DbInterfaceDotNet.Provider.DataFieldString(this,dataCollectionCadObjectFormulaBase.DataProviderCadObjectFormulaBase.DocuText) ;
			Formula = new DbInterfaceDotNet.Provider.DataFieldString(this,dataCollectionCadObjectFormulaBase.DataProviderCadObjectFormulaBase.Formula) ;
			Value = new DbInterfaceDotNet.Provider.DataFieldDouble(this,dataCollectionCadObjectFormulaBase.DataProviderCadObjectFormulaBase.Value) ;
}

		public override bool IsEqualTo(DataObjectTableCad obj)
		{
			if (!base.IsEqualTo(obj))
			{
				return false;
			}

			DataObjectCadObjectFormulaBase compareObj = obj as DataObjectCadObjectFormulaBase;
			if (compareObj == null)
			{
				return false;
			}

			if (ObjectId.Value != compareObj.ObjectId.Value)
			{
				return false;
			}

			if (ObjectValueId.Value != compareObj.ObjectValueId.Value)
			{
				return false;
			}

			if (CraftId.Value != compareObj.CraftId.Value)
			{
				return false;
			}

			if (Id.Value != compareObj.Id.Value)
			{
				return false;
			}

			if (Part.Value != compareObj.Part.Value)
			{
				return false;
			}

			if (DocuText.Value != compareObj.DocuText.Value)
			{
				return false;
			}

			if (Formula.Value != compareObj.Formula.Value)
			{
				return false;
			}

			// Value here is the double field, so Value.Value is its stored number.
			if (Value.Value != compareObj.Value.Value)
			{
				return false;
			}

			return true;
		}
		/// <summary>
		/// For example, MakeKey(12, 3, 1, 7, 0) gives "12|3|1|7|0". Because a formatted integer
		/// never contains the pipe, distinct id tuples always yield distinct keys.
		/// </summary>
		public static string MakeKey(int objectId , int valueId , int craftId , int id , int part)
		{
			return  String.Format("{0}|{1}|{2}|{3}|{4}" , objectId, valueId, craftId, id, part) ;
		}

		/// <summary>
		/// Reads the field values at call time, so a key taken before a field changes no longer
		/// matches the row. DocuText, Formula and Value are not part of the key.
		/// </summary>
		public string Key()
		{
			return MakeKey(ObjectId.Value, ObjectValueId.Value, CraftId.Value, Id.Value, Part.Value);
		}

	}
}
