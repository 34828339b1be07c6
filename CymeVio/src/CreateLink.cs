/*
 * A dialog that creates link elements between mesh nodes: a rigid link joins one primary node to
 * one or more slave nodes, and an elastic link joins exactly two nodes. InitCtrls runs on load and
 * on reset; it sets up the property controls and calls ChangeLinkType, which is also run when
 * either link-type radio button is clicked. ChangeLinkType decides which property type the
 * attribute combo lists and whether the second select button takes several nodes. Both OK and
 * Apply go through Dlg2Data, which writes the element to the document database; OK then closes the
 * dialog, and Apply clears the node picks so the next link can be entered.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CymeVio.Properties;
using MLib;
using gdbAdapter;
using GTS2D_adp;


namespace CymeVio
{
	public partial class CreateLink : SFormBase
	{
		#region Field
		/// <summary>
		/// Property types passed to cmbAttr. The list is cleared and refilled with one entry on
		/// each link-type change.
		/// </summary>
		private List<D_SPRO_TYPE> _sproType;
		#endregion

		#region Constructor

		public CreateLink()
		{
			InitializeComponent();
			ApplyLanguage();
		}
		#endregion

		#region Initialize
		protected override void ApplyLanguage()
		{			
			grpLinkType.Text = TM._LS("IDS_CMD_CREATLINK_LINK_TYPE");
			rdoElasticLink.Text = TM._LS("IDS_CMD_ELASTIC_LINK");
			rdoRigidLink.Text = TM._LS("IDS_CMD_RIGID_LINK");
			grpAttribute.Text = TM._LS("IDS_SPRO");
			btnApply.Text = TM._LS("IDS_APPLY");
			btnClose.Text = TM._LS("IDS_CLOSE");
			btnOK.Text = TM._LS("IDS_OK");
			grpMeshSet.Text = TM._LS("IDS_MESH_SET");
			grpSelect.Text = TM._LS("IDS_CMD_NODE_SELECT");
			Text = TM._LS("IDS_CMD_CREATLINK");
		}

	    /// <summary>
	    /// Links the key edit and the combo to each other. It creates _sproType before
	    /// ChangeLinkType uses it; in the other order, Clear would throw on a null list.
	    /// </summary>
	    public override void InitCtrls()
		{
			edtAttr.SetCombo(cmbAttr);
			cmbAttr.SetEdit(edtAttr);
			_sproType = new List<D_SPRO_TYPE>();

			cmbMeshSet.Initialize();
			cmbMeshSet.AllowConnectView = false;			

			rdoRigidLink.Checked = true;
			ChangeLinkType();
		}

		#endregion
		
		#region Dlg2Data
		/// <summary>
		/// Returns false without writing if the database is not connected or a required node is
		/// missing. The rigid branch needs a primary node and at least one slave node; the elastic
		/// branch needs both single nodes.
		/// </summary>
		public override bool Dlg2Data()
		{
			DBAdapter dbAdapter = DBAdapter.GetDocPoint();
			if (dbAdapter.isConnectDB() == false)
				return false;
			
			uint uiSPRO = edtAttr.GetKey();
			string strMeshSet = cmbMeshSet.Text;
			List<uint> nodeKeyList = new List<uint>();
			bool bResult = false;

			if (rdoRigidLink.Checked)
			{
				uint uiPrimaryNode; //Primary 노드
				List<uint> uiSlaveNodes; //Slave 노드들

				if (btnSelectNode1.GetSelectedKey(out uiPrimaryNode) == false)
				{
					return false;
				}

				uiSlaveNodes = btnSelectNode2.GetSelectedKeyList();
				if (uiSlaveNodes.Count < 1)
					return false;
					
				bResult = dbAdapter.meshAdapter.Add1DElem_RLink(uiPrimaryNode, uiSlaveNodes, uiSPRO, strMeshSet, nodeKeyList);
			}
			else
			{
				uint uiNode1, uiNode2;

				if (btnSelectNode1.GetSelectedKey(out uiNode1) == false)
				{
					return false;
				}

				if (btnSelectNode2.GetSelectedKey(out uiNode2) == false)
				{
					return false;
				}
				bResult = dbAdapter.meshAdapter.Add1DElem_ELink(uiNode1, uiNode2, uiSPRO, strMeshSet, nodeKeyList);	
			}

			// After a successful add, it clears the whole selection and re-arms the first button,
			// so picking starts again from the first node.
			if (bResult == true)
			{
				dbAdapter.SelectControl.DeselectAll(this);
				btnSelectNode1.Checked = true;
			}			
			return bResult;
		}
		#endregion

		/// <summary>
		/// Returns an empty string when there is no document adapter.
		/// </summary>
		private string GetNewMeshName()
		{
			DBAdapter dbAdapter = DBAdapter.GetDocPoint();
			if (dbAdapter == null)
				return "";

			return dbAdapter.meshAdapter.GetNewMeshSet();
		}

		/// <summary>
		/// Because InitCtrls sets the rigid button back to checked, a reset also returns the link
		/// type to rigid.
		/// </summary>
		private void Reset()
		{	
			btnSelectNode1.DeselectSelectedKeys();
			btnSelectNode2.DeselectSelectedKeys();

			InitCtrls();
		}
	
		private void CreateLink_Load(object sender, EventArgs e)
		{
			InitCtrls();
		}

		#region ChangeLinkType
		/// <summary>
		/// Clears the current picks first, because a multi-node slave selection does not fit the
		/// elastic two-node mode.
		/// </summary>
		private void ChangeLinkType()
		{
			btnSelectNode1.DeselectSelectedKeys();
			btnSelectNode2.DeselectSelectedKeys();
				
			if (rdoRigidLink.Checked)
			{
				_sproType.Clear();
				_sproType.Add(D_SPRO_TYPE.LNK);
				cmbAttr.ChangeSproType(_sproType);
				btnSelectNode1.OrgText = TM._LS("IDS_CMD_CREATLINK_SEL_PRIMARY_NODE");
				btnSelectNode2.OrgText = TM._LS("IDS_CMD_CREATLINK_SEL_SLAVE_NODE");
				btnSelectNode2.MultiSelectionMode = true;
				btnSelectNode1.Checked = true;
			}
			else
			{
				_sproType.Clear();
				_sproType.Add(D_SPRO_TYPE.ELINK);
				cmbAttr.ChangeSproType(_sproType);
				btnSelectNode1.OrgText = TM._LS("IDS_CMD_CREATLINK_SEL_NODE1");
				btnSelectNode2.OrgText = TM._LS("IDS_CMD_CREATLINK_SEL_NODE2");
				btnSelectNode2.MultiSelectionMode = false;
				btnSelectNode1.Checked = true;
			}			
		}
		#endregion

		#region rdoLink_CheckedChanged
		private void rdoLink_CheckedChanged(object sender, EventArgs e)
		{
			ChangeLinkType();
		}
		#endregion

		#region btnOK_Click
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (Dlg2Data())
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}
		#endregion		

		#region btnCancel_Click
		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
		#endregion

		#region btnReset_Click
		private void btnReset_Click(object sender, EventArgs e)
		{
			Reset();
		}
		#endregion

		#region btnApply_Click
		private void btnApply_Click(object sender, EventArgs e)
		{
			if (Dlg2Data())
			{
				btnSelectNode1.DeselectSelectedKeys();
				btnSelectNode2.DeselectSelectedKeys();
			}
		}
		#endregion
		
		#region btnAttribute_Click
		/// <summary>
		/// Opens the structural property command for the same property type as the link type now
		/// checked.
		/// </summary>
		private void btnAttribute_Click(object sender, EventArgs e)
		{
			D_SPRO_TYPE proType = rdoRigidLink.Checked ? D_SPRO_TYPE.LNK : D_SPRO_TYPE.ELINK;
			CommandHandler.OnPrivateCommand(this, "STRUCTURALPROPERTY", MFormBaseInitPos._INIT_POS_BOTTOM_RIGHT, null, proType);
		}
		#endregion

		#region OnClickBtnMeshSet
		private void OnClickBtnMeshSet(object sender, EventArgs e)
		{
			MeshSet meshSetDlg = new MeshSet();
			meshSetDlg.SetInitPos(MFormBaseInitPos._INIT_POS_BOTTOM_RIGHT, 0, 0, false);
			meshSetDlg.ShowDialog(this);
			meshSetDlg.Dispose();
			return;
		}
		#endregion

		#region OnHelpRequested
		/// <summary>
		/// Help is forwarded only when a database is connected and a main form exists. Otherwise
		/// the request is ignored.
		/// </summary>
		private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			DBAdapter dbAdapter = DBAdapter.GetDocPoint();

			if (dbAdapter.isConnectDB())
			{				
				var formMain = dbAdapter.CtrlManager.FormMain;
				if (formMain != null)
				{
					formMain.ExecuteOnlineHelp(sender, hlpevent);
				}
			}
		}
		#endregion
	}
}
