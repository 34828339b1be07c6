using System;
using System.Data;
using System.Windows.Forms;
using MAF.UI;
using GTS2D_adp;
using System.Drawing;
using System.Collections.Generic;
using gdbAdapter;
using MLib;

namespace CymeVio
{
    public partial class SLFKPropertyForm : SFormBase, DBUpdateConnector
    {
        private PropCompactPanel _CompactPanel;
        private PropConsolidationPanel _ConsPanel;
        private PropStealPanel _StealPanel;

        private PropConsolidationMatlGrid _ConsMatlGrid;
        private PropStealMatlGrid _StealMatlGrid;
        private PropStealSectionGrid _StealSectGrid;

        private string[] _strCompSubType;
        private string[] _strConsSubType;
        private string[] _strStealSubType;

        private List<string[]> _arrStrSubType;

        private T_SPRO_D_CS _Base;

        private T_SPRO_SLFD_COMP_CS _Comp;
        private T_SPRO_SLFD_CONS_CS _Cons;
        private T_SPRO_SLFD_STEAL_CS _Steal;

        private uint _BeforeKey;

        public uint SelKey
        {
            get { return _SelKey; }
            set { _SelKey = value; }
        }

        private uint _SelKey;

        public T_SPRO_D_CS Base
        {
            get { return _Base; }
            set { _Base = value; }
        }
        public T_SPRO_SLFD_COMP_CS Comp
        {
            get { return _Comp; }
            set { _Comp = value; }
        }
        public T_SPRO_SLFD_CONS_CS Cons
        {
            get { return _Cons; }
            set { _Cons = value; }
        }
        public T_SPRO_SLFD_STEAL_CS Steal
        {
            get { return _Steal; }
            set { _Steal = value; }
        }
        public PropConsolidationMatlGrid ConsMatlGrid
        {
            get { return _ConsMatlGrid; }
            set { _ConsMatlGrid = value; }
        }
        public PropStealMatlGrid StealMatlGrid
        {
            get { return _StealMatlGrid; }
            set { _StealMatlGrid = value; }
        }
        public PropStealSectionGrid StealSectGrid
        {
            get { return _StealSectGrid; }
            set { _StealSectGrid = value; }
        }

        private bool _bIsModifing;

        private Control[] _MovingUI;

        /// <summary>
        /// These are the form widths for the compaction layout, which has no stiffness tabs, and
        /// for the other two methods.
        /// </summary>
        int _iCompWidth = 560;
        int _iOtherWidth = 879;

        public SLFKPropertyForm()
        {
            InitializeComponent();

            // All three type records are created up front so that switching method always finds an
            // initialized record. The form starts on consolidation.
            _Comp = new T_SPRO_SLFD_COMP_CS();
            _Comp.Initialize();
            _Cons = new T_SPRO_SLFD_CONS_CS();
            _Cons.Initialize();
            _Steal = new T_SPRO_SLFD_STEAL_CS();
            _Steal.Initialize();

            _Base = new T_SPRO_D_CS();
            _Base.nElemType = D_CMD.SPRO_SLFD_CONS; //초기 타입 정의
            
            _arrStrSubType = new List<string[]>();

            _strCompSubType = new string[3];
            _strConsSubType = new string[2];
            _strStealSubType = new string[3];
            
            _strCompSubType[0] = TM._LS("IDS_SOLI_SPRO_COMP_SQRE");
            _strCompSubType[1] = TM._LS("IDS_SOLI_SPRO_COMP_TRI");
            _strCompSubType[2] = TM._LS("IDS_SOLI_SPRO_COMP_CIRCLE");

            _strConsSubType[0] = TM._LS("IDS_SOLI_SPRO_CONS_CROSS");
            _strConsSubType[1] = TM._LS("IDS_SOLI_SPRO_CONS_BLOCK");

            _strStealSubType[0] = TM._LS("IDS_SOLI_SPRO_STEAL_SHEET_PILE");
            _strStealSubType[1] = TM._LS("IDS_SOLI_SPRO_STEAL_PIPE_SHEET_PILE");
            _strStealSubType[2] = TM._LS("IDS_SOLI_SPRO_STEAL_PIPE_PILE");

            _arrStrSubType.Add(_strCompSubType);
            _arrStrSubType.Add(_strConsSubType);
            _arrStrSubType.Add(_strStealSubType);

            _MovingUI = new Control[]{btnAdd,btnClose,btnDelete,btnModify};
        }

