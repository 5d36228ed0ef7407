using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// Table Descriptor for Preisregion: D32_Rec Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: d32<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  public class D32 : D32_Rec
  {
     /// <summary>
     /// Passes db straight through, so the record is bound to that database; the table name is
     /// fixed in D32_Rec and cannot be chosen here.
     /// </summary>
     public D32(CMyDatabase db)
        : base(db)
      { }

     /// <summary>
     /// This override method provides all information of this instance of the D32_Rec.
     /// </summary>
     /// <returns>The D32_Rec information.</returns>
     public override String ToString()
   { // ToString explicitely produces and overridden ToString number for the d32 of the database D32 instance 
      // With database name cost and RECID 42 this yields "D32: cost.d32.recid = 42"; the table
      // part is written in lower case.
      return string.Format("D32: {0}.d32.recid = {1}",base.DatabaseName,this.RECID.ToString());
   }

  } // D32

} // ArCalcCost
