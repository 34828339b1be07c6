/*
 * Builds a consolidation report document for soft-ground analyses and, separately, saves the
 * report's time charts as image files. Write first gathers the options, the analyses and their
 * section keys through MakeConsolData. It then writes a conditions chapter and a stability chapter
 * in which each analysis, and each of that analysis's sections, is written in turn. ResAcasD holds
 * one analysis, and a single shared ResStlpD is rebuilt for each section before the methods that
 * read it. The analysis being written sits in _resAcasD, so the per-analysis writers work only
 * after Write_StabilityCheck or MakeImageForExcel has set it. ResProgress spreads the RptNotify
 * positions over the expected number of steps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GTS2D_adp;
using GC = GTS2D_adp.GC;
using MLib;

namespace CymeVio
{
    internal class ReportConsolidation : WordReport
    {
        #region Variables
        /// <summary>
        /// The analysis currently being written. Write_StabilityCheck and MakeImageForExcel set it
        /// from _lstRes before calling the per-analysis writers, and those writers read it instead
        /// of taking a parameter. It is null until one of them has run.
        /// </summary>
        private ResAcasD _resAcasD;
        /// <summary>
        /// One per-section buffer shared by every section of every analysis. Each MakeData call
        /// clears it and refills it for one section key, so a reader sees only the section built
        /// most recently. Any loop over sections has to rebuild it before it reads from it.
        /// </summary>
        private ResStlpD _resStlpD              = new ResStlpD();
        /// <summary>
        /// Progress tracker for RptNotify. Write calls Init on it, and MakeConsolData sizes its
        /// step through SetInterval, in that order.
        /// </summary>
        private ResProgress _resProg            = new ResProgress();

        /// <summary>
        /// Created anew in Write and in MakeImageForExcel and closed at the end of each. The
        /// settlement and chart writers call into it, so they must not run before one of those two
        /// has created it.
        /// </summary>
        private ReportCsolChart _chart;
        private bool _isRunning;

        /// <summary>
        /// One switch per output option, indexed with the PRINT enum as _lstPrint[(int)PRINT.x].
        /// MakeConsolData refills it from the report options. It must hold at least as many entries
        /// as the PRINT indexes used, or the list indexer throws.
        /// </summary>
        private List<bool> _lstPrint            = new List<bool>();
        /// <summary>
        /// Check dates from the report options. Each one becomes a row of the check-date table and
        /// is also passed to the result query for that table, and an empty list means the table is
        /// left out.
        /// </summary>
        private List<int> _lstRptDate           = new List<int>();
        /// <summary>
        /// Analyses to report, in the order of the checked sections in the options. Each one
        /// carries the section keys set by SetStlpK.
        /// </summary>
        private List<ResAcasD> _lstRes          = new List<ResAcasD>();
        /// <summary>
        /// Drainage-condition text built last by GetDrainSpec. WirteStab02_Anal_ResSettle reads it
        /// right after calling GetDrainSpec, so its value depends on that call order rather than
        /// being returned.
        /// </summary>
        private string _strCurDrain             = string.Empty;

        public bool Running
        {
            get { return _isRunning; }
            set { _isRunning = value; }
        }
        #endregion

        /// <summary>
        /// Fetched from DBAdapter.GetDocPoint when the instance is created, and every read in the
        /// report methods goes through its adapters. ResAcasD and ResStlpD call GetDocPoint
        /// themselves instead of using this field.
        /// </summary>
        public DBAdapter _DB = DBAdapter.GetDocPoint();

        #region ReportConsolidation
        public ReportConsolidation()
        {

        }

        /// <summary>
        /// Unlike the end of Write, which notifies iEnd, this notifies a position of 0 after
        /// closing the control for the CSOL report type.
        /// </summary>
        public void CancelClose()
        {
            WordControl.CloseControl(TF_WordRptType.CSOL);
            RptNotify(0);
        }

        ~ReportConsolidation()
        {
        }
        #endregion

        #region Write
        /// <summary>
        /// Builds the whole report in a fixed order: the data first, then the document setup, then
        /// the chapters, and the table of contents last. When MakeConsolData fails, no document is
        /// created and progress jumps straight to iEnd. Between the major steps GetUpdatePos is
        /// called, and each call moves the bar one step further.
        /// </summary>
        public void Write()
        {
            // Init must run before MakeConsolData, because Init sets the step back to 0 and
            // MakeConsolData then sets it through SetInterval. In the reverse order every progress
            // update would add nothing.
            _resProg.Init();
            // iStart is 0 after Init, so the bar starts at zero.
            RptNotify(_resProg.iStart);

            if (!MakeConsolData())
            {
                RptNotify(_resProg.iEnd);
                return;
            }

            string path = string.Empty;
            // The document folder is read into path by reference and then handed to CreateReport.
            _DB.mainAdapter.GetPathName(ref path);

            #region Create Document
            Initialize();
            // The chart window is created before any chapter, because WirteStab02_Anal_ResSettle
            // shows it and the time-chart writers draw into it.
            _chart = new ReportCsolChart();
            CreateReport(path, TM._LSX("ConsolReport"));
            LoadDocument();
            SetDefault();

            // First regular progress step, one of the three fixed steps counted by SetInterval.
            RptNotify(_resProg.GetUpdatePos());
            InsertPageNumber();
            // Page numbers and the contents position are set before any chapter text is written.
            // InsertContents fills the contents only at the end.
            SetContentsPosition();
            #endregion
      
            // The conditions chapter is written only when at least one of its two parts is
            // selected.
            if(_lstPrint[(int)PRINT.DgnApply] || _lstPrint[(int)PRINT.WeakDgn])
            {
                // LabelLevel0 is called before each chapter heading, so each chapter starts from
                // the same heading depth whatever depth the previous chapter left.
                LabelLevel0();
                if(!Write_Condition())
                {
                    // On a failed conditions chapter, the same closing calls as the normal end run
                    // here, and the stability chapter is not written.
                    SaveClose();
                    Close();
                    _chart.Close();
                    RptNotify(_resProg.iEnd);
                    return;
                }
                // The page break comes only after a written conditions chapter, so the stability
                // chapter starts on a new page only when something came before it.
                PageBreak();
            }

            RptNotify(_resProg.GetUpdatePos());
            // Heading depth is reset before the stability chapter, because Write_Condition lowers
            // the level once and never raises it again.
            LabelLevel0();
            // The stability chapter is always written.
            if(!Write_StabilityCheck())
                return;
            RptNotify(_resProg.GetUpdatePos());

            // The table of contents is filled in only after all the labels exist.
            InsertContents();
            // Write_StabilityCheck always returns true, so only a failed conditions chapter ends
            // early, and it saves and closes the document there.
            SaveClose();
            // The document is closed before the chart window, and the final notification moves the
            // bar to iEnd even when the integer steps stopped short of it.
            Close();
            _chart.Close();
            RptNotify(_resProg.iEnd);
        }
        #endregion

        #region 외부, MakeData
        /// <summary>
        /// Collects the checked report sections, each with its section keys, and the output
        /// switches. Returns false when the options cannot be read or when no output is selected,
        /// and the caller then stops without writing a document.
        /// </summary>
        private bool MakeConsolData()
        {
            // 보고서 Option
            gdbAdapter.T_DCON_CS tReptD = new gdbAdapter.T_DCON_CS();
            // When the options cannot be read, false is returned before anything is added to
            // _lstRes or _lstPrint.
            if (!_DB.dgnAdapter.GetDcon(ref tReptD))
                return false;
            // The check dates are copied out of the option record into a list.
            _lstRptDate = tReptD.Rept.aCheckDate.ToList<int>();

            // 압밀해석 Key 
            uint[] acasKey;
            // Every stored result key is loaded. Each analysis is built below even when no checked
            // section refers to it.
            _DB.postAdapter.GetP1dcsKeyList(out acasKey);

            // 전개도 단면 Name -> 압밀해석 Data(POsifD, AcasD, .......)
            Dictionary<string, ResAcasD> dic_All = new Dictionary<string, ResAcasD>(); 

            // An analysis whose data cannot be fully read is left out, so a section that refers to
            // it stops the list below.
            foreach (uint key in acasKey)
            {
                // A new ResAcasD is made for each key, so each analysis in the dictionary and
                // later in _lstRes is its own object.
                ResAcasD resD    = new ResAcasD();
                // The dictionary is keyed by the analysis name. Two analyses with the same name
                // make Dictionary.Add throw an ArgumentException.
                if(resD.MakeData(key))
                    dic_All.Add(resD.AcasD.strName, resD);
            }

            // REPORT SECTION LIST;
            int idx  = 0;
            // nCount counts how many output switches are on.
            int nCount = 0;
            // The sections are walked in the order they are stored in the options, which sets the
            // order of the analyses in the report.
            for (int i = 0; i < tReptD.Rept.aBase.Count; i++)
            {
                if(!tReptD.Rept.aBase[i].bCheck)
                    continue;
                // The section links to its analysis through the analysis name, not through a key.
                string name = tReptD.Rept.aBase[i].strRefGroupName;
                // The first checked section with no matching analysis ends the list. Checked
                // sections that come after it are not reported.
                if(!dic_All.Keys.Contains(name))
                    break;
                // SetStlpK replaces the analysis's section keys with a copy of this section's key
                // list.
                dic_All[name].SetStlpK(tReptD.Rept.aBase[i].aStlpK);
                
                // Counts all section keys. This count sizes the progress steps.
                idx += tReptD.Rept.aBase[i].aStlpK.Count;
                // The same ResAcasD object that is in the dictionary is added, so clearing the
                // dictionary below does not affect _lstRes.
                _lstRes.Add(dic_All[name]);
            }
            dic_All.Clear();

            // Print List
            _lstPrint.Clear();
            // _lstPrint is cleared and rebuilt on each call, one entry per output switch, in the
            // order that PRINT indexes them.
            for (int i = 0; i < tReptD.bReptOutput.Length; i++)
            {
                _lstPrint.Add(tReptD.bReptOutput[i]);
                if(tReptD.bReptOutput[i])
                    nCount++;
            }
            // This check runs only after _lstRes has been filled, so on this early return _lstRes
            // already holds the analyses.
            if(nCount == 0)
                return false;

            // The arguments are three fixed steps, the analysis count, three steps per analysis,
            // and idx, the total number of section keys rather than the number of checked
            // sections.
            _resProg.SetInterval(3, _lstRes.Count, 3, idx);
            return true;
        }

        /// <summary>
        /// Gives a table its column count through columns with empty names. DataColumnCollection
        /// gives empty-named columns default names, so they do not clash. Callers pair this with
        /// one AddCol call per header text.
        /// </summary>
        private void InsertEmptyColumn(ref DataTable dt, int nCnt)
        {
            for (int i = 0; i < nCnt; i++)
            {
                dt.Columns.Add(string.Empty, typeof(string));
            }
        }
        #endregion

        #region Write_Condition
        /// <summary>
        /// Writes the conditions chapter heading and then each of its two parts that is switched
        /// on. A failed part ends the chapter at once, and Write then closes the document without
        /// the stability chapter. The level lowered after the chapter heading is not raised here,
        /// and Write calls LabelLevel0 before the next chapter.
        /// </summary>
        private bool Write_Condition()
        {
            InsertLabel(TM._LS("연약지반 검토 조건", "IDS_DGN_CONSOL_COND"));
            LabelLevelDown();
            if (_lstPrint[(int) PRINT.DgnApply])
            {
                InsertLabel(TM._LS("IDS_DGN_APPLY_PARAM"));
                LabelLevelDown();
                // The material tables can fail only when there is no connection or no material
                // key, and that failure ends the whole report early.
                if (!WriteCond01_Gmat())
                    return false;
                LabelLevelUp();
            }

            if (_lstPrint[(int) PRINT.WeakDgn])
            {
                InsertLabel(TM._LS("IDS_DGN_1D_STANDARD"));
                LabelLevelDown();
                // For nations other than the two in WriteCond01_Dgn, this part writes its heading
                // and nothing under it.
                if (!WriteCond01_Dgn())
                    return false;
                LabelLevelUp();
            }
            return true;
        }

        /// <summary>
        /// Sorts every material from the first key list into four tables by model. Elastic
        /// materials go into the fill table, MCC materials into the soft-ground consolidation and
        /// strength tables, the structural models are skipped, and every other model goes into the
        /// ground table. Each table is written only when it has rows, so a project with no material
        /// of a kind gets no heading for it. Returns false when there is no connection or the key
        /// list is empty, and a material that cannot be read is skipped.
        /// </summary>
        private bool WriteCond01_Gmat()
        {
            if (!_DB.isConnectDB())
                return false;

            uint[] k1, k2;
            // Only the first key list k1 is walked below.
            if (_DB.attrAdapter.GetGmatKeyList(out k1, out k2) == 0)
                return false;

            // In each table the column order must match the order of the values in its Rows.Add
            // calls below. Every column is a string, so the numbers are formatted before they are
            // added.
            DataTable dtFill    = new DataTable("embank");
            dtFill.Columns.Add(TM._LS("IDS_DGN_SECTION"), typeof(string));
            dtFill.Columns.Add(WithUnitH(TM._LS("IDS_CMD_GMAT_WET_UNIT_WEIGHT"), gdbAdapter.D_UNITSYS._DENSITY), typeof(string));
            dtFill.Columns.Add(WithUnitH(TM._LS("IDS_CMD_GMAT_SATURATED_UNIT_WEIGHT"), gdbAdapter.D_UNITSYS._DENSITY), typeof(string));
            dtFill.Columns.Add(WithUnitH(TM._LS("IDS_CMD_GMAT_COHESION"), gdbAdapter.D_UNITSYS._ELAST), typeof(string));
            dtFill.Columns.Add(WithUnitH(TM._LS("IDS_CMD_DPRO_ANGLE"), gdbAdapter.D_UNITSYS._DEGREE), typeof(string));

            DataTable dtWeak_Cons = new DataTable("weak_cons");
            dtWeak_Cons.Columns.Add(TM._LS("IDS_DGN_SECTION"), typeof(string));
            // The symbol is put on a second line under the header text.
            string colText = string.Format("{0}\n(e0)", TM._LS("IDS_GMAT_INITVOID"));
            dtWeak_Cons.Columns.Add(colText, typeof(string));
            colText = string.Format("{0}\n(Cc)", TM._LS("IDS_CMD_GMAT_COMPRESSION_INDEX"));
            dtWeak_Cons.Columns.Add(colText, typeof(string));
            colText = string.Format("{0}\n(Cr)", TM._LS("IDS_CMD_GMAT_EXPANSION_INDEX"));
            dtWeak_Cons.Columns.Add(colText, typeof(string));
            colText = string.Format("{0}\n(Ca)", TM._LS("IDS_GMAT_2COMPRESS_FACTOR"));
            dtWeak_Cons.Columns.Add(colText, typeof(string));
            dtWeak_Cons.Columns.Add(WithUnitH(TM._LS("IDS_SWX_COMM_COEFFHORWATER"), gdbAdapter.D_UNITSYS._VELOCITY), typeof(string));
            dtWeak_Cons.Columns.Add(WithUnitH(TM._LS("IDS_SWX_COMM_VERTICAL_WATER_COFF"), gdbAdapter.D_UNITSYS._VELOCITY), typeof(string));
            dtWeak_Cons.Columns.Add(TM._LSX("OCR"), typeof(string));
            dtWeak_Cons.Columns.Add(TM._LS("IDS_CMD_GMAT_STRENGTH_INCREASE"),typeof(string));

            DataTable dtWeak_Str    = new DataTable("weak_strength");
            dtWeak_Str.Columns.Add(TM._LS("IDS_DGN_SECTION"), typeof(string));
            dtWeak_Str.Columns.Add(WithUnitH(TM._LS("IDS_CMD_GMAT_WET_UNIT_WEIGHT"), gdbAdapter.D_UNITSYS._DENSITY), typeof(string));
            dtWeak_Str.Columns.Add(WithUnitH(TM._LS("IDS_CMD_GMAT_SATURATED_UNIT_WEIGHT"), gdbAdapter.D_UNITSYS._DENSITY), typeof(string));
            dtWeak_Str.Columns.Add(WithUnitH(TM._LS("IDS_CMD_GMAT_COHESION"), gdbAdapter.D_UNITSYS._ELAST), typeof(string));
            dtWeak_Str.Columns.Add(WithUnitH(TM._LS("IDS_CMD_DPRO_ANGLE"), gdbAdapter.D_UNITSYS._DEGREE), typeof(string));

            DataTable dtGeo         = new DataTable("jiban");
            dtGeo.Columns.Add(TM._LS("IDS_DGN_SECTION"), typeof(string));
            dtGeo.Columns.Add(WithUnitH(TM._LS("IDS_CMD_GMAT_WET_UNIT_WEIGHT"), gdbAdapter.D_UNITSYS._DENSITY), typeof(string));
            dtGeo.Columns.Add(WithUnitH(TM._LS("IDS_CMD_GMAT_SATURATED_UNIT_WEIGHT"), gdbAdapter.D_UNITSYS._DENSITY), typeof(string));
            dtGeo.Columns.Add(WithUnitH(TM._LS("IDS_CMD_GMAT_COHESION"), gdbAdapter.D_UNITSYS._ELAST), typeof(string));
            dtGeo.Columns.Add(WithUnitH(TM._LS("IDS_CMD_DPRO_ANGLE"), gdbAdapter.D_UNITSYS._DEGREE), typeof(string));

            // A single tGmat object is passed to every GetGmatBase call in the loop.
            gdbAdapter.T_GMAT_BASE_CS tGmat     = new gdbAdapter.T_GMAT_BASE_CS();
            foreach (uint key in k1)
            {
                if (_DB.attrAdapter.GetGmatBase(key, tGmat))
                {
                    // These models are structural or support models and not soil, so they are kept
                    // out of every soil table.
                    if( tGmat.nModel == (uint)GTS2D_adp.GC.GMAT_MODEL.PM           ||
                        tGmat.nModel == (uint)GTS2D_adp.GC.GMAT_MODEL.POINT_STRESS ||
                        tGmat.nModel == (uint)GTS2D_adp.GC.GMAT_MODEL.BASIC        ||
                        tGmat.nModel == (uint)GTS2D_adp.GC.GMAT_MODEL.SHELL        ||
                        tGmat.nModel == (uint)GTS2D_adp.GC.GMAT_MODEL.INTERFACE    ||
                        tGmat.nModel == (uint)GTS2D_adp.GC.GMAT_MODEL.PILE)
                    {
                        continue;
                    }

                    // MCC materials are treated as the soft soil and go into both the
                    // consolidation table and the strength table.
                    if (tGmat.nModel == (uint)GTS2D_adp.GC.GMAT_MODEL.MCC)
                    {
                        gdbAdapter.T_GMAT_MODEL_CSLCL_CS tConsD  = new gdbAdapter.T_GMAT_MODEL_CSLCL_CS();
                        if(_DB.attrAdapter.GetGmatCslcl(key, tGmat, tConsD))
                        {
                            // rate starts as a formatted zero, so the void-ratio cell shows 0 when
                            // the function record cannot be read.
                            string rate = Fmt3(0);
                            gdbAdapter.T_EPFC_CS tEpc  = new gdbAdapter.T_EPFC_CS();
                            if (_DB.attrAdapter.GetEpfc(tConsD.EpfcK, tEpc))
                            {
                                // A use option of 0 means a single value applies throughout. Any
                                // other option names a function, and "-" is shown when it has no
                                // name.
                                bool bExp = tEpc.nUseOpt == 0;
                                if (bExp)
                                    rate = Fmt3(tEpc.dXValueAll);
                                else
                                    rate = (tEpc.strName == string.Empty) ? @"-" : tEpc.strName;
                            }
                            // An MCC material whose consolidation data cannot be read adds a row
                            // to neither table.
                            dtWeak_Cons.Rows.Add(tGmat.strName, 
                                rate, 
                                Fmt3(tConsD.dCc), 
                                Fmt3(tConsD.dCr), 
                                Fmt3(tConsD.dCa),
                                Fmt3(tGmat.dPermeabilityCoefX), 
                                Fmt3(tGmat.dPermeabilityCoefZ), 
                                Fmt2(tConsD.dOCR),
                                Fmt2(tConsD.dM));

                            // The strength row is added together with the consolidation row, so
                            // both soft-ground tables always have the same number of rows.
                            dtWeak_Str.Rows.Add(tGmat.strName,
                                Fmt3(tGmat.dWeightDensity),
                                Fmt3(tGmat.dSaturatedWDensity),
                                Fmt3(tGmat.dCohesion),
                                Fmt2(tGmat.dFrictionAngle));
                        }
                    }
                    else if (tGmat.nModel == (uint) GTS2D_adp.GC.GMAT_MODEL.ELASTIC)
                    {
                        dtFill.Rows.Add(tGmat.strName,
                            Fmt3(tGmat.dWeightDensity), 
                            Fmt3(tGmat.dSaturatedWDensity), 
                            Fmt3(tGmat.dCohesion),
                            Fmt2(tGmat.dFrictionAngle));
                    }
                    else
                    {
                        // Any model that is neither skipped, MCC nor ELASTIC lands here, so a new
                        // model type shows as ground unless it is added to the skip list above.
                        dtGeo.Rows.Add(tGmat.strName,
                            Fmt3(tGmat.dWeightDensity),
                            Fmt3(tGmat.dSaturatedWDensity),
                            Fmt3(tGmat.dCohesion),
                            Fmt2(tGmat.dFrictionAngle));
                    }
                }
            }

            if (dtFill.Rows.Count > 0)
            {
                InsertLabel(TM._LS("IDS_DGN_EMBANK_PARAM"));
                // The row count passed is the data rows plus one for the header.
                TB.SetTotalRowCol(dtFill.Rows.Count + 1, dtFill.Columns.Count, 1);
                TB.SetRecordColColor(0);
                InsertTable(ref dtFill);
            }

            // The soft-soil heading is written only when both tables have rows, since the two
            // always belong together.
            if (dtWeak_Cons.Rows.Count > 0 && dtWeak_Str.Rows.Count > 0)
            {
                InsertLabel(TM._LS("IDS_DGN_WEAK_PARAM"));
                InsertTxtWithMark(TM._LS("IDS_DGN_1D_ASFLLOW"), "*");
                // Unlike the other tables, this one also sets a smaller font and fixed widths on
                // its header cells through SetCell on row 0.
                TB.SetTotalRowCol(dtWeak_Cons.Rows.Count + 1, dtWeak_Cons.Columns.Count, 1);
                TXT_FMT fmt = _lstFmt[3];
                fmt.bShapeColor = false;
                // Font size 8 is set for these header cells of nine columns.
                fmt.nFontSize = 8;
                fmt.bWidth = true;
                for (int i = 0; i < dtWeak_Cons.Columns.Count; i++)
                {
                    // The first column holds the section name and is set wider than the numeric
                    // columns.
                    fmt.dWidth = i == 0 ? 12 : 10;
                    TB.SetCell(0, i, ref fmt);
                }

                TB.SetRecordColColor(0);
                InsertTable(ref dtWeak_Cons);

                // The strength table under the soft-ground heading reuses the row count of
                // dtWeak_Str, which matches dtWeak_Cons row for row.
                InsertTxtWithMark(TM._LS("IDS_DGN_1D_STRENGTH_ASFLLOW"), "*");
                TB.SetTotalRowCol(dtWeak_Str.Rows.Count + 1,
                    dtWeak_Str.Columns.Count, 1);
                TB.SetRecordColColor(0);
                InsertTable(ref dtWeak_Str);
            }

            if(dtGeo.Rows.Count > 0)
            {
                InsertLabel(TM._LS("IDS_DGN_GEO_PARAM"));
                InsertTxtWithMark(TM._LS("IDS_DGN_STRENGTH_ASFLLOW"),"*");
                TB.SetTotalRowCol(dtGeo.Rows.Count + 1,
                    dtGeo.Columns.Count, 1);
                TB.SetRecordColColor(0);
                InsertTable(ref dtGeo);
            }

            return true;
        }

        /// <summary>
        /// Writes a fixed table of allowed residual settlement values and then the project's
        /// allowed residual settlement from the design options. Returns true in every case.
        /// </summary>
        private bool WriteCond01_Dgn()
        {
            // The settlement criteria are written only for these two national codes. For any other
            // code the step counts as a success and writes nothing.
            if(_nation != EN_NATION_CODE.KOREAN && _nation != EN_NATION_CODE.INDIA)
                return true;

            InsertLabel(TM._LS("잔류침하량 기준", "IDS_DGN_SETTLE_STANDARD"));
            LabelLevelDown();
            InsertLabel(TM._LS("IDS_DGN_ALLOW_SETTLE_ORG"));
            // Six rows: the four fixed data rows plus two, which is the last argument here. The
            // tables with one-row headers elsewhere pass 1.
            TB.SetTotalRowCol(6, 5, 2);

            DataTable dt        = new DataTable("settle_org");
            // The DataTable has five columns for the five values per row, while six header texts
            // are added below.
            InsertEmptyColumn(ref dt, 5);
            TB.AddCol(TM._LS("IDS_DGN_SECTION2"));
            TB.AddCol(TM._LS("IDS_DGN_SETTLE_AMOUNT"));
            TB.AddCol(TM._LS("IDS_DGN_SETTLE_ROAD")); 
            TB.AddCol(TM._LS("IDS_DGN_SETTLE_GREEN"));
            TB.AddCol(TM._LS("IDS_DGN_SETTLE_DRAIN"));
            string colText = string.Format("{0}\n{1}", TM._LS("IDS_DGN_SETTLE_CULVERT"), TM._LS("IDS_DGN_SETTLE_EXECUTION_UP"));
            TB.AddCol(colText);

            TB.AddMerge(true, false, 1, 1, 2);
            TB.AddMerge(true, true, 2, 1, 4);

            // colText now serves as the placeholder for cells that have no reference value.
            colText                 = "-";
            // These are fixed reference values, not project data.
            dt.Rows.Add(TM._LS("IDS_DGN_SETTLE_LH2"), @"10.0", @"30.0", colText, colText);
            dt.Rows.Add(TM._LS("IDS_DGN_EX"), @"10.0", colText, @"15.0~30.0", @"30.0");
            dt.Rows.Add(TM._LS("IDS_DGN_SETTLE_LH"), @"10.0", colText, @"15.0~30.0", @"30.0");
            dt.Rows.Add(TM._LS("IDS_DGN_SETTLE_JPROAD"), @"10.0", colText, colText, @"30.0");
            TB.SetRecordColColor(0);
            InsertTable(ref dt);
            
            InsertLabel(TM._LS("적용 잔류침하량", "IDS_DGN_EFFECT_SETTLE"));
            gdbAdapter.T_COPT_CS tOption = new gdbAdapter.T_COPT_CS();
            // When the design options cannot be read, the option record is initialized instead, so
            // this part never fails.
            if(!_DB.dgnAdapter.GetCopt(ref tOption))
                tOption.Initialize();

            // The same allowed value appears both in this sentence and in the one-row table below.
            InsertTxtWithMark(string.Format(TM._LS("IDS_DGN_ALLOW_SETTLE_APPLY_"),
                Fmt3(tOption.dAllowResidualSettle),
                GetUnit(gdbAdapter.D_UNITSYS._LENGTH)), "*");
            TXT_FMT fmt         = _lstFmt[0];
            fmt.strAlign        = "right";
            InsertTxt(string.Format("[Unit : {0}]\n", GetUnit(gdbAdapter.D_UNITSYS._LENGTH)), fmt);

            // One row of two cells with no header rows, because the last argument is 0.
            TB.SetTotalRowCol(1, 2, 0);
            DataTable tbRes     = new DataTable("allow_settle");
            InsertEmptyColumn(ref tbRes, 2);
            tbRes.Rows.Add((TM._LS("IDS_DGN_RESSETTLE")),Fmt3(tOption.dAllowResidualSettle));
            // The label cell gets width 30 and shading, and the value cell gets width 70 without
            // shading.
            TXT_FMT _fmt        = _lstFmt[4];
            _fmt.bWidth         = true;
            _fmt.dWidth         = 30;
            _fmt.bShapeColor    = true;
            TB.SetCell(0, 0, ref _fmt);
            _fmt.dWidth         = 70;
            _fmt.bShapeColor    = false;
            TB.SetCell(0, 1, ref _fmt);
            InsertTable(ref tbRes);
            return true;
        }
        #endregion

        #region Write_StabilityCheck
        /// <summary>
        /// Writes the stability chapter heading and then one block per analysis in _lstRes. The
        /// writer's result is not checked, so a failure in one analysis does not stop the others.
        /// </summary>
        private bool Write_StabilityCheck()
        {
            InsertLabel(TM._LS("연약지반 안정성 검토", "IDS_DGN_CONSOL_STABILITY"));
            LabelLevelDown();
            for (int i = 0; i < _lstRes.Count; i++ )
            {
                _resAcasD = _lstRes[i];
                WirteStab02_Anal();
            }
            return true;
        }

        /// <summary>
        /// Writes one analysis: its name as a heading, the drain part when a drain property was
        /// found, the settlement results and, if the strength switch is on, the strength results.
        /// Progress moves three times on the normal path. Together with the per-section update in
        /// WirteStab02_Anal_ResSettle, this matches SetInterval's three steps per analysis and one
        /// per section.
        /// </summary>
        private bool WirteStab02_Anal()
        {
            InsertLabel(_resAcasD.AcasD.strName);
            LabelLevelDown();
            // The drain chapter is written only for analyses that found a drain property on an
            // active boundary set.
            if(_resAcasD.bExistDpac)
                WriteStab02_Anal_Drain();
            RptNotify(_resProg.GetUpdatePos());
            if(!WirteStab02_Anal_ResSettle())
                return false;
            RptNotify(_resProg.GetUpdatePos());
            // Because of short-circuit evaluation, the strength tables are written only when the
            // Strength switch is on. With the switch off this condition is false and the method
            // goes on to the normal end.
            if( _lstPrint[(int)PRINT.Strength] &&
                !WirteStab02_Anal_ResStrength())
            {
                RptNotify(_resProg.GetUpdatePos());
                LabelLevelUp();
                return false;
            }
            RptNotify(_resProg.GetUpdatePos());
            LabelLevelUp();
            return true;
        }

        /// <summary>
        /// Writes the drain part. First comes a general part with the equivalent-diameter table and
        /// the radial theory table, then one drain table per section whose data can be built. A
        /// section whose data cannot be built, or that has no layer with this drain property, is
        /// skipped without a heading. Always returns true once the radial part has been written.
        /// </summary>
        private bool WriteStab02_Anal_Drain()
        {
            InsertLabel(TM._LS("IDS_DGN_VERTDRAIN_INPUT"));
            // Two levels are lowered here. The inner one is raised after the equivalent-diameter
            // table and the outer one at the end of the method.
            LabelLevelDown();
            InsertLabel(TM._LS("IDS_DGN_EQUIVALENT_REVIEW"));
            LabelLevelDown();

            TXT_FMT format = _lstFmt[0];
            format.bFormula = true;
            InsertLabel(TM._LS("IDS_DGN_EQUIVALENT_METHOD"), format);
            string strText = string.Empty;
            InsertTxtWithMark(TM._LS("IDS_DGN_CONSOL_ASSUME"),"-");
            InsertTxtWithMark(TM._LS("IDS_DGN_CONSOL_CONVERSION"), "-");
            InsertTxtWithMark(TM._LS("IDS_DGN_CONSOL_KJELLMAN"),"-");
            format.bBold   = true;
            format.strAlign = "center";
            format.bFormula = true;
            // The same method name is shown again as a centered title inside angle brackets.
            strText = string.Format(@"< {0} >", TM._LS("IDS_DGN_EQUIVALENT_METHOD"));
            InsertTxt(strText, format);

            // Three rows by four columns: a header, the factor row and the picture row.
            TB.SetTotalRowCol(3, 4, 1);
            DataTable tbEq      = new DataTable("equivalent");
            InsertEmptyColumn(ref tbEq, 4);
            TB.AddCol(TM._LS("IDS_DGN_ARRAY"));
            TB.AddCol(TM._LS("IDS_DGN_EQUIVALENT_F"));
            TB.AddCol(TM._LS("IDS_DGN_ARRAY"));
            TB.AddCol(TM._LS("IDS_DGN_EQUIVALENT_F"));

            TB.AddMerge(false, true, 1, 2, 2);
            TB.AddMerge(false, true, 3, 2, 2);
            // The factors 1.050 and 1.128 are the same multipliers GetDrainSpec applies to the
            // drain diameter for triangle and square layouts.
            tbEq.Rows.Add(TM._LS("IDS_DGN_TRI"), "1.050xd", 
                                TM._LS("IDS_DGN_RECT"), "1.128xd");

            // The picture cells hold file paths built from Application.StartupPath, so these PNG
            // files must exist in the html folder next to the executable.
            string strTri       = Application.StartupPath + "\\html\\RptImg_GEO_DrainArrangeTri.png";
            string strQuad      = Application.StartupPath + "\\html\\RptImg_GEO_DrainArrangeQuad.png";
            tbEq.Rows.Add(strTri, string.Empty, strQuad, string.Empty);
            TXT_FMT fmt         = _lstFmt[3];
            fmt.bShapeColor     = false;
            fmt.bFormula        = true;
            TB.SetCell(0, 1, ref fmt);
            TB.SetCell(0, 3, ref fmt);
            // Row 1, columns 0 and 2, the cells holding the two paths, are given a 100 by 100
            // image size.
            TB.SetRecordCellImage(1, 0, 100, 100);
            TB.SetRecordCellImage(1, 2, 100, 100);
            InsertTable(ref tbEq);

            LabelLevelUp();
            InsertLabel(TM._LS("IDS_DGN_RADIAL_REVIEW"));
            // WriteStab02_Drain_Radial always returns true, so the section loop below always runs.
            if(!WriteStab02_Drain_Radial())
                return false;

            // Rebuilding the section data replaces the contents of the shared _resStlpD for each
            // key. WriteStab02_Drain_XPnt reads that shared data.
            foreach (uint key in _resAcasD.lstStlpK)
            {
                if(_resStlpD.MakeData(ref _resAcasD, key))
                {
                    if(!WriteStab02_Drain_XPnt(key))
                    {
                        // The continue and the normal end of the loop body do the same thing, so a
                        // failed section skips only itself.
                        continue;
                    }
                }
            }
            LabelLevelUp();
            return true;
        }

        /// <summary>
        /// Writes a fixed comparison of four radial consolidation theories with their formulas. The
        /// O mark in the last column is the only cell that depends on project data, and it shows
        /// which theory the drain property's analysis method names. Always returns true.
        /// </summary>
        private bool WriteStab02_Drain_Radial()
        {
            TXT_FMT format          = _lstFmt[0];
            format.bBold            = false;
            format.strAlign         = "center";
            LabelLevelDown();
            
            InsertLabel(TM._LS("IDS_DGN_RADIAL"));
            InsertTxtWithMark(TM._LS("IDS_DGN_VERTICAL_DRAIN"), "-");
            InsertTxtWithMark(TM._LS("IDS_DGN_BARRON"), "-");
            InsertTxtWithMark(TM._LS("IDS_DGN_PROPOSAL_REQUIRED"),"-");
            
            string strText          = string.Format(@"< {0} >", TM._LS("IDS_DGN_RADIAL_THEORY_COMP"));
            InsertTxt(strText, format);

            // Four theory rows plus two header rows, five data columns.
            TB.SetTotalRowCol(6, 5, 2);
            DataTable tbEq          = new DataTable("calctype");
            InsertEmptyColumn(ref tbEq, 5);
            TB.AddCol(TM._LS("IDS_DGN_PROPONENT"));
            TB.AddCol(TM._LS("IDS_DGN_EQUATION"));
            TB.AddCol(TM._LS("IDS_DGN_PROP"));
            TB.AddCol(TM._LS("IDS_DGN_APPLY"));
            TB.AddCol(TM._LS("IDS_CMD_DPRO_WELL_RESISTANCE"));
            TB.AddCol(TM._LS("IDS_DGN_DISTURBED_AREA"));

            // The header merges are set before the format calls, and none of them depends on the
            // data.
            TB.AddMerge(true, false, 1, 1, 2);
            TB.AddMerge(true, false, 2, 1, 2);
            TB.AddMerge(true, false, 5, 1, 2);
            TB.AddMerge(true, true,  3, 1, 2);

            int nRow                = 0;
            // Row 0 gets the widths 15, 55 and 8 for the name, equation and well-resistance
            // columns.
            format.nFontSize        = 0;
            format.bWidth           = true;
            format.dWidth           = 15;
            TB.SetCell(nRow, 0, ref format);

            format.dWidth           = 55;
            TB.SetCell(nRow, 1, ref format);
            format.dWidth           = 8;
            TB.SetCell(nRow, 4, ref format);

            nRow                    = 1;
            // In the second header row the two sub-columns 2 and 3 get width 11 and font size 9.
            format.dWidth           = 11;
            format.nFontSize = 9;
            TB.SetCell(nRow, 2, ref format);
            TB.SetCell(nRow, 3, ref format);

            nRow++;
            format.bWidth           = false;
            format.nFontSize        = 8;
            format.bFormula         = true;
            format.strAlign         = "left";

            string strConsider      = TM._LS("IDS_DGN_CONSIDER");
            string strConsiderYet   = TM._LS("IDS_DGN_CONSIDER_YET");
            string strEquation      = string.Empty;
            string strReason        = string.Empty;
            // nDrain is compared with the GC.DPRO_ANALMTD values, so at most one row gets the O,
            // and none when the method matches none of the four.
            uint nDrain             = _resAcasD.DproD.nAnalMethod;

            // nRow is set to 2 again, the first data row. Each SetCell below advances it, so each
            // equation cell gets the left-aligned formula format.
            nRow                    = 2;
            // "O" marks the method this drain property uses.
            strReason               = (nDrain == (uint) GC.DPRO_ANALMTD.BARRON) ? "O" : "-";
            // The formula strings carry markup such as Sub1, \F and \B and go into cells whose
            // format has bFormula set.
            strEquation             = "Sub1(U,h) = 1-exp\\B(\\F(-8T,F(n)))\n";
            strEquation            += "F(n)= \\F(n² , n²-2)·ln(n) - \\F(3n²-1, 4n²)";
            // The third and fourth columns take strConsider or strConsiderYet as fixed values per
            // theory, and the fifth takes the O mark.
            tbEq.Rows.Add("Barron\n(1948)", strEquation, strConsiderYet, strConsiderYet, strReason);
            TB.SetCell(nRow++, 1, ref format);

            strReason               = (nDrain == (uint) GC.DPRO_ANALMTD.YOSHIKUNI)
                                        ? "O" : "-";
            strEquation             = "Sub1(U,h) = 1 - exp\\B(\\F(-8Sub1(T,h),F(n)+0.8L))\n";
            strEquation            += "F(n) = \\F(n²,n²-2)·ln(n)- \\F(3n²-1,4n²)\n";
            strEquation            += "L = \\F(8,πSub1(R,e)) = \\F(32,π²)·\\F(Sub1(K,h),Sub1(K,w))·\\B(\\F(H,Sub1(d,w)))²\n";
            strEquation            += "∵Sub1(R,e) = \\F(Sub1(q,w),Sub1(K,h)·H²)";
            tbEq.Rows.Add("Yoshikuni\n(1979)", strEquation, strConsiderYet, strConsider, strReason);
            TB.SetCell(nRow++, 1, ref format);

            strReason               = (nDrain == (uint)GC.DPRO_ANALMTD.HANSBO) ? "O" : "-";
            strEquation             = "Sub(U,h) = 1 - exp\\B(\\F(-8T, F))\n";
            strEquation            += "F = F(n) + F(s) + F(w)\n";
            strEquation            += "F(n) = ln\\B(\\F(Sub1(d, e),Sub1(d, w))) - \\F(3,4)\n";
            strEquation            += "F(s) = \\B(\\F(Sub1(K,h),Sub1(K,s)) - 1) ·ln \\F(Sub(d,s),Sub1(D,w))\n";
            strEquation            += "F(w) = π·z·(2H - z)·\\F(Sub1(K,h),Sub(q,w))";
            tbEq.Rows.Add("Hansbo\n(1981)", strEquation, strConsider, strConsider, strReason);
            TB.SetCell(nRow++, 1, ref format);

            strReason               = (nDrain == (uint)GC.DPRO_ANALMTD.ONOUE) ? "O" : "-";
            strEquation             = "Sub1(U,h) = 1 - exp\\B(\\F(-8Sub1(T,h), F(n') + 0.8L))\n";
            strEquation            += "F(n') = \\F(n'²,n'²-2)·ln(n') - \\F(3n'²-1,4n'²)\n";
            strEquation            += "n' = nS\\S(Sub1(K,h)/Sub1(K,s)-1)\n";
            strEquation            += "L = \\F(32,π²)·\\F(Sub1(K,h),K)·\\B(\\F(H,d))²";
            tbEq.Rows.Add("Onoue\n(1988)", strEquation, strConsider, strConsider, strReason);
            TB.SetCell(nRow++, 1, ref format);
            InsertTable(ref tbEq);
            LabelLevelUp();
            return true;
        }

        /// <summary>
        /// Writes one section's drain table from the strings GetDrainSpec builds. The position X
        /// comes from the shared _resStlpD, so the caller must already have rebuilt it for StlpK.
        /// Returns false and writes nothing when GetDrainSpec finds no weak layer with this
        /// analysis's drain property.
        /// </summary>
        private bool WriteStab02_Drain_XPnt(uint StlpK)
        {
            List<string> lstDrain = new List<string>();
            if(!GetDrainSpec(StlpK,ref lstDrain))
                return false;

            // The heading gives the section position. Example: X 12.5 with the length unit,
            // followed by the drain-input text.
            string strName = string.Format("X={0}{1} {2}", 
                Fmt3(_resStlpD.StlpD.X), GetUnit(gdbAdapter.D_UNITSYS._LENGTH), 
                TM._LS("IDS_DGN_VERTDRAIN_INPUT"));
            InsertLabel(strName);
            LabelLevelDown();

            InsertLabel(TM._LS("배수재 배치 적용", "IDS_DGN_BATCH_APPLY"));
            TXT_FMT format      = _lstFmt[0];
            format.bFormula     = true;
            // This factor must match the one GetDrainSpec applies to the effective diameter.
            string strShape     = _resAcasD.DproD.nArray == (uint)GC.DPRO_ARRANGE.TRIANGLE ? "1.05xd" : "1.128xd";
            // The layout name goes into the sentence together with the factor text.
            string strText      = string.Format(TM._LS("IDS_DGN_BATCH_REVIEW_"),
                lstDrain[(int)SPEC.shape],
                strShape);
            InsertTxtWithMark(strText, "-", format);

            InsertLabel(TM._LS("방사형 압밀이론 검토결과", "IDS_DGN_RADIAL_RESULT"));
            // The theory text comes from GetDrainSpec and names which of well resistance and smear
            // effect are on.
            strText = string.Format(TM._LS("IDS_DGN_VERTDRAIN_CONSIDER_"), lstDrain[(int)SPEC.theory]);
            InsertTxtWithMark(strText, @"-");
            // GetDproMethod gives an empty name for a method number it does not know.
            strText = string.Format(TM._LS("IDS_DGN_EXPRESSION_APPLY_"), _resAcasD.GetDproMethod());
            InsertTxtWithMark(strText, @"-");

            InsertLabel(TM._LS("배수재 제원 및 검토 배수재 간격", "IDS_DGN_DRAIN_CTC"));
            LabelLevelDown();
            InsertLabel(TM._LS("IDS_DGN_DRAIN_SPEC"));
            format.strAlign = "center";
            // Sand and gravel compaction piles get two extra rows of pile properties. This is why
            // the row count goes from 8 to 10.
            bool bDpro      = (_resAcasD.DproD.nType == (uint)GC.DPRO_TYPE.SCP ||
                _resAcasD.DproD.nType == (uint)GC.DPRO_TYPE.GCP);
            int nData       = bDpro ? 10 : 8;
            // Four columns hold two label/value pairs per row, and the header row counts in nData.
            // Example: 8 rows are the header plus the seven rows added below.
            TB.SetTotalRowCol(nData, 4, 1);
            DataTable dt    = new DataTable("improveD_yunjac");
            InsertEmptyColumn(ref dt, 4);
            TB.AddCol(TM._LS("IDS_DGN_SECTION"));
            TB.AddCol(TM._LS("IDS_DGN_APPLYINFO"));
            TB.AddCol(TM._LS("IDS_DGN_SECTION"));
            TB.AddCol(TM._LS("IDS_DGN_APPLYINFO"));
            // The rows follow a fixed order. Each value comes from lstDrain by its SPEC slot, so a
            // slot left empty shows as an empty cell.
            dt.Rows.Add(TM._LS("IDS_DGN_METHOD"), _resAcasD.GetDproType(),
                TM._LS("IDS_DGN_CALC_METHOD"), _resAcasD.GetDproMethod());
            dt.Rows.Add(TM._LS("IDS_DGN_EQUIVALENT_DIA_F"), lstDrain[(int) SPEC.dw],
                TM._LS("IDS_CMD_DPRO_CVCH"), lstDrain[(int) SPEC.cvch]);
            // The rows whose label columns hold formula-style text get the centered formula format
            // in that column.
            TB.SetCell(2, 0, ref format);
            dt.Rows.Add(TM._LS("IDS_DGN_EFFECTIVE_DIA_F"), lstDrain[(int)SPEC.de],
                TM._LS("IDS_DGN_DPRO_KHKV"), lstDrain[(int)SPEC.khkv]);
            TB.SetCell(3, 0, ref format);
            dt.Rows.Add(TM._LS("IDS_CMD_DRAINNG"), lstDrain[(int)SPEC.cond],
                TM._LS("IDS_DGN_SMEAR_DS_DW"), lstDrain[(int)SPEC.dsdw]);
            TB.SetCell(4, 2, ref format);

            dt.Rows.Add(TM._LS("IDS_DGN_BATCH_SHAPE"), lstDrain[(int)SPEC.shape],
                TM._LS("IDS_DGN_SMEAR_KHKS"), lstDrain[(int)SPEC.khks]);
            TB.SetCell(5, 2, ref format);
            dt.Rows.Add(TM._LS("IDS_DGN_DPRO_KW"),
                lstDrain[(int)SPEC.kw],
                TM._LS("IDS_DGN_SMEAR_DS"), lstDrain[(int)SPEC.ds]);
            TB.SetCell(6, 0, ref format);
            TB.SetCell(6, 2, ref format);
            dt.Rows.Add(TM._LS("IDS_DGN_DPRO_QW"),
                lstDrain[(int)SPEC.qw],
                TM._LS("IDS_DGN_SMEAR_KS"), lstDrain[(int)SPEC.ks]);
            TB.SetCell(7, 0, ref format);
            TB.SetCell(7, 2, ref format);

            if (bDpro)
            {
                // These two rows read the pile slots sr, g, phi and gsat, which GetDrainSpec fills
                // for every drain type but which are shown only for SCP and GCP.
                dt.Rows.Add(TM._LS("IDS_CMD_DPRO_STRESS")
                    , lstDrain[(int)SPEC.sr],
                    WithUnitH(TM._LS("IDS_CMD_DPRO_UNIT_WEIGHT"), gdbAdapter.D_UNITSYS._DENSITY),
                    lstDrain[(int)SPEC.g]);
                dt.Rows.Add(WithUnitH(TM._LS("IDS_CMD_DPRO_ANGLE"), gdbAdapter.D_UNITSYS._DEGREE),
                    lstDrain[(int)SPEC.phi],
                    WithUnitH(TM._LS("IDS_CMD_GMAT_SATURATED_UNIT_WEIGHT"), gdbAdapter.D_UNITSYS._DENSITY),
                    lstDrain[(int)SPEC.gsat]);
            }
            // Columns 0 and 2 are the two label columns.
            TB.SetRecordColColor(0);
            TB.SetRecordColColor(2);
            InsertTable(ref dt);
            // Two levels are raised: one from the section heading and one from the specification
            // heading.
            LabelLevelUp();
            LabelLevelUp();
            return true;
        }

        /// <summary>
        /// Reads the stage embankments, weak layers and settlements from the shared _resStlpD, so
        /// the caller must have built it for this section first. The values are formatted into
        /// fixed SETTLE slots of lstSettle, which the caller reads by the same indexes.
        /// </summary>
        private bool GetSettleInfo(uint stlpK, ref List<string> lstSettle)
        {
            // Fills lstSettle and always returns true. The surrounding caller depends on the
            // SETTLE slot layout.
            gdbAdapter.T_CONS_POSI_CS posi   = _resStlpD.PosiD;
            
            // Settle 계산 정보
            double dM           = 0;
            // Both maxima start at 0, so with no stages, or only negative values, they stay 0.
            double dEbank       = 0;
            for (int i = 0; i < posi.arStageEmbank.Count; i++)
            {
                // The embankment height and load are the largest values over all stages, not their
                // sum.
                dM              = Math.Max(dM, posi.arStageEmbank[i].dH_Embank);
                dEbank          = Math.Max(dEbank, posi.arStageEmbank[i].dRectLoad);
            }

            double dH           = 0;
            // The soft-layer thickness is the sum of all weak layers.
            for (int i = 0; i < posi.arWeakLayer.Count; i++)            
                dH              += posi.arWeakLayer[i].dH;

            // The list is padded to SETTLE.num empty strings so every slot can be set by index. It
            // is appended to, so the caller has to pass an empty list.
            for (int i = 0; i < (int)SETTLE.num; i++ )
                lstSettle.Add(string.Empty);

            lstSettle[(int)SETTLE.weakH]       = Fmt4(dH);
            lstSettle[(int)SETTLE.embankH]     = Fmt4(dM);
            lstSettle[(int)SETTLE.load]        = Fmt4(dEbank);
            // Total settlement comes from the consolidation input record, not from the per-layer
            // results.
            lstSettle[(int)SETTLE.settle]      = Fmt4(posi.dSettle_End);

            // First and second settlement come only from the first layer result. They stay empty
            // when there are no results.
            if (_resStlpD.lstResSettle.Count > 0)
            {
                lstSettle[(int)SETTLE.settle1] = Fmt4(_resStlpD.lstResSettle[0].d1stSettlement);
                lstSettle[(int)SETTLE.settle2] = Fmt4(_resStlpD.lstResSettle[0].d2ndSettlement);
            }
            return true;
        }

        /// <summary>
        /// Returns false when no weak layer uses this analysis' drain property. The caller then
        /// skips the drain table for that section.
        /// </summary>
        private bool GetDrainSpec(uint stlpK, ref List<string> lstSpec)
        {
            // The layers and the drain record come from the shared section and the current
            // analysis.
            gdbAdapter.T_CONS_POSI_CS posi   = _resStlpD.PosiD;
            gdbAdapter.T_DPRO_CS drain       = _resAcasD.DproD;
            // This local named DproD holds the drain key, and layers are matched on it through
            // nDproKey.
            uint DproD          = _resAcasD.DproK;

            // Dpro 적용된 지층이 있는 지.
            bool bExistDpro     = false;

            // bOneway stays true until the first matching layer is seen, and that layer sets both
            // ends of each range.
            bool bOneway        = true;
            bool bSingle        = false;
            bool bDouble        = false;
            
            // kh, kv
            double[] khkv       = new double[2];
            // khks collects the smear-zone permeability range, while khkv collects the ratio of
            // horizontal to vertical permeability.
            double[] khks       = new double[2];
            // The range starts inverted. The first matching layer overwrites it through bOneway.
            khkv[0] = khks[0]   = double.MaxValue;
            khkv[1] = khks[1]   = double.MinValue;

            for (int i = 0; i < posi.arWeakLayer.Count; i++)
            {
                if (posi.arWeakLayer[i].nDproKey == DproD)
                {
                    bExistDpro            = true;

                    gdbAdapter.T_GMAT_BASE_CS gmat  = new gdbAdapter.T_GMAT_BASE_CS();
                    _DB.attrAdapter.GetGmatBase(posi.arWeakLayer[i].nGmatKey, gmat);
                    if (gmat.nModel == (uint) GC.GMAT_MODEL.MCC)
                    {
                        gdbAdapter.T_GMAT_MODEL_CSLCL_CS tConsD  = new gdbAdapter.T_GMAT_MODEL_CSLCL_CS();
                        // An MCC layer whose consolidation data cannot be read is skipped
                        // entirely, and it also leaves out its permeabilities from both ranges.
                        if(!_DB.attrAdapter.GetGmatCslcl(posi.arWeakLayer[i].nGmatKey,gmat, tConsD))
                            continue;
                        // The drainage condition of every MCC layer is recorded. Both flags end up
                        // true when the layers differ.
                        bSingle |= (tConsD.nDrain == (uint)GC.DRAIN_CONDITION.SINGLE);
                        bDouble |= (tConsD.nDrain != (uint)GC.DRAIN_CONDITION.SINGLE);
                    }
                    // A ratio of 1 is used when the vertical permeability is zero. A zero smear
                    // ratio gives 0.
                    double d_Cy1 = gmat.dPermeabilityCoefZ == 0.0
                                                 ? 1.0
                                                 : gmat.dPermeabilityCoefX / gmat.dPermeabilityCoefZ;
                    // Dividing the layer's horizontal permeability by the drain's kh/ks ratio
                    // gives the smear-zone permeability. Example: 2e-7 over a ratio of 2 gives
                    // 1e-7.
                    double d_Cx  = drain.dKhKs == 0.0
                                                 ? 0.0
                                                 : gmat.dPermeabilityCoefX / drain.dKhKs;
                    
                    if(bOneway)
                    {
                        khkv[0] = khkv[1]   = d_Cy1;
                        khks[0] = khks[1]   = d_Cx;
                        bOneway             = false;
                    }
                    else
                    {
                        // Later layers with zero vertical permeability leave both ranges
                        // unchanged.
                        if (gmat.dPermeabilityCoefZ != 0.0)
                        {   
                            khkv[0]         = Math.Min(khkv[0], d_Cy1);
                            khkv[1]         = Math.Max(khkv[1], d_Cy1);

                            if (drain.dKhKs != 0.0)
                            {
                                khks[0] = Math.Min(khks[0], d_Cx);
                                khks[1] = Math.Max(khks[1], d_Cx);
                            }
                        }
                    }
                }
            }

            // Returning before the list is padded leaves lstSpec empty, so a caller must not read
            // it after false.
            if(!bExistDpro)
                return false;

            // The slots are padded to SPEC.num empty strings, and each one is then set by index.
            for (int i = 0; i < (int)SPEC.num; i++)
                lstSpec.Add(string.Empty);

            string strNull          = "-";

            // 배수재 제원
            lstSpec[(int)SPEC.dw]   = WithUnit(Fmt4(drain.dDw), gdbAdapter.D_UNITSYS._LENGTH);
            lstSpec[(int)SPEC.cvch] = Fmt4(drain.dCvCh);
            double diameter         = drain.nArray == (uint)GC.DPRO_ARRANGE.TRIANGLE
                                            ? 1.05
                                            : 1.128;
            // Example: a 0.1 diameter in a triangle layout gives 0.105.
            diameter                *= drain.dDw;
            lstSpec[(int)SPEC.de]   = WithUnit(Fmt4(diameter), gdbAdapter.D_UNITSYS._LENGTH);

            // One value is shown when all matching layers agree, otherwise the minimum and maximum
            // joined by "~".
            string strKhKv          = (khkv[0] == khkv[1]) ? Fmt2(khkv[0])
                : string.Format("{0}~{1}", Fmt2(khkv[0]), Fmt2(khkv[1]));
            lstSpec[(int)SPEC.khkv] = strKhKv;

            // Both flags set means the layers mix single and double drainage, and both labels are
            // joined. With neither set, for example when no matching layer is MCC, the text stays
            // empty.
            if (bSingle && bDouble != false)
            {
                _strCurDrain = TM._LS("IDS_CMD_GMAT_DRAIN_SINGLE") + ", " +
                    TM._LS("IDS_CMD_GMAT_DRAIN_DOUBLE");
            }
            else
            {
                // Only one flag can be set on this branch, so the second assignment keeps the
                // first result when bDouble is false.
                _strCurDrain   = bSingle ? TM._LS("IDS_CMD_GMAT_DRAIN_SINGLE") : string.Empty;
                _strCurDrain   = bDouble ? TM._LS("IDS_CMD_GMAT_DRAIN_DOUBLE") : _strCurDrain;
            }
            lstSpec[(int)SPEC.cond] = _strCurDrain;

            // Divides by the drain diameter only when it is non-zero, so a zero diameter yields 0.
            diameter                = (drain.dDw == 0.0d) ? 0 : drain.dDs / drain.dDw;
            // The ds/dw ratio is shown only when the smear effect is on. Example: ds 0.3 with dw
            // 0.1 gives 3.
            lstSpec[(int)SPEC.dsdw] = (drain.bSmearEff ) ?  Fmt2(diameter) : strNull;       
            lstSpec[(int)SPEC.shape]= (drain.nArray == (uint)GC.DPRO_ARRANGE.TRIANGLE)
                                            ? TM._LS("IDS_CMD_DPRO_TRIANGLE")
                                            : TM._LS("IDS_CMD_DPRO_QUAD");
            lstSpec[(int)SPEC.khks] = (drain.bSmearEff) ? Fmt3(drain.dKhKs) : strNull;

            // The drain's permeability is shown whether or not smear or well resistance is on.
            lstSpec[(int)SPEC.kw]   = WithUnit(Fmt3(drain.dKw), gdbAdapter.D_UNITSYS._L_TIME);
            lstSpec[(int)SPEC.ds]   = (drain.bSmearEff ) 
                                            ? WithUnit(Fmt3(drain.dDs), gdbAdapter.D_UNITSYS._LENGTH)
                                            : strNull;           

            // Discharge capacity is permeability multiplied by the drain's cross-section area,
            // pi·d²/4. Example: kw 1 with d 0.1 gives about 0.00785.
            diameter                = drain.dKw * System.Math.PI *
                                            Math.Pow(drain.dDw, 2) / 4;
            // diameter is reused here to hold the discharge capacity, not a diameter.
            lstSpec[(int)SPEC.qw]   = WithUnit(Fmt3(diameter), gdbAdapter.D_UNITSYS._FLOWRATE);
            string strKs            = (khks[0] == khks[1]) ? Fmt2(khks[0])
                : string.Format("{0}~{1}", Fmt2(khks[0]), Fmt2(khks[1]));
            
            // The smear-zone permeability range is shown only with the smear effect, like ds/dw
            // and kh/ks above.
            lstSpec[(int)SPEC.ks]   = (drain.bSmearEff)
                                            ? WithUnit(strKs, gdbAdapter.D_UNITSYS._VELOCITY)
                                            : strNull;
            // The pile slots are filled for every drain type, but WriteStab02_Drain_XPnt shows
            // them only for SCP and GCP.
            lstSpec[(int)SPEC.sr]   = Fmt2(drain.dSR);
            lstSpec[(int)SPEC.g]    = WithUnit(Fmt3(drain.dG), gdbAdapter.D_UNITSYS._DENSITY);
            lstSpec[(int)SPEC.phi]  = Fmt2(drain.dPhi);
            lstSpec[(int)SPEC.gsat] = WithUnit(Fmt3(drain.dGsat), gdbAdapter.D_UNITSYS._DENSITY);

            // The label for the theory that was considered. When neither effect is on, it keeps
            // the permeability text set above.
            if(drain.bWellResist && drain.bSmearEff)
                strKs               = TM._LS("IDS_DGN_DPRO_WELL_SMEAR");

            else if(drain.bWellResist)
                strKs               = "Well Resistance";

            else if(drain.bSmearEff)
                strKs               = "Smear Effect";

            lstSpec[(int)SPEC.theory] = strKs;
            return true;
        }

        /// <summary>
        /// Writes the settlement results for each section of the current analysis. Each section
        /// gets a summary table with its snapshot, then the stage settlements, the check-date
        /// results, the degree-date tables and, if switched on, the two time charts. All snapshots
        /// are captured before any table is written, and n keeps each table pointing at its own
        /// image even when a section is skipped. Always returns true.
        /// </summary>
        private bool WirteStab02_Anal_ResSettle()
        {
            // The chart window is shown while charts are exported and hidden again at the end.
            _chart.Show();
            InsertLabel(TM._LS("압밀침하량 검토 결과", "IDS_DGN_RESSETTLE_RESULT"));
            LabelLevelDown();

            #region Snap Image Capture
            List<string> lstImgFile     = new List<string>();
            // All section snapshots are queued first and then captured in one pass. lstImgFile
            // lists them in the order of lstStlpK.
            _DB.mainAdapter.InitializeImgCap();
            foreach (uint stlpK in _resAcasD.lstStlpK)
            {
                gdbAdapter.T_IMGCAP_CS data = new gdbAdapter.T_IMGCAP_CS();
                data.Initialize();
                // The file name joins the analysis key and the section key, so each snapshot gets
                // its own file. Images are 800 by 600 PNG with a fixed zoom.
                data.strFilePathName        = string.Format(@"{0}\CNS_{1}_{2}.png", _path, _resAcasD.AcasK, stlpK);
                data.nImageWidth            = 800;
                data.nImageHeight           = 600;
                data.nType                  = (uint) GC.IMAGE_TYPE.PNG;
                data.nZoomType              = (uint) GC.IMAGE_ZOOM.FIX;  
                if (_resAcasD.bStag)
                {
                    // For a staged analysis, every stage key from GetStagKeyList is read, and its
                    // active layers are added to the image objects.
                    uint[] StlpKey;     
                    _DB.stagAdapter.GetStagKeyList(out StlpKey);
                    List<uint> lstKey = new List<uint>();
                    foreach (uint key in StlpKey)
                    {
                        gdbAdapter.T_STGM_D_CS stgmD     = new gdbAdapter.T_STGM_D_CS();
                        // A stage that cannot be read is used in its initialized state instead of
                        // being skipped.
                        if(!_DB.stagAdapter.GetStgm(key, stgmD))
                            stgmD.Initialize();

                        foreach (uint bsetK in stgmD.aActiveLayrK)
                            lstKey.Add(bsetK);
                    }
                    // In a staged analysis the image shows every layer that is active in any
                    // stage, listed once.
                    data.aObjK         = lstKey.Distinct().ToList();
                }
                else
                    data.aObjK         = _resAcasD.AcasD.aActiveLayrK.ToList();
                // Each capture covers exactly one section.
                data.aStlpK.Add(stlpK);        // 단면
                _DB.mainAdapter.AddImgCapData(data);
                
                lstImgFile.Add(data.strFilePathName);
            }
            // The capture runs once, after every section has been queued.
            _DB.mainAdapter.PerformAllImgCapture();
            #endregion
            
            int n                       = 0;
            // Settle 계산
            foreach (uint key in _resAcasD.lstStlpK)
            {
                // _resStlpD is rebuilt for this section before the summary and every writer below
                // read it. A section that cannot be built gets no heading, but its image index is
                // still used up through n.
                if(_resStlpD.MakeData(ref _resAcasD, key))
                {
                    string strName      = string.Format("X={0}{1} {2}", Fmt3(_resStlpD.StlpD.X), 
                        GetUnit(gdbAdapter.D_UNITSYS._LENGTH), TM._LS("IDS_DGN_RESSETTLE_CHECK"));
                    InsertLabel(strName);
                    LabelLevelDown();
                    InsertLabel(TM._LS("총침하량 산정결과", "IDS_DGN_TOTAL_RESSETTLE"));
                    List<string> lstSettle      = new List<string>();
                    // GetSettleInfo always returns true, so this block runs for every section that
                    // was built.
                    if(GetSettleInfo(key, ref lstSettle))
                    {
                        // Drained analyses add two rows, one for drainage and one for drain type.
                        // This changes the total row count and the image merge.
                        int nCase               = _resAcasD.bExistDpac ? 9 : 7;
                        TB.SetTotalRowCol(nCase, 3, 1);

                        string strTable         = string.Format(@"ResSettle_{0}", key);
                        DataTable tb            = new DataTable(strTable);
                        tb.Columns.Add(TM._LS("IDS_DGN_SECTION2"), typeof(string));
                        tb.Columns.Add(TM._LS("IDS_DGN_APPLYINFO2"), typeof(string));
                        tb.Columns.Add(TM._LS("IDS_DGN_REVIEW_SECT"), typeof(string));

                        // The third column carries the snapshot, whose path is placed only in the
                        // first data row. The other rows leave that column empty.
                        TB.AddMerge(false, false, 3, 1, nCase - 1);
                        strName     = string.Format(@"{0} {1}", TM._LS("IDS_CMD_PREANAL_WEAK"),
                            TM._LS("IDS_CMD_SPRO_THICKNESS"));
                        tb.Rows.Add(strName, lstSettle[(int)SETTLE.weakH],
                            lstImgFile[n]);
                        TB.SetRecordCellImage(0, 2, 20, 20);
                        tb.Rows.Add(TM._LS("IDS_DGN_BANK"), lstSettle[(int) SETTLE.embankH],
                             string.Empty);
                        tb.Rows.Add(TM._LS("IDS_SWX_COMM_LOAD"), lstSettle[(int) SETTLE.load],
                             string.Empty);
                        if (_resAcasD.bExistDpac)
                        {
                            List<string> lstDrain = new List<string>();
                            // GetDrainSpec is called here only for the _strCurDrain it sets, and
                            // its list is discarded. When it fails, the drainage cell is cleared
                            // instead of showing the previous section's value.
                            if (!GetDrainSpec(key, ref lstDrain))
                                _strCurDrain = string.Empty;
                            tb.Rows.Add(TM._LS("IDS_CMD_DRAINNG"), _strCurDrain, string.Empty);
                            // This row gives two values, so the third column keeps the DataRow's
                            // default value.
                            tb.Rows.Add(TM._LS("IDS_DGN_DRAIN_TYPE"), _resAcasD.GetDproType());
                        }

                        strName     = string.Format(@"{0} {1}", TM._LS("IDS_POST_CN1D_SETTLE_CN1D"),
                            TM._LS("IDS_SETTLE"));
                        tb.Rows.Add(strName, lstSettle[(int) SETTLE.settle1], string.Empty);

                        strName     = string.Format(@"{0} {1}", TM._LS("IDS_POST_CN1D_SETTLE_CN2D"),
                            TM._LS("IDS_SETTLE"));
                        tb.Rows.Add(strName, lstSettle[(int) SETTLE.settle2], string.Empty);

                        tb.Rows.Add(TM._LS("IDS_POST_CN1D_TOTAL_SETTLE"),
                            lstSettle[(int) SETTLE.settle], string.Empty);

                        TB.SetRecordColColor(0);
                        InsertTable(ref tb);
                        // The tables after the summary come in this order for each section, and
                        // all of them read the same _resStlpD.
                        WriteStab02_Anal_StagSettle(key);

                        WriteStab02_Anal_CheckDate(key);

                        WriteStab02_Anal_DegreeDate(key);

                        if (_lstPrint[(int)PRINT.TimeSettle])
                            WriteStab02_Anal_TimeSettle(key);

                        if (_lstPrint[(int)PRINT.TimeCompac])
                            WriteStab02_Anal_TimeCompac(key);
                        LabelLevelUp();
                        // One progress step per section that was written, matching the per-section
                        // count in SetInterval.
                        RptNotify(_resProg.GetUpdatePos());
                    }
                }
                // n counts every key in lstStlpK, written or not, because lstImgFile holds one
                // path per key in the same order.
                n++;
            }
            LabelLevelUp();
            // The chart window is hidden again after all sections. Write_StabilityCheck shows it
            // again for the next analysis through this method.
            _chart.Hide();
            return true;
        }

        /// <summary>
        /// Writes one row per stage result of the section's last stage, using lstRes filled by
        /// ResStlpD.MakeData. Always returns true.
        /// </summary>
        private bool WriteStab02_Anal_StagSettle(uint StlpK)
        {
            InsertLabel(TM._LS("시공단계별 침하량 산정결과", "IDS_DGN_STAG_SETTLE"));
            List<gdbAdapter.T_CN1D_RESULT_CS> lstRes = _resStlpD.lstRes;
            // One header row plus one row per stage result.
            int nData                   = 1 + lstRes.Count;
            TB.SetTotalRowCol(nData, 6, 1);

            string strTable             = string.Format(@"ResSettleStag_{0}", StlpK);
            DataTable tb                = new DataTable(strTable);
            tb.Columns.Add(TM._LS("IDS_STAGE"), typeof(string));
            tb.Columns.Add(TM._LS("IDS_POST_RESULTABLE_DAY"), typeof(string));
            tb.Columns.Add(TM._LS("누적시간\n(day)", "IDS_DGN_CUMULATIVE_TIME"), typeof(string));
            tb.Columns.Add(WithUnitH(TM._LS("IDS_POST_SETTLE"), gdbAdapter.D_UNITSYS._LENGTH), typeof(string));
            tb.Columns.Add(TM._LS("IDS_POST_STAGEDETAIL_CONSOLDEGREE"), typeof(string));
            tb.Columns.Add(WithUnitH(TM._LS("IDS_RESSETTLE"), gdbAdapter.D_UNITSYS._LENGTH), typeof(string));

            int nTime                   = 0;
            foreach (gdbAdapter.T_CN1D_RESULT_CS tRes in lstRes)
            {
                // Running sum of the stage durations in days.
                nTime                   = nTime + tRes.time;
                // Example: stage times 30 and 60 show cumulative times 30 and 90.
                tb.Rows.Add(tRes.name, tRes.time, nTime, Fmt3(tRes.totSettle), Fmt3(tRes.totCsol),
                    Fmt3(tRes.totResSettle));
            }
            TB.SetRecordColColor(0);
            InsertTable(ref tb);
            return true;
        }

        /// <summary>
        /// Asks the result adapter for values at each check date for this analysis and section,
        /// then writes one row per date. The allowed residual settlement from the design options is
        /// repeated in the last column. Returns true with no output when there are no check dates.
        /// </summary>
        private bool WriteStab02_Anal_CheckDate(uint StlpK)
        {
            // No check dates means no table, and this still counts as success.
            if (_lstRptDate.Count == 0 )
                return true;
            InsertLabel(TM._LS("압밀기간 기준 잔류침하량 검토결과", "IDS_DGN_STAG_SETTLE_COMPAC"));

            TB.SetTotalRowCol(_lstRptDate.Count + 1, 5, 1);
            string strTable             = string.Format(@"Summary_gearang_{0}", StlpK);
            DataTable tb                = new DataTable(strTable);
            tb.Columns.Add(TM._LS("IDS_DGN_CONSOL_PERIOD"), typeof(string));
            tb.Columns.Add(TM._LS("IDS_POST_DEGREE_P"), typeof(string));
            tb.Columns.Add(TM._LS("IDS_POST_SETTLE"), typeof(string));
            tb.Columns.Add(TM._LS("IDS_RESSETTLE"), typeof(string));
            tb.Columns.Add(TM._LS("IDS_DGN_RESSETTLE"), typeof(string));

            // The query takes a list of analysis keys, and here it holds only the current one.
            List<uint> lstAcas          = new List<uint>();
            lstAcas.Add(_resAcasD.AcasK);
            List<gdbAdapter.T_CN1D_GRPRESULT_CS> lstDay      = new List<gdbAdapter.T_CN1D_GRPRESULT_CS>();
            List<gdbAdapter.T_CN1D_GRPRESULT_CS> lstSettle   = new List<gdbAdapter.T_CN1D_GRPRESULT_CS>();
            List<gdbAdapter.T_CN1D_GRPRESULT_CS> lstResSettle = new List<gdbAdapter.T_CN1D_GRPRESULT_CS>();
            _DB.postAdapter.GetCn1dTotalResultAnalysisByTime(lstAcas, _lstRptDate, StlpK, 
                lstSettle, lstResSettle, lstDay);

            gdbAdapter.T_COPT_CS tCOpt  = new gdbAdapter.T_COPT_CS();
            // When the design options cannot be read, the initialized record supplies the allowed
            // value.
            if(!_DB.dgnAdapter.GetCopt(ref tCOpt))
                tCOpt.Initialize();
            for (int i = 0; i < _lstRptDate.Count; i++)
            {
                // Only the first result group is read. It is assumed to hold one value for each
                // check date.
                tb.Rows.Add(_lstRptDate[i].ToString(),
                    Fmt2(lstDay[0].aY[i]),
                    Fmt4(lstSettle[0].aY[i]),
                    Fmt4(lstResSettle[0].aY[i]),
                    Fmt4(tCOpt.dAllowResidualSettle));
            }
            TB.SetRecordColColor(0);
            InsertTable(ref tb);
            return true;
        }

        /// <summary>
        /// Builds the degree targets and writes one pair of degree–day–settlement tables for the
        /// ground surface and for each layer of the current section whose name can be found. Always
        /// returns true.
        /// </summary>
        private bool WriteStab02_Anal_DegreeDate(uint StlpK)
        {
            List<double> aComp          = new List<double>();
            // The 19 steps from 5 to 95 plus the final 99 make 20 targets. InsertCompacTable
            // splits them into two tables of 10 columns each and reads exactly indexes 0 to 19.
            for (int i = 1; i < 20; i++)            // 첨가된 값으로 구간이 20개가 되도록함.
                aComp.Add(5 * i);
            aComp.Add(99);

            InsertLabel(TM._LS("압밀도-개량기간-침하량 산정결과", "IDS_DGN_DEGREE_DATE_SETTLE"));
            LabelLevelDown();

            // lstPCrsfK starts with 0 for the ground surface, so the surface tables come before
            // the layer tables.
            foreach (uint key in _resStlpD.lstPCrsfK)
            {
                string strLayrName = GetLayrName(key);
                if(strLayrName == string.Empty)
                    continue;
                InsertLabel(strLayrName);
                InsertCompacTable(StlpK, key, ref aComp);
            }

            LabelLevelUp();
            return true;
        }

        /// <summary>
        /// For each named layer, loads the time–settlement curve of the section's last stage, draws
        /// it into the chart window, saves it and inserts the saved image. A layer whose data
        /// cannot be read gets its heading but no chart. Always returns true.
        /// </summary>
        private bool WriteStab02_Anal_TimeSettle(uint StlpK)
        {
            InsertLabel(TM._LS("시간-침하량/하중 곡선", "IDS_DGN_TIME_SETTLE_CURVE"));
            LabelLevelDown();
            foreach (uint key in _resStlpD.lstPCrsfK)
            {
                string strLayrName          = GetLayrName(key);
                if(strLayrName == string.Empty)
                    continue;
                InsertLabel(strLayrName);

                // Data
                List<double> vComp          = new List<double>();
                List<gdbAdapter.T_CN1D_STAG_LSETTLE_CS> lRes = new List<gdbAdapter.T_CN1D_STAG_LSETTLE_CS>();
                // lastStagK and PXpntK come from the shared _resStlpD, so these curves belong to
                // the section it was last built for.
                if (_DB.postAdapter.GetCsolResultLSettle(_resAcasD.P1dcsK, _resStlpD.PXpntK,
                    key, _resStlpD.lastStagK, true, vComp, lRes))
                {
                    string strData          = string.Format(@"{0} : {1} : {2} : {3}",
                        _resAcasD.AcasD.strName, Fmt3(_resStlpD.StlpD.X),
                        strLayrName, TM._LS("IDS_SWX_COMM_SETTLEMENT"));
                    _chart.SetSettleData(strLayrName, strData, ref vComp, ref lRes);
                    string filename     = string.Format(@"{0}\settle_{1}_{2}.emf",
                    _path, StlpK.ToString(), key.ToString());
                    _chart.SaveChartImage(ref filename);

                    InsertImage(filename);
                }
            }
            LabelLevelUp();
            return true;
        }

        /// <summary>
        /// Follows the same flow as WriteStab02_Anal_TimeSettle, but draws consolidation-degree
        /// curves and saves them under compac_ file names.
        /// </summary>
        private bool WriteStab02_Anal_TimeCompac(uint StlpK)
        {
            InsertLabel(TM._LS("시간-압밀도/하중 곡선", "IDS_DGN_TIME_COMPAC_CURVE"));
            LabelLevelDown();
            foreach (uint key in _resStlpD.lstPCrsfK)
            {
                string strLayrName          = GetLayrName(key);
                if(strLayrName == string.Empty)
                    continue;
                InsertLabel(strLayrName);

                // Data
                List<double> vComp          = new List<double>();
                List<gdbAdapter.T_CN1D_STAG_LCOMPAC_CS> lRes = new List<gdbAdapter.T_CN1D_STAG_LCOMPAC_CS>();
                if (_DB.postAdapter.GetCsolResultLCompac(_resAcasD.P1dcsK, _resStlpD.PXpntK,
                    key, _resStlpD.lastStagK, true, vComp, lRes))
                {
                    string strData          = string.Format(@"{0} : {1} : {2} : {3}", 
                        _resAcasD.AcasD.strName, Fmt3(_resStlpD.StlpD.X),
                        strLayrName, TM._LS("IDS_POST_CONSOLDEGREE_CURVE"));
                    _chart.SetCompacData(strLayrName, strData, ref vComp, ref lRes);
                    string filename     = string.Format(@"{0}\compac_{1}_{2}.emf",
                        _path, StlpK.ToString(), key.ToString());
                    _chart.SaveChartImage(ref filename);

                    InsertImage(filename);
                }

            }
            LabelLevelUp();
            return true;
        }

        /// <summary>
        /// Gets the ground-surface settlement and time at each target degree from the section's
        /// time–settlement samples. Each sample's degree is its settlement as a percentage of the
        /// final settlement. The sample that reaches a target, together with the one before it, is
        /// interpolated. The output lists get one entry per target, in target order, and a target
        /// that no sample reaches keeps settlement and time 0.
        /// </summary>
        private void GetSurfaceCompacData(ref List<double> aComp, ref List<double> aSettle, 
            ref List<double> aResSettle, ref List<double> aTime)
        {
            // The final settlement is the reference for every degree, and it is also what the
            // residual settlement is measured from.
            double dFinalSettle     = _resStlpD.PosiD.dSettle_End;

            List<T_COMP_D> lstData  = new List<T_COMP_D>();
            // The starting previous point is all zeros, so the first sample interpolates from time
            // 0, settlement 0 and degree 0.
            T_COMP_D tPre           = new T_COMP_D();
            tPre.Init();
            int nStart              = 0;
            foreach (double fltCur in aComp)
            {
                double dCur         = (double)fltCur;
                // A sample counts as matching the target degree only inside a window of plus or
                // minus 4 percent. Example: for a target of 35 the window is 31 to 39 (ends
                // excluded).
                double[] d          = new double[] { dCur - 4, dCur + 4 };
                T_COMP_D _tCur      = new T_COMP_D();
                _tCur.Init();
                _tCur.dCompaction   = dCur;
                // The scan starts where the last target stopped. This works only because aComp
                // rises (5, 10, ... 95, 99) and the settlement samples are in time order.
                for (int n = nStart; n < _resStlpD.PosiD.arSettle.Count; n++)
                {
                    T_COMP_D tCur   = new T_COMP_D();
                    tCur.Set(_resStlpD.PosiD.arSettle[n], dFinalSettle);
                    if (tCur.dCompaction > d[0] && tCur.dCompaction < d[1])
                    {
                        if (GetInterpolateValue(dCur, ref tPre, ref tCur, ref _tCur))
                        {
                            // nStart stays on the current sample, because the next target can lie
                            // between the same two samples.
                            nStart  = n;
                            break;
                        }
                    }
                    else if (tCur.dCompaction > d[0])
                    {
                        GetInterpolateValue(dCur, ref tPre, ref tCur, ref _tCur);
                        nStart      = n;
                        break;
                    }
                    // The previous sample is remembered so that the next sample can interpolate
                    // between the two.
                    tPre            = tCur;
                }
                // The entry is added whether or not a match was found, so the outputs always have
                // as many entries as aComp.
                lstData.Add(_tCur);
            }

            foreach (T_COMP_D tSettle in lstData)
            {
                aSettle.Add(tSettle.dSettle);
                // Residual settlement is what is still left to settle. Example: 1.2 final with 0.9
                // reached gives 0.3.
                aResSettle.Add(dFinalSettle - tSettle.dSettle);
                aTime.Add(tSettle.dTime);
            }
            lstData.Clear();
        }

        /// <summary>
        /// Fills in the settlement and time of data for target degree dComp from two samples
        /// ordered by degree, and leaves the degree field of data as it is. Returns true when the
        /// target is at or between the two samples.
        /// </summary>
        private bool GetInterpolateValue(double dComp, ref T_COMP_D preData, ref T_COMP_D curData,
            ref T_COMP_D data )
        {
            // An exact match on either end uses that sample's values directly. This avoids
            // dividing by a zero gap when both ends have the same degree.
            if (Math.Abs(preData.dCompaction - dComp) < 1E-10)
            {
                data.dSettle        = preData.dSettle;
                data.dTime          = preData.dTime;
                return true;
            }

            if (Math.Abs(curData.dCompaction - dComp) < 1E-10)
            {
                data.dSettle        = curData.dSettle;
                data.dTime          = curData.dTime;
                return true;
            }
            if (dComp > preData.dCompaction && dComp < curData.dCompaction)
            {
                // Linear fraction of the way between the two samples. Example: a target of 50
                // between 40 and 60 gives 0.5, so settlement and time land halfway between the
                // samples.
                double dPer         = (dComp - preData.dCompaction) / (curData.dCompaction - preData.dCompaction);
                data.dSettle        = preData.dSettle + 
                    (curData.dSettle - preData.dSettle) * dPer;
                data.dTime          = preData.dTime +
                    (curData.dTime - preData.dTime) * dPer;
                return true;
            }
            // The target lies outside this pair of samples. The caller then keeps scanning.
            return false;
        }

        /// <summary>
        /// Fills settlement, residual settlement and day lists for the targets and writes them as
        /// two tables of ten targets each. The three rows of each table are day, settlement and
        /// residual settlement. aComp and each result list must hold at least 20 values, because
        /// indexes up to 19 are read.
        /// </summary>
        private void InsertCompacTable(uint StlpK, uint PCrsfK, ref List<double> aComp)
        {
            List<double> aSettle    = new List<double>();
            List<double> aResSettle = new List<double>();
            List<double> aDay       = new List<double>();
            // A key of 0 stands for the ground surface, as set in ResStlpD.MakeData. It is
            // interpolated here from the section's time–settlement samples rather than read per
            // layer.
            if (PCrsfK == 0)        // 지표면.
            {
                GetSurfaceCompacData(ref aComp, ref aSettle, ref aResSettle, ref aDay);
            }
            else if (_DB.postAdapter.GetCn1dResultLayrByCompac(_resAcasD.P1dcsK, PCrsfK,
                aComp, aSettle, aResSettle, aDay) == 0)
            {
                // No layer result is available, so this layer gets no table.
                return;
            }

            // Example: StlpK 12 with key 3 gives degree_date_settle_123, and the two tables are
            // then named ...1230 and ...12301.
            string strData          = string.Format(@"degree_date_settle_{0}{1}", StlpK, PCrsfK);
            string strUnit          = GetUnit(gdbAdapter.D_UNITSYS._LENGTH);
            string strSettle        = string.Format("{0}({1})", TM._LS("IDS_POST_SETTLE"), strUnit);
            string strResSettle     = string.Format("{0}({1})", TM._LS("IDS_RESSETTLE"), strUnit);
            int nTable              = 2;
            for (int j = 0; j < nTable; j++)
            {
                // Four rows are the header plus three value rows, and eleven columns are the label
                // plus ten targets.
                TB.SetTotalRowCol(4, 11, 1);
                // Appends the table index so that the two tables get different names. The suffix
                // builds up, so the second name ends in "01".
                strData             += j.ToString();
                DataTable dt = new DataTable(strData);
                // The targets become the column names, so duplicate target values would clash in
                // the DataTable.
                dt.Columns.Add(TM._LS("IDS_POST_DEGREE_P"), typeof(string));
                // The first table shows targets 0 to 9 and the second shows 10 to 19.
                for (int i = (j == 0) ? 0 : 10; i < ((j == 0) ? 10 : 20); i++)
                    dt.Columns.Add(aComp[i].ToString(), typeof(string));
                for (int i = 0; i < 3; i++)
                {
                    int idx         = 0;
                    DataRow row     = dt.NewRow();
                    if (i == 0)
                        row[idx++]  = TM._LS("IDS_POST_CN1DDATE_D");
                    else if(i == 1)
                        row[idx++]  = strSettle;
                    else if(i == 2)
                        row[idx++]  = strResSettle;
                    for (int k = (j == 0) ? 0 : 10; k < ((j == 0) ? 10 : 20); k++)
                    {
                        if (i == 0)
                            row[idx++] = ((int) aDay[k]).ToString();
                        else if(i == 1)
                            row[idx++] = Fmt4(aSettle[k]);
                        else if(i == 2)
                            row[idx++] = Fmt4(aResSettle[k]);
                    }
                    dt.Rows.Add(row);
                }
                TB.SetRecordColColor(0);
                InsertTable(ref dt);
            }

            if (PCrsfK == 0)
                InsertTxtWithMark(TM._LS("IDS_DGN_REMARK_SURFACE_SETTLE_DEG"), "*");
        }
        
        /// <summary>
        /// Follows the chain from result to surface to layer to get the layer name. Returns empty
        /// when any lookup fails, and callers then skip that layer.
        /// </summary>
        private string GetLayrName(uint PCrsfK)
        {
            // Key 0 gives the ground-surface label without any lookup, which matches slot 0 that
            // ResStlpD.MakeData puts first.
            if (PCrsfK > 0)
            {
                gdbAdapter.T_PCRSF_CS pcsrf     = new gdbAdapter.T_PCRSF_CS();
                if (_DB.postAdapter.GetPCrsf(PCrsfK, pcsrf))
                {
                    gdbAdapter.T_PSURF_CS psurf = new gdbAdapter.T_PSURF_CS();
                    if (_DB.postAdapter.GetPSurf(pcsrf.PSurfK, psurf))
                    {
                        gdbAdapter.T_SURF_CS surf   = new gdbAdapter.T_SURF_CS();
                        if (_DB.geomAdapter.GetSurf(psurf.SurfK, surf))
                        {
                            gdbAdapter.T_LAYR_CS layr   = new gdbAdapter.T_LAYR_CS();
                            if (_DB.geomAdapter.GetLayr(surf.lkey, layr))
                                return layr.strName;
                        }
                    }
                }
            }
            else
                return TM._LS("IDS_POST_EARTHSURFACE");
            return string.Empty;
        }
        /// <summary>
        /// Writes the stage-by-stage stress tables and then the strength tables for the current
        /// analysis, each split over several tables to limit the width. Returns false when either
        /// result list is empty, and the stress tables may already be written by then. Every table
        /// has two header rows and one row per layer entry.
        /// </summary>
        private bool WirteStab02_Anal_ResStrength()
        {
            InsertLabel(TM._LS("강도증가 결과", "IDS_SWX_COMM_BOUNDARY_STRENGTH_RESULT"));
            LabelLevelDown();

            InsertLabel(TM._LS("시공단계별 지중응력 결과", "IDS_DGN_STAG_STRESS_RESULT"));
            
            List<gdbAdapter.T_CN1D_INCSTRESS_CS> lstPStress  = _resAcasD.lstIncStress;
            if(lstPStress.Count == 0)
            {
                LabelLevelUp();
                return false;
            }
            
            // nColCnt is the number of stress result entries, and it sets the data row count of
            // each table rather than a column count.
            int nColCnt                         = lstPStress.Count;
            // The stress results are split into tables of four stage columns each. The first slot
            // of the first table holds the initial stress, which is why one is added to the stage
            // count. Example: 6 stages fill 7 slots, which needs 2 tables.
            int nTable                          = (_resAcasD.lstStag.Count + 1) / 4;
            int nRes3                           = (_resAcasD.lstStag.Count + 1) % 4;
            if(nRes3 > 0) nTable++;
            int nIdx                            = 0;
            for(int i = 0; i < nTable; i++)
            {
                int nRow                        = nColCnt + 2;
                List<string> lstStag            = new List<string>();
                // nStart marks where this table's stage values begin in each entry's aIncP, so
                // each table reads the same range for every row.
                int nStart                      = nIdx;
                string strStag                  = string.Empty;
                for(int j = 0; j < 4; j++)
                {
                    // Tables are filled only while stage names remain. Example: with 6 stages the
                    // first table takes the initial slot plus stages 0 to 2, and the second takes
                    // stages 3 to 5.
                    if(nIdx >= _resAcasD.lstStag.Count)
                        break;
                    // This slot shows the initial stress and does not use up a stage name.
                    if(i == 0 && j == 0)
                        strStag                 = TM._LS("IDS_POST_STRESSRESULT_STRESS");
                    else
                        strStag                 = _resAcasD.lstStag[nIdx++];
                    lstStag.Add(strStag);
                }
                // Three label columns plus one per slot in this table.
                int nData                       = 3 + lstStag.Count;
                TB.SetTotalRowCol(nRow, nData, 2);
                string strTable                 = @"ResStress_" + i.ToString();
                DataTable dt                    = new DataTable(strTable);
                InsertEmptyColumn(ref dt, nData);

                TB.AddCol(TM._LS("IDS_LAYER_SET"));
                TB.AddCol(TM._LS("IDS_GMAT"));
                TB.AddCol(TM._LS("IDS_POST_TREAT_METHOD"));
                TB.AddCol(TM._LS("IDS_STAGE"));
                for (int k = 0; k < lstStag.Count; k++)
                {
                    TB.AddCol(lstStag[k]);
                }
                TB.AddMerge(true, true, 4, 1, lstStag.Count);
                TB.AddMerge(true, false, 1, 1, 2);
                TB.AddMerge(true, false, 2, 1, 2);
                TB.AddMerge(true, false, 3, 1, 2);

                for (int k = 0; k < nColCnt; k++)
                {
                    DataRow row                 = dt.NewRow();

                    int idx                     = 0;
                    row[idx++]                  = lstPStress[k].strLayrName;
                    row[idx++]                  = lstPStress[k].strGmatName;
                    row[idx++]                  = lstPStress[k].strDproType;
                    int nStartIdx               = nStart;
                    for (int j = 0; j < lstStag.Count; j++)
                    {
                        // The initial slot uses dP0, and every other slot reads aIncP from nStart.
                        // When aIncP is shorter, that cell is skipped and the padding loop below
                        // fills the rest with empty strings.
                        if (i == 0 && j == 0)
                            row[idx++]          = Fmt3(lstPStress[k].dP0);
                        else if(nStartIdx < lstPStress[k].aIncP.Count)
                            row[idx++]          = Fmt3(lstPStress[k].aIncP[nStartIdx++]);
                    }

                    // The padding loop fills the row with empty strings up to nData.
                    for (int j = idx; j < nData; j++ )
                        row[idx++]              = string.Empty;
                    dt.Rows.Add(row);
                }
                TB.SetRecordColColor(0);
                InsertTable(ref dt);
            }
            
            InsertLabel(TM._LS("시공단계별 지반강도 결과", "IDS_DGN_STAG_STRENGTH_RESULT"));
            List<gdbAdapter.T_CN1D_INCSTRENGTH_CS> lstStg    = _resAcasD.lstIncStrength;
            if (lstStg.Count == 0)
            {
                LabelLevelUp();
                return false;
            }

            int nStgCol                         = lstStg.Count;
            // The strength results use three column pairs per table. The first table spends two
            // pairs on the original ground and the state after construction, so two is added.
            // Example: 4 stages give 6 pairs, which needs 2 tables.
            int nStgTable                       = (_resAcasD.lstStag.Count + 2)/ 3;
            int nStgRes                         = (_resAcasD.lstStag.Count + 2) % 3;
            if(nStgRes > 0) nStgTable++;
            int idx_all                         = 0;
            int idx_dat                         = 0;

            for (int i = 0; i < nStgTable; i++)
            {
                int nRow                        = nStgCol + 2;
                List<string> lstStag            = new List<string>();
                string strStag                  = string.Empty;
                for(int j = 0; j < 3; j++)
                {
                    // idx_dat counts the stage names used, and the first table spends its first
                    // two slots on the fixed labels. Example: with 4 stages the first table gets
                    // the original ground, after construction and stage 0, and the second gets
                    // stages 1 to 3.
                    if(idx_dat >= _resAcasD.lstStag.Count)
                        break;
                    if(i == 0 && j == 0)
                        strStag                 = TM._LS("IDS_POST_ORIGIN_GROUND");
                    else if(i == 0 && j == 1)
                        strStag                 = TM._LS("IDS_POST_STRENGTHENH_AFTERERECT");
                    else
                        strStag                 = _resAcasD.lstStag[idx_dat++];
                    lstStag.Add(strStag);
                }
                // Each stage takes a cohesion column and a friction-angle column, after the three
                // label columns.
                int nData                       = 3 + lstStag.Count * 2;
                TB.SetTotalRowCol(nRow, nData, 2);
                string strTable                 = @"ResStrength" + i.ToString();
                DataTable dt                    = new DataTable(strTable);
                InsertEmptyColumn(ref dt, nData);
                TB.AddCol(TM._LS("IDS_LAYER_SET"));
                TB.AddCol(TM._LS("IDS_GMAT"));
                TB.AddCol(TM._LS("IDS_POST_TREAT_METHOD"));
                for (int k = 0; k < lstStag.Count; k++)
                {
                    TB.AddCol(lstStag[k]);
                }
                for (int k = 0; k < lstStag.Count; k++)
                {
                    // Each slot gets a cohesion header with the elastic unit and a friction-angle
                    // header "Φ".
                    strStag                     = string.Format("c({0})", GetUnit(gdbAdapter.D_UNITSYS._ELAST));
                    TB.AddCol(strStag);
                    TB.AddCol("Φ");
                }

                TB.AddMerge(true, false, 1, 1, 2);
                TB.AddMerge(true, false, 2, 1, 2);
                TB.AddMerge(true, false, 3, 1, 2);
                TB.AddMerge(true, true,  4, 1, 2);
                // Header merges are added only for pairs that exist. A table with fewer pairs
                // would otherwise be merged past its last column.
                if (nData > 6)
                {
                    TB.AddMerge(true, true, 6, 1, 2);
                }
                if (nData > 8)
                {
                    TB.AddMerge(true, true, 8, 1, 2);
                }

                for (int k = 0; k < nStgCol; k++)
                {
                    DataRow row                 = dt.NewRow();

                    int idx                     = 0;
                    row[idx++]                  = lstStg[k].strLayrName;
                    row[idx++]                  = lstStg[k].strGmatName;
                    row[idx++]                  = lstStg[k].strDproType;
                    for (int j = 0; j < lstStag.Count; j++)
                    {
                        // The values are read by running position idx_all + j. Entries 0 and 1
                        // belong to the original-ground and after-construction slots, and entries
                        // from 2 on belong to the stages.
                        int nStrIdx             = idx_all + j;
                        // When an entry has fewer values than slots, the row stops here and the
                        // padding below fills the remaining cells.
                        if (nStrIdx >= lstStg[k].aC.Count)
                            break;
                        row[idx++]              = Fmt3(lstStg[k].aC[nStrIdx]);
                        row[idx++]              = Fmt3(lstStg[k].aPhi[nStrIdx]);
                    }

                    for (int j = idx; j < nData; j++)
                        row[idx++]              = string.Empty;
                    dt.Rows.Add(row);
                }
                TB.SetRecordColColor(0);
                InsertTable(ref dt);
                // Each table uses three value pairs, so the next table starts reading three
                // entries further on.
                idx_all                         += 3;
            }
            LabelLevelUp();
            return true;
        }
        #endregion

        #region MakeImageForExcel
        /// <summary>
        /// Writes the same settlement and consolidation charts as the report, without a document.
        /// The file names include the analysis key so that charts from different analyses do not
        /// overwrite each other.
        /// </summary>
        public void MakeImageForExcel()
        {
            if(!MakeConsolData())
                return;

            Initialize();
            _chart                      = new ReportCsolChart();
            // Covers every analysis and every section the same way the report does, but ignores
            // the time-chart switches in _lstPrint. Both the settlement and the compac images are
            // always saved.
            for (int i = 0; i < _lstRes.Count; i++)
            {
                _resAcasD               = _lstRes[i];
                // The chart window is shown for each analysis and hidden after its sections, and
                // it is closed once after all of them.
                _chart.Show();
                foreach (uint StlpK in _resAcasD.lstStlpK)
                {
                    // Uses the same shared _resStlpD as the report, rebuilt for each section
                    // before its layers are read.
                    if (_resStlpD.MakeData(ref _resAcasD, StlpK))
                    {
                        foreach (uint key in _resStlpD.lstPCrsfK)
                        {
                            string strLayrName      = GetLayrName(key);
                            if(strLayrName == string.Empty)
                                continue;
                            List<double> vComp      = new List<double>();
                            List<gdbAdapter.T_CN1D_STAG_LSETTLE_CS> lRes = new List<gdbAdapter.T_CN1D_STAG_LSETTLE_CS>();
                            if (_DB.postAdapter.GetCsolResultLSettle(_resAcasD.P1dcsK, _resStlpD.PXpntK,
                                key, _resStlpD.lastStagK, true, vComp, lRes))
                            {
                                string strData  = string.Format(@"{0} : {1} : {2} : {3}",
                                    _resAcasD.AcasD.strName, Fmt3(_resStlpD.StlpD.X),
                                    strLayrName, TM._LS("IDS_SWX_COMM_SETTLEMENT"));
                                _chart.SetSettleData(strLayrName, strData, ref vComp, ref lRes);
                                string filename = string.Format(@"{0}\settle_{1}_{2}_{3}.emf",
                                    _path,_resAcasD.P1dcsK.ToString(), StlpK.ToString(), key.ToString());
                                _chart.SaveChartImage(ref filename);
                            }
                        }

                        foreach (uint key in _resStlpD.lstPCrsfK)
                        {
                            string strLayrName              = GetLayrName(key);
                            if(strLayrName == string.Empty)
                                continue;

                            List<double> vComp              = new List<double>();
                            List<gdbAdapter.T_CN1D_STAG_LCOMPAC_CS> lRes = new List<gdbAdapter.T_CN1D_STAG_LCOMPAC_CS>();
                            if (_DB.postAdapter.GetCsolResultLCompac(_resAcasD.P1dcsK, _resStlpD.PXpntK,
                                key, _resStlpD.lastStagK, true, vComp, lRes))
                            {
                                string strData          = string.Format(@"{0} : {1} : {2} : {3}",
                            _resAcasD.AcasD.strName, Fmt3(_resStlpD.StlpD.X),
                            strLayrName, TM._LS("IDS_POST_CONSOLDEGREE_CURVE"));
                                _chart.SetCompacData(strLayrName, strData, ref vComp, ref lRes);
                                string filename = string.Format(@"{0}\compac_{1}_{2}_{3}.emf",
                                    _path, _resAcasD.P1dcsK.ToString(), StlpK.ToString(), key.ToString());
                                _chart.SaveChartImage(ref filename);
                            }
                        }
                    }
                }
                _chart.Hide();
            }
            _chart.Close();
        }
        #endregion

        #region ResAcasD
        /// <summary>
        /// Holds what is read for one consolidation analysis: its result, analysis and drain
        /// records, the stage names, the section keys, and the per-layer stress and strength
        /// increments. MakeData fills it from a result key, and SetStlpK then attaches the sections
        /// chosen in the report options.
        /// </summary>
        public class ResAcasD
        {
            public int idx              = -1;
            /// <summary>
            /// Section keys to report for this analysis. SetStlpK replaces them and Init clears
            /// them.
            /// </summary>
            public List<uint> lstStlpK  = new List<uint>();
            /// <summary>
            /// The result key passed to MakeData, and the key every result query for this analysis
            /// uses.
            /// </summary>
            public uint P1dcsK;
            
            public gdbAdapter.T_P1DCS_CS P1dcsD = new gdbAdapter.T_P1DCS_CS();
            public uint POsifK;
            public gdbAdapter.T_POSIF_CS POsifD = new gdbAdapter.T_POSIF_CS();

            public uint AcasK;
            public gdbAdapter.T_ACAS_CS AcasD = new gdbAdapter.T_ACAS_CS();
            public uint DproK;
            public gdbAdapter.T_DPRO_CS DproD = new gdbAdapter.T_DPRO_CS();
            /// <summary>
            /// Set by IsCsolStagAnal. It decides where stage names and active sets come from and
            /// which stage ResStlpD queries.
            /// </summary>
            public bool bStag;
            /// <summary>
            /// One name per result stage key, in aPStagK order. For a non-staged analysis every
            /// entry is the same fixed label.
            /// </summary>
            public List<string> lstStag = new List<string>();
            public uint[] aPStagK;
            /// <summary>
            /// Per-layer stress increments read with the flag true. WirteStab02_Anal_ResStrength
            /// reads dP0 and aIncP from each entry.
            /// </summary>
            public List<gdbAdapter.T_CN1D_INCSTRESS_CS> lstIncStress = new List<gdbAdapter.T_CN1D_INCSTRESS_CS>();
            public List<gdbAdapter.T_CN1D_INCSTRENGTH_CS> lstIncStrength = new List<gdbAdapter.T_CN1D_INCSTRENGTH_CS>();

            /// <summary>
            /// True only when a drain property was found on an active set and its record could be
            /// read.
            /// </summary>
            public bool bExistDpac      = false;

            public void Init()
            {
                lstStlpK.Clear();
                P1dcsD.Initialize();
                POsifD.Initialize();
                AcasD.Initialize();
                DproD.Initialize();
                bStag           = false;
                lstStag.Clear();
                lstIncStress.Clear();
                lstIncStrength.Clear();
                aPStagK         = null;
            }

            /// <summary>
            /// Reads in a chain: result, then position info, then analysis, then the load and
            /// strength increments and the stage keys. Any failed read returns false and keeps the
            /// analysis out of the report. It then collects the active sets, per stage for a staged
            /// analysis or from the analysis otherwise, and looks for a drain property among them.
            /// No drain property still returns true, with bExistDpac false.
            /// </summary>
            public bool MakeData(uint p1dcsKey)
            {
                // Clears the previous contents so that a failed rebuild does not mix old and new
                // data.
                Init();
                // A separate adapter from GetDocPoint, not the report's _DB field.
                DBAdapter _DB = DBAdapter.GetDocPoint();

                // POSIF
                P1dcsK          = p1dcsKey;
                if(!_DB.postAdapter.GetP1dcs(P1dcsK, P1dcsD))
                    return false;
                // Each key is taken from the record read just before it, so the reads must stay in
                // this order.
                POsifK          = P1dcsD.POsifK;
                if(!_DB.postAdapter.GetPOsif(POsifK, POsifD))
                    return false;

                AcasK           = POsifD.nAcasK;
                if(!_DB.stagAdapter.GetAcas(AcasK, AcasD))
                    return false;

                // Missing load or strength results drop the whole analysis from the report.
                if (!_DB.postAdapter.GetCsolResultIncLoad(P1dcsK, true, lstIncStress))
                    return false;
                if (!_DB.postAdapter.GetCsolResultIncStrength(P1dcsK, lstIncStrength))
                    return false;

                // 시공단계 포함 
                if (_DB.postAdapter.GetPStagKeyList(P1dcsK, out aPStagK) == 0)
                    return false;

                // The stage key list is fetched a second time here. The check above only makes
                // sure it is not empty.
                bStag           = _DB.postAdapter.IsCsolStagAnal(P1dcsK);
                _DB.postAdapter.GetPStagKeyList(P1dcsK, out aPStagK);
                List<uint> lstKey = new List<uint>();
                foreach (uint key in aPStagK)
                {
                    string strName  = TM._LS("IDS_POST_TEMP_SOIL");
                    if (bStag)
                    {
                        // For a staged analysis, a stage or stage-member record that cannot be
                        // read fails the whole analysis, not just that stage.
                        uint nStagK = 0;
                        _DB.postAdapter.GetStagKByPStagK(key, ref nStagK);
                        gdbAdapter.T_STAG_D_CS tStgD = new gdbAdapter.T_STAG_D_CS();
                        if (!_DB.stagAdapter.GetStag(nStagK, tStgD))
                            return false;
                        strName                     = tStgD.strName;

                        gdbAdapter.T_STGM_D_CS tStgmD = new gdbAdapter.T_STGM_D_CS();
                        if (!_DB.stagAdapter.GetStgm(nStagK, tStgmD))
                            return false;
                        // Active sets from every stage are added, so a set active in several
                        // stages appears more than once.
                        foreach (uint tBsetK in tStgmD.aActiveBsetK)
                            lstKey.Add(tBsetK);
                    }
                    lstStag.Add(strName);
                }

                // Without staging, the active sets come from the analysis itself.
                if (!bStag)
                {
                    foreach (uint tBsetK in AcasD.aActiveBsetK)
                        lstKey.Add(tBsetK);
                }

                uint[] dproKey      = null;
                string[] dproName   = null;
                foreach (uint key in lstKey)
                {
                    if (_DB.bndrAdapter.GetUsedDproListInChdp4WT(key, 
                        out dproKey, out dproName) > 0)
                    {
                        bExistDpac   = true;
                        // Only the first drain property that is found is used, and the search
                        // stops at the first set that has one.
                        DproK       = dproKey[0];
                        // When the found drain record cannot be read, the search stops and the
                        // analysis is reported without drains.
                        if (!_DB.attrAdapter.GetDpro(DproK, DproD))
                        {
                            bExistDpac  = false;
                            break;
                        }
                        break;
                    }
                }
                return true;
            }

            /// <summary>
            /// Stores a copy made with ToList, so later changes to the option's list do not affect
            /// this analysis.
            /// </summary>
            public void SetStlpK(List<uint> lstKey)
            {
                lstStlpK = System.Linq.Enumerable.ToList<uint>(lstKey);
            }

            /// <summary>
            /// Maps DproD.nType to a label and appends the IDS_DGN_METHOD text. A type outside 1 to
            /// 7 gives that text alone.
            /// </summary>
            public string GetDproType()
            {
                string sData    = string.Empty;
                switch (DproD.nType)
                {
                        case 1 :   sData = TM._LS("IDS_CMD_PBD");         break;
                        case 2:   sData = TM._LS("IDS_CMD_SCP");         break;
                        case 3:   sData = TM._LS("IDS_CMD_GCP");         break;
                        case 4:   sData = TM._LS("IDS_CMD_SD");          break;
                        case 6:   sData = TM._LS("IDS_CMD_CD");          break;
                        case 5:   sData = TM._LS("IDS_CMD_PACK");        break;
                        case 7:   sData = TM._LS("IDS_CMD_FIBER");       break;
                }
                return sData += TM._LS("IDS_DGN_METHOD");
            }
            /// <summary>
            /// Maps the analysis method number to a name, and an unknown number gives an empty
            /// string. These literal numbers and the GC.DPRO_ANALMTD values in
            /// WriteStab02_Drain_Radial have to name the same methods for the O mark and this name
            /// to agree.
            /// </summary>
            public string GetDproMethod()
            {
                switch (DproD.nAnalMethod)
                {
                    case 2:     return "Barron";
                    case 3:     return "Yodhikuni";
                    case 1:     return "Hansbo";
                    case 4:     return "Onoue";
                }
                return string.Empty;
            }
        }
        #endregion

        #region ResStlpD
        /// <summary>
        /// Holds one section's data for the current analysis: the section record, its position key,
        /// the consolidation input, the result tables for one stage, and the list of surface and
        /// layer keys. The report uses a single instance and rebuilds it with MakeData for each
        /// section.
        /// </summary>
        public class ResStlpD
        {
            public gdbAdapter.T_STLP_CS StlpD   = new gdbAdapter.T_STLP_CS();
            /// <summary>
            /// Position key found from the analysis key and the section key. The per-layer key list
            /// and every result query use it.
            /// </summary>
            public uint PXpntK;
            // Soil
            public gdbAdapter.T_CONS_POSI_CS PosiD = new gdbAdapter.T_CONS_POSI_CS();
            public List<double> lstCompac       = new List<double>();
            /// <summary>
            /// Stage results read for lastStagK, one entry per stage row of the stage settlement
            /// table.
            /// </summary>
            public List<gdbAdapter.T_CN1D_RESULT_CS> lstRes  = new List<gdbAdapter.T_CN1D_RESULT_CS>(); // AcasD.P1dcs.lastStag
            /// <summary>
            /// Per-layer settlement results. GetSettleInfo takes the first and second settlement
            /// from entry 0.
            /// </summary>
            public List<gdbAdapter.T_CN1D_RESULT_SETTLE_CS> lstResSettle = new List<gdbAdapter.T_CN1D_RESULT_SETTLE_CS>();
            public List<gdbAdapter.T_CN1D_RESULT_CS> lstResTime= new List<gdbAdapter.T_CN1D_RESULT_CS>();
            /// <summary>
            /// One plus the index of the last stage record in aPStagK that could be read, or 0 for
            /// a non-staged analysis. It is the stage used in every result query.
            /// </summary>
            public uint lastStagK;

            public List<gdbAdapter.T_CN1D_GRPRESULT_CS> raSettleResult   = new List<gdbAdapter.T_CN1D_GRPRESULT_CS>();
            public List<gdbAdapter.T_CN1D_GRPRESULT_CS> raResSettleResult    = new List<gdbAdapter.T_CN1D_GRPRESULT_CS>();
            public List<gdbAdapter.T_CN1D_GRPRESULT_CS> raCompacResult = new List<gdbAdapter.T_CN1D_GRPRESULT_CS>();

            private string strDrain     = string.Empty;

            // Earth Surface + Strata
            public List<uint> lstPCrsfK = new List<uint>();

            public void Init()
            {
                StlpD.Initialize();
                PosiD.Initialize();
                lstCompac.Clear();
                lstRes.Clear();
                lstResSettle.Clear();
                lstPCrsfK.Clear();
            }
            /// <summary>
            /// Rebuilds this instance for one section of resD. It reads the section, the
            /// consolidation input, the stage index, the position key, the layer keys and three
            /// result tables. It returns false at the first failed read, leaving the instance
            /// partly filled.
            /// </summary>
            public bool MakeData(ref ResAcasD resD, uint StlpK)
            {
                Init();
                DBAdapter _DB = DBAdapter.GetDocPoint();
                if(!_DB.bndrAdapter.GetStlp(StlpK, StlpD))
                    return false;

                if(_DB.postAdapter.GetConsolidation(resD.AcasK, StlpK, PosiD) == 0)
                    return false;

                // Relies on resD.aPStagK being set by ResAcasD.MakeData, because ResAcasD.Init
                // sets it to null.
                for (int i = 0; i < resD.aPStagK.Length; i++)
                {
                    gdbAdapter.T_PSTAG_CS tPstag = new gdbAdapter.T_PSTAG_CS();
                    if(_DB.postAdapter.GetPStag(resD.aPStagK[i], tPstag))
                        lastStagK   = (uint)(i + 1);
                }

                if(!_DB.postAdapter.GetPXpntKByStlpK(resD.AcasK, StlpK, ref PXpntK))
                    return false;

                // Without staging, stage 0 is used for all result queries.
                if (!resD.bStag)
                    lastStagK = 0;

                // 지표면 + 지층
                uint[] PCrsfKey = null;
                // The return value is not checked, and each key in the array is added after the
                // surface slot.
                _DB.postAdapter.GetPCrsfKeyListByPXpntK(PXpntK, out PCrsfKey);
                // Slot 0 stands for the ground surface and is always listed before the layers.
                lstPCrsfK.Add(0);
                foreach (uint key in PCrsfKey)
                {
                    lstPCrsfK.Add(key);
                }

                
                if( !_DB.postAdapter.GetCsolResultTableByStag(resD.P1dcsK, PXpntK, lastStagK, 
                    lstRes))
                return false;

                if( !_DB.postAdapter.GetCsolResultSettleTableByLayer(resD.P1dcsK, PXpntK, lastStagK, 
                    lstResSettle))
                return false;

                if (!_DB.postAdapter.GetCsolResultTableByTime(resD.P1dcsK, PXpntK, lastStagK, 
                    (uint) GC.CONS_DATE_TYPE.DATE_DAY, lstResTime))
                    return false;

                return true;
            }
        }
        #endregion

        #region ResProgress
        /// <summary>
        /// Turns a count of expected steps into positions on a 0 to 100 scale for RptNotify.
        /// </summary>
        public class ResProgress
        {
            public int iStart;
            public int iEnd;
            /// <summary>
            /// Points per step, 0 until SetInterval runs.
            /// </summary>
            int iInv;
            /// <summary>
            /// Running position, moved only by GetUpdatePos.
            /// </summary>
            int iCurPos;

            /// <summary>
            /// Resets the scale to 0 to 100 and clears the step. It must come before SetInterval.
            /// </summary>
            public void Init()
            {
                iStart      = 0;
                iEnd        = 100;
                iInv        = 0;
                iCurPos     = 0;
            }

            public void SetInterval(int nDefault, int nAnal, int nAnalContents, int nStlp)
            {
                // Splits 100 progress points evenly across the expected updates: three fixed
                // steps, three per analysis and one per section. Example: 2 analyses with 5
                // sections in total give 100 / (3 + 6 + 5) = 7 per step. Integer division means
                // the bar can stop short of 100, which is why Write jumps straight to iEnd at the
                // end.
                iInv        = iEnd / (nDefault + nAnal * nAnalContents + nStlp);
            }

            public int GetUpdatePos()
            {
                // The step is added to the running position and the new total is returned. Every
                // call moves the bar forward, so callers must not call this just to read the
                // current position.
                return iCurPos      += iInv;

            }
        }
        #endregion

        /// <summary>
        /// One point on a settlement curve: settlement, time and degree in percent.
        /// GetSurfaceCompacData uses it both for the stored samples and for the interpolated
        /// targets.
        /// </summary>
        private struct T_COMP_D
        {
            public double dSettle;
            public double dTime;
            public double dCompaction;

            public void Init()
            {
                dSettle         = 0;
                dTime           = 0;
                dCompaction     = 0;
            }
            public void Set(gdbAdapter.T_CONS_TIME_SETTLE_CS data, double dTotalSettle)
            {
                dSettle         = data.dSettle;
                dTime           = data.dTime;
                // Expresses degree of consolidation as a percentage of the final settlement.
                // Example: 0.3 of 1.2 gives 25. A final settlement of almost zero gives 0 instead
                // of dividing by zero.
                dCompaction     = System.Math.Abs(dTotalSettle) < 1E-10 ? 0 : data.dSettle / dTotalSettle * 100;
            }
        }

        /// <summary>
        /// Indexes into _lstPrint, in the same order as the option switches in bReptOutput. num is
        /// the count of named switches.
        /// </summary>
        private enum PRINT : int
        {
            DgnApply = 0, WeakDgn, TimeSettle, TimeCompac, Strength,
            num = 5
        }
        /// <summary>
        /// Slot indexes in the list GetSettleInfo fills. num is the list length.
        /// </summary>
        private enum SETTLE : int
        {
            weakH = 0, embankH, load, settle , settle1, settle2,
            num = 6
        }
        /// <summary>
        /// Slot indexes in the list GetDrainSpec fills. num, 17, is the list length, one past
        /// theory.
        /// </summary>
        private enum SPEC : int
        {
            dw = 0, cvch, de, khkv, cond, dsdw, shape, khks, kw, ds, qw, ks,  sr, g, phi, gsat, theory,
            num = 17
        }
    }

}
