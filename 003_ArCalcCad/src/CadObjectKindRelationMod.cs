/*
 * Keeps two in-memory caches filled from the database through DB.Get(): relations between CAD
 * object kinds, keyed by object kind id, and value-kind types, keyed by value kind id. Each broker
 * fills a static dictionary, which starts empty, from a data collection and hands out entries by
 * id. A value-kind type is set from its stored type name, and SetType derives the decimal places,
 * a unit code and a unit string from that type. CadValueKindTypeBroker can also reload a single
 * entry and write a type back to the database as its enum name.
 */
using System;
using System.Collections.Generic;
using arDotNet.Provider.Cad;

namespace ArCalcCad
{
    /// <summary>
    /// CadObjectKind-Relation, zur Zeit/Initial wg. der Concepts verwendet.
    /// </summary>
    public class CadObjectKindRelationMod : CadModBase
    {
        /// <summary>
        /// Objektart-ID als Teil der Matching-Key. Siehe UnitCadObjectKind
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Parent-Objektart-ID als Teil der Matching-Key, z.B. Hausgruppe etc. Siehe UnitCadObjectKind.
        /// </summary>
        public int ParentId { get; set; }

        /// <summary>
        /// enumRelationKind (cadobjc.h)
        /// </summary>
        public int RelationKind { get; set; }

        /// <summary>
        /// Beziehungsarten.
        /// </summary>
        public class RelationKinds
        {
            /// <summary>
            /// RelationKind is a plain int, so values read from the database are not checked
            /// against these two constants.
            /// </summary>
            public const int One2One = 0; //  TIKE
            public const int Multi2One = 1; //  TIME or Degenerated
        }

        /// <summary>
        /// New relations start with both ids 0 and the One2One kind.
        /// </summary>
        public CadObjectKindRelationMod() {
            Id = 0;
            ParentId = 0;
            RelationKind = RelationKinds.One2One;
        }

        /// <summary>
        /// Copies the three relation fields only when the base copy succeeds and o is a
        /// CadObjectKindRelationMod; otherwise it returns false and leaves these fields unchanged.
        /// </summary>
        public override bool CopyFrom(CadModBase o) {
            if ( base.CopyFrom( o ) ) {
                // ReSharper disable once MergeCastWithTypeCheck
                CadObjectKindRelationMod src = o as CadObjectKindRelationMod;
                if ( src != null ) {
                    Id = src.Id;
                    ParentId = src.ParentId;
                    RelationKind = src.RelationKind;
                    return true;
                }
            }
            return false;
        }
    };

    public static class CadObjectKindRelationBroker
    {
        /// <summary>
        /// Keyed by the object kind Id, not by ParentId, so each object kind can have at most one
        /// cached relation to a parent.
        /// </summary>
        public static Dictionary<int, CadObjectKindRelationMod> ObjectKindRelations { get; } = new Dictionary<int, CadObjectKindRelationMod>();

        /// <summary>
        /// Clearing first makes this a full reload, so entries that are gone from the database also
        /// disappear from the cache.
        /// </summary>
        internal static void ReadObjectKindRelations() {
            ObjectKindRelations.Clear();
            AddObjectKindRelations();
        }

        private static void AddObjectKindRelations() {
            // SelectAll loads every relation row, and each row is passed to AddObjectKindRelation
            // in collection order.
            DataCollectionCadObjectKindRelation objectKindRelations = DB.Get().NewDataCollectionCadObjectKindRelation();
            objectKindRelations.SelectAll();
            for ( int i = 0; i < objectKindRelations.Count; i++ ) {
                AddObjectKindRelation( objectKindRelations[i] );
            }
        }

        /// <summary>
        /// The first row for an object kind id wins: a later row with the same ObjectKindId finds
        /// the cached entry and is dropped with a null result. A new entry is returned itself, so
        /// null here means a duplicate, not an error.
        /// </summary>
        private static CadObjectKindRelationMod AddObjectKindRelation(DataObjectCadObjectKindRelation dataObject) {
            CadObjectKindRelationMod cadObjectKindRelation = GetById( dataObject.ObjectKindId.Value );
            if ( cadObjectKindRelation == null ) {
                cadObjectKindRelation = new CadObjectKindRelationMod {
                    Id = dataObject.ObjectKindId.Value,
                    ParentId = dataObject.ParentObjectKindId.Value,
                    RelationKind = dataObject.RelationKind.Value
                };
                ObjectKindRelations.Add(cadObjectKindRelation.Id, cadObjectKindRelation);
                return cadObjectKindRelation;
            }
            return null;
        }

