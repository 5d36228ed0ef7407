using CALROREX.Database.MySQL;

namespace ArCalcCost
{
    /// <summary>
    /// Abstract record for table K19. Columns are addressed by literal name, so each string must
    /// match the schema exactly.
    /// </summary>
    public abstract class K19_Rec : CMyRec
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

      public int ARTID
      {
        get
        {
          // Article key, read as a 32-bit integer. It has no description in the schema comments.
          return GetFieldInt32(@"ARTID");
        }
    
        set
        {
          SetFieldInt32(@"ARTID", value);
        }
      }

      /// <summary>
      /// Satzversion, automatisch von ARGE CAD App hochgez‰hlt
      /// </summary>
      public short VERSION
      {
        get
        {
          // Read as a 16-bit value, so the column must fit in the range of a short. This class
          // never increments it; the setter simply stores whatever it is given.
          return GetFieldInt16(@"VERSION");
        }
    
        set
        {
          SetFieldInt16(@"VERSION", value);
        }
      }

      /// <summary>
      /// Code f¸r die Sprache. Die hier notwendigen Texte pak die jeweiligen Texte im passenden Sprachcode.
      /// </summary>
      public short SPRACHE
      {
        get
        {
          // 16-bit language code. One row per language is implied by the texts being stored per
          // language code.
          return GetFieldInt16(@"SPRACHE");
        }
    
        set
        {
          SetFieldInt16(@"SPRACHE", value);
        }
      }

      /// <summary>
      /// Interpretation: Artikelklassenbezeichnung in Sprachcode angegeben.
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
      /// Interpretation: Artikelklasse Kurzbezeichnung in Sprachcode angegeben.
      /// </summary>
      public string KURZBEZ
      {
        get
        {
          return GetFieldText(@"KURZBEZ");
        }
    
        set
        {
          SetFieldText(@"KURZBEZ", value);
        }
      }

      /// <summary>
      /// Formatstring je Artikelklasse
      /// </summary>
      public string FORMATSTR
      {
        get
        {
          // The format string is stored as plain text. It is not parsed or validated here.
          return GetFieldText(@"FORMATSTR");
        }
    
        set
        {
          SetFieldText(@"FORMATSTR", value);
        }
      }

      /// <summary>
      /// Maximallevel f¸r die Level der Artikel der Artikelklasse.
      /// </summary>
      public short MAXLEVEL
      {
        get
        {
          // 16-bit upper bound for article levels. It is not enforced by this class.
          return GetFieldInt16(@"MAXLEVEL");
        }
    
        set
        {
          SetFieldInt16(@"MAXLEVEL", value);
        }
      }

      /// <summary>
      /// Information zur Zeitwertermittlung
      /// </summary>
      public string ZWTOT
      {
        get
        {
          // Free text. Any structure inside it is interpreted elsewhere, not here.
          return GetFieldText(@"ZWTOT");
        }
    
        set
        {
          SetFieldText(@"ZWTOT", value);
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
      /// Binds the record to table K19 through the literal passed to the base constructor.
      /// </summary>
      public K19_Rec(CMyDatabase db) : base(db, @"K19")
      {
      }
    }
}
