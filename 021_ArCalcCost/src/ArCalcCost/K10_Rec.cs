/*
 * Typed record over the K10 table in a file-wide region. Each property forwards to a CMyRec field
 * accessor under a fixed key, and the constructor binds the record to a database and the table
 * name K10.
 */
#region K10_Rec
using CALROREX.Standard.CALROREXDateTime;
using CALROREX.Database.MySQL;
namespace ArCalcCost
{
  /*
    * ============================================================================
    *  Informationen zur Kapitelunterstruktur
    *  Mycase: DATAWIN
    *  Akte  : ...
    *  @EKG  : Informationen zur Kapitelunterstruktur
    * 
    *  Diese Datei wurde anhand den Informationen der aktuellen 
    *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
    *  Änderungen dieser Datei gehen beim erneuten Import verloren !
    * ============================================================================
  */
  public abstract class K10_Rec : CMyRec
  {
    public int RECID
    {
      get { return GetFieldInt32("RECID"); }
      set { SetFieldInt32("RECID", value); }
    }
    /// <summary>
    /// RECID_K19 is an int field. This class stores it without loading or checking any K19 record.
    /// </summary>
    public int RECID_K19
    {
      get { return GetFieldInt32("RECID_K19"); }
      set { SetFieldInt32("RECID_K19", value); }
    }
    /// <summary>
    /// KAG and TEXT are both text fields read through GetFieldText and written through
    /// SetFieldText.
    /// </summary>
    public string KAG
    {
      get { return GetFieldText("KAG"); }
      set { SetFieldText("KAG", value); }
    }
    public string TEXT
    {
      get { return GetFieldText("TEXT"); }
      set { SetFieldText("TEXT", value); }
    }
    public string ERFASST
    {
      get { return GetFieldText("ERFASST"); }
      set { SetFieldText("ERFASST", value); }
    }
    public CDateTime ERF_TIME
    {
      get { return GetFieldDate("ERF_TIME"); }
      set { SetFieldDate("ERF_TIME", value); }
    }
    public string MUTATOR
    {
      get { return GetFieldText("MUTATOR"); }
      set { SetFieldText("MUTATOR", value); }
    }
    public CDateTime MUT_TIME
    {
      get { return GetFieldDate("MUT_TIME"); }
      set { SetFieldDate("MUT_TIME", value); }
    }
    public CDateTime TIMESTAMP
    {
      get { return GetFieldDate("TIMESTAMP"); }
      set { SetFieldDate("TIMESTAMP", value); }
    }
    /// <summary>
    /// REV_COUNT is an int field that this class only reads and writes.
    /// </summary>
    public int REV_COUNT
    {
      get { return GetFieldInt32("REV_COUNT"); }
      set { SetFieldInt32("REV_COUNT", value); }
    }
    /// <summary>
    /// Passes the database and the table name K10 to CMyRec. The class is abstract, so a derived
    /// type must call this.
    /// </summary>
    public K10_Rec
    (
      CALROREX.Database.MySQL.CMyDatabase db
    )
      : base(db, "K10")
    {
    }
  }
}
#endregion K10_Rec
