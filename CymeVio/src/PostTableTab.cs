/*
 * Result tabs for a design post. The base user control stacks child controls vertically, owns two
 * bold Arial fonts and listens for database update notices; a horizontal-shear tab is built on it.
 * The derived tab's constructor builds its labels, runs InitTab and then SetText. Its Load handler
 * fills the value labels and stacks, top to bottom, the summary label, summary grid, detail label,
 * three value labels and detail grid. When the unit system changes, the notice reaches
 * ResetValueLabel, which the horizontal-shear tab overrides to redraw its values in the new units.
 */
namespace CymeVio
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using MAF.UI.Forms;
	using MAF.UI.Misc;
	using MAF.UI.Forms.ControlUI;
	using MAF.UI.Forms.Util;
	using db = gdbAdapter;
	using GTS2D_adp;

	#region SLFKDesignPostTab
	/// <summary>
	/// Children get absolute locations, each one below the previous, inside an auto-scrolling
	/// panel.
	/// </summary>
	public class SLFKDesignPostTab : UserControl, DBUpdateConnector
	{
		protected Font _titleFont;
		protected Font _valueFont;
		private Point _FirstControlPos;
		private DBAdapter _DB;
		protected db.T_SDGN_BASE_CS _SdgnD;

		public db.T_SDGN_BASE_CS SdgnD
		{ get { return _SdgnD; } set { _SdgnD = value; } }

		protected int _iHeightShortMargin = 3;
		protected int _iHeightLongMargin = 15;

		#region 생성자
		/// <summary>
		/// This constructor does not register with NotifyCtrl.
		/// </summary>
		public SLFKDesignPostTab()
		{

		}
		public SLFKDesignPostTab(db.T_SDGN_BASE_CS SdgnD)
		{
			_SdgnD = SdgnD;
			// Registers for update notices; Dispose unregisters the same instance.
			GTS2D_adp.NotifyCtrl.connect(this);
		}
		#endregion
		#region 초기화
		/// <summary>
		/// Must run before anything reads the fonts, since they are created only here; the first
		/// control sits at (0, 5).
		/// </summary>
		public void InitTab()
		{
			_DB = DBAdapter.GetDocPoint();
			_FirstControlPos.X = 0;
			_FirstControlPos.Y = 5;

			_titleFont = new Font("Arial", 11, FontStyle.Bold);
			_valueFont = new Font("Arial", 9, FontStyle.Bold);
			this.BorderStyle = System.Windows.Forms.BorderStyle.None;
			Padding p = new Padding(0);
			this.Margin = p;
			this.Padding = p;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.AutoScroll = true;
		}
		#endregion
		#region 스태틱 컨트롤
		public void SetControlBelow(Control StandardControl, Control MovingControl, int iMagin)
		{
			Point calculatedPoint = StandardControl.Location;
			// The new top is the reference's bottom plus the margin, e.g. Y 5, height 12 and
			// margin 3 give Y 20; X is kept.
			calculatedPoint.Y += StandardControl.Size.Height + iMagin;
			MovingControl.Location = calculatedPoint;
		}
		/// <summary>
		/// SoilResultTab::SetControlBelow 오버로딩
		/// 바로 아래에 Control을 만드는 것 까지 포함
		/// </summary>
		/// <param name="StandardControl"></param>
		/// <param name="AddControl"></param>
		/// <param name="iMagin"></param>
		public void SetControlBelowAndAdd(Control StandardControl, Control AddControl, int iMagin)
		{
			SetControlBelow(StandardControl, AddControl, iMagin);
			this.Controls.Add(AddControl);
		}
		/// <summary>
		/// 첫번째 컨트롤 위치 설정
		/// </summary>
		/// <param name="Control"></param>
		public void SetFristControl(Control Control)
		{
			Control.Location = _FirstControlPos;
		}
		#endregion
		#region 가상 함수
		protected override void Dispose(bool disposing)
		{
			// Fonts are released only on explicit disposal, and may be null if InitTab never ran.
			base.Dispose(disposing);
			if (disposing)
			{
				GTS2D_adp.NotifyCtrl.disconnect(this);
				if (_titleFont != null) _titleFont.Dispose();
				if (_valueFont != null) _valueFont.Dispose();
			}
		}
		/// <summary>
		/// Hook for unit changes; the base does nothing.
		/// </summary>
		protected virtual void ResetValueLabel()
		{

		}
		#endregion

		#region 업데이트가 이루어졌을 때
		public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
		{
			// Only unit-change hints are handled; all other hints are ignored.
			if (lHint == db.D_UPDATE._UNIT)
			{
				ResetValueLabel();
			}
		}
		#endregion
	}
	#endregion

	#region 수평
	public class SLFKConsHorizShearTab : SLFKDesignPostTab
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label laSummary;
		private System.Windows.Forms.Label laB;
		private System.Windows.Forms.Label laDetail;
		private System.Windows.Forms.Label laHe;
		private System.Windows.Forms.Label laAlpha;
		private db.T_SDGN_CONS_CS _ConsD;

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.laSummary = new System.Windows.Forms.Label();
			this.laB = new System.Windows.Forms.Label();
			this.laDetail = new System.Windows.Forms.Label();
			this.laHe = new System.Windows.Forms.Label();
			this.laAlpha = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// laSummary
			// 
			this.laSummary.AutoSize = true;
			this.laSummary.Location = new System.Drawing.Point(0, 14);
			this.laSummary.Name = "laSummary";
			this.laSummary.Size = new System.Drawing.Size(79, 12);
			this.laSummary.TabIndex = 13;
			this.laSummary.Text = "활동안전율 fs";
			// 
			// laB
			// 
			this.laB.AutoSize = true;
			this.laB.Location = new System.Drawing.Point(0, 173);
			this.laB.Name = "laB";
			this.laB.Size = new System.Drawing.Size(79, 12);
			this.laB.TabIndex = 15;
			this.laB.Text = "활동안전율 fs";
			// 
			// laDetail
			// 
			this.laDetail.AutoSize = true;
			this.laDetail.Location = new System.Drawing.Point(0, 109);
			this.laDetail.Name = "laDetail";
			this.laDetail.Size = new System.Drawing.Size(79, 12);
			this.laDetail.TabIndex = 16;
			this.laDetail.Text = "활동안전율 fs";
			// 
			// laHe
			// 
			this.laHe.AutoSize = true;
			this.laHe.Location = new System.Drawing.Point(0, 130);
			this.laHe.Name = "laHe";
			this.laHe.Size = new System.Drawing.Size(79, 12);
			this.laHe.TabIndex = 17;
			this.laHe.Text = "활동안전율 fs";
			// 
			// laAlpha
			// 
			this.laAlpha.AutoSize = true;
			this.laAlpha.Location = new System.Drawing.Point(0, 151);
			this.laAlpha.Name = "laAlpha";
			this.laAlpha.Size = new System.Drawing.Size(79, 12);
			this.laAlpha.TabIndex = 18;
			this.laAlpha.Text = "활동안전율 fs";
			// 
			// SLFKConsHorizShearTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.laAlpha);
			this.Controls.Add(this.laHe);
			this.Controls.Add(this.laDetail);
			this.Controls.Add(this.laB);
			this.Controls.Add(this.laSummary);
			this.Name = "SLFKConsHorizShearTab";
			this.Size = new System.Drawing.Size(953, 350);
			this.Load += new System.EventHandler(this.SLFKConsHorizShearTab_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public SLFKConsHorizShearTab(db.T_SDGN_BASE_CS SdgnD, db.T_SDGN_CONS_CS ConsD) : base(SdgnD)
		{
			// Read later by the Load handler and the value-label methods.
			_ConsD = ConsD;
			InitializeComponent();
			// InitTab must precede SetText, which assigns the fonts InitTab creates.
			InitTab();

			SetText();
		}
		public void SetText()
		{
			laSummary.Text = TM._LS("IDS_SOIL_RESULT_TABLE_SUMMARY");
			laDetail.Text = TM._LS("IDS_SOIL_RESULT_TABLE_DEPTH_DETAIL");

			laSummary.Font = _titleFont;
			laDetail.Font = _titleFont;
			laHe.Font = _valueFont;
			laAlpha.Font = _valueFont;
			laB.Font = _valueFont;
		}

		#region 라벨 값 초기화
		private void InitValueLabel()
		{
			DBAdapter.GetDocPoint();
			string strUnitLength = string.Format("({0})", db.cAdapter.GetUnitSystem((int)db.D_UNITSYS._LENGTH));
			string strUnitStress = string.Format("({0})", db.cAdapter.GetUnitSystem((int)db.D_UNITSYS._ELAST));

			// Values are shown as stored, with no unit conversion, to two decimals.
			double dHE = _ConsD.HorizD.dHe;
			double dAlpha = _ConsD.HorizD.dAp;
			double dB = _ConsD.HorizD.dB;

			laHe.Text = "HE = " + dHE.ToString("F2") + strUnitStress;
			laAlpha.Text = "αP = " + dAlpha.ToString("F2");
			laB.Text = "B = " + dB.ToString("F2") + strUnitLength;
		}
		protected override void ResetValueLabel()
		{
			DBAdapter doc = DBAdapter.GetDocPoint();
			string strUnitLength = string.Format("({0})", db.cAdapter.GetUnitSystem((int)db.D_UNITSYS._LENGTH));
			string strUnitStress = string.Format("({0})", db.cAdapter.GetUnitSystem((int)db.D_UNITSYS._ELAST));

			// Length and stress go through ConvertUnitDataPrevious for their unit kind; αP has no
			// unit and is shown unchanged.
			double dHE = doc.mainAdapter.ConvertUnitDataPrevious(((int)db.D_UNITSYS._ELAST), _ConsD.HorizD.dHe);
			double dAlpha = _ConsD.HorizD.dAp;
			double dB = doc.mainAdapter.ConvertUnitDataPrevious(((int)db.D_UNITSYS._LENGTH), _ConsD.HorizD.dB);

			laHe.Text = "HE = " + dHE.ToString("F2") + strUnitStress;
			laAlpha.Text = "αP = " + dAlpha.ToString("F2");
			laB.Text = "B = " + dB.ToString("F2") + strUnitLength;
		}
		#endregion

		private void SLFKConsHorizShearTab_Load(object sender, EventArgs e)
		{
			InitValueLabel();
			// Each control is placed from the one positioned just before it, so the order of these
			// calls fixes the vertical layout. The grids are the only controls added here, since
			// InitializeComponent already added the labels.
			SetFristControl(laSummary);

			SLFKHorizShearSummaryGrid Summarygrid = new SLFKHorizShearSummaryGrid(_SdgnD, _ConsD);
			SetControlBelowAndAdd(laSummary, Summarygrid, _iHeightShortMargin); 
			SetControlBelow(Summarygrid, laDetail, _iHeightLongMargin);
			SetControlBelow(laDetail, laHe, _iHeightShortMargin);
			SetControlBelow(laHe, laAlpha, _iHeightShortMargin);
			SetControlBelow(laAlpha, laB, _iHeightShortMargin);

			SLFKHorizShearDetailGrid Detailgrid = new SLFKHorizShearDetailGrid(_SdgnD, _ConsD);
			SetControlBelowAndAdd(laB, Detailgrid, _iHeightShortMargin); 
		}
	}
	#endregion

}
