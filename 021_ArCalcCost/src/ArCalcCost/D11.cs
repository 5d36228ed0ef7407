using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// Table Descriptor for Gewerkeauszug: D11_Rec Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: d11<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  public class D11 : D11_Rec
  {
     /// <summary>
     /// Passes db straight through, so the record is bound to that database; the table name "D11"
     /// is fixed in D11_Rec and cannot be chosen here.
     /// </summary>
     public D11(CMyDatabase db)
        : base(db)
      { }

     /// <summary>
     /// This override method provides all information of this instance of the D11_Rec.
     /// </summary>
     /// <returns>The D11_Rec information.</returns>
     public override String ToString()
   { // ToString explicitely produces and overridden ToString number for the d11 of the database D11 instance 
      // With database name cost and RECID 42 this yields "D11: cost.d11.recid = 42"; the table
      // part is written in lower case.
      return string.Format("D11: {0}.d11.recid = {1}",base.DatabaseName,this.RECID.ToString());
   }

  } // D11
} // ArCalcCost
