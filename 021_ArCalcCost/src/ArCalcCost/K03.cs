namespace ArCalcCost
{
  /*
    * ============================================================================
    *  Leistungstext, Unterbereich
    *  Mycase: DATAWIN
    *  Akte  : ...
    *  @EKG  : Leistungstext, Unterbereich
    * 
    *  Diese Datei wurde anhand den Informationen der aktuellen 
    *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
    *  Änderungen dieser Datei gehen beim erneuten Import verloren !
    * ============================================================================
  */
  #region K03
  public class K03 : K03_Rec
  {
    /// <summary>
    /// Table binding comes from K03_Rec, which passes "K03".
    /// </summary>
    public K03(CALROREX.Database.MySQL.CMyDatabase db)
      : base(db)
    {
    }
    /// <summary>
    /// Produces, for example, "K03: mydb.k03.recid = 9", built from DatabaseName and RECID only.
    /// </summary>
    public override string ToString()
    {
      return string.Format("K03: {0}.k03.recid = {1}"
        , DatabaseName, RECID.ToString()
      );
    }
  }
  #endregion K03
} // namespace ArCalcCost
