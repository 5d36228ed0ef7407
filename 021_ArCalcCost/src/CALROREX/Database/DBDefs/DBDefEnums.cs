/*
 * Declares integer-coded enums for field data types, field attributes, query kinds, relation
 * attributes and SQL types. The using directive supplies FlagsAttribute. eFieldAttributes and
 * eRelationAttributes carry [Flags], so their values combine by bitwise OR. The other three each
 * hold one code per value. eSQLType reuses most of the eDBDataTypes numbers for the same kind of
 * data.
 */
using System;

namespace CALROREX.Database.DBDefs
{
    /// <summary>
    /// Has no access modifier, so it is internal to the assembly. No member has the value 0, so
    /// default(eDBDataTypes) matches no named member. Gaps such as 13, 14 and 17 to 21 are left
    /// unused or reassigned as written.
    /// </summary>
    enum eDBDataTypes
    {
        dbBoolean       = 1  ,
        dbByte          = 2  ,
        dbInteger       = 3  ,
        dbLong          = 4  ,  
        dbCurrency      = 5  ,  
        dbSingle        = 6  ,  
        dbDouble        = 7  ,  
        dbDate          = 8  ,  
        dbBinary        = 9  ,  
        dbText          = 10 ,  
        dbLongBinary    = 11 ,  
        dbMemo          = 12 ,  
        dbGUID          = 15 ,  
        dbBigInt        = 16 ,  
        dbVarBinary     = 17 ,  
        dbChar          = 18 ,  
        dbNumeric       = 19 ,  
        dbDecimal       = 20 ,  
        dbFloat         = 21 ,  
        dbTime          = 22 ,  
        dbTimeStamp     = 23 ,  
    }

    /// <summary>
    /// Values combine by OR. For example, dbVariableField | dbUpdatableField | dbNullable gives
    /// 0x1022.
    /// </summary>
    [Flags]public enum eFieldAttributes
    {
        dbFixedField        = 0x00000001,
        dbVariableField     = 0x00000002,
        dbAutoIncrField     = 0x00000010,
        dbUpdatableField    = 0x00000020,
        dbNullable          = 0x00001000,
        dbSystemField       = 0x00002000,
        dbHyperlinkField    = 0x00008000, //Microsoft Access
        /// <summary>
        /// Shares the value 1 with dbFixedField, so HasFlag or a bit test for either one also
        /// matches the other, and ToString may print either name.
        /// </summary>
        dbDescending        = 0x00000001,
               
    }

    /// <summary>
    /// Not a [Flags] enum. The codes step by 16, and 0 (dbQSelect) is the default value. dbQAction,
    /// 240 or 0xF0, and dbQProcedure, 224 or 0xE0, lie above the single-kind codes.
    /// </summary>
    public enum eQueryDefType
    { 
        dbQSelect               = 0,    // SELECT (read only)
        dbQProcedure            = 224,    // PROCEDURE
        dbQAction               = 240,  // (not a true constant) — Indicates any action query.
        dbQCrosstab             = 16,   // CROSSTAB
        dbQDelete               = 32,   // DELETE
        dbQUpdate	            = 48,   // UPDATE
        dbQAppend               = 64,   // INSERT
        dbQMakeTable            = 80,   // MAKETABLE
        dbQDDL                  = 96,        
        dbQSQLPassThrough       = 112,
        dbQSetOperation         = 128,
        dbQSPTBulk              = 144,
        dbQCompound             = 160,
    }

    /// <summary>
    /// Values are single bits. For example, dbRelationUnique | dbRelationUpdateCascade is 257, and
    /// dbRelationLeft and dbRelationRight are bits 24 and 25.
    /// </summary>
    [Flags]public enum eRelationAttributes
    {
        dbRelationUnique        = 1,
        dbRelationDontEnforce   = 2,
        dbRelationInherited     = 4,
        dbRelationUpdateCascade = 256,       
        dbRelationDeleteCascade = 4096,
        dbRelationLeft          = 16777216,
        dbRelationRight         = 33554432
    }                
    
    /// <summary>
    /// Integer code identifying the SQL database type.
    /// </summary>
    public  enum eSQLType
    {
        /// <summary>
        /// Unknown = 0 is what default(eSQLType) yields. Codes 1 to 12, 15, 16 and 22 carry the
        /// same numbers as the matching eDBDataTypes members, for example Int64 = 16 = dbBigInt.
        /// </summary>
        Unknown     = 0    , 
        Boolean     = 1    , 
        Byte        = 2    , 
        Int16       = 3    , 
        Int32       = 4    , 
        Currency    = 5    ,
        Double      = 7    ,
        DateTime    = 8    ,  
        String      = 10   ,  
        Blob        = 11   ,  
        Memo        = 12   , 
        Guid        = 15   ,  
        Int64       = 16   , 
        Time 		= 22   ,
        /// <summary>
        /// Date is 23, which eDBDataTypes gives to dbTimeStamp, and TimeStamp 24 has no
        /// eDBDataTypes counterpart. So converting between the two enums by number keeps the
        /// meaning only for the shared codes.
        /// </summary>
        Date 		= 23   ,   
        TimeStamp 	= 24   ,  
    }
}
