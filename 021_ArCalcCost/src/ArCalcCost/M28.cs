/*
 * ============================================================================
 * DATABAU: PERSONALSTAMM 
 * 
 *  Diese Datei wurde anhand den Informationen der aktuellen 
 *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
 *  Änderungen dieser Datei gehen beim erneuten Import verloren !
 * ============================================================================
 */

namespace ArCalcCost
{
  #region M28
  /// <summary>
  /// Concrete record for M28; the table binding comes from M28_Rec.
  /// </summary>
  public class M28 : M28_Rec
  {
    public M28(CALROREX.Database.MySQL.CMyDatabase db)
      : base(db)
    {
    }
    public override string ToString()
    {
      // Produces, for example, "M28: mydb.m28.recid = 4", built from DatabaseName and RECID.
      return string.Format("M28: {0}.m28.recid = {1}"
        , DatabaseName, RECID.ToString()
      );
    }
  }
  #endregion M28
} // namespace ArCalcCost
