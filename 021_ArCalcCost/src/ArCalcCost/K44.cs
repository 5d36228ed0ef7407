namespace ArCalcCost
{
  /*
    * ============================================================================
    *  Leistungsblatt Ergänzungstext
    *  Mycase: DATAWIN
    *  Akte  : ...
    *  @EKG  : DATAWIN: Leistungsblatt Ergänzungstext
    * 
    *  Diese Datei wurde anhand den Informationen der aktuellen 
    *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
    *  Änderungen dieser Datei gehen beim erneuten Import verloren !
    * ============================================================================
  */
  #region K44
  public class K44 : K44_Rec
  {
    /// <summary>
    /// Table binding comes from the K44_Rec base class.
    /// </summary>
    public K44(CALROREX.Database.MySQL.CMyDatabase db)
      : base(db)
    {
    }
    /// <summary>
    /// Produces, for example, "K44: mydb.k44.recid = 7", relying on K44_Rec exposing RECID.
    /// </summary>
    public override string ToString()
    {
      return string.Format("K44: {0}.k44.recid = {1}"
        , DatabaseName, RECID.ToString()
      );
    }
  }
  #endregion K44
} // namespace ArCalcCost