        protected override void ApplyLanguage()
        {
            grpList.Text = TM._LS("IDS_DATA");
            colName.Text = TM._LS("IDS_NAME");
            grpGeneral.Text = TM._LS("IDS_GENERAL");
            laSpacing.Text = TM._LS("IDS_SOLI_SPRO_SPACING");
            lblStandard.Text = TM._LS("IDS_SOLI_SPRO_SHAPE");
            lblType.Text = TM._LS("IDS_SOLI_SLOD_PREV"); //공법 : 대책공법
            lblName.Text = TM._LS("IDS_NAME"); //이름
            tabPageSection.Text = TM._LS("IDS_CMD_SPRO_SECTION_INFO"); 
            tabPageMaterial.Text = TM._LS("IDS_CMD_SPRO_MATERIAL_INFO");

            btnAdd.Text = TM._LS("IDS_ADD");
            btnModify.Text = TM._LS("IDS_MODIFY");
            btnDelete.Text = TM._LS("IDS_DEL");
            btnClose.Text = TM._LS("IDS_CLOSE");
            btnReset.Text = TM._LS("IDS_RESET");

            lblStiffCalcError.Text = TM._LS("IDS_ERR_STIFF_CALC_INPUT_MISTAKE");

            this.Text = TM._LS("IDS_SOLI_SPRO_DEF");
        }

        public override void InitCtrls()
        {
            _CompactPanel = new PropCompactPanel(this);
            _ConsPanel = new PropConsolidationPanel(this);
            _StealPanel = new PropStealPanel(this);

            _ConsMatlGrid = new PropConsolidationMatlGrid(this);
            _StealMatlGrid = new PropStealMatlGrid(this); 
            _StealSectGrid = new PropStealSectionGrid(this);

            //1위치 : 37 //2치환 : 38 //3강널 : 39

            cmbType.Items.AddRange(new object[] {TM._LS("IDS_SOLI_PREVENTION_TYPE_COMPACT"),
                                                 TM._LS("IDS_SOLI_PREVENTION_TYPE_CONSOLIDATION"),
                                                 TM._LS("IDS_SOLI_PREVENTION_TYPE_STEAL") }); //대책 공법

            txtID.SetUnitType(D_UNITSYS._NONE);
            txtID.SetValueType(false);
            txtSpacing.SetUnitType(D_UNITSYS._LENGTH);
            unitSpacing.SetUnitType(D_UNITSYS._LENGTH);

            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] nSproKey, nSproGKey;
            db.attrAdapter.GetSproKeyList(out nSproKey, out nSproGKey);
            for (int i = 0; i < nSproKey.Length; i++)
            {
                InsertItem(nSproKey[i]);
            }

            // If a key was set on SelKey before the controls were built, that record is loaded.
            // Otherwise the form starts on a new free key.
            if (_SelKey > 0)
            {
                AdjustListViewIndex(_SelKey);
            }
            else
            {
                _SelKey = db.attrAdapter.GetSproNewKey(); 
            }
        }

        public void SetSpacingEnable(bool bEnable)
        {
            laSpacing.Enabled = bEnable;
            txtSpacing.Enabled = bEnable;
            unitSpacing.Enabled = bEnable;
        }

        private void MoveUI(int iWidht)
        {
            for (int i = 0; i < _MovingUI.Length; i++)
            {
                Point P = new Point();
                P.X = _MovingUI[i].Location.X + iWidht;
                P.Y = _MovingUI[i].Location.Y;

                _MovingUI[i].Location = P;
            }
        }

        #region "UI함수"

        private void AdjustCompUI()
        {
            SetSpacingEnable(false);
            lblStandard.Text = TM._LS("IDS_SOLI_SPRO_SAND_PILE_PLACE");
            panelSize.Controls.Add(_CompactPanel);
            // Clearing the tab control takes both pages out of it. The consolidation and steel
            // layouts each add back only the pages they use.
            tabStiffness.Controls.Clear();
            tabStiffness.Visible = false;
            // The offset is the target width minus the current width. For example, going from 879
            // to 560 moves the buttons by -319, so they stay in place relative to the form's right
            // edge.
            MoveUI(_iCompWidth - this.Width);
            this.Width = _iCompWidth;
        }

        private void AdjsutConsUI()
        {
            SetSpacingEnable(false); 
            lblStandard.Text = TM._LS("IDS_SOLI_SPRO_SHAPE");
            panelSize.Controls.Add(_ConsPanel);

            //탭
            tabStiffness.Controls.Clear();
            tabStiffness.Controls.Add(tabPageMaterial);
            tabPageMaterial.Controls.Clear();
            tabPageMaterial.Controls.Add(_ConsMatlGrid);
            tabStiffness.Visible = true;
            MoveUI(_iOtherWidth - this.Width);
            this.Width = _iOtherWidth;
        }

