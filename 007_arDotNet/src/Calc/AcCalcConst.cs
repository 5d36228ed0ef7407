/*
 * Defines the integer id spaces for value kinds and options, attribute kinds, object kinds and
 * attribute values, plus a few text values, all as compile-time constants. Static predicates
 * classify an id by switching on these constants, and callers never need an instance. Value kinds
 * and options share one numbering, so only IsOption tells them apart. The obsolete checks
 * (IsObsoleteValueKind, IsObsoleteAttribute, IsObsoleteObject) list retired ids, and
 * IsCostRelevantId falls back on IsObsoleteObject for kinds it does not name.
 * GetProdMappingAttributes builds a fresh list of four attribute kind ids on every call.
 */
using System;
using System.Collections.Generic;

namespace arDotNet.Calc {

/// <summary>
/// Abstract holder for constants and static classification methods; it has no instance members, so
/// nothing is gained by deriving from it. Each private constant here appears in at least one
/// obsolete check and cannot be named outside the class. Callers reach those ids only through the
/// Is... methods or by their raw number.
/// </summary>
public abstract class AcCalcConst {
    //  Allgemein
    public const int cCadDbKeyLen = 22;

    //  5000 Werte/5900 Optionen
    public const int cAcValKindIdNone = 0;
    /// <summary>
    /// Option ids (cAcOptValId...) and value kind ids (cAcValKindId...) are drawn from one integer
    /// sequence, so an id is unique across both prefixes. The prefix is only a naming habit:
    /// IsOption's switch decides what counts as an option. Zero is the shared "none" value, and
    /// neither IsOption nor IsObsoleteValueKind lists it.
    /// </summary>
    public const int cAcOptValIdRoomFinWallMinArea = 1;
    public const int cAcOptValIdCalcFormula = 2;
    public const int cAcOptValIdFloorM2 = 3;
    public const int cAcOptValIdFloorM3 = 4;
    public const int cAcOptValIdPrecisionAngle = 5;
    public const int cAcOptValIdPrecisionFormula = 6;
    public const int cAcOptValIdPrecisionValue = 7;
    public const int cAcOptValIdRoomHeight1 = 8;
    public const int cAcOptValIdRoomHeight2 = 9;
    public const int cAcOptValIdRoomHeightFactor1 = 10;
    public const int cAcOptValIdRoomHeightFactor2 = 11;
    public const int cAcOptValIdRoomHeightFactor3 = 12;
    /// <summary>
    /// The sequence jumps from 12 to 14 here because 13 belongs to the private
    /// cAcOptValIdRoomHeightLimit, which is declared further down, out of numeric order. When
    /// looking for a free number, scan the whole list, not just neighbouring lines.
    /// </summary>
    public const int cAcOptValIdRoomwall1 = 14;
    public const int cAcOptValIdRoomwall2 = 15;
    public const int cAcOptValIdRoomwallDepth = 16;
    public const int cAcOptValIdWallM2 = 17;
    public const int cAcOptValIdWallM3 = 18;
    /// <summary>
    /// Value kind ids begin here, directly after the first option block. From now on options and
    /// value kinds alternate in runs, so a number's position in the sequence never reveals which
    /// kind it is.
    /// </summary>
    public const int cAcValKindIdStoreyGV = 19;
    public const int cAcValKindIdStoreyKGF = 20;
    public const int cAcValKindIdStoreyNGF = 21;
    public const int cAcValKindIdStoreyNGV = 22;
    public const int cAcValKindIdAngle = 23;
    public const int cAcValKindIdArea = 24;
    public const int cAcValKindIdArea0Percent = 25;
    public const int cAcValKindIdArea0PercentEff = 26;
    public const int cAcValKindIdArea100Percent = 27;
    public const int cAcValKindIdArea100PercentEff = 28;
    public const int cAcValKindIdArea50Percent = 29;
    public const int cAcValKindIdArea50PercentEff = 30;
    public const int cAcValKindIdPlyNumber = 31;
    /// <summary>
    /// One of several private value kinds. Each is named only in IsObsoleteValueKind, so
    /// IsObsoleteValueKind(32) is true, and code outside the class has no name for this id.
    /// </summary>
    private const int cAcValKindIdAreaOutside = 32;
    public const int cAcValKindIdAreaFinish = 33;
    public const int cAcValKindIdAreaRaw = 34;
    public const int cAcValKindIdAreaPercent = 35;
    private const int cAcValKindIdAreaGeo = 36;
    public const int cAcValKindIdAreaReduce = 37;
    public const int cAcValKindIdStoreyNGFFinish = 38;
    private const int cAcValKindIdStoreyKGFFinish = 39;
    private const int cAcValKindIdCalculatedArea = 40;
    public const int cAcValKindIdFormulaArea = 41;
    public const int cAcValKindIdCapHeight = 42;
    public const int cAcValKindIdCapWidth = 43;
    private const int cAcValKindIdCeilingCircum = 44;
    public const int cAcValKindIdCircum = 45;
    public const int cAcValKindIdConeHeight = 46;
    public const int cAcValKindIdConeWidth = 47;
    public const int cAcValKindIdCount = 48;
    public const int cAcValKindIdElevation = 49;
    public const int cAcValKindIdFinArea = 50;
    public const int cAcValKindIdFinHeight = 51;
    public const int cAcValKindIdFinWidth = 52;
    public const int cAcValKindIdFittingLAV = 53;
    /// <summary>
    /// QS0V (55) is declared before QSV (54). Only the assigned numbers matter to the switch
    /// statements, so declaration order can differ from numeric order without effect.
    /// </summary>
    public const int cAcValKindIdFittingQS0V = 55;
    public const int cAcValKindIdFittingQSV = 54;
    public const int cAcValKindIdFittingQS1V = 56;
    public const int cAcValKindIdFittingWIV = 57;
    public const int cAcValKindIdFractionArea = 58;
    public const int cAcValKindIdFractionFloor = 59;
    public const int cAcValKindIdFractionFrontEdges = 60;
    public const int cAcValKindIdFractionHeight = 61;
    public const int cAcValKindIdFractionLength1 = 62;
    public const int cAcValKindIdFractionLength2 = 63;
    public const int cAcValKindIdFractionMatVal = 64;
    public const int cAcValKindIdFractionNoSteps = 65;
    public const int cAcValKindIdFractionRadius = 66;
    public const int cAcValKindIdFractionStepHeight = 67;
    public const int cAcValKindIdFractionStepLength = 68;
    public const int cAcValKindIdFractionStringerArea = 69;
    public const int cAcValKindIdFractionStringerThick = 70;
    public const int cAcValKindIdFractionTop = 71;
    public const int cAcValKindIdFractionTread = 72;
    public const int cAcValKindIdFractionWalkline = 73;
    public const int cAcValKindIdFractionWidth = 74;
    public const int cAcValKindIdFrameArea = 75;
    public const int cAcValKindIdFrameHeight = 76;
    public const int cAcValKindIdFrameWidth = 77;
    public const int cAcValKindIdBaseArea = 78;
    public const int cAcValKindIdHeight = 79;
    public const int cAcValKindIdHeightMin = 80;
    private const int cAcValKindIdKind = 81;
    public const int cAcValKindIdLength = 82;
    public const int cAcValKindIdLengthArris = 83;
    public const int cAcValKindIdLengthBreak = 84;
    public const int cAcValKindIdLengthCoving = 85;
    public const int cAcValKindIdLengthDrip = 86;
    public const int cAcValKindIdLengthOpen = 87;
    public const int cAcValKindIdLengthRidge = 88;
    public const int cAcValKindIdLengthUndef = 89;
    public const int cAcValKindIdLengthVerge = 90;
    public const int cAcValKindIdMeasuredArea = 91;
    public const int cAcValKindIdNiveau = 92;
    private const int cAcValKindIdOwnerWallId = 93;
    public const int cAcValKindIdParapet = 94;
    public const int cAcValKindIdPerimeter = 95;
    public const int cAcValKindIdRawHeight = 96;
    public const int cAcValKindIdRawWidth = 97;
    public const int cAcValKindIdRevealArea = 98;
    public const int cAcValKindIdRevealLength = 99;
    private const int cAcValKindIdRoller = 100;
    public const int cAcValKindIdSizeX = 101;
    public const int cAcValKindIdSizeY = 102;
    public const int cAcValKindIdSlope = 103;
    public const int cAcValKindIdSurface = 104;
    private const int cAcValKindIdSurfaceOfDoors = 105;
    private const int cAcValKindIdSurfaceOfEmptyOpenings = 106;
    private const int cAcValKindIdSurfaceOfSurroundWalls = 107;
    private const int cAcValKindIdSurfaceOfWindows = 108;
    public const int cAcValKindIdThickness = 109;
    public const int cAcValKindIdTopSurface = 110;
    public const int cAcValKindIdVolume = 111;
    private const int cAcValKindIdVolumeOfHoles = 112;
    public const int cAcValKindIdWallThickness = 113;
    public const int cAcValKindIdWidth = 114;
    public const int cAcValKindIdHandrailHeight = 115;
    public const int cAcValKindIdPerimeterArea = 116;
    public const int cAcValKindIdSupportingThickness = 117;
    public const int cAcValKindIdHeightMax = 118;
    public const int cAcValKindIdEarthArea = 119;
    public const int cAcValKindIdKitchenCount = 120;
    public const int cAcValKindIdPlyCount = 121;
    public const int cAcValKindIdStoreyNumber = 122;
    private const int cAcValKindIdExternalCalculationAreaAboveNiveau = 123;
    private const int cAcValKindIdExternalCalculationAreaBelowNiveau = 124;
    public const int cAcValKindIdStoreyHNF = 125;
    public const int cAcValKindIdStoreyNNF = 126;
    public const int cAcValKindIdStoreyVF = 127;
    public const int cAcValKindIdStoreyFF = 128;
    public const int cAcValKindIdStoreyNF = 129;
    public const int cAcValKindIdStoreyANGF = 130;
    public const int cAcValKindIdStoreyANF = 131;
    public const int cAcValKindIdStoreyAVF = 132;
    public const int cAcValKindIdStoreyAFF = 133;
    /// <summary>
    /// Despite its name, this is an ordinary id in the middle of the sequence. Ids continue after
    /// it, and no method here treats 134 as a boundary.
    /// </summary>
    public const int cAcValKindIdStart = 134;
    public const int cAcValKindIdStoreyGF  = 135;
    public const int cAcValKindIdStoreyBGFa = 136;
    public const int cAcValKindIdStoreyKF = 137;
    public const int cAcValKindIdStoreyKGFa = 138;
    public const int cAcValKindIdStoreyNGFa = 139;
    public const int cAcValKindIdStoreyHNFa = 140;
    public const int cAcValKindIdStoreyNF1 = 141;
    public const int cAcValKindIdStoreyNF2 = 142;
    public const int cAcValKindIdStoreyNF3 = 143;
    public const int cAcValKindIdStoreyNF4 = 144;
    public const int cAcValKindIdStoreyNF5 = 145;
    public const int cAcValKindIdStoreyNF6 = 146;
    public const int cAcValKindIdStoreyNF7 = 147;
    public const int cAcValKindIdStoreyNNFa = 148;
    public const int cAcValKindIdStoreyVFa = 149;
    public const int cAcValKindIdStoreyFFa = 150;
    public const int cAcValKindIdStoreyTFa = 151;
    public const int cAcValKindIdStoreyAGF = 152;
    public const int cAcValKindIdStoreyBGFb = 153;
    public const int cAcValKindIdStoreyNGFb = 154;
    public const int cAcValKindIdStoreyBGFc = 155;
    public const int cAcValKindIdStoreyNGFc = 156;
    public const int cAcValKindIdStoreyNFb = 157;
    public const int cAcValKindIdStoreyNFc = 158;
    public const int cAcValKindIdStoreyVFb = 159;
    public const int cAcValKindIdStoreyVFc = 160;
    public const int cAcValKindIdStoreyFFb = 161;
    public const int cAcValKindIdStoreyTFb = 162;
    public const int cAcValKindIdStoreyFFc = 163;
    public const int cAcValKindIdStoreyTFc = 164;
    public const int cAcValKindIdStoreyBRIa = 165;
    public const int cAcValKindIdStoreyNRIa = 166;
    public const int cAcValKindIdStoreyAKV = 167;
    /// <summary>
    /// Option ids resume here and run without gaps from 168 to 186 before value kinds take over
    /// again at 187. Every one of them is a case in IsOption.
    /// </summary>
    public const int cAcOptValIdMinNiche = 168;
    public const int cAcOptValIdRoofCover1 = 169;
    public const int cAcOptValIdRoofCover2 = 170;
    public const int cAcOptValIdOverlength = 171;
    public const int cAcOptValIdProfileM3_M = 172;
    public const int cAcOptValIdAddNicheToNGF = 173;
    public const int cAcOptValIdRoomFactor = 174;
    public const int cAcOptValIdSpecRoomSeparate = 175;
    public const int cAcOptValIdPaintwall1 = 176;
    public const int cAcOptValIdPaintwall2 = 177;
    public const int cAcOptValIdRoomWallStart = 178;
    public const int cAcOptValIdSmallArea = 179;
    public const int cAcOptValIdSmallAreaLimit = 180;
    public const int cAcOptValIdSmallAreaAdd = 181;
    public const int cAcOptValIdCurvedArea = 182;
    public const int cAcOptValIdSystemwall = 183;
    public const int cAcOptValIdSmallAreaAddCeiling = 184;
    public const int cAcOptValIdCurvedAreaKind = 185;
    public const int cAcOptValIdRoomwallMindepth = 186;
    public const int cAcValKindIdStoreyBRIb = 187;
    public const int cAcValKindIdStoreyNRIb = 188;
    public const int cAcValKindIdStoreyBRIc = 189;
    public const int cAcValKindIdStoreyNRIc = 190;
    public const int cAcValKindIdAGV = 191;
    public const int cAcValKindIdANGV = 192;
    public const int cAcValKindIdStoreyNF1a = 193;
    public const int cAcValKindIdStoreyNF1b = 194;
    public const int cAcValKindIdStoreyNF1c = 195;
    public const int cAcValKindIdStoreyNF2a = 196;
    public const int cAcValKindIdStoreyNF2b = 197;
    public const int cAcValKindIdStoreyNF2c = 198;
    public const int cAcValKindIdStoreyNF3a = 199;
    public const int  cAcValKindIdStoreyNF3b = 200;
    public const int cAcValKindIdStoreyNF3c = 201;
    public const int cAcValKindIdStoreyNF4a = 202;
    public const int cAcValKindIdStoreyNF4b = 203;
    public const int cAcValKindIdStoreyNF4c = 204;
    public const int cAcValKindIdStoreyNF5a = 205;
    public const int cAcValKindIdStoreyNF5b = 206;
    public const int cAcValKindIdStoreyNF5c = 207;
    public const int cAcValKindIdStoreyNF6a = 208;
    public const int cAcValKindIdStoreyNF6b = 209;
    public const int cAcValKindIdStoreyNF6c = 210;
    public const int cAcValKindIdStoreyNF7a = 211;
    public const int cAcValKindIdStoreyNF7b = 212;
    public const int cAcValKindIdStoreyNF7c = 213;
    public const int cAcValKindIdStoreyHNFb = 214;
    public const int cAcValKindIdStoreyHNFc = 215;
    public const int cAcValKindIdStoreyNNFb = 216;
    public const int cAcValKindIdStoreyNNFc = 217;
    public const int cAcOptValIdRoomShowResult = 218;
    public const int cAcValKindIdStoreyAKF = 219;
    /// <summary>
    /// Both private options here are declared out of numeric order (220, then 13). Each is listed
    /// in IsOption and also in IsObsoleteValueKind, so for these two ids both methods return true.
    /// Code that keeps only current options needs to ask both methods.
    /// </summary>
    private const int cAcOptValIdRoomHeight3D = 220;
    private const int cAcOptValIdRoomHeightLimit = 13;
    public const int cAcValKindIdSillInsideLength = 221;
    public const int cAcValKindIdSillOutsideLength = 222;
	public const int cAcValKindIdArea0PercentEffRated = 223;
	public const int cAcValKindIdArea50PercentEffRated = 224;
	public const int cAcValKindIdArea100PercentEffRated = 225;
	public const int cAcValKindIdDepth = 226;
	public const int cAcValKindIdCraftId = 227;
	/// <summary>
	/// Named with the cAcOptKindId prefix rather than cAcOptValId, and not a case in IsOption, so
	/// IsOption(228) returns false.
	/// </summary>
	public const int cAcOptKindIdCheckOpenLimits = 228;
	public const int cAcValKindIdStoreyBGFr = 229;
    public const int cAcValKindIdStoreyBGFs = 230;
    public const int cAcValKindIdStoreyNRFr = 231;
    public const int cAcValKindIdStoreyNRFs = 232;
    public const int cAcValKindIdStoreyVFr = 233;
    public const int cAcValKindIdStoreyVFs = 234;
    public const int cAcValKindIdStoreyBRIr = 235;
    public const int cAcValKindIdStoreyBRIs = 236;
    public const int cAcValKindIdStoreyNRIr = 237;
    public const int cAcValKindIdStoreyNRIs = 238;
    public const int cAcValKindIdStoreyTFr = 239;
    public const int cAcValKindIdStoreyTFs = 240;
    public const int cAcValKindIdStoreyNRFa = 241;
    public const int cAcValKindIdStoreyNRFb = 242;
    public const int cAcValKindIdStoreyNRFc = 243;
    public const int cAcValKindIdStoreyKRIr = 244;
    public const int cAcValKindIdStoreyKRIs = 245;
	public const int cAcValKindIdStoreyAKG = 246;
	public const int cAcValKindIdStoreyIKG = 247;
    public const int cAcValKindIdStoreyTGF = 248;
    public const int cAcValKindIdStoreyKGFb = 249;
    public const int cAcValKindIdStoreyKGFc = 250;
    public const int cAcValKindIdStoreyKGFr = 251;
    public const int cAcValKindIdStoreyKGFs = 252;
    public const int cAcValKindIdStoreyNGFr = 253;
    public const int cAcValKindIdStoreyNGFs = 254;
    public const int cAcValKindIdStoreyUGF = 255;
    public const int cAcValKindIdStoreyEF = 256;
    public const int cAcValKindIdStoreySFa = 257;
    public const int cAcValKindIdStoreySFb = 258;
    public const int cAcValKindIdStoreySFc = 259;
    public const int cAcValKindIdStoreySFr = 260;
    public const int cAcValKindIdStoreySFs = 261;
    public const int cAcValKindIdDepth2 = 262;
    public const int cAcValKindIdOffset = 263;
    public const int cAcValKindIdSideLeft = 264;
    public const int cAcValKindIdSideRight = 265;
    public const int cAcValKindIdStoreyBGF = 266;
    public const int cAcValKindIdStoreyNRF = 267;
    public const int cAcValKindIdStoreySF = 268;
    public const int cAcValKindIdStoreyKRI = 269;
    public const int cAcValKindIdStoreyTF = 270;
    public const int cAcValKindIdStoreyBRI = 271;
    public const int cAcValKindIdStoreyNRI = 272;
    public const int cAcValKindIdWallFacingCover = 273;
    public const int cAcValKindIdWallFacingAboveEarth = 274;
    public const int cAcValKindIdWallFacingBelowEarth = 275;
    public const int cAcValKindIdFloorAreaRatio = 276;
    public const int cAcValKindIdBuildingCoverageRatio = 277;
    /// <summary>
    /// A later option block (278 to 283) sits among storey value kinds. All six are listed in
    /// IsOption. Further options at 286, 287, 293, 295 to 298, 302 to 305, 308, 309 and 325 are
    /// interleaved the same way.
    /// </summary>
    public const int cAcOptValIdHeightLimitFullStorey = 278;
    public const int cAcOptValIdPercentFullStorey = 279;
    public const int cAcOptValIdPercentFullStoreyStaggered = 280;
    public const int cAcOptValIdPercentFullStoreySlopedRoof = 281;
    public const int cAcOptValIdPercentFullStoreyTop = 282;
    public const int cAcOptValIdMinimumFullStoreyHeight = 283;
    public const int cAcValKindIdStoreyHeight = 284;
    public const int cAcValKindIdStoreyNiveau = 285;
    public const int cAcOptValIdMeanHeightAboveEarth = 286;
    public const int cAcOptValIdMinimumRecessStaggeredStoreys = 287;
    public const int cAcValKindIdPropertySize = 288;
    public const int cAcValKindIdBcrAreaCalculated = 289;
    public const int cAcValKindIdFloorAreaRatioCalculated = 290;
    public const int cAcValKindIdBuildingCoverageRatioCalculated = 291;
    public const int cAcValKindIdFarAreaCalculated = 292;
    public const int cAcOptValIdPercentFullStoreyTopStorey = 293;
    public const int cAcValKindIdFullStoreyCount = 294;
    public const int cAcOptValIdStaggeredStoreyFullStorey = 295;
    public const int cAcOptValIdPercentStaggeredStoreyTop = 296;
    public const int cAcOptValIdMinimumKneeHeight = 297;
    public const int cAcOptValIdMinimumKneeWallHeight = 298;
    public const int cAcValKindIdKneeHeight = 299;
    public const int cAcValKindIdKneeWallHeight = 300;
    public const int cAcValKindIdMaximumRoofSlope = 301;
    public const int cAcOptValIdMinimumRecessUseStoreyHeight = 302;
    public const int cAcOptValIdFacadesIntersectionAngle = 303;
    public const int cAcOptValIdMinimumRecessPercentStoreyHeight = 304;
    public const int cAcOptValIdStaggeredTopStoreyOnly = 305;
    public const int cAcValKindIdStoreyIWF = 306;
    public const int cAcValKindIdStoreyDEF = 307;
    public const int cAcOptValIdHeightLimitFullStoreyTopStorey = 308;
    public const int cAcOptValIdMinProportionAreaLargestFloor = 309;
    public const int cAcValKindIdWallCoveringArea = 310;
    public const int cAcValKindIdFloorCoveringArea = 311;
    public const int cAcValKindIdCeilingCoveringArea = 312;
    public const int cAcValKindIdRadius = 313;
    public const int cAcValKindIdCutVolume = 314;
    public const int cAcValKindIdFillVolume = 315;
    public const int cAcValKindIdIndex = 316;
    public const int cAcValKindIdCutVolumeReference = 317;
    public const int cAcValKindIdFillVolumeReference = 318;
    public const int cAcValKindIdCutVolumeWith = 319;
    public const int cAcValKindIdFillVolumeWith = 320;
    public const int cAcValKindIdCutVolumeReferenceWith = 321;
    public const int cAcValKindIdFillVolumeReferenceWith = 322;
    public const int cAcValKindIdStartAngle = 323;
    public const int cAcValKindIdEndAngle = 324;
    public const int cAcOptValIdCalcGeometric = 325;
    /// <summary>
    /// The highest id in the shared value and option sequence. The numbers 1 to 326 are each
    /// assigned once, counting the private and out-of-order entries.
    /// </summary>
    public const int cAcValKindIdVolumeTotal = 326;

