/*
 * Runs a dialog that builds surfaces from selected curves: the user picks curves with the select
 * button, enters a positive length tolerance, and commits through OK, Apply or the intersect
 * button. Each commit path goes through Dlg2Data, which checks the connection, the selection and
 * the tolerance before handing them to the mesh adapter's AutoMakeSurface2. InitCtrls runs on form
 * load and again on Reset, restoring the default tolerance and optionally preselecting one curve.
 * The _bIntersect field carries the intersect choice from its button into Dlg2Data, since no
 * control holds it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using gdbAdapter;
using System.Data;
using GTS2D_adp;
namespace CymeVio
{
    public partial class MakeSurface : LFormBase
    {

        /// <summary>
        /// Key of a curve to preselect when the controls are initialised; zero means no
        /// preselection.
        /// </summary>
        uint _selectedKey;
        public uint SelectedKey { get { return _selectedKey; } set { _selectedKey = value; } }
        public MakeSurface()
        {            
            InitializeComponent();

            ApplyLanguage();
            SetPreviewType(gdbAdapter.D_LABEL._SEED);
            InitHandler();

        }
        protected override void ApplyLanguage()
        {

            this.btnSelectEdges.Text = TM._LS("IDS_CMD_SELECT_CURVE");
            this.txtInterval.Text = TM._LS("IDS_TOLERANCE");
            this.btnIntersect.Text = TM._LS("IDS_SWX_FORMMAIN_RBTNINTERSECT");

            this.chkMakeLayerEach.Text = TM._LS("IDS_CMD_MAKESURFACE_EACH_LAYER");
            this.btnOK.Text = TM._LS("IDS_OK");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.btnApply.Text = TM._LS("IDS_APPLY");
            this.lblIntervalLength.Text = TM._LS("IDS_TOLERANCE");

            this.Text = TM._LS("IDS_CMD_SURFACE_CREATE");

        }
        public override void InitCtrls()
        {
            this.txtInterval.SetUnitType(D_UNITSYS._LENGTH);
            this.untInterval.SetUnitType(D_UNITSYS._LENGTH);

            DBAdapter docPoint = DBAdapter.GetDocPoint();
            // Default tolerance of 0.001 in the source unit. When a document is connected it is
            // converted to the current length unit before display; otherwise 0.001 is shown as is.
            double value = 1.0 / 1000.0;
            if (docPoint.isConnectDB() == true)
            {
                D_UNIT_INDEX idx = new D_UNIT_INDEX(true);
                value = (double)docPoint.mainAdapter.ConvertTgtUnitData2CurUnit(idx, D_UNITSYS._LENGTH, value);
            }
            this.txtInterval.ResetText();
            this.txtInterval.SetValue(value);

            bool bConnected = docPoint.isConnectDB();

            // Replaces whatever is selected with just this curve, so reopening or resetting the
            // dialog starts from the same single curve.
            if (this._selectedKey > 0)
            {
                List<uint> key = new List<uint> { _selectedKey };
                docPoint.SelectControl.DeselectAll(null);
                docPoint.SelectControl.AddSelect(null, key, SelectType.CURVE);
            }
        }
        public override bool Dlg2Data()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();

            if (docPoint.isConnectDB() == false)
                return false;

            // The selection is checked before the tolerance, so with no curves and a zero
            // tolerance only the selection message appears.
            List<uint> key = btnSelectEdges.GetSelectedKeyList();

            if (key.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_CURV"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }

            // True only while btnIntersect_Click is running; OK and Apply always pass false.
            bool IntersectType = _bIntersect;
            bool isMakeLayerEach = chkMakeLayerEach.Checked;

            double intervalValue = this.txtInterval.GetValue();

            if (CheckData() == false)
            {
                MessageBox.Show(TM._LS("IDS_CMD_EDGESEED_ERR_MORE_THAN_ZERO"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }

            // The adapter's result is returned directly; OK and Apply clear the selection only
            // when it is true.
            return docPoint.meshAdapter.AutoMakeSurface2(key, intervalValue, isMakeLayerEach, IntersectType);
        }
        void InitHandler()
        {
        }
        bool CheckData()
        {
            if (txtInterval.GetValue() <= 0)
                return false;

            return true;
        }
        /// <summary>
        /// Clears the picked curves, then InitCtrls restores the default tolerance and, if
        /// SelectedKey is non-zero, selects that curve again.
        /// </summary>
        void Reset()
        {
            List<uint> keys = btnSelectEdges.GetSelectedKeyList();
            if (keys.Count > 0)
                btnSelectEdges.DeselectSelectedKeys();
            InitCtrls();
        }
        /// <summary>
        /// Runs the same checks as Dlg2Data but builds nothing, so a preview is allowed only for
        /// input that a commit would accept.
        /// </summary>
        protected override bool AddPreviewData()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();

            if (docPoint.isConnectDB() == false)
                return false;

            List<uint> key = btnSelectEdges.GetSelectedKeyList();

            if (key.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_CURV"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }

            if (CheckData() == false)
            {
                MessageBox.Show(TM._LS("IDS_CMD_EDGESEED_ERR_MORE_THAN_ZERO"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }

            return true;
        }
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            OnPreview();
        }
        /// <summary>
        /// CheckPreviewData gets true here, while every commit and cancel path passes false.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            CheckPreviewData(true);
            Reset();
        }
        /// <summary>
        /// On failure the dialog stays open with its selection intact, so the user can correct the
        /// input.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Dlg2Data())
            {
                CheckPreviewData(false);
                btnSelectEdges.DeselectSelectedKeys();
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Preview and selection cleanup is skipped when no curves are selected; the dialog closes
        /// with Cancel either way.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            List<uint> keys = btnSelectEdges.GetSelectedKeyList();
            if (keys.Count > 0)
            {
                CheckPreviewData(false);
                btnSelectEdges.DeselectSelectedKeys();
            }
            DialogResult = DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// Same as OK but leaves the dialog open for further surfaces.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (Dlg2Data())
            {
                CheckPreviewData(false);
                btnSelectEdges.DeselectSelectedKeys();
            }
        }

        /// <summary>
        /// Help is forwarded only when a document is connected and the main form exists; otherwise
        /// the request is ignored.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB() == true)
            {
                FormMainBase formMain = docPoint.CtrlManager.FormMain;
                if (formMain != null)
                {
                    formMain.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }

        /// <summary>
        /// Sets the flag for this single Dlg2Data call and clears it afterwards, so later OK or
        /// Apply clicks build surfaces without intersection splitting.
        /// </summary>
        private void btnIntersect_Click(object sender, EventArgs e)
        {
            _bIntersect = true;
            if (Dlg2Data())
            {
                CheckPreviewData(false);
                btnSelectEdges.DeselectSelectedKeys();
            }
            _bIntersect = false;
        }
        bool _bIntersect  = false;
    }
}
