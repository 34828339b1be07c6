/*
 * Builds two fixed tables of soil retention parameters, each stored under its source title with
 * matching reference lines, and rescales α and Ks once from newton–metre units into the current
 * unit system. UspfDBGrid receives the database through SetDataBase and copies one table into flat
 * row records in InitializeDBData. It then lays out a read-only grid with columns 0 to 7, where
 * column 7 holds a "0"/"1" selection flag per row. SelectAll and IsExistSelectedItem write and
 * read that flag. ApplyData sends the parameter sets of the flagged rows to the document's
 * attribute adapter. SetDataBase must come first, and InitializeDBData must precede the selection
 * and apply calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using MAF.UI.Forms.Grid;
using GTS2D_adp;
using gdbAdapter;
using MAF.UI.Forms.Controls.PCMAN;

namespace CymeVio
{
    /// <summary>
    /// _codeDic and _descDic are filled under the same keys. ConvertCurUnit walks one dictionary
    /// and indexes the other, so a key added to only one of them would throw KeyNotFoundException.
    /// </summary>
    public class UspfDataBase
    {
        /// <summary>
        /// Maps each source title to its parameter rows. GetDataList hands out these lists
        /// themselves, so a caller's edits change the stored data.
        /// </summary>
        internal Dictionary<string, List<USPF_CODE>> _codeDic = new Dictionary<string, List<USPF_CODE>>();
        /// <summary>
        /// Maps each source title to its reference lines. Its keys drive GetCodeList and the
        /// ConvertCurUnit loop.
        /// </summary>
        internal Dictionary<string, List<string>> _descDic = new Dictionary<string, List<string>>();
        /// <summary>
        /// The tables must exist before ConvertCurUnit rescales them. If no database is connected,
        /// the conversion returns false and the values stay in the newton–metre units written
        /// below.
        /// </summary>
        public UspfDataBase()
        {
            _codeDic.Clear();
            MakeData_Van1980();
            MakeData_Van1988();
            ConvertCurUnit();
        }
        #region Data Make Function
        /// <summary>
        /// Adds six entries under one key. Dictionary.Add throws ArgumentException if the key
        /// already exists, so this may run only once per instance.
        /// </summary>
        private void MakeData_Van1980()
        {
            string strCode = "Van Genuchten data(1980)";
            List<string> strDesc = new List<string>();
            strDesc.Add("Reference – A Closed-form Equation for Predicting the Hydraulic Conductivity of Unsaturated Soils");
            strDesc.Add("M. TH. VAN GENUCHTEN, 1980");
            _descDic.Add(strCode, strDesc);

            // The placeholder entries are added to _codeDic before they are filled. USPF_CODE is a
            // reference type, so the indexed writes below change the objects already stored in the
            // dictionary.
            List<USPF_CODE> _usvfCode = new List<USPF_CODE>();
            for (int i = 0, icount = 6; i < icount; i++)
            {
                USPF_CODE codeInfomation = new USPF_CODE();
                _usvfCode.Add(codeInfomation);
            }
            _codeDic.Add(strCode, _usvfCode);

            // Each entry writes α to both Uspf_pm.dValue1 and Uspf_wc.dA, and n to both dValue2
            // and dN. Edit both members of each pair together, or they fall out of step.
            int nidx = 0;
            _usvfCode[nidx].data.strName = "Sandstone(Hygiene)";
            _usvfCode[nidx].dKs = 1.08;
            _usvfCode[nidx].data.Uspf_pm.dValue1 = 0.79; _usvfCode[nidx].data.Uspf_pm.dValue2 = 10.4;
            _usvfCode[nidx].data.Uspf_wc.dTheta_r = 0.153; _usvfCode[nidx].data.Uspf_wc.dTheta_s = 0.25;
            _usvfCode[nidx].data.Uspf_wc.dA = 0.79; _usvfCode[nidx].data.Uspf_wc.dN = 10.40;
            // CalcM reads dN, which was set on the line above, so the order matters. Here n = 10.4
            // gives m = 1 − 1/10.4 ≈ 0.904.
            _usvfCode[nidx].data.Uspf_wc.dM = CalcM(ref _usvfCode[nidx].data.Uspf_wc);


            nidx++; _usvfCode[nidx].data.strName = "Silt Loam(Touchet)";
            _usvfCode[nidx].dKs = 3.03;
            _usvfCode[nidx].data.Uspf_pm.dValue1 = 0.50; _usvfCode[nidx].data.Uspf_pm.dValue2 = 7.09;
            _usvfCode[nidx].data.Uspf_wc.dTheta_r = 0.19; _usvfCode[nidx].data.Uspf_wc.dTheta_s = 0.469;
            _usvfCode[nidx].data.Uspf_wc.dA = 0.5; _usvfCode[nidx].data.Uspf_wc.dN = 7.09;
            _usvfCode[nidx].data.Uspf_wc.dM = CalcM(ref _usvfCode[nidx].data.Uspf_wc);

            nidx++; _usvfCode[nidx].data.strName = "Silt Loam";
            _usvfCode[nidx].dKs = 0.0496;
            _usvfCode[nidx].data.Uspf_pm.dValue1 = 0.423; _usvfCode[nidx].data.Uspf_pm.dValue2 = 2.06;
            _usvfCode[nidx].data.Uspf_wc.dTheta_r = 0.131; _usvfCode[nidx].data.Uspf_wc.dTheta_s = 0.396;
            _usvfCode[nidx].data.Uspf_wc.dA = 0.423; _usvfCode[nidx].data.Uspf_wc.dN = 2.06;
            _usvfCode[nidx].data.Uspf_wc.dM = CalcM(ref _usvfCode[nidx].data.Uspf_wc);

            nidx++; _usvfCode[nidx].data.strName = "Loam(Guelph_drying)";
            _usvfCode[nidx].dKs = 0.316;
            _usvfCode[nidx].data.Uspf_pm.dValue1 = 1.15; _usvfCode[nidx].data.Uspf_pm.dValue2 = 2.03;
            _usvfCode[nidx].data.Uspf_wc.dTheta_r = 0.218; _usvfCode[nidx].data.Uspf_wc.dTheta_s = 0.520;
            _usvfCode[nidx].data.Uspf_wc.dA = 1.15; _usvfCode[nidx].data.Uspf_wc.dN = 2.03;
            _usvfCode[nidx].data.Uspf_wc.dM = CalcM(ref _usvfCode[nidx].data.Uspf_wc);

            nidx++; _usvfCode[nidx].data.strName = "Loam(Guelph_wetting)";
            // This is the only entry in the tables with Ks of zero, so it stays zero after unit
            // conversion.
            _usvfCode[nidx].dKs = 0;
            _usvfCode[nidx].data.Uspf_pm.dValue1 = 2; _usvfCode[nidx].data.Uspf_pm.dValue2 = 2.76;
            _usvfCode[nidx].data.Uspf_wc.dTheta_r = 0.218; _usvfCode[nidx].data.Uspf_wc.dTheta_s = 0.434;
            _usvfCode[nidx].data.Uspf_wc.dA = 2; _usvfCode[nidx].data.Uspf_wc.dN = 2.76;
            _usvfCode[nidx].data.Uspf_wc.dM = CalcM(ref _usvfCode[nidx].data.Uspf_wc);

            nidx++; _usvfCode[nidx].data.strName = "Clay(Beit Netofa)";
            _usvfCode[nidx].dKs = 0.00082;
            _usvfCode[nidx].data.Uspf_pm.dValue1 = 0.152; _usvfCode[nidx].data.Uspf_pm.dValue2 = 1.170;
            // θr is zero here, so this soil's residual content is the lower bound.
            _usvfCode[nidx].data.Uspf_wc.dTheta_r = 0; _usvfCode[nidx].data.Uspf_wc.dTheta_s = 0.446;
            _usvfCode[nidx].data.Uspf_wc.dA = 0.152; _usvfCode[nidx].data.Uspf_wc.dN = 1.170;
            _usvfCode[nidx].data.Uspf_wc.dM = CalcM(ref _usvfCode[nidx].data.Uspf_wc);
        }
        /// <summary>
        /// Adds twelve entries under the second key, with the same field layout as the first table.
        /// </summary>
        private void MakeData_Van1988()
        {
            string strCode = "Van Genuchten data(Carsel and Parrish, 1988)";
            List<string> strDesc = new List<string>();
            strDesc.Add("Reference – Developing Joint Probability Distributions of Soil Water Retention Characteristics");
            strDesc.Add("ROBERT F. CARSEL and RUDOLPH S. PARRISH, 1988");
            _descDic.Add(strCode, strDesc);

            List<USPF_CODE> _usvfCode = new List<USPF_CODE>();
            // The count 12 must match the number of nidx++ blocks below. An extra block would
            // throw ArgumentOutOfRangeException, and a missing one would leave an entry with
            // default values.
            for (int i = 0, icount = 12; i < icount; i++)
            {
                USPF_CODE codeInfomation = new USPF_CODE();
                _usvfCode.Add(codeInfomation);
            }
            _codeDic.Add(strCode, _usvfCode);

            int nidx = 0;
            _usvfCode[nidx].data.strName = "Sand";
            _usvfCode[nidx].dKs = 7.128;
            _usvfCode[nidx].data.Uspf_pm.dValue1 = 14.5; _usvfCode[nidx].data.Uspf_pm.dValue2 = 2.68;
            _usvfCode[nidx].data.Uspf_wc.dTheta_r = 0.045; _usvfCode[nidx].data.Uspf_wc.dTheta_s = 0.43;
            _usvfCode[nidx].data.Uspf_wc.dA = 14.5; _usvfCode[nidx].data.Uspf_wc.dN = 2.68;
            // For n = 2.68, m = 1 − 1/2.68 ≈ 0.627.
            _usvfCode[nidx].data.Uspf_wc.dM = CalcM(ref _usvfCode[nidx].data.Uspf_wc);


            nidx++; _usvfCode[nidx].data.strName = "Loamy Sand";
            _usvfCode[nidx].dKs = 3.502;
            _usvfCode[nidx].data.Uspf_pm.dValue1 = 12.4; _usvfCode[nidx].data.Uspf_pm.dValue2 = 2.28;
            _usvfCode[nidx].data.Uspf_wc.dTheta_r = 0.057; _usvfCode[nidx].data.Uspf_wc.dTheta_s = 0.41;
            _usvfCode[nidx].data.Uspf_wc.dA = 12.4; _usvfCode[nidx].data.Uspf_wc.dN = 2.28;
            _usvfCode[nidx].data.Uspf_wc.dM = CalcM(ref _usvfCode[nidx].data.Uspf_wc);

            nidx++; _usvfCode[nidx].data.strName = "Sandy Loam";
            _usvfCode[nidx].dKs = 1.061;
            _usvfCode[nidx].data.Uspf_pm.dValue1 = 7.50; _usvfCode[nidx].data.Uspf_pm.dValue2 = 1.89;
            _usvfCode[nidx].data.Uspf_wc.dTheta_r = 0.065; _usvfCode[nidx].data.Uspf_wc.dTheta_s = 0.41;
            _usvfCode[nidx].data.Uspf_wc.dA = 7.50; _usvfCode[nidx].data.Uspf_wc.dN = 1.89;
            _usvfCode[nidx].data.Uspf_wc.dM = CalcM(ref _usvfCode[nidx].data.Uspf_wc);

            nidx++; _usvfCode[nidx].data.strName = "Loam";
            _usvfCode[nidx].dKs = 0.2496;
            _usvfCode[nidx].data.Uspf_pm.dValue1 = 3.6; _usvfCode[nidx].data.Uspf_pm.dValue2 = 1.56;
            _usvfCode[nidx].data.Uspf_wc.dTheta_r = 0.078; _usvfCode[nidx].data.Uspf_wc.dTheta_s = 0.43;
            _usvfCode[nidx].data.Uspf_wc.dA = 3.6; _usvfCode[nidx].data.Uspf_wc.dN = 1.56;
            _usvfCode[nidx].data.Uspf_wc.dM = CalcM(ref _usvfCode[nidx].data.Uspf_wc);

            nidx++; _usvfCode[nidx].data.strName = "Silt";
            _usvfCode[nidx].dKs = 0.06;
            _usvfCode[nidx].data.Uspf_pm.dValue1 = 1.6; _usvfCode[nidx].data.Uspf_pm.dValue2 = 1.37;
            _usvfCode[nidx].data.Uspf_wc.dTheta_r = 0.034; _usvfCode[nidx].data.Uspf_wc.dTheta_s = 0.46;
            _usvfCode[nidx].data.Uspf_wc.dA = 1.6; _usvfCode[nidx].data.Uspf_wc.dN = 1.37;
            _usvfCode[nidx].data.Uspf_wc.dM = CalcM(ref _usvfCode[nidx].data.Uspf_wc);

            nidx++; _usvfCode[nidx].data.strName = "Silt Loam";
            _usvfCode[nidx].dKs = 0.108;
            _usvfCode[nidx].data.Uspf_pm.dValue1 = 2; _usvfCode[nidx].data.Uspf_pm.dValue2 = 1.41;
            _usvfCode[nidx].data.Uspf_wc.dTheta_r = 0.067; _usvfCode[nidx].data.Uspf_wc.dTheta_s = 0.45;
            _usvfCode[nidx].data.Uspf_wc.dA = 2; _usvfCode[nidx].data.Uspf_wc.dN = 1.41;
            _usvfCode[nidx].data.Uspf_wc.dM = CalcM(ref _usvfCode[nidx].data.Uspf_wc);

            nidx++; _usvfCode[nidx].data.strName = "Sandy Clay Loam";
            _usvfCode[nidx].dKs = 0.3144;
            _usvfCode[nidx].data.Uspf_pm.dValue1 = 5.9; _usvfCode[nidx].data.Uspf_pm.dValue2 = 1.48;
            _usvfCode[nidx].data.Uspf_wc.dTheta_r = 0.1; _usvfCode[nidx].data.Uspf_wc.dTheta_s = 0.39;
            _usvfCode[nidx].data.Uspf_wc.dA = 5.9; _usvfCode[nidx].data.Uspf_wc.dN = 1.48;
            _usvfCode[nidx].data.Uspf_wc.dM = CalcM(ref _usvfCode[nidx].data.Uspf_wc);

            nidx++; _usvfCode[nidx].data.strName = "Clay Loam";
            _usvfCode[nidx].dKs = 0.0624;
            _usvfCode[nidx].data.Uspf_pm.dValue1 = 1.9; _usvfCode[nidx].data.Uspf_pm.dValue2 = 1.31;
            _usvfCode[nidx].data.Uspf_wc.dTheta_r = 0.095; _usvfCode[nidx].data.Uspf_wc.dTheta_s = 0.41;
            _usvfCode[nidx].data.Uspf_wc.dA = 1.9; _usvfCode[nidx].data.Uspf_wc.dN = 1.31;
            _usvfCode[nidx].data.Uspf_wc.dM = CalcM(ref _usvfCode[nidx].data.Uspf_wc);

            nidx++; _usvfCode[nidx].data.strName = "Silt Clay Loam";
            _usvfCode[nidx].dKs = 0.0168;
            _usvfCode[nidx].data.Uspf_pm.dValue1 = 1; _usvfCode[nidx].data.Uspf_pm.dValue2 = 1.23;
            _usvfCode[nidx].data.Uspf_wc.dTheta_r = 0.089; _usvfCode[nidx].data.Uspf_wc.dTheta_s = 0.43;
            _usvfCode[nidx].data.Uspf_wc.dA = 1; _usvfCode[nidx].data.Uspf_wc.dN = 1.23;
            _usvfCode[nidx].data.Uspf_wc.dM = CalcM(ref _usvfCode[nidx].data.Uspf_wc);

            nidx++; _usvfCode[nidx].data.strName = "Sandy Clay";
            _usvfCode[nidx].dKs = 0.0288;
            _usvfCode[nidx].data.Uspf_pm.dValue1 = 2.7; _usvfCode[nidx].data.Uspf_pm.dValue2 = 1.23;
            _usvfCode[nidx].data.Uspf_wc.dTheta_r = 0.1; _usvfCode[nidx].data.Uspf_wc.dTheta_s = 0.38;
            _usvfCode[nidx].data.Uspf_wc.dA = 2.7; _usvfCode[nidx].data.Uspf_wc.dN = 1.23;
            _usvfCode[nidx].data.Uspf_wc.dM = CalcM(ref _usvfCode[nidx].data.Uspf_wc);

            nidx++; _usvfCode[nidx].data.strName = "Silty Clay";
            _usvfCode[nidx].dKs = 0.0048;
            _usvfCode[nidx].data.Uspf_pm.dValue1 = 0.5; _usvfCode[nidx].data.Uspf_pm.dValue2 = 1.09;
            _usvfCode[nidx].data.Uspf_wc.dTheta_r = 0.070; _usvfCode[nidx].data.Uspf_wc.dTheta_s = 0.36;
            _usvfCode[nidx].data.Uspf_wc.dA = 0.5; _usvfCode[nidx].data.Uspf_wc.dN = 1.09;
            // The smallest n in the tables gives the smallest m: n = 1.09 yields 1 − 1/1.09 ≈
            // 0.083.
            _usvfCode[nidx].data.Uspf_wc.dM = CalcM(ref _usvfCode[nidx].data.Uspf_wc);

            nidx++; _usvfCode[nidx].data.strName = "Clay";
            _usvfCode[nidx].dKs = 0.048;
            _usvfCode[nidx].data.Uspf_pm.dValue1 = 0.8; _usvfCode[nidx].data.Uspf_pm.dValue2 = 1.09;
            _usvfCode[nidx].data.Uspf_wc.dTheta_r = 0.068; _usvfCode[nidx].data.Uspf_wc.dTheta_s = 0.38;
            _usvfCode[nidx].data.Uspf_wc.dA = 0.8; _usvfCode[nidx].data.Uspf_wc.dN = 1.09;
            _usvfCode[nidx].data.Uspf_wc.dM = CalcM(ref _usvfCode[nidx].data.Uspf_wc);
        }
        #endregion
        /// <summary>
        /// Builds a new list of the titles on every call, so callers may change it freely. These
        /// titles are the keys that GetDescList and GetDataList accept.
        /// </summary>
        public List<string> GetCodeList()
        {
            List<string> strCodeList = new List<string>();
            foreach (var pair in _descDic) { strCodeList.Add(pair.Key); }
            return strCodeList;
        }
        /// <summary>
        /// For an unknown code this returns null, unlike GetDataList, which returns an empty list.
        /// For a known code it returns the stored list itself, not a copy.
        /// </summary>
        public List<string> GetDescList(string strCode)
        {
            if (!_descDic.ContainsKey(strCode)) { return null; }
            return _descDic[strCode];
        }
        /// <summary>
        /// Computes m = 1 − 1/n from dN, and the ref argument is only read. An n of zero returns 0
        /// instead of dividing. For example, n = 2.03 gives 1 − 0.493 = 0.507. For 0 &lt; n &lt; 1
        /// the result is negative.
        /// </summary>
        public double CalcM(ref T_USPF_WC_CS tUspfWC)
        {
            if (Math.Abs(tUspfWC.dN) == 0) { return 0; }
            return 1 - 1 / tUspfWC.dN;
        }
        /// <summary>
        /// Overwrites α and Ks in place, converting them from the source units into the current
        /// ones. The stored values must still be in source units, so it runs only once; the
        /// constructor is the only caller shown. Without a database connection it returns false and
        /// changes nothing.
        /// </summary>
        public bool ConvertCurUnit()
        {
            DBAdapter gDB = DBAdapter.GetDocPoint();
            if (!gDB.isConnectDB()) { return false; }

            // Describes the source unit system of the tables: newtons for force and metres for
            // length, set after Initialize so these choices take effect.
            D_UNIT_INDEX tUnitIndex = new D_UNIT_INDEX(true);
            tUnitIndex.Initialize();
            tUnitIndex.nBase_Force = D_UNITSYS_FORCE._INDEX_N;
            tUnitIndex.nBase_Length = D_UNITSYS_LENGTH._INDEX_M;

            // The loop walks the keys of _descDic but reads and writes through _codeDic, which
            // relies on the two dictionaries sharing their keys.
            foreach (var pair in _descDic)
            {
                for (int i = 0; i < _codeDic[pair.Key].Count; i++)
                {
                    double dValue = _codeDic[pair.Key][i].data.Uspf_wc.dA;
                    // α is converted as a per-length quantity, so it scales inversely to the
                    // length unit.
                    double dConvValue = cAdapter.ConvValueTgtUnit2CurUnit(tUnitIndex, D_UNITSYS._PERLENGTH, dValue);
                    // The converted α goes to both dValue1 and dA, which keeps the pair set up in
                    // MakeData equal.
                    _codeDic[pair.Key][i].data.Uspf_pm.dValue1 = dConvValue;
                    _codeDic[pair.Key][i].data.Uspf_wc.dA = dConvValue;

                    double dKs = _codeDic[pair.Key][i].dKs;
                    // Only the length part of Ks is converted. The grid header labels it per day,
                    // so the time part stays fixed.
                    _codeDic[pair.Key][i].dKs = cAdapter.ConvValueTgtUnit2CurUnit(tUnitIndex, D_UNITSYS._LENGTH, dKs);
                }
            }
            return true;

        }
        /// <summary>
        /// strCode is passed by ref but never changed. A known code returns the stored list, and an
        /// unknown one returns a new empty list, so callers can test Count without a null check.
        /// </summary>
        public List<USPF_CODE> GetDataList(ref string strCode)
        {
            if (_codeDic.ContainsKey(strCode)) { return _codeDic[strCode]; }
            return new List<USPF_CODE>();
        }
    }


    /// <summary>
    /// One display row: a soil name plus five numbers. InitializeDBData fills _dblValue1 to
    /// _dblValue5 with Ks, θs, θr, α and n in that order.
    /// </summary>
    public class UspfDBGridFmt
    {
        public string _strKind = string.Empty;
        public double _dblValue1; public double _dblValue2; public double _dblValue3;
        public double _dblValue4; public double _dblValue5;
        public UspfDBGridFmt(string str, double d1, double d2, double d3, double d4, double d5)
        { _strKind = str; _dblValue1 = d1; _dblValue2 = d2; _dblValue3 = d3; _dblValue4 = d4; _dblValue5 = d5; }
    }
    /// <summary>
    /// Shows one soil per row. Column 0 is the row number, 1 the name, 2 Ks, 3 θs, 4 θr, 5 α, 6 n
    /// and 7 the selection flag. _database stays null until SetDataBase runs, so InitializeDBData
    /// and ApplyData fail with NullReferenceException before then.
    /// </summary>
    public class UspfDBGrid : MIDASGridEditComponent
    {
        private UspfDataBase _database;
        private System.ComponentModel.IContainer components;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }
        /// <summary>
        /// AutoScaleMode.None stops the control from rescaling itself with font or DPI changes.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }
        /// <summary>
        /// Holds the rows last loaded by InitializeDBData. Its count sets the grid's row count, and
        /// SetTableData writes the cells from it.
        /// </summary>
        private List<UspfDBGridFmt> _aDBData = new List<UspfDBGridFmt>();
        public UspfDBGrid() : base() { InitializeComponent(); }
        /// <summary>
        /// Keeps a reference to the database rather than a copy, so InitializeDBData and ApplyData
        /// read its current lists.
        /// </summary>
        public void SetDataBase(ref UspfDataBase db) { _database = db; }
        /// <summary>
        /// Rebuilds the row list and then the whole grid for one code. An unknown code yields an
        /// empty list, which leaves a grid with only the header row.
        /// </summary>
        public void InitializeDBData(string strCode)
        {
            _aDBData.Clear();           
            List<USPF_CODE> vanDataList = _database.GetDataList(ref strCode);
            for (int i = 0; i < vanDataList.Count; i++)
            {
                T_USPF_CS uspfCode = vanDataList[i].data;
                // The argument order fixes which column each value lands in: _dblValue1 to
                // _dblValue5 become grid columns 2 to 6.
                _aDBData.Add(new UspfDBGridFmt(uspfCode.strName, vanDataList[i].dKs, uspfCode.Uspf_wc.dTheta_s,
                    uspfCode.Uspf_wc.dTheta_r, uspfCode.Uspf_wc.dA, uspfCode.Uspf_wc.dN));
            }
            Initialize();
        }
        /// <summary>
        /// Describes the whole layout in a GridParam, imports it, applies the number formats, and
        /// only then writes the data. SetTableData checks the row count that the import created, so
        /// it must run last.
        /// </summary>
        private void Initialize()
        {
            GridManager.SetReadOnly(true);
            GridParam pGridParam = new GridParam();
            GridManager.ClearGrid();
            pGridParam.m_nRowHeaderCount = 1;
            pGridParam.m_nColHeaderCount = 1;
            // One header row plus one row per soil. For example, the twelve-soil table gives 13
            // rows.
            pGridParam.m_nRowCount = pGridParam.m_nRowHeaderCount + _aDBData.Count;
            // One header column plus seven data columns gives 8 columns, indices 0 to 7, with the
            // selection flag at 7.
            pGridParam.m_nColumnCount = pGridParam.m_nColHeaderCount + 7;
            HeaderTitleInfo headerTitleInfo;

            headerTitleInfo = new HeaderTitleInfo(0, 0, TM._LS("IDS_SWX_COMM_NUMBER"));
            pGridParam.m_aHeaderTitleInfo.Add(headerTitleInfo);
            // GetRowHeaderTitle supplies the titles along header row 0, one for each column index
            // from 1 to 7.
            for (int c = 1; c < pGridParam.m_nColumnCount; c++)
            {
                string s = GetRowHeaderTitle(c);
                headerTitleInfo = new HeaderTitleInfo(0, c, s);
                pGridParam.m_aHeaderTitleInfo.Add(headerTitleInfo);
            }
            // Each data row is labelled with its own index, so the labels run from 1 to the soil
            // count.
            for (int r = 1; r < pGridParam.m_nRowCount; r++)
            {
                string s = GetColHeaderTitle(r);
                headerTitleInfo = new HeaderTitleInfo(r, 0, s);
                pGridParam.m_aHeaderTitleInfo.Add(headerTitleInfo);
            }
            // Only the header row gets the height of 40, which leaves room for the two-line titles
            // built with "\n".
            for (int iRow = 0; iRow < pGridParam.m_nRowHeaderCount; iRow++)
            {
                pGridParam.m_aRowHeightInfo.Add(new Syncfusion.Windows.Forms.Grid.GridRowHeight(iRow, 40));
            }
            pGridParam.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 30));
            pGridParam.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 170));
            pGridParam.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 110));
            // With 8 columns this loop sets columns 3 to 6 to 90. Column 7, the last one, gets 60
            // below.
            for (int iCol = 3; iCol < pGridParam.m_nColumnCount - 1; iCol++)
            { pGridParam.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(iCol, 90)); }
            pGridParam.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(pGridParam.m_nColumnCount - 1, 60));

            Syncfusion.Windows.Forms.Grid.GridRangeStyle[] styleInfo = new Syncfusion.Windows.Forms.Grid.GridRangeStyle[4];
            // Four range styles are defined: column 1 as left-aligned text, columns 3 to 6 as
            // right-aligned doubles, column 7 as a check cell, and column 2 on its own.
            GridStyleHelper.MakeTextBoxCellType_Left(out styleInfo[0], GridRangeInfo.Cols(1, 1), typeof(string));
            styleInfo[0].StyleInfo.ReadOnly = true;
            pGridParam.m_aGridRangeStyles.Add(styleInfo[0]);
            GridStyleHelper.MakeTextBoxCellType_Right(out styleInfo[1],
                GridRangeInfo.Cols(3, 6), typeof(double));
            styleInfo[1].StyleInfo.ReadOnly = true;
            pGridParam.m_aGridRangeStyles.Add(styleInfo[1]);
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out styleInfo[2],
                GridRangeInfo.Cols(7, 7));
            styleInfo[2].StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            pGridParam.m_aGridRangeStyles.Add(styleInfo[2]);            
            // Column 2 (Ks) gets its own read-only text box style with a grey background and
            // general alignment, kept apart from columns 3 to 6.
            styleInfo[3] = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            styleInfo[3].Range = GridRangeInfo.Col(2);
            styleInfo[3].StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.General;
            styleInfo[3].StyleInfo.CellType = Syncfusion.Windows.Forms.Grid.GridCellTypeName.TextBox;
            styleInfo[3].StyleInfo.CellValueType = typeof(double);
            styleInfo[3].StyleInfo.ReadOnly = true;
            styleInfo[3].StyleInfo.BackColor = System.Drawing.Color.LightGray;
            pGridParam.m_aGridRangeStyles.Add(styleInfo[3]);

            GridManager.SetImportGridParam(pGridParam);
            // Ks shows up to five decimals because its values can be tiny. A stored 0.00082
            // displays as 0.00082, whereas "0.###" would round it to 0.001.
            GridManager.SetColumnCellFormat(2, "0.#####"); GridManager.SetColumnCellFormat(3, "0.###");
            GridManager.SetColumnCellFormat(4, "0.###"); GridManager.SetColumnCellFormat(5, "0.###");
            GridManager.SetColumnCellFormat(6, "0.###");

            SetTableData();
        }
        /// <summary>
        /// Returns an empty string for any column index outside 1 to 7.
        /// </summary>
        private string GetRowHeaderTitle(int colIndex)
        {
            string s = string.Empty;
            // θs and θr are labelled volume over volume, using the current volume unit on both
            // sides of the ratio.
            string strVolumeUnit = cAdapter.GetUnitSystem(D_UNITSYS._VOLUME);
            switch (colIndex)
            {
                case 1: s = TM._LS("IDS_CMD_GMAT_TYPE_SOIL"); break;
                // The current length unit over a fixed "day", which matches ConvertCurUnit
                // converting only the length part of Ks.
                case 2: s = string.Format("{0}\n({1}/day)", TM._LSX("Ks"), cAdapter.GetUnitSystem(D_UNITSYS._LENGTH)); break;
                case 3: s = string.Format("{0}\n({1}/{2})", TM._LSX("Θs"), strVolumeUnit, strVolumeUnit); break;
                case 4: s = string.Format("{0}\n({1}/{2})", TM._LSX("Θr"), strVolumeUnit, strVolumeUnit); break;
                case 5: s = string.Format("{0}\n({1})", TM._LSX("α"), cAdapter.GetUnitSystem(D_UNITSYS._PERLENGTH)); break;
                case 6: s = TM._LSX("n"); break;
                case 7: s = TM._LS("IDS_SELECT"); break;
            }
            return s;
        }
        private string GetColHeaderTitle(int rowIndex)
        {
            return string.Format("{0}", rowIndex);
        }
        /// <summary>
        /// Writes nothing if the grid's data row count differs from _aDBData, so the layout and the
        /// list must come from the same InitializeDBData call. Here i walks the grid rows and j the
        /// matching list index.
        /// </summary>
        private void SetTableData()
        {
            int minRowIndex = GridManager.GetDataRowFirstIndex();
            int maxRowCount = GridManager.GetRowCount();
            if (maxRowCount - minRowIndex != _aDBData.Count) { return; }
            for (int i = minRowIndex, j = 0; i < maxRowCount; i++, j++)
            {
                // The number column shows j + 1, which counts the soils from one, matching the row
                // header titles.
                GridManager.SetDataValue(i, 0, j + 1);
                GridManager.SetDataValue(i, 1, _aDBData[j]._strKind);
                GridManager.SetDataValue(i, 2, _aDBData[j]._dblValue1);
                GridManager.SetDataValue(i, 3, _aDBData[j]._dblValue2);
                GridManager.SetDataValue(i, 4, _aDBData[j]._dblValue3);
                GridManager.SetDataValue(i, 5, _aDBData[j]._dblValue4);
                GridManager.SetDataValue(i, 6, _aDBData[j]._dblValue5);
                // Every row starts with the flag "0", unselected.
                GridManager.SetDataValue(i, 7, "0");
            }
        }
        /// <summary>
        /// Checks column 7 on every data row and returns true if any value is neither DBNull nor
        /// "0". The string cast expects the text values that SetTableData and SelectAll write.
        /// </summary>
        public bool IsExistSelectedItem()
        {
            bool bExist = false;
            int minRowIndex = GridManager.GetDataRowFirstIndex();
            int maxRowCount = GridManager.GetRowCount();
            object value = null;
            for (int i = minRowIndex, j = 0; i < maxRowCount; i++, j++)
            {
                value = GridManager.GetDataValue(i, 7);
                if (value != DBNull.Value && (string)value != "0") { bExist = true; }
            }
            return bExist;
        }
        /// <summary>
        /// Writes "1" or "0" to column 7 of every data row. IsExistSelectedItem and ApplyData count
        /// any value other than DBNull or "0" as selected.
        /// </summary>
        public void SelectAll(bool bSel)
        {
            int minRowIndex = GridManager.GetDataRowFirstIndex();
            int maxRowCount = GridManager.GetRowCount();
            string number = (bSel ? "1" : "0");
            for (int i = minRowIndex; i < maxRowCount; i++) { GridManager.SetDataValue(i, 7, number); }
        }
        /// <summary>
        /// Looks up the list again by code, so strCode should be the code last passed to
        /// InitializeDBData for the rows to line up. An unknown code or an empty table returns
        /// before any lookup of the grid.
        /// </summary>
        public void ApplyData(string strCode)
        {
            List<USPF_CODE> vanDataList = _database.GetDataList(ref strCode);
            if (vanDataList.Count == 0) { return; }
            List<T_USPF_CS> tInputList = new List<T_USPF_CS>();
            int minRowIndex = GridManager.GetDataRowFirstIndex();
            int maxRowCount = GridManager.GetRowCount();
            object value = null;
            for (int i = minRowIndex, j = 0; i < maxRowCount; i++, j++)
            {
                value = GridManager.GetDataValue(i, 7);
                // Grid row i maps to list entry i − 1, which holds while there is exactly one
                // header row. For example, grid row 3 adds entry 2, the third soil.
                if (value != DBNull.Value && (string)value != "0") { tInputList.Add(vanDataList[i - 1].data); }
            }

            DBAdapter gDB = DBAdapter.GetDocPoint();
            gDB.isConnectDB();
            // Sends all flagged parameter sets in one call. If no row is flagged, an empty list is
            // passed.
            gDB.attrAdapter.AddUspfList(tInputList);
        }
    }
}
