using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// Table Descriptor for Nebenelement: D31_Rec Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: d31<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  public class D31 : D31_Rec
  {
     /// <summary>
     /// Passes db straight through, so the record is bound to that database; the table name is
     /// fixed in D31_Rec and cannot be chosen here.
     /// </summary>
     public D31(CMyDatabase db)
        : base(db)
      { }

     /// <summary>
     /// This override method provides all information of this instance of the D31_Rec.
     /// </summary>
     /// <returns>The D31_Rec information.</returns>
     public override String ToString()
   { // ToString explicitely produces and overridden ToString number for the d31 of the database D31 instance 
      // With database name cost and RECID 42 this yields "D31: cost.d31.recid = 42"; the table
      // part is written in lower case.
      return string.Format("D31: {0}.d31.recid = {1}",base.DatabaseName,this.RECID.ToString());
   }

  } // D31

} // ArCalcCost
