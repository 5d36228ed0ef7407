/*
 * ============================================================================
 *  DATABAU: VORBEREITUNG FÜR KALKULATION I
 * 
 *  Diese Datei wurde anhand den Informationen der aktuellen 
 *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
 *  Änderungen dieser Datei gehen beim erneuten Import verloren !
 * ============================================================================
 */

namespace ArCalcCost
{
  #region M32
  /// <summary>
  /// Concrete record for M32; the table binding comes from M32_Rec.
  /// </summary>
  public class M32 : M32_Rec
  {
    public M32(CALROREX.Database.MySQL.CMyDatabase db)
      : base(db)
    {
    }
    public override string ToString()
    {
      // Produces, for example, "M32: mydb.m32.recid = 4", built from DatabaseName and RECID.
      return string.Format("M32: {0}.m32.recid = {1}"
        , DatabaseName, RECID.ToString()
      );
    }
  }
  #endregion M32
} // namespace ArCalcCost
