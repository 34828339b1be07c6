/*
 * Edits one slope boundary record held in _Sbnd: a base and a peak curve, each with an offset,
 * plus the infinite and sand-filled flags. Load runs InitCtrls, which loads the record when SelKey
 * is set, gathers the curves that have an Sbdl, and fills the controls through Data2Dlg. Dlg2Data
 * copies the controls back into _Sbnd, and InsertData stores it through bndrAdapter. The radio and
 * select-button handlers refresh _Sbnd and the controls as the user works. SelKey must be set
 * before the form loads, because InitCtrls reads it only once.
 */
using System;
using System.Windows.Forms;
using MLib;
using GTS2D_adp;

namespace CymeVio
{
    public partial class Analbndr : SFormBase
    {
        /// <summary>
        /// Key of the record being edited; zero means a new record is added on OK or Apply.
        /// </summary>
        public uint SelKey
        {
            get { return _SelKey; }
            set { _SelKey = value; }
        }

        //--------------------------------------------------------
        // Data
        //--------------------------------------------------------

        gdbAdapter.T_SBND_CS       _Sbnd   = new gdbAdapter.T_SBND_CS();

        /// <summary>
        /// Default of zero puts the form in add mode; InsertData picks AddSbnd or ModifySbnd from
        /// this value.
        /// </summary>
        uint                       _SelKey = 0;

        /// <summary>
        /// Holds the curve key of every Sbdl found by InitCtrls, stored as both key and value, so a
        /// picked curve can be checked with ContainsKey.
        /// </summary>
        System.Collections.Generic.Dictionary<uint, uint> _aSbdlCurvKey =
                  new System.Collections.Generic.Dictionary<uint, uint>();

        //--------------------------------------------------------
        // Processing
        //--------------------------------------------------------

        public Analbndr()
        {
            // Controls must exist before ApplyLanguage writes their texts.
            InitializeComponent();
            ApplyLanguage();
            SelKey = 0;
        }

        protected override void ApplyLanguage()
        {
            this.Text          = TM._LS("IDS_SOLI_ANALBNDR");

            // OrgText is the base that the TextChanged handlers extend with a "[1]" suffix, so it
            // must be set here.
            btnSelectBase.OrgText = TM._LS("IDS_SOLI_SELECT_BORDER");
            btnSelectPeek.OrgText = TM._LS("IDS_SOLI_SELECT_BORDER");

            grbBase.Text       = TM._LS("IDS_SOLI_SBND_BASE");
            grbPeek.Text       = TM._LS("IDS_SOLI_SBND_PEEK");
            rdoBase.Text       = TM._LS("IDS_SOLI_SBND_OFFSET");
            rdoPeek.Text       = TM._LS("IDS_SOLI_SBND_OFFSET");
            rdoInfinite.Text   = TM._LS("IDS_SOLI_SBND_INFINITE");
            rdoIsFilled.Text   = TM._LS("IDS_SOLI_SBND_ISFILLED");
            lblBndrSet.Text    = TM._LS("IDS_BOUNDARY_SET");

            btnOK.Text         = TM._LS("IDS_OK");
            btnApply.Text      = TM._LS("IDS_APPLY");
            btnClose.Text      = TM._LS("IDS_CLOSE");
        }

        public override void InitCtrls()
        {

            // Reset first, so a new record starts from default values when SelKey is zero or the
            // database is closed.
            _Sbnd.Initialize();

            laPeek.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            laBase.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            txtPeek.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            txtBase.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);

            btnSelectBase.DeselectSelectedKeys();
            btnSelectPeek.DeselectSelectedKeys();

            DBAdapter db;
            db = DBAdapter.GetDocPoint();

            // Without a connection the method stops here, leaving the combo uninitialised and the
            // controls at their designer defaults.
            if (!db.isConnectDB()) return;

            cmbBndrSet.Initialize();

            // Edit mode: the record's boundary set is shown but locked, because ModifySbnd stores
            // the record under the set named in the combo.
            if (SelKey > 0) 
            { 
                db.bndrAdapter.GetSbnd(SelKey, _Sbnd);
                cmbBndrSet.SetCurrentSelByKey(_Sbnd.BsetK);
                cmbBndrSet.Enabled = false;
                btnBndrSet.Enabled = false;
                lblBndrSet.Enabled = false;
            }

