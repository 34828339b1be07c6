/*
 * Shows a dialog that creates joint elements from the user's current selection, with five creation
 * methods. The constructor sets the captions. Load runs InitCtrls, which sets the defaults. The
 * method combo then sets the select-button type, whether the mesh-set checkbox can be used, and
 * which direction radios are enabled. Dlg2Data checks the selection, copies every option into the
 * shared _JointOpt and calls the meshAdapter routine for the chosen method. OK closes the dialog
 * only when this succeeds; Apply keeps it open and clears the selection for the next batch.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MLib;
using GTS2D_adp;

namespace CymeVio
{
    public partial class CreateJointLiqca : SFormBase
    {

        /// <summary>
        /// One options instance is reused by every Apply; Dlg2Data overwrites each field it uses on
        /// every call, so no value carries over from an earlier run.
        /// </summary>
        gdbAdapter.T_JOINT_OPT _JointOpt = new gdbAdapter.T_JOINT_OPT();
        public CreateJointLiqca()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it overwrites the captions the designer
            // set.
            ApplyLanguage();
            InitHandler();
        }
        protected override void ApplyLanguage()
        {
            grpMethod.Text = TM._LS("IDS_METHOD");
              // The items are cleared and re-added in the same five-entry order, because Dlg2Data
              // and UpdateSelectButtonState switch on SelectedIndex 0–4.
              cmbMethod.Items.Clear();
              cmbMethod.Items.AddRange(new object[] {TM._LS("IDS_CMD_CREATE_JOINT_MESH_SET"),
                TM._LS("IDS_CMD_CREATE_JOINT_PLANE_ELEM"),
                TM._LS("IDS_CMD_CREATE_JOINT_NODE"),
                TM._LS("IDS_CMD_CREATE_JOINT_LBEAM"),
                TM._LS("IDS_CMD_CREATE_JOINT_CREAT_MESH_SET")});
            grpAttribute.Text = TM._LS("IDS_SPRO");
            grpMeshSet.Text = TM._LS("IDS_MESH_SET");
            chkAutoMPC.Text = TM._LS("IDS_CMD_AUTO_CREATE_MPC");
            chkMeshSet.Text = TM._LS("IDS_CMD_CREATE_JOINT_ADDITIONAL");

            btnOK.Text = TM._LS("IDS_OK");
            btnClose.Text = TM._LS("IDS_CLOSE");
            btnApply.Text = TM._LS("IDS_APPLY");

            grpInstall.Text = TM._LS("IDS_CMD_JOINT_DIRECT");
            rdoBoth.Text = TM._LS("IDS_CMD_JOINT_DIRECT_BOTH");
            rdoLeft.Text = TM._LS("IDS_CMD_JOINT_DIRECT_LEFT");
            rdoRight.Text = TM._LS("IDS_CMD_JOINT_DIRECT_RIGHT");

            groupBox1.Text = TM._LS("IDS_CMD_JOINT_INTSTALL");
            radioRight.Text = TM._LS("IDS_CMD_JOINT_INTSTALL_RIGHT");
            radioLeft.Text = TM._LS("IDS_CMD_JOINT_INTSTALL_LEFT");
            radioNo.Text = TM._LS("IDS_SWX_LIQCA_JOINT_NONE");
            radioBoth.Text = TM._LS("IDS_SWX_LIQCA_JOINT_BOTH");

            Text = TM._LS("IDS_CMD_CREATE_JOINT");
        }

        /// <summary>
        /// Runs on Load and again from Reset, returning every control to its defaults: method 0,
        /// MPC generation on, and the property combo limited to the two listed property types.
        /// </summary>
        public override void InitCtrls()
        {
            // combo / edit
            edtAttr.SetCombo(cmbAttr);
            cmbAttr.SetEdit(edtAttr);

            // combo type
            List<gdbAdapter.D_SPRO_TYPE> sproTypes = new List<gdbAdapter.D_SPRO_TYPE>();
            sproTypes.Clear();
            sproTypes.Add(gdbAdapter.D_SPRO_TYPE.SP_LBC);
            sproTypes.Add(gdbAdapter.D_SPRO_TYPE.SP_JC); // 조인트
            cmbAttr.ChangeSproType(sproTypes);

            // 요소망세트.
            cmbMeshSet.Initialize();
            cmbMeshSet.AllowConnectView = false;

            // method
            cmbMethod.SelectedIndex = 0;
            // Called directly as well, because setting SelectedIndex to 0 raises no change event
            // when the index is already 0, which happens on a Reset.
            UpdateSelectButtonState();
            SetDlgDirect(cmbMethod.SelectedIndex);

            chkAutoMPC.Checked = true;
            chkMeshSet.Enabled = ( cmbMethod.SelectedIndex == 3 );
        }

        /// <summary>
        /// Returns false without doing anything when the database is not connected or nothing is
        /// selected; otherwise it returns the result of the meshAdapter call.
        /// </summary>
        public override bool Dlg2Data()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if ( false == docPoint.isConnectDB() )
                return false;
            
            int methodIndex = cmbMethod.SelectedIndex;
            List<UInt32> listSelectedElems = btnSelectObjects.GetSelectedKeyList();
            // Methods 0 and 4 select mesh sets, so they get the mesh error message; the other
            // methods get the element message.
            if ( btnSelectObjects.SelectType == SelectType.MESHSET )
            {
                if ( listSelectedElems.Count < 1 )
                {
                    MessageBox.Show( TM._LS("IDS_CMD_ERR_SELECT_MESH"), DBAdapter.GetProductName() );
                    return false;
                }
            }
            else
            {
                if ( listSelectedElems.Count < 1)
                {
                    MessageBox.Show( TM._LS("IDS_CMD_ERR_SELECT_ELEM"), DBAdapter.GetProductName() );
                    return false;
                }
            }

            _JointOpt.SproK = edtAttr.GetKey();
            _JointOpt.strMeshSetName = cmbMeshSet.Text;
            _JointOpt.bGenerateMPC = chkAutoMPC.Checked;
            _JointOpt.bRegisterSeparately = ( chkMeshSet.Enabled && chkMeshSet.Checked );
            // 수압을 참조하는 요소
            _JointOpt.nDirect = (uint)(radioLeft.Checked ? 0 : 1);
            _JointOpt.nDirect = radioNo.Checked ? 2u : _JointOpt.nDirect;
            _JointOpt.nDirect = ( radioBoth.Enabled && radioBoth.Checked ) ? 3u : _JointOpt.nDirect;

            // 조인트 설치 방향
            if (rdoBoth.Checked)
                _JointOpt.nInstall = 0;
            else if (rdoLeft.Checked)
                _JointOpt.nInstall = 1;
            else if (rdoRight.Checked)
                _JointOpt.nInstall = 2;
            else
                _JointOpt.nInstall = 0;

            // 요소 참조
            List<UInt32> listUnselectedElems = new List<uint>();
            // The empty list fills the unused slot. Methods 0 and 1 call the same routine with the
            // selection in swapped positions: second for mesh sets, first for 2D elements. An
            // index outside 0–4 leaves the result false.
            bool bResult = false;
            switch ( methodIndex )
            {
                case 0:
                    bResult = docPoint.meshAdapter.Add1DElemJoint_FromElemBoundary( listUnselectedElems, listSelectedElems, _JointOpt );
                    break;
                case 1:
                    bResult = docPoint.meshAdapter.Add1DElemJoint_FromElemBoundary( listSelectedElems, listUnselectedElems, _JointOpt );
                    break;
                case 2:
                    bResult = docPoint.meshAdapter.Add1DElemJoint_FromNode(listSelectedElems, _JointOpt);
                    break;
                case 3:
                    bResult = docPoint.meshAdapter.Add1DElemJoint_FromBeam(listSelectedElems, _JointOpt);
                    break;
                case 4:
                    bResult = docPoint.meshAdapter.Add1DElemJoint_FromMeshSet(listSelectedElems, _JointOpt);
                    break;
            }

            if ( bResult )
            {
                // Clears the document-wide selection only after the joints were created.
                docPoint.SelectControl.DeselectAll(this);
            }

            return bResult;
        }

        private void InitHandler()
        {
            // Pairs with the check in Dlg2Data: turning the checkbox off also unchecks it, so a
            // hidden choice is not kept.
            chkMeshSet.EnabledChanged += new EventHandler(chkMeshSet_EnabledChanged);
        }

        //-----------------------------------
        // 요소망세트 이름 자동 부여.
        //-----------------------------------
        private String GetNewMeshName()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if ( null == docPoint )
                return "";

            return docPoint.meshAdapter.GetNewMeshSet();
        }
        private void Reset()
        {
            // The selection is cleared before InitCtrls, so the defaults apply to an empty
            // selection.
            btnSelectObjects.DeselectSelectedKeys();
            InitCtrls();
        }

        //=========================================================
        // Event Handler Zone
        //---------------------------------------------------------

        private void CreateJoint_Load(object sender, EventArgs e)
        {
            InitCtrls();
        }
        private void cmbMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateSelectButtonState();
        }
        /// <summary>
        /// Maps the method index to a pick type. Mesh sets are used for both index 0 and index 4.
        /// The beam method (3) is the only one that enables the separate mesh-set checkbox.
        /// </summary>
        private void UpdateSelectButtonState()
        {
            int methodIndex = cmbMethod.SelectedIndex;

            switch ( cmbMethod.SelectedIndex)
            {
                case 0:
                    btnSelectObjects.SelectType = SelectType.MESHSET;
                    break;
                case 1:
                    btnSelectObjects.SelectType = SelectType.ELEM2D;
                    break;
                case 2:
                    btnSelectObjects.SelectType = SelectType.NODE;
                    break;
                case 3:
                    btnSelectObjects.SelectType = SelectType.BEAM;
                    break;
                case 4:
                    btnSelectObjects.SelectType = SelectType.MESHSET;
                    break;
            }

            chkMeshSet.Enabled = ( methodIndex == 3 );
            SetDlgDirect(methodIndex);
        }

        /// <summary>
        /// Only method 3 enables the install-direction radios and the pressure "both" option, and
        /// it forces rdoBoth on. That raises OnChangeDirect, which then checks radioLeft. In every
        /// case radioLeft and radioRight are re-enabled, which removes any limit OnChangeDirect had
        /// set.
        /// </summary>
        private void SetDlgDirect(int nIndex)
        {
            if (nIndex == 3)
            {
                rdoBoth.Enabled = true;
                rdoLeft.Enabled = true;
                rdoRight.Enabled = true;
                rdoBoth.Checked = true;

                radioBoth.Enabled = true;
            }
            else
            {
                rdoBoth.Enabled = false;
                rdoLeft.Enabled = false;
                rdoRight.Enabled = false;

                radioBoth.Enabled = false;
            }

            radioLeft.Enabled = true;
            radioRight.Enabled = true;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Reset();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The dialog stays open after a failure, so the user can correct the input.
            if ( Dlg2Data() )
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// Keeps the dialog open and clears the pick list, so another batch can be selected with
        /// the same options.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if ( Dlg2Data() )
            {
                btnSelectObjects.DeselectSelectedKeys();
            }
        }
        private void btnAttribute_Click(object sender, EventArgs e)
        {
            // Opens the structural property command with the line-boundary property type
            // preselected.
            CommandHandler.OnPrivateCommand(this, "STRUCTURALPROPERTY", MFormBaseInitPos.None, null, gdbAdapter.D_SPRO_TYPE.SP_LBC);
        }
        private void btnSelectElement_Click(object sender, EventArgs e)
        {
            btnSelectObjects.DeselectSelectedKeys();
        }
        private void chkMeshSet_EnabledChanged(object sender, EventArgs e)
        {
            if ( false == chkMeshSet.Enabled )
                chkMeshSet.Checked = false;
        }
        private void OnClickBtnMeshSet(object sender, EventArgs e)
        {
            CymeVio.MeshSet actMeshSet = new CymeVio.MeshSet();
            actMeshSet.SetInitPos(MFormBaseInitPos.None, 0, 0);
            actMeshSet.ShowDialog(this);
            // ShowDialog does not dispose the form, so it is disposed here after it closes.
            actMeshSet.Dispose();
        }
        /// <summary>
        /// Wired to all three install radios, so one switch raises it twice: once for the radio
        /// losing its check and once for the one gaining it. Only the checked radio's branch
        /// changes anything. Left install allows only radioLeft and checks it; right install does
        /// the same for radioRight; both sides re-enables all options. radioNo is never disabled
        /// here.
        /// </summary>
        private void OnChangeDirect(object sender, EventArgs e)
        {
            if (rdoBoth.Checked)
            {
                radioLeft.Checked = true;
                radioLeft.Enabled = true;
                radioRight.Enabled = true;

                radioBoth.Enabled = true;
            }
            else if (rdoLeft.Checked)
            {
                radioLeft.Checked = true;

                radioLeft.Enabled = true;
                radioRight.Enabled = false;
                radioBoth.Enabled = false;
            }
            else if (rdoRight.Checked)
            {
                radioRight.Checked = true;

                radioLeft.Enabled = false;
                radioRight.Enabled = true;
                radioBoth.Enabled = false;
            }
        }


        // 온라인 도움말
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Help is passed on only when a database is connected and a main form exists;
            // otherwise the request is ignored.
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB())
            {
                FormMainBase mainForm = docPoint.CtrlManager.FormMain;
                if (mainForm != null)
                {
                    mainForm.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }
    }
}