        /// <summary>
        /// Returns null instead of throwing when the id is not cached.
        /// </summary>
        public static CadObjectKindRelationMod GetById(int id) {
            if (!ObjectKindRelations.TryGetValue(id, out CadObjectKindRelationMod value)) {
                return null;
            }
            return value;
        }
    }

    /// <summary>
    /// Cad-Value-Kind-Type.
    /// </summary>
    public class CadValueKindTypeMod : CadDataModBase
    {
        /// <summary>
        /// Members are parsed from stored type text by GetType and written back with ToString in
        /// WriteToDB, so renaming a member breaks the reading of existing rows.
        /// </summary>
        public enum eType
        {
            None,
            Boolean,
            Integer,
            Float,
            Length,
            Area,
            Volume,
            Angle,
            Percent,
            Diameter,
            Circum,
            Energy,
            Mass,
            ThermalTransmittance,
            Time,
            VolumetricFlowRate
        }

        public eType Type { get; private set; }
        public ushort Unit { get; private set; }
        /// <summary>
        /// Holds the formatter fallback only until SetType replaces it. GetDecimalPlaces may set it
        /// to 0.
        /// </summary>
        public int DecimalPlaces { get; private set; } = ValueFormatter.DecimalPlacesFallBack;
        public string UnitString { get; private set; } = string.Empty;

        public CadValueKindTypeMod(int id) : base(id) { }

        /// <summary>
        /// This Enum.TryParse overload is case-sensitive, so "Length" gives Length and "length"
        /// gives None. Numeric text also parses: "3" gives Float.
        /// </summary>
        public static eType GetType(string typeStr) {
            if (!Enum.TryParse(typeStr, out eType type)) {
                return eType.None;
            }
            return type;
        }

        /// <summary>
        /// Boolean, Integer and None fall through to default and get 0 decimal places. Area, Volume
        /// and Angle have their own formatter settings, and all other measured types share the
        /// formula setting.
        /// </summary>
        public static int GetDecimalPlaces(eType type) {
            switch ( type ) {
                case eType.Float:
                case eType.Length:
                case eType.Percent:
                case eType.Diameter:
                case eType.Circum:
                case eType.Energy:
                case eType.Mass:
                case eType.ThermalTransmittance:
                case eType.Time:
                case eType.VolumetricFlowRate:
                    return ValueFormatter.DecimalPlacesFormula;
                case eType.Area:
                    return ValueFormatter.DecimalPlacesArea;
                case eType.Volume:
                    return ValueFormatter.DecimalPlacesVolume;
                case eType.Angle:
                    return ValueFormatter.DecimalPlacesAngle;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Maps a type to the unit code passed to SI_Units.GetString. Length, Diameter and Circum
        /// share one code, while None, Boolean, Integer and Float all get 0.
        /// </summary>
        public static ushort GetUnit(eType type) {
            switch (type) {
                case eType.Length:
                case eType.Diameter:
                case eType.Circum:
                    return 16;
                case eType.Area:
                    return 3;
                case eType.Volume:
                    return 29;
                case eType.Angle:
                    return 22;
                case eType.Percent:
                    return 30;
                case eType.Energy:
                    return 11;
                case eType.Mass:
                    return 21;
                case eType.ThermalTransmittance:
                    return 31;
                case eType.Time:
                    return 28;
                case eType.VolumetricFlowRate:
                    return 32;
                default:
                    return 0;
            }
        }

        public static string GetUnitString(eType type) {
            return CutilDotNet.Types.SI_Units.GetString(GetUnit(type));
        }

        /// <summary>
        /// Type must be assigned first, because the three derived properties are computed from it.
        /// </summary>
        public void SetType(eType type) {
            Type = type;
            DecimalPlaces = GetDecimalPlaces(Type);
            Unit = GetUnit(Type);
            UnitString = GetUnitString(Type);
        }
        /// <summary>
        /// A failed parse yields None. The warning is skipped when the text itself is "None", so
        /// only unknown names are logged: "length" logs, "None" does not.
        /// </summary>
        public void SetType(string typeStr) {
            SetType(GetType(typeStr));
            if (Type == eType.None) {
                if (typeStr != eType.None.ToString()) {
                    CutilDotNet.Util.AppLogging.LogWarning("Type '" + typeStr + "' not found");
                }
            }
        }

        /// <summary>
        /// Uses the default double formatting, not DecimalPlaces. For Boolean, any non-zero value,
        /// including negatives and NaN, picks translation message 2307 and zero picks 2306. Every
        /// other type appends UnitString after a space.
        /// </summary>
        public string GetDisplayString(double value) {
            if (Type == eType.Boolean) {
                return value != 0.0 ? value + " " + CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.General, 2307, "Ja") : value + " " + CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.General, 2306, "Nein");
            }
            return value + " " + UnitString;
        }

