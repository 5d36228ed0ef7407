/*
 * ============================================================================
 * INDIZE - Einkaufspreise
 *  @EKG  : DATABAU: INDIZE - Einkaufspreise
 * 
 *  Diese Datei wurde anhand den Informationen der aktuellen 
 *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
 *  Änderungen dieser Datei gehen beim erneuten Import verloren !
 * ============================================================================
 */

namespace ArCalcCost
{
  #region M01
  /// <summary>
  /// Concrete record for M01; the table binding comes from M01_Rec.
  /// </summary>
  public class M01 : M01_Rec
  {
    public M01(CALROREX.Database.MySQL.CMyDatabase db)
      : base(db)
    {
    }
    public override string ToString()
    {
      // Produces, for example, "M01: mydb.m01.recid = 4", built from DatabaseName and RECID.
      return string.Format("M01: {0}.m01.recid = {1}"
        , DatabaseName, RECID.ToString()
      );
    }
  }
  #endregion M01
} // namespace ArCalcCost
