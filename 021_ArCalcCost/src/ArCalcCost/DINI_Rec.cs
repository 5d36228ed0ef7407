/*
 * ============================================================================
 *  Programm-Einstellungen : DINI
 *  Mycase: ALLGEMEIN
 *  Akte  : ...
 *  @EKG  : Programm-Einstellungen : DINI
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
  /// Typed record over the DINI table, following the same field-accessor pattern as the other
  /// record classes. Unlike DINF_Rec it has no TIMESTAMP property; its only dates are ERF_TIME and
  /// MUT_TIME.
  /// </summary>
  public abstract class DINI_Rec : CMyRec
  {
    public int RECID
    {
      get { return GetFieldInt32("RECID"); }
      set { SetFieldInt32("RECID", value); }
    }
    public string USERSHORT
    {
      get { return GetFieldText("USERSHORT"); }
      set { SetFieldText("USERSHORT", value); }
    }
    /// <summary>
    /// USERSHORT, GROUP, KEY and VALUE are all read and written as text through GetFieldText and
    /// SetFieldText, so a caller must convert any typed setting itself.
    /// </summary>
    public string GROUP
    {
      get { return GetFieldText("GROUP"); }
      set { SetFieldText("GROUP", value); }
    }
    public string KEY
    {
      get { return GetFieldText("KEY"); }
      set { SetFieldText("KEY", value); }
    }
    public string VALUE
    {
      get { return GetFieldText("VALUE"); }
      set { SetFieldText("VALUE", value); }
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
    /// <summary>
    /// REV_COUNT is an int field. This class only reads and writes it and never increments it.
    /// </summary>
    public int REV_COUNT
    {
      get { return GetFieldInt32("REV_COUNT"); }
      set { SetFieldInt32("REV_COUNT", value); }
    }
    /// <summary>
    /// Passes the table name DINI to the CMyRec base together with the database.
    /// </summary>
    public DINI_Rec
    (
      CALROREX.Database.MySQL.CMyDatabase db
    )
      : base(db, "DINI")
    {
    }
  }
} // namespace
