/*
 * User control for editing a link spring: a type choice (general, rigid, tension-only or
 * compression-only) and three stiffness values, Kx, Kz and KRy. All data moves through the parent
 * form's CurSprnData: Data2Dlg fills the controls from it, and Dlg2Data writes the controls back
 * into it. On Load, the unit types are set before the data is shown. The radio buttons'
 * CheckedChanged handlers enable or disable the stiffness inputs. Captions are localized when the
 * control is built and again on each LangUpdate.
 */
using System;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;

namespace CymeVio
{
  /// <summary>
  /// LINK 스프링 강성 정보 입력 화면
  /// </summary>
  public class StructuralPropertyLinkPage : System.Windows.Forms.UserControl, GTS2D_adp.ObserverLanguage
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox grpStiffness;
    private System.Windows.Forms.GroupBox grpType;
    private System.Windows.Forms.RadioButton rdoCompression;
    private System.Windows.Forms.RadioButton rdoTension;
    private System.Windows.Forms.RadioButton rdoRigid;
    private System.Windows.Forms.RadioButton rdoGeneral;
    private System.Windows.Forms.Label lblKRY;
    private System.Windows.Forms.Label lblKZ;
    private System.Windows.Forms.Label lblKX;
    private UnitLable untKRY;
    private UnitLable untKZ;
    private UnitLable untKX;
    private UnitText txtKRY;
    private UnitText txtKZ;
    private UnitText txtKX;
    /// <summary>
    /// Holds CurSprnData for every data transfer. Only the constructor that takes a parent sets it,
    /// and Dlg2Data, Data2Dlg and UpdateData all need it.
    /// </summary>
    private StructuralPropertyForm _parentForm;

