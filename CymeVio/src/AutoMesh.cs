/*
 * Collects automatic meshing settings in a dialog and passes them to the mesh adapter, both for a
 * seed preview and for the real run. On load, InitCtrls fills the attribute combo and sets the
 * element size to 1.0 converted to current length units. It also sets the source mode through
 * UpdateSelectButtonState. GetMeshOpt gathers every control plus the advanced options in _advOpt
 * into one T_MESH_OPT, which both AddPreviewData and Dlg2Data consume, so the preview and the
 * final run see the same inputs. OK and Apply run Dlg2Data and, on success, clear the preview and
 * both selections; OK then closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using GTS2D_adp;
using gdbAdapter;
using MLib;


namespace CymeVio {
	public partial class AutoMesh : LFormBase {

		/// <summary>
		/// Replaced only when the AdvancedOption dialog returns OK; read by GetMeshOpt and by
		/// UpdateSelectButtonState for the chkAssign enabled state.
		/// </summary>
		private T_MESH_ADV_OPT _advOpt = new T_MESH_ADV_OPT();
		/// <summary>
		/// Attribute type filters for the combo: the GMAT list is used for surface and area
		/// sources, the SPRO list for edge sources (see ChangeAttr).
		/// </summary>
		private List<D_GMAT_MODEL> _gmatType = new List<D_GMAT_MODEL>();
		private List<D_SPRO_TYPE> _sproType = new List<D_SPRO_TYPE>();

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public AutoMesh() {
			InitializeComponent();
			ApplyLanguage();
			this.SetPreviewType(D_LABEL._SEED);
			// Subscribes to the select button's key list event; this needs InitializeComponent to
			// have created the button first.
			InitHandler();
		}
		#endregion

		#region Override LFormBase Method -

		protected override void ApplyLanguage() {

			btnAdvancedOption.Text = TM._LS("IDS_CMD_AUTOMESH_ADV_OPT");

			grpMeshSet.Text = TM._LS("IDS_MESH_SET");
			grpAttribute.Text = TM._LS("IDS_ATTRIBUTE");
			chkMeshInnerDomain.Text = TM._LS("IDS_CMD_AUTOMESH_MESH_INNER_DOMAIN");

			btnApply.Text = TM._LS("IDS_APPLY");
			btnClose.Text = TM._LS("IDS_CLOSE");
			btnOk.Text = TM._LS("IDS_OK");

			grpMeshSize.Text = TM._LS("IDS_CMD_AUTOMESH_MESH_SIZE");
			rdoDivision.Text = TM._LS("IDS_CMD_AUTOMESH_DIVISION");
			rdoElementSize.Text = TM._LS("IDS_CMD_AUTOMESH_ELEM_SIZE");

			chkIncludeInteriorEdge.Text = TM._LS("IDS_CMD_AUTOMESH_INCLUDE_INNER_EDGE");
			chkAssign.Text = TM._LS("IDS_CMD_AUTOMESH_USE_ASSIGNED_GMAT");

			// Select Object
			frmObject.Text = TM._LS("IDS_SELECT_OBJECT");
			btnSelectInteriorPoints.OrgText = TM._LS("IDS_CMD_AUTOMESH_SEL_INNER_POINT");
			btnSelectInteriorPoints.Text = TM._LS("IDS_CMD_AUTOMESH_SEL_INNER_POINT");
			btnSelectObjects.Text = TM._LS("IDS_CMD_SELECT_SHAPE");
			rdoSurface.Text = TM._LS("IDS_SURFACE");
			rdoArea.Text = TM._LS("IDS_CMD_AUTOMESH_AREA");
			rdoEdge.Text = TM._LS("IDS_CURVE");

			chkAddNewMeshset.Text = TM._LS("IDS_CMD_MESH_OPT_ADDNAME");

			this.Text = TM._LS("IDS_CMD_AUTOMESH");
		}

		/// <summary>
		/// Runs from OnLoadForm; the lists are cleared first so a repeated call does not duplicate
		/// entries.
		/// </summary>
		public override void InitCtrls() {
			cmbAttr.SetEdit(edtAttr);
			edtAttr.SetCombo(cmbAttr);

			_gmatType.Clear();
			_sproType.Clear();

			_gmatType.Add(D_GMAT_MODEL._MAT_M2);
			_gmatType.Add(D_GMAT_MODEL._MAT_M22);
			_gmatType.Add(D_GMAT_MODEL._MAT_M23);
			_gmatType.Add(D_GMAT_MODEL._MAT_M33);
 			_sproType.Add(gdbAdapter.D_SPRO_TYPE._BEAM2D);

			_gmatType.TrimExcess();
			_sproType.TrimExcess();

			cmbAttr.ChangeGmatType(_gmatType);
			grpAttribute.Text = TM._LS("IDS_GMAT");

			// The designer already checks this radio before CheckedChanged is wired, so no event
			// fires here and the unit setup below has to be done directly.
			rdoElementSize.Checked = true;

			txtElementSize.SetUnitType(D_UNITSYS._LENGTH);
			ulbElementSize.SetUnitType(D_UNITSYS._LENGTH);

			DBAdapter app = DBAdapter.GetDocPoint();
			// A default of 1.0 in the target unit, converted to the current length unit; without a
			// DB connection it stays 1.0 unconverted.
			double dblValue = 1.0;
			if (app.isConnectDB()) {
				D_UNIT_INDEX index = new D_UNIT_INDEX(true);
				dblValue = app.mainAdapter.ConvertTgtUnitData2CurUnit(index, D_UNITSYS._LENGTH, dblValue);
			}
			txtElementSize.SetValue(dblValue);


			chkMeshInnerDomain.Checked = true;
			chkIncludeInteriorEdge.Checked = true;
			chkAssign.Checked = true;
			// Setting Checked in code does not raise the Click handlers, so the mode-dependent
			// state is refreshed by the explicit call below.
			rdoSurface.Checked = true;

			UpdateSelectButtonState();
			UpdateNameCombo();
			chkAddNewMeshset.Checked = true;
		}
		/// <summary>
		/// Rebuilt on every drop-down so mesh sets created by Apply appear; the loop bound is the
		/// count returned by GetMeshKeyList.
		/// </summary>
		private void UpdateNameCombo() {
			cmbMeshSet.Items.Clear();

			DBAdapter app = DBAdapter.GetDocPoint();
			UInt32[] keyList;
			int nSize = app.meshAdapter.GetMeshKeyList(out keyList);
			for (int i = 0; i < nSize; i++) {
				T_MESH_CS meshSet = new T_MESH_CS();
				app.meshAdapter.GetMesh(keyList[i], meshSet);
				cmbMeshSet.Items.Add(meshSet.strName);
			}
		}

		/// <summary>
		/// Returns false with no DB connection, which keeps the dialog open in the OK handler.
		/// </summary>
		public override bool Dlg2Data() {
			DBAdapter app = DBAdapter.GetDocPoint();
			if (!app.isConnectDB()) {
				return false;
			}
			T_MESH_OPT opt = GetMeshOpt();
			UInt32[] aLineK = btnSelectObjects.GetSelectedKeyList().ToArray();
			UInt32[] aSurK = { };
			List<T_NODE_CS> listNode = new List<T_NODE_CS>();
			List<T_ELEM_CS> listElem = new List<T_ELEM_CS>();

			bool bRes = false;
			// For surface sources (nSrcType 0) the selected keys go in the second argument;
			// otherwise they go in the first. The other slot is always an empty array.
			if (opt.nSrcType == 0) {
				bRes = app.meshAdapter.AutoMesh(aSurK, aLineK, opt, listNode, listElem);
			} else {
				bRes = app.meshAdapter.AutoMesh(aLineK, aSurK, opt, listNode, listElem);
			}

			// Selection is cleared only on success, so a failed run leaves the picks in place for
			// another attempt.
			if (bRes) {
				app.SelectControl.DeselectAll(this);
			}

			return bRes;
		}

		#endregion

		#region UserFunction - InitHandler
		private void InitHandler() {
			btnSelectObjects.SelectedKeyListChanged += new SelectButton.SelectedKeyListChangedEventHandler(btnSelectObjects_SelectedKeyListChanged);
		}
		#endregion

		#region Function - Get
		private string GetNewMeshName() {
			DBAdapter app = DBAdapter.GetDocPoint();
			if (app == null) {
				return "";
			}
			else {
				return app.meshAdapter.GetNewMeshSet();
			}
		}

		private T_MESH_OPT GetMeshOpt() {
			T_MESH_OPT opt = new T_MESH_OPT();
			// Source codes: 0 surface, 1 closed line area, 2 edge.
			opt.nSrcType = 0;
			if (rdoArea.Checked) {
				opt.nSrcType = 1;
			}
			else if (rdoEdge.Checked) {
				opt.nSrcType = 2;
			}

			opt.aPontK = btnSelectInteriorPoints.GetSelectedKeyList();
			opt.nSizeOpt = 0;
			if (rdoDivision.Checked) {
				opt.nSizeOpt = 1;
			}
			
			// Only one of element size or division count is nonzero. Convert.ToInt32 rounds to
			// nearest, with ties to even: 3.7 gives 4 divisions, and 2.5 gives 2.
			if (opt.nSizeOpt == 0) {
				opt.dElementSize = txtElementSize.GetValue();
				opt.nDivision = 0;
			}
			else {
				opt.dElementSize = 0;
				opt.nDivision = Convert.ToInt32(txtElementSize.GetValue());
			}
			opt.PropertyKey = edtAttr.GetKey();
			
			opt.bMeshInnerDomain = chkMeshInnerDomain.Checked;
			opt.bIncludeInteriorEdge = chkIncludeInteriorEdge.Checked;
			opt.bApplyAssignedGmat = chkAssign.Checked;

			// May be typed by the user or copied from the attribute combo by
			// cmbAttr_SelectedIndexChanged.
			opt.strMeshSetName = cmbMeshSet.Text;
			opt.bNewName = chkAddNewMeshset.Checked;

			opt.nMesher				= (uint)_advOpt._nMesher;
			opt.nMeshType			= (uint)_advOpt._nMeshType;
			opt.dRefinementFactor	= _advOpt._dblRFac;
			opt.bReisterEachSetIndpendently = _advOpt._bReisterEachSetIndpendently;
			opt.bGenerateHighOrderElement = _advOpt._bGenerateHighOrderElement;
			return opt;
		}
		#endregion

		#region Function Preview -
		/// <summary>
		/// Mirrors Dlg2Data's option building and key ordering but calls AutoMeshSeed.
		/// </summary>
		protected override bool AddPreviewData() {

			DBAdapter app = DBAdapter.GetDocPoint();
			if (!app.isConnectDB()) {
				return false;
			}
			T_MESH_OPT opt = GetMeshOpt();
			UInt32[] aLineK = btnSelectObjects.GetSelectedKeyList().ToArray();
			UInt32[] aSurK = { };

			if (opt.nSrcType == 0) {			
				return app.meshAdapter.AutoMeshSeed(aSurK, aLineK, opt);
			}
			else {
				return app.meshAdapter.AutoMeshSeed(aLineK, aSurK, opt);
			}
		}
		#endregion

		#region EventFunction -
		
		private void OnLoadForm(object sender, EventArgs e) {
			InitCtrls();
		}

		private void btnPreview_Click(object sender, EventArgs e) {
			OnPreview();
		}

		/// <summary>
		/// On failure nothing is cleared and the dialog stays open.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e) {
			if (Dlg2Data()) {
				CheckPreviewData(false);

				btnSelectObjects.DeselectSelectedKeys();
				btnSelectInteriorPoints.DeselectSelectedKeys();

				DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		/// <summary>
		/// Preview data is checked only when one of the select buttons still holds keys.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e) {
			UInt32[] aLineK = btnSelectObjects.GetSelectedKeyList().ToArray();
			if (aLineK.Length > 0) {
				CheckPreviewData(false);

				btnSelectObjects.DeselectSelectedKeys();
			}

			aLineK = btnSelectInteriorPoints.GetSelectedKeyList().ToArray();
			if (aLineK.Length > 0) {
				CheckPreviewData(false);

				btnSelectInteriorPoints.DeselectSelectedKeys();
			}

			DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Same as OK but keeps the dialog open; the designer also makes this the AcceptButton, so
		/// Enter triggers it.
		/// </summary>
		private void btnApply_Click(object sender, EventArgs e) {
			if (Dlg2Data()) {
				CheckPreviewData(false);

				btnSelectObjects.DeselectSelectedKeys();
				btnSelectInteriorPoints.DeselectSelectedKeys();
			}
		}

		private void btnAdvancedOption_Click(object sender, EventArgs e) {
			AdvancedOption dlg = new AdvancedOption();
			dlg.SetInitPos(MFormBaseInitPos.CENTER);
			// The chkAssign enabled state depends on _advOpt but is recomputed only when a source
			// radio is clicked.
			dlg.SetOpt(_advOpt);
			if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
				_advOpt = dlg.MeshOpt;
			}
			dlg.Dispose();
		}
		
		private void OnClickedBtnSurface(object sender, EventArgs e) {
			UpdateSelectButtonState();
			ChangeAttr();
		}

		private void OnClickedBtnArea(object sender, EventArgs e) {
			UpdateSelectButtonState();
			ChangeAttr();
		}

		private void OnClickedBtnCurve(object sender, EventArgs e) {
			UpdateSelectButtonState();
			ChangeAttr();
		}

		/// <summary>
		/// Edge mode switches the combo to structural property types; surface and area use ground
		/// material types.
		/// </summary>
		private void ChangeAttr() {
			string strValue = string.Empty;
			if (rdoEdge.Checked) {
				strValue = TM._LS("IDS_SPRO");
				cmbAttr.ChangeSproType(_sproType);
			}
			else {
				strValue = TM._LS("IDS_GMAT");
				cmbAttr.ChangeGmatType(_gmatType);
			}
			grpAttribute.Text = strValue;
		}

		private void UpdateSelectButtonState() {
			// Both selections are dropped so keys picked under the previous select type do not
			// carry into the new mode.
			btnSelectObjects.DeselectSelectedKeys();
			btnSelectInteriorPoints.DeselectSelectedKeys();

			btnSelectObjects.Checked = true;
			if (rdoSurface.Checked) {
				btnSelectObjects.SelectType = (SelectType)D_PICK_INDEX._FACE;
				btnSelectInteriorPoints.Enabled = false;
			}
			else if (rdoArea.Checked) {
				btnSelectObjects.SelectType = (SelectType)D_PICK_INDEX._SEMNENT_CLOSED;
				btnSelectInteriorPoints.Enabled = true;
			}
			else if (rdoEdge.Checked) {
				btnSelectObjects.SelectType = (SelectType)D_PICK_INDEX._SEMNENT_CLOSED;
				btnSelectObjects.Checked = true;
				btnSelectInteriorPoints.Enabled = false;
			}

			// Edge disables the advanced option, inner domain and interior edge options. Surface
			// disables only the latter two. Area enables all three.
			btnAdvancedOption.Enabled = rdoEdge.Checked ? false : true;
			chkMeshInnerDomain.Enabled = rdoEdge.Checked ? !rdoEdge.Checked : !rdoSurface.Checked;
			chkIncludeInteriorEdge.Enabled = rdoEdge.Checked ? !rdoEdge.Checked : !rdoSurface.Checked;
			// Enabled only for surface or edge, and then only if
			// _advOpt._bReisterEachSetIndpendently is true; area always disables it.
			chkAssign.Enabled = (rdoSurface.Checked || rdoEdge.Checked)? _advOpt._bReisterEachSetIndpendently : false;
			if (rdoSurface.Checked || rdoArea.Checked) {
				chkAssign.Text = TM._LS("IDS_CMD_AUTOMESH_USE_ASSIGNED_GMAT");
			}
			if (rdoEdge.Checked) {
				chkAssign.Text = TM._LS("IDS_CMD_AUTOMESH_USE_ASSIGNED_SPRO");
			}
		}

		private void btnAttribute_Click(object sender, EventArgs e) {
			if (rdoEdge.Checked) {
				CommandHandler.OnPrivateCommand(this, "STRUCTURALPROPERTY");
			}
			else {
				CommandHandler.OnPrivateCommand(this, "GROUNDMATERIAL");
			}
		}

		/// <summary>
		/// Wired to both size radios, so one switch fires twice; reading rdoElementSize.Checked
		/// makes both calls reach the same state. Division mode makes the field unitless with a
		/// value of 1.
		/// </summary>
		private void rdoMSize_CheckedChanged(object sender, EventArgs e) {
			bool bElementSize = rdoElementSize.Checked;

			if (bElementSize) {
				this.txtElementSize.SetUnitType(D_UNITSYS._LENGTH);
				this.txtElementSize.SetValueType(true);
				this.ulbElementSize.Show();

				DBAdapter app = DBAdapter.GetDocPoint();
				double dValue = 1.0;
				if (app.isConnectDB()) {
					D_UNIT_INDEX index = new D_UNIT_INDEX(true);
					dValue = app.mainAdapter.ConvertTgtUnitData2CurUnit(index, D_UNITSYS._LENGTH, dValue);
				}
				this.txtElementSize.SetValue(dValue);
			}
			else {
				this.txtElementSize.SetUnitType(D_UNITSYS._NONE);
				this.txtElementSize.SetValueType(false);
				this.ulbElementSize.Hide();
			
				this.txtElementSize.SetValue(1);
			}
						
		}

		/// <summary>
		/// Each selection change refreshes the preview.
		/// </summary>
		void btnSelectObjects_SelectedKeyListChanged(object sender, EventArgs e) {
			UpdatePreviewData();
		}

		private void cmbAttr_SelectedIndexChanged(object sender, EventArgs e) {
			// Choosing an attribute proposes its display text as the mesh set name.
			cmbMeshSet.Text = cmbAttr.Text;
		}

		private void cmbMeshSet_DropDown(object sender, EventArgs e) {
			UpdateNameCombo();
		}

		/// <summary>
		/// Help runs only with a DB connection and an existing main form.
		/// </summary>
		private void OnHelpRequested(object sender, HelpEventArgs hlpevent) {
			DBAdapter app = DBAdapter.GetDocPoint();
			if (app.isConnectDB()) {
				FormMainBase formMain = app.CtrlManager.FormMain;
				if (formMain != null) {
					formMain.ExecuteOnlineHelp(sender, hlpevent);
				}
			}
		}
		#endregion
		
	}
}
