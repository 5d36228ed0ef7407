using arDotNet.Calc;

namespace ArCalcCad
{
  /// <summary>
  /// Object kinds, attribute ids, attribute values and value kinds under the CAD program's names.
  /// Where the calculation has the same kind (AcCalcConst), the CAD name stands for its id.
  /// </summary>
  public static class AcCalcConstCad
  {
    public enum CadObjectKind
    {
      OBJ_KIND_ROOM = AcCalcConst.cAcObjKindRoom,
      OBJ_KIND_WAND = AcCalcConst.cAcObjKindWall,
      OBJ_KIND_GESCHOSS = AcCalcConst.cAcObjKindStoreyValue,
      OBJ_KIND_GEBAEUDE = AcCalcConst.cAcObjKindBuildingValue,
      OBJ_KIND_VARIANTE = AcCalcConst.cAcObjKindProjectValue,

      // Kinds of the CAD program without a calculation kind (components, site positions, building
      // services): numbered from 1001 so that they meet no calculation kind.
      OBJ_KIND_BAUTEIL = 1001,
      OBJ_KIND_CAD_GEOM,
      OBJ_KIND_VERT_BAUTEIL,
      OBJ_KIND_BAUST_POS,
      OBJ_KIND_MAATANFORDERUNG,
      OBJ_KIND_KANTE,
      OBJ_KIND_KANAL,
      OBJ_KIND_KANALFORM,
      OBJ_KIND_KANALINSTALL,
      OBJ_KIND_ERDUNG,
      OBJ_KIND_BLITZS,
      OBJ_KIND_DUEBEL,
      OBJ_KIND_LEITUNG,
      OBJ_KIND_STECKDOSE,
      OBJ_KIND_SCHALTER,
      OBJ_KIND_LEUCHTE,
    }

    public enum CadAttributeId
    {
      CAD_ATTR_MATERIAL = AcCalcConst.cAcAttrKindIdMaterial,
      CAD_ATTR_NAME = AcCalcConst.cAcAttrKindIdName,
      CAD_ATTR_OUTSIDE_INSIDE = AcCalcConst.cAcAttrKindIdOutside,
      CAD_ATTR_EPD = AcCalcConst.cAcAttrKindIdEnvProductDeclaration,
      CAD_ATTR_EPD_SOURCE = AcCalcConst.cAcAttrKindIdSourceEnvProductDeclaration,
      CAD_ATTR_DPP = AcCalcConst.cAcAttrKindIdDigitalProductPassport,
      CAD_ATTR_DPP_SOURCE = AcCalcConst.cAcAttrKindIdSourceDigitalProductPassport,
    }

    public enum CadAttributeValueId
    {
      CAD_ATTR_OUTSIDE = AcCalcConst.cAcAttrValIdAttrKindOutsideYes,
      CAD_ATTR_INSIDE = AcCalcConst.cAcAttrValIdAttrKindOutsideNo,
    }

    public enum CadValueKindId
    {
      CAD_VALUE_HVAC_CRAFT_ID = AcCalcConst.cAcValKindIdCraftId,
    }
  }

  /// <summary>
  /// Object kinds of the opening and wall reports (the calculation's object kind ids).
  /// </summary>
  public enum eObjectKind
  {
    OBJECT_KIND_DOOR = AcCalcConst.cAcObjKindDoor,
    OBJECT_KIND_FLOOR = AcCalcConst.cAcObjKindFloor,
    OBJECT_KIND_OPENING = AcCalcConst.cAcObjKindOpening,
    OBJECT_KIND_ROOF = AcCalcConst.cAcObjKindRoof,
    OBJECT_KIND_WALL = AcCalcConst.cAcObjKindWall,
    OBJECT_KIND_WINDOW = AcCalcConst.cAcObjKindWindow,
  }

  /// <summary>
  /// Object kinds of the window and railing reports under their older names: light openings are
  /// windows, windows are panes, wall completions walls and roof areas roofs.
  /// </summary>
  public static class CadObjectModBroker
  {
    public const int cLightGenerationKindId = AcCalcConst.cAcObjKindWindow;
    public const int cWindowKindId = AcCalcConst.cAcObjKindPane;
    public const int cWallCompletionKindId = AcCalcConst.cAcObjKindWall;
    public const int cRoofAreaKindId = AcCalcConst.cAcObjKindRoof;
    public const int cRailingGenerationKindId = AcCalcConst.cAcObjKindRailing;
  }
}

namespace ARRes
{
  /// <summary>
  /// Attributes that older reports name by the id of their name text; the values are the
  /// attribute ids.
  /// </summary>
  public static class StringResMgr
  {
    public const int cStringIdOutside = arDotNet.Calc.AcCalcConst.cAcAttrKindIdOutside;
  }
}
