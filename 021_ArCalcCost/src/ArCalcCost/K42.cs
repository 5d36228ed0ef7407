namespace ArCalcCost
{
  /*
    * ============================================================================
    *  Leistungsblatt ohne Bezug zum Fakturaartikel
    *  Mycase: DATAWIN
    *  Akte  : ...
    *  @EKG  : Leistungsblatt ohne Bezug zum Fakturaartikel
    * 
    *  Diese Datei wurde anhand den Informationen der aktuellen 
    *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
    *  Änderungen dieser Datei gehen beim erneuten Import verloren !
    * ============================================================================
  */
  #region K42
  public class K42 : K42_Rec
  {
    /// <summary>
    /// Table binding comes from the K42_Rec base class.
    /// </summary>
    public K42(CALROREX.Database.MySQL.CMyDatabase db)
      : base(db)
    {
    }
    /// <summary>
    /// Produces, for example, "K42: mydb.k42.recid = 11", relying on K42_Rec exposing RECID.
    /// </summary>
    public override string ToString()
    {
      return string.Format("K42: {0}.k42.recid = {1}"
        , DatabaseName, RECID.ToString()
      );
    }
  }
  #endregion K42
} // namespace ArCalcCost
