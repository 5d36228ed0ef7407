/*
 * Gives table KINI and its column names as constants. Rows hold a text VALUE under USERSHORT,
 * GROUP and KEY, plus the shared audit columns.
 */
namespace ArCalcCost
 {
  public static class _KINI
   {
    public const string TABLE_NAME    = "KINI"         ; 
    public const string RECID         = "RECID"         ; /* bigint   */ 
    public const string USERSHORT     = "USERSHORT"     ; /* char 10  */ 
    /// <summary>
    /// GROUP and KEY are reserved words in common SQL dialects, so statements that use these
    /// columns need identifier quoting.
    /// </summary>
    public const string GROUP         = "GROUP"         ; /* char 64  */ 
    public const string KEY           = "KEY"           ; /* char 64  */ 
    /// <summary>
    /// VALUE is text, so it has no width constant below.
    /// </summary>
    public const string VALUE         = "VALUE"         ; /* text     */ 
    public const string ERFASST       = "ERFASST"       ; /* char     */ 
    public const string ERF_TIME      = "ERF_TIME"      ; /* datetime */ 
    public const string MUTATOR       = "MUTATOR"       ; /* char     */ 
    public const string MUT_TIME      = "MUT_TIME"      ; /* datetime */ 
    public const string TIMESTAMP     = "TIMESTAMP"     ; /* datetime */ 
    public const string REV_COUNT     = "REV_COUNT"     ; /* int      */ 

    /// <summary>
    /// These widths, 10, 64 and 64, match the sizes written in the USERSHORT, GROUP and KEY
    /// comments above.
    /// </summary>
    public const int USERSHORT_LEN       =  10 ; 
    public const int GROUP_LEN           =  64 ; 
    public const int KEY_LEN             =  64 ; 
    public const int ERFASST_LEN         =  10 ; 
    public const int MUTATOR_LEN         =  10 ; 
   } // _KINI
 } // ArCalcCost    
