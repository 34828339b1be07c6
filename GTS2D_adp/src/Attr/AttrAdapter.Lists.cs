/*
 * Builds the integer code lists that the attribute dialogs offer, choosing them from the current
 * project module's bit flags as read by CurModule. It also finds which mesh elements, mesh sets
 * and surfaces use a ground material, a structural property or a drain property. Every list method
 * clears and refills a caller-owned list through Fill, and does nothing when that list is null.
 * The user queries walk the element table through Elems: elements of type up to _D_ELEM_TYPE_2D
 * are matched on GmatK, and higher types on SproK. GetCalcHardnessByElem integrates element
 * polygons into section values, and the mesh variant gathers element keys and hands them to it.
 */
using System;
using System.Collections.Generic;
using gdbAdapter;

namespace GTS2D_adp
{
    // Name lists offered by the attribute dialogs for the current module, and who uses an attribute.
    public partial class AttrAdapter
    {
        /// <summary>
        /// Reads the module bit mask and the sub-module type from the main adapter. Both start at
        /// 0, so a call that sets nothing yields an empty mask, and the list builders then take
        /// their general branch.
        /// </summary>
        uint CurModule(out uint type)
        {
            uint module = 0; type = 0;
            DB.mainAdapter.GetCurProjModule(ref module, ref type);
            return module;
        }

        /// <summary>
        /// Replaces the list contents with the integer value of each argument, converting enum
        /// values through Convert.ToInt32. A call with no values leaves the list empty.
        /// </summary>
        static void Fill<T>(List<int> list, params T[] values)
        {
            list.Clear();
            foreach (T v in values) list.Add(Convert.ToInt32(v));
        }

        public void GetGmatTypeListByModule(List<int> list)
        {
            if (list == null) return;
            uint type, m = CurModule(out type);
            List<D_GMAT_MODEL> r = new List<D_GMAT_MODEL>();
            // Branches are tested in a fixed order and the first matching flag wins: NDYNA (split
            // by the LIQC sub-type), then SLFK, then PILE, then SEEPAGE, but SEEPAGE only when it
            // is the sole bit set.
            if ((m & (uint)D_PGM_MODULE_TYPE._NDYNA) != 0)
            {
                if (type == (uint)D_SUBPMDL_NDYN._LIQC)
                    r.AddRange(new[] { D_GMAT_MODEL._LIQC_ELMDL, D_GMAT_MODEL._LIQC_SDMDL, D_GMAT_MODEL._LIQC_REP_SDMDL, D_GMAT_MODEL._LIQC_ROMDL, D_GMAT_MODEL._LIQC_REMDL, D_GMAT_MODEL._LIQC_ECMDL });
                else
                    r.AddRange(new[] { D_GMAT_MODEL._FLIP_MSPRING, D_GMAT_MODEL._FLIP_LPLANE, D_GMAT_MODEL._FLIP_CTGLASS, D_GMAT_MODEL._FLIP_FLUID });
            }
            else if ((m & (uint)D_PGM_MODULE_TYPE._SLFK) != 0) r.Add(D_GMAT_MODEL._SLFK);
            else if ((m & (uint)D_PGM_MODULE_TYPE._PILE) != 0)
                r.AddRange(new[] { D_GMAT_MODEL._P_LSAND, D_GMAT_MODEL._P_STIFF, D_GMAT_MODEL._P_SILT, D_GMAT_MODEL._P_WEAKR, D_GMAT_MODEL._P_VUGGY1 }); // the soil types GMFEMParamGrid lays out
            else if ((m & (uint)D_PGM_MODULE_TYPE._SEEPAGE) != 0 && (m & ~(uint)D_PGM_MODULE_TYPE._SEEPAGE) == 0)
                r.AddRange(new[] { D_GMAT_MODEL._SEEPG, D_GMAT_MODEL._ELAST });
            else
            {
                // Any other mask gets these 16 general models plus extras per flag. For example,
                // SLOPE with DYNAMIC yields 16 + 3 LEM models + EQLN = 20 codes. SEEPAGE combined
                // with another flag also lands here.
                r.AddRange(new[] { D_GMAT_MODEL._ELAST, D_GMAT_MODEL._TRISO, D_GMAT_MODEL._TRESC, D_GMAT_MODEL._MISES, D_GMAT_MODEL._DRUCK,
                    D_GMAT_MODEL._MOHRC, D_GMAT_MODEL._HOEKB, D_GMAT_MODEL._HYPBC, D_GMAT_MODEL._STRNS, D_GMAT_MODEL._CCLAY, D_GMAT_MODEL._MCLAY,
                    D_GMAT_MODEL._RMASS, D_GMAT_MODEL._MODMH, D_GMAT_MODEL._D_MIN, D_GMAT_MODEL._SOHTA, D_GMAT_MODEL._SOHTP });
                if ((m & (uint)D_PGM_MODULE_TYPE._SLOPE) != 0) r.AddRange(new[] { D_GMAT_MODEL._LEMMC, D_GMAT_MODEL._LEMHB, D_GMAT_MODEL._LEMSP });
                if ((m & (uint)D_PGM_MODULE_TYPE._CONSOLIDATION) != 0) r.AddRange(new[] { D_GMAT_MODEL._CSLEK, D_GMAT_MODEL._CSLSN, D_GMAT_MODEL._CSLCL });
                if ((m & (uint)D_PGM_MODULE_TYPE._DYNAMIC) != 0) r.Add(D_GMAT_MODEL._EQLN);
                if ((m & (uint)D_PGM_MODULE_TYPE._SLFD) != 0) r.AddRange(new[] { D_GMAT_MODEL._PYPRM, D_GMAT_MODEL._SLFK }); // _SLFK: the soil-design SOLIFLUKMATERIAL
            }
            Fill(list, r.ToArray());
        }

