/*
 * Drives a fixed 15-row parameter grid for one ground-material model. It fills the grid from a
 * T_GMAT_MODEL_SOHTA_CS object and reads the edited cells back into a new object. When a cell
 * changes, it turns other cells on or off and recomputes derived values. Rows are addressed
 * through TABLE_ROW: column 1 holds check boxes or labels, column 2 holds values, and column 3
 * holds units. The change handler usually re-reads the whole grid through SOHTP_SaveData and puts
 * the edited value over it. It then either refreshes the expansion-coefficient cell from the
 * parent form's friction angle, or, when auto-calculation is checked, runs one of two formula sets
 * picked by the calculation-method combo and writes six result rows back. The grid is the only
 * shared state, because every member is static and the caller passes the GridEditManager in each
 * call.
 */
using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using System.Data;

using MAF.UI.Forms.Grid;
using MLib;

using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Holds no per-grid state: every call works on the GridEditManager or GridModel passed in, so
    /// one class serves any number of open grids.
    /// </summary>
    class GridDHelperSOHTP
    {
        #region [Private Variables]

        // 이 테이블은 무조건 15 줄을 가져야 한다.

        static int _nFEMGridRowGnt = 15;
        #endregion

        #region [Table Row Indices]
        /// <summary>
        /// Each member is a grid row number starting at 1, in on-screen order. Handlers cast
        /// rowIndex to this enum in switch statements and compare it against these values, so
        /// renumbering a member moves every read, write and style call for that row.
        /// </summary>
        enum TABLE_ROW
        {
            _R_AUTOCALC = 1,
            _R_CALC_METHOD,
            _R_IP,
            _R_CC,
            _R_CR,
            _R_PC_RATIO,
            _R_DRAIN_L,
            _R_OCR,
            _R_RC_SLOPE,
            _R_OC_SLOPE,
            _R_EXP_COEFF,
            _R_K0C,
            _R_2DDCOEFF,
            _R_INIT_VOL_MODR,
            _R_PC_HSTRESS
        };
        #endregion

        #region [Public Methods]
        /// <summary>
        /// Read-only count that callers use to size the grid; it is never changed at run time.
        /// </summary>
        public static int FEMGridRowGount
        {
            get { return _nFEMGridRowGnt; }
        }


        /// <summary>
        /// Both common and seepage styling are delegated unchanged to GridDHelperSOHTA, so the two
        /// helpers share one look for those grids.
        /// </summary>
        public static void SetCommonGridEnableStyle(ref GridModel comGridModel)
        {
            GridDHelperSOHTA.SetCommonGridEnableStyle(ref comGridModel);
        }
        public static void SetSeepageGridEnableStyle(ref GridModel seepageGridModel)
        {
            GridDHelperSOHTA.SetSeepageGridEnableStyle(ref seepageGridModel);
        }

        /// <summary>
        /// [ Update_ExpCoef ] 
        /// [ >> ] 팽창계수 업데이트
        /// </summary>
        public static void Update_ExpCoef(ref GridEditManager GridManager, double dFrictionAngle)
        {
            // Rebuilds the model from the cells on screen so the recalculation uses the current
            // slopes and pc ratio. Only the expansion-coefficient value cell is written.
            T_GMAT_MODEL_SOHTA_CS data = new T_GMAT_MODEL_SOHTA_CS();
            data.Initialize();

            SOHTP_SaveData(ref GridManager, ref data);

            // Same condition as the guard inside SOHTP_ExpCoeff. With auto-calculation on, the
            // coefficient comes from the formula sets instead, and with the pc ratio unchecked it
            // stays whatever the user typed.
            if (data.bAutoCalc == false && data.bPcRatio == true)
            {
                SOHTP_ExpCoeff(ref data, dFrictionAngle);
                GridManager.SetDataValue((int)TABLE_ROW._R_EXP_COEFF, 2, data.dExpCoeff);
            }
        }
        /// <summary>
        /// [ SetFEMGridSpecialCellRegister ] 
        /// [ >> ] FEM 테이블에 특수 셀을 설정한다. Row와 Column의 순서를 지키면 된다.
        /// </summary>
        public static void SetFEMGridSpecialCellRegister(ref GridParam Param)
        {
            
            // The array has room for exactly the six styles registered below; registering a
            // seventh without raising this count throws IndexOutOfRangeException at the seventh
            // slot.
            const int nCellWCnt = 6;
            const int nDataSourceTableCnt = 2;
            int nR = 0;
            int nDSCnt = 0;

            GridRangeStyle[] gridRangeStyle = new GridRangeStyle[nCellWCnt];
            DataTable[] DsTableAry = new DataTable[nDataSourceTableCnt];

            // Column 1 of the auto-calculation row becomes a check box, and its "1"/"0" value
            // later decides which rows are editable.
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out gridRangeStyle[nR], GridRangeInfo.Cell((int)(TABLE_ROW._R_AUTOCALC), 1));
            gridRangeStyle[nR].StyleInfo.Description = TM._LS("추가파라미터 자동계산", "IDS_CMD_GMAT_SOHT_AUTOCALC");
            gridRangeStyle[nR].StyleInfo.Font.Bold = true;
            Param.m_aGridRangeStyles.Add(gridRangeStyle[nR++]);

            // Combo source: value 0 is the Karibe label and value 1 the experience-formula label.
            // CallAutoCalcByMethod treats 0 as Karibe and any other number as the experience
            // formula.
            DsTableAry[nDSCnt] = new DataTable("CalcMethod");
            DsTableAry[nDSCnt].Columns.Add(new DataColumn("value", Type.GetType("System.Int32")));
            DsTableAry[nDSCnt].Columns.Add(new DataColumn("display", Type.GetType("System.String")));
            DsTableAry[nDSCnt].Rows.Add(new object[] { 0, TM._LS("Karibe식", "IDS_CMD_GMAT_SOHT_KARIBE") });
            DsTableAry[nDSCnt].Rows.Add(new object[] { 1, TM._LS("경험식", "IDS_CMD_GMAT_SOHT_EXPRIENCE") });

            // Typed as Int32 so the stored value unboxes with the (int) cast in SOHTP_SaveData; a
            // different cell type there would throw InvalidCastException on read.
            GridStyleHelper.MakeComboCellType_Exclusive(out gridRangeStyle[nR], GridRangeInfo.Cell((int)(TABLE_ROW._R_CALC_METHOD), 2), typeof(Int32));
            gridRangeStyle[nR].StyleInfo.DataSource = DsTableAry[nDSCnt++];
            Param.m_aGridRangeStyles.Add(gridRangeStyle[nR++]);

            // The Cc, Cr, pc ratio and pc stress rows each get a column-1 check box whose state
            // decides whether that row's column-2 value is enabled.
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out gridRangeStyle[nR], GridRangeInfo.Cell((int)(TABLE_ROW._R_CC), 1));
            gridRangeStyle[nR].StyleInfo.Description = TM._LS("압축지수 (Cc)", "IDS_CMD_GMAT_SOHT_CC");
            Param.m_aGridRangeStyles.Add(gridRangeStyle[nR++]);

            GridStyleHelper.MakeCheckCellType_NumTypeValue(out gridRangeStyle[nR], GridRangeInfo.Cell((int)(TABLE_ROW._R_CR), 1));
            gridRangeStyle[nR].StyleInfo.Description = TM._LS("팽창지수 (Cr)", "IDS_CMD_GMAT_SOHT_CR");
            Param.m_aGridRangeStyles.Add(gridRangeStyle[nR++]);

            GridStyleHelper.MakeCheckCellType_NumTypeValue(out gridRangeStyle[nR], GridRangeInfo.Cell((int)(TABLE_ROW._R_PC_RATIO), 1));
            gridRangeStyle[nR].StyleInfo.Description = TM._LS("선행압밀간극비", "IDS_CMD_GMAT_PC_RATIO") + " (ec)";
            Param.m_aGridRangeStyles.Add(gridRangeStyle[nR++]);

            GridStyleHelper.MakeCheckCellType_NumTypeValue(out gridRangeStyle[nR], GridRangeInfo.Cell((int)(TABLE_ROW._R_PC_HSTRESS), 1));
            gridRangeStyle[nR].StyleInfo.Description = TM._LS("선행압밀연직응력", "IDS_CMD_GMAT_PC_HSTRESS") + " (σc)";
            Param.m_aGridRangeStyles.Add(gridRangeStyle[nR++]);

            // Merges row 1, columns 1 to 3, into one cell so the auto-calculation check box and
            // its description span the row.
            GridRangeInfo ri = GridRangeInfo.Cells(1, 1, 1, 3);
            Param.m_aCoveredRangeInfo.Add(ri);
        }


        /// <summary>
        /// [ SetFEMGridReadOnlyCell ] 
        /// [ >> ] FEM 테이블의 ReadOnly 셀을 설정한다.
        /// </summary>
        public static void SetFEMGridReadOnlyCell(ref GridEditManager GridManager)
        {
            // FEM GRID
            GridManager.SetReadOnly((int)(TABLE_ROW._R_AUTOCALC), 1, false);
            // Only the column-1 check boxes are opened here. Whether column-2 values are editable
            // is decided by the enable-style calls in the load and change methods, not by
            // read-only flags.
            GridManager.SetReadOnly((int)(TABLE_ROW._R_CC), 1, false);
            GridManager.SetReadOnly((int)(TABLE_ROW._R_CR), 1, false);
            GridManager.SetReadOnly((int)(TABLE_ROW._R_PC_RATIO), 1, false);
            GridManager.SetReadOnly((int)(TABLE_ROW._R_PC_HSTRESS), 1, false);
        }

        /// <summary>
        /// [ SetFEMGridTableData ] 
        /// [ >>  ] FEM 테이블에 해당 모델 Data 입력
        /// </summary>
        public static void SetFEMGridTableData(GroundMaterial parentForm, ref GridEditManager GridManager, object Model, ref int rowIndex, ref int colIndex, int nDefaultHeight)
        {
            // The model is kept for style calls, while value writes go through GridManager.
            GridModel gridModel = GridManager.GetGridModel();

            // The "as" cast gives null for any other model type, and the first field read below
            // then throws NullReferenceException. Because the type is a class, fields changed on
            // "a" later change the caller's object too.
            T_GMAT_MODEL_SOHTA_CS a = Model as T_GMAT_MODEL_SOHTA_CS;

            int rIdx = (int)TABLE_ROW._R_AUTOCALC;
            // rowIndex is passed by ref and follows each row as it is written; on return it holds
            // _R_PC_HSTRESS (15), the last row set.
            rowIndex = rIdx;

            GridManager.SetRowHeight(rIdx, nDefaultHeight);
            // Check-box states are stored as the strings "1" and "0", the form SOHTP_SaveData and
            // the change handler compare against.
            GridManager.SetDataValue(rIdx, 1, (a.bAutoCalc == true) ? "1" : "0");

            rIdx = (int)TABLE_ROW._R_CALC_METHOD;
            rowIndex = rIdx;

            GridManager.SetRowHeight(rIdx, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rIdx, colIndex, TM._LS("계산방법", "IDS_CMD_GMAT_CALC_METHOD"), a.nCalcMethod);

            rowIndex = (int)TABLE_ROW._R_IP;
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex, 1, TM._LS("소성지수 (IP)", "IDS_CMD_GMAT_SOHT_IP"), a.dIP);

            rIdx = (int)TABLE_ROW._R_CC;
            rowIndex = rIdx;
            GridManager.SetRowHeight(rIdx, nDefaultHeight);
            GridManager.SetDataValue(rIdx, 1, (a.bCc == true) ? "1" : "0");

            // The Cc value cell is editable only while its check box is ticked; unticked, the
            // stored value is kept but locked.
            GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, rIdx, 2, a.bCc);

            GridManager.SetDataValue(rIdx, 2, a.dCc);

            rIdx = (int)TABLE_ROW._R_CR;
            rowIndex = rIdx;

            GridManager.SetRowHeight(rIdx, nDefaultHeight);
            GridManager.SetDataValue(rIdx, 1, (a.bCr == true) ? "1" : "0");

            GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, rIdx, 2, a.bCr);
            GridManager.SetDataValue(rIdx, 2, a.dCr);


            rIdx = (int)TABLE_ROW._R_PC_RATIO;
            rowIndex = rIdx;

            GridManager.SetRowHeight(rIdx, nDefaultHeight);
            GridManager.SetDataValue(rIdx, 1, (a.bPcRatio == true) ? "1" : "0");
            GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, rIdx, 2, a.bPcRatio);
            GridManager.SetDataValue(rIdx, 2, a.dPcRatio);


            rowIndex = (int)TABLE_ROW._R_DRAIN_L;
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex, 1, TM._LS("배수거리 (H)", "IDS_CMD_GMAT_SOHT_H"), a.dDrainL, D_UNITSYS._LENGTH);

            rowIndex = (int)TABLE_ROW._R_OCR;
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex, 1, TM._LS("과압밀비 (OCR)", "IDS_CMD_GMAT_SOHT_OCR"), a.dOCR);
            // The OCR row is enabled only when the pc stress box is unticked, so the user enters
            // one of the two.
            GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, rowIndex, 1, (! a.bPHStress));
           
            rowIndex = (int)TABLE_ROW._R_RC_SLOPE;
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex, 1, TM._LS("정규압밀선 기울기 (λ)", "IDS_CMD_GMAT_SOHT_RCSLOPE"), a.dRCSlope);
           
            rowIndex = (int)TABLE_ROW._R_OC_SLOPE;
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex, 1, TM._LS("과압밀선 기울기 (K)", "IDS_CMD_GMAT_SOHT_OCSLOPE"), a.dOCSlope);
           
            rowIndex = (int)TABLE_ROW._R_EXP_COEFF;
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);

            // Recomputes the expansion coefficient before it is shown, using the parent form's
            // friction angle. This also writes the new dExpCoeff into the caller's model object.
            if( ! a.bAutoCalc  && a.bPcRatio )
            {
                SOHTP_ExpCoeff(ref a, parentForm.GetFrictionAngle());
            }
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex, 1, TM._LS("팽창계수 (D)", "IDS_CMD_GMAT_SOHT_EXPCOEFF"), a.dExpCoeff);
            // The coefficient cell is locked while the pc ratio box is ticked, because the value
            // then comes from SOHTP_ExpCoeff; unticked, it is typed by hand.
            GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, rowIndex, 2, !a.bPcRatio);

            rowIndex = (int)TABLE_ROW._R_K0C;
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex, 1, TM._LS("선행 정지토압계수 (K0c)", "IDS_CMD_GMAT_SOHT_KOC"),a.dKOc );

            rowIndex = (int)TABLE_ROW._R_2DDCOEFF;
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex, 1, TM._LS("이차압밀계수 (α)", "IDS_CMD_GMAT_SOHT_2DDCOEFF"), a.d2DDCoeff);
           
            rowIndex = (int)TABLE_ROW._R_INIT_VOL_MODR;
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex, 1, TM._LS("초기체적변형률비 (v0)", "IDS_CMD_GMAT_SOHT_INITVOLMODR"), a.dInitVolModR);
            // This row's unit label is a fixed string, not taken from the unit system.
            GridManager.SetDataValue(rowIndex, 3, "1/min");

            rowIndex = (int)TABLE_ROW._R_PC_HSTRESS;
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridManager.SetDataValue(rowIndex, 1, (a.bPHStress == true) ? "1" : "0");
            GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, rowIndex, 2, a.bPHStress);
            GridManager.SetDataValue(rowIndex, 2, a.dPHStress);
            // The pc stress unit label follows the current stress unit from cAdapter.
            GridManager.SetDataValue(rowIndex, 3,cAdapter.GetUnitSystem( D_UNITSYS._STRESS));

            // Must run last: it reads the just-written auto-calc, method and pc ratio cells, and
            // its enable or disable styles override the per-row styles set above.
            SOHTP_AutoCalcRowChanged(ref GridManager);
        }

        /// <summary>
        /// [ GetFEMGridSaveData ] 
        /// [ << ] FEM 테이블에 Edit 된 Data 추출
        /// </summary>
        public static T_GMAT_MODEL_SOHTA_CS GetFEMGridSaveData(ref GridEditManager GridManager)
        {
            // No separate Initialize call is needed, because SOHTP_SaveData starts by initializing
            // the object it fills.
            T_GMAT_MODEL_SOHTA_CS data = new T_GMAT_MODEL_SOHTA_CS();
            SOHTP_SaveData(ref GridManager, ref data);
            return data;
        }

        /// <summary>
        /// [ OnFEMGridCellChanged ] 
        /// [ << ] FEM 테이블의 Cell 변경 핸들러. 현재 Cell 값 추출. 계산 메소드 구분하여 처리
        /// </summary>
        public static void OnFEMGridCellChanged(GroundMaterial parentForm ,ref GridEditManager GridManager, int rowIndex, int colIndex, object dataValue, string activeText)
        {
            GridModel gridModel = GridManager.GetGridModel();
            // In each matched branch, this object is filled from the grid and then the edited
            // value from dataValue or activeText is written over the matching field before
            // CallAutoCalcByMethod runs.
            T_GMAT_MODEL_SOHTA_CS data = new T_GMAT_MODEL_SOHTA_CS();

            if(rowIndex == (int)TABLE_ROW._R_AUTOCALC && colIndex == 1)
            {
                // Restyling runs before the read because, under the experience method, it forces
                // the Cc check to 1, and SOHTP_SaveData then picks that up.
                SOHTP_AutoCalcRowChanged(ref GridManager);
                data.Initialize();
                SOHTP_SaveData(ref GridManager, ref data);
                // Turning auto-calculation off with the pc ratio ticked refreshes only the
                // coefficient. Turning it on leaves the recalculation to CallAutoCalcByMethod at
                // the end.
                if(data.bAutoCalc == false && data.bPcRatio == true)
                {
                    SOHTP_ExpCoeff(ref data, parentForm.GetFrictionAngle());
                    GridManager.SetDataValue((int)TABLE_ROW._R_EXP_COEFF, 2, data.dExpCoeff);
                }
            }
            else if( rowIndex == (int)TABLE_ROW._R_CALC_METHOD && colIndex == 2)
            {
                // As with the auto-calc row, restyling may force the Cc check before the grid is
                // read. The method is then taken from the selected text: the Karibe label gives 0
                // and any other text gives 1.
                SOHTP_CalcMethodRowChanged(ref GridManager, activeText);
                SOHTP_SaveData(ref GridManager, ref data);
                data.nCalcMethod = (activeText == TM._LS("Karibe식", "IDS_CMD_GMAT_SOHT_KARIBE")) ? 0:1;
            }
            else if ( colIndex == 2 && rowIndex != (int)TABLE_ROW._R_CALC_METHOD )
            {
                double dInputV = 0;

                // Text that does not parse as a double, such as "abc", leaves the handler without
                // updating the model or recalculating.
                if( ! Double.TryParse(activeText, out dInputV))
                {
                    return;
                }

                // Zero and negative entries, such as "0" or "-3", are ignored the same way, so
                // none of these values can reach the formulas as non-positive input.
                if (  dInputV <= 0 )
                {
                    return;
                }

                SOHTP_SaveData(ref GridManager, ref data);



                // Only these nine rows take typed input into the model. Edits to the expansion
                // coefficient, K0c, α or v0 rows hit the default and return before any
                // recalculation.
                switch( (TABLE_ROW)rowIndex )
                {
                    case TABLE_ROW._R_IP:               data.dIP            = dInputV; break; 	  // GRID ACCESS SAFE   
                    case TABLE_ROW._R_CC:               data.dCc            = dInputV; break;	  // GRID ACCESS SAFE   
                    case TABLE_ROW._R_CR:               data.dCr            = dInputV; break;	  // GRID ACCESS SAFE   
                    case TABLE_ROW._R_PC_RATIO:         data.dPcRatio       = dInputV; break;     // GRID ACCESS SAFE   
                    case TABLE_ROW._R_DRAIN_L:          data.dDrainL        = dInputV; break;	  // GRID ACCESS SAFE   
                    case TABLE_ROW._R_OCR:              data.dOCR           = dInputV; break;	  // GRID ACCESS SAFE   
                    case TABLE_ROW._R_RC_SLOPE:         data.dRCSlope       = dInputV; break;	  // GRID ACCESS SAFE   
                    case TABLE_ROW._R_OC_SLOPE:         data.dOCSlope       = dInputV; break;	  // GRID ACCESS SAFE   
                    case TABLE_ROW._R_PC_HSTRESS:       data.dPHStress      = dInputV; break;     // GRID ACCESS SAFE   
                    default:                            return;
                }

                if (data.bAutoCalc == false && data.bPcRatio == true)
                {
                    // Only the pc ratio and the two slopes feed SOHTP_ExpCoeff, so other edits
                    // leave the coefficient as it is. For example, changing λ from 0.155 to 0.2
                    // rewrites it, but changing OCR does not.
                    if (((TABLE_ROW)rowIndex) == TABLE_ROW._R_PC_RATIO || ((TABLE_ROW)rowIndex) == TABLE_ROW._R_RC_SLOPE || ((TABLE_ROW)rowIndex) == TABLE_ROW._R_OC_SLOPE)
                    {
                        SOHTP_ExpCoeff(ref data, parentForm.GetFrictionAngle());
                        GridManager.SetDataValue((int)TABLE_ROW._R_EXP_COEFF, 2, data.dExpCoeff);
                    }
                }
            }
            else if( rowIndex == (int)TABLE_ROW._R_CC  && colIndex == 1 )
            {
                // Under the experience method, SOHTP_CCRowChanged puts a cleared Cc tick back to
                // 1. The model flag, however, is taken from dataValue, the value passed in with
                // the event.
                SOHTP_CCRowChanged(ref GridManager);
                SOHTP_SaveData(ref GridManager, ref data);
                data.bCc = (dataValue.ToString() == "1") ? true : false;
            }
            else if( rowIndex == (int)TABLE_ROW._R_CR  && colIndex == 1 )
            {
                bool bCrCheck = (dataValue.ToString() == "1") ? true : false;
                // The Cr value cell follows its new check state at once.
                GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, rowIndex, 2, bCrCheck);
                SOHTP_SaveData(ref GridManager, ref data);
                data.bCr = (dataValue.ToString() == "1") ? true : false;
            }
            else if( rowIndex == (int)TABLE_ROW._R_PC_RATIO  && colIndex == 1 )
            {
                bool bPRCheck = (dataValue.ToString() == "1") ? true : false;
                // The pc ratio value cell follows the new tick. The expansion coefficient is
                // editable only when the pc ratio is unticked and auto-calculation is off.
                GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, rowIndex, 2, bPRCheck);
                SOHTP_SaveData(ref GridManager, ref data);
                data.bPcRatio = (dataValue.ToString() == "1") ? true : false;
                bool bExpCoefProtect = ! bPRCheck;

                if( data.bAutoCalc == true)
                {
                    bExpCoefProtect = false; // 자동계산에선 항상 PROTECT..
                }

                if( data.bAutoCalc == false )
                {
                    if( bPRCheck == true)
                    {
                        // With auto-calculation on, the coefficient is not computed here;
                        // CallAutoCalcByMethod below replaces it.
                        SOHTP_ExpCoeff(ref data, parentForm.GetFrictionAngle());
                   }
                }
                // Written whether or not it was recomputed. When it was not, dExpCoeff is the
                // value just read from the grid, so the cell keeps its content.
                GridManager.SetDataValue((int)TABLE_ROW._R_EXP_COEFF, 2, data.dExpCoeff);
                GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, (int)TABLE_ROW._R_EXP_COEFF, 2, bExpCoefProtect);
            }
            else if( rowIndex == (int)TABLE_ROW._R_PC_HSTRESS  && colIndex == 1 )
            {
                bool bPHStressCheck = (dataValue.ToString() == "1") ? true : false;
                // The pc stress value cell and the OCR row are toggled in opposite directions, so
                // only one of them is editable at a time.
                GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, rowIndex, 2, bPHStressCheck);
                GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)TABLE_ROW._R_OCR, 1, !bPHStressCheck);
                SOHTP_SaveData(ref GridManager, ref data);
                data.bPHStress = (dataValue.ToString() == "1") ? true : false;
            }

            // Has an effect only when data.bAutoCalc is true; it then rewrites the six result rows
            // from the formula chosen by data.nCalcMethod.
            CallAutoCalcByMethod(ref GridManager, ref data);
        }
        #endregion

        #region [Private Methods]
        /// <summary>
        /// [ SOHTP_SaveData ] 
        /// [ << ] GridEditManager 에서 데이터 추출 > T_GMAT_MODEL_SOHTA_CS 로 할당
        /// </summary>
        private static void SOHTP_SaveData(ref GridEditManager GridManager, ref T_GMAT_MODEL_SOHTA_CS data)
        {
            // Initializing first means any cell holding DBNull leaves its field at the Initialize
            // default. Value cells are unboxed with direct casts, so a cell holding another boxed
            // type throws InvalidCastException.
            data.Initialize();

            int rowIdx = (int)TABLE_ROW._R_AUTOCALC;
            object dataValue = GridManager.GetDataValue(rowIdx, 1);

            if(dataValue != System.DBNull.Value)
            {
                // A check box counts as ticked when its value prints as "1", so both the string
                // "1" and the integer 1 written by the restyling methods read as true.
                data.bAutoCalc = ( dataValue.ToString() == "1") ? true : false;
            } 

            rowIdx = (int)TABLE_ROW._R_CALC_METHOD;
            dataValue = GridManager.GetDataValue(rowIdx, 2);
            if (dataValue != System.DBNull.Value)
            {
                data.nCalcMethod = (int)dataValue;
            }

            rowIdx = (int)TABLE_ROW._R_IP;
            dataValue = GridManager.GetDataValue(rowIdx, 2);
            if (dataValue != System.DBNull.Value)
            {
                data.dIP = (double)dataValue;
            }

            rowIdx = (int)TABLE_ROW._R_CC;
            dataValue = GridManager.GetDataValue(rowIdx, 1);

            if(dataValue != System.DBNull.Value)
            {
                data.bCc = (dataValue.ToString() == "1") ? true : false;
            }
            dataValue = GridManager.GetDataValue(rowIdx, 2);
            if (dataValue != System.DBNull.Value)
            {
                data.dCc = (double)dataValue;
            }

            rowIdx = (int)TABLE_ROW._R_CR;
            dataValue = GridManager.GetDataValue(rowIdx, 1);
            if (dataValue != System.DBNull.Value)
            {
                data.bCr = (dataValue.ToString() == "1") ? true : false;
            }
            dataValue = GridManager.GetDataValue(rowIdx, 2);
            if (dataValue != System.DBNull.Value)
            {
                data.dCr = (double)dataValue;
            }

            rowIdx = (int)TABLE_ROW._R_PC_RATIO;
            dataValue = GridManager.GetDataValue(rowIdx, 1);

            if (dataValue != System.DBNull.Value)
            {
                data.bPcRatio = (dataValue.ToString() == "1") ? true : false;
            }
            
            dataValue = GridManager.GetDataValue(rowIdx, 2);
            if (dataValue != System.DBNull.Value)
            {
                data.dPcRatio = (double)dataValue;
            }

            rowIdx = (int)TABLE_ROW._R_DRAIN_L;
            dataValue = GridManager.GetDataValue(rowIdx, 2);
            if (dataValue != System.DBNull.Value)
            {
                data.dDrainL = (double)dataValue;
            }

            rowIdx = (int)TABLE_ROW._R_OCR;
            dataValue = GridManager.GetDataValue(rowIdx, 2);
            if (dataValue != System.DBNull.Value)
            {
                data.dOCR = (double)dataValue;
            }

            rowIdx = (int)TABLE_ROW._R_RC_SLOPE;
            dataValue = GridManager.GetDataValue(rowIdx, 2);
            if (dataValue != System.DBNull.Value)
            {
                data.dRCSlope = (double)dataValue;
            }

            rowIdx = (int)TABLE_ROW._R_OC_SLOPE;
            dataValue = GridManager.GetDataValue(rowIdx, 2);
            if (dataValue != System.DBNull.Value)
            {
                data.dOCSlope = (double)dataValue;
            }

            rowIdx = (int)TABLE_ROW._R_EXP_COEFF;
            dataValue = GridManager.GetDataValue(rowIdx, 2);
            if (dataValue != System.DBNull.Value)
            {
                data.dExpCoeff = (double)dataValue;
            }

            rowIdx = (int)TABLE_ROW._R_K0C;
            dataValue = GridManager.GetDataValue(rowIdx, 2);
            if (dataValue != System.DBNull.Value)
            {
                data.dKOc = (double)dataValue;
            }

            rowIdx = (int)TABLE_ROW._R_2DDCOEFF;
            dataValue = GridManager.GetDataValue(rowIdx, 2);
            if (dataValue != System.DBNull.Value)
            {
                data.d2DDCoeff = (double)dataValue;
            }

            rowIdx = (int)TABLE_ROW._R_INIT_VOL_MODR;
            dataValue = GridManager.GetDataValue(rowIdx, 2);
            if (dataValue != System.DBNull.Value)
            {
                data.dInitVolModR = (double)dataValue;
            }

            rowIdx = (int)TABLE_ROW._R_PC_HSTRESS;
            dataValue = GridManager.GetDataValue(rowIdx, 1);

            if (dataValue != System.DBNull.Value)
            {
                data.bPHStress = (dataValue.ToString() == "1") ? true : false;
            }

            dataValue = GridManager.GetDataValue(rowIdx, 2);
            if (dataValue != System.DBNull.Value)
            {
                data.dPHStress = (double)dataValue;
            }
        }

        /// <summary>
        /// [ SOHTP_AfterAutoCalc_SetData ] 
        /// [ >> ] AutoCalc 후 관련 셀의 값 업데이트
        /// </summary>
        private static void SOHTP_AfterAutoCalc_SetData(ref GridEditManager GridManager, ref T_GMAT_MODEL_SOHTA_CS data)
        {
            // Writes back only the six rows the formula sets produce. The Karibe path leaves
            // dOCSlope as read from the grid, so that cell is rewritten unchanged.
            GridManager.SetDataValue((int)TABLE_ROW._R_RC_SLOPE, 2, data.dRCSlope);
            GridManager.SetDataValue((int)TABLE_ROW._R_OC_SLOPE, 2, data.dOCSlope);
            GridManager.SetDataValue((int)TABLE_ROW._R_EXP_COEFF, 2, data.dExpCoeff);
            GridManager.SetDataValue((int)TABLE_ROW._R_K0C, 2, data.dKOc);
            GridManager.SetDataValue((int)TABLE_ROW._R_2DDCOEFF, 2, data.d2DDCoeff);
            GridManager.SetDataValue((int)TABLE_ROW._R_INIT_VOL_MODR, 2, data.dInitVolModR);
        }

        /// <summary>
        /// [ SOHTP_AutoCalcRowChanged ] 
        /// [ >> ] AutoCalc 체크박스 클릭에 의한 Cell 활성/비활성화
        /// </summary>
        private static void SOHTP_AutoCalcRowChanged(ref GridEditManager GridManager)
        {
            GridModel gridModel = GridManager.GetGridModel();

            

            // Check boxes are read from the GridModel; for the method combo, a value of "0" means
            // Karibe.
            bool bAutoCalcCheck     = ((string)gridModel[(int)TABLE_ROW._R_AUTOCALC, 1].CellValue == "1");
            bool bMethodCheck       = (gridModel[(int)TABLE_ROW._R_CALC_METHOD, 2].CellValue.ToString() == "0") ? true : false;
            bool bPcRatioDefCheck   = ((string)gridModel[(int)TABLE_ROW._R_PC_RATIO, 1].CellValue == "1");

            // With auto-calculation off, the input rows (method, IP, Cc, Cr, drainage length) are
            // disabled and the result cells are opened for direct entry. The coefficient cell
            // opens only when the pc ratio is unticked.
            if ( bAutoCalcCheck == false)
            {
                GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)TABLE_ROW._R_CALC_METHOD, 1, false);
                GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)TABLE_ROW._R_IP, 1, false);
                GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)TABLE_ROW._R_CC, 1, false);
                GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)TABLE_ROW._R_CR, 1, false);
                GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)TABLE_ROW._R_DRAIN_L, 1, false);


                GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, (int)TABLE_ROW._R_RC_SLOPE, 2, true);
                GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, (int)TABLE_ROW._R_OC_SLOPE, 2, true);
                GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, (int)TABLE_ROW._R_EXP_COEFF, 2, (! bPcRatioDefCheck));
                GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, (int)TABLE_ROW._R_K0C, 2, true);
                GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, (int)TABLE_ROW._R_2DDCOEFF, 2, true);
                GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, (int)TABLE_ROW._R_INIT_VOL_MODR, 2, true);
               
                return;
            }

            else
            {
                // With auto-calculation on, the input rows are enabled and the result cells are
                // locked because they are computed. The Cc value cell follows its own check box.
                GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)TABLE_ROW._R_CALC_METHOD, 1, true);
                GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)TABLE_ROW._R_IP, 1, true);
                GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)TABLE_ROW._R_CC, 1, true);

                int rIdx = (int)TABLE_ROW._R_CC;

                bool bChecked = (gridModel[rIdx, 1].CellValue.ToString() == "1");
                GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, rIdx, 2, bChecked);

                GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)TABLE_ROW._R_CR, 1, true);
                GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)TABLE_ROW._R_DRAIN_L, 1, true);

                rIdx = (int)TABLE_ROW._R_RC_SLOPE;
                GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, rIdx, 2, false);

                rIdx = (int)TABLE_ROW._R_OC_SLOPE;
                GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, rIdx, 2, false);

                rIdx = (int)TABLE_ROW._R_EXP_COEFF;
                GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, rIdx, 2, false);



                rIdx = (int)TABLE_ROW._R_K0C;
                GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, rIdx, 2, false);

                rIdx = (int)TABLE_ROW._R_2DDCOEFF;
                GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, rIdx, 2, false);

                rIdx = (int)TABLE_ROW._R_INIT_VOL_MODR;
                GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, rIdx, 2, false);

                // Karibe does not compute the OC slope or use Cr, so the Cr row is disabled and
                // the OC slope cell is reopened for manual entry.
                if ( bMethodCheck == true)
                {
                    GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)TABLE_ROW._R_CR, 1, false);

                    rIdx = (int)TABLE_ROW._R_OC_SLOPE;
                    GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, rIdx, 2, true);              
                    return;
                }
                else
                {
                    // The experience formula always uses dCc, so the Cc check is forced to 1 and
                    // the check box is made non-editable while its row stays enabled.
                    rIdx = (int)TABLE_ROW._R_CC;
                    gridModel[rIdx, 1].CellValue = 1;
                    GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, rIdx, 1, true);
                    GridStyleHelper.SetEnable(ref gridModel, rIdx, 1, false);
                }
            }

        }

        /// <summary>
        /// [ SOHTP_CalcMethodRowChanged ] 
        /// [ >>  ] 해석조건 설정 콤보박스의 선택에 의한 활성화 처리
        /// </summary>
        private static void SOHTP_CalcMethodRowChanged(ref GridEditManager GridManager, string activeText)
        {
            GridModel gridModel = GridManager.GetGridModel();

            // Resets the Cr row to enabled and locks the OC slope before branching, so switching
            // methods back and forth leaves no styles from the previous choice.
            GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)TABLE_ROW._R_CR, 1, true);

            int rIdx = (int)TABLE_ROW._R_OC_SLOPE;
            GridStyleHelper.SetEnable(ref gridModel, rIdx, 2, false);
            GridStyleHelper.SetEnableBackColor(ref gridModel, rIdx, 2, false);

            // The choice is made by comparing the selected text with the localized Karibe label,
            // not by reading the combo's integer value.
            bool bKaribe = (activeText == TM._LS("Karibe식", "IDS_CMD_GMAT_SOHT_KARIBE")) ? true : false;

            if (bKaribe == true)
            {
                rIdx = (int)TABLE_ROW._R_CC;
                // Under Karibe, the Cc tick is optional again: its check box is made editable, and
                // without it Karibe derives λ from IP.
                GridStyleHelper.SetEnable(ref gridModel, rIdx, 1, true);

                GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)TABLE_ROW._R_CR, 1, false);

                rIdx = (int)TABLE_ROW._R_OC_SLOPE;
                GridStyleHelper.SetEnable(ref gridModel, rIdx, 2, true);
                GridStyleHelper.SetEnableBackColor(ref gridModel, rIdx, 2, true);
            }

            else
            {
                rIdx = (int)TABLE_ROW._R_CC;
                gridModel[rIdx, 1].CellValue = 1;
                GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, rIdx, 1, true);
                GridStyleHelper.SetEnable(ref gridModel, rIdx, 1, false);

                rIdx = (int)TABLE_ROW._R_CR;
                // Under the experience formula, the Cr value cell follows its check box; unticked,
                // the OC slope is derived as λ / 10.
                bool bEnableCtrl = (gridModel[rIdx, 1].CellValue.ToString() == "1") ? true : false;
                GridStyleHelper.SetEnable(ref gridModel, rIdx, 2, bEnableCtrl);
                GridStyleHelper.SetEnableBackColor(ref gridModel, rIdx, 2, bEnableCtrl);
            }
            
        }

        /// <summary>
        /// [ SOHTP_CCRowChanged ] 
        /// [ >> ] CC 체크박스 및 콤보박스 선택에 의한 셀 활성화 처리.
        /// </summary>
        private static void SOHTP_CCRowChanged(ref GridEditManager GridManager)
        {
            GridModel gridModel = GridManager.GetGridModel();

            int rIdx = (int)TABLE_ROW._R_CALC_METHOD;

            // A non-zero method value means the experience formula, which needs Cc. A cleared Cc
            // tick is put back to 1 and its check box locked, and with Karibe nothing changes.
            bool bMethodCheck = (gridModel[rIdx, 2].CellValue.ToString() == "0");


            if (!bMethodCheck )
            {
                rIdx = (int)TABLE_ROW._R_CC;

                if (gridModel[rIdx, 1].CellValue.ToString() != "1")
                {
                    gridModel[rIdx, 1].CellValue = 1;
                    GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, rIdx, 1, true);
                    GridStyleHelper.SetEnable(ref gridModel, rIdx, 1, false);
                }
            }
        }


        /// <summary>
        /// [ SOHTP_Karibe_AutoCalc ] 
        /// [ >> ] Karibe 식에 의한 AutoCalc 처리
        /// </summary>
        private static void SOHTP_Karibe_AutoCalc(ref T_GMAT_MODEL_SOHTA_CS data)
        {
            double dM = 0;
            double dN = 0;
            double dNlg = 0;
            double dEc = 0;

            // Example: with IP = 20 and no Cc tick, λ = 0.015 + 0.007 × 20 = 0.155. With a Cc of
            // 0.5 ticked, λ = 0.434 × 0.5 = 0.217.
            if (data.bCc)
            {
                data.dRCSlope = 0.434 * data.dCc;
            }
            else
            {
                data.dRCSlope = 0.015 + 0.007 * data.dIP;
            }

            // The ticked pc ratio is used as ec. Otherwise ec is derived from λ: for λ = 0.155, ec
            // = 3.78 × 0.155 + 0.156 = 0.7419.
            dEc = (data.bPcRatio) ? data.dPcRatio : ((3.78 * data.dRCSlope) + 0.156);

            // For IP = 20, M = 0.81 − 0.233 × log10(20) ≈ 0.5069. An IP of 0 makes Log10 return
            // negative infinity, so M and the results built on it become infinite or NaN instead
            // of throwing.
            dM = 0.81 - (0.233 * Math.Log10(data.dIP));
            dN = 6 * dM / (3 - dM);
            dNlg = (dN / 1.75);

            // Continuing the example: N ≈ 1.2198 and N / 1.75 ≈ 0.6970, so D ≈ 0.155 × 0.6970 /
            // (1.2198 × 1.7419) ≈ 0.0508, and K0c = 1 − M ≈ 0.4931.
            data.dExpCoeff = (data.dRCSlope * dNlg) / (dN * (1 + dEc));

            data.dKOc = 1 - dM;

            double dCv = 0;
            double dT50 = 0;
            double d2DDCoef = 0;


            // For IP = 20, Cv = 10^(−0.5 − 0.25) = 10^−0.75 ≈ 0.1778.
            dCv = Math.Pow(10, (-0.025 * (data.dIP)) - 0.25);

            // The drainage length is converted to centimetres through the unit system before
            // squaring; with no open document it is taken as metres and scaled by 100.
            // Example: dDrainL = 2 m gives (200)^2 * 0.848 / dCv.
            DBAdapter adapter = DBAdapter.GetDocPoint();
            double dDrainL = data.dDrainL * 100;
            if (adapter.isConnectDB() == true)
            {
                D_UNIT_INDEX dUnitIndex = new D_UNIT_INDEX(true);
                dUnitIndex.nBase_Length = D_UNITSYS_LENGTH._INDEX_CM;
                dDrainL = adapter.mainAdapter.ConvertCurUnitData2TgtUnit(dUnitIndex, D_UNITSYS._LENGTH, data.dDrainL);
            }
            // Continuing with a 200 cm length: t50 = 40000 × 0.848 / 0.1778 ≈ 190,750. Then α =
            // 0.05 × 0.155 / 1.7419 ≈ 0.00445, and v0 ≈ 0.00445 / 190,750 ≈ 2.3e-8.
            dT50 = Math.Pow(dDrainL, 2) * 0.848 / dCv;
            d2DDCoef = 0.05 * data.dRCSlope;

            data.d2DDCoeff = d2DDCoef / (1 + dEc);

            data.dInitVolModR = data.d2DDCoeff / dT50;
        }


        /// <summary>
        /// [ SOHTP_Exprience_AutoCalc ] 
        /// [ >> ] 경험식에 의한 AutoCalc 처리
        /// </summary>
        private static void SOHTP_Exprience_AutoCalc(ref T_GMAT_MODEL_SOHTA_CS data)
        {
            double dM = 0;
            double dN = 0;
            double dNlg = 0;
            double dEc = 0;

            // Unlike Karibe, λ always comes from Cc, which is why the restyling code keeps the Cc
            // tick forced on for this method. A Cc of 0 gives λ = 0, and the κ / λ ratio below
            // becomes NaN.
            data.dRCSlope = 0.434 * data.dCc;

            if (data.bCr)
            {
                data.dOCSlope = 0.434 * data.dCr;
            }
            else
            {
                // Without a Cr tick, κ is one tenth of λ. The factor 1 − κ / λ on the next lines
                // is then 0.9 whatever λ is.
                data.dOCSlope = data.dRCSlope / 10;
            }

            dM = 0.81 - (0.233 * Math.Log10(data.dIP));
            dN = 6 * dM / (3 - dM);
            dNlg = 1 - data.dOCSlope / data.dRCSlope;

            dEc = (data.bPcRatio) ? data.dPcRatio : ((3.78 * data.dRCSlope) + 0.156);

            // Example: λ = 0.217, κ = 0.0217, IP = 20 and a ticked ec of 1.0 give D ≈ 0.217 × 0.9
            // / (1.2198 × 2) ≈ 0.0801.
            data.dExpCoeff = (data.dRCSlope * dNlg) / (dN * (1 + dEc));

            data.dKOc = 1 - dM;

            double dCv = 0;
            double dT50 = 0;
            double d2DDCoef = 0;


            dCv = Math.Pow(10, (-0.025 * (data.dIP)) - 0.25);

            DBAdapter adapter = DBAdapter.GetDocPoint();

            // With no connected document, the method stops here: D and K0c are already updated,
            // but α and v0 keep the values read from the grid. The Karibe path instead falls back
            // to scaling the length by 100.
            if (adapter.isConnectDB() == false)
            {
                return;
            }

            D_UNIT_INDEX dUnitIndex = new D_UNIT_INDEX(true);
            dUnitIndex.nBase_Length = D_UNITSYS_LENGTH._INDEX_CM;

            double dDrainL = adapter.mainAdapter.ConvertCurUnitData2TgtUnit(dUnitIndex, D_UNITSYS._LENGTH, data.dDrainL);

            // dDrainL here is already converted to centimetres, so it is squared directly.
            dT50 = Math.Pow((dDrainL ), 2) * 0.848 / dCv;
            d2DDCoef = 0.05 * data.dRCSlope;

            data.d2DDCoeff = d2DDCoef / (1 + dEc);

            data.dInitVolModR = data.d2DDCoeff / dT50;
        }

        /// <summary>
        /// Refreshes D alone when auto-calculation is off. M is the sine of the friction angle in
        /// degrees, not the IP-based value used by the formula sets.
        /// </summary>
        private static void SOHTP_ExpCoeff(ref T_GMAT_MODEL_SOHTA_CS data, double dFrictionAngle)
        {
            // Repeats the callers' condition, so a call with auto-calculation on or the pc ratio
            // unticked leaves dExpCoeff unchanged.
            if (data.bAutoCalc == true || data.bPcRatio == false)
            {
                return;
            }

            double dRad = Math.PI * dFrictionAngle/180;
            double dM = Math.Sin( dRad );
            double dN = 6 * dM / (3 - dM);
            double dNlg = 1 - data.dOCSlope / data.dRCSlope;
            double dEc = data.dPcRatio;

            // Example: 30° gives M = 0.5 and N = 3 / 2.5 = 1.2. With λ = 0.155, κ = 0.0155 and ec
            // = 1.0, D = 0.155 × 0.9 / (1.2 × 2) ≈ 0.0581. A λ of 0 makes κ / λ infinite or NaN.
            data.dExpCoeff = (data.dRCSlope * dNlg) / (dN * (1 + dEc));
        }

        /// <summary>
        /// [ CallAutoCalcByMethod ] 
        /// [ >> ] 해석 메소드에 의한 AutoCalc 처리 분기 호출
        /// </summary>
        private static void CallAutoCalcByMethod(ref GridEditManager GridManager, ref T_GMAT_MODEL_SOHTA_CS data)
        {
            // With auto-calculation off, the result rows are left exactly as typed.
            if (data.bAutoCalc == false)
            {
                return;
            }

            // Only 0 selects Karibe; 1 and any other stored value run the experience formula.
            bool bRes = ((data.nCalcMethod == 0) ? true : false);

            if (bRes == true)
            {
                SOHTP_Karibe_AutoCalc(ref data);
            }
            else
            {
                SOHTP_Exprience_AutoCalc(ref data);
            }

            // Writes the six computed rows back into the grid in one pass after either formula set
            // has run.
            SOHTP_AfterAutoCalc_SetData(ref GridManager, ref data);

        }
        #endregion
    }
}