        /// <summary>
        /// Returns false without touching Type when the base copy fails or o is of another class.
        /// </summary>
        public override bool CopyFrom(CadModBase o) {
            if (base.CopyFrom(o)) {
                // ReSharper disable once MergeCastWithTypeCheck
                CadValueKindTypeMod src = o as CadValueKindTypeMod;
                if (src != null) {
                    Type = src.Type;
                    return true;
                }
            }
            return false;
        }
    }
    public static class CadValueKindTypeBroker
    {
        /// <summary>
        /// Keyed by value kind id, which is also the Id of the cached CadValueKindTypeMod.
        /// </summary>
        public static Dictionary<int, CadValueKindTypeMod> ValueKindTypes { get; } = new Dictionary<int, CadValueKindTypeMod>();

        /// <summary>
        /// A valueKindId of 0 means a full reload. Any other id removes only that entry and
        /// re-reads its rows, so one type can be refreshed without clearing the others. If the id
        /// has no rows left, it stays removed.
        /// </summary>
        public static void ReadValueKindTypes(int valueKindId = 0) {
            DataCollectionCadValueKindType dataCollection = DB.Get().NewDataCollectionCadValueKindType();
            if (valueKindId == 0) {
                ValueKindTypes.Clear();
                dataCollection.SelectAll();
            }
            else {
                ValueKindTypes.Remove(valueKindId);
                dataCollection.SelectByValueKindId(valueKindId);
            }
            for (int i = 0; i < dataCollection.Count; i++) {
                AddValueKindType(dataCollection[i]);
            }
        }

        /// <summary>
        /// An id that is already cached is kept and returned, not replaced, so with several rows
        /// for one id the first row's type is used.
        /// </summary>
        private static CadValueKindTypeMod AddValueKindType(DataObjectCadValueKindType dataObjectCadValueKindType) {
            CadValueKindTypeMod cadValueKindType = GetById(dataObjectCadValueKindType.ValueKindId.Value);
            if (cadValueKindType == null) {
                cadValueKindType = new CadValueKindTypeMod(dataObjectCadValueKindType.ValueKindId.Value);
                cadValueKindType.SetType(dataObjectCadValueKindType.Type.Value);
                ValueKindTypes.Add(cadValueKindType.Id, cadValueKindType);
            }
            return cadValueKindType;
        }

        /// <summary>
        /// Exactly one stored row for the id is updated; zero rows or more than one lead to a new
        /// row for the id. info is taken before the mod's own WriteToDB runs, so it reports whether
        /// the row was new or its Type text differed before saving.
        /// </summary>
        public static bool WriteToDB(CadValueKindTypeMod cadValueKindTypeMod) {
            DataObjectCadValueKindType doCadValueKindType;
            DataCollectionCadValueKindType collCadValueKindType = DB.Get().NewDataCollectionCadValueKindType();

            collCadValueKindType.SelectByValueKindId(cadValueKindTypeMod.Id);
            if (collCadValueKindType.Count == 1) {
                doCadValueKindType = collCadValueKindType[0];
            }
            else {
                doCadValueKindType = new DataObjectCadValueKindType(collCadValueKindType);
                doCadValueKindType.ValueKindId.Value = cadValueKindTypeMod.Id;
            }
            // Stored as the enum name, the same text GetType parses when reading.
            doCadValueKindType.Type.Value = cadValueKindTypeMod.Type.ToString();
            bool info = doCadValueKindType.IsChanged || doCadValueKindType.IsNew;
            cadValueKindTypeMod.WriteToDB(doCadValueKindType);
            return info;
        }

        public static CadValueKindTypeMod GetById(int valueKindId) {
            if (!ValueKindTypes.TryGetValue(valueKindId, out CadValueKindTypeMod value)) {
                return null;
            }
            return value;
        }
    }
}