            if (db.isConnectDB())
            {

                 uint[] objkList = null;

                 int Count = db.meshAdapter.GetSbdlKeyList(out objkList);

                 for(int i=0; i < Count;  i++ )
                 {
                     uint ck  = 0;

                     ck = db.meshAdapter.GetSbdlCurvK(objkList[i]);

                     _aSbdlCurvKey.Add(ck, ck);
                 }      
            }

            // Runs after the curve set is filled, so the curves loaded into the select buttons are
            // already known to the selection handlers.
            Data2Dlg();

            uint selCurvK;
            //선택 상태 해제
            if (btnSelectBase.GetSelectedKey(out selCurvK))
            {
                btnSelectBase.Checked = false;
            }
        }

        public override void Data2Dlg()
        {   
            DBAdapter db;
            db = DBAdapter.GetDocPoint();

            gdbAdapter.T_SBDL_CS tsbdl = new gdbAdapter.T_SBDL_CS();

            // A CurvK of zero leaves the button's selection untouched, which InitCtrls has already
            // cleared.
            db.meshAdapter.GetSbdl(_Sbnd.LeftSbdlK, tsbdl);
            if (tsbdl.CurvK != 0)
            {
            btnSelectBase.SetSelectedKey(tsbdl.CurvK);
            }

            db.meshAdapter.GetSbdl(_Sbnd.RightSbdlK, tsbdl);
            if (tsbdl.CurvK != 0)
            {
            btnSelectPeek.SetSelectedKey(tsbdl.CurvK);
            }

            txtBase.SetValue(_Sbnd.dLeftOffset);
            txtPeek.SetValue(_Sbnd.dRightOffset);

            rdoInfinite.Checked = _Sbnd.bInfinite;
            rdoIsFilled.Checked = _Sbnd.bIsFilled;

            // An infinite base has no offset to enter, and a sand-filled peak likewise disables
            // its offset box.
            if (rdoInfinite.Checked)
            {
                txtBase.Enabled = false;
            }
            else
            {
                txtBase.Enabled = true;
            }
            if (rdoIsFilled.Checked)
            {
                txtPeek.Enabled = false;
            }
            else
            {
                txtPeek.Enabled = true;
            }
        }

        /// <summary>
        /// Reads both select buttons without checking the GetSelectedKey result and turns each
        /// curve key back into its Sbdl key; the method returns true in every case.
        /// </summary>
        public override bool Dlg2Data()
        {
            DBAdapter db;
            db = DBAdapter.GetDocPoint();

            uint pntK;

            btnSelectBase.GetSelectedKey(out pntK);
            _Sbnd.LeftSbdlK = db.meshAdapter.GetSbdlKByCurvK(pntK);

            btnSelectPeek.GetSelectedKey(out pntK);
            _Sbnd.RightSbdlK = db.meshAdapter.GetSbdlKByCurvK(pntK);

            _Sbnd.dLeftOffset = txtBase.GetValue();
            _Sbnd.dRightOffset = txtPeek.GetValue();

            if (rdoInfinite.Checked)
            {
                _Sbnd.bInfinite = true;
            }
            else
            {
                _Sbnd.bInfinite = false;
            }
            if (rdoIsFilled.Checked)
            {
                _Sbnd.bIsFilled = true;
            }
            else
            {
                _Sbnd.bIsFilled = false;
            }

            return true;
        }

