using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// Kostentraegerauszug: D14_Rec Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: d14<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  public class D14 : D14_Rec
  {
     /// <summary>
     /// Passes db straight through, so the record is bound to that database; the table name "D14"
     /// is fixed in D14_Rec and cannot be chosen here.
     /// </summary>
     public D14(CMyDatabase db)
        : base(db)
      { }

     /// <summary>
     /// This override method provides all information of this instance of the D14_Rec.
     /// </summary>
     /// <returns>The D14_Rec information.</returns>
     public override String ToString()
   { // ToString explicitely produces and overridden ToString number for the d14 of the database D14 instance 
      // With database name cost and RECID 42 this yields "D14: cost.d14.recid = 42"; the table
      // part is written in lower case.
      return string.Format("D14: {0}.d14.recid = {1}",base.DatabaseName,this.RECID.ToString());
   }

  } // D14

} // ArCalcCost
