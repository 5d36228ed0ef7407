/*
 * Typed record over the K03 table in a file-wide region. Properties forward to CMyRec field
 * accessors by fixed key, and the constructor binds the record to a database and the table name.
 */
#region K03_Rec
using CALROREX.Standard.CALROREXDateTime;
using CALROREX.Database.MySQL;
namespace ArCalcCost
{
  /*
    * ============================================================================
    *  Leistungstext, Unterbereich
    *  Mycase: DATAWIN
    *  Akte  : ...
    *  @EKG  : Leistungstext, Unterbereich
    * 
    *  Diese Datei wurde anhand den Informationen der aktuellen 
    *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
    *  Änderungen dieser Datei gehen beim erneuten Import verloren !
    * ============================================================================
  */
  public abstract class K03_Rec : CMyRec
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
    /// <summary>
    /// PREISART is stored as an int. This class attaches no meaning to its values.
    /// </summary>
    public int PREISART
    {
      get { return GetFieldInt32("PREISART"); }
      set { SetFieldInt32("PREISART", value); }
    }
    /// <summary>
    /// PREIS is the only floating-point field here, read and written as double through
    /// GetFieldDouble and SetFieldDouble, so binary rounding applies. For example, 0.1 + 0.2 as
    /// doubles gives 0.30000000000000004 rather than 0.3.
    /// </summary>
    public double PREIS
    {
      get { return GetFieldDouble("PREIS"); }
      set { SetFieldDouble("PREIS", value); }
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
    /// Passes K03 as the table name to CMyRec. The class is abstract, so it is built only via a
    /// derived type.
    /// </summary>
    public K03_Rec
    (
      CALROREX.Database.MySQL.CMyDatabase db
    )
      : base(db, "K03")
    {
    }
  }
}
#endregion K03_Rec
