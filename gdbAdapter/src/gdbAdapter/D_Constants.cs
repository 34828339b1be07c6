/*
 * Holds the constants and enums shared by the adapter layer: update command codes, label types,
 * label categories, document update notices, and small enums of stored type codes. D_CMD numbers
 * its codes 1 to 201 and D_LABEL numbers its types 1 to 71, each in alphabetical order of the
 * names, so every value appears once within its class. Some fields are static rather than const
 * because a const cannot be passed by ref. A static field can also be reassigned at run time, so
 * code that copies one gets the value it holds at that moment.
 */
using System;

namespace gdbAdapter
{
	// Update command codes carried in DBAdapter.UpdateCommand and in label records. The *_CMD codes
	// are passed by reference to label helpers, so they are static fields.
	public static class D_CMD
	{
		/// <summary>
		/// Most entities have four consecutive codes: ADD, DEL, MFD and MFS. HBFC, LEMP, SEFC,
		/// SHFC, STFF and ULFC have no MFD code, and GMAP and GMAS have only DEL.
		/// </summary>
		public const int ACAS_ADD = 1;
		public const int ACAS_DEL = 2;
		public const int ACAS_MFD = 3;
		public const int ACAS_MFS = 4;
		public const int ANFC_ADD = 5;
		public const int ANFC_DEL = 6;
		public const int ANFC_MFD = 7;
		public const int ANFC_MFS = 8;
		public const int ASET_ADD = 9;
		public const int ASET_DEL = 10;
		public const int ASET_MFD = 11;
		public const int ASET_MFS = 12;
		public const int ASFT_ADD = 13;
		public const int ASFT_DEL = 14;
		public const int ASFT_MFD = 15;
		public const int ASFT_MFS = 16;
		/// <summary>
		/// A static *_CMD field can be handed to a ref parameter; the const ones, such as ELEM_CMD,
		/// NODE_CMD and SEED_CMD, cannot.
		/// </summary>
		public static int BEUN_CMD = 17;
		public const int BSET_ADD = 18;
		public const int BSET_DEL = 19;
		public const int BSET_MFD = 20;
		public const int BSET_MFS = 21;
		public static int CHMT_CMD = 22;
		public static int CHST_CMD = 23;
		public static int CPBL_CMD = 24;
		public const int CPFC_ADD = 25;
		public const int CPFC_DEL = 26;
		public const int CPFC_MFD = 27;
		public const int CPFC_MFS = 28;
		public static int CSLD_CMD = 29;
		public static int CVLD_CMD = 30;
		public const int DPRA_ADD = 31;
		public const int DPRA_DEL = 32;
		public const int DPRA_MFD = 33;
		public const int DPRA_MFS = 34;
		public const int DPRO_ADD = 35;
		/// <summary>
		/// DPRO has a CMD code besides its four, and alphabetical order puts it between ADD and
		/// DEL, so the group is not four consecutive values. LAYR, MESH and SPRO are laid out the
		/// same way.
		/// </summary>
		public const int DPRO_CMD = 36;
		public const int DPRO_DEL = 37;
		public const int DPRO_MFD = 38;
		public const int DPRO_MFS = 39;
		public static int DRAN_CMD = 40;
		public static int DRNL_CMD = 41;
		public const int EARTHQ_ADD = 42;
		public const int EARTHQ_DEL = 43;
		public const int EARTHQ_MFD = 44;
		public const int EARTHQ_MFS = 45;
		public const int ELEM_CMD = 46;
		public static int ELTP_CMD = 47;
		public const int EPFC_ADD = 48;
		public const int EPFC_DEL = 49;
		public const int EPFC_MFD = 50;
		public const int EPFC_MFS = 51;
		public const int FDFC_ADD = 52;
		public const int FDFC_DEL = 53;
		public const int FDFC_MFD = 54;
		public const int FDFC_MFS = 55;
		public static int FPRS_CMD = 56;
		public static int FSAU_CMD = 57;
		public static int FSCR_CMD = 58;
		public static int FSPL_CMD = 59;
		public const int FUNT_ADD = 60;
		public const int FUNT_DEL = 61;
		public const int FUNT_MFD = 62;
		public const int FUNT_MFS = 63;
		public const int GMAA_ADD = 64;
		public const int GMAA_DEL = 65;
		public const int GMAA_MFD = 66;
		public const int GMAA_MFS = 67;
		public const int GMAP_DEL = 68;
		public const int GMAS_DEL = 69;
		public const int GMAT_ADD = 70;
		public const int GMAT_DEL = 71;
		public const int GMAT_MFD = 72;
		public const int GMAT_MFS = 73;
		public const int HBFC_ADD = 74;
		public const int HBFC_DEL = 75;
		public const int HBFC_MFS = 76;
		public static int IFBN_CMD = 77;
		public static int INST_CMD = 78;
		public const int LAYR_ADD = 79;
		public const int LAYR_CMD = 80;
		public const int LAYR_DEL = 81;
		public const int LAYR_MFD = 82;
		public const int LAYR_MFS = 83;
		public const int LBLD_ADD = 84;
		public static int LBLD_CMD = 85;
		public const int LBLD_DEL = 86;
		public const int LBLD_MFD = 87;
		public const int LBLD_MFS = 88;
		public static int LCCS_CMD = 89;
		public const int LEMP_ADD = 90;
		public const int LEMP_DEL = 91;
		public const int LEMP_MFS = 92;
		public static int LINS_CMD = 93;
		public const int LSET_ADD = 94;
		public const int LSET_DEL = 95;
		public const int LSET_MFD = 96;
		public const int LSET_MFS = 97;
		public const int MESH_ADD = 98;
		public const int MESH_CMD = 99;
		public const int MESH_DEL = 100;
		public const int MESH_MFD = 101;
		public const int MESH_MFS = 102;
		public const int MPFC_ADD = 103;
		public const int MPFC_DEL = 104;
		public const int MPFC_MFD = 105;
		public const int MPFC_MFS = 106;
		public static int NCNE_CMD = 107;
		public static int NCON_CMD = 108;
		public static int NDFL_CMD = 109;
		public static int NDHD_CMD = 110;
		public static int NDTP_CMD = 111;
		public const int NLFC_ADD = 112;
		public const int NLFC_DEL = 113;
		public const int NLFC_MFD = 114;
		public const int NLFC_MFS = 115;
		public static int NMAS_CMD = 116;
		public const int NODE_CMD = 117;
		public const int PDFC_ADD = 118;
		public const int PDFC_DEL = 119;
		public const int PDFC_MFD = 120;
		public const int PDFC_MFS = 121;
		public static int PDIS_CMD = 122;
		public const int PMDL_MFD = 123;
		public const int PMDL_MFS = 124;
		public static int PNLD_CMD = 125;
		public static int PRES_CMD = 126;
		public static int PRST_CMD = 127;
		/// <summary>
		/// ReviewBoundaryTableDBHelper copies this one value into all four of its add, modify and
		/// delete codes.
		/// </summary>
		public static int REBN_CMD = 128;
		public static int RPBD_CMD = 129;
		public const int RSFT_ADD = 130;
		public const int RSFT_DEL = 131;
		public const int RSFT_MFD = 132;
		public const int RSFT_MFS = 133;
		public static int SBND_CMD = 134;
		public const int SEED_CMD = 135;
		public const int SEFC_ADD = 136;
		public const int SEFC_DEL = 137;
		public const int SEFC_MFS = 138;
		public static int SEIS_CMD = 139;
		public const int SEISML_ADD = 140;
		public const int SEISML_DEL = 141;
		public const int SEISML_MFD = 142;
		public const int SEISML_MFS = 143;
		public static int SELF_CMD = 144;
		public const int SFFC_ADD = 145;
		public const int SFFC_DEL = 146;
		public const int SFFC_MFD = 147;
		public const int SFFC_MFS = 148;
		public static int SFFL_CMD = 149;
		public const int SHFC_ADD = 150;
		public const int SHFC_DEL = 151;
		public const int SHFC_MFS = 152;
		public static int SOLD_CMD = 153;
		public static int SPPT_CMD = 154;
		public const int SPRA_ADD = 155;
		public const int SPRA_DEL = 156;
		public const int SPRA_MFD = 157;
		public const int SPRA_MFS = 158;
		public const int SPRO_ADD = 159;
		public const int SPRO_CMD = 160;
		public const int SPRO_DEL = 161;
		public const int SPRO_MFD = 162;
		public const int SPRO_MFS = 163;
		/// <summary>
		/// Three SPRO codes that follow no ADD/DEL pattern; like the rest, they are placed and
		/// numbered alphabetically.
		/// </summary>
		public const int SPRO_SLFD_COMP = 164;
		public const int SPRO_SLFD_CONS = 165;
		public const int SPRO_SLFD_STEAL = 166;
		public const int SRFC_ADD = 167;
		public const int SRFC_DEL = 168;
		public const int SRFC_MFD = 169;
		public const int SRFC_MFS = 170;
		public const int SSFT_ADD = 171;
		public const int SSFT_DEL = 172;
		public const int SSFT_MFD = 173;
		public const int SSFT_MFS = 174;
		public const int STAG_ADD = 175;
		public const int STAG_DEL = 176;
		public const int STAG_MFD = 177;
		public const int STAG_MFS = 178;
		public const int STCO_ADD = 179;
		public const int STCO_DEL = 180;
		public const int STCO_MFD = 181;
		public const int STCO_MFS = 182;
		public const int STFF_ADD = 183;
		public const int STFF_DEL = 184;
		public const int STFF_MFS = 185;
		public const int STGM_ADD = 186;
		public const int STGM_DEL = 187;
		public const int STGM_MFD = 188;
		public const int STGM_MFS = 189;
		public static int TPGR_CMD = 190;
		public static int TRSM_CMD = 191;
		public static int TSCR_CMD = 192;
		public const int ULFC_ADD = 193;
		public const int ULFC_DEL = 194;
		public const int ULFC_MFS = 195;
		public const int USPF_ADD = 196;
		public const int USPF_DEL = 197;
		public const int USPF_MFD = 198;
		public const int USPF_MFS = 199;
		public static int VBUD_CMD = 200;
		public static int WBND_CMD = 201;
	}

