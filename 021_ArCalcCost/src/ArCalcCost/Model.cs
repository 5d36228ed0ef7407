/*
 * Declares abstract record classes for five tables and an abstract database base class. Each
 * record class hands its database and a fixed string such as "M02" to CMyRec. It then exposes one
 * typed property per column. Every getter and setter forwards to the CMyRec accessor of the
 * matching type, keyed by the column name as a string, so the properties hold no state of their
 * own. All of these classes are abstract, so only concrete subclasses can be created.
 * CNPK_BaseDesc ties CMySQLDatabase to eDatabaseTypes.NPK_DATABASE with fixed constructor
 * arguments, and its shorter constructor leaves the database name null.
 */
using System;
using CALROREX.Database.DBDefs;
using CALROREX.Database.MySQL;

namespace ArCalcCost
{
    #region M02_Rec
    /// <summary>
    /// Record for the "M02" table. It has identity, text, unit, PREIS, PUBCODE, SUCHTEXCH and
    /// HERSTELLER columns, followed by the ERFASST/ERF_TIME/MUTATOR/MUT_TIME/TIMESTAMP/REV_COUNT
    /// block that every record class in this file ends with.
    /// </summary>
    public abstract class M02_Rec : CMyRec
    {
        /// <summary>
        /// Fixes the string "M02" for every instance. No constructor takes the table string as a
        /// parameter, so a subclass cannot point this class at another table.
        /// </summary>
        public M02_Rec(CMyDatabase db)
            : base(db, "M02")
        {
        }

        /// <summary>
        /// Declared as int, which is Int32, so it goes through the 32-bit accessors like the
        /// Int32-typed properties.
        /// </summary>
        public int RECID
        {
            // The string literal, not the property name, selects the field. Renaming the property
            // is harmless, but editing "RECID" makes it read a different column.
            get { return GetFieldInt32("RECID"); }
            // Write and read must use the same key and the same width. Changing only one of the
            // two literals would store under one name and read from another.
            set { SetFieldInt32("RECID", value); }
        }
        /// <summary>
        /// Uses the 16-bit accessors, so the C# type limits assigned values to the Int16 range at
        /// compile time.
        /// </summary>
        public Int16 SPRACHE
        {
            get { return GetFieldInt16("SPRACHE"); }
            set { SetFieldInt16("SPRACHE", value); }
        }
        public Int16 VERSION
        {
            get { return GetFieldInt16("VERSION"); }
            set { SetFieldInt16("VERSION", value); }
        }
        /// <summary>
        /// Text columns use GetFieldText/SetFieldText. The same pair serves every string property
        /// in this file.
        /// </summary>
        public string MLVNUM
        {
            get { return GetFieldText("MLVNUM"); }
            set { SetFieldText("MLVNUM", value); }
        }
        /// <summary>
        /// POSITION is Int32 in M02, M03 and M28. M30 keeps a similar 32-bit value under the name
        /// POSNR instead.
        /// </summary>
        public Int32 POSITION
        {
            get { return GetFieldInt32("POSITION"); }
            set { SetFieldInt32("POSITION", value); }
        }
        public string TEXT
        {
            get { return GetFieldText("TEXT"); }
            set { SetFieldText("TEXT", value); }
        }
        public string SUCHTITEL
        {
            get { return GetFieldText("SUCHTITEL"); }
            set { SetFieldText("SUCHTITEL", value); }
        }
        public string EINHEIT
        {
            get { return GetFieldText("EINHEIT"); }
            set { SetFieldText("EINHEIT", value); }
        }
        /// <summary>
        /// The only double-typed column in the file, carried through GetFieldDouble and
        /// SetFieldDouble.
        /// </summary>
        public double PREIS
        {
            get { return GetFieldDouble("PREIS"); }
            set { SetFieldDouble("PREIS", value); }
        }
        public Int16 PUBCODE
        {
            get { return GetFieldInt16("PUBCODE"); }
            set { SetFieldInt16("PUBCODE", value); }
        }
        /// <summary>
        /// Boolean column read through GetFieldBool. MARK in M03 is the only other bool property.
        /// </summary>
        public bool SUCHTEXCH
        {
            get { return GetFieldBool("SUCHTEXCH"); }
            set { SetFieldBool("SUCHTEXCH", value); }
        }
        public Int16 HERSTELLER
        {
            get { return GetFieldInt16("HERSTELLER"); }
            set { SetFieldInt16("HERSTELLER", value); }
        }
        /// <summary>
        /// The audit block starts here. ERFASST and MUTATOR are text, and their time partners below
        /// are dates.
        /// </summary>
        public string ERFASST
        {
            get { return GetFieldText("ERFASST"); }
            set { SetFieldText("ERFASST", value); }
        }
        /// <summary>
        /// Date columns use CDateTime from CALROREX.Standard.CALROREXDateTime rather than
        /// System.DateTime. Callers must convert between the two themselves.
        /// </summary>
        public CALROREX.Standard.CALROREXDateTime.CDateTime ERF_TIME
        {
            get { return GetFieldDate("ERF_TIME"); }
            set { SetFieldDate("ERF_TIME", value); }
        }
        public string MUTATOR
        {
            get { return GetFieldText("MUTATOR"); }
            set { SetFieldText("MUTATOR", value); }
        }
        public CALROREX.Standard.CALROREXDateTime.CDateTime MUT_TIME
        {
            get { return GetFieldDate("MUT_TIME"); }
            set { SetFieldDate("MUT_TIME", value); }
        }
        /// <summary>
        /// TIMESTAMP goes through the same date accessors as ERF_TIME and MUT_TIME, so it has the
        /// same CDateTime type.
        /// </summary>
        public CALROREX.Standard.CALROREXDateTime.CDateTime TIMESTAMP
        {
            get { return GetFieldDate("TIMESTAMP"); }
            set { SetFieldDate("TIMESTAMP", value); }
        }
        /// <summary>
        /// REV_COUNT is 32-bit in every record class here. An assignment outside that range will
        /// not compile.
        /// </summary>
        public Int32 REV_COUNT
        {
            get { return GetFieldInt32("REV_COUNT"); }
            set { SetFieldInt32("REV_COUNT", value); }
        }
    }
    #endregion