    //  4900 Attribute
    public const int cAcAttrKindIdNone = 0;
    /// <summary>
    /// Attribute kind ids form a separate space from value kinds, running from 1 to 103. The same
    /// number here and in the value sequence refers to unrelated things. IsMaterial,
    /// IsMaterialGroup and IsObsoleteAttribute take ids from this space.
    /// </summary>
    public const int cAcAttrKindIdAppartment = 1;
    public const int cAcAttrKindIdRoomAreaType = 2;
    public const int cAcAttrKindIdDescription = 3;
    public const int cAcAttrKindIdDimension = 4;
    public const int cAcAttrKindIdFireClass = 5;
    public const int cAcAttrKindIdFittingType = 6;
    public const int cAcAttrKindIdForm = 7;
    public const int cAcAttrKindIdOutside = 8;
    /// <summary>
    /// The only private attribute kind. IsObsoleteAttribute compares against it alone, so
    /// IsObsoleteAttribute(9) is true and every other attribute id gives false.
    /// </summary>
    private const int cAcAttrKindIdLayers = 9;
    public const int cAcAttrKindIdLining = 10;
    public const int cAcAttrKindIdMaterial = 11;
    public const int cAcAttrKindIdName = 12;
    public const int cAcAttrKindIdOpeningOrientation = 13;
    public const int cAcAttrKindIdRoofStructKind = 14;
    public const int cAcAttrKindIdRoomNumber = 15;
    public const int cAcAttrKindIdSection = 16;
    public const int cAcAttrKindIdStaircaseType = 17;
    public const int cAcAttrKindIdStairpartType = 18;
    public const int cAcAttrKindIdSymbol = 19;
    public const int cAcAttrKindIdType = 20;
    public const int cAcAttrKindIdUnit = 21;
    public const int cAcAttrKindIdRoomUseType = 22;
    public const int cAcAttrKindIdZoneCategory = 23;
    public const int cAcAttrKindIdMaterialInfo = 24;
    public const int cAcAttrKindIdPartition = 25;
    public const int cAcAttrKindIdRefMaterial = 26;
    public const int cAcAttrKindIdShutter = 27;
    public const int cAcAttrKindIdCover = 28;
    public const int cAcAttrKindIdMaterialGroup = 29;
    public const int cAcAttrKindIdCoverMaterialInfo = 30;
    public const int cAcAttrKindIdUnderNiveau = 31;
    public const int cAcAttrKindIdBibName = 32;
    public const int cAcAttrKindIdQuoinKind = 33;
    public const int cAcAttrKindIdItemNumber = 34;
    public const int cAcAttrKindIdLayer = 35;
    public const int cAcAttrKindIdIsFreeObject = 36;
    public const int cAcAttrKindIdOpeningType = 37;
    public const int cAcAttrKindIdSillInsideMaterial = 38;
    public const int cAcAttrKindIdSillOutsideMaterial = 39;
    public const int cAcAttrKindIdCraft = 40;
    public const int cAcAttrKindIdSystemBuilt = 41;
    public const int cAcAttrKindIdQuantifyCover = 42;
    public const int cAcAttrKindIdDesign = 43;
	public const int cAcAttrKindIdIfcName = 44;
	public const int cAcAttrKindIdIfcObjectType = 45;
	public const int cAcAttrKindIdIfcObjectKind = 46;
    public const int cAcAttrKindIdRoomUseType277 = 47;
    public const int cAcAttrKindIdObjectState = 48;
    public const int cAcAttrKindIdObjectType = 49;
    public const int cAcAttrKindIdIfcImportInfo = 50;
	public const int cAcAttrKindIdKind = 51;
	public const int cAcAttrKindIdRoomSeparator = 52;
	public const int cAcAttrKindIdBalustrade = 53;
	public const int cAcAttrKindIdFullStorey = 54;
	public const int cAcAttrKindIdCadastralCommunity = 55;
	public const int cAcAttrKindIdPropertyNumber = 56;
	public const int cAcAttrKindIdEntryNumber = 57;
	public const int cAcAttrKindIdSlopedRoof = 58;
	public const int cAcAttrKindIdStaggeredStorey = 59;
	public const int cAcAttrKindIdFullStoreyManual = 60;
	public const int cAcAttrKindIdBcrFarIgnored = 61;
	public const int cAcAttrKindIdTopStorey = 62;
	public const int cAcAttrKindIdWallCoveringMaterial = 63;
	public const int cAcAttrKindIdFloorCoveringMaterial = 64;
	public const int cAcAttrKindIdCeilingCoveringMaterial = 65;
	public const int cAcAttrKindIdIfcGuid = 66;
	public const int cAcAttrKindIdIfcEntityType = 67;
	public const int cAcAttrKindIdIfcPredefinedType = 68;
	public const int cAcAttrKindIdVolumeRelevant = 69;
    
