/*
 * Gives table K43 and its column names as constants. Each row pairs a KAG value with an NPKKAP
 * value under a VERSION, plus the shared audit columns.
 */
namespace ArCalcCost
 {
  public static class KagLinkTable
   {
    public const string TABLE_NAME  = "K43"         ; 
    public const string RECID       = "RECID"      ; /* bigint */ 
    public const string VERSION     = "VERSION"    ; /* char   */ 
    public const string KAG         = "KAG"        ; /* char   */ 
    public const string NPKKAP      = "NPKKAP"     ; /* char   */ 
    public const string ERFASST     = "ERFASST"    ; /* char   */ 
    public const string ERF_TIME    = "ERF_TIME"   ; /* datetime */ 
    public const string MUTATOR     = "MUTATOR"    ; /* char   */ 
    public const string MUT_TIME    = "MUT_TIME"   ; /* datetime */ 
    public const string TIMESTAMP   = "TIMESTAMP"  ; /* datetime */ 
    public const string REV_COUNT   = "REV_COUNT"  ; /* int    */ 

    /// <summary>
    /// Has the same value, 12, as KagTable.KAG_LEN. Keep the two in step, since both classes name a
    /// column KAG.
    /// </summary>
    public const int KAG_LEN       =  12 ; 
    public const int ERFASST_LEN   =  10 ; 
    public const int MUTATOR_LEN   =  10 ; 
   } // KagLinkTable 
 } // ArCalcCost   
