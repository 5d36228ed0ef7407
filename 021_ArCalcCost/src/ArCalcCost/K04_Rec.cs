/*
 * Typed record over the K04 table inside a file-wide region, where properties forward to CMyRec
 * field accessors by fixed key. It has no audit or date properties, so only
 * CALROREX.Database.MySQL is imported.
 */
#region K04_Rec
using CALROREX.Database.MySQL;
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
  public abstract class K04_Rec : CMyRec
  {
    public int RECID
    {
      get { return GetFieldInt32("RECID"); }
      set { SetFieldInt32("RECID", value); }
    }
    public int RECID_K02
    {
      get { return GetFieldInt32("RECID_K02"); }
      set { SetFieldInt32("RECID_K02", value); }
    }
    public short VARIABLE
    {
      get { return GetFieldInt16("VARIABLE"); }
      set { SetFieldInt16("VARIABLE", value); }
    }
    public string TEXT
    {
      get { return GetFieldText("TEXT"); }
      set { SetFieldText("TEXT", value); }
    }
    /// <summary>
    /// ALTCODE is the only byte field, read via GetFieldByte, so its setter accepts only values
    /// from 0 to 255.
    /// </summary>
    public byte ALTCODE
    {
      get { return GetFieldByte("ALTCODE"); }
      set { SetFieldByte("ALTCODE", value); }
    }
    public short BEGINN
    {
      get { return GetFieldInt16("BEGINN"); }
      set { SetFieldInt16("BEGINN", value); }
    }
    /// <summary>
    /// RECID_K36 is an int field and INFO_K16 below is a text field. Neither is resolved to another
    /// record in this class.
    /// </summary>
    public int RECID_K36
    {
      get { return GetFieldInt32("RECID_K36"); }
      set { SetFieldInt32("RECID_K36", value); }
    }
    public string INFO_K16
    {
      get { return GetFieldText("INFO_K16"); }
      set { SetFieldText("INFO_K16", value); }
    }
    /// <summary>
    /// Passes K04 as the table name to CMyRec together with the database.
    /// </summary>
    public K04_Rec
    (
      CALROREX.Database.MySQL.CMyDatabase db
    )
      : base(db, "K04")
    {
    }
  }
}
#endregion K04_Rec
