/*
 * Dialog that adds repeat boundaries automatically to a named boundary set. Handlers are attached
 * in the constructor and detached in the finalizer. On load, the dialog sets the control defaults,
 * enables or disables mesh picking based on the "all mesh sets" checkbox, and fills the boundary
 * set combo with a default name. OK runs Dlg2Data, which checks the set name and the mesh key
 * list. It then hands them, together with the free-ground flag and width multiple, to the boundary
 * adapter. Only when that call succeeds is the selection cleared and the dialog closed with an OK
 * result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using MLib;
using GTS2D_adp;
using gdbAdapter;


namespace CymeVio
{
	public partial class RepeatBoundary : SFormBase
	{
		#region 생성자 및 소멸자
		public RepeatBoundary()
		{
			InitializeComponent();

			// InitHandler subscribes to Load, so it must run before the form is shown, or
			// OnLoadForm never sets the defaults.
			InitHandler();

			ApplyLanguage();
		}

		~RepeatBoundary()
		{
			FreeHandler();
		}
		#endregion

		#region Language 설정
		protected override void ApplyLanguage()
		{
			this.Text = TM._LS("반복경계", "IDS_SWX_REPEAT_BOUNDARY");

			lblBndrSet.Text = TM._LS("경계세트", "IDS_BOUNDARY_SET");
			grpMeshSet.Text = TM._LS("요소망세트 선택", "IDS_SELECT_MESH_SET");
			chkAllMeshSet.Text = TM._LS("모든 요소망세트 고려", "IDS_CMD_AUTOSPPT_CONSIDER_ALL");
			btnMeshSetSelect.Text = TM._LS("요소망 선택", "IDS_CMD_SELECT_MESH");
			chkCheckFreeGround.Text = TM._LS("의사 자유지반 고려", "IDS_SWX_CHECK_FREE_GROUND");
			lblFGWidth.Text = TM._LS("자유지반부 폭", "IDS_SWX_FREE_GROUND_WIDTH");
			lblFGWidthAppendix.Text = TM._LS("(모델 폭 대비)", "IDS_SWX_MODEL_WIDTH");
			lblDia.Text = TM._LS("배", "IDS_SWX_DIA");

			btnOK.Text = TM._LS("확인", "IDS_OK");
			btnCancel.Text = TM._LS("취소", "IDS_CANCEL");
		}

		#endregion

		#region 다이얼로그 초기화
		public override void InitCtrls()
		{
			unitTxtDia.SetUnitType(D_UNITSYS._NONE);
			// The free-ground width is a plain multiple of the model width, which is why the unit
			// type is none; it defaults to 50 times.
			unitTxtDia.SetValue(50.0);
		}

		public override bool Dlg2Data()
		{
			var m_db = DBAdapter.GetDocPoint();
			// Returns false with no message when no database is connected, so OK silently leaves
			// the dialog open.
			if (!m_db.isConnectDB())
				return false;

			//선택정보 읽는다.
			if (cmbBndrSet.Text == "")
			{
				MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_BNDR"), DBAdapter.GetProductName());
				return false;
			}

			List<uint> lstMsLoad = null;

			// With "all" checked, every mesh key in the database is used; otherwise only the keys
			// picked through the select button are used. Either list being empty reports an error
			// below.
			if(chkAllMeshSet.Checked)
			{
				uint[] keys;
				m_db.meshAdapter.GetMeshKeyList(out keys);
				lstMsLoad = keys.ToList();
			}
			else
			{
				lstMsLoad = btnMeshSetSelect.GetSelectedKeyList();
			}

			if(lstMsLoad.Count < 1)
			{
				MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_MESH"), DBAdapter.GetProductName());
				return false;
			}


			//Free Ground
			if (m_db.bndrAdapter.AddRpbdAuto(lstMsLoad, cmbBndrSet.Text, chkCheckFreeGround.Checked, unitTxtDia.GetValue()))
			{
				m_db.SelectControl.DeselectAll(this);
				return true;
			}
			return false;
		}
		#endregion

		#region EventHandler
		void InitHandler()
		{
			Load += new EventHandler(OnLoadForm);
			HelpRequested += new HelpEventHandler(OnHelpRequested);

			this.btnBndrSet.Click += new System.EventHandler(this.btnBndrSet_Click);
			this.chkAllMeshSet.Click += new System.EventHandler(this.chkAllMeshSet_Click);
			this.chkCheckFreeGround.Click += new System.EventHandler(this.chkCheckFreeGround_Click);
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
		}

		void FreeHandler()
		{
			Load -= new EventHandler(OnLoadForm);

			this.btnBndrSet.Click -= new System.EventHandler(this.btnBndrSet_Click);
			this.chkAllMeshSet.Click -= new System.EventHandler(this.chkAllMeshSet_Click);
			this.chkCheckFreeGround.Click -= new System.EventHandler(this.chkCheckFreeGround_Click);
			this.btnReset.Click -= new System.EventHandler(this.btnReset_Click);
			this.btnOK.Click -= new System.EventHandler(this.btnOK_Click);
			this.btnCancel.Click -= new System.EventHandler(this.btnCancel_Click);
		}

		/// <summary>
		/// Reset only re-syncs the mesh select button with the checkbox; it does not restore the
		/// width value or the boundary set name.
		/// </summary>
		void Reset()
		{
			ChangeSelectButton();
		}

		void ChangeSelectButton()
		{
			// Mesh picking is allowed only when not every mesh set is considered.
			if (chkAllMeshSet.Checked)
			{
				btnMeshSetSelect.Enabled = false;
				return;
			}

			SelectButton.OnForcibleActivateForm(this);
			btnMeshSetSelect.Enabled = true;
			return;
		}
		#endregion

		#region event
		void OnLoadForm(Object sender, EventArgs e)
		{
			InitCtrls();
			ChangeSelectButton();
			this.cmbBndrSet.Initialize();
			// Dlg2Data sends the combo text unchanged, so accepting the dialog without editing
			// writes to a set with this localized default name.
			this.cmbBndrSet.Text = TM._LS("반복경계", "IDS_SWX_REPEAT_BOUNDARY");
		}

		void btnBndrSet_Click(object sender, EventArgs e)
		{
			BoundarySet dlg = new BoundarySet();
			dlg.SetInitPos(MLib.MFormBaseInitPos.TOPLEFT, 0, 0);
			dlg.ShowDialog(this);
			dlg.Dispose();
		}

		void chkAllMeshSet_Click(object sender, EventArgs e)
		{
			ChangeSelectButton();
		}

		private void chkCheckFreeGround_Click(object sender, EventArgs e)
		{
			// The width field is synced only on click; it starts enabled because the designer
			// marks the checkbox as checked.
			unitTxtDia.Enabled = chkCheckFreeGround.Checked;
		}
		private void btnReset_Click(object sender, EventArgs e)
		{
			Reset();
		}

		void btnOK_Click(object sender, EventArgs e)
		{
			// The dialog closes only when Dlg2Data succeeds; any failed check keeps it open so the
			// input can be corrected.
			if (Dlg2Data())
			{
				DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
			}
		}

		void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}

		void OnHelpRequested(System.Object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			var m_db = DBAdapter.GetDocPoint();
			if (!m_db.isConnectDB())
				return;

			// Help is forwarded to the main form when one exists; without a database connection,
			// nothing happens.
			var  mainFrm = m_db.CtrlManager.FormMain;
			if (mainFrm != null)
			{
				mainFrm.ExecuteOnlineHelp(sender, hlpevent);
			}
		}
		#endregion
	}
}
