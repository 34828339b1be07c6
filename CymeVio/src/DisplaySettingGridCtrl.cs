using GTS2D_adp;
using gdbAdapter;
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;
using System.Collections.Generic;
using System.Drawing;

namespace CymeVio
{
    public class DisplaySettingGridCtrl : ObserverLanguage
    {
        /// <summary>
        /// Row definitions per settings node, held statically, so every grid control shares the
        /// same row objects and each Update rebinds them to its own grid manager.
        /// </summary>
        static readonly Dictionary<DisplaySettingNodeID, DisplaySettingGridRow[]> _dicRows;
        /// <summary>
        /// Hands out the shared dictionary itself, so a caller that changes it changes what every
        /// instance shows.
        /// </summary>
        internal static Dictionary<DisplaySettingNodeID, DisplaySettingGridRow[]> Rows => _dicRows;

        /// <summary>
        /// Grid column of the row labels; the header column 0 comes before it.
        /// </summary>
        public static readonly int ColIndexName;
        /// <summary>
        /// Grid column that holds the editable value of each row; OnCellValidating acts only on
        /// this column.
        /// </summary>
        public static readonly int ColIndexData;

        /// <summary>
        /// Number of rows at the bottom of the grid that the enable and disable loops in Update and
        /// OnCellChanged leave alone.
        /// </summary>
        private static readonly int AlwaysEnabledTailRowCount;

        /// <summary>
        /// Runs once before the first use of the class and fills the dictionary in the current
        /// language, so Update finds rows even before any language change happens.
        /// </summary>
        static DisplaySettingGridCtrl()
        {
            ColIndexName = 1;
            ColIndexData = 2;

            AlwaysEnabledTailRowCount = 2;

            _dicRows = new Dictionary<DisplaySettingNodeID, DisplaySettingGridRow[]>();

            ApplyLanguage();
        }

