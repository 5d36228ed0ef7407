/*
 * Gives table K01_RTF and its column names as constants. Each row carries an RTF text column and a
 * PDF longblob beside the audit columns that most of these table classes share.
 */
namespace ArCalcCost
 {
  public static class CalcTextRtfTable
   {
    public const string TABLE_NAME  = "K01_RTF"    ; 
    public const string RECID       = "RECID"      ; /* bigint */ 
    /// <summary>
    /// The suffix matches CalcTextTable.TABLE_NAME ("K01"); this constant only supplies the column
    /// name used to relate the two tables.
    /// </summary>
    public const string RECID_K01   = "RECID_K01"  ; /* int    */ 
    public const string RTF         = "RTF"        ; /* text   */ 
    public const string PDF         = "PDF"        ; /* longblob */ 
    public const string ERFASST     = "ERFASST"    ; /* char   */ 
    public const string ERF_TIME    = "ERF_TIME"   ; /* datetime */ 
    public const string MUTATOR     = "MUTATOR"    ; /* char   */ 
    public const string MUT_TIME    = "MUT_TIME"   ; /* datetime */ 
    public const string TIMESTAMP   = "TIMESTAMP"  ; /* datetime */ 
    public const string REV_COUNT   = "REV_COUNT"  ; /* int    */ 

    public const int ERFASST_LEN   =  10 ; 
    public const int MUTATOR_LEN   =  10 ; 
   } // CalcTextRtfTable
 } // ArCalcCost 
