/*
 * Wraps a row of the table named K21 and exposes each column as a property. Each getter and setter
 * calls the inherited CMyRec accessor for that column name. EINHEIT and TEXT use the text
 * accessor, SPRACHE uses the 16-bit one, and the audit columns use the date, text and Int32 ones.
 * The constructor fixes the table name, and the class is abstract, so it is used through a derived
 * type.
 */
using CALROREX.Database.MySQL;

namespace ArCalcCost
{
    public abstract class K21_Rec : CMyRec
    {
      /// <summary>
      /// Prim‰rschl¸ssel
      /// </summary>
      public int RECID
      {
        get
        {
          return GetFieldInt32(@"RECID");
        }
    
        set
        {
          SetFieldInt32(@"RECID", value);
        }
      }

      /// <summary>
      /// Einheitengruppe
      /// </summary>
      public string EINHEIT
      {
        get
        {
          // EINHEIT is held as text, unlike the numeric RECID, so the unit group is stored and
          // returned as a string.
          return GetFieldText(@"EINHEIT");
        }
    
        set
        {
          SetFieldText(@"EINHEIT", value);
        }
      }

      /// <summary>
      /// Sprache
      /// </summary>
      public short SPRACHE
      {
        get
        {
          return GetFieldInt16(@"SPRACHE");
        }
    
        set
        {
          // Written with the 16-bit setter. Because the parameter type is short, values outside
          // the range -32768 to 32767 cannot be passed in.
          SetFieldInt16(@"SPRACHE", value);
        }
      }

      /// <summary>
      /// Bezeichnung
      /// </summary>
      public string TEXT
      {
        get
        {
          return GetFieldText(@"TEXT");
        }
    
        set
        {
          SetFieldText(@"TEXT", value);
        }
      }

      /// <summary>
      /// Erfasst Loginname
      /// </summary>
      public string ERFASST
      {
        get
        {
          return GetFieldText(@"ERFASST");
        }
    
        set
        {
          SetFieldText(@"ERFASST", value);
        }
      }

      /// <summary>
      /// Erfassungsdatum
      /// </summary>
      public CALROREX.Standard.CALROREXDateTime.CDateTime ERF_TIME
      {
        get
        {
          return GetFieldDate(@"ERF_TIME");
        }
    
        set
        {
          SetFieldDate(@"ERF_TIME", value);
        }
      }

      /// <summary>
      /// letzter Mutant
      /// </summary>
      public string MUTATOR
      {
        get
        {
          return GetFieldText(@"MUTATOR");
        }
    
        set
        {
          SetFieldText(@"MUTATOR", value);
        }
      }

      /// <summary>
      /// letzte Mutation
      /// </summary>
      public CALROREX.Standard.CALROREXDateTime.CDateTime MUT_TIME
      {
        get
        {
          return GetFieldDate(@"MUT_TIME");
        }
    
        set
        {
          SetFieldDate(@"MUT_TIME", value);
        }
      }

      /// <summary>
      /// Zeitstempel
      /// </summary>
      public CALROREX.Standard.CALROREXDateTime.CDateTime TIMESTAMP
      {
        get
        {
          return GetFieldDate(@"TIMESTAMP");
        }
    
        set
        {
          SetFieldDate(@"TIMESTAMP", value);
        }
      }

      /// <summary>
      /// Revisionsz‰hler
      /// </summary>
      public int REV_COUNT
      {
        get
        {
          // Nothing in this class increments REV_COUNT. A write stores whatever value the caller
          // supplies.
          return GetFieldInt32(@"REV_COUNT");
        }
    
        set
        {
          SetFieldInt32(@"REV_COUNT", value);
        }
      }


      /// <summary>
      /// Binds the instance to table K21 through the base constructor.
      /// </summary>
      public K21_Rec(CMyDatabase db) : base(db, @"K21")
      {
      }
    }
}
