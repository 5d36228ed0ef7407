/*
 * ============================================================================
 *  D40
 *  Mycase: DATAWIN
 *  Akte  : ...
 *  @EKG  : D40
 * 
 *  Diese Datei wurde anhand den Informationen der aktuellen 
 *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
 *  Änderungen dieser Datei gehen beim erneuten Import verloren !
 * ============================================================================
*/
using CALROREX.Standard.CALROREXDateTime;
using CALROREX.Database.MySQL;

namespace ArCalcCost
{
  /// <summary>
  /// Typed record over the D40 table. Each property reads and writes one field through the CMyRec
  /// accessors, keyed by the string passed to them. The property name and the field key are
  /// therefore separate: renaming a property leaves the mapping unchanged, while editing a string
  /// changes which field is touched.
  /// </summary>
  public abstract class D40_Rec : CMyRec
  {
    public int RECID
    {
      get { return GetFieldInt32("RECID"); }
      set { SetFieldInt32("RECID", value); }
    }
    public int ARTID
    {
      get { return GetFieldInt32("ARTID"); }
      set { SetFieldInt32("ARTID", value); }
    }
    public short EIGNER
    {
      get { return GetFieldInt16("EIGNER"); }
      set { SetFieldInt16("EIGNER", value); }
    }
    public int ID
    {
      get { return GetFieldInt32("ID"); }
      set { SetFieldInt32("ID", value); }
    }
    public string TITEL
    {
      get { return GetFieldText("TITEL"); }
      set { SetFieldText("TITEL", value); }
    }
    public string ERFASST
    {
      get { return GetFieldText("ERFASST"); }
      set { SetFieldText("ERFASST", value); }
    }
    /// <summary>
    /// Date fields come back as CDateTime through GetFieldDate and SetFieldDate, not as
    /// System.DateTime.
    /// </summary>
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
    /// Binds the record to the given database and to the table name D40. The class is abstract, so
    /// only a derived type can call this.
    /// </summary>
    public D40_Rec
    (
      CALROREX.Database.MySQL.CMyDatabase db
    )
      : base(db, "D40")
    {
    }
  }
} // namespace
