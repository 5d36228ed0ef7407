/*
 * Declares four enumerations with no behaviour of their own: attribute value kinds, coordinate
 * display modes, layer categories and where a unit is shown.
 */
namespace cadUIDotNet.InputAssistant
{
    #region AttrType
    /// <summary>
    /// Values are grouped by thousands: 1000s for boolean and logical, 2000s for text and
    /// date/time, 3000s for integer and 4000s for real measures, while SubTypeGroup at 101 lies
    /// outside these bands.
    /// </summary>
    public enum AttrType
    {
        SubTypeBoolean = 1000,
        SubTypeLogical = 1001,
        SubTypeText = 2000,
        SubTypeLabel = 2002,
        SubTypeIdentifier = 2003,
        SubTypeDateTime = 2008,
        SubTypeDate = 2009,
        SubTypeTime = 2010,
        SubTypeDuration = 2011,
        SubTypeInteger = 3000,
        SubTypeCountMeasure = 3002,
        SubTypeReal = 4000,
        SubTypePercent = 4002,
        SubTypeAreaMeasure = 4003,
        SubTypeLengthMeasure = 4004,
        SubTypeVolumeMeasure = 4006,
        SubTypePlaneAngleMeasure = 4007,
        SubTypeEnergyMeasure = 4023,
        SubTypeMassMeasure = 4044,
        SubTypeVolumetricFlowRateMeasure = 4061,
        SubTypeRatioMeasure = 4066,
        SubTypeThermalTransmittanceMeasure = 4082,
        SubTypeTimeMeasure = 4084,
        SubTypeGroup = 101
    }
    #endregion

    /// <summary>
    /// Members take implicit values from zero in declaration order, so Top is 5 and FreeProps is
    /// 12; inserting a member renumbers every later one.
    /// </summary>
    public enum ShowMode
    {
        None,
        Cartesian,
        Polar,
        CartesianPolar,

        // Linear like Y
        Bottom,
        Top,

        // Coords3d
        Cartesian3D,

        // Distance (Sqrt((x2-x1)2 + (y2-y1)2))
        Distance,

        // Radius
        Radius,

        // Angle
        Angle,

        // Info ("...")
        Info,

        Cartesian3DAndDistance,
        FreeProps
    }

    public enum LayerType
    {
        Standard = 0,
        Reference = 1,
        Deleted = 2,
        Added = 3
    }

    public enum UnitDisplayType
    {
        None,
        InTextBox,
        OnLabel
    }

}
