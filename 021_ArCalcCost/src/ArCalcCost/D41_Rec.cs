/*
 * ============================================================================
 *  D41
 *  Mycase: DATAWIN
 *  Akte  : ...
 *  @EKG  : D41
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
  /// Typed record over the D41 table with the same accessor pattern as D40_Rec. The getter and
  /// setter of each property share one field key, and each property's C# type follows the accessor
  /// it uses (Int32, Text or Date).
  /// </summary>
  public abstract class D41_Rec : CMyRec
  {
    public int RECID
    {
      get { return GetFieldInt32("RECID"); }
      set { SetFieldInt32("RECID", value); }
    }
    /// <summary>
    /// RECID_D40 is an int field read and written like RECID. This class does not check that the
    /// value matches any D40 row.
    /// </summary>
    public int RECID_D40
    {
      get { return GetFieldInt32("RECID_D40"); }
      set { SetFieldInt32("RECID_D40", value); }
    }
    public string KAG
    {
      get { return GetFieldText("KAG"); }
      set { SetFieldText("KAG", value); }
    }
    public string ELEMENT
    {
      get { return GetFieldText("ELEMENT"); }
      set { SetFieldText("ELEMENT", value); }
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
    /// Passes the table name D41 to CMyRec along with the database. Derived types must supply the
    /// database.
    /// </summary>
    public D41_Rec
    (
      CALROREX.Database.MySQL.CMyDatabase db
    )
      : base(db, "D41")
    {
    }
  }
} // namespace