        /// <summary>
        /// Rebuilds every node's row array with freshly localized texts, using the two-argument _LS
        /// overload (a literal text and a key) for a few entries. The dictionary is cleared first
        /// because Add throws on a key that is already there, and this method runs again on each
        /// language change. The order of rows inside each array is the order of the grid lines and
        /// of the values returned by GetValueAll.
        /// </summary>
        private static void ApplyLanguage()
        {
            _dicRows.Clear();

            // Every row gets its third argument from this single DISP_MEMBER instance, so several
            // nodes reuse the same members, for example strFontName and nFontSize.
            var i = DISP_MEMBER.INSTANCE;

            // Seven rows. Update reads the first one as a mode value, and its VIEW_DISPLAY branch
            // switches the rows after it, except the last two.
            _dicRows.Add(DisplaySettingNodeID.VIEW_DISPLAY, new DisplaySettingGridRow[]
            {
                new DisplaySettingGridRowBackgroundColorMode(TM._LS("IDS_CMD_DISPSETTING_BACKCOLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_BACKCOLOR_D"), i.nBackgroundColorMode),
                new DisplaySettingGridRowColorComboBox(TM._LS("IDS_CMD_DISPSETTING_BACKCOLOR1")
                                                ,TM._LS("IDS_CMD_DISPSETTING_BACKCOLOR1_D"), i.BackgroundColor1),
                new DisplaySettingGridRowColorComboBox(TM._LS("IDS_CMD_DISPSETTING_BACKCOLOR2")
                                                ,TM._LS("IDS_CMD_DISPSETTING_BACKCOLOR2_D"), i.BackgroundColor2),
                new DisplaySettingGridRowTrueFalse  (TM._LS("IDS_CMD_DISPSETTING_SEL_COLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_SEL_COLOR_D"),  i.bFillSelectionWindow),
                new DisplaySettingGridRowTrueFalse  (TM._LS("IDS_CMD_DISPSETTING_AXIS")
                                                ,TM._LS("IDS_CMD_DISPSETTING_AXIS_D")    ,  i.bDispalyGlobalAxis),
                new DisplaySettingGridRowTrueFalse  (TM._LS("IDS_CMD_DISPSETTING_RULER")
                                                ,TM._LS("IDS_CMD_DISPSETTING_RULER_D") ,    i.bDispalyRuler),
                new DisplaySettingGridRowTrueFalse  (TM._LS("IDS_CMD_DISPSETTING_MATNAME")
                                                ,TM._LS("IDS_CMD_DISPSETTING_MATNAME_D") , i.bDisplayMatName),
            });

            // Geometry rows; the selected seed colour row uses the same localized text for its
            // label and its description.
            _dicRows.Add(DisplaySettingNodeID.GEOMETRY_DISPLAY, new DisplaySettingGridRow[]
            {
                new DisplaySettingGridRowGeomDisplayMode(TM._LS("IDS_CMD_DISPSETTING_FRONTCOLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_FRONTCOLOR_D"), i.nDisplayMode),
                new DisplaySettingGridRowTrueFalse  (TM._LS("IDS_CMD_DISPSETTING_ANTIALIASING")
                                                ,TM._LS("IDS_CMD_DISPSETTING_ANTIALIASING_D"),i.bAntiAliasing),
                new DisplaySettingGridRowSpin       (TM._LS("IDS_CMD_DISPSETTING_LINE_WIDTH")
                                                ,TM._LS("IDS_CMD_DISPSETTING_LINE_WIDTH_D"),     i.nLineThickness),
                new DisplaySettingGridRowColorComboBox(TM._LS("IDS_CMD_DISPSETTING_LINK_COLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_LINK_COLOR_D"),    i.RubberBandColor),
                new DisplaySettingGridRowColorComboBox(TM._LS("IDS_CMD_DISPSETTING_SEED_COLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_SEED_COLOR_D"),    i.SeedColor),
                new DisplaySettingGridRowColorComboBox(TM._LS("선택된 시드 색"
                                                ,"IDS_CMD_DISPSETTING_SELSEED_COLOR")
                                                ,TM._LS("선택된 시드 색"
                                                ,"IDS_CMD_DISPSETTING_SELSEED_COLOR")           , i.SeedSelectedColor),

                new DisplaySettingGridRowSpin       (TM._LS("IDS_CMD_DISPSETTING_SEED_SIZE")
                                                ,TM._LS("IDS_CMD_DISPSETTING_SEED_SIZE_D"),     i.nSeedSize),
                new DisplaySettingGridRowColorComboBox(TM._LS("IDS_CMD_DISPSETTING_SEL_VTEX_COLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_SEL_VTEX_COLOR_D")     , i.SelectedPointColor),
                new DisplaySettingGridRowColorComboBox(TM._LS("IDS_CMD_DISPSETTING_SEL_CURV_COLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_SEL_CURV_COLOR_D"),i.SelectedCurveColor),
                new DisplaySettingGridRowColorComboBox(TM._LS("IDS_CMD_DISPSETTING_SEL_SURF_COLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_SEL_SURF_COLOR_D"),i.SelectedSurfaceColor),
                new DisplaySettingGridRowColorComboBox(TM._LS("IDS_CMD_DISPSETTING_SEL_MESH_COLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_SEL_MESH_COLOR_D"),i.SelectedMeshColor),

            });

            // Node rows bind the same colour, font and size members as the element, load and flux
            // tables; those values are read from different tables in Update.
            _dicRows.Add(DisplaySettingNodeID.NODE_DISPLAY, new DisplaySettingGridRow[]
            {
                new DisplaySettingGridRowColorComboBox(TM._LS("IDS_CMD_DISPSETTING_NODE_COLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_NODE_COLOR_D"),    i.NodeColor),
                new DisplaySettingGridRowFontComboBox (TM._LS("IDS_CMD_DISPSETTING_NODE_ID_FONT")
                                                ,TM._LS("IDS_CMD_DISPSETTING_NODE_ID_FONT_D"),  i.strFontName),
                new DisplaySettingGridRowSpin         (TM._LS("IDS_CMD_DISPSETTING_NODE_ID_SIZE")
                                                ,TM._LS("IDS_CMD_DISPSETTING_NODE_ID_SIZE_D"),    i.nFontSize),
                new DisplaySettingGridRowColorComboBox(TM._LS("IDS_CMD_DISPSETTING_NODE_ID_COLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_NODE_ID_COLOR_D"), i.FontColor),
            });

            // Element rows; the first uses the element display-mode row type with i.nDisplayMode,
            // which the geometry table also uses.
            _dicRows.Add(DisplaySettingNodeID.ELEMENT_DISPLAY, new DisplaySettingGridRow[]
            {
                new DisplaySettingGridRowElemDisplayMode(TM._LS("IDS_CMD_DISPSETTING_ELEM_COLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_ELEM_COLOR_D"),    i.nDisplayMode),
                new DisplaySettingGridRowColorComboBox(TM._LS("IDS_CMD_DISPSETTING_EDGE_COLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_EDGE_COLOR_D"),    i.nEdgeColor),
                new DisplaySettingGridRowFontComboBox (TM._LS("IDS_CMD_DISPSETTING_ELEM_ID_FONT")
                                                ,TM._LS("IDS_CMD_DISPSETTING_ELEM_ID_FONT_D"),  i.strFontName),
                new DisplaySettingGridRowSpin         (TM._LS("IDS_CMD_DISPSETTING_ELEM_ID_SIZE")
                                                ,TM._LS("IDS_CMD_DISPSETTING_ELEM_ID_SIZE_D"),    i.nFontSize),
                new DisplaySettingGridRowColorComboBox(TM._LS("IDS_CMD_DISPSETTING_ELEM_ID_COLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_ELEM_ID_COLOR_D"), i.FontColor),
            });

            // Nine colour rows followed by a transparency spin, so GetValueAll returns ten values
            // for this node.
            _dicRows.Add(DisplaySettingNodeID.SPRO_DISPLAY, new DisplaySettingGridRow[]
            {
                new DisplaySettingGridRowColorComboBox(TM._LS("보","IDS_SWX_FLIP_SPRO_BEAM"),
                                         TM._LS("IDS_SWX_FLIP_SPRO_BEAM"),
                                         i.nFlipBeamColor),
                new DisplaySettingGridRowColorComboBox(TM._LS("선형스프링","IDS_SWX_FLIP_SPRO_LSPRING"),
                                         TM._LS("IDS_SWX_FLIP_SPRO_LSPRING"),
                                         i.nFlipLSpringColor),
                new DisplaySettingGridRowColorComboBox(TM._LS("비선형스프링","IDS_SWX_FLIP_SPRO_NSPRING"),
                                         TM._LS("IDS_SWX_FLIP_SPRO_NSPRING"),
                                         i.nFlipNSpringColor),
                new DisplaySettingGridRowColorComboBox(TM._LS("조인트","IDS_JOINT_ELEM"),
                                         TM._LS("IDS_JOINT_ELEM"),
                                         i.nFlipJointColor),
                new DisplaySettingGridRowColorComboBox(TM._LS("댐퍼","IDS_ELEMENT_DAMPER"),
                                         TM._LS("IDS_ELEMENT_DAMPER"),
                                         i.nFlipDampColor),
                new DisplaySettingGridRowColorComboBox(TM._LS("말뚝지반상호작용","IDS_SWX_FLIP_SPRO_GPILE"),
                                         TM._LS("IDS_SWX_FLIP_SPRO_GPILE"),
                                         i.nFlipGPileColor),
                new DisplaySettingGridRowColorComboBox(TM._LS("MPC"),
                                         TM._LS("MPC"),
                                         i.nFlipMPCColor),
                new DisplaySettingGridRowColorComboBox(TM._LS("점성경계","IDS_CMD_VBOUND"),
                                         TM._LS("IDS_CMD_VBOUND"),
                                         i.nFlipVBoundColor),
                new DisplaySettingGridRowColorComboBox(TM._LS("유체구조연성면","IDS_CMD_FSTRUCT"),
                                         TM._LS("IDS_CMD_FSTRUCT"),
                                         i.nFlipFStructColor),
                new DisplaySettingGridRowAlphaSpin    (TM._LS("IDS_CMD_DISPSETTING_ALPHA")
                                                ,TM._LS("IDS_CMD_DISPSETTING_ALPHA_D"),    i.nSproTransparent),
            });

            // Nodal load rows; the flip pressure load and prescribed displacement tables below
            // repeat most of this list with fewer or other colour rows.
            _dicRows.Add(DisplaySettingNodeID.NODAL_LOAD, new DisplaySettingGridRow[]
            {
                new DisplaySettingGridRowTrueFalse    (TM._LS("IDS_CMD_DISPSETTING_LOAD_SIZE_PROP")
                                                ,TM._LS("IDS_CMD_DISPSETTING_LOAD_SIZE_PROP_D"),   i.bProportionalSize),
                new DisplaySettingGridRowSpin         (TM._LS("IDS_CMD_DISPSETTING_LOAD_SIZE")
                                                ,TM._LS("IDS_CMD_DISPSETTING_LOAD_SIZE_D"),     i.nSymbolSize),
                new DisplaySettingGridRowColorComboBox(TM._LS("IDS_CMD_DISPSETTING_LOAD_HEAD_COLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_LOAD_HEAD_COLOR_D"),i.SymbolColor0),
                new DisplaySettingGridRowColorComboBox(TM._LS("IDS_CMD_DISPSETTING_MOMENT_COLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_MOMENT_COLOR_D"),    i.SymbolColor1),
                new DisplaySettingGridRowColorComboBox(TM._LS("IDS_CMD_DISPSETTING_LOAD_BODY_COLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_LOAD_BODY_COLOR_D"), i.SymbolColor2),
                new DisplaySettingGridRowTrueFalse    (TM._LS("IDS_CMD_DISPSETTING_DISPLAY_VALUE")
                                                ,TM._LS("IDS_CMD_DISPSETTING_DISPLAY_VALUE_D"),    i.bValueDisplay),
                new DisplaySettingGridRowFontComboBox (TM._LS("IDS_CMD_DISPSETTING_VALUE_FONT")
                                                ,TM._LS("IDS_CMD_DISPSETTING_VALUE_FONT_D"),   i.strFontName),
                new DisplaySettingGridRowSpin         (TM._LS("IDS_CMD_DISPSETTING_VALUE_SIZE")
                                                ,TM._LS("IDS_CMD_DISPSETTING_VALUE_SIZE_D"),      i.nFontSize),
                new DisplaySettingGridRowColorComboBox(TM._LS("IDS_CMD_DISPSETTING_VALUE_COLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_VALUE_COLOR_D"),   i.FontColor),
            });

            // Seven rows: the nodal load list without the moment and body colours.
            _dicRows.Add(DisplaySettingNodeID.FLIP_PRESSURE_LOAD, new DisplaySettingGridRow[]
            {
                new DisplaySettingGridRowTrueFalse    (TM._LS("IDS_CMD_DISPSETTING_LOAD_SIZE_PROP")
                                                ,TM._LS("IDS_CMD_DISPSETTING_LOAD_SIZE_PROP_D"),   i.bProportionalSize),
                new DisplaySettingGridRowSpin         (TM._LS("IDS_CMD_DISPSETTING_LOAD_SIZE")
                                                ,TM._LS("IDS_CMD_DISPSETTING_LOAD_SIZE_D"),     i.nSymbolSize),
                new DisplaySettingGridRowColorComboBox(TM._LS("IDS_CMD_DISPSETTING_LOAD_HEAD_COLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_LOAD_HEAD_COLOR_D"),i.SymbolColor0),
                new DisplaySettingGridRowTrueFalse    (TM._LS("IDS_CMD_DISPSETTING_DISPLAY_VALUE")
                                                ,TM._LS("IDS_CMD_DISPSETTING_DISPLAY_VALUE_D")
                                                ,                                                  i.bValueDisplay),
                new DisplaySettingGridRowFontComboBox (TM._LS("IDS_CMD_DISPSETTING_VALUE_FONT")
                                                ,TM._LS("IDS_CMD_DISPSETTING_VALUE_FONT_D")
                                                ,                                                  i.strFontName),
                new DisplaySettingGridRowSpin         (TM._LS("IDS_CMD_DISPSETTING_VALUE_SIZE")
                                                ,TM._LS("IDS_CMD_DISPSETTING_VALUE_SIZE_D"),     i.nFontSize),
                new DisplaySettingGridRowColorComboBox(TM._LS("IDS_CMD_DISPSETTING_VALUE_COLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_VALUE_COLOR_D")
                                                ,                                                  i.FontColor),
            });

            // Eight rows; SymbolColor0 and SymbolColor1 carry different labels here than in the
            // nodal load table.
            _dicRows.Add(DisplaySettingNodeID.PRESCRIBED_DISPLACEMENT, new DisplaySettingGridRow[]
            {
                new DisplaySettingGridRowTrueFalse    (TM._LS("IDS_CMD_DISPSETTING_LOAD_SIZE_PROP")
                                                ,TM._LS("IDS_CMD_DISPSETTING_LOAD_SIZE_PROP_D"),   i.bProportionalSize),
                new DisplaySettingGridRowSpin         (TM._LS("IDS_CMD_DISPSETTING_LOAD_SIZE")
                                                ,TM._LS("IDS_CMD_DISPSETTING_LOAD_SIZE_D"),     i.nSymbolSize),
                new DisplaySettingGridRowColorComboBox(TM._LS("IDS_CMD_DISPSETTING_DISP_COLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_DISP_COLOR_D"),    i.SymbolColor0),
                new DisplaySettingGridRowColorComboBox(TM._LS("IDS_CMD_DISPSETTING_ROTATE_COLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_ROTATE_COLOR_D"),    i.SymbolColor1),
                new DisplaySettingGridRowTrueFalse    (TM._LS("IDS_CMD_DISPSETTING_DISPLAY_VALUE")
                                                ,TM._LS("IDS_CMD_DISPSETTING_DISPLAY_VALUE_D"),    i.bValueDisplay),
                new DisplaySettingGridRowFontComboBox (TM._LS("IDS_CMD_DISPSETTING_VALUE_FONT")
                                                ,TM._LS("IDS_CMD_DISPSETTING_VALUE_FONT_D"),   i.strFontName),
                new DisplaySettingGridRowSpin         (TM._LS("IDS_CMD_DISPSETTING_VALUE_SIZE")
                                                ,TM._LS("IDS_CMD_DISPSETTING_VALUE_SIZE_D"),      i.nFontSize),
                new DisplaySettingGridRowColorComboBox(TM._LS("IDS_CMD_DISPSETTING_VALUE_COLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_VALUE_COLOR_D"),   i.FontColor),
            });

            // Six rows. The size and colour labels reuse the LOAD keys, while the descriptions use
            // the BNDR keys; the surface flux table below is identical.
            _dicRows.Add(DisplaySettingNodeID.FLIP_NODAL_FLUX, new DisplaySettingGridRow[]
            {
                new DisplaySettingGridRowSpin         (TM._LS("IDS_CMD_DISPSETTING_LOAD_SIZE")
                                                ,TM._LS("IDS_CMD_DISPSETTING_BNDR_SIZE_D"),      i.nSymbolSize),
                new DisplaySettingGridRowColorComboBox(TM._LS("IDS_CMD_DISPSETTING_LOAD_COLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_BNDR_COLOR_D"),     i.SymbolColor0),
                new DisplaySettingGridRowTrueFalse    (TM._LS("IDS_CMD_DISPSETTING_DISPLAY_VALUE")
                                                ,TM._LS("IDS_CMD_DISPSETTING_DISPLAY_VALUE_D"),    i.bValueDisplay),
                new DisplaySettingGridRowFontComboBox (TM._LS("IDS_CMD_DISPSETTING_VALUE_FONT")
                                                ,TM._LS("IDS_CMD_DISPSETTING_VALUE_FONT_D"),   i.strFontName),
                new DisplaySettingGridRowSpin         (TM._LS("IDS_CMD_DISPSETTING_VALUE_SIZE")
                                                ,TM._LS("IDS_CMD_DISPSETTING_VALUE_SIZE_D"),      i.nFontSize),
                new DisplaySettingGridRowColorComboBox(TM._LS("IDS_CMD_DISPSETTING_VALUE_COLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_VALUE_COLOR_D"),   i.FontColor),
            });

            _dicRows.Add(DisplaySettingNodeID.FLIP_SURFACE_FLUX, new DisplaySettingGridRow[]
            {
                new DisplaySettingGridRowSpin         (TM._LS("IDS_CMD_DISPSETTING_LOAD_SIZE")
                                                ,TM._LS("IDS_CMD_DISPSETTING_BNDR_SIZE_D"),      i.nSymbolSize),
                new DisplaySettingGridRowColorComboBox(TM._LS("IDS_CMD_DISPSETTING_LOAD_COLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_BNDR_COLOR_D"),     i.SymbolColor0),
                new DisplaySettingGridRowTrueFalse    (TM._LS("IDS_CMD_DISPSETTING_DISPLAY_VALUE")
                                                ,TM._LS("IDS_CMD_DISPSETTING_DISPLAY_VALUE_D"),    i.bValueDisplay),
                new DisplaySettingGridRowFontComboBox (TM._LS("IDS_CMD_DISPSETTING_VALUE_FONT")
                                                ,TM._LS("IDS_CMD_DISPSETTING_VALUE_FONT_D"),   i.strFontName),
                new DisplaySettingGridRowSpin         (TM._LS("IDS_CMD_DISPSETTING_VALUE_SIZE")
                                                ,TM._LS("IDS_CMD_DISPSETTING_VALUE_SIZE_D"),      i.nFontSize),
                new DisplaySettingGridRowColorComboBox(TM._LS("IDS_CMD_DISPSETTING_VALUE_COLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_VALUE_COLOR_D"),   i.FontColor),
            });

            // Four support rows; the third colour row uses the same key for its label and its
            // description.
            _dicRows.Add(DisplaySettingNodeID.SUPPORT, new DisplaySettingGridRow[]
            {
                new DisplaySettingGridRowSpin         (TM._LS("IDS_CMD_DISPSETTING_BNDR_SIZE")
                                                ,TM._LS("IDS_CMD_DISPSETTING_BNDR_SIZE_D"),    i.nSymbolSize),
                new DisplaySettingGridRowColorComboBox(TM._LS("IDS_CMD_DISPSETTING_BNDR_TOP_COLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_BNDR_TOP_COLOR_D"),i.SymbolColor0),
                new DisplaySettingGridRowColorComboBox(TM._LS("IDS_CMD_DISPSETTING_BNDR_BOTTOM_COLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_BNDR_BOTTOM_COLOR_D"),i.SymbolColor1),
                new DisplaySettingGridRowColorComboBox(TM._LS("IDS_CMD_DISPSETTING_BNDR_P_COLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_BNDR_P_COLOR"),    i.SymbolColor2),
            });

            // Two rows, size and colour; water level below adds one colour row.
            _dicRows.Add(DisplaySettingNodeID.CHANGE_ATTRIBUTE, new DisplaySettingGridRow[]
            {
                new DisplaySettingGridRowSpin         (TM._LS("IDS_CMD_DISPSETTING_BNDR_SIZE")
                                                ,TM._LS("IDS_CMD_DISPSETTING_BNDR_SIZE_D"),   i.nSymbolSize),
                new DisplaySettingGridRowColorComboBox(TM._LS("IDS_CMD_DISPSETTING_BNDR_COLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_BNDR_COLOR_D"),  i.SymbolColor0)
            });

            _dicRows.Add(DisplaySettingNodeID.WATER_LEVEL, new DisplaySettingGridRow[]
            {
                new DisplaySettingGridRowSpin         (TM._LS("IDS_CMD_DISPSETTING_BNDR_SIZE")
                                                ,TM._LS("IDS_CMD_DISPSETTING_BNDR_SIZE_D"),    i.nSymbolSize),
                new DisplaySettingGridRowColorComboBox(TM._LS("IDS_CMD_DISPSETTING_BNDR_LINE_COLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_BNDR_LINE_COLOR_D"),i.SymbolColor0),
                new DisplaySettingGridRowColorComboBox(TM._LS("IDS_CMD_DISPSETTING_BNDR_COLOR")
                                                ,TM._LS("IDS_CMD_DISPSETTING_BNDR_COLOR_D"),    i.SymbolColor1)
            });
        }

