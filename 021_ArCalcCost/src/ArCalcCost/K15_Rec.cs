/*
 * Maps one row of the table named K15 onto typed properties for the MySQL record layer. The class
 * keeps no fields of its own: each getter reads and each setter writes the base record's value
 * under a column name string. It picks the Int32, Double, Text or Date accessor to match the
 * column's type. The constructor hands the database and the table name to the base, so instances
 * exist only through a subclass that supplies a CMyDatabase.
 */
using CALROREX.Database.MySQL;

namespace ArCalcCost
{
    /// <summary>
    /// Abstract, so code must derive from it to get a usable record, and the derived class inherits
    /// all the column accessors below.
    /// </summary>
    public abstract class K15_Rec : CMyRec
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
      /// Preisart
      /// </summary>
      public int PREISART
      {
        get
        {
          return GetFieldInt32(@"PREISART");
        }
    
        set
        {
          SetFieldInt32(@"PREISART", value);
        }
      }

      /// <summary>
      /// Referenz auf Gruppe Wert
      /// </summary>
      public int RECID_K01
      {
        get
        {
          return GetFieldInt32(@"RECID_K01");
        }
    
        set
        {
          SetFieldInt32(@"RECID_K01", value);
        }
      }

      /// <summary>
      /// Ordnungsindex
      /// </summary>
      public double INDEX
      {
        get
        {
          // INDEX is a reserved word in MySQL, and this class passes it unchanged, leaving any
          // quoting to the base record's SQL. The value comes back as a double, so fractional
          // values such as 1.5 are kept.
          return GetFieldDouble(@"INDEX");
        }
    
        set
        {
          SetFieldDouble(@"INDEX", value);
        }
      }

      /// <summary>
      /// Bezeichnung ÷sterreich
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
          // Dates come back as the library's CDateTime type rather than System.DateTime, so code
          // that works with .NET dates must convert through that type.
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
      /// The literal K15 selects the table. It and each column string must match the database
      /// schema exactly, because this class passes the names through without checking them.
      /// </summary>
      public K15_Rec(CMyDatabase db) : base(db, @"K15")
      {
      }
    }
}
