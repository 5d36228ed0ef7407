using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// Table Descriptor for Modul: D15_Rec Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: d15<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  public class D15 : D15_Rec
  {
     /// <summary>
     /// Passes db straight through, so the record is bound to that database; the table name "D15"
     /// is fixed in D15_Rec and cannot be chosen here.
     /// </summary>
     public D15(CMyDatabase db)
        : base(db)
      { }

     /// <summary>
     /// This override method provides all information of this instance of the D15_Rec.
     /// </summary>
     /// <returns>The D15_Rec information.</returns>
     public override String ToString()
   { // ToString explicitely produces and overridden ToString number for the d15 of the database D15 instance 
      // With database name cost and RECID 42 this yields "D15: cost.d15.recid = 42"; the table
      // part is written in lower case.
      return string.Format("D15: {0}.d15.recid = {1}",base.DatabaseName,this.RECID.ToString());
   }

  } // D15

} // ArCalcCost
