using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CymeVio
{
   partial class RenameMesh
   {
       /// <summary>
       /// Required designer variable.
       /// </summary>
       private System.ComponentModel.IContainer components = null;

       // <summary>
       // Clean up any resources being used.
       // </summary>
       // <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
       protected override void Dispose(bool disposing)
       {
           if (disposing && (components != null))
           {
               components.Dispose();
           }
           base.Dispose(disposing);
       }

       #region Windows Form Designer generated code

       /// <summary>
       /// Required method for Designer support - do not modify
       /// the contents of this method with the code editor.
       /// </summary>
       private void InitializeComponent()
       {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RenameMesh));
            this.SortingOrder = new System.Windows.Forms.GroupBox();
            this.Order = new System.Windows.Forms.GroupBox();
            this.rdDesc = new System.Windows.Forms.RadioButton();
            this.rdAsc = new System.Windows.Forms.RadioButton();
            this.BasePoint = new System.Windows.Forms.GroupBox();
            this.rdMax = new System.Windows.Forms.RadioButton();
            this.rdMin = new System.Windows.Forms.RadioButton();
            this.rdCenter = new System.Windows.Forms.RadioButton();
            this.Coordinate = new System.Windows.Forms.GroupBox();
            this.cbCord = new System.Windows.Forms.ComboBox();
            this.lbCord = new System.Windows.Forms.Label();
            this.NamingRule = new System.Windows.Forms.GroupBox();
            this.lbStartNum = new System.Windows.Forms.Label();
            this.txtStartNum = new GTS2D_adp.UnitText(this.components);
            this.txtName = new System.Windows.Forms.TextBox();
            this.lbName = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnSelection = new GTS2D_adp.SelectButton();
            this.SortingOrder.SuspendLayout();
            this.Order.SuspendLayout();
            this.BasePoint.SuspendLayout();
            this.Coordinate.SuspendLayout();
            this.NamingRule.SuspendLayout();
            this.SuspendLayout();
            // 
            // SortingOrder
            // 
            this.SortingOrder.Controls.Add(this.Order);
            this.SortingOrder.Controls.Add(this.BasePoint);
            this.SortingOrder.Controls.Add(this.Coordinate);
            this.SortingOrder.Location = new System.Drawing.Point(12, 42);
            this.SortingOrder.Name = "SortingOrder";
            this.SortingOrder.Size = new System.Drawing.Size(261, 190);
            this.SortingOrder.TabIndex = 0;
            this.SortingOrder.TabStop = false;
            this.SortingOrder.Text = " Sorting Order ";
            // 
            // Order
            // 
            this.Order.Controls.Add(this.rdDesc);
            this.Order.Controls.Add(this.rdAsc);
            this.Order.Location = new System.Drawing.Point(6, 132);
            this.Order.Name = "Order";
            this.Order.Size = new System.Drawing.Size(250, 50);
            this.Order.TabIndex = 3;
            this.Order.TabStop = false;
            this.Order.Text = " Order ";
            // 
            // rdDesc
            // 
            this.rdDesc.AutoSize = true;
            this.rdDesc.Location = new System.Drawing.Point(142, 20);
            this.rdDesc.Name = "rdDesc";
            this.rdDesc.Size = new System.Drawing.Size(90, 16);
            this.rdDesc.TabIndex = 4;
            this.rdDesc.Text = "Descending";
            this.rdDesc.UseVisualStyleBackColor = true;
            // 
            // rdAsc
            // 
            this.rdAsc.AutoSize = true;
            this.rdAsc.Checked = true;
            this.rdAsc.Location = new System.Drawing.Point(8, 20);
            this.rdAsc.Name = "rdAsc";
            this.rdAsc.Size = new System.Drawing.Size(83, 16);
            this.rdAsc.TabIndex = 3;
            this.rdAsc.TabStop = true;
            this.rdAsc.Text = "Ascending";
            this.rdAsc.UseVisualStyleBackColor = true;
            // 
            // BasePoint
            // 
            this.BasePoint.Controls.Add(this.rdMax);
            this.BasePoint.Controls.Add(this.rdMin);
            this.BasePoint.Controls.Add(this.rdCenter);
            this.BasePoint.Location = new System.Drawing.Point(6, 76);
            this.BasePoint.Name = "BasePoint";
            this.BasePoint.Size = new System.Drawing.Size(250, 50);
            this.BasePoint.TabIndex = 2;
            this.BasePoint.TabStop = false;
            this.BasePoint.Text = " Base Point of Mesh Set (Bounding Box) ";
            // 
            // rdMax
            // 
            this.rdMax.AutoSize = true;
            this.rdMax.Location = new System.Drawing.Point(184, 20);
            this.rdMax.Name = "rdMax";
            this.rdMax.Size = new System.Drawing.Size(48, 16);
            this.rdMax.TabIndex = 2;
            this.rdMax.Text = "Max";
            this.rdMax.UseVisualStyleBackColor = true;
            // 
            // rdMin
            // 
            this.rdMin.AutoSize = true;
            this.rdMin.Location = new System.Drawing.Point(104, 20);
            this.rdMin.Name = "rdMin";
            this.rdMin.Size = new System.Drawing.Size(44, 16);
            this.rdMin.TabIndex = 1;
            this.rdMin.Text = "Min";
            this.rdMin.UseVisualStyleBackColor = true;
            // 
            // rdCenter
            // 
            this.rdCenter.AutoSize = true;
            this.rdCenter.Checked = true;
            this.rdCenter.Location = new System.Drawing.Point(8, 20);
            this.rdCenter.Name = "rdCenter";
            this.rdCenter.Size = new System.Drawing.Size(60, 16);
            this.rdCenter.TabIndex = 0;
            this.rdCenter.TabStop = true;
            this.rdCenter.Text = "Center";
            this.rdCenter.UseVisualStyleBackColor = true;
            // 
            // Coordinate
            // 
            this.Coordinate.Controls.Add(this.cbCord);
            this.Coordinate.Controls.Add(this.lbCord);
            this.Coordinate.Location = new System.Drawing.Point(6, 20);
            this.Coordinate.Name = "Coordinate";
            this.Coordinate.Size = new System.Drawing.Size(250, 50);
            this.Coordinate.TabIndex = 1;
            this.Coordinate.TabStop = false;
            this.Coordinate.Text = " Coordinate ";
            // 
            // cbCord
            // 
            this.cbCord.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCord.FormattingEnabled = true;
            this.cbCord.Items.AddRange(new object[] {
            "X",
            "Z"});
            this.cbCord.Location = new System.Drawing.Point(85, 19);
            this.cbCord.Name = "cbCord";
            this.cbCord.Size = new System.Drawing.Size(159, 20);
            this.cbCord.TabIndex = 1;
            // 
            // lbCord
            // 
            this.lbCord.AutoSize = true;
            this.lbCord.Location = new System.Drawing.Point(6, 22);
            this.lbCord.Name = "lbCord";
            this.lbCord.Size = new System.Drawing.Size(21, 12);
            this.lbCord.TabIndex = 0;
            this.lbCord.Text = "1st";
            // 
            // NamingRule
            // 
            this.NamingRule.Controls.Add(this.lbStartNum);
            this.NamingRule.Controls.Add(this.txtStartNum);
            this.NamingRule.Controls.Add(this.txtName);
            this.NamingRule.Controls.Add(this.lbName);
            this.NamingRule.Location = new System.Drawing.Point(12, 238);
            this.NamingRule.Name = "NamingRule";
            this.NamingRule.Size = new System.Drawing.Size(261, 73);
            this.NamingRule.TabIndex = 2;
            this.NamingRule.TabStop = false;
            this.NamingRule.Text = " Naming Rule ";
            // 
            // lbStartNum
            // 
            this.lbStartNum.AutoSize = true;
            this.lbStartNum.Location = new System.Drawing.Point(6, 47);
            this.lbStartNum.Name = "lbStartNum";
            this.lbStartNum.Size = new System.Drawing.Size(131, 12);
            this.lbStartNum.TabIndex = 2;
            this.lbStartNum.Text = "Starting Suffix Number";
            // 
            // txtStartNum
            // 
            this.txtStartNum.Location = new System.Drawing.Point(150, 44);
            this.txtStartNum.Name = "txtStartNum";
            this.txtStartNum.Size = new System.Drawing.Size(100, 21);
            this.txtStartNum.TabIndex = 11;
            this.txtStartNum.Text = "1";
            this.txtStartNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStartNum.TransValue = false;
            this.txtStartNum.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtStartNum.UnitValue = 1D;
            this.txtStartNum.valueTypeDouble = false;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(79, 17);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(171, 21);
            this.txtName.TabIndex = 1;
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(6, 20);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(39, 12);
            this.lbName.TabIndex = 0;
            this.lbName.Text = "Name";
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(12, 317);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 7;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.OnClickedReset);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(97, 317);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.OnClickedOk);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(158, 317);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.OnClickedClose);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(219, 317);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 10;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.OnClickedApply);
            // 
            // btnSelection
            // 
            this.btnSelection.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelection.Checked = true;
            this.btnSelection.GroupControl = null;
            this.btnSelection.GroupMode = true;
            this.btnSelection.Image = ((System.Drawing.Image)(resources.GetObject("btnSelection.Image")));
            this.btnSelection.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelection.InActiveForm = true;
            this.btnSelection.Location = new System.Drawing.Point(12, 12);
            this.btnSelection.MultiSelectionMode = true;
            this.btnSelection.Name = "btnSelection";
            this.btnSelection.OrgText = "";
            this.btnSelection.SelectMode = true;
            this.btnSelection.SelectType = GTS2D_adp.SelectType.stMeshes;
            this.btnSelection.Size = new System.Drawing.Size(262, 23);
            this.btnSelection.TabIndex = 11;
            this.btnSelection.TabStop = true;
            this.btnSelection.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelection.UseVisualStyleBackColor = true;
            // 
            // RenameMesh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(285, 349);
            this.Controls.Add(this.btnSelection);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.NamingRule);
            this.Controls.Add(this.SortingOrder);
            this.Name = "RenameMesh";
            this.Text = "Mesh Set Rename";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.SortingOrder.ResumeLayout(false);
            this.Order.ResumeLayout(false);
            this.Order.PerformLayout();
            this.BasePoint.ResumeLayout(false);
            this.BasePoint.PerformLayout();
            this.Coordinate.ResumeLayout(false);
            this.Coordinate.PerformLayout();
            this.NamingRule.ResumeLayout(false);
            this.NamingRule.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

       private GroupBox SortingOrder;
       private GroupBox Order;
       private GroupBox BasePoint;
       private GroupBox Coordinate;
       private ComboBox cbCord;
       private Label lbCord;
       private RadioButton rdDesc;
       private RadioButton rdAsc;
       private RadioButton rdMax;
       private RadioButton rdMin;
       private RadioButton rdCenter;
       private GroupBox NamingRule;
       private Label lbStartNum;
       private GTS2D_adp.UnitText txtStartNum;
       private TextBox txtName;
       private Label lbName;
       private Button btnApply;
       private Button btnClose;
       private Button btnOK;
       private Button btnReset;
       private GTS2D_adp.SelectButton btnSelection;
    }
}
