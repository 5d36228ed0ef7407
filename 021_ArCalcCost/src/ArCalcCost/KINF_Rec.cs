/*
 * Maps a row of the table named KINF onto typed properties, each forwarding to the inherited
 * CMyRec accessor for its column. Besides the usual Int32, Text and Date accessors, the GUID_KINF
 * column is read and written through the GUID accessor as a System.Guid. The class holds no fields
 * of its own and is abstract. Instances come from subclasses that pass a CMyDatabase to the
 * constructor, which binds them to the KINF table.
 */
using System;
using CALROREX.Database.MySQL;

namespace ArCalcCost
{
    /// <summary>
    /// Abstract, and derived classes inherit these column accessors unchanged.
    /// </summary>
    public abstract class KINF_Rec : CMyRec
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
      /// GUID nur zur Aequivalenzpruefung
      /// </summary>
      public System.Guid GUID_KINF
      {
        get
        {
          // Read as a System.Guid, which is a value type, so the property itself cannot return
          // null. How an empty column is mapped is left to GetFieldGUID.
          return GetFieldGUID(@"GUID_KINF");
        }
    
        set
        {
          SetFieldGUID(@"GUID_KINF", value);
        }
      }

      /// <summary>
      /// Mandantenname
      /// </summary>
      public string MANDANT
      {
        get
        {
          // MANDANT and MANDANT_BEZEICHNUNG are separate text columns, and each is set
          // independently.
          return GetFieldText(@"MANDANT");
        }
    
        set
        {
          SetFieldText(@"MANDANT", value);
        }
      }

      /// <summary>
      /// Mandantenbezeichnung / Userbezeichnung
      /// </summary>
      public string MANDANT_BEZEICHNUNG
      {
        get
        {
          return GetFieldText(@"MANDANT_BEZEICHNUNG");
        }
    
        set
        {
          SetFieldText(@"MANDANT_BEZEICHNUNG", value);
        }
      }

      /// <summary>
      /// Struktur-Version, Anpassung an vorhandene Daten
      /// </summary>
      public int VERSION_STRUCT
      {
        get
        {
          // VERSION_STRUCT is an Int32, unlike the Int16 VERSION columns of the other record
          // classes, so larger values fit.
          return GetFieldInt32(@"VERSION_STRUCT");
        }
    
        set
        {
          SetFieldInt32(@"VERSION_STRUCT", value);
        }
      }

      /// <summary>
      /// Versions - Info
      /// </summary>
      public string VERSION_INFO
      {
        get
        {
          // VERSION_INFO is free text kept next to the numeric VERSION_STRUCT. Nothing here keeps
          // the two in step.
          return GetFieldText(@"VERSION_INFO");
        }
    
        set
        {
          SetFieldText(@"VERSION_INFO", value);
        }
      }

      /// <summary>
      /// Datum der Version Struktur = KINF-Struktur
      /// Wertetabellen-Datum = Datum der letzten Änderung von Wertetabellendaten
      /// </summary>
      public CALROREX.Standard.CALROREXDateTime.CDateTime VERSION_DATUM
      {
        get
        {
          // VERSION_DATUM uses the same CDateTime type as the audit dates, so the same conversions
          // apply.
          return GetFieldDate(@"VERSION_DATUM");
        }
    
        set
        {
          SetFieldDate(@"VERSION_DATUM", value);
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
      /// Fixes the table name KINF for the base record.
      /// </summary>
      public KINF_Rec(CMyDatabase db) : base(db, @"KINF")
      {
      }
    }
}