        private void AdjustStealUI()
        {
            SetSpacingEnable(true);
            lblStandard.Text = TM._LS("IDS_SOLI_SPRO_STEAL_TYPE");
            panelSize.Controls.Add(_StealPanel);

            //탭
            tabStiffness.Controls.Clear();
            tabStiffness.Controls.Add(tabPageMaterial);
            tabStiffness.Controls.Add(tabPageSection);
            tabPageMaterial.Controls.Clear();
            tabPageMaterial.Controls.Add(_StealMatlGrid);
            tabPageSection.Controls.Clear();
            tabPageSection.Controls.Add(_StealSectGrid);
            tabStiffness.Visible = true;
            MoveUI(_iOtherWidth - this.Width);
            this.Width = _iOtherWidth;
        }
        #endregion

        #region "Data 교환하기"

        public override void Data2Dlg()
        {
            // _bIsModifing stops the combo and list events that fire while controls are being
            // filled from calling back into Dlg2Data or Data2Dlg.
            if (!_bIsModifing)
            {
                _bIsModifing = true;

                txtID.SetValue(_SelKey);
                txtName.Text = _Base.strName;
                // The method combo index is the element type minus SPRO_SLFD_COMP, which makes the
                // rule that the three type codes are consecutive and in the same order as the
                // combo items. For example, with SPRO_SLFD_COMP as 37, as noted at InitCtrls, type
                // 39 gives index 2.
                cmbType.SelectedIndex = (int)_Base.nElemType - D_CMD.SPRO_SLFD_COMP;
                cmbStandard.Items.Clear();
                // The shape list is taken from _arrStrSubType by method index, so the constructor
                // must add the compaction, consolidation and steel arrays in that same order.
                cmbStandard.Items.AddRange(_arrStrSubType[cmbType.SelectedIndex]);
                panelSize.Controls.Clear();

                // Each branch adjusts the layout before it selects the shape, because the Adjust
                // call puts that method's panel into panelSize, which was just cleared.
                if (_Base.nElemType == D_CMD.SPRO_SLFD_COMP)
                {
                    AdjustCompUI();
                    cmbStandard.SelectedIndex = (int)_Comp.nType;
                    _CompactPanel.Data2Dlg();
                }
                else if (_Base.nElemType == D_CMD.SPRO_SLFD_CONS)
                {
                    AdjsutConsUI();
                    cmbStandard.SelectedIndex = (int)_Cons.nType;
                    _ConsPanel.Data2Dlg();
                }
                else if (_Base.nElemType == D_CMD.SPRO_SLFD_STEAL)
                {
                    AdjustStealUI();

                    cmbStandard.SelectedIndex = (int)_Steal.nType;
                    txtSpacing.SetValue(_Steal.dInterval);
                    _StealPanel.Data2Dlg();
                    //여기서 SLFGrid를 초기화 시킨다.
                    _StealSectGrid.InitGridByType();
                    _StealSectGrid.Data2Dlg();
                }

                _bIsModifing = false;
            }

        }

        public override bool Dlg2Data()
        {
            if (!_bIsModifing)
            {
                _bIsModifing = true;
                // The ID box holds the key, so a key typed by the user replaces _SelKey here.
                // ModifyData then sends both _BeforeKey and _SelKey, which lets a change of key be
                // saved.
                _SelKey = (uint)txtID.GetValue();
                _Base.strName = txtName.Text;
                // This is the reverse of the mapping in Data2Dlg: for example, combo index 1 gives
                // SPRO_SLFD_COMP + 1, the consolidation type.
                _Base.nElemType = (uint)(cmbType.SelectedIndex + D_CMD.SPRO_SLFD_COMP);

                if (_Base.nElemType == D_CMD.SPRO_SLFD_COMP)
                {
                    _Comp.nType = (uint)cmbStandard.SelectedIndex;
                    _CompactPanel.Dlg2Data();
                }
                else if (_Base.nElemType == D_CMD.SPRO_SLFD_CONS)
                {
                    _Cons.nType = (uint)cmbStandard.SelectedIndex;
                    _ConsPanel.Dlg2Data();
                }
                else if (_Base.nElemType == D_CMD.SPRO_SLFD_STEAL)
                {
                    _Steal.nType = (uint)cmbStandard.SelectedIndex;
                    _Steal.dInterval = txtSpacing.GetValue();
                    _StealPanel.Dlg2Data();
                }

                _bIsModifing = false;
            }

            return true;
        }