    /// <summary>
    /// These two ids, together with 102 and 103 further down, are the four entries returned by
    /// GetProdMappingAttributes.
    /// </summary>
    public const int cAcAttrKindIdEnvProductDeclaration = 70;
	public const int cAcAttrKindIdDigitalProductPassport = 71;
	/// <summary>
	/// From 74 to 101 the material attributes take even numbers and their groups the following odd
	/// number, for example shutter 74/75 and cheek 86/87. IsMaterial and IsMaterialGroup cover the
	/// pairs only up to cheek. For stringer, handrail, piles, plate, frame, rung and among-piles
	/// (88 to 101), both methods return false.
	/// </summary>
	public const int cAcAttrKindIdSillInsideMaterialGroup = 72;
	public const int cAcAttrKindIdSillOutsideMaterialGroup = 73;
	public const int cAcAttrKindIdShutterMaterial = 74;
	public const int cAcAttrKindIdShutterMaterialGroup = 75;
	public const int cAcAttrKindIdCoverMaterial = 76;
	public const int cAcAttrKindIdCoverMaterialGroup = 77;
	public const int cAcAttrKindIdJambMaterial = 78;
	public const int cAcAttrKindIdJambMaterialGroup = 79;
	public const int cAcAttrKindIdLiningMaterial = 80;
	public const int cAcAttrKindIdLiningMaterialGroup = 81;
	public const int cAcAttrKindIdTreadTopMaterial = 82;
	public const int cAcAttrKindIdTreadTopMaterialGroup = 83;
	public const int cAcAttrKindIdTreadFrontMaterial = 84;
	public const int cAcAttrKindIdTreadFrontMaterialGroup = 85;
	public const int cAcAttrKindIdCheekMaterial = 86;
	public const int cAcAttrKindIdCheekMaterialGroup = 87;
	public const int cAcAttrKindIdStringerMaterial = 88;
	public const int cAcAttrKindIdStringerMaterialGroup = 89;
	public const int cAcAttrKindIdHandrailMaterial = 90;
	public const int cAcAttrKindIdHandrailMaterialGroup = 91;
	public const int cAcAttrKindIdPilesMaterial = 92;
	public const int cAcAttrKindIdPilesMaterialGroup = 93;
	public const int cAcAttrKindIdPlateMaterial = 94;
	public const int cAcAttrKindIdPlateMaterialGroup = 95;
	public const int cAcAttrKindIdFrameMaterial = 96;
	public const int cAcAttrKindIdFrameMaterialGroup = 97;
	public const int cAcAttrKindIdRungMaterial = 98;
	public const int cAcAttrKindIdRungMaterialGroup = 99;
	public const int cAcAttrKindIdAmongPilesMaterial = 100;
	public const int cAcAttrKindIdAmongPilesMaterialGroup = 101;
	public const int cAcAttrKindIdSourceEnvProductDeclaration = 102;
	public const int cAcAttrKindIdSourceDigitalProductPassport = 103;
    