	// Label types of T_LABELINFO_CS.nType (one per labelled entity). Passed by reference to label
	// helpers, so those are static fields.
	public static class D_LABEL
	{
		/// <summary>
		/// Each static entry here has a static *_CMD code of the same name in D_CMD, for example
		/// _BEUN and BEUN_CMD; the const entries have no such static partner.
		/// </summary>
		public const int _ANCH = 1;
		public const int _ANCHLEM = 2;
		public const int _BANK = 3;
		public const int _BEAM = 4;
		public static int _BEUN = 5;
		public static int _CHMT = 6;
		public static int _CHST = 7;
		public const int _CORD = 8;
		public static int _CPBL = 9;
		public static int _CSLD = 10;
		public static int _CVLD = 11;
		public const int _DPRO = 12;
		public static int _DRAN = 13;
		public static int _DRNL = 14;
		public const int _ECRD = 15;
		public const int _ELEM_ID = 16;
		public const int _ELINK = 17;
		public static int _ELTP = 18;
		public const int _EMTRS = 19;
		public const int _EQLN = 20;
		public const int _FNDFL = 21;
		public const int _FNMAS = 22;
		public static int _FPRS = 23;
		public static int _FSAU = 24;
		public static int _FSCR = 25;
		public const int _FSFFL = 26;
		public static int _FSPL = 27;
		public const int _FSTRUCT = 28;
		public const int _GGRD = 29;
		public static int _IFBN = 30;
		public static int _INST = 31;
		public const int _JOINT = 32;
		public static int _LBLD = 33;
		public static int _LCCS = 34;
		public static int _LINS = 35;
		public const int _NAIL = 36;
		public const int _NAILLEM = 37;
		public static int _NCNE = 38;
		public static int _NCON = 39;
		public static int _NDFL = 40;
		public static int _NDHD = 41;
		public static int _NDTP = 42;
		public static int _NMAS = 43;
		/// <summary>
		/// _NODE and _NODE_ID are distinct label types, 44 and 45.
		/// </summary>
		public const int _NODE = 44;
		public const int _NODE_ID = 45;
		public static int _PDIS = 46;
		public const int _PILE = 47;
		public static int _PNLD = 48;
		public static int _PRES = 49;
		public static int _PRST = 50;
		public const int _PSPR = 51;
		public const int _RBLT = 52;
		/// <summary>
		/// Label type paired with REBN_CMD, the code the review boundary table sends.
		/// </summary>
		public static int _REBN = 53;
		public const int _RLINK = 54;
		public static int _RPBD = 55;
		public static int _SBND = 56;
		public const int _SEED = 57;
		public static int _SEIS = 58;
		public static int _SELF = 59;
		public static int _SFFL = 60;
		public static int _SOLD = 61;
		public static int _SPPT = 62;
		public const int _STRIPLEM = 63;
		public const int _STRUTLEM = 64;
		public static int _TPGR = 65;
		public static int _TRSM = 66;
		public const int _TRUS = 67;
		public static int _TSCR = 68;
		public const int _VBOUND = 69;
		public static int _VBUD = 70;
		public static int _WBND = 71;
	}

