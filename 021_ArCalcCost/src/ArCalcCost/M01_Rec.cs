using CALROREX.Database.MySQL;

namespace ArCalcCost
{
    /// <summary>
    /// Abstract record for table M01, holding texts per language and application.
    /// </summary>
    public abstract class M01_Rec : CMyRec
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
      /// Code f¸r die Sprache. Die hier notwendigen Texte pak die jeweiligen Texte
      /// im passenden Sprachcode.
      /// </summary>
      public short SPRACHE
      {
        get
        {
          // 16-bit language code.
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
      /// MLV Schl¸ssel
      /// </summary>
      public string MLVNUM
      {
        get
        {
          // Key stored as text.
          return GetFieldText(@"MLVNUM");
        }
    
        set
        {
          SetFieldText(@"MLVNUM", value);
        }
      }

      /// <summary>
      /// Indirekter Schl¸ssel auf NPKK Apps. Wird von der Kalkulationsapplikation gesetzt.
      /// </summary>
      public short NPKKAP
      {
        get
        {
          return GetFieldInt16(@"NPKKAP");
        }
    
        set
        {
          SetFieldInt16(@"NPKKAP", value);
        }
      }

      /// <summary>
      /// Ordnungsindex
      /// </summary>
      public double INDEX
      {
        get
        {
          // Double ordering index, as in K15 and K20.
          return GetFieldDouble(@"INDEX");
        }
    
        set
        {
          SetFieldDouble(@"INDEX", value);
        }
      }

      /// <summary>
      /// URL
      /// </summary>
      public string TEXT
      {
        get
        {
          // Despite the column name, the description says this holds a URL. It is stored as plain
          // text.
          return GetFieldText(@"TEXT");
        }
    
        set
        {
          SetFieldText(@"TEXT", value);
        }
      }

      /// <summary>
      /// f¸r MLV
      /// </summary>
      public string RTF
      {
        get
        {
          // RTF content kept as a text column. It is not parsed here.
          return GetFieldText(@"RTF");
        }
    
        set
        {
          SetFieldText(@"RTF", value);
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
      /// Binds the accessors to table M01 through the table name passed to the base.
      /// </summary>
      public M01_Rec(CMyDatabase db) : base(db, @"M01")
      {
      }
    }
}