    /// <summary>
    /// 사용된 모든 리소스를 정리합니다.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // The UnitText and UnitLable controls were created with this container, so disposing it
      // disposes them too.
      if ( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region 구성 요소 디자이너에서 생성한 코드
    /// <summary>
    /// 디자이너에서 생성한 코드는 디자이너 지원에 필요합니다.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.grpStiffness = new System.Windows.Forms.GroupBox();
      this.grpType = new System.Windows.Forms.GroupBox();
      this.rdoCompression = new System.Windows.Forms.RadioButton();
      this.rdoTension = new System.Windows.Forms.RadioButton();
      this.rdoRigid = new System.Windows.Forms.RadioButton();
      this.rdoGeneral = new System.Windows.Forms.RadioButton();
      this.txtKRY = new GTS2D_adp.UnitText(this.components);
      this.txtKZ = new GTS2D_adp.UnitText(this.components);
      this.txtKX = new GTS2D_adp.UnitText(this.components);
      this.untKRY = new GTS2D_adp.UnitLable(this.components);
      this.untKZ = new GTS2D_adp.UnitLable(this.components);
      this.untKX = new GTS2D_adp.UnitLable(this.components);
      this.lblKRY = new System.Windows.Forms.Label();
      this.lblKZ = new System.Windows.Forms.Label();
      this.lblKX = new System.Windows.Forms.Label();
      this.grpStiffness.SuspendLayout();
      this.grpType.SuspendLayout();
      this.SuspendLayout();
      // 
      // grpStiffness
      // 
      this.grpStiffness.Controls.Add(this.grpType);
      this.grpStiffness.Controls.Add(this.txtKRY);
      this.grpStiffness.Controls.Add(this.txtKZ);
      this.grpStiffness.Controls.Add(this.txtKX);
      this.grpStiffness.Controls.Add(this.untKRY);
      this.grpStiffness.Controls.Add(this.untKZ);
      this.grpStiffness.Controls.Add(this.untKX);
      this.grpStiffness.Controls.Add(this.lblKRY);
      this.grpStiffness.Controls.Add(this.lblKZ);
      this.grpStiffness.Controls.Add(this.lblKX);
      this.grpStiffness.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grpStiffness.Location = new System.Drawing.Point(0, 0);
      this.grpStiffness.Name = "grpStiffness";
      this.grpStiffness.Size = new System.Drawing.Size(350, 433);
      this.grpStiffness.TabIndex = 0;
      this.grpStiffness.TabStop = false;
      this.grpStiffness.Text = "강성";
      // 
      // grpType
      // 
      this.grpType.Controls.Add(this.rdoCompression);
      this.grpType.Controls.Add(this.rdoTension);
      this.grpType.Controls.Add(this.rdoRigid);
      this.grpType.Controls.Add(this.rdoGeneral);
      this.grpType.Location = new System.Drawing.Point(6, 21);
      this.grpType.Name = "grpType";
      this.grpType.Size = new System.Drawing.Size(337, 115);
      this.grpType.TabIndex = 0;
      this.grpType.TabStop = false;
      this.grpType.Text = "종류";
      // 
      // rdoCompression
      // 
      this.rdoCompression.AutoSize = true;
      this.rdoCompression.Location = new System.Drawing.Point(21, 90);
      this.rdoCompression.Name = "rdoCompression";
      this.rdoCompression.Size = new System.Drawing.Size(71, 16);
      this.rdoCompression.TabIndex = 3;
      this.rdoCompression.Text = "압축전담";
      this.rdoCompression.UseVisualStyleBackColor = true;
      this.rdoCompression.CheckedChanged += new System.EventHandler(this.rdoTCOnlyClicked);
      // 
      // rdoTension
      // 
      this.rdoTension.AutoSize = true;
      this.rdoTension.Location = new System.Drawing.Point(21, 67);
      this.rdoTension.Name = "rdoTension";
      this.rdoTension.Size = new System.Drawing.Size(71, 16);
      this.rdoTension.TabIndex = 2;
      this.rdoTension.Text = "인장전담";
      this.rdoTension.UseVisualStyleBackColor = true;
      this.rdoTension.CheckedChanged += new System.EventHandler(this.rdoTCOnlyClicked);
      // 
      // rdoRigid
      // 
      this.rdoRigid.AutoSize = true;
      this.rdoRigid.Location = new System.Drawing.Point(21, 44);
      this.rdoRigid.Name = "rdoRigid";
      this.rdoRigid.Size = new System.Drawing.Size(47, 16);
      this.rdoRigid.TabIndex = 1;
      this.rdoRigid.Text = "강체";
      this.rdoRigid.UseVisualStyleBackColor = true;
      this.rdoRigid.CheckedChanged += new System.EventHandler(this.rdoRigidClicked);
      // 
      // rdoGeneral
      // 
      this.rdoGeneral.AutoSize = true;
      this.rdoGeneral.Checked = true;
      this.rdoGeneral.Location = new System.Drawing.Point(21, 21);
      this.rdoGeneral.Name = "rdoGeneral";
      this.rdoGeneral.Size = new System.Drawing.Size(47, 16);
      this.rdoGeneral.TabIndex = 0;
      this.rdoGeneral.TabStop = true;
      this.rdoGeneral.Text = "일반";
      this.rdoGeneral.UseVisualStyleBackColor = true;
      this.rdoGeneral.CheckedChanged += new System.EventHandler(this.rdoGeneralClicked);
      // 
      // txtKRY
      // 
      this.txtKRY.Location = new System.Drawing.Point(141, 198);
      this.txtKRY.Name = "txtKRY";
      this.txtKRY.Size = new System.Drawing.Size(117, 21);
      this.txtKRY.TabIndex = 8;
      this.txtKRY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtKRY.TransValue = true;
      this.txtKRY.UnitType = 0;
      this.txtKRY.UnitValue = 0;
      this.txtKRY.valueTypeDouble = true;
      // 
      // txtKZ
      // 
      this.txtKZ.Location = new System.Drawing.Point(141, 171);
      this.txtKZ.Name = "txtKZ";
      this.txtKZ.Size = new System.Drawing.Size(117, 21);
      this.txtKZ.TabIndex = 5;
      this.txtKZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtKZ.TransValue = true;
      this.txtKZ.UnitType = 0;
      this.txtKZ.UnitValue = 0;
      this.txtKZ.valueTypeDouble = true;
      // 
      // txtKX
      // 
      this.txtKX.Location = new System.Drawing.Point(141, 144);
      this.txtKX.Name = "txtKX";
      this.txtKX.Size = new System.Drawing.Size(117, 21);
      this.txtKX.TabIndex = 2;
      this.txtKX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtKX.TransValue = true;
      this.txtKX.UnitType = 0;
      this.txtKX.UnitValue = 0;
      this.txtKX.valueTypeDouble = true;
      // 
      // untKRY
      // 
      this.untKRY.AutoSize = true;
      this.untKRY.Location = new System.Drawing.Point(264, 205);
      this.untKRY.Name = "untKRY";
      this.untKRY.Size = new System.Drawing.Size(65, 12);
      this.untKRY.TabIndex = 9;
      this.untKRY.Text = "tonf.mm/R";
      this.untKRY.UnitType = 0;
      // 
      // untKZ
      // 
      this.untKZ.AutoSize = true;
      this.untKZ.Location = new System.Drawing.Point(264, 178);
      this.untKZ.Name = "untKZ";
      this.untKZ.Size = new System.Drawing.Size(53, 12);
      this.untKZ.TabIndex = 6;
      this.untKZ.Text = "tonf/mm";
      this.untKZ.UnitType = 0;
      // 
      // untKX
      // 
      this.untKX.AutoSize = true;
      this.untKX.Location = new System.Drawing.Point(264, 150);
      this.untKX.Name = "untKX";
      this.untKX.Size = new System.Drawing.Size(53, 12);
      this.untKX.TabIndex = 3;
      this.untKX.Text = "tonf/mm";
      this.untKX.UnitType = 0;
      // 
      // lblKRY
      // 
      this.lblKRY.AutoSize = true;
      this.lblKRY.Location = new System.Drawing.Point(21, 206);
      this.lblKRY.Name = "lblKRY";
      this.lblKRY.Size = new System.Drawing.Size(28, 12);
      this.lblKRY.TabIndex = 7;
      this.lblKRY.Text = "KRy";
      // 
      // lblKZ
      // 
      this.lblKZ.AutoSize = true;
      this.lblKZ.Location = new System.Drawing.Point(21, 178);
      this.lblKZ.Name = "lblKZ";
      this.lblKZ.Size = new System.Drawing.Size(20, 12);
      this.lblKZ.TabIndex = 4;
      this.lblKZ.Text = "Kz";
      // 
      // lblKX
      // 
      this.lblKX.AutoSize = true;
      this.lblKX.Location = new System.Drawing.Point(21, 150);
      this.lblKX.Name = "lblKX";
      this.lblKX.Size = new System.Drawing.Size(20, 12);
      this.lblKX.TabIndex = 1;
      this.lblKX.Text = "Kx";
      // 
      // StructuralPropertyLinkPage
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.grpStiffness);
      this.Name = "StructuralPropertyLinkPage";
      this.Size = new System.Drawing.Size(350, 433);
      this.Load += new System.EventHandler(this.OnLoadForm);
      this.grpStiffness.ResumeLayout(false);
      this.grpStiffness.PerformLayout();
      this.grpType.ResumeLayout(false);
      this.grpType.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion

