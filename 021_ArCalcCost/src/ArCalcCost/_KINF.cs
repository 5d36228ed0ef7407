/*
 * Gives table KINF and its column names as constants. Besides the shared audit columns, it holds
 * GUID_KINF, a MANDANT with its BEZEICHNUNG, and three VERSION_ columns: an int, a char and a
 * datetime.
 */
namespace ArCalcCost
 {
  public static class _KINF
   {
    public const string TABLE_NAME    = "KINF"         ; 
    public const string RECID         = "RECID"         ; /* bigint   */ 
    /// <summary>
    /// A GUID in its usual hyphenated text form is 36 characters, which matches the width noted in
    /// this comment.
    /// </summary>
    public const string GUID_KINF     = "GUID_KINF"     ; /* char (36 */ 
    public const string MANDANT       = "MANDANT"       ; /* char     */ 
    public const string MANDANT_BEZEICHNUNG = "MANDANT_BEZEICHNUNG" ; /* char */ 
    /// <summary>
    /// VERSION_STRUCT is int, while VERSION_INFO is char with a width of 30 and VERSION_DATUM is a
    /// datetime.
    /// </summary>
    public const string VERSION_STRUCT= "VERSION_STRUCT"; /* int      */ 
    public const string VERSION_INFO  = "VERSION_INFO"  ; /* char     */ 
    public const string VERSION_DATUM = "VERSION_DATUM" ; /* datetime */ 
    public const string ERFASST       = "ERFASST"       ; /* char     */ 
    public const string ERF_TIME      = "ERF_TIME"      ; /* datetime */ 
    public const string MUTATOR       = "MUTATOR"       ; /* char     */ 
    public const string MUT_TIME      = "MUT_TIME"      ; /* datetime */ 
    public const string TIMESTAMP     = "TIMESTAMP"     ; /* datetime */ 
    public const string REV_COUNT     = "REV_COUNT"     ; /* int      */ 

    public const int MANDANT_LEN         =  60 ; 
    /// <summary>
    /// MANDANT_BEZEICHNUNG_LEN is 128 and MANDANT_LEN is 60.
    /// </summary>
    public const int MANDANT_BEZEICHNUNG_LEN = 128 ; 
    public const int VERSION_INFO_LEN    =  30 ; 
    public const int ERFASST_LEN         =  10 ; 
    public const int MUTATOR_LEN         =  10 ; 
   } // _KINF 
 } // ArCalcCost    
