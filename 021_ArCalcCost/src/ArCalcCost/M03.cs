/*
 * ============================================================================
 *  Einkaufspreise
 *  @EKG  : DATABAU : Einkaufspreise
 * 
 *  Diese Datei wurde anhand den Informationen der aktuellen 
 *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
 *  Änderungen dieser Datei gehen beim erneuten Import verloren !
 * ============================================================================
 */

namespace ArCalcCost
{
  #region M03
  /// <summary>
  /// Concrete record for M03; the table binding comes from M03_Rec.
  /// </summary>
  public class M03 : M03_Rec
  {
    public M03(CALROREX.Database.MySQL.CMyDatabase db)
      : base(db)
    {
    }
    public override string ToString()
    {
      // Produces, for example, "M03: mydb.m03.recid = 4", built from DatabaseName and RECID.
      return string.Format("M03: {0}.m03.recid = {1}"
        , DatabaseName, RECID.ToString()
      );
    }
  }
  #endregion M03
} // namespace ArCalcCost
