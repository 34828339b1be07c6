/*
 * Provides the dialog where structural property records are listed, added, changed and deleted. On
 * the left is a list of existing keys and names. A general group holds ID, name, member type,
 * national standard and spacing, a panel swaps in type-specific pages, and a tab control holds the
 * section, material and pile pages. On load the list is filled from the attribute adapter,
 * InitCtrls loads every record for SelectedKey into the shared Cur*Data objects, the pages are
 * built with this form passed in, and UpdateUIByType lays the controls out for the chosen type.
 * Events from the form and its pages are routed through UpDateStructuralUIAdapter, which forwards
 * each message only to the pages concerned, while the _Is* flags make the handlers ignore events
 * raised by code. Add, modify and delete only write to the database; the list itself changes when
 * notifyUpdate replays the database update buffer.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using GTS2D_adp;
using CymeVio.Model.Attributes.Structural_Property;
using gdbAdapter;
using MLib;
using System.Drawing;

namespace CymeVio
{
    /// <summary>
    /// Implements notifyUpdate for DBUpdateConnector and UpDateStructuralUIAdapter for
    /// IStructuralMessage. Each page receives this form in its constructor.
    /// UpDateStructuralUIAdapter tells messages apart by sender type: the form itself, the member
    /// page, the section page or the material page.
    /// </summary>
    public class StructuralPropertyForm : SFormBase, DBUpdateConnector, IStructuralMessage
    {
        /// <summary>
        /// Key of the record being edited. A value of 0 makes InitCtrls prepare a new entry. Modify
        /// passes it as the existing key and the ID text box value as the target key.
        /// </summary>
        private uint _selectedKey;
        /// <summary>
        /// Type preselected for a new entry. InitCtrls applies it only when it is greater than
        /// zero, after index 0 has already been chosen as a fallback.
        /// </summary>
        private D_SPRO_TYPE _selectedType;
        /// <summary>
        /// Key held just before a reset. AskResetKey looks it up in the list to decide whether
        /// UpdateUIByReset may reuse it.
        /// </summary>
        private uint _beforeKey;
        /// <summary>
        /// Form size taken at the end of the constructor, after any height change. UpdateUIByType
        /// compares the live size against it to learn whether the stiffness tab area is shown, so
        /// any other code that resizes the form would break that test.
        /// </summary>
        private System.Drawing.Size _thisSize;
        /// <summary>
        /// Full height of the general group, restored by the member-type cases and reduced by v_del
        /// for types that hide the standard and spacing rows.
        /// </summary>
        private System.Drawing.Size _grpGeneralSize;
        /// <summary>
        /// Panel size used by the member-type cases. Other types size the panel to the page they
        /// show instead.
        /// </summary>
        private System.Drawing.Size _panelSize;

        /// <summary>
        /// Common record shared by every page through CurSproData. It holds name, standard, element
        /// type, section and material values, and every add or modify call receives it.
        /// </summary>
        private T_SPRO_D_CS _curData;
        /// <summary>
        /// Type-specific records, each cleared and reloaded together in InitCtrls. Only the one
        /// matching nElemType is passed to the add or modify call. The link body, point spring and
        /// rigid model types all share the spring record.
        /// </summary>
        private T_SPRO_SPRN_CS _curSprnData;
        private T_SPRO_INTF_CS _curIntfData;
        private T_SPRO_PILE_CS _curPileData;
        private T_SPRO_GGRD_CS _curGgrdData;
        private T_SPRO_LEM_CS _curLEMData;
        private T_SPRO_EQLN_CS _curEqlnData;

        /// <summary>
        /// Pages hosted in panelSize. They are null until OnLoadForm calls InitializePageComponent,
        /// so no method that touches them may run before load.
        /// </summary>
        private StructuralPropertyMembPage _membPage;
        private StructuralPropertyLinkPage _linkPage;
        private StructuralPropertyPsprPage _psprPage;
        private StructuralPropertyRigidPage _rigdPage;
        private StructuralPropertyIntfPage _intfPage;
        /// <summary>
        /// Pages placed inside the section, material and pile tabs.
        /// </summary>
        private StructuralPropertyStifPage _stifPage;
        private StructuralPropertyMatlPage _matlPage;
        private StructuralPropertyPilePage _pilePage;

        private StructuralPropertyGeoGridPage _geoGridPage;
        private StructuralPropertyLEMGridPage _lemGridPage;

        /// <summary>
        /// Re-entry guards. While any of them is true, IsStateChanging makes the combo, list and
        /// reset handlers return at once. Each one is raised by a different programmatic path:
        /// construction, type change, first load, reload from the list, and reset.
        /// </summary>
        private bool _IsInit;
        private bool _IsSproTypeChanging;
        private bool _IsLoading;
        private bool _IsReLoading;
        private bool _IsReset;

        /// <summary>
        /// Disposes the container that owns the unit label, unit text and type combo created with
        /// it, then lets the base form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Builds the wide layout: list at the left, general group and page panel in the middle,
        /// stiffness tabs at the right and the buttons along the bottom. The Korean captions set
        /// here are replaced by ApplyLanguage, and the constructor and UpdateUIByType later move
        /// and resize several of these controls in code.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.grpList = new System.Windows.Forms.GroupBox();
            this.lstAttr = new System.Windows.Forms.ListView();
            this.colID = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.grpGeneral = new System.Windows.Forms.GroupBox();
            this.untSpacing = new GTS2D_adp.UnitLable(components);
            this.txtSpacing = new GTS2D_adp.UnitText(components);
            this.lblSpacing = new System.Windows.Forms.Label();
            this.lblStandard = new System.Windows.Forms.Label();
            this.cmbStandard = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cmbType = new MLib.MComboBoxStrNData(this.components);
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblID = new System.Windows.Forms.Label();
            this.txtID = new System.Windows.Forms.TextBox();
            this.tabStiffness = new System.Windows.Forms.TabControl();
            this.tabPageSection = new System.Windows.Forms.TabPage();
            this.tabPageMaterial = new System.Windows.Forms.TabPage();
            this.tabPagePile = new System.Windows.Forms.TabPage();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panelSize = new System.Windows.Forms.Panel();
            this.btnReset = new System.Windows.Forms.Button();
            this.grpList.SuspendLayout();
            this.grpGeneral.SuspendLayout();
            this.tabStiffness.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpList
            // 
            this.grpList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.grpList.Controls.Add(this.lstAttr);
            this.grpList.Location = new System.Drawing.Point(13, 13);
            this.grpList.Name = "grpList";
            this.grpList.Size = new System.Drawing.Size(173, 621);
            this.grpList.TabIndex = 7;
            this.grpList.TabStop = false;
            this.grpList.Text = "데이터";
            // 
            // lstAttr
            // 
            this.lstAttr.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colID,
            this.colName});
            this.lstAttr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstAttr.FullRowSelect = true;
            this.lstAttr.GridLines = true;
            this.lstAttr.HideSelection = false;
            this.lstAttr.Location = new System.Drawing.Point(3, 17);
            this.lstAttr.Name = "lstAttr";
            this.lstAttr.ShowItemToolTips = true;
            this.lstAttr.Size = new System.Drawing.Size(167, 601);
            this.lstAttr.TabIndex = 0;
            this.lstAttr.UseCompatibleStateImageBehavior = false;
            this.lstAttr.View = System.Windows.Forms.View.Details;
            this.lstAttr.SelectedIndexChanged += new System.EventHandler(this.lstAttrSelChanged);
            this.lstAttr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstAttr_KeyDown);                
            // 
            // colID
            // 
            this.colID.Text = "ID";
            this.colID.Width = 36;
            // 
            // colName
            // 
            this.colName.Text = "이름";
            this.colName.Width = 102;
            // 
            // grpGeneral
            // 
            this.grpGeneral.Controls.Add(this.untSpacing);
            this.grpGeneral.Controls.Add(this.txtSpacing);
            this.grpGeneral.Controls.Add(this.lblSpacing);
            this.grpGeneral.Controls.Add(this.lblStandard);
            this.grpGeneral.Controls.Add(this.cmbStandard);
            this.grpGeneral.Controls.Add(this.lblType);
            this.grpGeneral.Controls.Add(this.cmbType);
            this.grpGeneral.Controls.Add(this.lblName);
            this.grpGeneral.Controls.Add(this.txtName);
            this.grpGeneral.Controls.Add(this.lblID);
            this.grpGeneral.Controls.Add(this.txtID);
            this.grpGeneral.Location = new System.Drawing.Point(193, 13);
            this.grpGeneral.Name = "grpGeneral";
            this.grpGeneral.Size = new System.Drawing.Size(348, 127);
            this.grpGeneral.TabIndex = 0;
            this.grpGeneral.TabStop = false;
            this.grpGeneral.Text = "일반";
            // 
            // untSpacing
            // 
            this.untSpacing.AutoSize = true;
            this.untSpacing.Location = new System.Drawing.Point(295, 103);
            this.untSpacing.Name = "untSpacing";
            this.untSpacing.Size = new System.Drawing.Size(27, 12);
            this.untSpacing.TabIndex = 13;
            this.untSpacing.Text = "mm";
            this.untSpacing.UnitType = 0;            
            // 
            // txtSpacing
            // 
            this.txtSpacing.Location = new System.Drawing.Point(152, 98);
            this.txtSpacing.Name = "txtSpacing";
            this.txtSpacing.Size = new System.Drawing.Size(129, 21);
            this.txtSpacing.TabIndex = 12;
            this.txtSpacing.Text = "0";
            this.txtSpacing.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSpacing.TransValue = true;
            this.txtSpacing.UnitType = 0;
            this.txtSpacing.UnitValue = 0;
            this.txtSpacing.valueTypeDouble = true;
            // 
            // lblSpacing
            // 
            this.lblSpacing.AutoSize = true;
            this.lblSpacing.Location = new System.Drawing.Point(26, 103);
            this.lblSpacing.Name = "lblSpacing";
            this.lblSpacing.Size = new System.Drawing.Size(53, 12);
            this.lblSpacing.TabIndex = 9;
            this.lblSpacing.Text = "수평간격";
            //
            // lblStandard
            // 
            this.lblStandard.AutoSize = true;
            this.lblStandard.Location = new System.Drawing.Point(26, 76);
            this.lblStandard.Name = "lblStandard";
            this.lblStandard.Size = new System.Drawing.Size(53, 12);            
            this.lblStandard.TabIndex = 7;
            this.lblStandard.Text = "국가표준";
            // 
            // cmbStandard
            // 
            this.cmbStandard.DropDownHeight = 200;
            this.cmbStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStandard.FormattingEnabled = true;
            this.cmbStandard.IntegralHeight = false;
            this.cmbStandard.Location = new System.Drawing.Point(152, 72);
            this.cmbStandard.Name = "cmbStandard";
            this.cmbStandard.Size = new System.Drawing.Size(170, 20);
            this.cmbStandard.TabIndex = 8;
            this.cmbStandard.SelectedIndexChanged += new System.EventHandler(this.cmbStandardSelChanged);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(26, 49);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(53, 12);
            this.lblType.TabIndex = 4;
            this.lblType.Text = "부재종류";
            // 
            // cmbType
            // 
            this.cmbType.DisplayMember = "strValue";
            this.cmbType.DropDownHeight = 200;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.DropDownWidth = 120;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.IntegralHeight = false;
            this.cmbType.IsMeasuring = true;
            this.cmbType.Location = new System.Drawing.Point(152, 45);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(170, 20);
            this.cmbType.TabIndex = 5;
            this.cmbType.ValueMember = "Key";
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbTypeSelChanged);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(150, 22);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "이름";
            //
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(207, 18);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(115, 21);
            this.txtName.TabIndex = 3;
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(26, 22);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(16, 12);
            this.lblID.TabIndex = 0;
            this.lblID.Text = "ID";
            //
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(47, 18);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(41, 21);
            this.txtID.TabIndex = 1;
            // 
            // tabStiffness
            // 
            this.tabStiffness.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.tabStiffness.Controls.Add(this.tabPageSection);
            this.tabStiffness.Controls.Add(this.tabPageMaterial);
            this.tabStiffness.Controls.Add(this.tabPagePile);
            this.tabStiffness.Location = new System.Drawing.Point(548, 16);
            this.tabStiffness.Name = "tabStiffness";
            this.tabStiffness.SelectedIndex = 0;
            this.tabStiffness.Size = new System.Drawing.Size(310, 618);
            this.tabStiffness.TabIndex = 3;
            this.tabStiffness.SelectedIndexChanged += new System.EventHandler(this.tabStiffnessSelChanged);
            // 
            // tabPageSection
            // 
            this.tabPageSection.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageSection.Location = new System.Drawing.Point(4, 22);
            this.tabPageSection.Name = "tabPageSection";
            this.tabPageSection.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSection.Size = new System.Drawing.Size(302, 592);
            this.tabPageSection.TabIndex = 0;
            this.tabPageSection.Text = "단면정보";
            // 
            // tabPageMaterial
            // 
            this.tabPageMaterial.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageMaterial.Location = new System.Drawing.Point(4, 22);
            this.tabPageMaterial.Name = "tabPageMaterial";
            this.tabPageMaterial.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMaterial.Size = new System.Drawing.Size(302, 592);
            this.tabPageMaterial.TabIndex = 1;
            this.tabPageMaterial.Text = "재질정보";
            // 
            // tabPagePile
            // 
            this.tabPagePile.BackColor = System.Drawing.SystemColors.Control;
            this.tabPagePile.Location = new System.Drawing.Point(4, 22);
            this.tabPagePile.Name = "tabPagePile";
            this.tabPagePile.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePile.Size = new System.Drawing.Size(302, 592);
            this.tabPagePile.TabIndex = 2;
            this.tabPagePile.Text = "말뚝 주면마찰강성";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(547, 640);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 4;            
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAddClicked);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(625, 640);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 23);
            this.btnModify.TabIndex = 5;            
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModifyClicked);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(703, 640);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 6;            
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDeleteClicked);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(781, 640);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCloseClicked);
            // 
            // panelSize
            // 
            this.panelSize.Location = new System.Drawing.Point(192, 142);
            this.panelSize.Name = "panelSize";
            this.panelSize.Size = new System.Drawing.Size(350, 492);
            this.panelSize.TabIndex = 9;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(13, 640);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 10;            
            this.btnReset.Text = "초기화";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            //
            // StructuralPropertyForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(873, 670);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.panelSize);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.tabStiffness);
            this.Controls.Add(this.grpGeneral);
            this.Controls.Add(this.grpList);
            this.Name = "StructuralPropertyForm";
            this.Text = "구조부재특성 정의";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnClosingForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpList.ResumeLayout(false);
            this.grpGeneral.ResumeLayout(false);
            this.grpGeneral.PerformLayout();
            this.tabStiffness.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Property
        /// <summary>
        /// Set from list selection, reset and InsertItem, and read by InitCtrls and the modify
        /// handler. The setter does no loading of its own; InitCtrls must be called for the form to
        /// show the record.
        /// </summary>
        public uint SelectedKey
        {
            get { return _selectedKey; }
            set { _selectedKey = value; }
        }

        /// <summary>
        /// Only consulted by InitCtrls when a new entry is prepared; nothing in this form changes
        /// it.
        /// </summary>
        public D_SPRO_TYPE SelectedType
        {
            get { return _selectedType; }
            set { _selectedType = value; }
        }

        /// <summary>
        /// Internal so the pages, which get this form in their constructors, can read and write the
        /// shared common record.
        /// </summary>
        internal T_SPRO_D_CS CurSproData
        {
            get { return _curData; }
            set { _curData = value; }
        }

        internal T_SPRO_SPRN_CS CurSprnData
        {
            get { return _curSprnData; }
            set { _curSprnData = value; }
        }

        internal T_SPRO_INTF_CS CurIntfData
        {
            get { return _curIntfData; }
            set { _curIntfData = value; }
        }

        internal T_SPRO_PILE_CS CurPileData
        {
            get { return _curPileData; }
            set { _curPileData = value; }
        }

        internal T_SPRO_GGRD_CS CurGgrdData
        {
            get { return _curGgrdData; }
            set { _curGgrdData = value; }
        }

        internal T_SPRO_LEM_CS CurLEMData
        {
            get { return _curLEMData; }
            set { _curLEMData = value; }
        }

        internal T_SPRO_EQLN_CS CurEqlnData
        {
            get { return _curEqlnData; }
            set { _curEqlnData = value; }
        }
        #endregion

        #region Constructor and Destructor
        /// <summary>
        /// Builds the data objects and controls and applies the module-specific height. It captures
        /// the baseline sizes, but does not fill the list or create the pages; that waits for
        /// OnLoadForm.
        /// </summary>
        public StructuralPropertyForm()
        {
            // Raised first so that selection and combo events fired while controls are created and
            // adjusted do not reach the message hub.
            _IsInit = true;
            SelectedKey = 0;
            // All records exist before any page is created, because InitCtrls calls Initialize on
            // each of them without a null check.
            _curData = new T_SPRO_D_CS();

            CurPileData = new T_SPRO_PILE_CS();
            CurSprnData = new T_SPRO_SPRN_CS();
            CurIntfData = new T_SPRO_INTF_CS();
            CurGgrdData = new T_SPRO_GGRD_CS();
            CurLEMData = new T_SPRO_LEM_CS();
            CurEqlnData = new T_SPRO_EQLN_CS();

            // Controls must exist before ApplyLanguage writes their captions.
            InitializeComponent();
            ApplyLanguage();
            
            DBAdapter DBSvr = DBAdapter.GetDocPoint();
            DBSvr.isConnectDB();

            uint nProjID = 0;
            uint nModule = 0;
            // Without a current project and module, none of the layout below is applied and the
            // method ends here.
            if (!DBSvr.mainAdapter.GetCurProjModule(ref nProjID, ref nModule))
                return;

            // Outside this project module the spacing row stays on the form, and the form and
            // bottom buttons are pulled up by 103 pixels. Both changes happen before the sizes are
            // captured below, so those captured sizes are the baseline that UpdateUIByType
            // compares against.
            if (nProjID != (uint)D_PROJ_MODULE_INDEX._GwangFaucet)
            {
                // Example: in the wide layout the bottom buttons sit at Y 640; moving them up by
                // 103 puts them at Y 537, matching a form that is 103 pixels shorter.
                const int gap = 103;
                //forms's size setting
                Size newSize = this.Size;
                newSize.Height -= gap;
                this.Size = newSize;

                //ctrl's location setting
                Point newLocation = btnReset.Location;
                newLocation.Y -= gap;
                btnReset.Location = newLocation;
                
                newLocation = btnAdd.Location;
                newLocation.Y -= gap;
                btnAdd.Location = newLocation;
 
                newLocation = btnModify.Location;
                newLocation.Y -= gap;
                btnModify.Location = newLocation;

                newLocation = btnDelete.Location;
                newLocation.Y -= gap;
                btnDelete.Location = newLocation;
            
                newLocation = btnClose.Location;
                newLocation.Y -= gap;
                btnClose.Location = newLocation;
            }

            // Sizes recorded here are the wide baseline. UpdateUIByType uses _thisSize to tell
            // whether the stiffness area is currently shown.
            _thisSize = this.Size;
            // Taken after the height change above, so they describe the layout as it looks for
            // this module.
            _grpGeneralSize = grpGeneral.Size;
            _panelSize = panelSize.Size;            
                        
            // Cleared last, so handlers only start acting once every baseline size is recorded.
            _IsInit = false;
        }

        /// <summary>
        /// Replaces every caption with its localised string from TM._LS. Layout is suspended for
        /// the whole batch so the auto-sized labels and the group boxes are laid out once rather
        /// than after each caption.
        /// </summary>
        protected override void ApplyLanguage()
        {
            this.grpList.SuspendLayout();
            this.grpGeneral.SuspendLayout();
            this.tabStiffness.SuspendLayout();
            this.SuspendLayout();

            // 데이터 
            grpList.Text = TM._LS(TM._LS("IDS_DATA"));
            //
            // 이름
            colName.Text = TM._LS(TM._LS("IDS_NAME"));
            // 
            // 일반 
            grpGeneral.Text = TM._LS(TM._LS("IDS_GENERAL"));            
            //
            // 수평간격
            lblSpacing.Text = TM._LS("IDS_CMD_SPRO_HORIZONTAL_GAP");
            //
            // 국가표준
            lblStandard.Text = TM._LS("IDS_CMD_SPRO_STANDARD_NATION");
            //
            // 부재종류
            lblType.Text = TM._LS("IDS_CMD_SPRO_TYPE_MEMBER");
            //
            // 이름
            lblName.Text = TM._LS(TM._LS("IDS_NAME"));
            //
            // 단면정보 // 재질정보 // 말뚝 주면마찰강성
            tabPageSection.Text = TM._LS(TM._LS("IDS_CMD_SPRO_SECTION_INFO"));
            tabPageMaterial.Text = TM._LS(TM._LS("IDS_CMD_SPRO_MATERIAL_INFO"));
            tabPagePile.Text = TM._LS("IDS_CMD_SPRO_PILE_SKIN_FRICTION_STIFFNESS");
            //
            // 추가 // 수정 // 삭제 // 닫기 // 초기화
            btnAdd.Text = TM._LS(TM._LS("IDS_ADD"));
            btnModify.Text = TM._LS(TM._LS("IDS_MODIFY"));
            btnDelete.Text = TM._LS(TM._LS("IDS_DEL"));
            btnClose.Text = TM._LS(TM._LS("IDS_CLOSE"));
            btnReset.Text = TM._LS(TM._LS("IDS_RESET"));
            //
            // 구조부재특성 정의            
            this.Text = TM._LS("IDS_CMD_SPRO_DEFINE_SPRO");

            // Resumed in the same order the layouts were suspended. The general group gets an
            // explicit PerformLayout because its auto-sized labels may have changed width with the
            // new text.
            this.grpList.ResumeLayout(false);
            this.grpGeneral.ResumeLayout(false);
            this.grpGeneral.PerformLayout();
            this.tabStiffness.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        ~StructuralPropertyForm()
        {
        }
        #endregion

        #region Definition of Public Functions

        /// <summary>
        /// Rebuilds the type and standard combos and reloads every data record for SelectedKey. A
        /// key of 0 means a new entry: defaults are filled and the next free key is shown. Called
        /// from load, list selection and reset.
        /// </summary>
        public override void InitCtrls()
        {
            // The project and module are read again on each call, because the spacing row
            // visibility and the default shape and material depend on them.
            DBAdapter DBSvr = DBAdapter.GetDocPoint();
            DBSvr.isConnectDB();

            uint nProjID = 0;
            uint nModule = 0;
            if (!DBSvr.mainAdapter.GetCurProjModule(ref nProjID, ref nModule))
                return;

            // Text box and unit label share the length unit system, so the number shown and the
            // unit beside it agree.
            txtSpacing.SetUnitType(D_UNITSYS._LENGTH);
            untSpacing.SetUnitType(D_UNITSYS._LENGTH);

            // In this module the spacing row is hidden. This matches the constructor, which keeps
            // the taller form only for this module.
            if (nProjID == (uint)D_PROJ_MODULE_INDEX._GwangFaucet)
            {
                lblSpacing.Hide();
                txtSpacing.Hide();
                untSpacing.Hide();
            }

            // The type list is rebuilt on every call. Each entry stores the type number as its key
            // and the name from CAttrAdapter.GetSproType as its text, so GetCurSelKey returns a
            // D_SPRO_TYPE value.
            cmbType.ResetItem();            
            List<int> listType = new List<int>();
            DBSvr.attrAdapter.GetSproTypeListByModule(listType);
            foreach (int nType in listType)
            {
                cmbType.AddItem((uint)nType, CAttrAdapter.GetSproType(nType));
            }            

            // Filled first with every standard of the module. UpdateStandardByType then replaces
            // the list with the standards of the selected type.
            cmbStandard.Items.Clear();
            List<int> listNation = new List<int>();
            DBSvr.attrAdapter.GetSproNationStdListByModule(listNation);
            foreach (int val in listNation)
            {
                cmbStandard.Items.Add(CAttrAdapter.GetSproNationStdName(val));
            }            

            // All seven records are cleared before loading, so with key 0 every one of them starts
            // from its initial values, and a new entry carries nothing over from the previously
            // shown record.
            _curData.Initialize();
            _curIntfData.Initialize();
            _curPileData.Initialize();
            _curSprnData.Initialize();
            _curGgrdData.Initialize();
            _curLEMData.Initialize();
            _curEqlnData.Initialize();
            if(SelectedKey > 0)
            {
                // Every typed record is read under the same key, whatever the record's type. The
                // boolean results are not inspected here; the empty-name test below is what
                // decides between the new-entry and existing-record branches.
                DBSvr.attrAdapter.GetSpro(SelectedKey, _curData);
                DBSvr.attrAdapter.GetSproIntf(SelectedKey, _curIntfData);
                DBSvr.attrAdapter.GetSproPile(SelectedKey, _curPileData);
                DBSvr.attrAdapter.GetSproSprn(SelectedKey, _curSprnData);
                DBSvr.attrAdapter.GetSproGgrd(SelectedKey, _curGgrdData);
                DBSvr.attrAdapter.GetSproLem(SelectedKey, _curLEMData);
                DBSvr.attrAdapter.GetSproEqln(SelectedKey, _curEqlnData);

                // Not done during a reload from list selection, because the row is already
                // selected and selecting it again would recurse through lstAttrSelChanged.
                if (!_IsReLoading)
                {
                    ListViewRows.SelectByText(lstAttr, SelectedKey.ToString());
                }
            }            
    
            // Runs with whatever type the refilled combo reports at this point. Each branch below
            // selects the type it wants and sets the standard index again afterwards.
            UpdateStandardByType();
            // An empty name is used as the marker for a record not yet in the database: either a
            // new key or a failed lookup.
            if (CurSproData.strName == string.Empty)
            {
                // Index 0 first, so there is always a selection even when SelectedType is not in
                // the list.
                cmbType.SelectedIndex = 0;                
                if(SelectedType > 0)
                    cmbType.SetCurrentSelByKey((uint)SelectedType);

                D_SPRO_TYPE curType = (D_SPRO_TYPE)cmbType.GetCurSelKey();
                // A brace has no "none" standard, so that entry is removed before index 0 is
                // picked.
                if (curType == D_SPRO_TYPE._BRACE)
                    cmbStandard.Items.Remove(TM._LS("IDS_NONE"));

                // Depends on UpdateStandardByType having left at least one entry in the list.
                cmbStandard.SelectedIndex = 0;
                // Copies the chosen type and standard into the record, so an add made without
                // touching the combos still stores them.
                CurSproData.nElemType = cmbType.GetCurSelKey();
                CurSproData.strStandard = GetCurStandardCombo();

                // Default shape and material differ by module. The sub-shape and the tapered flag
                // are the same for both.
                if(nProjID != (uint)D_PROJ_MODULE_INDEX._GwangFaucet)
                    CurSproData.Sect.nShape = (uint)D_SPRO_SHAPE._RECT;
                else
                    CurSproData.Sect.nShape = (uint)D_SPRO_SHAPE._WHOLEPROP;
                CurSproData.Sect.nSubShape = (uint)D_SPRO_INIT_SHAPE._RECT;

                if (nProjID != (uint)D_PROJ_MODULE_INDEX._GwangFaucet)
                    CurSproData.Matl.nMatlType = (uint)D_SPRO_MATERIAL._CONSTEEL;
                else
                    CurSproData.Matl.nMatlType = (uint)D_SPRO_MATERIAL._STEEL;

                CurSproData.Sect.bTapered = false;

                // Material and section database names start as the localised user-defined marker.
                // The add and modify handlers overwrite the material names from the member page.
                CurSproData.Matl.Prop1.strDBName = TM._LS("IDS_SWX_COMM_USER");
                CurSproData.Matl.Prop2.strDBName = TM._LS("IDS_SWX_COMM_USER");
                CurSproData.Sect.Prop1.strDBName = TM._LS("IDS_SWX_COMM_USER");
                CurSproData.Sect.Prop2.strDBName = TM._LS("IDS_SWX_COMM_USER");

                // The ID box shows the next free key while SelectedKey stays 0. An add therefore
                // uses the displayed number, while a modify would pass 0 as the existing key.
                txtID.Text = DBSvr.attrAdapter.GetSproNewKey().ToString();
                txtName.Text = string.Empty;

                // New entries start with a spacing of 1 in the length unit.
                txtSpacing.SetValue(1);
            }
            else
            {
                // Existing record: ID, name and spacing come straight from the loaded common
                // record.
                txtID.Text = SelectedKey.ToString();
                txtName.Text = CurSproData.strName;
                txtSpacing.SetValue(CurSproData.Sect.dSpacing);

                // The type is selected from the stored element type and the standard list is
                // rebuilt for that type before IndexOf runs, so the stored standard name is
                // searched in the matching list.
                cmbType.SetCurrentSelByKey(CurSproData.nElemType);
                UpdateStandardByType();
                D_SPRO_TYPE curType = (D_SPRO_TYPE)cmbType.GetCurSelKey();
                if (curType == D_SPRO_TYPE._BRACE)
                    cmbStandard.Items.Remove(TM._LS("IDS_NONE"));

                int nIndex = cmbStandard.Items.IndexOf(CurSproData.strStandard);
                // A stored standard that is not in the current list falls back to the first entry.
                cmbStandard.SelectedIndex = (nIndex < 0 ? 0 : nIndex);
            }
        }

        /// <summary>
        /// Rebuilds the list with one row per stored record: the key as row text and the name as
        /// the second column.
        /// </summary>
        private void InitList()
        {
            DBAdapter DBSvr = DBAdapter.GetDocPoint();
            DBSvr.isConnectDB();

            // Cleared first, so a reload never duplicates rows.
            lstAttr.Items.Clear();
            uint[] pKeyList;
            uint[] pRefList;
            // Only the key array is walked; nothing is added when the adapter reports no keys.
            if (DBSvr.attrAdapter.GetSproKeyList(out pKeyList, out pRefList) > 0)
            {
                // One record object is reused for every key, and only its name is read from it.
                T_SPRO_D_CS TableData = new T_SPRO_D_CS();
                foreach(uint nKey in pKeyList)
                {
                    // A key whose record cannot be read gets no row.
                    if(DBSvr.attrAdapter.GetSpro(nKey, TableData))
                    {
                        ListViewItem item = new ListViewItem();
                        item.Text = nKey.ToString();
                        item.SubItems.Add(TableData.strName);
                        lstAttr.Items.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Creates every page once and adds each one to its host. The panel pages are stacked in
        /// the same panel, and UpdateUIByType decides which one is visible.
        /// </summary>
        private void InitializePageComponent()
        {
            _membPage = new StructuralPropertyMembPage(this);
            _linkPage = new StructuralPropertyLinkPage(this);
            _psprPage = new StructuralPropertyPsprPage(this);
            _rigdPage = new StructuralPropertyRigidPage(this);
            _intfPage = new StructuralPropertyIntfPage(this);

            _geoGridPage = new StructuralPropertyGeoGridPage(this);
            _lemGridPage = new StructuralPropertyLEMGridPage(this);

            panelSize.Controls.Add(_membPage);
            panelSize.Controls.Add(_linkPage);
            panelSize.Controls.Add(_psprPage);
            panelSize.Controls.Add(_rigdPage);
            panelSize.Controls.Add(_intfPage);

            panelSize.Controls.Add(_geoGridPage);
            panelSize.Controls.Add(_lemGridPage);

            // Each of these pages fills its tab. The pile tab can be taken out of the tab control
            // later without disposing its page.
            _stifPage = new StructuralPropertyStifPage(this);
            _matlPage = new StructuralPropertyMatlPage(this);
            _pilePage = new StructuralPropertyPilePage(this);

            tabPageSection.Controls.Add(_stifPage);
            tabPageMaterial.Controls.Add(_matlPage);
            tabPagePile.Controls.Add(_pilePage);

            DBAdapter DBSvr = DBAdapter.GetDocPoint();
            DBSvr.isConnectDB();

            uint nProjID = 0;
            uint nModule = 0;
            if (!DBSvr.mainAdapter.GetCurProjModule(ref nProjID, ref nModule))
                return;

            // Only in this module are the section and material pages told to extend their height;
            // in other modules they keep their built size.
            if (nProjID == (uint)D_PROJ_MODULE_INDEX._GwangFaucet)
            {
                _stifPage.ExtendHeight();
                _matlPage.ExtendHeight();
            }
        }

        /// <summary>
        /// True while any programmatic update is running. The selection and combo handlers check it
        /// so that changes made by code are not treated as user input and re-entered.
        /// </summary>
        private bool IsStateChanging()
        {
            return (_IsInit ||
                    _IsSproTypeChanging ||
                    _IsLoading ||
                    _IsReLoading ||
                    _IsReset);
        }

        /// <summary>
        /// Returns true when the key held before reset no longer has a row in the list. The reset
        /// then takes a fresh key; otherwise it keeps the old one.
        /// </summary>
        private bool AskResetKey()
        {
            return ListViewRows.FindByText(lstAttr, _beforeKey.ToString()) == null;
        }

        internal string GetCurStandardCombo()
        {
            // Falls back to index 0 when nothing is selected; this throws if the list is empty.
            int index = (cmbStandard.SelectedIndex < 0 ? 0 : cmbStandard.SelectedIndex);
            return cmbStandard.Items[index].ToString();
        }

        /// <summary>
        /// Delegates to the member page, so it may only be called after OnLoadForm has created the
        /// pages.
        /// </summary>
        internal bool GetTaperedEnabled()
        {
            return _membPage.GetTaperedEnabled();
        }

        /// <summary>
        /// Refills the standard list for the current type and keeps the same index where it still
        /// exists, clamping to the last entry otherwise. Example: index 3 with 2 new entries gives
        /// index 1. An empty list leaves the index at -1.
        /// </summary>
        private void UpdateStandardByType()
        {
            D_SPRO_TYPE curType = (D_SPRO_TYPE)cmbType.GetCurSelKey();
            int currentStandard = (cmbStandard.SelectedIndex < 0 ? 0 : cmbStandard.SelectedIndex);

            DBAdapter DBSvr = DBAdapter.GetDocPoint();
            DBSvr.isConnectDB();

            cmbStandard.Items.Clear();
            // A type of none offers only the localised none entry, so the list never starts empty
            // for it.
            if(curType == D_SPRO_TYPE._NONE)
            {
                cmbStandard.Items.Add(TM._LS("IDS_NONE"));
            }
            else
            {
                List<int> listNation = new List<int>();
                // Overload filtered by the element type, unlike the module-wide list filled in
                // InitCtrls.
                DBSvr.attrAdapter.GetSproNationStdListByModule((int)curType, listNation);
                foreach (int val in listNation)
                {
                    cmbStandard.Items.Add(CAttrAdapter.GetSproNationStdName(val));
                }
                if (cmbStandard.Items.Count == 0) cmbStandard.Items.Add(TM._LS("IDS_NONE")); // a type of user-defined shapes only
            }                        
            cmbStandard.SelectedIndex = (currentStandard >= cmbStandard.Items.Count ? cmbStandard.Items.Count - 1 : currentStandard);
        }

        /// <summary>
        /// Lays out the panel and pages for the current type. Returns true for types that use the
        /// standard, spacing and stiffness tab area, and false for types that hide it. The form is
        /// widened or narrowed by h_add only when its current size says the area is in the other
        /// state, so calling this twice in a row does not shift the buttons twice.
        /// </summary>
        private bool UpdateUIByType()
        {
            D_SPRO_TYPE curType = (D_SPRO_TYPE)cmbType.GetCurSelKey();

            bool result = true;
            
            // v_del shrinks the general group by the height of the hidden standard and spacing
            // rows, and h_add is the width of the stiffness tab area: 315 = 310 tab width + 5.
            const int v_del = 53;
            const int h_add = 315;

            // Starts from the stored full height on every call, so the v_del reduction is applied
            // once rather than adding up. Example: 127 gives 74 each time, never 21.
            Size size = _grpGeneralSize;
            Point location = new Point();
            switch (curType)
            {
                // Member types: full-height general group, panel directly under it at the stored
                // panel size, member page shown, and the pile tab taken out of the tab control.
                case D_SPRO_TYPE._BEAM:
                case D_SPRO_TYPE._BRACE:
                case D_SPRO_TYPE._COLUMN:
                case D_SPRO_TYPE._STRUT:
                case D_SPRO_TYPE._MESH:
                    {
                        result = true;
                        grpGeneral.Size = size;
                        location.X = grpGeneral.Location.X;
                        // Example: group at Y 13 with height 127 puts the panel at Y 140.
                        location.Y = grpGeneral.Location.Y + grpGeneral.Size.Height;
                        panelSize.Location = location;
                        panelSize.Size = _panelSize;
                        _membPage.Show();
                        _linkPage.Hide();
                        _psprPage.Hide();
                        _rigdPage.Hide();
                        _intfPage.Hide();
                        _geoGridPage.Hide();
                        _lemGridPage.Hide();
                        tabStiffness.Controls.Remove(tabPagePile);
                        break;
                    }
                // Same layout as the member types above.
                case D_SPRO_TYPE._TENDON:
                case D_SPRO_TYPE._SLAB:
                case D_SPRO_TYPE._WALL:
                case D_SPRO_TYPE._DOWELBAR:
                case D_SPRO_TYPE._ANCHOR:
                case D_SPRO_TYPE._REBAR:
                case D_SPRO_TYPE._PILESLJ:
                    {
                        result = true;
                        grpGeneral.Size = size;
                        location.X = grpGeneral.Location.X;
                        location.Y = grpGeneral.Location.Y + grpGeneral.Size.Height;
                        panelSize.Location = location;
                        panelSize.Size = _panelSize;
                        _membPage.Show();
                        _linkPage.Hide();
                        _psprPage.Hide();
                        _rigdPage.Hide();
                        _intfPage.Hide();
                        _geoGridPage.Hide();
                        _lemGridPage.Hide();
                        tabStiffness.Controls.Remove(tabPagePile);
                        break;
                    }
                // Example for the short group: 127 minus 53 gives 74, so the panel moves to 13
                // plus 74 plus 7, which is Y 94. The panel takes the geogrid page's size, and
                // Data2Dlg refreshes the page from its record.
                case D_SPRO_TYPE._GEOGRID:
                    {
                        result = false;
                        size.Height -= v_del;
                        grpGeneral.Size = size;
                        location.X = grpGeneral.Location.X;
                        location.Y = grpGeneral.Location.Y + grpGeneral.Size.Height + 7;
                        panelSize.Location = location;
                        panelSize.Size = _geoGridPage.Size;
                        _membPage.Hide();
                        _linkPage.Hide();
                        _psprPage.Hide();
                        _rigdPage.Hide();
                        _intfPage.Hide();
                        _geoGridPage.Show();
                        _lemGridPage.Hide();
                        tabStiffness.Controls.Remove(tabPagePile);

                        _geoGridPage.Data2Dlg();
                        break;
                    }
                // Pile keeps the size left by an earlier type in panelSize.Size and brings back
                // the pile tab, inserting it only if missing so it is not added twice.
                case D_SPRO_TYPE._PILE:
                    {
                        result = true;
                        grpGeneral.Size = size;
                        location.X = grpGeneral.Location.X;
                        location.Y = grpGeneral.Location.Y + grpGeneral.Size.Height + 7;
                        panelSize.Location = location;
                        _membPage.Show();
                        _linkPage.Hide();
                        _psprPage.Hide();
                        _rigdPage.Hide();
                        _intfPage.Hide();
                        _geoGridPage.Hide();
                        _lemGridPage.Hide();
                        if (!tabStiffness.Controls.Contains(tabPagePile))
                            tabStiffness.Controls.Add(tabPagePile);
                        if (tabStiffness.SelectedTab != tabPagePile)
                            tabStiffness.SelectedTab = tabPagePile;

                        _pilePage.Data2Dlg();
                        break;
                    }
                // Like the pile case, the panel keeps whatever size the previous type left, and
                // the panel sits 7 pixels below the full-height group.
                case D_SPRO_TYPE._NONE:
                    {
                        result = true;
                        grpGeneral.Size = size;
                        location.X = grpGeneral.Location.X;
                        location.Y = grpGeneral.Location.Y + grpGeneral.Size.Height + 7;
                        panelSize.Location = location;
                        _membPage.Show();
                        _linkPage.Hide();
                        _psprPage.Hide();
                        _rigdPage.Hide();
                        _intfPage.Hide();
                        _geoGridPage.Hide();
                        _lemGridPage.Hide();
                        tabStiffness.Controls.Remove(tabPagePile);
                        break;
                    }
                // Interface type: short group, panel sized to the interface page, and that page
                // refreshed from the interface record.
                case D_SPRO_TYPE._INTMDLG:
                    {
                        result = false;
                        size.Height -= v_del;
                        grpGeneral.Size = size;
                        location.X = grpGeneral.Location.X;
                        location.Y = grpGeneral.Location.Y + grpGeneral.Size.Height + 7;
                        panelSize.Location = location;
                        panelSize.Size = _intfPage.Size;
                        _membPage.Hide();
                        _linkPage.Hide();
                        _psprPage.Hide();
                        _rigdPage.Hide();
                        _intfPage.Show();

                        // The interface page is filled by reference from _curIntfData. The second
                        // argument is passed as false here and for the spring pages.
                        _intfPage.UpdateData(ref _curIntfData, false);

                        _geoGridPage.Hide();
                        _lemGridPage.Hide();
                        tabStiffness.Controls.Remove(tabPagePile);
                        break;
                    }
                // Both spring-like types share _curSprnData. Only the page shown, the page updated
                // and the panel size differ.
                case D_SPRO_TYPE._POINTSPRNG:
                case D_SPRO_TYPE._LINKBODY:
                    {
                        result = false;
                        size.Height -= v_del;
                        grpGeneral.Size = size;
                        location.X = grpGeneral.Location.X;
                        location.Y = grpGeneral.Location.Y + grpGeneral.Size.Height + 7;
                        panelSize.Location = location;
                        _membPage.Hide();
                        if (curType == D_SPRO_TYPE._LINKBODY)
                        {
                            _linkPage.Show();
                            _linkPage.UpdateData(ref _curSprnData, false);
                            _psprPage.Hide();
                            panelSize.Size = _linkPage.Size;
                        }
                        else
                        {
                            _linkPage.Hide();
                            _psprPage.Show();
                            _psprPage.UpdateData(ref _curSprnData, false);
                            panelSize.Size = _psprPage.Size;
                        }
                        _rigdPage.Hide();
                        _intfPage.Hide();
                        _geoGridPage.Hide();
                        _lemGridPage.Hide();
                        tabStiffness.Controls.Remove(tabPagePile);
                        break;
                    }
                // Unlike the spring and interface cases, nothing is pushed into the rigid page
                // here; UpdateDataByType and UpdateUIByReset refresh it.
                case D_SPRO_TYPE._RIGOMODEL:
                    {
                        result = false;
                        size.Height = size.Height - v_del;
                        grpGeneral.Size = size;
                        location.X = grpGeneral.Location.X;
                        location.Y = grpGeneral.Location.Y + grpGeneral.Size.Height + 7;
                        panelSize.Location = location;
                        panelSize.Size = _rigdPage.Size;
                        _membPage.Hide();
                        _linkPage.Hide();
                        _psprPage.Hide();
                        _rigdPage.Show();
                        _intfPage.Hide();
                        _geoGridPage.Hide();
                        _lemGridPage.Hide();
                        tabStiffness.Controls.Remove(tabPagePile);
                        break;
                    }
                // These four types share the LEM page and the LEM record, and the page is
                // refreshed from that record.
                case D_SPRO_TYPE._EQLINER:
                case D_SPRO_TYPE._SHELL:
                case D_SPRO_TYPE._PIPE :
                case D_SPRO_TYPE._PANEL:
                    {
                        result = false;
                        size.Height -= v_del;
                        grpGeneral.Size = size;
                        location.X = grpGeneral.Location.X;
                        location.Y = grpGeneral.Location.Y + grpGeneral.Size.Height + 7;
                        panelSize.Location = location;
                        panelSize.Size = _lemGridPage.Size;
                        _membPage.Hide();
                        _linkPage.Hide();
                        _psprPage.Hide();
                        _rigdPage.Hide();
                        _intfPage.Hide();
                        _geoGridPage.Hide();
                        _lemGridPage.Show();
                        tabStiffness.Controls.Remove(tabPagePile);

                        _lemGridPage.Data2Dlg();
                        break;
                    }
            }

            // From here on, size holds the whole form size, used for the width change.
            size = this.Size;
            if (result)
            {
                // Already at the wide size taken in the constructor, so the area is shown and
                // nothing more needs to move.
                if (this.Size == _thisSize)
                    return result;

                lblStandard.Show();
                cmbStandard.Show();
                uint nProjID = 0, nModule = 0;
                // Read again because the spacing row stays hidden in that module even when the
                // rest of the area is shown.
                DBAdapter.GetDocPoint().mainAdapter.GetCurProjModule(ref nProjID, ref nModule);
                if (nProjID != (uint)D_PROJ_MODULE_INDEX._GwangFaucet)
                {
                    lblSpacing.Show();
                    txtSpacing.Show();
                    untSpacing.Show();
                }
                tabStiffness.Show();

                // Only the four right-hand buttons move; the reset button stays at the left.
                // Example: add button X 547 in the wide layout, 547 minus 315 gives 232 in the
                // narrow one.
                location = btnAdd.Location;
                location.X += h_add;
                btnAdd.Location = location;

                location = btnClose.Location;
                location.X += h_add;
                btnClose.Location = location;

                location = btnDelete.Location;
                location.X += h_add;
                btnDelete.Location = location;

                location = btnModify.Location;
                location.X += h_add;
                btnModify.Location = location;

                size.Width += h_add;
                this.Size = size;
            }
            else
            {
                // Narrowing is applied only from the wide size; this guard stops the width from
                // dropping twice.
                if (this.Size != _thisSize)
                    return result;

                // The spacing row is hidden here for every module, together with the standard row
                // and the tabs.
                lblStandard.Hide();
                cmbStandard.Hide();
                lblSpacing.Hide();
                txtSpacing.Hide();
                untSpacing.Hide();
                tabStiffness.Hide();

                location = btnAdd.Location;
                location.X -= h_add;
                btnAdd.Location = location;

                location = btnClose.Location;
                location.X -= h_add;
                btnClose.Location = location;

                location = btnDelete.Location;
                location.X -= h_add;
                btnDelete.Location = location;

                location = btnModify.Location;
                location.X -= h_add;
                btnModify.Location = location;

                size.Width -= h_add;
                this.Size = size;
            }

            return result;
        }

        /// <summary>
        /// Pushes record data into every non-member panel page whatever the current type, so a
        /// hidden page already holds the loaded values if the type is later switched to it. The
        /// member, section, material and pile pages are not included.
        /// </summary>
        private void UpdateDataByType()
        {
            _linkPage.Data2Dlg();
            _psprPage.Data2Dlg();
            _rigdPage.Data2Dlg();
            _intfPage.Data2Dlg();
            _geoGridPage.Data2Dlg();
            _lemGridPage.Data2Dlg();
        }

        /// <summary>
        /// A size change brings the section tab to the front. SelectedTab is assigned only when it
        /// differs, which avoids raising a tab change for nothing.
        /// </summary>
        private void UpdateUIBySize()
        {
            if (tabStiffness.SelectedTab != tabPageSection)
                tabStiffness.SelectedTab = tabPageSection;
        }

        /// <summary>
        /// Assumes at least one list item is selected; only called from the LIST_SELECTED path,
        /// which lstAttrSelChanged raises only when SelectedItems.Count is 1 or more. If the text
        /// does not parse, TryParse leaves key at 0, so SelectedKey becomes 0 and InitCtrls treats
        /// the form as a new entry.
        /// </summary>
        private bool UpdateUIByList()
        {
            ListViewItem item = lstAttr.SelectedItems[0];

            uint key = 0;
            uint.TryParse(item.Text, out key);
            SelectedKey = key;

            return true;
        }

        /// <summary>
        /// Pages are reinitialised and refilled from the cleared data before the key is chosen, so
        /// they show defaults. The spacing field is set back to 1, the same default as for a new
        /// entry.
        /// </summary>
        private void UpdateUIByReset()
        {
            // The link, point spring and interface pages are reinitialised before refilling. The
            // rigid, pile, geogrid and LEM pages are only refilled from their already cleared
            // records.
            _linkPage.InitCtrls();
            _linkPage.Data2Dlg();
            _psprPage.InitCtrls();
            _psprPage.Data2Dlg();
            _intfPage.InitCtrls();
            _intfPage.Data2Dlg();
            _rigdPage.Data2Dlg();
            _pilePage.Data2Dlg();
            _geoGridPage.Data2Dlg();
            _lemGridPage.Data2Dlg();

            DBAdapter DBSvr = DBAdapter.GetDocPoint();
            DBSvr.isConnectDB();

            // Runs after the caller set SelectedKey to 0. If the key held before the reset has no
            // row in the list it is kept; otherwise the next free key is fetched.
            if (AskResetKey())
                SelectedKey = DBSvr.attrAdapter.GetSproNewKey();
            else
                SelectedKey = _beforeKey;

            // Overwrites the ID that InitCtrls showed, so the key picked above is the one
            // displayed.
            txtID.Text = SelectedKey.ToString();
            txtName.Text = string.Empty;
            txtSpacing.SetValue(1);
        }
        #endregion

        #region Definition of Internal Functions
        /// <summary>
        /// Name of the type currently chosen in the combo, which may differ from the loaded record
        /// until SPROTYPE_CHANGED copies it into nElemType.
        /// </summary>
        internal string GetSproTypeName()
        {
            int key = (int)cmbType.GetCurSelKey();
            return CAttrAdapter.GetSproType(key);
        }

        /// <summary>
        /// Raw combo key, the same number stored in nElemType.
        /// </summary>
        internal uint GetSproType()
        {
            return cmbType.GetCurSelKey();
        }

        #endregion

        #region Callback functions defined by IStructuralMessage Messages
        /// <summary>
        /// Central message hub. The sender type decides which pages are told of a change, so pages
        /// do not call each other directly. Form-originated messages raise state flags so that
        /// handler events fired by the updates are ignored.
        /// </summary>
        public void UpDateStructuralUIAdapter(object sender, StructuralMessage structuralMessage)
        {
            //구조부재특성 정의 Form에서 요청된 Message
            if (sender is StructuralPropertyForm)
            {
                switch (structuralMessage)
                {
                    case StructuralMessage.SPROTYPE_CHANGED:
                        _IsSproTypeChanging = true;
                        // Keeps the record's element type in step with the combo before the member
                        // page reacts, since the add and modify handlers switch on nElemType.
                        CurSproData.nElemType = cmbType.GetCurSelKey();    // StructuralPropertyForm에서 SproType 값 변화시 CurSproData.nElemType값의 상시 변경 확인 처리
                        UpdateStandardByType();
                        _membPage.UpDateStructuralUIAdapter(sender, structuralMessage);
                        // Cleared only after the member page has handled the change, so events
                        // raised during that handling are still ignored by the form's own
                        // handlers.
                        _IsSproTypeChanging = false;
                        break;
                    // No flag is raised here; the standard name is copied into the record before
                    // the member page is told of the change.
                    case StructuralMessage.STANDARD_CHANGED:
                        CurSproData.strStandard = GetCurStandardCombo();
                        _membPage.UpDateStructuralUIAdapter(sender, structuralMessage);
                        break;
                    case StructuralMessage.LIST_SELECTED:
                        // Order matters: InitCtrls loads the records, the member page reacts,
                        // UpdateUIByType lays out and refreshes the visible page, and
                        // UpdateDataByType fills the hidden ones. The flag stops InitCtrls from
                        // reselecting the row and stops combo events from being dispatched again.
                        _IsReLoading = true;
                        // UpdateUIByList returns true in every case shown, so this branch runs
                        // each time.
                        if (UpdateUIByList())
                        {
                            InitCtrls();
                            _membPage.UpDateStructuralUIAdapter(sender, structuralMessage);
                            UpdateUIByType();
                        }
                        UpdateDataByType();
                        _IsReLoading = false;
                        break;
                    case StructuralMessage.DATA_RESET:
                        _IsReset = true;
                        // The current key is saved so UpdateUIByReset can reuse it when that key
                        // is still unused in the list. SelectedKey is cleared first so InitCtrls
                        // loads defaults.
                        _beforeKey = _selectedKey;
                        SelectedKey = 0;
                        // InitCtrls sees key 0 and loads defaults, after which UpdateUIByReset
                        // picks the key and UpdateUIByType lays out the controls for the default
                        // type.
                        InitCtrls();
                        _membPage.UpDateStructuralUIAdapter(sender, structuralMessage);
                        UpdateUIByReset();
                        UpdateUIByType();
                        _IsReset = false;
                        break;
                }
            }
            //멤버정보 Page에서 요청된 Message
            else if (sender is StructuralPropertyMembPage)
            {                
                switch (structuralMessage)
                {
                    case StructuralMessage.SPROTYPE_CHANGED:                        
                        // Section and material pages are updated only for types that keep the
                        // stiffness tabs visible.
                        if (UpdateUIByType())
                        {                            
                            _stifPage.UpDateStructuralUIAdapter(sender, structuralMessage);
                            _matlPage.UpDateStructuralUIAdapter(sender, structuralMessage);
                        }                       
                        break;

                    // These four changes go to both tab pages whatever the element type.
                    case StructuralMessage.STANDARD_CHANGED:
                    case StructuralMessage.SHAPE_CHAGNED:
                    case StructuralMessage.LIST_SELECTED:
                    case StructuralMessage.DATA_RESET:
                        _stifPage.UpDateStructuralUIAdapter(sender, structuralMessage);
                        _matlPage.UpDateStructuralUIAdapter(sender, structuralMessage);
                        break;

                    // Sub-shape and taper changes only matter to the section page.
                    case StructuralMessage.SUBSHAPE_CHANGED:
                        _stifPage.UpDateStructuralUIAdapter(sender, structuralMessage);
                        break;

                    case StructuralMessage.TAPERED_CHANGED:
                        _stifPage.UpDateStructuralUIAdapter(sender, structuralMessage);
                        break;

                    // The section tab is brought forward before both tab pages are told of the new
                    // size.
                    case StructuralMessage.SIZE1_CHANGED:
                    case StructuralMessage.SIZE2_CHANGED:
                        UpdateUIBySize();
                        _stifPage.UpDateStructuralUIAdapter(sender, structuralMessage);
                        _matlPage.UpDateStructuralUIAdapter(sender, structuralMessage);
                        break;

                    case StructuralMessage.MATERIAL_CHANGED:
                    case StructuralMessage.CONCRETE_CHANGED:
                    case StructuralMessage.STEEL_CHANGED:
                        _matlPage.UpDateStructuralUIAdapter(sender, structuralMessage);
                        // For a user-defined section, a material change also affects the section
                        // page.
                        if (CurSproData.Matl.nMatlType == (uint)D_SPRO_MATERIAL._USERSECT)
                        {
                            _stifPage.UpDateStructuralUIAdapter(sender, structuralMessage);                        
                        }
                        break;

                    // These messages are accepted from the member page but cause no forwarding
                    // from the form.
                    case StructuralMessage.SIZE1_RADIO_CHANGED:
                    case StructuralMessage.SIZE2_RADIO_CHANGED:
                    case StructuralMessage.CONCRETE_RADIO_CHANGED:
                    case StructuralMessage.STEEL_RADIO_CHANGED:
                    case StructuralMessage.CONCRETE_ENABLED:
                    case StructuralMessage.STEEL_ENABLED:                    
                    case StructuralMessage.INSTALL_CHANGED:    
                    case StructuralMessage.TIP_CHANGED:    
                    case StructuralMessage.CORROSION_CHANGED:    
                    case StructuralMessage.TIPCLOSE_CHANGED:    
                        break;
                }
            }
            //단면정보 Page에서 요청된 Message
            else if (sender is StructuralPropertyStifPage)
            {
               
            }
            //재질정보 Page에서 요청된 Message
            else if (sender is StructuralPropertyMatlPage)
            {
                switch (structuralMessage)
                {
                    // A material change from the material page goes back to the member page, and
                    // on to the section page only for a user-defined section.
                    case StructuralMessage.MATERIAL_CHANGED:
                        _membPage.UpDateStructuralUIAdapter(sender, structuralMessage);
                        if (CurSproData.Matl.nMatlType == (uint)D_SPRO_MATERIAL._USERSECT)
                        {
                            _stifPage.UpDateStructuralUIAdapter(sender, structuralMessage);                        
                        }
                        break;
                }
            }
        }
        #endregion

        #region NotifyUpdateImplementation
        /// <summary>
        /// Reacts only to the after-buffer hint and walks the update buffer in order. A modify
        /// arrives as a pair: SPRO_MFD carries the key before the change, and the following
        /// SPRO_MFS carries the key after it. beforeKey carries the MFD key across to the MFS
        /// entry.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != D_UPDATE._BUFFER_AFTER)
                return;

            DBAdapter DBSvr = DBAdapter.GetDocPoint();
            DBSvr.isConnectDB();

            if (DBSvr == null)
                return;

            // An empty buffer means there is nothing to replay.
            if (DBSvr.NCurrentBufferSize < 1)
                return;

            uint key = 0;
            // Seeded with GetSproNewKey so that an MFS with no preceding MFD still has a value; it
            // is reset to 0 after each MFS so one MFD is never reused for a second MFS.
            uint beforeKey = DBSvr.attrAdapter.GetSproNewKey();
            // Entries are handled in buffer order, so an MFD must come before the MFS it pairs
            // with.
            for (int i = 0; i < DBSvr.NCurrentBufferSize; i++)
            {
                int nOperation = DBSvr.UpdateCommand[i];
                key = (uint)DBSvr.UpdateKey[i];

                // A new key appends a row. SPRO_DEL removes every matching row, and operations not
                // listed here are skipped.
                if (nOperation == D_CMD.SPRO_ADD)
                {
                    // _IsInit is raised around the insert so list changes made by InsertItem do
                    // not reach lstAttrSelChanged while the buffer is being replayed.
                    _IsInit = true;
                    InsertItem(key);
                    _IsInit = false;
                }
                else if (nOperation == D_CMD.SPRO_DEL)
                    DeleteItem(key);
                else if (nOperation == D_CMD.SPRO_MFS)
                {
                    // Argument names are swapped against the buffer meaning: the first argument
                    // (the MFS key) is matched against list text, and the second (the MFD key held
                    // in beforeKey) is written into the item and read from the database.
                    ModifyItem(key, beforeKey);
                    beforeKey = 0;
                }
                else if (nOperation == D_CMD.SPRO_MFD)
                    beforeKey = key;
            }
        }

        /// <summary>
        /// Appends one row for a newly stored record and makes it the current key. Nothing is added
        /// if the database cannot be reached or the record cannot be read.
        /// </summary>
        private void InsertItem(uint key)
        {
            DBAdapter DBSvr = DBAdapter.GetDocPoint();

            if (DBSvr.isConnectDB() == false)
                return;

            T_SPRO_D_CS data = new T_SPRO_D_CS();
            if (DBSvr.attrAdapter.GetSpro(key, data) == false)
                return;

            // Makes the just-added record the current key, so a following modify uses it as the
            // existing key.
            SelectedKey = key;

            ListViewItem itemAdd = new ListViewItem();
            itemAdd.Text = key.ToString();
            itemAdd.SubItems.Add(data.strName);
            lstAttr.Items.Add(itemAdd);
            // New rows go to the end without re-sorting, and the list scrolls to show them.
            lstAttr.EnsureVisible(lstAttr.Items[lstAttr.Items.Count - 1].Index);
        }

        /// <summary>
        /// Every list row whose key text equals oldKey is rewritten with newKey and the name stored
        /// under newKey. Rows whose text does not parse as uint are skipped. If the lookup of
        /// newKey fails, the row is left unchanged.
        /// </summary>
        private void ModifyItem(uint oldKey, uint newKey)
        {
            DBAdapter DBSvr = DBAdapter.GetDocPoint();

            if (DBSvr.isConnectDB() == false)
                return;

            T_SPRO_D_CS data = new T_SPRO_D_CS();

            uint key = 0;
            for (int i = 0; i < lstAttr.Items.Count; i++)
            {
                if (!uint.TryParse(lstAttr.Items[i].Text, out key))
                    continue;

                if (oldKey != key)
                    continue;

                if(DBSvr.attrAdapter.GetSpro(newKey, data))
                {
                    lstAttr.Items[i].Text = newKey.ToString();
                    // The name is written into the last column of the row, which is the name
                    // column.
                    lstAttr.Items[i].SubItems[lstAttr.Items[i].SubItems.Count - 1].Text = data.strName;
                    lstAttr.EnsureVisible(i);
                }
            }
            // Redraws the list once after all rows are updated.
            lstAttr.Update();
        }

        /// <summary>
        /// Matching rows are removed from the highest index down so earlier
        /// indices stay valid; after that, the selection moves to the row that took the first
        /// removed row's place. Example: 5 rows, row 2 removed, 4 left; 2 &lt; 3, so row 2 is
        /// selected. If the last row is removed, the new last row is selected.
        /// </summary>
        private void DeleteItem(uint key)
        {
            // Only used to skip the work when the list is empty.
            int iSelectItem = lstAttr.Items.Count;

            if (iSelectItem < 1)
                return;

            List<int> listIndex = new List<int>();

            uint keyValue = 0;
            for (int i = 0; i < lstAttr.Items.Count; i++)
            {
                if (!uint.TryParse(lstAttr.Items[i].Text, out keyValue))
                    continue;
                if (key != keyValue)
                    continue;

                listIndex.Add(i);
            }

            // The indices are collected in ascending order; the reverse walk below relies on that
            // order.
            listIndex.Sort();
            for (int i = (listIndex.Count - 1); i >= 0; i--)
                lstAttr.Items.RemoveAt(listIndex[i]);

            lstAttr.Update();
            // All rows are deselected first. The empty selection this causes is ignored by
            // lstAttrSelChanged, but selecting the new row below raises LIST_SELECTED, since
            // notifyUpdate raises no flag for deletes. The form therefore reloads with the
            // neighbouring record.
            foreach (ListViewItem item in lstAttr.Items)
                item.Selected = false;

            int nSelectedIndex = -1;
            if (listIndex.Count > 0 && lstAttr.Items.Count > 0)
            {
                if (listIndex[0] < lstAttr.Items.Count - 1)
                    nSelectedIndex = listIndex[0];
                else
                    nSelectedIndex = lstAttr.Items.Count - 1;
            }

            if (nSelectedIndex >= 0)
            {
                lstAttr.Items[nSelectedIndex].Selected = true;
                lstAttr.EnsureVisible(nSelectedIndex);
            }
        }

        /// <summary>
        /// Only asks the database to delete. The list itself is updated later, when the SPRO_DEL
        /// notification reaches DeleteItem. Rows whose text does not parse are left out of the
        /// delete.
        /// </summary>
        private void DeleteItems()
        {
            int iSelectItem = lstAttr.SelectedItems.Count;

            if (iSelectItem < 1)
                return;

            List<uint> keyList = new List<uint>();
            foreach(ListViewItem item in lstAttr.SelectedItems)
            {
                uint key = 0;
                if (uint.TryParse(item.Text, out key))
                    keyList.Add(key);
            }

            DBAdapter DBSvr = DBAdapter.GetDocPoint();
            if (DBSvr.isConnectDB() == false)
                return;

            // All selected keys are sent in one call.
            DBSvr.attrAdapter.DelSpro(keyList.ToArray());
        }
        #endregion

        #region Window Event Handler
        /// <summary>
        /// Registers for database update notifications only while a window handle exists, and
        /// unregisters when the handle is destroyed.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            NotifyCtrl.connect(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }

        /// <summary>
        /// Pages are created after InitCtrls, so InitCtrls must not touch them on first load.
        /// _IsLoading keeps the combo and list events raised during setup from being dispatched.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            _IsLoading = true;

            // The list is filled before InitCtrls so that an existing SelectedKey finds its row to
            // select.
            InitList();
            InitCtrls();
            InitializePageComponent();
            // Run after the pages exist, because it shows, hides and refreshes them.
            UpdateUIByType();            
            
            _IsLoading = false;
        }

        /// <summary>
        /// Disposes the pages that OnLoadForm created. The null checks cover a close in which they
        /// were never created.
        /// </summary>
        private void OnClosingForm(object sender, FormClosedEventArgs e)
        {
            if (_membPage != null)
                _membPage.Dispose();
            if (_linkPage != null)
                _linkPage.Dispose();
            if (_psprPage != null)
                _psprPage.Dispose();
            if (_rigdPage != null)
                _rigdPage.Dispose();
            if (_intfPage != null)
                _intfPage.Dispose();
            if (_stifPage != null)
                _stifPage.Dispose();
            if (_matlPage != null)
                _matlPage.Dispose();
        }
        
        /// <summary>
        /// A reset requested while another programmatic update is running is dropped.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (IsStateChanging())
                return;

            UpDateStructuralUIAdapter(this, StructuralMessage.DATA_RESET);
        }

        /// <summary>
        /// The ID must parse as uint; a non-numeric ID returns silently. The record is routed to
        /// the add call that matches its element type, and on success the next free key is shown
        /// for the next entry. The list is updated later by the SPRO_ADD notification.
        /// </summary>
        private void btnAddClicked(object sender, EventArgs e)
        {
            DBAdapter DBSvr = DBAdapter.GetDocPoint();
            DBSvr.isConnectDB();

            if (txtID.Text == "")
            {
                MessageBox.Show( TM._LS("IDS_ERROR_NO_ID"), DBAdapter.GetProductName());
                return;
            }
            
            uint key = 0;
            if (!uint.TryParse(txtID.Text, out key))
                return;

            if (txtName.Text == string.Empty)
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), DBAdapter.GetProductName());
                return;
            }

            // Fields are copied from the controls into the shared record before dispatch, so the
            // record stored is what the dialog shows.
            CurSproData.strName = txtName.Text;
            // SelectedItem is read without a null check here, unlike in the modify handler.
            CurSproData.strStandard = cmbStandard.SelectedItem.ToString();
            double dSpacing;
            if (!double.TryParse(txtSpacing.Text, out dSpacing))
            {
                MessageBox.Show(TM._LS("IDS_ERR_INVALID_VALUE"), DBAdapter.GetProductName());
                return;
            }
            CurSproData.Sect.dSpacing = dSpacing;
            // Material database names come from the member page, replacing the user-defined marker
            // set by InitCtrls.
            CurSproData.Matl.Prop1.strDBName = _membPage.GetConcreteData();
            CurSproData.Matl.Prop2.strDBName = _membPage.GetSteelData();

            // The call is chosen by the record's element type, which SPROTYPE_CHANGED keeps in
            // step with the combo.
            D_SPRO_TYPE type = (D_SPRO_TYPE)CurSproData.nElemType;
            bool isSuccess = false;
            switch (type)
            {
                case D_SPRO_TYPE._INTMDLG:
                    _intfPage.Dlg2Data();
                    isSuccess = DBSvr.attrAdapter.AddSproIntf(key, CurSproData, CurIntfData);
                    break;
                // Link body and point spring each pull from their own page but store through the
                // same spring record and add call.
                case D_SPRO_TYPE._LINKBODY:
                case D_SPRO_TYPE._POINTSPRNG:
                    if (type == D_SPRO_TYPE._LINKBODY)
                        _linkPage.Dlg2Data();
                    else
                        _psprPage.Dlg2Data();

					isSuccess = DBSvr.attrAdapter.AddSproSprn(key, CurSproData, CurSprnData);
					break;
                case D_SPRO_TYPE._PILE:
                    _pilePage.Dlg2Data();
                    isSuccess = DBSvr.attrAdapter.AddSproPile(key, CurSproData, CurPileData);
                    break;
                // The rigid model page also writes into the spring record and is stored with the
                // spring add call.
                case D_SPRO_TYPE._RIGOMODEL:
                    _rigdPage.Dlg2Data();
                    isSuccess = DBSvr.attrAdapter.AddSproSprn(key, CurSproData, CurSprnData);
                    break;

                case D_SPRO_TYPE._GEOGRID:
                    _geoGridPage.Dlg2Data();
                    isSuccess = DBSvr.attrAdapter.AddSproGgrd(key, CurSproData, CurGgrdData);
                    break;
                // No page is read before these calls, so the LEM and equivalent-line records are
                // stored as they are currently held.
                case D_SPRO_TYPE._EQLINER:
                case D_SPRO_TYPE._PANEL:
                case D_SPRO_TYPE._SHELL:
                case D_SPRO_TYPE._PIPE:
                    isSuccess = DBSvr.attrAdapter.AddSproLem(key, CurSproData, CurLEMData);
                    break;
                case D_SPRO_TYPE._PILESLJ:
                    isSuccess = DBSvr.attrAdapter.AddSproEqln(key, CurSproData, CurEqlnData);
                    break;
                default:
                    isSuccess = DBSvr.attrAdapter.AddSpro(key, CurSproData);
                    break;
            }

            // On failure the ID and name stay as entered, so the user can correct them and retry.
            if(isSuccess)
            {
                txtID.Text = DBSvr.attrAdapter.GetSproNewKey().ToString();
                txtName.Text = string.Empty;
            }
        }

        /// <summary>
        /// SelectedKey is the record being changed and key is the ID typed by the user, so changing
        /// the ID field changes the record's key. The list is updated from the MFD and MFS
        /// notification pair.
        /// </summary>
        private void btnModifyClicked(object sender, EventArgs e)
        {
            DBAdapter DBSvr = DBAdapter.GetDocPoint();
            DBSvr.isConnectDB();

            if (txtID.Text == "")
            {
                MessageBox.Show( TM._LS("IDS_ERROR_NO_ID"), DBAdapter.GetProductName());
                return;
            }

			uint key = 0;
            if (!uint.TryParse(txtID.Text, out key))
            	return;

            CurSproData.strName = txtName.Text;
            // With no standard selected, the record keeps the standard it already had.
            if(cmbStandard.SelectedItem != null)
                CurSproData.strStandard = cmbStandard.SelectedItem.ToString();
            double dSpacing;
            if (!double.TryParse(txtSpacing.Text, out dSpacing))
            {
                MessageBox.Show(TM._LS("IDS_ERR_INVALID_VALUE"), DBAdapter.GetProductName());
                return;
            }
            CurSproData.Sect.dSpacing = dSpacing;
            CurSproData.Matl.Prop1.strDBName = _membPage.GetConcreteData();
            CurSproData.Matl.Prop2.strDBName = _membPage.GetSteelData();

            // Same dispatch as the add handler, except each call takes the current key and the new
            // key. The list and fields are updated only through the MFD and MFS notifications.
            D_SPRO_TYPE type = (D_SPRO_TYPE)CurSproData.nElemType;
            switch (type)
            {
                case D_SPRO_TYPE._INTMDLG:
                    _intfPage.Dlg2Data();
                    DBSvr.attrAdapter.ModifySproIntf(SelectedKey, key, CurSproData, CurIntfData);
                    break;
                case D_SPRO_TYPE._LINKBODY:
                case D_SPRO_TYPE._POINTSPRNG:
                    if (type == D_SPRO_TYPE._LINKBODY)
                        _linkPage.Dlg2Data();
                    else
                        _psprPage.Dlg2Data();

                    DBSvr.attrAdapter.ModifySproSprn(SelectedKey, key, CurSproData, CurSprnData);
                    break;
                case D_SPRO_TYPE._PILE:
                    _pilePage.Dlg2Data();
                    DBSvr.attrAdapter.ModifySproPile(SelectedKey, key, CurSproData, CurPileData);
                    break;
                case D_SPRO_TYPE._RIGOMODEL:
                    _rigdPage.Dlg2Data();
                    DBSvr.attrAdapter.ModifySproSprn(SelectedKey, key, CurSproData, CurSprnData);
                    break;
                case D_SPRO_TYPE._GEOGRID:
                    _geoGridPage.Dlg2Data();
                    DBSvr.attrAdapter.ModifySproGgrd(SelectedKey, key, CurSproData, CurGgrdData);
                    break;
                case D_SPRO_TYPE._EQLINER:
                case D_SPRO_TYPE._PANEL:
                case D_SPRO_TYPE._SHELL:
                case D_SPRO_TYPE._PIPE:
                    DBSvr.attrAdapter.ModifySproLem(SelectedKey, key, CurSproData, CurLEMData);
                    break;
                case D_SPRO_TYPE._PILESLJ:
                    DBSvr.attrAdapter.ModifySproEqln(SelectedKey, key, CurSproData, CurEqlnData);
                    break;
                default:
                    DBSvr.attrAdapter.ModifySpro(SelectedKey, key, CurSproData);
                    break;
            }
        }
        
        /// <summary>
        /// Both the Delete button and the Delete key go through DeleteItems.
        /// </summary>
        private void btnDeleteClicked(object sender, EventArgs e)
        {
            DeleteItems();
        }

        private void btnCloseClicked(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only user changes to the type reach the hub; changes made by InitCtrls or a reset are
        /// dropped by the state check.
        /// </summary>
        private void cmbTypeSelChanged(object sender, EventArgs e)
        {
            if (IsStateChanging())
                return;

            UpDateStructuralUIAdapter(this, StructuralMessage.SPROTYPE_CHANGED);
        }

        /// <summary>
        /// Standard changes made while the type is changing are dropped here, because
        /// UpdateStandardByType refills the list during SPROTYPE_CHANGED.
        /// </summary>
        private void cmbStandardSelChanged(object sender, EventArgs e)
        {
            if (IsStateChanging())
                return;

            UpDateStructuralUIAdapter(this, StructuralMessage.STANDARD_CHANGED);
        }

        private void tabStiffnessSelChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Deletes the selected rows' records when Delete is pressed in the list; other keys are
        /// left to the control.
        /// </summary>
        public void lstAttr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                DeleteItems();
        }

        /// <summary>
        /// Ignores selection changes that come from code and the empty selection seen while the
        /// selection moves between rows.
        /// </summary>
        private void lstAttrSelChanged(object sender, EventArgs e)
        {
            if (IsStateChanging())
                return;

            if (lstAttr.SelectedItems.Count < 1)
                return;

            UpDateStructuralUIAdapter(this, StructuralMessage.LIST_SELECTED);
        }

        /// <summary>
        /// Forwards F1 help to the main form's online help, but only when the database is connected
        /// and a main form exists.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter DBSvr = DBAdapter.GetDocPoint();
            if (DBSvr.isConnectDB() == false)
                return;

            FormMainBase formMain = DBSvr.CtrlManager.FormMain;
            if (formMain != null)
                formMain.ExecuteOnlineHelp(sender, hlpevent);
        }
        #endregion

        #region Control Variables
        /// <summary>
        /// Owns the components created with it in InitializeComponent, and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private System.Windows.Forms.GroupBox grpList;
        private System.Windows.Forms.ListView lstAttr;
        private System.Windows.Forms.ColumnHeader colID;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.GroupBox grpGeneral;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.TextBox txtID;
        
        /// <summary>
        /// Combo holding key and text pairs. The key is the D_SPRO_TYPE number, read through
        /// GetCurSelKey and set through SetCurrentSelByKey.
        /// </summary>
        private MComboBoxStrNData cmbType;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblStandard;
        /// <summary>
        /// Plain string combo. The record stores the displayed standard name, and InitCtrls matches
        /// it back by text.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbStandard;
        private System.Windows.Forms.Label lblSpacing;
        private System.Windows.Forms.TabControl tabStiffness;
        private System.Windows.Forms.TabPage tabPageSection;
        private System.Windows.Forms.TabPage tabPageMaterial;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// Host for the panel pages. UpdateUIByType moves and resizes it to fit the page shown.
        /// </summary>
        private System.Windows.Forms.Panel panelSize;
        /// <summary>
        /// Spacing input in length units. The handlers parse its text as a double before storing it
        /// in the section data.
        /// </summary>
        private UnitText txtSpacing;
        private UnitLable untSpacing;
        private Button btnReset;
        private TabPage tabPagePile;
        #endregion
    }
}
