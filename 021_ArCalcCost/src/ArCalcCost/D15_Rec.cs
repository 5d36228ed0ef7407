using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// Table Descriptor for Modul: D15_Rec Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: d15<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  abstract public class D15_Rec : CMyRec
  {
    /// <summary>
    /// RECID property of the D15_Rec record. Table:d15 [D15] Description:recid [RECID]
    /// </summary>
    public Int32 RECID 
    {
      // Column names are string literals and must match table D15 exactly; a wrong name is found
      // only at run time.
      get { return GetFieldInt32("RECID"); }
      set { SetFieldInt32("RECID",value); }
    }
    /// <summary>
    /// SPRACHE property of the D15_Rec record. Table:d15 [D15] Description:sprache [SPRACHE]
    /// </summary>
    public Byte SPRACHE 
    {
      get { return GetFieldByte("SPRACHE"); }
      set { SetFieldByte("SPRACHE",value); }
    }
    /// <summary>
    /// ELEMENT property of the D15_Rec record. Table:d15 [D15] Description:element [ELEMENT]
    /// </summary>
    public String ELEMENT 
    {
      get { return GetFieldText("ELEMENT"); }
      set { SetFieldText("ELEMENT",value); }
    }
    /// <summary>
    /// ELEMENTTYP property of the D15_Rec record. Table:d15 [D15] Description:elementtyp [ELEMENTTYP]
    /// </summary>
    public Byte ELEMENTTYP 
    {
      // ELEMENTTYP, PROJEKTART and GROBELEMENT are Byte fields, each limited to 0 through 255.
      get { return GetFieldByte("ELEMENTTYP"); }
      set { SetFieldByte("ELEMENTTYP",value); }
    }
    /// <summary>
    /// PROJEKTART property of the D15_Rec record. Table:d15 [D15] Description:projektart [PROJEKTART]
    /// </summary>
    public Byte PROJEKTART 
    {
      // PROJEKTART is a Byte here while PROJEKTART_ID in D17_Rec is Int32, so values above 255
      // from that table cannot be stored in this field.
      get { return GetFieldByte("PROJEKTART"); }
      set { SetFieldByte("PROJEKTART",value); }
    }
    /// <summary>
    /// FACHBEREICH_ID property of the D15_Rec record. Table:d15 [D15] Description:fachbereich_id [FACHBEREICH_ID]
    /// </summary>
    public Int32 FACHBEREICH_ID 
    {
      // FACHBEREICH_ID is Int32 both here and in D16_Rec, so ids copied between the two keep their
      // full range.
      get { return GetFieldInt32("FACHBEREICH_ID"); }
      set { SetFieldInt32("FACHBEREICH_ID",value); }
    }
    /// <summary>
    /// GROBELEMENT property of the D15_Rec record. Table:d15 [D15] Description:grobelement [GROBELEMENT]
    /// </summary>
    public Byte GROBELEMENT 
    {
      get { return GetFieldByte("GROBELEMENT"); }
      set { SetFieldByte("GROBELEMENT",value); }
    }
    /// <summary>
    /// FLAGS property of the D15_Rec record. Table:d15 [D15] Description:flags [FLAGS]
    /// </summary>
    public Int32 FLAGS 
    {
      // FLAGS bits are not named in this class; callers must share their meaning.
      get { return GetFieldInt32("FLAGS"); }
      set { SetFieldInt32("FLAGS",value); }
    }
    /// <summary>
    /// ERF_TIME property of the D15_Rec record. Table:d15 [D15] Description:erf_time [ERF_TIME]
    /// </summary>
    public CDateTime ERF_TIME 
    {
      // Dates pass as CDateTime rather than System.DateTime.
      get { return GetFieldDate("ERF_TIME"); }
      set { SetFieldDate("ERF_TIME",value); }
    }
    /// <summary>
    /// ERFASST property of the D15_Rec record. Table:d15 [D15] Description:erfasst [ERFASST]
    /// </summary>
    public String ERFASST 
    {
      get { return GetFieldText("ERFASST"); }
      set { SetFieldText("ERFASST",value); }
    }
    /// <summary>
    /// MUT_TIME property of the D15_Rec record. Table:d15 [D15] Description:mut_time [MUT_TIME]
    /// </summary>
    public CDateTime MUT_TIME 
    {
      get { return GetFieldDate("MUT_TIME"); }
      set { SetFieldDate("MUT_TIME",value); }
    }
    /// <summary>
    /// MUTATOR property of the D15_Rec record. Table:d15 [D15] Description:mutator [MUTATOR]
    /// </summary>
    public String MUTATOR 
    {
      get { return GetFieldText("MUTATOR"); }
      set { SetFieldText("MUTATOR",value); }
    }
    /// <summary>
    /// REV_COUNT property of the D15_Rec record. Table:d15 [D15] Description:rev_count [REV_COUNT]
    /// </summary>
    public Int32 REV_COUNT 
    {
      get { return GetFieldInt32("REV_COUNT"); }
      set { SetFieldInt32("REV_COUNT",value); }
    }
    /// <summary>
    /// Constructor of the D15_Rec. Record instances are necessary to read and to write 
    /// rows from and to the Table: d15 [D15] of the database.
    /// The calling function may pass the database reference to the database where the Table: 
    /// d15 [D15] is located in.
    /// </summary>
    /// <param name="db">MySQL Database reference</param>
    public D15_Rec(CMyDatabase db)
      :base(db,"D15")
    { } // D15_Rec
  }// D15_Rec
} // ArCalcCost
