/*
 * Exposes one row of the table named K36 as typed properties over the CMyRec field store. Each
 * getter and setter forwards to the inherited accessor that matches the column type and passes the
 * column name as the key, so the class holds no state of its own. Most columns are name and
 * contact data read through the text accessor. FIRMENNR and REV_COUNT use Int32, VERSION and
 * SPRACHE use Int16, and the audit columns use the library date type. The class is bound to its
 * table in the constructor and must be subclassed to be created.
 */
using CALROREX.Database.MySQL;

namespace ArCalcCost
{
    /// <summary>
    /// Abstract, so a concrete K36 record comes from a derived class that inherits all of these
    /// accessors.
    /// </summary>
    public abstract class K36_Rec : CMyRec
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
      /// Indirekter Schl¸ssel auf die Firma. Wird von der Kalkulationsapplikation gesetzt.
      /// </summary>
      public int FIRMENNR
      {
        get
        {
          // FIRMENNR is an int column read directly. Nothing here checks that the referenced firm
          // exists.
          return GetFieldInt32(@"FIRMENNR");
        }
    
        set
        {
          SetFieldInt32(@"FIRMENNR", value);
        }
      }

      /// <summary>
      /// VERSION has no summary. It is a 16-bit column, so its values are bounded by the short
      /// range of -32768 to 32767.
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
      /// Sativ mer Sprachcode auf den die vorhandenen Stammdaten eingestellt wird
      /// </summary>
      public short SPRACHE
      {
        // Uses the same 16-bit accessor as VERSION. The value is returned as stored, with no
        // mapping to a language name.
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
      /// Vorname
      /// </summary>
      public string VORNAME
      {
        get
        {
          return GetFieldText(@"VORNAME");
        }
    
        set
        {
          SetFieldText(@"VORNAME", value);
        }
      }

      /// <summary>
      /// Bezeichnung
      /// </summary>
      public string FIRMA1
      {
        get
        {
          // FIRMA1 and FIRMA2 share the same summary text, but they are separate columns read
          // through the same text accessor, so each must be set on its own.
          return GetFieldText(@"FIRMA1");
        }
    
        set
        {
          SetFieldText(@"FIRMA1", value);
        }
      }

      /// <summary>
      /// Bezeichnung
      /// </summary>
      public string FIRMA2
      {
        get
        {
          return GetFieldText(@"FIRMA2");
        }
    
        set
        {
          SetFieldText(@"FIRMA2", value);
        }
      }

      /// <summary>
      /// Strasse
      /// </summary>
      public string STRASSE
      {
        get
        {
          return GetFieldText(@"STRASSE");
        }
    
        set
        {
          SetFieldText(@"STRASSE", value);
        }
      }

      /// <summary>
      /// PLZ
      /// </summary>
      public string PLZ
      {
        get
        {
          // PLZ is text, not a number, so leading zeros and letters are kept as entered.
          return GetFieldText(@"PLZ");
        }
    
        set
        {
          SetFieldText(@"PLZ", value);
        }
      }

      /// <summary>
      /// Ort
      /// </summary>
      public string ORT
      {
        get
        {
          return GetFieldText(@"ORT");
        }
    
        set
        {
          SetFieldText(@"ORT", value);
        }
      }

      /// <summary>
      /// Tel
      /// </summary>
      public string TEL
      {
        get
        {
          return GetFieldText(@"TEL");
        }
    
        set
        {
          SetFieldText(@"TEL", value);
        }
      }

      /// <summary>
      /// FAX has no summary but follows the same text mapping as TEL.
      /// </summary>
      public string FAX
      {
        get
        {
          return GetFieldText(@"FAX");
        }
    
        set
        {
          SetFieldText(@"FAX", value);
        }
      }

      /// <summary>
      /// e-Mail
      /// </summary>
      public string EMAIL
      {
        get
        {
          // EMAIL is stored as free text. Neither the getter nor the setter checks its format.
          return GetFieldText(@"EMAIL");
        }
    
        set
        {
          SetFieldText(@"EMAIL", value);
        }
      }

      /// <summary>
      /// Homepage
      /// </summary>
      public string HOMEPAGE
      {
        get
        {
          return GetFieldText(@"HOMEPAGE");
        }
    
        set
        {
          SetFieldText(@"HOMEPAGE", value);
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
          // REV_COUNT is read as a plain int, and nothing in this class increments it.
          return GetFieldInt32(@"REV_COUNT");
        }
    
        set
        {
          SetFieldInt32(@"REV_COUNT", value);
        }
      }


      /// <summary>
      /// Hands the table name K36 to the base constructor together with the database object.
      /// </summary>
      public K36_Rec(CMyDatabase db) : base(db, @"K36")
      {
      }
    }
}
