/*
 * Edits the axial-force settings of one beam section record held in _mnData. The settings are
 * either axial handling with automatic or user yield values, or an M–N relation table with a
 * chosen symmetry range. The caller fills the dialog with Data2Dlg, shows it modally and reads the
 * result through GetMNData; on OK, DlgToData copies and validates the controls back into _mnData
 * before the dialog closes. The grid runs through GridPreManager callbacks that check each row and
 * redraw the chart, which plots only the Mp and Np columns. An _isLoading flag stops the change
 * handlers from writing into _mnData while Data2Dlg fills the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using gdbAdapter;
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Drawing;
using GTS2D_adp;
using CymeVio.Properties;
using System.Data;
using MLib;

namespace CymeVio
{
    /// <summary>
    /// 축력정의
    /// </summary>
    public class MNFunction : SFormBase
    {
        /// <summary>
        /// Designer container; Dispose releases it only when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox grpAxial;
        private System.Windows.Forms.GroupBox grpMNGrid;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Four-column table of Mp, Np, My and Ny values; the constructor takes its GridManager,
        /// and all table access goes through that manager.
        /// </summary>
        private MAF.UI.Forms.Grid.MIDASGridPreComponent MNGrid;
        private System.Windows.Forms.RadioButton rdoMN;
        private System.Windows.Forms.GroupBox grpAxialCalc;
        private System.Windows.Forms.RadioButton rdoAxial;
        private System.Windows.Forms.CheckBox chkH;
        private System.Windows.Forms.RadioButton rdoUser;
        private System.Windows.Forms.RadioButton rdoAuto;
        private System.Windows.Forms.GroupBox grpStress;
        private System.Windows.Forms.Label lblStressM;
        private System.Windows.Forms.TextBox txtTens;
        private System.Windows.Forms.Label untStress;
        private System.Windows.Forms.TextBox txtCompress;
        private System.Windows.Forms.Label lblStressP;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Its selected index is stored directly as nMNSymmetry and compared against EMNSYM values,
        /// so the item order must follow those values.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbMN;
        private System.Windows.Forms.GroupBox grpCurve;
        private System.Windows.Forms.Panel panelImage;
        private System.Windows.Forms.Panel panelChart;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox grp740;
        private System.Windows.Forms.TextBox txtRnt;
        private System.Windows.Forms.TextBox txtRnc;
        private System.Windows.Forms.Label lblRnt;
        private System.Windows.Forms.Label lblRnc;
        /// <summary>
        /// Enabled only when IsIAX5 holds; when it is checked and enabled, DlgToData reads RNC and
        /// RNT and returns before the grid is read.
        /// </summary>
        private System.Windows.Forms.CheckBox chk740;
        private System.Windows.Forms.Button btnPY;
        /// <summary>
        /// Set to MNGrid.GridManager in the constructor before InitializeTable, which works through
        /// it.
        /// </summary>
        private GridPreManager _gridManager;

        /// <summary>
        /// Releases the designer container on explicit disposal, then leaves the rest to the base
        /// form.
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
        /// Designer layout; ApplyLanguage and Data2Dlg later overwrite most of its texts and the
        /// combo items, so changing those strings here has no visible effect.
        /// </summary>
        private void InitializeComponent()
        {
            GridBaseStyle gridBaseStyle1 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle2 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle3 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle4 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle5 = new GridBaseStyle();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpAxial = new System.Windows.Forms.GroupBox();
            this.grpMNGrid = new System.Windows.Forms.GroupBox();
            this.cmbMN = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.MNGrid = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
            this.rdoMN = new System.Windows.Forms.RadioButton();
            this.grpAxialCalc = new System.Windows.Forms.GroupBox();
            this.grp740 = new System.Windows.Forms.GroupBox();
            this.txtRnt = new System.Windows.Forms.TextBox();
            this.txtRnc = new System.Windows.Forms.TextBox();
            this.lblRnt = new System.Windows.Forms.Label();
            this.lblRnc = new System.Windows.Forms.Label();
            this.chk740 = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdoAuto = new System.Windows.Forms.RadioButton();
            this.rdoUser = new System.Windows.Forms.RadioButton();
            this.grpStress = new System.Windows.Forms.GroupBox();
            this.txtTens = new System.Windows.Forms.TextBox();
            this.untStress = new System.Windows.Forms.Label();
            this.txtCompress = new System.Windows.Forms.TextBox();
            this.lblStressP = new System.Windows.Forms.Label();
            this.lblStressM = new System.Windows.Forms.Label();
            this.chkH = new System.Windows.Forms.CheckBox();
            this.rdoAxial = new System.Windows.Forms.RadioButton();
            this.grpCurve = new System.Windows.Forms.GroupBox();
            this.panelImage = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelChart = new System.Windows.Forms.Panel();
            this.btnPY = new System.Windows.Forms.Button();
            this.grpAxial.SuspendLayout();
            this.grpMNGrid.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpAxialCalc.SuspendLayout();
            this.grp740.SuspendLayout();
            this.panel2.SuspendLayout();
            this.grpStress.SuspendLayout();
            this.grpCurve.SuspendLayout();
            this.panelImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(399, 529);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(480, 529);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // grpAxial
            // 
            this.grpAxial.Controls.Add(this.grpMNGrid);
            this.grpAxial.Controls.Add(this.grpAxialCalc);
            this.grpAxial.Location = new System.Drawing.Point(11, 10);
            this.grpAxial.Name = "grpAxial";
            this.grpAxial.Size = new System.Drawing.Size(285, 511);
            this.grpAxial.TabIndex = 0;
            this.grpAxial.TabStop = false;
            this.grpAxial.Text = "축력정의";
            // 
            // grpMNGrid
            // 
            this.grpMNGrid.Controls.Add(this.cmbMN);
            this.grpMNGrid.Controls.Add(this.label1);
            this.grpMNGrid.Controls.Add(this.panel1);
            this.grpMNGrid.Controls.Add(this.rdoMN);
            this.grpMNGrid.Location = new System.Drawing.Point(6, 219);
            this.grpMNGrid.Name = "grpMNGrid";
            this.grpMNGrid.Size = new System.Drawing.Size(271, 286);
            this.grpMNGrid.TabIndex = 1;
            this.grpMNGrid.TabStop = false;
            // 
            // cmbMN
            // 
            this.cmbMN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMN.FormattingEnabled = true;
            this.cmbMN.Items.AddRange(new object[] {
            "M ≥ 0, N ≥ 0",
            "M ≥ 0, N 전범위",
            "M-N 전범위"});
            this.cmbMN.Location = new System.Drawing.Point(70, 22);
            this.cmbMN.Name = "cmbMN";
            this.cmbMN.Size = new System.Drawing.Size(147, 20);
            this.cmbMN.TabIndex = 2;
            this.cmbMN.SelectedIndexChanged += new System.EventHandler(this.cmbMN_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "대칭성";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.MNGrid);
            this.panel1.Location = new System.Drawing.Point(6, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(258, 232);
            this.panel1.TabIndex = 1;
            // 
            // MNGrid
            // 
            this.MNGrid.AutoSize = true;
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle1.StyleInfo.Enabled = true;
            gridBaseStyle1.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridBaseStyle2.Name = "MIDAS Header";
            gridBaseStyle2.StyleInfo.AutoSize = true;
            gridBaseStyle2.StyleInfo.Interior = new BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.CellType = "ColumnHeaderCell";
            gridBaseStyle3.StyleInfo.Enabled = false;
            gridBaseStyle3.StyleInfo.Font.Bold = false;
            gridBaseStyle3.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridBaseStyle4.Name = "Standard";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.CheckedValue = "True";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
            gridBaseStyle4.StyleInfo.Interior = new BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle5.Name = "Header";
            gridBaseStyle5.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Left = new GridBorder(GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Right = new GridBorder(GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Top = new GridBorder(GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.CellType = "Header";
            gridBaseStyle5.StyleInfo.Font.Bold = true;
            gridBaseStyle5.StyleInfo.Interior = new BrushInfo(System.Drawing.SystemColors.Control);
            gridBaseStyle5.StyleInfo.VerticalAlignment = GridVerticalAlignment.Middle;
            this.MNGrid.BaseStylesMap.AddRange(new GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.MNGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MNGrid.ColWidthEntries.AddRange(new GridColWidth[] {
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 36),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35)});
            this.MNGrid.CurrentCellMoving = EN_GRID_CELL_MOVING.RIGHT_DOWN;
            this.MNGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MNGrid.HScrollBehavior = GridScrollbarMode.Automatic;
            this.MNGrid.Location = new System.Drawing.Point(0, 0);
            this.MNGrid.Name = "MNGrid";
            this.MNGrid.RowHeightEntries.AddRange(new GridRowHeight[] {
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21)});
            this.MNGrid.Size = new System.Drawing.Size(258, 232);
            this.MNGrid.TabIndex = 0;
            this.MNGrid.VScrollBehavior = GridScrollbarMode.Enabled;
            // 
            // rdoMN
            // 
            this.rdoMN.AutoSize = true;
            this.rdoMN.Location = new System.Drawing.Point(10, 0);
            this.rdoMN.Name = "rdoMN";
            this.rdoMN.Size = new System.Drawing.Size(153, 16);
            this.rdoMN.TabIndex = 0;
            this.rdoMN.Text = "M-N 관계곡선으로 정의";
            this.rdoMN.UseVisualStyleBackColor = true;
            this.rdoMN.CheckedChanged += new System.EventHandler(this.rdoMN_CheckedChanged);
            // 
            // grpAxialCalc
            // 
            this.grpAxialCalc.Controls.Add(this.grp740);
            this.grpAxialCalc.Controls.Add(this.panel2);
            this.grpAxialCalc.Controls.Add(this.grpStress);
            this.grpAxialCalc.Controls.Add(this.chkH);
            this.grpAxialCalc.Controls.Add(this.rdoAxial);
            this.grpAxialCalc.Location = new System.Drawing.Point(6, 18);
            this.grpAxialCalc.Name = "grpAxialCalc";
            this.grpAxialCalc.Size = new System.Drawing.Size(271, 195);
            this.grpAxialCalc.TabIndex = 0;
            this.grpAxialCalc.TabStop = false;
            // 
            // grp740
            // 
            this.grp740.Controls.Add(this.txtRnt);
            this.grp740.Controls.Add(this.txtRnc);
            this.grp740.Controls.Add(this.lblRnt);
            this.grp740.Controls.Add(this.lblRnc);
            this.grp740.Controls.Add(this.chk740);
            this.grp740.Location = new System.Drawing.Point(6, 111);
            this.grp740.Name = "grp740";
            this.grp740.Size = new System.Drawing.Size(258, 78);
            this.grp740.TabIndex = 4;
            this.grp740.TabStop = false;
            // 
            // txtRnt
            // 
            this.txtRnt.Location = new System.Drawing.Point(175, 49);
            this.txtRnt.Name = "txtRnt";
            this.txtRnt.Size = new System.Drawing.Size(77, 21);
            this.txtRnt.TabIndex = 4;
            this.txtRnt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtRnc
            // 
            this.txtRnc.Location = new System.Drawing.Point(175, 22);
            this.txtRnc.Name = "txtRnc";
            this.txtRnc.Size = new System.Drawing.Size(77, 21);
            this.txtRnc.TabIndex = 2;
            this.txtRnc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRnt
            // 
            this.lblRnt.AutoSize = true;
            this.lblRnt.Location = new System.Drawing.Point(6, 54);
            this.lblRnt.Name = "lblRnt";
            this.lblRnt.Size = new System.Drawing.Size(148, 12);
            this.lblRnt.TabIndex = 3;
            this.lblRnt.Text = "인장측축력비제곱수(RNT)";
            // 
            // lblRnc
            // 
            this.lblRnc.AutoSize = true;
            this.lblRnc.Location = new System.Drawing.Point(6, 27);
            this.lblRnc.Name = "lblRnc";
            this.lblRnc.Size = new System.Drawing.Size(149, 12);
            this.lblRnc.TabIndex = 1;
            this.lblRnc.Text = "압축측축력비제곱수(RNC)";
            // 
            // chk740
            // 
            this.chk740.AutoSize = true;
            this.chk740.Location = new System.Drawing.Point(7, 0);
            this.chk740.Name = "chk740";
            this.chk740.Size = new System.Drawing.Size(236, 16);
            this.chk740.TabIndex = 0;
            this.chk740.Text = "항만기술기준개정(2018)대응(v740이후)";
            this.chk740.UseVisualStyleBackColor = true;
            this.chk740.CheckedChanged += new System.EventHandler(this.chk740_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rdoAuto);
            this.panel2.Controls.Add(this.rdoUser);
            this.panel2.Location = new System.Drawing.Point(3, 19);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(265, 20);
            this.panel2.TabIndex = 2;
            // 
            // rdoAuto
            // 
            this.rdoAuto.AutoSize = true;
            this.rdoAuto.Checked = true;
            this.rdoAuto.Location = new System.Drawing.Point(22, 3);
            this.rdoAuto.Name = "rdoAuto";
            this.rdoAuto.Size = new System.Drawing.Size(71, 16);
            this.rdoAuto.TabIndex = 0;
            this.rdoAuto.TabStop = true;
            this.rdoAuto.Text = "자동계산";
            this.rdoAuto.UseVisualStyleBackColor = true;
            this.rdoAuto.CheckedChanged += new System.EventHandler(this.rdoAuto_CheckedChanged);
            // 
            // rdoUser
            // 
            this.rdoUser.AutoSize = true;
            this.rdoUser.Location = new System.Drawing.Point(123, 3);
            this.rdoUser.Name = "rdoUser";
            this.rdoUser.Size = new System.Drawing.Size(83, 16);
            this.rdoUser.TabIndex = 1;
            this.rdoUser.Text = "사용자정의";
            this.rdoUser.UseVisualStyleBackColor = true;
            this.rdoUser.CheckedChanged += new System.EventHandler(this.rdoUser_CheckedChanged);
            // 
            // grpStress
            // 
            this.grpStress.Controls.Add(this.txtTens);
            this.grpStress.Controls.Add(this.untStress);
            this.grpStress.Controls.Add(this.txtCompress);
            this.grpStress.Controls.Add(this.lblStressP);
            this.grpStress.Controls.Add(this.lblStressM);
            this.grpStress.Location = new System.Drawing.Point(6, 44);
            this.grpStress.Name = "grpStress";
            this.grpStress.Size = new System.Drawing.Size(258, 61);
            this.grpStress.TabIndex = 3;
            this.grpStress.TabStop = false;
            this.grpStress.Text = "항복응력";
            // 
            // txtTens
            // 
            this.txtTens.Location = new System.Drawing.Point(96, 33);
            this.txtTens.Name = "txtTens";
            this.txtTens.Size = new System.Drawing.Size(80, 21);
            this.txtTens.TabIndex = 3;
            this.txtTens.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTens.TextChanged += new System.EventHandler(this.txtTens_TextChanged);
            // 
            // untStress
            // 
            this.untStress.Location = new System.Drawing.Point(182, 33);
            this.untStress.Name = "untStress";
            this.untStress.Size = new System.Drawing.Size(70, 21);
            this.untStress.TabIndex = 4;
            this.untStress.Text = "kN/m2";
            this.untStress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCompress
            // 
            this.txtCompress.Location = new System.Drawing.Point(10, 33);
            this.txtCompress.Name = "txtCompress";
            this.txtCompress.Size = new System.Drawing.Size(80, 21);
            this.txtCompress.TabIndex = 2;
            this.txtCompress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCompress.TextChanged += new System.EventHandler(this.txtCompress_TextChanged);
            // 
            // lblStressP
            // 
            this.lblStressP.Location = new System.Drawing.Point(10, 13);
            this.lblStressP.Name = "lblStressP";
            this.lblStressP.Size = new System.Drawing.Size(80, 21);
            this.lblStressP.TabIndex = 0;
            this.lblStressP.Text = "(압축)";
            this.lblStressP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStressM
            // 
            this.lblStressM.Location = new System.Drawing.Point(96, 13);
            this.lblStressM.Name = "lblStressM";
            this.lblStressM.Size = new System.Drawing.Size(80, 21);
            this.lblStressM.TabIndex = 1;
            this.lblStressM.Text = "(인장)";
            this.lblStressM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkH
            // 
            this.chkH.AutoSize = true;
            this.chkH.Location = new System.Drawing.Point(126, 0);
            this.chkH.Name = "chkH";
            this.chkH.Size = new System.Drawing.Size(120, 16);
            this.chkH.TabIndex = 1;
            this.chkH.Text = "H형단면 약축고려";
            this.chkH.UseVisualStyleBackColor = true;
            // 
            // rdoAxial
            // 
            this.rdoAxial.AutoSize = true;
            this.rdoAxial.Checked = true;
            this.rdoAxial.Location = new System.Drawing.Point(10, 0);
            this.rdoAxial.Name = "rdoAxial";
            this.rdoAxial.Size = new System.Drawing.Size(71, 16);
            this.rdoAxial.TabIndex = 0;
            this.rdoAxial.TabStop = true;
            this.rdoAxial.Text = "축력고려";
            this.rdoAxial.UseVisualStyleBackColor = true;
            this.rdoAxial.CheckedChanged += new System.EventHandler(this.rdoAxial_CheckedChanged);
            // 
            // grpCurve
            // 
            this.grpCurve.Controls.Add(this.panelImage);
            this.grpCurve.Controls.Add(this.panelChart);
            this.grpCurve.Location = new System.Drawing.Point(302, 12);
            this.grpCurve.Name = "grpCurve";
            this.grpCurve.Size = new System.Drawing.Size(250, 509);
            this.grpCurve.TabIndex = 1;
            this.grpCurve.TabStop = false;
            this.grpCurve.Text = "M-N관계곡선";
            // 
            // panelImage
            // 
            this.panelImage.Controls.Add(this.pictureBox1);
            this.panelImage.Location = new System.Drawing.Point(6, 18);
            this.panelImage.Name = "panelImage";
            this.panelImage.Size = new System.Drawing.Size(238, 221);
            this.panelImage.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = Resources.m_n_quat;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(238, 221);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panelChart
            // 
            this.panelChart.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelChart.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelChart.Location = new System.Drawing.Point(6, 245);
            this.panelChart.Name = "panelChart";
            this.panelChart.Size = new System.Drawing.Size(238, 258);
            this.panelChart.TabIndex = 1;
            // 
            // btnPY
            // 
            this.btnPY.Location = new System.Drawing.Point(11, 529);
            this.btnPY.Name = "btnPY";
            this.btnPY.Size = new System.Drawing.Size(189, 23);
            this.btnPY.TabIndex = 2;
            this.btnPY.Text = "φp、φy관계곡선의 정의";
            this.btnPY.UseVisualStyleBackColor = true;
            this.btnPY.Click += new System.EventHandler(this.btnPY_Click);
            // 
            // MNFunction
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(567, 564);
            this.Controls.Add(this.btnPY);
            this.Controls.Add(this.grpCurve);
            this.Controls.Add(this.grpAxial);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.Name = "MNFunction";
            this.Text = "축력정의";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpAxial.ResumeLayout(false);
            this.grpMNGrid.ResumeLayout(false);
            this.grpMNGrid.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grpAxialCalc.ResumeLayout(false);
            this.grpAxialCalc.PerformLayout();
            this.grp740.ResumeLayout(false);
            this.grp740.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.grpStress.ResumeLayout(false);
            this.grpStress.PerformLayout();
            this.grpCurve.ResumeLayout(false);
            this.panelImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Exposes the grid's manager; a manager assigned after construction does not carry the
        /// callbacks that InitializeTable registered on the original one.
        /// </summary>
        public GridPreManager GManager
        {
            set { _gridManager = value; }
            get { return _gridManager; }
        }

        /// <summary>
        /// Positions in _col, and so the DataTable column order, for the Mp, Np, My and Ny values.
        /// </summary>
        private enum COL
        {
            _MP,
            _NP,
            _MY,
            _NY
        }

        /// <summary>
        /// Working copy of the beam record that all handlers write into; Data2Dlg sets it and
        /// btnPY_Click may replace it, so the caller reads it back through GetMNData.
        /// </summary>
        public T_SPRO_FLIP_BEAM_CS _mnData = new T_SPRO_FLIP_BEAM_CS();
        private T_SPRO_SECT_CS _sectData = new T_SPRO_SECT_CS();
        /// <summary>
        /// Point buffer for the chart; ChartRedraw clears it before each rebuild because
        /// MakeChartData only appends.
        /// </summary>
        private GRAPH _graph = new GRAPH();

        /// <summary>
        /// The order of steps matters: _col must exist before InitializeTable builds the DataTable
        /// columns from it, and _gridManager must be set because InitializeTable works through
        /// GManager. The column names embed the current moment and force units and also serve as
        /// the keys passed to GetDataValue.
        /// </summary>
        public MNFunction()
        {
            InitializeComponent();
            ApplyLanguage();
            _col = new List<string>();
            string sCol0 = string.Format("Mp\n({0})", cAdapter.GetUnitSystem(D_UNITSYS._MOMENT));
            string sCol1 = string.Format("Np\n({0})", cAdapter.GetUnitSystem(D_UNITSYS._FORCE));
            _col.Add(sCol0);
            _col.Add(sCol1);
            sCol0 = string.Format("My\n({0})", cAdapter.GetUnitSystem(D_UNITSYS._MOMENT));
            sCol1 = string.Format("Ny\n({0})", cAdapter.GetUnitSystem(D_UNITSYS._FORCE));
            _col.Add(sCol0);
            _col.Add(sCol1);
            _gridManager = MNGrid.GridManager;
            InitializeTable();
            // The chart is sized once from panelChart; center type LB matches the default
            // first-quadrant symmetry.
            _graphBox = new GraphBox(panelChart.Width, panelChart.Height);
            panelChart.Controls.Add(_graphBox);
            _graphBox.SetAxisCategory("M", "N");
            _graphBox.MARGIN = 25;
            _graphBox.CENTERTYPE = CENTER_TYPE.LB;
        }

        /// <summary>
        /// True while Data2Dlg fills the controls; the handlers return early so that changes made
        /// by code are neither written back into _mnData nor redrawn.
        /// </summary>
        private bool _isLoading = false;
        /// <summary>
        /// Set in Data2Dlg when the section shape is H; EnableGrpAxial applies it to chkH whichever
        /// mode is selected.
        /// </summary>
        private bool bChkHEnable;
        private System.Collections.Generic.List<string> _col;
        /// <summary>
        /// Replaces the designer texts with localized strings looked up by key; the constructor
        /// calls it right after InitializeComponent.
        /// </summary>
        protected override void ApplyLanguage()
        {
            btnOK.Text = TM._LS("IDS_OK");
            btnClose.Text = TM._LS("IDS_CLOSE");
            grpAxial.Text = TM._LS("IDS_FLIP_SPRO_MNFUNT_AXIAL");
            label1.Text = TM._LS("IDS_FLIP_SPRO_MNFUNT_SYM");
            rdoMN.Text = TM._LS("IDS_FLIP_SPRO_MNFUNT_MNCURVE");
            rdoAuto.Text = TM._LS("IDS_FLIP_SPRO_MNFUNT_AUTO");
            rdoUser.Text = TM._LS("IDS_SWX_COMM_USER");
            grpStress.Text = TM._LS("IDS_FLIP_SPRO_STRESS");
            lblStressP.Text = TM._LS("IDS_FLIP_SPRO_MNFUNT_COMP");
            lblStressM.Text = TM._LS("IDS_FLIP_SPRO_MNFUNT_TENS");
            chkH.Text = TM._LS("IDS_FLIP_SPRO_MNFUNT_H");
            rdoAxial.Text = TM._LS("IDS_FLIP_SPRO_AXIAL");
            grpCurve.Text = TM._LS("IDS_FLIP_SPRO_MNCURVE");
            btnPY.Text = TM._LS("IDS_SWX_FPROP_PY_DEFINE");
            chk740.Text = TM._LS("IDS_SWX_MNFT_IAX5_2018");
            lblRnc.Text = TM._LS("IDS_SWX_MNFT_IAX5_RNC");
            lblRnt.Text = TM._LS("IDS_SWX_MNFT_IAX5_RNT");
            this.Text = GTS2D_adp.TM._LS("IDS_FLIP_SPRO_MNFUNT_AXIAL");
        }

        /// <summary>
        /// Runs on form load, so the unit label shows the unit system's elastic unit until a change
        /// of rdoAuto or rdoUser overwrites it with fixed text.
        /// </summary>
        private void InitControls()
        {
            untStress.Text = cAdapter.GetUnitSystem(D_UNITSYS._ELAST);
        }

        /// <summary>
        /// Registers the grid callbacks, builds the empty table, then styles columns 1 to 4 as
        /// right-aligned double cells; column 0 is the row header.
        /// </summary>
        private void InitializeTable()
        {
            GManager.ValidateError = OnValidateError;
            GManager.INSRecord = OnInsertRecord;
            GManager.MODRecord = OnModifyRecord;
            GManager.RowDeleted = OnRowDeleted;
            GManager.PasteClipboard = OnPasteClipboard;
            GManager.StartEditingAppendRow = OnStartEditingOnAppendRow;

            SetTableData();
            GManager.AllowDragSelectedCols(false);
            GManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

            List<GridRangeStyle> lstGridRangeStyle = new List<GridRangeStyle>();
            GridRangeStyle grCell;
            GridStyleHelper.MakeTextBoxCellType_Right(out grCell,
                        GridRangeInfo.Cols(1, 4),
                        typeof(double));
            lstGridRangeStyle.Add(grCell);
            GManager.SetGridRangeStyles(lstGridRangeStyle);
            List<GridColWidth> lstGridColWidth = new List<GridColWidth>();
            lstGridColWidth.Add(new GridColWidth(0, 33));
            lstGridColWidth.Add(new GridColWidth(1, 50));
            lstGridColWidth.Add(new GridColWidth(2, 50));
            lstGridColWidth.Add(new GridColWidth(3, 50));
            lstGridColWidth.Add(new GridColWidth(4, 50));
            GManager.SetColWidthInfo(lstGridColWidth);
            List<GridRowHeight> lstGridRowHeight = new List<GridRowHeight>();
            // The header row is made 50 pixels tall so that the two-line headers built in the
            // constructor fit.
            lstGridRowHeight.Add(new GridRowHeight(0, 50));
            GManager.SetRowHeightInfo(lstGridRowHeight);
        }

        /// <summary>
        /// Creates the four numeric columns in COL order, each non-null with a default of 0, so a
        /// new row starts at zero.
        /// </summary>
        private void SetTableData()
        {
            DataTable dtLocal = new DataTable("Function");

            DataColumn dcLocal = dtLocal.Columns.Add(_col[(int)COL._MP]);
            dcLocal.DataType = typeof(double);
            dcLocal.DefaultValue = 0.0;
            dcLocal.AllowDBNull = false;

            dcLocal = dtLocal.Columns.Add(_col[(int)COL._NP]);
            dcLocal.DataType = typeof(double);
            dcLocal.DefaultValue = 0.0;
            dcLocal.AllowDBNull = false;

            dcLocal = dtLocal.Columns.Add(_col[(int)COL._MY]);
            dcLocal.DataType = typeof(double);
            dcLocal.DefaultValue = 0.0;
            dcLocal.AllowDBNull = false;

            dcLocal = dtLocal.Columns.Add(_col[(int)COL._NY]);
            dcLocal.DataType = typeof(double);
            dcLocal.DefaultValue = 0.0;
            dcLocal.AllowDBNull = false;


            GManager.SetDataTable(dtLocal);
        }

        /// <summary>
        /// Fills the table from the first nMN entries of the four arrays, so nMN must not exceed
        /// their length. Updates are suspended during the fill, and the cursor then moves to the
        /// first data cell.
        /// </summary>
        private void InitGrid()
        {
            DataTable dt = GManager.GetDataTable();
            GManager.BeginUpdate();
            dt.Clear();
            for (int i = 0; i < _mnData.nMN; i++)
            {
                DataRow newRow = dt.NewRow();
                newRow[0] = _mnData.dM[i];
                newRow[1] = _mnData.dN[i];
                newRow[2] = _mnData.dMy[i];
                newRow[3] = _mnData.dNy[i];
                dt.Rows.Add(newRow);
            }
            GManager.EndUpdate();
            GManager.Refresh();
            GManager.CurrentCellMoveTo(1, 1);
        }

        /// <summary>
        /// Loads a section record and a beam record into the controls; until it runs, the grid is
        /// empty and the radios keep their designer defaults.
        /// </summary>
        public void Data2Dlg(T_SPRO_SECT_CS sectD, T_SPRO_FLIP_BEAM_CS beamD)
        {
            _mnData = beamD;
            _sectData = sectD;
            _isLoading = true;
            // The third range option is offered only when nMPCurve is below 2, so the list holds
            // two or three items.
            cmbMN.Items.Clear();
            cmbMN.Items.Add(TM._LS("IDS_FLIP_SPRO_MNFUNT_MNRANGE1"));
            cmbMN.Items.Add(TM._LS("IDS_FLIP_SPRO_MNFUNT_MNRANGE2"));
            if (_mnData.nMPCurve < 2)
            {
                cmbMN.Items.Add(TM._LS("IDS_FLIP_SPRO_MNFUNT_MNRANGE3"));
            }


            bChkHEnable = _sectData.nShape == (int)SHP._H;
            // bChkHEnable is set just above, but this test reads chkH's Enabled state as it stands
            // before EnableGrpAxial applies that flag further down.
            if (chkH.Enabled)
            {
                chkH.Checked = _mnData.bAxialSectH;
            }


            // The stored mode picks which of the two mode radios is on; in the other branch, an
            // nAxial of 0 selects automatic calculation and any other value selects the
            // user-defined option.
            if (_mnData.nAxial == (int)D_SPRO_AXIAL_DIRECTION._MN)
            {
                rdoAxial.Checked = false;
                EnableGrpAxial(false);
                rdoMN.Checked = true;
                EnableGrpMN(true);
            }
            else
            {
                rdoAxial.Checked = true;
                EnableGrpAxial(true);
                rdoMN.Checked = false;
                EnableGrpMN(false);
                rdoAuto.Checked = _mnData.nAxial == 0;
                rdoUser.Checked = !rdoAuto.Checked;
                // The 740 option and its exponents are loaded only in the axial branch; in M–N
                // mode these controls keep their previous contents.
                chk740.Checked = _mnData.bHabor2018;
                txtRnc.Text = _mnData.dRnc.ToString();
                txtRnt.Text = _mnData.dRnt.ToString();
            }
            txtCompress.Text = _mnData.dAxialComp.ToString();
            txtTens.Text = _mnData.dAxialTens.ToString();

            // A stored symmetry equal to the item count is out of range, for example nMNSymmetry 2
            // when only two items are offered. In that case the first option is selected and the
            // arrays are zeroed, so InitGrid shows an empty table. Setting SelectedIndex raises
            // cmbMN_SelectedIndexChanged, which only updates the picture while _isLoading is set.
            if (cmbMN.Items.Count == _mnData.nMNSymmetry)
            {
                _mnData.nMNSymmetry = 0;
                cmbMN.SelectedIndex = 0;
                SetGridDataInit();
            }
            else
            {
                cmbMN.SelectedIndex = (int)_mnData.nMNSymmetry;
            }
            SetPicture();
            InitGrid();
            // The PY curve button is usable only for the custom or standard MP curve types.
            btnPY.Enabled = IsEnablePYCurve();
            _isLoading = false;
        }
        /// <summary>
        /// Zeros all four arrays over their full length and sets the row count to 0.
        /// </summary>
        private void SetGridDataInit()
        {
            _mnData.nMN = 0;
            for (int i = 0; i < _mnData.dM.Length; ++i)
            {
                _mnData.dM[i] = 0;
                _mnData.dN[i] = 0;
                _mnData.dMy[i] = 0;
                _mnData.dNy[i] = 0;
            }
        }
        private bool IsEnablePYCurve()
        {
            return _mnData.nMPCurve == (int)MP_CURVE._CUSTOM || _mnData.nMPCurve == (int)MP_CURVE._STANDARD;
        }

        /// <summary>
        /// Copies the controls into _mnData and returns false when a value fails to parse or breaks
        /// a range rule; only the sign errors show a message. Values are written as they are
        /// parsed, so a failure can leave _mnData partly updated.
        /// </summary>
        bool DlgToData()
        {
            if (chkH.Enabled)
            {
                _mnData.bAxialSectH = chkH.Checked;
            }

            if (_mnData.nAxial != (int)D_SPRO_AXIAL_DIRECTION._MN)
            {
                // Stress values are read only when the mode is not _MN; a non-numeric entry
                // returns false silently, and a negative one returns false with a message.
                if (!double.TryParse(txtCompress.Text, out _mnData.dAxialComp))
                { return false; }
                if (_mnData.dAxialComp < 0)
                {
                    MessageBox.Show(TM._LS("압축 값은 0보다 커야합니다.", "IDS_FLIP_SPRO_MNFUNT_COMP_ERR"), DBAdapter.GetProductName());
                    return false;
                }
                if (!double.TryParse(txtTens.Text, out _mnData.dAxialTens))
                { return false; }
                if (_mnData.dAxialTens < 0)
                {
                    MessageBox.Show(TM._LS("인장 값은 0보다 커야합니다.", "IDS_FLIP_SPRO_MNFUNT_TENS_ERR"), DBAdapter.GetProductName());
                    return false;
                }
            }
            _mnData.bHabor2018 = chk740.Checked;
            // When the 740 option is both checked and available, the exponents are read and the
            // method returns here, so the M–N table below is not read.
            if (_mnData.bHabor2018 && chk740.Enabled)
            {
                if (!double.TryParse(txtRnc.Text, out _mnData.dRnc)) return false;
                if (!double.TryParse(txtRnt.Text, out _mnData.dRnt)) return false;
                return true;
            }

            // The table is read back only in _ALL mode, which is the value SetnAxial assigns when
            // rdoMN is checked.
            if (_mnData.nAxial == (int)D_SPRO_AXIAL_DIRECTION._ALL)
            {
                // An open cell edit is committed first so that its value is included; if the
                // commit fails, nothing is read.
                if (GManager.IsEditing())
                {
                    if (!GManager.SaveCurrentEditing()) return false;
                }

                _mnData.dM.Initialize();

                // Data rows are taken from index 1 up to GetRowCount minus 1, and nMN becomes that
                // count minus 1. For a count of 3, rows 1 and 2 go to array indices 0 and 1 and
                // nMN is 2.
                if (GManager.GetRowCount() < 3)
                {
                    MessageBox.Show(TM._LS("M-N관계곡선 데이터는 2개 이상이어야 합니다.", "IDS_FLIP_SPRO_MNFUNT_DATA_ERR"), DBAdapter.GetProductName());
                    return false;
                }
                double dvalue, dvalue2, dvalue3, dvalue4;
                for (int ii = 1; ii < GManager.GetRowCount(); ii++)
                {
                    object obj = GManager.GetDataValue(ii, _col[(int)COL._MP]);
                    if (System.DBNull.Value.Equals(obj))
                    {
                        return false;
                    }
                    if (!double.TryParse(obj.ToString(), out dvalue))
                    {
                        return false;
                    }
                    _mnData.dM[ii - 1] = dvalue;

                    obj = GManager.GetDataValue(ii, _col[(int)COL._NP]);
                    if (System.DBNull.Value.Equals(obj))
                    {
                        return false;
                    }
                    if (!double.TryParse(obj.ToString(), out dvalue2))
                    {
                        return false;
                    }
                    _mnData.dN[ii - 1] = dvalue2;

                    // Each Mp/Np pair is checked against the symmetry range after both values are
                    // stored; My/Ny is checked the same way below.
                    if (!CheckErrorData(dvalue, dvalue2)) { return false; }

                    obj = GManager.GetDataValue(ii, _col[(int)COL._MY]);
                    if (System.DBNull.Value.Equals(obj))
                    {
                        return false;
                    }
                    if (!double.TryParse(obj.ToString(), out dvalue3))
                    {
                        return false;
                    }
                    _mnData.dMy[ii - 1] = dvalue3;

                    obj = GManager.GetDataValue(ii, _col[(int)COL._NY]);
                    if (System.DBNull.Value.Equals(obj))
                    {
                        return false;
                    }
                    if (!double.TryParse(obj.ToString(), out dvalue4))
                    {
                        return false;
                    }
                    _mnData.dNy[ii - 1] = dvalue4;

                    if (!CheckErrorData(dvalue3, dvalue4)) { return false; }
                }
                _mnData.nMN = GManager.GetRowCount() - 1;

            }
            return true;
        }

        /// <summary>
        /// Enforces the sign limits of the selected symmetry range. First quadrant needs both M and
        /// N at least 0, half range needs only M at least 0, and full range accepts any values. For
        /// example, under half range (−1, 5) is rejected and (1, −5) passes. Each failure shows its
        /// own message and returns false.
        /// </summary>
        bool CheckErrorData(double dM, double dN)
        {
            switch (_mnData.nMNSymmetry)
            {
                case (int)EMNSYM._IIQ:
                    if (dM < 0)
                    {
                        MessageBox.Show(TM._LS("M열은 0보다 크거나 같아야합니다.", "IDS_FLIP_SPRO_MNFUNT_M_ERR"), DBAdapter.GetProductName());
                        return false;
                    }
                    if (dN < 0)
                    {
                        MessageBox.Show(TM._LS("N열은 0보다 크거나 같아야합니다.", "IDS_FLIP_SPRO_MNFUNT_N_ERR"), DBAdapter.GetProductName());
                        return false;
                    }
                    break;
                case (int)EMNSYM._IHALF:
                    if (dM < 0)
                    {
                        MessageBox.Show(TM._LS("M열은 0보다 크거나 같아야합니다.", "IDS_FLIP_SPRO_MNFUNT_M_ERR"), DBAdapter.GetProductName());
                        return false;
                    }
                    break;
                default:
                    break;
            }

            return true;
        }

        /// <summary>
        /// chkH follows the section shape only; the other controls follow bEnable.
        /// </summary>
        void EnableGrpAxial(bool bEnable)
        {
            chkH.Enabled = bChkHEnable;
            rdoAuto.Enabled = bEnable;
            rdoUser.Enabled = bEnable;
            grpStress.Enabled = bEnable;
        }

        #region ChartDraw
        private GraphBox _graphBox;

        /// <summary>
        /// Reads Mp and Np from every data row into _graph and sets the axis limits to their
        /// bounding box; My and Ny are not plotted. For example, rows (10, 5) and (20, −3) give X
        /// from 10 to 20 and Y from −3 to 5. A blank or non-numeric cell ends it with false and
        /// keeps the points already added.
        /// </summary>
        private bool MakeChartData()
        {
            if (GManager.GetRowCount() < 2) return false;

            double dM = 0, dN = 0;
            double dMaxX = double.MinValue, dMinX = double.MaxValue, dMaxY = double.MinValue, dMinY = double.MaxValue;
            for (int ii = 1; ii < GManager.GetRowCount(); ++ii)
            {
                object obj = GManager.GetDataValue(ii, _col[(int)COL._MP]);
                if (System.DBNull.Value.Equals(obj))
                {
                    return false;
                }
                if (!double.TryParse(obj.ToString(), out dM))
                {
                    return false;
                }
                obj = GManager.GetDataValue(ii, _col[(int)COL._NP]);
                if (System.DBNull.Value.Equals(obj))
                {
                    return false;
                }
                if (!double.TryParse(obj.ToString(), out dN))
                {
                    return false;
                }
                dMaxX = Math.Max(dMaxX, dM);
                dMinX = Math.Min(dMinX, dM);
                dMaxY = Math.Max(dMaxY, dN);
                dMinY = Math.Min(dMinY, dN);
                _graph.Add(dM, dN);
            }
            _graphBox.XMAX = dMaxX;
            _graphBox.XMIN = dMinX;
            _graphBox.YMAX = dMaxY;
            _graphBox.YMIN = dMinY;
            return true;
        }

        /// <summary>
        /// Returns false and skips drawing when the table holds no plottable data; the insert and
        /// modify callbacks pass this result on.
        /// </summary>
        private bool ChartRedraw()
        {
            // 그래프 그리기
            _graph.Clear();
            if (!MakeChartData()) return false;

            _graphBox.DrawGraphAll(_graph);
            return true;
        }

        #endregion

        /// <summary>
        /// True only for a standard MP curve with bSymmetry set and user-defined axial values; this
        /// test decides whether the 740 option is available.
        /// </summary>
        private bool IsIAX5()
        {
            bool bMNC = _mnData.nMPCurve == (int)MP_CURVE._STANDARD && _mnData.bSymmetry;
            bool bAXI = _mnData.nAxial == (int)D_SPRO_AXIAL_DIRECTION._USER;
            return bMNC && bAXI;
        }
        /// <summary>
        /// Besides the M–N controls, it re-evaluates the 740 option, because its availability
        /// depends on the mode and the curve data.
        /// </summary>
        void EnableGrpMN(bool bEnable)
        {
            label1.Enabled = bEnable;
            cmbMN.Enabled = bEnable;
            grpCurve.Enabled = bEnable;
            panel1.Enabled = bEnable;
            MNGrid.Enabled = bEnable;

            chk740.Enabled = IsIAX5();
            // The exponent fields are enabled only when the option is both available and checked.
            EnableGrp740(chk740.Enabled && chk740.Checked);
        }

        private void EnableGrp740(bool bEnable)
        {
            lblRnc.Enabled = bEnable;
            txtRnc.Enabled = bEnable;
            lblRnt.Enabled = bEnable;
            txtRnt.Enabled = bEnable;
        }


        /// <summary>
        /// Maps the radio state to nAxial: axial with automatic gives _AXIAL, axial with user gives
        /// _USER, and M–N gives _ALL; any other combination leaves nAxial unchanged. nAxial is set
        /// before IsIAX5 is re-evaluated below, because that test reads it.
        /// </summary>
        void SetnAxial()
        {
            if (rdoAxial.Checked && rdoAuto.Checked)
            {
                _mnData.nAxial = (int)D_SPRO_AXIAL_DIRECTION._AXIAL;
            }
            else if (rdoAxial.Checked && rdoUser.Checked)
            {
                _mnData.nAxial = (int)D_SPRO_AXIAL_DIRECTION._USER;
            }
            else if (rdoMN.Checked)
            {
                _mnData.nAxial = (int)D_SPRO_AXIAL_DIRECTION._ALL;
            }
            // grp740 itself is enabled here as well as chk740.
            grp740.Enabled = chk740.Enabled = IsIAX5();
            EnableGrp740(chk740.Enabled && chk740.Checked);
        }

        public T_SPRO_FLIP_BEAM_CS GetMNData()
        {
            return _mnData;
        }

        #region Event handling
        /// <summary>
        /// Chooses the symmetry picture by index: 0 is first quadrant, 1 is half, and anything
        /// else, including no selection, is full range.
        /// </summary>
        void SetPicture()
        {
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            if (cmbMN.SelectedIndex == 0)
            {
                pictureBox1.Image = Resources.m_n_quat;
            }
            else if (cmbMN.SelectedIndex == 1)
            {
                pictureBox1.Image = Resources.m_n_half;
            }
            else
            {
                pictureBox1.Image = Resources.m_n_all;
            }
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        }

        /// <summary>
        /// The chart is first drawn here, after Data2Dlg has filled the grid.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitControls();
            ChartRedraw();
        }

        /// <summary>
        /// rdoAxial and rdoMN sit in different group boxes, so Windows Forms does not make them
        /// exclusive, and each handler sets the other. Setting the other raises its handler once;
        /// that handler sets this radio to the value it already has, so no further events follow.
        /// </summary>
        private void rdoAxial_CheckedChanged(object sender, EventArgs e)
        {
            if (_isLoading) return;
            rdoMN.Checked = !rdoAxial.Checked;
            EnableGrpAxial(rdoAxial.Checked);
            EnableGrpMN(!rdoAxial.Checked);
            SetnAxial();
            ChartRedraw();
        }

        private void rdoMN_CheckedChanged(object sender, EventArgs e)
        {
            if (_isLoading) return;
            rdoAxial.Checked = !rdoMN.Checked;
            EnableGrpAxial(!rdoMN.Checked);
            EnableGrpMN(rdoMN.Checked);
            SetnAxial();
            ChartRedraw();
        }

        /// <summary>
        /// rdoAuto and rdoUser share panel2 and are exclusive, so both handlers fire on a switch.
        /// Only the one now checked updates the labels and nAxial, while both redraw.
        /// </summary>
        private void rdoAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (_isLoading) return;
            if (rdoAuto.Checked)
            {
                grpStress.Text = TM._LS("IDS_FLIP_SPRO_STRESS");
                // Automatic mode takes a yield stress, shown with a fixed stress unit; user mode
                // below takes an axial force with a fixed force unit.
                untStress.Text = "kN/m2";
                SetnAxial();
            }
            ChartRedraw();
        }

        private void rdoUser_CheckedChanged(object sender, EventArgs e)
        {
            if (_isLoading) return;
            if (rdoUser.Checked)
            {
                grpStress.Text = TM._LS("IDS_FLIP_SPRO_AXIS_STRESS");
                untStress.Text = "kN";
                SetnAxial();
            }
            ChartRedraw();
        }

        /// <summary>
        /// A non-numeric entry stores 0, because TryParse sets its output to 0 on failure; the full
        /// check happens in DlgToData.
        /// </summary>
        private void txtCompress_TextChanged(object sender, EventArgs e)
        {
            if (_isLoading) return;

            double dvalue = 0;
            double.TryParse(txtCompress.Text, out dvalue);
            _mnData.dAxialComp = dvalue;
            ChartRedraw();
        }

        private void txtTens_TextChanged(object sender, EventArgs e)
        {
            if (_isLoading) return;

            double dvalue = 0;
            double.TryParse(txtTens.Text, out dvalue);
            _mnData.dAxialTens = dvalue;
            ChartRedraw();
        }

        /// <summary>
        /// The picture updates even while loading, so the selection made by Data2Dlg still shows
        /// the matching image.
        /// </summary>
        private void cmbMN_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetPicture();
            if (_isLoading) return;

            // M-N관계범위 
            //　IIQ:0, IHALF:1, IALL:2

            _mnData.nMNSymmetry = (uint)cmbMN.SelectedIndex;

            // -,+
            bool bMnegative = false, bNnegative = false;

            // The flags mark which values must be non-negative in the new range, and the chart
            // origin moves to match: left-bottom, left-center or center.
            if (_mnData.nMNSymmetry == (int)EMNSYM._IIQ)
            {
                bMnegative = true;
                bNnegative = true;
                _graphBox.CENTERTYPE = CENTER_TYPE.LB;
                _graphBox.DrawAxis();
            }
            else if (_mnData.nMNSymmetry == (int)EMNSYM._IHALF)
            {
                bMnegative = true;
                _graphBox.CENTERTYPE = CENTER_TYPE.LC;
                _graphBox.DrawAxis();
            }
            else
            {
                _graphBox.CENTERTYPE = CENTER_TYPE.CC;
                _graphBox.DrawAxis();
            }

            // Any open cell edit is discarded so the rebuilt table does not pick it up.
            GManager.CancelEdit();

            // Grid에서 데이터를 가져옴
            SetGridDataInit();
            double dvalue, dvalue2 = 0;
            int nIndex = 0;
            // Rows are re-read by column position, not by name. A value outside the new range
            // stays at the 0 written by SetGridDataInit, and a rejected M also skips its N. For
            // example, in first-quadrant range (−5, 10) becomes (0, 0) and (5, −2) becomes (5, 0).
            // Cells that do not parse become 0.
            for (int ii = 1; ii < GManager.GetRowCount(); ii++)
            {
                // Mp
                object obj = GManager.GetDataValue(ii, 1);
                double.TryParse(obj.ToString(), out dvalue);
                if (!bMnegative || (bMnegative && dvalue >= 0))
                {
                    _mnData.dM[nIndex] = dvalue;

                    // Np
                    obj = GManager.GetDataValue(ii, 2);
                    double.TryParse(obj.ToString(), out dvalue2);
                    if (!bNnegative || (bNnegative && dvalue2 >= 0))
                    {
                        _mnData.dN[nIndex] = dvalue2;
                    }
                }

                obj = GManager.GetDataValue(ii, 3);
                double.TryParse(obj.ToString(), out dvalue);
                if (!bMnegative || (bMnegative && dvalue >= 0))
                {
                    _mnData.dMy[nIndex] = dvalue;

                    // Ny
                    obj = GManager.GetDataValue(ii, 4);
                    double.TryParse(obj.ToString(), out dvalue2);
                    if (!bNnegative || (bNnegative && dvalue2 >= 0))
                    {
                        _mnData.dNy[nIndex] = dvalue2;
                    }
                }
                nIndex++;
            }
            // nIndex counts every data row read, and nMN is set to that count.
            _mnData.nMN = nIndex;

            // Grid의 데이터 삭제
            GManager.DeleteAllRecords();
            // 데이터 변경
            GManager.BeginUpdate();
            // The table is rebuilt from the filtered arrays, one row for each row read, at 1-based
            // grid positions.
            for (int ii = 1; ii < nIndex + 1; ii++)
            {
                GManager.SetDataValue(ii, 1, _mnData.dM[ii - 1]);
                GManager.SetDataValue(ii, 2, _mnData.dN[ii - 1]);
                GManager.SetDataValue(ii, 3, _mnData.dMy[ii - 1]);
                GManager.SetDataValue(ii, 4, _mnData.dNy[ii - 1]);
            }
            GManager.EndUpdate();
            // Grid 리프레시
            GManager.Refresh();

            // 차트 수정
            ChartRedraw();
        }

        /// <summary>
        /// The dialog stays open when DlgToData fails, so the user can correct the entry.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!DlgToData()) return;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        #region 그리드 처리를 위한 이벤트 함수
        /// <summary>
        /// Caps the table at 24 rows: with 23 rows a new row is allowed, and with 24 the append
        /// edit is cancelled and refused.
        /// </summary>
        bool OnStartEditingOnAppendRow(int rowIndex, int colIndex)
        {
            if (GManager.GetDataTable().Rows.Count + 1 > 24)
            {
                MessageBox.Show(TM._LS("24행을 초과하여 입력할 수 없습니다.", "IDS_FLIP_SPRO_MNFUNT_ERR"), DBAdapter.GetProductName());

                GManager.CancelEdit();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shows the grid's own validation message through the shared message helper.
        /// </summary>
        void OnValidateError(GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
        }

        /// <summary>
        /// Checks a row on insert in stages: all four cells must parse, each M/N pair must meet the
        /// symmetry rule, and then the grid's row validation runs. A parse failure returns false
        /// without cancelling the edit, while a sign failure cancels it. The result of redrawing
        /// the chart is returned as the outcome.
        /// </summary>
        bool OnInsertRecord(int rowIndex)
        {
            string dLocal0 = GManager.GetCellText(rowIndex, 1);
            string dLocal1 = GManager.GetCellText(rowIndex, 2);
            string dLocal2 = GManager.GetCellText(rowIndex, 3);
            string dLocal3 = GManager.GetCellText(rowIndex, 4);

            double dvalue;
            if (!double.TryParse(dLocal0, out dvalue)) { return false; }
            double dvalue2;
            if (!double.TryParse(dLocal1, out dvalue2)) { return false; }
            if (!CheckErrorData(dvalue, dvalue2))
            {
                GManager.CancelEdit();
                return false;
            }

            double dvalue3;
            if (!double.TryParse(dLocal2, out dvalue3)) { return false; }
            double dvalue4;
            if (!double.TryParse(dLocal3, out dvalue4)) { return false; }
            if (!CheckErrorData(dvalue3, dvalue4))
            {
                GManager.CancelEdit();
                return false;
            }


            GridValidateErrorInfo info = GManager.ValidateRowValues(rowIndex);
            if (info.ErrorCode != GridValidateErrorInfo.E_ERROR_CODE.NONE)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(info, GManager);
                return false;
            }

            return ChartRedraw();
        }

        /// <summary>
        /// Modified rows pass the same checks as new rows; the previous key is not used.
        /// </summary>
        bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            return OnInsertRecord(rowIndex);
        }

        void OnRowDeleted(int rowIndex)
        {
            ChartRedraw();
        }

        /// <summary>
        /// Every pasted cell must be a non-null number before any cell is written, so one bad cell
        /// leaves the table unchanged. On the append row the pasted rows are inserted as new
        /// records, and the loop stops at the first rejected insert while keeping the earlier ones;
        /// otherwise cells are overwritten in place.
        /// </summary>
        bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            int nRowCount = dt.Rows.Count;
            int nColCount = dt.Columns.Count;

            object obj;
            double temp;
            if (GManager.IsAddNew())
            {
                //row validate
                for (int row = 0; row < nRowCount; row++)
                {
                    for (int col = 0; col < nColCount; col++)
                    {
                        obj = dt.Rows[row][col];
                        if (System.DBNull.Value.Equals(obj))
                        {
                            return false;
                        }
                        if (!double.TryParse(obj.ToString(), out temp))
                        {
                            return false;
                        }
                    }
                }
                DataRow contextNewRow = null;

                GManager.BeginUpdate();
                for (int row = 0; row < nRowCount; row++)
                {
                    contextNewRow = GManager.GetNewRow();
                    for (int col = 0; col < nColCount && col < contextNewRow.Table.Columns.Count; col++)
                    {
                        contextNewRow[col] = dt.Rows[row][col];
                    }
                    if (GManager.InsertRecord(contextNewRow) == false)
                    {
                        GManager.EndUpdate();
                        return false;
                    }
                }
                GManager.EndUpdate();
            }
            else
            {
                //row validate
                for (int row = 0; row < nRowCount; row++)
                {
                    for (int col = 0; col < nColCount; col++)
                    {
                        obj = dt.Rows[row][col];
                        if (System.DBNull.Value.Equals(obj))
                        {
                            return false;
                        }
                        if (!double.TryParse(obj.ToString(), out temp))
                        {
                            return false;
                        }
                    }
                }

                GManager.BeginUpdate();
                DataTable dtPoint = GManager.GetDataTable();

                for (int row = 0; row < nRowCount; row++)
                {
                    for (int col = 0; col < nColCount; col++)
                    {
                        // Grid positions are 1-based and table positions 0-based, so pasting at
                        // row 3, column 2 writes the first value to table row 2, column 1.
                        if (rowIndex - 1 + row >= dtPoint.Rows.Count || colIndex - 1 + col >= dtPoint.Columns.Count) continue;
                        dtPoint.Rows[rowIndex - 1 + row][colIndex - 1 + col] = dt.Rows[row][col];
                    }
                }
                GManager.EndUpdate();
            }

            GManager.Refresh();

            return true;
        }
        #endregion

        /// <summary>
        /// Opens the φp–φy curve dialog on the current record and adopts its result only on OK; a
        /// cancel leaves _mnData as it was.
        /// </summary>
        void btnPY_Click(object sender, System.EventArgs e)
        {
            PIPYCurve dlg = new PIPYCurve();
            dlg.Data2Dlg(_mnData);
            dlg.SetInitPos(MFormBaseInitPos.CENTER);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                _mnData = dlg.GetData();
            }
            dlg.Dispose();
        }
        /// <summary>
        /// Unlike the other handlers, this one has no _isLoading guard, so when Data2Dlg sets the
        /// box the exponent fields also update.
        /// </summary>
        void chk740_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableGrp740(chk740.Checked);
        }
    }
}