        /// <summary>
        /// Uses the same flag-first scheme as the material list, but SLFD is tested before PILE and
        /// each special module returns at once. A mask holding both SLFD and PILE therefore gets
        /// only the three SLFD types.
        /// </summary>
        public void GetSproTypeListByModule(List<int> list)
        {
            if (list == null) return;
            uint type, m = CurModule(out type);
            if ((m & (uint)D_PGM_MODULE_TYPE._NDYNA) != 0)
            {
                if (type == (uint)D_SUBPMDL_NDYN._LIQC)
                    Fill(list, D_SPRO_TYPE._LIQC_BEAM, D_SPRO_TYPE._LIQC_JOINT, D_SPRO_TYPE._LIQC_JOINT_NSPR, D_SPRO_TYPE._LIQC_MPC);
                else
                    Fill(list, D_SPRO_TYPE._FLIP_BEAM, D_SPRO_TYPE._FLIP_LSPRING, D_SPRO_TYPE._FLIP_NSPRING, D_SPRO_TYPE._FLIP_JOINT, D_SPRO_TYPE._FLIP_DAMP,
                        D_SPRO_TYPE._FLIP_GPILE, D_SPRO_TYPE._FLIP_MPC, D_SPRO_TYPE._FLIP_VBOUND, D_SPRO_TYPE._FLIP_FSTRUCT, D_SPRO_TYPE._FLIP_NODALMASS);
                return;
            }
            if ((m & (uint)D_PGM_MODULE_TYPE._SLFK) != 0) { Fill(list, D_SPRO_TYPE._SLFK); return; }
            if ((m & (uint)D_PGM_MODULE_TYPE._SLFD) != 0) { Fill(list, D_SPRO_TYPE._SLFD_COMP, D_SPRO_TYPE._SLFD_CONS, D_SPRO_TYPE._SLFD_STEAL); return; }
            if ((m & (uint)D_PGM_MODULE_TYPE._PILE) != 0)
            {
                Fill(list, D_SPRO_TYPE._BEAM_FPIP, D_SPRO_TYPE._BEAM_FPHC, D_SPRO_TYPE._BEAM_FINS, D_SPRO_TYPE._BEAM_FUSR, D_SPRO_TYPE._BEAM, D_SPRO_TYPE._PSPR);
                return;
            }
            // General list of 12 property types. SLOPE appends the four LEM types and DYNAMIC
            // appends _BEAM_EQLN, in that order.
            List<D_SPRO_TYPE> r = new List<D_SPRO_TYPE> { D_SPRO_TYPE._BEAM, D_SPRO_TYPE._TRUS, D_SPRO_TYPE._EMTRS, D_SPRO_TYPE._GGRD, D_SPRO_TYPE._INTF,
                D_SPRO_TYPE._PILE, D_SPRO_TYPE._PSPR, D_SPRO_TYPE._ELNK, D_SPRO_TYPE._RLNK, D_SPRO_TYPE._RBLT, D_SPRO_TYPE._NAIL, D_SPRO_TYPE._ANCH };
            if ((m & (uint)D_PGM_MODULE_TYPE._SLOPE) != 0) r.AddRange(new[] { D_SPRO_TYPE._NAIL_LEM, D_SPRO_TYPE._ANCH_LEM, D_SPRO_TYPE._STRP_LEM, D_SPRO_TYPE._STRT_LEM });
            if ((m & (uint)D_PGM_MODULE_TYPE._DYNAMIC) != 0) r.Add(D_SPRO_TYPE._BEAM_EQLN);
            Fill(list, r.ToArray());
        }