        /// <summary>
        /// Example: SelKey 7 calls ModifySbnd for key 7, and SelKey 0 calls AddSbnd; a false return
        /// from either leaves the form open when OK is pressed.
        /// </summary>
        public bool InsertData()
        {
            if (Dlg2Data())
            {
                DBAdapter db;
                db = DBAdapter.GetDocPoint();

                if (db.isConnectDB())
                {
                    if ((SelKey > 0) && (db.bndrAdapter.ModifySbnd(cmbBndrSet.Text, SelKey, _Sbnd)))
                        return true;

                    if ((SelKey <= 0) && (db.bndrAdapter.AddSbnd(_Sbnd, cmbBndrSet.Text)))
                        return true;

                    return false;
                }
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// The boundary set dialog is modal and is disposed right after it closes.
        /// </summary>
        private void btnBndrSet_Click(object sender, EventArgs e)
        {
            BoundarySet dlgBndr = new BoundarySet();
            dlgBndr.SetInitPos(MFormBaseInitPos.TOPLEFT, 0, 0, false);
            dlgBndr.ShowDialog(this);
            dlgBndr.Dispose();
        }

        #region 이벤트 처리
        /// <summary>
        /// Each radio pair raises this handler for both buttons when the choice switches, so the
        /// round trip runs twice. Data2Dlg writes back the same Checked value it just read, so it
        /// does not raise the event again.
        /// </summary>
        private void rdoBase_CheckedChanged(object sender, EventArgs e)
        {
            Dlg2Data();
            if (rdoInfinite.Checked)
            {
                _Sbnd.bInfinite = true;
            }
            else
            {
                _Sbnd.bInfinite = false;
            }

            Data2Dlg();
        }

        private void rdoInfinite_CheckedChanged(object sender, EventArgs e)
        {
            Dlg2Data();
            if (rdoInfinite.Checked)
            {
                _Sbnd.bInfinite = true;
            }
            else
            {
                _Sbnd.bInfinite = false;
            }

            Data2Dlg();
        }

        /// <summary>
        /// Same round trip as the base pair, applied to the sand-filled flag and the peak offset
        /// box.
        /// </summary>
        private void rdoPeek_CheckedChanged(object sender, EventArgs e)
        {
            Dlg2Data();
            if (rdoIsFilled.Checked)
            {
                _Sbnd.bIsFilled = true;
            }
            else
            {
                _Sbnd.bIsFilled = false;
            }

            Data2Dlg();
        }

        private void rdoIsFilled_CheckedChanged(object sender, EventArgs e)
        {
            Dlg2Data();
            if (rdoIsFilled.Checked)
            {
                _Sbnd.bIsFilled = true;
            }
            else
            {
                _Sbnd.bIsFilled = false;
            }

            Data2Dlg();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (InsertData()) this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAplly_Click(object sender, EventArgs e)
        {
            InsertData();
        }

        private void Analbndr_Load(object sender, EventArgs e)
        {
            InitCtrls();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            InsertData();
        }

        /// <summary>
        /// A curve with no Sbdl is rejected: the selection is cleared, the button is re-armed for
        /// another pick, and a warning is shown.
        /// </summary>
        private void btnSelectBase_SelectedKeyListChanged(object sender, EventArgs e)
        {
            uint curvK;

            if (btnSelectBase.GetSelectedKey(out curvK))
            {
                if (!_aSbdlCurvKey.ContainsKey(curvK))
                {
                    btnSelectBase.DeselectSelectedKeys();
                    btnSelectBase.Checked = true;
                    DBAdapter db;
                    db = DBAdapter.GetDocPoint();
                    db.bndrAdapter.SbdlWarning();
                }
            }
        }

        private void btnSelectPeek_SelectedKeyListChanged(object sender, EventArgs e)
        {
            uint curvK;

            if (btnSelectPeek.GetSelectedKey(out curvK))
            {
                if (!_aSbdlCurvKey.ContainsKey(curvK))
                {
                    btnSelectPeek.DeselectSelectedKeys();
                    btnSelectPeek.Checked = true;
                    DBAdapter db;
                    db = DBAdapter.GetDocPoint();
                    db.bndrAdapter.SbdlWarning();
                }
            }
        }

        /// <summary>
        /// When a valid base curve is picked, picking moves on to the peak button. Writing the
        /// suffixed text here raises TextChanged again, but that second pass writes the same text.
        /// </summary>
        private void btnSelectBase_TextChanged(object sender, EventArgs e)
        {
            uint curvK;

            if (btnSelectBase.GetSelectedKey(out curvK))
            {
                if (_aSbdlCurvKey.ContainsKey(curvK))
                {
                    btnSelectBase.Text = btnSelectBase.OrgText + "[1]";
                    btnSelectBase.Checked = false;
                    btnSelectPeek.Checked = true;
                }
            }                        
        }

        /// <summary>
        /// Unlike the base handler, picking stays on the peak button, since it is the last curve to
        /// choose.
        /// </summary>
        private void btnSelectPeek_TextChanged(object sender, EventArgs e)
        {
            uint curvK;

            if (btnSelectPeek.GetSelectedKey(out curvK))
            {
                if (_aSbdlCurvKey.ContainsKey(curvK))
                {
                    btnSelectPeek.Text = btnSelectPeek.OrgText + "[1]";
                }
            }
        }
        #endregion
    }
}
