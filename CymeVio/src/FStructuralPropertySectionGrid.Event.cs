/*
 * Handles grid events for the section editor. A click on the calculation button, or an edit to a
 * size cell, saves the grid's sizes into the section record, asks the database adapter to compute
 * the section properties, and refills the grid when that succeeds. _isCalcStiff stays raised for
 * the whole round trip, so SaveData reads only the size rows and SetGridData keeps the record
 * instead of resetting it. User-defined shapes skip recalculation.
 */
using System.Windows.Forms;
using MAF.UI.Forms;
using MAF.UI.Forms.Grid;

using Syncfusion.Windows;
using Syncfusion.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Drawing.BrushParser;
using GTS2D_adp;
using gdbAdapter;
using MIDAS.CDS.PlaneDraw;

namespace CymeVio
{
    public partial class FStructuralPropertySectionGrid : MIDASGridEditComponent
    {
        /// <summary>
        /// Grid row holding the calculation button or stiffness caption for each shape, one row
        /// after its last size row: SRND has one size in row 2, so its button is row 3; H has six
        /// sizes in rows 2 to 7, so row 8.
        /// </summary>
        readonly int _BTNCALC_SRND = 3;
        readonly int _BTNCALC_SREC = 4;
        readonly int _BTNCALC_PIPE = 4;
        readonly int _BTNCALC_BOX = 6;
        readonly int _BTNCALC_H = 8;
        /// <summary>
        /// True until the first SetGridData after Initialize, which uses it to reset the record
        /// once and then clears it.
        /// </summary>
        bool _isDataInit = true;
        
        void OnCellButtonClicked(int rowIndex, int colIndex)
        {
            if (_curShapeD == gdbAdapter.D_SHAPE._USER) return;

            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            dbAdp.isConnectDB();
            string stranCode = "JIS";
            T_SPRO_MATL_CS dMaterial = new T_SPRO_MATL_CS();
            _isCalcStiff = true;
            SaveData(_curShapeD);
            bool bCalcResult = dbAdp.attrAdapter.CalcSectProp(stranCode, (uint)_curShapeD, _sectD, dMaterial);

            _parentForm.ShowHideStiffMsg(bCalcResult);

            if (bCalcResult)
                SetGridData(_curShapeD);
            _isCalcStiff = false;
        }
        void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            if (_curShapeD == gdbAdapter.D_SHAPE._USER) return;
            if (colIndex != 2) return;
            if (GetBtnCalcRow() <= rowIndex) return;

            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            dbAdp.isConnectDB();
            string stranCode = "JIS";
            T_SPRO_MATL_CS dMaterial = new T_SPRO_MATL_CS();
            _isCalcStiff = true;
            SaveData(_curShapeD);

            double val = 0.0;
            // The edited text is applied directly on top of what SaveData read; row r maps to
            // dSize[r-2], so editing row 3 of an H section sets dSize[1]. Empty or unparsable text
            // keeps the saved value.
            if (activeText != string.Empty && double.TryParse(activeText, out val))
                _sectD.dSize[rowIndex - 2] = val;

            bool bCalcResult = dbAdp.attrAdapter.CalcSectProp(stranCode, (uint)_curShapeD, _sectD, dMaterial);

            _parentForm.ShowHideStiffMsg(bCalcResult);

            if (bCalcResult)
                SetGridData(_curShapeD);
            _isCalcStiff = false;
        }

        void OnCellMoved(int rowIndex, int colIndex)
        {
            GridModel gridModel = GridManager.GetGridModel();
            gridModel[rowIndex, colIndex].Format = "";
        }

        void OnEditingComplete(int rowIndex, int colIndex)
        {
            GridStyleInfo styleInfo = GridManager.GetCellStyleInfo(rowIndex, colIndex);
            GridStyleHelper.UpdateCellExpFormulaOnGeneralType(ref styleInfo, 3, false);
        }
    }// class FStructuralPropertySectionGrid
}// namespace CymeVio