        private void Reset()
        {
            _Steal.Initialize();
            _Comp.Initialize();
            _Cons.Initialize();

            this.Data2Dlg();
        }

        #endregion

        #region "DB 핸들

        public bool InsertData()
        {

            bool bIsAdded = false;
            DBAdapter db = DBAdapter.GetDocPoint();
            if (Dlg2Data())
            {
                if (db.isConnectDB() == true)
                {
                    if (_Base.nElemType == D_CMD.SPRO_SLFD_COMP)
                    {
                        bIsAdded = db.attrAdapter.AddSproSlfdComp(_SelKey, _Base, _Comp);

                    }
                    else if (_Base.nElemType == D_CMD.SPRO_SLFD_CONS)
                    {
                        bIsAdded = db.attrAdapter.AddSproSlfdCons(_SelKey, _Base, _Cons);
                    }
                    else if (_Base.nElemType == D_CMD.SPRO_SLFD_STEAL)
                    {
                        // The steel section grid is not written back by Dlg2Data, so it is flushed
                        // here before the steel record is added.
                        StealSectGrid.Dlg2Data();
                        bIsAdded = db.attrAdapter.AddSproSlfdSteel(_SelKey, _Base, _Steal);
                    }
                }
            }

            if (bIsAdded)
            {
                // Once a record is added, a new free key is fetched and the type records are set
                // back to their initial values, so the next Add does not reuse the saved key.
                _SelKey = db.attrAdapter.GetSproNewKey();
                this.Reset();

                return true;
            }
            else
            {
                return false;
            }
        }
        
