/*
 * Builds, for each load set or boundary set, the list of label entries to show for that set. Each
 * Register method clears the caller's dictionary, fetches the set keys, then asks the load or
 * boundary adapter about every condition kind in turn. Each query that returns true appends one
 * entry through AddLabelData. Because AddLabelData reads _setType and _bChkLabelInfo, each
 * Register method writes those two fields before its loop, and the last call decides their value.
 * Sets with no entries are left out of the dictionary.
 */
using System;
using System.Collections.Generic;

namespace CymeVio
{
    using DB = GTS2D_adp.DBAdapter;

    public class LabelSetCtrl
    {
        // for fast registration of set panel.
        private bool _bChkLabelInfo = false;
        /// <summary>
        /// Document adapter fetched once when the instance is created; both Register methods and
        /// AddLabelData query it.
        /// </summary>
        DB _DB = DB.GetDocPoint();
        /// <summary>
        /// Category stamped on every entry; it starts as the load-set category and is overwritten
        /// at the start of each Register call.
        /// </summary>
        private int _setType = gdbAdapter.D_LABELINFO._LSET;

        /// <summary>
        /// Nothing to set up here; the fields are initialised by their declarations.
        /// </summary>
        public LabelSetCtrl()
        {
        }

        #region Label register
        // Load
        private void AddLabelData(ref List<gdbAdapter.T_LABELINFO_CS> lst, ref int iType, ref int cmd, uint nKey)
        {
            // Without the check flag the entry is created with isExist false and no query is made,
            // which keeps registration fast when that existence information is not needed.
            bool isExist = false;
            // Looks up label information of kind _IMG for this set category, key and command code;
            // cmd is cast to uint for that call.
            if (_bChkLabelInfo) isExist = _DB.mainAdapter.GetLabelInfo(_setType, nKey, (uint)cmd, gdbAdapter.D_LABELKIND._IMG);
            gdbAdapter.T_LABELINFO_CS lb = new gdbAdapter.T_LABELINFO_CS();
            // The entry records kind, command, key, the existence flag and a constant true; the
            // category is added separately below.
            lb.Set(iType, cmd, nKey, isExist, true);
            lb.SetCategory(_setType);
            lst.Add(lb);
        }

        //-------------------------------------------------------
        public void RegisterLsetLabel(ref Dictionary<uint, List<gdbAdapter.T_LABELINFO_CS>> dic, bool bChkInfo)
        {
            // Must be set before any AddLabelData call in the loop, since every entry takes its
            // category from this field.
            _setType = gdbAdapter.D_LABELINFO._LSET; //LSET   
            _bChkLabelInfo = bChkInfo;
            // Clearing first means the dictionary reflects only the current load sets; entries
            // from a previous call are dropped.
            dic.Clear();

            uint[] nKeys = null;
            // Fills nKeys with the load-set keys that the loop below visits in order.
            _DB.loadAdapter.GetLsetKeyList(out nKeys);

            // Scratch outputs shared by all queries; each query may overwrite them, and only the
            // boolean result decides whether an entry is added.
            int iPreTMType = 0;
            int iPreCnt = 0;
            int iNndofPart = 0;
            int iEleCnt = 0;

            // For each set the queries run in a fixed order, so entries appear in that order; a
            // set with pressure and self weight gets its PRES entry first, then SELF.
            foreach (uint k in nKeys)
            {
                // A fresh list per set, so entries never leak between keys.
                List<gdbAdapter.T_LABELINFO_CS> lst = new List<gdbAdapter.T_LABELINFO_CS>();

                // Using PRES
                if (_DB.loadAdapter.GetNumByLsetPres(k, ref iPreTMType, ref iPreCnt)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._PRES, ref gdbAdapter.D_CMD.PRES_CMD, k);
                // Using PNLD oncical part
                if (_DB.loadAdapter.GetNumByLsetPnld(k, ref iPreTMType, ref iPreCnt)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._PNLD, ref gdbAdapter.D_CMD.PNLD_CMD, k);
                // Using CVLD gradient
                if (_DB.loadAdapter.GetNumByLsetCvld(k, ref iPreTMType)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._CVLD, ref gdbAdapter.D_CMD.CVLD_CMD, k);
                // Using SELF Self weight
                if (_DB.loadAdapter.GetNumByLsetSelf(k, ref iPreTMType)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._SELF, ref gdbAdapter.D_CMD.SELF_CMD, k);
                // Using LBLD optional part
                if (_DB.loadAdapter.GetNumByLsetLbld(k, ref iPreTMType)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._LBLD, ref gdbAdapter.D_CMD.LBLD_CMD, k);
                // Using PDIS directional Pressure
                if (_DB.loadAdapter.GetNumByLsetPdis(k, ref iPreTMType, ref iPreCnt)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._PDIS, ref gdbAdapter.D_CMD.PDIS_CMD, k);
                // Using PRST pressure
                if (_DB.loadAdapter.GetNumByLsetPrst(k, ref iPreTMType, ref iPreCnt, ref iNndofPart, ref iEleCnt)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._PRST, ref gdbAdapter.D_CMD.PRST_CMD, k);
                // Using INST Inlet Solute
                if (_DB.loadAdapter.GetNumByLsetInst(k, ref iPreTMType)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._INST, ref gdbAdapter.D_CMD.INST_CMD, k);

                // Using NDTP Nodal Thermal Point Load, Max 4
                if (_DB.loadAdapter.GetNumByLsetNdtp(k, ref iPreTMType, ref iPreCnt, ref iNndofPart)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._NDTP, ref gdbAdapter.D_CMD.NDTP_CMD, k);
                // Using ELTP Element Thermal Load, Max 4
                if (_DB.loadAdapter.GetNumByLsetEltp(k, ref iPreTMType, ref iPreCnt, ref iNndofPart)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._ELTP, ref gdbAdapter.D_CMD.ELTP_CMD, k);
                // Using TPGR Temperature Gradient
                if (_DB.loadAdapter.GetNumByLsetTpgr(k, ref iPreTMType, ref iPreCnt)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._TPGR, ref gdbAdapter.D_CMD.TPGR_CMD, k);
                // Using SEIS tremor
                if (_DB.loadAdapter.GetNumByLsetSeis(k, ref iPreTMType)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._SEIS, ref gdbAdapter.D_CMD.SEIS_CMD, k);

                // Using CSLD Consider loads
                if (_DB.loadAdapter.GetNumByLsetCsld(k, ref iPreTMType)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._CSLD, ref gdbAdapter.D_CMD.CSLD_CMD, k);

                // Using NMAS Nodal mass, Max 6
                if (_DB.loadAdapter.GetNumByLsetNmas(k, ref iPreTMType, ref iPreCnt, ref iNndofPart)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._NMAS, ref gdbAdapter.D_CMD.NMAS_CMD, k);
                // Using FPRS pore pressure
                if (_DB.loadAdapter.GetNumByLsetFprs(k, ref iPreTMType, ref iPreCnt)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._FPRS, ref gdbAdapter.D_CMD.FPRS_CMD, k);
                // Using LINS Line Source
                if (_DB.loadAdapter.GetNumByLsetLins(k, ref iPreTMType)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._LINS, ref gdbAdapter.D_CMD.LINS_CMD, k);
                // Using SOLD well solution
                if (_DB.loadAdapter.GetNumByLsetSold(k, ref iPreTMType)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._SOLD, ref gdbAdapter.D_CMD.SOLD_CMD, k);

                // ADD List
                if (lst.Count > 0) dic.Add(k, lst);
            }
        }

