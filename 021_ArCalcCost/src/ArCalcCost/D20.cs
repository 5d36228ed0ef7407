using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// Table Descriptor for Staat: D20_Rec Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: d20<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  public class D20 : D20_Rec
  {
     /// <summary>
     /// Passes db straight through, so the record is bound to that database; the table name "D20"
     /// is fixed in D20_Rec and cannot be chosen here.
     /// </summary>
     public D20(CMyDatabase db)
        : base(db)
      { }

     /// <summary>
     /// This override method provides all information of this instance of the D20_Rec.
     /// </summary>
     /// <returns>The D20_Rec information.</returns>
     public override String ToString()
   { // ToString explicitely produces and overridden ToString number for the d20 of the database D20 instance 
      // With database name cost and RECID 42 this yields "D20: cost.d20.recid = 42"; the table
      // part is written in lower case.
      return string.Format("D20: {0}.d20.recid = {1}",base.DatabaseName,this.RECID.ToString());
   }

  } // D20

} // ArCalcCost
