/*
 * Collects named constants shared by the CAD calculation: INI section and key names, option ids,
 * attribute kind ids, craft ids, the view type enum, rule kind ids with rule parameter names, and
 * data-exchange prefixes. The outer class and every nested class are abstract, so they serve only
 * as scopes for constant names and are never instantiated. It derives from AcCalcConst, so members
 * of that base are reachable through this class name too. Because C# const values are copied into
 * each caller at compile time, changing any value here takes effect in other assemblies only after
 * they are rebuilt.
 */
namespace ArCalcCad
{
  public abstract class ArCalcCadConst : arDotNet.Calc.AcCalcConst
  {
    /// <summary>
    /// Section names and key names are separate constants; each key listed after a section constant
    /// appears in the source below that section.
    /// </summary>
    public const string C_INI_SECTION_GENERAL = "general";
    public const string C_INI_NAME_ALL_REPORTS = "all_reports";
    public const string C_INI_NAME_REPORT_DATA = "report_data";
    public const string C_INI_NAME_AUTO_ASSIGN = "allot_auto";
    public const string C_INI_NAME_CATALOGUE_OWNER = "owner";
    public const string C_INI_NAME_CATALOGUE_VERSION = "version";
    public const string C_INI_NAME_BAUAD_EKP = "bauad_ekp";
    public const string C_INI_NAME_SHOW_UNKNOWN_MAT_DLG = "show_unknown_mat_dlg";
    public const string C_INI_NAME_INCREMENTAL_EVALUATION = "incremental_eval";
    public const string C_INI_NAME_REPORT_IMAGES_NOSOLID = "report_images_nosolid";
    public const string C_INI_NAME_FONT_SIZE = "font_size";
    public const string C_INI_SECTION_TEXT = "text";
    public const string C_INI_NAME_TEXT_COMPANY = "company";
    public const string C_INI_NAME_TEXT_ROAD = "road";
    public const string C_INI_NAME_TEXT_CITY = "city";
    public const string C_INI_NAME_TEXT_PHONE = "phone";
    public const string C_INI_NAME_TEXT_FAX = "fax";
    public const string C_INI_NAME_TEXT_MAIL = "mail";
    public const string C_INI_SECTION_OBJKIND_PEN = "object_kind_pen";
    public const string C_INI_SECTION_DATABASE = "database";
    public const string C_INI_NAME_SERVERINIDIR_BAUAD = "server_ini_dir_bauad";
    public const string C_INI_SECTION_BAUAD = "bauad";
    public const string C_INI_NAME_BAUAD_VERSION = "bauad_version";
    public const string C_INI_NAME_BAUAD_PATH = "bauad_path";

    /// <summary>
    /// Option ids run consecutively from 8 to 18, with no gaps between them.
    /// </summary>
    public const int C_OPT_ROOM_HEIGHT1 = 8;
    public const int C_OPT_ROOM_HEIGHT2 = 9;
    public const int C_OPT_ROOM_HEIGHT_FACTOR1 = 10;
    public const int C_OPT_ROOM_HEIGHT_FACTOR2 = 11;
    public const int C_OPT_ROOM_HEIGHT_FACTOR3 = 12;
    public const int C_OPT_ROOM_HEIGHT_LIMIT = 13;
    public const int C_OPT_ROOMWALL1 = 14;
    public const int C_OPT_ROOMWALL2 = 15;
    public const int C_OPT_ROOMWALL_DEPTH = 16;
    public const int C_OPT_WALL_M2 = 17;
    public const int C_OPT_WALL_M3 = 18;


    // AcAttributKind
    public const int cAcAttrKindIdFormSingleFoundation = 72;
    /// <summary>
    /// These three attribute kind ids are consecutive, 72 to 74.
    /// </summary>
    public const int cAcAttrKindIdFormBasementSlab     = 73;
    public const int cAcAttrKindIdFormStripFoundation  = 74;

    /// <summary>
    /// Craft ids are uint and skip 9, going straight from 8 to 10, so code iterating a numeric
    /// range must not assume every value in between is defined.
    /// </summary>
    public abstract class CraftId
    {
      public const uint Raw = 0;
      public const uint Plaster = 1;
      public const uint Paint = 2;
      public const uint WallBrick = 3;
      public const uint WallConcrete = 4;
      public const uint WallDry = 5;
      public const uint ExteriorInsulation = 6;
      public const uint FacadeVentilated = 7;
      public const uint FloorConcrete = 8;
      public const uint RoofCladding = 10;
      public const uint Carpentry = 11;
      public const uint WallPaper = 12;
      public const uint Tiling = 13;
      public const uint FacingStone = 14;
      public const uint ArtificialStone = 15;
      public const uint Parquet = 16;
      public const uint Carpet = 17;
      public const uint FloorScreed = 18;
      public const uint FloorSeamless = 19;
      public const uint WoodenLining = 20;
      public const uint GypsumPlasterboard = 21;
      public const uint MetalPanel = 22;
      public const uint ExteriorPlaster = 23;
    }

