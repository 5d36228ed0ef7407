/*
 * Gives table K44 and its column names as constants. Rows hold SPRACHE, VERSION, POSITION, PUBCODE
 * and TEXT, plus the shared audit columns.
 */
namespace ArCalcCost
 {
  public static class PositionTextTable
   {
    public const string TABLE_NAME  = "K44"         ; 
    public const string RECID       = "RECID"      ; /* bigint */ 
    public const string SPRACHE     = "SPRACHE"    ; /* char   */ 
    /// <summary>
    /// VERSION is int here, while most other classes mark VERSION as char, so the parameter type
    /// differs for this table.
    /// </summary>
    public const string VERSION     = "VERSION"    ; /* int    */ 
    /// <summary>
    /// POSITION is int, as in MaterialSafetyTable.
    /// </summary>
    public const string POSITION    = "POSITION"   ; /* int    */ 
    public const string PUBCODE     = "PUBCODE"    ; /* char   */ 
    public const string TEXT        = "TEXT"       ; /* char   */ 
    public const string ERFASST     = "ERFASST"    ; /* char   */ 
    public const string ERF_TIME    = "ERF_TIME"   ; /* datetime */ 
    public const string MUTATOR     = "MUTATOR"    ; /* char   */ 
    public const string MUT_TIME    = "MUT_TIME"   ; /* datetime */ 
    public const string TIMESTAMP   = "TIMESTAMP"  ; /* datetime */ 
    public const string REV_COUNT   = "REV_COUNT"  ; /* int    */ 

    public const int ERFASST_LEN   =  10 ; 
    public const int MUTATOR_LEN   =  10 ; 
   } // PositionTextTable 
 } // ArCalcCost  