        // Shapes of a property type. The FLIP/LIQCA section grids (and any type not listed) take the
        // solid round/rectangle, pipe, box and H shapes; the general grid takes its own shape codes.
        public void GetShapeListBySproType(int nSproType, List<int> list)
        {
            if (list == null) return;
            // The int is reinterpreted through uint before the enum cast, so a code matches by its
            // bit pattern. Any value not named in a case, including unknown codes, gets the
            // default shape set.
            switch ((D_SPRO_TYPE)(uint)nSproType)
            {
                case D_SPRO_TYPE._BEAM: case D_SPRO_TYPE._BEAM_EQLN: case D_SPRO_TYPE._PILE: case D_SPRO_TYPE._TRUS: case D_SPRO_TYPE._EMTRS:
                case D_SPRO_TYPE._RBLT: case D_SPRO_TYPE._NAIL: case D_SPRO_TYPE._ANCH: case D_SPRO_TYPE._NAIL_LEM: case D_SPRO_TYPE._ANCH_LEM:
                case D_SPRO_TYPE._STRT_LEM:
                    Fill(list, D_SHAPE._H1, D_SHAPE._H2, D_SHAPE._SC1, D_SHAPE._C1, D_SHAPE._T1, D_SHAPE._L1, D_SHAPE._SHEET, D_SHAPE._USER);
                    break;
                case D_SPRO_TYPE._BEAM_FPIP: Fill(list, D_SHAPE._SC1); break;
                case D_SPRO_TYPE._BEAM_FPHC: Fill(list, D_SHAPE._PRECAST_RC1); break;
                case D_SPRO_TYPE._BEAM_FINS: Fill(list, D_SHAPE._H1); break;
                case D_SPRO_TYPE._SLFD_STEAL: Fill(list, D_SHAPE._SHEET, D_SHAPE._SC1, D_SHAPE._C1); break;
                case D_SPRO_TYPE._BEAM_FUSR: case D_SPRO_TYPE._GGRD: case D_SPRO_TYPE._INTF: case D_SPRO_TYPE._PSPR: case D_SPRO_TYPE._ELNK:
                case D_SPRO_TYPE._RLNK: case D_SPRO_TYPE._STRP_LEM: case D_SPRO_TYPE._SAP: case D_SPRO_TYPE._PF:
                    Fill(list, D_SHAPE._USER); break;
                default:
                    Fill(list, D_SHAPE._SRND, D_SHAPE._SREC, D_SHAPE._PIPE, D_SHAPE._BOX, D_SHAPE._H, D_SHAPE._USER);
                    break;
            }
        }

        public void GetSubShapeList(List<int> list)
        {
            if (list == null) return;
            list.Clear();
            // Offers every D_SUBSHAPE value, in the order Enum.GetValues returns them, whatever
            // the module or shape.
            foreach (D_SUBSHAPE s in Enum.GetValues(typeof(D_SUBSHAPE))) list.Add((int)s);
        }

