using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// Table Descriptor for Grundelement: D30_Rec Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: d30<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  public class D30 : D30_Rec
  {
     /// <summary>
     /// Passes db straight through, so the record is bound to that database; the table name is
     /// fixed in D30_Rec and cannot be chosen here.
     /// </summary>
     public D30(CMyDatabase db)
        : base(db)
      { }

     /// <summary>
     /// This override method provides all information of this instance of the D30_Rec.
     /// </summary>
     /// <returns>The D30_Rec information.</returns>
     public override String ToString()
   { // ToString explicitely produces and overridden ToString number for the d30 of the database D30 instance 
      // With database name cost and RECID 42 this yields "D30: cost.d30.recid = 42"; the table
      // part is written in lower case.
      return string.Format("D30: {0}.d30.recid = {1}",base.DatabaseName,this.RECID.ToString());
   }

  } // D30

} // ArCalcCost
