/*
 * Draws a two-axis time chart for one layer in one of two modes, compaction or settlement, inside
 * a form that sets its own opacity to zero when it loads. A caller passes a layer name, a title, a
 * list of day values and per-stage rows to SetCompacData or SetSettleData. Each of these resets
 * the chart control, copies the lists into fields, records the mode and calls ChartRedraw.
 * ChartRedraw does nothing while the day list is empty; otherwise it sets axis titles and ranges
 * and plots each row's dDeltaP against its time on the primary Y axis. It then calls
 * SetChartValue_Compac or SetChartValue_Settle, which plot the day list on the secondary Y axis
 * and add dashed guide lines and value labels before Draw runs. SaveChartImage exports whatever
 * the last redraw produced as an enhanced metafile.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MIDAS.CDS.PlaneDraw.ChartData;
using BaseData = MIDAS.CDS.BaseData;


using gdbAdapter;

namespace CymeVio {
    public partial class ReportCsolChart : GTS2D_adp.SFormBase
    {
        /// <summary>
        /// 纔難 ばр攪
        /// </summary>
        private enum MODE
        {
            /// <summary>
            /// _COMPAC has the value 0, which is also the default of the int field _mode, so the
            /// form behaves as compaction mode until SetSettleData is called.
            /// </summary>
            _COMPAC,
            _SETTLE
        };

        /// <summary>
        /// MODE
        /// </summary>
        private int _mode;

        /// <summary>
        /// Rows read from this list are time, dDeltaP and dCompac. SetChartValue_Compac indexes its
        /// last element, so the list must be non-empty whenever the day list is non-empty in
        /// compaction mode.
        /// </summary>
        private List<T_CN1D_STAG_LCOMPAC_CS> _lstCompac = new List<T_CN1D_STAG_LCOMPAC_CS>();

        /// <summary>
        /// Rows read from this list are time, dDeltaP and dSettle. The same non-empty requirement
        /// applies in settlement mode, because SetChartValue_Settle reads the element at Count - 1.
        /// </summary>
        private List<T_CN1D_STAG_LSETTLE_CS> _lstSettle = new List<T_CN1D_STAG_LSETTLE_CS>();

        /// <summary>
        /// Day
        /// </summary>
        private List<double> _lstDay = new List<double>();

        /// <summary>
        /// 億ん 薯跡
        /// </summary>
        private string _chartTitle = string.Empty;

        /// <summary>
        /// LAYER
        /// </summary>
        private string _layrName = string.Empty;

        /// <summary>
        /// 陛嶸
        /// </summary>
        public ReportCsolChart()
        {
            // InitializeComponent must run first so that chartDrawCtrl exists before ChartRedraw
            // touches it.
            InitializeComponent();
            // At this point _lstDay is still empty, so ChartRedraw returns immediately and the
            // chart keeps the designer defaults until a Set method supplies data.
            ChartRedraw();
        }

        /// <summary>
        /// 織旯 等檜攪 撲薑
        /// </summary>
        /// <param name="strLayr">LAYER</param>
        /// <param name="strTitle">薯跡</param>
        /// <param name="aDay">DAY</param>
        /// <param name="aCompac">蕾殮 等檜攪</param>
        public void SetCompacData(string strLayr, string strTitle, ref List<double> aDay, ref List<T_CN1D_STAG_LCOMPAC_CS> aCompac)
        {
            // ReSetting is called on the control before any field changes; the actual rebuild
            // happens afterwards in ChartRedraw, using the new fields.
            chartDrawCtrl.ReSetting();

            _mode = (int)MODE._COMPAC;
            _layrName = strLayr;
            _chartTitle = strTitle;
            // ToList builds a new list, so later Add or Remove calls on the caller's list do not
            // change what this form plots. The ref on the parameters is never used to write back.
            _lstDay = aDay.ToList<double>();
            _lstCompac = aCompac.ToList<T_CN1D_STAG_LCOMPAC_CS>();

            // Redrawing here means callers get a filled chart without any further call, provided
            // aDay has at least one element.
            ChartRedraw();
        }

        /// <summary>
        /// 纔難 等檜攪 撲薑
        /// </summary>
        /// <param name="strLayr">LAYER</param>
        /// <param name="strTitle">薯跡</param>
        /// <param name="aDay">DAY</param>
        /// <param name="aSettle">蕾殮 等檜攪</param>
        public void SetSettleData(string strLayr, string strTitle, ref List<double> aDay, ref List<T_CN1D_STAG_LSETTLE_CS> aSettle)
        {
            // This mirrors SetCompacData, except that the rows go to _lstSettle and the mode
            // becomes _SETTLE. _lstCompac keeps whatever it held before.
            chartDrawCtrl.ReSetting();

            _mode = (int)MODE._SETTLE;
            _layrName = strLayr;
            _chartTitle = strTitle;
            _lstDay = aDay.ToList<double>();
            _lstSettle = aSettle.ToList<T_CN1D_STAG_LSETTLE_CS>();

            // ChartRedraw picks SetChartValue_Settle because _mode was set just above.
            ChartRedraw();
        }

        /// <summary>
        /// в雖給 檜雜雖 盪濰
        /// </summary>
        /// <param name="strImgPath">в雖給 棻戇 唳煎</param>
        public void SaveChartImage(ref string strImgPath)
        {
            // The metafile is written from the control's current drawing, so this should follow a
            // Set call. Otherwise the export holds only the designer defaults. strImgPath is
            // passed by ref but is not changed.
            chartDrawCtrl.ConvertToEnhancedMetaFile(strImgPath);
            // Refresh repaints the control after the export.
            chartDrawCtrl.Refresh();
        }

        /// <summary>
        /// Y 蟾蜊 薯跡
        /// </summary>
        /// <returns>薯跡</returns>
        private string GetYAxisTitle()
        {
            //蕾殮紫

            if (_mode == (int)MODE._COMPAC)
            {
                // In compaction mode the secondary axis title is a localized resource string, with
                // no unit inserted.
                return GTS2D_adp.TM._LS("IDS_POST_CONSOLDEGREE_PERCENT");
            }

            //陛菟塵

            if (_mode == (int)MODE._SETTLE)
            {
                // In settlement mode the localized text is used as a format string, with the
                // current length unit substituted for its placeholder.
                return string.Format(GTS2D_adp.TM._LS("IDS_POST_SETTLE_"), cAdapter.GetCurLengthString());
            }

            // This is only reached if _mode holds neither enum value; the two Set methods never
            // produce such a value.
            return string.Empty;
        }

        /// <summary>
        /// 營斜萄 闕觼陛?
        /// </summary>
        private void ChartRedraw()
        {
            // An empty day list is treated as "no data". This guard also keeps the SetChartValue
            // methods from indexing empty row lists in the constructor call.
            if (_lstDay.Count == 0)
            {
                return;
            }

            // Clearing both the series and the assist items first means repeated redraws start
            // from an empty chart instead of stacking onto the earlier one.
            chartDrawCtrl.Clear();
            chartDrawCtrl.ClearAssist();

            //蟾 AXIS 撲薑

            chartDrawCtrl.AxisPrimaryX_Title = GTS2D_adp.TM._LS("IDS_POST_TIME_DAY");
            // The X axis title is placed at the High end of the axis.
            chartDrawCtrl.AxisPrimaryX_TitleLocation = TickMarkLabelType.High;
            chartDrawCtrl.AxisPrimaryX_AutoMax = false;
            // The X range is fixed to day indices 0..Count-1, matching the x values that the
            // SetChartValue methods use for the day series. For example, 5 days gives a maximum of
            // 4. A single day gives a maximum of 0.
            chartDrawCtrl.AxisPrimaryX_Maximum = _lstDay.Count - 1;

            // The primary Y axis carries the load, labelled with the stress unit, and is pinned to
            // start at 0.
            chartDrawCtrl.AxisPrimaryY_Title = string.Format(GTS2D_adp.TM._LS("IDS_POST_LOAD_"), cAdapter.GetUnitSystem(D_UNITSYS._STRESS));
            chartDrawCtrl.AxisPrimaryY_TitleLocation = TickMarkLabelType.High;
            chartDrawCtrl.AxisPrimaryY_AutoMin = false;
            chartDrawCtrl.AxisPrimaryY_Minimum = 0;

            //辦 AXIS 撲薑

            chartDrawCtrl.AxisSecondaryY_Title = GetYAxisTitle();
            // The secondary Y axis, which the series with UseAxis.Minor use, also starts at 0. In
            // the designer it is reversed and crosses at its minimum.
            chartDrawCtrl.AxisSecondaryY_TitleLocation = TickMarkLabelType.High;
            chartDrawCtrl.AxisSecondaryY_AutoMin = false;
            chartDrawCtrl.AxisSecondaryY_Minimum = 0;

            chartDrawCtrl.Option_Title = _chartTitle;
            // Compaction is a percentage, so its axis is fixed to 0..100. Settlement leaves the
            // maximum automatic; the Maximum of 0 set alongside it goes with AutoMax being true.
            chartDrawCtrl.AxisSecondaryY_AutoMax = _mode != (int)MODE._COMPAC ? true : false;
            chartDrawCtrl.AxisSecondaryY_Maximum = _mode != (int)MODE._COMPAC ? 0 : 100;

            //等檜攪 ル衛萼紫

            DataSeries loadSeries = new DataSeries();
            // The load series is blue, 2 pixels wide and border-only, and is plotted against the
            // primary Y axis.
            loadSeries.name = "Load";
            loadSeries.useYAxis = UseAxis.Primary;
            // The line format is read into a local, edited, and then assigned back. If PatternLine
            // is a value type, edits to the local alone would not reach the series.
            PatternLine lineFormat = loadSeries.formatDataSeries.Line;
            lineFormat.ViewType = PatternViewType.OnlyBorders;
            lineFormat.Width = 2.0f;
            lineFormat.Color = Color.Blue;
            loadSeries.formatDataSeries.Line = lineFormat;

            // dMaxP starts at MaxValue and is replaced by any smaller dDeltaP, so it ends as the
            // smallest value. dMinP starts at MinValue and is replaced by any larger value, so it
            // ends as the largest. Example: values 3, -8 and 1 give dMaxP = -8 and dMinP = 3.
            double dMaxP = double.MaxValue;
            double dMinP = double.MinValue;

            //蕾殮 等檜攪 蛔煙

            if (_mode == (int)MODE._COMPAC)
            {
                foreach (T_CN1D_STAG_LCOMPAC_CS row in _lstCompac)
                {
                    // Unlike the day series, the load series uses each row's own time as x, not
                    // its list index.
                    loadSeries.xValues.Add(row.time);
                    loadSeries.yValues.Add(row.dDeltaP);

                    if (dMaxP > row.dDeltaP) { dMaxP = row.dDeltaP; }
                    if (dMinP < row.dDeltaP) { dMinP = row.dDeltaP; }
                }
            }
            //陛菟塵 等檜攪 蛔煙

            else
            {
                // In any mode other than _COMPAC, the settlement rows feed the same load series
                // with the same min/max tracking.
                foreach (T_CN1D_STAG_LSETTLE_CS row in _lstSettle)
                {
                    loadSeries.xValues.Add(row.time);
                    loadSeries.yValues.Add(row.dDeltaP);

                    if (dMaxP > row.dDeltaP) { dMaxP = row.dDeltaP; }
                    if (dMinP < row.dDeltaP) { dMinP = row.dDeltaP; }
                }
            }

            // The load series is added before the mode-specific series, so it is the first series
            // in the control.
            chartDrawCtrl.Add(loadSeries);

            //AXIS Auto / Min Max撲薑

            if (Math.Abs(dMaxP - 0.0000000000001) != 0 && dMaxP < 0)
            {
                // If the smallest value is negative and its magnitude beats the largest value, the
                // primary maximum becomes that magnitude. Values -8 and 3 fix the maximum at 8.
                // Values -2 and 5 change nothing, leaving AutoMax as it was. With no rows, dMaxP
                // stays at MaxValue and the else branch turns AutoMax on.
                if(Math.Abs(dMaxP) > Math.Abs(dMinP)) {
                    chartDrawCtrl.AxisPrimaryY_AutoMax = false;
                    chartDrawCtrl.AxisPrimaryY_Maximum = Math.Abs(dMaxP);
                }
            }
            else {
                chartDrawCtrl.AxisPrimaryY_AutoMax = true;
            }
            
            //蕾殮紫

            if (_mode == (int)MODE._COMPAC) {
                // The mode-specific method adds the secondary series and annotations. Draw runs
                // only after it returns, so everything is rendered in one pass.
                SetChartValue_Compac();
            }
            //陛菟塵

            else {
                SetChartValue_Settle();
            }

            chartDrawCtrl.Draw();
        }

        /// <summary>
        /// 蕾殮紫 棻跤
        /// </summary>
        private void SetChartValue_Compac()
        {
            //蕾殮紫

            DataSeries conSeries = new DataSeries();
            // The compaction curve is red with solid markers and plotted on the secondary (Minor)
            // axis, so its values are read against the 0..100 range.
            conSeries.name = "Compaction";
            conSeries.useYAxis = UseAxis.Minor;
            PatternMarker markFormat = conSeries.formatDataSeries.Marker;
            markFormat.ViewType = PatternViewType.Solid;
            conSeries.formatDataSeries.Marker = markFormat;

            PatternLine conlineFormat = conSeries.formatDataSeries.Line;
            conlineFormat.ViewType = PatternViewType.OnlyBorders;
            conlineFormat.Width = 2.0f;
            conlineFormat.Color = Color.Red;
            conSeries.formatDataSeries.Line = conlineFormat;

            int iDay;
            for (iDay = 0; iDay < _lstDay.Count; ++iDay) {
                // The x value is the day index, not a time, and the y value is the day list value
                // itself. So _lstDay, not the row list, draws this curve.
                conSeries.xValues.Add((double)iDay);
                conSeries.yValues.Add(_lstDay[iDay]);
            }

            chartDrawCtrl.Add(conSeries);

            //墉急萼紫, 節濰 等檜攪

            bool isTextUp = true;
            int i;
            // The first and last rows are skipped. The last one gets its own labels after the
            // loop, so with 2 or fewer rows this loop adds nothing.
            for (i = 1; i < _lstCompac.Count - 1; ++i) {
                T_CN1D_STAG_LCOMPAC_CS data = _lstCompac[i];

                //..墉急萼紫1

                ChartAssistData dataLine = new ChartAssistData();
                // The first guide is a vertical red dash-dot line at the row's time, running from
                // 0 up to its load on the primary axis.
                dataLine.assistType = ChartAssistType.Line;  //墉急萼紫 顫殮
                dataLine.useYAxis = UseAxis.Primary; //AXIS
                dataLine.line.Color = Color.Red;  //釭 儀鼻
                dataLine.line.Style = BaseData.LType.DashDot;  //釭 蝶顫橾
                dataLine.line.Width = 1; //釭 偃цp
                dataLine.xValues.Add(data.time); //虜п偉 躋檜攪
                dataLine.yValues.Add(0.0); //虜п偉 躋檜攪
                dataLine.xValues.Add(data.time); //虜п偉 躋檜攪
                dataLine.yValues.Add(data.dDeltaP); //虜п偉 躋檜攪

                //陛鼻隆虜 蹺陛

                chartDrawCtrl.AddAssist(dataLine);

                //..墉急萼紫2

                ChartAssistData dataLine2 = new ChartAssistData();
                // The second guide is at the same time but measured on the secondary axis, from 0
                // up to the row's compaction value.
                dataLine2.assistType = ChartAssistType.Line;  //墉急萼紫 顫殮
                dataLine2.useYAxis = UseAxis.Minor; //AXIS
                dataLine2.line.Color = Color.Red;  //釭 儀鼻
                dataLine2.line.Style = BaseData.LType.DashDot;  //釭 蝶顫橾
                dataLine2.line.Width = 1; //釭 偃ф
                dataLine2.xValues.Add(data.time); //虜п偉 躋檜攪
                dataLine2.yValues.Add(0.0); //虜п偉 躋檜攪
                dataLine2.xValues.Add(data.time); //虜п偉 躋檜攪
                dataLine2.yValues.Add(data.dCompac); //虜п偉 躋檜攪

                //陛鼻隆虜 蹺陛

                chartDrawCtrl.AddAssist(dataLine2);

                //..節濰 等檜攪1

                ChartAssistData dataTxt = new ChartAssistData();
                dataTxt.assistType = ChartAssistType.Text; //節濰 等檜攪 顫殮
                dataTxt.useYAxis = UseAxis.Primary; //AXIS
                dataTxt.font.Color = Color.Blue; //蝶お 儀鼻
                dataTxt.font.Size = 8; //蝶お 觼晦
                dataTxt.locationType = TitleLocationType.Out; //嬪纂
                dataTxt.SetValue(data.time, data.dDeltaP); //羹ル
                // The load label is formatted by GetSFormulaString with 3 as its second argument.
                // The compaction label below uses 2.
                dataTxt.name = string.Format("{0}",GTS2D_adp.UtilFunction.Instance.GetSFormulaString(data.dDeltaP, 3));

                chartDrawCtrl.AddAssist(dataTxt);

                //..節濰 等檜攪2

                ChartAssistData dataTxt1 = new ChartAssistData();
                dataTxt1.assistType = ChartAssistType.Text; //節濰 等檜攪 顫殮
                dataTxt1.font.Color = Color.Blue; //蝶お 儀鼻
                dataTxt1.font.Size = 8; //蝶お 觼晦
                // Time labels alternate between High and Low positions by row: row 1 is High, row
                // 2 is Low, row 3 is High. This keeps the labels of neighbouring rows apart.
                dataTxt1.locationType = isTextUp == true ? TitleLocationType.High : TitleLocationType.Low; //嬪纂
                // This label is anchored at y 0 and sets no useYAxis, unlike the other two text
                // items in this loop.
                dataTxt1.SetValue(data.time, 0); //羹ル
                dataTxt1.name = string.Format("{0}", data.time);

                chartDrawCtrl.AddAssist(dataTxt1);

                //..節濰 等檜攪3

                ChartAssistData dataTxt2 = new ChartAssistData();
                dataTxt2.assistType = ChartAssistType.Text; //節濰 等檜攪 顫殮
                dataTxt2.useYAxis = UseAxis.Minor; //AXIS
                dataTxt2.font.Color = Color.Blue; //蝶お 儀鼻
                dataTxt2.font.Size = 8; //蝶お 觼晦
                dataTxt2.locationType = TitleLocationType.Out; //嬪纂
                dataTxt2.SetValue(data.time, data.dCompac); //羹ル
                dataTxt2.name = string.Format("{0}", GTS2D_adp.UtilFunction.Instance.GetSFormulaString(data.dCompac, 2));

                chartDrawCtrl.AddAssist(dataTxt2);

                // The flag is flipped once per row, and after all three text items, so all labels
                // of one row share a single position choice.
                isTextUp = !isTextUp;
            }


            //..節濰 等檜攪4

            ChartAssistData dataTxt30 = new ChartAssistData();
            dataTxt30.assistType = ChartAssistType.Text; //節濰 等檜攪 顫殮
            dataTxt30.useYAxis = UseAxis.Primary; //AXIS
            dataTxt30.font.Color = Color.Blue; //蝶お 儀鼻
            dataTxt30.font.Size = 8; //蝶お 觼晦
            dataTxt30.locationType = TitleLocationType.Low; //嬪纂
            // This reads the element at Count - 1, so an empty _lstCompac throws here. With one
            // row, that row is both skipped by the loop and labelled here.
            dataTxt30.SetValue(_lstCompac[_lstCompac.Count - 1].time, _lstCompac[_lstCompac.Count - 1].dDeltaP); //羹ル
            string strP = GTS2D_adp.UtilFunction.Instance.GetSFormulaString(_lstCompac[_lstCompac.Count - 1].dDeltaP, 3);
            // The final load label has the form "layer : value unit", with the stress unit from
            // the adapter.
            dataTxt30.name = string.Format("{0} : {1} {2}", _layrName, strP, 
                gdbAdapter.cAdapter.GetUnitSystem(D_UNITSYS._STRESS));

            chartDrawCtrl.AddAssist(dataTxt30);

            //..節濰 等檜攪5

            ChartAssistData dataTxt31 = new ChartAssistData();
            dataTxt31.assistType = ChartAssistType.Text; //節濰 等檜攪 顫殮
            dataTxt31.font.Color = Color.Blue; //蝶お 儀鼻
            dataTxt31.font.Size = 8; //蝶お 觼晦
            // The last time label always goes at Top, apart from the High/Low alternation used
            // inside the loop.
            dataTxt31.locationType = TitleLocationType.Top; //嬪纂
            dataTxt31.SetValue(_lstCompac[_lstCompac.Count - 1].time, 0); //羹ル
            dataTxt31.name = string.Format("{0}",_lstCompac[_lstCompac.Count - 1].time);

            chartDrawCtrl.AddAssist(dataTxt31);

            //.. 蕾殮紫 節濰 等檜攪6

            ChartAssistData dataTxt32 = new ChartAssistData();
            dataTxt32.assistType = ChartAssistType.Text; //節濰 等檜攪 顫殮
            dataTxt32.useYAxis = UseAxis.Minor; //AXIS
            dataTxt32.font.Color = Color.Blue; //蝶お 儀鼻
            dataTxt32.font.Size = 8; //蝶お 觼晦
            dataTxt32.locationType = TitleLocationType.Low; //嬪纂
            dataTxt32.SetValue(_lstCompac[_lstCompac.Count - 1].time, _lstCompac[_lstCompac.Count - 1].dCompac); //羹ル
            string strC = GTS2D_adp.UtilFunction.Instance.GetSFormulaString(_lstCompac[_lstCompac.Count - 1].dCompac, 2);
            // The percent sign is written literally here, whereas the settlement version appends
            // the length unit from the adapter.
            dataTxt32.name = string.Format("{0} : {1} %", _layrName, strC);

            chartDrawCtrl.AddAssist(dataTxt32);
        }

        /// <summary>
        /// 陛菟塵 棻跤
        /// </summary>
        private void SetChartValue_Settle()
        {
            //陛菟塵

            DataSeries sttSeries = new DataSeries();
            // The settlement curve is styled like the compaction curve: red, solid markers, on the
            // secondary axis. Its axis maximum is automatic, not 100.
            sttSeries.name = "Settle";
            sttSeries.useYAxis = UseAxis.Minor;
            PatternMarker markFormat = sttSeries.formatDataSeries.Marker;
            markFormat.ViewType = PatternViewType.Solid;
            sttSeries.formatDataSeries.Marker = markFormat;

            PatternLine conlineFormat = sttSeries.formatDataSeries.Line;
            conlineFormat.ViewType = PatternViewType.OnlyBorders;
            conlineFormat.Width = 2.0f;
            conlineFormat.Color = Color.Red;
            sttSeries.formatDataSeries.Line = conlineFormat;

            int iDay;
            // As in compaction mode, the day series is plotted against the day index, so its x
            // range matches the fixed X maximum of Count - 1.
            for (iDay = 0; iDay < _lstDay.Count; ++iDay) {
                sttSeries.xValues.Add((double)iDay);
                sttSeries.yValues.Add(_lstDay[iDay]);
            }

            chartDrawCtrl.Add(sttSeries);

            //墉急萼紫, 節濰 等檜攪

            bool isTextUp = true;
            int i;
            // The same interior-row rule applies: rows 1 through Count - 2 get guides and labels,
            // and the last row is handled after the loop.
            for (i = 1; i < _lstSettle.Count - 1; ++i) {
                T_CN1D_STAG_LSETTLE_CS data = _lstSettle[i];

                //..墉急萼紫1

                ChartAssistData dataLine = new ChartAssistData();
                dataLine.assistType = ChartAssistType.Line;  //墉急萼紫 顫殮
                dataLine.useYAxis = UseAxis.Primary; //AXIS
                dataLine.line.Color = Color.Red;  //釭 儀鼻
                dataLine.line.Style = BaseData.LType.DashDot;  //釭 蝶顫橾
                dataLine.line.Width = 1; //釭 偃цp
                dataLine.xValues.Add(data.time); //虜п偉 躋檜攪
                dataLine.yValues.Add(0.0); //虜п偉 躋檜攪
                dataLine.xValues.Add(data.time); //虜п偉 躋檜攪
                dataLine.yValues.Add(data.dDeltaP); //虜п偉 躋檜攪

                //陛鼻隆虜 蹺陛

                chartDrawCtrl.AddAssist(dataLine);

                //..墉急萼紫2

                ChartAssistData dataLine2 = new ChartAssistData();
                dataLine2.assistType = ChartAssistType.Line;  //墉急萼紫 顫殮
                dataLine2.useYAxis = UseAxis.Minor; //AXIS
                dataLine2.line.Color = Color.Red;  //釭 儀鼻
                dataLine2.line.Style = BaseData.LType.DashDot;  //釭 蝶顫橾
                dataLine2.line.Width = 1; //釭 偃ф
                dataLine2.xValues.Add(data.time); //虜п偉 躋檜攪
                dataLine2.yValues.Add(0.0); //虜п偉 躋檜攪
                dataLine2.xValues.Add(data.time); //虜п偉 躋檜攪
                // The secondary guide rises to dSettle instead of dCompac. Otherwise it matches
                // the compaction guide.
                dataLine2.yValues.Add(data.dSettle); //虜п偉 躋檜攪

                //陛鼻隆虜 蹺陛

                chartDrawCtrl.AddAssist(dataLine2);

                //..節濰 等檜攪1

                ChartAssistData dataTxt = new ChartAssistData();
                dataTxt.assistType = ChartAssistType.Text; //節濰 等檜攪 顫殮
                dataTxt.useYAxis = UseAxis.Primary; //AXIS
                dataTxt.font.Color = Color.Blue; //蝶お 儀鼻
                dataTxt.font.Size = 8; //蝶お 觼晦
                dataTxt.locationType = TitleLocationType.Out; //嬪纂
                dataTxt.SetValue(data.time, data.dDeltaP); //羹ル
                dataTxt.name = string.Format("{0}", GTS2D_adp.UtilFunction.Instance.GetSFormulaString(data.dDeltaP, 3));

                chartDrawCtrl.AddAssist(dataTxt);

                //..節濰 等檜攪2

                ChartAssistData dataTxt1 = new ChartAssistData();
                dataTxt1.assistType = ChartAssistType.Text; //節濰 等檜攪 顫殮
                dataTxt1.font.Color = Color.Blue; //蝶お 儀鼻
                dataTxt1.font.Size = 8; //蝶お 觼晦
                dataTxt1.locationType = isTextUp == true ? TitleLocationType.High : TitleLocationType.Low; //嬪纂
                dataTxt1.SetValue(data.time, 0); //羹ル
                dataTxt1.name = string.Format("{0}", data.time);

                chartDrawCtrl.AddAssist(dataTxt1);

                //..節濰 等檜攪3

                ChartAssistData dataTxt2 = new ChartAssistData();
                dataTxt2.assistType = ChartAssistType.Text; //節濰 等檜攪 顫殮
                dataTxt2.useYAxis = UseAxis.Minor; //AXIS
                dataTxt2.font.Color = Color.Blue; //蝶お 儀鼻
                dataTxt2.font.Size = 8; //蝶お 觼晦
                dataTxt2.locationType = TitleLocationType.Out; //嬪纂
                dataTxt2.SetValue(data.time, data.dSettle); //羹ル
                // Settlement labels pass 5 to GetSFormulaString, where compaction labels pass 2.
                dataTxt2.name = string.Format("{0}", GTS2D_adp.UtilFunction.Instance.GetSFormulaString(data.dSettle, 5));

                chartDrawCtrl.AddAssist(dataTxt2);

                isTextUp = !isTextUp;
            }


            //..節濰 等檜攪4

            ChartAssistData dataTxt30 = new ChartAssistData();
            dataTxt30.assistType = ChartAssistType.Text; //節濰 等檜攪 顫殮
            dataTxt30.useYAxis = UseAxis.Primary; //AXIS
            dataTxt30.font.Color = Color.Blue; //蝶お 儀鼻
            dataTxt30.font.Size = 8; //蝶お 觼晦
            dataTxt30.locationType = TitleLocationType.Low; //嬪纂
            // This is indexed at Count - 1, so _lstSettle must be non-empty here whenever _lstDay
            // is.
            dataTxt30.SetValue(_lstSettle[_lstSettle.Count - 1].time, _lstSettle[_lstSettle.Count - 1].dDeltaP); //羹ル
            string strP = GTS2D_adp.UtilFunction.Instance.GetSFormulaString(_lstSettle[_lstSettle.Count - 1].dDeltaP, 3);
            dataTxt30.name = string.Format("{0} : {1} {2}", _layrName, strP, 
                gdbAdapter.cAdapter.GetUnitSystem(D_UNITSYS._STRESS));

            chartDrawCtrl.AddAssist(dataTxt30);

            //..節濰 等檜攪5

            ChartAssistData dataTxt31 = new ChartAssistData();
            dataTxt31.assistType = ChartAssistType.Text; //節濰 等檜攪 顫殮
            dataTxt31.font.Color = Color.Blue; //蝶お 儀鼻
            dataTxt31.font.Size = 8; //蝶お 觼晦
            dataTxt31.locationType = TitleLocationType.Top; //嬪纂
            dataTxt31.SetValue(_lstSettle[_lstSettle.Count - 1].time, 0); //羹ル
            dataTxt31.name = string.Format("{0}", _lstSettle[_lstSettle.Count - 1].time);

            chartDrawCtrl.AddAssist(dataTxt31);

            //.. 陛菟塵染犒 節濰 等檜攪6

            ChartAssistData dataTxt32 = new ChartAssistData();
            dataTxt32.assistType = ChartAssistType.Text; //節濰 等檜攪 顫殮
            dataTxt32.useYAxis = UseAxis.Minor; //AXIS
            dataTxt32.font.Color = Color.Blue; //蝶お 儀鼻
            dataTxt32.font.Size = 8; //蝶お 觼晦
            dataTxt32.locationType = TitleLocationType.Low; //嬪纂
            dataTxt32.SetValue(_lstSettle[_lstSettle.Count - 1].time, _lstSettle[_lstSettle.Count - 1].dSettle); //羹ル
            string strC = GTS2D_adp.UtilFunction.Instance.GetSFormulaString(_lstSettle[_lstSettle.Count - 1].dSettle, 5);
            // The final settlement label carries the length unit, while the load label above
            // carries the stress unit.
            dataTxt32.name = string.Format("{0} : {1} {2}", _layrName, strC,
                gdbAdapter.cAdapter.GetUnitSystem(D_UNITSYS._LENGTH));

            chartDrawCtrl.AddAssist(dataTxt32);
        }

        /// <summary>
        /// 煎萄衛 火塊 闊?
        /// </summary>
        /// <param name="sender">橾婁お 爾頂</param>
        /// <param name="e">橾婁お 捏盪</param>
        private void OnLoad(object sender, EventArgs e)
        {
            // Zero opacity makes the form fully transparent from the moment it loads, while the
            // chart control and SaveChartImage still work on its contents.
            this.Opacity = 0;
        }
    }
}