    public StructuralPropertyLinkPage()
    {
      this._parentForm = null;
      this.InitializeComponent();
      // Must follow InitializeComponent, because it overwrites the captions of controls created
      // there.
      this.ApplyLanguage();
    }
    public StructuralPropertyLinkPage(StructuralPropertyForm parent)
    {
      this._parentForm = parent;
      this.InitializeComponent();
      this.ApplyLanguage();
    }

    /// <summary>
    /// Called when the language changes, and reapplies the localized captions.
    /// </summary>
    void ObserverLanguage.LangUpdate()
    {
      this.ApplyLanguage();
    }

    /// <summary>
    /// Only the two group captions and the four radio captions are localized. The K labels and unit
    /// labels keep their designer text.
    /// </summary>
    private void ApplyLanguage()
    {
      this.grpStiffness.SuspendLayout();
      this.grpType.SuspendLayout();
      this.SuspendLayout();
      this.grpStiffness.Text = GTS2D_adp.TM._LS("IDS_SWX_COMM_STIFFNESS");
      this.grpType.Text = GTS2D_adp.TM._LS("IDS_KIND");
      this.rdoCompression.Text = GTS2D_adp.TM._LS("IDS_CMD_SPRO_COMP_EXCLUSIVE");
      this.rdoTension.Text = GTS2D_adp.TM._LS("IDS_CMD_SPRO_TENSILE_EXCLUSIVE");
      this.rdoRigid.Text = GTS2D_adp.TM._LS("IDS_CMD_SPRO_RIGID_BODY");
      this.rdoGeneral.Text = GTS2D_adp.TM._LS("IDS_GENERAL");
      this.grpStiffness.ResumeLayout(false);
      this.grpStiffness.PerformLayout();
      this.grpType.ResumeLayout(false);
      this.grpType.PerformLayout();
      this.ResumeLayout(false);
    }

