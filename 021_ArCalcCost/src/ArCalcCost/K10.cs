namespace ArCalcCost
{
  /*
    * ============================================================================
    *  Informationen zur Kapitelunterstruktur
    *  Mycase: DATAWIN
    *  Akte  : ...
    *  @EKG  : Informationen zur Kapitelunterstruktur
    * 
    *  Diese Datei wurde anhand den Informationen der aktuellen 
    *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
    *  Änderungen dieser Datei gehen beim erneuten Import verloren !
    * ============================================================================
  */
  #region K10
  public class K10 : K10_Rec
  {
    /// <summary>
    /// Table binding comes from K10_Rec, which passes "K10".
    /// </summary>
    public K10(CALROREX.Database.MySQL.CMyDatabase db)
      : base(db)
    {
    }
    /// <summary>
    /// Produces, for example, "K10: mydb.k10.recid = 8"; the table name is written in lower case.
    /// </summary>
    public override string ToString()
    {
      return string.Format("K10: {0}.k10.recid = {1}"
        , DatabaseName, RECID.ToString()
      );
    }
  }
  #endregion K10
} // namespace ArCalcCost
