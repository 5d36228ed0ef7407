using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// Table Descriptor for Fachbereiche: D16_Rec Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: d16<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  public class D16 : D16_Rec
  {
     /// <summary>
     /// Passes db straight through, so the record is bound to that database; the table name "D16"
     /// is fixed in D16_Rec and cannot be chosen here.
     /// </summary>
     public D16(CMyDatabase db)
        : base(db)
      { }

     /// <summary>
     /// This override method provides all information of this instance of the D16_Rec.
     /// </summary>
     /// <returns>The D16_Rec information.</returns>
     public override String ToString()
   { // ToString explicitely produces and overridden ToString number for the d16 of the database D16 instance 
      // With database name cost and RECID 42 this yields "D16: cost.d16.recid = 42"; the table
      // part is written in lower case.
      return string.Format("D16: {0}.d16.recid = {1}",base.DatabaseName,this.RECID.ToString());
   }

  } // D16

} // ArCalcCost
