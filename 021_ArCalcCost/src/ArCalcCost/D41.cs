using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// Tablle Descriptor for Meldelinie: D41_Rec Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: d41<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  public class D41 : D41_Rec
  {
     /// <summary>
     /// Passes db straight through, so the record is bound to that database; the table name is
     /// fixed in D41_Rec and cannot be chosen here.
     /// </summary>
     public D41(CMyDatabase db)
        : base(db)
      { }

     /// <summary>
     /// This override method provides all information of this instance of the D41_Rec.
     /// </summary>
     /// <returns>The D41_Rec information.</returns>
     public override String ToString()
   { // ToString explicitely produces and overridden ToString number for the d41 of the database D41 instance 
      // With database name cost and RECID 42 this yields "D41: cost.d41.recid = 42"; the table
      // part is written in lower case.
      return string.Format("D41: {0}.d41.recid = {1}",base.DatabaseName,this.RECID.ToString());
   }

  } // D41

} // ArCalcCost
