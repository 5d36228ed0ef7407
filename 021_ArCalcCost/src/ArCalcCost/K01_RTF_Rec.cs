/*
 * Typed record over the K01_RTF table, with a region wrapped around the whole file. Each property
 * reads and writes one field through a CMyRec accessor under a fixed string key, and the
 * constructor binds the record to a database and the table name. The getter and setter of every
 * property use the same key.
 */
#region K01_RTF_Rec
using CALROREX.Standard.CALROREXDateTime;
using CALROREX.Database.MySQL;
namespace ArCalcCost
{
  /*
    * ============================================================================
    *  Zeichnungen und Objektbeschreibungen der Leistungstexte
    *  Mycase: DATAWIN
    *  Akte  : ...
    *  @EKG  : Zeichnungen und Objektbeschreibungen der Leistungstexte
    * 
    *  Diese Datei wurde anhand den Informationen der aktuellen 
    *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
    *  Änderungen dieser Datei gehen beim erneuten Import verloren !
    * ============================================================================
  */
  public abstract class K01_RTF_Rec : CMyRec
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
    /// RTF is stored as text through GetFieldText, while PDF below is binary through GetFieldBlob.
    /// </summary>
    public string RTF
    {
      get { return GetFieldText("RTF"); }
      set { SetFieldText("RTF", value); }
    }
    /// <summary>
    /// PDF is returned as a byte array from GetFieldBlob. This class does no conversion or checking
    /// of its content.
    /// </summary>
    public byte[] PDF
    {
      get { return GetFieldBlob("PDF"); }
      set { SetFieldBlob("PDF", value); }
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
    /// Passes the table name K01_RTF to CMyRec along with the database. The class is abstract, so
    /// only a derived type constructs it.
    /// </summary>
    public K01_RTF_Rec
    (
      CALROREX.Database.MySQL.CMyDatabase db
    )
      : base(db, "K01_RTF")
    {
    }
  }
}
#endregion K01_RTF_Rec
