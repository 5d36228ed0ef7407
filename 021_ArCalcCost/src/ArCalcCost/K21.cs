namespace ArCalcCost
{
  /*
    * ============================================================================
    *  DATAWIN Aufmass-Struktur
    *  Mycase: DATAWIN
    *  Akte  : ...
    *  @EKG  : DATAWIN Aufmass-Struktur
    * 
    *  Diese Datei wurde anhand den Informationen der aktuellen 
    *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
    *  Änderungen dieser Datei gehen beim erneuten Import verloren !
    * ============================================================================
  */
  #region K21
  public class K21 : K21_Rec
  {
    /// <summary>
    /// Table binding comes from the K21_Rec base class.
    /// </summary>
    public K21(CALROREX.Database.MySQL.CMyDatabase db)
      : base(db)
    {
    }
    /// <summary>
    /// Produces, for example, "K21: mydb.k21.recid = 4", relying on K21_Rec exposing RECID.
    /// </summary>
    public override string ToString()
    {
      return string.Format("K21: {0}.k21.recid = {1}"
        , DatabaseName, RECID.ToString()
      );
    }
  }
  #endregion K21
} // namespace ArCalcCost
