/*
 * Runs a ground-material dialog that keeps a ListView of stored materials, a model-type combo and
 * two parameter grids in step with the document database reached through DBAdapter.GetDocPoint().
 * On Load the combo gets the module's allowed types and the list gets every stored key. Data2Dlg
 * then shows either the material in GMatKey or a fresh record with the next free key. Add, Modify
 * and Delete only write to the database; the list changes afterwards, when notifyUpdate replays
 * the buffered update commands into InsertListItem, DeleteListItem and ModifyListItem. One base
 * record and one lazily created record per model type are shared by all these paths. The chosen
 * model type also decides the dialog width, which grid areas show and which extra-parameter dialog
 * btnParam opens.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GTS2D_adp;
using gdbAdapter;
using Syncfusion.Windows.Forms.Grid;

namespace CymeVio
{
    public partial class GroundMaterialLiqca : GTS2D_adp.SFormBase, GTS2D_adp.DBUpdateConnector
    {
        /// <summary>
        /// Key of the material the editor shows. A value of 0 makes Data2Dlg prepare a new record
        /// instead. ListSelectedIndexChanged sets it, and InitList resets it to 0 when the database
        /// returns no materials.
        /// </summary>
        private uint _gMatKey;
        public uint GMatKey
        {
            get { return _gMatKey; }
            set { _gMatKey = value; }
        }

        private PDBClass _pdbC = new PDBClass();
        /// <summary>
        /// True only while OnLoadForm runs. OnComboModelType_SelectedIndexChanged returns at once
        /// while it is set, so combo selections made during loading do not reset the model records.
        /// </summary>
        private bool _IsLoading = false;
        /// <summary>
        /// Shared base record holding name, colour and model type. It doubles as a scratch buffer:
        /// InitList, InsertListItem and ModifyListItem overwrite it while reading names for the
        /// list, and Data2Dlg, BtnClickAdd and BtnClickModify fill it before use. Its content is
        /// therefore only meaningful right after one of these calls.
        /// </summary>
        internal T_GMAT_BASE_CS _baseGmat;
        /// <summary>
        /// One model record per D_GMAT_MODEL case, each created on first use and then reused.
        /// Data2Dlg reads into them, the combo handler and btnClear reset them, and the grids save
        /// into them. btnParam's dialogs may replace the LIQ_CA_S and LIQ_CA_REP_S records.
        /// </summary>
        internal T_GMAT_MODEL_LELMDL_CS _elmdlGmat;
        internal T_GMAT_MODEL_LSDMDL_CS _sdmdlGmat;
        internal T_GMAT_MODEL_LROMDL_CS _romdlGmat;
        internal T_GMAT_MODEL_LREMDL_CS _remdlGmat;
        internal T_GMAT_MODEL_LECMDL_CS _ecmdlGmat;
        /// <summary>
        /// Record for LIQ_CA_REP_S; besides _sdmdlGmat, this is the only record an extra-parameter
        /// dialog edits.
        /// </summary>
        internal T_GMAT_MODEL_REP_LSDMDL_CS _rep_sdmdlGmat;

        /// <summary>
        /// Builds the controls in a fixed order. The designer layout comes first, then localized
        /// captions replace the designer texts, then the combo settings and both grids are applied;
        /// the grids are created in code, not by the designer. GridCtrl.InitParent needs the grid
        /// object, so it must follow InitGridCtrl. No database content is read here; that waits for
        /// the Load event.
        /// </summary>
        public GroundMaterialLiqca()
        {
            InitializeComponent();
            ApplyLanguage();
            InitComboCtrl();
            InitGridCtrl();
            InitGridCtrlEx();
            GridCtrl.InitParent(this);
        }
        ~GroundMaterialLiqca()
        {
        }

        /// <summary>
        /// Replaces each designer caption with the string TM._LS returns for its resource key. Both
        /// parameter group boxes get the same key. The two-argument calls pass the designer's
        /// Korean text together with the key. columnHeader1 keeps its designer text.
        /// </summary>
        protected override void ApplyLanguage()
        {
            grpGeneral.Text = TM._LS("IDS_GENERAL");
            lblModelType.Text = TM._LS("IDS_SWX_COMM_TYPE_MODEL");
            lblName.Text = TM._LS("IDS_NAME");			
		    grpCommonParam.Text = TM._LS("IDS_SWX_COMM_PARAMETER_GENERAL");
            grpCommonParam2.Text = TM._LS("IDS_SWX_COMM_PARAMETER_GENERAL");
		    btnClose.Text = TM._LS("IDS_CLOSE");
		    btnAdd.Text = TM._LS("IDS_ADD");
		    btnClear.Text = TM._LS("IDS_RESET");
		    btnModify.Text = TM._LS("IDS_MODIFY");

		    grpAttributeList.Text = TM._LS("IDS_DATA");
		    columnHeader2.Text = TM._LS("IDS_NAME");
		    btnDelete.Text = TM._LS("IDS_DEL");
            lblParam.Text = TM._LS("추가 파라미터", "IDS_SWX_COMM_PARAMETER_ADD");
            chkModSand.Text = TM._LS("개량토", "IDS_LIQCA_MOD_SAND");

		    this.Text = TM._LS("IDS_SWX_COMM_DEFINE_GROUND_MATERIAL");
        }

        /// <summary>
        /// Receives database update notifications while the form is connected through NotifyCtrl.
        /// The buffered commands and keys are replayed in order, adding, removing or relabelling
        /// list rows. A GMAT_MFD entry only stores its key, and the next GMAT_MFS entry consumes
        /// it, so an MFD entry must come before its MFS entry in the buffer. nDBID, nCMD and
        /// bDirectDrawLabel are not read.
        /// </summary>
        void DBUpdateConnector.notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // Any hint other than D_UPDATE._BUFFER_AFTER returns at once, so the buffer is read
            // only for that hint.
            if (lHint != D_UPDATE._BUFFER_AFTER) return;

            DBAdapter db = DBAdapter.GetDocPoint();
            if (null == db) return;

            // An empty buffer has nothing to replay.
            int nCSize = db.NCurrentBufferSize;
            if (nCSize < 1) return;

            // before 일때 저장해놓은 key값
            uint oldKey = 0;
            // oldKey holds the key saved from the last GMAT_MFD entry and goes back to 0 once a
            // GMAT_MFS entry has used it.
            uint newKey = 0;

            for (int nIndex = 0; nIndex < nCSize; nIndex++)
            {
                // UpdateCommand and UpdateKey are parallel arrays read at the same position.
                int _nCMD = db.UpdateCommand[nIndex];
                newKey = (uint)db.UpdateKey[nIndex];

                if (_nCMD == D_CMD.GMAT_ADD)
                    InsertListItem(newKey);
                else if (_nCMD == D_CMD.GMAT_DEL)
                    DeleteListItem(newKey);
                else if (_nCMD == D_CMD.GMAT_MFS)
                {
                    // The current entry's key is passed first and the saved MFD key second. Trace:
                    // buffer [MFD 5, MFS 7] stores 5, then calls ModifyListItem(7, 5). That call
                    // finds the row showing 7 and rewrites it with key 5 and the name read for key
                    // 5.
                    ModifyListItem(newKey, oldKey);
                    oldKey = 0;
                }
                else if (_nCMD == D_CMD.GMAT_MFD)
                {
                    oldKey = newKey;
                }
            }
        }

        /// <summary>
        /// Appends one row for a newly added key, reading its name through the shared _baseGmat. It
        /// then clears any selection and scrolls to the new last row. If the base record cannot be
        /// read, no row is added. The row text is the decimal key, which GetSelectedKey,
        /// DeleteListItem and ModifyListItem parse back.
        /// </summary>
        private void InsertListItem(uint key)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;

            // The shared base record is created lazily. The same check is repeated in every method
            // that reads into it, because any of them may be the first to use it.
            if (null == _baseGmat)
            {
                _baseGmat = new T_GMAT_BASE_CS();
                _baseGmat.Initialize();
            }

            if (!db.attrAdapter.GetGmatBase(key, _baseGmat))
                return;

            ListViewItem item = new ListViewItem();

            item.Text = key.ToString();
            item.SubItems.Add(_baseGmat.strName);

            this.lstAttr.Items.Add(item);

            // Clearing the selection does not reload the editor, because ListSelectedIndexChanged
            // returns when no row is selected.
            foreach (ListViewItem itemLV in this.lstAttr.Items)
                itemLV.Selected = false;

            int nItemCount = this.lstAttr.Items.Count;
            int nLastIndex = nItemCount - 1;

            // Scrolls to the appended row, which is always the last one.
            this.lstAttr.EnsureVisible(nLastIndex);
        }

        /// <summary>
        /// Removes every row whose text parses to the deleted key, then selects a neighbouring row.
        /// It does nothing when the list has no selection at the moment the notification arrives.
        /// Rows whose text is not a number are skipped.
        /// </summary>
        private void DeleteListItem(uint key)
        {
            int nSelItemCnt = lstAttr.SelectedItems.Count;
            if (nSelItemCnt < 1) return;

            List<int> selIndex = new List<int>();

            // 선택한 객체 인덱스 검출
            uint _tKey = 0;
            for (int nIndex = 0; nIndex < this.lstAttr.Items.Count; nIndex++)
            {
                // Rows are matched by parsing their ID text, the same text InsertListItem and
                // InitList write.
                if (!uint.TryParse(this.lstAttr.Items[nIndex].Text, out _tKey)) continue;

                if (key != _tKey) continue;
                selIndex.Add(nIndex);
            }

            // Sorting ensures ascending order, so the reverse loop below always removes the
            // highest index first.
            selIndex.Sort();

            // Removing from the highest index down keeps the lower indexes valid. For rows [2, 5],
            // removing 5 then 2 works; removing 2 first would shift the old row 5 to index 4.
            for (int i = selIndex.Count - 1; i >= 0; i--)
                lstAttr.Items.RemoveAt(selIndex[i]);

            lstAttr.Update();

            foreach (ListViewItem itemLV in this.lstAttr.Items)
                itemLV.Selected = false;

            // The new selection is the first removed position if a row still follows it, otherwise
            // the last row. Example with 4 rows: removing index 1 leaves 3 rows, 1 < 2 holds, so
            // index 1 (the row that moved up) is selected. Removing index 3 leaves 3 rows, 3 < 2
            // fails, so index 2 is selected. With no rows left, nothing is selected.
            int newSelIndex = -1;
            if (selIndex.Count > 0 && lstAttr.Items.Count > 0)
            {
                if (selIndex[0] < lstAttr.Items.Count - 1)
                    newSelIndex = selIndex[0];
                else
                    newSelIndex = lstAttr.Items.Count - 1;
            }

            if (newSelIndex >= 0)
            {
                // Selecting raises SelectedIndexChanged, so ListSelectedIndexChanged loads this
                // material into the editor.
                lstAttr.Items[newSelIndex].Selected = true;
                lstAttr.EnsureVisible(newSelIndex);
            }
        }

        /// <summary>
        /// Relabels every row whose text equals the first key. The ID column gets the second key,
        /// and the last sub-item gets the name read for the second key. A row whose base record
        /// cannot be read keeps its old text. The database is read once per matching row.
        /// </summary>
        private void ModifyListItem(uint oldKey, uint newKey)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;

            if (null == _baseGmat)
            {
                _baseGmat = new T_GMAT_BASE_CS();
                _baseGmat.Initialize();
            }

            // 선택한 객체 인덱스 검출
            uint _tKey = 0;
            for (int nIndex = 0; nIndex < this.lstAttr.Items.Count; nIndex++)
            {          
                if (!uint.TryParse(this.lstAttr.Items[nIndex].Text, out _tKey)) continue;
                if (oldKey != _tKey) continue;

                if (!db.attrAdapter.GetGmatBase(newKey, _baseGmat))
                    continue;
                        
                this.lstAttr.Items[nIndex].Text = newKey.ToString();
                // The last sub-item is the name column, because every row is built with the ID
                // text plus exactly one sub-item.
                this.lstAttr.Items[nIndex].SubItems[this.lstAttr.Items[nIndex].SubItems.Count - 1].Text = _baseGmat.strName;

                this.lstAttr.EnsureVisible(nIndex);
            }

            // Redraws any invalidated part of the list at once.
            lstAttr.Update();
        }

        /// <summary>
        /// Finishes the model-type combo in code, overriding the designer's position, size and tab
        /// index. DropDownList prevents typed text, so the selection can only be one of the items
        /// InitializeTypeCombo added. The SelectedIndexChanged handler is attached only here.
        /// </summary>
        private void InitComboCtrl()
        {
            this.SuspendLayout();

            this.grpGeneral.Controls.Add(this.cmbModelType);
            this.cmbModelType.DropDownHeight = 300;
            this.cmbModelType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbModelType.DropDownWidth = 147;
            this.cmbModelType.FormattingEnabled = true;
            this.cmbModelType.IntegralHeight = false;
            this.cmbModelType.Location = new System.Drawing.Point(95, 46);
            this.cmbModelType.Name = "cmbModelType";
            this.cmbModelType.Size = new System.Drawing.Size(199, 20);
            this.cmbModelType.TabIndex = 1;
            this.cmbModelType.SelectedIndexChanged += new System.EventHandler(this.OnComboModelType_SelectedIndexChanged);

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Creates the main parameter grid, sets its styles and preset sizes, and places it in
        /// grpCommonParam. ColCount and RowCount start at 0; the real shape comes from
        /// GridCtrl.Initialize, which Data2Dlg and the combo handler call for each model type.
        /// Thirteen width entries of 35 and thirteen height entries of 21 pixels are added as
        /// presets.
        /// </summary>
        private void InitGridCtrl()
        {
            this.SuspendLayout();
            this.GridCtrl = new GroundMaterialLiqcaDBGrid();
            this.grpCommonParam.SuspendLayout();
            GridBaseStyle gridBaseStyle1 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle2 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle3 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle4 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle5 = new GridBaseStyle();

            this.GridCtrl.AutoSize = true;            				
			//
			// gridBaseStyle1
			//
			gridBaseStyle1.Name = "Row Header";
			// The row and column header styles inherit from the style named Header
			// (gridBaseStyle5) and add only alignment, plus a horizontal gradient for rows.
			gridBaseStyle1.StyleInfo.BaseStyle = "Header";
			gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(199)), ((System.Byte)(184))), System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(234)), ((System.Byte)(216))));

			//
			// gridBaseStyle2
			//
			gridBaseStyle2.Name = "MIDAS Header";
			gridBaseStyle2.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
			gridBaseStyle2.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
			gridBaseStyle2.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
			gridBaseStyle2.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
			// This style draws static, centred cells with thin solid borders on a silver interior.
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
			// The Standard style sets the font and the window background for ordinary cells.
			gridBaseStyle4.StyleInfo.Font.Facename = "Tahoma";
			gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);

			//
			// gridBaseStyle5
			//
			gridBaseStyle5.Name = "Header";
			gridBaseStyle5.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
			gridBaseStyle5.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
			gridBaseStyle5.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
			gridBaseStyle5.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
			// Header cells have no borders, bold text, and a vertical gradient between the same
			// two colours the row header uses horizontally.
			gridBaseStyle5.StyleInfo.CellType = "Header";
			gridBaseStyle5.StyleInfo.Font.Bold = true;
			gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(199)), ((System.Byte)(184))), System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(234)), ((System.Byte)(216))));
			gridBaseStyle5.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
			// All five styles are registered together because Row Header and Column Header refer
			// to Header by name.
			this.GridCtrl.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
			this.GridCtrl.ColCount = 0;
            GridColWidth gridColWidth14 = new GridColWidth();
			gridColWidth14.Width = 35;
            GridColWidth gridColWidth15 = new GridColWidth();
			gridColWidth15.Width = 35;
            GridColWidth gridColWidth16 = new GridColWidth();
			gridColWidth16.Width = 35;
            GridColWidth gridColWidth17 = new GridColWidth();
			gridColWidth17.Width = 35;
            GridColWidth gridColWidth18 = new GridColWidth();
			gridColWidth18.Width = 35;
            GridColWidth gridColWidth19 = new GridColWidth();
			gridColWidth19.Width = 35;
            GridColWidth gridColWidth20 = new GridColWidth();
			gridColWidth20.Width = 35;
            GridColWidth gridColWidth21 = new GridColWidth();
			gridColWidth21.Width = 35;
            GridColWidth gridColWidth22 = new GridColWidth();
			gridColWidth22.Width = 35;
            GridColWidth gridColWidth23 = new GridColWidth();
			gridColWidth23.Width = 35;
            GridColWidth gridColWidth24 = new GridColWidth();
			gridColWidth24.Width = 35;
            GridColWidth gridColWidth25 = new GridColWidth();
			gridColWidth25.Width = 35;
            GridColWidth gridColWidth26 = new GridColWidth();
			gridColWidth26.Width = 35;
			this.GridCtrl.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            gridColWidth14,
            gridColWidth15,
            gridColWidth16,
            gridColWidth17,
            gridColWidth18,
            gridColWidth19,
            gridColWidth20,
            gridColWidth21,
            gridColWidth22,
            gridColWidth23,
            gridColWidth24,
            gridColWidth25,
            gridColWidth26});
            this.GridCtrl.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.Down;
            this.GridCtrl.Location = new System.Drawing.Point(6, 20);
            // Both grids get the same control name; this form never looks a control up by name.
            this.GridCtrl.Name = "edgCommonParam";

            // This call will prevent the colored border from appearing
            this.GridCtrl.OriginCellColor = System.Drawing.Color.Empty;
			this.GridCtrl.RowCount = 0;
            GridRowHeight gridRowHeight14 = new GridRowHeight();
            gridRowHeight14.Height = 21;
            GridRowHeight gridRowHeight15 = new GridRowHeight();
            gridRowHeight15.Height = 21;
            GridRowHeight gridRowHeight16 = new GridRowHeight();
            gridRowHeight16.Height = 21;
            GridRowHeight gridRowHeight17 = new GridRowHeight();
            gridRowHeight17.Height = 21;
            GridRowHeight gridRowHeight18 = new GridRowHeight();
            gridRowHeight18.Height = 21;
            GridRowHeight gridRowHeight19 = new GridRowHeight();
            gridRowHeight19.Height = 21;
            GridRowHeight gridRowHeight20 = new GridRowHeight();
            gridRowHeight20.Height = 21;
            GridRowHeight gridRowHeight21 = new GridRowHeight();
            gridRowHeight21.Height = 21;
            GridRowHeight gridRowHeight22 = new GridRowHeight();
            gridRowHeight22.Height = 21;
            GridRowHeight gridRowHeight23 = new GridRowHeight();
            gridRowHeight23.Height = 21;
            GridRowHeight gridRowHeight24 = new GridRowHeight();
            gridRowHeight24.Height = 21;
            GridRowHeight gridRowHeight25 = new GridRowHeight();
            gridRowHeight25.Height = 21;
            GridRowHeight gridRowHeight26 = new GridRowHeight();
            gridRowHeight26.Height = 21;
			this.GridCtrl.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            gridRowHeight14,
            gridRowHeight15,
            gridRowHeight16,
            gridRowHeight17,
            gridRowHeight18,
            gridRowHeight19,
            gridRowHeight20,
            gridRowHeight21,
            gridRowHeight22,
            gridRowHeight23,
            gridRowHeight24,
            gridRowHeight25,
            gridRowHeight26});
            // The 425 x 455 size at (6, 20) fits inside grpCommonParam, which is 438 x 479.
            this.GridCtrl.Size = new System.Drawing.Size(425, 455);
            this.GridCtrl.TabIndex = 0;

            this.GridCtrl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

            // The grid is added to its group box after its settings and layout calls are done.
            this.grpCommonParam.Controls.Add(this.GridCtrl);
        }

        /// <summary>
        /// Builds the extra-parameter grid with the same styles, preset sizes and empty shape as
        /// the main grid and places it in grpCommonParam2. SetSizeDlg later sets its height to 455
        /// or 380 pixels by model type. The dialog width decides whether this grid is visible at
        /// all.
        /// </summary>
        private void InitGridCtrlEx()
        {
            this.SuspendLayout();
            this.GridCtrlEx = new GroundMaterialLiqcaDBGridEx();
            this.grpCommonParam2.SuspendLayout();
            GridBaseStyle gridBaseStyle1 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle2 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle3 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle4 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle5 = new GridBaseStyle();

            this.GridCtrlEx.AutoSize = true;
            //
            // gridBaseStyle1
            //
            gridBaseStyle1.Name = "Row Header";
            // Same style set as the main grid, so both grids look alike.
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(199)), ((System.Byte)(184))), System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(234)), ((System.Byte)(216))));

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
            gridBaseStyle5.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.CellType = "Header";
            gridBaseStyle5.StyleInfo.Font.Bold = true;
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(199)), ((System.Byte)(184))), System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(234)), ((System.Byte)(216))));
            gridBaseStyle5.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.GridCtrlEx.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            // Rows and columns come from GridCtrlEx.Initialize, which receives the same model
            // record as the main grid.
            this.GridCtrlEx.ColCount = 0;
            GridColWidth gridColWidth14 = new GridColWidth();
            gridColWidth14.Width = 35;
            GridColWidth gridColWidth15 = new GridColWidth();
            gridColWidth15.Width = 35;
            GridColWidth gridColWidth16 = new GridColWidth();
            gridColWidth16.Width = 35;
            GridColWidth gridColWidth17 = new GridColWidth();
            gridColWidth17.Width = 35;
            GridColWidth gridColWidth18 = new GridColWidth();
            gridColWidth18.Width = 35;
            GridColWidth gridColWidth19 = new GridColWidth();
            gridColWidth19.Width = 35;
            GridColWidth gridColWidth20 = new GridColWidth();
            gridColWidth20.Width = 35;
            GridColWidth gridColWidth21 = new GridColWidth();
            gridColWidth21.Width = 35;
            GridColWidth gridColWidth22 = new GridColWidth();
            gridColWidth22.Width = 35;
            GridColWidth gridColWidth23 = new GridColWidth();
            gridColWidth23.Width = 35;
            GridColWidth gridColWidth24 = new GridColWidth();
            gridColWidth24.Width = 35;
            GridColWidth gridColWidth25 = new GridColWidth();
            gridColWidth25.Width = 35;
            GridColWidth gridColWidth26 = new GridColWidth();
            gridColWidth26.Width = 35;
            this.GridCtrlEx.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            gridColWidth14,
            gridColWidth15,
            gridColWidth16,
            gridColWidth17,
            gridColWidth18,
            gridColWidth19,
            gridColWidth20,
            gridColWidth21,
            gridColWidth22,
            gridColWidth23,
            gridColWidth24,
            gridColWidth25,
            gridColWidth26});
            this.GridCtrlEx.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.Down;
            this.GridCtrlEx.Location = new System.Drawing.Point(6, 20);
            this.GridCtrlEx.Name = "edgCommonParam";

            // This call will prevent the colored border from appearing
            this.GridCtrlEx.OriginCellColor = System.Drawing.Color.Empty;
            this.GridCtrlEx.RowCount = 0;
            GridRowHeight gridRowHeight14 = new GridRowHeight();
            gridRowHeight14.Height = 21;
            GridRowHeight gridRowHeight15 = new GridRowHeight();
            gridRowHeight15.Height = 21;
            GridRowHeight gridRowHeight16 = new GridRowHeight();
            gridRowHeight16.Height = 21;
            GridRowHeight gridRowHeight17 = new GridRowHeight();
            gridRowHeight17.Height = 21;
            GridRowHeight gridRowHeight18 = new GridRowHeight();
            gridRowHeight18.Height = 21;
            GridRowHeight gridRowHeight19 = new GridRowHeight();
            gridRowHeight19.Height = 21;
            GridRowHeight gridRowHeight20 = new GridRowHeight();
            gridRowHeight20.Height = 21;
            GridRowHeight gridRowHeight21 = new GridRowHeight();
            gridRowHeight21.Height = 21;
            GridRowHeight gridRowHeight22 = new GridRowHeight();
            gridRowHeight22.Height = 21;
            GridRowHeight gridRowHeight23 = new GridRowHeight();
            gridRowHeight23.Height = 21;
            GridRowHeight gridRowHeight24 = new GridRowHeight();
            gridRowHeight24.Height = 21;
            GridRowHeight gridRowHeight25 = new GridRowHeight();
            gridRowHeight25.Height = 21;
            GridRowHeight gridRowHeight26 = new GridRowHeight();
            gridRowHeight26.Height = 21;
            this.GridCtrlEx.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            gridRowHeight14,
            gridRowHeight15,
            gridRowHeight16,
            gridRowHeight17,
            gridRowHeight18,
            gridRowHeight19,
            gridRowHeight20,
            gridRowHeight21,
            gridRowHeight22,
            gridRowHeight23,
            gridRowHeight24,
            gridRowHeight25,
            gridRowHeight26});
            // The initial 455-pixel height matches the LIQ_CA_RE layout. SetSizeDlg(2) shrinks it
            // to 380 so the row below is free for lblParam, chkModSand and btnParam.
            this.GridCtrlEx.Size = new System.Drawing.Size(425, 455);
            this.GridCtrlEx.TabIndex = 0;

            this.GridCtrlEx.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

            this.grpCommonParam2.Controls.Add(this.GridCtrlEx);
        }

        /// <summary>
        /// Refills the combo with the model types the database lists for the current module. Each
        /// item's key is the numeric type and its label comes from CAttrAdapter.GetGmatType.
        /// GetModelType reads the key back and SetModelType selects by the label, so both rely on
        /// this one labelling function.
        /// </summary>
        private void InitializeTypeCombo()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            // Without a database connection the combo keeps its previous items.
            if (!db.isConnectDB()) return;

            this.cmbModelType.ResetItem();

            List<int> typeList = new List<int>();
            db.attrAdapter.GetGmatTypeListByModule(typeList);

            string strType = string.Empty;
            foreach (int type in typeList)
            {
                strType = CAttrAdapter.GetGmatType(type);
                this.cmbModelType.AddItem((uint)type, strType);
            }
        }

        /// <summary>
        /// Returns the key of the first selected row, or 0 when nothing is selected or the row text
        /// is not a number. Valid keys are at least 1, so callers such as BtnClickModify treat 0 as
        /// no selection.
        /// </summary>
        private uint GetSelectedKey()
        {
            if (this.lstAttr.SelectedItems.Count < 1)
                return 0;

            ListViewItem item = this.lstAttr.SelectedItems[0];

            uint key = 0;
            if (!uint.TryParse(item.Text, out key))
                return 0;

            return key;
        }

        private D_GMAT_MODEL GetModelType()
        {
            // Casts the selected item's key, which is the type number InitializeTypeCombo stored,
            // back to D_GMAT_MODEL.
            return (D_GMAT_MODEL)this.cmbModelType.GetCurSelKey();
        }

        /// <summary>
        /// Selects the combo item whose label matches the type's label; this is the only place the
        /// form changes the combo selection from code.
        /// </summary>
        private void SetModelType(D_GMAT_MODEL nType)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;

            string strType = string.Empty;
            strType = CAttrAdapter.GetGmatType((int)nType);

            this.cmbModelType.SetCurrentSelByStr(strType);
        }

        /// <summary>
        /// Loads the editor from GMatKey: the base fields first, then the model record of the
        /// stored type, then the visible controls and both grids. If the key is 0 or its base
        /// record cannot be read, a new record is prepared with the next free key and the LIQ_CA_E
        /// model. In every case the model record is read from the database when GMatKey &gt; 0 and
        /// reset to defaults when that read fails or the key is 0.
        /// </summary>
        private void Data2Dlg(bool isInit)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;

            if (null == _baseGmat)
            {
                _baseGmat = new T_GMAT_BASE_CS();
                _baseGmat.Initialize();
            }

            // A successful base read also fills _baseGmat.nModel, which chooses the switch case
            // below.
            if (GMatKey > 0 && db.attrAdapter.GetGmatBase(GMatKey, _baseGmat))
            {
                txtID.Text = this.GMatKey.ToString();
                // If the found row is not yet selected, selecting it raises SelectedIndexChanged.
                // ListSelectedIndexChanged then re-enters Data2Dlg with that row's key before this
                // call continues. The nested call finds the row already selected, so it goes no
                // deeper.
                ListViewRows.SelectByText(this.lstAttr, GMatKey.ToString());
            }
            else
            {
                // New record: defaults, the next free key from the database, and LIQ_CA_E as the
                // starting model type.
                _baseGmat.Initialize();
                txtID.Text = db.attrAdapter.GetGMatNewKey().ToString();
                _baseGmat.nModel = (uint)D_GMAT_MODEL.LIQ_CA_E;
            }

            // The combo is set before the record is read below. If this selection change reaches
            // OnComboModelType_SelectedIndexChanged outside loading, that handler's reset runs
            // first and the read below overwrites it.
            SetModelType((D_GMAT_MODEL)_baseGmat.nModel);

            txtName.Text = _baseGmat.strName;
            // The stored colour is converted for the colour button; BtnClickAdd and BtnClickModify
            // convert the button's colour back the same way.
            btnColorPick.SetColor(DBAdapter.ConvertColor(_baseGmat.crColor));

            // valData stays DBNull.Value for a model type none of the cases handle, and both grids
            // then receive that value.
            object valData = DBNull.Value;

            D_GMAT_MODEL nType = (D_GMAT_MODEL)_baseGmat.nModel;
            switch (nType)
            {
                case D_GMAT_MODEL.LIQ_CA_E:
                    if (null == _elmdlGmat)
                        _elmdlGmat = new T_GMAT_MODEL_LELMDL_CS();

                    // A GMatKey above 0 still attempts the model read even when the base read
                    // above failed; a failed read falls back to defaults.
                    if (GMatKey > 0)
                    {
                        if (!db.attrAdapter.GetGmatLiqcaElmdl(GMatKey, _baseGmat, _elmdlGmat))
                            _elmdlGmat.Initialize();
                    }
                    else
                        _elmdlGmat.Initialize();

                    valData = _elmdlGmat;
                    // Layout 0 is the narrow dialog, with the extra grid outside the client area.
                    this.SetSizeDlg(0);
                    break;
                case D_GMAT_MODEL.LIQ_CA_S:
                    if (null == _sdmdlGmat)
                        _sdmdlGmat = new T_GMAT_MODEL_LSDMDL_CS();

                    if (GMatKey > 0)
                    {
                        if (!db.attrAdapter.GetGmatLiqcaSdmdl(GMatKey, _baseGmat, _sdmdlGmat))
                            _sdmdlGmat.Initialize();
                    }
                    else
                        _sdmdlGmat.Initialize();

                    valData = _sdmdlGmat;
                    // Layout 2 keeps the extra grid at 380 pixels to leave room for chkModSand and
                    // btnParam.
                    this.SetSizeDlg(2);
                    // One assignment sets both the check box and btnParam.Enabled from the stored
                    // bModiSoil flag. Changing Checked also raises chkModSand_CheckedChanged,
                    // which computes the same Enabled value because the combo selection is
                    // LIQ_CA_S here.
                    this.chkModSand.Checked = (this.btnParam.Enabled = _sdmdlGmat.bModiSoil);
                    break;
                case D_GMAT_MODEL.LIQ_CA_RO: //돌다짐몸통
                    if (null == _romdlGmat)
                        _romdlGmat = new T_GMAT_MODEL_LROMDL_CS();

                    if (GMatKey > 0)
                    {
                        if (!db.attrAdapter.GetGmatLiqcaRomdl(GMatKey, _baseGmat, _romdlGmat))
                            _romdlGmat.Initialize();
                    }
                    else
                        _romdlGmat.Initialize();

                    valData = _romdlGmat;
                    this.SetSizeDlg(0);
                    break;
                case D_GMAT_MODEL.LIQ_CA_RE: //치환부
                    if (null == _remdlGmat)
                        _remdlGmat = new T_GMAT_MODEL_LREMDL_CS();

                    if (GMatKey > 0)
                    {
                        if (!db.attrAdapter.GetGmatLiqcaRemdl(GMatKey, _baseGmat, _remdlGmat))
                            _remdlGmat.Initialize();
                    }
                    else
                        _remdlGmat.Initialize();

                    valData = _remdlGmat;
                    // Layout 1 uses the full width with the extra grid at its full 455-pixel
                    // height; this type shows neither the check box nor the button.
                    this.SetSizeDlg(1);
                    break;
                case D_GMAT_MODEL.LIQ_CA_EC:
                    if (null == _ecmdlGmat)
                        _ecmdlGmat = new T_GMAT_MODEL_LECMDL_CS();

                    if (GMatKey > 0)
                    {
                        if (!db.attrAdapter.GetGmatLiqcaEcmdl(GMatKey, _baseGmat, _ecmdlGmat))
                            _ecmdlGmat.Initialize();
                    }
                    else
                        _ecmdlGmat.Initialize();

                    valData = _ecmdlGmat;
                    this.SetSizeDlg(0);
                    break;
                case D_GMAT_MODEL.LIQ_CA_REP_S://동적 치환부
                    if (null == _rep_sdmdlGmat)
                        _rep_sdmdlGmat = new T_GMAT_MODEL_REP_LSDMDL_CS();

                    if (GMatKey > 0)
                    {
                        if (!db.attrAdapter.GetGmatLiqcaRepSdmdl(GMatKey, _baseGmat, _rep_sdmdlGmat))
                            _rep_sdmdlGmat.Initialize();
                    }
                    else
                        _rep_sdmdlGmat.Initialize();

                    valData = _rep_sdmdlGmat;
                    // Same layout as LIQ_CA_S, but here SetCtrlByModelType enables btnParam rather
                    // than a stored flag.
                    this.SetSizeDlg(2);
                    break;
                default:
                    break;
            }

            // Shows or hides lblParam, chkModSand and btnParam. For LIQ_CA_S it reads the check
            // box value set in the switch, so it must run after the switch.
            SetCtrlByModelType((D_GMAT_MODEL)_baseGmat.nModel);

            // Both grids are always initialized, even when the narrow layout leaves GridCtrlEx
            // outside the visible area.
            GridCtrl.Initialize((D_GMAT_MODEL)_baseGmat.nModel, valData);
            GridCtrlEx.Initialize((D_GMAT_MODEL)_baseGmat.nModel, valData);
        }

        /// <summary>
        /// Rebuilds the list with one row for each returned key whose base record can be read, in
        /// the order the database returns them. When the returned count is not positive, the list
        /// stays empty and GMatKey is reset to 0, so Data2Dlg prepares a new record. The reads go
        /// through the shared _baseGmat, which afterwards holds the last listed material.
        /// </summary>
        private void InitList()
        {
            this.lstAttr.Items.Clear();

            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] keyList;
            uint[] keyIdList;

            if (0 < db.attrAdapter.GetGmatKeyList(out keyList, out keyIdList))
            {
                int nSelIndex = -1;

                if (null == _baseGmat)
                {
                    _baseGmat = new T_GMAT_BASE_CS();
                    _baseGmat.Initialize();
                }

                foreach (uint key in keyList)
                {
                    // Keys whose base record cannot be read get no row.
                    if (db.attrAdapter.GetGmatBase(key, _baseGmat))
                    {
                        ListViewItem item = new ListViewItem();

                        item.Text = key.ToString();
                        item.SubItems.Add(_baseGmat.strName);

                        this.lstAttr.Items.Add(item);
                        nSelIndex++;
                    }
                }
            }
            else
                this.GMatKey = 0;
        }

        /// <summary>
        /// Switches between three layouts. Layout 0 cuts the client width by 445 to 620 pixels and
        /// shifts the four right-hand buttons left by the same amount (Add 759 → 314, Close 987 →
        /// 542). grpCommonParam2 starts at x 620, so it and the controls beside it fall outside the
        /// client area. Layout 1 restores the full 1065 width, with a 455-high extra grid in a
        /// 478-high group. Any other value restores the full width with a 380-high grid in a
        /// 400-high group, leaving the row near y 505 free for lblParam, chkModSand and btnParam.
        /// </summary>
        private void SetSizeDlg(int nType)
        {
            if (nType == 0)
            {
                int nOffset = 445;

                ClientSize = new System.Drawing.Size(1065 - nOffset, 617);

                this.btnAdd.Location = new System.Drawing.Point(759 - nOffset, 585);
                this.btnModify.Location = new System.Drawing.Point(835 - nOffset, 585);
                this.btnDelete.Location = new System.Drawing.Point(911 - nOffset, 585);
                this.btnClose.Location = new System.Drawing.Point(987 - nOffset, 585);

            }
            else if (nType == 1)
            {
                ClientSize = new System.Drawing.Size(1065, 617);

                this.btnAdd.Location = new System.Drawing.Point(759, 585);
                this.btnModify.Location = new System.Drawing.Point(835, 585);
                this.btnDelete.Location = new System.Drawing.Point(911, 585);
                this.btnClose.Location = new System.Drawing.Point(987, 585);

                // The group reaches y 96 + 478 = 574, covering the row where lblParam, chkModSand
                // and btnParam sit; SetCtrlByModelType hides all three for LIQ_CA_RE.
                this.GridCtrlEx.Size = new System.Drawing.Size(425, 455);
                this.grpCommonParam2.Size = new System.Drawing.Size(438, 478);
            }
            else
            {
                ClientSize = new System.Drawing.Size(1065, 617);

                this.btnAdd.Location = new System.Drawing.Point(759, 585);
                this.btnModify.Location = new System.Drawing.Point(835, 585);
                this.btnDelete.Location = new System.Drawing.Point(911, 585);
                this.btnClose.Location = new System.Drawing.Point(987, 585);

                // The group ends at y 96 + 400 = 496, just above btnParam at y 505.
                this.GridCtrlEx.Size = new System.Drawing.Size(425, 380);
                this.grpCommonParam2.Size = new System.Drawing.Size(438, 400);
            }

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Registers with NotifyCtrl once the window handle exists, so notifyUpdate receives
        /// updates only while the form has a handle.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            NotifyCtrl.connect(this);
        }

        /// <summary>
        /// Unregisters when the handle is destroyed, so notifications stop reaching this form.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            NotifyCtrl.disconnect(this);
        }

        /// <summary>
        /// Fills the dialog in a fixed order: narrow layout, type combo, list, then editor.
        /// Data2Dlg must run last because it selects a combo item by label and a list row by key
        /// text, and both must already exist. _IsLoading brackets the whole sequence so that combo
        /// selection changes made during it do not reset the model records.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            _IsLoading = true;

            SetSizeDlg(0);
            InitializeTypeCombo();
            InitList();
            Data2Dlg(true);

            _IsLoading = false;
        }

        /// <summary>
        /// Switching the model type starts a fresh default record of that type. The record is reset
        /// with Initialize, the layout is resized and the grids are rebuilt, so values entered for
        /// the previous type leave the display, including values set through btnParam. The three
        /// narrow-layout types rebuild only GridCtrl; the other three rebuild both grids.
        /// btnClear_Click reuses this handler to reset the current type.
        /// </summary>
        private void OnComboModelType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_IsLoading)
                return;

            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
                return;

            D_GMAT_MODEL nType = GetModelType();

            switch (nType)
            {
                case D_GMAT_MODEL.LIQ_CA_E:
                    // Narrow layout: GridCtrlEx is outside the client area, so only the main grid
                    // is rebuilt.
                    this.SetSizeDlg(0);

                    if (null == _elmdlGmat)
                        _elmdlGmat = new T_GMAT_MODEL_LELMDL_CS();
                    _elmdlGmat.Initialize();

                    GridCtrl.Initialize(nType, _elmdlGmat);
                    break;
                case D_GMAT_MODEL.LIQ_CA_S:
                    this.SetSizeDlg(2);

                    if (null == _sdmdlGmat)
                        _sdmdlGmat = new T_GMAT_MODEL_LSDMDL_CS();
                    _sdmdlGmat.Initialize();

                    GridCtrl.Initialize(nType, _sdmdlGmat);
                    GridCtrlEx.Initialize(nType, _sdmdlGmat);
                    // The fresh record's flag sets the check box; SetCtrlByModelType below then
                    // sets btnParam.Enabled from the box.
                    this.chkModSand.Checked = _sdmdlGmat.bModiSoil;
                    break;
                case D_GMAT_MODEL.LIQ_CA_RO: //돌다짐몸통
                    this.SetSizeDlg(0);

                    if (null == _romdlGmat)
                        _romdlGmat = new T_GMAT_MODEL_LROMDL_CS();
                    _romdlGmat.Initialize();

                    GridCtrl.Initialize(nType, _romdlGmat);
                    break;
                case D_GMAT_MODEL.LIQ_CA_RE: //치환부
                    this.SetSizeDlg(1);

                    if (null == _remdlGmat)
                        _remdlGmat = new T_GMAT_MODEL_LREMDL_CS();
                    _remdlGmat.Initialize();

                    GridCtrl.Initialize(nType, _remdlGmat);
                    GridCtrlEx.Initialize(nType, _remdlGmat);
                    break;
                case D_GMAT_MODEL.LIQ_CA_EC:
                    this.SetSizeDlg(0);

                    if (null == _ecmdlGmat)
                        _ecmdlGmat = new T_GMAT_MODEL_LECMDL_CS();
                    _ecmdlGmat.Initialize();

                    GridCtrl.Initialize(nType, _ecmdlGmat);
                    break;
                case D_GMAT_MODEL.LIQ_CA_REP_S://동적 치환부
                    this.SetSizeDlg(2);

                    if (null == _rep_sdmdlGmat)
                        _rep_sdmdlGmat = new T_GMAT_MODEL_REP_LSDMDL_CS();
                    _rep_sdmdlGmat.Initialize();

                    GridCtrl.Initialize(nType, _rep_sdmdlGmat);
                    GridCtrlEx.Initialize(nType, _rep_sdmdlGmat);
                    break;
                default:
                    break;
            }

            SetCtrlByModelType(nType);
        }

        /// <summary>
        /// Chooses which of lblParam, chkModSand and btnParam are shown, using flags where true
        /// means hide for the first two. Types other than LIQ_CA_S and LIQ_CA_REP_S hide all three.
        /// LIQ_CA_S shows chkModSand and a btnParam enabled only while the box is checked.
        /// LIQ_CA_REP_S shows lblParam and an enabled btnParam. lblParam and chkModSand sit at
        /// nearly the same spot, and these flags never show both.
        /// </summary>
        private void SetCtrlByModelType(D_GMAT_MODEL nType)
        {
            bool bCtrlH = true; //공통 파라미터 표시 
            bool bCtrlC = true; //개량토 표시 
            bool bCtrlB = false; //개량토 선택 여부 

            if (nType == D_GMAT_MODEL.LIQ_CA_S)
            {
                bCtrlH = true;
                bCtrlC = false;
                bCtrlB = this.chkModSand.Checked;
            }
            else if (nType == D_GMAT_MODEL.LIQ_CA_REP_S)
            {
                bCtrlH = false;
                bCtrlC = true;
                bCtrlB = true;
            }

            //공통 파라미터 표시
            if (bCtrlH)
                this.lblParam.Hide();
            else
                this.lblParam.Show();

            //개량토 표시
            if (bCtrlC)
                this.chkModSand.Hide();
            else
                this.chkModSand.Show();

            //개량토의 Enable
            if (bCtrlC && bCtrlH)
                this.btnParam.Hide();
            else
            {
                // This branch runs only for LIQ_CA_S and LIQ_CA_REP_S.
                this.btnParam.Show();
                this.btnParam.Enabled = bCtrlB;
            }
        }

        /// <summary>
        /// Validates the form, copies name, colour, model type and grid values into the shared
        /// records, and writes a new material under the typed ID. Checks run in order: ID present,
        /// ID a whole number of at least 1, name present, database connected, ID not already used.
        /// Each failed check shows a message and stops. A grid save that fails stops the add with
        /// no message from this method. lstAttr is not touched here; the row appears when
        /// notifyUpdate sees GMAT_ADD and calls InsertListItem.
        /// </summary>
        private void BtnClickAdd(object sender, EventArgs e)
        {
            if (txtID.Text.Equals(string.Empty))
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NO_ID"), DBAdapter.GetProductName());
                return;
            }

            uint key = 0;

            // TryParse rejects negatives, decimals and values above uint.MaxValue, so key < 1 then
            // only catches 0.
            if (uint.TryParse(txtID.Text, out key))
            {
                if (key < 1)
                {
                    MessageBox.Show(TM._LS("IDS_ERR_INPUT_ID_FAIL"), DBAdapter.GetProductName());
                    return;
                }
            }
            else
            {
                MessageBox.Show(TM._LS("IDS_ERR_INPUT_ID_FAIL"), DBAdapter.GetProductName());
                return;
            }

            if (txtName.Text.Equals(string.Empty))
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), DBAdapter.GetProductName());
                return;
            }

            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;

            // A duplicate ID is refused here, before any database add call.
            if (db.attrAdapter.ExistGmat(key))
            {
                MessageBox.Show(TM._LS("IDS_ERR_ID_EXIST"), DBAdapter.GetProductName());
                return;
            }

            if (null == _baseGmat)
            {
                _baseGmat = new T_GMAT_BASE_CS();
                _baseGmat.Initialize();
            }

            _baseGmat.strName = txtName.Text;
            _baseGmat.crColor = DBAdapter.ConvertColor(btnColorPick.GetColor());

            // The model type comes from the combo, not from the last loaded record, so the type
            // chosen in the combo is the one stored.
            D_GMAT_MODEL nType = GetModelType();
            _baseGmat.nModel = (uint)nType;

            bool bStarus = false;

            switch (nType)
            {
                case D_GMAT_MODEL.LIQ_CA_E:
                    if (null == _elmdlGmat)
                        _elmdlGmat = new T_GMAT_MODEL_LELMDL_CS();

                    if (!GridCtrl.SaveDataELMDL(ref _elmdlGmat))
                        return;

                    bStarus = db.attrAdapter.AddGmatLiqcaElmdl(key, _baseGmat, _elmdlGmat);
                    break;
                case D_GMAT_MODEL.LIQ_CA_S:
                    if (null == _sdmdlGmat)
                        _sdmdlGmat = new T_GMAT_MODEL_LSDMDL_CS();

                    // Both grids write into the same record: the main grid through a ref
                    // parameter, the extra grid through the reference itself.
                    if (!GridCtrl.SaveDataSDMDL(ref _sdmdlGmat))
                        return;

                    if (!GridCtrlEx.SaveDataSDMDL(_sdmdlGmat))
                        return;

                    // The flag is set after both grid saves, so the check box decides its value
                    // regardless of what the grids wrote.
                    _sdmdlGmat.bModiSoil = this.chkModSand.Checked;
                    bStarus = db.attrAdapter.AddGmatLiqcaSdmdl(key, _baseGmat, _sdmdlGmat);
                    break;
                case D_GMAT_MODEL.LIQ_CA_RO: //돌다짐몸통
                    if (null == _romdlGmat)
                        _romdlGmat = new T_GMAT_MODEL_LROMDL_CS();

                    if (!GridCtrl.SaveDataROMDL(ref _romdlGmat))
                        return;

                    bStarus = db.attrAdapter.AddGmatLiqcaRomdl(key, _baseGmat, _romdlGmat);
                    break;
                case D_GMAT_MODEL.LIQ_CA_RE: //치환부
                    if (null == _remdlGmat)
                        _remdlGmat = new T_GMAT_MODEL_LREMDL_CS();

                    if (!GridCtrl.SaveDataREMDL(ref _remdlGmat))
                        return;

                    if (!GridCtrlEx.SaveDataREMDL(_remdlGmat))
                        return;

                    bStarus = db.attrAdapter.AddGmatLiqcaRemdl(key, _baseGmat, _remdlGmat);
                    break;
                case D_GMAT_MODEL.LIQ_CA_EC:
                    if (null == _ecmdlGmat)
                        _ecmdlGmat = new T_GMAT_MODEL_LECMDL_CS();

                    if (!GridCtrl.SaveDataECMDL(ref _ecmdlGmat))
                        return;

                    bStarus = db.attrAdapter.AddGmatLiqcaEcmdl(key, _baseGmat, _ecmdlGmat);
                    break;
                case D_GMAT_MODEL.LIQ_CA_REP_S://동적 치환부
                    if (null == _rep_sdmdlGmat)
                        _rep_sdmdlGmat = new T_GMAT_MODEL_REP_LSDMDL_CS();

                    if (!GridCtrl.SaveDataRepSDMDL(ref _rep_sdmdlGmat))
                        return;

                    if (!GridCtrlEx.SaveDataRepSDMDL(_rep_sdmdlGmat))
                        return;

                    bStarus = db.attrAdapter.AddGmatLiqcaRepSdmdl(key, _baseGmat, _rep_sdmdlGmat);
                    break;
                // A type none of the cases handle leaves bStarus false, so nothing is written and
                // the fields stay as typed.
                default:
                    break;
            }

            if (bStarus)
            {
                // On success the ID box moves to the next free key and the name and colour are
                // cleared for another entry; the model type and grid values stay.
                txtID.Text = db.attrAdapter.GetGMatNewKey().ToString();
                txtName.Text = string.Empty;
                btnColorPick.SetColor(Color.Black);
            }
        }

        /// <summary>
        /// Writes the editor's values over the material selected in the list. Both the selected
        /// row's key and the typed ID go to the database modify call, so the typed ID may differ
        /// from the selected key. Validation requires an ID of at least 1, a selected row whose key
        /// exists in the database, and a name. The list row is updated later, when notifyUpdate
        /// handles the GMAT_MFD and GMAT_MFS entries.
        /// </summary>
        private void BtnClickModify(object sender, EventArgs e)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;

            D_GMAT_MODEL nType = GetModelType();

            if (null == _baseGmat)
            {
                _baseGmat = new T_GMAT_BASE_CS();
                _baseGmat.Initialize();
            }

            if (txtID.Text.Equals(string.Empty))
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NO_ID"), DBAdapter.GetProductName());
                return;
            }

            uint key = 0;
            if (uint.TryParse(txtID.Text, out key))
            {
                if (key < 1)
                {
                    MessageBox.Show(TM._LS("IDS_ERR_INPUT_ID_FAIL"), DBAdapter.GetProductName());
                    return;
                }
            }
            else
            {
                MessageBox.Show(TM._LS("IDS_ERR_INPUT_ID_FAIL"), DBAdapter.GetProductName());
                return;
            }

            // Here 0 means no row is selected or the row text is not a number.
            uint nSelKey = this.GetSelectedKey();
            if (nSelKey < 1)
            {
                MessageBox.Show(TM._LS("IDS_ERR_DATA_NOT_EXIST_BYSELECTED"), DBAdapter.GetProductName());
                return;
            }
            // The existence check applies to the selected key, not to the typed ID.
            if (!db.attrAdapter.ExistGmat(nSelKey))
            {
                MessageBox.Show(TM._LS("IDS_ERR_ID_NOT_EXIST"), DBAdapter.GetProductName());
                return;
            }

            if (txtName.Text.Equals(string.Empty))
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), DBAdapter.GetProductName());
                return;
            }

            _baseGmat.strName = txtName.Text;
            _baseGmat.crColor = DBAdapter.ConvertColor(btnColorPick.GetColor());
            _baseGmat.nModel = (uint)nType;

            // The model type selected in the combo chooses which record and which modify call are
            // used.
            switch (nType)
            {
                case D_GMAT_MODEL.LIQ_CA_E:
                    if (null == _elmdlGmat)
                        _elmdlGmat = new T_GMAT_MODEL_LELMDL_CS();

                    if (!GridCtrl.SaveDataELMDL(ref _elmdlGmat))
                        return;
                    db.attrAdapter.ModifyGmatLiqcaElmdl(nSelKey, key, _baseGmat, _elmdlGmat);
                    break;
                case D_GMAT_MODEL.LIQ_CA_S:
                    if (null == _sdmdlGmat)
                        _sdmdlGmat = new T_GMAT_MODEL_LSDMDL_CS();

                    if (!GridCtrl.SaveDataSDMDL(ref _sdmdlGmat))
                        return;
                    if (!GridCtrlEx.SaveDataSDMDL(_sdmdlGmat))
                        return;
                    _sdmdlGmat.bModiSoil = this.chkModSand.Checked;
                    db.attrAdapter.ModifyGmatLiqcaSdmdl(nSelKey, key, _baseGmat, _sdmdlGmat);
                    break;
                case D_GMAT_MODEL.LIQ_CA_RO: //돌다짐몸통
                    if (null == _romdlGmat)
                        _romdlGmat = new T_GMAT_MODEL_LROMDL_CS();

                    if (!GridCtrl.SaveDataROMDL(ref _romdlGmat))
                        return;
                    db.attrAdapter.ModifyGmatLiqcaRomdl(nSelKey, key, _baseGmat, _romdlGmat);
                    break;
                case D_GMAT_MODEL.LIQ_CA_RE: //치환부
                    if (null == _remdlGmat)
                        _remdlGmat = new T_GMAT_MODEL_LREMDL_CS();

                    if (!GridCtrl.SaveDataREMDL(ref _remdlGmat))
                        return;
                    if (!GridCtrlEx.SaveDataREMDL(_remdlGmat))
                        return;
                    db.attrAdapter.ModifyGmatLiqcaRemdl(nSelKey, key, _baseGmat, _remdlGmat);
                    break;
                case D_GMAT_MODEL.LIQ_CA_EC:
                    if (null == _ecmdlGmat)
                        _ecmdlGmat = new T_GMAT_MODEL_LECMDL_CS();

                    if (!GridCtrl.SaveDataECMDL(ref _ecmdlGmat))
                        return;
                    db.attrAdapter.ModifyGmatLiqcaEcmdl(nSelKey, key, _baseGmat, _ecmdlGmat);
                    break;
                case D_GMAT_MODEL.LIQ_CA_REP_S://동적 치환부
                    if (null == _rep_sdmdlGmat)
                        _rep_sdmdlGmat = new T_GMAT_MODEL_REP_LSDMDL_CS();

                    if (!GridCtrl.SaveDataRepSDMDL(ref _rep_sdmdlGmat))
                        return;
                    if (!GridCtrlEx.SaveDataRepSDMDL(_rep_sdmdlGmat))
                        return;
                    db.attrAdapter.ModifyGmatLiqcaRepSdmdl(nSelKey, key, _baseGmat, _rep_sdmdlGmat);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sends the keys of the selected rows to the database in one DelGmat call, leaving out
        /// rows whose text is not a number. MultiSelect is off in the designer, so the array holds
        /// at most one key. The list changes only when notifyUpdate receives GMAT_DEL and calls
        /// DeleteListItem.
        /// </summary>
        private void BtnClickDelete(object sender, EventArgs e)
        {
            int nSelItemCnt = lstAttr.SelectedItems.Count;
            if (nSelItemCnt < 1) return;

            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;

            uint _tKey = 0;
            List<uint> vKey = new List<uint>();

            for (int nIndex = 0; nIndex < this.lstAttr.SelectedItems.Count; nIndex++)
            {
                if (uint.TryParse(this.lstAttr.SelectedItems[nIndex].Text, out _tKey))
                    vKey.Add(_tKey);
            }
            
            db.attrAdapter.DelGmat(vKey.ToArray());
        }

        /// <summary>
        /// Loads the newly selected material into the editor. A deselection leaves no selected rows
        /// and is ignored, so the editor keeps showing the last material.
        /// </summary>
        private void ListSelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstAttr.SelectedItems.Count < 1) return;

            ListViewItem item = this.lstAttr.SelectedItems[0];

            uint key = 0;
            if (uint.TryParse(item.Text, out key))
            {
                this.GMatKey = key;
                this.Data2Dlg(false);
            }
        }

        /// <summary>
        /// Resets the record and grids of the current model type by calling the combo handler
        /// directly, then clears the name and colour. txtID keeps its value.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            OnComboModelType_SelectedIndexChanged(sender, e);

            this.txtName.Text = String.Empty;
            this.txtName.Focus();
            this.btnColorPick.SetColor(Color.Black);
        }

        /// <summary>
        /// Forwards F1 help to the main form's online help, but only when the database is connected
        /// and a main form exists.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB())
            {
                FormMainBase main = db.CtrlManager.FormMain;
                if (main != null)
                {
                    main.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }

        /// <summary>
        /// Closes with DialogResult.Cancel, the same result the designer assigns to btnClose.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Opens the extra-parameter dialog for the combo's model type, passing the current record
        /// by ref. The record is replaced by the dialog's GetData result only when it returns OK.
        /// Add and Modify later fill this record from the grids and write it. A combo change or
        /// btnClear resets the record and discards these values. For other types the button does
        /// nothing.
        /// </summary>
        private void btnParam_Click(object sender, EventArgs e)
        {
            D_GMAT_MODEL nType = GetModelType();
            
            if (nType == D_GMAT_MODEL.LIQ_CA_REP_S)
            {
                GroundMaterialLIQCAOptForm optForm = new GroundMaterialLIQCAOptForm();
                optForm.SetData(ref _rep_sdmdlGmat);
                if (optForm.ShowDialog() == DialogResult.OK)
                    _rep_sdmdlGmat = optForm.GetData();
                optForm.Dispose();
            }
            else if (nType == D_GMAT_MODEL.LIQ_CA_S)
            {
                GroundMaterialLIQCAModSandForm modSandForm = new GroundMaterialLIQCAModSandForm();
                modSandForm.SetData(ref _sdmdlGmat);
                if (modSandForm.ShowDialog() == DialogResult.OK)
                    _sdmdlGmat = modSandForm.GetData();                
                modSandForm.Dispose();
            }
        }

        /// <summary>
        /// Enables btnParam when chkModSand is checked, and always when the combo's model type is
        /// not LIQ_CA_S. The model comes from the combo selection.
        /// </summary>
        private void chkModSand_CheckedChanged(object sender, EventArgs e)
        {
            bool bParamEn = this.chkModSand.Checked;

            if (GetModelType() != D_GMAT_MODEL.LIQ_CA_S)
                bParamEn = true;

            this.btnParam.Enabled = bParamEn;
        }
    }
}