        /// <summary>
        /// Registers with TM so that language changes reach LangUpdate, hooks both cell events of
        /// the grid's manager, and registers the colour button cell model under its cell type name,
        /// so that later SetCellModels calls by the rows can find it.
        /// </summary>
        public DisplaySettingGridCtrl(MIDASGridEditComponent grid)
        {
            // Attachment comes first so that this instance is in TM's list as soon as it exists;
            // the finalizer removes it.
            TM.INSTANCE.LangAttach(this);

            _grid = grid;
            _gridManager = grid.GridManager;

            // Both handlers use _rows, which stays null until the first Update call sets it.
            _gridManager.CELLValidating += OnCellValidating;
            _gridManager.CELLCanged += OnCellChanged;

            _gridManager.SetCellModels(ColorButtonCellModel.CellTypeName,
                new ColorButtonCellModel(_gridManager.GetGridModel(), new MLib.MColorTable()));
        }
        /// <summary>
        /// Takes the instance off TM's language list when the object is finalized.
        /// </summary>
        ~DisplaySettingGridCtrl()
        {
            TM.INSTANCE.LangDetach(this);
        }

        private GridEditManager _gridManager;
        private MIDASGridEditComponent _grid;

        /// <summary>
        /// The row array of the node shown last; it is the same array object that sits in the
        /// static dictionary, not a copy.
        /// </summary>
        private DisplaySettingGridRow[] _rows;

