/*
 * Gives table M30 and its column names as constants. Rows are keyed by SPRACHE, VERSION, AUTOR,
 * NUMMER and the int POSNR, and carry TEXT and INFO.
 */
namespace ArCalcCost
 {
  public static class ManualRevisionTable
   {
    public const string TABLE_NAME  = "M30"         ; 
    public const string RECID       = "RECID"      ; /* bigint */ 
    public const string SPRACHE     = "SPRACHE"    ; /* char   */ 
    public const string VERSION     = "VERSION"    ; /* char   */ 
    public const string AUTOR       = "AUTOR"      ; /* char   */ 
    public const string NUMMER      = "NUMMER"     ; /* char   */ 
    /// <summary>
    /// POSNR is the only int content column, so it can sort numerically where the char columns sort
    /// as text.
    /// </summary>
    public const string POSNR       = "POSNR"      ; /* int    */ 
    public const string TEXT        = "TEXT"       ; /* char   */ 
    public const string INFO        = "INFO"       ; /* char   */ 
    public const string ERFASST     = "ERFASST"    ; /* char   */ 
    public const string ERF_TIME    = "ERF_TIME"   ; /* datetime */ 
    public const string MUTATOR     = "MUTATOR"    ; /* char   */ 
    public const string MUT_TIME    = "MUT_TIME"   ; /* datetime */ 
    public const string TIMESTAMP   = "TIMESTAMP"  ; /* datetime */ 
    public const string REV_COUNT   = "REV_COUNT"  ; /* int    */ 

    public const int AUTOR_LEN     =   5 ; 
    /// <summary>
    /// NUMMER_LEN is 2, the same as UnitTable.NUMMER_LEN.
    /// </summary>
    public const int NUMMER_LEN    =   2 ;
    public const int ERFASST_LEN   =  10 ; 
    public const int MUTATOR_LEN   =  10 ; 
   } // ManualRevisionTable
 } // ArCalcCost 
