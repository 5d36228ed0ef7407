using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// Table Descriptor for Kyklosegment: D23_Rec Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: d23<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  public class D23 : D23_Rec
  {
     /// <summary>
     /// Passes db straight through, so the record is bound to that database; the table name is
     /// fixed in D23_Rec and cannot be chosen here.
     /// </summary>
     public D23(CMyDatabase db)
        : base(db)
      { }

     /// <summary>
     /// This override method provides all information of this instance of the D23_Rec.
     /// </summary>
     /// <returns>The D23_Rec information.</returns>
     public override String ToString()
   { // ToString explicitely produces and overridden ToString number for the d23 of the database D23 instance 
      // With database name cost and RECID 42 this yields "D23: cost.d23.recid = 42"; the table
      // part is written in lower case.
      return string.Format("D23: {0}.d23.recid = {1}",base.DatabaseName,this.RECID.ToString());
   }

  } // D23

} // ArCalcCost
