namespace ArCalcCost
{
  /*
    * ============================================================================
    *  Leistungsblatt-Dateninhalte
    *  Mycase: DATAWIN
    *  Akte  : ...
    *  @EKG  : DATAWIN: Leistungsblatt-Dateninhalte
    * 
    *  Diese Datei wurde anhand den Informationen der aktuellen 
    *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
    *  Änderungen dieser Datei gehen beim erneuten Import verloren !
    * ============================================================================
  */
  #region K43
  public class K43 : K43_Rec
  {
    /// <summary>
    /// Table binding comes from the K43_Rec base class.
    /// </summary>
    public K43(CALROREX.Database.MySQL.CMyDatabase db)
      : base(db)
    {
    }
    /// <summary>
    /// Produces, for example, "K43: mydb.k43.recid = 5", relying on K43_Rec exposing RECID.
    /// </summary>
    public override string ToString()
    {
      return string.Format("K43: {0}.k43.recid = {1}"
        , DatabaseName, RECID.ToString()
      );
    }
  }
  #endregion K43
} // namespace ArCalcCost
