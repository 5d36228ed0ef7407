/*
 * Gives table K41 and its column names as constants. It holds KUNDENNR, LIZENZNR, BEZEICHNUNG, an
 * int MAXSTATIONS and the longblob LUI, each with the shared audit columns.
 */
namespace ArCalcCost
 {
  public static class LicenseTable
   {
    public const string TABLE_NAME  = "K41"         ; 
    public const string RECID       = "RECID"      ; /* bigint */ 
    public const string KUNDENNR    = "KUNDENNR"   ; /* char   */ 
    public const string LIZENZNR    = "LIZENZNR"   ; /* char   */ 
    public const string BEZEICHNUNG = "BEZEICHNUNG"; /* char   */ 
    public const string MAXSTATIONS = "MAXSTATIONS"; /* int    */ 
    /// <summary>
    /// LUI is the only binary column here, so it is read and written as bytes and has no width
    /// constant.
    /// </summary>
    public const string LUI         = "LUI"        ; /* longblob */ 
    public const string ERFASST     = "ERFASST"    ; /* char   */ 
    public const string ERF_TIME    = "ERF_TIME"   ; /* datetime */ 
    public const string MUTATOR     = "MUTATOR"    ; /* char   */ 
    public const string MUT_TIME    = "MUT_TIME"   ; /* datetime */ 
    public const string TIMESTAMP   = "TIMESTAMP"  ; /* datetime */ 
    public const string REV_COUNT   = "REV_COUNT"  ; /* int    */ 

    /// <summary>
    /// KUNDENNR and LIZENZNR both have a width of 30. BEZEICHNUNG_LEN below is 60.
    /// </summary>
    public const int KUNDENNR_LEN  =  30 ; 
    public const int LIZENZNR_LEN  =  30 ; 
    public const int BEZEICHNUNG_LEN = 60; 
    public const int ERFASST_LEN   =  10 ; 
    public const int MUTATOR_LEN   =  10 ; 
   } // LicenseTable
 } // ArCalcCost  