    #region M03_Rec
    /// <summary>
    /// Record for "M03". It shares the identity, MLVNUM, POSITION, TEXT and audit columns with
    /// M02_Rec. In place of the price and search columns it has VARIABLE, ALTCODE, BEGINN,
    /// BEGINNUNT and MARK.
    /// </summary>
    public abstract class M03_Rec : CMyRec
    {
        /// <summary>
        /// Binds to "M03" the same way M02_Rec binds to "M02". Only the string differs between the
        /// two constructors.
        /// </summary>
        public M03_Rec(CMyDatabase db)
            : base(db, "M03")
        {
        }

        public int RECID
        {
            get { return GetFieldInt32("RECID"); }
            set { SetFieldInt32("RECID", value); }
        }
        public Int16 SPRACHE
        {
            get { return GetFieldInt16("SPRACHE"); }
            set { SetFieldInt16("SPRACHE", value); }
        }
        public Int16 VERSION
        {
            get { return GetFieldInt16("VERSION"); }
            set { SetFieldInt16("VERSION", value); }
        }
        public string MLVNUM
        {
            get { return GetFieldText("MLVNUM"); }
            set { SetFieldText("MLVNUM", value); }
        }
        public Int32 POSITION
        {
            get { return GetFieldInt32("POSITION"); }
            set { SetFieldInt32("POSITION", value); }
        }
        /// <summary>
        /// Int16 column, passed through the 16-bit accessors like SPRACHE and VERSION.
        /// </summary>
        public Int16 VARIABLE
        {
            get { return GetFieldInt16("VARIABLE"); }
            set { SetFieldInt16("VARIABLE", value); }
        }
        public string TEXT
        {
            get { return GetFieldText("TEXT"); }
            set { SetFieldText("TEXT", value); }
        }
        /// <summary>
        /// The only byte-typed property in the file. It uses GetFieldByte/SetFieldByte, so values
        /// are limited to 0 through 255.
        /// </summary>
        public byte ALTCODE
        {
            get { return GetFieldByte("ALTCODE"); }
            set { SetFieldByte("ALTCODE", value); }
        }
        /// <summary>
        /// BEGINN and BEGINNUNT are both Int16 and are read and written independently. Nothing here
        /// keeps them consistent with each other.
        /// </summary>
        public Int16 BEGINN
        {
            get { return GetFieldInt16("BEGINN"); }
            set { SetFieldInt16("BEGINN", value); }
        }
        public Int16 BEGINNUNT
        {
            get { return GetFieldInt16("BEGINNUNT"); }
            set { SetFieldInt16("BEGINNUNT", value); }
        }
        /// <summary>
        /// Boolean flag through GetFieldBool/SetFieldBool, handled the same way as SUCHTEXCH in
        /// M02_Rec.
        /// </summary>
        public bool MARK
        {
            get { return GetFieldBool("MARK"); }
            set { SetFieldBool("MARK", value); }
        }
        public string ERFASST
        {
            get { return GetFieldText("ERFASST"); }
            set { SetFieldText("ERFASST", value); }
        }
        public CALROREX.Standard.CALROREXDateTime.CDateTime ERF_TIME
        {
            get { return GetFieldDate("ERF_TIME"); }
            set { SetFieldDate("ERF_TIME", value); }
        }
        public string MUTATOR
        {
            get { return GetFieldText("MUTATOR"); }
            set { SetFieldText("MUTATOR", value); }
        }
        public CALROREX.Standard.CALROREXDateTime.CDateTime MUT_TIME
        {
            get { return GetFieldDate("MUT_TIME"); }
            set { SetFieldDate("MUT_TIME", value); }
        }
        public CALROREX.Standard.CALROREXDateTime.CDateTime TIMESTAMP
        {
            get { return GetFieldDate("TIMESTAMP"); }
            set { SetFieldDate("TIMESTAMP", value); }
        }
        public Int32 REV_COUNT
        {
            get { return GetFieldInt32("REV_COUNT"); }
            set { SetFieldInt32("REV_COUNT", value); }
        }
    }
    #endregion

