using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// Table Descriptor for Baustelle: D21_Rec Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: d21<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  public class D21 : D21_Rec
  {
     /// <summary>
     /// Passes db straight through, so the record is bound to that database; the table name is
     /// fixed in D21_Rec and cannot be chosen here.
     /// </summary>
     public D21(CMyDatabase db)
        : base(db)
      { }

     /// <summary>
     /// This override method provides all information of this instance of the D21_Rec.
     /// </summary>
     /// <returns>The D21_Rec information.</returns>
     public override String ToString()
   { // ToString explicitely produces and overridden ToString number for the d21 of the database D21 instance 
      // With database name cost and RECID 42 this yields "D21: cost.d21.recid = 42"; the table
      // part is written in lower case.
      return string.Format("D21: {0}.d21.recid = {1}",base.DatabaseName,this.RECID.ToString());
   }

  } // D21

} // ArCalcCost
