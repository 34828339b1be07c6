/*
 * Dialog that creates nodal mass elements on chosen nodes, using a node-mass structural property
 * and a mesh set name. The constructor builds the controls and replaces their designer texts with
 * localized strings, and Load then calls InitCtrls to bind and fill the inputs. OK and Apply both
 * run Dlg2Data: OK closes the dialog only when creation succeeds, while Apply keeps it open and
 * clears the node selection for the next batch.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MLib;
using gdbAdapter;
using GTS2D_adp;

namespace CymeVio
{
	public partial class CreateNodalMass : SFormBase
	{
        /// <summary>
        /// Filter of property types handed to the attribute combo, rebuilt on each InitCtrls call
        /// so it holds only the node-mass type.
        /// </summary>
        List<D_SPRO_TYPE> _sproType;
		public CreateNodalMass()
		{
            InitializeComponent();

            ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            // control text
            this.grpAttribute.Text = TM._LS("IDS_SPRO");
            this.btnApply.Text     = TM._LS("IDS_APPLY");
            this.btnClose.Text     = TM._LS("IDS_CLOSE");
            this.btnOK.Text        = TM._LS("IDS_OK");
            this.grpMeshSet.Text   = TM._LS("IDS_MESH_SET");

            this.btnSelectNode.OrgText = TM._LS("IDS_CMD_NODE_SELECT");

            // window title
            this.Text = TM._LS("IDS_CMD_FLIP_CREATE_NODAL_MASS_ELEMENT");
        }

        /// <summary>
        /// Links the key edit box and the combo to each other, limits the combo to node-mass
        /// properties and turns on multi-selection, which the designer leaves off.
        /// </summary>
        public override void InitCtrls()
        {
            edtAttr.SetCombo(cmbAttr);
            cmbAttr.SetEdit(edtAttr);

            _sproType = new List<D_SPRO_TYPE>();
            _sproType.Add(D_SPRO_TYPE.D_SPRO_TYPE_NODEMASS);
            cmbAttr.ChangeSproType(_sproType);

            this.cmbMeshSet.Initialize();
            this.cmbMeshSet.AllowConnectView = false;

            btnSelectNode.MultiSelectionMode = true;
        }

        public override bool Dlg2Data()
        {
            DBAdapter sd = DBAdapter.GetDocPoint();
            // Without a database connection nothing is read or created and the dialog stays open.
            if (sd.isConnectDB() == false)
                return false;
            uint attrKey = edtAttr.GetKey();
            // The mesh set name is the combo's text as typed or picked.
            string meshName = this.cmbMeshSet.Text;
            List<uint> new0DElemKeyList = new List<uint>();
            List<uint> nodeKeyList = btnSelectNode.GetSelectedKeyList();
            // Node keys are sorted ascending before they are passed to the mesh adapter.
            nodeKeyList.Sort();
            bool bSuccess = sd.meshAdapter.Add0DElemNodalMass(nodeKeyList, attrKey, meshName, new0DElemKeyList);
            if (bSuccess == true)
            {
                // After success the whole selection is cleared and the node select button is
                // re-armed for picking again.
                sd.SelectControl.DeselectAll(this);
                btnSelectNode.Checked = true;
            }
            return bSuccess;
        }

        string GetNewMeshName()
        {
            DBAdapter sd = DBAdapter.GetDocPoint();
            if (sd == null)
                return "";
            return sd.meshAdapter.GetNewMeshSet();
        }

        void Reset()
        {
            btnSelectNode.DeselectSelectedKeys();
            // Re-running InitCtrls rebuilds the type filter and reinitializes the mesh set combo.
            InitCtrls();
        }

        private void CreateNodalMass_Load(object sender, System.EventArgs e)
        {
            InitCtrls();
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (Dlg2Data() == true)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnReset_Click(object sender, System.EventArgs e)
        {
            Reset();
        }

        private void btnApply_Click(object sender, System.EventArgs e)
        {
            if (Dlg2Data() == true)
            {
                btnSelectNode.DeselectSelectedKeys();
            }
        }

        private void btnAttribute_Click(object sender, System.EventArgs e)
        {
            D_SPRO_TYPE type = D_SPRO_TYPE.D_SPRO_TYPE_NODEMASS;
            CommandHandler.OnPrivateCommand(this, "STRUCTURALPROPERTY", MFormBaseInitPos.CENTER, null, type);
        }

        private void OnClickBtnMeshSet(object sender, System.EventArgs e)
        {
            MeshSet dlg = new MeshSet();
            dlg.SetInitPos(MFormBaseInitPos.CENTER, 0, 0, false);
            dlg.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            dlg.Dispose();
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter sd = DBAdapter.GetDocPoint();
            // Help is forwarded only while a database is connected and a main form exists.
            if (sd.isConnectDB())
            {
                GTS2D_adp.FormMainBase itsFormMain = sd.CtrlManager.FormMain;
                if (itsFormMain != null)
                {
                    itsFormMain.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }
    }
}
