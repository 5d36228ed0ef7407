/*
 * Typed record over the K05 table within a file-wide region. Properties forward to CMyRec field
 * accessors by fixed key, with the accessor fixing each C# type, and the constructor binds the
 * record to a database and the table name.
 */
#region K05_Rec
using CALROREX.Standard.CALROREXDateTime;
using CALROREX.Database.MySQL;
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
  public abstract class K05_Rec : CMyRec
  {
    public int RECID
    {
      get { return GetFieldInt32("RECID"); }
      set { SetFieldInt32("RECID", value); }
    }
    /// <summary>
    /// VERSION and SPRACHE are 16-bit fields read through GetFieldInt16, so their setters take
    /// short values.
    /// </summary>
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
    /// <summary>
    /// NUMMER is exposed as a string through GetFieldText, not as a number, so a caller that needs
    /// arithmetic must parse it.
    /// </summary>
    public string NUMMER
    {
      get { return GetFieldText("NUMMER"); }
      set { SetFieldText("NUMMER", value); }
    }
    public string TEXT
    {
      get { return GetFieldText("TEXT"); }
      set { SetFieldText("TEXT", value); }
    }
    /// <summary>
    /// EINHEIT is plain text with no validation in this class.
    /// </summary>
    public string EINHEIT
    {
      get { return GetFieldText("EINHEIT"); }
      set { SetFieldText("EINHEIT", value); }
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
    /// Passes K05 as the table name to CMyRec together with the database. The class is abstract, so
    /// only derived types call this.
    /// </summary>
    public K05_Rec
    (
      CALROREX.Database.MySQL.CMyDatabase db
    )
      : base(db, "K05")
    {
    }
  }
}
#endregion K05_Rec
