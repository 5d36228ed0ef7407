using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// D17_Rec: Table Descriptor for Projektart Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: d17<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  abstract public class D17_Rec : CMyRec
  {
    /// <summary>
    /// RECID property of the D17_Rec record. Table:d17 [D17] Description:recid [RECID]
    /// </summary>
    public Int32 RECID 
    {
      // Column names are string literals and must match table D17 exactly; a wrong name is found
      // only at run time.
      get { return GetFieldInt32("RECID"); }
      set { SetFieldInt32("RECID",value); }
    }
    /// <summary>
    /// SPRACHE property of the D17_Rec record. Table:d17 [D17] Description:sprache [SPRACHE]
    /// </summary>
    public Byte SPRACHE 
    {
      get { return GetFieldByte("SPRACHE"); }
      set { SetFieldByte("SPRACHE",value); }
    }
    /// <summary>
    /// PROJEKTART_ID property of the D17_Rec record. Table:d17 [D17] Description:projektart_id [PROJEKTART_ID]
    /// </summary>
    public Int32 PROJEKTART_ID 
    {
      // PROJEKTART_ID is Int32 here, while D15_Rec keeps PROJEKTART as a Byte, so only ids 0
      // through 255 carry over into that field.
      get { return GetFieldInt32("PROJEKTART_ID"); }
      set { SetFieldInt32("PROJEKTART_ID",value); }
    }
    /// <summary>
    /// BEZEICHNUNG property of the D17_Rec record. Table:d17 [D17] Description:bezeichnung [BEZEICHNUNG]
    /// </summary>
    public String BEZEICHNUNG 
    {
      get { return GetFieldText("BEZEICHNUNG"); }
      set { SetFieldText("BEZEICHNUNG",value); }
    }
    /// <summary>
    /// CODE property of the D17_Rec record. Table:d17 [D17] Description:code [CODE]
    /// </summary>
    public Byte CODE 
    {
      // CODE is a Byte, so only 0 through 255 fit.
      get { return GetFieldByte("CODE"); }
      set { SetFieldByte("CODE",value); }
    }
    /// <summary>
    /// FLAGS property of the D17_Rec record. Table:d17 [D17] Description:flags [FLAGS]
    /// </summary>
    public Int32 FLAGS 
    {
      // FLAGS bits are not named in this class; callers must share their meaning.
      get { return GetFieldInt32("FLAGS"); }
      set { SetFieldInt32("FLAGS",value); }
    }
    /// <summary>
    /// ERF_TIME property of the D17_Rec record. Table:d17 [D17] Description:erf_time [ERF_TIME]
    /// </summary>
    public CDateTime ERF_TIME 
    {
      // Dates pass as CDateTime rather than System.DateTime.
      get { return GetFieldDate("ERF_TIME"); }
      set { SetFieldDate("ERF_TIME",value); }
    }
    /// <summary>
    /// ERFASST property of the D17_Rec record. Table:d17 [D17] Description:erfasst [ERFASST]
    /// </summary>
    public String ERFASST 
    {
      get { return GetFieldText("ERFASST"); }
      set { SetFieldText("ERFASST",value); }
    }
    /// <summary>
    /// MUT_TIME property of the D17_Rec record. Table:d17 [D17] Description:mut_time [MUT_TIME]
    /// </summary>
    public CDateTime MUT_TIME 
    {
      get { return GetFieldDate("MUT_TIME"); }
      set { SetFieldDate("MUT_TIME",value); }
    }
    /// <summary>
    /// MUTATOR property of the D17_Rec record. Table:d17 [D17] Description:mutator [MUTATOR]
    /// </summary>
    public String MUTATOR 
    {
      get { return GetFieldText("MUTATOR"); }
      set { SetFieldText("MUTATOR",value); }
    }
    /// <summary>
    /// REV_COUNT property of the D17_Rec record. Table:d17 [D17] Description:rev_count [REV_COUNT]
    /// </summary>
    public Int32 REV_COUNT 
    {
      get { return GetFieldInt32("REV_COUNT"); }
      set { SetFieldInt32("REV_COUNT",value); }
    }
    /// <summary>
    /// Constructor of the D17_Rec. Record instances are necessary to read and to write 
    /// rows from and to the Table: d17 [D17] of the database.
    /// The calling function may pass the database reference to the database where the Table: 
    /// d17 [D17] is located in.
    /// </summary>
    /// <param name="db">MySQL Database reference</param>
    public D17_Rec(CMyDatabase db)
      :base(db,"D17")
    { } // D17_Rec
  }// D17_Rec
} // ArCalcCost