    #region M28_Rec
    /// <summary>
    /// Record for "M28". It has no MLVNUM or TEXT column. Instead it carries TYP and the text
    /// columns F_EINH through ENTSORGUNG, each mapped one-to-one to a string key.
    /// </summary>
    public abstract class M28_Rec : CMyRec
    {
        /// <summary>
        /// Passes "M28" to CMyRec. A subclass inherits every column property below without
        /// declaring any of them.
        /// </summary>
        public M28_Rec(CMyDatabase db)
            : base(db, "M28")
        {
        }

        public int RECID
        {
            get { return GetFieldInt32("RECID"); }
            set { SetFieldInt32("RECID", value); }
        }
        public Int16 SPRACHE
        {
            get { return GetFieldInt16("SPRACHE"); }
            set { SetFieldInt16("SPRACHE", value); }
        }
        public Int16 VERSION
        {
            get { return GetFieldInt16("VERSION"); }
            set { SetFieldInt16("VERSION", value); }
        }
        public Int32 POSITION
        {
            get { return GetFieldInt32("POSITION"); }
            set { SetFieldInt32("POSITION", value); }
        }
        /// <summary>
        /// TYP is Int16. Any value it is compared against must fit in that range.
        /// </summary>
        public Int16 TYP
        {
            get { return GetFieldInt16("TYP"); }
            set { SetFieldInt16("TYP", value); }
        }
        /// <summary>
        /// From here to ENTSORGUNG, every column is text. Each property differs only in its key, so
        /// a typo in one literal affects only that property.
        /// </summary>
        public string F_EINH
        {
            get { return GetFieldText("F_EINH"); }
            set { SetFieldText("F_EINH", value); }
        }
        public string MATERIAL
        {
            get { return GetFieldText("MATERIAL"); }
            set { SetFieldText("MATERIAL", value); }
        }
        public string GRAUE_E
        {
            get { return GetFieldText("GRAUE_E"); }
            set { SetFieldText("GRAUE_E", value); }
        }
        public string UMWELTB
        {
            get { return GetFieldText("UMWELTB"); }
            set { SetFieldText("UMWELTB", value); }
        }
        public string LOESEMIT
        {
            get { return GetFieldText("LOESEMIT"); }
            set { SetFieldText("LOESEMIT", value); }
        }
        public string REL_BEST
        {
            get { return GetFieldText("REL_BEST"); }
            set { SetFieldText("REL_BEST", value); }
        }
        public string EM_SCHAD
        {
            get { return GetFieldText("EM_SCHAD"); }
            set { SetFieldText("EM_SCHAD", value); }
        }
        public string ENTSORGUNG
        {
            get { return GetFieldText("ENTSORGUNG"); }
            set { SetFieldText("ENTSORGUNG", value); }
        }
        public string ERFASST
        {
            get { return GetFieldText("ERFASST"); }
            set { SetFieldText("ERFASST", value); }
        }
        public CALROREX.Standard.CALROREXDateTime.CDateTime ERF_TIME
        {
            get { return GetFieldDate("ERF_TIME"); }
            set { SetFieldDate("ERF_TIME", value); }
        }
        public string MUTATOR
        {
            get { return GetFieldText("MUTATOR"); }
            set { SetFieldText("MUTATOR", value); }
        }
        public CALROREX.Standard.CALROREXDateTime.CDateTime MUT_TIME
        {
            get { return GetFieldDate("MUT_TIME"); }
            set { SetFieldDate("MUT_TIME", value); }
        }
        public CALROREX.Standard.CALROREXDateTime.CDateTime TIMESTAMP
        {
            get { return GetFieldDate("TIMESTAMP"); }
            set { SetFieldDate("TIMESTAMP", value); }
        }
        public Int32 REV_COUNT
        {
            get { return GetFieldInt32("REV_COUNT"); }
            set { SetFieldInt32("REV_COUNT", value); }
        }
    }
    #endregion

