using System;
using System.Windows.Forms;

namespace CymeVio
{
    partial class AnalysisControlLiqcaPage
    {
        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.grpRayleigh = new System.Windows.Forms.GroupBox();
            this.lblStiff = new System.Windows.Forms.Label();
            this.lblMass = new System.Windows.Forms.Label();
            this.edtStiff = new GTS2D_adp.UnitText(this.components);
            this.edtMass = new GTS2D_adp.UnitText(this.components);
            this.grpInitWL = new System.Windows.Forms.GroupBox();
            this.lblWaterFunc = new System.Windows.Forms.Label();
            this.chkInitWL = new System.Windows.Forms.CheckBox();
            this.chkUseWaterDensity = new System.Windows.Forms.CheckBox();
            this.lblWaterDensity = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.edtIncResultDyna = new GTS2D_adp.UnitText(this.components);
            this.chkAfterDyna = new System.Windows.Forms.CheckBox();
            this.lblIncResultDyna = new System.Windows.Forms.Label();
            this.stepGrid = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
            this.grpLoop = new System.Windows.Forms.GroupBox();
            this.chkBandW = new System.Windows.Forms.CheckBox();
            this.grpNewmark = new System.Windows.Forms.GroupBox();
            this.lblGamma = new System.Windows.Forms.Label();
            this.lblBeta = new System.Windows.Forms.Label();
            this.edtGamma = new GTS2D_adp.UnitText(this.components);
            this.edtBeta = new GTS2D_adp.UnitText(this.components);
            this.lblIncResult = new System.Windows.Forms.Label();
            this.lblIncTime = new System.Windows.Forms.Label();
            this.edtIncResult = new GTS2D_adp.UnitText(this.components);
            this.edtIncTime = new GTS2D_adp.UnitText(this.components);
            this.untWaterDensity = new GTS2D_adp.UnitLable(this.components);
            this.edtWaterDensity = new GTS2D_adp.UnitText(this.components);
            this.untWPZ = new GTS2D_adp.UnitLable(this.components);
            this.edtWPZ = new GTS2D_adp.UnitText(this.components);
            this.grpRayleigh.SuspendLayout();
            this.grpInitWL.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.grpLoop.SuspendLayout();
            this.grpNewmark.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpRayleigh
            // 
            this.grpRayleigh.Controls.Add(this.lblStiff);
            this.grpRayleigh.Controls.Add(this.lblMass);
            this.grpRayleigh.Controls.Add(this.edtStiff);
            this.grpRayleigh.Controls.Add(this.edtMass);
            this.grpRayleigh.Location = new System.Drawing.Point(6, 182);
            this.grpRayleigh.Name = "grpRayleigh";
            this.grpRayleigh.Size = new System.Drawing.Size(411, 54);
            this.grpRayleigh.TabIndex = 12;
            this.grpRayleigh.TabStop = false;
            this.grpRayleigh.Text = "레이리 감쇠";
            // 
            // lblStiff
            // 
            this.lblStiff.AutoSize = true;
            this.lblStiff.Location = new System.Drawing.Point(205, 25);
            this.lblStiff.Name = "lblStiff";
            this.lblStiff.Size = new System.Drawing.Size(76, 12);
            this.lblStiff.TabIndex = 12;
            this.lblStiff.Text = "강성비례(a1)";
            // 
            // lblMass
            // 
            this.lblMass.AutoSize = true;
            this.lblMass.Location = new System.Drawing.Point(13, 25);
            this.lblMass.Name = "lblMass";
            this.lblMass.Size = new System.Drawing.Size(76, 12);
            this.lblMass.TabIndex = 10;
            this.lblMass.Text = "질량비례(a0)";
            // 
            // edtStiff
            // 
            this.edtStiff.Location = new System.Drawing.Point(302, 20);
            this.edtStiff.Name = "edtStiff";
            this.edtStiff.Size = new System.Drawing.Size(89, 21);
            this.edtStiff.TabIndex = 13;
            this.edtStiff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtStiff.TransValue = false;
            this.edtStiff.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtStiff.UnitValue = 0D;
            this.edtStiff.valueTypeDouble = true;
            // 
            // edtMass
            // 
            this.edtMass.Location = new System.Drawing.Point(110, 20);
            this.edtMass.Name = "edtMass";
            this.edtMass.Size = new System.Drawing.Size(89, 21);
            this.edtMass.TabIndex = 11;
            this.edtMass.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtMass.TransValue = false;
            this.edtMass.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtMass.UnitValue = 0D;
            this.edtMass.valueTypeDouble = true;
            // 
            // grpInitWL
            // 
            this.grpInitWL.Controls.Add(this.untWPZ);
            this.grpInitWL.Controls.Add(this.lblWaterFunc);
            this.grpInitWL.Controls.Add(this.edtWPZ);
            this.grpInitWL.Controls.Add(this.chkInitWL);
            this.grpInitWL.Controls.Add(this.chkUseWaterDensity);
            this.grpInitWL.Location = new System.Drawing.Point(6, 504);
            this.grpInitWL.Name = "grpInitWL";
            this.grpInitWL.Size = new System.Drawing.Size(411, 77);
            this.grpInitWL.TabIndex = 11;
            this.grpInitWL.TabStop = false;
            // 
            // lblWaterFunc
            // 
            this.lblWaterFunc.AutoSize = true;
            this.lblWaterFunc.Location = new System.Drawing.Point(9, 25);
            this.lblWaterFunc.Name = "lblWaterFunc";
            this.lblWaterFunc.Size = new System.Drawing.Size(53, 12);
            this.lblWaterFunc.TabIndex = 9;
            this.lblWaterFunc.Text = "수위함수";
            // 
            // chkInitWL
            // 
            this.chkInitWL.AutoSize = true;
            this.chkInitWL.BackColor = System.Drawing.Color.White;
            this.chkInitWL.Location = new System.Drawing.Point(8, 0);
            this.chkInitWL.Name = "chkInitWL";
            this.chkInitWL.Size = new System.Drawing.Size(72, 16);
            this.chkInitWL.TabIndex = 0;
            this.chkInitWL.Text = "수위조건";
            this.chkInitWL.UseVisualStyleBackColor = false;
            this.chkInitWL.CheckedChanged += new System.EventHandler(this.OnClickedChkInitWL);
            // 
            // chkUseWaterDensity
            // 
            this.chkUseWaterDensity.AutoSize = true;
            this.chkUseWaterDensity.Location = new System.Drawing.Point(11, 49);
            this.chkUseWaterDensity.Name = "chkUseWaterDensity";
            this.chkUseWaterDensity.Size = new System.Drawing.Size(204, 16);
            this.chkUseWaterDensity.TabIndex = 5;
            this.chkUseWaterDensity.Text = "지하수면 이하에 수중중량을 사용";
            this.chkUseWaterDensity.UseVisualStyleBackColor = true;
            this.chkUseWaterDensity.CheckedChanged += new System.EventHandler(this.OnClickedChkUseWaterDensity);
            // 
            // lblWaterDensity
            // 
            this.lblWaterDensity.AutoSize = true;
            this.lblWaterDensity.Location = new System.Drawing.Point(10, 481);
            this.lblWaterDensity.Name = "lblWaterDensity";
            this.lblWaterDensity.Size = new System.Drawing.Size(69, 12);
            this.lblWaterDensity.TabIndex = 13;
            this.lblWaterDensity.Text = "간극수 밀도";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.edtIncResultDyna);
            this.groupBox3.Controls.Add(this.chkAfterDyna);
            this.groupBox3.Controls.Add(this.lblIncResultDyna);
            this.groupBox3.Controls.Add(this.stepGrid);
            this.groupBox3.Location = new System.Drawing.Point(6, 242);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(411, 227);
            this.groupBox3.TabIndex = 10;
            this.groupBox3.TabStop = false;
            // 
            // edtIncResultDyna
            // 
            this.edtIncResultDyna.Location = new System.Drawing.Point(166, 22);
            this.edtIncResultDyna.Name = "edtIncResultDyna";
            this.edtIncResultDyna.Size = new System.Drawing.Size(89, 21);
            this.edtIncResultDyna.TabIndex = 17;
            this.edtIncResultDyna.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtIncResultDyna.TransValue = true;
            this.edtIncResultDyna.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtIncResultDyna.UnitValue = 0D;
            this.edtIncResultDyna.valueTypeDouble = false;
            // 
            // chkAfterDyna
            // 
            this.chkAfterDyna.AutoSize = true;
            this.chkAfterDyna.BackColor = System.Drawing.Color.White;
            this.chkAfterDyna.Location = new System.Drawing.Point(11, 0);
            this.chkAfterDyna.Name = "chkAfterDyna";
            this.chkAfterDyna.Size = new System.Drawing.Size(152, 16);
            this.chkAfterDyna.TabIndex = 14;
            this.chkAfterDyna.Text = "동적해석 후의 암밀계산";
            this.chkAfterDyna.UseVisualStyleBackColor = false;
            this.chkAfterDyna.CheckedChanged += new System.EventHandler(this.chkAfterDyna_CheckedChanged);
            // 
            // lblIncResultDyna
            // 
            this.lblIncResultDyna.AutoSize = true;
            this.lblIncResultDyna.Location = new System.Drawing.Point(13, 26);
            this.lblIncResultDyna.Name = "lblIncResultDyna";
            this.lblIncResultDyna.Size = new System.Drawing.Size(77, 12);
            this.lblIncResultDyna.TabIndex = 2;
            this.lblIncResultDyna.Text = "출력시간간격";
            // 
            // stepGrid
            // 
            this.stepGrid.AutoSize = true;
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle1.StyleInfo.Enabled = true;
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle2.Name = "MIDAS Header";
            gridBaseStyle2.StyleInfo.AutoSize = true;
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.CellType = "ColumnHeaderCell";
            gridBaseStyle3.StyleInfo.Enabled = false;
            gridBaseStyle3.StyleInfo.Font.Bold = false;
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle4.Name = "Standard";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.CheckedValue = "True";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle5.Name = "Header";
            gridBaseStyle5.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.CellType = "Header";
            gridBaseStyle5.StyleInfo.Font.Bold = true;
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            gridBaseStyle5.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.stepGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.stepGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.stepGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 36),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.stepGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.Down;
            this.stepGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.stepGrid.Location = new System.Drawing.Point(15, 50);
            this.stepGrid.Name = "stepGrid";
            this.stepGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.stepGrid.Size = new System.Drawing.Size(305, 168);
            this.stepGrid.TabIndex = 5;
            this.stepGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            // 
            // grpLoop
            // 
            this.grpLoop.Controls.Add(this.chkBandW);
            this.grpLoop.Controls.Add(this.grpNewmark);
            this.grpLoop.Controls.Add(this.lblIncResult);
            this.grpLoop.Controls.Add(this.lblIncTime);
            this.grpLoop.Controls.Add(this.edtIncResult);
            this.grpLoop.Controls.Add(this.edtIncTime);
            this.grpLoop.Location = new System.Drawing.Point(6, 8);
            this.grpLoop.Name = "grpLoop";
            this.grpLoop.Size = new System.Drawing.Size(411, 168);
            this.grpLoop.TabIndex = 9;
            this.grpLoop.TabStop = false;
            this.grpLoop.Text = "시간루프/해석수법";
            // 
            // chkBandW
            // 
            this.chkBandW.AutoSize = true;
            this.chkBandW.Location = new System.Drawing.Point(11, 142);
            this.chkBandW.Name = "chkBandW";
            this.chkBandW.Size = new System.Drawing.Size(180, 16);
            this.chkBandW.TabIndex = 11;
            this.chkBandW.Text = "연립방정식의 밴드 폭 최소화";
            this.chkBandW.UseVisualStyleBackColor = true;
            // 
            // grpNewmark
            // 
            this.grpNewmark.Controls.Add(this.lblGamma);
            this.grpNewmark.Controls.Add(this.lblBeta);
            this.grpNewmark.Controls.Add(this.edtGamma);
            this.grpNewmark.Controls.Add(this.edtBeta);
            this.grpNewmark.Location = new System.Drawing.Point(6, 83);
            this.grpNewmark.Name = "grpNewmark";
            this.grpNewmark.Size = new System.Drawing.Size(399, 53);
            this.grpNewmark.TabIndex = 10;
            this.grpNewmark.TabStop = false;
            this.grpNewmark.Text = "시간적분법(Newmark 법)";
            // 
            // lblGamma
            // 
            this.lblGamma.AutoSize = true;
            this.lblGamma.Location = new System.Drawing.Point(199, 25);
            this.lblGamma.Name = "lblGamma";
            this.lblGamma.Size = new System.Drawing.Size(21, 12);
            this.lblGamma.TabIndex = 8;
            this.lblGamma.Text = "r값";
            // 
            // lblBeta
            // 
            this.lblBeta.AutoSize = true;
            this.lblBeta.Location = new System.Drawing.Point(13, 25);
            this.lblBeta.Name = "lblBeta";
            this.lblBeta.Size = new System.Drawing.Size(25, 12);
            this.lblBeta.TabIndex = 6;
            this.lblBeta.Text = "B값";
            // 
            // edtGamma
            // 
            this.edtGamma.Location = new System.Drawing.Point(296, 21);
            this.edtGamma.Name = "edtGamma";
            this.edtGamma.Size = new System.Drawing.Size(89, 21);
            this.edtGamma.TabIndex = 9;
            this.edtGamma.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtGamma.TransValue = false;
            this.edtGamma.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtGamma.UnitValue = 0D;
            this.edtGamma.valueTypeDouble = true;
            // 
            // edtBeta
            // 
            this.edtBeta.Location = new System.Drawing.Point(104, 21);
            this.edtBeta.Name = "edtBeta";
            this.edtBeta.Size = new System.Drawing.Size(89, 21);
            this.edtBeta.TabIndex = 7;
            this.edtBeta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtBeta.TransValue = false;
            this.edtBeta.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtBeta.UnitValue = 0D;
            this.edtBeta.valueTypeDouble = true;
            // 
            // lblIncResult
            // 
            this.lblIncResult.AutoSize = true;
            this.lblIncResult.Location = new System.Drawing.Point(13, 54);
            this.lblIncResult.Name = "lblIncResult";
            this.lblIncResult.Size = new System.Drawing.Size(105, 12);
            this.lblIncResult.TabIndex = 2;
            this.lblIncResult.Text = "결과출력 시간간격";
            // 
            // lblIncTime
            // 
            this.lblIncTime.AutoSize = true;
            this.lblIncTime.Location = new System.Drawing.Point(13, 26);
            this.lblIncTime.Name = "lblIncTime";
            this.lblIncTime.Size = new System.Drawing.Size(53, 12);
            this.lblIncTime.TabIndex = 0;
            this.lblIncTime.Text = "시간증분";
            // 
            // edtIncResult
            // 
            this.edtIncResult.Location = new System.Drawing.Point(166, 49);
            this.edtIncResult.Name = "edtIncResult";
            this.edtIncResult.Size = new System.Drawing.Size(89, 21);
            this.edtIncResult.TabIndex = 3;
            this.edtIncResult.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtIncResult.TransValue = false;
            this.edtIncResult.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtIncResult.UnitValue = 0D;
            this.edtIncResult.valueTypeDouble = false;
            // 
            // edtIncTime
            // 
            this.edtIncTime.Location = new System.Drawing.Point(166, 22);
            this.edtIncTime.Name = "edtIncTime";
            this.edtIncTime.Size = new System.Drawing.Size(89, 21);
            this.edtIncTime.TabIndex = 1;
            this.edtIncTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtIncTime.TransValue = false;
            this.edtIncTime.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtIncTime.UnitValue = 0D;
            this.edtIncTime.valueTypeDouble = true;
            // 
            // untWaterDensity
            // 
            this.untWaterDensity.AutoSize = true;
            this.untWaterDensity.Location = new System.Drawing.Point(264, 483);
            this.untWaterDensity.Name = "untWaterDensity";
            this.untWaterDensity.Size = new System.Drawing.Size(65, 12);
            this.untWaterDensity.TabIndex = 15;
            this.untWaterDensity.Text = "tonf/mm^3";
            this.untWaterDensity.UnitType = gdbAdapter.D_UNITSYS._NONE;
            // 
            // edtWaterDensity
            // 
            this.edtWaterDensity.Location = new System.Drawing.Point(170, 477);
            this.edtWaterDensity.Name = "edtWaterDensity";
            this.edtWaterDensity.Size = new System.Drawing.Size(89, 21);
            this.edtWaterDensity.TabIndex = 14;
            this.edtWaterDensity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtWaterDensity.TransValue = false;
            this.edtWaterDensity.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtWaterDensity.UnitValue = 0D;
            this.edtWaterDensity.valueTypeDouble = true;
            // 
            // untWPZ
            // 
            this.untWPZ.AutoSize = true;
            this.untWPZ.Location = new System.Drawing.Point(258, 26);
            this.untWPZ.Name = "untWPZ";
            this.untWPZ.Size = new System.Drawing.Size(65, 12);
            this.untWPZ.TabIndex = 17;
            this.untWPZ.Text = "tonf/mm^3";
            this.untWPZ.UnitType = gdbAdapter.D_UNITSYS._NONE;
            // 
            // edtWPZ
            // 
            this.edtWPZ.Location = new System.Drawing.Point(164, 20);
            this.edtWPZ.Name = "edtWPZ";
            this.edtWPZ.Size = new System.Drawing.Size(89, 21);
            this.edtWPZ.TabIndex = 16;
            this.edtWPZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtWPZ.TransValue = false;
            this.edtWPZ.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtWPZ.UnitValue = 0D;
            this.edtWPZ.valueTypeDouble = true;
            // 
            // AnalysisControlLiqcaPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpRayleigh);
            this.Controls.Add(this.grpInitWL);
            this.Controls.Add(this.untWaterDensity);
            this.Controls.Add(this.lblWaterDensity);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.edtWaterDensity);
            this.Controls.Add(this.grpLoop);
            this.Name = "AnalysisControlLiqcaPage";
            this.Size = new System.Drawing.Size(423, 588);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpRayleigh.ResumeLayout(false);
            this.grpRayleigh.PerformLayout();
            this.grpInitWL.ResumeLayout(false);
            this.grpInitWL.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.grpLoop.ResumeLayout(false);
            this.grpLoop.PerformLayout();
            this.grpNewmark.ResumeLayout(false);
            this.grpNewmark.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Designer

        #region Fields
        private System.ComponentModel.IContainer components;
        private GroupBox grpRayleigh;
        private Label lblStiff;
        private Label lblMass;
        private GTS2D_adp.UnitText edtStiff;
        private GTS2D_adp.UnitText edtMass;
        private GroupBox grpInitWL;
        private Label lblWaterFunc;
        private CheckBox chkInitWL;
        private CheckBox chkUseWaterDensity;
        private GTS2D_adp.UnitLable untWaterDensity;
        private Label lblWaterDensity;
        private GroupBox groupBox3;
        private GTS2D_adp.UnitText edtIncResultDyna;
        private CheckBox chkAfterDyna;
        private Label lblIncResultDyna;
        private MAF.UI.Forms.Grid.MIDASGridPreComponent stepGrid;
        private GTS2D_adp.UnitText edtWaterDensity;
        private GroupBox grpLoop;
        private CheckBox chkBandW;
        private GroupBox grpNewmark;
        private Label lblGamma;
        private Label lblBeta;
        private GTS2D_adp.UnitText edtGamma;
        private GTS2D_adp.UnitText edtBeta;
        private Label lblIncResult;
        private Label lblIncTime;
        private GTS2D_adp.UnitText edtIncResult;
        private GTS2D_adp.UnitText edtIncTime;
        private GTS2D_adp.WlfcComboBox cmbWlfc;
        private GTS2D_adp.UnitLable untWPZ;
        private GTS2D_adp.UnitText edtWPZ;
        #endregion Fields

        #region Properties
        private AnlaysisControlLiqca _parent;

        private uint _analType;

        private MAF.UI.Forms.Grid.GridPreManager _gridManager;
        public MAF.UI.Forms.Grid.GridPreManager GManager
        {
            get { return _gridManager; }
            set { _gridManager = value; }
        }
        #endregion Properties

        #region Variables
        private string sbXTitle = string.Empty;
        private string sbYTitle = string.Empty;
        #endregion Variables
    }
}
