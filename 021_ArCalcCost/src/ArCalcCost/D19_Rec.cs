using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// D19_Rec: Land Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: d19<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  abstract public class D19_Rec : CMyRec
  {
    /// <summary>
    /// RECID property of the D19_Rec record. Table:d19 [D19] Description:recid [RECID]
    /// </summary>
    public Int32 RECID 
    {
      // Column names are string literals and must match table D19 exactly; a wrong name is found
      // only at run time.
      get { return GetFieldInt32("RECID"); }
      set { SetFieldInt32("RECID",value); }
    }
    /// <summary>
    /// SPRACHE property of the D19_Rec record. Table:d19 [D19] Description:sprache [SPRACHE]
    /// </summary>
    public Byte SPRACHE 
    {
      get { return GetFieldByte("SPRACHE"); }
      set { SetFieldByte("SPRACHE",value); }
    }
    /// <summary>
    /// KURZZEICHEN property of the D19_Rec record. Table:d19 [D19] Description:kurzzeichen [KURZZEICHEN]
    /// </summary>
    public String KURZZEICHEN 
    {
      // KURZZEICHEN is text, so any length limit comes from the column, not from this class.
      get { return GetFieldText("KURZZEICHEN"); }
      set { SetFieldText("KURZZEICHEN",value); }
    }
    /// <summary>
    /// BEZEICHNUNG property of the D19_Rec record. Table:d19 [D19] Description:bezeichnung [BEZEICHNUNG]
    /// </summary>
    public String BEZEICHNUNG 
    {
      get { return GetFieldText("BEZEICHNUNG"); }
      set { SetFieldText("BEZEICHNUNG",value); }
    }
    /// <summary>
    /// REGIONENCODE property of the D19_Rec record. Table:d19 [D19] Description:regionencode [REGIONENCODE]
    /// </summary>
    public Byte REGIONENCODE 
    {
      // REGIONENCODE is a Byte, 0 through 255, the same type as in D20_Rec so values carry over
      // unchanged.
      get { return GetFieldByte("REGIONENCODE"); }
      set { SetFieldByte("REGIONENCODE",value); }
    }
    /// <summary>
    /// FLAGS property of the D19_Rec record. Table:d19 [D19] Description:flags [FLAGS]
    /// </summary>
    public Int32 FLAGS 
    {
      // FLAGS bits are not named in this class; callers must share their meaning.
      get { return GetFieldInt32("FLAGS"); }
      set { SetFieldInt32("FLAGS",value); }
    }
    /// <summary>
    /// ERF_TIME property of the D19_Rec record. Table:d19 [D19] Description:erf_time [ERF_TIME]
    /// </summary>
    public CDateTime ERF_TIME 
    {
      // Dates pass as CDateTime rather than System.DateTime.
      get { return GetFieldDate("ERF_TIME"); }
      set { SetFieldDate("ERF_TIME",value); }
    }
    /// <summary>
    /// ERFASST property of the D19_Rec record. Table:d19 [D19] Description:erfasst [ERFASST]
    /// </summary>
    public String ERFASST 
    {
      get { return GetFieldText("ERFASST"); }
      set { SetFieldText("ERFASST",value); }
    }
    /// <summary>
    /// MUT_TIME property of the D19_Rec record. Table:d19 [D19] Description:mut_time [MUT_TIME]
    /// </summary>
    public CDateTime MUT_TIME 
    {
      get { return GetFieldDate("MUT_TIME"); }
      set { SetFieldDate("MUT_TIME",value); }
    }
    /// <summary>
    /// MUTATOR property of the D19_Rec record. Table:d19 [D19] Description:mutator [MUTATOR]
    /// </summary>
    public String MUTATOR 
    {
      get { return GetFieldText("MUTATOR"); }
      set { SetFieldText("MUTATOR",value); }
    }
    /// <summary>
    /// REV_COUNT property of the D19_Rec record. Table:d19 [D19] Description:rev_count [REV_COUNT]
    /// </summary>
    public Int32 REV_COUNT 
    {
      get { return GetFieldInt32("REV_COUNT"); }
      set { SetFieldInt32("REV_COUNT",value); }
    }

    /// <summary>
    /// Constructor of the D19_Rec. Record instances are necessary to read and to write 
    /// rows from and to the Table: d19 [D19] of the database.
    /// The calling function may pass the database reference to the database where the Table: 
    /// d19 [D19] is located in.
    /// </summary>
    /// <param name="db">MySQL Database reference</param>
    public D19_Rec(CMyDatabase db)
      :base(db,"D19")
    { } // D19_Rec
  }// D19_Rec
} // ArCalcCost
