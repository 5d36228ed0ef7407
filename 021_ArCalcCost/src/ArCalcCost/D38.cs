using System;
using CALROREX.Database.MySQL;
using CALROREX.Standard.CALROREXDateTime;

namespace ArCalcCost
{
  /// <summary>
  /// Table Descriptor for Auftraggeber: D38_Rec Record Access Class Inherits CMyRec<BR/>
  /// File Identification: Table Name: d38<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  public class D38 : D38_Rec
  {
     /// <summary>
     /// Passes db straight through, so the record is bound to that database; the table name is
     /// fixed in D38_Rec and cannot be chosen here.
     /// </summary>
     public D38(CMyDatabase db)
        : base(db)
      { }

     /// <summary>
     /// This override method provides all information of this instance of the D38_Rec.
     /// </summary>
     /// <returns>The D38_Rec information.</returns>
     public override String ToString()
   { // ToString explicitely produces and overridden ToString number for the d38 of the database D38 instance 
      // With database name cost and RECID 42 this yields "D38: cost.d38.recid = 42"; the table
      // part is written in lower case.
      return string.Format("D38: {0}.d38.recid = {1}",base.DatabaseName,this.RECID.ToString());
   }

  } // D38

} // ArCalcCost
