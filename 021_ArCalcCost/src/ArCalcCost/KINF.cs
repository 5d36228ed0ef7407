namespace ArCalcCost
{
  /*
    * ARCH-BAUPREIS: KINF
    *  ============================================================================
    *  ARCH-BAUPREIS Informationen
    *  Mycase: DATAWIN
    *  Akte  : GAEB-Baupreis mit Bild 1
    *  @EKG  : DATAWIN: ARCH-BAUPREIS Informationen [GAEB-Baupreis mit Bild 1]
    * 
    *  Diese Datei wurde anhand den Informationen der aktuellen 
    *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
    *  Änderungen dieser Datei gehen beim erneuten Import verloren !
    * ============================================================================
  */
  #region KINF
  public class KINF : KINF_Rec
  {
    /// <summary>
    /// Table binding comes from the KINF_Rec base class.
    /// </summary>
    public KINF(CALROREX.Database.MySQL.CMyDatabase db)
      : base(db)
    {
    }
    /// <summary>
    /// Produces, for example, "KINF: mydb.kinf.recid = 1", relying on KINF_Rec exposing RECID.
    /// </summary>
    public override string ToString()
    {
      return string.Format("KINF: {0}.kinf.recid = {1}"
        , DatabaseName, RECID.ToString()
      );
    }
  }
  #endregion KINF
} // namespace ArCalcCost
