namespace ArCalcCost
{
  /*
    * ============================================================================
    *  Zusätzliche Kapitelunterstrukturen
    *  Mycase: DATAWIN
    *  Akte  : ...
    *  @EKG  : Zusätzliche Kapitelunterstrukturen
    * 
    *  Diese Datei wurde anhand den Informationen der aktuellen 
    *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
    *  Änderungen dieser Datei gehen beim erneuten Import verloren !
    * ============================================================================
  */
  #region K15
  public class K15 : K15_Rec
  {
    /// <summary>
    /// Table binding comes from the K15_Rec base class.
    /// </summary>
    public K15(CALROREX.Database.MySQL.CMyDatabase db)
      : base(db)
    {
    }
    /// <summary>
    /// Produces, for example, "K15: mydb.k15.recid = 1", relying on K15_Rec exposing RECID.
    /// </summary>
    public override string ToString()
    {
      return string.Format("K15: {0}.k15.recid = {1}"
        , DatabaseName, RECID.ToString()
      );
    }
  }
  #endregion K15
} // namespace ArCalcCost
