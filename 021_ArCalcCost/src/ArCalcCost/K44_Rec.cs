using CALROREX.Database.MySQL;

namespace ArCalcCost
{
    /// <summary>
    /// Abstract record for table K44, holding report text lines in sequence.
    /// </summary>
    public abstract class K44_Rec : CMyRec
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
      /// Sativ mer Sprachcode auf den die vorhandenen Stammdaten eingestellt wird
      /// </summary>
      public short SPRACHE
      {
        get
        {
          return GetFieldInt16(@"SPRACHE");
        }
    
        set
        {
          SetFieldInt16(@"SPRACHE", value);
        }
      }

      /// <summary>
      /// Satzversion, automatisch von ARGE CAD App hochgez‰hlt
      /// </summary>
      public short VERSION
      {
        get
        {
          return GetFieldInt16(@"VERSION");
        }
    
        set
        {
          SetFieldInt16(@"VERSION", value);
        }
      }

      /// <summary>
      /// Listing fortlaufend, Grˆﬂte wird verwendet um einen neuen Satz anzuhaengen
      /// </summary>
      public int POSITION
      {
        get
        {
          // Per the description above, the largest existing POSITION is used to append a new line.
          // New rows therefore need a value above the current maximum to keep the order.
          return GetFieldInt32(@"POSITION");
        }
    
        set
        {
          SetFieldInt32(@"POSITION", value);
        }
      }

      /// <summary>
      /// 0 = kein andere Zeile; 1 = Zeiltenumbruch nach dieser Zeile; 101 = Zeiltenumbruch nach dieser Zeile, Leerzeilen nach Bedarf
      /// </summary>
      public short PUBCODE
      {
        get
        {
          // Only the values listed above are described. Any other value is stored unchanged.
          return GetFieldInt16(@"PUBCODE");
        }
    
        set
        {
          SetFieldInt16(@"PUBCODE", value);
        }
      }

      /// <summary>
      /// Gutachtentext
      /// </summary>
      public string TEXT
      {
        get
        {
          // One text line. Line breaks between rows are governed by PUBCODE.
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
          // Revision counter with no logic attached.
          return GetFieldInt32(@"REV_COUNT");
        }
    
        set
        {
          SetFieldInt32(@"REV_COUNT", value);
        }
      }


      /// <summary>
      /// The table name literal ties this record to K44.
      /// </summary>
      public K44_Rec(CMyDatabase db) : base(db, @"K44")
      {
      }
    }
}
