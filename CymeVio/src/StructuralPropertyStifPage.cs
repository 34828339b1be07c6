/*
 * Page of StructuralPropertyForm that shows the section properties of the form's CurSproData in a
 * SectionPropGrid, lets the user switch between section 1 and section 2 when the section is
 * tapered, and runs a stiffness calculation that writes area, Iy, Zy and Ry back into the checked
 * section. The member page, the material page, the parent form and this page's own radio handlers
 * all report changes through UpDateStructuralUIAdapter, which refreshes the radios, the stiffness
 * button and the grid for each message. A set of boolean flags marks each refresh while it runs,
 * and IsStateChanging reads them so that Checked changes made by code are not reported again as
 * user clicks. The project module is read from the database only on Load, so the button state is
 * evaluated again at that point.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Collections.Generic;

using MLib;
using MAF.UI.Forms;
using MAF.UI.Forms.Grid;

using GTS2D_adp;
using gdbAdapter;


namespace CymeVio
{	
	public partial class StructuralPropertyStifPage : System.Windows.Forms.UserControl,	ObserverLanguage, IStructuralMessage
	{
		/// <summary>
		/// Owning form whose CurSproData is read by the refresh methods and written by the
		/// stiffness button. It is null only with the parameterless constructor, and most handlers
		/// and refresh methods dereference it.
		/// </summary>
		StructuralPropertyForm _parentForm;
		/// <summary>
		/// Project module read from the database in OnLoadForm. Before that it holds its default of
		/// 0, and that is the value the constructors' UpdateStiffnessUI calls compare against.
		/// </summary>
		uint _ModuleType;

		/// <summary>
		/// Re-entrancy guards. Each one is true only while its own refresh runs, and
		/// IsStateChanging reports any of them so that Checked changes made by code do not re-enter
		/// UpDateStructuralUIAdapter as radio messages.
		/// </summary>
		bool _IsInit;
		bool _IsLoading;
		bool _IsReLoading;
		bool _IsSproTypeChanging;
		bool _IsShapechanging;
		bool _IsSubShapechanging;
		bool _IsSize1Changing;
		bool _IsSize2Changing;
		bool _IsTaperedChanging;
		bool _IsRdoSize1Changing;
		bool _IsRdoSize2Changing;

		public StructuralPropertyForm PForm { get { return _parentForm; } }
		/// <summary>
		/// Write-only. Callers pass string.Empty to clear the red message docked at the bottom of
		/// the page.
		/// </summary>
		internal string WarningText { set { lblCalcWarning.Text = value; } }

		/// <summary>
		/// Grid base styles that InitSectionPropGrid registers by name. Each page gets its own five
		/// instances.
		/// </summary>
		private Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
		private Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
		private Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
		private Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
		private Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();

		/// <summary>
		/// Builds the page without a parent. InitCtrl is skipped, so the radios keep their designer
		/// state and neither one is checked.
		/// </summary>
		public StructuralPropertyStifPage()
		{
			_parentForm = null;

			InitializeComponent();

			this.ApplyLanguage();
			InitSectionPropGrid();
			if (_parentForm != null)
				UpdateStiffnessUI(_parentForm.CurSproData.nElemType, _parentForm.CurSproData.Sect.nShape, _parentForm.CurSproData.Sect.Prop1.strDBName);
		} //////////////////////////////////////////////////////////////////////	
		/// <summary>
		/// _IsInit is set first so that the Checked changes made in InitCtrl stop at
		/// IsStateChanging instead of dispatching radio messages. InitializeComponent must run
		/// before ApplyLanguage and InitSectionPropGrid, because both use the designer controls.
		/// </summary>
		public StructuralPropertyStifPage(StructuralPropertyForm parent)
		{
			_IsInit = true;

			_parentForm = parent;

			InitializeComponent();

			this.ApplyLanguage();
			InitSectionPropGrid();
			InitCtrl();
            // Runs before OnLoadForm has read the module, so _ModuleType is still zero here.
            UpdateStiffnessUI(_parentForm.CurSproData.nElemType, _parentForm.CurSproData.Sect.nShape, _parentForm.CurSproData.Sect.Prop1.strDBName);

			_IsInit = false;
		} //////////////////////////////////////////////////////////////////////	
		/// <summary>
		/// Called by the language observer. It only re-texts the radios and the button, and it
		/// writes the "-1" caption for rdoSize1 even when the section is not tapered.
		/// </summary>
		void ObserverLanguage.LangUpdate()
		{
			this.ApplyLanguage();
		} //////////////////////////////////////////////////////////////////////	
		private void ApplyLanguage()
		{
			this.SuspendLayout();

			this.rdoSize1.Text = TM._LS("IDS_SWX_COMM_SECTION") + "-1";
			this.rdoSize2.Text = TM._LS("IDS_SWX_COMM_SECTION") + "-2";
			this.btnStiffness.Text = TM._LS("IDS_SWX_CMD_STIFFNESS");

			this.ResumeLayout(false);
		} //////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Selects section 1 with the yellow marker, then lets UpdateUIByTapered disable section 2
		/// when tapered input is not active. The plain caption is set first for a non-tapered
		/// section so that both methods agree on the text.
		/// </summary>
		private void InitCtrl()
		{
			rdoSize1.Checked = true;
			rdoSize1.Image = ((System.Drawing.Image)(global::CymeVio.Properties.Resources.SelectingYellow_16));
			rdoSize2.Checked = false;

			if(_parentForm.CurSproData.Sect.bTapered == false)
				rdoSize1.Text = TM._LS("IDS_SWX_COMM_SECTION");

			UpdateUIByTapered();
		} //////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Creates the property grid in code and docks it to fill panelGrid, so the Location and
		/// Size set below are overridden by the docking layout. It must run after
		/// InitializeComponent has created panelGrid.
		/// </summary>
		private void InitSectionPropGrid()
		{
			propGrid = new SectionPropGrid();

			this.SuspendLayout();

			// TableStyle(General)
			this.propGrid.AutoSize = true;

			// Row Header and Column Header name "Header" as their BaseStyle, so the Header style
			// must be in the same BaseStylesMap. All five styles are added together below.
			this.gridBaseStyle1.Name = "Row Header";
			this.gridBaseStyle1.StyleInfo.BaseStyle = "Header";
			this.gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			this.gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
			this.gridBaseStyle2.Name = "MIDAS Header";
			this.gridBaseStyle2.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
			this.gridBaseStyle2.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
			this.gridBaseStyle2.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
			this.gridBaseStyle2.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
			this.gridBaseStyle2.StyleInfo.CellType = "Static";
			this.gridBaseStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			this.gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
			this.gridBaseStyle2.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
			this.gridBaseStyle3.Name = "Column Header";
			this.gridBaseStyle3.StyleInfo.BaseStyle = "Header";
			this.gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			this.gridBaseStyle4.Name = "Standard";
			this.gridBaseStyle4.StyleInfo.Font.Facename = "Tahoma";
			this.gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
			this.gridBaseStyle5.Name = "Header";
			this.gridBaseStyle5.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
			this.gridBaseStyle5.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
			this.gridBaseStyle5.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
			this.gridBaseStyle5.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
			this.gridBaseStyle5.StyleInfo.CellType = "Header";
			this.gridBaseStyle5.StyleInfo.Font.Bold = true;
			this.gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
			this.gridBaseStyle5.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;

			this.propGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] { this.gridBaseStyle1, this.gridBaseStyle2, this.gridBaseStyle3, this.gridBaseStyle4, this.gridBaseStyle5 });
			this.propGrid.ColCount = 0;
			this.propGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] { new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35) });
			this.propGrid.CurrentCellMoving = EN_GRID_CELL_MOVING.RIGHT_DOWN;
			this.propGrid.Location = new System.Drawing.Point(5, 40);
			this.propGrid.Name = "propGrid";
			this.propGrid.OriginCellColor = Color.Empty;
			this.propGrid.RowCount = 0;
			this.propGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] { new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21) });
			this.propGrid.Size = new System.Drawing.Size(290, 443);
			this.propGrid.TabIndex = 2;

			this.propGrid.Dock = DockStyle.Fill;
			this.panelGrid.Controls.Add(this.propGrid);

			this.ResumeLayout(false);
			this.PerformLayout();
		} //////////////////////////////////////////////////////////////////////

		/// <summary>
		/// True during construction, loading or any message refresh. Both radio handlers check it
		/// before dispatching.
		/// </summary>
		private bool IsStateChanging()
		{
			if (_IsInit ||
				_IsLoading ||
				_IsSproTypeChanging ||
				_IsShapechanging ||
				_IsSubShapechanging ||
				_IsSize1Changing ||
				_IsSize2Changing ||
				_IsTaperedChanging ||
				_IsRdoSize1Changing ||
				_IsRdoSize2Changing ||
				_IsReLoading)
				return true;

			return false;
		} //////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Returns rdoSize1's caption when it is checked and otherwise rdoSize2's, including when
		/// neither radio is checked.
		/// </summary>
		internal string GetSizeStateName()
		{
			if (rdoSize1.Checked == true)
				return rdoSize1.Text;
			else
				return rdoSize2.Text;
		} //////////////////////////////////////////////////////////////////////
		internal bool IsSize1()
		{
			if (this.rdoSize1.Checked == true)
				return true;
			else
				return false;
		} //////////////////////////////////////////////////////////////////////	

		/// <summary>
		/// Enables the second section from bTapered alone. UpdateUIByTapered, by contrast, also
		/// requires GetTaperedEnabled and moves the selection back to section 1. A caption is
		/// swapped only when it exactly matches the other localized form, so any other text is left
		/// as it is.
		/// </summary>
		private void UpdateUIBySproType()
		{
			if (_parentForm.CurSproData.Sect.bTapered == true)
			{
				// 지당형입력시 SIZE-1,2 활성화
				if (rdoSize2.Enabled == false)
					rdoSize2.Enabled = true;

				// 지당형입력시 SIZE-1 텍스트 변경
				if (rdoSize1.Text == TM._LS("IDS_SWX_COMM_SECTION"))
					rdoSize1.Text = TM._LS("IDS_SWX_COMM_SECTION") + "-1";
			}
			else
			{
				// 일반형입력시 SIZE-2 비활성화
				if (rdoSize2.Enabled == true)
					rdoSize2.Enabled = false;
					
				// 일반형 입력시 SIZE-1 텍스트 변경
				if (rdoSize1.Text == TM._LS("IDS_SWX_COMM_SECTION") + "-1")
					rdoSize1.Text = TM._LS("IDS_SWX_COMM_SECTION");
			}
		} //////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Tapered mode needs both the form's tapered option enabled and bTapered set. Otherwise
		/// section 2 is disabled and, if it was selected, the selection is forced back to section 1
		/// with the images swapped.
		/// </summary>
		private void UpdateUIByTapered()
		{
			// 지당형 입력시
			if (_parentForm.GetTaperedEnabled() == true && _parentForm.CurSproData.Sect.bTapered == true)
			{
				// 지당형입력시 SIZE-1,2 활성화
				if (rdoSize2.Enabled == false)
					rdoSize2.Enabled = true;

				// 지당형입력시 SIZE-1 텍스트 변경
				if (rdoSize1.Text == TM._LS("IDS_SWX_COMM_SECTION"))
					rdoSize1.Text = TM._LS("IDS_SWX_COMM_SECTION") + "-1";
			}
			else
			{
				// 일반형입력시 SIZE-2 비활성화
				if (rdoSize2.Enabled == true)
					rdoSize2.Enabled = false;
					
				// 일반형 입력시 SIZE-1 텍스트 변경
				if (rdoSize1.Text == TM._LS("IDS_SWX_COMM_SECTION") + "-1")
					rdoSize1.Text = TM._LS("IDS_SWX_COMM_SECTION");

				// Every caller holds one of the guard flags while this runs, so the radio handlers
				// ignore this Checked change.
				if(rdoSize1.Checked == false)
				{
					rdoSize1.Checked = true;
					rdoSize1.Image = ((System.Drawing.Image)(global::CymeVio.Properties.Resources.SelectingYellow_16));
					rdoSize2.Checked = false;
					rdoSize2.Image = ((System.Drawing.Image)(global::CymeVio.Properties.Resources.UnselectGray_16));
				}
			}
		} //////////////////////////////////////////////////////////////////////	
		/// <summary>
		/// Handles SIZE1_CHANGED from the member page. It acts only when section 1 is not already
		/// checked, so an existing selection keeps its images.
		/// </summary>
		private void UpdateUIBySize1()
		{
			if (rdoSize1.Checked == false)
			{
				rdoSize1.Checked = true;
				rdoSize1.Image = ((System.Drawing.Image)(global::CymeVio.Properties.Resources.SelectingYellow_16));
				rdoSize2.Image = ((System.Drawing.Image)(global::CymeVio.Properties.Resources.UnselectGray_16));
			}
		} //////////////////////////////////////////////////////////////////////	
		private void UpdateUIBySize2()
		{
			if (rdoSize2.Checked == false)
			{
				rdoSize2.Checked = true;
				rdoSize2.Image = ((System.Drawing.Image)(global::CymeVio.Properties.Resources.SelectingYellow_16));
				rdoSize1.Image = ((System.Drawing.Image)(global::CymeVio.Properties.Resources.UnselectGray_16));
			}
		} //////////////////////////////////////////////////////////////////////	
		/// <summary>
		/// Selection changes can raise CheckedChanged on both radios. The Checked test makes a
		/// message from the radio that was just cleared leave the images alone.
		/// </summary>
		private void UpdateUIByRdoSize1()
		{
			if (rdoSize1.Checked == true)
			{
				rdoSize1.Image = ((System.Drawing.Image)(global::CymeVio.Properties.Resources.SelectingYellow_16));
				rdoSize2.Image = ((System.Drawing.Image)(global::CymeVio.Properties.Resources.UnselectGray_16));
			}
		} //////////////////////////////////////////////////////////////////////	
		private void UpdateUIByRdoSize2()
		{
			if (rdoSize2.Checked == true)
			{
				rdoSize2.Image = ((System.Drawing.Image)(global::CymeVio.Properties.Resources.SelectingYellow_16));
				rdoSize1.Image = ((System.Drawing.Image)(global::CymeVio.Properties.Resources.UnselectGray_16));
			}
		} //////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Enables the stiffness button only in the tunnel, slope, seepage and consolidation modules
		/// (module types 1, 2, 4 and 8; element types 1, 8, 9) or the dynamic module (32; also
		/// element type 17), with shape 100 and a DB name equal to the localized "user" text. Any
		/// other combination leaves it disabled.
		/// </summary>
		private void UpdateStiffnessUI(uint nElemType, uint nShape, string strDBName)
		{
			// The button starts disabled, so any combination not matched below leaves it off.
			// Example: shape 100, the user DB name and element type 17 enable it in the dynamic
			// module but not in the tunnel group, whose list lacks 17.
			btnStiffness.Enabled = false;

			if (_ModuleType == (uint)D_PGM_MODULE_TYPE._TUNNEL ||
				_ModuleType == (uint)D_PGM_MODULE_TYPE._SLOPE ||
				_ModuleType == (uint)D_PGM_MODULE_TYPE._CONSOLIDATION ||
				_ModuleType == (uint)D_PGM_MODULE_TYPE._SEEPAGE)
			{
				// strDBName is compared with localized text, so whether it matches depends on the
				// current UI language.
				if (nShape == 100 &&
					strDBName == TM._LS("IDS_SWX_COMM_USER"))
				{
					switch (nElemType)
					{
						case 1:
						case 8:
						case 9:
							btnStiffness.Enabled = true;
							break;

					} // switch
				}

			}
			else if (_ModuleType == (uint)D_PGM_MODULE_TYPE._DYNAMIC)
			{
				if (nShape == 100 &&
					strDBName == TM._LS("IDS_SWX_COMM_USER"))
					{
						switch (nElemType)
						{
							case 1:
							case 17:
							case 8:
							case 9:
								btnStiffness.Enabled = true;
								break;

						} // switch
					}
			}
		} //////////////////////////////////////////////////////////////////////


		/// <summary>
		/// Central refresh entry, dispatched on the sender's type. Each case raises its own guard
		/// flag, refreshes the radios, the button and the grid from CurSproData, and then clears
		/// the flag.
		/// </summary>
		public void UpDateStructuralUIAdapter(object sender, StructuralMessage structuralMessage)
		{
			// 스트럭쳐공통 컨트롤 갱신(단면, 지지, 부재)
			if (sender is CymeVio.StructuralPropertyForm)
			{
				switch (structuralMessage)
				{
					// From the parent form this message changes nothing here. Only the button
					// refresh at the end of the method runs.
					case StructuralMessage.SPROTYPE_CHANGED:
						break;
				} // switch
			}
			// 부재탭 컨트롤에 의한 갱신
			else if (sender is CymeVio.StructuralPropertyMembPage)
			{
				switch (structuralMessage)
				{
					case StructuralMessage.SPROTYPE_CHANGED:
						this._IsSproTypeChanging = true;

                        // Decides which section is enabled and selected before the button and the
                        // grid are refreshed.
                        UpdateUIBySproType();
                        UpdateUIByTapered();
                        // Always evaluated with Prop1 here. The block at the end of the method
                        // evaluates it again for whichever section is checked.
                        UpdateStiffnessUI(_parentForm.CurSproData.nElemType, _parentForm.CurSproData.Sect.nShape, _parentForm.CurSproData.Sect.Prop1.strDBName);
                        propGrid.SetTableData(_parentForm.CurSproData);

						this._IsSproTypeChanging = false;
						break;
					case StructuralMessage.STANDARD_CHANGED:
					case StructuralMessage.SHAPE_CHAGNED:
						this._IsShapechanging = true;

						// Standard and shape changes also clear the warning text. Sub-shape
						// changes below refresh only the grid.
						UpdateUIByTapered();
						propGrid.SetTableData(_parentForm.CurSproData);
						this.WarningText = string.Empty;

						this._IsShapechanging = false;
						break;
					case StructuralMessage.SUBSHAPE_CHANGED:
						this._IsSubShapechanging = true;

						propGrid.SetTableData(_parentForm.CurSproData);

						this._IsSubShapechanging = false;
						break;
					case StructuralMessage.TAPERED_CHANGED:
						this._IsTaperedChanging = true;

						UpdateUIByTapered();
						propGrid.SetTableData(_parentForm.CurSproData);

						this._IsTaperedChanging = false;
						break;
					case StructuralMessage.SIZE1_CHANGED:
						this._IsSize1Changing = true;

						UpdateUIBySize1();
                        UpdateStiffnessUI(_parentForm.CurSproData.nElemType, _parentForm.CurSproData.Sect.nShape, _parentForm.CurSproData.Sect.Prop1.strDBName);
                        propGrid.SetTableData(_parentForm.CurSproData);
						this.WarningText = string.Empty;

						this._IsSize1Changing = false;
						break;
					case StructuralMessage.SIZE2_CHANGED:
						this._IsSize2Changing = true;

						UpdateUIBySize2();
                        UpdateStiffnessUI(_parentForm.CurSproData.nElemType, _parentForm.CurSproData.Sect.nShape, _parentForm.CurSproData.Sect.Prop2.strDBName);
                        propGrid.SetTableData(_parentForm.CurSproData);
						this.WarningText = string.Empty;

						this._IsSize2Changing = false;
						break;
					// The grid is refreshed only when nMatlType is 6. For any other material type
					// these messages leave the grid unchanged.
					case StructuralMessage.MATERIAL_CHANGED:
					case StructuralMessage.CONCRETE_CHANGED:
					case StructuralMessage.STEEL_CHANGED:
						// 입력타입이 일반값 일때
						if (_parentForm.CurSproData.Matl.nMatlType != 6)
							break;

						propGrid.SetTableData(_parentForm.CurSproData);
						break;
					case StructuralMessage.LIST_SELECTED:
					case StructuralMessage.DATA_RESET:
						// Selecting a list entry and resetting the data share _IsReLoading. Only
						// this case calls InitType, and it does so before SetTableData.
						this._IsReLoading = true;

						UpdateUIByTapered();
						propGrid.InitType();
						propGrid.SetTableData(_parentForm.CurSproData);
						this.WarningText = string.Empty;

						this._IsReLoading = false;

						break;
				} // switch
			}
			else if (sender is CymeVio.StructuralPropertyStifPage)
			{
				switch (structuralMessage)
				{
					// Sent by this page's own radio handlers. The flag keeps the image and Checked
					// updates from dispatching again.
					case StructuralMessage.SIZE1_RADIO_CHANGED:
						this._IsRdoSize1Changing = true;

						UpdateUIByRdoSize1();
                        UpdateStiffnessUI(_parentForm.CurSproData.nElemType, _parentForm.CurSproData.Sect.nShape, _parentForm.CurSproData.Sect.Prop1.strDBName);
                        propGrid.SetTableData(_parentForm.CurSproData);

						this._IsRdoSize1Changing = false;
						break;
					case StructuralMessage.SIZE2_RADIO_CHANGED:
						this._IsRdoSize2Changing = true;

						UpdateUIByRdoSize2();
                        UpdateStiffnessUI(_parentForm.CurSproData.nElemType, _parentForm.CurSproData.Sect.nShape, _parentForm.CurSproData.Sect.Prop2.strDBName);
                        propGrid.SetTableData(_parentForm.CurSproData);

						this._IsRdoSize2Changing = false;
						break;
				} // switch
			}
			// 재료탭 컨트롤에 의한 갱신
			else if (sender is CymeVio.StructuralPropertyMatlPage)
			{
				switch (structuralMessage)
				{
					case StructuralMessage.MATERIAL_CHANGED :
						// 입력타입이 일반값 일때
						if (_parentForm.CurSproData.Matl.nMatlType != 6)
							break;

						propGrid.SetTableData(_parentForm.CurSproData);
						break;
				} // switch
			}

			// Runs for every sender and message, including unmatched ones, so the button ends up
			// following the checked section's Prop1 or Prop2 DB name. If neither radio is checked,
			// the button is left as the cases set it.
			if (this.rdoSize1.Checked == true)
				UpdateStiffnessUI(_parentForm.CurSproData.nElemType, _parentForm.CurSproData.Sect.nShape, _parentForm.CurSproData.Sect.Prop1.strDBName);
			else if (this.rdoSize2.Checked == true)
				UpdateStiffnessUI(_parentForm.CurSproData.nElemType, _parentForm.CurSproData.Sect.nShape, _parentForm.CurSproData.Sect.Prop2.strDBName);
		} //////////////////////////////////////////////////////////////////////

		
		private void OnLoadForm(object sender, System.EventArgs e)
		{
			// InitGrid receives this page, so _IsLoading makes any radio CheckedChanged raised
			// during the call return without dispatching.
			_IsLoading = true;
			propGrid.InitGrid(this);
			_IsLoading = false;

			// 프로젝트 종류 
			DBAdapter dbAdapter = DBAdapter.GetDocPoint();
			// The module type is read after the constructor has already set the button state, so the
			// button is re-evaluated for the checked section once the module is known.
			dbAdapter.isConnectDB();

			uint nModuleType = 0;
			uint nCodeType = 0;
			// If the module query fails, _ModuleType keeps its previous value and the button keeps
			// the state set at construction.
			if (dbAdapter.mainAdapter.GetCurProjModule(ref nModuleType, ref nCodeType) == true)
			{
				this._ModuleType = nModuleType;
				UpdateStiffnessUI(_parentForm.CurSproData.nElemType, _parentForm.CurSproData.Sect.nShape, this.rdoSize1.Checked ? _parentForm.CurSproData.Sect.Prop1.strDBName : _parentForm.CurSproData.Sect.Prop2.strDBName);
			}
		} //////////////////////////////////////////////////////////////////////


		/// <summary>
		/// A user click dispatches SIZE1_RADIO_CHANGED back to this page. Changes made while any
		/// guard flag is set are dropped.
		/// </summary>
		private void rdoSize1_CheckedChanged(object sender, System.EventArgs e)
		{
			if (IsStateChanging() == true)
				return;

			this.UpDateStructuralUIAdapter(this, StructuralMessage.SIZE1_RADIO_CHANGED);
		} //////////////////////////////////////////////////////////////////////
		private void rdoSize2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (IsStateChanging() == true)
				return;

			this.UpDateStructuralUIAdapter(this, StructuralMessage.SIZE2_RADIO_CHANGED);
		} //////////////////////////////////////////////////////////////////////
		private void btnStiffness_Click(object sender, System.EventArgs e)
		{
			StructuralPropertyStiffnessSelForm formDg = new StructuralPropertyStiffnessSelForm();
			formDg.SetInitPos(MLib.MFormBaseInitPos.Bottom, -SystemInformation.FrameBorderSize.Width, 23, true);
			DialogResult result = formDg.ShowDialog(this._parentForm);
			// SelectedKey is read before Dispose. Only an OK result goes on, and every later
			// failure (no DB connection, missing stiffness record, failed calculation) returns
			// silently with CurSproData unchanged.
			uint key = formDg.SelectedKey;
			formDg.Dispose();
			if (result != DialogResult.OK)
				return;

			DBAdapter dbAdapter = DBAdapter.GetDocPoint();
			if (dbAdapter.isConnectDB() == false)
				return;

			// 유저 스프링 강성 가져오기
			T_STFF_CS data = new T_STFF_CS();
			if (dbAdapter.attrAdapter.GetStff(key, data) == false)
				return;

			bool bRes = false;
			double[] outStiffness = null;
			// nType 0 selects element-based input from aElemK. Any other value uses the mesh list
			// aMeshK.
			if (data.nType == 0)
				bRes = dbAdapter.attrAdapter.GetCalcHardnessByElem(1, data.aElemK.ToArray(), out outStiffness);
			else
				bRes = dbAdapter.attrAdapter.GetCalcHardnessByMesh(1, data.aMeshK.ToArray(), out outStiffness);

			if (bRes == false)
				return;

			// The first four results fill area, Iy, Zy and Ry, in that order, for the section
			// whose radio is checked. The array must therefore hold at least four values.
			if (this.rdoSize1.Checked == true)
			{
				_parentForm.CurSproData.Sect.Prop1.dArea = outStiffness[0];
				_parentForm.CurSproData.Sect.Prop1.dIy = outStiffness[1];
				_parentForm.CurSproData.Sect.Prop1.dZy = outStiffness[2];
				_parentForm.CurSproData.Sect.Prop1.dRy = outStiffness[3];
			}
			else
			{
				_parentForm.CurSproData.Sect.Prop2.dArea = outStiffness[0];
				_parentForm.CurSproData.Sect.Prop2.dIy = outStiffness[1];
				_parentForm.CurSproData.Sect.Prop2.dZy = outStiffness[2];
				_parentForm.CurSproData.Sect.Prop2.dRy = outStiffness[3];
			}

			// The values written above appear on screen only after this grid refresh.
			UpdatePropGrid();
		} //////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Public grid refresh from the current CurSproData. It is also used after the stiffness
		/// calculation.
		/// </summary>
		public void UpdatePropGrid()
		{
			propGrid.SetTableData(_parentForm.CurSproData);
		} //////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Grows the page and panelGrid by 90 pixels and moves the warning label down by the same
		/// amount. From the designer sizes, the page height goes from 489 to 579 and the panel from
		/// 418 to 508, and each further call adds another 90.
		/// </summary>
		public void ExtendHeight()
		{
			int iShift = 90;
			this.Height = this.Height + iShift;
			this.panelGrid.Height = this.panelGrid.Height + iShift;
			System.Drawing.Point location = new System.Drawing.Point();

			location.X = this.lblCalcWarning.Location.X;
			location.Y = this.lblCalcWarning.Location.Y + iShift;
			this.lblCalcWarning.Location = location;
        }
    } //////////////////////////////////////////////////////////////////////
} // end of namespace CymeVio
