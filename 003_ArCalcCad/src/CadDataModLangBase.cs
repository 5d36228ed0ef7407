/*
 * Adds language handling to CAD data models: a parent translation flag copied by CopyFrom, and a
 * save inside a transaction for language-specific rows.
 */
namespace ArCalcCad
{
   using arDotNet.Provider.Cad;
   using DbInterfaceDotNet.Provider;


   public abstract class CadDataModLangBase : CadDataModBase
   {
      public CadDataModLangBase(int id) : base(id)
      {
      }

      public bool HasParentTranslation { get; set; }

      protected void WriteToDB(DataObjectTableCad dataObjectTableCad, bool isParentEqual)
      {
         // A new row whose values equal its parent language's is never written.
         if (isParentEqual && dataObjectTableCad.IsNew)
         {
            return;
         }
         DbInterfaceDotNet.Transaction transaction = DB.Get().NewTransaction();
         try
         {
            transaction.Start();
            // An existing row equal to its parent is deleted before Save, inside the same
            // transaction.
            if (isParentEqual)
            {
               dataObjectTableCad.Delete();
            }
            dataObjectTableCad.Save(transaction);
            transaction.Commit();
         }
         catch (System.Exception)
         {
            // On any failure, a still active transaction is cancelled and the exception is
            // rethrown.
            if (transaction.Active)
            {
               transaction.Cancel();
            }
            throw;
         }
      }

      public override bool CopyFrom(CadModBase o)
      {
         if (base.CopyFrom(o))
         {
            if (o is CadDataModLangBase cadData)
            {
               HasParentTranslation = cadData.HasParentTranslation;
               return true;
            }
         }
         return false;
      }
   }
}