        public bool ModifyData()
        {
            if (Dlg2Data())
            {
                DBAdapter db = DBAdapter.GetDocPoint();
                if (db.isConnectDB() == true)
                {
                    if (_Base.nElemType == D_CMD.SPRO_SLFD_COMP)
                        return db.attrAdapter.ModifySproSlfdComp(_BeforeKey, _SelKey, _Base, _Comp);
                    else if (_Base.nElemType == D_CMD.SPRO_SLFD_CONS)
                        return db.attrAdapter.ModifySproSlfdCons(_BeforeKey, _SelKey, _Base, _Cons);
                    else if (_Base.nElemType == D_CMD.SPRO_SLFD_STEAL)
                    {
                        // As in InsertData, the section grid is written into _Steal before the
                        // steel record is saved.
                        _StealSectGrid.Dlg2Data();
                        return db.attrAdapter.ModifySproSlfdSteel(_BeforeKey, _SelKey, _Base, _Steal);
                    }
                    else
                        return false;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            
        }

        public bool DeleteData()
        {
            if (Dlg2Data())
            {
                DBAdapter db = DBAdapter.GetDocPoint();
                if (db.isConnectDB() == true)
                {
                    return db.attrAdapter.DelSpro(_SelKey);
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        #endregion

        public void ShowStiffLable(bool bShow)
        {
            // The label is added to the section page again because AdjustStealUI clears that
            // page's controls. It is placed 20 pixels below the section grid.
            tabPageSection.Controls.Add(lblStiffCalcError);
            lblStiffCalcError.Location = new Point(6, _StealSectGrid.Height + 20);
            lblStiffCalcError.Visible = bShow;
        }

        private void AdjustListViewIndex(uint nNewKey)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB() == true)
            {
                // _BeforeKey holds the key the record was loaded with, so ModifyData can tell the
                // database which record to replace if the ID box is changed.
                _BeforeKey = nNewKey;
                _SelKey = nNewKey;

                // Only the record for the loaded element type is refreshed. The other two type
                // records keep whatever values they had before.
                db.attrAdapter.GetSpro(_SelKey, _Base);
                if (_Base.nElemType == D_CMD.SPRO_SLFD_COMP)
                    db.attrAdapter.GetSproSlfdComp(_SelKey, _Comp);
                else if (_Base.nElemType == D_CMD.SPRO_SLFD_CONS)
                    db.attrAdapter.GetSproSlfdCons(_SelKey, _Cons);
                else if (_Base.nElemType == D_CMD.SPRO_SLFD_STEAL)
                    db.attrAdapter.GetSproSlfdSteel(_SelKey, _Steal);

                this.Data2Dlg();

                // The section grid is reloaded here for every type, including types that do not
                // show it.
                _StealSectGrid.InitGridByType();
                _StealSectGrid.Data2Dlg();
            }
        }

        public void SetCurType(int iIndex)
        {
            _Base.nElemType = (uint)(iIndex + D_CMD.SPRO_SLFD_COMP); //1위치 : 37 //2치환 : 38 //3강널 : 39
        }

        #region "DBUpdateConnector 구현

        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // Only the notification sent after the buffer is filled is handled. Any other hint, a
            // missing adapter or an empty buffer leaves the list unchanged.
            if (lHint != D_UPDATE._BUFFER_AFTER)
            {
                return;
            }

            DBAdapter dba = DBAdapter.GetDocPoint();
            if (dba == null)
            {
                return;
            }

            if (dba.NCurrentBufferSize < 1)
            {
                return;
            }

            // The guard is held for the whole buffer so that any selection events raised while
            // rows are added, removed or relabelled do not reload the editor.
            this._bIsModifing = true;

            uint key = 0;
            uint beforeKey = 0;
            // The update buffer gives a modification as two entries in order. SPRO_MFD carries one
            // key and is kept in beforeKey, and the SPRO_MFS entry that follows carries the other.
            // beforeKey is set back to 0 after each pair so a stale key is not reused.
            for (int i = 0; i < dba.NCurrentBufferSize; i++)
            {
                int cmd = dba.UpdateCommand[i];

                key = (uint)dba.UpdateKey[i];
                if (cmd == D_CMD.SPRO_ADD)
                {
                    this.InsertItem(key);
                }
                else if (cmd == D_CMD.SPRO_DEL)
                {
                    this.DeleteItem(key);
                }
                else if (cmd == D_CMD.SPRO_MFS)
                {
                    // The current entry's key is passed as oldKey and the key stored from the
                    // SPRO_MFD entry as newKey. The row whose text equals the SPRO_MFS key is the
                    // one that gets relabelled.
                    this.ModifyItem(key, beforeKey);
                    beforeKey = 0;
                }
                else if (cmd == D_CMD.SPRO_MFD)
                {
                    beforeKey = key;
                }
            }

            this._bIsModifing = false;
        }

        private void InsertItem(uint key)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB() == false)
            {
                return;
            }

            T_SPRO_D_CS Spro = new T_SPRO_D_CS();
            if (db.attrAdapter.GetSpro(key, Spro) == false)
            {
                return;
            }
            ListViewItem item = new ListViewItem();
            item.Text = key.ToString();
            item.SubItems.Add(Spro.strName);

            this.lstAttr.Items.Add(item);

            // After a row is appended, all selection is cleared and the list scrolls to the new
            // row at the end.
            foreach (ListViewItem litem in this.lstAttr.Items)
            {
                litem.Selected = false;
            }

            int idx = this.lstAttr.Items.Count - 1;
            this.lstAttr.EnsureVisible(idx);
        }

        private void DeleteItem(uint key)
        {
            int selectCount = this.lstAttr.Items.Count;
            if (selectCount < 1)
            {
                return;
            }

            List<int> nDelIdx = new List<int>();
            uint k = 0;
            for (int i = 0; i < this.lstAttr.Items.Count; i++)
            {
                if (uint.TryParse(this.lstAttr.Items[i].Text, out k) == true)
                {
                    if (key == k)
                    {
                        nDelIdx.Add(i);
                    }
                }
            }

            nDelIdx.Sort();
            // Indices are removed from highest to lowest so that each removal does not shift the
            // positions still to be removed.
            for (int i = nDelIdx.Count - 1; i >= 0; i--)
            {
                this.lstAttr.Items.RemoveAt(nDelIdx[i]);
            }
            this.lstAttr.Update();

            foreach (ListViewItem item in this.lstAttr.Items)
            {
                item.Selected = false;
            }

            int selIndex = -1;
            if (nDelIdx.Count > 0 && this.lstAttr.Items.Count > 0)
            {
                // After a delete, the row now at the first removed position is selected. If that
                // position is at or past the last row, the last row is selected instead.
                if (nDelIdx[0] < this.lstAttr.Items.Count - 1)
                {
                    selIndex = nDelIdx[0];
                }
                else
                {
                    selIndex = this.lstAttr.Items.Count - 1;
                }
            }

            if (selIndex >= 0)
            {
                this.lstAttr.Items[selIndex].Selected = true;
                this.lstAttr.EnsureVisible(selIndex);
            }
        }

