/*
 * Shows the material part of a structural property editor: two button-style radio buttons for
 * concrete and steel above a property grid that fills a panel. Its state comes from the parent
 * form's CurSproData and CurEqlnData. Everything is driven through UpDateStructuralUIAdapter.
 * Messages from the member page set the radios' enabled, checked and caption state from the
 * material type, repaint the radio images and reload the grid. Radio clicks feed back into the
 * same adapter with this page as sender. Several bool flags mark initialization, loading and
 * message-driven updates so that CheckedChanged events raised by code return early instead of
 * re-entering the adapter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Grid;
using gdbAdapter;
using GTS2D_adp;

namespace CymeVio
{
    public partial class StructuralPropertyMatlPage : UserControl,ObserverLanguage,IStructuralMessage
    {
        #region private 멤버 변수들
        /// <summary>
        /// Source of CurSproData and CurEqlnData for every UI refresh. It stays null when the
        /// parameterless constructor is used.
        /// </summary>
        private StructuralPropertyForm _parentForm = null;

        /// <summary>
        /// True only while the parent-taking constructor runs, so the Checked assignment in
        /// InitCtrl is ignored by the radio handlers.
        /// </summary>
        private bool _IsInit;
        /// <summary>
        /// Set for the duration of OnLoadForm.
        /// </summary>
        private bool _IsLoading = false;
        /// <summary>
        /// Set while a LIST_SELECTED or DATA_RESET message rebuilds the page.
        /// </summary>
        private bool _IsReLoading = false;
        /// <summary>
        /// Set while a type, standard, shape or material change message is applied.
        /// </summary>
        private bool _IsSproTypeChanging = false;
        private bool _IsMaterialChanging = false;
        /// <summary>
        /// Besides blocking the radio handlers, this flag tells UpdateUIByMaterial to check the
        /// concrete radio for composite materials. _IsSteelChanging does the same for steel.
        /// </summary>
        private bool _IsConcreteChanging = false;
        private bool _IsSteelChanging = false; 

        /// <summary>
        /// Built in code by InitMaterialPropGrid rather than in the designer file, and hosted
        /// inside panelGrid.
        /// </summary>
        private MaterialPropGrid materialPropGrid1;

        public StructuralPropertyForm PForm { get { return _parentForm; } }
        #endregion

        #region 생성자
        /// <summary>
        /// Skips InitCtrl and leaves _IsInit false, so no radio starts checked.
        /// </summary>
        public StructuralPropertyMatlPage()
        {
            _parentForm = null;
            InitializeComponent();
            ApplyLanguage();
            InitMaterialPropGrid();
        }

        /// <summary>
        /// _IsInit brackets InitCtrl so that checking rdoConcrete raises CheckedChanged without
        /// sending CONCRETE_RADIO_CHANGED before the page is loaded.
        /// </summary>
        public StructuralPropertyMatlPage(StructuralPropertyForm parent)
        {
            _IsInit = true;
            _parentForm = parent;
            InitializeComponent();

            ApplyLanguage();
            InitMaterialPropGrid();
            InitCtrl();
            _IsInit = false;
        }
        #endregion

        #region 다국어
        void ObserverLanguage.LangUpdate()
        {
            ApplyLanguage();
        }

        /// <summary>
        /// Also runs on LangUpdate and resets both captions to the generic texts.
        /// UpdateUIByMaterial may later replace them with material-specific captions, which a
        /// language switch would then overwrite.
        /// </summary>
        private void ApplyLanguage()
        {
            this.SuspendLayout();

            rdoSteel.Text = TM._LS("IDS_CMD_SPRO_STEEL");
            rdoConcrete.Text = TM._LS("IDS_CMD_SPRO_CONCRETE");
            
            this.ResumeLayout(false);
        }
        #endregion
        
        #region 초기화
        /// <summary>
        /// Compares the section's database name with the localized "user" string, so the result
        /// depends on the active language's text for that key.
        /// </summary>
        public bool IsSectDBUser()
        {
            return (_parentForm.CurSproData.Sect.Prop1.strDBName
                    == TM._LS("IDS_SWX_COMM_USER"));
        }

        private void InitCtrl()
        {
            rdoConcrete.Checked = true;
        }
        /// <summary>
        /// Creates the grid, registers its named base styles and adds it to panelGrid. Because Dock
        /// is Fill, the panel decides the grid's real bounds and the Location and Size set here do
        /// not take effect.
        /// </summary>
        private void InitMaterialPropGrid()
        {
            materialPropGrid1 = new MaterialPropGrid();
            this.SuspendLayout();
            // 
            // materialPropGrid1
            // 
            this.materialPropGrid1.AutoSize = true;
            // "Row Header" and "Column Header" refer to "Header" by name through BaseStyle, so all
            // five styles are added to the map together.
            GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            gridBaseStyle2.Name = "MIDAS Header";
            gridBaseStyle2.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle2.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle2.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle2.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle2.StyleInfo.CellType = "Static";
            gridBaseStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle2.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            gridBaseStyle4.Name = "Standard";
            gridBaseStyle4.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            gridBaseStyle5.Name = "Header";
            gridBaseStyle5.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.CellType = "Header";
            gridBaseStyle5.StyleInfo.Font.Bold = true;
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle5.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.materialPropGrid1.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            // Starts with no data rows or columns; only header column 0 (width 35) and header row
            // 0 (height 21) are sized here. InitGrid and SetTableData supply the content later.
            this.materialPropGrid1.ColCount = 0;
            this.materialPropGrid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.materialPropGrid1.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.NO_EDITINGMOVING;
            this.materialPropGrid1.Location = new System.Drawing.Point(5, 40);
            this.materialPropGrid1.Name = "materialPropGrid1";
            this.materialPropGrid1.OriginCellColor = System.Drawing.Color.Empty;
            this.materialPropGrid1.RowCount = 0;
            this.materialPropGrid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.materialPropGrid1.Size = new System.Drawing.Size(290, 443);
            this.materialPropGrid1.TabIndex = 4;
            this.materialPropGrid1.Dock = DockStyle.Fill;
            this.panelGrid.Controls.Add(this.materialPropGrid1);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Returns true when any guard flag is set. Both radio handlers call it first so that
        /// Checked changes made by code during init, load or message handling are not turned into
        /// radio messages.
        /// </summary>
        private bool IsStateChanging()
        {
            if (_IsInit || _IsLoading || _IsSproTypeChanging || _IsMaterialChanging
                || _IsConcreteChanging || _IsSteelChanging ||_IsReLoading)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region UI 갱신
        /// <summary>
        /// True when concrete is checked. False covers both a checked steel radio and neither radio
        /// checked.
        /// </summary>
        internal bool GetRadioState()
        {
            return (rdoConcrete.Checked) ? true : false;
        }
        /// <summary>
        /// Casts nMatlType to D_SMAT. For single-material types it checks one radio and disables
        /// the other. Checking one radio unchecks its sibling, because both sit in this control's
        /// Controls collection. Values not listed leave the radios unchanged.
        /// </summary>
        private void UpdateUIByMaterial()
        {
            switch ((D_SMAT)_parentForm.CurSproData.Matl.nMatlType)
            {
                // The steel caption is not set here and keeps whatever text it had before.
                case D_SMAT.USER:
                    rdoConcrete.Enabled = true;
                    rdoConcrete.Checked = true;
                    rdoConcrete.Text = TM._LS("IDS_SWX_COMM_USER");
                    rdoSteel.Enabled = false;
                    break;
                case D_SMAT.REINFORCED_CONCRETE:
                    rdoConcrete.Enabled = true;
                    rdoConcrete.Checked = true;
                    rdoConcrete.Text = TM._LS("IDS_CMD_SPRO_CONCRETE");
                    rdoSteel.Enabled = false;
                    rdoSteel.Text = TM._LS("IDS_CMD_SPRO_STEEL");
                    break;
                // Shares the concrete layout but uses a pile-specific caption on the concrete
                // radio.
                case D_SMAT.GENERAL_PSC:
                    rdoConcrete.Enabled = true;
                    rdoConcrete.Checked = true;
                    rdoConcrete.Text = TM._LS("IDS_CMD_SPRO_PILE_PHC");
                    rdoSteel.Enabled = false;
                    rdoSteel.Text = TM._LS("IDS_CMD_SPRO_STEEL");
                    break;
                case D_SMAT.STEEL:
                    rdoConcrete.Enabled = false;
                    rdoSteel.Enabled = true;
                    rdoSteel.Checked = true;
                    rdoSteel.Text = TM._LS("IDS_CMD_SPRO_STEEL");
                    break;
                // The steel-like types differ only in the caption on the steel radio. Concrete is
                // always disabled for them.
                case D_SMAT.STEEL_WIRE:
                    rdoConcrete.Enabled = false;
                    rdoSteel.Enabled = true;
                    rdoSteel.Checked = true;
                    rdoSteel.Text = TM._LS("IDS_CMD_SPRO_STEEL_WIRE");
                    break;
                case D_SMAT.STEEL_REBAR:
                    rdoConcrete.Enabled = false;
                    rdoSteel.Enabled = true;
                    rdoSteel.Checked = true;
                    rdoSteel.Text = TM._LS("IDS_CMD_SPRO_REBAR");
                    break;
                case D_SMAT.STEEL_PILE_SHEET:
                    rdoConcrete.Enabled = false;
                    rdoSteel.Enabled = true;
                    rdoSteel.Checked = true;
                    rdoSteel.Text = TM._LS("IDS_CMD_SPRO_PILE_SHEET");
                    break;
                // Both radios stay enabled. A radio is checked only when the incoming message's
                // flag asks for it, so other messages keep the user's current choice.
                case D_SMAT.COMPOSITE:
                    rdoConcrete.Enabled = true;
                    if (_IsConcreteChanging) { rdoConcrete.Checked = true; } 
                    rdoConcrete.Text = TM._LS("IDS_CMD_SPRO_CONCRETE");
                    rdoSteel.Enabled = true;
                    if (_IsSteelChanging) { rdoSteel.Checked = true; }
                    rdoSteel.Text = TM._LS("IDS_CMD_SPRO_STEEL");
                    break;
                // Only the concrete radio is offered. Its caption is read through TM._STR instead
                // of TM._LS.
                case D_SMAT.SRC:
                    rdoConcrete.Enabled = true;
                    rdoConcrete.Checked = true;
                    rdoConcrete.Text = TM._STR("SAP");
                    rdoSteel.Enabled = false;
                    break;
            }
        }
        /// <summary>
        /// Does nothing when concrete is unchecked. Calling it followed by UpdateUIByRdoSteel
        /// leaves exactly the checked radio highlighted, and if neither radio is checked both
        /// images are left as they were.
        /// </summary>
        private void UpdateUIByRdoConcrete()
        {
            if (rdoConcrete.Checked)
            {
                rdoConcrete.Image = CymeVio.Properties.Resources.SelectingYellow_16;
                rdoSteel.Image = CymeVio.Properties.Resources.UnselectGray_16;
            }
        }
        private void UpdateUIByRdoSteel()
        {
            if (rdoSteel.Checked)
            {
                rdoConcrete.Image = CymeVio.Properties.Resources.UnselectGray_16;
                rdoSteel.Image = CymeVio.Properties.Resources.SelectingYellow_16;
            }
        }
        #endregion

        #region MessageAdapter
        /// <summary>
        /// Dispatches first on the sender's type. Messages from StructuralPropertyForm are dropped,
        /// member-page messages re-read the material, and this page's own messages only repaint the
        /// radios and reload the grid.
        /// </summary>
        public void UpDateStructuralUIAdapter(object sender, StructuralMessage structuralMessage)
        {
            if (sender is StructuralPropertyForm)
            { return; }
            else if (sender is StructuralPropertyMembPage)
            {
                switch (structuralMessage)
                {
                    // Shape and size messages other than SIZE1_CHANGED need no change on this
                    // page.
                    case StructuralMessage.SUBSHAPE_CHANGED:
                        break;
                    case StructuralMessage.TAPERED_CHANGED:
                        break;
                    case StructuralMessage.SIZE2_CHANGED:
                        break;
                    case StructuralMessage.SIZE1_RADIO_CHANGED:
                        break;
                    case StructuralMessage.SIZE2_RADIO_CHANGED:
                        break;
                    // The flag is raised before UpdateUIByMaterial so that the Checked changes it
                    // makes do not trigger the radio handlers.
                    case StructuralMessage.SPROTYPE_CHANGED:
                    case StructuralMessage.STANDARD_CHANGED:
                    case StructuralMessage.SHAPE_CHAGNED:
                    case StructuralMessage.MATERIAL_CHANGED:
                        _IsSproTypeChanging = true;
                        UpdateUIByMaterial();
                        UpdateUIByRdoConcrete();
                        UpdateUIByRdoSteel();
                        materialPropGrid1.SetTableData(_parentForm.CurSproData,
                                                       _parentForm.CurEqlnData);
                        _IsSproTypeChanging = false;
                        break;
                    // SIZE1_CHANGED is treated like a concrete change. For a composite material,
                    // _IsConcreteChanging makes UpdateUIByMaterial check the concrete radio.
                    case StructuralMessage.SIZE1_CHANGED:
                    case StructuralMessage.CONCRETE_CHANGED:
                        _IsConcreteChanging = true;
                        UpdateUIByMaterial();
                        UpdateUIByRdoConcrete();
                        UpdateUIByRdoSteel();
                        materialPropGrid1.SetTableData(_parentForm.CurSproData,
                                                       _parentForm.CurEqlnData);
                        _IsConcreteChanging = false;
                        break;
                    // For a composite material this checks the steel radio instead.
                    case StructuralMessage.STEEL_CHANGED:
                    {
                        _IsSteelChanging = true;
                        UpdateUIByMaterial();
                        UpdateUIByRdoConcrete();
                        UpdateUIByRdoSteel();
                        materialPropGrid1.SetTableData(_parentForm.CurSproData,
                                                       _parentForm.CurEqlnData);
                        _IsSteelChanging = false;
                        break;
                    }
                    // A newly selected or reset item also gets InitType before SetTableData, so
                    // the grid's type is reset before the data is loaded.
                    case StructuralMessage.LIST_SELECTED:
                    case StructuralMessage.DATA_RESET:
                        _IsReLoading = true;
                        UpdateUIByMaterial();
                        UpdateUIByRdoConcrete();
                        UpdateUIByRdoSteel();
                        materialPropGrid1.InitType();
                        materialPropGrid1.SetTableData(_parentForm.CurSproData,
                                                       _parentForm.CurEqlnData);
                        _IsReLoading = false;
                        break;
                }
            }
            else if (sender is StructuralPropertyMatlPage)
            {
                // No guard flag is set here because the radio change has already happened. Enabled
                // state and captions are left as they are, and only the images and the grid
                // change.
                switch (structuralMessage)
                {
                    case StructuralMessage.CONCRETE_RADIO_CHANGED:
                        UpdateUIByRdoConcrete();
                        materialPropGrid1.SetTableData(_parentForm.CurSproData,
                                                       _parentForm.CurEqlnData);
                        break;
                    case StructuralMessage.STEEL_RADIO_CHANGED:
                        UpdateUIByRdoSteel();
                        materialPropGrid1.SetTableData(_parentForm.CurSproData,
                                                       _parentForm.CurEqlnData);
                        break;
                }
            }
        }
        #endregion

        #region 외부 사용 메서드들
        /// <summary>
        /// Each call grows the control and panelGrid by another 90 pixels. The docked grid grows
        /// with the panel, so two calls add 180 pixels in total.
        /// </summary>
        public void ExtendHeight()
        {
            int delta = 90;
            this.Height += delta;
            this.panelGrid.Height += delta;
        }
        #endregion

        #region 이벤트 핸들러
        /// <summary>
        /// The radios are set from the material before InitGrid, and the images are updated
        /// afterward. _IsLoading keeps the Checked changes from reaching the adapter.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            _IsLoading = true;
            UpdateUIByMaterial();
            materialPropGrid1.InitGrid(this);
            UpdateUIByRdoConcrete();
            UpdateUIByRdoSteel();
            _IsLoading = false;
        }

        /// <summary>
        /// Switching radios raises CheckedChanged on both buttons, so one user click sends both
        /// radio messages and SetTableData runs twice. The image update only acts for the radio
        /// that ended up checked.
        /// </summary>
        private void rdoConcrete_CheckedChanged(object sender, EventArgs e)
        {
            if (IsStateChanging()) { return; }
            this.UpDateStructuralUIAdapter(this, StructuralMessage.CONCRETE_RADIO_CHANGED);
        }

        private void rdoSteel_CheckedChanged(object sender, EventArgs e)
        {
            if (IsStateChanging()) { return; }
            this.UpDateStructuralUIAdapter(this, StructuralMessage.STEEL_RADIO_CHANGED);
        }
        #endregion
    }
}
