namespace ArCalcCost
{
  /*
    * ============================================================================
    *  Positionsunterstruktur
    *  Mycase: DATAWIN
    *  Akte  : ...
    *  @EKG  : Positionsunterstruktur
    * 
    *  Diese Datei wurde anhand den Informationen der aktuellen 
    *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
    *  Änderungen dieser Datei gehen beim erneuten Import verloren !
    * ============================================================================
  */
  #region K19
  public class K19 : K19_Rec
  {
    /// <summary>
    /// Table binding comes from the K19_Rec base class.
    /// </summary>
    public K19(CALROREX.Database.MySQL.CMyDatabase db)
      : base(db)
    {
    }
    /// <summary>
    /// Produces, for example, "K19: mydb.k19.recid = 6", relying on K19_Rec exposing RECID.
    /// </summary>
    public override string ToString()
    {
      return string.Format("K19: {0}.k19.recid = {1}"
        , DatabaseName, RECID.ToString()
      );
    }
  }
  #endregion K19
} // namespace ArCalcCost
