/*
 * Gives table K10 and its column names as constants. Rows carry a KAG code, a TEXT and a RECID_K19
 * column, plus the shared audit columns.
 */
namespace ArCalcCost
 {
  public static class KagTable
   {
    public const string TABLE_NAME  = "K10"        ; 
    public const string RECID       = "RECID"      ; /* bigint */ 
    /// <summary>
    /// The suffix matches ArticleTable.TABLE_NAME ("K19"); the constant only names the column.
    /// </summary>
    public const string RECID_K19   = "RECID_K19"  ; /* int    */ 
    public const string KAG         = "KAG"        ; /* char   */ 
    public const string TEXT        = "TEXT"       ; /* char   */ 
    public const string ERFASST     = "ERFASST"    ; /* char   */ 
    public const string ERF_TIME    = "ERF_TIME"   ; /* datetime */ 
    public const string MUTATOR     = "MUTATOR"    ; /* char   */ 
    public const string MUT_TIME    = "MUT_TIME"   ; /* datetime */ 
    public const string TIMESTAMP   = "TIMESTAMP"  ; /* datetime */ 
    public const string REV_COUNT   = "REV_COUNT"  ; /* int    */ 

    public const int KAG_LEN       =  12 ; 
    public const int ERFASST_LEN   =  10 ; 
    public const int MUTATOR_LEN   =  10 ; 

   } // KagTable
 } // ArCalcCost 
