using CALROREX.Database.MySQL;

namespace ArCalcCost
{
    /// <summary>
    /// Abstract record for table K43.
    /// </summary>
    public abstract class K43_Rec : CMyRec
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
      /// Satzversion, automatisch von ARGE CAD App hochgez‰hlt
      /// </summary>
      public short VERSION
      {
        get
        {
          // 16-bit record version, stored as given.
          return GetFieldInt16(@"VERSION");
        }
    
        set
        {
          SetFieldInt16(@"VERSION", value);
        }
      }

      /// <summary>
      /// KAG hochgez‰hlt nach ---
      /// 30001 - Schaden an Lackiertem Blech - Polieren oder Nachlackieren
      /// 30002 - Schaden an Kunstoff - warmerg‰nzen oder Kaltreparieren
      /// 30003 - Schaden an Glas - Reinigen/Smoothen/Polieren
      /// </summary>
      public string KAG
      {
        get
        {
          // The codes listed above are stored as text, not as numbers. Comparisons are therefore
          // string comparisons.
          return GetFieldText(@"KAG");
        }
    
        set
        {
          SetFieldText(@"KAG", value);
        }
      }

      /// <summary>
      /// Indirekter Schl¸ssel auf NPKK Apps. Wird von der Kalkulationsapplikation gesetzt.
      /// </summary>
      public short NPKKAP
      {
        get
        {
          // 16-bit application key, the same column type as in K42.
          return GetFieldInt16(@"NPKKAP");
        }
    
        set
        {
          SetFieldInt16(@"NPKKAP", value);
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
      /// Binds the accessors to table K43.
      /// </summary>
      public K43_Rec(CMyDatabase db) : base(db, @"K43")
      {
      }
    }
}
