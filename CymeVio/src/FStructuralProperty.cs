/*
 * Implements a Windows Forms editor for the model's structural property records. It lists the
 * records, loads one into the controls, and adds, modifies or deletes records through the
 * database's attribute adapter. On load, InitList fills the list, InitCtrls fills the type combo,
 * and DataToDlg loads either the selected record or a fresh one into the combos and the two
 * parameter grids. The add, modify and delete methods only write to the database. The list changes
 * afterwards, when the database replays its update buffer into notifyUpdate, which the form
 * receives while its window handle exists. All loaders and handlers share _baseSpro, one cached
 * record per element type, and the _IsLoading flag. The flag stops selection-change handlers from
 * overwriting values that are being loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using gdbAdapter;
using GTS2D_adp;
using CymeVio.Properties;
using MLib;

namespace CymeVio
{
    public class FStructuralProperty : SFormBase, DBUpdateConnector
    {
        #region 멤버 필드
        /// <summary>
        /// Backing field for SelectedKey. Zero means no stored record is chosen, so DataToDlg
        /// prepares a new record under the next free key.
        /// </summary>
        private uint _selectedKey = 0;
        /// <summary>
        /// Element type that DataToDlg gives a new record, used only when SelectedKey is 0 or the
        /// lookup for it fails.
        /// </summary>
        private D_SPRO_TYPE _selectedType = 0;

        /// <summary>
        /// Set to true for the whole of DataToDlg. The list, type, shape-grid and size handlers
        /// check it and return early, so setting combo and list selections in code does not reset
        /// the grids to defaults or reload recursively.
        /// </summary>
        private bool _IsLoading = false;

        /// <summary>
        /// Common part of the edited record: name, element type, section and material. DataToDlg
        /// fills it, and add and modify send it together with exactly one of the type-specific
        /// records below.
        /// </summary>
        internal T_SPRO_D_CS _baseSpro = null;
        /// <summary>
        /// Type-specific parameter records, one per element type. Each is created on first use and
        /// then reused, being reinitialised or reloaded whenever its type is shown. Only the one
        /// that matches the current element type is read or written at any time.
        /// </summary>
        internal T_SPRO_FLIP_BEAM_CS _beamSpro = null;
        internal T_SPRO_FLIP_LSPRING_CS _lspringSpro = null;
        internal T_SPRO_FLIP_NSPRING_CS _nspringSpro = null;
        internal T_SPRO_FLIP_JOINT_CS _jointSpro = null;
        internal T_SPRO_FLIP_DAMP_CS _dampSpro = null;
        internal T_SPRO_FLIP_GPILE_CS _gpileSpro = null;
        internal T_SPRO_FLIP_MPC_CS _mpcSpro = null;
        internal T_SPRO_FLIP_VBOUND_CS _vboundSpro = null;
        internal T_SPRO_FLIP_FSTRUCT_CS _fstructSpro = null;
        internal T_SPRO_FLIP_NODALMASS_CS _nodalmassSpro = null;

        /// <summary>
        /// Form size and button positions for the beam layout, captured from the designer layout in
        /// the constructor. ChangeDlgForBeam switches between these and the fixed values for other
        /// types.
        /// </summary>
        private Size _BeamFormSize;
        private Point _BeamBtnAddLoc;
        private Point _BeamBtnModifyLoc;
        private Point _BeamBtnDeleteLoc;
        private Point _BeamBtnCloseLoc;

        /// <summary>
        /// Size name applied last by cmbSize_SelectedIndexChanged. When the user switches to the
        /// user-defined size, the previous database size's values seed the section grid instead of
        /// blank defaults.
        /// </summary>
        private string _strBeforeSize = string.Empty;

        /// <summary>
        /// Smaller layout used when the section group box is hidden for non-beam types. The four
        /// buttons sit in a row at the same height, spaced 76 apart.
        /// </summary>
        private readonly Size _ElseFormSize = new Size(574, 609);
        private readonly Point _ElseBtnAddLoc = new Point(252, 539);
        private readonly Point _ElseBtnModifyLoc = new Point(328, 539);
        private readonly Point _ElseBtnDeleteLoc = new Point(404, 539);
        private readonly Point _ElseBtnCloseLoc = new Point(480, 539);

        /// <summary>
        /// Fixed standard and sub-shape strings passed to every section-size database call. They
        /// decide which size names cmbSize lists and which section values GetSectDBData returns.
        /// </summary>
        private readonly string _standard = "JIS";
        private readonly string _subShape = "U Type";
        #endregion

        #region 컨트롤
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpAttributeList;
        private System.Windows.Forms.ListView lstAttr;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox grpGeneral;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.Label lblModelType;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.TextBox txtName;
        private FStructuralPropertyGrid CommonGrid;
        private FStructuralPropertySectionGrid SectionGrid;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblTypeSub;
        private System.Windows.Forms.GroupBox grpCommonParam;
        private System.Windows.Forms.GroupBox grpSection;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label lblShape;
        private MComboBoxStrNData cmbShape;
        private System.Windows.Forms.PictureBox picShape;
        private MComboBoxStrNData cmbType;
        private MComboBoxStrNData cmbTypeSub;
        private MComboBoxStrNData cmbSize;
        private System.Windows.Forms.Label lblStiffCalcError;
        #endregion

        #region 속성
        /// <summary>
        /// Set by list selection and by InsertItem. DataToDlg reads it to choose between loading a
        /// stored record and starting a new one.
        /// </summary>
        public uint SelectedKey
        {
            get { return _selectedKey; }
            set { _selectedKey = value; }
        }
        public D_SPRO_TYPE SelectedType
        {
            get { return _selectedType; }
            set { _selectedType = value; }
        }
        #endregion

        #region 생성자/소멸자
        /// <summary>
        /// The order matters. InitializeComponent creates the designer controls, and ApplyLanguage
        /// then replaces their text. InitializeGrid must create both grids before InitParent is
        /// called on them. The beam layout is captured last, from the designer sizes, while the
        /// section panel is still part of the layout.
        /// </summary>
        public FStructuralProperty()
        {
            InitializeComponent();
            ApplyLanguage();

            InitializeGrid();
            CommonGrid.InitParent(this);

            SectionGrid.InitParent(this);

            _BeamFormSize = this.Size;
            _BeamBtnAddLoc = btnAdd.Location;
            _BeamBtnModifyLoc = btnModify.Location;
            _BeamBtnDeleteLoc = btnDelete.Location;
            _BeamBtnCloseLoc = btnClose.Location;
        }

        ~FStructuralProperty()
        {
        }
        #endregion

        #region 언어에 따른 메시지 처리
        /// <summary>
        /// Several controls are assigned twice. The later assignment, using the two-argument TM._LS
        /// overload, is the text that remains.
        /// </summary>
        protected override void ApplyLanguage()
        {
            this.grpGeneral.Text = TM._LS("IDS_GENERAL");
            this.lblModelType.Text = TM._LS("IDS_SWX_COMM_TYPE_MODEL");
            this.lblName.Text = TM._LS("IDS_NAME");
            this.grpCommonParam.Text = TM._LS("IDS_SWX_COMM_PARAMETER_GENERAL");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.btnAdd.Text = TM._LS("IDS_ADD");
            this.btnClear.Text = TM._LS("IDS_RESET");
            this.btnModify.Text = TM._LS("IDS_MODIFY");
            this.grpAttributeList.Text = TM._LS("IDS_DATA");
            this.columnHeader2.Text = TM._LS("IDS_NAME");
            this.btnDelete.Text = TM._LS("IDS_DEL");
            this.lblStiffCalcError.Text = TM._LS("IDS_ERR_STIFF_CALC_INPUT_MISTAKE");

            this.grpAttributeList.Text = TM._LS("데이터", "IDS_DATA");
            this.columnHeader1.Text = "ID";
            this.columnHeader2.Text = TM._LS("IDS_NAME");
            this.lblTypeSub.Text = TM._LS("요소종별", "IDS_FLIP_SPRO_TYPESUB");
            this.lblModelType.Text = TM._LS("요소종류", "IDS_SWX_COMM_ELEMENT_TYPE");
            this.grpCommonParam.Text = TM._LS("파라미터", "IDS_FLIP_SPRO_PARAM");
            this.grpSection.Text = TM._LS("단면정보", "IDS_CMD_SPRO_SECTION_INFO");
            this.lblSize.Text = TM._LS("단면", "IDS_SWX_COMM_SECTION");
            this.lblShape.Text = TM._LS("형상", "IDS_SWX_COMM_SHAPE");
            this.Text = TM._LS("구조/경계요소 정의", "IDS_FLIP_SPRO_NAME");


            // Replaces the designer's plain string items with keyed items 0 and 1. The keys
            // matter: cmbTypeSub_SelectedIndexChanged treats key 0 as U type, and add and modify
            // store the key as the beam's nSpecies.
            this.cmbTypeSub.Items.Clear();
            this.cmbTypeSub.AddItem(0, TM._LS("휨전단", "IDS_FLIP_SPRO_BENDINGSHEAR"));
            this.cmbTypeSub.AddItem(1, TM._LS("아이소파라메틱", "IDS_FLIP_SPRO_ISOPARAM"));
        }
        #endregion

        /// <summary>
        /// Mirrors database changes into the list. It acts only on the _BUFFER_AFTER hint and walks
        /// the pending update buffer in order. Adds and deletes map directly to InsertItem and
        /// DeleteItem. A rename is a pair: an SPRO_MFD entry carries the new key and must come
        /// before the SPRO_MFS entry that carries the old key. For example, buffer [MFD 7, MFS 3]
        /// sets nNewKey to 7 and then calls ModifyItem(3, 7), which relabels row "3" as "7".
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != D_UPDATE._BUFFER_AFTER)
                return;

            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            pDocPoint.isConnectDB();

            if (pDocPoint == null)
                return;

            // An empty buffer means there is nothing to mirror, so the list is left untouched.
            if (pDocPoint.NCurrentBufferSize < 1)
                return;

            uint key = 0;
            // Starts as the next free key, so an SPRO_MFS entry with no preceding SPRO_MFD
            // relabels the row to that key. After each modify the value is reset to 0.
            uint nNewKey = pDocPoint.attrAdapter.GetSproNewKey();

            for (int i = 0; i < pDocPoint.NCurrentBufferSize; i++)
            {
                int cmd = pDocPoint.UpdateCommand[i];
                key = (uint)pDocPoint.UpdateKey[i];

                if (cmd == D_CMD.SPRO_ADD)
                {
                    InsertItem(key);
                }
                else if (cmd == D_CMD.SPRO_DEL)
                {
                    DeleteItem(key);
                }
                else if (cmd == D_CMD.SPRO_MFS)
                {
                    ModifyItem(key, nNewKey);
                    nNewKey = 0;
                }
                else if (cmd == D_CMD.SPRO_MFD)
                {
                    nNewKey = key;
                }
            }
        }

        #region 내부함수
        /// <summary>
        /// Appends one row ("key | name") for a newly added record and scrolls it into view. Unlike
        /// InitList, it does not filter out VBOUND or FSTRUCT records. If the record cannot be
        /// read, nothing is added.
        /// </summary>
        private void InsertItem(uint key)
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB())
                return;

            T_SPRO_D_CS pSpro = new T_SPRO_D_CS();
            if (!pDocPoint.attrAdapter.GetSpro(key, pSpro))
                return;

            // SelectedKey follows the new record, but no row is selected. The editing controls
            // keep their current contents until the user clicks a row.
            SelectedKey = key;

            ListViewItem lvi = new ListViewItem();
            lvi.Text = key.ToString();
            lvi.SubItems.Add(pSpro.strName);
            this.lstAttr.Items.Add(lvi);
            this.lstAttr.EnsureVisible(lstAttr.Items[lstAttr.Items.Count - 1].Index);
        }

        /// <summary>
        /// Relabels every row whose ID parses to oldKey with newKey and with the name stored under
        /// newKey. If newKey cannot be read, the row stays as it was. Rows with non-numeric text
        /// are skipped.
        /// </summary>
        private void ModifyItem(uint oldKey, uint newKey)
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB())
                return;

            T_SPRO_D_CS pSpro = new T_SPRO_D_CS();

            uint nKey = 0;
            for (int i = 0; i < lstAttr.Items.Count; i++)
            {
                if (!uint.TryParse(lstAttr.Items[i].Text, out nKey))
                    continue;
                if (oldKey != nKey)
                    continue;

                if (pDocPoint.attrAdapter.GetSpro(newKey, pSpro))
                {
                    lstAttr.Items[i].Text = newKey.ToString();
                    // The last subitem is the name column, because each row holds exactly the ID
                    // text plus one name subitem.
                    lstAttr.Items[i].SubItems[lstAttr.Items[i].SubItems.Count - 1].Text = pSpro.strName;
                    lstAttr.EnsureVisible(i);
                }
            }
            lstAttr.Update();
        }

        /// <summary>
        /// Removes the rows whose ID equals key, then moves the selection to a neighbouring row.
        /// </summary>
        private void DeleteItem(uint key)
        {
            int nSelectedItemCount = lstAttr.Items.Count;
            if (nSelectedItemCount < 1)
                return;

            List<int> listDel = new List<int>();
            uint id = 0;
            for (int i = 0; i < lstAttr.Items.Count; i++)
            {
                if (!uint.TryParse(lstAttr.Items[i].Text, out id))
                    continue;
                if (key != id)
                    continue;
                listDel.Add(i);
            }

            // Rows are removed from the highest index down, so earlier removals do not shift
            // indices still waiting to be removed. For example, with matches at 2 and 5, row 5
            // goes first and then row 2.
            listDel.Sort();
            for (int i = (listDel.Count - 1); i >= 0; i--)
            {
                lstAttr.Items.RemoveAt(listDel[i]);
            }

            lstAttr.Update();

            foreach (ListViewItem item in lstAttr.Items)
                item.Selected = false;
            // Selects the row that moved up into the first removed slot, or the last row if that
            // slot is past the end. With 5 rows and index 1 deleted, row 1 (the old row 2) is
            // selected. With index 4 deleted, 4 rows remain and row 3 is selected. Selecting fires
            // lstAttr_SelectedIndexChanged, which loads that record.
            int index = -1;
            if ((listDel.Count > 0) && (lstAttr.Items.Count > 0))
            {
                if (listDel[0] < (lstAttr.Items.Count - 1))
                    index = listDel[0];
                else
                    index = lstAttr.Items.Count - 1;
            }
            if (index >= 0)
            {
                lstAttr.Items[index].Selected = true;
                lstAttr.EnsureVisible(index);
            }
        }

        /// <summary>
        /// Collects the IDs of all selected rows whose text parses and deletes them in one database
        /// call. The rows disappear later, when notifyUpdate receives SPRO_DEL.
        /// </summary>
        private void DeleteItems()
        {
            int nSelectedItemCount = lstAttr.SelectedItems.Count;
            if (nSelectedItemCount < 1)
                return;

            List<uint> listDel = new List<uint>();
            uint id;
            foreach (ListViewItem item in lstAttr.SelectedItems)
            {
                id = 0;
                if (uint.TryParse(item.Text, out id))
                    listDel.Add(id);
            }

            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB())
                return;

            pDocPoint.attrAdapter.DelSpro(listDel.ToArray());
        }


        /// <summary>
        /// Rebuilds the list from the database's visible key list, ignoring the hidden keys. VBOUND
        /// and FSTRUCT records are never listed here. One T_SPRO_D_CS is reused for every key, and
        /// GetSpro overwrites it each time.
        /// </summary>
        private void InitList()
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            pDocPoint.isConnectDB();

            lstAttr.Items.Clear();

            uint[] keyList;
            uint[] keyHiddenList;
            // keyList is read only when GetSproKeyList returns a positive value. Otherwise the
            // list stays empty after the Clear above.
            if (pDocPoint.attrAdapter.GetSproKeyList(out keyList, out keyHiddenList) > 0)
            {
                T_SPRO_D_CS spro = new T_SPRO_D_CS();

                foreach (uint key in keyList)
                {
                    if (pDocPoint.attrAdapter.GetSpro(key, spro))
                    {
                        if (spro.nElemType != (uint)D_SPRO_TYPE._SPRO_VBOUND && spro.nElemType != (uint)D_SPRO_TYPE._SPRO_FSTRUCT)
                        {
                            ListViewItem item = new ListViewItem();
                            item.Text = key.ToString();
                            item.SubItems.Add(spro.strName);

                            lstAttr.Items.Add(item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hides the stiffness-error label and fills the type combo. OnLoadForm calls this before
        /// DataToDlg so that SetModelType finds keys to select.
        /// </summary>
        public override void InitCtrls()
        {
            lblStiffCalcError.Hide();
            InitComboCtrl();
        }

        /// <summary>
        /// Each item's key is the element type value and its text comes from
        /// CAttrAdapter.GetSproType. GetModelType casts the selected key straight back to
        /// D_SPRO_TYPE.
        /// </summary>
        private void InitComboCtrl()
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB())
                return;

            cmbType.ResetItem();
            List<int> lNewModuleList = new List<int>();
            pDocPoint.attrAdapter.GetSproTypeListByModule(lNewModuleList);

            string strType = string.Empty;
            foreach (int type in lNewModuleList)
            {
                strType = CAttrAdapter.GetSproType(type);
                cmbType.AddItem((uint)type, strType);
            }
        }

        /// <summary>
        /// Replaces the size list with the database sizes for the selected type and shape, under
        /// the fixed standard and sub-shape. Items are plain strings with no keys, so selecting by
        /// name goes through CmbSizeSetCurrentSelByStr.
        /// </summary>
        private void InitCmbSize()
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            pDocPoint.isConnectDB();

            string sproType = CAttrAdapter.GetSproType((int)cmbType.GetCurSelKey());
            string strShape = CAttrAdapter.GetShapeName((int)cmbShape.GetCurSelKey());
            List<string> sizeNameList = new List<string>();

            pDocPoint.attrAdapter.GetSproSizeDBList(sproType, _standard, strShape, _subShape, sizeNameList);
            cmbSize.Items.Clear();
            foreach (string size in sizeNameList)
                cmbSize.Items.Add(size);
        }

        /// <summary>
        /// Shapes are always requested for the beam type, whatever type is selected, because the
        /// section panel is only shown for beams. Each key is the D_SHAPE value and its text is
        /// GetShapeName of that value.
        /// </summary>
        private void InitShapeComboCtrl()
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB())
                return;

            List<int> shapeList = new List<int>();
            pDocPoint.attrAdapter.GetShapeListBySproType((int)D_SPRO_TYPE._SPRO_SREC, shapeList);
            cmbShape.ResetItem();

            foreach (int shapeType in shapeList)
                cmbShape.AddItem((uint)shapeType, CAttrAdapter.GetShapeName(shapeType));
        }
        #endregion
        #region 그리드 관련
        /// <summary>
        /// Creates both Syncfusion grids in code, because they are not part of InitializeComponent.
        /// Both grids start with zero rows and columns. Their real content comes from their
        /// Initialize calls in DataToDlg, the combo handlers and btnClear_Click.
        /// </summary>
        private void InitializeGrid()
        {
            // Five named base styles go into each grid's BaseStylesMap, and cells refer to them by
            // Name. "Row Header" and "Column Header" inherit from "Header" through their BaseStyle
            // setting.
            Syncfusion.Windows.Forms.Grid.GridBaseStyle spgbDay = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle spgNumber = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle spgColHeader = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle spgStandard = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle spgHeader = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();

            this.CommonGrid = new CymeVio.FStructuralPropertyGrid();
            this.grpCommonParam.SuspendLayout();
            this.SuspendLayout();
            // spgbDay
            this.CommonGrid.AutoSize = true;
            spgbDay.Name = "Row Header";
            spgbDay.StyleInfo.BaseStyle = "Header";
            spgbDay.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            spgbDay.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            spgNumber.Name = "MIDAS Header";
            spgNumber.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            spgNumber.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            spgNumber.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            spgNumber.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            spgNumber.StyleInfo.CellType = "Static";
            spgNumber.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            spgNumber.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            spgNumber.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            spgColHeader.Name = "Column Header";
            spgColHeader.StyleInfo.BaseStyle = "Header";
            spgColHeader.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            spgStandard.Name = "Standard";
            spgStandard.StyleInfo.Font.Facename = "Tahoma";
            spgStandard.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            spgHeader.Name = "Header";
            spgHeader.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            spgHeader.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            spgHeader.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            spgHeader.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            spgHeader.StyleInfo.CellType = "Header";
            spgHeader.StyleInfo.Font.Bold = true;
            spgHeader.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            spgHeader.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.CommonGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] { spgbDay, spgNumber, spgColHeader, spgStandard, spgHeader });
            this.CommonGrid.ColCount = 0;
            this.CommonGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] { new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35), new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35), new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35), new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35), new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35), new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35), new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35), new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35), new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35), new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35), new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35), new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35), new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35) });
            this.CommonGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.Down;
            this.CommonGrid.Location = new System.Drawing.Point(8, 20);
            this.CommonGrid.Name = "CommonParam";
            this.CommonGrid.OriginCellColor = System.Drawing.Color.Empty;
            this.CommonGrid.RowCount = 0;
            this.CommonGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] { new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21), new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21), new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21), new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21), new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21), new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21), new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21), new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21), new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21), new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21), new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21), new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21), new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21) });
            this.CommonGrid.Size = new System.Drawing.Size(362, 413);
            this.CommonGrid.TabIndex = 0;
            this.CommonGrid.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

            // CommonGrid sits in grpCommonParam, which stays visible for every element type.
            // SectionGrid goes into grpSection, which ChangeDlgForBeam hides for types other than
            // beams.
            this.grpCommonParam.Controls.Add(this.CommonGrid);




            // 단면보
            this.SectionGrid = new CymeVio.FStructuralPropertySectionGrid();
            this.grpSection.SuspendLayout();
            this.SuspendLayout();
            // spgbDay
            this.SectionGrid.AutoSize = true;
            // The same five style objects from above are given the same values again and are
            // registered in SectionGrid's style map as well.
            spgbDay.Name = "Row Header";
            spgbDay.StyleInfo.BaseStyle = "Header";
            spgbDay.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            spgbDay.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            spgNumber.Name = "MIDAS Header";
            spgNumber.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            spgNumber.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            spgNumber.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            spgNumber.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            spgNumber.StyleInfo.CellType = "Static";
            spgNumber.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            spgNumber.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            spgNumber.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            spgColHeader.Name = "Column Header";
            spgColHeader.StyleInfo.BaseStyle = "Header";
            spgColHeader.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            spgStandard.Name = "Standard";
            spgStandard.StyleInfo.Font.Facename = "Tahoma";
            spgStandard.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            spgHeader.Name = "Header";
            spgHeader.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            spgHeader.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            spgHeader.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            spgHeader.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            spgHeader.StyleInfo.CellType = "Header";
            spgHeader.StyleInfo.Font.Bold = true;
            spgHeader.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            spgHeader.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.SectionGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] { spgbDay, spgNumber, spgColHeader, spgStandard, spgHeader });
            this.SectionGrid.ColCount = 0;
            this.SectionGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] { new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35), new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35), new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35), new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35), new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35), new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35), new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35), new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35), new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35), new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35), new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35), new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35), new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35) });
            this.SectionGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.Down;
            // Placed under picShape, whose designer position is y 43 with height 139. The image
            // ends at y 182, so the grid starts 8 pixels below it.
            this.SectionGrid.Location = new System.Drawing.Point(8, 190);
            this.SectionGrid.Name = "CommonParam";
            this.SectionGrid.OriginCellColor = System.Drawing.Color.Empty;
            this.SectionGrid.RowCount = 0;
            this.SectionGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] { new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21), new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21), new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21), new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21), new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21), new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21), new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21), new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21), new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21), new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21), new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21), new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21), new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21) });
            this.SectionGrid.Size = new System.Drawing.Size(291, 291);
            this.SectionGrid.TabIndex = 0;
            this.SectionGrid.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

            this.grpSection.Controls.Add(this.SectionGrid);
        }
        #endregion
        #region 창 컨트롤
        /// <summary>
        /// Element type currently chosen in cmbType. Add and modify use this, not _baseSpro, so a
        /// type changed by the user is what gets saved.
        /// </summary>
        private D_SPRO_TYPE GetModelType()
        {
            return (D_SPRO_TYPE)(int)cmbType.GetCurSelKey();
        }

        /// <summary>
        /// Selects type, shape and size from the values held in _baseSpro, not from the argument.
        /// Each combo's items depend on the one before it, so they must be set in this order.
        /// </summary>
        private void SetModelType(D_SPRO_TYPE nType)
        {
            // A record with no element type (0) is treated as a beam, and _baseSpro itself is
            // changed so that later reads agree.
            if (_baseSpro.nElemType == 0)
                _baseSpro.nElemType = (uint)D_SPRO_TYPE._SPRO_SREC;
            cmbType.SetCurrentSelByKey(_baseSpro.nElemType);

            // The shape list must exist before a shape can be selected. The size list depends on
            // both the selected type and shape, so it is rebuilt afterwards and then chosen by the
            // stored database name. Inside DataToDlg the resulting shape and size events do not
            // touch the section grid, because _IsLoading is set.
            InitShapeComboCtrl();
            cmbShape.SetCurrentSelByKey(_baseSpro.Sect.nShape);

            InitCmbSize();
            CmbSizeSetCurrentSelByStr(_baseSpro.Sect.Prop1.strDBName);
        }
        


        /// <summary>
        /// Shows the red stiffness-input message when bSuccess is false and hides it when true.
        /// </summary>
        internal void ShowHideStiffMsg(bool bSuccess)
        {
            if (bSuccess)
            {
                lblStiffCalcError.Hide();
            }
            else
            {
                lblStiffCalcError.Show();
            }
        }

        /// <summary>
        /// Selects the first size whose text exactly matches strName. If none matches, the last
        /// item is selected. For example, with items [A, B, C] and the name "X", index 2 is
        /// selected. On an empty list the index is -1, which clears the selection.
        /// </summary>
        private void CmbSizeSetCurrentSelByStr(string strName)
        {
            int nDefaultIdx = cmbSize.Items.Count - 1;

            for (int i = 0; i < cmbSize.Items.Count; i++)
            {
                if (cmbSize.Items[i].ToString() == strName)
                {
                    nDefaultIdx = i;
                    break;
                }
            }
            cmbSize.SelectedIndex = nDefaultIdx;
        }

        /// <summary>
        /// Builds a section from the current shape and SectionGrid values, always with the simple
        /// sub-shape. Unlike add and modify, it does not set Prop1.strDBName.
        /// </summary>
        public T_SPRO_SECT_CS GetSectionData()
        {
            T_SPRO_SECT_CS pSect = new T_SPRO_SECT_CS();
            pSect.nShape = cmbShape.GetCurSelKey();
            pSect.nSubShape = (uint)D_PSC_SUBTYPE._PSC_SIMPLE;
            pSect.Prop1 = SectionGrid.SaveData((D_SHAPE)(int)pSect.nShape);

            return pSect;
        }

        #endregion

        #region 기본 함수/특수 함수
        /// <summary>
        /// Loads _baseSpro and the matching type record into the dialog, either from the database
        /// for SelectedKey or as defaults for a new record. It then drives the combos, both grids
        /// and the beam layout from them. Everything between setting _IsLoading and clearing it
        /// runs with the change handlers muted.
        /// </summary>
        private void DataToDlg()
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB())
                return;

            _IsLoading = true;

            if (_baseSpro == null)
            {
                _baseSpro = new T_SPRO_D_CS();
                _baseSpro.Initialize();
            }
            // Stored record: the ID box shows its key and its row is selected. Selecting fires
            // lstAttr_SelectedIndexChanged, which returns because _IsLoading is set, so DataToDlg
            // is not re-entered.
            if (SelectedKey > 0 && pDocPoint.attrAdapter.GetSpro(SelectedKey, _baseSpro))
            {
                this.txtID.Text = SelectedKey.ToString();

                ListViewRows.SelectByText(lstAttr, SelectedKey.ToString());
            }
            else
            {
                // New record: fields are reset, the ID box offers the next free key for Add, the
                // type comes from SelectedType, and the shape defaults to MSH_SECT_SRND.
                _baseSpro.Initialize();
                this.txtID.Text = pDocPoint.attrAdapter.GetSproNewKey().ToString();
                _baseSpro.nElemType = (uint)SelectedType;
                _baseSpro.Sect.nShape = (uint)D_SHAPE.MSH_SECT_SRND;
            }

            // Runs before the grids are filled, so the type, shape and size combos match the
            // record that the grids describe.
            SetModelType((D_SPRO_TYPE)(int)_baseSpro.nElemType);
            txtName.Text = _baseSpro.strName;

            object proObj = DBNull.Value;

            // The section grid shows the stored section properties, not database defaults for the
            // selected size. The shape and size handlers skip their own grid reset while loading,
            // which keeps these values.
            SectionGrid.Initialize((D_SHAPE)(int)_baseSpro.Sect.nShape, _baseSpro.Sect.Prop1, false);

            // Every case follows the same pattern. Create the type record if needed, load it for a
            // stored key, and fall back to defaults for a new key or a failed read.
            // CommonGrid.Initialize then gets it as an untyped object together with the type. A
            // type not listed leaves proObj as DBNull.Value.
            switch ((D_SPRO_TYPE)(int)_baseSpro.nElemType)
            {
                case D_SPRO_TYPE._SPRO_SREC:
                    {
                        if (_beamSpro == null)
                            _beamSpro = new T_SPRO_FLIP_BEAM_CS();

                        if (SelectedKey > 0)
                        {
                            if (!pDocPoint.attrAdapter.GetSproFlipBeam(SelectedKey, _beamSpro))
                            {
                                _beamSpro.Initialize();
                            }
                        }
                        else
                        {
                            _beamSpro.Initialize();
                        }
                        proObj = _beamSpro;
                    }
                    break;
                case D_SPRO_TYPE._SPRO_LSPRING:
                    {
                        if (_lspringSpro == null)
                            _lspringSpro = new T_SPRO_FLIP_LSPRING_CS();

                        if (SelectedKey > 0)
                        {
                            if (!pDocPoint.attrAdapter.GetSproFlipLSpring(SelectedKey, _lspringSpro))
                            {
                                _lspringSpro.Initialize();
                            }
                        }
                        else
                        {
                            _lspringSpro.Initialize();
                        }
                        proObj = _lspringSpro;
                    }
                    break;
                case D_SPRO_TYPE._SPRO_NSPRING:
                    {
                        if (_nspringSpro == null)
                            _nspringSpro = new T_SPRO_FLIP_NSPRING_CS();

                        if (SelectedKey > 0)
                        {
                            if (!pDocPoint.attrAdapter.GetSproFlipNSpring(SelectedKey, _nspringSpro))
                            {
                                _nspringSpro.Initialize();
                            }
                        }
                        else
                        {
                            _nspringSpro.Initialize();
                        }
                        proObj = _nspringSpro;
                    }
                    break;
                case D_SPRO_TYPE._SPRO_JOINT:
                    {
                        if (_jointSpro == null)
                            _jointSpro = new T_SPRO_FLIP_JOINT_CS();

                        if (SelectedKey > 0)
                        {
                            if (!pDocPoint.attrAdapter.GetSproFlipJoint(SelectedKey, _jointSpro))
                            {
                                _jointSpro.Initialize();
                            }
                        }
                        else
                        {
                            _jointSpro.Initialize();
                        }
                        proObj = _jointSpro;
                    }
                    break;
                case D_SPRO_TYPE._SPRO_DAMP:
                    {
                        if (_dampSpro == null)
                            _dampSpro = new T_SPRO_FLIP_DAMP_CS();

                        if (SelectedKey > 0)
                        {
                            if (!pDocPoint.attrAdapter.GetSproFlipDamp(SelectedKey, _dampSpro))
                            {
                                _dampSpro.Initialize();
                            }
                        }
                        else
                        {
                            _dampSpro.Initialize();
                        }
                        proObj = _dampSpro;
                    }
                    break;
                case D_SPRO_TYPE._SPRO_GPILE:
                    {
                        if (_gpileSpro == null)
                            _gpileSpro = new T_SPRO_FLIP_GPILE_CS();

                        if (SelectedKey > 0)
                        {
                            if (!pDocPoint.attrAdapter.GetSproFlipGPile(SelectedKey, _gpileSpro))
                            {
                                _gpileSpro.Initialize();
                            }
                        }
                        else
                        {
                            _gpileSpro.Initialize();
                        }
                        proObj = _gpileSpro;
                    }
                    break;
                case D_SPRO_TYPE._SPRO_MPC:
                    {
                        if (_mpcSpro == null)
                            _mpcSpro = new T_SPRO_FLIP_MPC_CS();

                        if (SelectedKey > 0)
                        {
                            if (!pDocPoint.attrAdapter.GetSproFlipMpc(SelectedKey, _mpcSpro))
                            {
                                _mpcSpro.Initialize();
                            }
                        }
                        else
                        {
                            _mpcSpro.Initialize();
                        }
                        proObj = _mpcSpro;
                    }
                    break;
                case D_SPRO_TYPE._SPRO_FSTRUCT:
                    {
                        if (_fstructSpro == null)
                            _fstructSpro = new T_SPRO_FLIP_FSTRUCT_CS();

                        if (SelectedKey > 0)
                        {
                            if (!pDocPoint.attrAdapter.GetSproFlipFStruct(SelectedKey, _fstructSpro))
                            {
                                _fstructSpro.Initialize();
                            }
                        }
                        else
                        {
                            _fstructSpro.Initialize();
                        }
                        proObj = _fstructSpro;
                    }
                    break;
                case D_SPRO_TYPE._SPRO_VBOUND:
                    {
                        if (_vboundSpro == null)
                            _vboundSpro = new T_SPRO_FLIP_VBOUND_CS();

                        if (SelectedKey > 0)
                        {
                            if (!pDocPoint.attrAdapter.GetSproFlipVBound(SelectedKey, _vboundSpro))
                            {
                                _vboundSpro.Initialize();
                            }
                        }
                        else
                        {
                            _vboundSpro.Initialize();
                        }
                        proObj = _vboundSpro;
                    }
                    break;
                case D_SPRO_TYPE._SPRO_NODALMASS:
                    {
                        if (_nodalmassSpro == null)
                            _nodalmassSpro = new T_SPRO_FLIP_NODALMASS_CS();

                        if (SelectedKey > 0)
                        {
                            if (!pDocPoint.attrAdapter.GetSproFlipNodalMass(SelectedKey, _nodalmassSpro))
                            {
                                _nodalmassSpro.Initialize();
                            }
                        }
                        else
                        {
                            _nodalmassSpro.Initialize();
                        }
                        proObj = _nodalmassSpro;
                    }
                    break;
            }

            CommonGrid.Initialize((D_SPRO_TYPE)(int)_baseSpro.nElemType, proObj);



            // For a beam, the case above has just made _beamSpro non-null, which ChangeDlgForBeam
            // needs in order to read nSpecies.
            ChangeDlgForBeam(_baseSpro.nElemType == (uint)D_SPRO_TYPE._SPRO_SREC);

            // Cleared only here. The early return on a failed connection happens before the flag
            // is set, so it is never left set by that path.
            _IsLoading = false;
        }

        /// <summary>
        /// Checks the input before writing: the ID box is not empty, a parsed ID is at least 1, the
        /// name is not empty, and the ID is not already used. It then saves _baseSpro with the
        /// current type's record. The list row is not added here; it arrives through notifyUpdate's
        /// SPRO_ADD entry.
        /// </summary>
        private void AddStructuralProperty()
        {
            if (txtID.Text == string.Empty)
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NO_ID"), DBAdapter.GetProductName());
                return;
            }
            uint nID = 0;
            if (!uint.TryParse(txtID.Text, out nID) || nID < 1)
            {
                MessageBox.Show(TM._LS("IDS_ERR_INPUT_ID_FAIL"), DBAdapter.GetProductName());
                return;
            }
            if (txtName.Text == string.Empty)
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), DBAdapter.GetProductName());
                return;
            }

            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB())
                return;

            if (pDocPoint.attrAdapter.ExistSpro(nID))
            {
                MessageBox.Show(TM._LS("IDS_ERR_ID_EXIST"), DBAdapter.GetProductName());
                return;
            }

            // Name and type come from the controls. Section and material stay as loaded unless the
            // beam branch below replaces the section.
            _baseSpro.strName = txtName.Text;
            _baseSpro.nElemType = (uint)GetModelType();

            bool bRet = false;
            switch ((D_SPRO_TYPE)(int)_baseSpro.nElemType)
            {
                // Beam: the section takes its shape from cmbShape, its values from SectionGrid and
                // its size name from cmbSize, which must have a selection. The beam parameters
                // come from CommonGrid, with the species taken from the cmbTypeSub key.
                case D_SPRO_TYPE._SPRO_SREC:
                    _baseSpro.Sect.nShape = cmbShape.GetCurSelKey();
                    _baseSpro.Sect.nSubShape = (uint)D_PSC_SUBTYPE._PSC_SIMPLE;
                    _baseSpro.Sect.Prop1 = SectionGrid.SaveData((D_SHAPE)(int)_baseSpro.Sect.nShape);
                    _baseSpro.Sect.Prop1.strDBName = cmbSize.SelectedItem.ToString();

                    _beamSpro = CommonGrid.SaveData_BEAM();
                    _beamSpro.nSpecies = (int)cmbTypeSub.GetCurSelKey();
                    bRet = pDocPoint.attrAdapter.AddSproFlipBeam(nID, _baseSpro, _beamSpro);
                    break;
                // Most types are filled in place through ref into the cached record. Beam and
                // NSPRING instead receive a new object from the grid, which replaces the cached
                // one.
                case D_SPRO_TYPE._SPRO_LSPRING:
                    CommonGrid.SaveData_LSPRING(ref _lspringSpro);
                    bRet = pDocPoint.attrAdapter.AddSproFlipLSpring(nID, _baseSpro, _lspringSpro);
                    break;
                case D_SPRO_TYPE._SPRO_NSPRING:
                    _nspringSpro = CommonGrid.SaveData_NSPRING();
                    bRet = pDocPoint.attrAdapter.AddSproFlipNSpring(nID, _baseSpro, _nspringSpro);
                    break;
                case D_SPRO_TYPE._SPRO_JOINT:
                    CommonGrid.SaveData_JOINT(ref _jointSpro);
                    bRet = pDocPoint.attrAdapter.AddSproFlipJoint(nID, _baseSpro, _jointSpro);
                    break;
                case D_SPRO_TYPE._SPRO_DAMP:
                    CommonGrid.SaveData_DAMP(ref _dampSpro);
                    bRet = pDocPoint.attrAdapter.AddSproFlipDamp(nID, _baseSpro, _dampSpro);
                    break;
                case D_SPRO_TYPE._SPRO_GPILE:
                    CommonGrid.SaveData_GPILE(ref _gpileSpro);
                    bRet = pDocPoint.attrAdapter.AddSproFlipGPile(nID, _baseSpro, _gpileSpro);
                    break;
                case D_SPRO_TYPE._SPRO_MPC:
                    CommonGrid.SaveData_MPC(ref _mpcSpro);
                    bRet = pDocPoint.attrAdapter.AddSproFlipMpc(nID, _baseSpro, _mpcSpro);
                    break;
                case D_SPRO_TYPE._SPRO_FSTRUCT:
                    CommonGrid.SaveData_FSTRUCT(ref _fstructSpro);
                    bRet = pDocPoint.attrAdapter.AddSproFlipFStruct(nID, _baseSpro, _fstructSpro);
                    break;
                case D_SPRO_TYPE._SPRO_VBOUND:
                    CommonGrid.SaveData_VBOUND(ref _vboundSpro);
                    bRet = pDocPoint.attrAdapter.AddSproFlipVBound(nID, _baseSpro, _vboundSpro);
                    break;
                case D_SPRO_TYPE._SPRO_NODALMASS:
                    CommonGrid.SaveData_NODALMASS(ref _nodalmassSpro);
                    bRet = pDocPoint.attrAdapter.AddSproFlipNodalMass(nID, _baseSpro, _nodalmassSpro);
                    break;
            }

            // On success the form is ready for the next entry: the ID box shows the next free key
            // and the name is cleared. The type, section and parameter values stay as they are.
            if (bRet == true)
            {
                txtID.Text = pDocPoint.attrAdapter.GetSproNewKey().ToString();
                txtName.Focus();
                txtName.Text = string.Empty; 
            }
        }
        
        /// <summary>
        /// Saves the dialog over the record in the selected list row. nKey is that row's key and
        /// nID is the ID typed in the box, so the two can differ. The row's label changes later,
        /// when notifyUpdate receives the modify entries.
        /// </summary>
        private void ModifyStructuralProperty()
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB())
                return;

            if (_baseSpro == null)
            {
                _baseSpro = new T_SPRO_D_CS();
                _baseSpro.Initialize();
            }

            if (txtID.Text == string.Empty)
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NO_ID"), DBAdapter.GetProductName());
                return;
            }
            uint nID = 0;
            if (!uint.TryParse(txtID.Text, out nID) || nID < 1)
            {
                MessageBox.Show(TM._LS("IDS_ERR_INPUT_ID_FAIL"), DBAdapter.GetProductName());
                return;
            }

            // The record to change is always the first selected row, not the ID box. With no
            // selection, an error is shown and nothing is written.
            uint nKey = GetSelectedKey();
            if (nKey < 1)
            {
                MessageBox.Show(TM._LS("IDS_ERR_DATA_NOT_EXIST_BYSELECTED"), DBAdapter.GetProductName());
                return;
            }

            // Existence is checked only for the selected key. The ID in txtID is not checked here.
            if (!pDocPoint.attrAdapter.ExistSpro(nKey))
            {
                MessageBox.Show(TM._LS("IDS_ERR_ID_NOT_EXIST"), DBAdapter.GetProductName());
                return;
            }
            if (txtName.Text == string.Empty)
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), DBAdapter.GetProductName());
                return;
            }

            // Save Base
            _baseSpro.strName = txtName.Text;
            _baseSpro.nElemType = (uint)GetModelType();

            bool bRet = false;
            switch (GetModelType())
            {
                case D_SPRO_TYPE._SPRO_SREC:
                    _baseSpro.Sect.nShape = cmbShape.GetCurSelKey();
                    _baseSpro.Sect.nSubShape = (uint)D_PSC_SUBTYPE._PSC_SIMPLE;
                    _baseSpro.Sect.Prop1 = SectionGrid.SaveData((D_SHAPE)(int)_baseSpro.Sect.nShape);
                    _baseSpro.Sect.Prop1.strDBName = cmbSize.SelectedItem.ToString();
                    _beamSpro = CommonGrid.SaveData_BEAM();
                    _beamSpro.nSpecies = (int)cmbTypeSub.GetCurSelKey();
                    bRet = pDocPoint.attrAdapter.ModifySproFlipBeam(nKey, nID, _baseSpro, _beamSpro);
                    break;
                case D_SPRO_TYPE._SPRO_LSPRING:
                    CommonGrid.SaveData_LSPRING(ref _lspringSpro);
                    bRet = pDocPoint.attrAdapter.ModifySproFlipLSpring(nKey, nID, _baseSpro, _lspringSpro);
                    break;
                case D_SPRO_TYPE._SPRO_NSPRING:
                    _nspringSpro = CommonGrid.SaveData_NSPRING();
                    bRet = pDocPoint.attrAdapter.ModifySproFlipNSpring(nKey, nID, _baseSpro, _nspringSpro);
                    break;
                case D_SPRO_TYPE._SPRO_JOINT:
                    CommonGrid.SaveData_JOINT(ref _jointSpro);
                    bRet = pDocPoint.attrAdapter.ModifySproFlipJoint(nKey, nID, _baseSpro, _jointSpro);
                    break;
                case D_SPRO_TYPE._SPRO_DAMP:
                    CommonGrid.SaveData_DAMP(ref _dampSpro);
                    bRet = pDocPoint.attrAdapter.ModifySproFlipDamp(nKey, nID, _baseSpro, _dampSpro);
                    break;
                case D_SPRO_TYPE._SPRO_GPILE:
                    CommonGrid.SaveData_GPILE(ref _gpileSpro);
                    bRet = pDocPoint.attrAdapter.ModifySproFlipGPile(nKey, nID, _baseSpro, _gpileSpro);
                    break;
                case D_SPRO_TYPE._SPRO_MPC:
                    CommonGrid.SaveData_MPC(ref _mpcSpro);
                    bRet = pDocPoint.attrAdapter.ModifySproFlipMpc(nKey, nID, _baseSpro, _mpcSpro);
                    break;
                case D_SPRO_TYPE._SPRO_FSTRUCT:
                    CommonGrid.SaveData_FSTRUCT(ref _fstructSpro);
                    bRet = pDocPoint.attrAdapter.ModifySproFlipFStruct(nKey, nID, _baseSpro, _fstructSpro);
                    break;
                case D_SPRO_TYPE._SPRO_VBOUND:
                    CommonGrid.SaveData_VBOUND(ref _vboundSpro);
                    bRet = pDocPoint.attrAdapter.ModifySproFlipVBound(nKey, nID, _baseSpro, _vboundSpro);
                    break;
                case D_SPRO_TYPE._SPRO_NODALMASS:
                    CommonGrid.SaveData_NODALMASS(ref _nodalmassSpro);
                    bRet = pDocPoint.attrAdapter.ModifySproFlipNodalMass(nKey, nID, _baseSpro, _nodalmassSpro);
                    break;
            }

            // On success the form keeps its values and selects the name text, ready for another
            // edit.
            if (bRet == true)
            {
                txtName.Focus();
                txtName.SelectAll();
            }
        }

        /// <summary>
        /// Deletes the IDs of all selected rows in one database call, skipping rows whose text does
        /// not parse. The rows are removed later through notifyUpdate and DeleteItem.
        /// </summary>
        private void DeleteStructuralProperty()
        {
            int nSelectedItemCount = lstAttr.SelectedItems.Count;
            if (nSelectedItemCount < 1)
                return;

            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB())
                return;

            uint id;
            List<uint> listDel = new List<uint>();
            for (int i = 0; i < lstAttr.SelectedItems.Count; i++)
            {
                if (uint.TryParse(lstAttr.SelectedItems[i].Text, out id))
                    listDel.Add(id);
            }

            pDocPoint.attrAdapter.DelSpro(listDel.ToArray());
        }

        /// <summary>
        /// Key of the first selected row. It returns 0 when nothing is selected or the text is not
        /// numeric, and add and modify never accept 0 as an ID.
        /// </summary>
        private uint GetSelectedKey()
        {
            if (lstAttr.SelectedItems.Count < 1)
                return 0;

            ListViewItem item = lstAttr.SelectedItems[0];

            uint nID = 0; ;
            if (uint.TryParse(item.Text, out nID))
            {
                return nID;
            }

            return 0;
        }

        /// <summary>
        /// ID typed in txtID, or 0 for empty or non-numeric text.
        /// </summary>
        public uint GetIDKey()
        {
            uint nID = 0;
            if (!uint.TryParse(txtID.Text, out nID))
            {
                return 0;
            }

            return nID;
        }
        #endregion

        #region 윈도우 이벤트 처리
        /// <summary>
        /// notifyUpdate is registered only while the window handle exists. It connects after the
        /// handle is created and disconnects after it is destroyed.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            NotifyCtrl.connect(this);
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }
        #endregion
        #region 창 컨트롤 이벤트 처리
        /// <summary>
        /// The order matters. The list must exist before DataToDlg can find and select the row for
        /// SelectedKey. The type combo must be filled before SetModelType can select a key.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitList();
            InitCtrls();
            DataToDlg();
        }

        /// <summary>
        /// When the user picks another element type, that type's record is reset to defaults and
        /// CommonGrid is rebuilt for it. _baseSpro and the section values are left alone. It is
        /// skipped while loading, because DataToDlg fills the grid from stored values instead.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._IsLoading)
                return;

            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB())
                return;

            D_SPRO_TYPE nType = GetModelType();
            switch (nType)
            {
                case D_SPRO_TYPE._SPRO_SREC:
                    {
                        if (_beamSpro == null)
                            _beamSpro = new T_SPRO_FLIP_BEAM_CS();
                        _beamSpro.Initialize();

                        CommonGrid.Initialize(nType, _beamSpro);
                    }
                    break;
                case D_SPRO_TYPE._SPRO_LSPRING:
                    {
                        if (_lspringSpro == null)
                            _lspringSpro = new T_SPRO_FLIP_LSPRING_CS();
                        _lspringSpro.Initialize();

                        CommonGrid.Initialize(nType, _lspringSpro);
                    }
                    break;
                case D_SPRO_TYPE._SPRO_NSPRING:
                    {
                        if (_nspringSpro == null)
                            _nspringSpro = new T_SPRO_FLIP_NSPRING_CS();
                        _nspringSpro.Initialize();

                        CommonGrid.Initialize(nType, _nspringSpro);
                    }
                    break;
                case D_SPRO_TYPE._SPRO_JOINT:
                    {
                        if (_jointSpro == null)
                            _jointSpro = new T_SPRO_FLIP_JOINT_CS();
                        _jointSpro.Initialize();

                        CommonGrid.Initialize(nType, _jointSpro);
                    }
                    break;
                case D_SPRO_TYPE._SPRO_DAMP:
                    {
                        if (_dampSpro == null)
                            _dampSpro = new T_SPRO_FLIP_DAMP_CS();
                        _dampSpro.Initialize();

                        CommonGrid.Initialize(nType, _dampSpro);
                    }
                    break;
                case D_SPRO_TYPE._SPRO_GPILE:
                    {
                        if (_gpileSpro == null)
                            _gpileSpro = new T_SPRO_FLIP_GPILE_CS();
                        _gpileSpro.Initialize();

                        CommonGrid.Initialize(nType, _gpileSpro);
                    }
                    break;
                case D_SPRO_TYPE._SPRO_MPC:
                    {
                        if (_mpcSpro == null)
                            _mpcSpro = new T_SPRO_FLIP_MPC_CS();
                        _mpcSpro.Initialize();

                        CommonGrid.Initialize(nType, _mpcSpro);
                    }
                    break;
                case D_SPRO_TYPE._SPRO_FSTRUCT:
                    {
                        if (_fstructSpro == null)
                            _fstructSpro = new T_SPRO_FLIP_FSTRUCT_CS();
                        _fstructSpro.Initialize();

                        CommonGrid.Initialize(nType, _fstructSpro);
                    }
                    break;
                case D_SPRO_TYPE._SPRO_VBOUND:
                    {
                        if (_vboundSpro == null)
                            _vboundSpro = new T_SPRO_FLIP_VBOUND_CS();
                        _vboundSpro.Initialize();

                        CommonGrid.Initialize(nType, _vboundSpro);
                    }
                    break;
                case D_SPRO_TYPE._SPRO_NODALMASS:
                    {
                        if (_nodalmassSpro == null)
                            _nodalmassSpro = new T_SPRO_FLIP_NODALMASS_CS();
                        _nodalmassSpro.Initialize();

                        CommonGrid.Initialize(nType, _nodalmassSpro);
                    }
                    break;
            }

            // For a beam, _beamSpro has just been set to defaults, so ChangeDlgForBeam selects the
            // default species.
            ChangeDlgForBeam(nType == D_SPRO_TYPE._SPRO_SREC);
        }

        /// <summary>
        /// Switches between the beam layout, with the sub-type combo enabled, the section panel
        /// shown and the designer size, and the smaller layout for other types. A beam call needs
        /// _beamSpro to be non-null. Selecting its species fires cmbTypeSub_SelectedIndexChanged,
        /// which updates CommonGrid.
        /// </summary>
        private void ChangeDlgForBeam(bool isBeamType)
        {
            lblTypeSub.Enabled = isBeamType;
            cmbTypeSub.Enabled = isBeamType;

            if (isBeamType)
            {
                cmbTypeSub.SetCurrentSelByKey((uint)_beamSpro.nSpecies);
                grpSection.Show();
            }
            else
            {
                grpSection.Hide();
            }

            // The beam values are the designer layout captured in the constructor. The other
            // values are the fixed _Else fields.
            this.Size = isBeamType ? _BeamFormSize : _ElseFormSize;
            btnAdd.Location = isBeamType ? _BeamBtnAddLoc : _ElseBtnAddLoc;
            btnModify.Location = isBeamType ? _BeamBtnModifyLoc : _ElseBtnModifyLoc;
            btnDelete.Location = isBeamType ? _BeamBtnDeleteLoc : _ElseBtnDeleteLoc;
            btnClose.Location = isBeamType ? _BeamBtnCloseLoc : _ElseBtnCloseLoc;

            this.Refresh();
        }
        
        private void cmbTypeSub_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Key 0 (the first item added in ApplyLanguage) counts as U type, and any other key
            // does not. There is no _IsLoading check, so this also runs during DataToDlg through
            // ChangeDlgForBeam.
            bool isUType = (cmbTypeSub.GetCurSelKey() != 0) ? false : true;
            CommonGrid.OnShapeSubChanged(isUType);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            AddStructuralProperty();
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            ModifyStructuralProperty();
        }
        
        /// <summary>
        /// Sets Cancel before closing. The designer also gives btnClose the Cancel DialogResult.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Resets the current type's parameters through the type-change handler, clears the name,
        /// and reloads the section from the database. The ID box and the list selection are
        /// unchanged.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            cmbType_SelectedIndexChanged(sender, e);
            this.txtName.Text = string.Empty;
            txtName.Focus();

            uint key = cmbShape.GetCurSelKey();
            
            // InitCmbSize clears the size items, so SelectedItem is null and InitSectionGrid falls
            // back to the last size. That fallback assumes the size list is not empty.
            InitCmbSize();
            InitSectionGrid();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteStructuralProperty();
        }

        /// <summary>
        /// Loads the first selected row into the dialog. Deselecting everything is ignored, so the
        /// controls keep the last record shown. Rows with non-numeric text are ignored.
        /// </summary>
        private void lstAttr_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_IsLoading)
                return;
            if (lstAttr.SelectedItems.Count < 1)
                return;

            ListViewItem item = lstAttr.SelectedItems[0];

            uint id = 0;
            if (uint.TryParse(item.Text, out id))
            {
                SelectedKey = id;
                DataToDlg();
            }
        }

        /// <summary>
        /// Shows the picture for the chosen shape. A shape without a case keeps the previous image.
        /// The size list is always rebuilt, even while loading, because sizes depend on the shape.
        /// </summary>
        private void cmbShape_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((ISupportInitialize)picShape).BeginInit();
            switch ((D_SHAPE)(int)cmbShape.GetCurSelKey())
            {
                case D_SHAPE.MSH_SECT_SRND:
                    this.picShape.Image = Resources.sect_srnd;
                    break;
                case D_SHAPE.MSH_SECT_SRECT:
                    this.picShape.Image = Resources.sect_srec;
                    break;
                case D_SHAPE.MSH_SECT_PIPE:
                    this.picShape.Image = Resources.sect_pipe;
                    break;
                case D_SHAPE.MSH_SECT_BOX:
                    this.picShape.Image = Resources.sect_box;
                    break;
                case D_SHAPE.MSH_SECT_HPILE:
                    this.picShape.Image = Resources.sect_hpile;
                    break;
                case D_SHAPE.MSH_SECT_USER:
                    this.picShape.Image = Resources.sect_user;
                    break;
            }
            ((ISupportInitialize)picShape).EndInit();

            InitCmbSize();

            // While loading, the section grid keeps the stored section values set by DataToDlg
            // instead of database values for the first size.
            if (_IsLoading)
                return;
            InitSectionGrid();
        }

        /// <summary>
        /// Fills SectionGrid with database values for the selected shape and size. It also writes
        /// the matching material into _baseSpro.Matl. The shape name comes from the combo's text,
        /// which equals GetShapeName because InitShapeComboCtrl adds items with that text.
        /// </summary>
        private void InitSectionGrid()
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            pDocPoint.isConnectDB();

            T_SPRO_SECT_PROP_CS newSectProp = new T_SPRO_SECT_PROP_CS();

            string strShapeName = cmbShape.GetCurSelStr();
            D_SHAPE shapeType = (D_SHAPE)(int)cmbShape.GetCurSelKey();

            string strSizeName = string.Empty;
            if (cmbSize.SelectedItem != null)
            {
                strSizeName = cmbSize.SelectedItem.ToString();
            }
            else
            {
                // With no size selected, the last size is chosen. Setting SelectedIndex fires
                // cmbSize_SelectedIndexChanged, which fills the grid first; the lookup below then
                // fills it again.
                cmbSize.SelectedIndex = cmbSize.Items.Count - 1;
                strSizeName = cmbSize.Items[cmbSize.Items.Count - 1].ToString();
            }

            newSectProp.strDBName = strSizeName;
            pDocPoint.attrAdapter.GetSectDBData(_standard, strShapeName, _subShape, newSectProp.strDBName, newSectProp, _baseSpro.Matl);
            SectionGrid.Initialize(shapeType, newSectProp, true);
        }

        /// <summary>
        /// Refreshes SectionGrid for a newly chosen size. A database size loads its values. The
        /// user-defined entry starts either from the previously chosen database size, renamed to
        /// the user entry, or from blank defaults when there was none or it was also user-defined.
        /// For example, choosing size A and then the user entry shows A's values under the user
        /// name.
        /// </summary>
        private void cmbSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_IsLoading)
                return;

            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (!pDocPoint.isConnectDB())
                return;

            string strShapeName = CAttrAdapter.GetShapeName((int)cmbShape.GetCurSelKey());
            string strSizeName = cmbSize.SelectedItem.ToString();

            bool isInit = true;
            // A temporary record receives the section values and material, so neither _baseSpro
            // nor its material changes here.
            T_SPRO_D_CS pTempSpro = new T_SPRO_D_CS();
            if (strSizeName == TM._LS("IDS_SWX_COMM_USER"))
            {
                if (_strBeforeSize == string.Empty || _strBeforeSize == TM._LS("IDS_SWX_COMM_USER"))
                {
                    pTempSpro.Initialize();
                }
                else
                {
                    pDocPoint.attrAdapter.GetSectDBData(_standard, strShapeName, _subShape, _strBeforeSize, pTempSpro.Sect.Prop1, pTempSpro.Matl);
                    isInit = false;
                    pTempSpro.Sect.Prop1.strDBName = TM._LS("IDS_SWX_COMM_USER");
                }
            }
            else
            {
                pDocPoint.attrAdapter.GetSectDBData(_standard, strShapeName, _subShape, strSizeName, pTempSpro.Sect.Prop1, pTempSpro.Matl);
                isInit = false;
            }

            SectionGrid.Initialize((D_SHAPE)(int)cmbShape.GetCurSelKey(), pTempSpro.Sect.Prop1, isInit);
            // Because the loading check returns earlier, sizes selected by DataToDlg are not
            // remembered. Only sizes chosen after loading seed a later switch to the user entry.
            _strBeforeSize = strSizeName;
        }

        /// <summary>
        /// Passes a help request to the main form's online help when the database is connected and
        /// the main form is a FormMainBase. Otherwise nothing happens.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter pDocPoint = DBAdapter.GetDocPoint();
            if (pDocPoint.isConnectDB())
            {
                FormMainBase pFormMain = pDocPoint.CtrlManager.FormMain as FormMainBase;
                if (pFormMain != null)
                    pFormMain.ExecuteOnlineHelp(sender, hlpevent);
            }
        }
        #endregion

        #region 디자이너 코드
        /// <summary>
        /// Disposes the designer's component container, which owns the three MComboBoxStrNData
        /// combos created with it, and then the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout with the section panel visible. The constructor records this size and
        /// these button positions as the beam layout. Neither grid is created here; InitializeGrid
        /// adds them afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpAttributeList = new System.Windows.Forms.GroupBox();
            this.lstAttr = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpGeneral = new System.Windows.Forms.GroupBox();
            this.cmbTypeSub = new MLib.MComboBoxStrNData(this.components);
            this.cmbType = new MLib.MComboBoxStrNData(this.components);
            this.lblTypeSub = new System.Windows.Forms.Label();
            this.txtID = new System.Windows.Forms.TextBox();
            this.lblModelType = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.grpCommonParam = new System.Windows.Forms.GroupBox();
            this.grpSection = new System.Windows.Forms.GroupBox();
            this.lblStiffCalcError = new System.Windows.Forms.Label();
            this.cmbSize = new MLib.MComboBoxStrNData(this.components);
            this.picShape = new System.Windows.Forms.PictureBox();
            this.lblSize = new System.Windows.Forms.Label();
            this.lblShape = new System.Windows.Forms.Label();
            this.cmbShape = new MLib.MComboBoxStrNData(this.components);
            this.grpAttributeList.SuspendLayout();
            this.grpGeneral.SuspendLayout();
            this.grpSection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShape)).BeginInit();
            this.SuspendLayout();
            // 
            // grpAttributeList
            // 
            this.grpAttributeList.Controls.Add(this.lstAttr);
            this.grpAttributeList.Location = new System.Drawing.Point(11, 11);
            this.grpAttributeList.Name = "grpAttributeList";
            this.grpAttributeList.Size = new System.Drawing.Size(157, 522);
            this.grpAttributeList.TabIndex = 4;
            this.grpAttributeList.TabStop = false;
            this.grpAttributeList.Text = "데이터";
            // 
            // lstAttr
            // 
            this.lstAttr.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader1, this.columnHeader2 });
            this.lstAttr.FullRowSelect = true;
            this.lstAttr.GridLines = true;
            this.lstAttr.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstAttr.HideSelection = false;
            this.lstAttr.Location = new System.Drawing.Point(6, 20);
            this.lstAttr.Name = "lstAttr";
            this.lstAttr.ShowItemToolTips = true;
            this.lstAttr.Size = new System.Drawing.Size(145, 496);
            this.lstAttr.TabIndex = 0;
            this.lstAttr.UseCompatibleStateImageBehavior = false;
            this.lstAttr.View = System.Windows.Forms.View.Details;
            this.lstAttr.SelectedIndexChanged += new System.EventHandler(this.lstAttr_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ID";
            this.columnHeader1.Width = 30;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "이름";
            this.columnHeader2.Width = 90;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(716, 539);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(70, 23);
            this.btnDelete.TabIndex = 13;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(640, 539);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(70, 23);
            this.btnModify.TabIndex = 12;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(12, 539);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(70, 23);
            this.btnClear.TabIndex = 10;
            this.btnClear.Text = "초기화";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(564, 539);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(70, 23);
            this.btnAdd.TabIndex = 11;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(792, 539);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(70, 23);
            this.btnClose.TabIndex = 14;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grpGeneral
            // 
            this.grpGeneral.Controls.Add(this.cmbTypeSub);
            this.grpGeneral.Controls.Add(this.cmbType);
            this.grpGeneral.Controls.Add(this.lblTypeSub);
            this.grpGeneral.Controls.Add(this.txtID);
            this.grpGeneral.Controls.Add(this.lblModelType);
            this.grpGeneral.Controls.Add(this.lblID);
            this.grpGeneral.Controls.Add(this.txtName);
            this.grpGeneral.Controls.Add(this.lblName);
            this.grpGeneral.Location = new System.Drawing.Point(174, 12);
            this.grpGeneral.Name = "grpGeneral";
            this.grpGeneral.Size = new System.Drawing.Size(376, 76);
            this.grpGeneral.TabIndex = 15;
            this.grpGeneral.TabStop = false;
            this.grpGeneral.Text = "일반";
            // 
            // cmbTypeSub
            // 
            this.cmbTypeSub.DisplayMember = "strValue";
            this.cmbTypeSub.DropDownHeight = 200;
            this.cmbTypeSub.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTypeSub.DropDownWidth = 120;
            this.cmbTypeSub.FormattingEnabled = true;
            this.cmbTypeSub.IntegralHeight = false;
            this.cmbTypeSub.IsMeasuring = true;
            this.cmbTypeSub.Items.AddRange(new object[] { "휨전단", "아이소파라메틱" });
            this.cmbTypeSub.Location = new System.Drawing.Point(235, 47);
            this.cmbTypeSub.Name = "cmbTypeSub";
            this.cmbTypeSub.Size = new System.Drawing.Size(135, 20);
            this.cmbTypeSub.TabIndex = 8;
            this.cmbTypeSub.ValueMember = "Key";
            this.cmbTypeSub.SelectedIndexChanged += new System.EventHandler(this.cmbTypeSub_SelectedIndexChanged);
            // 
            // cmbType
            // 
            this.cmbType.DisplayMember = "strValue";
            this.cmbType.DropDownHeight = 200;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.DropDownWidth = 120;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.IntegralHeight = false;
            this.cmbType.IsMeasuring = true;
            this.cmbType.Location = new System.Drawing.Point(63, 47);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(107, 20);
            this.cmbType.TabIndex = 7;
            this.cmbType.ValueMember = "Key";
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // lblTypeSub
            // 
            this.lblTypeSub.Location = new System.Drawing.Point(180, 47);
            this.lblTypeSub.Name = "lblTypeSub";
            this.lblTypeSub.Size = new System.Drawing.Size(83, 21);
            this.lblTypeSub.TabIndex = 6;
            this.lblTypeSub.Text = "요소종별";
            this.lblTypeSub.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(31, 17);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(50, 21);
            this.txtID.TabIndex = 2;
            this.txtID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblModelType
            // 
            this.lblModelType.Location = new System.Drawing.Point(6, 47);
            this.lblModelType.Name = "lblModelType";
            this.lblModelType.Size = new System.Drawing.Size(83, 21);
            this.lblModelType.TabIndex = 0;
            this.lblModelType.Text = "요소종류";
            this.lblModelType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblID
            // 
            this.lblID.Location = new System.Drawing.Point(9, 17);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(19, 21);
            this.lblID.TabIndex = 1;
            this.lblID.Text = "ID";
            this.lblID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(130, 17);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(240, 21);
            this.txtName.TabIndex = 4;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(90, 17);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(39, 21);
            this.lblName.TabIndex = 3;
            this.lblName.Text = "이름";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpCommonParam
            // 
            this.grpCommonParam.Location = new System.Drawing.Point(174, 94);
            this.grpCommonParam.Name = "grpCommonParam";
            this.grpCommonParam.Size = new System.Drawing.Size(376, 439);
            this.grpCommonParam.TabIndex = 16;
            this.grpCommonParam.TabStop = false;
            this.grpCommonParam.Text = "파라미터";
            // 
            // grpSection
            // 
            this.grpSection.Controls.Add(this.lblStiffCalcError);
            this.grpSection.Controls.Add(this.cmbSize);
            this.grpSection.Controls.Add(this.picShape);
            this.grpSection.Controls.Add(this.lblSize);
            this.grpSection.Controls.Add(this.lblShape);
            this.grpSection.Controls.Add(this.cmbShape);
            this.grpSection.Location = new System.Drawing.Point(556, 12);
            this.grpSection.Name = "grpSection";
            this.grpSection.Size = new System.Drawing.Size(305, 521);
            this.grpSection.TabIndex = 17;
            this.grpSection.TabStop = false;
            this.grpSection.Text = "단면정보";
            // 
            // lblStiffCalcError
            // 
            this.lblStiffCalcError.AutoSize = true;
            this.lblStiffCalcError.ForeColor = System.Drawing.Color.Red;
            this.lblStiffCalcError.Location = new System.Drawing.Point(6, 494);
            this.lblStiffCalcError.Name = "lblStiffCalcError";
            this.lblStiffCalcError.Size = new System.Drawing.Size(173, 12);
            this.lblStiffCalcError.TabIndex = 14;
            this.lblStiffCalcError.Text = "강성계산이 올바르지 않습니다.";
            // 
            // cmbSize
            // 
            this.cmbSize.DisplayMember = "strValue";
            this.cmbSize.DropDownHeight = 200;
            this.cmbSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSize.FormattingEnabled = true;
            this.cmbSize.IntegralHeight = false;
            this.cmbSize.IsMeasuring = true;
            this.cmbSize.Location = new System.Drawing.Point(205, 17);
            this.cmbSize.Name = "cmbSize";
            this.cmbSize.Size = new System.Drawing.Size(94, 20);
            this.cmbSize.TabIndex = 12;
            this.cmbSize.ValueMember = "Key";
            this.cmbSize.SelectedIndexChanged += new System.EventHandler(this.cmbSize_SelectedIndexChanged);
            // 
            // picShape
            // 
            this.picShape.BackColor = System.Drawing.Color.Black;
            this.picShape.Image = CymeVio.Properties.Resources.sect_hpile;
            this.picShape.InitialImage = CymeVio.Properties.Resources.sect_hpile;
            this.picShape.Location = new System.Drawing.Point(21, 43);
            this.picShape.Name = "picShape";
            this.picShape.Size = new System.Drawing.Size(267, 139);
            this.picShape.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picShape.TabIndex = 11;
            this.picShape.TabStop = false;
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(161, 21);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(29, 12);
            this.lblSize.TabIndex = 9;
            this.lblSize.Text = "단면";
            // 
            // lblShape
            // 
            this.lblShape.AutoSize = true;
            this.lblShape.Location = new System.Drawing.Point(6, 21);
            this.lblShape.Name = "lblShape";
            this.lblShape.Size = new System.Drawing.Size(29, 12);
            this.lblShape.TabIndex = 7;
            this.lblShape.Text = "형상";
            // 
            // cmbShape
            // 
            this.cmbShape.DisplayMember = "strValue";
            this.cmbShape.DropDownHeight = 200;
            this.cmbShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShape.FormattingEnabled = true;
            this.cmbShape.IntegralHeight = false;
            this.cmbShape.IsMeasuring = true;
            this.cmbShape.Location = new System.Drawing.Point(49, 17);
            this.cmbShape.Name = "cmbShape";
            this.cmbShape.Size = new System.Drawing.Size(94, 20);
            this.cmbShape.TabIndex = 8;
            this.cmbShape.ValueMember = "Key";
            this.cmbShape.SelectedIndexChanged += new System.EventHandler(this.cmbShape_SelectedIndexChanged);
            // 
            // FStructuralProperty
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(873, 574);
            this.Controls.Add(this.grpSection);
            this.Controls.Add(this.grpCommonParam);
            this.Controls.Add(this.grpGeneral);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpAttributeList);
            this.Name = "FStructuralProperty";
            this.Text = "구조/경계요소 정의";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpAttributeList.ResumeLayout(false);
            this.grpGeneral.ResumeLayout(false);
            this.grpGeneral.PerformLayout();
            this.grpSection.ResumeLayout(false);
            this.grpSection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShape)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
