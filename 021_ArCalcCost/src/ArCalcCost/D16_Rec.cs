using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// Table Descriptor for Fachbereiche: D16_Rec Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: d16<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  abstract public class D16_Rec : CMyRec
  {
    /// <summary>
    /// RECID property of the D16_Rec record. Table:d16 [D16] Description:recid [RECID]
    /// </summary>
    public Int32 RECID 
    {
      // Column names are string literals and must match table D16 exactly; a wrong name is found
      // only at run time.
      get { return GetFieldInt32("RECID"); }
      set { SetFieldInt32("RECID",value); }
    }
    /// <summary>
    /// SPRACHE property of the D16_Rec record. Table:d16 [D16] Description:sprache [SPRACHE]
    /// </summary>
    public Byte SPRACHE 
    {
      // SPRACHE is a Byte, so only 0 through 255 fit.
      get { return GetFieldByte("SPRACHE"); }
      set { SetFieldByte("SPRACHE",value); }
    }
    /// <summary>
    /// FACHBEREICH_ID property of the D16_Rec record. Table:d16 [D16] Description:fachbereich_id [FACHBEREICH_ID]
    /// </summary>
    public Int32 FACHBEREICH_ID 
    {
      // FACHBEREICH_ID is Int32, matching the field of the same name in D15_Rec.
      get { return GetFieldInt32("FACHBEREICH_ID"); }
      set { SetFieldInt32("FACHBEREICH_ID",value); }
    }
    /// <summary>
    /// KURZZEICHEN property of the D16_Rec record. Table:d16 [D16] Description:kurzzeichen [KURZZEICHEN]
    /// </summary>
    public String KURZZEICHEN 
    {
      get { return GetFieldText("KURZZEICHEN"); }
      set { SetFieldText("KURZZEICHEN",value); }
    }
    /// <summary>
    /// BEZEICHNUNG property of the D16_Rec record. Table:d16 [D16] Description:bezeichnung [BEZEICHNUNG]
    /// </summary>
    public String BEZEICHNUNG 
    {
      get { return GetFieldText("BEZEICHNUNG"); }
      set { SetFieldText("BEZEICHNUNG",value); }
    }
    /// <summary>
    /// CODE property of the D16_Rec record. Table:d16 [D16] Description:code [CODE]
    /// </summary>
    public Byte CODE 
    {
      // CODE is a Byte, so only 0 through 255 fit.
      get { return GetFieldByte("CODE"); }
      set { SetFieldByte("CODE",value); }
    }
    /// <summary>
    /// FLAGS property of the D16_Rec record. Table:d16 [D16] Description:flags [FLAGS]
    /// </summary>
    public Int32 FLAGS 
    {
      // FLAGS bits are not named in this class; callers must share their meaning.
      get { return GetFieldInt32("FLAGS"); }
      set { SetFieldInt32("FLAGS",value); }
    }
    /// <summary>
    /// ERF_TIME property of the D16_Rec record. Table:d16 [D16] Description:erf_time [ERF_TIME]
    /// </summary>
    public CDateTime ERF_TIME 
    {
      // Dates pass as CDateTime rather than System.DateTime.
      get { return GetFieldDate("ERF_TIME"); }
      set { SetFieldDate("ERF_TIME",value); }
    }
    /// <summary>
    /// ERFASST property of the D16_Rec record. Table:d16 [D16] Description:erfasst [ERFASST]
    /// </summary>
    public String ERFASST 
    {
      get { return GetFieldText("ERFASST"); }
      set { SetFieldText("ERFASST",value); }
    }
    /// <summary>
    /// MUT_TIME property of the D16_Rec record. Table:d16 [D16] Description:mut_time [MUT_TIME]
    /// </summary>
    public CDateTime MUT_TIME 
    {
      get { return GetFieldDate("MUT_TIME"); }
      set { SetFieldDate("MUT_TIME",value); }
    }
    /// <summary>
    /// MUTATOR property of the D16_Rec record. Table:d16 [D16] Description:mutator [MUTATOR]
    /// </summary>
    public String MUTATOR 
    {
      get { return GetFieldText("MUTATOR"); }
      set { SetFieldText("MUTATOR",value); }
    }
    /// <summary>
    /// REV_COUNT property of the D16_Rec record. Table:d16 [D16] Description:rev_count [REV_COUNT]
    /// </summary>
    public Int32 REV_COUNT 
    {
      get { return GetFieldInt32("REV_COUNT"); }
      set { SetFieldInt32("REV_COUNT",value); }
    }

    /// <summary>
    /// Constructor of the D16_Rec. Record instances are necessary to read and to write 
    /// rows from and to the Table: d16 [D16] of the database.
    /// The calling function may pass the database reference to the database where the Table: 
    /// d16 [D16] is located in.
    /// </summary>
    /// <param name="db">MySQL Database reference</param>
    public D16_Rec(CMyDatabase db)
      :base(db,"D16")
    { } // D16_Rec
  }// D16_Rec
} // ArCalcCost
