namespace CymeVio {
	partial class AutoMesh {
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		/// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CymeVio.AutoMesh));
			this.btnAdvancedOption = new System.Windows.Forms.Button();
			this.grpMeshSet = new System.Windows.Forms.GroupBox();
			this.cmbMeshSet = new System.Windows.Forms.ComboBox();
			this.chkAddNewMeshset = new System.Windows.Forms.CheckBox();
			this.grpAttribute = new System.Windows.Forms.GroupBox();
			this.cmbAttr = new GTS2D_adp.ComboAttr(this.components);
			this.edtAttr = new GTS2D_adp.EditAttr();
			this.btnAttribute = new System.Windows.Forms.Button();
			this.chkMeshInnerDomain = new System.Windows.Forms.CheckBox();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnPreview = new System.Windows.Forms.Button();
			this.grpMeshSize = new System.Windows.Forms.GroupBox();
			this.txtElementSize = new GTS2D_adp.UnitText(this.components);
			this.ulbElementSize = new GTS2D_adp.UnitLable(this.components);
			this.rdoDivision = new System.Windows.Forms.RadioButton();
			this.rdoElementSize = new System.Windows.Forms.RadioButton();
			this.chkIncludeInteriorEdge = new System.Windows.Forms.CheckBox();
			this.frmObject = new System.Windows.Forms.GroupBox();
			this.btnSelectInteriorPoints = new GTS2D_adp.SelectButton();
			this.btnSelectObjects = new GTS2D_adp.SelectButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.rdoSurface = new System.Windows.Forms.RadioButton();
			this.rdoArea = new System.Windows.Forms.RadioButton();
			this.rdoEdge = new System.Windows.Forms.RadioButton();
			this.chkAssign = new System.Windows.Forms.CheckBox();
			this.grpMeshSet.SuspendLayout();
			this.grpAttribute.SuspendLayout();
			this.grpMeshSize.SuspendLayout();
			this.frmObject.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnAdvancedOption
			// 
			this.btnAdvancedOption.Location = new System.Drawing.Point(12, 348);
			this.btnAdvancedOption.Name = "btnAdvancedOption";
			this.btnAdvancedOption.Size = new System.Drawing.Size(268, 23);
			this.btnAdvancedOption.TabIndex = 4;
			this.btnAdvancedOption.Text = "추가옵션";
			this.btnAdvancedOption.UseVisualStyleBackColor = true;
			this.btnAdvancedOption.Click += new System.EventHandler(this.btnAdvancedOption_Click);
			// 
			// grpMeshSet
			// 
			this.grpMeshSet.Controls.Add(this.cmbMeshSet);
			this.grpMeshSet.Controls.Add(this.chkAddNewMeshset);
			this.grpMeshSet.Location = new System.Drawing.Point(12, 262);
			this.grpMeshSet.Name = "grpMeshSet";
			this.grpMeshSet.Size = new System.Drawing.Size(267, 80);
			this.grpMeshSet.TabIndex = 3;
			this.grpMeshSet.TabStop = false;
			this.grpMeshSet.Text = "요소망세트";
			// 
			// cmbMeshSet
			// 
			this.cmbMeshSet.Location = new System.Drawing.Point(7, 19);
			this.cmbMeshSet.Name = "cmbMeshSet";
			this.cmbMeshSet.Size = new System.Drawing.Size(254, 20);
			this.cmbMeshSet.TabIndex = 0;
			this.cmbMeshSet.DropDown += new System.EventHandler(this.cmbMeshSet_DropDown);
			// 
			// chkAddNewMeshset
			// 
			this.chkAddNewMeshset.Location = new System.Drawing.Point(6, 44);
			this.chkAddNewMeshset.Name = "chkAddNewMeshset";
			this.chkAddNewMeshset.Size = new System.Drawing.Size(233, 32);
			this.chkAddNewMeshset.TabIndex = 5;
			this.chkAddNewMeshset.Text = "같은 이름 존재시 새로운 요소망 생성";
			this.chkAddNewMeshset.UseVisualStyleBackColor = true;
			// 
			// grpAttribute
			// 
			this.grpAttribute.Controls.Add(this.cmbAttr);
			this.grpAttribute.Controls.Add(this.edtAttr);
			this.grpAttribute.Controls.Add(this.btnAttribute);
			this.grpAttribute.Location = new System.Drawing.Point(13, 206);
			this.grpAttribute.Name = "grpAttribute";
			this.grpAttribute.Size = new System.Drawing.Size(267, 50);
			this.grpAttribute.TabIndex = 2;
			this.grpAttribute.TabStop = false;
			this.grpAttribute.Text = "특성";
			// 
			// cmbAttr
			// 
			this.cmbAttr.DisplayMember = "strValue";
			this.cmbAttr.DropDownHeight = 200;
			this.cmbAttr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAttr.FormattingEnabled = true;
			this.cmbAttr.IntegralHeight = false;
			this.cmbAttr.IsMeasuring = true;
			this.cmbAttr.Location = new System.Drawing.Point(53, 21);
			this.cmbAttr.Name = "cmbAttr";
			this.cmbAttr.Size = new System.Drawing.Size(177, 20);
			this.cmbAttr.TabIndex = 1;
			this.cmbAttr.ValueMember = "Key";
			this.cmbAttr.SelectedIndexChanged += new System.EventHandler(this.cmbAttr_SelectedIndexChanged);
			// 
			// edtAttr
			// 
			this.edtAttr.Location = new System.Drawing.Point(7, 21);
			this.edtAttr.Name = "edtAttr";
			this.edtAttr.Size = new System.Drawing.Size(40, 21);
			this.edtAttr.TabIndex = 0;
			this.edtAttr.Text = "0";
			this.edtAttr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// btnAttribute
			// 
			this.btnAttribute.Image = global::CymeVio.Properties.Resources.Attribute_16;
			this.btnAttribute.Location = new System.Drawing.Point(236, 21);
			this.btnAttribute.Name = "btnAttribute";
			this.btnAttribute.Size = new System.Drawing.Size(25, 23);
			this.btnAttribute.TabIndex = 2;
			this.btnAttribute.UseVisualStyleBackColor = true;
			this.btnAttribute.Click += new System.EventHandler(this.btnAttribute_Click);
			// 
			// chkMeshInnerDomain
			// 
			this.chkMeshInnerDomain.Enabled = false;
			this.chkMeshInnerDomain.Location = new System.Drawing.Point(12, 377);
			this.chkMeshInnerDomain.Name = "chkMeshInnerDomain";
			this.chkMeshInnerDomain.Size = new System.Drawing.Size(268, 21);
			this.chkMeshInnerDomain.TabIndex = 5;
			this.chkMeshInnerDomain.Text = "내부영역에 요소망 생성";
			this.chkMeshInnerDomain.UseVisualStyleBackColor = true;
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(225, 449);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(55, 23);
			this.btnApply.TabIndex = 10;
			this.btnApply.Text = "적용";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(166, 449);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(55, 23);
			this.btnClose.TabIndex = 9;
			this.btnClose.Text = "닫기";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(105, 449);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(55, 23);
			this.btnOk.TabIndex = 8;
			this.btnOk.Text = "확인";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnPreview
			// 
			this.btnPreview.Image = global::CymeVio.Properties.Resources.preview_16;
			this.btnPreview.Location = new System.Drawing.Point(12, 449);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(25, 23);
			this.btnPreview.TabIndex = 7;
			this.btnPreview.UseVisualStyleBackColor = true;
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// grpMeshSize
			// 
			this.grpMeshSize.Controls.Add(this.txtElementSize);
			this.grpMeshSize.Controls.Add(this.ulbElementSize);
			this.grpMeshSize.Controls.Add(this.rdoDivision);
			this.grpMeshSize.Controls.Add(this.rdoElementSize);
			this.grpMeshSize.Location = new System.Drawing.Point(13, 125);
			this.grpMeshSize.Name = "grpMeshSize";
			this.grpMeshSize.Size = new System.Drawing.Size(267, 75);
			this.grpMeshSize.TabIndex = 1;
			this.grpMeshSize.TabStop = false;
			this.grpMeshSize.Text = "요소망 크기";
			// 
			// txtElementSize
			// 
			this.txtElementSize.Location = new System.Drawing.Point(6, 44);
			this.txtElementSize.Name = "txtElementSize";
			this.txtElementSize.Size = new System.Drawing.Size(196, 21);
			this.txtElementSize.TabIndex = 2;
			this.txtElementSize.Text = "0";
			this.txtElementSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtElementSize.TransValue = true;
			this.txtElementSize.UnitType = gdbAdapter.D_UNITSYS._NONE;
			this.txtElementSize.UnitValue = 0;
			this.txtElementSize.valueTypeDouble = true;
			// 
			// ulbElementSize
			// 
			this.ulbElementSize.Location = new System.Drawing.Point(208, 45);
			this.ulbElementSize.Name = "ulbElementSize";
			this.ulbElementSize.Size = new System.Drawing.Size(53, 21);
			this.ulbElementSize.TabIndex = 3;
			this.ulbElementSize.Text = "m";
			this.ulbElementSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ulbElementSize.UnitType = gdbAdapter.D_UNITSYS._NONE;
			// 
			// rdoDivision
			// 
			this.rdoDivision.AutoSize = true;
			this.rdoDivision.Location = new System.Drawing.Point(137, 21);
			this.rdoDivision.Name = "rdoDivision";
			this.rdoDivision.Size = new System.Drawing.Size(71, 16);
			this.rdoDivision.TabIndex = 1;
			this.rdoDivision.Text = "분할개수";
			this.rdoDivision.UseVisualStyleBackColor = true;
			this.rdoDivision.CheckedChanged += new System.EventHandler(this.rdoMSize_CheckedChanged);
			// 
			// rdoElementSize
			// 
			this.rdoElementSize.AutoSize = true;
			this.rdoElementSize.Checked = true;
			this.rdoElementSize.Location = new System.Drawing.Point(11, 21);
			this.rdoElementSize.Name = "rdoElementSize";
			this.rdoElementSize.Size = new System.Drawing.Size(71, 16);
			this.rdoElementSize.TabIndex = 0;
			this.rdoElementSize.TabStop = true;
			this.rdoElementSize.Text = "요소크기";
			this.rdoElementSize.UseVisualStyleBackColor = true;
			this.rdoElementSize.CheckedChanged += new System.EventHandler(this.rdoMSize_CheckedChanged);
			// 
			// chkIncludeInteriorEdge
			// 
			this.chkIncludeInteriorEdge.Enabled = false;
			this.chkIncludeInteriorEdge.Location = new System.Drawing.Point(12, 398);
			this.chkIncludeInteriorEdge.Name = "chkIncludeInteriorEdge";
			this.chkIncludeInteriorEdge.Size = new System.Drawing.Size(268, 21);
			this.chkIncludeInteriorEdge.TabIndex = 6;
			this.chkIncludeInteriorEdge.Text = "내부 선 포함";
			this.chkIncludeInteriorEdge.UseVisualStyleBackColor = true;
			// 
			// frmObject
			// 
			this.frmObject.Controls.Add(this.btnSelectInteriorPoints);
			this.frmObject.Controls.Add(this.btnSelectObjects);
			this.frmObject.Controls.Add(this.panel1);
			this.frmObject.Location = new System.Drawing.Point(13, 13);
			this.frmObject.Name = "frmObject";
			this.frmObject.Size = new System.Drawing.Size(266, 107);
			this.frmObject.TabIndex = 0;
			this.frmObject.TabStop = false;
			this.frmObject.Text = "객체선택";
			// 
			// btnSelectInteriorPoints
			// 
			this.btnSelectInteriorPoints.Appearance = System.Windows.Forms.Appearance.Button;
			this.btnSelectInteriorPoints.Checked = true;
			this.btnSelectInteriorPoints.GroupControl = null;
			this.btnSelectInteriorPoints.GroupMode = true;
			this.btnSelectInteriorPoints.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectInteriorPoints.Image")));
			this.btnSelectInteriorPoints.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelectInteriorPoints.InActiveForm = true;
			this.btnSelectInteriorPoints.Location = new System.Drawing.Point(6, 77);
			this.btnSelectInteriorPoints.MultiSelectionMode = true;
			this.btnSelectInteriorPoints.Name = "btnSelectInteriorPoints";
			this.btnSelectInteriorPoints.OrgText = "내부 점 선택";
			this.btnSelectInteriorPoints.SelectMode = true;
			this.btnSelectInteriorPoints.SelectType = GTS2D_adp.SelectType.Point;
			this.btnSelectInteriorPoints.Size = new System.Drawing.Size(254, 23);
			this.btnSelectInteriorPoints.TabIndex = 4;
			this.btnSelectInteriorPoints.TabStop = true;
			this.btnSelectInteriorPoints.Text = "내부 점 선택";
			this.btnSelectInteriorPoints.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnSelectInteriorPoints.UseVisualStyleBackColor = true;
			// 
			// btnSelectObjects
			// 
			this.btnSelectObjects.Appearance = System.Windows.Forms.Appearance.Button;
			this.btnSelectObjects.Checked = true;
			this.btnSelectObjects.GroupControl = null;
			this.btnSelectObjects.GroupMode = true;
			this.btnSelectObjects.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectObjects.Image")));
			this.btnSelectObjects.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelectObjects.InActiveForm = true;
			this.btnSelectObjects.Location = new System.Drawing.Point(6, 48);
			this.btnSelectObjects.MultiSelectionMode = true;
			this.btnSelectObjects.Name = "btnSelectObjects";
			this.btnSelectObjects.OrgText = "";
			this.btnSelectObjects.SelectMode = true;
			this.btnSelectObjects.SelectType = GTS2D_adp.SelectType.LineClosed;
			this.btnSelectObjects.Size = new System.Drawing.Size(254, 23);
			this.btnSelectObjects.TabIndex = 4;
			this.btnSelectObjects.TabStop = true;
			this.btnSelectObjects.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
			this.btnSelectObjects.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnSelectObjects.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.rdoSurface);
			this.panel1.Controls.Add(this.rdoArea);
			this.panel1.Controls.Add(this.rdoEdge);
			this.panel1.Location = new System.Drawing.Point(7, 12);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(253, 30);
			this.panel1.TabIndex = 0;
			// 
			// rdoSurface
			// 
			this.rdoSurface.AutoSize = true;
			this.rdoSurface.Checked = true;
			this.rdoSurface.Location = new System.Drawing.Point(6, 9);
			this.rdoSurface.Name = "rdoSurface";
			this.rdoSurface.Size = new System.Drawing.Size(35, 16);
			this.rdoSurface.TabIndex = 0;
			this.rdoSurface.TabStop = true;
			this.rdoSurface.Text = "면";
			this.rdoSurface.UseVisualStyleBackColor = true;
			this.rdoSurface.Click += new System.EventHandler(this.OnClickedBtnSurface);
			// 
			// rdoArea
			// 
			this.rdoArea.AutoSize = true;
			this.rdoArea.Location = new System.Drawing.Point(68, 9);
			this.rdoArea.Name = "rdoArea";
			this.rdoArea.Size = new System.Drawing.Size(115, 16);
			this.rdoArea.TabIndex = 1;
			this.rdoArea.TabStop = true;
			this.rdoArea.Text = "선으로 닫힌 영역";
			this.rdoArea.UseVisualStyleBackColor = true;
			this.rdoArea.Click += new System.EventHandler(this.OnClickedBtnArea);
			// 
			// rdoEdge
			// 
			this.rdoEdge.AutoSize = true;
			this.rdoEdge.Location = new System.Drawing.Point(198, 9);
			this.rdoEdge.Name = "rdoEdge";
			this.rdoEdge.Size = new System.Drawing.Size(35, 16);
			this.rdoEdge.TabIndex = 2;
			this.rdoEdge.TabStop = true;
			this.rdoEdge.Text = "선";
			this.rdoEdge.UseVisualStyleBackColor = true;
			this.rdoEdge.Click += new System.EventHandler(this.OnClickedBtnCurve);
			// 
			// chkAssign
			// 
			this.chkAssign.Enabled = false;
			this.chkAssign.Location = new System.Drawing.Point(12, 419);
			this.chkAssign.Name = "chkAssign";
			this.chkAssign.Size = new System.Drawing.Size(268, 21);
			this.chkAssign.TabIndex = 11;
			this.chkAssign.Text = "면에 할당된 재질 사용";
			this.chkAssign.UseVisualStyleBackColor = true;
			// 
			// AutoMesh
			// 
			this.AcceptButton = this.btnApply;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(292, 484);
			this.Controls.Add(this.chkAssign);
			this.Controls.Add(this.chkIncludeInteriorEdge);
			this.Controls.Add(this.btnAdvancedOption);
			this.Controls.Add(this.grpMeshSet);
			this.Controls.Add(this.grpAttribute);
			this.Controls.Add(this.chkMeshInnerDomain);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnPreview);
			this.Controls.Add(this.grpMeshSize);
			this.Controls.Add(this.frmObject);
			this.Name = "AutoMesh";
			this.Text = "요소망 자동생성";
			this.Load += new System.EventHandler(this.OnLoadForm);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
			this.grpMeshSet.ResumeLayout(false);
			this.grpAttribute.ResumeLayout(false);
			this.grpAttribute.PerformLayout();
			this.grpMeshSize.ResumeLayout(false);
			this.grpMeshSize.PerformLayout();
			this.frmObject.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button btnAdvancedOption;
		private System.Windows.Forms.GroupBox grpMeshSet;
		private System.Windows.Forms.ComboBox cmbMeshSet;
		private System.Windows.Forms.GroupBox grpAttribute;
		private System.Windows.Forms.Button btnAttribute;
		private System.Windows.Forms.CheckBox chkMeshInnerDomain;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnPreview;
		private System.Windows.Forms.GroupBox grpMeshSize;
		private GTS2D_adp.UnitLable ulbElementSize;
		private System.Windows.Forms.RadioButton rdoDivision;
		private System.Windows.Forms.RadioButton rdoElementSize;
		private System.Windows.Forms.CheckBox chkIncludeInteriorEdge;
		private System.Windows.Forms.GroupBox frmObject;
		private GTS2D_adp.UnitText txtElementSize;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton rdoSurface;
		private System.Windows.Forms.RadioButton rdoArea;
		private System.Windows.Forms.RadioButton rdoEdge;
		private GTS2D_adp.ComboAttr cmbAttr;
		private GTS2D_adp.EditAttr edtAttr;
		private GTS2D_adp.SelectButton btnSelectObjects;
		private GTS2D_adp.SelectButton btnSelectInteriorPoints;
		private System.Windows.Forms.CheckBox chkAssign;
		private System.Windows.Forms.CheckBox chkAddNewMeshset;
	}
}
