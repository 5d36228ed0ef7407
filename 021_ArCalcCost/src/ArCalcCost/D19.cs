using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// Table Descriptor for Land: D19_Rec Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: d19<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  public class D19 : D19_Rec
  {
     /// <summary>
     /// Passes db straight through, so the record is bound to that database; the table name "D19"
     /// is fixed in D19_Rec and cannot be chosen here.
     /// </summary>
     public D19(CMyDatabase db)
        : base(db)
      { }

     /// <summary>
     /// This override method provides all information of this instance of the D19_Rec.
     /// </summary>
     /// <returns>The D19_Rec information.</returns>
     public override String ToString()
   { // ToString explicitely produces and overridden ToString number for the d19 of the database D19 instance 
      // With database name cost and RECID 42 this yields "D19: cost.d19.recid = 42"; the table
      // part is written in lower case.
      return string.Format("D19: {0}.d19.recid = {1}",base.DatabaseName,this.RECID.ToString());
   }

  } // D19

} // ArCalcCost
