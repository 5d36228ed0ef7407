/*
 * ============================================================================
 *  ArCalc@ Information : DINF
 *  Mycase: ALLGEMEIN
 *  Akte  : ...
 *  @EKG  : ArCalc@ Information : DINF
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
  /// Typed record over the DINF table. Each property forwards to a CMyRec field accessor under a
  /// fixed field key, and the accessor chosen sets the property's C# type.
  /// </summary>
  public abstract class DINF_Rec : CMyRec
  {
    public int RECID
    {
      get { return GetFieldInt32("RECID"); }
      set { SetFieldInt32("RECID", value); }
    }
    /// <summary>
    /// GUID is the only property here backed by GetFieldGUID and SetFieldGUID, so it surfaces as
    /// System.Guid rather than as text.
    /// </summary>
    public System.Guid GUID
    {
      get { return GetFieldGUID("GUID"); }
      set { SetFieldGUID("GUID", value); }
    }
    public string MANDANT
    {
      get { return GetFieldText("MANDANT"); }
      set { SetFieldText("MANDANT", value); }
    }
    /// <summary>
    /// VERSION_STRUCT is an integer field, while VERSION_INFO is text and VERSION_DATUM is a
    /// CDateTime. These are three separate fields, each with its own key.
    /// </summary>
    public int VERSION_STRUCT
    {
      get { return GetFieldInt32("VERSION_STRUCT"); }
      set { SetFieldInt32("VERSION_STRUCT", value); }
    }
    public string VERSION_INFO
    {
      get { return GetFieldText("VERSION_INFO"); }
      set { SetFieldText("VERSION_INFO", value); }
    }
    public CDateTime VERSION_DATUM
    {
      get { return GetFieldDate("VERSION_DATUM"); }
      set { SetFieldDate("VERSION_DATUM", value); }
    }
    public CDateTime ERF_TIME
    {
      get { return GetFieldDate("ERF_TIME"); }
      set { SetFieldDate("ERF_TIME", value); }
    }
    public string ERFASST
    {
      get { return GetFieldText("ERFASST"); }
      set { SetFieldText("ERFASST", value); }
    }
    public CDateTime MUT_TIME
    {
      get { return GetFieldDate("MUT_TIME"); }
      set { SetFieldDate("MUT_TIME", value); }
    }
    public string MUTATOR
    {
      get { return GetFieldText("MUTATOR"); }
      set { SetFieldText("MUTATOR", value); }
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
    /// Binds the record to the database and to the table name DINF. Because the class is abstract,
    /// it is only built through a derived type.
    /// </summary>
    public DINF_Rec
    (
      CALROREX.Database.MySQL.CMyDatabase db
    )
      : base(db, "DINF")
    {
    }
  }
} // namespace
