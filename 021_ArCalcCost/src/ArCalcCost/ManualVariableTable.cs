/*
 * Gives table M03 and its column names as constants. VARIABLE, TEXT, ALTCODE and BEGINN share
 * names with VariableTable, while BEGINNUNT and MARK appear only here. MLVNUM and POSITION match
 * ManualPositionTable.
 */
namespace ArCalcCost
 {
  public static class ManualVariableTable
   {
    public const string TABLE_NAME  = "M03"         ; 
    public const string RECID       = "RECID"      ; /* bigint */ 
    public const string SPRACHE     = "SPRACHE"    ; /* char   */ 
    public const string VERSION     = "VERSION"    ; /* char   */ 
    public const string MLVNUM      = "MLVNUM"     ; /* char   */ 
    /// <summary>
    /// POSITION is char here, while MaterialSafetyTable and PositionTextTable declare a POSITION
    /// column as int.
    /// </summary>
    public const string POSITION    = "POSITION"   ; /* char   */ 
    public const string VARIABLE    = "VARIABLE"   ; /* char   */ 
    public const string TEXT        = "TEXT"       ; /* char   */ 
    public const string ALTCODE     = "ALTCODE"    ; /* char   */ 
    public const string BEGINN      = "BEGINN"     ; /* char   */ 
    public const string BEGINNUNT   = "BEGINNUNT"  ; /* char   */ 
    public const string MARK        = "MARK"       ; /* char   */ 
    public const string ERFASST     = "ERFASST"    ; /* char   */ 
    public const string ERF_TIME    = "ERF_TIME"   ; /* datetime */ 
    public const string MUTATOR     = "MUTATOR"    ; /* char   */ 
    public const string MUT_TIME    = "MUT_TIME"   ; /* datetime */ 
    public const string TIMESTAMP   = "TIMESTAMP"  ; /* datetime */ 
    public const string REV_COUNT   = "REV_COUNT"  ; /* int    */ 

    /// <summary>
    /// Only MLVNUM has a content width constant. The other char columns, such as VARIABLE or
    /// ALTCODE, have none.
    /// </summary>
    public const int MLVNUM_LEN    =   8 ; 
    public const int ERFASST_LEN   =  10 ; 
    public const int MUTATOR_LEN   =  10 ; 
   } // ManualVariableTable
 } // ArCalcCost 
