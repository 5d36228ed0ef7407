using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// Table Descriptor for Paketnummern: D35_Rec Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: d35<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  public class D35 : D35_Rec
  {
     /// <summary>
     /// Passes db straight through, so the record is bound to that database; the table name is
     /// fixed in D35_Rec and cannot be chosen here.
     /// </summary>
     public D35(CMyDatabase db)
        : base(db)
      { }

     /// <summary>
     /// This override method provides all information of this instance of the D35_Rec.
     /// </summary>
     /// <returns>The D35_Rec information.</returns>
     public override String ToString()
   { // ToString explicitely produces and overridden ToString number for the d35 of the database D35 instance 
      // With database name cost and RECID 42 this yields "D35: cost.d35.recid = 42"; the table
      // part is written in lower case.
      return string.Format("D35: {0}.d35.recid = {1}",base.DatabaseName,this.RECID.ToString());
   }

  } // D35

} // ArCalcCost
