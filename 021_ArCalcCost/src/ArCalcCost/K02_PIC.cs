namespace ArCalcCost
{
  /*
    * ============================================================================
    *  Bildteil
    *  Mycase: DATAWIN
    *  Akte  : ...
    *  @EKG  : DATAWIN : Bildteil
    * 
    *  Diese Datei wurde anhand den Informationen der aktuellen 
    *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
    *  Änderungen dieser Datei gehen beim erneuten Import verloren !
    * ============================================================================
  */
  #region K02_PIC
  public class K02_PIC : K02_PIC_Rec
  {
    /// <summary>
    /// Table binding comes from K02_PIC_Rec, which passes "K02_PIC".
    /// </summary>
    public K02_PIC(CALROREX.Database.MySQL.CMyDatabase db)
      : base(db)
    {
    }
    /// <summary>
    /// Produces, for example, "K02_PIC: mydb.k02_pic.recid = 5"; the image blob is never read here.
    /// </summary>
    public override string ToString()
    {
      return string.Format("K02_PIC: {0}.k02_pic.recid = {1}"
        , DatabaseName, RECID.ToString()
      );
    }
  }
  #endregion K02_PIC
} // namespace
