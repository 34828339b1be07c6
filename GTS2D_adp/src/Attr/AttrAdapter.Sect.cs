/*
 * Computes section properties (area, second moments, torsion constant, moduli, radii, shear ratio)
 * from a shape code and its dimension list. It also serves section sizes and material grades from
 * a text catalogue embedded in the assembly. FormOf reduces a shape code to a dimension layout.
 * Built-up shapes become rectangle lists that RectProps and PlasticModulus integrate, round and
 * pipe shapes use closed forms, and sheet piles take tabulated values. LoadCatalog parses the
 * catalogue once into static lists on first use, and lookups compare names through Norm, so case,
 * underscores and a leading underscore do not matter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using gdbAdapter;

namespace GTS2D_adp
{
    // Section properties computed from the shape and its dimensions, and the section/material
    // catalogue (data/catalog.txt, embedded as GTS2D_adp.catalog.txt).
    public partial class AttrAdapter
    {
        enum SectForm { None, Round, Rect, Pipe, Box, ISect, TSect, Angle, Channel, Sheet }

        // The dimension layout of a shape code, by any of the D_SHAPE names that carry the code.
        static SectForm FormOf(uint nShape)
        {
            // Several D_SHAPE names may share one code, so every name is tried. The first name in
            // Enum.GetNames order that both carries the code and appears in the switch decides; if
            // none does, the result is None.
            foreach (string n in Enum.GetNames(typeof(D_SHAPE)))
            {
                if ((uint)(D_SHAPE)Enum.Parse(typeof(D_SHAPE), n) != nShape) continue;
                switch (n)
                {
                    case "_SRND": case "_H1": case "ROUND_SOLID": case "MSH_SECT_SRND": case "_RND_SIZE": return SectForm.Round;
                    case "_SREC": case "_H2": case "RECT_SOLID": case "MSH_SECT_SRECT": case "_REC_SIZE": return SectForm.Rect;
                    case "_PIPE": case "_SC1": case "STEEL_PIPE": case "MSH_SECT_PIPE": case "CASING_PIPE": case "_PHC": case "PHC_PILE": case "_PRECAST_RC1": return SectForm.Pipe;
                    case "_BOX": case "MSH_SECT_BOX": case "HOLLOW_BOX": return SectForm.Box;
                    case "_H": case "_C1": case "MSH_SECT_HPILE": case "_I_SIZE": return SectForm.ISect;
                    case "_T": case "_T1": case "_T2": case "T_SEC": return SectForm.TSect;
                    case "_L": case "_L1": case "L_SEC": return SectForm.Angle;
                    case "_CHB": return SectForm.Channel;
                    case "_SHEET": return SectForm.Sheet;
                }
            }
            return SectForm.None;
        }

        /// <summary>
        /// A missing or short dSize reads as 0, which the Pos checks in CalcSectProp then reject.
        /// </summary>
        static double Dim(T_SPRO_SECT_PROP_CS p, int i) { return (p.dSize != null && i < p.dSize.Count) ? p.dSize[i] : 0.0; }

        // One rectangle of a section: left, bottom, width, height.
        struct Rc { public double x, y, w, h; public Rc(double x, double y, double w, double h) { this.x = x; this.y = y; this.w = w; this.h = h; } }

        // Torsion constant of a solid rectangle (long side a, short side b).
        static double RectJ(double w, double h)
        {
            // A 1×1 square gives 1·(1/3 − 0.21·1·(1 − 1/12)) ≈ 0.141. Non-positive sides give 0.
            double a = Math.Max(w, h), b = Math.Min(w, h);
            if (a <= 0 || b <= 0) return 0;
            return a * b * b * b * (1.0 / 3.0 - 0.21 * (b / a) * (1 - Math.Pow(b / a, 4) / 12.0));
        }

        // Plastic modulus about the axis along which the area halves; lo/hi/size give each part's span along the other direction.
        static double PlasticModulus(List<Rc> rs, bool aboutHorizontal)
        {
            // Finds the plastic neutral axis by bisection. After 100 halvings of [min, max], the
            // area below m matches half the total far below double precision.
            Func<Rc, double> lo = r => aboutHorizontal ? r.y : r.x;
            Func<Rc, double> len = r => aboutHorizontal ? r.h : r.w;
            Func<Rc, double> wid = r => aboutHorizontal ? r.w : r.h;
            double a = 0, min = double.MaxValue, max = double.MinValue;
            foreach (Rc r in rs) { a += r.w * r.h; min = Math.Min(min, lo(r)); max = Math.Max(max, lo(r) + len(r)); }
            double l = min, u = max;
            for (int it = 0; it < 100; it++)
            {
                double m = 0.5 * (l + u), below = 0;
                foreach (Rc r in rs) below += wid(r) * Math.Min(Math.Max(m - lo(r), 0), len(r));
                if (below < a / 2) l = m; else u = m;
            }
            // Sums each part's first moment of area about that axis. A part wholly on one side
            // uses its centroid distance; a part cut by the axis adds both pieces. For one b×h
            // rectangle the axis lands at h/2 and z = b·h²/4.
            double p = 0.5 * (l + u), z = 0;
            foreach (Rc r in rs)
            {
                double y0 = lo(r), y1 = lo(r) + len(r), w = wid(r);
                if (p <= y0) z += w * (y1 - y0) * (0.5 * (y0 + y1) - p);
                else if (p >= y1) z += w * (y1 - y0) * (p - 0.5 * (y0 + y1));
                else z += w * ((y1 - p) * (y1 - p) + (p - y0) * (p - y0)) / 2;
            }
            return z;
        }

        // Area, second moments about the centroidal axes, section moduli and radii of a set of rectangles.
        static void RectProps(List<Rc> rs, T_SPRO_SECT_PROP_CS p)
        {
            double a = 0, sx = 0, sy = 0, xmin = double.MaxValue, xmax = double.MinValue, ymin = double.MaxValue, ymax = double.MinValue;
            foreach (Rc r in rs)
            {
                double ai = r.w * r.h;
                a += ai; sx += ai * (r.x + r.w / 2); sy += ai * (r.y + r.h / 2);
                xmin = Math.Min(xmin, r.x); xmax = Math.Max(xmax, r.x + r.w); ymin = Math.Min(ymin, r.y); ymax = Math.Max(ymax, r.y + r.h);
            }
            // Divides by the total area, so callers must validate the dimensions first; a zero
            // area would make the centroid NaN.
            double xc = sx / a, yc = sy / a, iy = 0, iz = 0;
            foreach (Rc r in rs)
            {
                double ai = r.w * r.h, dx = r.x + r.w / 2 - xc, dy = r.y + r.h / 2 - yc;
                // Iy (bending about the horizontal axis) takes each part's h³ term plus a·dy²; Iz
                // takes the w³ term plus a·dx². The plastic modulus is computed about the
                // horizontal axis only.
                iy += r.w * r.h * r.h * r.h / 12 + ai * dy * dy;
                iz += r.h * r.w * r.w * r.w / 12 + ai * dx * dx;
            }
            // dAreaTip is set to the net area here; the Box branch later overwrites it with the
            // gross B·H.
            p.dArea = a; p.dAreaTip = a;
            p.dIy = iy; p.dIz = iz;
            p.dZy = iy / Math.Max(ymax - yc, yc - ymin);
            p.dZz = iz / Math.Max(xmax - xc, xc - xmin);
            p.dZp = PlasticModulus(rs, true);
        }

        /// <summary>
        /// !(d &gt; 0) also rejects NaN, so a NaN dimension fails like a zero one.
        /// </summary>
        static bool Pos(params double[] v) { foreach (double d in v) if (!(d > 0)) return false; return true; }

        // Fills area, second moments (Iy strong axis, Iz weak axis), torsion constant (Ix), section
        // moduli, plastic modulus, radii of gyration and the shear-area ratio (ef) from dSize.
        // False when the shape has no formula or the dimensions do not make a section.
        public bool CalcSectProp(string strCode, uint nShape, T_SPRO_SECT_PROP_CS prop, T_SPRO_MATL_CS matl)
        {
            if (prop == null) return false;
            SectForm form = FormOf(nShape);
            double d0 = Dim(prop, 0), d1 = Dim(prop, 1), d2 = Dim(prop, 2), d3 = Dim(prop, 3), d4 = Dim(prop, 4), d5 = Dim(prop, 5);
            List<Rc> rs = new List<Rc>();
            switch (form)
            {
                case SectForm.Round:
                    {
                        if (!Pos(d0)) return false;
                        // D = 0.5 gives area π·0.25/4 ≈ 0.196 and I = π·0.0625/64 ≈ 0.00307. The
                        // polar value 2I serves as the torsion constant.
                        double D = d0, i = Math.PI * Math.Pow(D, 4) / 64;
                        prop.dArea = prop.dAreaTip = Math.PI * D * D / 4;
                        prop.dIy = prop.dIz = i; prop.dIx = 2 * i;
                        prop.dZy = prop.dZz = i / (D / 2); prop.dZp = D * D * D / 6;
                        prop.dEf = 0.9;
                        break;
                    }
                case SectForm.Pipe:
                    {
                        // The wall must be thinner than the radius (2t < D) so that the bore d = D
                        // − 2t stays positive. dAreaTip takes the full disc πD²/4, while dArea is
                        // the ring.
                        if (!Pos(d0, d1) || 2 * d1 >= d0) return false;
                        double D = d0, d = d0 - 2 * d1, i = Math.PI * (Math.Pow(D, 4) - Math.Pow(d, 4)) / 64;
                        prop.dArea = Math.PI * (D * D - d * d) / 4; prop.dAreaTip = Math.PI * D * D / 4;
                        prop.dIy = prop.dIz = i; prop.dIx = 2 * i;
                        prop.dZy = prop.dZz = i / (D / 2); prop.dZp = (D * D * D - d * d * d) / 6;
                        prop.dEf = 0.5;
                        break;
                    }
                case SectForm.Rect:
                    if (!Pos(d0, d1)) return false;
                    // The rectangle is d1 wide and d0 high, so Iy uses d0³ and is the larger value
                    // when d0 > d1.
                    rs.Add(new Rc(0, 0, d1, d0));
                    RectProps(rs, prop);
                    prop.dIx = RectJ(d1, d0); prop.dEf = 5.0 / 6.0;
                    break;
                case SectForm.Box:
                    {
                        double H = d0, B = d1, tw = d2, tf = d3;
                        // The walls must leave a hollow (2tw < B and 2tf < H). Full-width flanges
                        // sit at the bottom and top, with two webs between them.
                        if (!Pos(H, B, tw, tf) || 2 * tw >= B || 2 * tf >= H) return false;
                        rs.Add(new Rc(0, 0, B, tf)); rs.Add(new Rc(0, H - tf, B, tf));
                        rs.Add(new Rc(0, tf, tw, H - 2 * tf)); rs.Add(new Rc(B - tw, tf, tw, H - 2 * tf));
                        RectProps(rs, prop);
                        prop.dAreaTip = B * H;
                        // Thin-walled closed section (Bredt): J = 4 Am^2 / (sum of s/t).
                        double bm = B - tw, hm = H - tf;
                        // H = 200, B = 100, tw = tf = 10 give bm = 90 and hm = 190. Then J =
                        // 4·8100·36100/(18 + 38) ≈ 2.09e7.
                        prop.dIx = 4 * bm * bm * hm * hm / (2 * bm / tf + 2 * hm / tw);
                        prop.dEf = Math.Min(1.0, 2 * tw * H / prop.dArea);
                        break;
                    }
                case SectForm.ISect:
                case SectForm.Channel:
                    {
                        // A zero or missing d4 or d5 copies the top flange, giving a symmetric
                        // section. The flanges may not fill the depth, and the web must fit within
                        // the narrower flange.
                        double H = d0, B1 = d1, tw = d2, tf1 = d3, B2 = d4 > 0 ? d4 : d1, tf2 = d5 > 0 ? d5 : d3;
                        if (!Pos(H, B1, tw, tf1, B2, tf2) || tf1 + tf2 >= H || tw > Math.Min(B1, B2)) return false;
                        double hw = H - tf1 - tf2, bmax = Math.Max(B1, B2);
                        bool ch = form == SectForm.Channel;
                        double wx = ch ? 0 : (bmax - tw) / 2;
                        rs.Add(new Rc(ch ? 0 : (bmax - B2) / 2, 0, B2, tf2));
                        rs.Add(new Rc(wx, tf2, tw, hw));
                        rs.Add(new Rc(ch ? 0 : (bmax - B1) / 2, H - tf1, B1, tf1));
                        RectProps(rs, prop);
                        // The torsion constant adds the three plates as open rectangles. dEf is
                        // the web's full-depth area over the total, capped at 1.
                        prop.dIx = RectJ(B1, tf1) + RectJ(B2, tf2) + RectJ(tw, hw); prop.dEf = Math.Min(1.0, tw * H / prop.dArea);
                        break;
                    }
                case SectForm.TSect:
                    {
                        double H = d0, B = d1, tw = d2, tf = d3;
                        if (!Pos(H, B, tw, tf) || tf >= H || tw > B) return false;
                        // The web sits centred below the flange, and the flange lies on top from H
                        // − tf.
                        rs.Add(new Rc((B - tw) / 2, 0, tw, H - tf)); rs.Add(new Rc(0, H - tf, B, tf));
                        RectProps(rs, prop);
                        prop.dIx = RectJ(B, tf) + RectJ(tw, H - tf); prop.dEf = Math.Min(1.0, tw * H / prop.dArea);
                        break;
                    }
                case SectForm.Angle:
                    {
                        double H = d0, B = d1, tw = d2, tf = d3;
                        if (!Pos(H, B, tw, tf) || tf >= H || tw >= B) return false;
                        // The horizontal leg of width B lies along the bottom, with the vertical
                        // leg of thickness tw at x = 0 above it.
                        rs.Add(new Rc(0, 0, B, tf)); rs.Add(new Rc(0, tf, tw, H - tf));
                        RectProps(rs, prop);
                        prop.dIx = RectJ(B, tf) + RectJ(tw, H - tf); prop.dEf = Math.Min(1.0, tw * H / prop.dArea);
                        break;
                    }
                case SectForm.Sheet:
                    {
                        // Sheet piles: the properties per metre of wall come from the catalogue.
                        CatSect s = FindSect(strCode, nShape, null, prop.strDBName);
                        // The row is looked up with strCode as the standard and prop.strDBName as
                        // the size name, and must carry a properties triple. This path returns
                        // before the radii below; SetSheetProps sets dRy itself.
                        if (s == null || s.Props == null) return false;
                        SetSheetProps(prop, s);
                        return true;
                    }
                default:
                    return false;
            }
            // The radii divide by dArea, which each branch's dimension checks keep positive. The
            // final test still refuses a non-positive area or shear ratio.
            prop.dRy = Math.Sqrt(prop.dIy / prop.dArea);
            prop.dRz = Math.Sqrt(prop.dIz / prop.dArea);
            return prop.dArea > 0 && prop.dEf > 0;
        }

        static void SetSheetProps(T_SPRO_SECT_PROP_CS p, CatSect s)
        {
            // Props holds area, second moment and section modulus, in that order. The plastic
            // modulus is taken as 1.15 times the elastic one, and the shear ratio is fixed at 0.5.
            p.dArea = p.dAreaTip = s.Props[0]; p.dIy = s.Props[1]; p.dZy = s.Props[2];
            p.dZp = 1.15 * s.Props[2];
            p.dRy = Math.Sqrt(p.dIy / p.dArea);
            p.dEf = 0.5;
        }

        // Bending limits and stiffness of a FLIP beam from its section: My = Zy·σ, Mp = Zp·σ for the
        // plus and minus stresses; E0I = E·Iy with E = 2G(1+ν) of the beam record.
        public void CalcFBeamStiff(uint key, T_SPRO_SECT_PROP_CS prop, T_SPRO_FLIP_BEAM_CS beam)
        {
            if (prop == null || beam == null) return;
            // Moments for each stress sign: Zy = 1e-3, Zp = 1.15e-3 and a plus stress of 235000
            // give dMyP = 235 and dMpP ≈ 270.
            beam.dMyP = prop.dZy * beam.dMPStressP;
            beam.dMpP = prop.dZp * beam.dMPStressP;
            beam.dMyM = prop.dZy * beam.dMPStressM;
            beam.dMpM = prop.dZp * beam.dMPStressM;
            // E is derived from the shear modulus: G = 80000 and ν = 0.3 give E = 208000. Without
            // a positive E and Iy, the stiffness fields are left as they were.
            double e = 2 * beam.dShearE * (1 + beam.dPoi);
            if (e > 0 && prop.dIy > 0)
            {
                beam.dE0I = e * prop.dIy;
                // Only non-positive values get the defaults E0I/100 and E0I/2, so values already
                // entered survive a recalculation.
                if (beam.dE2I <= 0) beam.dE2I = beam.dE0I / 100;
                if (beam.dE1I <= 0) beam.dE1I = beam.dE0I / 2;
            }
        }

        // ---- catalogue ----
        class CatSect { public string[] Std, Shape; public string Sub, Name; public List<double> Dims = new List<double>(); public double[] Props; }
        class CatMatl { public string[] Std, Type; public string Name, Key; public double E, Poisson, UnitWeight, Thermal, Strength; }

        /// <summary>
        /// s_sect doubles as the loaded flag. LoadCatalog assigns it last, after s_matl, so a
        /// non-null s_sect means both lists are filled.
        /// </summary>
        static List<CatSect> s_sect;
        static List<CatMatl> s_matl;

        /// <summary>
        /// A field that fails to parse reads as 0, because TryParse leaves the out value at 0. The
        /// invariant culture fixes '.' as the decimal separator.
        /// </summary>
        static double Num(string s) { double v; double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v); return v; }
        static string[] List(string s) { return s.Split(','); }

        static void LoadCatalog()
        {
            if (s_sect != null) return;
            List<CatSect> sect = new List<CatSect>();
            List<CatMatl> matl = new List<CatMatl>();
            Stream st = typeof(AttrAdapter).Assembly.GetManifestResourceStream("GTS2D_adp.catalog.txt");
            // A missing resource leaves both lists empty, so every later lookup finds nothing
            // instead of failing.
            if (st != null)
                using (StreamReader sr = new StreamReader(st))
                {
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Rows are '|'-separated, as
                        // SECT|standards|shapes|sub|name|dims…|;|area|I|Z or
                        // MATL|standards|types|name|key|E|ν|unit weight|thermal|strength. The
                        // standards, shapes and types columns are comma lists.
                        if (line.StartsWith("#") || line.Trim().Length == 0) continue;
                        string[] f = line.Split('|');
                        if (f[0] == "SECT" && f.Length >= 6)
                        {
                            CatSect s = new CatSect { Std = List(f[1]), Shape = List(f[2]), Sub = f[3].Trim(), Name = f[4].Trim() };
                            int i = 5;
                            // Dimensions run up to a ';' field. The triple is read only when three
                            // fields follow that marker; otherwise Props stays null and
                            // GetSectDBData computes the section from its dimensions.
                            for (; i < f.Length && f[i].Trim() != ";"; i++) s.Dims.Add(Num(f[i]));
                            if (i + 3 < f.Length) s.Props = new double[] { Num(f[i + 1]), Num(f[i + 2]), Num(f[i + 3]) };
                            sect.Add(s);
                        }
                        else if (f[0] == "MATL" && f.Length >= 10)
                            matl.Add(new CatMatl { Std = List(f[1]), Type = List(f[2]), Name = f[3].Trim(), Key = f[4].Trim(), E = Num(f[5]), Poisson = Num(f[6]), UnitWeight = Num(f[7]), Thermal = Num(f[8]), Strength = Num(f[9]) });
                    }
                }
            s_matl = matl;
            s_sect = sect;
        }

        // Enum member names and display names ("_STEEL_PIPE" / "STEEL PIPE") compare alike.
        static string Norm(string s) { return (s ?? "").Trim().TrimStart('_').Replace('_', ' ').ToUpperInvariant(); }

        static bool Has(string[] list, string value)
        {
            string v = Norm(value);
            foreach (string s in list) if (Norm(s) == v) return true;
            return false;
        }

        // A shape column matches a code when one of its names parses to that code.
        static bool HasShape(string[] list, uint nShape)
        {
            foreach (string s in list)
            {
                // Enum.Parse throws ArgumentException for a name D_SHAPE lacks, and such entries
                // are skipped. A numeric entry parses as its code.
                try { if ((uint)(D_SHAPE)Enum.Parse(typeof(D_SHAPE), s.Trim()) == nShape) return true; }
                catch (ArgumentException) { }
            }
            return false;
        }

        // The shape code of a display name (CAttrAdapter.GetShapeName) or member name; 0 if none.
        static uint ShapeCode(string name)
        {
            // Tries the member name and then the display name, both normalised; the first D_SHAPE
            // value in Enum.GetValues order that matches wins.
            string v = Norm(name);
            foreach (D_SHAPE s in Enum.GetValues(typeof(D_SHAPE)))
                if (Norm(s.ToString()) == v || Norm(CAttrAdapter.GetShapeName((int)s)) == v) return (uint)s;
            return 0;
        }

        /// <summary>
        /// A '*' column, or an empty requested sub-shape, matches any row.
        /// </summary>
        static bool SubMatch(string col, string sub) { return col == "*" || string.IsNullOrEmpty(sub) || Norm(col) == Norm(sub); }

        /// <summary>
        /// A null std skips the standard filter. The name is compared exactly, case included, and
        /// the first matching row is returned.
        /// </summary>
        static CatSect FindSect(string std, uint nShape, string sub, string name)
        {
            LoadCatalog();
            if (string.IsNullOrEmpty(name)) return null;
            foreach (CatSect s in s_sect)
                if ((std == null || Has(s.Std, std)) && HasShape(s.Shape, nShape) && SubMatch(s.Sub, sub) && s.Name == name) return s;
            return null;
        }

        static bool MatlTypeMatch(CatMatl m, string type)
        {
            if (Has(m.Type, type)) return true;
            // Other spellings of the same material kind (CONCRETE, STEEL1, ...) by their first word.
            string v = Norm(type);
            foreach (string t in m.Type)
            {
                string n = Norm(t);
                // Beyond exact matches, a catalogue type CONC accepts any requested type starting
                // with CONC (such as CONCRETE1), and STEL accepts any starting with STEEL (such as
                // STEEL1).
                if ((n == "CONC" && v.StartsWith("CONC")) || (n == "STEL" && v.StartsWith("STEEL"))) return true;
            }
            return false;
        }

        // Size names of the catalogue for a standard, shape and sub-shape (the property type is not a filter).
        public void GetSproSizeDBList(string strSproType, string strStd, string strShape, string strSubShape, List<string> sizes)
        {
            if (sizes == null) return;
            sizes.Clear();
            LoadCatalog();
            // Filters by standard, shape code and sub-shape, listing each name once in catalogue
            // order.
            uint shape = ShapeCode(strShape);
            foreach (CatSect s in s_sect)
                if (Has(s.Std, strStd) && HasShape(s.Shape, shape) && SubMatch(s.Sub, strSubShape) && !sizes.Contains(s.Name)) sizes.Add(s.Name);
            if (shape == (uint)D_SHAPE._USER) sizes.Add(TM._LS("IDS_SWX_COMM_USER")); // a user-defined shape has the user's size
        }

        // Dimensions of a catalogue size into prop.dSize, then its properties. An unknown size leaves prop as it is.
        public void GetSectDBData(string strStd, string strShape, string strSubShape, string strSize, T_SPRO_SECT_PROP_CS prop, T_SPRO_MATL_CS matl)
        {
            if (prop == null) return;
            uint shape = ShapeCode(strShape);
            CatSect s = FindSect(strStd, shape, strSubShape, strSize);
            if (s == null) return;
            // Initialize resets the record before the catalogue values go in, and dSize is then
            // padded with zeros to ten entries.
            prop.Initialize();
            prop.strDBName = s.Name;
            if (prop.dSize == null) prop.dSize = new List<double>();
            prop.dSize.Clear();
            prop.dSize.AddRange(s.Dims);
            while (prop.dSize.Count < 10) prop.dSize.Add(0.0);
            // A tabulated properties triple takes precedence. Otherwise CalcSectProp computes the
            // properties, with the standard name passed as its code.
            if (s.Props != null) SetSheetProps(prop, s);
            else CalcSectProp(strStd, shape, prop, matl);
        }

        // Material grades of a standard and material kind: display names and keys.
        public bool GetSproMatlDBList(string strStd, string strType, List<string> names, List<string> keys)
        {
            LoadCatalog();
            if (names != null) names.Clear();
            if (keys != null) keys.Clear();
            int n = 0;
            foreach (CatMatl m in s_matl)
            {
                if (!Has(m.Std, strStd) || !MatlTypeMatch(m, strType)) continue;
                if (names != null) names.Add(m.Name);
                if (keys != null) keys.Add(m.Key);
                n++;
            }
            // True when at least one grade matched. When both lists are given they stay
            // index-aligned.
            return n > 0;
        }

        // Values of a grade (found by name or key) into prop; concrete sets fck, steel the yield stresses.
        public void GetMatlDBData(string strStd, string strType, string strItem, T_SPRO_MATL_PROP_CS prop, int nShape, int nSizeIndex)
        {
            if (prop == null) return;
            LoadCatalog();
            foreach (CatMatl m in s_matl)
            {
                // strItem may be either the display name or the key, and the first matching row
                // wins; an unmatched item leaves prop unchanged.
                if (!Has(m.Std, strStd) || !MatlTypeMatch(m, strType) || (m.Name != strItem && m.Key != strItem)) continue;
                prop.strDBName = strItem;
                prop.dElasticity = m.E;
                prop.dPoissonRatio = m.Poisson;
                prop.dUnitWeight = m.UnitWeight;
                prop.dWeightDensity = m.UnitWeight;
                prop.dThermalCoeff = m.Thermal;
                if (prop.Design == null) prop.Design = new T_SPRO_MATL_DESIGN_CS();
                // Has normalises both sides, so a type list holding CONC or _CONC sets fck. Any
                // other row sets the tension and compression yields to the same strength.
                if (Has(m.Type, "_CONC")) prop.Design.dFck = m.Strength;
                else { prop.Design.dTyield = m.Strength; prop.Design.dCyield = m.Strength; }
                return;
            }
        }

        // Codes (CAttrAdapter.GetSproNationStdName) of the standards that the catalogue holds.
        static List<int> CatalogStds()
        {
            LoadCatalog();
            List<int> r = new List<int>();
            // Codes are probed from 1 up to 63, and the first empty name ends the scan. A code is
            // kept if any section or material row names its standard.
            for (int i = 1; i < 64; i++)
            {
                string n = CAttrAdapter.GetSproNationStdName(i);
                if (string.IsNullOrEmpty(n)) break;
                bool used = false;
                foreach (CatSect s in s_sect) if (Has(s.Std, n)) { used = true; break; }
                if (!used) foreach (CatMatl m in s_matl) if (Has(m.Std, n)) { used = true; break; }
                if (used) r.Add(i);
            }
            return r;
        }

        public void GetSproNationStdListByModule(List<int> stds)
        {
            if (stds == null) return;
            stds.Clear();
            // Lists every standard that the catalogue names, whatever the module.
            stds.AddRange(CatalogStds());
        }

        // For a property type: the standards whose catalogue has sizes of one of the type's shapes.
        public void GetSproNationStdListByModule(int nSproType, List<int> stds)
        {
            if (stds == null) return;
            stds.Clear();
            List<int> shapes = new List<int>();
            // A standard is added once, as soon as one of its section rows carries a shape the
            // property type offers; material rows are not consulted. s_sect is already loaded by
            // CatalogStds.
            GetShapeListBySproType(nSproType, shapes);
            foreach (int code in CatalogStds())
            {
                string n = CAttrAdapter.GetSproNationStdName(code);
                foreach (CatSect s in s_sect)
                {
                    bool hit = false;
                    foreach (int sh in shapes) if (Has(s.Std, n) && HasShape(s.Shape, (uint)sh)) { hit = true; break; }
                    if (hit) { stds.Add(code); break; }
                }
            }
        }
    }
}
