/*
 * ============================================================================
 * GEKO : M02
 * 
 *  @EKG  : DATABAU : GEKO
 * 
 *  Diese Datei wurde anhand den Informationen der aktuellen 
 *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
 *  Änderungen dieser Datei gehen beim erneuten Import verloren !
 * ============================================================================
 */

namespace ArCalcCost
{
  #region M02
  /// <summary>
  /// Concrete record for M02; the table binding comes from M02_Rec.
  /// </summary>
  public class M02 : M02_Rec
  {
    public M02(CALROREX.Database.MySQL.CMyDatabase db)
      : base(db)
    {
    }
    public override string ToString()
    {
      // Produces, for example, "M02: mydb.m02.recid = 4", built from DatabaseName and RECID.
      return string.Format("M02: {0}.m02.recid = {1}"
        , DatabaseName, RECID.ToString()
      );
    }
  }
  #endregion M02
} // namespace ArCalcCost
