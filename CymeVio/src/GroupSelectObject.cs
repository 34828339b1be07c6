/*
 * Lets the user pick an object type from a combo box and then select objects of that type with a
 * selection button. The list given to SelectTypeList fills the combo. Choosing an entry raises
 * SelectedIndexChanged, which copies the matching SelectType into the button. The selected keys
 * and edge sides are read straight from the button, and its key-list change event is re-raised as
 * SelectedKeyListChanged. Language updates are received while the window handle exists, and
 * outside design time ResetSelectType runs when the control is created.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GTS2D_adp;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace CymeVio
{
    /// <summary>
    /// Combines a type combo box with a selection button. Each combo index is the same as the index
    /// into _selectTypeList, because items are added in list order.
    /// </summary>
    public class GroupSelectObject : UserControl, ObserverLanguage
    {
        public delegate void SelectedKeyListChangedEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised after the selection button's key list changes. See
        /// btnSelectObjects_SelectedKeyListChanged.
        /// </summary>
        public event SelectedKeyListChangedEventHandler SelectedKeyListChanged;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpObject;
        private GTS2D_adp.SelectButton btnSelectObjects;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label lblType;

        /// <summary>
        /// Content visibility makes the designer serialize the list's items rather than the list
        /// property itself.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
        public List<SelectType> SelectTypeList
        {
            set
            {
                // The caller's list object is kept by reference, so entries added to it later
                // change SelectedType lookups but not the combo until ResetSelectType runs.
                _selectTypeList = value;
                // The designer never fills the combo, so design-time views show no runtime type
                // names.
                if (ProgramGlobal.InDesignTime)
                    return;
                // Items are cleared and re-added here. ResetSelectType rebuilds the whole
                // list when the control is created.
                cmbType.Items.Clear();
                foreach (SelectType type in _selectTypeList)
                    cmbType.Items.Add(EnumSelectType.ToString(type));
            }
            get { return _selectTypeList; }
        }

        [Browsable(false)]
        public SelectType SelectedType
        {
            get
            {
                // With no combo selection, callers get _NONE instead of an out-of-range list
                // index.
                if (cmbType.SelectedIndex < 0)
                    return SelectType._NONE;
                return _selectTypeList[cmbType.SelectedIndex];
            }
        }

        public int SelectedIndex
        {
            get { return cmbType.SelectedIndex; }
            // Setting the index raises SelectedIndexChanged. On a non-empty combo, setting -1 is
            // turned back into 0 by UpdateSelectButtonState, so the button always gets a real
            // type.
            set { cmbType.SelectedIndex = value; }
        }

        private List<SelectType> _selectTypeList = new List<SelectType>();

        public GroupSelectObject()
        {
            InitializeComponent();
            // This sets the texts once at construction. Later language changes arrive through
            // LangUpdate after the handle is attached.
            ApplyLanguage();
        }

        public void ApplyLanguage()
        {
            grpObject.Text = TM._LS(nameof(TM.IDS_CMD_GRP_OBJECT));
            btnSelectObjects.Text = TM._LS(nameof(TM.IDS_CMD_SELECT_SHAPE));
            lblType.Text = TM._LS(nameof(TM.IDS_KIND));
        }

        public void LangUpdate()
        {
            ApplyLanguage();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Attached while a handle exists and detached in OnHandleDestroyed, so language
            // changes reach only live controls.
            TM.INSTANCE.LangAttach(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            TM.INSTANCE.LangDetach(this);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (ProgramGlobal.InDesignTime)
                return;
            // Unlike the SelectTypeList setter, this also selects the first type, so the button
            // stops using the _ALL default from InitializeComponent.
            ResetSelectType();
        }

        public void ResetSelectType()
        {
            cmbType.Items.Clear();

            foreach (SelectType type in _selectTypeList)
                cmbType.Items.Add(EnumSelectType.ToString(type));

            // Choosing the first entry raises SelectedIndexChanged, which pushes that type into
            // the selection button.
            if (cmbType.Items.Count > 0)
                cmbType.SelectedIndex = 0;
        }

        private void UpdateSelectButtonState()
        {
            // An empty combo leaves the button with the type it already has, _ALL from
            // InitializeComponent.
            if (cmbType.Items.Count == 0)
                return;

            // Setting the index here raises SelectedIndexChanged again, which re-enters this
            // method with a valid index.
            if (SelectedIndex < 0)
                SelectedIndex = 0;

            // When the index was fixed above, the re-entrant call has already set the type, and
            // this outer call sets the same value again.
            btnSelectObjects.SelectType = SelectedType;
        }

        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateSelectButtonState();
        }

        public List<uint> GetSelectedKeyList()
        {
            // All selection state lives in the button. The combo only decides which kind of object
            // the button picks.
            return btnSelectObjects.GetSelectedKeyList();
        }

        public Dictionary<uint, EdgeSide> GetSelectedEdgeDictionary()
        {
            return btnSelectObjects.GetSelectedEdgeDictionary();
        }

        public void DeselectSelectedKeys()
        {
            btnSelectObjects.DeselectSelectedKeys();
        }

        private void btnSelectObjects_SelectedKeyListChanged(object sender, EventArgs e)
        {
            // The event is forwarded with the selection button as sender.
            SelectedKeyListChanged?.Invoke(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. ApplyLanguage replaces the group, button and label texts set here with
        /// localized strings.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupSelectObject));
            this.grpObject = new System.Windows.Forms.GroupBox();
            this.btnSelectObjects = new GTS2D_adp.SelectButton();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.grpObject.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpObject
            // 
            this.grpObject.Controls.Add(this.btnSelectObjects);
            this.grpObject.Controls.Add(this.cmbType);
            this.grpObject.Controls.Add(this.lblType);
            this.grpObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpObject.Location = new System.Drawing.Point(0, 0);
            this.grpObject.Name = "grpObject";
            this.grpObject.Size = new System.Drawing.Size(272, 76);
            this.grpObject.TabIndex = 4;
            this.grpObject.TabStop = false;
            this.grpObject.Text = "객체선택";
            // 
            // btnSelectObjects
            // 
            this.btnSelectObjects.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnSelectObjects.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectObjects.Checked = true;
            this.btnSelectObjects.GroupControl = null;
            this.btnSelectObjects.GroupMode = true;
            this.btnSelectObjects.Image = (System.Drawing.Image)resources.GetObject("btnSelectObjects.Image");
            this.btnSelectObjects.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectObjects.InActiveForm = true;
            this.btnSelectObjects.Location = new System.Drawing.Point(6, 44);
            this.btnSelectObjects.MultiSelectionMode = true;
            this.btnSelectObjects.Name = "btnSelectObjects";
            this.btnSelectObjects.OrgText = "";
            this.btnSelectObjects.SelectMode = true;
            this.btnSelectObjects.SelectType = GTS2D_adp.SelectType._ALL;
            this.btnSelectObjects.Size = new System.Drawing.Size(257, 23);
            this.btnSelectObjects.TabIndex = 11;
            this.btnSelectObjects.TabStop = true;
            this.btnSelectObjects.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectObjects.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectObjects.UseVisualStyleBackColor = true;
            this.btnSelectObjects.SelectedKeyListChanged += new GTS2D_adp.SelectButton.SelectedKeyListChangedEventHandler(this.btnSelectObjects_SelectedKeyListChanged);
            // 
            // cmbType
            // 
            this.cmbType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmbType.DropDownHeight = 200;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.IntegralHeight = false;
            this.cmbType.Location = new System.Drawing.Point(84, 18);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(179, 20);
            this.cmbType.TabIndex = 1;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(6, 18);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(43, 20);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "종류";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GroupSelectObject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.grpObject);
            this.Name = "GroupSelectObject";
            this.Size = new System.Drawing.Size(272, 76);
            this.grpObject.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
