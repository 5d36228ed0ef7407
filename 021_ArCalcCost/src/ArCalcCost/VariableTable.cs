/*
 * Gives table K04 and its column names as constants. It has no audit columns, and INFO_K16 is its
 * only column with a width constant.
 */
namespace ArCalcCost
 {
  public static class VariableTable
   {
    public const string TABLE_NAME  = "K04"        ; 
    public const string RECID       = "RECID"      ; /* bigint */ 
    public const string RECID_K02   = "RECID_K02"  ; /* int    */ 
    public const string VARIABLE    = "VARIABLE"   ; /* char   */ 
    public const string TEXT        = "TEXT"       ; /* char   */ 
    public const string ALTCODE     = "ALTCODE"    ; /* char   */ 
    public const string BEGINN      = "BEGINN"     ; /* char   */ 
    /// <summary>
    /// The suffix matches CompanyAddressTable.TABLE_NAME ("K36").
    /// </summary>
    public const string RECID_K36   = "RECID_K36"  ; /* int    */ 
    public const string INFO_K16    = "INFO_K16"   ; /* char   */ 

    public const int INFO_K16_LEN  =   8 ; 
   } // VariableTable
 } // ArCalcCost  
