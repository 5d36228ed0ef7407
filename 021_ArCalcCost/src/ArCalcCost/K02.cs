namespace ArCalcCost
{
  /*
    * ============================================================================
    *  Leistungsposition
    *  Mycase: DATAWIN
    *  Akte  : ...
    *  @EKG  : Leistungsposition
    * 
    *  Diese Datei wurde anhand den Informationen der aktuellen 
    *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
    *  Änderungen dieser Datei gehen beim erneuten Import verloren !
    * ============================================================================
  */
  #region K02
  public class K02 : K02_Rec
  {
    /// <summary>
    /// Table binding comes from K02_Rec, which passes "K02".
    /// </summary>
    public K02(CALROREX.Database.MySQL.CMyDatabase db)
      : base(db)
    {
    }
    /// <summary>
    /// Produces, for example, "K02: mydb.k02.recid = 12", built from DatabaseName and RECID only.
    /// </summary>
    public override string ToString()
    {
      return string.Format("K02: {0}.k02.recid = {1}"
        , DatabaseName, RECID.ToString()
      );
    }
  }
  #endregion K02
} // namespace
