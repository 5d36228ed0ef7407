namespace ArCalcCost
{
  /*
    * ============================================================================
    *  DATAWIN: Bereiche/Untergruppenverzeichnis
    *  Mycase: DATAWIN
    *  Akte  : ...
    *  @EKG  : DATAWIN: Bereiche/Untergruppenverzeichnis
    * 
    *  Diese Datei wurde anhand den Informationen der aktuellen 
    *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
    *  Änderungen dieser Datei gehen beim erneuten Import verloren !
    * ============================================================================
  */
  #region K05
  public class K05 : K05_Rec
  {
    /// <summary>
    /// Table binding comes from K05_Rec, which passes "K05".
    /// </summary>
    public K05(CALROREX.Database.MySQL.CMyDatabase db)
      : base(db)
    {
    }
    /// <summary>
    /// Produces, for example, "K05: mydb.k05.recid = 2", built from DatabaseName and RECID only.
    /// </summary>
    public override string ToString()
    {
      return string.Format("K05: {0}.k05.recid = {1}"
        , DatabaseName, RECID.ToString()
      );
    }
  }
  #endregion K05
} // namespace ArCalcCost
