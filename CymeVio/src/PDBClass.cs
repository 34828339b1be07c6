/*
 * Imports material records from a line-based text project file into the database as flip mspring
 * materials. CreatePDBData reads every line of the file, then needs a connected database, and
 * takes the material count from the first token of line index 3. Each material is a fixed 11-line
 * block, and each one adds one entry to each of the two parallel lists. ConvertDataCurUnit then
 * rescales those entries in place into the current unit system. After that, one consecutive key
 * per material is generated and all lists go to the adapter in a single add call. Both lists are
 * cleared at the start of each import.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

using gdbAdapter;
using GTS2D_adp;

public class PDBClass
{
    /// <summary>
    /// Holds only the material name per entry; index i here always pairs with index i in _mspringL,
    /// since both are added together.
    /// </summary>
    List<T_GMAT_BASE_CS> _gBaseL    = new List<T_GMAT_BASE_CS>();
    List<T_GMAT_MODEL_FLIP_MSPRING_CS> _mspringL    = new List<T_GMAT_MODEL_FLIP_MSPRING_CS>();

    public PDBClass()
    {
    }

    /// <summary>
    /// 이전버전의 Project file(.ZO2)을 Import
    /// </summary>
    /// <param name="fileName">입력 파일명</param>
    /// <returns>Import 성공 여부</returns>
    public bool CreatePDBData(string fileName)
    {
        if (!File.Exists(fileName))
            return false;

        List<string> lstSrc = new List<string>();

        // The whole file is read before the database check, so a disconnected database still costs
        // a full read but returns false before any state changes.
        FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
        StreamReader sr = new StreamReader(fs, System.Text.Encoding.Default);
        sr.BaseStream.Seek(0, SeekOrigin.Begin);
        // Peek returns -1 only at end of stream, so blank lines are kept and line indexes match
        // the file.
        while (sr.Peek() > -1)
        {
            lstSrc.Add(sr.ReadLine());
        }
        sr.Close();

        DBAdapter db = DBAdapter.GetDocPoint();
        if (!db.isConnectDB())
            return false;


        // Clearing here keeps a previous import's materials from being resubmitted with this one.
        _gBaseL.Clear();
        _mspringL.Clear();

        // Material i has its name at line index 8+11i and its parameters at 12+11i through 16+11i;
        // for i=1 that is name at 19 and parameters at 23 to 27.
        int nItemOffset = 11;
        // A non-numeric count makes Convert.ToInt32 throw, and a short file or short line throws
        // an index exception instead of returning false.
        string[] strarr = lstSrc[3].Split(new char[]{' '}, StringSplitOptions.RemoveEmptyEntries);
        int nMatNum = Convert.ToInt32(strarr[0]);
        for (int i = 0; i < nMatNum; i++)
        {
            T_GMAT_MODEL_FLIP_MSPRING_CS ptrGMat = new T_GMAT_MODEL_FLIP_MSPRING_CS();
            T_GMAT_BASE_CS gBase = new T_GMAT_BASE_CS();
            gBase.strName = lstSrc[8 + i * nItemOffset].Trim();// 't8'
            string[] strArr;

            // t12
            strArr = lstSrc[12 + i * nItemOffset].Split(new char[]{' '}, StringSplitOptions.RemoveEmptyEntries);
            // TryParse writes 0 into the field when a token is not a number, so bad tokens import
            // as zero rather than failing.
            Double.TryParse(strArr[0], out ptrGMat.dSigm0);
            Double.TryParse(strArr[1], out ptrGMat.dGma);
            Double.TryParse(strArr[2], out ptrGMat.dmG);
            Double.TryParse(strArr[3], out ptrGMat.dKma);
            Double.TryParse(strArr[4], out ptrGMat.dMk);
            Double.TryParse(strArr[5], out ptrGMat.dPoi);
            Double.TryParse(strArr[6], out ptrGMat.dAA);
            Double.TryParse(strArr[7], out ptrGMat.dBB);

            //t13
            strArr = null;
            strArr = lstSrc[13 + i * nItemOffset].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            Double.TryParse(strArr[0], out ptrGMat.dRho);
            Double.TryParse(strArr[1], out ptrGMat.dN);
            Double.TryParse(strArr[2], out ptrGMat.dKf);
            Int32.TryParse(strArr[3], out ptrGMat.nGauss);
            // A token of exactly "0" gives true; any other text gives false.
            ptrGMat.bAdjJoint = strArr[4] == "0" ? true : false;
            Int32.TryParse(strArr[5], out ptrGMat.nSRI);

            //t14
            strArr = null;
            strArr = lstSrc[14 + i * nItemOffset].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            Double.TryParse(strArr[0], out ptrGMat.dAttenuation);
            // Tokens 1 to 4 of this line are skipped; the spring count comes from token 5.
            UInt32.TryParse(strArr[5], out ptrGMat.nSpringNum);
            ptrGMat.bInitShear = strArr[6] == "0" ? true : false;         // 사용유무 toggle 

            //t15
            strArr = null;
            strArr = lstSrc[15 + i * nItemOffset].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            Double.TryParse(strArr[0], out ptrGMat.dCoh);
            Double.TryParse(strArr[1], out ptrGMat.dPhif);
            Double.TryParse(strArr[2], out ptrGMat.dPhip);
            Double.TryParse(strArr[3], out ptrGMat.dS1);
            Double.TryParse(strArr[4], out ptrGMat.dW1);
            Double.TryParse(strArr[5], out ptrGMat.dP1);
            Double.TryParse(strArr[6], out ptrGMat.dP2);
            Double.TryParse(strArr[7], out ptrGMat.dC1);
            // The liquid flag is only ever switched on here, from a positive dPhip; it is
            // otherwise left as constructed.
            if (ptrGMat.dPhip > 0.0)
                ptrGMat.bLiquidParam = true;

            // t16
            strArr = null;
            strArr = lstSrc[16 + i * nItemOffset].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            Int32.TryParse(strArr[0], out ptrGMat.nTmpMethod);
            Int32.TryParse(strArr[1], out ptrGMat.nIterationCalc);
            Double.TryParse(strArr[2], out ptrGMat.dTolerance);
            // The fourth token is optional, and dSus is read only when the line has exactly four
            // tokens.
            if (strArr.Length == 4)
                Double.TryParse(strArr[3], out ptrGMat.dSus);

            _gBaseL.Add(gBase);
            _mspringL.Add(ptrGMat);
        }

        // Runs before the add call, so the stored values are already in current units.
        ConvertDataCurUnit();

        // 전역키를 할당 받은 후 DB에 추가합니다.
        List<uint> aKeyL = new List<uint>();
        uint nKey = db.attrAdapter.GetGMatLargeKey();
        for (int i = 0; i < _gBaseL.Count; i++)
        {
            // Keys are consecutive from the adapter's value; for a value of 50 and three materials
            // the keys are 50, 51, 52.
            uint nNewKey = nKey + (uint)(i);
            aKeyL.Add(nNewKey);
        }

        // The adapter's result becomes the import result.
        return db.attrAdapter.AddGmatFlipMSpring(aKeyL, _gBaseL, _mspringL);
    }

    /// <summary>
    /// Returns without converting anything if the database is disconnected or the initial
    /// parameters cannot be read, leaving the parsed values unscaled.
    /// </summary>
    private void ConvertDataCurUnit()
    {
        D_UNIT_INDEX ui = new D_UNIT_INDEX(true);
        ui.nBase_Force = D_UNITSYS_FORCE._INDEX_KN;
        ui.nBase_Length = D_UNITSYS_LENGTH._INDEX_M;

        DBAdapter db = DBAdapter.GetDocPoint();
        if (!db.isConnectDB())
            return;

        T_INIP_CS tInip = new T_INIP_CS();
        if (!db.mainAdapter.GetInip(tInip))
            return;

        for (int i = 0; i < _mspringL.Count; i++)
        {
            //밀도는 Flip3d-Mspring에서 사용하는 단위 m3/s --> KN/m3/s로 변환
            _mspringL[i].dRho *= tInip.dGravity;
            // Conversion treats the value as a density in kN and m base units, so the gravity
            // multiplication must come first.
            _mspringL[i].dRho = cAdapter.ConvValueTgtUnit2CurUnit(ui, D_UNITSYS._DENSITY, _mspringL[i].dRho);
            _mspringL[i].dSigm0 = cAdapter.ConvValueTgtUnit2CurUnit(ui, D_UNITSYS._PRESSURE, _mspringL[i].dSigm0);
            _mspringL[i].dGma = cAdapter.ConvValueTgtUnit2CurUnit(ui, D_UNITSYS._PRESSURE, _mspringL[i].dGma);
            _mspringL[i].dKma = cAdapter.ConvValueTgtUnit2CurUnit(ui, D_UNITSYS._PRESSURE, _mspringL[i].dKma);
            _mspringL[i].dCoh = cAdapter.ConvValueTgtUnit2CurUnit(ui, D_UNITSYS._ELAST, _mspringL[i].dCoh);  //cohesion관련 압력과 전단강도 관련 응력은 단위가 다름
            // Friction angles go through the degree conversion rather than the pressure one.
            _mspringL[i].dPhif = cAdapter.ConvValueTgtUnit2CurUnit(ui, D_UNITSYS._DEGREE, _mspringL[i].dPhif);
            _mspringL[i].dKf = cAdapter.ConvValueTgtUnit2CurUnit(ui, D_UNITSYS._PRESSURE, _mspringL[i].dKf);
            _mspringL[i].dPhip = cAdapter.ConvValueTgtUnit2CurUnit(ui, D_UNITSYS._DEGREE, _mspringL[i].dPhip);
        }
    }


}
