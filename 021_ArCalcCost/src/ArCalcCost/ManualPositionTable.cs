/*
 * Gives table M02 and its column names as constants. Its TEXT, SUCHTITEL, EINHEIT and PUBCODE
 * columns share names with PositionTable, and PREIS shares a name with PriceTable. SUCHTEXCH and
 * HERSTELLER appear only here.
 */
namespace ArCalcCost
 {
  public static class ManualPositionTable
   {
    public const string TABLE_NAME  = "M02"         ; 
    public const string RECID       = "RECID"      ; /* bigint */ 
    public const string SPRACHE     = "SPRACHE"    ; /* char   */ 
    public const string VERSION     = "VERSION"    ; /* char   */ 
    public const string MLVNUM      = "MLVNUM"     ; /* char   */ 
    public const string POSITION    = "POSITION"   ; /* char   */ 
    public const string TEXT        = "TEXT"       ; /* char   */ 
    public const string SUCHTITEL   = "SUCHTITEL"  ; /* char   */ 
    public const string EINHEIT     = "EINHEIT"    ; /* char   */ 
    /// <summary>
    /// PREIS is declared double, like PriceTable.PREIS.
    /// </summary>
    public const string PREIS       = "PREIS"      ; /* double */ 
    public const string PUBCODE     = "PUBCODE"    ; /* char   */ 
    public const string SUCHTEXCH   = "SUCHTEXCH"  ; /* char   */ 
    public const string HERSTELLER  = "HERSTELLER" ; /* char   */ 
    public const string ERFASST     = "ERFASST"    ; /* char   */ 
    public const string ERF_TIME    = "ERF_TIME"   ; /* datetime */ 
    public const string MUTATOR     = "MUTATOR"    ; /* char   */ 
    public const string MUT_TIME    = "MUT_TIME"   ; /* datetime */ 
    public const string TIMESTAMP   = "TIMESTAMP"  ; /* datetime */ 
    public const string REV_COUNT   = "REV_COUNT"  ; /* int    */ 

    /// <summary>
    /// MLVNUM_LEN is 8, the same as in ManualTextTable and ManualVariableTable.
    /// </summary>
    public const int MLVNUM_LEN    =   8 ; 
    /// <summary>
    /// SUCHTITEL_LEN (30) and EINHEIT_LEN (4) equal the PositionTable values of the same name.
    /// EINHEIT_LEN also equals UnitTable.EINHEIT_LEN and UnitTextTable.EINHEIT_LEN.
    /// </summary>
    public const int SUCHTITEL_LEN =  30 ; 
    public const int EINHEIT_LEN   =   4 ; 
    public const int ERFASST_LEN   =  10 ; 
    public const int MUTATOR_LEN   =  10 ; 
   } // ManualPositionTable
 } // ArCalcCost  
