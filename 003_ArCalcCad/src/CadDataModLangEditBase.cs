using CutilDotNet.Util;
using arDotNet.Provider.Cad;
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace ArCalcCad
{
  public abstract class CadDataModLangEditBase : CadDataModLangBase
  {
    public CadDataModLangEditBase(int id)
      : base(id)
    {
    }

    /// <summary>
    /// Writes this language variant only when its language state is 1 or its parent differs;
    /// otherwise an existing record is deleted.
    /// </summary>
    public void WriteToDB(DataObjectTableCad dataObjectTableCad, bool isParentEqual, int languageState)
    {
      bool writeFlag = false;
      bool deleteFlag = false;

      // alternativer D-Prozess speichern
      if (languageState == 1 || !isParentEqual)
        writeFlag = true;
      // ohne alternativen D-Prozess ev.vorhandenen alten Satz löschen
      else
        deleteFlag = true;

      // Feld 'LANGUAGE_STATE' im Datenobjekt bestücken
      bool fieldFound = false;
      // Only the first integer field named LANGUAGE_STATE is set; a missing field is logged but
      // the write still proceeds.
      for (int i = 0; i < dataObjectTableCad.DataFieldList.Count; i++)
      {
        if (dataObjectTableCad.DataFieldList[i].FieldName == "LANGUAGE_STATE")
        {
          DataFieldInteger dataFieldInteger = dataObjectTableCad.DataFieldList[i] as DataFieldInteger;
          if (dataFieldInteger != null)
          {
            dataFieldInteger.Value = languageState;
            fieldFound = true;
            break;
          }
        }
      }
      if (!fieldFound)
      {
        AppLogging.LogWarning("Field LANGUAGE_STATE not found");
      }

      // in die Datenbank schreiben
      if (writeFlag || (deleteFlag && !dataObjectTableCad.IsNew))
      {
        // new transaction
        DbInterfaceDotNet.Transaction tr = DB.Get().NewTransaction();
        // Delete and save run in one transaction; on failure the transaction is cancelled only if
        // still active, then the exception is rethrown.
        try
        {
          tr.Start();
          // vom aktuellen DataObjekt, falls es noch geladen ist
          if (deleteFlag)
            dataObjectTableCad.Delete();
          dataObjectTableCad.Save(tr);
          tr.Commit();
        }
        catch (System.Exception)
        {
          if (tr.Active)
            tr.Cancel();
          // rethrow, to show this exception to the user
          throw;
        }
      }
    }
  }
}