        // Material kinds of a shape, as the member page names them: concrete for solid sections,
        // steel for rolled and tubular ones, steel tube filled with concrete for pipes.
        public void GetSmatListByShape(int nShape, List<int> list)
        {
            if (list == null) return;
            // FormOf reduces the code to its dimension layout. I, T, angle, channel, box and sheet
            // shapes reach the default steel list. Pipes split by code: precast RC and PHC are
            // concrete, and other pipes get steel or filled tube.
            switch (FormOf((uint)nShape))
            {
                case SectForm.Round: case SectForm.Rect: Fill(list, D_SMAT.CONCRETE, D_SMAT.USER_DEFINE); break;
                case SectForm.Pipe:
                    if ((uint)nShape == (uint)D_SHAPE._PRECAST_RC1 || (uint)nShape == (uint)D_SHAPE._PHC) Fill(list, D_SMAT.CONCRETE, D_SMAT.USER_DEFINE);
                    else Fill(list, D_SMAT.STEEL1, D_SMAT.CONCRETE1, D_SMAT.USER_DEFINE);
                    break;
                case SectForm.None: Fill(list, D_SMAT.USER_DEFINE); break;
                default: Fill(list, D_SMAT.STEEL1, D_SMAT.USER_DEFINE); break;
            }
        }

        // Driven piles are tubes (steel pipe, PHC); solid round piles are drilled (cast in place).
        public void GetFPileInstallListByShape(int nShape, List<int> list)
        {
            if (list == null) return;
            // Only a solid round form is limited to drilled installation. Every other shape,
            // including codes FormOf does not know (SectForm.None), is offered both.
            if (FormOf((uint)nShape) == SectForm.Round) Fill(list, D_FPILE_INSTALL._DRILLED);
            else Fill(list, D_FPILE_INSTALL._DRIVEN, D_FPILE_INSTALL._DRILLED);
        }

        public void GetFPileTipListByShape(int nShape, List<int> list)
        {
            if (list == null) return;
            // Round forms get only the concrete tip; all other shapes get all three tip codes.
            if (FormOf((uint)nShape) == SectForm.Round) Fill(list, D_FPILE_TIP._CONC);
            else Fill(list, D_FPILE_TIP._PERCUSS, D_FPILE_TIP._AGITATION, D_FPILE_TIP._CONC);
        }

        // ---- users of the attributes (elements of the mesh tables, drain assignments) ----
        static IEnumerable<KeyValuePair<uint, T_ELEM_CS>> Elems()
        {
            // Lazily yields each element key with its record, in the order the table's Keys()
            // returns them. Each caller therefore sees the table as it is while enumerating.
            KeyedTable<T_ELEM_CS> t = DB.meshAdapter.ElemTable;
            foreach (uint k in t.Keys()) yield return new KeyValuePair<uint, T_ELEM_CS>(k, t.Peek(k));
        }

        // Elements made of the material (types[i] = their element kind).
        public bool GetGmatUser(uint key, List<uint> types, List<uint> users)
        {
            // Outputs are cleared before the existence check, so an unknown material key returns
            // false with empty lists rather than stale contents.
            if (types != null) types.Clear();
            if (users != null) users.Clear();
            if (!_gmat.Exists(key)) return false;
            bool any = false;
            foreach (KeyValuePair<uint, T_ELEM_CS> e in Elems())
            {
                // Only element types at or below _D_ELEM_TYPE_2D are compared with GmatK. Higher
                // types are matched on SproK by the property queries instead.
                if (e.Value.nType > T_ELEM_CS._D_ELEM_TYPE_2D || e.Value.GmatK != key) continue;
                any = true;
                if (types != null) types.Add((uint)e.Value.nType);
                if (users != null) users.Add(e.Key);
            }
            // True only when at least one element uses the material. When both lists are given
            // they stay index-aligned, because each match appends to both in the same pass.
            return any;
        }

