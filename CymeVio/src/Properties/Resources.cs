// The dialogs' images. The art is missing: each is a blank placeholder of the size its name says
// (16, 32), else 64 pixels square.
using System.Drawing;

namespace CymeVio.Properties
{
    /// <summary>
    /// Every member is a read-only static property with no backing field, so nothing is cached
    /// between reads.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// new Bitmap(size, size) gives a square 32-bpp ARGB image; each call makes a new GDI+
        /// object that the caller holds and can dispose.
        /// </summary>
        private static Bitmap Blank(int size) { return new Bitmap(size, size); }

        /// <summary>
        /// The only two 32-pixel images in the class.
        /// </summary>
        internal static Bitmap actl_lemLR_32 { get { return Blank(32); } }
        internal static Bitmap actl_lemRL_32 { get { return Blank(32); } }
        internal static Bitmap AddSub_Case_16 { get { return Blank(16); } }
        internal static Bitmap Analysis_16 { get { return Blank(16); } }
        /// <summary>
        /// Names with no size suffix take the 64-pixel default, and the _jp names follow the same
        /// rule as the names they extend.
        /// </summary>
        internal static Bitmap aset_guide1 { get { return Blank(64); } }
        internal static Bitmap aset_guide1_jp { get { return Blank(64); } }
        internal static Bitmap aset_guide2 { get { return Blank(64); } }
        internal static Bitmap aset_guide2_jp { get { return Blank(64); } }
        internal static Bitmap Attribute_16 { get { return Blank(16); } }
        internal static Bitmap Boundary_16 { get { return Blank(16); } }
        internal static Bitmap ConstructionStage_16 { get { return Blank(16); } }
        internal static Bitmap create_16 { get { return Blank(16); } }
        internal static Bitmap deletesg_16 { get { return Blank(16); } }
        internal static Bitmap down_16 { get { return Blank(16); } }
        internal static Bitmap element_16 { get { return Blank(16); } }
        internal static Bitmap EXT_HD { get { return Blank(64); } }
        internal static Bitmap EXT_S { get { return Blank(64); } }
        internal static Bitmap flip_pressure { get { return Blank(64); } }
        internal static Bitmap Function_16 { get { return Blank(16); } }
        internal static Bitmap Geometry_16 { get { return Blank(16); } }
        internal static Bitmap layer_16 { get { return Blank(16); } }
        internal static Bitmap lemp_ch { get { return Blank(64); } }
        internal static Bitmap lemp_jp { get { return Blank(64); } }
        internal static Bitmap lemp_kr { get { return Blank(64); } }
        internal static Bitmap lemp_us { get { return Blank(64); } }
        internal static Bitmap LimitCircularSurface_StartEnd { get { return Blank(64); } }
        internal static Bitmap LimitCircularSurface_total { get { return Blank(64); } }
        internal static Bitmap Load_16 { get { return Blank(16); } }
        /// <summary>
        /// The Load_ names mix sizes: Load_16 is 16 pixels, and these and the rest of that family
        /// are 64.
        /// </summary>
        internal static Bitmap Load_1DCurveLoad_line { get { return Blank(64); } }
        internal static Bitmap Load_1DCurveLoad_point { get { return Blank(64); } }
        internal static Bitmap Load_1DCurveLoad_rec { get { return Blank(64); } }
        internal static Bitmap Load_1DCurveLoad_strip { get { return Blank(64); } }
        internal static Bitmap Load_linebeam_elem_force_dis { get { return Blank(64); } }
        internal static Bitmap Load_linebeam_force_con { get { return Blank(64); } }
        internal static Bitmap Load_linebeam_force_dis { get { return Blank(64); } }
        internal static Bitmap Load_linebeam_mom { get { return Blank(64); } }
        internal static Bitmap Load_Nodal { get { return Blank(64); } }
        internal static Bitmap Load_SelfWeight { get { return Blank(64); } }
        internal static Bitmap Load_SlopeCurveLoad_dis { get { return Blank(64); } }
        internal static Bitmap Load_SlopeCurveLoad_point { get { return Blank(64); } }
        internal static Bitmap Load_TemperatureGradient { get { return Blank(64); } }
        internal static Bitmap m_n_all { get { return Blank(64); } }
        internal static Bitmap m_n_half { get { return Blank(64); } }
        internal static Bitmap m_n_quat { get { return Blank(64); } }
        internal static Bitmap mesh_16 { get { return Blank(16); } }
        internal static Bitmap mphi_bilenear { get { return Blank(64); } }
        internal static Bitmap mphi_trilenear { get { return Blank(64); } }
        internal static Bitmap NodalLoad_16 { get { return Blank(16); } }
        internal static Bitmap node_16 { get { return Blank(16); } }
        internal static Bitmap open_16 { get { return Blank(16); } }
        internal static Bitmap outset_16 { get { return Blank(16); } }
        internal static Bitmap pd_bilenear { get { return Blank(64); } }
        internal static Bitmap pd_trilenear { get { return Blank(64); } }
        internal static Bitmap pd_user { get { return Blank(64); } }
        internal static Bitmap PF { get { return Blank(64); } }
        internal static Bitmap pile_panel_guide { get { return Blank(64); } }
        internal static Bitmap PreLoading { get { return Blank(64); } }
        internal static Bitmap preview_16 { get { return Blank(16); } }
        internal static Bitmap ProjectInformation_16 { get { return Blank(16); } }
        internal static Bitmap reset_16 { get { return Blank(16); } }
        internal static Bitmap SameSliceLength { get { return Blank(64); } }
        internal static Bitmap SameSliceWidth { get { return Blank(64); } }
        internal static Bitmap sand_panel_guide { get { return Blank(64); } }
        internal static Bitmap SAP { get { return Blank(64); } }
        internal static Bitmap save_16 { get { return Blank(16); } }
        /// <summary>
        /// Each sect_ name is its own 64-pixel property, so reading two of them gives two separate
        /// bitmaps.
        /// </summary>
        internal static Bitmap sect_box { get { return Blank(64); } }
        internal static Bitmap sect_chb { get { return Blank(64); } }
        internal static Bitmap sect_hpile { get { return Blank(64); } }
        internal static Bitmap sect_lsec { get { return Blank(64); } }
        internal static Bitmap sect_PHCPile { get { return Blank(64); } }
        internal static Bitmap sect_pipe { get { return Blank(64); } }
        internal static Bitmap sect_sheet1 { get { return Blank(64); } }
        internal static Bitmap sect_sheet11 { get { return Blank(64); } }
        internal static Bitmap sect_sheet2 { get { return Blank(64); } }
        internal static Bitmap sect_sheet3 { get { return Blank(64); } }
        internal static Bitmap sect_sheet4 { get { return Blank(64); } }
        internal static Bitmap sect_sheet5 { get { return Blank(64); } }
        internal static Bitmap sect_sheet6 { get { return Blank(64); } }
        internal static Bitmap sect_srec { get { return Blank(64); } }
        internal static Bitmap sect_srnd { get { return Blank(64); } }
        internal static Bitmap sect_strand { get { return Blank(64); } }
        internal static Bitmap sect_tsec { get { return Blank(64); } }
        internal static Bitmap sect_user { get { return Blank(64); } }
        internal static Bitmap SelectingYellow_16 { get { return Blank(16); } }
        internal static Bitmap SLFD_Autoregion1 { get { return Blank(64); } }
        internal static Bitmap SLFD_Autoregion2 { get { return Blank(64); } }
        internal static Bitmap SLFK_Comp { get { return Blank(64); } }
        internal static Bitmap soli_load { get { return Blank(64); } }
        internal static Bitmap soli_prev1 { get { return Blank(64); } }
        internal static Bitmap soli_prev2 { get { return Blank(64); } }
        internal static Bitmap soli_region1 { get { return Blank(64); } }
        internal static Bitmap Support_16 { get { return Blank(16); } }
        internal static Bitmap TensionCrack { get { return Blank(64); } }
        internal static Bitmap TH_16 { get { return Blank(16); } }
        internal static Bitmap tri_down { get { return Blank(64); } }
        internal static Bitmap tri_up { get { return Blank(64); } }
        internal static Bitmap UnselectGray_16 { get { return Blank(16); } }
        internal static Bitmap up_16 { get { return Blank(16); } }
        /// <summary>
        /// The last four names end in _16 and so return 16-pixel images.
        /// </summary>
        internal static Bitmap fdni_16 { get { return Blank(16); } }
        internal static Bitmap RS_16 { get { return Blank(16); } }
        internal static Bitmap pile_16 { get { return Blank(16); } }
        internal static Bitmap plsf_16 { get { return Blank(16); } }
    }
}
