/*
 * Gives typed access to a row of the table named K20 by forwarding each property to the inherited
 * CMyRec field accessors, keyed by the column name. Nothing is cached in this class, so a read
 * after a write goes back through the base record. Columns are read as Int32, Int16, Double, Text
 * or Date according to their declared type. The constructor binds the instance to the K20 table
 * through the base constructor.
 */
using CALROREX.Database.MySQL;

namespace ArCalcCost
{
    /// <summary>
    /// Declared abstract, so only subclasses can be instantiated.
    /// </summary>
    public abstract class K20_Rec : CMyRec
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
      /// Referenz auf Preisart
      /// </summary>
      public int PREISART
      {
        get
        {
          // PREISART is a plain int here. The getter does no lookup or validation against another
          // table.
          return GetFieldInt32(@"PREISART");
        }
    
        set
        {
          SetFieldInt32(@"PREISART", value);
        }
      }

      /// <summary>
      /// Sprache
      /// </summary>
      public short SPRACHE
      {
        get
        {
          // SPRACHE uses the 16-bit accessor, so any value set must fit in a short, from -32768 to
          // 32767.
          return GetFieldInt16(@"SPRACHE");
        }
    
        set
        {
          SetFieldInt16(@"SPRACHE", value);
        }
      }

      /// <summary>
      /// Ordnungsindex
      /// </summary>
      public double INDEX
      {
        get
        {
          return GetFieldDouble(@"INDEX");
        }
    
        set
        {
          // The column name INDEX is a MySQL reserved word. This class passes it unchanged and
          // leaves any quoting to the base record.
          SetFieldDouble(@"INDEX", value);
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
      /// Zusatz-Info
      /// </summary>
      public string INFO
      {
        get
        {
          // INFO, like TEXT, is read as text. What the getter returns for an empty column is
          // decided by GetFieldText.
          return GetFieldText(@"INFO");
        }
    
        set
        {
          SetFieldText(@"INFO", value);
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
          return GetFieldInt32(@"REV_COUNT");
        }
    
        set
        {
          SetFieldInt32(@"REV_COUNT", value);
        }
      }


      /// <summary>
      /// Passes the table name K20 to the base. Changing this literal points all the accessors
      /// above at another table.
      /// </summary>
      public K20_Rec(CMyDatabase db) : base(db, @"K20")
      {
      }
    }
}
