/*
 * Collects selected curves or nodes, a beam-type structural property and a mesh-set name, and
 * passes them to the current document's mesh adapter to add pile elements. The two radio buttons
 * set which object type the select button picks. They also set which adapter call Dlg2Data makes.
 * OK and Apply both run Dlg2Data: OK closes the form on success, while Apply keeps it open and
 * clears the picked keys for the next run. InitCtrls runs on Load and again on Reset, putting the
 * form back into curve mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;
using MLib; 

namespace CymeVio
{
    public partial class CreatePile : GTS2D_adp.SFormBase
    {
        public CreatePile()
        {
            InitializeComponent();
            ApplyLanguage(); // 언어별 다이얼로그 변경
        }

        #region [SFormBase method override]
        protected override void ApplyLanguage()
        {
            grpMethod.Text = TM._LS("IDS_SELECT_OBJECT");
            rdoFromNode.Text = TM._LS("IDS_CMD_CREATPILE_FROM_NODE");
            rdoFromCurve.Text = TM._LS("IDS_CMD_CREATPILE_FROM_CURV");
            grpAttribute.Text = TM._LS("IDS_SPRO");
            btnOK.Text = TM._LS("IDS_OK");
            btnClose.Text = TM._LS("IDS_CLOSE");
            btnApply.Text = TM._LS("IDS_APPLY");
            grpMeshSet.Text = TM._LS("IDS_MESH_SET");
            this.Text = TM._LS("IDS_CMD_CREATPILE");
        }

        public override void InitCtrls()
        {
            edtAttr.SetCombo(cmbAttr);  //양방향 설정, 순서 중요
            cmbAttr.SetEdit(edtAttr);
            List<D_SPRO_TYPE> types = new List<D_SPRO_TYPE>();
            types.Add(D_SPRO_TYPE.BEAM);
            // Only BEAM-type properties are listed, the same type passed when the property dialog
            // is opened from btnAttr.
            cmbAttr.ChangeSproType(types);

            cmbMeshSet.Initialize();
            cmbMeshSet.AllowConnectView = false;

            // Setting Checked raises rdo_CheckedChanged only when the value changes, so the
            // explicit call below still syncs the select type when curve mode was already on.
            rdoFromCurve.Checked = true;
            UpdateSelectButtonState();
        }

        public override bool Dlg2Data()
        {
            DBAdapter curPnt = DBAdapter.GetDocPoint();
            if (!curPnt.isConnectDB())
                return false;

            // 1 means create from curves, 0 from nodes; the branch below picks the adapter call
            // from this.
            int fromMethod = (rdoFromCurve.Checked) ? 1 : 0;

            List<uint> idList = btnSelectObjects.GetSelectedKeyList();
            // With nothing picked, a message is shown and false is returned, so OK does not close
            // and Apply does not clear the selection.
            if (idList.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_OBJ"), DBAdapter.GetProductName());
                return false;
            }

            uint attrKey = edtAttr.GetKey();

            // The combo's text is read, not a selected key, so a name typed into this editable
            // combo is passed unchanged.
            string meshSet = cmbMeshSet.Text;
            bool bRet = false;
            if (fromMethod == 1)
            {
                bRet = curPnt.meshAdapter.Add1DElemPile_FromCurv(idList, attrKey, meshSet);
            }
            else
            {
                bRet = curPnt.meshAdapter.Add1DElemPile_FromNode(idList, attrKey, meshSet);
            }

            // The document selection is cleared only when the adapter call succeeds, so a failed
            // call leaves the picked objects in place.
            if (bRet)
                curPnt.SelectControl.DeselectAll(this);
            return bRet;
        }

        private string GetNewMeshName()
        {
            DBAdapter curPnt = DBAdapter.GetDocPoint();
            // Without a document, an empty name is returned instead of calling the adapter.
            if (curPnt == null)
                return "";
            return curPnt.meshAdapter.GetNewMeshSet();
        }

        private void Reset()
        {
            // Picked keys are cleared before InitCtrls restores the controls, so a reset leaves no
            // objects selected.
            btnSelectObjects.DeselectSelectedKeys();
            InitCtrls();
        }
        #endregion

        #region [Event handler]
        private void CreatePile_Load(object sender, EventArgs e)
        {
            InitCtrls();    // Load시 초기화.
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Dlg2Data())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            if (Dlg2Data())
            {
                // Unlike OK, the form stays open, and only the picked keys are cleared.
                btnSelectObjects.DeselectSelectedKeys();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Reset();
        }
        #endregion

        private void rdo_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSelectButtonState();
        }

        private void UpdateSelectButtonState()
        {
            if (rdoFromCurve.Checked)
            {
                btnSelectObjects.SelectType = SelectType.CURV;
            }
            else
            {
                btnSelectObjects.SelectType = SelectType.NODE;
            }
        }
        private void btnAttr_Click(object sender, EventArgs e)
        {
            // Attribute Dialog
            CommandHandler.OnPrivateCommand(this, "STRUCTURALPROPERTY", MLib.MFormBaseInitPos.CenterRight, null, D_SPRO_TYPE.BEAM);
        }

        private void OnClickBtnMeshSet(object sender, EventArgs e)
        {
            // MESHSET DIALOG
            MeshSet meshDlg = new MeshSet();
            // The mesh-set dialog is shown modally and disposed as soon as it closes.
            meshDlg.SetInitPos(MLib.MFormBaseInitPos.CenterRight, 0, 0, false);
            meshDlg.ShowDialog(this);
            meshDlg.Dispose();
        }
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter curPnt = DBAdapter.GetDocPoint();
            // Online help runs only when a database is connected and the main form exists.
            if (curPnt.isConnectDB())
            {
                FormMainBase formMainBase = curPnt.CtrlManager.FormMain;
                if (formMainBase != null)
                    formMainBase.ExecuteOnlineHelp(sender, hlpevent);
            }
        }
    }

}
