/*
 * A tabbed window showing material property tables, one tab per element kind. InitializeComponent
 * builds seven empty tab pages, and the constructor then creates a single FPropTableData. When the
 * form loads, InitCtrls calls GetData on that object once. It then creates one panel per tab,
 * passing every panel the same _ctrl instance, and docks each panel to fill its tab.
 */
using System;
using System.Windows.Forms;
using GTS2D_adp;

namespace CymeVio
{
  public partial class FPropTable : SFormBase
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TabControl tabPropCtrl;
    private System.Windows.Forms.TabPage tabMSpring;
    private System.Windows.Forms.TabPage tabLPlane;
    private System.Windows.Forms.TabPage tabNBeam;
    private System.Windows.Forms.TabPage tabLBeam;
    private System.Windows.Forms.TabPage tabLSpring;
    private System.Windows.Forms.TabPage tabGSpring;
    private System.Windows.Forms.TabPage tabCtGlass;

    /// <summary>
    /// This one data object is shared by all seven panels, so every tab works on the same data that
    /// GetData loaded.
    /// </summary>
    internal FPropTableData _ctrl;

    private GPilePanel _gpilePage;
    private LBeamPanel _lbeamPage;
    private LPlanePanel _lplanePage;
    private LSpringPanel _lspringPage;
    private MSpringPanel _mspringPage;
    private CtGlassPanel _ctglassPage;
    private NBeamPanel _nbeamPage;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    /// <summary>
    /// Pages are added in the order MSpring, LPlane, CtGlass, NBeam, LBeam, LSpring, GSpring, and
    /// their TabIndex values 0 to 6 follow that order rather than the field order. ApplyLanguage
    /// overwrites the captions set here.
    /// </summary>
    private void InitializeComponent()
    {
        this.tabPropCtrl = new System.Windows.Forms.TabControl();
        this.tabMSpring = new System.Windows.Forms.TabPage();
        this.tabLPlane = new System.Windows.Forms.TabPage();
        this.tabNBeam = new System.Windows.Forms.TabPage();
        this.tabLBeam = new System.Windows.Forms.TabPage();
        this.tabLSpring = new System.Windows.Forms.TabPage();
        this.tabGSpring = new System.Windows.Forms.TabPage();
        this.tabCtGlass = new System.Windows.Forms.TabPage();
        this.tabPropCtrl.SuspendLayout();
        this.SuspendLayout();
        // 
        // tabPropCtrl
        // 
        this.tabPropCtrl.Controls.Add(this.tabMSpring);
        this.tabPropCtrl.Controls.Add(this.tabLPlane);
        this.tabPropCtrl.Controls.Add(this.tabCtGlass);
        this.tabPropCtrl.Controls.Add(this.tabNBeam);
        this.tabPropCtrl.Controls.Add(this.tabLBeam);
        this.tabPropCtrl.Controls.Add(this.tabLSpring);
        this.tabPropCtrl.Controls.Add(this.tabGSpring);
        this.tabPropCtrl.Location = new System.Drawing.Point(12, 12);
        this.tabPropCtrl.Name = "tabPropCtrl";
        this.tabPropCtrl.SelectedIndex = 0;
        this.tabPropCtrl.Size = new System.Drawing.Size(961, 376);
        this.tabPropCtrl.TabIndex = 1;
        // 
        // tabMSpring
        // 
        this.tabMSpring.Location = new System.Drawing.Point(4, 22);
        this.tabMSpring.Name = "tabMSpring";
        this.tabMSpring.Padding = new System.Windows.Forms.Padding(3);
        this.tabMSpring.Size = new System.Drawing.Size(953, 350);
        this.tabMSpring.TabIndex = 0;
        this.tabMSpring.Text = "멀티스프링";
        this.tabMSpring.UseVisualStyleBackColor = true;
        // 
        // tabLPlane
        // 
        this.tabLPlane.Location = new System.Drawing.Point(4, 22);
        this.tabLPlane.Name = "tabLPlane";
        this.tabLPlane.Padding = new System.Windows.Forms.Padding(3);
        this.tabLPlane.Size = new System.Drawing.Size(953, 350);
        this.tabLPlane.TabIndex = 1;
        this.tabLPlane.Text = "선형평면";
        this.tabLPlane.UseVisualStyleBackColor = true;
        // 
        // tabCtGlass
        // 
        this.tabCtGlass.Location = new System.Drawing.Point(4, 22);
        this.tabCtGlass.Name = "tabCtGlass";
        this.tabCtGlass.Padding = new System.Windows.Forms.Padding(3);
        this.tabCtGlass.Size = new System.Drawing.Size(953, 350);
        this.tabCtGlass.TabIndex = 2;
        this.tabCtGlass.Text = "칵테일글라스";
        this.tabCtGlass.UseVisualStyleBackColor = true;
        // 
        // tabNBeam
        // 
        this.tabNBeam.Location = new System.Drawing.Point(4, 22);
        this.tabNBeam.Name = "tabNBeam";
        this.tabNBeam.Padding = new System.Windows.Forms.Padding(3);
        this.tabNBeam.Size = new System.Drawing.Size(953, 350);
        this.tabNBeam.TabIndex = 3;
        this.tabNBeam.Text = "비선형보";
        this.tabNBeam.UseVisualStyleBackColor = true;
        // 
        // tabLBeam
        // 
        this.tabLBeam.Location = new System.Drawing.Point(4, 22);
        this.tabLBeam.Name = "tabLBeam";
        this.tabLBeam.Padding = new System.Windows.Forms.Padding(3);
        this.tabLBeam.Size = new System.Drawing.Size(953, 350);
        this.tabLBeam.TabIndex = 4;
        this.tabLBeam.Text = "선형보";
        this.tabLBeam.UseVisualStyleBackColor = true;
        // 
        // tabLSpring
        // 
        this.tabLSpring.Location = new System.Drawing.Point(4, 22);
        this.tabLSpring.Name = "tabLSpring";
        this.tabLSpring.Padding = new System.Windows.Forms.Padding(3);
        this.tabLSpring.Size = new System.Drawing.Size(953, 350);
        this.tabLSpring.TabIndex = 5;
        this.tabLSpring.Text = "선형스프링";
        this.tabLSpring.UseVisualStyleBackColor = true;
        // 
        // tabGSpring
        // 
        this.tabGSpring.Location = new System.Drawing.Point(4, 22);
        this.tabGSpring.Name = "tabGSpring";
        this.tabGSpring.Padding = new System.Windows.Forms.Padding(3);
        this.tabGSpring.Size = new System.Drawing.Size(953, 350);
        this.tabGSpring.TabIndex = 6;
        this.tabGSpring.Text = "말뚝지반상호 스프링";
        this.tabGSpring.UseVisualStyleBackColor = true;
        // 
        // FPropTable
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(985, 400);
        this.Controls.Add(this.tabPropCtrl);
        this.Name = "FPropTable";
        this.Text = "물성 테이블";
        this.Load += new System.EventHandler(this.OnLoadForm);
        this.tabPropCtrl.ResumeLayout(false);
        this.ResumeLayout(false);

    }
  }


  public partial class FPropTable : SFormBase
  {
    public FPropTable()
    {
      InitializeComponent();
      // ApplyLanguage must run after InitializeComponent because it writes to the tab pages
      // created there.
      ApplyLanguage();
      // _ctrl exists before Load fires, but its data is only fetched when InitCtrls runs.
      _ctrl = new FPropTableData();
    }

    protected override void ApplyLanguage()
    {
      this.Text = TM._LS("재질 테이블", "IDS_SWX_FLIP_MATL_TABLE");
      tabMSpring.Text = TM._LS("멀티스프링", "IDS_MSPRING_ELEM");
      tabLPlane.Text = TM._LS("선형평면", "IDS_LPLANE_ELEM");
      tabNBeam.Text = TM._LS("비선형보", "IDS_SWX_FLIP_NBEAM_ELEM");
      tabLBeam.Text = TM._LS("선형보", "IDS_SWX_FLIP_LBEAM_ELEM");
      tabLSpring.Text = TM._LS("선형 스프링", "IDS_LINEAR_SPRING_ELEM");
      tabGSpring.Text = TM._LS("말뚝지반상호 스프링", "IDS_GPILE_SPRING_ELEM");
      tabCtGlass.Text = TM._LS("칵테일글라스", "IDS_CTGLASS_ELEM");
    }

    /// <summary>
    /// This runs once, from the Load handler. Each call would add another panel to every tab.
    /// </summary>
    public override void InitCtrls()
    {
      // Data is loaded before any panel is given _ctrl.
      _ctrl.GetData();

      _gpilePage = new GPilePanel(_ctrl);
      // Fill docking makes each panel take the whole client area of its tab, with the same setting
      // repeated below for every page.
      _gpilePage.Dock = DockStyle.Fill;
      this.tabGSpring.Controls.Add(_gpilePage);

      _lbeamPage = new LBeamPanel(_ctrl);
      _lbeamPage.Dock = DockStyle.Fill;
      this.tabLBeam.Controls.Add(_lbeamPage);

      _lplanePage = new LPlanePanel(_ctrl);
      _lplanePage.Dock = DockStyle.Fill;
      this.tabLPlane.Controls.Add(_lplanePage);

      _lspringPage = new LSpringPanel(_ctrl);
      _lspringPage.Dock = DockStyle.Fill;
      this.tabLSpring.Controls.Add(_lspringPage);

      _mspringPage = new MSpringPanel(_ctrl);
      _mspringPage.Dock = DockStyle.Fill;
      this.tabMSpring.Controls.Add(_mspringPage);

      _ctglassPage = new CtGlassPanel(_ctrl);
      _ctglassPage.Dock = DockStyle.Fill;
      this.tabCtGlass.Controls.Add(_ctglassPage);

      _nbeamPage = new NBeamPanel(_ctrl);
      _nbeamPage.Dock = DockStyle.Fill;
      this.tabNBeam.Controls.Add(_nbeamPage);
    }

    private void OnLoadForm(object sender, EventArgs e)
    {
      InitCtrls();
    }

  }
}