    /// <summary>
    /// Members get implicit values Structure 0, ObjectKinds 1, Hierarchy 2, None 3; inserting a
    /// member before None changes the numbers of all members after it.
    /// </summary>
    public enum eViewType
    {
      Structure,    // traditionelle Sicht nach den Komponenten des Bauwerks (GAEB-ähnlich)
      ObjectKinds,  // Sicht nach den Kategorien
      Hierarchy,    // hierarchische Sicht für Lernzwecke (Kategorien von unten nach oben berechnet)
      None
    }

    public abstract class Rule
    {
      /// <summary>
      /// Kind values are ushort and are listed out of numeric order, with 1 to 5 not defined here;
      /// before adding a kind, check the whole list, because duplicate const values compile without
      /// warning.
      /// </summary>
      public abstract class Kind
      {
        public const ushort Invalid = 0;
        public const ushort WallPlyTypesSiteMixedConcrete = 6;
        public const ushort WallPlyTypesBrickWork = 7;
        public const ushort WallPlyTypesHardPlasterWall = 8;
        public const ushort WallPlyTypesOutsideInsulationPly = 9;
        public const ushort WallPlyTypesOtherPlys = 10;
        public const ushort CeilingSheathingPlaster = 11;
        public const ushort CeilingSheathingPainting = 12;
        public const ushort CeilingSheathingWoodSheathing = 13;
        public const ushort CeilingSheathingHardPlasterSheathing = 14;
        public const ushort CeilingSheathingMetalSheathing = 15;
        public const ushort CeilingSheathingOtherSheathing = 16;
        public const ushort WallSheathingPlaster = 17;
        public const ushort WallSheathingPainting = 18;
        public const ushort WallSheathingWallPaper = 19;
        public const ushort WallSheathingPlates = 20;
        public const ushort WallSheathingWoodSheathing = 21;
        public const ushort WallSheathingHardPlasterSheathing = 22;
        /// <summary>
        /// Its value 55 sits out of sequence between 22 and 23, so the numeric order of kinds does
        /// not follow their order in the source.
        /// </summary>
        public const ushort WallSheathingMetalSheathing = 55;
        public const ushort WallSheathingOtherSheathing = 23;
        public const ushort FloorSheathingPlates = 24;
        public const ushort FloorSheathingElasticFloorCover = 25;
        public const ushort FloorSheathingTextileFloorCover = 26;
        public const ushort FloorSheathingWoodFloorCover = 27;
        public const ushort FloorSheathingNaturalStoneFloorCover = 28;
        public const ushort FloorSheathingArtificalStoneFloorCover = 29;
        public const ushort FloorSheathingSurfaceCoating = 30;
        public const ushort FloorSheathingScreed = 31;
        public const ushort FloorSheathingJointlessFloorCover = 32;
        public const ushort FloorSheathingOtherFloorCover = 33;
        public const ushort PlasterThickness = 34;
        public const ushort WallPartitionConstruction = 35;
        public const ushort WallPartitionConstructionNS = 36;
        public const ushort WallPartitionSubConstruction = 37;
        public const ushort WallPartitionEnclosure = 38;
        public const ushort FloorPartitionConstruction = 39;
        public const ushort FloorPartitionConstructionNS = 40;
        public const ushort FloorPartitionSubConstruction = 41;
        public const ushort FloorPartitionEnclosure = 42;
        public const ushort RoofPartitionConstruction = 43;
        public const ushort RoofPartitionConstructionNS = 44;
        public const ushort RoofPartitionSubConstruction = 45;
        public const ushort RoofPartitionEnclosure = 46;
        public const ushort RoomFloorPartitionConstruction = 47;
        public const ushort RoomFloorPartitionConstructionNS = 48;
        public const ushort RoomFloorPartitionSubConstruction = 49;
        public const ushort RoomFloorPartitionEnclosure = 50;
        public const ushort FootingPartitionConstruction = 51;
        public const ushort FootingPartitionConstructionNS = 52;
        public const ushort FootingPartitionSubConstruction = 53;
        public const ushort FootingPartitionEnclosure = 54;
      }

      /// <summary>
      /// Parameter names are matched as exact strings, so their spelling here must agree with the
      /// stored names.
      /// </summary>
      public abstract class ParamName
      {
        public const string SubstRuleId = "subst_rule_id";
        public const string PlasterThickness = "plaster_thickness";
      }
    }

    /// <summary>
    /// Prefix strings are grouped here so that every user refers to one spelling.
    /// </summary>
    public abstract class DataExchange
    {
      public abstract class Prefix
      {
        public const string Color = "COLOR";
        public const string INI = "INI";
        public const string Material = "MAT";
        public const string Text = "TEXT";
        /// <summary>
        /// The constant names differ from their text here, CostAssign being "RULE" and CostElement
        /// "EA", so callers should use the constants rather than the literals.
        /// </summary>
        public const string CostAssign = "RULE";
        public const string CostElement = "EA";
        public const string Partition = "PARTITION";
        public const string ObjectType = "OBJECTTYPE";
        public const string PlasterThickness = "PLASTER";
      }
    }
  }
}
