/*
 * A dialog that collects a mesh or 2D-element selection, a boundary set name, a side or bottom
 * face choice and either directly typed Vp, Vs and density values or the per-material option, then
 * hands them to the boundary adapter's AddVbud. Dlg2Data and AddPreviewData run the same checks
 * and fill the shared _VbudOpt before calling the adapter. OK and Apply commit through Dlg2Data. A
 * change in the selection refreshes the preview. Reset and InitCtrls restore the defaults set when
 * the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MLib;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
	public partial class VBoundLiqca : LFormBase
	{
		#region Members
		
		private System.ComponentModel.IContainer components;
		private BndrSetComboBox cmbBndrSet;

        private Button btnOK;
        private Button btnCancel;
        private Button btnApply;
        private UnitLable untMDens;
        private UnitText edtMDens;
        private Label lblMDens;
        private UnitLable untVs;
        private UnitText edtVs;
        private Label lblVs;
        private UnitLable untVp;
        private UnitText edtVp;
        private Label lblVp;
        private Label lblBndrSet;
        private Button btnBndrSet;
        private GroupBox grpObject;
        private SelectButton btnSelectObjects;
        private ComboBox cmbType;
        private Label lblType;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private GroupBox groupBox1;
        private RadioButton radioInput2;
        private RadioButton radioInput1;
        private GroupBox groupBox3;
        private Button btnReset;
        private Button btnPreview;
		/// <summary>
		/// Both Dlg2Data and AddPreviewData write every field they use into this object before
		/// passing it on. A failed parse returns before the adapter sees it.
		/// </summary>
		private T_VBUD_OPT_CS _VbudOpt = new T_VBUD_OPT_CS();
		
		#endregion
		
		#region Constructor

		public VBoundLiqca()
		{
			InitializeComponent();

			ApplyLanguage();

			SetPreviewType(gdbAdapter.D_LABEL._VBUD);
			// This must run in the constructor because OnLoadForm calls cmbBndrSet.Initialize,
			// which would fail on a null combo.
			InitCustomComponent();
			InitHandler();
		}
		#endregion
		
		#region Language

		protected override void ApplyLanguage()
		{
			this.lblVp.Text = TM._LS("IDS_CMD_P_VEROCITY");
            this.lblVs.Text = TM._LS("IDS_CMD_S_VEROCITY");
            this.lblMDens.Text = TM._LS("IDS_CMD_MASS_DENSITY");
			// Clearing first drops the two designer items. Without it the list would hold four
			// entries, and indices 0 and 1 must stay mesh and 2D element, since
			// cmbType_SelectedIndexChanged and nObjectType both use the index.
			this.cmbType.Items.Clear();
			this.cmbType.Items.AddRange(new object[] { 
				TM._LS("IDS_MESH"), 
				TM._LS("IDS_SWX_COMM_ELEMENT_2D")});
			this.btnApply.Text = TM._LS("IDS_APPLY");	
			this.btnOK.Text = TM._LS("IDS_OK");
			this.btnCancel.Text = TM._LS("IDS_CLOSE");
            this.radioInput1.Text = TM._LS("IDS_DYNA_DAMPINGMASS_DIRECT");
			this.lblBndrSet.Text = TM._LS("IDS_BOUNDARY_SET"); 
			this.grpObject.Text = TM._LS("IDS_CMD_GRP_OBJECT");
			this.lblType.Text = TM._LS("IDS_KIND");
			this.radioButton1.Text = TM._LS("IDS_SWX_VBOUND_SIDE");
			this.radioButton2.Text = TM._LS("IDS_SWX_VBOUND_BOTTOM");
            this.groupBox1.Text = TM._LS("IDS_DYNA_AUTOBOUNDARYELEM_DAMPING");
            this.radioInput2.Text = TM._LS("IDS_SWX_VBOUND_MATVB");
			this.groupBox3.Text = TM._LS("IDS_SWX_VBOUND_FACE");

            this.Text = TM._LS("IDS_CMD_AUTO_CREATE_VISCOUS_BOUNDARY_ELEMENT");
        }
		#endregion

		#region UI
		
		/// <summary>
		/// Creates the boundary-set combo in code and adds it to the form. Dlg2Data and
		/// AddPreviewData read only its Text, not the Key value.
		/// </summary>
		private void InitCustomComponent()
		{
			this.cmbBndrSet = new BndrSetComboBox(this.components);
            this.SuspendLayout();
        
            // cmbBndrSet
            this.cmbBndrSet.DisplayMember = "strValue";
            this.cmbBndrSet.DropDownHeight = 200;
            this.cmbBndrSet.FormattingEnabled = true;
            this.cmbBndrSet.IntegralHeight = false;
            this.cmbBndrSet.Location = new System.Drawing.Point(77, 13);
            this.cmbBndrSet.Name = "cmbBndrSet";
            this.cmbBndrSet.Size = new System.Drawing.Size(172, 20);
            this.cmbBndrSet.TabIndex = 1;
            this.cmbBndrSet.ValueMember = "Key";

            this.Controls.Add(this.cmbBndrSet);

            this.ResumeLayout(false);
        }
		
		/// <summary>
		/// Runs on load and from Reset. Velocities use a length/time unit and density a
		/// mass-density unit. Defaults are Vp 1600, Vs 300 and density 2.0.
		/// </summary>
		public override void InitCtrls()
		{
            this.untVp.SetUnitType(D_UNITSYS._L_TIME);
            this.edtVp.SetUnitType(D_UNITSYS._L_TIME);
            this.untVs.SetUnitType(D_UNITSYS._L_TIME);
            this.edtVs.SetUnitType(D_UNITSYS._L_TIME);
            this.untMDens.SetUnitType(D_UNITSYS._MASSDENSITY); 
            this.edtMDens.SetUnitType(D_UNITSYS._MASSDENSITY);

            this.cmbType.SelectedIndex = 0;            
			// This is set directly because assigning SelectedIndex 0 raises SelectedIndexChanged
			// only when the index actually changes.
			this.btnSelectObjects.SelectType = SelectType.SELECT_TYPE_MESH;
			this.radioInput2.Checked = true;
			// Called explicitly because checking radioInput2 raises radioInput1's CheckedChanged
			// only if radioInput1 was checked before.
			chkBaseVBound_Checked(false);
            this.edtVp.SetValue(1600.0);
            this.edtVs.SetValue(300.0);
            this.edtMDens.SetValue(2.0);
		}
		#endregion
		
		#region Code Generator

		/// <summary>
		/// Checks run in order: the DB connection (fails silently), at least one selected key, a
		/// non-empty boundary set name, then numeric text in all three fields. The fields are
		/// parsed even when the per-material option leaves them disabled, so bad text there still
		/// blocks the commit.
		/// </summary>
		public override bool Dlg2Data()
		{
			DBAdapter db = DBAdapter.GetDocPoint();
			if (!db.isConnectDB())
			{
				return false;
			}
			List<uint> key_list = btnSelectObjects.GetSelectedKeyList();
			if (key_list.Count < 1)
			{
				MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_OBJ"), DBAdapter.GetProductName());
				return false;
			}

			if (cmbBndrSet.Text == "")
			{
				MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_BNDR"), DBAdapter.GetProductName());
				return false;
			}

            _VbudOpt.nObjectType = (uint)this.cmbType.SelectedIndex;
			// nBType is 0 for the side face (radioButton1) and 1 for the bottom face. nInputType
			// is 0 for direct input and 1 for per-material.
			_VbudOpt.nBType = (uint)(this.radioButton1.Checked ? 0 : 1);
			_VbudOpt.nInputType = (uint)(this.radioInput1.Checked ? 0 : 1);
			if (!ReadDensityAndVelocities())
				return false;
			// The adapter's result decides whether btnOK_Click closes the dialog.
			return db.bndrAdapter.AddVbud(key_list, _VbudOpt, cmbBndrSet.Text);
		}
		#endregion
		
		#region Handlers
		private void InitHandler()
		{
			this.btnSelectObjects.SelectedKeyListChanged += new SelectButton.SelectedKeyListChangedEventHandler(btnSelectObjects_SelectedKeyListChanged);
		}
        #endregion
		
        #region Function

		/// <summary>
		/// Puts the density and the two velocities into _VbudOpt; text that is no number is refused
		/// with a message and false.
		/// </summary>
		private bool ReadDensityAndVelocities()
		{
			// The parses short-circuit in the order density, Vp, Vs. For example, "abc" in edtVs
			// shows one message and leaves _VbudOpt with its earlier values.
			double dDensity, dVelP, dVelS;
			if (!double.TryParse(this.edtMDens.Text, out dDensity) || !double.TryParse(this.edtVp.Text, out dVelP) ||
				!double.TryParse(this.edtVs.Text, out dVelS))
			{
				MessageBox.Show(TM._LS("IDS_ERR_INVALID_VALUE"), DBAdapter.GetProductName());
				return false;
			}
			_VbudOpt.dDensity = dDensity;
			_VbudOpt.dVelP = dVelP;
			_VbudOpt.dVelS = dVelS;
			return true;
		}

		private string GetNewMeshName()
		{
			DBAdapter db = DBAdapter.GetDocPoint();
			if (db == null) 
			{ 
				return ""; 
			}
			return db.meshAdapter.GetNewMeshSet();
		}

		/// <summary>
		/// Deselects only when something is selected, then restores defaults. btnReset_Click clears
		/// the preview before calling this.
		/// </summary>
		private void Reset()
		{
			// 선택사항 초기화.
			List<uint> key_list = btnSelectObjects.GetSelectedKeyList();
			if (key_list.Count > 0)
			{
				btnSelectObjects.DeselectSelectedKeys();
			}

			InitCtrls();
		}
		#endregion
	
		#region PreviewFunc

		/// <summary>
		/// Repeats Dlg2Data's checks so a preview is never built from values a commit would refuse.
		/// Note that AddPreviewVbud takes the options first and the keys second.
		/// </summary>
		protected override bool AddPreviewData()
		{
			DBAdapter db = DBAdapter.GetDocPoint();
			if (!db.isConnectDB())
			{
				return false;
			}
			List<uint> key_list = btnSelectObjects.GetSelectedKeyList();
			if (key_list.Count < 1)
			{
				MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_OBJ"), DBAdapter.GetProductName());
				return false;
			}

			if (cmbBndrSet.Text == "")
			{
				MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_BNDR"), DBAdapter.GetProductName());
				return false;
			}

            _VbudOpt.nObjectType = (uint) this.cmbType.SelectedIndex;
			_VbudOpt.nBType = (uint)(this.radioButton1.Checked ? 0 : 1);
			_VbudOpt.nInputType = (uint)(this.radioInput1.Checked ? 0 : 1);
			if (!ReadDensityAndVelocities())
				return false;
			return db.bndrAdapter.AddPreviewVbud(_VbudOpt, key_list);
		}
		#endregion
		
		#region Event callback functions

		private void OnLoadForm(object sender, EventArgs e)
		{
            this.InitCtrls();			
			this.cmbBndrSet.Initialize();
			// Fills the name with a default after Initialize, so the empty-name check passes
			// unless the user clears it.
			this.cmbBndrSet.Text = TM._LS("IDS_DYNA_AUTOBOUNDARYELEM_DAMPING");
		}	
		
		private void btnBndrSet_Click(object sender, EventArgs e)
		{
			// The dialog is shown modally and disposed once it closes.
			BoundarySet dialog = new BoundarySet();
			dialog.SetInitPos(MFormBaseInitPos._INIT_POS_BOTTOM_RIGHT, 0, 0, false);
			dialog.ShowDialog(this);
			dialog.Dispose();
		}

		private void chkBaseVBound_Checked(bool bCheck)
		{
			this.lblVp.Enabled = bCheck;
			this.edtVp.Enabled = bCheck;
			this.untVp.Enabled = bCheck;
			this.lblVs.Enabled = bCheck;
			this.edtVs.Enabled = bCheck;
			this.untVs.Enabled = bCheck;
			this.lblMDens.Enabled = bCheck;
			this.edtMDens.Enabled = bCheck;
			this.untMDens.Enabled = bCheck;
		}
		
		private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 0 (mesh) switches the picker to mesh selection. Any other index switches it to
			// element selection.
			if (this.cmbType.SelectedIndex == 0)
			{
				this.btnSelectObjects.SelectType = SelectType.SELECT_TYPE_MESH;
			}
			else
			{
				this.btnSelectObjects.SelectType = SelectType.SELECT_TYPE_ELEMENT;
			}
		}
		#endregion

		#region Basic command

		#region Form buttons
		/// <summary>
		/// The dialog stays open, with the validation message already shown, whenever Dlg2Data
		/// fails.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (Dlg2Data())
			{
				CheckPreviewData(false);
				this.btnSelectObjects.DeselectSelectedKeys();
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// The preview is cleared and the keys released only when something is selected.
			// Closing happens either way.
			List<uint> key_list = btnSelectObjects.GetSelectedKeyList();
			if (key_list.Count > 0)
			{
				CheckPreviewData(false);
				this.btnSelectObjects.DeselectSelectedKeys();
			}

			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Same as OK but keeps the dialog open, so another selection can be committed with the
		/// same settings.
		/// </summary>
		private void btnApply_Click(object sender, EventArgs e)
		{
			if (Dlg2Data())
			{
				CheckPreviewData(false);
				this.btnSelectObjects.DeselectSelectedKeys();
			}
		}
		#endregion

		#region SelectButton
		/// <summary>
		/// Every selection change rebuilds the preview from the current keys.
		/// </summary>
		private void btnSelectObjects_SelectedKeyListChanged(object sender, EventArgs e)
		{
			UpdatePreviewData();
		}
		#endregion

		#region Misc.
		/// <summary>
		/// Only direct input enables the nine Vp, Vs and density controls.
		/// </summary>
		private void OnCheckedChangedInput(object sender, EventArgs e)
		{
			if (this.radioInput1.Checked)
			{
				chkBaseVBound_Checked(true);
			}
			else
			{
				chkBaseVBound_Checked(false);
			}
		}

        private void btnPreview_Click(object sender, EventArgs e)
        {
            this.OnPreview();
        }

		private void btnReset_Click(object sender, EventArgs e)
		{
			CheckPreviewData(true);
			this.Reset();
		}

		private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// Help is forwarded to the main form only when the DB is connected and a main form
			// exists. Otherwise the request is ignored.
			DBAdapter db = DBAdapter.GetDocPoint();
			if (db.isConnectDB())
			{
				FormMainBase main_frm = db.CtrlManager.FormMain;
				if (main_frm != null)
				{
					main_frm.ExecuteOnlineHelp(sender, hlpevent);
				}
			}
		}
		#endregion
		#endregion
	}
}