    /// <summary>
    /// With isGet true, the controls are written into CurSprnData and then assigned to sprn. With
    /// isGet false, sprn is stored in the parent first and then shown.
    /// </summary>
    internal void UpdateData(ref T_SPRO_SPRN_CS sprn, bool isGet)
    {
      if (isGet)
      {
        this.Dlg2Data();
        sprn = this._parentForm.CurSprnData;
      }
      else
      {
        this._parentForm.CurSprnData = sprn;
        this.Data2Dlg();
      }
    }
    /// <summary>
    /// Maps the type to a code: general 0, rigid 1, tension 2, compression 3. If no button is
    /// checked, the type is left unchanged. All three stiffness values are read even when their
    /// boxes are disabled. The method always returns true.
    /// </summary>
    public bool Dlg2Data()
    {
      if (this.rdoGeneral.Checked) this._parentForm.CurSprnData.nElnkType = 0;
      else if (this.rdoRigid.Checked) this._parentForm.CurSprnData.nElnkType = 1;
      else if (this.rdoTension.Checked) this._parentForm.CurSprnData.nElnkType = 2;
      else if (this.rdoCompression.Checked) this._parentForm.CurSprnData.nElnkType = 3;

      this._parentForm.CurSprnData.dKX = this.txtKX.GetValue();
      this._parentForm.CurSprnData.dKZ = this.txtKZ.GetValue();
      this._parentForm.CurSprnData.dKRY = this.txtKRY.GetValue();
      return true;
    }
    public void Data2Dlg()
    {
      // A type code outside 0 to 3 leaves the radio buttons as they are. Setting Checked raises
      // CheckedChanged, which sets which inputs are enabled.
      switch (this._parentForm.CurSprnData.nElnkType)
      {
        case 0: this.rdoGeneral.Checked = true; this.rdoRigid.Checked = false; this.rdoTension.Checked = false; this.rdoCompression.Checked = false; break;
        case 1: this.rdoGeneral.Checked = false; this.rdoRigid.Checked = true; this.rdoTension.Checked = false; this.rdoCompression.Checked = false; break;
        case 2: this.rdoGeneral.Checked = false; this.rdoRigid.Checked = false; this.rdoTension.Checked = true; this.rdoCompression.Checked = false; break;
        case 3: this.rdoGeneral.Checked = false; this.rdoRigid.Checked = false; this.rdoTension.Checked = false; this.rdoCompression.Checked = true; break;
      }

      this.txtKX.SetValue(this._parentForm.CurSprnData.dKX);
      this.txtKZ.SetValue(this._parentForm.CurSprnData.dKZ);
      this.txtKRY.SetValue(this._parentForm.CurSprnData.dKRY);
    }
    /// <summary>
    /// Kx and Kz use the spring unit and KRy the rotational spring unit. These are set before
    /// values are shown, so the text is converted in the right unit.
    /// </summary>
    public void InitCtrls()
    {
      this.txtKX.SetUnitType(D_UNITSYS._SPRING);
      this.untKX.SetUnitType(D_UNITSYS._SPRING);
      this.txtKZ.SetUnitType(D_UNITSYS._SPRING);
      this.untKZ.SetUnitType(D_UNITSYS._SPRING);
      this.txtKRY.SetUnitType(D_UNITSYS._ROSPRING);
      this.untKRY.SetUnitType(D_UNITSYS._ROSPRING);
    }
    /// <summary>
    /// Unit types are set first so that Data2Dlg shows values in the correct units.
    /// </summary>
    private void OnLoadForm(object sender, System.EventArgs e)
    {
      this.InitCtrls();
      this.Data2Dlg();
    }
    /// <summary>
    /// These handlers do not test Checked, so each one also runs when its button is being cleared.
    /// </summary>
    private void rdoGeneralClicked(object sender, System.EventArgs e)
    {
      this.lblKX.Enabled = this.txtKX.Enabled = this.untKX.Enabled = true;
      this.lblKZ.Enabled = this.txtKZ.Enabled = this.untKZ.Enabled = true;
      this.lblKRY.Enabled = this.txtKRY.Enabled = this.untKRY.Enabled = true;
    }
    private void rdoRigidClicked(object sender, System.EventArgs e)
    {
      this.lblKX.Enabled = this.txtKX.Enabled = this.untKX.Enabled = false;
      this.lblKZ.Enabled = this.txtKZ.Enabled = this.untKZ.Enabled = false;
      this.lblKRY.Enabled = this.txtKRY.Enabled = this.untKRY.Enabled = false;
    }
    /// <summary>
    /// Shared by the tension-only and compression-only buttons. Only Kx stays editable for these
    /// types.
    /// </summary>
    private void rdoTCOnlyClicked(object sender, System.EventArgs e)
    {
      this.lblKX.Enabled = this.txtKX.Enabled = this.untKX.Enabled = true;
      this.lblKZ.Enabled = this.txtKZ.Enabled = this.untKZ.Enabled = false;
      this.lblKRY.Enabled = this.txtKRY.Enabled = this.untKRY.Enabled = false;
    }
  }
}
