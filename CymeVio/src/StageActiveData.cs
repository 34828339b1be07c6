using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MLib;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Activation and deactivation of the model per construction stage. The model page (StageModel)
    /// edits one stage at a time in trees; the table pages edit every main stage at once, one column per
    /// stage, for the layer or mesh sets, the boundary sets and the load sets. Edits are saved to the
    /// stage records (T_STGM_D_CS) by Apply or OK; the page in front is the one saved.
    /// </summary>
    public class StageActiveData : SFormBase
    {
        private System.ComponentModel.IContainer components;
        private Label lblSort;
        private ComboBox cmbSort;
        private CheckBox chkSimulation;
        private TabControl tabMain;
        private TabPage tabModel, tabMesh, tabBndr, tabLoad;
        private StageModel stageModel;
        private StageMeshGrid gridMesh;
        private StageBndrGrid gridBndr;
        private StageLoadGrid gridLoad;
        private Button btnOK, btnApply, btnClose;

        private DBAdapter _DB = DBAdapter.GetDocPoint();
        private D_STAG_TYPE _curAnalType = D_STAG_TYPE._CONS;
        private bool _analTypeSet;
        private bool _showModelPage;
        private bool _isLoading;
        private TabPage _curPage;

        /// <summary>Set by the trees and tables on every edit; cleared when the edits are saved or dropped.</summary>
        public bool IsModifiedData { get; set; }

        /// <summary>Row order of the trees and tables: 0 by name, 1 by creation. It is saved with each stage.</summary>
        public byte SortIndex { get; private set; }

        /// <summary>
        /// The construction stage type shown. Interconstruct, inheritance and chronological stages
        /// activate layers; the others activate mesh sets. Unset, it is the type of the first stage.
        /// </summary>
        public D_STAG_TYPE CurAnalType
        {
            get { return _curAnalType; }
            set { _curAnalType = value; _analTypeSet = true; }
        }

        /// <param name="bModelPage">true opens on the model (tree) page, false on the tables.</param>
        public StageActiveData(bool bModelPage)
        {
            _showModelPage = bModelPage;
            InitializeComponent();
            ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            Text = TM._LS("Activate/Deactivate Model by Stage", "IDS_CMD_STAGACTV");
            lblSort.Text = TM._LS("Sort", "IDS_SORT");
            int sel = cmbSort.SelectedIndex;
            cmbSort.Items.Clear();
            cmbSort.Items.Add(TM._LS("IDS_NAME"));
            cmbSort.Items.Add(TM._LS("Creation Order", "IDS_CREATION_ORDER"));
            if (sel >= 0) cmbSort.SelectedIndex = sel;
            chkSimulation.Text = TM._LS("IDS_CMD_STAGACTV_SIMULATE");
            tabModel.Text = TM._LS("Model", "IDS_MODEL");
            tabMesh.Text = IsLayerType ? TM._LS("IDS_LAYER_SET") : TM._LS("IDS_MESH_SET");
            tabBndr.Text = TM._LS("IDS_BOUNDARY_SET");
            tabLoad.Text = TM._LS("IDS_LOAD_SET");
            btnOK.Text = TM._LS("IDS_OK");
            btnApply.Text = TM._LS("IDS_APPLY");
            btnClose.Text = TM._LS("IDS_CLOSE");
        }

        private bool IsLayerType
        {
            get
            {
                return _curAnalType == D_STAG_TYPE.INTERCONSTRUCT_STAGE || _curAnalType == D_STAG_TYPE.INHERITANCE_STAGE
                    || _curAnalType == D_STAG_TYPE.CHRONOLOGICAL_STAGE;
            }
        }

        /// <summary>The main (non-sub) stages in stage order: the columns of the tables.</summary>
        private List<uint> MainStageKeys()
        {
            List<uint> keys = new List<uint>();
            uint[] all;
            _DB.stagAdapter.GetStagKeyList(out all);
            T_STAG_D_CS stag = new T_STAG_D_CS();
            foreach (uint key in all ?? new uint[0])
                if (_DB.stagAdapter.GetStag(key, stag) && !stag.bSubStage)
                    keys.Add(key);
            return keys;
        }

        public override void InitCtrls()
        {
            _isLoading = true;
            List<uint> stages = MainStageKeys();
            if (stages.Count > 0)
            {
                T_STGM_D_CS stgm = new T_STGM_D_CS();
                if (_DB.stagAdapter.GetStgm(stages[0], stgm) && stgm.nSort <= 1)
                    SortIndex = (byte)stgm.nSort;
                if (!_analTypeSet)
                {
                    T_STAG_D_CS stag = new T_STAG_D_CS();
                    if (_DB.stagAdapter.GetStag(stages[0], stag))
                        _curAnalType = (D_STAG_TYPE)stag.nType;
                }
            }
            cmbSort.SelectedIndex = SortIndex;

            // Load sets take no part in the static module.
            uint module = 0, sub = 0;
            if (_DB.mainAdapter.GetCurProjModule(ref module, ref sub) && module == (uint)D_PGM_MODULE_TYPE.DGN_GSA_STATIC)
                tabMain.TabPages.Remove(tabLoad);

            ApplyLanguage();
            InitTables();
            tabMain.SelectedTab = _showModelPage ? tabModel : tabMesh;
            _curPage = tabMain.SelectedTab;
            UpdatePageCtrls();
            IsModifiedData = false;
            _isLoading = false;
        }

        private void InitTables()
        {
            gridMesh.InitializeTable();
            gridBndr.InitializeTable();
            if (tabMain.TabPages.Contains(tabLoad)) gridLoad.InitializeTable();
        }

        private void UpdatePageCtrls()
        {
            // The preview on the model display follows the stage chosen in the trees.
            chkSimulation.Enabled = tabMain.SelectedTab == tabModel;
        }

        /// <summary>
        /// Saves the page in front: the tree page writes the stage it shows, the table pages write
        /// every main stage. With bClose the dialog closes afterwards.
        /// </summary>
        public bool DataApply(bool bClose)
        {
            if (!_DB.isConnectDB()) return false;
            // Cleared first: the saved records are announced while saving, and a page refilled by
            // them must not ask to save the same edits again.
            IsModifiedData = false;
            bool bOK = (_curPage == tabModel) ? stageModel.SaveTreeData() : SaveTables();
            if (bOK && bClose)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            return bOK;
        }

        /// <summary>Asks whether the pending edits are to be saved; No drops them.</summary>
        public void ApplyDialog(bool bClose)
        {
            if (!IsModifiedData) return;
            DialogResult res = MessageBox.Show(this,
                TM._LS("The data has been modified. Apply the changes?", "IDS_CMD_STAGACTV_APPLY_MODIFIED"),
                DBAdapter.GetProductName(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
            {
                DataApply(bClose);
                return;
            }
            IsModifiedData = false;
            if (bClose)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// Writes the tables into the stage records. Each record keeps what the tables do not show
        /// (the other of layers/meshes, output lists) and the mesh options of meshes that stay active.
        /// </summary>
        private bool SaveTables()
        {
            List<uint> stages = MainStageKeys();
            T_STGM_D_CS[] aStgm = new T_STGM_D_CS[stages.Count];
            for (int i = 0; i < aStgm.Length; i++) aStgm[i] = new T_STGM_D_CS();
            bool bLoad = tabMain.TabPages.Contains(tabLoad);
            if (!gridMesh.SaveTableData(ref aStgm) || !gridBndr.SaveTableData(ref aStgm)
                || (bLoad && !gridLoad.SaveTableData(ref aStgm)))
                return false;

            bool bOK = true;
            for (int i = 0; i < stages.Count; i++)
            {
                T_STGM_D_CS old = new T_STGM_D_CS();
                if (!_DB.stagAdapter.GetStgm(stages[i], old)) old.Initialize();
                T_STGM_D_CS cur = aStgm[i];
                if (IsLayerType)
                {
                    old.aActiveLayrK = cur.aActiveLayrK;
                    old.aDeactiveLayrK = cur.aDeactiveLayrK;
                }
                else
                {
                    List<T_STGM_MESH_CS> meshes = new List<T_STGM_MESH_CS>();
                    foreach (T_STGM_MESH_CS m in cur.aActiveMeshD)
                        meshes.Add(old.aActiveMeshD.Find(x => x.MeshK == m.MeshK) ?? m);
                    old.aActiveMeshD = meshes;
                    old.aDeactiveMeshK = cur.aDeactiveMeshK;
                }
                old.aActiveBsetK = cur.aActiveBsetK;
                old.aDeactiveBsetK = cur.aDeactiveBsetK;
                if (bLoad)
                {
                    old.aActiveLsetK = cur.aActiveLsetK;
                    old.aDeactiveLsetK = cur.aDeactiveLsetK;
                }
                old.nSort = (byte)SortIndex;  // 0 or 1; converts to the record field whether it is int or uint
                bOK &= _DB.stagAdapter.ReplaceStgm(stages[i], old);
            }
            return bOK;
        }

        #region EventHandler
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
        }

        private void cmbSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isLoading || cmbSort.SelectedIndex < 0 || cmbSort.SelectedIndex == SortIndex) return;
            // Re-sorting rebuilds the tables, so pending edits are settled first.
            ApplyDialog(false);
            SortIndex = (byte)cmbSort.SelectedIndex;
            stageModel.ResetTreeByOrder();
            InitTables();
        }

        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isLoading || tabMain.SelectedTab == _curPage) return;
            // The pages show the same records: what was edited on the page left is saved (if the
            // user wants) before the page in front is rebuilt from the records.
            ApplyDialog(false);
            _curPage = tabMain.SelectedTab;
            if (_curPage == tabModel)
            {
                stageModel.InitializeTree();
                stageModel.UpdateCurStageCheckInfo();
            }
            else
            {
                if (chkSimulation.Checked) chkSimulation.Checked = false;
                InitTables();
            }
            IsModifiedData = false;
            UpdatePageCtrls();
        }

        private void chkSimulation_CheckedChanged(object sender, EventArgs e)
        {
            stageModel.IsSimultated = chkSimulation.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (IsModifiedData)
            {
                DataApply(true);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            DataApply(false);
            if (_curPage == tabModel) stageModel.UpdateCurStageCheckInfo();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (IsModifiedData)
            {
                ApplyDialog(true);
                return;
            }
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            // The stage preview set a partial factor; the model goes back to none.
            stageModel.ResetPartialFactor();
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            if (!_DB.isConnectDB() || _DB.CtrlManager.FormMain == null) return;
            _DB.CtrlManager.FormMain.ExecuteOnlineHelp(sender, hlpevent);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            lblSort = new Label();
            cmbSort = new ComboBox();
            chkSimulation = new CheckBox();
            tabMain = new TabControl();
            tabModel = new TabPage();
            tabMesh = new TabPage();
            tabBndr = new TabPage();
            tabLoad = new TabPage();
            // The tree page and the grids register in the container, which disposes them with the form.
            stageModel = new StageModel(components, this);
            gridMesh = new StageMeshGrid(components);
            gridBndr = new StageBndrGrid(components);
            gridLoad = new StageLoadGrid(components);
            gridMesh.InitParent(this);
            gridBndr.InitParent(this);
            gridLoad.InitParent(this);
            btnOK = new Button();
            btnApply = new Button();
            btnClose = new Button();
            tabMain.SuspendLayout();
            SuspendLayout();

            lblSort.Location = new Point(12, 12);
            lblSort.Size = new Size(60, 20);
            lblSort.TextAlign = ContentAlignment.MiddleLeft;
            lblSort.Name = "lblSort";
            cmbSort.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSort.Location = new Point(76, 12);
            cmbSort.Size = new Size(140, 20);
            cmbSort.Name = "cmbSort";
            cmbSort.TabIndex = 0;
            cmbSort.SelectedIndexChanged += new System.EventHandler(cmbSort_SelectedIndexChanged);
            chkSimulation.AutoSize = true;
            chkSimulation.Location = new Point(236, 14);
            chkSimulation.Name = "chkSimulation";
            chkSimulation.TabIndex = 1;
            chkSimulation.CheckedChanged += new System.EventHandler(chkSimulation_CheckedChanged);

            tabMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabMain.Location = new Point(12, 40);
            tabMain.Size = new Size(560, 430);
            tabMain.Name = "tabMain";
            tabMain.TabIndex = 2;
            tabMain.TabPages.AddRange(new TabPage[] { tabModel, tabMesh, tabBndr, tabLoad });
            tabMain.SelectedIndexChanged += new System.EventHandler(tabMain_SelectedIndexChanged);
            tabModel.Name = "tabModel";
            tabModel.Controls.Add(stageModel);
            stageModel.Dock = DockStyle.Fill;
            tabMesh.Name = "tabMesh";
            tabMesh.Controls.Add(gridMesh);
            gridMesh.Dock = DockStyle.Fill;
            tabBndr.Name = "tabBndr";
            tabBndr.Controls.Add(gridBndr);
            gridBndr.Dock = DockStyle.Fill;
            tabLoad.Name = "tabLoad";
            tabLoad.Controls.Add(gridLoad);
            gridLoad.Dock = DockStyle.Fill;

            btnOK.Anchor = btnApply.Anchor = btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Location = new Point(335, 478);
            btnApply.Location = new Point(416, 478);
            btnClose.Location = new Point(497, 478);
            btnOK.Size = btnApply.Size = btnClose.Size = new Size(75, 23);
            btnOK.Name = "btnOK";
            btnApply.Name = "btnApply";
            btnClose.Name = "btnClose";
            btnOK.TabIndex = 3;
            btnApply.TabIndex = 4;
            btnClose.TabIndex = 5;
            btnOK.Click += new System.EventHandler(btnOK_Click);
            btnApply.Click += new System.EventHandler(btnApply_Click);
            btnClose.Click += new System.EventHandler(btnClose_Click);

            AutoScaleDimensions = new SizeF(7F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(584, 512);
            MinimumSize = new Size(480, 400);
            Controls.Add(lblSort);
            Controls.Add(cmbSort);
            Controls.Add(chkSimulation);
            Controls.Add(tabMain);
            Controls.Add(btnOK);
            Controls.Add(btnApply);
            Controls.Add(btnClose);
            Name = "StageActiveData";
            Load += new System.EventHandler(OnLoadForm);
            FormClosed += new FormClosedEventHandler(OnFormClosed);
            HelpRequested += new HelpEventHandler(OnHelpRequested);
            tabMain.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
