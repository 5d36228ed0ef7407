/*
 * Gives table K42 and its column names as constants. The key-like columns are NPKKAP, VERSION and
 * SPRACHE, and the content is PRUEF and LIZENZEN.
 */
namespace ArCalcCost
 {
  public static class LicenseCheckTable
   {
    public const string TABLE_NAME  = "K42"         ; 
    public const string RECID       = "RECID"      ; /* bigint */ 
    public const string NPKKAP      = "NPKKAP"     ; /* char   */ 
    public const string VERSION     = "VERSION"    ; /* char   */ 
    public const string SPRACHE     = "SPRACHE"    ; /* char   */ 
    /// <summary>
    /// PRUEF is the only column here marked long.
    /// </summary>
    public const string PRUEF       = "PRUEF"      ; /* long   */ 
    public const string LIZENZEN    = "LIZENZEN"   ; /* char   */ 
    public const string ERFASST     = "ERFASST"    ; /* char   */ 
    public const string ERF_TIME    = "ERF_TIME"   ; /* datetime */ 
    public const string MUTATOR     = "MUTATOR"    ; /* char   */ 
    public const string MUT_TIME    = "MUT_TIME"   ; /* datetime */ 
    public const string TIMESTAMP   = "TIMESTAMP"  ; /* datetime */ 
    public const string REV_COUNT   = "REV_COUNT"  ; /* int    */ 

    /// <summary>
    /// LIZENZEN_LEN is 120, the only content width in this class.
    /// </summary>
    public const int LIZENZEN_LEN  = 120 ; 
    public const int ERFASST_LEN   =  10 ; 
    public const int MUTATOR_LEN   =  10 ; 
   } // LicenseCheckTable  
 } // ArCalcCost 
