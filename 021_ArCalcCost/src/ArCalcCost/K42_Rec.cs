using CALROREX.Database.MySQL;

namespace ArCalcCost
{
    /// <summary>
    /// Abstract record for table K42, holding licence entries per application.
    /// </summary>
    public abstract class K42_Rec : CMyRec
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
      /// Indirekter Schl¸ssel auf NPKK Apps. Wird von der Kalkulationsapplikation gesetzt.
      /// </summary>
      public short NPKKAP
      {
        get
        {
          // 16-bit application key. The same column name, with the same type, appears in K43 and
          // M01.
          return GetFieldInt16(@"NPKKAP");
        }
    
        set
        {
          SetFieldInt16(@"NPKKAP", value);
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
      /// Code f¸r die Sprache. Die hier notwendigen Texte pak die jeweiligen Texte im passenden Sprachcode.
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
      /// Pr¸fer f¸r welche Pruefe eine Lizenz besteht, der Eintrag besteh aus den Herstellercodes des BNAS
      /// </summary>
      public int PRUEF
      {
        get
        {
          // PRUEF is an integer, while LIZENZEN is text, even though both carry the same
          // description. Do not treat them as the same value.
          return GetFieldInt32(@"PRUEF");
        }
    
        set
        {
          SetFieldInt32(@"PRUEF", value);
        }
      }

      /// <summary>
      /// Pr¸fer f¸r welche Pruefe eine Lizenz besteht, der Eintrag besteh aus den Herstellercodes des BNAS
      /// </summary>
      public string LIZENZEN
      {
        get
        {
          // Free-text list. Its internal format is not interpreted here.
          return GetFieldText(@"LIZENZEN");
        }
    
        set
        {
          SetFieldText(@"LIZENZEN", value);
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
      /// The table name literal ties this record to K42.
      /// </summary>
      public K42_Rec(CMyDatabase db) : base(db, @"K42")
      {
      }
    }
}
