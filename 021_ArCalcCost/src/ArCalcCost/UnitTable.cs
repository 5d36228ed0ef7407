/*
 * Gives table K05 and its column names as constants. Rows are keyed by VERSION, SPRACHE and NUMMER
 * and carry TEXT and EINHEIT, plus the shared audit columns.
 */
namespace ArCalcCost
 {
  public static class UnitTable
   {
    public const string TABLE_NAME = "K05"          ; 
    public const string RECID      = "RECID"      ; /* bigint */ 
    public const string VERSION    = "VERSION"    ; /* char   */ 
    public const string SPRACHE    = "SPRACHE"    ; /* char   */ 
    /// <summary>
    /// NUMMER_LEN below is 2, the same as ManualRevisionTable.NUMMER_LEN.
    /// </summary>
    public const string NUMMER     = "NUMMER"     ; /* char   */ 
    public const string TEXT       = "TEXT"       ; /* char   */ 
    public const string EINHEIT    = "EINHEIT"    ; /* char   */ 
    public const string ERFASST    = "ERFASST"    ; /* char   */ 
    public const string ERF_TIME   = "ERF_TIME"   ; /* datetime */ 
    public const string MUTATOR    = "MUTATOR"    ; /* char   */ 
    public const string MUT_TIME   = "MUT_TIME"   ; /* datetime */ 
    public const string TIMESTAMP  = "TIMESTAMP"  ; /* datetime */ 
    public const string REV_COUNT  = "REV_COUNT"  ; /* int    */    

    public const int NUMMER_LEN    =   2 ;
    /// <summary>
    /// The EINHEIT width of 4 matches UnitTextTable, PositionTable and ManualPositionTable.
    /// </summary>
    public const int EINHEIT_LEN   =   4 ; 
    public const int ERFASST_LEN   =  10 ; 
    public const int MUTATOR_LEN   =  10 ; 
   } // UnitTable
 } // ArCalcCost
