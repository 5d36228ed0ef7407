/*
 * Gives table K03 and its column names as constants. Each row ties a PREISART and a double PREIS
 * to a RECID_K02, plus the shared audit columns.
 */
namespace ArCalcCost
 {
  public static class PriceTable
   {
    public const string TABLE_NAME  = "K03"        ; 
    public const string RECID       = "RECID"      ; /* bigint */ 
    /// <summary>
    /// The suffix matches PositionTable.TABLE_NAME ("K02").
    /// </summary>
    public const string RECID_K02   = "RECID_K02"  ; /* int    */ 
    public const string PREISART    = "PREISART"   ; /* char   */ 
    /// <summary>
    /// PREIS is double, like ManualPositionTable.PREIS.
    /// </summary>
    public const string PREIS       = "PREIS"      ; /* double */ 
    public const string ERFASST     = "ERFASST"    ; /* char   */ 
    public const string ERF_TIME    = "ERF_TIME"   ; /* datetime */ 
    public const string MUTATOR     = "MUTATOR"    ; /* char   */ 
    public const string MUT_TIME    = "MUT_TIME"   ; /* datetime */ 
    public const string TIMESTAMP   = "TIMESTAMP"  ; /* datetime */ 
    public const string REV_COUNT   = "REV_COUNT"  ; /* int    */ 

    public const int ERFASST_LEN   =  10 ; 
    public const int MUTATOR_LEN   =  10 ; 
   } // PriceTable 
 } // ArCalcCost   
