/*
 * Gives table K02_PIC and its column names as constants. Each row holds an int BILDNR and the
 * longblob BILD, plus the shared audit columns.
 */
namespace ArCalcCost
 {
  public static class PositionPictureTable
   {
    /// <summary>
    /// PositionTable.RECID_K02_PIC is named after this table name.
    /// </summary>
    public const string TABLE_NAME  = "K02_PIC"    ; 
    public const string RECID       = "RECID"      ; /* bigint */ 
    public const string BILDNR      = "BILDNR"     ; /* int    */ 
    public const string BILD        = "BILD"       ; /* longblob */ 
    public const string ERFASST     = "ERFASST"    ; /* char   */ 
    public const string ERF_TIME    = "ERF_TIME"   ; /* datetime */ 
    public const string MUTATOR     = "MUTATOR"    ; /* char   */ 
    public const string MUT_TIME    = "MUT_TIME"   ; /* datetime */ 
    public const string TIMESTAMP   = "TIMESTAMP"  ; /* datetime */ 
    public const string REV_COUNT   = "REV_COUNT"  ; /* int    */ 

    public const int ERFASST_LEN   =  10 ; 
    public const int MUTATOR_LEN   =  10 ; 
   } // PositionPictureTable
 } // ArCalcCost 