        private void ModifyItem(uint oldKey, uint newKey)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB() == false)
            {
                return;
            }
            
            uint k = 0;
            for (int i = 0; i < this.lstAttr.Items.Count; i++)
            {
                if (uint.TryParse(this.lstAttr.Items[i].Text, out k) == true)
                {
                    if (oldKey == k)
                    {
                        // ModifyItem reads the record into _Base, which is the same object the
                        // editor uses, so the editor's base data is overwritten. If the read
                        // fails, that row is skipped.
                        if ((db.attrAdapter.GetSpro(newKey, _Base)) == false)
                        {
                            continue;
                        }

                        this.lstAttr.Items[i].Text = newKey.ToString();
                        // The name is written to the last subitem, which is the Name column.
                        this.lstAttr.Items[i].SubItems[this.lstAttr.Items[i].SubItems.Count - 1].Text = _Base.strName;
                        this.lstAttr.EnsureVisible(i);
                    }
                }
            }
            this.lstAttr.Update();
        }
        #endregion

        /// <summary>
        /// The form subscribes to database updates only while its window handle exists, so
        /// notifyUpdate never touches controls that have no handle.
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

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB() == true)
            {
                FormMainBase pf = db.CtrlManager.FormMain;
                if (pf != null)
                {
                    pf.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }

        #region "Form 제어 이벤트"

        /// <summary>
        /// Picking a new method first resets the shape to index 0 while the guard is held, so that
        /// assignment does not fire cmbStandard_SelectedIndexChanged. Dlg2Data then reads the new
        /// method from cmbType and Data2Dlg rebuilds the shape list and the panels for it.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_bIsModifing)
            {
                _bIsModifing = true;
                if (cmbStandard.Items.Count > 0)
                {
                    cmbStandard.SelectedIndex = 0;
                }
                _bIsModifing = false;

                this.Dlg2Data();

                if (_Base.nElemType == D_CMD.SPRO_SLFD_STEAL)
                {
                    _Steal.nPileType = 0;
                    _Steal.nShapeType = 0;
                    _Steal.nMatlType = 0;
                    _Steal.dCorrosion = 0;
                    _Steal.dEta = 80;
                    _Steal.Sect.Initialize();

                    StealSectGrid.InitGridByType();
                    StealSectGrid.Data2Dlg();
                }

                this.Data2Dlg();
            }
        }

        /// <summary>
        /// Changing the shape writes the dialog back into the data before the steel fields are
        /// reset, so the new nType is already stored when GetAllowVal is called with it.
        /// </summary>
        private void cmbStandard_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_bIsModifing)
            {
                Dlg2Data();

                // For a steel definition the pile, shape and material selectors go back to 0,
                // corrosion to 0 and eta to 80, and the section is initialized again. This keeps a
                // section from the previous method or shape from carrying over into the new one.
                if (_Base.nElemType == D_CMD.SPRO_SLFD_STEAL)
                {

                    _Steal.nPileType = 0;
                    _Steal.nShapeType = 0;
                    _Steal.nMatlType = 0;
                    // The allowable stress is looked up from the newly stored shape (nType) and
                    // the material index, which was just set to 0. The lookup must come after both
                    // of those assignments.
                    _Steal.Matl.dAllowableStress = _StealPanel.GetAllowVal((int)_Steal.nType, (int)_Steal.nMatlType);
                    _Steal.dCorrosion = 0;
                    _Steal.dEta = 80;
                    _Steal.Sect.Initialize();

                    StealSectGrid.InitGridByType();
                    StealSectGrid.Data2Dlg();
                }

                this.Data2Dlg();
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.InsertData();
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            this.ModifyData();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Reset();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.DeleteData();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lstAttr_Click(object sender, EventArgs e)
        {
            if (!_bIsModifing)
            {
                if (lstAttr.SelectedItems.Count < 1)
                {
                    return;
                }

                ListViewItem item = this.lstAttr.SelectedItems[0];

                uint key = 0;
                if (uint.TryParse(item.Text, out key) == true)
                {
                    this.AdjustListViewIndex(key);
                }
            }
        }
        #endregion

        private void txtSpacing_TextChanged(object sender, EventArgs e)
        {
            _Steal.dInterval = txtSpacing.GetValue();
        }

        /// <summary>
        /// InitCtrls has to run before Data2Dlg because it builds the panels and grids that
        /// Data2Dlg places and fills.
        /// </summary>
        private void SLFKPropertyForm_Load(object sender, EventArgs e)
        {
            InitCtrls();
            ApplyLanguage();
            this.Data2Dlg();
        }
    }
}
