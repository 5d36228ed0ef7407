using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// Table Descriptor for Vertragsgewerk: D37_Rec Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: d37<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  public class D37 : D37_Rec
  {
     /// <summary>
     /// Passes db straight through, so the record is bound to that database; the table name is
     /// fixed in D37_Rec and cannot be chosen here.
     /// </summary>
     public D37(CMyDatabase db)
        : base(db)
      { }

     /// <summary>
     /// This override method provides all information of this instance of the D37_Rec.
     /// </summary>
     /// <returns>The D37_Rec information.</returns>
     public override String ToString()
   { // ToString explicitely produces and overridden ToString number for the d37 of the database D37 instance 
      // With database name cost and RECID 42 this yields "D37: cost.d37.recid = 42"; the table
      // part is written in lower case.
      return string.Format("D37: {0}.d37.recid = {1}",base.DatabaseName,this.RECID.ToString());
   }

  } // D37

} // ArCalcCost
