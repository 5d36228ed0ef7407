/*
 * Typed record over the K01 table inside a file-wide region. Properties forward to CMyRec field
 * accessors by fixed string key, with the accessor deciding each C# type, and the constructor ties
 * the record to a database and the table name K01.
 */
#region K01_Rec
using CALROREX.Standard.CALROREXDateTime;
using CALROREX.Database.MySQL;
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
  public abstract class K01_Rec : CMyRec
  {
    public int RECID
    {
      get { return GetFieldInt32("RECID"); }
      set { SetFieldInt32("RECID", value); }
    }
    /// <summary>
    /// NPKKAP, VERSION, SPRACHE and AUSGABE are 16-bit fields read with GetFieldInt16. A setter
    /// therefore takes a short, and a value outside -32768 to 32767 cannot be passed without an
    /// explicit cast.
    /// </summary>
    public short NPKKAP
    {
      get { return GetFieldInt16("NPKKAP"); }
      set { SetFieldInt16("NPKKAP", value); }
    }
    public short VERSION
    {
      get { return GetFieldInt16("VERSION"); }
      set { SetFieldInt16("VERSION", value); }
    }
    public short SPRACHE
    {
      get { return GetFieldInt16("SPRACHE"); }
      set { SetFieldInt16("SPRACHE", value); }
    }
    public short AUSGABE
    {
      get { return GetFieldInt16("AUSGABE"); }
      set { SetFieldInt16("AUSGABE", value); }
    }
    public string TEXT
    {
      get { return GetFieldText("TEXT"); }
      set { SetFieldText("TEXT", value); }
    }
    /// <summary>
    /// FLAGS is a 32-bit integer field. This class stores and returns it whole and defines no
    /// individual flag values.
    /// </summary>
    public int FLAGS
    {
      get { return GetFieldInt32("FLAGS"); }
      set { SetFieldInt32("FLAGS", value); }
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
    public int REV_COUNT
    {
      get { return GetFieldInt32("REV_COUNT"); }
      set { SetFieldInt32("REV_COUNT", value); }
    }
    /// <summary>
    /// Passes the database and the table name K01 to CMyRec. Only derived types can construct it,
    /// since the class is abstract.
    /// </summary>
    public K01_Rec
    (
      CALROREX.Database.MySQL.CMyDatabase db
    )
      : base(db, "K01")
    {
    }
  }
}
#endregion K01_Rec
