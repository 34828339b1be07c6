/*
 * Defines integer codes for post-processing display settings. Small option enums cover contour,
 * iso-surface, legend, deform, diagram, vector, averaging, value range, scale, mirror, phreatic
 * line and animation choices. The PVIST enum gives each individual setting its own key. Every
 * member carries an explicit number, so the order of the lines never changes a value, and several
 * lists are written from highest to lowest. Most option enums start at 1, so a field of such a
 * type left at its default holds 0, which names no member.
 */
using System;

/// <summary>
/// Contour = 1 is the mode its member comment marks as Default. A PostDisplayMode holding 0, such
/// as an unset field, matches none of the five modes.
/// </summary>
public enum PostDisplayMode
{
    MultistepIsoSurface = 5,    // [Multistep 모드] 포스트 결과의 Multi-step Iso-Surface를 3D 화면에 Display하고자 할때.
    ClippingPlane = 4,          // [단면모드]
    SlicePlane = 3,             // [Slice 모드] 포스트 결과의 Slice Plane을 3D화면에 Display하고자 할때,
    IsoSurface = 2,             // [Iso-Surface 모드]
    Contour = 1                 // [Contour 모드]  Default
}

// Post Element Connectivity Option
public enum PVIST_ETC_NoResultEntityValType
{
    ShadeFeature = 9,
    ShadeWire = 8,
    FreeFace = 7,
    Feature = 6,
    Wireframe = 5,
    Exclude = 4,
    ZeroVal = 3,
    MaxVal = 2,
    MinVal = 1
}

// Post Connectivity와 Post Control의 Isovalue 공유를 위한 ENUM
public enum PVIST_ISOS_CutPart
{
    Both = 3,
    Lower = 2,
    Upper = 1
}
public enum PVIST_ISOS_ValType
{
    Ratio = 1,
    Value = 2
}

// Post Legend의 공유를 위함

public enum PVIST_LGND_BackGroundType
{
    Solid = 3,
    Blending = 2,
    Transparency = 1
}
public enum PVIST_LGND_BandEqiuType
{
    Global = 2,
    Local = 1
}
public enum PVIST_LGND_DirLocationType
{
    Down = 2,
    Up = 1
}
public enum PVIST_LGND_DirStepType
{
    Step3 = 3,
    Step2 = 2,
    Step1 = 1
}
public enum PVIST_LGND_DirType
{
    Horizon = 2,
    Vertical = 1
}

// Common - Outline / Undeformed의 공유

public enum PVIST_DFRM_UndeformLineType
{
    FeatureEdge = 2,
    MeshEdge = 1
}

// Post Contour의 공유

public enum PVIST_CONT_ColorMapType
{
    UserDefine = 6,
    TwoColorRepeat = 5,
    Gradient = 4,
    OneColorGradient = 3,
    Gray = 2,
    RGB = 1
}
public enum PVIST_CONT_ContType
{
    Line = 2,
    Fill = 1
}
public enum PVIST_CONT_OutOfMnMxPart
{
    SameColor = 2,
    Exclude = 1
}

// Post Diagram Controller의 공유
public enum PVIST_DGRM_DgrmType
{
    Mono = 2,
    Contour = 1
}
public enum PVIST_DGRM_FillType
{
    Solid = 2,
    Line = 1
}
public enum PVIST_DGRM_ResultDirection
{
    /// <summary>
    /// Default is 0, so a zero-initialized value of this type means Default rather than one of the
    /// local axes.
    /// </summary>
    LocalZ = 3,
    LocalY = 2,
    LocalX = 1,
    Default = 0
}

