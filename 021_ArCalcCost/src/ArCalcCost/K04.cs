namespace ArCalcCost
{
  /*
    * ============================================================================
    *  Zusätzliche Informationen
    *  Mycase: ALLGEMEIN
    *  Akte  : ...
    *  @EKG  : Zusätzliche Informationen
    * 
    *  Diese Datei wurde anhand den Informationen der aktuellen 
    *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
    *  Änderungen dieser Datei gehen beim erneuten Import verloren !
    * ============================================================================
  */
  #region K04
  public class K04 : K04_Rec
  {
    /// <summary>
    /// Table binding comes from K04_Rec, which passes "K04".
    /// </summary>
    public K04(CALROREX.Database.MySQL.CMyDatabase db)
      : base(db)
    {
    }
    /// <summary>
    /// Produces, for example, "K04: mydb.k04.recid = 4"; the string is formatted the same way as
    /// for the other tables.
    /// </summary>
    public override string ToString()
    {
      return string.Format("K04: {0}.k04.recid = {1}"
        , DatabaseName, RECID.ToString()
      );
    }
  }
  #endregion K04
} // namespace
