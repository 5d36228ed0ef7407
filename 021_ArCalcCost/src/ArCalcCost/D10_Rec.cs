using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// Table Descriptor for Kostenbegriffe: D10_Rec Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: d10<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  abstract public class D10_Rec : CMyRec
  {
    /// <summary>
    /// RECID property of the D10_Rec record. Table:d10 [D10] Description:recid [RECID]
    /// </summary>
    public Int32 RECID
    {
      // Every accessor names its column by a string literal, so that text must match the column
      // name in table D10 exactly; a typo compiles but fails only at run time.
      get { return GetFieldInt32("RECID"); }
      set { SetFieldInt32("RECID",value); }
    }
    /// <summary>
    /// EIGNER property of the D10_Rec record. Table:d10 [D10] Description:eigner [EIGNER]
    /// </summary>
    public Int16 EIGNER
    {
      // Int16 limits EIGNER to -32768 through 32767 on the C# side, whatever the column itself
      // allows.
      get { return GetFieldInt16("EIGNER"); }
      set { SetFieldInt16("EIGNER",value); }
    }
    /// <summary>
    /// SPRACHE property of the D10_Rec record. Table:d10 [D10] Description:sprache [SPRACHE]
    /// </summary>
    public Byte SPRACHE
    {
      // Byte limits SPRACHE to 0 through 255; a larger value cannot even be assigned without an
      // explicit cast.
      get { return GetFieldByte("SPRACHE"); }
      set { SetFieldByte("SPRACHE",value); }
    }
    /// <summary>
    /// VERSION property of the D10_Rec record. Table:d10 [D10] Description:version [VERSION]
    /// </summary>
    public Int16 VERSION
    {
      get { return GetFieldInt16("VERSION"); }
      set { SetFieldInt16("VERSION",value); }
    }
    /// <summary>
    /// MAKRO property of the D10_Rec record. Table:d10 [D10] Description:makro [MAKRO]
    /// </summary>
    public String MAKRO
    {
      // All text columns go through GetFieldText and SetFieldText, so a change of column type
      // needs the matching typed accessor here as well.
      get { return GetFieldText("MAKRO"); }
      set { SetFieldText("MAKRO",value); }
    }
    /// <summary>
    /// BEZEICHNUNG property of the D10_Rec record. Table:d10 [D10] Description:bezeichnung [BEZEICHNUNG]
    /// </summary>
    public String BEZEICHNUNG
    {
      get { return GetFieldText("BEZEICHNUNG"); }
      set { SetFieldText("BEZEICHNUNG",value); }
    }
    /// <summary>
    /// HINWEISTEXT property of the D10_Rec record. Table:d10 [D10] Description:hinweistext [HINWEISTEXT]
    /// </summary>
    public String HINWEISTEXT
    {
      get { return GetFieldText("HINWEISTEXT"); }
      set { SetFieldText("HINWEISTEXT",value); }
    }
    /// <summary>
    /// EINHEIT property of the D10_Rec record. Table:d10 [D10] Description:einheit [EINHEIT]
    /// </summary>
    public String EINHEIT
    {
      get { return GetFieldText("EINHEIT"); }
      set { SetFieldText("EINHEIT",value); }
    }
    /// <summary>
    /// MENGE_IN_PROZ property of the D10_Rec record. Table:d10 [D10] Description:menge_in_proz [MENGE_IN_PROZ]
    /// </summary>
    public String MENGE_IN_PROZ
    {
      get { return GetFieldText("MENGE_IN_PROZ"); }
      set { SetFieldText("MENGE_IN_PROZ",value); }
    }
    /// <summary>
    /// MENGENBEZEICHNUNG property of the D10_Rec record. Table:d10 [D10] Description:mengenbezeichnung [MENGENBEZEICHNUNG]
    /// </summary>
    public String MENGENBEZEICHNUNG
    {
      get { return GetFieldText("MENGENBEZEICHNUNG"); }
      set { SetFieldText("MENGENBEZEICHNUNG",value); }
    }
    /// <summary>
    /// KOSTENABGRENZUNG property of the D10_Rec record. Table:d10 [D10] Description:kostenabgrenzung [KOSTENABGRENZUNG]
    /// </summary>
    public String KOSTENABGRENZUNG
    {
      get { return GetFieldText("KOSTENABGRENZUNG"); }
      set { SetFieldText("KOSTENABGRENZUNG",value); }
    }
    /// <summary>
    /// MENGENCODE property of the D10_Rec record. Table:d10 [D10] Description:mengencode [MENGENCODE]
    /// </summary>
    public String MENGENCODE
    {
      get { return GetFieldText("MENGENCODE"); }
      set { SetFieldText("MENGENCODE",value); }
    }
    /// <summary>
    /// FORMEL property of the D10_Rec record. Table:d10 [D10] Description:formel [FORMEL]
    /// </summary>
    public String FORMEL
    {
      get { return GetFieldText("FORMEL"); }
      set { SetFieldText("FORMEL",value); }
    }
    /// <summary>
    /// FLAGS property of the D10_Rec record. Table:d10 [D10] Description:flags [FLAGS]
    /// </summary>
    public Int32 FLAGS
    {
      // FLAGS is a plain Int32; individual bits are not named in this class, so callers must agree
      // on their meaning.
      get { return GetFieldInt32("FLAGS"); }
      set { SetFieldInt32("FLAGS",value); }
    }
    /// <summary>
    /// ERF_TIME property of the D10_Rec record. Table:d10 [D10] Description:erf_time [ERF_TIME]
    /// </summary>
    public CDateTime ERF_TIME
    {
      // Dates use CDateTime, not System.DateTime, so callers must convert at this boundary.
      get { return GetFieldDate("ERF_TIME"); }
      set { SetFieldDate("ERF_TIME",value); }
    }
    /// <summary>
    /// ERFASST property of the D10_Rec record. Table:d10 [D10] Description:erfasst [ERFASST]
    /// </summary>
    public String ERFASST
    {
      get { return GetFieldText("ERFASST"); }
      set { SetFieldText("ERFASST",value); }
    }
    /// <summary>
    /// MUT_TIME property of the D10_Rec record. Table:d10 [D10] Description:mut_time [MUT_TIME]
    /// </summary>
    public CDateTime MUT_TIME
    {
      get { return GetFieldDate("MUT_TIME"); }
      set { SetFieldDate("MUT_TIME",value); }
    }
    /// <summary>
    /// MUTATOR property of the D10_Rec record. Table:d10 [D10] Description:mutator [MUTATOR]
    /// </summary>
    public String MUTATOR
    {
      get { return GetFieldText("MUTATOR"); }
      set { SetFieldText("MUTATOR",value); }
    }
    /// <summary>
    /// REV_COUNT property of the D10_Rec record. Table:d10 [D10] Description:rev_count [REV_COUNT]
    /// </summary>
    public Int32 REV_COUNT
    {
      // REV_COUNT is exposed for writing like any other field; nothing in this class raises it on
      // its own.
      get { return GetFieldInt32("REV_COUNT"); }
      set { SetFieldInt32("REV_COUNT",value); }
    }

    /// <summary>
    /// Constructor of the D10_Rec. Record instances are necessary to read and to write 
    /// rows from and to the Table: d10 [D10] of the database.
    /// The calling function may pass the database reference to the database where the Table: 
    /// d10 [D10] is located in.
    /// </summary>
    /// <param name="db">MySQL Database reference</param>
    public D10_Rec(CMyDatabase db)
      :base(db,"D10")
    { } // D10_Rec
  }// D10_Rec
} // ArCalcCost