	// Label categories (which owner a label list belongs to).
	public static class D_LABELINFO
	{
		/// <summary>
		/// Owner categories numbered 1 to 6; _SPRO_MESH and _SPRO_SHAP are two separate categories
		/// under SPRO.
		/// </summary>
		public const int _BSET = 1;
		public const int _LAYR = 2;
		public const int _LSET = 3;
		public const int _MESH = 4;
		public const int _SPRO_MESH = 5;
		public const int _SPRO_SHAP = 6;
	}

	// Document update notices.
	public static class D_UPDATE
	{
		/// <summary>
		/// Notice codes 1 to 5 in alphabetical order. They share values with D_CMD, D_LABEL and
		/// D_LABELINFO, so only the context tells which class a plain int belongs to.
		/// </summary>
		public const int _AFTER_OPEN_FILE = 1;
		public const int _BUFFER_AFTER = 2;
		public const int _DOC_DESTROYED = 3;
		public const int _SEL_PRE = 4;
		public const int _UNIT = 5;
	}

	// Dynamic load case type
	public enum D_ANLD_LC_TYPE : uint
	{
		/// <summary>
		/// Most of the enums below start at 1, so a field left at default(T), which is 0, holds no
		/// named member. D_PREV_TYPE and D_SLOD_TYPE start at 0 instead.
		/// </summary>
		DYNL = 1,
		WAVE = 2
	}