// Post Element Connectivity Mirror 설정 Option 공유
public enum PVIST_ETC_MirrorOption
{
    /// <summary>
    /// OneMirror is 0, the value a zero-initialized field of this type holds.
    /// </summary>
    TwoMirror = 1,
    OneMirror = 0
}
public enum PVIST_ETC_MirrorType
{
    XZPlane = 9,
    YZPlane = 8,
    XYPlane = 7,
    ZMax = 6,
    ZMin = 5,
    YMax = 4,
    YMin = 3,
    XMax = 2,
    XMin = 1
}
public enum PVIST_ETC_PHREATICLINE
{
    SHOW_TRUE = 1,
    /// <summary>
    /// 0 is SHOW_FALSE here and COLOR_CONT in the next enum, so an unset value of either type reads
    /// as those members.
    /// </summary>
    SHOW_FALSE = 0
}
public enum PVIST_ETC_PHREATICLINE_COLOR_TYPE
{
    COLOR_USER = 1,
    COLOR_CONT = 0
}

// Post Vector의 공유

public enum PVIST_VECT_VetorColorType
{
    UserDefine = 2,
    Contour = 1
}
public enum PVIST_VECT_ArrowDir
{
    NoneDirection = 3,
    BothDirection = 2,
    OneDirection = 1
}
public enum PVIST_VECT_VectorPosition
{
    /// <summary>
    /// Numbers do not follow line order: Center is 1, Start is 2 and End is 3. Code that stores or
    /// compares these by number must use those values, not the listed order.
    /// </summary>
    End = 3,
    Center = 1,
    Start = 2
}
public enum PVIST_VECT_NoResultEntityValType
{
    FeatureEdge = 3,
    Exclude = 1,
    WireFrame = 2
}

// Post Value Avg.의 공유
public enum PVIST_NAVG_Type
{
    /// <summary>
    /// In number order: Avg 1, Max 2, Min 3, AbsMax 4, AbsMin 5, whatever the order of the lines.
    /// </summary>
    AbsMin = 5,
    Avg = 1,
    AbsMax = 4,
    Min = 3,
    Max = 2
}

// Post Value 표시 범위
public enum PVIST_VALS_MnMxValScopeType
{
    MeshSetMinMax = 3,
    GlobalMinMax = 2,
    All = 1
}
public enum PVIST_VALS_MnMxValType
{
    /// <summary>
    /// In number order: MinMax 1, AbsMax 2, Max 3, Min 4.
    /// </summary>
    MinMax = 1,
    AbsMax = 2,
    Min = 4,
    Max = 3
}

// Output control 스케일
public enum PVIST_OCUV_ScaleType
{
    MinMax = 3,
    Local = 2,
    Global = 1
}

// Animation
public enum PVIST_ANIM_CycleType
{
    RepeatFull = 2,
    RepeatHalf = 1
}
public enum PVIST_ANIM_Image_Type
{
    ImageGif = 4,
    ImagePng = 3,
    ImageJpg = 2,
    ImageTif = 1,
    /// <summary>
    /// ImageBmp is 0, so an unset image type reads as ImageBmp.
    /// </summary>
    ImageBmp = 0
}

// GET_POSTCHART  전체에서 사용
public enum PVIST   // Post Visual Type
{
    /// <summary>
    /// None = -1 is the only negative member. Every other key has its own explicit number from 0 to
    /// 192, grouped by prefix into consecutive ranges, and the trailing comments on 0 to 10 give
    /// each key's label.
    /// </summary>
    None = -1,
    VisualType = 0,     // Diagram
    EdgeType = 1,           // EDGE
    ShapeType = 2,          // HIDDEN
    ContourType = 3,        // CONT. SHADING
    OnOffLegend = 4,        // LEGEND
    OnOffValue = 5,         // NODE VALUE
    OnOffAvgNodal = 6,      // AVG. NODAL
    OnOffContourPlot = 7,   // CONT. LINE
    OnOffMirror = 8,        // MIRROR
    PDeformPVtifK = 9,      // PDEFORM
    OnOffUsingCenter = 10,   // USING CENTER

