/*
 * Collects one source curve, one or more target curves and a node flag, then hands them to
 * meshAdapter.MatchSeed. Dlg2Data checks both selections and copies them into the member fields,
 * and both Apply and OK go through it before calling MatchSeed. Apply clears the selection and
 * keeps the dialog open, while OK closes it with DialogResult.OK. Picking a source curve switches
 * input to the target selector, and Reset switches it back to the source selector.
 */
using System;
using System.Windows.Forms;
using GTS2D_adp;

using System.Collections.Generic;
namespace CymeVio
{
	/// <summary>
	/// Match seed information  
	/// </summary>
	public partial class MatchSeed : SFormBase
	{
		#region MEMBER VARIABLES

        /// <summary>
        /// Key of the single source curve, written by Dlg2Data through GetSelectedKey.
        /// </summary>
        private uint _srcCurvK = 0;		
		/// <summary>
		/// Replaced as a whole by Dlg2Data with the target selector's key list.
		/// </summary>
		private List<uint> _tgtCurvK = new List<uint>();
		
		/// <summary>
		/// Copy of the checkbox taken in Dlg2Data, so MatchSeed gets the value from the moment of
		/// validation.
		/// </summary>
		private bool _bWithNode = false;
		 
		#endregion

		#region CONSTRUCTOR
		public MatchSeed()
		{
			this.InitializeComponent();

            // Runs after InitializeComponent so the localized strings overwrite the designer's
            // default texts.
            this.ApplyLanguage();
		}
		#endregion
	
		#region LANGUAGE RESOURCE
        protected override void ApplyLanguage()
		{
            this.grpSourceCurve.Text = TM._LS("IDS_CMD_MATCHSEED_SRC_CURV");
            this.btnSelectSourceCurve.OrgText = TM._LS("IDS_CMD_MATCHSEED_SEL_SRC_CURV");
            this.btnSelectSourceCurve.Text = TM._LS("IDS_CMD_MATCHSEED_SEL_SRC_CURV");
            
            this.grpTargetCurv.Text = TM._LS("IDS_CMD_MATCHSEED_GRP_TARGET_CURV");
            this.btnSelectTargetCurves.OrgText = TM._LS("IDS_CMD_MATCHSEED_SEL_TARGET_CURV");
            this.btnSelectTargetCurves.Text = TM._LS("IDS_CMD_MATCHSEED_SEL_TARGET_CURV");

            this.chkWithNode.Text = TM._LS("IDS_CMD_MATCHSEED_WITHNODE");            
            this.btnApply.Text = TM._LS("IDS_APPLY");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.btnOK.Text = TM._LS("IDS_OK");

            this.Text = TM._LS("IDS_CMD_MATCHSEED");
        }
		#endregion

		#region PUBLIC INTERFACES

		public override void Data2Dlg()
        {
            // The checkbox is set to checked on every load and is not restored from _bWithNode.
            this.chkWithNode.Checked = true;
		}

        public override bool Dlg2Data()
		{
            // The source is checked before the targets, so a missing source is the error the user
            // sees first.
            if (this.btnSelectSourceCurve.GetSelectedKey(out this._srcCurvK) == false)
            {
                System.Windows.Forms.MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_CURV"), DBAdapter.GetProductName());
                return false;
            }

            this._tgtCurvK = this.btnSelectTargetCurves.GetSelectedKeyList();

            // An empty target list is rejected, so MatchSeed always receives at least one target
            // key.
            if (this._tgtCurvK.Count < 1)
            {
                System.Windows.Forms.MessageBox.Show(TM._LS("IDS_CMD_MATCHSEED_ERR_SEL_TG_CURV"), DBAdapter.GetProductName());
                return false;
            }

            // Read only after both selections pass, so a failed check leaves the earlier flag in
            // place.
            this._bWithNode = this.chkWithNode.Checked;

			return true;
		}
		
		#endregion

		#region EVENT PROCEDURE OF DIALOG

		private void OnLoadForm(object sender, EventArgs e)
		{
            this.Data2Dlg();
		}

		private void btnApply_Click(object sender, EventArgs e)
        {
            if (this.Dlg2Data() == false)
                return;

            DBAdapter ap = DBAdapter.GetDocPoint();
            if (ap.isConnectDB() == false)
                return;

            // A false result returns with the selection kept, so the user can adjust it and apply
            // again.
            if (ap.meshAdapter.MatchSeed(this._srcCurvK, this._tgtCurvK, this._bWithNode) == false)
            {
                return;
            }

            // After a successful apply, the dialog stays open with the selection cleared for the
            // next match.
            ap.SelectControl.DeselectAll(this);
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
            // Source is left checked and target unchecked, so the next pick goes to the source
            // selector again.
            this.btnSelectSourceCurve.DeselectSelectedKeys();
            this.btnSelectSourceCurve.Checked = true;

            this.btnSelectTargetCurves.DeselectSelectedKeys();
            this.btnSelectTargetCurves.Checked = false;
		}
  
		private void btnOK_Click(object sender, EventArgs e)
		{	
            if (this.Dlg2Data() == false)
                return;
            
            DBAdapter ap = DBAdapter.GetDocPoint();
            if (ap.isConnectDB() == false)
                return;

            if (ap.meshAdapter.MatchSeed(this._srcCurvK, this._tgtCurvK, this._bWithNode) == false)
            {
                return;
            }

            // OK is set only after MatchSeed succeeds, so a failed match keeps the dialog open.
            this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
        }

        private void btnSelectSourceCurve_SelectedKeyListChanged(object sender, EventArgs e)
        {
            uint selId;

            DBAdapter ap = DBAdapter.GetDocPoint();

            // Runs only when a source key exists, so clearing the source does not move input to
            // the target selector.
            if (this.btnSelectSourceCurve.GetSelectedKey(out selId) == true)
            {
                this.btnSelectTargetCurves.Checked = true;

                ap.SelectControl.DeselectAll(this);
            }
            
        }

        private void OnHelpRequested(object sender, HelpEventArgs e)
        {
            DBAdapter ap = DBAdapter.GetDocPoint();
            // Help is forwarded only when a database is connected and a main form exists.
            if (!ap.isConnectDB())
                return;

            FormMainBase pSwxMain = ap.CtrlManager.FormMain;
            if (pSwxMain != null)
                pSwxMain.ExecuteOnlineHelp(sender, e);
        }
    
        #endregion
	}
}
