namespace ArCalcCost
{
  /*
    * ============================================================================
    *  ARCH-BAUPREIS: KINI
    *  ARCH-BAUPREIS Einstellungen
    *  Mycase: DATAWIN
    *  Akte  : GAEB-Baupreis mit Bild 1
    *  @EKG  : DATAWIN: ARCH-BAUPREIS Einstellungen [GAEB-Baupreis mit Bild 1]
    * 
    *  Diese Datei wurde anhand den Informationen der aktuellen 
    *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
    *  Änderungen dieser Datei gehen beim erneuten Import verloren !
    * ============================================================================
  */
  #region KINI
  public class KINI : KINI_Rec
  {
    /// <summary>
    /// Table binding comes from the KINI_Rec base class.
    /// </summary>
    public KINI(CALROREX.Database.MySQL.CMyDatabase db)
      : base(db)
    {
    }
    /// <summary>
    /// Produces, for example, "KINI: mydb.kini.recid = 2", relying on KINI_Rec exposing RECID.
    /// </summary>
    public override string ToString()
    {
      return string.Format("KINI: {0}.kini.recid = {1}"
        , DatabaseName, RECID.ToString()
      );
    }
  }
  #endregion KINI
} // namespace ArCalcCost
