/*
 * Holds one CAD attribute value: its owning attribute, object kind, name, neutral name and
 * description. CopyFrom copies these into another instance, and ExportString writes them as a
 * semicolon-separated line. WriteToDB stores name and description for the current language and
 * lets the base class skip or delete the row when the nearest parent language already holds the
 * same values.
 */
namespace ArCalcCad
{
   using System.Collections.Generic;
   using arDotNet.Provider.Cad;
   using DbInterfaceDotNet.Provider;


   public class CadAttributeValMod : CadDataModLangBase
   {
      // values of the attribute "outside"
      public const int cAttributeValInnerId = arDotNet.Calc.AcCalcConst.cAcAttrValIdAttrKindOutsideNo;
      public const int cAttributeValOuterId = arDotNet.Calc.AcCalcConst.cAcAttrValIdAttrKindOutsideYes;
      public int AttributeId { get; set; }
      public int ObjectKindId { get; set; }
      public string Name { get; set; }
      public string NeutralName { get; set; }
      public string Description { get; set; }

      public CadAttributeValMod(int id) : base(id)
      {
         // Object kind 0 is treated by the broker lookups as matching any object kind.
         AttributeId = 0;
         ObjectKindId = 0;
         Name = string.Empty;
         NeutralName = string.Empty;
         Description = string.Empty;
      }

      public override bool CopyFrom(CadModBase o)
      {
         // The base fields are copied before the type check. A source of another
         // CadDataModLangBase type therefore leaves them changed while the method returns false.
         if (base.CopyFrom(o))
         {
            if (o is CadAttributeValMod cadAttributeVal)
            {
               AttributeId = cadAttributeVal.AttributeId;
               ObjectKindId = cadAttributeVal.ObjectKindId;
               Name = cadAttributeVal.Name;
               NeutralName = cadAttributeVal.NeutralName;
               Description = cadAttributeVal.Description;
               return true;
            }
         }
         return false;
      }

      public override string ToString()
      {
         return Name;
      }

      public string ExportString()
      {
         // Example: Id 5, Name "A" and Description "B" give "attributeval;5;A;B;".
         return string.Format("attributeval;{0};{1};{2};", Id, Name, Description);
      }

      public void WriteToDB()
      {
         DataCollectionCadAttributeValue languageTable = DB.Get().NewDataCollectionCadAttributeValue();
         languageTable.SelectByAttributeValueId(Id, DB.Get().LanguageInfo.Id);

         DataObjectCadAttributeValue dataObject;
         // An existing row for the current language is updated; otherwise a new row is built with
         // this ID and the current language.
         if (languageTable.Count == 1)
         {
            dataObject = languageTable[0];
         }
         else
         {
            dataObject = new DataObjectCadAttributeValue(languageTable);
            dataObject.AttributeValueId.Value = Id;
            dataObject.LanguageId.Value = DB.Get().LanguageInfo.Id;
         }
         dataObject.AttributeId.Value = AttributeId;
         dataObject.ObjectKindId.Value = ObjectKindId;
         dataObject.Name.Value = Util.String2DbString(Name);
         dataObject.Description.Value = Util.String2DbString(Description);

         // The language column is left out of the comparison, because a parent's row always
         // differs from this row in that column.
         List<DefinitionFieldBase> skipFields = new List<DefinitionFieldBase>() { DB.Get().DataProviderCadAttributeValue.LanguageId };
         bool isParentEqual = false;
         int languageId = DB.Get().LanguageInfo.Id;
         // Walks up the language tree from the current language and stops at the first ancestor
         // with a row for this ID. Without such an ancestor, isParentEqual stays false and the row
         // is written normally.
         while (DB.Get().LanguageTree.GetParentLanguageId(languageId, out languageId))
         {
            languageTable.SelectByAttributeValueId(Id, languageId);
            if (languageTable.Count == 1)
            {
               isParentEqual = languageTable[0].CompareTo(dataObject, skipFields);
               break;
            }
         }
         WriteToDB(dataObject, isParentEqual);
      }
   }
}