    //contour
    CONT_ContLine = 11,
    CONT_ContType = 12,
    CONT_ColShading = 13,
    CONT_ColContLine = 14,
    CONT_ThkContLine = 15,
    CONT_ColElemEdge = 16,
    CONT_ThkElemEdge = 17,
    CONT_MxMnVal = 18,
    CONT_MaxVal = 19,
    CONT_MinVal = 20,
    CONT_IncludeZeroVal = 21,
    CONT_OutOfMnMxPart = 22,
    CONT_ReverseColorMap = 23,
    CONT_MonoCol1 = 24,
    CONT_MonoCol2 = 25,
    CONT_UseOrgValue = 26,
    CONT_UseOrgAbsMax = 27,
    CONT_ColorMapType = 28,
    CONT_BandNum = 29,

    //deform
    DFRM_ScaleFactor = 30,
    DFRM_RealDisp = 31,
    DFRM_ColUndeformLine = 32,
    DFRM_ThkUndeformLine = 33,
    DFRM_UndeformLineType = 34,
    DFRM_RelDisp = 35,
    DFRM_RelAllowNoZeroMnMx = 36,
    DFRM_DeformNoResult = 37,
    DFRM_UseOrgDfrmVal = 38,
    DFRM_NodeNum = 39,

    //iso surface
    ISOS_PreView = 40,
    ISOS_Sensitive = 41,
    ISOS_CutPart = 42,
    ISOS_PreViewIsoValRatio = 43,
    ISOS_ValType = 44,
    ISOS_IsoValRatio = 45,
    ISOS_IsoVal = 46,

    //legend
    LGND_HeadColor = 49,
    LGND_ValsColor = 50,
    LGND_RatoColor = 51,
    LGND_BackGroundColor = 52,
    LGND_ValsExponential = 53,
    LGND_ValsDecimalPt = 54,
    LGND_ValsFontSize = 55,
    LGND_BackGroundType = 56,
    LGND_Sensitive = 57,
    LGND_UnitOnOff = 58,
    LGND_DataOnOff = 59,
    LGND_FileOnOff = 60,
    LGND_RainbowOnOff = 61,
    LGND_LogoOnOff = 62,
    LGND_OccupancyRatio = 63,
    LGND_BandEqiuType = 64,
    LGND_DirType = 65,
    LGND_DirStepType = 66,
    LGND_DirLocationType = 67,

    //value

    VALS_DeciPt = 68,
    VALS_Exponent = 69,
    VALS_MnMxValScopeType = 70,
    VALS_MnMxValType = 71,
    VALS_LimitScFc = 72,
    VALS_ColValue = 73,
    VALS_FontSize = 74,

    NAVG_Type = 75,

    // Vector

    VECT_AllComponent = 76,
    VECT_ArrowDir = 77,
    VECT_LengthScFc = 78,
    VECT_ConstHeadSize = 79,
    VECT_ConstHeadSizeScFc = 80,
    VECT_ConstBodySize = 81,
    VECT_ConstBodySizeScFc = 82,
    VECT_Brightness = 83,
    VECT_VetorColorType = 84,
    VECT_VetorThk = 85,
    VECT_VetorUserColor = 86,
    VECT_VetorUserColorMinus = 87,
    VECT_NoResultEntityValType = 88,
    VECT_VectorPosition = 89,
    VECT_UseValue4ScFc = 90,
    VECT_Value4ScFc = 91,
    VECT_SurfacePlate = 92,
    VECT_Mobilized = 93,
    VECT_CenterValueOnly = 94,

    //diagram
    DGRM_DgrmType = 95,
    DGRM_FillType = 96,
    DGRM_LineColor = 97,
    DGRM_DgrmThk = 98,
    DGRM_Reverse = 99,

    DGRM_ScaleFactor = 100,
    DGRM_UseValue4ScFc = 101,
    DGRM_Value4ScFc = 102,
    DGRM_OnlyIJ = 103,
    DGRM_ResultDirection = 104,

    DGRM_DivNumPerElem = 105,

    // output control of tet, hex

    OCUV_ScaleType = 106,
    OCUV_DgrmType = 107,
    OCUV_FillType = 108,
    OCUV_DgrmColor = 109,
    OCUV_DgrmLineColor = 110,

    OCUV_TagColor = 111,
    OCUV_TagVisible = 112,
    OCUV_DgrmThk = 113,

