/*
 * Runs a dialog that lists stored structural property records by ID and name, loads the selected
 * one into editing controls, and sends additions, changes and deletions to the document's
 * attribute adapter. Editing is split between a parameter grid rebuilt for the chosen element type
 * and, for the beam type only, a section panel driven by shape and size combos filled from a fixed
 * JIS catalog. List rows are added, relabelled and removed only in notifyUpdate, which replays the
 * database update buffer it is handed, so the add, modify and delete commands never touch rows
 * directly. A shared _IsLoading flag and the remembered SelectedType keep the list and combo
 * handlers from reloading or overwriting data while DataToDlg fills the controls. Load order
 * matters: the list, the type combo and the captured layout must exist before DataToDlg runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GTS2D_adp;
using MAF.UI.Forms.Grid;

namespace CymeVio
{
    public partial class StructuralPropertyLiqcaForm : SFormBase, DBUpdateConnector
    {
        #region Properties

        /// <summary>
        /// Key of the record shown for editing; 0, or a key the database cannot read, makes
        /// DataToDlg set up a fresh entry instead. It is set from list clicks and by InsertItem, so
        /// a newly added record becomes the current key.
        /// </summary>
        public uint SelectedKey
        {
            get { return _selectedKey; }
            set { _selectedKey = value; }
        }
        /// <summary>
        /// Element type the parameter grid was last built for. cmbType_SelectedIndexChanged
        /// compares against it to skip rebuilding when the type did not change, and DataToDlg reads
        /// it as the type of a new entry.
        /// </summary>
        public gdbAdapter.D_SPRO_TYPE SelectedType
        {
            get { return _selectedType; }
            set { _selectedType = value; }
        }

        #endregion

        #region Constructors & Dispose
        public StructuralPropertyLiqcaForm()
        {
            InitializeComponent();
            ApplyLanguage();

            // The grids are built in code and placed inside grpCommonParam and grpSection, so
            // InitializeComponent must already have created those group boxes; InitParent can only
            // follow once both grids exist.
            InitializeGrid();
            CommonGrid.InitParent(this);
            SectionGrid.InitParent(this);
        }

        //----------------------------------------
        ~StructuralPropertyLiqcaForm()
        {
        }
        //----------------------------------------

        protected override void ApplyLanguage()
        {
            //-----------------------------------------------
            this.grpGeneral.Text = TM._LS("IDS_GENERAL");
            // Every label gets its text from TM._LS by resource ID; several are assigned again
            // further down with a two-argument call, and because those run later their result is
            // the text finally shown.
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
            //-----------------------------------------------

            this.grpAttributeList.Text = TM._LS("데이터", "IDS_DATA");
            // The ID column header is a fixed string and is not looked up.
            this.columnHeader1.Text = "ID";
            this.columnHeader2.Text = TM._LS("IDS_NAME");
            this.lblModelType.Text = TM._LS("요소종류", "IDS_SWX_COMM_ELEMENT_TYPE");

            this.grpCommonParam.Text = TM._LS("파라미터", "IDS_FLIP_SPRO_PARAM"); // 구조/경계요소 파라미터 정보.
            this.grpSection.Text = TM._LS("단면정보", "IDS_CMD_SPRO_SECTION_INFO");
            this.lblSize.Text = TM._LS("단면", "IDS_SWX_COMM_SECTION");
            this.lblShape.Text = TM._LS("형상", "IDS_SWX_COMM_SHAPE");

            this.Text = TM._LS("구조/경계요소 정의", "IDS_FLIP_SPRO_NAME");
        }
        //----------------------------------------
        
        #endregion

        #region Public Methods

        public void notifyUpdate(
            int lHint,
            int nDBID,
            int nCMD,
            bool bDirectDrawLabel
            )
        {
            // Only the _BUFFER_AFTER hint is acted on; every other hint returns at once. The
            // replay reads UpdateCommand and UpdateKey as parallel arrays of NCurrentBufferSize
            // entries, in buffer order.
            if (lHint != gdbAdapter.D_UPDATE._BUFFER_AFTER)
                return;

            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            pDBAdapter.isConnectDB();

            if (pDBAdapter == null)
                return;

            if (pDBAdapter.NCurrentBufferSize < 1)
                return;

            // A modify arrives as a pair: an SPRO_MFD entry records its key in newKey, and the
            // next SPRO_MFS entry relabels the list row holding its own key with that value. For
            // example the buffer [MFD 7, MFS 3] turns row 3 into row 7. An SPRO_MFS with no
            // SPRO_MFD before it uses the unused key fetched here.
            UInt32 key = 0, newKey = pDBAdapter.attrAdapter.GetSproNewKey();
            for (int i = 0; i < pDBAdapter.NCurrentBufferSize; i++)
            {
                int command = pDBAdapter.UpdateCommand[i];
                key = (UInt32)pDBAdapter.UpdateKey[i];

                if (command == gdbAdapter.D_CMD.SPRO_ADD)
                {
                    // Add here
                    this.InsertItem(key);
                }
                else if (command == gdbAdapter.D_CMD.SPRO_DEL)
                {
                    this.DeleteItem(key);
                }
                else if (command == gdbAdapter.D_CMD.SPRO_MFS)
                {
                    // Modify
                    this.ModifyItem(key, newKey);
                    // Reset after use so a later SPRO_MFS does not pick up the ID recorded for
                    // this pair.
                    newKey = 0;
                }
                else if (command == gdbAdapter.D_CMD.SPRO_MFD)
                {
                    newKey = key;
                }
            } //#end for
        }
        //----------------------------------------
        #endregion

        #region Private Methods

        void InsertItem(UInt32 key)
        {
            // Appends one row (ID as text, name as sub-item) for a record just created; if the
            // record cannot be read the list is left unchanged. The row is scrolled into view and
            // its key becomes SelectedKey, but the row is not selected.
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (!pDBAdapter.isConnectDB())
                return;

            gdbAdapter.T_SPRO_D_CS pAttr = new gdbAdapter.T_SPRO_D_CS();
            if (!pDBAdapter.attrAdapter.GetSpro(key, pAttr))
                return;
            SelectedKey = key;

            ListViewItem lvi = new ListViewItem();
            lvi.Text = key.ToString();
            lvi.SubItems.Add(pAttr.strName);
            lstAttr.Items.Add(lvi);

            lstAttr.EnsureVisible(lstAttr.Items[lstAttr.Items.Count - 1].Index);
        }
        //----------------------------------------

        void ModifyItem(UInt32 oldKey, UInt32 newKey)
        {
            // Every row whose ID text equals oldKey is relabelled with newKey and the name read
            // for newKey, so a record whose ID changed keeps its position in the list. When the
            // record for newKey cannot be read, no row changes.
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (!pDBAdapter.isConnectDB())
                return;

            gdbAdapter.T_SPRO_D_CS pAttr = new gdbAdapter.T_SPRO_D_CS();
            UInt32 key = 0;
            for (int i = 0; i < this.lstAttr.Items.Count; i++)
            {
                if (UInt32.TryParse(lstAttr.Items[i].Text, out key))
                {
                    if (oldKey == key && pDBAdapter.attrAdapter.GetSpro(newKey, pAttr))
                    {
                        this.lstAttr.Items[i].Text = newKey.ToString();
                        // The name sits in the last sub-item; sub-item 0 is the row's own text,
                        // the ID.
                        this.lstAttr.Items[i].SubItems[this.lstAttr.Items[i].SubItems.Count - 1].Text = pAttr.strName;
                        this.lstAttr.EnsureVisible(i);
                    }
                }
            }
            lstAttr.Update();
        }
        //----------------------------------------
        void DeleteItem(UInt32 key)
        {
            int nCount = lstAttr.Items.Count;
            if (nCount < 1)
            {
                return;
            }

            // All rows whose ID equals key are collected first, so duplicate rows are all removed,
            // and they are removed from the highest index down so the indexes still waiting to be
            // removed do not shift.
            List<int> indexes = new List<int>();
            UInt32 compareValue = 0;
            for (int i = 0; i < lstAttr.Items.Count; i++)
            {
                if (UInt32.TryParse(lstAttr.Items[i].Text, out compareValue) && key == compareValue)
                {
                    indexes.Add(i);
                }

            }

            indexes.Sort();
            for (int i = indexes.Count - 1; i >= 0; i--)
            {
                this.lstAttr.Items.RemoveAt(indexes[i]);
            }

            lstAttr.Update();
            // Selection is cleared before being moved to the row that now stands where the first
            // removed row was.
            foreach (ListViewItem itemSelect in lstAttr.Items)
            {
                itemSelect.Selected = false;
            }

            // The new selection is the first removed index, or the new last row when that index is
            // no longer below it. Example: five rows, remove index 2, four rows remain and 2 < 3,
            // so index 2 is selected; remove index 4 instead and 4 < 3 fails, so index 3 is
            // selected. An emptied list selects nothing.
            int index = -1;
            if(indexes.Count > 0 && lstAttr.Items.Count > 0)
            {
                if(indexes[0] < lstAttr.Items.Count - 1)
                {
                    index = indexes[0];
                }
                else
                {
                    index = lstAttr.Items.Count - 1;
                }
            }
            if(index >= 0 )
            {
                lstAttr.Items[index].Selected = true;
                lstAttr.EnsureVisible(index);
            }
        }
        #region reorder code(from mirror)
        /// <summary>
        /// Sends the keys of all selected rows whose text parses as a number to DelSpro in one
        /// call. The list rows are not removed here; DeleteItem removes them when notifyUpdate
        /// replays SPRO_DEL.
        /// </summary>
        void DeleteItems()
        {
            int nCount = lstAttr.SelectedItems.Count;
            if (nCount < 1)
            {
                return;
            }

            List<UInt32> selectedList = new List<uint>();
            UInt32 key;
            foreach (ListViewItem itemSelect in lstAttr.SelectedItems)
            {
                key = 0;
                if (UInt32.TryParse(itemSelect.Text, out key))
                {
                    selectedList.Add(key);
                }
            }
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (!pDBAdapter.isConnectDB())
                return;

            pDBAdapter.attrAdapter.DelSpro(selectedList.ToArray());
        }
        #endregion

        /// <summary>
        /// Rebuilds the list from scratch: every key returned by GetSproKeyList whose record can be
        /// read becomes a row, in the order the keys come back, and keys that fail to read are
        /// skipped. One T_SPRO_D_CS is refilled for every key, and only its name is copied into the
        /// row before the next read.
        /// </summary>
        void InitList()
        {
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            pDBAdapter.isConnectDB();

            lstAttr.Items.Clear();

            UInt32[] keys, TIDs;
            // A count of 0 leaves the list empty.
            if (pDBAdapter.attrAdapter.GetSproKeyList(out keys, out TIDs) > 0)
            {
                gdbAdapter.T_SPRO_D_CS pAttr = new gdbAdapter.T_SPRO_D_CS();

                foreach (UInt32 key in keys)
                {
                    if (pDBAdapter.attrAdapter.GetSpro(key, pAttr))
                    {
                        ListViewItem lvi = new ListViewItem();
                        lvi.Text = key.ToString();
                        lvi.SubItems.Add(pAttr.strName);
                        lstAttr.Items.Add(lvi);
                    }
                }
            }
        }
        //----------------------------------------
        
        public override void InitCtrls()
        {
            // The stiffness error label starts hidden; only ShowHideStiffMsg(false) shows it
            // again.
            lblStiffCalcError.Hide();

            InitComboCtrl();
        }
        void InitComboCtrl()
        {
            // Fills cmbType with the element types GetSproTypeListByModule returns, keyed by the
            // numeric type value so GetModelType can cast the key straight back to D_SPRO_TYPE.
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (!pDBAdapter.isConnectDB())
                return;

            // Model Type
            cmbType.ResetItem();
            List<int> types = new List<int>();
            pDBAdapter.attrAdapter.GetSproTypeListByModule(types);
            string strType = String.Empty;
            foreach (int type in types)
            {
                strType = gdbAdapter.CAttrAdapter.GetSproType(type);
                cmbType.AddItem((uint)type, strType);
            }
        }
        void InitCmbSize()
        {
            // The size list depends on the current type and shape selections plus the fixed
            // _standard and _subShape, so cmbType and cmbShape must be set before this runs.
            // Clearing Items drops the current size selection; callers choose a size afterwards
            // through CmbSizeSetCurrentSelByStr or InitSectionGrid.
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            pDBAdapter.isConnectDB();

            string strSproType = gdbAdapter.CAttrAdapter.GetSproType((int)cmbType.GetCurSelKey());
            string strShapeType = gdbAdapter.CAttrAdapter.GetShapeName((int)cmbShape.GetCurSelKey());

            List<string> sizeList = new List<string>();
            pDBAdapter.attrAdapter.GetSproSizeDBList(strSproType, _standard, strShapeType, _subShape, sizeList);

            cmbSize.Items.Clear();
            foreach (string size in sizeList)
            {
                this.cmbSize.Items.Add(size);
            }
        }

        void InitShapeComboCtrl()
        {
            // Shapes are always requested for _BEAM_BD, whatever type cmbType currently shows;
            // only the beam type keeps the section panel visible.
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (!pDBAdapter.isConnectDB())
                return;

            // Grade Type
            List<int> shapes = new List<int>();
            pDBAdapter.attrAdapter.GetShapeListBySproType((int)gdbAdapter.D_SPRO_TYPE._BEAM_BD, shapes);
            this.cmbShape.ResetItem();
            foreach (int shape in shapes)
            {
                this.cmbShape.AddItem((uint)shape, gdbAdapter.CAttrAdapter.GetShapeName(shape));
            }
        }

        // Syncfusion.Windows.Forms.Grid Sectiong Description=========================
        void InitializeGrid()
        {
            // Both grids are created here rather than in InitializeComponent; each gets its own
            // set of the five named base styles before being added to its group box.
            InitializeCommonGrid();
            InitializeSectionGrid();
        }

        void InitializeCommonGrid()
        {
            // Each grid gets separate style instances. Row Header and Column Header point to the
            // Header style by its name, so the style names set below must stay matching.
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();

            this.CommonGrid = new StructuralPropertyLiqcaGrid();
            this.grpCommonParam.SuspendLayout();
            this.SuspendLayout();
            this.CommonGrid.AutoSize = true;
            // 
            // gridBaseStyle1
            // 
            gridBaseStyle1.Name = "Row Header";
            // BaseStyle names another style in BaseStylesMap, so this one takes its borders, cell
            // type and bold font from the Header style defined below and overrides only alignment
            // and fill.
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            // 
            // gridBaseStyle2
            // 
            gridBaseStyle2.Name = "MIDAS Header";
            gridBaseStyle2.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle2.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle2.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle2.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle2.StyleInfo.CellType = "Static";
            gridBaseStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle2.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            // 
            // gridBaseStyle3
            // 
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            // 
            // gridBaseStyle4
            // 
            gridBaseStyle4.Name = "Standard";
            gridBaseStyle4.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            // 
            // gridBaseStyle5
            // 
            gridBaseStyle5.Name = "Header";
            gridBaseStyle5.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Raised);
            gridBaseStyle5.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Raised);
            gridBaseStyle5.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Raised);
            gridBaseStyle5.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Raised);
            gridBaseStyle5.StyleInfo.CellType = "Header";
            gridBaseStyle5.StyleInfo.Font.Bold = true;
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.ForwardDiagonal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle5.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;

            // CommonGrid 
            this.CommonGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
                gridBaseStyle1,
                gridBaseStyle2,
                gridBaseStyle3,
                gridBaseStyle4,
                gridBaseStyle5});
            // Columns and rows start at zero. Every width and height entry below names index 0, so
            // each one repeats the width 35 or height 21 for that single index.
            this.CommonGrid.ColCount = 0;
            this.CommonGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
                new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
                new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
                new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
                new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
                new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
                new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
                new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
                new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
                new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
                new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
                new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
                new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
                new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.CommonGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.Down;
            this.CommonGrid.Location = new System.Drawing.Point(8, 20);
            this.CommonGrid.Name = "CommonParam";
            this.CommonGrid.OriginCellColor = System.Drawing.Color.Empty;
            this.CommonGrid.RowCount = 0;
            this.CommonGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
                new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
                new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
                new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
                new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
                new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
                new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
                new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
                new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
                new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
                new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
                new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
                new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
                new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            // The fixed size fits inside grpCommonParam: offset (8, 20) plus 362 by 450 ends at
            // (370, 470), within the 376 by 478 group box. The grid is added to the group only
            // after layout resumes.
            this.CommonGrid.Size = new System.Drawing.Size(362, 450);
            this.CommonGrid.TabIndex = 0;
            this.grpCommonParam.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

            grpCommonParam.Controls.Add(this.CommonGrid);
        }

        void InitializeSectionGrid()
        {
            // Repeats the common grid's style setup for the section grid, which sits in grpSection
            // under the shape picture.
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();

            this.SectionGrid = new StructuralPropertyLiqcaSectionGrid();
            this.grpSection.SuspendLayout();
            this.SuspendLayout();
            this.SectionGrid.AutoSize = true;

            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));

            gridBaseStyle2.Name = "MIDAS Header";
            gridBaseStyle2.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle2.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle2.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle2.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle2.StyleInfo.CellType = "Static";
            gridBaseStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle2.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;

            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;

            gridBaseStyle4.Name = "Standard";
            gridBaseStyle4.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);

            gridBaseStyle5.Name = "Header";
            gridBaseStyle5.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Raised);
            gridBaseStyle5.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Raised);
            gridBaseStyle5.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Raised);
            gridBaseStyle5.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Raised);
            gridBaseStyle5.StyleInfo.CellType = "Header";
            gridBaseStyle5.StyleInfo.Font.Bold = true;
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.ForwardDiagonal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle5.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.SectionGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.SectionGrid.ColCount = 0;
            this.SectionGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.SectionGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.Down;
            // Y offset 190 puts the grid under picShape, which spans y 43 to 182 in grpSection;
            // 190 + 291 = 481 stays above the error label at y 542.
            this.SectionGrid.Location = new System.Drawing.Point(8, 190);
            this.SectionGrid.Name = "CommonParam";
            this.SectionGrid.OriginCellColor = System.Drawing.Color.Empty;
            this.SectionGrid.RowCount = 0;
            this.SectionGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.SectionGrid.Size = new System.Drawing.Size(291, 291);
            this.SectionGrid.TabIndex = 0;
            this.grpSection.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

            grpSection.Controls.Add(this.SectionGrid);
        }
        // ==========================================================
        // Others
        // ==========================================================
        gdbAdapter.D_SPRO_TYPE GetModelType()
        {
            // cmbType keys are the numeric D_SPRO_TYPE values added by InitComboCtrl, so the
            // selected key converts straight back.
            return (gdbAdapter.D_SPRO_TYPE)(int)cmbType.GetCurSelKey();
        }
        void SetModelType(gdbAdapter.D_SPRO_TYPE nType)
        {
            // Works from _baseSpro.nElemType rather than nType; a zero type is replaced by
            // _BEAM_BD and written back into _baseSpro.
            if (_baseSpro.nElemType == 0)
                _baseSpro.nElemType = (UInt32)gdbAdapter.D_SPRO_TYPE._BEAM_BD;

            // The order is fixed: the shape list and shape selection must be in place before
            // InitCmbSize, which reads both cmbType and cmbShape, and the size list must exist
            // before the stored size name can be matched against it.
            cmbType.SetCurrentSelByKey(_baseSpro.nElemType);
            InitShapeComboCtrl();
            cmbShape.SetCurrentSelByKey(_baseSpro.Sect.nShape);
            InitCmbSize();
            CmbSizeSetCurrentSelByStr(_baseSpro.Sect.Prop1.strDBName);
        }

        internal void ShowHideStiffMsg(bool bSuccess)
        {
            // Reachable from elsewhere in the assembly; true hides the stiffness error label and
            // false shows it.
            if (bSuccess)
                lblStiffCalcError.Hide();
            else
                lblStiffCalcError.Show();
        }

        void CmbSizeSetCurrentSelByStr(string strName)
        {
            // Starts with the last item as the fallback, then takes the first exact text match.
            // Example: items [A, B, C] with name "B" select index 1, and an unknown name selects
            // index 2; an empty list gives -1, which leaves nothing selected.
            int nShapeSelectedIndex = this.cmbSize.Items.Count - 1;
            for (int i = 0; i < this.cmbSize.Items.Count; ++i)
            {
                if (this.cmbSize.Items[i].ToString() == strName)
                {
                    nShapeSelectedIndex = i;
                    break;
                }
            }
            cmbSize.SelectedIndex = nShapeSelectedIndex;
        }
        #endregion // Private methods

        #region Data Exchange
        public gdbAdapter.T_SPRO_SECT_CS GetSectionData()
        {
            // Builds a section from the current shape key, the fixed user sub-shape and whatever
            // SectionGrid.SaveData returns for that shape.
            gdbAdapter.T_SPRO_SECT_CS pSectionOption = new gdbAdapter.T_SPRO_SECT_CS();

            pSectionOption.nShape = cmbShape.GetCurSelKey();
            pSectionOption.nSubShape = (uint)gdbAdapter.D_SUBSHAPE._USER_SUBSHAPE;
            pSectionOption.Prop1 = SectionGrid.SaveData((gdbAdapter.D_SHAPE)(int)pSectionOption.nShape);

            return pSectionOption;
        }

        void DataToDlg()
        {
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (!pDBAdapter.isConnectDB())
                return;

            // _IsLoading stays true for the whole fill, so the list, type, shape and size handlers
            // raised by the control changes below neither reload data nor replace the stored
            // section with catalog values.
            _IsLoading = true;

            // _baseSpro is created on first use and refilled on every later call.
            if (this._baseSpro == null)
            {
                this._baseSpro = new gdbAdapter.T_SPRO_D_CS();
                this._baseSpro.Initialize();
            }

            // An existing record is read into _baseSpro, its ID shown and its row selected;
            // setting Selected raises lstAttr_SelectedIndexChanged, which returns early because
            // _IsLoading is set.
            if (SelectedKey > 0 && pDBAdapter.attrAdapter.GetSpro(SelectedKey, _baseSpro))
            {
                this.txtID.Text = SelectedKey.ToString();

                ListViewRows.SelectByText(lstAttr, SelectedKey.ToString());
            }
            else
            {
                // Otherwise the dialog is prepared for a new record: defaults, the next unused key
                // in the ID box, the type held in SelectedType, and shape key 1.
                _baseSpro.Initialize();
                this.txtID.Text = pDBAdapter.attrAdapter.GetSproNewKey().ToString();

                _baseSpro.nElemType = (UInt32)SelectedType;
                _baseSpro.Sect.nShape = 1u;
            }

            // SelectedType is synced after SetModelType so a later cmbType change is compared with
            // the type actually shown.
            SetModelType((gdbAdapter.D_SPRO_TYPE)(int)_baseSpro.nElemType);
            SelectedType = (gdbAdapter.D_SPRO_TYPE)(int)_baseSpro.nElemType;

            this.txtName.Text = _baseSpro.strName;

            // attr stays DBNull.Value for a type not covered below, and CommonGrid.Initialize
            // receives that value.
            object attr = DBNull.Value;
            switch ((gdbAdapter.D_SPRO_TYPE)(int)_baseSpro.nElemType)
            {
                case gdbAdapter.D_SPRO_TYPE._BEAM_BD:
                    {
                        // Only the beam type keeps the full width that shows the section panel,
                        // and only it loads SectionGrid from the stored section properties.
                        SetSizeDlg(1);
                        this.SectionGrid.Initialize((gdbAdapter.D_SHAPE)(int)_baseSpro.Sect.nShape, _baseSpro.Sect.Prop1, false);

                        // Each type's detail object is created once and reused; it is reset with
                        // Initialize when there is no key or the read fails, so values from a
                        // previously shown record do not remain.
                        if (_beamSpro == null)
                            _beamSpro = new gdbAdapter.T_SPRO_LIQCA_BEAM_CS();

                        if (SelectedKey > 0)
                        {
                            if (!pDBAdapter.attrAdapter.GetSproLiqcaBeam(SelectedKey, _beamSpro))
                                _beamSpro.Initialize();
                        }
                        else
                        {
                            _beamSpro.Initialize();
                        }
                        attr = _beamSpro;
                    }
                    break;
                case gdbAdapter.D_SPRO_TYPE._BEAM_END:
                    {
                        SetSizeDlg(0);
                        if (_jointSpro == null)
                            _jointSpro = new gdbAdapter.T_SPRO_LIQCA_JOINT_CS();

                        if (SelectedKey > 0)
                        {
                            if (!pDBAdapter.attrAdapter.GetSproLiqcaJoint(SelectedKey, _jointSpro))
                                _jointSpro.Initialize();
                        }
                        else
                        {
                            _jointSpro.Initialize();
                        }
                        attr = _jointSpro;
                    }
                    break;
                case gdbAdapter.D_SPRO_TYPE._MPC:
                    {
                        SetSizeDlg(0);
                        if (_mpcSpro == null)
                            _mpcSpro = new gdbAdapter.T_SPRO_LIQCA_MPC_CS();

                        if (SelectedKey > 0)
                        {
                            if (!pDBAdapter.attrAdapter.GetSproLiqcaMpc(SelectedKey, _mpcSpro))
                                _mpcSpro.Initialize();
                        }
                        else
                        {
                            _mpcSpro.Initialize();
                        }
                        attr = _mpcSpro;
                    }
                    break;
                case gdbAdapter.D_SPRO_TYPE._NLINK_R_DOF:
                    {
                        SetSizeDlg(0);
                        if (_jointNSprSpro == null)
                            _jointNSprSpro = new gdbAdapter.T_SPRO_LIQCA_JOINT_NSPR_CS();

                        if (SelectedKey > 0)
                        {
                            if (!pDBAdapter.attrAdapter.GetSproLiqcaJointNSpr(SelectedKey, _jointNSprSpro))
                                _jointNSprSpro.Initialize();
                        }
                        else
                        {
                            _jointNSprSpro.Initialize();
                        }
                        attr = _jointNSprSpro;
                    }
                    break;
            }
            // The parameter grid is built last, from the detail object of the type now shown,
            // after the type, shape and size controls are set.
            CommonGrid.Initialize((gdbAdapter.D_SPRO_TYPE)(int)_baseSpro.nElemType, attr);

            _IsLoading = false;
        }

        #endregion // GUI <-> Attribute DATA

        #region Common UI

        void InitFormSize()
        {
            // Captures the designer layout as the full-width reference; it must run before the
            // first SetSizeDlg, which is why OnLoadForm calls it before DataToDlg.
            FormSize = this.ClientSize;
            PtAdd = this.btnAdd.Location;
            PtModify = this.btnModify.Location;
            PtDelete = this.btnDelete.Location;
            PtClose = this.btnClose.Location;
        }
        void SetSizeDlg(int nType)
        {
            // nType 0 narrows the form by 315 pixels and moves the four buttons left by the same
            // amount, cutting off grpSection; any other value restores the captured layout.
            // Example: the designer width 873 becomes 558, and btnClose moves from x 792 to 477.
            int nWidth = 315;

            if (nType == 0)
            {
                this.ClientSize = new Size(FormSize.Width - nWidth, FormSize.Height);
                btnAdd.Location = new System.Drawing.Point(PtAdd.X - nWidth, PtAdd.Y);
                btnModify.Location = new System.Drawing.Point(PtModify.X - nWidth, PtModify.Y);
                btnDelete.Location = new System.Drawing.Point(PtDelete.X - nWidth, PtDelete.Y);
                btnClose.Location = new System.Drawing.Point(PtClose.X - nWidth, PtClose.Y);
            }
            else
            {
                this.ClientSize = FormSize;
                btnAdd.Location = PtAdd;
                btnModify.Location = PtModify;
                btnDelete.Location = PtDelete;
                btnClose.Location = PtClose;
            }
            this.ResumeLayout(false);
        }
        #endregion // Size Control

        #region DB Adapter - Attr
        /// <summary>
        /// Checks run in order, and each failure shows one message and stops: empty ID, an ID that
        /// is not a positive UInt32 such as "0", "-3" or "abc", an empty name, and, once connected,
        /// an ID already stored.
        /// </summary>
        void AddStructuralProperty()
        {
            //-------------------------
            // Read from the Dialog
            //-------------------------
            if (this.txtID.Text == String.Empty)
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NO_ID"), DBAdapter.GetProductName());
                return;
            }

            UInt32 key = 0;
            if (!UInt32.TryParse(this.txtID.Text, out key) || key < 1)
            {
                MessageBox.Show(TM._LS("IDS_ERR_INPUT_ID_FAIL"), DBAdapter.GetProductName());
                return;
            }

            if (this.txtName.Text == String.Empty)
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), DBAdapter.GetProductName());
                return;
            }

            //---------------
            // Database
            //---------------
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (!pDBAdapter.isConnectDB())
                return;

            if (pDBAdapter.attrAdapter.ExistSpro(key))
            {
                MessageBox.Show(TM._LS("IDS_ERR_ID_EXIST"), DBAdapter.GetProductName());
                return;
            }

            // _baseSpro must already exist; DataToDlg creates it during load. Name and type come
            // from the controls, and every other header field keeps what was last loaded.
            this._baseSpro.strName = txtName.Text;
            this._baseSpro.nElemType = (UInt32)GetModelType();

            bool bSuccess = false;
            switch ((gdbAdapter.D_SPRO_TYPE)(int)_baseSpro.nElemType)
            {
                case gdbAdapter.D_SPRO_TYPE._BEAM_BD:
                    {
                        // For beams the section comes from the shape combo, SectionGrid and the
                        // selected size name, with the sub-shape always set to the user sub-shape.
                        _baseSpro.Sect.nShape = cmbShape.GetCurSelKey();
                        _baseSpro.Sect.nSubShape = (uint)gdbAdapter.D_SUBSHAPE._USER_SUBSHAPE;
                        _baseSpro.Sect.Prop1 = SectionGrid.SaveData((gdbAdapter.D_SHAPE)(int)_baseSpro.Sect.nShape);
                        _baseSpro.Sect.Prop1.strDBName = cmbSize.SelectedItem.ToString();
                        
                        // Each type's detail object is replaced by what CommonGrid returns, and
                        // the matching Add call writes header and detail under the same key.
                        _beamSpro = CommonGrid.SaveData_BEAM();

                        bSuccess = pDBAdapter.attrAdapter.AddSproLiqcaBeam(key, _baseSpro, _beamSpro);
                    }
                    break;
                case gdbAdapter.D_SPRO_TYPE._BEAM_END:
                    {
                        _jointSpro = CommonGrid.SaveData_JOINT();
                        bSuccess = pDBAdapter.attrAdapter.AddSproLiqcaJoint(key, _baseSpro, _jointSpro);
                    }
                    break;
                case gdbAdapter.D_SPRO_TYPE._MPC:
                    {
                        _mpcSpro = CommonGrid.SaveData_MPC();
                        bSuccess = pDBAdapter.attrAdapter.AddSproLiqcaMpc(key, _baseSpro, _mpcSpro);
                    }
                    break;
                case gdbAdapter.D_SPRO_TYPE._NLINK_R_DOF:
                    {
                        _jointNSprSpro = CommonGrid.SaveData_JointNSpr();
                        bSuccess = pDBAdapter.attrAdapter.AddSproLiqcaJointNSpr(key, _baseSpro, _jointNSprSpro);
                    }
                    break;
            }
            

            // On success the ID box moves on to the next unused key and the name is cleared for
            // the next entry; the list row is added only by InsertItem, from notifyUpdate. A
            // failed add, or a type outside the switch, shows no message.
            if (bSuccess)
            {
                this.txtID.Text = pDBAdapter.attrAdapter.GetSproNewKey().ToString();
                txtName.Focus();
                txtName.Text = string.Empty;
            }            
        }
        //------------------------------
        void ModifyStructuralProperty()
        {
            // Modifies the record selected in the list, not the one named in the ID box:
            // selectedKey names the stored record and key is passed as its new ID. Example: with
            // row 3 selected and 9 in the ID box, the Modify call receives (3, 9, ...); the list
            // row is relabelled only through notifyUpdate and ModifyItem.
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (!pDBAdapter.isConnectDB())
                return;

            if (this._baseSpro == null)
            {
                this._baseSpro = new gdbAdapter.T_SPRO_D_CS();
                this._baseSpro.Initialize();
            }

            //-------------------------
            // Read from the Dialog
            //-------------------------
            if (this.txtID.Text == String.Empty)
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NO_ID"), DBAdapter.GetProductName());
                return;
            }

            UInt32 key = 0;
            if (!UInt32.TryParse(this.txtID.Text, out key) || key < 1)
            {
                MessageBox.Show(TM._LS("IDS_ERR_INPUT_ID_FAIL"), DBAdapter.GetProductName());
                return;
            }

            // GetSelectedKey returns 0 both for no selection and for a row whose text is not a
            // number, and 0 is never accepted as a key.
            UInt32 selectedKey = GetSelectedKey();
            if (selectedKey < 1)
            {
                MessageBox.Show(TM._LS("IDS_ERR_DATA_NOT_EXIST_BYSELECTED"), DBAdapter.GetProductName());
                return;
            }
            if (!pDBAdapter.attrAdapter.ExistSpro(selectedKey))
            {
                MessageBox.Show(TM._LS("IDS_ERR_ID_NOT_EXIST"), DBAdapter.GetProductName());
                return;
            }

            if (this.txtName.Text == String.Empty)
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), DBAdapter.GetProductName());
                return;
            }


            _baseSpro.strName = txtName.Text;
            this._baseSpro.nElemType = (UInt32)GetModelType();

            //---------------
            // Database
            //---------------
            bool bSuccess = false;
            // The switch uses the type now shown in cmbType, so the detail data written follows
            // that type rather than the type the record was loaded with.
            switch (GetModelType())
            {
                case gdbAdapter.D_SPRO_TYPE._BEAM_BD:
                    {
                        _baseSpro.Sect.nShape = cmbShape.GetCurSelKey();
                        _baseSpro.Sect.nSubShape = (uint)gdbAdapter.D_SUBSHAPE._USER_SUBSHAPE;
                        _baseSpro.Sect.Prop1 = SectionGrid.SaveData((gdbAdapter.D_SHAPE)(int)_baseSpro.Sect.nShape);
                        _baseSpro.Sect.Prop1.strDBName = cmbSize.SelectedItem.ToString();
                        _beamSpro = CommonGrid.SaveData_BEAM();
                        bSuccess = pDBAdapter.attrAdapter.ModifySproLiqcaBeam(selectedKey, key, _baseSpro, _beamSpro);
                    }
                    break;
                case gdbAdapter.D_SPRO_TYPE._BEAM_END:
                    {
                        _jointSpro = CommonGrid.SaveData_JOINT();
                        bSuccess = pDBAdapter.attrAdapter.ModifySproLiqcaJoint(selectedKey, key, _baseSpro, _jointSpro);
                    }
                    break;
                case gdbAdapter.D_SPRO_TYPE._MPC:
                    {
                        _mpcSpro = CommonGrid.SaveData_MPC();
                        bSuccess = pDBAdapter.attrAdapter.ModifySproLiqcaMpc(selectedKey, key, _baseSpro, _mpcSpro);
                    }
                    break;
                case gdbAdapter.D_SPRO_TYPE._NLINK_R_DOF:
                    {
                        _jointNSprSpro = CommonGrid.SaveData_JointNSpr();
                        bSuccess = pDBAdapter.attrAdapter.ModifySproLiqcaJointNSpr(selectedKey, key, _baseSpro, _jointNSprSpro);
                    }
                    break;
            }

            

            // After success the name is selected so typing replaces it; the ID box keeps the key
            // just used.
            if (bSuccess)
            {
                txtName.Focus();
                txtName.SelectAll();
            }            
        }
        void DeleteStructuralProperty()
        {
            // Does the same as DeleteItems: the selected row's key goes to DelSpro, and the row
            // leaves the list only when notifyUpdate replays SPRO_DEL. With MultiSelect off the
            // array holds at most one key.
            int nCount = lstAttr.SelectedItems.Count;
            if (nCount < 1)
            {
                return;
            }

            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (!pDBAdapter.isConnectDB())
                return;

            UInt32 key = 0;
            List<UInt32> mKeyArray = new List<uint>();
            for (int i = 0; i < lstAttr.SelectedItems.Count; ++i)
            {
                if (UInt32.TryParse(lstAttr.SelectedItems[i].Text, out key))
                {
                    mKeyArray.Add(key);
                }
            }
            pDBAdapter.attrAdapter.DelSpro(mKeyArray.ToArray());
        }

        #endregion // DB Adapter

        #region Utility
        UInt32 GetSelectedKey()
        {
            // Returns the first selected row's key, or 0 when nothing is selected or the row text
            // is not a number; callers treat 0 as no selection, since stored keys are at least 1.
            if (lstAttr.SelectedItems.Count < 1)
                return 0;
            ListViewItem pItem = lstAttr.SelectedItems[0];

            UInt32 key = 0;
            if (!UInt32.TryParse(pItem.Text, out key))
                return 0;
            return key;
        }
        // The data control dialog might use this function
        public UInt32 GetIDKey()
        {
            // Returns 0 for an empty or non-numeric ID box, the same value the add and modify
            // checks reject.
            UInt32 key = 0;
            if (!UInt32.TryParse(this.txtID.Text, out key))
                return 0;
            else
                return key;
        }
        #endregion

        #region Event Handler
        protected override void OnHandleCreated(EventArgs e)
        {
            // Connecting here and disconnecting in OnHandleDestroyed ties the notifyUpdate
            // registration to the lifetime of the window handle.
            base.OnHandleCreated(e);
            NotifyCtrl.connect(this);
        }
        //---------------------------------------------
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }
        //---------------------------------------------

        private void OnLoadForm(object sender, EventArgs e)
        {
            // Order matters: the list must be filled before DataToDlg selects a row in it, cmbType
            // must hold the types before SetModelType selects one, and the layout must be captured
            // before SetSizeDlg shifts it.
            InitList();
            InitCtrls();
            InitFormSize();

            DataToDlg();
        }
        //-------------------------------------------------
        private void OnClosed(object sender, EventArgs e)
        {
            CommonGrid.NonlineaerCloseForm();
        }
        //----------------------------------------------

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while DataToDlg fills the controls, and also when the chosen type equals
            // SelectedType, so picking the same type again keeps the current parameters.
            if (_IsLoading)
                return;

            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (!pDBAdapter.isConnectDB())
                return;

            gdbAdapter.D_SPRO_TYPE nCurrent = GetModelType();
            if (SelectedType == nCurrent)
                return;

            // A real type change discards the grid's parameters: the new type's detail object is
            // reset to defaults and the grid is rebuilt. The form width follows the type, but the
            // section combos and SectionGrid are left as they are.
            switch (nCurrent)
            {
                case gdbAdapter.D_SPRO_TYPE._BEAM_BD:
                    {
                        SetSizeDlg(1);
                        if (_beamSpro == null)
                            _beamSpro = new gdbAdapter.T_SPRO_LIQCA_BEAM_CS();

                        _beamSpro.Initialize();
                        CommonGrid.Initialize(nCurrent, _beamSpro);
                    }
                    break;
                case gdbAdapter.D_SPRO_TYPE._BEAM_END:
                    {
                        SetSizeDlg(0);
                        if (_jointSpro == null)
                            _jointSpro = new gdbAdapter.T_SPRO_LIQCA_JOINT_CS();

                        _jointSpro.Initialize();
                        CommonGrid.Initialize(nCurrent, _jointSpro);
                    }
                    break;
                case gdbAdapter.D_SPRO_TYPE._MPC:
                    {
                        SetSizeDlg(0);
                        if (_mpcSpro == null)
                            _mpcSpro = new gdbAdapter.T_SPRO_LIQCA_MPC_CS();

                        _mpcSpro.Initialize();
                        CommonGrid.Initialize(nCurrent, _mpcSpro);
                    }
                    break;
                case gdbAdapter.D_SPRO_TYPE._NLINK_R_DOF:
                    {
                        SetSizeDlg(0);
                        if (_jointNSprSpro == null)
                            _jointNSprSpro = new gdbAdapter.T_SPRO_LIQCA_JOINT_NSPR_CS();

                        _jointNSprSpro.Initialize();
                        CommonGrid.Initialize(nCurrent, _jointNSprSpro);
                    }
                    break;
            }
            // Recorded so the next change is compared with this type.
            SelectedType = nCurrent;
        }
        //------------------------------------------------------

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddStructuralProperty();
        }
        //------------------------------------------------------

        private void btnModify_Click(object sender, EventArgs e)
        {
            ModifyStructuralProperty();
        }
        //--------------------------------------------

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        //--------------------------------------------

        private void btnClear_Click(object sender, EventArgs e)
        {
            // 모델 종류는 그대로 유지한채 초기화.
            SelectedType = 0;
            cmbType_SelectedIndexChanged(sender, e);

            // SelectedType is cleared first, so the direct call above rebuilds the parameter grid
            // for the current type. The name is then cleared and focused.
            this.txtName.Text = String.Empty;
            this.txtName.Focus();

            uint nShapeKey = cmbShape.GetCurSelKey();
            // Rebuilding the size list clears its selection, so InitSectionGrid falls back to the
            // last size and reloads SectionGrid from the catalog values for it.
            InitCmbSize();
            InitSectionGrid();
        }
        //-----------------------------------------------

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteStructuralProperty();
        }

        //--------------------------------------------

        private void lstAttr_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The _IsLoading check stops the selection made inside DataToDlg from starting a
            // second DataToDlg.
            if (_IsLoading)
                return;

            if (lstAttr.SelectedItems.Count < 1)
                return;
            // Only the first selected row counts; MultiSelect is off, so there is at most one.
            // Clearing the selection leaves the dialog as it is.
            ListViewItem pAttr = lstAttr.SelectedItems[0];

            UInt32 key = 0;
            if (UInt32.TryParse(pAttr.Text, out key))
            {
                SelectedKey = key;
                this.DataToDlg();
            }

        }
        //--------------------------------------------------

        private void cmbShape_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((System.ComponentModel.ISupportInitialize)picShape).BeginInit();
            // Each shape listed below gets its picture; any other shape key leaves the previous
            // picture shown.
            switch ((gdbAdapter.D_SHAPE)(int)cmbShape.GetCurSelKey())
            {
                case gdbAdapter.D_SHAPE._RND_SIZE:
                    picShape.Image = Properties.Resources.sect_srnd;
                    break;
                case gdbAdapter.D_SHAPE._REC_SIZE:
                    picShape.Image = Properties.Resources.sect_srec;
                    break;
                case gdbAdapter.D_SHAPE._PIPE:
                    picShape.Image = Properties.Resources.sect_pipe;
                    break;
                case gdbAdapter.D_SHAPE._BOX:
                    picShape.Image = Properties.Resources.sect_box;
                    break;
                case gdbAdapter.D_SHAPE._I_SIZE:
                    picShape.Image = Properties.Resources.sect_hpile;
                    break;
                case gdbAdapter.D_SHAPE._USER:
                    picShape.Image = Properties.Resources.sect_user;
                    break;
            }
            ((System.ComponentModel.ISupportInitialize)picShape).EndInit();

            // The size list is rebuilt even while loading, since sizes depend on the shape; only
            // the SectionGrid reload is skipped then, so DataToDlg can fill the grid from the
            // stored section.
            InitCmbSize();

            if (_IsLoading)
                return;

            InitSectionGrid();
        }

        private void InitSectionGrid()
        {
            // Loads catalog values for the current shape and size into a fresh property object and
            // shows them in SectionGrid, passing _baseSpro.Matl to the same lookup.
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            pDBAdapter.isConnectDB();

            gdbAdapter.T_SPRO_SECT_PROP_CS sectProp = new gdbAdapter.T_SPRO_SECT_PROP_CS();
            string strShape = cmbShape.GetCurSelStr();
            gdbAdapter.D_SHAPE nShape = (gdbAdapter.D_SHAPE)(int)cmbShape.GetCurSelKey();

            string strSizeName = string.Empty;
            if (cmbSize.SelectedItem != null)
            {
                strSizeName = cmbSize.SelectedItem.ToString();
            }
            else
            {
                // With no size selected, the last size is selected and used; setting SelectedIndex
                // also raises cmbSize_SelectedIndexChanged, which returns at once only while
                // _IsLoading is set.
                cmbSize.SelectedIndex = cmbSize.Items.Count - 1;
                strSizeName = cmbSize.Items[cmbSize.Items.Count - 1].ToString();
            }

            sectProp.strDBName = strSizeName;
            // The lookup uses the fixed _standard and _subShape together with the shape's display
            // text and the size name.
            pDBAdapter.attrAdapter.GetSectDBData(_standard, strShape, _subShape, sectProp.strDBName, sectProp, this._baseSpro.Matl);
            this.SectionGrid.Initialize(nShape, sectProp, true);
        }

        private void cmbSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while DataToDlg fills the controls, so the stored section is not replaced by
            // catalog values.
            if (_IsLoading)
                return;

            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (!pDBAdapter.isConnectDB())
                return;

            string strShapeType = gdbAdapter.CAttrAdapter.GetShapeName((int)this.cmbShape.GetCurSelKey());
            string strSizeType = cmbSize.SelectedItem.ToString();
            bool bDraw = true;

            gdbAdapter.T_SPRO_D_CS pInfo = new gdbAdapter.T_SPRO_D_CS();

            // The user entry is matched by its localized text. Choosing it right after a catalog
            // size copies that size's values, relabelled as user, so editing starts from them;
            // choosing it first, or again, starts from defaults.
            if (strSizeType == TM._LS("IDS_SWX_COMM_USER"))
            {
                if (_strBeforeSize == String.Empty || _strBeforeSize == TM._LS("IDS_SWX_COMM_USER"))
                {
                    pInfo.Initialize();
                }
                else
                {
                    pDBAdapter.attrAdapter.GetSectDBData(_standard, strShapeType, _subShape, _strBeforeSize, pInfo.Sect.Prop1, pInfo.Matl);
                    // bDraw, the third argument to SectionGrid.Initialize, stays true only in the
                    // defaults case.
                    bDraw = false;
                    pInfo.Sect.Prop1.strDBName = TM._LS("IDS_SWX_COMM_USER");
                }
            }
            else
            {
                pDBAdapter.attrAdapter.GetSectDBData(_standard, strShapeType, _subShape, strSizeType, pInfo.Sect.Prop1, pInfo.Matl);
                bDraw = false;
            }

            this.SectionGrid.Initialize((gdbAdapter.D_SHAPE)(int)cmbShape.GetCurSelKey(), pInfo.Sect.Prop1, bDraw);
            // Remembers this choice as the source for the next switch to the user entry.
            _strBeforeSize = strSizeType;
        }
        //--------------------------------------------------

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Help is forwarded to the main form's online help; nothing happens without a
            // connection or a main form.
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (!pDBAdapter.isConnectDB())
                return;

            FormMainBase pFormMain = pDBAdapter.CtrlManager.FormMain;
            if (pFormMain != null)
                pFormMain.ExecuteOnlineHelp(sender, hlpevent);
        }
        #endregion

        #region Instance variables
        private uint _selectedKey;
        private gdbAdapter.D_SPRO_TYPE _selectedType;

        /// <summary>
        /// Last size name chosen in cmbSize, starting empty; cmbSize_SelectedIndexChanged reads it
        /// when switching to the user size.
        /// </summary>
        string _strBeforeSize = String.Empty;
        /// <summary>
        /// Fixed catalog standard and sub-shape passed to every size list and section lookup in
        /// this form.
        /// </summary>
        readonly string _standard = "JIS";
        readonly string _subShape = "U Type";
        /// <summary>
        /// True only while DataToDlg runs; the list, type and size handlers return early, and the
        /// shape handler skips its SectionGrid reload.
        /// </summary>
        bool _IsLoading;

        /// <summary>
        /// _baseSpro holds the shared header of the shown record (name, type, section, material);
        /// the four detail objects below hold the parameters of one element type each, created on
        /// demand and reused.
        /// </summary>
        internal gdbAdapter.T_SPRO_D_CS _baseSpro;
        internal gdbAdapter.T_SPRO_LIQCA_BEAM_CS _beamSpro;
        internal gdbAdapter.T_SPRO_LIQCA_JOINT_CS _jointSpro;
        internal gdbAdapter.T_SPRO_LIQCA_MPC_CS _mpcSpro;
        internal gdbAdapter.T_SPRO_LIQCA_JOINT_NSPR_CS _jointNSprSpro;

        /// <summary>
        /// Designer client size and button positions captured by InitFormSize; SetSizeDlg measures
        /// its shifts from these.
        /// </summary>
        Size FormSize;
        Point PtAdd, PtModify, PtDelete, PtClose;
        #endregion // Instance variables

        #region Designer
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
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
            this.cmbType = new MLib.MComboBoxStrNData(this.components);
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
            this.grpAttributeList.Size = new System.Drawing.Size(157, 561);
            this.grpAttributeList.TabIndex = 4;
            this.grpAttributeList.TabStop = false;
            this.grpAttributeList.Text = "데이터";
            // 
            // lstAttr
            // 
            this.lstAttr.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lstAttr.FullRowSelect = true;
            this.lstAttr.GridLines = true;
            this.lstAttr.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstAttr.HideSelection = false;
            this.lstAttr.Location = new System.Drawing.Point(6, 20);
            this.lstAttr.MultiSelect = false;
            this.lstAttr.Name = "lstAttr";
            this.lstAttr.ShowItemToolTips = true;
            this.lstAttr.Size = new System.Drawing.Size(145, 535);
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
            this.btnDelete.Location = new System.Drawing.Point(716, 578);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(70, 23);
            this.btnDelete.TabIndex = 13;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(640, 578);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(70, 23);
            this.btnModify.TabIndex = 12;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(12, 578);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(70, 23);
            this.btnClear.TabIndex = 10;
            this.btnClear.Text = "초기화";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(564, 578);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(70, 23);
            this.btnAdd.TabIndex = 11;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(792, 578);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(70, 23);
            this.btnClose.TabIndex = 14;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // grpGeneral
            // 
            this.grpGeneral.Controls.Add(this.cmbType);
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
            // cmbType
            // 
            this.cmbType.DisplayMember = "strValue";
            this.cmbType.DropDownHeight = 200;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.DropDownWidth = 120;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.IntegralHeight = false;
            this.cmbType.IsMeasuring = true;
            this.cmbType.Location = new System.Drawing.Point(86, 47);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(173, 20);
            this.cmbType.TabIndex = 7;
            this.cmbType.ValueMember = "Key";
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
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
            this.grpCommonParam.Size = new System.Drawing.Size(376, 478);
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
            this.grpSection.Size = new System.Drawing.Size(305, 560);
            this.grpSection.TabIndex = 17;
            this.grpSection.TabStop = false;
            this.grpSection.Text = "단면정보";
            // 
            // lblStiffCalcError
            // 
            this.lblStiffCalcError.AutoSize = true;
            this.lblStiffCalcError.ForeColor = System.Drawing.Color.Red;
            this.lblStiffCalcError.Location = new System.Drawing.Point(6, 542);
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
            this.cmbSize.Location = new System.Drawing.Point(173, 17);
            this.cmbSize.Name = "cmbSize";
            this.cmbSize.Size = new System.Drawing.Size(126, 20);
            this.cmbSize.TabIndex = 12;
            this.cmbSize.ValueMember = "Key";
            this.cmbSize.SelectedIndexChanged += new System.EventHandler(this.cmbSize_SelectedIndexChanged);
            // 
            // picShape
            // 
            this.picShape.BackColor = System.Drawing.Color.Black;
            this.picShape.Image = global::CymeVio.Properties.Resources.sect_hpile;
            this.picShape.InitialImage = global::CymeVio.Properties.Resources.sect_hpile;
            this.picShape.Location = new System.Drawing.Point(31, 43);
            this.picShape.Name = "picShape";
            this.picShape.Size = new System.Drawing.Size(267, 139);
            this.picShape.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picShape.TabIndex = 11;
            this.picShape.TabStop = false;
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(143, 21);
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
            this.cmbShape.Location = new System.Drawing.Point(43, 17);
            this.cmbShape.Name = "cmbShape";
            this.cmbShape.Size = new System.Drawing.Size(94, 20);
            this.cmbShape.TabIndex = 8;
            this.cmbShape.ValueMember = "Key";
            this.cmbShape.SelectedIndexChanged += new System.EventHandler(this.cmbShape_SelectedIndexChanged);
            // 
            // StructuralPropertyLiqcaForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(873, 610);
            this.Controls.Add(this.grpSection);
            this.Controls.Add(this.grpCommonParam);
            this.Controls.Add(this.grpGeneral);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpAttributeList);
            this.Name = "StructuralPropertyLiqcaForm";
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

        private System.Windows.Forms.GroupBox grpAttributeList;
        /// <summary>
        /// Rows hold the record ID as item text, read back with UInt32.TryParse throughout, and the
        /// name as the last sub-item.
        /// </summary>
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
        /// <summary>
        /// Both grids are created by InitializeGrid in code, not by InitializeComponent.
        /// </summary>
        private StructuralPropertyLiqcaGrid CommonGrid;
        private StructuralPropertyLiqcaSectionGrid SectionGrid;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.GroupBox grpCommonParam;
        private System.Windows.Forms.GroupBox grpSection;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label lblShape;
        private MLib.MComboBoxStrNData cmbShape;
        private System.Windows.Forms.PictureBox picShape;
        /// <summary>
        /// cmbType keys are D_SPRO_TYPE values and cmbShape keys are D_SHAPE values, as set when
        /// the combos are filled.
        /// </summary>
        private MLib.MComboBoxStrNData cmbType;
        /// <summary>
        /// cmbSize holds plain size names added through Items, not keyed entries, so it is read
        /// with SelectedItem.ToString().
        /// </summary>
        private MLib.MComboBoxStrNData cmbSize;
        private System.Windows.Forms.Label lblStiffCalcError;
        #endregion
    }
}