	// Analysis control sub-command: the control type its page stores in its base record (D_ACTL_TYPE)
	public enum D_CMD_ANALCTRL_TYPE : uint
	{
		/// <summary>
		/// The values equal the D_ACTL_TYPE members named, so a conversion through uint maps one
		/// enum onto the other.
		/// </summary>
		_MASS_MATRIX = D_ACTL_TYPE._MSMX,
		_SOLVER_OPT = D_ACTL_TYPE._SOPT
	}

	// M-phi curve type
	public enum D_MP_CURVE : uint
	{
		ELASTIC_PLASTIC = 1,
		FORMULA1 = 2,
		TRILINEAR = 3,
		USRSETTING = 4
	}

	// Prevention type: T_PREV_CS.iPrevType, the method index the design countermeasure dialog stores
	// (0 compaction, 1 consolidation, 2 steel pile)
	public enum D_PREV_TYPE : uint
	{
		/// <summary>
		/// Zero-based, so default(D_PREV_TYPE) is _PREV.
		/// </summary>
		_PREV = 0,
		_CANAL = 1,
		_PUMP_WELL = 2
	}

	// Project module index
	public enum D_PROJ_MODULE_INDEX : uint
	{
		_GwangFaucet = 1
	}

	// Project analysis module
	public enum D_PROJ_MODULE : uint
	{
		/// <summary>
		/// D_PROJ_MODULE_INDEX, D_PROJ_MODULE and D_PROJECT_MODULE are three separate types whose
		/// value 1 overlaps, so a bare number cannot tell them apart.
		/// </summary>
		_GROUND = 1,
		_INIT_STRESS = 2,
		_STEADY_SEEPAGE = 3,
		_TRANSIENT_SEEPAGE = 4
	}