    OCUV_Reverse = 114,
    OCUV_ScaleFactor = 115,
    OCUV_UseValue4ScFc = 116,

    OCUV_Value4ScFc = 117,

    OCUV_ContinuousCurv = 118,

    OCUV_ValDeciPt = 119,
    OCUV_ValExponent = 120,
    OCUV_ValColor = 121,
    OCUV_ValFontSize = 122,

    // etc
    ETC_FeatureThk = 123,
    ETC_FeatureCol = 124,
    ETC_FeatureAng = 125,
    ETC_HightLightCol = 126,
    ETC_SymbSize = 127,
    ETC_MirrorType = 128,
    ETC_MirrorOrgCoor = 129,
    ETC_InactiveElemThk = 130,
    ETC_InactiveElemCol = 131,
    ETC_InactiveElemShadeCol = 132,
    ETC_NoResultEntityValType = 133,
    ETC_IncludeSameDim = 134,
    ETC_ModelBackCol = 135,
    ETC_Explicit = 136,
    ETC_OutputCSys = 137,
    ETC_MirrorOption = 138,

    ETC_MirrorType2 = 139,
    ETC_MirrorOrgCoor2 = 140,

    ETC_EdgeCol = 141,

    ETC_PHREATICLINE = 142,
    ETC_PHREATICLINE_COLOR_TYPE = 143,
    ETC_PHREATICLINE_COLOR = 144,
    ETC_PHREATICLINE_SIZE = 145,

    //LEM
    LEM_OnOffMinSafetyFactor = 146,
    LEM_MinSafetyFactorColor = 147,
    LEM_MinSafetyFactorFontSize = 148,
    LEM_GridSafetyFactorColor = 149,
    LEM_GridSafetyFactorFontSize = 150,
    LEM_GridSafetyFactorDecimalPt = 151,
    LEM_GridPointColor = 152,
    LEM_GridPointSize = 153,
    LEM_CircularRadiusColor = 154,
    LEM_CircularRadiusThick = 155,
    LEM_CircularSurfaceColor = 156,
    LEM_CircularSurfaceThick = 157,
    LEM_SafetyFactorColor = 158,
    LEM_SafetyFactorFontSize = 159,
    LEM_MinCircularSurfaceColor = 160,
    LEM_MinCircularSurfaceThick = 161,
    LEM_SliceBackGroundAlpha = 162,
    LEM_SliceBackGroundColor = 163,
    LEM_SliceLineColor = 164,
    /// <summary>
    /// LEM_CONT_ members repeat the names of the CONT_ keys but carry their own numbers, 165 to
    /// 177, so a LEM contour setting and a plain contour setting are separate keys. For example,
    /// CONT_BandNum is 29 and LEM_CONT_BandNum is 173.
    /// </summary>
    LEM_CONT_ContLine = 165,
    LEM_CONT_ContType = 166,
    LEM_CONT_ColContLine = 167,
    LEM_CONT_ThkContLine = 168,
    LEM_CONT_ColorMapType = 169,
    LEM_CONT_ReverseColorMap = 170,
    LEM_CONT_MonoCol1 = 171,
    LEM_CONT_MonoCol2 = 172,
    LEM_CONT_BandNum = 173,
    LEM_CONT_MxMnVal = 174,
    LEM_CONT_MaxVal = 175,
    LEM_CONT_MinVal = 176,
    LEM_CONT_OutOfMnMxPart = 177,

    // point info

    PI_SymbolSize = 178,
    PI_ForeColor = 179,

    PI_FontSize = 180,
    PI_BackType = 181,
    PI_BackColor = 182,


    //Animation
    ANIM_AnimCont = 183,
    ANIM_CycleType = 184,
    ANIM_FramesPerHalfCycle = 185,
    ANIM_FramesPerSec = 186,
    ANIM_IncBandAnim = 187,
    ANIM_IncBandFrame = 188,
    ANIM_OutputImageFiles = 189,
    ANIM_ImageType = 190,
    ANIM_ImageFileName = 191,
    ANIM_ImageFileFolder = 192
};