    //  4000/4200 Objekttypen
    public const int cAcObjKindNone = 0;
    /// <summary>
    /// Object kind ids form a third, independent space from 0 to 114. The eight private kinds in it
    /// (1, 13, 16, 26, 30, 31, 35, 39) are the exact cases of IsObsoleteObject.
    /// </summary>
    private const int cAcObjKindArea = 1;
    public const int cAcObjKindCeilingCover = 2;
    public const int cAcObjKindChimney = 3;
    public const int cAcObjKindColumn = 4;
    public const int cAcObjKindDoor = 5;
    public const int cAcObjKindEquipment = 6;
    public const int cAcObjKindFitting = 7;
    public const int cAcObjKindFittingMain = 8;
    public const int cAcObjKindFloor = 9;
    public const int cAcObjKindFloorConst = 10;
    public const int cAcObjKindFloorCover = 11;
    public const int cAcObjKindFloorSheathing = 12;
    private const int cAcObjKindFoil = 13;
    public const int cAcObjKindFreeObject = 14;
    public const int cAcObjKindGirder = 15;
    private const int cAcObjKindInsulation = 16;
    public const int cAcObjKindOpening = 17;
    public const int cAcObjKindPane = 18;
    public const int cAcObjKindRailing = 19;
    public const int cAcObjKindRoof = 20;
    public const int cAcObjKindRoofConst = 21;
    public const int cAcObjKindRoofSheathing = 22;
    public const int cAcObjKindRoofStruct = 23;
    public const int cAcObjKindRoofStructPart = 24;
    public const int cAcObjKindRoom = 25;
    private const int cAcObjKindRoomSep = 26;
    public const int cAcObjKindSewer = 27;
    public const int cAcObjKindStairs = 28;
    public const int cAcObjKindStairsPart = 29;
    private const int cAcObjKindStructElement = 30;
    private const int cAcObjKindTile = 31;
    public const int cAcObjKindWall = 32;
    public const int cAcObjKindWallConst = 33;
    public const int cAcObjKindWallCover = 34;
    private const int cAcObjKindWallFacing = 35;
    public const int cAcObjKindWallPart = 36;
    public const int cAcObjKindWallSheathing = 37;
    public const int cAcObjKindWindow = 38;
    private const int cAcObjKindWood = 39;
    public const int cAcObjKindFooting = 40;
    public const int cAcObjKindFloorPart = 41;
    public const int cAcObjKindRoofPart = 42;
    public const int cAcObjKindCover = 43;
    public const int cAcObjKindCoverSubConst = 44;
    public const int cAcObjKindCoverPart = 45;
    public const int cAcObjKindCoverSheathing = 46;
    public const int cAcObjKindCeilingCoverSubConst = 47;
    public const int cAcObjKindCeilingCoverPart = 48;
    public const int cAcObjKindCeilingCoverSheathing = 49;
    public const int cAcObjKindFloorCoverSubConst = 50;
    public const int cAcObjKindFloorCoverPart = 51;
    public const int cAcObjKindFloorCoverSheathing = 52;
    public const int cAcObjKindWallCoverSubConst = 53;
    public const int cAcObjKindWallCoverPart = 54;
    public const int cAcObjKindWallCoverSheathing = 55; 
    public const int cAcObjKindWallFacingCover = 56;
    /// <summary>
    /// Storey, building and project value kinds (57, 85, 86) are object kinds in their own right.
    /// None of them appears in any switch here, so IsCostRelevantId returns true for each.
    /// </summary>
    public const int cAcObjKindStoreyValue = 57;
    public const int cAcObjKindWallFacingAboveEarth = 58;
    public const int cAcObjKindWallFacingBelowEarth = 59;
    public const int cAcObjKindBuildingEnvelope = 60;  
    public const int cAcObjKindFloorLining = 61;
    public const int cAcObjKindFloorLiningPart = 62;
    public const int cAcObjKindFloorLiningSubConst = 63;
    public const int cAcObjKindFloorLiningSheathing = 64;
    public const int cAcObjKindRoomLivingSpace = 65;
    public const int cAcObjKindRoofConstNS = 66;
    public const int cAcObjKindRoofSubConst = 67;
    public const int cAcObjKindRoofSheathingSoffit = 68;
    public const int cAcObjKindFloorConstNS = 69;
    public const int cAcObjKindFloorSubConst = 70; 
    public const int cAcObjKindWallConstNS = 71;
    public const int cAcObjKindWallSubConst = 72;
    public const int cAcObjKindFootingConst = 73;
    public const int cAcObjKindFootingConstNS = 74;
    public const int cAcObjKindFootingSubConst = 75;
    public const int cAcObjKindFootingSheathing = 76;
    public const int cAcObjKindFootingPart = 77;
    public const int cAcObjKindGirderConst = 78;
    public const int cAcObjKindProxy = 79;
    public const int cAcObjKindLintel = 80;
    public const int cAcObjKindLintelConst = 81;
    public const int cAcObjKindRollerShutter = 82;
    public const int cAcObjKindStoreyVolume = 83;
    public const int cAcObjKindStoreyVolumePart = 84;
    public const int cAcObjKindBuildingValue = 85;
    public const int cAcObjKindProjectValue = 86;
    public const int cAcObjKindFullStoreyArea = 87;
    public const int cAcObjKindFloorAreaRatio = 88;
    public const int cAcObjKindBuildingCoverageRatio = 89;
    public const int cAcObjKindRevealArea = 90;
    public const int cAcObjKindCurtainWall = 91;

