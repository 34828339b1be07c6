/*
 * A two-tab dialog for ground material statistics. On Load, InitCtrls builds a probability tab and
 * a sensitivity tab at runtime, each holding its page control, and then the tab given by SelPage
 * is selected. OK and Close both go through Dlg2Data, which asks each page to commit its input. OK
 * closes only when both pages succeed, while Close first marks both pages as cancelled and then
 * closes whatever they return. The graph button opens a separate graph dialog and is enabled only
 * while the first tab is selected.
 */
using System;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;
using MLib;

namespace CymeVio
{
  public partial class GroundMaterialStatistic : SFormBase
  {
    public void SetMatStaticBase()
    {
    }

    /// <summary>The page shown first: 0 probability, 1 sensitivity.</summary>
    public int SelPage { get; set; }

    /// <summary>
    /// _ProbPage and _SensPage are created in InitCtrls, not here, so Dlg2Data relies on Load
    /// having run first.
    /// </summary>
    public GroundMaterialStatistic()
    {
      InitializeComponent();
      ApplyLanguage();
    }

    protected override void ApplyLanguage()
    {
      btnOK.Text = TM._LS("IDS_OK");
      btnCancel.Text = TM._LS("IDS_CANCEL");
      this.Text = TM._LS("Material Statistic", "IDS_SWX_MAT_STATISTIC");
      this.btnGrap.Text = TM._LS("IDS_SWX_SHOW_GRAPH");
    }

    public override void InitCtrls()
    {
      // This pairs with the ResumeLayout at the end, so the tab control lays out once after both
      // pages are added.
      tabControlMatStatistic.SuspendLayout();

      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.tabPage1.SuspendLayout();
      this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
      this.tabPage1.Location = new System.Drawing.Point(4, 21);
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage1.Size = new System.Drawing.Size(302, 489);
      this.tabPage1.TabIndex = 0;
      this.tabPage1.Text = TM._LS("Probability", "IDS_CMD_ANALCTRL_SSTC_PROBABILITY");
      _ProbPage = new GroundMaterialStatisticProbPage();
      this.tabPage1.Controls.Add(_ProbPage);
      this.tabPage1.ResumeLayout(false);
      this.tabPage1.PerformLayout();
      // The probability page is added first, so it is index 0. That is the index that SelPage and
      // the graph-button handler test for.
      this.tabControlMatStatistic.Controls.Add(this.tabPage1);
      this.tabPage2 = new System.Windows.Forms.TabPage();
      this.tabPage2.SuspendLayout();
      this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
      this.tabPage2.Location = new System.Drawing.Point(4, 21);
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage2.Size = new System.Drawing.Size(302, 489);
      this.tabPage2.TabIndex = 0;
      this.tabPage2.Text = TM._LS("Sensitivity", "IDS_CMD_ANALCTRL_SSTC_SECSITIVITY");
      _SensPage = new GroundMaterialStatisticSensPage();
      this.tabPage2.Controls.Add(_SensPage);
      this.tabPage2.ResumeLayout(false);
      this.tabPage2.PerformLayout();
      this.tabControlMatStatistic.Controls.Add(this.tabPage2);

      tabControlMatStatistic.ResumeLayout(false);

    }

    public override void Data2Dlg()
    {
    }
    /// <summary>
    /// When bCancle is true, both pages get IsCancel before their Dlg2Data runs, and the pages are
    /// still called. The sensitivity page is asked only if the probability page returns true. For
    /// example, if the probability page returns false, this returns false at once and the
    /// sensitivity page is never called.
    /// </summary>
    public bool Dlg2Data(bool bCancle)
    {

      if (bCancle)
      {
        _ProbPage.IsCancel = true;
        _SensPage.IsCancel = true;
      }

      if (!_ProbPage.Dlg2Data())
        return false;

      if (!_SensPage.Dlg2Data())
        return false;

      return true;
    }

    private void OnLoadForm(object sender, EventArgs e)
    {
      InitCtrls();
      // Selecting the tabs must wait until InitCtrls has added them. With SelPage 1 the index
      // changes, the change handler runs and the graph button is disabled. With SelPage 0 the
      // button keeps its designer default of enabled.
      tabControlMatStatistic.SelectedIndex = SelPage;
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      // If either page refuses, the dialog stays open with no DialogResult set.
      if (Dlg2Data(false) == false)
        return;

      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      // The result is ignored here, so the dialog closes with Cancel whatever the pages return.
      Dlg2Data(true);
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    private void btnShowGrap(object sender, EventArgs e)
    {
      GroundMaterialStatisticShowGraph dlg = new GroundMaterialStatisticShowGraph();
      dlg.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, 0, 0, false);
      // The graph dialog is modal and owned by this form's ParentForm. A form shown with
      // ShowDialog is not disposed when it closes, hence the explicit Dispose.
      dlg.ShowDialog(this.ParentForm);
      dlg.Dispose();
    }

    private void tabControlMatStatisticSelChanged(object sender, EventArgs e)
    {
      int nSel = this.tabControlMatStatistic.SelectedIndex;

      // Index 0 is the probability tab, the only one whose graph can be shown.
      if (nSel == 0)
      {
        this.btnGrap.Enabled = true;
      }
      else
      {
        this.btnGrap.Enabled = false;
      }
    }

    /// <summary>
    /// Escape closes the form and every other key is ignored. The handler is public, and this class
    /// does not attach it to any control.
    /// </summary>
    public void EmbeddedCtrlKeyDown(Object sender, KeyEventArgs e)
    {
      switch (e.KeyCode)
      {
        case Keys.Escape:
          this.Close();
          break;
      }
    }

    private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
    {
      // Without a database connection, or with no main form, F1 does nothing.
      DBAdapter dbAdpt = DBAdapter.GetDocPoint();
      if (!dbAdpt.isConnectDB())
        return;
      FormMainBase main = dbAdpt.CtrlManager.FormMain;
      if (main != null)
        main.ExecuteOnlineHelp(sender, hlpevent);
    }
  }
}
