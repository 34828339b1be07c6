/*
 * A dialog that edits one surcharge load record held in _Sold, a T_SOLD_CS, whose two boundary
 * lines P1 and P2 are picked as curves but stored as sbdl keys. On form load InitCtrls resets
 * _Sold, may preset the load set from an existing record, caches every curve key that has an sbdl,
 * then calls Data2Dlg. Data2Dlg and Dlg2Data copy values between _Sold and the controls.
 * InsertData runs Dlg2Data and then adds the record under the load set named in the combo box. The
 * selection handlers reject any curve missing from the cached key set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MLib;
using gdbAdapter;
using GTS2D_adp;
using GTS2D_db;

namespace CymeVio
{
    public partial class Surcharge : SFormBase
    {
        private T_SOLD_CS _Sold = new T_SOLD_CS();
        /// <summary>
        /// Used as a set of curve keys: each key maps to itself and only ContainsKey is queried.
        /// Dictionary.Add throws on a repeated key, so each sbdl is expected to have a distinct
        /// curve.
        /// </summary>
        Dictionary<uint, uint> _aSbdlCurvKey = new Dictionary<uint, uint>();
        
        private uint _SelKey;
        /// <summary>
        /// Set this before the form loads. A value of 0 skips reading an existing record in
        /// InitCtrls.
        /// </summary>
        public uint SelKey
        {
            get { return _SelKey; }
            set { _SelKey = value; }
        }

        public Surcharge()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the translated texts replace the designer's
            // literal texts.
            ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            this.Text    = TM._LS("IDS_SOLI_SURCHARGE_LOAD");

            // 경계선 선택
            btnSelectP1.OrgText = TM._LS("IDS_SOLI_SELECT_BORDER");
            // OrgText is the base text that the TextChanged handlers extend with "[1]" once a
            // valid curve is selected.
            btnSelectP2.OrgText = TM._LS("IDS_SOLI_SELECT_BORDER");
            grbLoad.Text     = TM._LS("IDS_SWX_COMM_LOAD");
            rdoSame.Text     = TM._LS("IDS_SOLI_SOLD_SAME");
            rdoLinear.Text   = TM._LS("IDS_SOLI_SOLD_LINEAR");
            lblLoadSet.Text  = TM._LS("IDS_LOAD_SET");

            laP1.Text        = TM._LSX("P1");
            laP2.Text        = TM._LSX("P2");

            // buttons
            btnOK.Text       = TM._LS("IDS_OK");
            btnClose.Text    = TM._LS("IDS_CLOSE");
            btnApply.Text    = TM._LS("IDS_APPLY");
        }

        /// <summary>
        /// Called from Surcharge_Load. If the database is not connected it returns before the combo
        /// box and the curve key set are filled, and Data2Dlg is never called.
        /// </summary>
        public override void InitCtrls()
        {
            UnitP1.SetUnitType(gdbAdapter.D_UNITSYS._PRESSURE);
            UnitP2.SetUnitType(gdbAdapter.D_UNITSYS._PRESSURE);
            txtP1.SetUnitType(gdbAdapter.D_UNITSYS._PRESSURE);
            txtP2.SetUnitType(gdbAdapter.D_UNITSYS._PRESSURE);

            _Sold.Initialize();

            DBAdapter docA = DBAdapter.GetDocPoint();
            if (docA.isConnectDB() == false)
                return;

            cmbLoadSet.Initialize();

            if (SelKey > 0)
            {
                // The record is read only to preset the load set in the combo box. _Sold is then
                // reset again, so P1, P2, the selected lines and the load type still start from
                // their defaults.
                docA.loadAdapter.GetSold(SelKey, _Sold);

                cmbLoadSet.SetCurrentSelByKey(_Sold.LsetK);

                _Sold.Initialize();
            }

            if (docA.isConnectDB())
            {
                uint[] sbdlK;
                // Collects the curve key of each sbdl so that a selection can be checked with
                // ContainsKey without querying the mesh again.
                int count = docA.meshAdapter.GetSbdlKeyList(out sbdlK);

                for (int i = 0; i < count; i++)
                {
                    uint iCurvK = docA.meshAdapter.GetSbdlCurvK(sbdlK[i]);
                    _aSbdlCurvKey.Add(iCurvK, iCurvK);
                }
            }

            Data2Dlg();
        }

        public override void Data2Dlg()
        {
            DBAdapter docA = DBAdapter.GetDocPoint();

            T_SBDL_CS sbdlC = new T_SBDL_CS();

            // The same sbdlC object is reused for P2. A CurvK of 0 means no curve, so the
            // selection is cleared instead of set.
            docA.meshAdapter.GetSbdl(_Sold.P1SbdlK, sbdlC);
            if (sbdlC.CurvK > 0)
                btnSelectP1.SetSelectedKey(sbdlC.CurvK);
            else
                btnSelectP1.DeselectSelectedKeys();

            docA.meshAdapter.GetSbdl(_Sold.P2SbdlK, sbdlC);
            if (sbdlC.CurvK > 0)
                btnSelectP2.SetSelectedKey(sbdlC.CurvK);
            else
                btnSelectP2.DeselectSelectedKeys();
            
            txtP1.SetValue(_Sold.dP1);
            txtP2.SetValue(_Sold.dP2);

            // Type 0 is uniform (the rdoSame button), and only P1 is editable. Type 1 is linear,
            // and P2 is enabled as well. Any other value leaves the radio buttons and P2's enabled
            // state as they were.
            if (_Sold.iLoadType == 0)
            {        
                txtP2.Enabled = false;   
                rdoSame.Checked = true;   
            }
            else if (_Sold.iLoadType == 1)
            {     
                txtP2.Enabled = true;
                rdoLinear.Checked = true;
            } 
        }

        public override bool Dlg2Data()
        {
            DBAdapter docA = DBAdapter.GetDocPoint();
            
            uint iSelKey;
            // The bool returned by GetSelectedKey is ignored here. Whatever is left in iSelKey is
            // mapped from a curve key back to an sbdl key.
            btnSelectP1.GetSelectedKey(out iSelKey);            
            _Sold.P1SbdlK = docA.meshAdapter.GetSbdlKByCurvK(iSelKey);

            btnSelectP2.GetSelectedKey(out iSelKey);            
            _Sold.P2SbdlK = docA.meshAdapter.GetSbdlKByCurvK(iSelKey);

            _Sold.dP1 = txtP1.GetValue();
            _Sold.dP2 = txtP2.GetValue();

            if (rdoSame.Checked)
                _Sold.iLoadType = 0;
            else
                _Sold.iLoadType = 1;
          
            // Always returns true, so InsertData never stops at this step.
            return true;
        }

        /// <summary>
        /// Returns false if the database is not connected or if AddSold fails. The combo box text,
        /// not its selected key, names the load set.
        /// </summary>
        public bool InsertData()
        {
            // convert input values to memory
            if (Dlg2Data())
            {
                // get document adapter
                DBAdapter docA = DBAdapter.GetDocPoint();
                if (docA.isConnectDB() == false)
                    return false;

                if (docA.loadAdapter.AddSold(cmbLoadSet.Text, _Sold) == false)
                {
                    return false;
                }
                
                return true;
            }

            return false;
        }

        #region --- callback event handler ---
        private void btnApply_Click(object sender, EventArgs e)
        {
            // Keeps the dialog open whether or not the insert succeeds. btnOK_Click, by contrast,
            // closes the dialog only on success.
            InsertData();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (InsertData())
            {
                Close();
            }
        }
        
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Clears both line selections, both pressures and the load type back to their
            // defaults, then redraws the controls.
            _Sold.Initialize();

            Data2Dlg();
        }
        
        private void btnLoadSet_Click(object sender, EventArgs e)
        {
            LoadSet frm = new LoadSet();
            frm.SetInitPos(MFormBaseInitPos.CENTER, 0, 0, false);
            frm.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // explicitly.
            frm.Dispose();
        }
        #endregion

        private void Surcharge_Load(object sender, EventArgs e)
        {
            InitCtrls();
        }

        private void rdoSame_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this logic because each CheckedChanged fires on either
            // switch. The dialog's values and the type go into _Sold first, since Data2Dlg
            // rebuilds the controls from _Sold.
            Dlg2Data();
            if (rdoSame.Checked)
                _Sold.iLoadType = 0;
            else
                _Sold.iLoadType = 1;

            Data2Dlg();
        }

        private void rdoLinear_CheckedChanged(object sender, EventArgs e)
        {
            // Same logic as rdoSame_CheckedChanged. Data2Dlg sets Checked only to the value the
            // button already has, so CheckedChanged is not raised again and there is no recursion.
            Dlg2Data();
            if (rdoSame.Checked)
                _Sold.iLoadType = 0;
            else
                _Sold.iLoadType = 1;

            Data2Dlg();
        }

        private void btnSelectP1_SelectedKeyListChanged(object sender, EventArgs e)
        {
            uint iSelCurvK;
            if (btnSelectP1.GetSelectedKey(out iSelCurvK))
            {
                // A curve without an sbdl is rejected: the selection is cleared, Checked is set
                // back to true and a warning is shown.
                if (_aSbdlCurvKey.ContainsKey(iSelCurvK) == false)
                {
                    btnSelectP1.DeselectSelectedKeys();
                    btnSelectP1.Checked = true;

                    DBAdapter docA = DBAdapter.GetDocPoint();
                    docA.bndrAdapter.SbdlWarning();
                }
            }
        }

        private void btnSelectP2_SelectedKeyListChanged(object sender, EventArgs e)
        {
            uint iSelCurvK;
            if (btnSelectP2.GetSelectedKey(out iSelCurvK))
            {
                // Same check as for P1, applied to the P2 selection.
                if (_aSbdlCurvKey.ContainsKey(iSelCurvK) == false)
                {
                    btnSelectP2.DeselectSelectedKeys();
                    btnSelectP2.Checked = true;

                    DBAdapter docA = DBAdapter.GetDocPoint();
                    docA.bndrAdapter.SbdlWarning();
                }
            }
        }

        private void btnSelectP1_TextChanged(object sender, EventArgs e)
        {
            uint iSelCurvK;
            btnSelectP1.GetSelectedKey(out iSelCurvK);
            // The "[1]" suffix is added only when the selected curve is one of the cached sbdl
            // curves.
            if (btnSelectP1.GetSelectedKey(out iSelCurvK))
            {
                if (_aSbdlCurvKey.ContainsKey(iSelCurvK))
                    btnSelectP1.Text = btnSelectP1.OrgText + "[1]";
            }
        }

        private void btnSelectP2_TextChanged(object sender, EventArgs e)
        {
            uint iSelCurvK;
            btnSelectP2.GetSelectedKey(out iSelCurvK);
            // Mirrors the P1 handler, using btnSelectP2's own OrgText.
            if (btnSelectP2.GetSelectedKey(out iSelCurvK))
            {
                if (_aSbdlCurvKey.ContainsKey(iSelCurvK))
                    btnSelectP2.Text = btnSelectP2.OrgText + "[1]";
            }
        }
    }
}
