/*
 * Typed record over the K02 table within a file-wide region, where each property forwards to a
 * CMyRec field accessor by fixed key. Unlike most record classes here, it exposes no ERFASST,
 * MUTATOR, date or REV_COUNT properties, which is why only the CALROREX.Database.MySQL namespace
 * is imported.
 */
#region K02_Rec
using CALROREX.Database.MySQL;
namespace ArCalcCost
{
  /*
    * ============================================================================
    *  Leistungsposition
    *  Mycase: DATAWIN
    *  Akte  : ...
    *  @EKG  : Leistungsposition
    * 
    *  Diese Datei wurde anhand den Informationen der aktuellen 
    *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
    *  Änderungen dieser Datei gehen beim erneuten Import verloren !
    * ============================================================================
  */
  public abstract class K02_Rec : CMyRec
  {
    public int RECID
    {
      get { return GetFieldInt32("RECID"); }
      set { SetFieldInt32("RECID", value); }
    }
    public int RECID_K01
    {
      get { return GetFieldInt32("RECID_K01"); }
      set { SetFieldInt32("RECID_K01", value); }
    }
    /// <summary>
    /// NPKPOS is a 32-bit int, while PUBCODE and REPEAT below are 16-bit shorts.
    /// </summary>
    public int NPKPOS
    {
      get { return GetFieldInt32("NPKPOS"); }
      set { SetFieldInt32("NPKPOS", value); }
    }
    /// <summary>
    /// RECID_K02_PIC is an int field. This class reads and writes it without loading any K02_PIC
    /// record.
    /// </summary>
    public int RECID_K02_PIC
    {
      get { return GetFieldInt32("RECID_K02_PIC"); }
      set { SetFieldInt32("RECID_K02_PIC", value); }
    }
    public string TEXT
    {
      get { return GetFieldText("TEXT"); }
      set { SetFieldText("TEXT", value); }
    }
    public string SUCHTITEL
    {
      get { return GetFieldText("SUCHTITEL"); }
      set { SetFieldText("SUCHTITEL", value); }
    }
    public string EINHEIT
    {
      get { return GetFieldText("EINHEIT"); }
      set { SetFieldText("EINHEIT", value); }
    }
    public short PUBCODE
    {
      get { return GetFieldInt16("PUBCODE"); }
      set { SetFieldInt16("PUBCODE", value); }
    }
    public short REPEAT
    {
      get { return GetFieldInt16("REPEAT"); }
      set { SetFieldInt16("REPEAT", value); }
    }
    /// <summary>
    /// Passes K02 as the table name to CMyRec together with the database.
    /// </summary>
    public K02_Rec
    (
      CALROREX.Database.MySQL.CMyDatabase db
    )
      : base(db, "K02")
    {
    }
  }
}
#endregion K02_Rec
