/*
 * Typed record over the K02_PIC table, enclosed in a file-wide region. Properties forward to
 * CMyRec field accessors under fixed keys, and the constructor binds the record to a database and
 * the table name.
 */
#region K02_PIC_Rec
using CALROREX.Standard.CALROREXDateTime;
using CALROREX.Database.MySQL;
namespace ArCalcCost
{
  /*
    * ============================================================================
    *  Bildteil
    *  Mycase: DATAWIN
    *  Akte  : ...
    *  @EKG  : DATAWIN : Bildteil
    * 
    *  Diese Datei wurde anhand den Informationen der aktuellen 
    *  Datenbank-Dekriptionen automatisch erstellt ! Alle 
    *  Änderungen dieser Datei gehen beim erneuten Import verloren !
    * ============================================================================
  */
  public abstract class K02_PIC_Rec : CMyRec
  {
    public int RECID
    {
      get { return GetFieldInt32("RECID"); }
      set { SetFieldInt32("RECID", value); }
    }
    /// <summary>
    /// BILDNR is an int field separate from RECID. Both are read with GetFieldInt32 and written
    /// with SetFieldInt32.
    /// </summary>
    public int BILDNR
    {
      get { return GetFieldInt32("BILDNR"); }
      set { SetFieldInt32("BILDNR", value); }
    }
    /// <summary>
    /// BILD is binary, read and written as a byte array through the blob accessors. This class does
    /// no processing on the bytes.
    /// </summary>
    public byte[] BILD
    {
      get { return GetFieldBlob("BILD"); }
      set { SetFieldBlob("BILD", value); }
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
    /// Passes K02_PIC as the table name to CMyRec together with the database. Being abstract, the
    /// class is only built through a derived type.
    /// </summary>
    public K02_PIC_Rec
    (
      CALROREX.Database.MySQL.CMyDatabase db
    )
      : base(db, "K02_PIC")
    {
    }
  }
}
#endregion K02_PIC_Rec
