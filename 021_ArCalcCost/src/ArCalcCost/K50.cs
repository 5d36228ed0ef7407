namespace ArCalcCost
{
  /*
    * ============================================================================
    *  DATAWIN: Internet-Download-Verzeichnis
    *  Mycase: DATAWIN
    *  Akte  : ...
    *  @EKG  : DATAWIN: Internet-Download-Verzeichnis
    * 
    *  Diese Datei wurde anhand den Informationen der aktuellen 
    *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
    *  Änderungen dieser Datei gehen beim erneuten Import verloren !
    * ============================================================================
  */
  #region K50
  public class K50 : K50_Rec
  {
    /// <summary>
    /// Table binding comes from the K50_Rec base class.
    /// </summary>
    public K50(CALROREX.Database.MySQL.CMyDatabase db)
      : base(db)
    {
    }
    /// <summary>
    /// Produces, for example, "K50: mydb.k50.recid = 1", relying on K50_Rec exposing RECID.
    /// </summary>
    public override string ToString()
    {
      return string.Format("K50: {0}.k50.recid = {1}"
        , DatabaseName, RECID.ToString()
      );
    }
  }
  #endregion K50
} // namespace ArCalcCost
