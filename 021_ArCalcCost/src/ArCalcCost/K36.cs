namespace ArCalcCost
{
  /*
    * ============================================================================
    *  Kontext Kommentar
    *  Mycase: DATAWIN
    *  Akte  : ...
    *  @EKG  : Kontext Kommentar
    * 
    *  Diese Datei wurde anhand den Informationen der aktuellen 
    *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
    *  Änderungen dieser Datei gehen beim erneuten Import verloren !
    * ============================================================================
  */
  #region K36
  public class K36 : K36_Rec
  {
    /// <summary>
    /// Table binding comes from the K36_Rec base class.
    /// </summary>
    public K36(CALROREX.Database.MySQL.CMyDatabase db)
      : base(db)
    {
    }
    /// <summary>
    /// Produces, for example, "K36: mydb.k36.recid = 2", relying on K36_Rec exposing RECID.
    /// </summary>
    public override string ToString()
    {
      return string.Format("K36: {0}.k36.recid = {1}"
        , DatabaseName, RECID.ToString()
      );
    }
  }
  #endregion K36
} // namespace ArCalcCost
