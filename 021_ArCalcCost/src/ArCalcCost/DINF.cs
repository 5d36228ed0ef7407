using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// Datenbankinformation: DINF_Rec Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: dinf<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  public class DINF : DINF_Rec
  {
     /// <summary>
     /// Passes db straight through, so the record is bound to that database; the table name is
     /// fixed in DINF_Rec and cannot be chosen here.
     /// </summary>
     public DINF(CMyDatabase db)
        : base(db)
      { }

     /// <summary>
     /// This override method provides all information of this instance of the DINF_Rec.
     /// </summary>
     /// <returns>The DINF_Rec information.</returns>
     public override String ToString()
   { // ToString explicitely produces and overridden ToString number for the dinf of the database DINF instance 
      // With database name cost and RECID 42 this yields "DINF: cost.dinf.recid = 42"; the table
      // part is written in lower case.
      return string.Format("DINF: {0}.dinf.recid = {1}",base.DatabaseName,this.RECID.ToString());
   }

  } // DINF

} // ArCalcCost