        /// <summary>
        /// Selects the row set for nodeID, resizes the grid to it, and loads each row's value from
        /// the table that DISP_ID names for that node. For VIEW_DISPLAY, it then enables or
        /// disables the rows that follow the mode row.
        /// </summary>
        public void Update(DisplaySettingNodeID nodeID, T_DISP_OPT_CS data)
        {
            // A node without an entry gets an empty array, so the grid keeps only its header and
            // GetValueAll returns an empty array.
            if (_dicRows.ContainsKey(nodeID))
            {
                _rows = _dicRows[nodeID];
            }
            else
            {
                _rows = new DisplaySettingGridRow[0];
            }

            // Grid line of the first data row, which is array position 0 after the header offset.
            const int startRow = 1;

            // Layout rebuild and value loading take place between BeginUpdate and EndUpdate, and
            // then one Refresh repaints the grid.
            _gridManager.BeginUpdate();

            // The layout must exist before the rows bind to their grid lines in the loop below.
            InitializeTables(_rows.Length);

            T_DISP_OPT_CS_WRAP wrap = new T_DISP_OPT_CS_WRAP(data);
            // The node ID chooses the name of a table inside the wrapped options, and each row's
            // MemberName then picks its value out of that table.
            string connectedTableName = DISP_ID.INSTANCE[nodeID];
            // The as cast yields null when the named entry is not an IWRObjectIndexer.
            IWRObjectIndexer connectedTable = wrap[connectedTableName] as IWRObjectIndexer;

            int rowCnt = _rows.Length;
            for (int i = 0; i < rowCnt; i++)
            {
                DisplaySettingGridRow row = _rows[i];
                int rowIndex = RowIndexToGridIndex(i);

                // Binding comes before SetValue, so the value is written to the grid line that was
                // just assigned.
                row.BindGridManager(_gridManager, rowIndex);
                row.SetValue(connectedTable[row.MemberName]);
            }

            _gridManager.EndUpdate();
            _gridManager.Refresh();

            if (nodeID == DisplaySettingNodeID.VIEW_DISPLAY)
            {

                // The data cell of the first row is unboxed as int, and only the value 3 enables
                // the dependent rows.
                bool b = (int)_gridManager.GetDataValue(startRow, ColIndexData) == 3;
                var model = _gridManager.GetGridModel();
                for (int nRow = startRow + 1; nRow < _gridManager.GetRowCount() - AlwaysEnabledTailRowCount; nRow++)
                {
                    // Both cells of a line change together: disabled lines get the control
                    // background colour with white text, and enabled lines get white with black
                    // text.
                    model[nRow, ColIndexName].Enabled = model[nRow, ColIndexData].Enabled = b;
                    model[nRow, ColIndexData].Clickable = b;
                    model[nRow, ColIndexName].BackColor = model[nRow, ColIndexData].BackColor = b ? Color.White : SystemColors.Control;
                    model[nRow, ColIndexName].TextColor = model[nRow, ColIndexData].TextColor = b ? Color.Black : Color.White;
                }
            }
        }

