using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// Table Descriptor for Kostenbegriffe: D10_Rec Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: d10<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  public class D10 : D10_Rec
  {
     /// <summary>
     /// Passes db straight through, so the record is bound to that database; the table name "D10"
     /// is fixed in D10_Rec and cannot be chosen here.
     /// </summary>
     public D10(CMyDatabase db)
        : base(db)
      { }

     /// <summary>
     /// This override method provides all information of this instance of the D10_Rec.
     /// </summary>
     /// <returns>The D10_Rec information.</returns>
     public override String ToString()
   { // ToString explicitely produces and overridden ToString number for the d10 of the database D10 instance 
      // With database name cost and RECID 42 this yields "D10: cost.d10.recid = 42"; the table
      // part is written in lower case.
      return string.Format("D10: {0}.d10.recid = {1}",base.DatabaseName,this.RECID.ToString());
   }

  } // D10

} // ArCalcCost
