using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// D24: D24_Rec Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: d24<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  public class D24 : D24_Rec
  {
     /// <summary>
     /// Passes db straight through, so the record is bound to that database; the table name is
     /// fixed in D24_Rec and cannot be chosen here.
     /// </summary>
     public D24(CMyDatabase db)
        : base(db)
      { }

     /// <summary>
     /// This override method provides all information of this instance of the D24_Rec.
     /// </summary>
     /// <returns>The D24_Rec information.</returns>
     public override String ToString()
   { // ToString explicitely produces and overridden ToString number for the d24 of the database D24 instance 
      // With database name cost and RECID 7 this yields "D24: cost.d24.recid = 7"; the table part
      // is in lower case.
      return string.Format("D24: {0}.d24.recid = {1}",base.DatabaseName,this.RECID.ToString());
   }

  } // D24

} // ArCalcCost
