namespace ArCalcCost
{
  /*
    * ============================================================================
    *  Kalkulations-Koeffizienten
    *  Mycase: DATAWIN
    *  Akte  : ...
    *  @EKG  : Kalkulations-Koeffizienten
    * 
    *  Diese Datei wurde anhand den Informationen der aktuellen 
    *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
    *  Änderungen dieser Datei gehen beim erneuten Import verloren !
    * ============================================================================
  */
  #region K20
  public class K20 : K20_Rec
  {
    /// <summary>
    /// Table binding comes from the K20_Rec base class.
    /// </summary>
    public K20(CALROREX.Database.MySQL.CMyDatabase db)
      : base(db)
    {
    }
    /// <summary>
    /// Produces, for example, "K20: mydb.k20.recid = 3", relying on K20_Rec exposing RECID.
    /// </summary>
    public override string ToString()
    {
      return string.Format("K20: {0}.k20.recid = {1}"
        , DatabaseName, RECID.ToString()
      );
    }
  }
  #endregion K20
} // namespace ArCalcCost
