using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// Datenbankinitialisierung: DINI_Rec Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: dini<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  public class DINI : DINI_Rec
  {
     /// <summary>
     /// Passes db straight through, so the record is bound to that database; the table name is
     /// fixed in DINI_Rec and cannot be chosen here.
     /// </summary>
     public DINI(CMyDatabase db)
        : base(db)
      { }

     /// <summary>
     /// This override method provides all information of this instance of the DINI_Rec.
     /// </summary>
     /// <returns>The DINI_Rec information.</returns>
     public override String ToString()
   { // ToString explicitely produces and overridden ToString number for the dini of the database DINI instance 
      // With database name cost and RECID 42 this yields "DINI: cost.dinf.recid" style text, here
      // "DINI: cost.dini.recid = 42", table part in lower case.
      return string.Format("DINI: {0}.dini.recid = {1}",base.DatabaseName,this.RECID.ToString());
   }

  } // DINI

} // ArCalcCost
