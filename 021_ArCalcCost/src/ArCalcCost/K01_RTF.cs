namespace ArCalcCost
{
  /*
    * ============================================================================
    *  Zeichnungen und Objektbeschreibungen der Leistungstexte
    *  Mycase: DATAWIN
    *  Akte  : ...
    *  @EKG  : Zeichnungen und Objektbeschreibungen der Leistungstexte
    * 
    *  Diese Datei wurde anhand den Informationen der aktuellen 
    *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
    *  Änderungen dieser Datei gehen beim erneuten Import verloren !
    * ============================================================================
  */
  #region K01_RTF
  public class K01_RTF : K01_RTF_Rec
  {
    /// <summary>
    /// Table binding comes from K01_RTF_Rec, which passes "K01_RTF".
    /// </summary>
    public K01_RTF(CALROREX.Database.MySQL.CMyDatabase db)
      : base(db)
    {
    }
    /// <summary>
    /// Produces, for example, "K01_RTF: mydb.k01_rtf.recid = 3"; it reads only DatabaseName and
    /// RECID.
    /// </summary>
    public override string ToString()
    {
      return string.Format("K01_RTF: {0}.k01_rtf.recid = {1}"
        , DatabaseName, RECID.ToString()
      );
    }
  }
  #endregion K01_RTF
} // namespace
