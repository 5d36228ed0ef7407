namespace ArCalcCost
{
  /*
    * ============================================================================
    *  Informationen zur Kapitel-Struktur
    *  Mycase: DATAWIN
    *  Akte  : ...
    *  @EKG  : Informationen zur Kapitel-Struktur
    * 
    *  Diese Datei wurde anhand den Informationen der aktuellen 
    *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
    *  Änderungen dieser Datei gehen beim erneuten Import verloren !
    * ============================================================================
  */
#region K01
  public class K01 : K01_Rec
  {
    /// <summary>
    /// Table binding comes from K01_Rec, which passes "K01".
    /// </summary>
    public K01(CALROREX.Database.MySQL.CMyDatabase db)
      : base(db)
    {
    }
    /// <summary>
    /// Diagnostic text such as "K01: mydb.k01.recid = 7"; the table name is written in lower case
    /// even though the record binds "K01".
    /// </summary>
    public override string ToString()
    {
      return string.Format("K01: {0}.k01.recid = {1}"
        , DatabaseName, RECID.ToString()
      );
    }
  }
  #endregion K01
} // namespace