	// Terrain
	public const int cAcObjKindTerrain = 92;
	public const int cAcObjKindTerrainMod = 93;
	public const int cAcObjKindTerrainModHouse = 94;
	public const int cAcObjKindTerrainModPlateau = 95;
	public const int cAcObjKindTerrainModRoad = 96;
	public const int cAcObjKindTerrainModPath = 97;
	public const int cAcObjKindTerrainModEdge = 98;
	public const int cAcObjKindTerrainModOuterContour = 99;
	public const int cAcObjKindTerrainModMinus = 100;

	// openings
	public const int cAcObjKindWindowSill = 101;
    public const int cAcObjKindWindowCover = 102;
    public const int cAcObjKindWindowJamb	= 103;
	public const int cAcObjKindDoorLining	= 104;

	// stairs
	public const int cAcObjKindStairsTreadTop =	105;
	public const int cAcObjKindStairsTreadFront = 106;
	public const int cAcObjKindStairsCheek = 107;
	public const int cAcObjKindStairsStringer =	108;
	public const int cAcObjKindRailingHandrail =	109;
	public const int cAcObjKindRailingPiles =	110;
	public const int cAcObjKindRailingPlate	= 111;
	public const int cAcObjKindRailingFrame	= 112;
	public const int cAcObjKindRailingRung = 113;
	public const int cAcObjKindRailingAmongPiles = 114;
       