        /// <summary>
        /// Same pattern as for load sets but for boundary sets, with material check entries
        /// appended after the boundary condition queries.
        /// </summary>
        public void RegisterBsetLabel(ref Dictionary<uint, List<gdbAdapter.T_LABELINFO_CS>> dic, bool bChkInfo)
        {
            // Switches the category to boundary sets; every entry added below, including the
            // material ones, carries this category.
            _setType = gdbAdapter.D_LABELINFO._BSET; //BSET
            _bChkLabelInfo = bChkInfo;
            // Dropping the old content lets one dictionary be reused between load-set and
            // boundary-set registration.
            dic.Clear();

            uint[] nKeys = null;
            // Fills nKeys with the boundary-set keys to visit.
            _DB.bndrAdapter.GetBsetKeyList(out nKeys);

            int iPreTMType = 0;
            int iPreCnt = 0;

            // Output arrays reused by the two material queries; the unit-system names they return
            // are not read here.
            uint[] iGmatList = null;
            uint[] iSproList = null;
            string[] iUnitSystemList = null;

            // Each boundary set yields its own list, built in the fixed query order below.
            foreach (uint k in nKeys)
            {
                List<gdbAdapter.T_LABELINFO_CS> lst = new List<gdbAdapter.T_LABELINFO_CS>();

                // 고정지점
                if (_DB.bndrAdapter.GetNumByBsetSppt(k, ref iPreTMType, ref iPreCnt)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._SPPT, ref gdbAdapter.D_CMD.SPPT_CMD, k);
                // 응력강성
                if (_DB.bndrAdapter.GetNumByBsetRpbd(k, ref iPreTMType)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._RPBD, ref gdbAdapter.D_CMD.RPBD_CMD, k);
                // 인장불능
                if (_DB.bndrAdapter.GetNumByBsetNdhd(k, ref iPreTMType, ref iPreCnt)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._NDHD, ref gdbAdapter.D_CMD.NDHD_CMD, k);
                // 부절점 경계조건 (Rigid Link 와 동일)
                if (_DB.bndrAdapter.GetNumByBsetRebn(k, ref iPreTMType, ref iPreCnt)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._REBN, ref gdbAdapter.D_CMD.REBN_CMD, k);
                // 지정변위
                if (_DB.bndrAdapter.GetNumByBsetNdfl(k, ref iPreTMType, ref iPreCnt)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._NDFL, ref gdbAdapter.D_CMD.NDFL_CMD, k);
                // 면지지점 경계조건
                if (_DB.bndrAdapter.GetNumByBsetSffl(k, ref iPreTMType, ref iPreCnt)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._SFFL, ref gdbAdapter.D_CMD.SFFL_CMD, k);
                // 가상의 벽체
                if (_DB.bndrAdapter.GetNumByBsetWbnd(k, ref iPreTMType)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._WBND, ref gdbAdapter.D_CMD.WBND_CMD, k);
                // 투수경계
                if (_DB.bndrAdapter.GetNumByBsetTrsm(k, ref iPreTMType)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._TRSM, ref gdbAdapter.D_CMD.TRSM_CMD, k);
                // 배수경계
                if (_DB.bndrAdapter.GetNumByBsetDran(k, ref iPreTMType, ref iPreCnt)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._DRAN, ref gdbAdapter.D_CMD.DRAN_CMD, k);
                // These two queries follow the same rule as their neighbours: a true result adds
                // one entry keyed by the set.
                if (_DB.bndrAdapter.GetNumByBsetNcon(k, ref iPreTMType, ref iPreCnt)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._NCON, ref gdbAdapter.D_CMD.NCON_CMD, k);
                if (_DB.bndrAdapter.GetNumByBsetNcne(k, ref iPreTMType, ref iPreCnt)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._NCNE, ref gdbAdapter.D_CMD.NCNE_CMD, k);
                // 열유속 경계조건
                if (_DB.bndrAdapter.GetNumByBsetFscr(k, ref iPreTMType)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._FSCR, ref gdbAdapter.D_CMD.FSCR_CMD, k);
                // 면상 열유속 경계조건
                if (_DB.bndrAdapter.GetNumByBsetFspl(k, ref iPreTMType)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._FSPL, ref gdbAdapter.D_CMD.FSPL_CMD, k);
                // 면적 열유속 경계조건
                if (_DB.bndrAdapter.GetNumByBsetFsau(k, ref iPreTMType)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._FSAU, ref gdbAdapter.D_CMD.FSAU_CMD, k);
                // 열전달 경계조건
                if (_DB.bndrAdapter.GetNumByBsetChst(k, ref iPreTMType)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._CHST, ref gdbAdapter.D_CMD.CHST_CMD, k);
                // 강제온도 경계조건
                if (_DB.bndrAdapter.GetNumByBsetBeun(k, ref iPreTMType)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._BEUN, ref gdbAdapter.D_CMD.BEUN_CMD, k);
                // Void 경계조건
                if (_DB.bndrAdapter.GetNumByBsetVbud(k, ref iPreTMType)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._VBUD, ref gdbAdapter.D_CMD.VBUD_CMD, k);
                // 배수시트 경계
                if (_DB.bndrAdapter.GetNumByBsetDrnl(k, ref iPreTMType)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._DRNL, ref gdbAdapter.D_CMD.DRNL_CMD, k);
                // 방사체 표면
                if (_DB.bndrAdapter.GetNumByBsetCpbl(k, ref iPreTMType)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._CPBL, ref gdbAdapter.D_CMD.CPBL_CMD, k);
                // Same pattern: one entry with the set key when the query reports the condition.
                if (_DB.bndrAdapter.GetNumByBsetLccs(k, ref iPreTMType)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._LCCS, ref gdbAdapter.D_CMD.LCCS_CMD, k);
                // 온도 경계 조건
                if (_DB.bndrAdapter.GetNumByBsetTscr(k, ref iPreTMType)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._TSCR, ref gdbAdapter.D_CMD.TSCR_CMD, k);
                // Interface 경계조건
                if (_DB.bndrAdapter.GetNumByBsetIfbn(k, ref iPreTMType, ref iPreCnt)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._IFBN, ref gdbAdapter.D_CMD.IFBN_CMD, k);
                // 자중경계조건
                if (_DB.bndrAdapter.GetNumByBsetSbnd(k, ref iPreTMType)) AddLabelData(ref lst, ref gdbAdapter.D_LABEL._SBND, ref gdbAdapter.D_CMD.SBND_CMD, k);

                // Check Material
                _DB.bndrAdapter.GetUsedGmatListInChmt4WT(k, out iGmatList, out iUnitSystemList);
                // Material entries use the material id as key, not the set key, but still go into
                // the list of set k; set 5 using materials 2 and 7 gets two CHMT entries with keys
                // 2 and 7.
                foreach (uint id in iGmatList)
                {
                    AddLabelData(ref lst, ref gdbAdapter.D_LABEL._CHMT, ref gdbAdapter.D_CMD.CHMT_CMD, id);
                }

                // Property ids from the second query are added the same way under the same command
                // code, so one set can hold several CHMT entries.
                _DB.bndrAdapter.GetUsedSproListInChmt4WT(k, out iSproList, out iUnitSystemList);
                foreach (uint id in iSproList)
                {
                    AddLabelData(ref lst, ref gdbAdapter.D_LABEL._CHMT, ref gdbAdapter.D_CMD.CHMT_CMD, id);
                }

                // Because dic was cleared, Add only throws if the key list repeats a key; sets
                // with no entries are skipped.
                if (lst.Count > 0) dic.Add(k, lst);
            }
        }
        #endregion
    }
}
