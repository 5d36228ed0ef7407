/*
 * Gives table M32 and its column names as constants. Rows are keyed by SPRACHE, VERSION and AUTOR
 * and carry a TEXT, plus the shared audit columns.
 */
namespace ArCalcCost
 {
  public static class ManualAuthorTable
   {
    public const string TABLE_NAME  = "M32"         ; 
    public const string RECID       = "RECID"      ; /* bigint */ 
    public const string SPRACHE     = "SPRACHE"    ; /* char   */ 
    public const string VERSION     = "VERSION"    ; /* char   */ 
    public const string AUTOR       = "AUTOR"      ; /* char   */ 
    public const string TEXT        = "TEXT"       ; /* char   */ 
    public const string ERFASST     = "ERFASST"    ; /* char   */ 
    public const string ERF_TIME    = "ERF_TIME"   ; /* datetime */ 
    public const string MUTATOR     = "MUTATOR"    ; /* char   */ 
    public const string MUT_TIME    = "MUT_TIME"   ; /* datetime */ 
    public const string TIMESTAMP   = "TIMESTAMP"  ; /* datetime */ 
    public const string REV_COUNT   = "REV_COUNT"  ; /* int    */ 

    /// <summary>
    /// Has the same value, 5, as ManualRevisionTable.AUTOR_LEN, since both classes name an AUTOR
    /// column.
    /// </summary>
    public const int AUTOR_LEN     =   5 ; 
    public const int ERFASST_LEN   =  10 ; 
    public const int MUTATOR_LEN   =  10 ; 
   } // ManualAuthorTable
 } // ArCalcCost 