    //  6000 Attributwerte
    public const string cAcAttrValueAreaType_AIR = "air";
    public const string cAcAttrValueName_UNNAMED = "unbenannt";
    public const string cAcAttrValueMaterial_CONCRETE = "Beton";
    public const int cAcAttrValueIdNone = 0;
    /// <summary>
    /// The stair part value ids are declared out of numeric order: foot 39, flight 40, head 41,
    /// landing 42. Fitting type ids continue at 43 to 46. The numbers in this block are not
    /// contiguous overall, for example 48 to 57 for roof structure kinds and 75/76, 86, 117/118 and
    /// 161 below.
    /// </summary>
    public const int cAcAttrValueIdStairpartType_FLIGHT_ID = 40;
	public const int cAcAttrValueIdStairpartType_LANDING_ID = 42;
	public const int cAcAttrValueIdStairpartType_FOOT_ID = 39;
	public const int cAcAttrValueIdStairpartType_HEAD_ID = 41;
    public const int cAcAttrValueIdFittingType_SEWER_ID = 43;
	public const int cAcAttrValueIdFittingType_ELBOW_ID = 44;
	public const int cAcAttrValueIdFittingType_BRANCH_ID = 45;
	public const int cAcAttrValueIdFittingType_REDUCER_ID = 46;
    public const int cAcAttrValueIdSewerType_INSPECTION_MANHOLE_ID = 81;
	public const int cAcAttrValueIdSewerType_MUD_TRAP_ID = 82;
    public const int cAcAttrValueIdRoofStructKind_RAFTER_ID = 48;
	public const int cAcAttrValueIdRoofStructKind_PURLIN_ID = 49;
	public const int cAcAttrValueIdRoofStructKind_BINDER_ID = 50;
	public const int cAcAttrValueIdRoofStructKind_RIDGE_ID = 51;
	public const int cAcAttrValueIdRoofStructKind_ARRIS_ID = 52;
	public const int cAcAttrValueIdRoofStructKind_COVING_ID = 53;
	public const int cAcAttrValueIdRoofStructKind_POST_ID = 54;
	public const int cAcAttrValueIdRoofStructKind_BUG_ID = 55;
	public const int cAcAttrValueIdRoofStructKind_BEAM_ID = 56;
	public const int cAcAttrValueIdRoofStructKind_TURN_ID = 57;
    /// <summary>
    /// The No/Yes pairs are separate ids (75/76 and 117/118), not a boolean, so a comparison must
    /// use the exact id for each state.
    /// </summary>
    public const int cAcAttrValIdAttrKindOutsideNo = 75;
	public const int cAcAttrValIdAttrKindOutsideYes = 76;
	public const int cAcAttrValueIdIsFreeObjectYes = 86;
	public const int cAcAttrValIdObjWallSystemBuiltNo = 117;
	public const int cAcAttrValIdObjWallSystemBuiltYes = 118;
    public const int cAcAttrValueIdProdMappingUnknown = 161;

