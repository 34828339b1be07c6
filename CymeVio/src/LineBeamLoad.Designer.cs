namespace CymeVio
{
    partial class LineBeamLoad
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LineBeamLoad));
			this.btnLoadSet = new System.Windows.Forms.Button();
			this.cmbLoadSet = new GTS2D_adp.LoadSetComboBox( this.components );
			this.lblLoadSet = new System.Windows.Forms.Label();
			this.grpSelection = new System.Windows.Forms.GroupBox();
			this.btnSelectElements = new GTS2D_adp.SelectButton();
			this.btnSelectSecondNode = new GTS2D_adp.SelectButton();
			this.btnSelectFirstNode = new GTS2D_adp.SelectButton();
			this.cmbSelection = new System.Windows.Forms.ComboBox();
			this.grpForceMom = new System.Windows.Forms.GroupBox();
			this.rdoMoment = new System.Windows.Forms.RadioButton();
			this.rdoForce = new System.Windows.Forms.RadioButton();
			this.grpDisCon = new System.Windows.Forms.GroupBox();
			this.rdoConcentrated = new System.Windows.Forms.RadioButton();
			this.rdoDistributed = new System.Windows.Forms.RadioButton();
			this.grpDirection = new System.Windows.Forms.GroupBox();
			this.lblProjection = new System.Windows.Forms.Label();
			this.lblDirection = new System.Windows.Forms.Label();
			this.cmbDirection = new System.Windows.Forms.ComboBox();
			this.rdoNo = new System.Windows.Forms.RadioButton();
			this.rdoYes = new System.Windows.Forms.RadioButton();
			this.grpValue = new System.Windows.Forms.GroupBox();
			this.txtW2 = new GTS2D_adp.UnitText( this.components );
			this.txtW1 = new GTS2D_adp.UnitText( this.components );
			this.txtX2 = new GTS2D_adp.UnitText( this.components );
			this.txtX1 = new GTS2D_adp.UnitText( this.components );
			this.untX2 = new GTS2D_adp.UnitLable( this.components );
			this.untX1 = new GTS2D_adp.UnitLable( this.components );
			this.untW2 = new GTS2D_adp.UnitLable( this.components );
			this.untW1 = new GTS2D_adp.UnitLable( this.components );
			this.lblW2 = new System.Windows.Forms.Label();
			this.lblW1 = new System.Windows.Forms.Label();
			this.lblX2 = new System.Windows.Forms.Label();
			this.lblX1 = new System.Windows.Forms.Label();
			this.rdoLength = new System.Windows.Forms.RadioButton();
			this.rdoFraction = new System.Windows.Forms.RadioButton();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnReset = new System.Windows.Forms.Button();
			this.btnPreview = new System.Windows.Forms.Button();
			this.picBox = new System.Windows.Forms.PictureBox();
			this.grpSelection.SuspendLayout();
			this.grpForceMom.SuspendLayout();
			this.grpDisCon.SuspendLayout();
			this.grpDirection.SuspendLayout();
			this.grpValue.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
			this.SuspendLayout();
			// 
			// btnLoadSet
			// 
			this.btnLoadSet.Image = global::CymeVio.Properties.Resources.Load_16;
			this.btnLoadSet.Location = new System.Drawing.Point(255, 9);
			this.btnLoadSet.Name = "btnLoadSet";
			this.btnLoadSet.Size = new System.Drawing.Size(26, 23);
			this.btnLoadSet.TabIndex = 2;
			this.btnLoadSet.UseVisualStyleBackColor = true;
			this.btnLoadSet.Click += new System.EventHandler( this.btnLoadSet_Click );
			// 
			// cmbLoadSet
			// 
			this.cmbLoadSet.DisplayMember = "strValue";
			this.cmbLoadSet.DropDownHeight = 200;
			this.cmbLoadSet.FormattingEnabled = true;
			this.cmbLoadSet.IntegralHeight = false;
			this.cmbLoadSet.Location = new System.Drawing.Point(97, 10);
			this.cmbLoadSet.Name = "cmbLoadSet";
			this.cmbLoadSet.Size = new System.Drawing.Size(153, 20);
			this.cmbLoadSet.TabIndex = 1;
			this.cmbLoadSet.ValueMember = "Key";
			this.cmbLoadSet.SelectedIndexChanged += new System.EventHandler( this.cmbLoadSet_SelectedIndexChanged );
			// 
			// lblLoadSet
			// 
			this.lblLoadSet.Location = new System.Drawing.Point(12, 9);
			this.lblLoadSet.Name = "lblLoadSet";
			this.lblLoadSet.Size = new System.Drawing.Size(59, 20);
			this.lblLoadSet.TabIndex = 0;
			this.lblLoadSet.Text = "하중세트";
			this.lblLoadSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grpSelection
			// 
			this.grpSelection.Controls.Add( this.btnSelectElements );
			this.grpSelection.Controls.Add( this.btnSelectSecondNode );
			this.grpSelection.Controls.Add( this.btnSelectFirstNode );
			this.grpSelection.Controls.Add( this.cmbSelection );
			this.grpSelection.Location = new System.Drawing.Point(12, 36);
			this.grpSelection.Name = "grpSelection";
			this.grpSelection.Size = new System.Drawing.Size(269, 137);
			this.grpSelection.TabIndex = 3;
			this.grpSelection.TabStop = false;
			this.grpSelection.Text = "객체 선택";
			// 
			// btnSelectElements
			// 
			this.btnSelectElements.Appearance = System.Windows.Forms.Appearance.Button;
			this.btnSelectElements.Enabled = false;
			this.btnSelectElements.GroupControl = null;
			this.btnSelectElements.GroupMode = true;
			this.btnSelectElements.Image = ( (System.Drawing.Image)( resources.GetObject( "btnEl.Image" ) ) );
			this.btnSelectElements.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelectElements.Location = new System.Drawing.Point(7, 106);
			this.btnSelectElements.MultiSelectionMode = true;
			this.btnSelectElements.Name = "btnEl";
			this.btnSelectElements.OrgText = "";
			this.btnSelectElements.SelectMode = true;
			this.btnSelectElements.SelectType = GTS2D_adp.SelectType.Element;
			this.btnSelectElements.Size = new System.Drawing.Size(256, 23);
			this.btnSelectElements.TabIndex = 5;
			this.btnSelectElements.TabStop = true;
			this.btnSelectElements.Text = "요소 선택";
			this.btnSelectElements.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnSelectElements.UseVisualStyleBackColor = true;
			// 
			// btnSelectSecondNode
			// 
			this.btnSelectSecondNode.Appearance = System.Windows.Forms.Appearance.Button;
			this.btnSelectSecondNode.GroupControl = null;
			this.btnSelectSecondNode.GroupMode = true;
			this.btnSelectSecondNode.Image = ( (System.Drawing.Image)( resources.GetObject( "btnSecondNode.Image" ) ) );
			this.btnSelectSecondNode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelectSecondNode.Location = new System.Drawing.Point(7, 77);
			this.btnSelectSecondNode.MultiSelectionMode = false;
			this.btnSelectSecondNode.Name = "btnSecondNode";
			this.btnSelectSecondNode.OrgText = "두 번째 절점 선택";
			this.btnSelectSecondNode.SelectMode = true;
			this.btnSelectSecondNode.SelectType = GTS2D_adp.SelectType.Node;
			this.btnSelectSecondNode.Size = new System.Drawing.Size(256, 23);
			this.btnSelectSecondNode.TabIndex = 4;
			this.btnSelectSecondNode.TabStop = true;
			this.btnSelectSecondNode.Text = "두 번째 절점 선택";
			this.btnSelectSecondNode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnSelectSecondNode.UseVisualStyleBackColor = true;
			// 
			// btnSelectFirstNode
			// 
			this.btnSelectFirstNode.Appearance = System.Windows.Forms.Appearance.Button;
			this.btnSelectFirstNode.GroupControl = null;
			this.btnSelectFirstNode.GroupMode = true;
			this.btnSelectFirstNode.Image = ( (System.Drawing.Image)( resources.GetObject( "btnFirstNode.Image" ) ) );
			this.btnSelectFirstNode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelectFirstNode.Location = new System.Drawing.Point(7, 48);
			this.btnSelectFirstNode.MultiSelectionMode = false;
			this.btnSelectFirstNode.Name = "btnFirstNode";
			this.btnSelectFirstNode.OrgText = "첫 번째 절점 선택";
			this.btnSelectFirstNode.SelectMode = true;
			this.btnSelectFirstNode.SelectType = GTS2D_adp.SelectType.Node;
			this.btnSelectFirstNode.Size = new System.Drawing.Size(256, 23);
			this.btnSelectFirstNode.TabIndex = 2;
			this.btnSelectFirstNode.TabStop = true;
			this.btnSelectFirstNode.Text = "첫 번째 절점 선택";
			this.btnSelectFirstNode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnSelectFirstNode.UseVisualStyleBackColor = true;
			// 
			// cmbSelection
			// 
			this.cmbSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSelection.FormattingEnabled = true;
			this.cmbSelection.Items.AddRange( new object[] {
            "선 상에 하중재하",
            "선택된 전체 요소에 재하",
            "선택된 요소별 재하"} );
			this.cmbSelection.Location = new System.Drawing.Point(7, 21);
			this.cmbSelection.Name = "cmbSelection";
			this.cmbSelection.Size = new System.Drawing.Size(256, 20);
			this.cmbSelection.TabIndex = 0;
			this.cmbSelection.SelectedIndexChanged += new System.EventHandler( this.cmbSelection_SelectedIndexChanged );
			// 
			// grpForceMom
			// 
			this.grpForceMom.Controls.Add( this.rdoMoment );
			this.grpForceMom.Controls.Add( this.rdoForce );
			this.grpForceMom.Location = new System.Drawing.Point(12, 175);
			this.grpForceMom.Name = "grpForceMom";
			this.grpForceMom.Size = new System.Drawing.Size(269, 37);
			this.grpForceMom.TabIndex = 4;
			this.grpForceMom.TabStop = false;
			// 
			// rdoMoment
			// 
			this.rdoMoment.Location = new System.Drawing.Point(130, 11);
			this.rdoMoment.Name = "rdoMoment";
			this.rdoMoment.Size = new System.Drawing.Size(104, 21);
			this.rdoMoment.TabIndex = 1;
			this.rdoMoment.Text = "모멘트";
			this.rdoMoment.UseVisualStyleBackColor = true;
			// 
			// rdoForce
			// 
			this.rdoForce.Checked = true;
			this.rdoForce.Location = new System.Drawing.Point(23, 11);
			this.rdoForce.Name = "rdoForce";
			this.rdoForce.Size = new System.Drawing.Size(104, 21);
			this.rdoForce.TabIndex = 0;
			this.rdoForce.TabStop = true;
			this.rdoForce.Text = "힘";
			this.rdoForce.UseVisualStyleBackColor = true;
			// 
			// grpDisCon
			// 
			this.grpDisCon.Controls.Add( this.rdoConcentrated );
			this.grpDisCon.Controls.Add( this.rdoDistributed );
			this.grpDisCon.Location = new System.Drawing.Point(12, 213);
			this.grpDisCon.Name = "grpDisCon";
			this.grpDisCon.Size = new System.Drawing.Size(269, 37);
			this.grpDisCon.TabIndex = 5;
			this.grpDisCon.TabStop = false;
			// 
			// rdoConcentrated
			// 
			this.rdoConcentrated.Location = new System.Drawing.Point(130, 11);
			this.rdoConcentrated.Name = "rdoConcentrated";
			this.rdoConcentrated.Size = new System.Drawing.Size(130, 21);
			this.rdoConcentrated.TabIndex = 1;
			this.rdoConcentrated.Text = "집중하중";
			this.rdoConcentrated.UseVisualStyleBackColor = true;
			// 
			// rdoDistributed
			// 
			this.rdoDistributed.Checked = true;
			this.rdoDistributed.Location = new System.Drawing.Point(23, 11);
			this.rdoDistributed.Name = "rdoDistributed";
			this.rdoDistributed.Size = new System.Drawing.Size(104, 21);
			this.rdoDistributed.TabIndex = 0;
			this.rdoDistributed.TabStop = true;
			this.rdoDistributed.Text = "분포하중";
			this.rdoDistributed.UseVisualStyleBackColor = true;
			// 
			// grpDirection
			// 
			this.grpDirection.Controls.Add( this.lblProjection );
			this.grpDirection.Controls.Add( this.lblDirection );
			this.grpDirection.Controls.Add( this.cmbDirection );
			this.grpDirection.Controls.Add( this.rdoNo );
			this.grpDirection.Controls.Add( this.rdoYes );
			this.grpDirection.Location = new System.Drawing.Point(12, 371);
			this.grpDirection.Name = "grpDirection";
			this.grpDirection.Size = new System.Drawing.Size(269, 67);
			this.grpDirection.TabIndex = 7;
			this.grpDirection.TabStop = false;
			// 
			// lblProjection
			// 
			this.lblProjection.Location = new System.Drawing.Point(10, 41);
			this.lblProjection.Name = "lblProjection";
			this.lblProjection.Size = new System.Drawing.Size(64, 21);
			this.lblProjection.TabIndex = 2;
			this.lblProjection.Text = "투영";
			this.lblProjection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDirection
			// 
			this.lblDirection.Location = new System.Drawing.Point(10, 15);
			this.lblDirection.Name = "lblDirection";
			this.lblDirection.Size = new System.Drawing.Size(64, 21);
			this.lblDirection.TabIndex = 0;
			this.lblDirection.Text = "방향";
			this.lblDirection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbDirection
			// 
			this.cmbDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDirection.FormattingEnabled = true;
			this.cmbDirection.Items.AddRange( new object[] {
            "전체좌표계 X",
            "전체좌표계 Z",
            "요소좌표계 X",
            "요소좌표계 Z"} );
			this.cmbDirection.Location = new System.Drawing.Point(80, 15);
			this.cmbDirection.Name = "cmbDirection";
			this.cmbDirection.Size = new System.Drawing.Size(179, 20);
			this.cmbDirection.TabIndex = 1;
			// 
			// rdoNo
			// 
			this.rdoNo.Checked = true;
			this.rdoNo.Location = new System.Drawing.Point(160, 41);
			this.rdoNo.Name = "rdoNo";
			this.rdoNo.Size = new System.Drawing.Size(60, 21);
			this.rdoNo.TabIndex = 4;
			this.rdoNo.TabStop = true;
			this.rdoNo.Text = "아니오";
			this.rdoNo.UseVisualStyleBackColor = true;
			// 
			// rdoYes
			// 
			this.rdoYes.Location = new System.Drawing.Point(80, 41);
			this.rdoYes.Name = "rdoYes";
			this.rdoYes.Size = new System.Drawing.Size(51, 21);
			this.rdoYes.TabIndex = 3;
			this.rdoYes.Text = "예";
			this.rdoYes.UseVisualStyleBackColor = true;
			// 
			// grpValue
			// 
			this.grpValue.Controls.Add( this.txtW2 );
			this.grpValue.Controls.Add( this.txtW1 );
			this.grpValue.Controls.Add( this.txtX2 );
			this.grpValue.Controls.Add( this.txtX1 );
			this.grpValue.Controls.Add( this.untX2 );
			this.grpValue.Controls.Add( this.untX1 );
			this.grpValue.Controls.Add( this.untW2 );
			this.grpValue.Controls.Add( this.untW1 );
			this.grpValue.Controls.Add( this.lblW2 );
			this.grpValue.Controls.Add( this.lblW1 );
			this.grpValue.Controls.Add( this.lblX2 );
			this.grpValue.Controls.Add( this.lblX1 );
			this.grpValue.Controls.Add( this.rdoLength );
			this.grpValue.Controls.Add( this.rdoFraction );
			this.grpValue.Location = new System.Drawing.Point(13, 444);
			this.grpValue.Name = "grpValue";
			this.grpValue.Size = new System.Drawing.Size(269, 97);
			this.grpValue.TabIndex = 8;
			this.grpValue.TabStop = false;
			this.grpValue.Text = "값";
			// 
			// txtW2
			// 
			this.txtW2.Location = new System.Drawing.Point(152, 71);
			this.txtW2.Name = "txtW2";
			this.txtW2.Size = new System.Drawing.Size(47, 21);
			this.txtW2.TabIndex = 12;
			this.txtW2.Text = "0";
			this.txtW2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtW2.UnitType = gdbAdapter.D_UNITSYS._NONE;
			this.txtW2.UnitValue = 0;
			this.txtW2.valueTypeDouble = true;
			// 
			// txtW1
			// 
			this.txtW1.Location = new System.Drawing.Point(152, 44);
			this.txtW1.Name = "txtW1";
			this.txtW1.Size = new System.Drawing.Size(47, 21);
			this.txtW1.TabIndex = 9;
			this.txtW1.Text = "0";
			this.txtW1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtW1.UnitType = gdbAdapter.D_UNITSYS._NONE;
			this.txtW1.UnitValue = 0;
			this.txtW1.valueTypeDouble = true;
			// 
			// txtX2
			// 
			this.txtX2.Location = new System.Drawing.Point(30, 72);
			this.txtX2.Name = "txtX2";
			this.txtX2.Size = new System.Drawing.Size(50, 21);
			this.txtX2.TabIndex = 6;
			this.txtX2.Text = "0";
			this.txtX2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtX2.UnitType = gdbAdapter.D_UNITSYS._NONE;
			this.txtX2.UnitValue = 0;
			this.txtX2.valueTypeDouble = true;
			// 
			// txtX1
			// 
			this.txtX1.Location = new System.Drawing.Point(30, 45);
			this.txtX1.Name = "txtX1";
			this.txtX1.Size = new System.Drawing.Size(50, 21);
			this.txtX1.TabIndex = 3;
			this.txtX1.Text = "0";
			this.txtX1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtX1.UnitType = gdbAdapter.D_UNITSYS._NONE;
			this.txtX1.UnitValue = 0;
			this.txtX1.valueTypeDouble = true;
			// 
			// untX2
			// 
			this.untX2.Location = new System.Drawing.Point(86, 71);
			this.untX2.Name = "untX2";
			this.untX2.Size = new System.Drawing.Size(30, 21);
			this.untX2.TabIndex = 7;
			this.untX2.Text = "mm";
			this.untX2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.untX2.UnitType = gdbAdapter.D_UNITSYS._NONE;
			// 
			// untX1
			// 
			this.untX1.Location = new System.Drawing.Point(86, 44);
			this.untX1.Name = "untX1";
			this.untX1.Size = new System.Drawing.Size(30, 21);
			this.untX1.TabIndex = 4;
			this.untX1.Text = "mm";
			this.untX1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.untX1.UnitType = gdbAdapter.D_UNITSYS._NONE;
			// 
			// untW2
			// 
			this.untW2.Location = new System.Drawing.Point(205, 71);
			this.untW2.Name = "untW2";
			this.untW2.Size = new System.Drawing.Size(58, 21);
			this.untW2.TabIndex = 13;
			this.untW2.Text = "tonf/mm";
			this.untW2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.untW2.UnitType = gdbAdapter.D_UNITSYS._NONE;
			// 
			// untW1
			// 
			this.untW1.Location = new System.Drawing.Point(205, 44);
			this.untW1.Name = "untW1";
			this.untW1.Size = new System.Drawing.Size(58, 21);
			this.untW1.TabIndex = 10;
			this.untW1.Text = "tonf/mm";
			this.untW1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.untW1.UnitType = gdbAdapter.D_UNITSYS._NONE;
			// 
			// lblW2
			// 
			this.lblW2.Location = new System.Drawing.Point(128, 71);
			this.lblW2.Name = "lblW2";
			this.lblW2.Size = new System.Drawing.Size(22, 21);
			this.lblW2.TabIndex = 11;
			this.lblW2.Text = "P2";
			this.lblW2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblW1
			// 
			this.lblW1.Location = new System.Drawing.Point(128, 44);
			this.lblW1.Name = "lblW1";
			this.lblW1.Size = new System.Drawing.Size(22, 21);
			this.lblW1.TabIndex = 8;
			this.lblW1.Text = "P1";
			this.lblW1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblX2
			// 
			this.lblX2.Location = new System.Drawing.Point(9, 71);
			this.lblX2.Name = "lblX2";
			this.lblX2.Size = new System.Drawing.Size(20, 21);
			this.lblX2.TabIndex = 5;
			this.lblX2.Text = "x2";
			this.lblX2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblX1
			// 
			this.lblX1.Location = new System.Drawing.Point(9, 44);
			this.lblX1.Name = "lblX1";
			this.lblX1.Size = new System.Drawing.Size(20, 21);
			this.lblX1.TabIndex = 2;
			this.lblX1.Text = "x1";
			this.lblX1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rdoLength
			// 
			this.rdoLength.Location = new System.Drawing.Point(130, 17);
			this.rdoLength.Name = "rdoLength";
			this.rdoLength.Size = new System.Drawing.Size(104, 21);
			this.rdoLength.TabIndex = 1;
			this.rdoLength.Text = "길이";
			this.rdoLength.UseVisualStyleBackColor = true;
			this.rdoLength.CheckedChanged += new System.EventHandler( this.rdoValue_CheckedChanged );
			// 
			// rdoFraction
			// 
			this.rdoFraction.Checked = true;
			this.rdoFraction.Location = new System.Drawing.Point(11, 17);
			this.rdoFraction.Name = "rdoFraction";
			this.rdoFraction.Size = new System.Drawing.Size(104, 21);
			this.rdoFraction.TabIndex = 0;
			this.rdoFraction.TabStop = true;
			this.rdoFraction.Text = "비율";
			this.rdoFraction.UseVisualStyleBackColor = true;
			this.rdoFraction.CheckedChanged += new System.EventHandler( this.rdoValue_CheckedChanged );
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(226, 547);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(55, 23);
			this.btnApply.TabIndex = 13;
			this.btnApply.Text = "적용";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler( this.btnApply_Click );
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(165, 547);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(55, 23);
			this.btnClose.TabIndex = 12;
			this.btnClose.Text = "닫기";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler( this.btnCancel_Click );
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(104, 547);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(55, 23);
			this.btnOK.TabIndex = 11;
			this.btnOK.Text = "확인";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler( this.btnOK_Click );
			// 
			// btnReset
			// 
			this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
			this.btnReset.Location = new System.Drawing.Point(43, 547);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(25, 23);
			this.btnReset.TabIndex = 10;
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler( this.btnReset_Click );
			// 
			// btnPreview
			// 
			this.btnPreview.Image = global::CymeVio.Properties.Resources.preview_16;
			this.btnPreview.Location = new System.Drawing.Point(12, 547);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(25, 23);
			this.btnPreview.TabIndex = 9;
			this.btnPreview.UseVisualStyleBackColor = true;
			this.btnPreview.Click += new System.EventHandler( this.btnPreview_Click );
			// 
			// picBox
			// 
			this.picBox.BackColor = System.Drawing.Color.White;
			this.picBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picBox.Image = global::CymeVio.Properties.Resources.Load_linebeam_force_dis;
			this.picBox.InitialImage = global::CymeVio.Properties.Resources.Load_linebeam_force_dis;
			this.picBox.Location = new System.Drawing.Point(12, 257);
			this.picBox.Name = "picBox";
			this.picBox.Size = new System.Drawing.Size(269, 110);
			this.picBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picBox.TabIndex = 14;
			this.picBox.TabStop = false;
			// 
			// LineBeamLoad
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(294, 582);
			this.Controls.Add( this.picBox );
			this.Controls.Add( this.btnApply );
			this.Controls.Add( this.btnClose );
			this.Controls.Add( this.btnOK );
			this.Controls.Add( this.btnReset );
			this.Controls.Add( this.btnPreview );
			this.Controls.Add( this.grpValue );
			this.Controls.Add( this.grpDirection );
			this.Controls.Add( this.grpDisCon );
			this.Controls.Add( this.grpForceMom );
			this.Controls.Add( this.grpSelection );
			this.Controls.Add( this.btnLoadSet );
			this.Controls.Add( this.cmbLoadSet );
			this.Controls.Add( this.lblLoadSet );
			this.Name = "LineBeamLoad";
			this.Text = "보하중 정의";
			this.Load += new System.EventHandler( this.OnLoadForm );
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler( this.OnHelpRequested );
			this.grpSelection.ResumeLayout( false );
			this.grpForceMom.ResumeLayout( false );
			this.grpDisCon.ResumeLayout( false );
			this.grpDirection.ResumeLayout( false );
			this.grpValue.ResumeLayout( false );
			this.grpValue.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
			this.ResumeLayout( false );
        }
        #endregion

        private System.Windows.Forms.Button btnLoadSet;
        private GTS2D_adp.LoadSetComboBox cmbLoadSet;
        private System.Windows.Forms.Label lblLoadSet;
        private System.Windows.Forms.GroupBox grpSelection;
        private System.Windows.Forms.ComboBox cmbSelection;
        private System.Windows.Forms.GroupBox grpForceMom;
        private System.Windows.Forms.RadioButton rdoMoment;
        private System.Windows.Forms.RadioButton rdoForce;
        private System.Windows.Forms.GroupBox grpDisCon;
        private System.Windows.Forms.RadioButton rdoConcentrated;
        private System.Windows.Forms.RadioButton rdoDistributed;
        private System.Windows.Forms.GroupBox grpDirection;
        private System.Windows.Forms.Label lblProjection;
        private System.Windows.Forms.Label lblDirection;
        private System.Windows.Forms.ComboBox cmbDirection;
        private System.Windows.Forms.RadioButton rdoNo;
        private System.Windows.Forms.RadioButton rdoYes;
        private System.Windows.Forms.GroupBox grpValue;
        private System.Windows.Forms.RadioButton rdoLength;
        private System.Windows.Forms.RadioButton rdoFraction;
        private System.Windows.Forms.Label lblW2;
        private System.Windows.Forms.Label lblW1;
        private System.Windows.Forms.Label lblX2;
        private System.Windows.Forms.Label lblX1;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnPreview;
        private GTS2D_adp.UnitLable untW2;
        private GTS2D_adp.UnitLable untW1;
        private GTS2D_adp.UnitLable untX2;
        private GTS2D_adp.UnitLable untX1;
		private System.Windows.Forms.PictureBox picBox;
		private GTS2D_adp.UnitText txtW2;
		private GTS2D_adp.UnitText txtW1;
		private GTS2D_adp.UnitText txtX2;
		private GTS2D_adp.UnitText txtX1;
		private GTS2D_adp.SelectButton btnSelectFirstNode;
		private GTS2D_adp.SelectButton btnSelectSecondNode;
		private GTS2D_adp.SelectButton btnSelectElements;
    }
}
