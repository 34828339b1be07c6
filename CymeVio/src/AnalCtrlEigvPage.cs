/*
 * A WinForms page that edits the eigenvector settings of an analysis control: subspace iteration
 * or Lanczos, the number of frequencies, a frequency range, and the iteration count, subspace
 * dimension and tolerance. The constructor stores the two records and sets localized captions. On
 * Load the page stamps the control's type, copies the eigenvector record into the edit boxes with
 * Data2Dlg, and shows or hides groups with CtrlManager. The caller reads the edits back with
 * Dlg2Data, which writes every field into the same record objects.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;


using GDBACT=gdbAdapter.T_ACTL_BASE_CS;
using GDSPRP=gdbAdapter.T_SCON_PROP_CS;


using GDEIGV=gdbAdapter.T_ACTL_EIGV_CS;
using TMATH=MLib;

using gdbAdapter;
using GTS2D_adp;

using GS = CymeVio.GS;
using GU = CymeVio.GU;

namespace CymeVio
{
  public class AnalCtrlEigvPage : UserControl
  {
    private GDBACT    _actl;
    public GDBACT ACTL { get { return _actl; } set { _actl = value; } }
  
    private GDEIGV    _data;
    public GDEIGV EIGV { get { return _data; } set { _data = value; } }
         
    /// <summary>
    /// Fields are filled only on Load, so EIGV and ACTL must be set by then.
    /// </summary>
    public AnalCtrlEigvPage( GDBACT actl, GDEIGV data )
    {
      ACTL = actl;
      EIGV = data;
      // InitializeComponent must run before ApplyLanguage, since ApplyLanguage writes captions
      // into the controls it creates and replaces the Korean designer texts.
      InitializeComponent();
      ApplyLanguage();
    }

    /// <summary>
    /// Public, so it can be called again to re-caption the page; rdoLanczos is not set here and
    /// keeps its designer text.
    /// </summary>
    public void ApplyLanguage()
    {

      rdoSubspace.Text        = TM._LS( "IDS_CMD_ANALCTRL_SUBSPACE" );
      grpEigv.Text            = TM._LS( "IDS_CMD_ANALCTRL_EIGV" );
      grpEigvType.Text        = TM._LS( "IDS_CMD_ANALCTRL_EIGV_TYPE" );
      grpEigvParam.Text       = TM._LS("IDS_CMD_ANALCTRL_EIGV_PARAM");
      lblConvTol.Text         = TM._LS( "IDS_CMD_ANALCTRL_CONV_TOL" );
      lblSubDim.Text          = TM._LS( "IDS_CMD_ANALCTRL_SUB_DIM" );
      lblNumIter.Text         = TM._LS( "IDS_CMD_ANALCTRL_NUM_ITER" );
      grpFreqRange.Text       = TM._LS( "IDS_CMD_ANALCTRL_FREQ_RANGE" );
      lblTo.Text              = TM._LS( "IDS_CMD_ANALCTRL_TO" );
      lblFrom.Text            = TM._LS( "IDS_CMD_ANALCTRL_FROM" );
      lblNumFreq.Text         = TM._LS( "IDS_CMD_ANALCTRL_NUM_FREQ" );

    }


    private void Data2Dlg()
    {
      // Only 0 and 1 map to a button. Any other value leaves both unchecked, which hides the
      // parameters and disables the range.
      rdoSubspace.Checked       = EIGV.nVectorType == 0;
      rdoLanczos.Checked        = EIGV.nVectorType == 1;

      // All six edits are filled whatever the type, so the hidden parameter group still holds the
      // record's values.
      edtNumFreq.SetValue( EIGV.nNumFreq );
      edtFrom.SetValue(EIGV.dLowerFreq );
      edtTo.SetValue( EIGV.dUpperFreq );
      
      edtNumIter.SetValue( EIGV.nNumIter ); 
      edtSubDim.SetValue( EIGV.nSubspaceDim );     
      edtConvTol.SetValue( EIGV.dConvTol );
      CtrlManager();
    }

    public bool Dlg2Data()
    {
      // Anything but Subspace checked is saved as 1.
      EIGV.nVectorType = rdoSubspace.Checked ? 0 : 1;

      // The int casts drop any fraction, so 2.9 is stored as 2.
      EIGV.nNumFreq   = (int)edtNumFreq.GetValue();
      EIGV.dLowerFreq = edtFrom.GetValue();
      EIGV.dUpperFreq = edtTo.GetValue();

      EIGV.nNumIter     = (int)edtNumIter.GetValue();
      EIGV.nSubspaceDim = (int)edtSubDim.GetValue();
      EIGV.dConvTol     = edtConvTol.GetValue();
      // Always true; no input is checked or rejected, so a caller testing the result never sees a
      // failure from this page.
      return true;
    }

    /// <summary>
    /// The range applies only to Lanczos and the parameters only to subspace. Hidden or disabled
    /// fields are still written back by Dlg2Data.
    /// </summary>
    private void CtrlManager()
    {
      // The range group stays visible but greyed when Subspace is chosen, while the parameter
      // group disappears entirely when Lanczos or neither button is checked.
      grpFreqRange.Enabled = rdoLanczos.Checked;
      if( rdoSubspace.Checked )
      { 
        grpEigvParam.Show();
      }
      else
      { 
        grpEigvParam.Hide();
      }

    }

    //============================================================================
    //
    //  Event
    //
    //============================================================================
    
    private void OnLoadForm(object sender, EventArgs e)
    {
      // Resets every edit to _NONE on each load, before Data2Dlg writes any value.
      edtNumFreq.SetUnitType(D_UNITSYS._NONE);
      edtFrom.SetUnitType(D_UNITSYS._NONE);
      edtTo.SetUnitType(D_UNITSYS._NONE);
      edtNumIter.SetUnitType(D_UNITSYS._NONE);
      edtSubDim.SetUnitType(D_UNITSYS._NONE);
      edtConvTol.SetUnitType(D_UNITSYS._NONE);
      // Runs on every load, before Data2Dlg, so showing this page stamps the control data with
      // type _EIGV even if Dlg2Data is never called.
      ACTL.nActlType = (uint)D_ACTL_TYPE._EIGV;

      Data2Dlg(); 
    }

    /// <summary>
    /// Wired to Click on both radio buttons, not CheckedChanged, so setting Checked in Data2Dlg
    /// does not fire it. That is why Data2Dlg calls CtrlManager itself.
    /// </summary>
    private void OnClickedRdoEigvType(object sender, EventArgs e)
    {
      CtrlManager();       
    }

    protected override void Dispose(bool disposing)
    {
      // components is the container passed to each UnitText constructor, so disposing it here
      // reaches those edits.
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// rdoSubspace starts checked and edtNumIter starts at 20, but Data2Dlg overwrites both on
    /// load. edtConvTol is the only edit with TransValue true, and edtConvTol, edtFrom and edtTo
    /// are the only ones with double values.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.grpEigvType = new System.Windows.Forms.GroupBox();
      this.rdoLanczos = new System.Windows.Forms.RadioButton();
      this.rdoSubspace = new System.Windows.Forms.RadioButton();
      this.grpEigv = new System.Windows.Forms.GroupBox();
      this.grpEigvParam = new System.Windows.Forms.GroupBox();
      this.lblConvTol = new System.Windows.Forms.Label();
      this.lblSubDim = new System.Windows.Forms.Label();
      this.lblNumIter = new System.Windows.Forms.Label();
      this.edtConvTol = new GTS2D_adp.UnitText(this.components);
      this.edtSubDim = new GTS2D_adp.UnitText(this.components);
      this.edtNumIter = new GTS2D_adp.UnitText(this.components);
      this.edtNumFreq = new GTS2D_adp.UnitText(this.components);
      this.grpFreqRange = new System.Windows.Forms.GroupBox();
      this.lblTo = new System.Windows.Forms.Label();
      this.lblFrom = new System.Windows.Forms.Label();
      this.edtTo = new GTS2D_adp.UnitText(this.components);
      this.edtFrom = new GTS2D_adp.UnitText(this.components);
      this.lblNumFreq = new System.Windows.Forms.Label();
      this.grpEigvType.SuspendLayout();
      this.grpEigv.SuspendLayout();
      this.grpEigvParam.SuspendLayout();
      this.grpFreqRange.SuspendLayout();
      this.SuspendLayout();
      // 
      // grpEigvType
      // 
      this.grpEigvType.Controls.Add(this.rdoLanczos);
      this.grpEigvType.Controls.Add(this.rdoSubspace);
      this.grpEigvType.Location = new System.Drawing.Point(13, 12);
      this.grpEigvType.Name = "grpEigvType";
      this.grpEigvType.Size = new System.Drawing.Size(355, 46);
      this.grpEigvType.TabIndex = 0;
      this.grpEigvType.TabStop = false;
      this.grpEigvType.Text = "고유벡터 종류";
      // 
      // rdoLanczos
      // 
      this.rdoLanczos.AutoSize = true;
      this.rdoLanczos.Location = new System.Drawing.Point(190, 20);
      this.rdoLanczos.Name = "rdoLanczos";
      this.rdoLanczos.Size = new System.Drawing.Size(72, 16);
      this.rdoLanczos.TabIndex = 1;
      this.rdoLanczos.Text = "Lanczos";
      this.rdoLanczos.UseVisualStyleBackColor = true;
      this.rdoLanczos.Click += new System.EventHandler(this.OnClickedRdoEigvType);
      // 
      // rdoSubspace
      // 
      this.rdoSubspace.AutoSize = true;
      this.rdoSubspace.Checked = true;
      this.rdoSubspace.Location = new System.Drawing.Point(22, 20);
      this.rdoSubspace.Name = "rdoSubspace";
      this.rdoSubspace.Size = new System.Drawing.Size(87, 16);
      this.rdoSubspace.TabIndex = 0;
      this.rdoSubspace.TabStop = true;
      this.rdoSubspace.Text = "부공간 반복";
      this.rdoSubspace.UseVisualStyleBackColor = true;
      this.rdoSubspace.Click += new System.EventHandler(this.OnClickedRdoEigvType);
      // 
      // grpEigv
      // 
      this.grpEigv.Controls.Add(this.grpEigvParam);
      this.grpEigv.Controls.Add(this.edtNumFreq);
      this.grpEigv.Controls.Add(this.grpFreqRange);
      this.grpEigv.Controls.Add(this.lblNumFreq);
      this.grpEigv.Location = new System.Drawing.Point(13, 65);
      this.grpEigv.Name = "grpEigv";
      this.grpEigv.Size = new System.Drawing.Size(355, 239);
      this.grpEigv.TabIndex = 0;
      this.grpEigv.TabStop = false;
      this.grpEigv.Text = "고유벡터";
      // 
      // grpEigvParam
      // 
      this.grpEigvParam.Controls.Add(this.lblConvTol);
      this.grpEigvParam.Controls.Add(this.lblSubDim);
      this.grpEigvParam.Controls.Add(this.lblNumIter);
      this.grpEigvParam.Controls.Add(this.edtConvTol);
      this.grpEigvParam.Controls.Add(this.edtSubDim);
      this.grpEigvParam.Controls.Add(this.edtNumIter);
      this.grpEigvParam.Location = new System.Drawing.Point(6, 127);
      this.grpEigvParam.Name = "grpEigvParam";
      this.grpEigvParam.Size = new System.Drawing.Size(341, 103);
      this.grpEigvParam.TabIndex = 1;
      this.grpEigvParam.TabStop = false;
      this.grpEigvParam.Text = "고유치 제어 변수";
      // 
      // lblConvTol
      // 
      this.lblConvTol.AutoSize = true;
      this.lblConvTol.Location = new System.Drawing.Point(12, 74);
      this.lblConvTol.Name = "lblConvTol";
      this.lblConvTol.Size = new System.Drawing.Size(53, 12);
      this.lblConvTol.TabIndex = 4;
      this.lblConvTol.Text = "수렴조건";
      // 
      // lblSubDim
      // 
      this.lblSubDim.AutoSize = true;
      this.lblSubDim.Location = new System.Drawing.Point(12, 49);
      this.lblSubDim.Name = "lblSubDim";
      this.lblSubDim.Size = new System.Drawing.Size(69, 12);
      this.lblSubDim.TabIndex = 2;
      this.lblSubDim.Text = "부공간 차원";
      // 
      // lblNumIter
      // 
      this.lblNumIter.AutoSize = true;
      this.lblNumIter.Location = new System.Drawing.Point(12, 24);
      this.lblNumIter.Name = "lblNumIter";
      this.lblNumIter.Size = new System.Drawing.Size(53, 12);
      this.lblNumIter.TabIndex = 0;
      this.lblNumIter.Text = "시도횟수";
      // 
      // edtConvTol
      // 
      this.edtConvTol.Location = new System.Drawing.Point(184, 70);
      this.edtConvTol.Name = "edtConvTol";
      this.edtConvTol.Size = new System.Drawing.Size(122, 21);
      this.edtConvTol.TabIndex = 2;
      this.edtConvTol.Text = "0";
      this.edtConvTol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.edtConvTol.UnitType = gdbAdapter.D_UNITSYS._NONE;
      this.edtConvTol.UnitValue = 0;
      this.edtConvTol.TransValue = true;
      this.edtConvTol.valueTypeDouble = true;
      // 
      // edtSubDim
      // 
      this.edtSubDim.Location = new System.Drawing.Point(184, 45);
      this.edtSubDim.Name = "edtSubDim";
      this.edtSubDim.Size = new System.Drawing.Size(122, 21);
      this.edtSubDim.TabIndex = 1;
      this.edtSubDim.Text = "0";
      this.edtSubDim.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.edtSubDim.UnitType = gdbAdapter.D_UNITSYS._NONE;
      this.edtSubDim.UnitValue = 0;
      this.edtSubDim.TransValue = false;
      this.edtSubDim.valueTypeDouble = false;
      // 
      // edtNumIter
      // 
      this.edtNumIter.Location = new System.Drawing.Point(184, 20);
      this.edtNumIter.Name = "edtNumIter";
      this.edtNumIter.Size = new System.Drawing.Size(122, 21);
      this.edtNumIter.TabIndex = 0;
      this.edtNumIter.Text = "20";
      this.edtNumIter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.edtNumIter.UnitType = gdbAdapter.D_UNITSYS._NONE;
      this.edtNumIter.UnitValue = 20;
      this.edtNumIter.TransValue = false;
      this.edtNumIter.valueTypeDouble = false;
      // 
      // edtNumFreq
      // 
      this.edtNumFreq.Location = new System.Drawing.Point(190, 19);
      this.edtNumFreq.Name = "edtNumFreq";
      this.edtNumFreq.Size = new System.Drawing.Size(122, 21);
      this.edtNumFreq.TabIndex = 0;
      this.edtNumFreq.Text = "0";
      this.edtNumFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.edtNumFreq.UnitType = gdbAdapter.D_UNITSYS._NONE;
      this.edtNumFreq.UnitValue = 0;
      this.edtNumFreq.TransValue = false;
      this.edtNumFreq.valueTypeDouble = false;
      // 
      // grpFreqRange
      // 
      this.grpFreqRange.Controls.Add(this.lblTo);
      this.grpFreqRange.Controls.Add(this.lblFrom);
      this.grpFreqRange.Controls.Add(this.edtTo);
      this.grpFreqRange.Controls.Add(this.edtFrom);
      this.grpFreqRange.Location = new System.Drawing.Point(8, 46);
      this.grpFreqRange.Name = "grpFreqRange";
      this.grpFreqRange.Size = new System.Drawing.Size(341, 75);
      this.grpFreqRange.TabIndex = 2;
      this.grpFreqRange.TabStop = false;
      this.grpFreqRange.Text = "관심 주파수범위 [cps]";
      // 
      // lblTo
      // 
      this.lblTo.AutoSize = true;
      this.lblTo.Location = new System.Drawing.Point(12, 51);
      this.lblTo.Name = "lblTo";
      this.lblTo.Size = new System.Drawing.Size(41, 12);
      this.lblTo.TabIndex = 2;
      this.lblTo.Text = "상한값";
      // 
      // lblFrom
      // 
      this.lblFrom.AutoSize = true;
      this.lblFrom.Location = new System.Drawing.Point(12, 26);
      this.lblFrom.Name = "lblFrom";
      this.lblFrom.Size = new System.Drawing.Size(41, 12);
      this.lblFrom.TabIndex = 0;
      this.lblFrom.Text = "하한값";
      // 
      // edtTo
      // 
      this.edtTo.Location = new System.Drawing.Point(182, 47);
      this.edtTo.Name = "edtTo";
      this.edtTo.Size = new System.Drawing.Size(122, 21);
      this.edtTo.TabIndex = 1;
      this.edtTo.Text = "0";
      this.edtTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.edtTo.UnitType = gdbAdapter.D_UNITSYS._NONE;
      this.edtTo.UnitValue = 0;
      this.edtTo.TransValue = false;
      this.edtTo.valueTypeDouble = true;
      // 
      // edtFrom
      // 
      this.edtFrom.Location = new System.Drawing.Point(182, 22);
      this.edtFrom.Name = "edtFrom";
      this.edtFrom.Size = new System.Drawing.Size(122, 21);
      this.edtFrom.TabIndex = 0;
      this.edtFrom.Text = "0";
      this.edtFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.edtFrom.UnitType = gdbAdapter.D_UNITSYS._NONE;
      this.edtFrom.UnitValue = 0;
      this.edtFrom.TransValue = false;
      this.edtFrom.valueTypeDouble = true;
      // 
      // lblNumFreq
      // 
      this.lblNumFreq.AutoSize = true;
      this.lblNumFreq.Location = new System.Drawing.Point(13, 23);
      this.lblNumFreq.Name = "lblNumFreq";
      this.lblNumFreq.Size = new System.Drawing.Size(69, 12);
      this.lblNumFreq.TabIndex = 0;
      this.lblNumFreq.Text = "주파수 개수";
      // 
      // AnalCtrlEigvPage
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.grpEigv);
      this.Controls.Add(this.grpEigvType);
      this.Name = "AnalCtrlEigvPage";
      this.Size = new System.Drawing.Size(380, 565);
      this.Load += new System.EventHandler(this.OnLoadForm);
      this.grpEigvType.ResumeLayout(false);
      this.grpEigvType.PerformLayout();
      this.grpEigv.ResumeLayout(false);
      this.grpEigv.PerformLayout();
      this.grpEigvParam.ResumeLayout(false);
      this.grpEigvParam.PerformLayout();
      this.grpFreqRange.ResumeLayout(false);
      this.grpFreqRange.PerformLayout();
      this.ResumeLayout(false);

    }

    /// <summary>
    /// Created first in InitializeComponent so the UnitText edits can be built with it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.GroupBox grpEigvType;
    private System.Windows.Forms.RadioButton rdoLanczos;
    private System.Windows.Forms.RadioButton rdoSubspace;
    private System.Windows.Forms.GroupBox grpEigv;
    private System.Windows.Forms.GroupBox grpFreqRange;
    private System.Windows.Forms.Label lblTo;
    private System.Windows.Forms.Label lblFrom;
    private GTS2D_adp.UnitText edtTo;
    private GTS2D_adp.UnitText edtFrom;
    private System.Windows.Forms.Label lblNumFreq;
    private System.Windows.Forms.GroupBox grpEigvParam;
    private System.Windows.Forms.Label lblConvTol;
    private System.Windows.Forms.Label lblSubDim;
    private System.Windows.Forms.Label lblNumIter;
    private GTS2D_adp.UnitText edtConvTol;
    private GTS2D_adp.UnitText edtSubDim;
    private GTS2D_adp.UnitText edtNumIter;
    private GTS2D_adp.UnitText edtNumFreq;
  }
}
