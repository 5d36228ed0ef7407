/*
 * ============================================================================
 *  @EKG  : DATABAU : STEIGERUNGSFAKTOR England
 * 
 *  Diese Datei wurde anhand den Informationen der aktuellen 
 *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
 *  Änderungen dieser Datei gehen beim erneuten Import verloren !
 * ============================================================================
 */

namespace ArCalcCost
{
  #region M30
  /// <summary>
  /// Concrete record for M30; the table binding comes from M30_Rec.
  /// </summary>
  public class M30 : M30_Rec
  {
    public M30(CALROREX.Database.MySQL.CMyDatabase db)
      : base(db)
    {
    }
    public override string ToString()
    {
      // Produces, for example, "M30: mydb.m30.recid = 4", built from DatabaseName and RECID.
      return string.Format("M30: {0}.m30.recid = {1}"
        , DatabaseName, RECID.ToString()
      );
    }
  }
  #endregion M30
} // namespace ArCalcCost