    #region M30_Rec
    /// <summary>
    /// Record for "M30". It drops POSITION and MLVNUM, and adds AUTOR, NUMMER, POSNR and INFO next
    /// to TEXT and the audit block.
    /// </summary>
    public abstract class M30_Rec : CMyRec
    {
        /// <summary>
        /// Passes "M30" to CMyRec. The database object is handed on unchanged.
        /// </summary>
        public M30_Rec(CMyDatabase db)
            : base(db, "M30")
        {
        }

        public int RECID
        {
            get { return GetFieldInt32("RECID"); }
            set { SetFieldInt32("RECID", value); }
        }
        public Int16 SPRACHE
        {
            get { return GetFieldInt16("SPRACHE"); }
            set { SetFieldInt16("SPRACHE", value); }
        }
        public Int16 VERSION
        {
            get { return GetFieldInt16("VERSION"); }
            set { SetFieldInt16("VERSION", value); }
        }
        public string AUTOR
        {
            get { return GetFieldText("AUTOR"); }
            set { SetFieldText("AUTOR", value); }
        }
        /// <summary>
        /// NUMMER is stored as text, not as a number, so it is read and written through
        /// GetFieldText/SetFieldText.
        /// </summary>
        public string NUMMER
        {
            get { return GetFieldText("NUMMER"); }
            set { SetFieldText("NUMMER", value); }
        }
        /// <summary>
        /// 32-bit like POSITION in the other classes, but keyed "POSNR". Code shared across record
        /// classes cannot use one property name for both.
        /// </summary>
        public Int32 POSNR
        {
            get { return GetFieldInt32("POSNR"); }
            set { SetFieldInt32("POSNR", value); }
        }
        public string TEXT
        {
            get { return GetFieldText("TEXT"); }
            set { SetFieldText("TEXT", value); }
        }
        public string INFO
        {
            get { return GetFieldText("INFO"); }
            set { SetFieldText("INFO", value); }
        }
        public string ERFASST
        {
            get { return GetFieldText("ERFASST"); }
            set { SetFieldText("ERFASST", value); }
        }
        public CALROREX.Standard.CALROREXDateTime.CDateTime ERF_TIME
        {
            get { return GetFieldDate("ERF_TIME"); }
            set { SetFieldDate("ERF_TIME", value); }
        }
        public string MUTATOR
        {
            get { return GetFieldText("MUTATOR"); }
            set { SetFieldText("MUTATOR", value); }
        }
        public CALROREX.Standard.CALROREXDateTime.CDateTime MUT_TIME
        {
            get { return GetFieldDate("MUT_TIME"); }
            set { SetFieldDate("MUT_TIME", value); }
        }
        public CALROREX.Standard.CALROREXDateTime.CDateTime TIMESTAMP
        {
            get { return GetFieldDate("TIMESTAMP"); }
            set { SetFieldDate("TIMESTAMP", value); }
        }
        public Int32 REV_COUNT
        {
            get { return GetFieldInt32("REV_COUNT"); }
            set { SetFieldInt32("REV_COUNT", value); }
        }
    }
    #endregion

