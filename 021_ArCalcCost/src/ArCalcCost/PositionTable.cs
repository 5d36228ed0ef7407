/*
 * Gives table K02 and its column names as constants. Unlike most of these classes, it declares
 * none of the audit columns from ERFASST to REV_COUNT.
 */
namespace ArCalcCost
 {
  public static class PositionTable
   {
    public const string TABLE_NAME = "K02"          ; 
    public const string RECID      = "RECID"      ; /* bigint */ 
    public const string RECID_K01  = "RECID_K01"  ; /* int    */ 
    public const string NPKPOS     = "NPKPOS"     ; /* char   */ 
    /// <summary>
    /// The suffix matches PositionPictureTable.TABLE_NAME ("K02_PIC").
    /// </summary>
    public const string RECID_K02_PIC = "RECID_K02_PIC"; /* int    */ 
    public const string TEXT       = "TEXT"       ; /* char   */ 
    public const string SUCHTITEL  = "SUCHTITEL"  ; /* char   */ 
    public const string EINHEIT    = "EINHEIT"    ; /* char   */ 
    public const string PUBCODE    = "PUBCODE"    ; /* char   */ 
    /// <summary>
    /// REPEAT is the only column in these classes marked float.
    /// </summary>
    public const string REPEAT     = "REPEAT"     ; /* float  */ 

    public const int SUCHTITEL_LEN =  30 ; 
    public const int EINHEIT_LEN   =   4 ; 
   } // PositionTable
 } // ArCalcCost 
