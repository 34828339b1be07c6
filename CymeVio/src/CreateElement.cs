/*
 * Runs an interactive element-creation session as a dialog beside the CAD view. InitCtrls asks the
 * connected project which module is active, fills the element-type combo to match, and seeds the
 * structural-property type list. RestartCommand then cancels the running CAD mode and issues
 * CREATEELEMENT plus a one-letter sub-command. It also pushes the element type to the main adapter
 * and refreshes the attribute combo. The _Init flag mutes the selection-changed handler while the
 * combo is refilled. selfCanceled lets CadModeEnded tell a restart apart from a session that ended
 * on its own. OnLoad hooks the command-line mirrors and mouse tracking, and OnClosing unhooks them
 * and resets the create-dialog options.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MLib;
using GTS2D_adp;
using gdbAdapter;

using CymeVio.Properties;


namespace CymeVio
{
    public class CreateElement : GeomDrawForm
	{
        /// <summary>
        /// Keys stored in cmbElementType as uint; RestartCommand, GetElemType and
        /// btnAttribute_Click cast the selected key back through int to this enum.
        /// </summary>
        enum EN_ELEM_TYPE
        {
            _BEAM = 1,
            _TRUS = 2,
            _ETRS = 3,
            _GGRD = 4,
            _2TRI = 5,
            _2QUA = 6,
            _FLIP_BEAM = 7,
            _LIQC_BEAM = 8,
        }
        /// <summary>
        /// Set by RestartCommand once CancelCadMode succeeds; CadModeEnded closes the form only
        /// while this is false and clears it on every call.
        /// </summary>
        private bool selfCanceled = false;

		/// - CreateElement에 SPRO종류 리스트 주기
		List<D_SPRO_TYPE> _sproType = null;
		/// <summary>
		/// Raised while InitCtrls refills cmbElementType, so the SelectedIndexChanged events from
		/// ResetItem and SetCurrentSelByKey do not start RestartCommand.
		/// </summary>
		bool _Init = false;

		private IContainer components;
		private GroupBox grpElementType;
		private MComboBoxStrNData cmbElementType;
		private GroupBox grpAttr;
		private Button btnAttr;
		private Button btnClose;
		private Button btnReset;
		private GroupBox grpNodalCon;
		private ComboAttr cmbAttr;
		private EditAttr edtAttr;
		public Label lblPromptText;
		public MCommandTextBox txtUserText;
		private GroupBox grpMeshSet;
		private Button btnMeshSet;
		private MeshSetComboBox cmbMeshSet;

		public CreateElement()
		{
			InitializeComponent();

			// ApplyLanguage
			ApplyLanguage();
		}

		protected override void ApplyLanguage()
		{
			this.grpElementType.Text	= TM._LS("IDS_CMD_CREATELEM_TYPE");
			this.grpAttr.Text			= TM._LS("IDS_CMD_CREATELEM_ATTR");
			this.btnClose.Text			= TM._LS("IDS_CLOSE");
			this.grpNodalCon.Text		= TM._LS("IDS_CMD_CREATELEM_NODE_CON");
			this.grpMeshSet.Text		= TM._LS("IDS_MESH_SET");

			this.Text = TM._LS("IDS_CMD_CREATELEM");
		}

		public override void InitCtrls()
		{
			_Init = true;

			this.edtAttr.SetCombo(this.cmbAttr);
			this.cmbAttr.SetEdit(this.edtAttr);

			// Created on first use and cleared on every call, so repeated resets do not pile up
			// entries.
			if(_sproType == null)
			{
				_sproType = new List<D_SPRO_TYPE>();
			}
			_sproType.Clear();


			// With no database connection the combo stays empty after ResetItem, and the _BEAM key
			// is still requested below.
			EN_ELEM_TYPE selected_type = EN_ELEM_TYPE._BEAM;
			this.cmbElementType.ResetItem();
			// - cmbElementType를 DB에서 받은 정보를 이용해 콤보박스 재설정
			DBAdapter dba = DBAdapter.GetDocPoint();
			if (dba.isConnectDB())
			{
				UInt32 pro_module = 0;
				UInt32 module_detail = 0;
				// If the module query fails the method returns before any selection is made and
				// before the attribute combo is refreshed.
				if (!dba.mainAdapter.GetCurProjModule(ref pro_module, ref module_detail))
					return;
				// The dynamic module offers no GGRD; the nonlinear dynamic module offers only the flip
				// or line-load beam plus triangle and quad, and any other module_detail under it adds
				// no items at all.
				if (pro_module == (uint)D_PGM_MODULE_TYPE._DYNAMIC)
				{
					this.cmbElementType.AddItem((uint)EN_ELEM_TYPE._BEAM, TM._LS("IDS_CMD_CREATELEM_BEAM"));
					this.cmbElementType.AddItem((uint)EN_ELEM_TYPE._TRUS, TM._LS("IDS_CMD_CREATELEM_TRUSS"));
					this.cmbElementType.AddItem((uint)EN_ELEM_TYPE._ETRS, TM._LS("IDS_CMD_CREATELEM_EMTRUSS"));
					this.cmbElementType.AddItem((uint)EN_ELEM_TYPE._2TRI, TM._LS("IDS_CMD_CREATELEM_TRIANGLE"));
					this.cmbElementType.AddItem((uint)EN_ELEM_TYPE._2QUA, TM._LS("IDS_CMD_CREATELEM_QUAD"));
					selected_type = EN_ELEM_TYPE._BEAM;
					_sproType.Add(D_SPRO_TYPE._D_SPRO_TYPE__1DMESH_BAR);
				}
				else if(pro_module == (uint)D_PGM_MODULE_TYPE._NDYNA)
				{
					// angle inverted line and ligh surcharge
					if (module_detail == (uint)D_SUBPMDL_NDYN._FLIP)
					{
						this.cmbElementType.AddItem((uint)EN_ELEM_TYPE._FLIP_BEAM, TM._LS("IDS_CMD_CREATELEM_BEAM"));
						this.cmbElementType.AddItem((uint)EN_ELEM_TYPE._2TRI, TM._LS("IDS_CMD_CREATELEM_TRIANGLE"));
						this.cmbElementType.AddItem((uint)EN_ELEM_TYPE._2QUA, TM._LS("IDS_CMD_CREATELEM_QUAD"));
						selected_type = EN_ELEM_TYPE._FLIP_BEAM;
						_sproType.Add(D_SPRO_TYPE._D_SPRO_TYPE__1DMESH_FLIP_BAR);
					}
					// line surcharge
					else if (module_detail == (uint)D_SUBPMDL_NDYN._LIQC)
					{
						this.cmbElementType.AddItem((uint)EN_ELEM_TYPE._LIQC_BEAM, TM._LS("IDS_CMD_CREATELEM_LBEAM"));
						this.cmbElementType.AddItem((uint)EN_ELEM_TYPE._2TRI, TM._LS("IDS_CMD_CREATELEM_TRIANGLE"));
						this.cmbElementType.AddItem((uint)EN_ELEM_TYPE._2QUA, TM._LS("IDS_CMD_CREATELEM_QUAD"));
						selected_type = EN_ELEM_TYPE._LIQC_BEAM;
						_sproType.Add(D_SPRO_TYPE._D_SPRO_TYPE__1DMESH_LSLP_BAR);
					}
				}
				else
				{
					// for D_MAIN_MODULE
					this.cmbElementType.AddItem((uint)EN_ELEM_TYPE._BEAM, TM._LS("IDS_CMD_CREATELEM_BEAM"));
					this.cmbElementType.AddItem((uint)EN_ELEM_TYPE._TRUS, TM._LS("IDS_CMD_CREATELEM_TRUSS"));
					this.cmbElementType.AddItem((uint)EN_ELEM_TYPE._ETRS, TM._LS("IDS_CMD_CREATELEM_EMTRUSS"));
					// - 가상요소 그라우티멜 추가
					this.cmbElementType.AddItem((uint)EN_ELEM_TYPE._GGRD, TM._LS("IDS_CMD_CREATELEM_GGRD"));
					this.cmbElementType.AddItem((uint)EN_ELEM_TYPE._2TRI, TM._LS("IDS_CMD_CREATELEM_TRIANGLE"));
					this.cmbElementType.AddItem((uint)EN_ELEM_TYPE._2QUA, TM._LS("IDS_CMD_CREATELEM_QUAD"));

					selected_type = EN_ELEM_TYPE._BEAM;
					_sproType.Add(D_SPRO_TYPE._D_SPRO_TYPE__1DMESH_BAR);
				}
			}
			// Fires SelectedIndexChanged, which the _Init flag turns into a no-op.
			this.cmbElementType.SetCurrentSelByKey((uint)selected_type);
			
			// - dropdown control에 항목 채우는 것이 Sync메시지에서 이루어진다. 그래서 항목을 못찾기 쉬워 순서를 앞서두었다.
			this.cmbAttr.ChangeSproType(_sproType);

			_Init = false;
		}

		public override bool Dlg2Data()
		{
			return true;
		}

		// - 초기화 버튼 클릭
		private void Reset()
		{
			// InitCtrls must run first because RestartCommand reads the selection it sets.
			InitCtrls();
			RestartCommand();
		}

		private FormMainBase GetFormMainBase()
		{
			DBAdapter dba = DBAdapter.GetDocPoint();
			return dba.CtrlManager.FormMain;
		}

		private void RestartCommand()
		{
			DBAdapter dba = DBAdapter.GetDocPoint();
			if( !dba.isConnectDB() )
				return;

			FormMainBase fmb = GetFormMainBase();
			// If the current CAD mode refuses to cancel, the command and attribute list stay as
			// they were even though the combo selection may have changed.
			if(fmb.CancelCadMode() == false)
			{
				return;
			}

			this.selfCanceled = true;

			// CREATEELEMENT goes first, then the sub-command: L for every 1D type, T for triangle,
			// Q for quad.
			fmb.ExecuteCommand("CREATEELEMENT");

			EN_ELEM_TYPE curType = (EN_ELEM_TYPE)(int)this.cmbElementType.GetCurSelKey();

			switch(curType)
			{
				// Each 1D case rebuilds _sproType, so the attribute combo offers only the property
				// types that fit; beam allows two and the embedded truss four.
				case EN_ELEM_TYPE._BEAM:
					{
						_sproType.Clear();
						_sproType.Add(D_SPRO_TYPE._D_SPRO_TYPE__1DMESH_BAR);
						_sproType.Add(D_SPRO_TYPE._D_SPRO_TYPE__1DMESH_GBERM);
						fmb.ExecuteCommand("L");
					}
					break;

				case EN_ELEM_TYPE._TRUS:
					{
						_sproType.Clear();
						_sproType.Add(D_SPRO_TYPE._D_SPRO_TYPE__1DMESH_TRUSS);
						fmb.ExecuteCommand("L");
					}
					break;

				case EN_ELEM_TYPE._ETRS:
					{
						_sproType.Clear();
						_sproType.Add(D_SPRO_TYPE._D_SPRO_TYPE__1DMESH_EMTRUSS);
						_sproType.Add(D_SPRO_TYPE._D_SPRO_TYPE__1DMESH_EM_EXC);
						_sproType.Add(D_SPRO_TYPE._D_SPRO_TYPE__1DMESH_EM_PLUS);
						_sproType.Add(D_SPRO_TYPE._D_SPRO_TYPE__1DMESH_EM_S);
						fmb.ExecuteCommand("L");
					}
					break;

				case EN_ELEM_TYPE._GGRD:
					{
						_sproType.Clear();
						_sproType.Add(D_SPRO_TYPE._D_SPRO_TYPE__1DMESH_GGRD);
						fmb.ExecuteCommand("L");
					}
					break;

				// Triangle and quad leave _sproType untouched, because the attribute combo
				// switches to ground materials below.
				case EN_ELEM_TYPE._2TRI:
					{
						fmb.ExecuteCommand("T");
					}
					break;

				case EN_ELEM_TYPE._2QUA:
					{
						fmb.ExecuteCommand("Q");
					}
					break;
				case EN_ELEM_TYPE._FLIP_BEAM:
					{
						_sproType.Clear();
						_sproType.Add(D_SPRO_TYPE._D_SPRO_TYPE__1DMESH_FLIP_BAR);
						fmb.ExecuteCommand("L");
					}
					break;
				case EN_ELEM_TYPE._LIQC_BEAM:
					{
						_sproType.Clear();
						_sproType.Add(D_SPRO_TYPE._D_SPRO_TYPE__1DMESH_LSLP_BAR);
						fmb.ExecuteCommand("L");
					}
					break;
				default:
					break;
			}

			// Sent after the command starts, so the new creation mode receives the current 1D type
			// (or the single 2D value).
			int eType = this.GetElemType();
			dba.mainAdapter.SetCreateDialogOption_1DElemType(eType);

			// The group caption and the attribute source switch together; 2D shapes take a ground
			// material, all others a structural property.
			if(curType == EN_ELEM_TYPE._2TRI || curType == EN_ELEM_TYPE._2QUA)
			{
				this.grpAttr.Text = TM._LS("IDS_CMD_GMAT");
				this.cmbAttr.ChangeAttrType(ATTRTYPE._ATTR_TYPE_GMAT);
			}
			else
			{
				this.grpAttr.Text = TM._LS("IDS_SPRO");
				this.cmbAttr.ChangeSproType(_sproType);
			}
		}

		/// <summary>
		/// Maps the selected key to the adapter's element-type value, for example _ETRS (3) gives
		/// _D_ELEM_TYPE_1D_EM_TRUSS. Triangle and quad both give the single 2D value, and an
		/// unmatched key gives _D_ELEM_TYPE_1D_UNDEF.
		/// </summary>
		private int GetElemType()
		{
			EN_ELEM_TYPE currElem = (EN_ELEM_TYPE)(int)this.cmbElementType.GetCurSelKey();
			if(currElem == EN_ELEM_TYPE._BEAM)
			{
				return (int)T_ELEM_CS._D_ELEM_TYPE_1D_BEAM;
			}
			else if(currElem == EN_ELEM_TYPE._FLIP_BEAM)
			{
				return (int)T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_BEAM;
			}
			else if (currElem == EN_ELEM_TYPE._LIQC_BEAM)
			{
				return (int)T_ELEM_CS._D_ELEM_TYPE_1D_LIQC_BEAM;
			}
			else if (currElem == EN_ELEM_TYPE._TRUS)
			{
				return (int)T_ELEM_CS._D_ELEM_TYPE_1D_TRUSS;
			}
			else if (currElem == EN_ELEM_TYPE._ETRS)
			{
				return (int)T_ELEM_CS._D_ELEM_TYPE_1D_EM_TRUSS;
			}
			else if (currElem == EN_ELEM_TYPE._GGRD)
			{
				return (int)T_ELEM_CS._D_ELEM_TYPE_1D_GGRD;
			}
			else if(currElem == EN_ELEM_TYPE._2TRI || currElem == EN_ELEM_TYPE._2QUA)
			{
				return (int)T_ELEM_CS._D_ELEM_TYPE_2D;
			}
			else
			{
				return (int)T_ELEM_CS._D_ELEM_TYPE_1D_UNDEF;
			}
		}

		/// <summary>
		/// The mesh-set combo is initialized first, and InitCtrls runs before RestartCommand so a
		/// selection exists when the command starts.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);

			this.cmbMeshSet.Initialize();

			DBAdapter dba = DBAdapter.GetDocPoint();
			
			InitCtrls();

			RestartCommand();

			// Adds this dialog's label and text box to the command line's mirror lists and makes
			// them the main prompt and input, so prompts and typed text appear here.
			MCommandLine cl = dba.CtrlManager.GetCommandLine();
			cl.PromptTextmirrorList.Add( this.lblPromptText );
			cl.UserTextmirrorList.Add( this.txtUserText );
			cl.MainPromptText	= this.lblPromptText;
			cl.MainUserText		= this.txtUserText;

			Form cvf = dba.CtrlManager.FormMain.GetCadViewForm();
			// Removed again in OnClosing; a new delegate for the same instance and method compares
			// equal, so the -= there detaches this handler.
			cvf.MouseMove += new MouseEventHandler( this.CadViewForm_MouseMove );
		}


		/// <summary>
		/// Shows the cursor's real x and y with four decimals, for example 12.5,-3.25 becomes
		/// "12.5000,-3.2500"; z is read but not shown.
		/// </summary>
		void CadViewForm_MouseMove(object sender, MouseEventArgs e)
		{
			DBAdapter dba = DBAdapter.GetDocPoint();
			if( !dba.isConnectDB() )
				return;

			// Update CA status
			double x=0, y=0, z=0;
			dba.mainAdapter.GetCurMousePos_Real(ref x,ref y, ref z);
			this.txtUserText.Text = string.Format( "{0:F4},{1:F4}" , x,y );
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing (e);

			DBAdapter dba = DBAdapter.GetDocPoint();
			FormMainBase fmb	= dba.CtrlManager.FormMain;

			MCommandLine cl		= dba.CtrlManager.GetCommandLine();
			cl.UserTextmirrorList.Remove(this.txtUserText);
			cl.PromptTextmirrorList.Remove(this.lblPromptText);

			Form cvf			= dba.CtrlManager.FormMain.GetCadViewForm();
			cvf.MouseMove		-= new MouseEventHandler( this.CadViewForm_MouseMove );

			// Clears the element type, attribute key and mesh name pushed to the adapter while the
			// dialog was open.
			dba.mainAdapter.ResetCreateDialogOption();

		}

		protected override void CadModeEnded()
		{
			base.CadModeEnded ();

			// A restart sets the flag, so the dialog stays open; a CAD mode that ends any other
			// way closes it.
			if(this.selfCanceled == false)
			{
				this.Close();
			}

			this.selfCanceled = false;

		}

		#region Event Handler

	
		/// <summary>
		/// The trimmed text must parse as UInt32, so " 12 " sends 12, while an empty string, "-1"
		/// or "abc" sends 0.
		/// </summary>
		private void edtAttr_Changed(object sender, EventArgs e)
		{
			DBAdapter dba = DBAdapter.GetDocPoint();
			if (!dba.isConnectDB())
				return;

			string text = this.edtAttr.Text.Trim();

			uint intNum;
			if(UInt32.TryParse(text, out intNum))
			{
				dba.mainAdapter.SetCreateDialogOption_AttrKey(intNum);
			}
			else
			{
				dba.mainAdapter.SetCreateDialogOption_AttrKey(0);
			}
		}

		// The mesh set the drawn elements go to (a typed new name makes a new set).
		private void cmbMeshSet_TextChanged(object sender, EventArgs e)
		{
			// Sends the trimmed text on every change, including while the user is still typing.
			DBAdapter.GetDocPoint().mainAdapter.SetCreateDialogOption_MeshName(this.cmbMeshSet.Text.Trim());
		}

		/// <summary>
		/// A 2D type opens the ground-material command. Any other type opens the
		/// structural-property command with one property type chosen by the switch, which falls
		/// back to the bar type.
		/// </summary>
		private void btnAttribute_Click(object sender, EventArgs e)
		{
			if(GetElemType() == (int)T_ELEM_CS._D_ELEM_TYPE_2D)
			{
				CommandHandler.OnPrivateCommand( this , "GROUNDMATERIAL",
					MFormBaseInitPos._INIT_POS_BOTTOM_RIGHT , null , null );
			}
			else
			{
				EN_ELEM_TYPE eet = (EN_ELEM_TYPE)(int)cmbElementType.GetCurSelKey();
				D_SPRO_TYPE sproType = D_SPRO_TYPE._D_SPRO_TYPE__1DMESH_BAR;

				switch(eet)
				{
					case EN_ELEM_TYPE._BEAM:
						sproType = D_SPRO_TYPE._D_SPRO_TYPE__1DMESH_BAR;
						break;

					case EN_ELEM_TYPE._TRUS:
						sproType = D_SPRO_TYPE._D_SPRO_TYPE__1DMESH_TRUSS;
						break;

					case EN_ELEM_TYPE._ETRS:
						// Only the base embedded-truss type is passed here, although
						// RestartCommand allows four for this element.
						sproType = D_SPRO_TYPE._D_SPRO_TYPE__1DMESH_EMTRUSS;
						break;

					case EN_ELEM_TYPE._GGRD:
						sproType = D_SPRO_TYPE._D_SPRO_TYPE__1DMESH_GGRD;
						break;

					case EN_ELEM_TYPE._FLIP_BEAM:
						sproType = D_SPRO_TYPE._D_SPRO_TYPE__1DMESH_FLIP_BAR;
						break;

					case EN_ELEM_TYPE._LIQC_BEAM:
						sproType = D_SPRO_TYPE._D_SPRO_TYPE__1DMESH_LSLP_BAR;
						break;

					default:
						break;
				}

				CommandHandler.OnPrivateCommand( this , "STRUCTURALPROPERTY",
					MFormBaseInitPos._INIT_POS_BOTTOM_RIGHT , null , sproType );
			}
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			Reset();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;

			this.Close();
		}


		/// <summary>
		/// Ignored while InitCtrls repopulates the combo; a real user change restarts the command
		/// with the new type.
		/// </summary>
		private void cmbElementType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(this._Init)
				return;
			
			this.RestartCommand();
		}

		private void txtUserText_KeyDown(object sender, KeyEventArgs e)
		{
			DBAdapter dba = DBAdapter.GetDocPoint();

			string text = this.txtUserText.Text.Trim();
			// The upper-cased copy is used only for the empty check; the command is sent with the
			// text box's original text.
			text = text.ToUpperInvariant();

			if( text == string.Empty )
				return;

			// Keys.Enter and Keys.Return have the same value, so Enter or Space submits the typed
			// text as a command.
			if( e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Space)
			{
				dba.CtrlManager.FormMain.ExecuteCommand( this.txtUserText.Text );
			}
		}

		#endregion

		/// <summary>
		/// Shown modally over this dialog and disposed once it closes.
		/// </summary>
		private void OnClickBtnMeshSet(object sender, EventArgs e)
		{
			MeshSet meshSetDlg = new MeshSet();
			meshSetDlg.SetInitPos( MFormBaseInitPos._INIT_POS_BOTTOM_RIGHT, 0, 0, false );
			meshSetDlg.ShowDialog(this);
			meshSetDlg.Dispose();
		}

        /// <summary>
        /// Help is forwarded only when a database is connected and the main form exists.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB())
            {
                FormMainBase formMain = docPoint.CtrlManager.FormMain;

                if (!(formMain is null))
                    formMain.ExecuteOnlineHelp(sender, hlpevent);
            }
        }

		/// <summary>
		/// Disposes the designer container that owns cmbAttr and cmbMeshSet, then the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Lays out the controls top to bottom: mesh set, element type, attribute, then the prompt
		/// area and buttons. edtAttr starts at "0", which matches the key edtAttr_Changed sends for
		/// empty input.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.grpElementType = new System.Windows.Forms.GroupBox();
			this.cmbElementType = new MLib.MComboBoxStrNData();
			this.grpAttr = new System.Windows.Forms.GroupBox();
			this.cmbAttr = new GTS2D_adp.ComboAttr(this.components);
			this.edtAttr = new GTS2D_adp.EditAttr();
			this.btnAttr = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.grpNodalCon = new System.Windows.Forms.GroupBox();
			this.txtUserText = new MLib.MCommandTextBox();
			this.lblPromptText = new System.Windows.Forms.Label();
			this.btnReset = new System.Windows.Forms.Button();
			this.grpMeshSet = new System.Windows.Forms.GroupBox();
			this.cmbMeshSet = new GTS2D_adp.MeshSetComboBox(this.components);
			this.btnMeshSet = new System.Windows.Forms.Button();
			this.grpElementType.SuspendLayout();
			this.grpAttr.SuspendLayout();
			this.grpNodalCon.SuspendLayout();
			this.grpMeshSet.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpElementType
			// 
			this.grpElementType.Controls.Add(this.cmbElementType);
			this.grpElementType.Location = new System.Drawing.Point(13, 70);
			this.grpElementType.Name = "grpElementType";
			this.grpElementType.Size = new System.Drawing.Size(261, 51);
			this.grpElementType.TabIndex = 1;
			this.grpElementType.TabStop = false;
			// 
			// cmbElementType
			// 
			this.cmbElementType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbElementType.FormattingEnabled = true;
			this.cmbElementType.Location = new System.Drawing.Point(7, 21);
			this.cmbElementType.Name = "cmbElementType";
			this.cmbElementType.Size = new System.Drawing.Size(248, 20);
			this.cmbElementType.TabIndex = 0;
			this.cmbElementType.SelectedIndexChanged += new System.EventHandler(this.cmbElementType_SelectedIndexChanged);
			// 
			// grpAttr
			// 
			this.grpAttr.Controls.Add(this.cmbAttr);
			this.grpAttr.Controls.Add(this.edtAttr);
			this.grpAttr.Controls.Add(this.btnAttr);
			this.grpAttr.Location = new System.Drawing.Point(13, 127);
			this.grpAttr.Name = "grpAttr";
			this.grpAttr.Size = new System.Drawing.Size(261, 51);
			this.grpAttr.TabIndex = 2;
			this.grpAttr.TabStop = false;
			// 
			// cmbAttr
			// 
			this.cmbAttr.DisplayMember = "strValue";
			this.cmbAttr.DropDownHeight = 200;
			this.cmbAttr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAttr.FormattingEnabled = true;
			this.cmbAttr.IntegralHeight = false;
			this.cmbAttr.Location = new System.Drawing.Point(47, 21);
			this.cmbAttr.Name = "cmbAttr";
			this.cmbAttr.Size = new System.Drawing.Size(177, 20);
			this.cmbAttr.TabIndex = 1;
			this.cmbAttr.ValueMember = "Key";
			// 
			// edtAttr
			// 
			this.edtAttr.Location = new System.Drawing.Point(8, 21);
			this.edtAttr.Multiline = true;
			this.edtAttr.Name = "edtAttr";
			this.edtAttr.Size = new System.Drawing.Size(37, 20);
			this.edtAttr.TabIndex = 0;
			this.edtAttr.Text = "0";
			this.edtAttr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtAttr.TextChanged += new System.EventHandler(this.edtAttr_Changed);
			// 
			// btnAttr
			// 
			this.btnAttr.Image = global::CymeVio.Properties.Resources.Attribute_16;
			this.btnAttr.Location = new System.Drawing.Point(230, 20);
			this.btnAttr.Name = "btnAttr";
			this.btnAttr.Size = new System.Drawing.Size(25, 23);
			this.btnAttr.TabIndex = 2;
			this.btnAttr.UseVisualStyleBackColor = true;
			this.btnAttr.Click += new System.EventHandler(this.btnAttribute_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(219, 264);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(55, 23);
			this.btnClose.TabIndex = 5;
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// grpNodalCon
			// 
			this.grpNodalCon.Controls.Add(this.lblPromptText);
			this.grpNodalCon.Controls.Add(this.txtUserText);
			this.grpNodalCon.Location = new System.Drawing.Point(13, 184);
			this.grpNodalCon.Name = "grpNodalCon";
			this.grpNodalCon.Size = new System.Drawing.Size(261, 74);
			this.grpNodalCon.TabIndex = 3;
			this.grpNodalCon.TabStop = false;
			// 
			// txtUserText
			// 
			this.txtUserText.InitData1 = null;
			this.txtUserText.InitData2 = null;
			this.txtUserText.Location = new System.Drawing.Point(8, 41);
			this.txtUserText.Name = "txtUserText";
			this.txtUserText.Size = new System.Drawing.Size(247, 21);
			this.txtUserText.TabIndex = 1;
			this.txtUserText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtUserText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUserText_KeyDown);
			// 
			// lblPromptText
			// 
			this.lblPromptText.BackColor = System.Drawing.SystemColors.Control;
			this.lblPromptText.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.lblPromptText.Location = new System.Drawing.Point(6, 18);
			this.lblPromptText.Margin = new System.Windows.Forms.Padding(1);
			this.lblPromptText.Name = "lblPromptText";
			this.lblPromptText.Size = new System.Drawing.Size(251, 19);
			this.lblPromptText.TabIndex = 0;
			this.lblPromptText.Text = "prompt";
			this.lblPromptText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnReset
			// 
			this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
			this.btnReset.Location = new System.Drawing.Point(13, 264);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(25, 23);
			this.btnReset.TabIndex = 7;
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// grpMeshSet
			// 
			this.grpMeshSet.Controls.Add(this.btnMeshSet);
			this.grpMeshSet.Controls.Add(this.cmbMeshSet);
			this.grpMeshSet.Location = new System.Drawing.Point(13, 13);
			this.grpMeshSet.Name = "grpMeshSet";
			this.grpMeshSet.Size = new System.Drawing.Size(261, 51);
			this.grpMeshSet.TabIndex = 0;
			this.grpMeshSet.TabStop = false;
			// 
			// cmbMeshSet
			// 
			this.cmbMeshSet.DisplayMember = "strValue";
			this.cmbMeshSet.DropDownHeight = 200;
			this.cmbMeshSet.FormattingEnabled = true;
			this.cmbMeshSet.IntegralHeight = false;
			this.cmbMeshSet.Location = new System.Drawing.Point(7, 21);
			this.cmbMeshSet.Name = "cmbMeshSet";
			this.cmbMeshSet.Size = new System.Drawing.Size(217, 20);
			this.cmbMeshSet.TabIndex = 0;
			this.cmbMeshSet.ValueMember = "Key";
			this.cmbMeshSet.TextChanged += new System.EventHandler(this.cmbMeshSet_TextChanged);
			// 
			// btnMeshSet
			// 
			this.btnMeshSet.Image = global::CymeVio.Properties.Resources.mesh_16;
			this.btnMeshSet.Location = new System.Drawing.Point(230, 21);
			this.btnMeshSet.Name = "btnMeshSet";
			this.btnMeshSet.Size = new System.Drawing.Size(23, 23);
			this.btnMeshSet.TabIndex = 1;
			this.btnMeshSet.UseVisualStyleBackColor = true;
			this.btnMeshSet.Click += new System.EventHandler(this.OnClickBtnMeshSet);
			// 
			// CreateElement
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(286, 296);
			this.Controls.Add(this.grpMeshSet);
			this.Controls.Add(this.grpNodalCon);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.grpAttr);
			this.Controls.Add(this.grpElementType);
			this.Name = "CreateElement";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
			this.grpElementType.ResumeLayout(false);
			this.grpAttr.ResumeLayout(false);
			this.grpAttr.PerformLayout();
			this.grpNodalCon.ResumeLayout(false);
			this.grpNodalCon.PerformLayout();
			this.grpMeshSet.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
    }
}