	// Project module
	public enum D_PROJECT_MODULE : uint
	{
		_MULTI_PILE = 1
	}

	// PSC section sub type
	public enum D_PSC_SUBTYPE : uint
	{
		_PSC_SIMPLE = 1
	}

	// Section type
	public enum D_SEC_TYPE : uint
	{
		SEC_TYPE_GENERAL = 1
	}

	// Soli load type: T_SLOD_CS.nType, the method index the soil load dialog stores (0 compaction,
	// 1 consolidation, 2 steel pile)
	public enum D_SLOD_TYPE : uint
	{
		/// <summary>
		/// Zero-based like D_PREV_TYPE, so default(D_SLOD_TYPE) is _SLAD.
		/// </summary>
		_SLAD = 0,
		_SLCS = 1,
		_SLPW = 2
	}

	// Structural property axial direction
	public enum D_SPRO_AXIAL_DIRECTION : uint
	{
		_ALL = 1,
		_AXIAL = 2,
		_MN = 3,
		_USER = 4
	}

	// Initial section shape
	public enum D_SPRO_INIT_SHAPE : uint
	{
		_RECT = 1
	}

	// Section material
	public enum D_SPRO_MATERIAL : uint
	{
		_CONSTEEL = 1,
		_STEEL = 2,
		_USERSECT = 3
	}

	// Section shape input
	public enum D_SPRO_SHAPE : uint
	{
		/// <summary>
		/// _RECT here is 1, the same number as D_SPRO_INIT_SHAPE._RECT, but the two are distinct
		/// types and need a cast to be compared.
		/// </summary>
		_RECT = 1,
		_WHOLEPROP = 2
	}

	// Stage purpose
	public enum D_STAG_PURPOSE : uint
	{
		_LOAD_DESIGN = 1,
		_SOLID_DESIGN = 2,
		_TRUSS_DESIGN = 3
	}

	// Stage check mode
	public enum D_STAG : uint
	{
		_CHCK = 1,
		_ELASTIC = 2,
		_MODEL = 3
	}

	// Sub shape
	public enum D_SUBSHAPE : uint
	{
		_USER_SUBSHAPE = 1
	}

	// Pick mode index: the select types (GTS2D_adp.SelectType) the dialogs cast it to, SURFACE and CURVE
	public enum D_PICK_INDEX : uint
	{
		/// <summary>
		/// Declared out of numeric order: _FACE is 7 and _SEMNENT_CLOSED is 6. Renumbering either
		/// one changes which select type the casts produce.
		/// </summary>
		_FACE = 7,
		_SEMNENT_CLOSED = 6
	}

	// Cv-log p function option
	public enum D_CPF_OPT : uint
	{
		/// <summary>
		/// As with every enum here, the underlying type is uint. Converting a negative int wraps to
		/// a large value that matches no member, and Enum.IsDefined reports false for it.
		/// </summary>
		_CONSTANT = 1,
		_VARIABLE = 2
	}

}
