/*
 * Gives table K36 and its column names as constants, with a width constant for most char columns.
 * VariableTable.RECID_K36 is named after this table. Because these are compile-time constants, any
 * width change must be matched in the database schema and in callers by hand.
 */
namespace ArCalcCost
 {
  public static class CompanyAddressTable
   {
    public const string TABLE_NAME  = "K36"               ; 
    public const string RECID       = "RECID"      ; /* bigint */ 
    public const string FIRMENNR    = "FIRMENNR"   ; /* char   */ 
    public const string VERSION     = "VERSION"    ; /* char   */ 
    public const string SPRACHE     = "SPRACHE"    ; /* char   */ 
    public const string VORNAME     = "VORNAME"    ; /* char   */ 
    public const string FIRMA1      = "FIRMA1"     ; /* char   */ 
    public const string FIRMA2      = "FIRMA2"     ; /* char   */ 
    public const string STRASSE     = "STRASSE"    ; /* char   */ 
    public const string PLZ         = "PLZ"        ; /* char   */ 
    public const string ORT         = "ORT"        ; /* char   */ 
    public const string TEL         = "TEL"        ; /* char   */ 
    public const string FAX         = "FAX"        ; /* char   */ 
    public const string EMAIL       = "EMAIL"      ; /* char   */ 
    public const string HOMEPAGE    = "HOMEPAGE"   ; /* char   */ 
    public const string ERFASST     = "ERFASST"    ; /* char   */ 
    public const string ERF_TIME    = "ERF_TIME"   ; /* datetime */ 
    public const string MUTATOR     = "MUTATOR"    ; /* char   */ 
    public const string MUT_TIME    = "MUT_TIME"   ; /* datetime */ 
    public const string TIMESTAMP   = "TIMESTAMP"  ; /* datetime */ 
    public const string REV_COUNT   = "REV_COUNT"  ; /* int    */ 

    /// <summary>
    /// Every char column except FIRMENNR, VERSION and SPRACHE has a width constant. These constants
    /// follow the same order as the column list above.
    /// </summary>
    public const int VORNAME_LEN   =  30 ; 
    public const int FIRMA1_LEN    =  30 ; 
    public const int FIRMA2_LEN    =  30 ; 
    public const int STRASSE_LEN   =  30 ; 
    /// <summary>
    /// PLZ_LEN at 4 is the narrowest width in this class. EMAIL_LEN and HOMEPAGE_LEN at 128 are the
    /// widest.
    /// </summary>
    public const int PLZ_LEN       =   4 ;
    public const int ORT_LEN       =  24 ; 
    public const int TEL_LEN       =  15 ; 
    public const int FAX_LEN       =  15 ; 
    public const int EMAIL_LEN     = 128 ; 
    public const int HOMEPAGE_LEN  = 128 ; 
    public const int ERFASST_LEN   =  10 ; 
    public const int MUTATOR_LEN   =  10 ; 
   } // CompanyAddressTable 
 } // ArCalcCost    
