using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// Table Descriptor for Gewerkeauszug: D11_Rec Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: d11<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  abstract public class D11_Rec : CMyRec
  {
    /// <summary>
    /// RECID property of the D11_Rec record. Table:d11 [D11] Description:recid [RECID]
    /// </summary>
    public Int32 RECID 
    {
      // Column names are string literals and must match table D11 exactly; a misspelt name
      // compiles and fails only when the field is used.
      get { return GetFieldInt32("RECID"); }
      set { SetFieldInt32("RECID",value); }
    }
    /// <summary>
    /// EIGNER property of the D11_Rec record. Table:d11 [D11] Description:eigner [EIGNER]
    /// </summary>
    public Int16 EIGNER 
    {
      // Int16 restricts EIGNER to -32768 through 32767 on the C# side.
      get { return GetFieldInt16("EIGNER"); }
      set { SetFieldInt16("EIGNER",value); }
    }
    /// <summary>
    /// SPRACHE property of the D11_Rec record. Table:d11 [D11] Description:sprache [SPRACHE]
    /// </summary>
    public Byte SPRACHE 
    {
      // Byte restricts SPRACHE to 0 through 255.
      get { return GetFieldByte("SPRACHE"); }
      set { SetFieldByte("SPRACHE",value); }
    }
    /// <summary>
    /// VERSION property of the D11_Rec record. Table:d11 [D11] Description:version [VERSION]
    /// </summary>
    public Int16 VERSION 
    {
      get { return GetFieldInt16("VERSION"); }
      set { SetFieldInt16("VERSION",value); }
    }
    /// <summary>
    /// ELEMENT property of the D11_Rec record. Table:d11 [D11] Description:element [ELEMENT]
    /// </summary>
    public String ELEMENT 
    {
      get { return GetFieldText("ELEMENT"); }
      set { SetFieldText("ELEMENT",value); }
    }
    /// <summary>
    /// TEILELEMENT property of the D11_Rec record. Table:d11 [D11] Description:teilelement [TEILELEMENT]
    /// </summary>
    public Int16 TEILELEMENT 
    {
      // TEILELEMENT is Int16 here, so values outside -32768 through 32767 cannot be carried, even
      // if the column holds them.
      get { return GetFieldInt16("TEILELEMENT"); }
      set { SetFieldInt16("TEILELEMENT",value); }
    }
    /// <summary>
    /// EINHEIT property of the D11_Rec record. Table:d11 [D11] Description:einheit [EINHEIT]
    /// </summary>
    public String EINHEIT 
    {
      get { return GetFieldText("EINHEIT"); }
      set { SetFieldText("EINHEIT",value); }
    }
    /// <summary>
    /// MENGE_IN_PROZ property of the D11_Rec record. Table:d11 [D11] Description:menge_in_proz [MENGE_IN_PROZ]
    /// </summary>
    public String MENGE_IN_PROZ 
    {
      get { return GetFieldText("MENGE_IN_PROZ"); }
      set { SetFieldText("MENGE_IN_PROZ",value); }
    }
    /// <summary>
    /// BEZEICHNUNG property of the D11_Rec record. Table:d11 [D11] Description:bezeichnung [BEZEICHNUNG]
    /// </summary>
    public String BEZEICHNUNG 
    {
      get { return GetFieldText("BEZEICHNUNG"); }
      set { SetFieldText("BEZEICHNUNG",value); }
    }
    /// <summary>
    /// HINWEISTEXT property of the D11_Rec record. Table:d11 [D11] Description:hinweistext [HINWEISTEXT]
    /// </summary>
    public String HINWEISTEXT 
    {
      get { return GetFieldText("HINWEISTEXT"); }
      set { SetFieldText("HINWEISTEXT",value); }
    }
    /// <summary>
    /// BKP_HG property of the D11_Rec record. Table:d11 [D11] Description:bkp_hg [BKP_HG]
    /// </summary>
    public Byte BKP_HG 
    {
      // BKP_HG and PKG_NR are Byte fields, so each holds only 0 through 255; larger codes need a
      // wider accessor type.
      get { return GetFieldByte("BKP_HG"); }
      set { SetFieldByte("BKP_HG",value); }
    }
    /// <summary>
    /// PKG_NR property of the D11_Rec record. Table:d11 [D11] Description:pkg_nr [PKG_NR]
    /// </summary>
    public Byte PKG_NR 
    {
      get { return GetFieldByte("PKG_NR"); }
      set { SetFieldByte("PKG_NR",value); }
    }
    /// <summary>
    /// FLAGS property of the D11_Rec record. Table:d11 [D11] Description:flags [FLAGS]
    /// </summary>
    public Int32 FLAGS 
    {
      // FLAGS bits are not named in this class; callers must share their meaning.
      get { return GetFieldInt32("FLAGS"); }
      set { SetFieldInt32("FLAGS",value); }
    }
    /// <summary>
    /// MENGENBEZEICHNUNG property of the D11_Rec record. Table:d11 [D11] Description:mengenbezeichnung [MENGENBEZEICHNUNG]
    /// </summary>
    public String MENGENBEZEICHNUNG 
    {
      get { return GetFieldText("MENGENBEZEICHNUNG"); }
      set { SetFieldText("MENGENBEZEICHNUNG",value); }
    }
    /// <summary>
    /// KOSTENABGRENZUNG property of the D11_Rec record. Table:d11 [D11] Description:kostenabgrenzung [KOSTENABGRENZUNG]
    /// </summary>
    public String KOSTENABGRENZUNG 
    {
      get { return GetFieldText("KOSTENABGRENZUNG"); }
      set { SetFieldText("KOSTENABGRENZUNG",value); }
    }
    /// <summary>
    /// MENGENCODE property of the D11_Rec record. Table:d11 [D11] Description:mengencode [MENGENCODE]
    /// </summary>
    public String MENGENCODE 
    {
      get { return GetFieldText("MENGENCODE"); }
      set { SetFieldText("MENGENCODE",value); }
    }
    /// <summary>
    /// FORMEL property of the D11_Rec record. Table:d11 [D11] Description:formel [FORMEL]
    /// </summary>
    public String FORMEL 
    {
      get { return GetFieldText("FORMEL"); }
      set { SetFieldText("FORMEL",value); }
    }
    /// <summary>
    /// AMORTISATION property of the D11_Rec record. Table:d11 [D11] Description:amortisation [AMORTISATION]
    /// </summary>
    public Byte AMORTISATION 
    {
      // AMORTISATION is a Byte, so it is limited to 0 through 255 and cannot be negative.
      get { return GetFieldByte("AMORTISATION"); }
      set { SetFieldByte("AMORTISATION",value); }
    }
    /// <summary>
    /// ERF_TIME property of the D11_Rec record. Table:d11 [D11] Description:erf_time [ERF_TIME]
    /// </summary>
    public CDateTime ERF_TIME 
    {
      // Dates pass as CDateTime rather than System.DateTime; conversion is the caller's job.
      get { return GetFieldDate("ERF_TIME"); }
      set { SetFieldDate("ERF_TIME",value); }
    }
    /// <summary>
    /// ERFASST property of the D11_Rec record. Table:d11 [D11] Description:erfasst [ERFASST]
    /// </summary>
    public String ERFASST 
    {
      get { return GetFieldText("ERFASST"); }
      set { SetFieldText("ERFASST",value); }
    }
    /// <summary>
    /// MUT_TIME property of the D11_Rec record. Table:d11 [D11] Description:mut_time [MUT_TIME]
    /// </summary>
    public CDateTime MUT_TIME 
    {
      get { return GetFieldDate("MUT_TIME"); }
      set { SetFieldDate("MUT_TIME",value); }
    }
    /// <summary>
    /// MUTATOR property of the D11_Rec record. Table:d11 [D11] Description:mutator [MUTATOR]
    /// </summary>
    public String MUTATOR 
    {
      get { return GetFieldText("MUTATOR"); }
      set { SetFieldText("MUTATOR",value); }
    }
    /// <summary>
    /// REV_COUNT property of the D11_Rec record. Table:d11 [D11] Description:rev_count [REV_COUNT]
    /// </summary>
    public Int32 REV_COUNT 
    {
      // REV_COUNT is written like any field; this class never raises it itself.
      get { return GetFieldInt32("REV_COUNT"); }
      set { SetFieldInt32("REV_COUNT",value); }
    }

    /// <summary>
    /// Constructor of the D11_Rec. Record instances are necessary to read and to write 
    /// rows from and to the Table: d11 [D11] of the database.
    /// The calling function may pass the database reference to the database where the Table: 
    /// d11 [D11] is located in.
    /// </summary>
    /// <param name="db">MySQL Database reference</param>
    public D11_Rec(CMyDatabase db)
      :base(db,"D11")
    { } // D11_Rec
  }// D11_Rec
} // ArCalcCost
