/*
 * Gives table K21 and its column names as constants. Rows pair an EINHEIT with a SPRACHE and a
 * TEXT, plus the shared audit columns.
 */
namespace ArCalcCost
 {
  public static class UnitTextTable
   {
    public const string TABLE_NAME  = "K21"        ; 
    public const string RECID       = "RECID"      ; /* bigint */ 
    public const string EINHEIT     = "EINHEIT"    ; /* char   */ 
    public const string SPRACHE     = "SPRACHE"    ; /* char   */ 
    public const string TEXT        = "TEXT"       ; /* char   */ 
    public const string ERFASST     = "ERFASST"    ; /* char   */ 
    public const string ERF_TIME    = "ERF_TIME"   ; /* datetime */ 
    public const string MUTATOR     = "MUTATOR"    ; /* char   */ 
    public const string MUT_TIME    = "MUT_TIME"   ; /* datetime */ 
    public const string TIMESTAMP   = "TIMESTAMP"  ; /* datetime */ 
    public const string REV_COUNT   = "REV_COUNT"  ; /* int    */ 

    public const int EINHEIT_LEN   =   4 ; 
    /// <summary>
    /// TEXT_LEN is 60 here, while CalcTextTable.TEXT_LEN is 65.
    /// </summary>
    public const int TEXT_LEN      =  60 ; 
    public const int ERFASST_LEN   =  10 ; 
    public const int MUTATOR_LEN   =  10 ; 
   } // UnitTextTable 
 } // ArCalcCost   
