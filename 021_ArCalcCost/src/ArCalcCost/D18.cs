using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// Kapitel: D18_Rec Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: d18<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  public class D18 : D18_Rec
  {
     /// <summary>
     /// Passes db straight through, so the record is bound to that database; the table name "D18"
     /// is fixed in D18_Rec and cannot be chosen here.
     /// </summary>
     public D18(CMyDatabase db)
        : base(db)
      { }

     /// <summary>
     /// This override method provides all information of this instance of the D18_Rec.
     /// </summary>
     /// <returns>The D18_Rec information.</returns>
     public override String ToString()
   { // ToString explicitely produces and overridden ToString number for the d18 of the database D18 instance 
      // With database name cost and RECID 7 this yields "D18: cost.d18.recid = 7"; the table part
      // is in lower case.
      return string.Format("D18: {0}.d18.recid = {1}",base.DatabaseName,this.RECID.ToString());
   }

  } // D18

} // ArCalcCost
