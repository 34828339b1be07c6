/*
 * Two enums, each with many alias names for the same value: nation codes and the object kinds a
 * selection holds. Since an alias is the same value, any spelling can be compared, stored or used
 * as a dictionary key in place of another; SelectCtrl keeps one key set per SelectType value, so
 * aliases share that set.
 */
namespace GTS2D_adp
{
    // Spellings that name the same thing share a value; spellings that appear together in one
    // switch keep distinct values.

    /// <summary>Nation (design codes, language and encoding) of this copy; see DBAdapter.GetNationCode.</summary>
    public enum EN_NATION_CODE
    {
        /// <summary>
        /// en is 0, so an unset or default EN_NATION_CODE reads as English.
        /// </summary>
        en = 0, ENG = en, ENC_EN = en, EN_NATION_CODE_EN = en, US = en, NATION_USA = en, ACI = en, ANSI = en,
        kr = 1, KOR = kr, KOREAN = kr, _KOREAN = kr, CN_KOREA = kr, KR_KO = kr, ENC_KO = kr, EN_NATION_CODE_KR = kr, NATION_KOR = kr,
        jp = 2, JPN = jp, JAPAN = jp, JAPANESE = jp, _JP = jp, ENC_JP = jp, CN_JAPAN = jp, NC_JAPAN = jp,
        ch = 3, CHN = ch, CHINA = ch, CN_CHINA = ch, ENC_CN = ch, EN_NATION_CODE_CH = ch, EN_NATION_CODE_CHINESE = ch, EN_NATION_CHINA = ch,
        tw = 4, TWN = tw, TAIWAN = tw, ENC_TW = tw, EN_NATION_CODE_TW = tw,
        INDIA = 5, NATION_IND = INDIA,
        UK = 6,
        CANDAD = 7, CSA = CANDAD,
        /// <summary>
        /// KR_EN has its own value, so it matches neither kr nor en in a switch or comparison.
        /// </summary>
        KR_EN = 8,
        CN_KOREA_CIVIL_PILE = 9,
        NATION_CODE_DLGU = 10,
        NATION_CODE_MIKTA = 11,
    }

    /// <summary>Kind of object a selection holds (SelectCtrl, select buttons).</summary>
    public enum SelectType
    {
        /// <summary>
        /// _NONE is 0, the default of an unassigned SelectType.
        /// </summary>
        _NONE = 0, Info = _NONE, Selected = _NONE, CNDT_SELECT = _NONE,
        NODE = 1, Node = NODE, node = NODE, eNODE = NODE, FEMNODE = NODE, SNODE = NODE, STNODE = NODE, NODE_SELECT = NODE,
        SELECT_T_NODE = NODE, EDS_SOT_Nodal = NODE,
        POINT = 2, Point = POINT, PONT = POINT, SLCT_REF_POINT = POINT,
        /// <summary>
        /// 1D and 2D element aliases (BEAM, ELEM2D and the rest) all equal ELEMENT, so their keys
        /// land in one selection set and are existence-checked against ElemTable alone.
        /// </summary>
        ELEMENT = 3, Element = ELEMENT, ELEM = ELEMENT, FEMELEM = ELEMENT, ELEM_SELECT = ELEMENT, SELECT_TYPE_ELEMENT = ELEMENT,
        LIST_TYPE_ELEMENT = ELEMENT, STELEM = ELEMENT, ElemSingle = ELEMENT, BEAM = ELEMENT, BEAMELEM = ELEMENT,
        ELEMENT1D = ELEMENT, FEM1DELEM = ELEMENT, EDS_SOT_1DElem = ELEMENT, ELEM_FRAME_TYPES = ELEMENT, ELEM2D = ELEMENT,
        Element2D = ELEMENT, _2DELEM = ELEMENT, _2D_ELEMT = ELEMENT, ST_2DELEM = ELEMENT, EDS_SOT_PlaneElem = ELEMENT,
        WShellPlate = 4,
        /// <summary>
        /// Edge keys are checked in SelectCtrl.ExistsOf by the element key k / EdgeSide.SideFactor.
        /// </summary>
        EDGE = 5, Edge = EDGE, QTR_ELEMT = EDGE, SINGLEEDGE = EDGE, SIN_EDGE = EDGE, LIST_TYPE_ELEM_EDGE = EDGE, ELEM_EDGE_TRIS_QUADS_TYPES = EDGE,
        ELEM_FRAME_AND_EDGE_TYPES = EDGE,
        CURVE = 6, Curve = CURVE, CURV = CURVE, _CURVE = CURVE, LINE = CURVE, Line = CURVE, LINE_SEG = CURVE, SLCT_LINE = CURVE,
        STLINE = CURVE, StrctLine = CURVE, LineClosed = CURVE, CHAIN = CURVE, ISurvey_Line = CURVE,
        SURFACE = 7, Surface = SURFACE, SURF = SURFACE, ST_SURFACE = SURFACE, FACE = SURFACE, Face = SURFACE, ST_FACE = SURFACE,
        PLANE = SURFACE, Plane = SURFACE, SHAPE = SURFACE,
        MESH = 8, Mesh = MESH, MESHSET = MESH, MeshSet = MESH, MULTIMESH = MESH, FEMMESH = MESH, _MESH = MESH, ST_MESH = MESH,
        stMeshes = MESH, LIST_TYPE_MESH_SET = MESH, SELECT_TYPE_MESH = MESH, SIN_FPRS_PMESH = MESH,
        /// <summary>
        /// SelectCtrl.ExistsOf has no case for GEOMETRY, ST_GROUP, _ALL or WShellPlate, so typed
        /// keys of these types are added without an existence check.
        /// </summary>
        GEOMETRY = 9, Geometry = GEOMETRY, SELECT_TYPE_GEOMETRY = GEOMETRY, LOGICAL_FE = GEOMETRY, VOLUME = GEOMETRY, OBJSELBASIC = GEOMETRY,
        ST_GROUP = 10, EDS_SOT_RecordSet = ST_GROUP,
        _ALL = 11, EDS_SOT_ALL = _ALL,
    }
}
