/*
 * Dialog for editing the load steps of a soil analysis control. SetActlSLFK stores the records and
 * shows their steps in the grid. Dlg2Data checks the prevention keys against the slope boundary
 * key, then writes the grid rows back into the step list. GetActlSLFK returns the same record
 * objects, so it belongs after a successful Dlg2Data. The code shown never edits _slfk; it is only
 * passed through.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Analysis control of a soil (SoliFluk) analysis case: the load steps, checked against the
    /// preventions of the case lying in its slope boundary.
    /// </summary>
    public class SoliAnalControl : SFormBase
    {
        private T_ACTL_BASE_CS _base;
        private T_ACTL_SLFK_CS _slfk;
        private List<uint> _prevKeys = new List<uint>();
        private uint _sbndK;
        private DataGridView grid;
        private Label lblPrev;

        public SoliAnalControl()
        {
            DlgLayout l = new DlgLayout(this, 340);
            lblPrev = l.Full(new Label(), 18);
            grid = l.Full(AnalCtrlEqlnPage.StepGrid(), 180);
            l.Buttons(this, "IDS_OK", "IDS_CANCEL");
            HelpRequested += DlgLayout.Help;
            ApplyLanguage();
        }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_ANALYSIS_CONTROL"); }

        public void SetActlSLFK(List<uint> prevKeys, uint sbndK, T_ACTL_BASE_CS baseActl, T_ACTL_SLFK_CS slfk)
        {
            // A null list becomes empty, so the label shows 0 and Dlg2Data skips the boundary
            // check.
            _prevKeys = prevKeys ?? new List<uint>();
            _sbndK = sbndK;
            _base = baseActl ?? new T_ACTL_BASE_CS();
            _slfk = slfk ?? new T_ACTL_SLFK_CS();
            Data2Dlg();
        }

        public void GetActlSLFK(ref T_ACTL_BASE_CS baseActl, ref T_ACTL_SLFK_CS slfk)
        {
            baseActl = _base;
            slfk = _slfk;
        }

        public override void Data2Dlg()
        {
            if (_base == null) return;
            AnalCtrlEqlnPage.StepsToGrid(_base.aStep, grid);
            lblPrev.Text = TM._LS("IDS_PREVENTION") + " : " + _prevKeys.Count;
        }

        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB() || _base == null) return false;
            // The check runs only when there are preventions; on failure the dialog returns what
            // DlgLayout.Error returns.
            if (_prevKeys.Count > 0 && !db.bndrAdapter.CheckPrevInSbnd(_sbndK, _prevKeys)) return DlgLayout.Error("IDS_CMD_ERR_PREV_NOT_IN_SBND");
            // GridToSteps fills an existing list, so a missing one is created first.
            if (_base.aStep == null) _base.aStep = new List<T_ACTL_STEP_CS>();
            return AnalCtrlEqlnPage.GridToSteps(grid, _base.aStep);
        }
    }
}