        public string GetDescription(int rowIndex)
        {
            return _rows[GridIndexToRowIndex(rowIndex)].Description;
        }

        /// <summary>
        /// Collects each row's current value in array order, so index k matches the k-th row of the
        /// node's array in ApplyLanguage.
        /// </summary>
        public object[] GetValueAll()
        {
            object[] arr = new object[_rows.Length];

            for (int i = 0; i < arr.Length; i++)
            {
                arr[i] = _rows[i].GetValue();
            }

            return arr;
        }

        private int GridIndexToRowIndex(int index)
        {
            const int startIndex = 1;

            return index - startIndex;
        }
        /// <summary>
        /// Adds the one header line; it is the inverse of GridIndexToRowIndex.
        /// </summary>
        private int RowIndexToGridIndex(int index)
        {
            const int startIndex = 1;

            return index + startIndex;
        }

        /// <summary>
        /// Builds a grid with one header row, one header column and rowCount data rows. The header
        /// row and column get size 0, the name and value columns get widths of 160 and 120, and
        /// every data row gets a height of 23.
        /// </summary>
        private void InitializeTables(int rowCount)
        {
            GridParam param = new GridParam();

            param.m_nRowHeaderCount = 1;
            param.m_nColHeaderCount = 1;

            // With the seven VIEW_DISPLAY rows this gives 8 grid rows.
            param.m_nRowCount = param.m_nRowHeaderCount + rowCount;
            // The header column, then the name column (index 1) and the data column (index 2).
            param.m_nColumnCount = param.m_nColHeaderCount + 2;

            // Row 0 and column 0 are the header cells, and a size of 0 hides them.
            param.m_aRowHeightInfo.Add(new GridRowHeight(0, 0));
            param.m_aColWidthInfo.Add(new GridColWidth(0, 0));

            int hRowCount = param.m_nRowHeaderCount;
            int hColCount = param.m_nColHeaderCount;

            // hColCount + ColIndexName - 1 is 1 + 1 - 1 = 1, and the data column works out to 1 +
            // 2 - 1 = 2, the same as the static column indexes.
            param.m_aColWidthInfo.Add(new GridColWidth(hColCount + ColIndexName - 1, 160));
            param.m_aColWidthInfo.Add(new GridColWidth(hColCount + ColIndexData - 1, 120));

            // Starts at 1, past the header, and ends at m_nRowCount - 1, so each data row gets a
            // height.
            for (int i = hRowCount; i < param.m_nRowCount; i++)
            {
                param.m_aRowHeightInfo.Add(new GridRowHeight(i, 23));
            }

            GridRangeStyle gridRangeStyle_Left = new GridRangeStyle();
            GridRangeStyle gridRangeStyle_Right = new GridRangeStyle();

            // Both columns are set to left alignment; only the column index differs between the
            // two styles.
            gridRangeStyle_Left.Range = GridRangeInfo.Col(hColCount + ColIndexName - 1);
            gridRangeStyle_Left.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            param.m_aGridRangeStyles.Add(gridRangeStyle_Left);

            gridRangeStyle_Right.Range = GridRangeInfo.Col(hColCount + ColIndexData - 1);
            gridRangeStyle_Right.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            param.m_aGridRangeStyles.Add(gridRangeStyle_Right);

            // The parameters take effect here, after every list has been filled.
            _gridManager.SetImportGridParam(param);

            // hColCount is 1, which is the same index as ColIndexName.
            _gridManager.SetReadOnly(hColCount, true);
            _gridManager.GetGridModel().TableStyle.VerticalAlignment = GridVerticalAlignment.Middle;

            _gridManager.ClearContextMenu();
        }

