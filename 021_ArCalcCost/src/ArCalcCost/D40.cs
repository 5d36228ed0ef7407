using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// Kostenelementauszug: D40_Rec Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: d40<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  public class D40 : D40_Rec
  {
     /// <summary>
     /// Passes db straight through, so the record is bound to that database; the table name is
     /// fixed in D40_Rec and cannot be chosen here.
     /// </summary>
     public D40(CMyDatabase db)
        : base(db)
      { }

     /// <summary>
     /// This override method provides all information of this instance of the D40_Rec.
     /// </summary>
     /// <returns>The D40_Rec information.</returns>
     public override String ToString()
   { // ToString explicitely produces and overridden ToString number for the d40 of the database D40 instance 
      // With database name cost and RECID 42 this yields "D40: cost.d40.recid = 42"; the table
      // part is written in lower case.
      return string.Format("D40: {0}.d40.recid = {1}",base.DatabaseName,this.RECID.ToString());
   }

  } // D40

} // ArCalcCost
