using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// D13_Rec: Kostenauszug Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: d13<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  abstract public class D13_Rec : CMyRec
  {
    /// <summary>
    /// RECID property of the D13_Rec record. Table:d13 [D13] Description:recid [RECID]
    /// </summary>
    public Int32 RECID 
    {
      // Column names are string literals and must match table D13 exactly; a wrong name is found
      // only at run time.
      get { return GetFieldInt32("RECID"); }
      set { SetFieldInt32("RECID",value); }
    }
    /// <summary>
    /// EIGNER property of the D13_Rec record. Table:d13 [D13] Description:eigner [EIGNER]
    /// </summary>
    public Int16 EIGNER 
    {
      get { return GetFieldInt16("EIGNER"); }
      set { SetFieldInt16("EIGNER",value); }
    }
    /// <summary>
    /// ELEMENT property of the D13_Rec record. Table:d13 [D13] Description:element [ELEMENT]
    /// </summary>
    public String ELEMENT 
    {
      get { return GetFieldText("ELEMENT"); }
      set { SetFieldText("ELEMENT",value); }
    }
    /// <summary>
    /// TEILELEMENT property of the D13_Rec record. Table:d13 [D13] Description:teilelement [TEILELEMENT]
    /// </summary>
    public Int16 TEILELEMENT 
    {
      // TEILELEMENT is Int16 here as in D11_Rec, limiting it to -32768 through 32767.
      get { return GetFieldInt16("TEILELEMENT"); }
      set { SetFieldInt16("TEILELEMENT",value); }
    }
    /// <summary>
    /// KAG property of the D13_Rec record. Table:d13 [D13] Description:kag [KAG]
    /// </summary>
    public String KAG 
    {
      // KAG is handled as text, so numeric-looking codes keep leading zeros and are compared as
      // strings.
      get { return GetFieldText("KAG"); }
      set { SetFieldText("KAG",value); }
    }
    /// <summary>
    /// FLAGS property of the D13_Rec record. Table:d13 [D13] Description:flags [FLAGS]
    /// </summary>
    public Int32 FLAGS 
    {
      // FLAGS bits are not named in this class; callers must share their meaning.
      get { return GetFieldInt32("FLAGS"); }
      set { SetFieldInt32("FLAGS",value); }
    }
    /// <summary>
    /// ERF_TIME property of the D13_Rec record. Table:d13 [D13] Description:erf_time [ERF_TIME]
    /// </summary>
    public CDateTime ERF_TIME 
    {
      // Dates pass as CDateTime rather than System.DateTime.
      get { return GetFieldDate("ERF_TIME"); }
      set { SetFieldDate("ERF_TIME",value); }
    }
    /// <summary>
    /// ERFASST property of the D13_Rec record. Table:d13 [D13] Description:erfasst [ERFASST]
    /// </summary>
    public String ERFASST 
    {
      get { return GetFieldText("ERFASST"); }
      set { SetFieldText("ERFASST",value); }
    }
    /// <summary>
    /// MUT_TIME property of the D13_Rec record. Table:d13 [D13] Description:mut_time [MUT_TIME]
    /// </summary>
    public CDateTime MUT_TIME 
    {
      get { return GetFieldDate("MUT_TIME"); }
      set { SetFieldDate("MUT_TIME",value); }
    }
    /// <summary>
    /// MUTATOR property of the D13_Rec record. Table:d13 [D13] Description:mutator [MUTATOR]
    /// </summary>
    public String MUTATOR 
    {
      get { return GetFieldText("MUTATOR"); }
      set { SetFieldText("MUTATOR",value); }
    }
    /// <summary>
    /// REV_COUNT property of the D13_Rec record. Table:d13 [D13] Description:rev_count [REV_COUNT]
    /// </summary>
    public Int32 REV_COUNT 
    {
      get { return GetFieldInt32("REV_COUNT"); }
      set { SetFieldInt32("REV_COUNT",value); }
    }
    /// <summary>
    /// Constructor of the D13_Rec. Record instances are necessary to read and to write 
    /// rows from and to the Table: d13 [D13] of the database.
    /// The calling function may pass the database reference to the database where the Table: 
    /// d13 [D13] is located in.
    /// </summary>
    /// <param name="db">MySQL Database reference</param>
    public D13_Rec(CMyDatabase db)
      :base(db,"D13")
    { } // D13_Rec
  }// D13_Rec
} // ArCalcCost
