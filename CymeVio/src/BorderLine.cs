/*
 * Dialog that records a border line at one X coordinate and stores it as a vertical curve through
 * the geometry, adding a new record or modifying the one selected by SelKey. On load it sets up
 * the unit-aware text box, subscribes to the view's point-picking event, loads any selected record
 * and starts the one-point pick command. Each picked point arrives through viewCtrl_GetPoints, is
 * moved to the UI thread, converted to display length units and written into the box while the
 * pick command restarts. OK and Apply write the box back through Dlg2Data, and closing detaches
 * from the view and cancels the CAD mode.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using gdbAdapter;
using MAF;
using MAF.UI.Forms;
using MAF.UI.Forms.Grid;
using GTS2D_adp;

namespace CymeVio
{
	public class BorderLine : GeomDrawLForm
	{
		/// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private GTS2D_adp.UnitText txtX;
		private System.Windows.Forms.Label laX;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnOk;
        private GTS2D_adp.UnitLable unitX;
		/// <summary>
		/// Last picked X, already converted out of CAD units.
		/// </summary>
		private double _pointX;

		/// <summary>
		/// Signature used to marshal picked points onto the form's thread.
		/// </summary>
		private delegate void UpdateViewCallback( double[] aValueType );

		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		/// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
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
      this.txtX = new GTS2D_adp.UnitText(this.components);
      this.laX = new System.Windows.Forms.Label();
      this.btnApply = new System.Windows.Forms.Button();
      this.btnClose = new System.Windows.Forms.Button();
      this.btnOk = new System.Windows.Forms.Button();
      this.unitX = new GTS2D_adp.UnitLable(this.components);
      this.SuspendLayout();
      // 
      // txtX
      // 
      this.txtX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtX.BackColor = System.Drawing.Color.White;
      this.txtX.ForeColor = System.Drawing.SystemColors.ControlText;
      this.txtX.Location = new System.Drawing.Point(147, 9);
      this.txtX.Name = "txtX";
      this.txtX.Size = new System.Drawing.Size(80, 21);
      this.txtX.TabIndex = 1;
      this.txtX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtX.TransValue = true;
      this.txtX.UnitType = ((gdbAdapter.D_UNITSYS)(0));
      this.txtX.UnitValue = 0;
      this.txtX.valueTypeDouble = true;
      this.txtX.Leave += new System.EventHandler(this.txtX_Leave);
      this.txtX.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtX_MouseClick);
      this.txtX.Enter += new System.EventHandler(this.txtX_Enter);
      // 
      // laX
      // 
      this.laX.AutoSize = true;
      this.laX.Location = new System.Drawing.Point(13, 15);
      this.laX.Name = "laX";
      this.laX.Size = new System.Drawing.Size(41, 12);
      this.laX.TabIndex = 0;
      this.laX.Text = "X 좌표";
      // 
      // btnApply
      // 
      this.btnApply.Location = new System.Drawing.Point(205, 40);
      this.btnApply.Name = "btnApply";
      this.btnApply.Size = new System.Drawing.Size(55, 23);
      this.btnApply.TabIndex = 13;
      this.btnApply.Text = "적용";
      this.btnApply.UseVisualStyleBackColor = true;
      this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
      // 
      // btnClose
      // 
      this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnClose.Location = new System.Drawing.Point(146, 40);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(55, 23);
      this.btnClose.TabIndex = 12;
      this.btnClose.Text = "닫기";
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // btnOk
      // 
      this.btnOk.Location = new System.Drawing.Point(85, 40);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(55, 23);
      this.btnOk.TabIndex = 11;
      this.btnOk.Text = "확인";
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // unitX
      // 
      this.unitX.AutoSize = true;
      this.unitX.Location = new System.Drawing.Point(233, 12);
      this.unitX.Name = "unitX";
      this.unitX.Size = new System.Drawing.Size(27, 12);
      this.unitX.TabIndex = 14;
      this.unitX.Text = "mm";
      this.unitX.UnitType = ((gdbAdapter.D_UNITSYS)(0));
      // 
      // BorderLine
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(272, 75);
      this.Controls.Add(this.unitX);
      this.Controls.Add(this.btnApply);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.btnOk);
      this.Controls.Add(this.txtX);
      this.Controls.Add(this.laX);
      this.Name = "BorderLine";
      this.Text = "Border line";
      this.Load += new System.EventHandler(this.OnLoadForm);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
      this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

		#endregion

		#region 전역 변수
		/// <summary>
		/// Border line record loaded in Data2Dlg and written back in Dlg2Data. The same instance is
		/// reused between calls.
		/// </summary>
		T_SBDL_CS _sbdlD = new T_SBDL_CS();
		#endregion 전역 변수

		public BorderLine()
		{
			InitializeComponent();
			ApplyLanguage();
		}

		#region 전역 함수
		/// <summary>
		/// The view may raise GetPoints from another thread. Invoke runs the update on the form's
		/// thread, which the text box and main frame calls need.
		/// </summary>
		public void viewCtrl_GetPoints( double[] aValueType )
		{
			if ( this.InvokeRequired )
			{
				UpdateViewCallback callback = new UpdateViewCallback( UpdateByFixedPoint );
				this.Invoke( callback, new object[] { aValueType } );

			}
			else
				UpdateByFixedPoint( aValueType );
		}

		private void UpdateByFixedPoint( double[] aValueType )
		{
			// 뷰로 부터 한 점을 입력 받아 해당 Edit 에 세팅한다.
			DBAdapter docConn = DBAdapter.GetDocPoint();

			// Only the first entry, X, is used.
			_pointX = ( double )aValueType[ 0 ];

			// Converts from CAD length to the units shown in txtX.
			_pointX = docConn.mainAdapter.ConvertUnitLengthCADOut( _pointX );

			FormMainBase mainFrame = docConn.CtrlManager.FormMain;
			// Cancelling and then re-issuing the one-point command leaves the view ready to pick
			// again while the dialog stays open.
			mainFrame.CancelCadMode( );
			docConn.CtrlManager.FormMain.ExecuteCommand( "1point" );
			
			txtX.SetValue( _pointX );
		}

		public override void InitCtrls()
		{
			txtX.SetStyle( 2, true, true );
			txtX.SetUnitType( D_UNITSYS._LENGTH );

			unitX.SetUnitType( D_UNITSYS._LENGTH );
		}

		public override void Data2Dlg()
		{
			DBAdapter docConn = DBAdapter.GetDocPoint();
			docConn.isConnectDB();

			_sbdlD.Initialize();
			// If the selected record cannot be read, SelKey drops to 0 so that Dlg2Data later adds
			// a new record instead of modifying a missing one.
			if ( SelKey > 0 && ! docConn.meshAdapter.GetSbdl( SelKey, _sbdlD ) )
				SelKey = 0;

            txtX.SetValue(_sbdlD.X);

		}

		public override Boolean Dlg2Data()
		{
			DBAdapter docConn = DBAdapter.GetDocPoint();
			docConn.isConnectDB();

			_sbdlD.X = txtX.GetValue();

			// The border line is the vertical curve at X across the height of the geometry.
			uint[] pontK;
			docConn.geomAdapter.GetPontKeyList( out pontK );
			// The bounds start at opposite extremes so the first point sets both. For points at z
			// 0, 3 and 10 this yields zMin 0 and zMax 10.
			double zMin = double.MaxValue, zMax = double.MinValue;
			T_PONT_CS pont = new T_PONT_CS();
			foreach ( uint k in pontK )
			{
				docConn.geomAdapter.GetPont( k, pont );
				zMin = Math.Min( zMin, pont.z ); zMax = Math.Max( zMax, pont.z );
			}
			// With no points no curve is added, and CurvK keeps its previous value.
			if ( pontK.Length > 0 )
				_sbdlD.CurvK = docConn.geomAdapter.AddCurv( docConn.geomAdapter.AddPont( _sbdlD.X, zMin ), docConn.geomAdapter.AddPont( _sbdlD.X, zMax ) );

			// Returns whether the add or modify succeeded; btnOK_Click closes the dialog only on
			// true.
			if ( SelKey == 0 )
				return docConn.meshAdapter.AddSbdl( _sbdlD );
			else
				return docConn.meshAdapter.ModifySbdl( SelKey, _sbdlD );

		}

		#region 언어 처리
		/// <summary>
		/// Replaces the designer captions with localized strings. It is called from the constructor
		/// after InitializeComponent has created the controls.
		/// </summary>
		protected override void ApplyLanguage()
		{
			this.Text  = TM._LS( "IDS_SOLI_ADD_BORDER" );
			btnOk.Text = TM._LS( "IDS_OK" );
			btnClose.Text = TM._LS( "IDS_CLOSE" );
			btnApply.Text = TM._LS( "IDS_APPLY" );
            laX.Text = TM._LS("IDS_SOLI_PREVENTION_X");

		}
		#endregion 언어 처리
		#endregion 전역 함수

		#region 이벤트 처리 함수
		private void OnLoadForm( object sender, System.EventArgs e )
		{
			this.InitCtrls();

			ViewCtrl ViewManager = ViewCtrl.Instance;
			ViewManager.GetPoints += viewCtrl_GetPoints;

			Data2Dlg();
			// Starts the one-point pick at once; the handler does not use the null event args.
			txtX_MouseClick(sender, null);
		}

		private void txtX_MouseClick( object sender, MouseEventArgs e )
		{
			DBAdapter docPoint = DBAdapter.GetDocPoint();
			// Without a connected document there is no main frame to run the command.
			if ( !docPoint.isConnectDB() )
				return;
			FormMainBase mainFrame = docPoint.CtrlManager.FormMain;
			mainFrame.ExecuteCommand( "1point" );
		}

		private void btnOK_Click( object sender, System.EventArgs e )
		{
			// A failed save keeps the dialog open.
			if ( Dlg2Data() )
				Close();

		}

		private void btnApply_Click( object sender, System.EventArgs e )
		{
			// Saves without closing, and the result is ignored.
			Dlg2Data();
		}

		private void btnClose_Click( object sender, System.EventArgs e )
		{
			Close();
		}

		private void OnFormClosing( object sender, FormClosingEventArgs e )
		{
			DBAdapter docPoint = DBAdapter.GetDocPoint();
			if ( !docPoint.isConnectDB() )
				return;
			// Runs only when a document is connected. It resets the dialog option, detaches from
			// GetPoints so the closed form stops receiving points, and leaves CAD mode.
			docPoint.mainAdapter.ResetCreateDialogOption();
			ViewCtrl viewManager = ViewCtrl.Instance;
            viewManager.GetPoints -= viewCtrl_GetPoints;
            FormMainBase frame = docPoint.CtrlManager.FormMain;
            frame.CancelCadMode();
		}
		#endregion 이벤트 처리 함수

        #region Event Method

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();

            if (docPoint.isConnectDB() == false)
                return;

            FormMainBase mainFrmBase = docPoint.CtrlManager.FormMain;

            if (mainFrmBase != null)
            {
                mainFrmBase.ExecuteOnlineHelp(sender, hlpevent);
            }
        }

        #endregion

        private void txtX_Enter(object sender, EventArgs e)
        {
            // Highlights the box while it has focus; Leave restores the window colour.
            txtX.BackColor = Color.PaleGreen;
        }

        private void txtX_Leave(object sender, EventArgs e)
        {
            txtX.BackColor = SystemColors.Window;
        }
	}
}
