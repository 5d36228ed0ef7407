using CALROREX.Database.MySQL;

namespace ArCalcCost
{
    /// <summary>
    /// Abstract record for table K41, holding licence data.
    /// </summary>
    public abstract class K41_Rec : CMyRec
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
      /// Indirekter Schl¸ssel auf die Firma (Eigent¸mer). Wird von der Kalkulationsapplikation gesetzt.
      /// </summary>
      public string KUNDENNR
      {
        get
        {
          // Customer number stored as text, unlike the integer FIRMENNR in K36. Do not compare the
          // two without converting.
          return GetFieldText(@"KUNDENNR");
        }
    
        set
        {
          SetFieldText(@"KUNDENNR", value);
        }
      }

      /// <summary>
      /// Schl¸ssel auf Lizenzacrhiv (2. Teil des Schl¸ssel, 1. Teil ist die Auftragsnummer)
      /// </summary>
      public string LIZENZNR
      {
        get
        {
          // Second part of a two-part key, as described above. The first part is not held in this
          // record.
          return GetFieldText(@"LIZENZNR");
        }
    
        set
        {
          SetFieldText(@"LIZENZNR", value);
        }
      }

      /// <summary>
      /// Bezeichnung
      /// </summary>
      public string BEZEICHNUNG
      {
        get
        {
          return GetFieldText(@"BEZEICHNUNG");
        }
    
        set
        {
          SetFieldText(@"BEZEICHNUNG", value);
        }
      }

      /// <summary>
      /// Hier wird die maximale Nutzerzahl gespeichert. Da jeder Sensalicense an eine und nur an eine Station gebunden werden kann, wird dies am Zertifikat durch den "System Name" selbst erzwungen. Hier wird die maximale Nutzerzahl erfasst. Diese kann maximal erzwungen werden. Es ist m÷glich bestehende Seriennummern auf einzelnen Stationen zu deaktivieren um Platz f¸r neue Seriennummern zu machen. Stationen die nicht mehr administriert werden, k÷nnen deaktiviert werden.
      /// </summary>
      public int MAXSTATIONS
      {
        get
        {
          // Integer maximum number of stations. This class only stores the limit and enforces
          // nothing.
          return GetFieldInt32(@"MAXSTATIONS");
        }
    
        set
        {
          SetFieldInt32(@"MAXSTATIONS", value);
        }
      }

      /// <summary>
      /// Local Unique Identifier (Location persönliche WiBu CD)
      /// </summary>
      public string LUI
      {
        get
        {
          // Identifier kept as text. It is not parsed here.
          return GetFieldText(@"LUI");
        }
    
        set
        {
          SetFieldText(@"LUI", value);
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
          // Revision counter, read and written as is.
          return GetFieldInt32(@"REV_COUNT");
        }
    
        set
        {
          SetFieldInt32(@"REV_COUNT", value);
        }
      }


      /// <summary>
      /// Binds the accessors to table K41.
      /// </summary>
      public K41_Rec(CMyDatabase db) : base(db, @"K41")
      {
      }
    }
}