    //------------------------
    public static bool IsOption(int valueKindId)
    {
        // Adding an id to this switch that equals one already present fails to compile (duplicate
        // case label). A value kind that accidentally reused an option's number would not be
        // caught, because value kinds are not cases here.
        switch (valueKindId)
        {		    
		    case cAcOptValIdRoomFinWallMinArea:
		    case cAcOptValIdRoomHeightLimit:
		    case cAcOptValIdCalcFormula:
		    case cAcOptValIdFloorM2:
		    case cAcOptValIdFloorM3:
			    
		    case cAcOptValIdPrecisionAngle:
		    case cAcOptValIdPrecisionFormula:
			    case cAcOptValIdPrecisionValue:
			    case cAcOptValIdRoomHeight1:
			    case cAcOptValIdRoomHeight2:
			    case cAcOptValIdRoomHeightFactor1:
			    case cAcOptValIdRoomHeightFactor2:
			    case cAcOptValIdRoomHeightFactor3:
			    
		    case cAcOptValIdRoomwall1:
		    case cAcOptValIdRoomwall2:
		    case cAcOptValIdRoomwallDepth:
		    case cAcOptValIdWallM2:
		    case cAcOptValIdWallM3:
		    case cAcOptValIdMinNiche:
		    case cAcOptValIdRoofCover1:
		    case cAcOptValIdRoofCover2:
		    case cAcOptValIdOverlength:
		    case cAcOptValIdProfileM3_M:
		    case cAcOptValIdAddNicheToNGF:
		    case cAcOptValIdRoomFactor:
		    case cAcOptValIdSpecRoomSeparate:
		    case cAcOptValIdPaintwall1:
		    case cAcOptValIdPaintwall2: 
		    case cAcOptValIdRoomWallStart:
		    case cAcOptValIdSmallArea:
		    case cAcOptValIdSmallAreaLimit:
		    case cAcOptValIdSmallAreaAdd:
		    case cAcOptValIdCurvedArea:
		    case cAcOptValIdSystemwall:
		    case cAcOptValIdSmallAreaAddCeiling:
            case cAcOptValIdCurvedAreaKind:
		    case cAcOptValIdRoomShowResult:
			    case cAcOptValIdRoomwallMindepth:
			    case cAcOptValIdRoomHeight3D:					
			    case cAcOptValIdMinimumFullStoreyHeight:
			    case cAcOptValIdHeightLimitFullStorey:
                case cAcOptValIdPercentFullStorey:
                case cAcOptValIdPercentFullStoreyStaggered:
                case cAcOptValIdPercentFullStoreySlopedRoof:
			    case cAcOptValIdPercentFullStoreyTop:
			    case cAcOptValIdMeanHeightAboveEarth:
			    case cAcOptValIdMinimumRecessStaggeredStoreys:
			    case cAcOptValIdPercentFullStoreyTopStorey:
			    case cAcOptValIdStaggeredStoreyFullStorey:
                case cAcOptValIdPercentStaggeredStoreyTop:
                case cAcOptValIdMinimumKneeHeight:
                case cAcOptValIdMinimumKneeWallHeight:
                case cAcOptValIdMinimumRecessUseStoreyHeight:
                case cAcOptValIdFacadesIntersectionAngle:
                case cAcOptValIdMinimumRecessPercentStoreyHeight:
                case cAcOptValIdStaggeredTopStoreyOnly:
                case cAcOptValIdHeightLimitFullStoreyTopStorey:
                case cAcOptValIdMinProportionAreaLargestFloor:
                case cAcOptValIdCalcGeometric:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// True for the value and option ids that are retired. It lists every private value kind plus
    /// the two private options 13 and 220, which IsOption also reports. Any id not listed,
    /// including 0 and unknown numbers, gives false.
    /// </summary>
    public static bool IsObsoleteValueKind(int valueKindId)
    {
        switch (valueKindId)
        {
            // The two option ids in this list make IsObsoleteValueKind and IsOption overlap. For
            // example, IsOption(13) and IsObsoleteValueKind(13) are both true.
            case cAcOptValIdRoomHeightLimit:
            case cAcValKindIdAreaOutside:
            case cAcValKindIdAreaGeo:
            case cAcValKindIdStoreyKGFFinish:
            case cAcValKindIdCalculatedArea:
            case cAcValKindIdSurfaceOfWindows:
            case cAcValKindIdSurfaceOfDoors:
            case cAcValKindIdSurfaceOfSurroundWalls:
            case cAcValKindIdSurfaceOfEmptyOpenings:
            case cAcValKindIdRoller:
            case cAcValKindIdOwnerWallId:
            case cAcValKindIdKind:
            case cAcValKindIdVolumeOfHoles:
            case cAcValKindIdCeilingCircum:
            case cAcValKindIdExternalCalculationAreaAboveNiveau:
            case cAcValKindIdExternalCalculationAreaBelowNiveau:
            case cAcOptValIdRoomHeight3D:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Reports whether an attribute kind holds a material. It lists the general material (11), the
    /// reference material (26), the sill, covering, cover, shutter, jamb and lining materials, and
    /// the stair tread and cheek materials. MaterialInfo (24) and CoverMaterialInfo (30) are not
    /// cases, so they give false.
    /// </summary>
    public static bool IsMaterial(int attrKindId)
    {
        switch (attrKindId)
        {
		    case cAcAttrKindIdMaterial:	
		    case cAcAttrKindIdRefMaterial:
		    case cAcAttrKindIdSillInsideMaterial:
		    case cAcAttrKindIdSillOutsideMaterial:
		    case cAcAttrKindIdWallCoveringMaterial:
		    case cAcAttrKindIdFloorCoveringMaterial:
		    case cAcAttrKindIdCeilingCoveringMaterial:
		    case cAcAttrKindIdCoverMaterial:
		    case cAcAttrKindIdShutterMaterial:
            case  cAcAttrKindIdJambMaterial:
            case  cAcAttrKindIdLiningMaterial:
		    case cAcAttrKindIdTreadTopMaterial:
		    case cAcAttrKindIdTreadFrontMaterial:
		    case cAcAttrKindIdCheekMaterial:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// The group counterpart of IsMaterial. It lists the general group (29) and the groups paired
    /// with the sill, shutter, cover, jamb, lining, tread and cheek materials. Wall, floor and
    /// ceiling covering materials have no group constant, so IsMaterial and IsMaterialGroup are not
    /// one-to-one.
    /// </summary>
    public static bool IsMaterialGroup(int attrKindId)
    {
        switch (attrKindId)
        {
            case cAcAttrKindIdMaterialGroup:  
            case cAcAttrKindIdSillInsideMaterialGroup:
		    case cAcAttrKindIdSillOutsideMaterialGroup:
		    case cAcAttrKindIdShutterMaterialGroup:
		    case cAcAttrKindIdCoverMaterialGroup:
            case  cAcAttrKindIdJambMaterialGroup:
		    case cAcAttrKindIdLiningMaterialGroup:
		    case cAcAttrKindIdTreadTopMaterialGroup:
		    case cAcAttrKindIdTreadFrontMaterialGroup:
		    case cAcAttrKindIdCheekMaterialGroup:
                return true;
        default:
                return false;
        } 
    }

    /// <summary>
    /// A single comparison rather than a switch, because cAcAttrKindIdLayers (9) is the only
    /// retired attribute kind. Every other id, including 0 and unknown numbers, gives false.
    /// </summary>
    public static bool IsObsoleteAttribute(int attrKindId)
    {
        return (attrKindId == cAcAttrKindIdLayers);
    }

    /// <summary>
    /// True only for the nine "Part" object kinds of layered elements: wall, floor, roof, cover,
    /// ceiling cover, floor cover, wall cover, floor lining and footing. Other part kinds such as
    /// StairsPart (29), RoofStructPart (24) and StoreyVolumePart (84) are not cases and give false.
    /// </summary>
    public static bool IsPlyObject(int objectKindId)
    {
        switch (objectKindId)
        {
        case cAcObjKindWallPart:
		case cAcObjKindFloorPart:
		case cAcObjKindRoofPart:
		case cAcObjKindCoverPart:
		case cAcObjKindCeilingCoverPart:
		case cAcObjKindFloorCoverPart:
		case cAcObjKindWallCoverPart:
		case cAcObjKindFloorLiningPart:
		case cAcObjKindFootingPart:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// True for object kinds that own plies. Each of the nine ply kinds in IsPlyObject has its main
    /// kind here, for example WallPart (36) and Wall (32). Girder (15) and Lintel (80) are also
    /// listed, though no "Part" kind carries their name.
    /// </summary>
    public static bool HasMainObjectPlies(int objectKindId)
    {
        switch (objectKindId)
        {
		    case cAcObjKindCover:
		    case cAcObjKindFloor:
		    case cAcObjKindFloorLining:
		    case cAcObjKindCeilingCover:
		    case cAcObjKindGirder:
		    case cAcObjKindRoof:
		    case cAcObjKindWall:
		    case cAcObjKindWallCover:
		    case cAcObjKindFooting:
		    case cAcObjKindFloorCover:
		    case cAcObjKindLintel:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Works by exclusion: the listed kinds, mostly structural main objects, their plies, room
    /// kinds and envelope kinds, return false. Every other id returns true unless IsObsoleteObject
    /// marks it. For example, Door (5) gives true, Wall (32) false and Area (1) false; an unknown
    /// id such as 999 passes the default branch and gives true.
    /// </summary>
    public static bool IsCostRelevantId(int objKindId)
    {
        switch (objKindId)
        {
            // Listing None (0) here makes IsCostRelevantId(0) false. Without this case, 0 would
            // fall to the default branch, which returns true because 0 is not an obsolete kind.
            case cAcObjKindNone:
            case cAcObjKindCeilingCover:
            case cAcObjKindFittingMain:
            case cAcObjKindFloor:
            case cAcObjKindFloorCover:
            case cAcObjKindGirder:
            case cAcObjKindRoofStruct:
            case cAcObjKindRoom:
            case cAcObjKindStairs:
            case cAcObjKindWall:
            case cAcObjKindWallCover:
            case cAcObjKindWallPart:
            case cAcObjKindFooting:
            case cAcObjKindFloorPart:
            case cAcObjKindRoofPart:
            case cAcObjKindCover:
            case cAcObjKindCoverPart:
            case cAcObjKindCoverSheathing:
            case cAcObjKindCeilingCoverPart:
            case cAcObjKindFloorCoverPart:
            case cAcObjKindWallCoverPart:
            case cAcObjKindWallFacingCover:
            case cAcObjKindWallFacingAboveEarth:
            case cAcObjKindWallFacingBelowEarth:
            case cAcObjKindBuildingEnvelope:
            case cAcObjKindFloorLining:
            case cAcObjKindFloorLiningPart:
            case cAcObjKindRoomLivingSpace:                
            case cAcObjKindFootingPart:
                return false;
            default:          
                // The default branch relies on IsObsoleteObject, so retiring an object kind there
                // also removes it from the cost-relevant set without touching this switch.
                return !IsObsoleteObject(objKindId);
        } 
    }

    /// <summary>
    /// True for the eight private object kinds, which code outside the class cannot name.
    /// IsCostRelevantId uses it to keep these kinds out of its default true result.
    /// </summary>
    public static bool IsObsoleteObject(int objectKindId)
    {
        switch (objectKindId)
        {
		    case cAcObjKindArea:
		    case cAcObjKindFoil:
		    case cAcObjKindInsulation:
		    case cAcObjKindRoomSep:
		    case cAcObjKindStructElement:
		    case cAcObjKindTile:
		    case cAcObjKindWallFacing:
		    case cAcObjKindWood:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Returns the attribute kinds used for product mapping: the two declaration and passport kinds
    /// (70, 71) and their source kinds (102, 103), in that order.
    /// </summary>
    public static List<int> GetProdMappingAttributes()
    {
	    // A new List is created on each call, so a caller may add to or remove from its copy
	    // without changing what later calls return.
	    return new List<int>() {
		    cAcAttrKindIdEnvProductDeclaration,  //70
		    cAcAttrKindIdDigitalProductPassport,  //71
		    
		    cAcAttrKindIdSourceEnvProductDeclaration,  //102
		    cAcAttrKindIdSourceDigitalProductPassport  //103
	    };
    }
}
}