        public bool GetGmatUser(uint key, List<uint> elems) { return GetGmatUser(key, null, elems); }

        // Elements with the property, and the mesh sets that hold them.
        public bool GetSproUser(uint key, List<uint> elems, List<uint> meshes)
        {
            if (elems != null) elems.Clear();
            if (meshes != null) meshes.Clear();
            if (!_spro.Exists(key)) return false;
            bool any = false;
            foreach (KeyValuePair<uint, T_ELEM_CS> e in Elems())
            {
                // Mirrors the material test: only types above _D_ELEM_TYPE_2D are compared with
                // SproK.
                if (e.Value.nType <= T_ELEM_CS._D_ELEM_TYPE_2D || e.Value.SproK != key) continue;
                any = true;
                if (elems != null) elems.Add(e.Key);
                // Each mesh set is added once. An element whose MeshOfElem is 0 is still listed in
                // elems but adds no mesh, so the two lists can differ in length.
                if (meshes != null) { uint m = DB.meshAdapter.MeshOfElem(e.Key); if (m != 0 && !meshes.Contains(m)) meshes.Add(m); }
            }
            return any;
        }

        // nCurve: geometry curves carrying the property (the model keeps properties on elements only, so 0).
        public bool GetUsedSproCount(uint key, ref int nCurve, ref int nElem)
        {
            // Unlike GetSproUser, this returns true for any existing property even when no element
            // carries it. Callers read nElem, not the return value, to tell whether the property
            // is used; nCurve stays 0.
            nCurve = 0; nElem = 0;
            if (!_spro.Exists(key)) return false;
            foreach (KeyValuePair<uint, T_ELEM_CS> e in Elems())
                if (e.Value.nType > T_ELEM_CS._D_ELEM_TYPE_2D && e.Value.SproK == key) nElem++;
            return true;
        }

        // Surfaces that carry the drain property: its assignments (Dpra, keyed by surface) and the
        // stage changes of the boundary sets (Chdp) that switch a surface to it.
        List<uint> DproSurfaces(uint key)
        {
            // Starts with the surfaces whose drain assignment has a matching DproK, then adds
            // stage-change targets, each surface once. Assignments on surfaces 3 and 5 plus a
            // stage change to surface 5 give [3, 5].
            List<uint> r = new List<uint>(_dpra.KeysWhere(d => d.DproK == key));
            // A single record is refilled by every GetChdp call, and its fields are read only
            // right after a successful fill.
            T_CHDP_CS c = new T_CHDP_CS();
            foreach (uint bset in DB.bndrAdapter.BsetTable.Keys())
            {
                uint[] ks;
                DB.bndrAdapter.GetChdpKeyList(bset, out ks);
                // A boundary set that returns a null key array contributes nothing.
                if (ks != null) foreach (uint k in ks) if (DB.bndrAdapter.GetChdp(k, c) && c.TgtAttrK == key && !r.Contains(c.SurfK)) r.Add(c.SurfK);
            }
            return r;
        }

        public bool GetDproUser(uint key, List<uint> users)
        {
            if (users != null) users.Clear();
            if (!_dpro.Exists(key)) return false;
            List<uint> r = DproSurfaces(key);
            if (users != null) users.AddRange(r);
            // False both for an unknown key and for a property that no surface uses; in both cases
            // the list is empty.
            return r.Count > 0;
        }

        public bool GetUsedDproCount(uint key, ref int count)
        {
            count = 0;
            if (!_dpro.Exists(key)) return false;
            // Counts the same de-duplicated surfaces as GetDproUser, but returns true for any
            // existing property, even with a count of 0.
            count = DproSurfaces(key).Count;
            return true;
        }

