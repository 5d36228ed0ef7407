namespace ArCalcCost
{
  /*
    * ============================================================================
    *  Leistungsblatt-Header
    *  Mycase: DATAWIN
    *  Akte  : ...
    *  @EKG  : DATAWIN: Leistungsblatt-Header
    * 
    *  Diese Datei wurde anhand den Informationen der aktuellen 
    *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
    *  Änderungen dieser Datei gehen beim erneuten Import verloren !
    * ============================================================================
  */
  #region K41
  public class K41 : K41_Rec
  {
    /// <summary>
    /// Table binding comes from the K41_Rec base class.
    /// </summary>
    public K41(CALROREX.Database.MySQL.CMyDatabase db)
      : base(db)
    {
    }
    /// <summary>
    /// Produces, for example, "K41: mydb.k41.recid = 10", relying on K41_Rec exposing RECID.
    /// </summary>
    public override string ToString()
    {
      return string.Format("K41: {0}.k41.recid = {1}"
        , DatabaseName, RECID.ToString()
      );
    }
  }
  #endregion K41
} // namespace ArCalcCost
