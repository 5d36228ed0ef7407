using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// Kostenauszug: D13_Rec Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: d13<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  public class D13 : D13_Rec
  {
     /// <summary>
     /// Passes db straight through, so the record is bound to that database; the table name "D13"
     /// is fixed in D13_Rec and cannot be chosen here.
     /// </summary>
     public D13(CMyDatabase db)
        : base(db)
      { }

     /// <summary>
     /// This override method provides all information of this instance of the D13_Rec.
     /// </summary>
     /// <returns>The D13_Rec information.</returns>
     public override String ToString()
   { // ToString explicitely produces and overridden ToString number for the d13 of the database D13 instance 
      // With database name cost and RECID 7 this yields "D13: cost.d13.recid = 7"; the table part
      // is in lower case.
      return string.Format("D13: {0}.d13.recid = {1}",base.DatabaseName,this.RECID.ToString());
   }

  } // D13

} // ArCalcCost