        // Section of a region of 2D elements (a wall or lining drawn as a mesh): [0] area, [1] second
        // moment about the horizontal centroidal axis, [2] section modulus, [3] radius of gyration,
        // [4] second moment about the vertical axis. nType 1: per unit out-of-plane width.
        public bool GetCalcHardnessByElem(int nType, uint[] elemKeys, out double[] result)
        {
            result = null;
            if (elemKeys == null || elemKeys.Length == 0) return false;
            KeyedTable<T_NODE_CS> nodes = DB.meshAdapter.NodeTable;
            double a = 0, sx = 0, sz = 0, sxx = 0, szz = 0, zmin = double.MaxValue, zmax = double.MinValue, xmin = double.MaxValue, xmax = double.MinValue;
            foreach (uint ek in elemKeys)
            {
                T_ELEM_CS e = DB.meshAdapter.ElemTable.Peek(ek);
                // Elements that are missing, not 2D, or have fewer than three node keys are
                // skipped. Node keys without a record are dropped, and the element is skipped if
                // fewer than three nodes remain.
                if (e == null || e.nType != T_ELEM_CS._D_ELEM_TYPE_2D || e.aNodeK == null || e.aNodeK.Count < 3) continue;
                List<T_NODE_CS> p = new List<T_NODE_CS>();
                foreach (uint nk in e.aNodeK) { T_NODE_CS n = nodes.Peek(nk); if (n != null) p.Add(n); }
                if (p.Count < 3) continue;
                // Polygon integrals (shoelace): area, first and second moments.
                double ea = 0, ex = 0, ez = 0, exx = 0, ezz = 0;
                // Unit square (0,0),(1,0),(1,1),(0,1): the c terms sum to 2, so a = 1; ez sums to
                // 3, so zc = 0.5. ezz sums to 4, so szz = 1/3 and iz = 1/3 − 0.25 = 1/12. The
                // modulus is then (1/12)/0.5 = 1/6 and the radius √(1/12) ≈ 0.289.
                for (int i = 0; i < p.Count; i++)
                {
                    T_NODE_CS p0 = p[i], p1 = p[(i + 1) % p.Count];
                    double c = p0.x * p1.z - p1.x * p0.z;
                    ea += c; ex += (p0.x + p1.x) * c; ez += (p0.z + p1.z) * c;
                    exx += (p0.x * p0.x + p0.x * p1.x + p1.x * p1.x) * c;
                    ezz += (p0.z * p0.z + p0.z * p1.z + p1.z * p1.z) * c;
                    // The extents accumulate over all used elements, so the modulus uses the
                    // distance from the combined centroid to the farthest fibre of the whole
                    // region.
                    zmin = Math.Min(zmin, p0.z); zmax = Math.Max(zmax, p0.z); xmin = Math.Min(xmin, p0.x); xmax = Math.Max(xmax, p0.x);
                }
                // The sign of the raw area cancels the node winding, so clockwise and
                // counter-clockwise elements both add positive area and moments.
                double sgn = ea < 0 ? -1 : 1;
                a += sgn * ea / 2; sx += sgn * ex / 6; sz += sgn * ez / 6; sxx += sgn * exx / 12; szz += sgn * ezz / 12;
            }
            // With no usable element, a stays 0, and the method returns false with result still
            // null.
            if (a <= 0) return false;
            double xc = sx / a, zc = sz / a;
            // The integrals are about the origin. Subtracting a·zc² (and a·xc²) moves each second
            // moment to the centroidal axis, as in the parallel-axis theorem.
            double iz = szz - a * zc * zc, ix = sxx - a * xc * xc;
            result = new double[] { a, iz, iz / Math.Max(zmax - zc, zc - zmin), Math.Sqrt(iz / a), ix };
            return true;
        }

        public bool GetCalcHardnessByMesh(int nType, uint[] meshKeys, out double[] result)
        {
            // Element keys are de-duplicated across meshes, so an element in two sets is
            // integrated once. Null or missing mesh keys add nothing, and an empty key list makes
            // the element routine return false.
            List<uint> elems = new List<uint>();
            if (meshKeys != null)
                foreach (uint mk in meshKeys)
                {
                    T_MESH_CS m = DB.meshAdapter.MeshTable.Peek(mk);
                    if (m != null && m.aElemK != null) foreach (uint e in m.aElemK) if (!elems.Contains(e)) elems.Add(e);
                }
            return GetCalcHardnessByElem(nType, elems.ToArray(), out result);
        }
    }
}
