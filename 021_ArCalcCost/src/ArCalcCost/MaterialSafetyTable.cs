/*
 * Gives table M28 and its column names as constants. A row has an int POSITION and an int TYP, the
 * char columns F_EINH and MATERIAL, six long columns from GRAUE_E to ENTSORGUNG, and the shared
 * audit columns.
 */
namespace ArCalcCost
 {
  public static class MaterialSafetyTable
   {
    public const string TABLE_NAME  = "M28"         ; 
    public const string RECID       = "RECID"      ; /* bigint */ 
    public const string SPRACHE     = "SPRACHE"    ; /* char   */ 
    public const string VERSION     = "VERSION"    ; /* char   */ 
    /// <summary>
    /// POSITION is int here, while ManualPositionTable.POSITION is char, so values bound to these
    /// two columns need different parameter types.
    /// </summary>
    public const string POSITION    = "POSITION"   ; /* int    */ 
    public const string TYP         = "TYP"        ; /* int    */ 
    public const string F_EINH      = "F_EINH"     ; /* char   */ 
    public const string MATERIAL    = "MATERIAL"   ; /* char   */ 
    /// <summary>
    /// GRAUE_E through ENTSORGUNG are the six long columns. They have no width constants.
    /// </summary>
    public const string GRAUE_E     = "GRAUE_E"    ; /* long   */ 
    public const string UMWELTB     = "UMWELTB"    ; /* long   */ 
    public const string LOESEMIT    = "LOESEMIT"   ; /* long   */ 
    public const string REL_BEST    = "REL_BEST"   ; /* long   */ 
    public const string EM_SCHAD    = "EM_SCHAD"   ; /* long   */ 
    public const string ENTSORGUNG  = "ENTSORGUNG" ; /* long   */ 
    public const string ERFASST     = "ERFASST"    ; /* char   */ 
    public const string ERF_TIME    = "ERF_TIME"   ; /* datetime */ 
    public const string MUTATOR     = "MUTATOR"    ; /* char   */ 
    public const string MUT_TIME    = "MUT_TIME"   ; /* datetime */ 
    public const string TIMESTAMP   = "TIMESTAMP"  ; /* datetime */ 
    public const string REV_COUNT   = "REV_COUNT"  ; /* int    */ 

    /// <summary>
    /// F_EINH and MATERIAL each have a width of 30.
    /// </summary>
    public const int F_EINH_LEN    =  30 ; 
    public const int MATERIAL_LEN  =  30 ; 
    public const int ERFASST_LEN   =  10 ; 
    public const int MUTATOR_LEN   =  10 ; 
   } // MaterialSafetyTable
 } // ArCalcCost 
