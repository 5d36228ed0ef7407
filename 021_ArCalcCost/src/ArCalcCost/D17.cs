using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// D17: D17_Rec Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: d17<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  public class D17 : D17_Rec
  {
     /// <summary>
     /// Passes db straight through, so the record is bound to that database; the table name "D17"
     /// is fixed in D17_Rec and cannot be chosen here.
     /// </summary>
     public D17(CMyDatabase db)
        : base(db)
      { }

     /// <summary>
     /// This override method provides all information of this instance of the D17_Rec.
     /// </summary>
     /// <returns>The D17_Rec information.</returns>
     public override String ToString()
   { // ToString explicitely produces and overridden ToString number for the d17 of the database D17 instance 
      // With database name cost and RECID 7 this yields "D17: cost.d17.recid = 7"; the table part
      // is in lower case.
      return string.Format("D17: {0}.d17.recid = {1}",base.DatabaseName,this.RECID.ToString());
   }

  } // D17

} // ArCalcCost