        /// <summary>
        /// Rebuilds the shared dictionary with new row objects. _rows of this instance still points
        /// to the old array until Update runs again, so GetDescription and GetValueAll keep using
        /// the old rows until then.
        /// </summary>
        public void LangUpdate()
        {
            ApplyLanguage();
        }

        /// <summary>
        /// Acts only on edits in the data column, and asks the row object under the current cell
        /// whether the input is valid.
        /// </summary>
        private void OnCellValidating(GridCurrentCell cc)
        {
            if (cc.ColIndex == ColIndexData)
            {
                // With no rows loaded there is no row to convert to, so the event is left alone.
                if (_rows.Length < 1)
                {
                    return;
                }

                // A rejected value resets the cell's edit while the cell stays current.
                if (!_rows[GridIndexToRowIndex(cc.RowIndex)].ValidationCheck(cc))
                {
                    cc.ResetCurrentCellWithoutDeactivate();
                }
            }
        }

        /// <summary>
        /// The new text of a cell decides the state of the lines below it: the localized User text
        /// enables them, and Black, White or Gray disable them. Any other text leaves them as they
        /// are. The handler does not check which node is shown, so any cell whose text matches one
        /// of these strings triggers it. colIndex - 1 is taken as the label column; for a change in
        /// data column 2 that is column 1.
        /// </summary>
        public void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText) //각 셀의 Data Value가 변경된 후 상황을 표시하기 위해 수행
        {
            if (activeText == TM._LS("User", "IDS_SWX_COMM_USER"))
            {
                var model = _gridManager.GetGridModel();
                for (int nRow = rowIndex + 1; nRow < _gridManager.GetRowCount() - AlwaysEnabledTailRowCount; nRow++)
                {
                    model[nRow, colIndex - 1].Enabled = model[nRow, colIndex].Enabled = true;
                    model[nRow, colIndex].Clickable = true;
                    model[nRow, colIndex - 1].BackColor = model[nRow, colIndex].BackColor = Color.White;
                    model[nRow, colIndex - 1].TextColor = model[nRow, colIndex].TextColor = Color.Black;
                }
            }
            else if (activeText == TM._LS("Black", "IDS_CMD_DISPSETTING_BLACK") || activeText == TM._LS("White", "IDS_CMD_DISPSETTING_WHITE") || activeText == TM._LS("Gray", "IDS_CMD_DISPSETTING_GRAY"))
            {
                // The disable branch applies the colours that Update uses for a mode other than 3:
                // the control background with white text, and the cells made non-clickable.
                var model = _gridManager.GetGridModel();
                for (int nRow = rowIndex + 1; nRow < _gridManager.GetRowCount() - AlwaysEnabledTailRowCount; nRow++)
                {
                    model[nRow, colIndex - 1].Enabled = model[nRow, colIndex].Enabled = false;
                    model[nRow, colIndex].Clickable = false;
                    model[nRow, colIndex - 1].BackColor = model[nRow, colIndex].BackColor = SystemColors.Control;
                    model[nRow, colIndex - 1].TextColor = model[nRow, colIndex].TextColor = Color.White;
                }
            }
        }
    }
}
