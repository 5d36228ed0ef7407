/*
 * Exposes a row of the table named KINI as typed properties over the CMyRec field store.
 * USERSHORT, GROUP, KEY and VALUE are text columns, read and written by name through the text
 * accessor. RECID and REV_COUNT go through Int32 and the audit times through the date accessor.
 * The constructor binds the abstract class to the KINI table.
 */
using System;
using CALROREX.Database.MySQL;

namespace ArCalcCost
{
    /// <summary>
    /// Abstract, so a subclass is needed to create an instance.
    /// </summary>
    public abstract class KINI_Rec : CMyRec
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
      /// Userkuerzel als Prim‰r-Index
      /// </summary>
      public string USERSHORT
      {
        get
        {
          // USERSHORT is held as text, separate from the integer RECID.
          return GetFieldText(@"USERSHORT");
        }
    
        set
        {
          SetFieldText(@"USERSHORT", value);
        }
      }

      /// <summary>
      /// Gruppenname
      /// </summary>
      public string GROUP
      {
        get
        {
          // GROUP is a reserved word in MySQL. This class passes the name unchanged, leaving any
          // quoting to the base record's SQL.
          return GetFieldText(@"GROUP");
        }
    
        set
        {
          SetFieldText(@"GROUP", value);
        }
      }

      /// <summary>
      /// Schlueslename
      /// </summary>
      public string KEY
      {
        get
        {
          // KEY is reserved in MySQL like GROUP, so the same quoting concern applies to this
          // column name.
          return GetFieldText(@"KEY");
        }
    
        set
        {
          SetFieldText(@"KEY", value);
        }
      }

      /// <summary>
      /// Wert
      /// </summary>
      public string VALUE
      {
        get
        {
          // VALUE is always returned as text, so callers that store numbers or flags in it must
          // parse the string themselves.
          return GetFieldText(@"VALUE");
        }
    
        set
        {
          SetFieldText(@"VALUE", value);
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
      /// Hands the database and the table name KINI to the base constructor.
      /// </summary>
      public KINI_Rec(CMyDatabase db) : base(db, @"KINI")
      {
      }
    }
}
