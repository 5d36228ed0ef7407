using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// D18_Rec: Kapitel Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: d18<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  abstract public class D18_Rec : CMyRec
  {
    /// <summary>
    /// RECID property of the D18_Rec record. Table:d18 [D18] Description:recid [RECID]
    /// </summary>
    public Int32 RECID 
    {
      // Column names are string literals and must match table D18 exactly; a wrong name is found
      // only at run time.
      get { return GetFieldInt32("RECID"); }
      set { SetFieldInt32("RECID",value); }
    }
    /// <summary>
    /// SPRACHE property of the D18_Rec record. Table:d18 [D18] Description:sprache [SPRACHE]
    /// </summary>
    public Byte SPRACHE 
    {
      get { return GetFieldByte("SPRACHE"); }
      set { SetFieldByte("SPRACHE",value); }
    }
    /// <summary>
    /// OWNER property of the D18_Rec record. Table:d18 [D18] Description:owner [OWNER]
    /// </summary>
    public Byte OWNER 
    {
      // OWNER is a Byte, 0 through 255, whereas EIGNER in other tables is Int16; values are not
      // interchangeable without a range check.
      get { return GetFieldByte("OWNER"); }
      set { SetFieldByte("OWNER",value); }
    }
    /// <summary>
    /// KAPITEL property of the D18_Rec record. Table:d18 [D18] Description:kapitel [KAPITEL]
    /// </summary>
    public Int32 KAPITEL 
    {
      // KAPITEL is Int32, so chapter numbers use the full signed 32-bit range.
      get { return GetFieldInt32("KAPITEL"); }
      set { SetFieldInt32("KAPITEL",value); }
    }
    /// <summary>
    /// BEZEICHNUNG property of the D18_Rec record. Table:d18 [D18] Description:bezeichnung [BEZEICHNUNG]
    /// </summary>
    public String BEZEICHNUNG 
    {
      get { return GetFieldText("BEZEICHNUNG"); }
      set { SetFieldText("BEZEICHNUNG",value); }
    }
    /// <summary>
    /// FLAGS property of the D18_Rec record. Table:d18 [D18] Description:flags [FLAGS]
    /// </summary>
    public Int32 FLAGS 
    {
      // FLAGS bits are not named in this class; callers must share their meaning.
      get { return GetFieldInt32("FLAGS"); }
      set { SetFieldInt32("FLAGS",value); }
    }
    /// <summary>
    /// ERF_TIME property of the D18_Rec record. Table:d18 [D18] Description:erf_time [ERF_TIME]
    /// </summary>
    public CDateTime ERF_TIME 
    {
      // Dates pass as CDateTime rather than System.DateTime.
      get { return GetFieldDate("ERF_TIME"); }
      set { SetFieldDate("ERF_TIME",value); }
    }
    /// <summary>
    /// ERFASST property of the D18_Rec record. Table:d18 [D18] Description:erfasst [ERFASST]
    /// </summary>
    public String ERFASST 
    {
      get { return GetFieldText("ERFASST"); }
      set { SetFieldText("ERFASST",value); }
    }
    /// <summary>
    /// MUT_TIME property of the D18_Rec record. Table:d18 [D18] Description:mut_time [MUT_TIME]
    /// </summary>
    public CDateTime MUT_TIME 
    {
      get { return GetFieldDate("MUT_TIME"); }
      set { SetFieldDate("MUT_TIME",value); }
    }
    /// <summary>
    /// MUTATOR property of the D18_Rec record. Table:d18 [D18] Description:mutator [MUTATOR]
    /// </summary>
    public String MUTATOR 
    {
      get { return GetFieldText("MUTATOR"); }
      set { SetFieldText("MUTATOR",value); }
    }
    /// <summary>
    /// REV_COUNT property of the D18_Rec record. Table:d18 [D18] Description:rev_count [REV_COUNT]
    /// </summary>
    public Int32 REV_COUNT 
    {
      get { return GetFieldInt32("REV_COUNT"); }
      set { SetFieldInt32("REV_COUNT",value); }
    }

    /// <summary>
    /// Constructor of the D18_Rec. Record instances are necessary to read and to write 
    /// rows from and to the Table: d18 [D18] of the database.
    /// The calling function may pass the database reference to the database where the Table: 
    /// d18 [D18] is located in.
    /// </summary>
    /// <param name="db">MySQL Database reference</param>
    public D18_Rec(CMyDatabase db)
      :base(db,"D18")
    { } // D18_Rec
  }// D18_Rec
} // ArCalcCost
