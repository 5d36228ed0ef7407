/*
 * Gives typed access to a row of the table named K50. Each property forwards to the CMyRec
 * accessor for its column, keyed by name. RECID_K02 uses Int32, VARIABLE uses Int16 and TEXT uses
 * the text accessor. The audit columns use the date, text and Int32 accessors. The constructor
 * binds the instance to K50.
 */
using CALROREX.Database.MySQL;

namespace ArCalcCost
{
    /// <summary>
    /// Abstract, so only a derived type can be created.
    /// </summary>
    public abstract class K50_Rec : CMyRec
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
      /// Indirekter Schl¸ssel auf die Wertetabelle (Teil 2). Wird von der Kalkulationsapplikation gesetzt.
      /// </summary>
      public int RECID_K02
      {
        get
        {
          // RECID_K02 is a plain int. The getter does not load or verify the referenced K02 row.
          return GetFieldInt32(@"RECID_K02");
        }
    
        set
        {
          SetFieldInt32(@"RECID_K02", value);
        }
      }

      /// <summary>
      /// Variablen Nummer
      /// </summary>
      public short VARIABLE
      {
        get
        {
          // VARIABLE goes through the 16-bit accessor, so numbers above 32767 cannot be stored
          // through this property.
          return GetFieldInt16(@"VARIABLE");
        }
    
        set
        {
          SetFieldInt16(@"VARIABLE", value);
        }
      }

      /// <summary>
      /// Variablen Text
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
          // ERF_TIME and MUT_TIME come back as the library's CDateTime, not System.DateTime.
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
          return GetFieldInt32(@"REV_COUNT");
        }
    
        set
        {
          SetFieldInt32(@"REV_COUNT", value);
        }
      }


      /// <summary>
      /// The table name string K50 must match the schema, because this name is the only thing the
      /// base receives to identify the table.
      /// </summary>
      public K50_Rec(CMyDatabase db) : base(db, @"K50")
      {
      }
    }
}