    #region M32_Rec
    /// <summary>
    /// Record for "M32", the smallest class in the file. It has RECID, SPRACHE, VERSION, AUTOR,
    /// TEXT and the audit block.
    /// </summary>
    public abstract class M32_Rec : CMyRec
    {
        /// <summary>
        /// Passes "M32" to CMyRec, following the pattern of the other four record constructors.
        /// </summary>
        public M32_Rec(CMyDatabase db)
            : base(db, "M32")
        {
        }

        public int RECID
        {
            get { return GetFieldInt32("RECID"); }
            set { SetFieldInt32("RECID", value); }
        }
        public Int16 SPRACHE
        {
            get { return GetFieldInt16("SPRACHE"); }
            set { SetFieldInt16("SPRACHE", value); }
        }
        public Int16 VERSION
        {
            get { return GetFieldInt16("VERSION"); }
            set { SetFieldInt16("VERSION", value); }
        }
        public string AUTOR
        {
            get { return GetFieldText("AUTOR"); }
            set { SetFieldText("AUTOR", value); }
        }
        /// <summary>
        /// TEXT exists in M02, M03, M30 and M32 under the same key. Each class declares it
        /// separately, since they share only CMyRec as a base.
        /// </summary>
        public string TEXT
        {
            get { return GetFieldText("TEXT"); }
            set { SetFieldText("TEXT", value); }
        }
        public string ERFASST
        {
            get { return GetFieldText("ERFASST"); }
            set { SetFieldText("ERFASST", value); }
        }
        public CALROREX.Standard.CALROREXDateTime.CDateTime ERF_TIME
        {
            get { return GetFieldDate("ERF_TIME"); }
            set { SetFieldDate("ERF_TIME", value); }
        }
        public string MUTATOR
        {
            get { return GetFieldText("MUTATOR"); }
            set { SetFieldText("MUTATOR", value); }
        }
        public CALROREX.Standard.CALROREXDateTime.CDateTime MUT_TIME
        {
            get { return GetFieldDate("MUT_TIME"); }
            set { SetFieldDate("MUT_TIME", value); }
        }
        public CALROREX.Standard.CALROREXDateTime.CDateTime TIMESTAMP
        {
            get { return GetFieldDate("TIMESTAMP"); }
            set { SetFieldDate("TIMESTAMP", value); }
        }
        /// <summary>
        /// Last property of the last record class. It closes the same audit block with the same key
        /// and type as the others.
        /// </summary>
        public Int32 REV_COUNT
        {
            get { return GetFieldInt32("REV_COUNT"); }
            set { SetFieldInt32("REV_COUNT", value); }
        }
    }
    #endregion

    #region CNPK_Descriptio
    /// <summary>
    /// CNPK_BaseDesc
    /// </summary>
    /// <include file='Includes/ModelDoc.xml' path='MODEL_DOCUMENT/CLASS_COMMENT_NPK[@name="CNPK_BaseDesc"]'/>
    public abstract class CNPK_BaseDesc : CMySQLDatabase
    {
        /// <summary>
        /// Konstruktor 
        /// </summary>
        /// <param name="Server">Server</param>
        /// <param name="DatabaseName">DatabaseName</param>
        public CNPK_BaseDesc(CMyServer Server, string DatabaseName)
            : base(Server, DatabaseName, eDatabaseTypes.NPK_DATABASE, 1, "kini", "kinf", "npk")
        {
        }
        /// <summary>
        /// Chains to the two-argument constructor with DatabaseName set to null. The type, the
        /// number 1 and the three strings stay the same, and CMySQLDatabase decides how a null name
        /// is handled.
        /// </summary>
        public CNPK_BaseDesc(CMyServer Server)
            : this(Server, null)
        {
        }

    }
    #endregion
} // Namespace NameSpaceENDE
