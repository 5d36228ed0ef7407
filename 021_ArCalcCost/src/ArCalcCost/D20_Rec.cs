using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// D20_Rec: Table Descriptor for Staat Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: d20<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  abstract public class D20_Rec : CMyRec
  {
    /// <summary>
    /// RECID property of the D20_Rec record. Table:d20 [D20] Description:recid [RECID]
    /// </summary>
    public Int32 RECID 
    {
      // Column names are string literals and must match table D20 exactly; a wrong name is found
      // only at run time.
      get { return GetFieldInt32("RECID"); }
      set { SetFieldInt32("RECID",value); }
    }
    /// <summary>
    /// SPRACHE property of the D20_Rec record. Table:d20 [D20] Description:sprache [SPRACHE]
    /// </summary>
    public Byte SPRACHE 
    {
      get { return GetFieldByte("SPRACHE"); }
      set { SetFieldByte("SPRACHE",value); }
    }
    /// <summary>
    /// REGIONENCODE property of the D20_Rec record. Table:d20 [D20] Description:regionencode [REGIONENCODE]
    /// </summary>
    public Byte REGIONENCODE 
    {
      // REGIONENCODE is a Byte, 0 through 255, matching the field in D19_Rec so codes copy across
      // unchanged.
      get { return GetFieldByte("REGIONENCODE"); }
      set { SetFieldByte("REGIONENCODE",value); }
    }
    /// <summary>
    /// KURZZEICHEN property of the D20_Rec record. Table:d20 [D20] Description:kurzzeichen [KURZZEICHEN]
    /// </summary>
    public String KURZZEICHEN 
    {
      // KURZZEICHEN is text, so any length limit comes from the column, not from this class.
      get { return GetFieldText("KURZZEICHEN"); }
      set { SetFieldText("KURZZEICHEN",value); }
    }
    /// <summary>
    /// BEZEICHNUNG property of the D20_Rec record. Table:d20 [D20] Description:bezeichnung [BEZEICHNUNG]
    /// </summary>
    public String BEZEICHNUNG 
    {
      get { return GetFieldText("BEZEICHNUNG"); }
      set { SetFieldText("BEZEICHNUNG",value); }
    }
    /// <summary>
    /// FLAGS property of the D20_Rec record. Table:d20 [D20] Description:flags [FLAGS]
    /// </summary>
    public Int32 FLAGS 
    {
      // FLAGS bits are not named in this class; callers must share their meaning.
      get { return GetFieldInt32("FLAGS"); }
      set { SetFieldInt32("FLAGS",value); }
    }
    /// <summary>
    /// ERF_TIME property of the D20_Rec record. Table:d20 [D20] Description:erf_time [ERF_TIME]
    /// </summary>
    public CDateTime ERF_TIME 
    {
      // Dates pass as CDateTime rather than System.DateTime.
      get { return GetFieldDate("ERF_TIME"); }
      set { SetFieldDate("ERF_TIME",value); }
    }
    /// <summary>
    /// ERFASST property of the D20_Rec record. Table:d20 [D20] Description:erfasst [ERFASST]
    /// </summary>
    public String ERFASST 
    {
      get { return GetFieldText("ERFASST"); }
      set { SetFieldText("ERFASST",value); }
    }
    /// <summary>
    /// MUT_TIME property of the D20_Rec record. Table:d20 [D20] Description:mut_time [MUT_TIME]
    /// </summary>
    public CDateTime MUT_TIME 
    {
      get { return GetFieldDate("MUT_TIME"); }
      set { SetFieldDate("MUT_TIME",value); }
    }
    /// <summary>
    /// MUTATOR property of the D20_Rec record. Table:d20 [D20] Description:mutator [MUTATOR]
    /// </summary>
    public String MUTATOR 
    {
      get { return GetFieldText("MUTATOR"); }
      set { SetFieldText("MUTATOR",value); }
    }
    /// <summary>
    /// REV_COUNT property of the D20_Rec record. Table:d20 [D20] Description:rev_count [REV_COUNT]
    /// </summary>
    public Int32 REV_COUNT 
    {
      get { return GetFieldInt32("REV_COUNT"); }
      set { SetFieldInt32("REV_COUNT",value); }
    }

    /// <summary>
    /// Constructor of the D20_Rec. Record instances are necessary to read and to write 
    /// rows from and to the Table: d20 [D20] of the database.
    /// The calling function may pass the database reference to the database where the Table: 
    /// d20 [D20] is located in.
    /// </summary>
    /// <param name="db">MySQL Database reference</param>
    public D20_Rec(CMyDatabase db)
      :base(db,"D20")
    { } // D20_Rec
  }// D20_Rec
} // ArCalcCost
