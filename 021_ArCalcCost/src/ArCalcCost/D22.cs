using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// Table Descriptor for Blaetterschluessel: D22_Rec Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: d22<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  public class D22 : D22_Rec
  {
     /// <summary>
     /// Passes db straight through, so the record is bound to that database; the table name is
     /// fixed in D22_Rec and cannot be chosen here.
     /// </summary>
     public D22(CMyDatabase db)
        : base(db)
      { }

     /// <summary>
     /// This override method provides all information of this instance of the D22_Rec.
     /// </summary>
     /// <returns>The D22_Rec information.</returns>
     public override String ToString()
   { // ToString explicitely produces and overridden ToString number for the d22 of the database D22 instance 
      // With database name cost and RECID 42 this yields "D22: cost.d22.recid = 42"; the table
      // part is written in lower case.
      return string.Format("D22: {0}.d22.recid = {1}",base.DatabaseName,this.RECID.ToString());
   }

  } // D22

} // ArCalcCost
