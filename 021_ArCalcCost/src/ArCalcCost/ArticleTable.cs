/*
 * Gives the table name K19 and its column names as string constants, so that SQL written elsewhere
 * can name them through members instead of literals. The trailing comment on each column gives its
 * SQL type. Because the members are const, C# copies their values into every compiled caller, so a
 * changed name only takes effect once the callers are rebuilt.
 */
namespace ArCalcCost
 {
  public static class ArticleTable
   {
    public const string TABLE_NAME  = "K19"        ; 
    public const string RECID       = "RECID"      ; /* bigint */ 
    public const string ARTID       = "ARTID"      ; /* char   */ 
    public const string VERSION     = "VERSION"    ; /* char   */ 
    public const string SPRACHE     = "SPRACHE"    ; /* char   */ 
    public const string TEXT        = "TEXT"       ; /* char   */ 
    public const string KURZBEZ     = "KURZBEZ"    ; /* char   */ 
    public const string FORMATSTR   = "FORMATSTR"  ; /* char   */ 
    public const string MAXLEVEL    = "MAXLEVEL"   ; /* int    */ 
    public const string ZWTOT       = "ZWTOT"      ; /* char   */ 
    public const string ERFASST     = "ERFASST"    ; /* char   */ 
    public const string ERF_TIME    = "ERF_TIME"   ; /* datetime */ 
    public const string MUTATOR     = "MUTATOR"    ; /* char   */ 
    public const string MUT_TIME    = "MUT_TIME"   ; /* datetime */ 
    public const string TIMESTAMP   = "TIMESTAMP"  ; /* datetime */ 
    public const string REV_COUNT   = "REV_COUNT"  ; /* int    */ 

    /// <summary>
    /// Only KURZBEZ, FORMATSTR, ZWTOT, ERFASST and MUTATOR have a width constant, and KURZBEZ at 6
    /// is the narrowest. The other char columns (ARTID, VERSION, SPRACHE, TEXT) have none.
    /// </summary>
    public const int KURZBEZ_LEN   =   6 ; 
    public const int FORMATSTR_LEN =  30 ; 
    public const int ZWTOT_LEN     =  12 ; 
    public const int ERFASST_LEN   =  10 ; 
    public const int MUTATOR_LEN   =  10 ; 
   } // ArticleTable 
 } // ArCalcCost   
