/*
 * A modal dialog that edits the four values of the FGMCommonParamGrid.T_FVVG_D record held in the
 * public _fvvgD field. On Load, DataToDlg gives the edit boxes and unit labels their unit types
 * and copies the record into the boxes. The FVVG box's TextChanged handler enables or disables the
 * other three boxes by the sign of its value. OK copies the boxes back through DlgToData and
 * closes with DialogResult.OK, while Cancel closes without writing anything. ApplyLanguage
 * replaces the designer's button and title text with strings looked up by key through TM._LS.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
	public class FVVGParam : SFormBase
	{
		private System.Windows.Forms.Label lblFVVG;
		private GTS2D_adp.UnitText txtFVVG;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// Input and output of the dialog; the caller reads it after OK.
		/// </summary>
		public FGMCommonParamGrid.T_FVVG_D _fvvgD = new FGMCommonParamGrid.T_FVVG_D();
		private System.Windows.Forms.Label lblG00;
		private GTS2D_adp.UnitText txtG00;
		private System.Windows.Forms.Label lblGz;
		private GTS2D_adp.UnitText txtGz;
		private System.Windows.Forms.Label lblGx;
		private GTS2D_adp.UnitText txtGx;
		private UnitLable untG00;
		private UnitLable untGz;
		private UnitLable untGx;
		private System.ComponentModel.IContainer components;
		
		public FVVGParam()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();


			// This must follow InitializeComponent, because the buttons exist only after it and
			// this call overwrites the text the designer assigned.
			ApplyLanguage();
		}
		#region 함수
		protected override void ApplyLanguage()
		{
			btnOK.Text      = TM._LS("IDS_OK"         );
			btnCancel.Text  = TM._LS("IDS_CANCEL"     );
			this.Text       = TM._LS("IDS_FLIP_GMAT_FVVG");
		}
		private void  DataToDlg()
		{
			// The unit types are assigned before the SetValue calls below, so each value goes into
			// a box that already carries its unit type.
			txtG00.UnitType = D_UNITSYS._STRESS;
			txtGz.UnitType  = D_UNITSYS._DENSITY;
			txtGx.UnitType  = D_UNITSYS._DENSITY;

			txtFVVG.SetValue(_fvvgD.dFVVG);
			txtG00.SetValue (_fvvgD.dG00 );
			txtGz.SetValue  (_fvvgD.dGz  );
			txtGx.SetValue  (_fvvgD.dGx  );

			// G00 is shown as stress, Gz and Gx as density, replacing the placeholder unit text
			// set in the designer.
			untG00.SetUnitType(D_UNITSYS._STRESS);
			untGz.SetUnitType (D_UNITSYS._DENSITY);
			untGx.SetUnitType (D_UNITSYS._DENSITY);		
			
		}
		private void  DlgToData()
		{
			_fvvgD.dFVVG = txtFVVG.GetValue();
			_fvvgD.dG00  = txtG00.GetValue ();
			_fvvgD.dGz   = txtGz.GetValue  ();
			_fvvgD.dGx   = txtGx.GetValue  ();
		}

		#endregion
		#region 이벤트 함수
		private void txtFVVG_TextChanged(object sender, EventArgs e)
		{
			// A negative FVVG disables G00, Gz and Gx; zero or positive enables them. Their stored
			// values are kept either way and are still written back on OK.
			bool blEdit = (txtFVVG.GetValue() < 0) ? false : true;
			txtG00.Enabled = blEdit;
			txtGx .Enabled = blEdit;
			txtGz .Enabled = blEdit;
		}
		private void OnLoadForm(object sender,System.EventArgs e)
		{
			// Values are pushed on Load, so the caller must set _fvvgD between construction and
			// showing the dialog. Setting txtFVVG here also raises TextChanged, which applies the
			// enable rule to the initial value.
			DataToDlg();
		}
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Only OK copies the fields back into _fvvgD; Cancel leaves it as the caller supplied
			// it.
			DlgToData();			
			// The caller's ShowDialog returns this result, so the caller should read _fvvgD only
			// when OK comes back.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		#endregion

		#region 윈도우 디자이너에서 생성한 코드
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The UnitText and UnitLable controls were constructed with components, and it is
				// disposed only when disposing is true, never on the finalizer path.
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
	
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblFVVG = new System.Windows.Forms.Label();
			this.txtFVVG = new GTS2D_adp.UnitText(this.components);
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblG00 = new System.Windows.Forms.Label();
			this.txtG00 = new GTS2D_adp.UnitText(this.components);
			this.lblGz = new System.Windows.Forms.Label();
			this.txtGz = new GTS2D_adp.UnitText(this.components);
			this.lblGx = new System.Windows.Forms.Label();
			this.txtGx = new GTS2D_adp.UnitText(this.components);
			this.untG00 = new GTS2D_adp.UnitLable(this.components);
			this.untGz = new GTS2D_adp.UnitLable(this.components);
			this.untGx = new GTS2D_adp.UnitLable(this.components);
			this.SuspendLayout();
			// 
			// lblFVVG
			// 
			this.lblFVVG.AutoSize = true;
			this.lblFVVG.Location = new System.Drawing.Point(16, 21);
			this.lblFVVG.Name = "lblFVVG";
			this.lblFVVG.Size = new System.Drawing.Size(37, 12);
			this.lblFVVG.TabIndex = 0;
			this.lblFVVG.Text = "FVVG";
			// 
			// txtFVVG
			// 
			this.txtFVVG.Location = new System.Drawing.Point(76, 18);
			this.txtFVVG.Name = "txtFVVG";
			this.txtFVVG.Size = new System.Drawing.Size(100, 21);
			this.txtFVVG.TabIndex = 2;
			this.txtFVVG.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtFVVG.TransValue = true;
			this.txtFVVG.UnitType = 0;
			this.txtFVVG.UnitValue = 0;
			this.txtFVVG.valueTypeDouble = true;
			this.txtFVVG.TextChanged += new System.EventHandler(this.txtFVVG_TextChanged);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(75, 133);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "확인";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(161, 133);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "취소";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblG00
			// 
			this.lblG00.AutoSize = true;
			this.lblG00.Location = new System.Drawing.Point(16, 48);
			this.lblG00.Name = "lblG00";
			this.lblG00.Size = new System.Drawing.Size(26, 12);
			this.lblG00.TabIndex = 0;
			this.lblG00.Text = "G00";
			// 
			// txtG00
			// 
			this.txtG00.Location = new System.Drawing.Point(76, 45);
			this.txtG00.Name = "txtG00";
			this.txtG00.Size = new System.Drawing.Size(100, 21);
			this.txtG00.TabIndex = 2;
			this.txtG00.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtG00.TransValue = true;
			this.txtG00.UnitType = 0;
			this.txtG00.UnitValue = 0;
			this.txtG00.valueTypeDouble = true;
			// 
			// lblGz
			// 
			this.lblGz.AutoSize = true;
			this.lblGz.Location = new System.Drawing.Point(16, 75);
			this.lblGz.Name = "lblGz";
			this.lblGz.Size = new System.Drawing.Size(21, 12);
			this.lblGz.TabIndex = 0;
			this.lblGz.Text = "Gz";
			// 
			// txtGz
			// 
			this.txtGz.Location = new System.Drawing.Point(76, 72);
			this.txtGz.Name = "txtGz";
			this.txtGz.Size = new System.Drawing.Size(100, 21);
			this.txtGz.TabIndex = 2;
			this.txtGz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtGz.TransValue = true;
			this.txtGz.UnitType = 0;
			this.txtGz.UnitValue = 0;
			this.txtGz.valueTypeDouble = true;
			// 
			// lblGx
			// 
			this.lblGx.AutoSize = true;
			this.lblGx.Location = new System.Drawing.Point(16, 102);
			this.lblGx.Name = "lblGx";
			this.lblGx.Size = new System.Drawing.Size(21, 12);
			this.lblGx.TabIndex = 0;
			this.lblGx.Text = "Gx";
			// 
			// txtGx
			// 
			this.txtGx.Location = new System.Drawing.Point(76, 99);
			this.txtGx.Name = "txtGx";
			this.txtGx.Size = new System.Drawing.Size(100, 21);
			this.txtGx.TabIndex = 2;
			this.txtGx.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtGx.TransValue = true;
			this.txtGx.UnitType = 0;
			this.txtGx.UnitValue = 0;
			this.txtGx.valueTypeDouble = true;
			// 
			// untG00
			// 
			this.untG00.AutoSize = true;
			this.untG00.Location = new System.Drawing.Point(181, 50);
			this.untG00.Name = "untG00";
			this.untG00.Size = new System.Drawing.Size(55, 12);
			this.untG00.TabIndex = 5;
			this.untG00.Text = "[kN/m2]";
			this.untG00.UnitType = 0;
			// 
			// untGz
			// 
			this.untGz.AutoSize = true;
			this.untGz.Location = new System.Drawing.Point(181, 77);
			this.untGz.Name = "untGz";
			this.untGz.Size = new System.Drawing.Size(55, 12);
			this.untGz.TabIndex = 5;
			this.untGz.Text = "[kN/m2]";
			this.untGz.UnitType = 0;
			// 
			// untGx
			// 
			this.untGx.AutoSize = true;
			this.untGx.Location = new System.Drawing.Point(181, 104);
			this.untGx.Name = "untGx";
			this.untGx.Size = new System.Drawing.Size(55, 12);
			this.untGx.TabIndex = 5;
			this.untGx.Text = "[kN/m2]";
			this.untGx.UnitType = 0;
			// 
			// FVVGParam
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(246, 168);
			this.Controls.Add(this.untGx);
			this.Controls.Add(this.untGz);
			this.Controls.Add(this.untG00);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txtGx);
			this.Controls.Add(this.lblGx);
			this.Controls.Add(this.txtGz);
			this.Controls.Add(this.lblGz);
			this.Controls.Add(this.txtG00);
			this.Controls.Add(this.lblG00);
			this.Controls.Add(this.txtFVVG);
			this.Controls.Add(this.lblFVVG);
			this.Name = "FVVGParam";
			this.Text = "심도파라미터(FVVG)";
			this.Load += new System.EventHandler(this.OnLoadForm);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
