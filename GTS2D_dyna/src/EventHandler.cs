/*
 * Turns a command tag from the menu into the form that edits or shows dynamic-analysis data.
 * OnCommand first asks ExistCommandOnCurModule whether the current project module allows these
 * commands. Both methods read the analysis type and method type through DBAdapter's mainAdapter.
 * Some tags open a modal dialog, return its result and dispose it. Others open a modeless window
 * owned by the caller, or bring forward one that is already open. Each new form is named after its
 * tag so that MFormBase.FindFormByName can find it on a later call.
 */
using System;
using System.Windows.Forms;
using GTS2D_adp;
using MLib;

namespace GTS2D_dyna
{
    /// <summary>
    /// Holds no instance state; both methods are static and read the project module again on every
    /// call.
    /// </summary>
    public class EventHandler
    {
        /// <summary>
        /// Vertical offset passed to SetInitPos for every form opened here, so each form opens this
        /// far below the top of its parent.
        /// </summary>
        public static readonly int MENU_HIGHT = 23;
        /// <summary>
        /// Gives true for a dynamic analysis with any method type. Gives true for a pore-pressure
        /// analysis only with FLIP or LIQCA. Gives false for every other case, including when the
        /// module cannot be read.
        /// </summary>
        public static bool ExistCommandOnCurModule(string strCommand)
        {
            DBAdapter pApp = DBAdapter.GetDocPoint();
            // Its result is not checked; the module query below runs whether it succeeds or not.
            pApp.isConnectDB();

            // Both start at 0 and are filled through ref only when GetCurProjModule succeeds.
            uint curAnalTypeMenu = 0, curAnalMethodType = 0;
            if (!pApp.mainAdapter.GetCurProjModule(
                ref curAnalTypeMenu, ref curAnalMethodType)) return false;

            //put any allowable case.
            switch (curAnalTypeMenu)
            {
                // Dynamic analysis allows the commands whatever its method type is.
                case (uint)ANALYSIS_TYPE.DYNAMIC:
                    {
                        return true;
                    }
                // In pore-pressure analysis only FLIP and LIQCA pass; any other method falls to
                // the break and returns false.
                case (uint)ANALYSIS_TYPE.PORE_PRESSURE:
                    {
                        {
                            if (curAnalMethodType == (uint)METHOD_TYPE.FLIP)
                                return true;
                            if (curAnalMethodType == (uint)METHOD_TYPE.LIQCA)
                                return true;
                        }
                        break;
                    }
            }
            // Reached by any analysis type other than dynamic or pore pressure, and by pore
            // pressure with another method.
            return false;
        }
        /// <summary> 주어진 명령에 해당하는 메뉴를 호출한다.
        /// tag        - 명령문자열
        /// key        - 선택할 데이터의 키
        /// </summary>
        public static DialogResult OnCommand(Form Caller, string tag, object key, object initData)
        {
            // A null tag gives None before any database access.
            if (tag == null) return DialogResult.None;
            // In a module that does not allow the commands, nothing opens and the caller gets
            // None.
            if (!ExistCommandOnCurModule(tag))
                return DialogResult.None;

            DBAdapter pApp = DBAdapter.GetDocPoint();
            pApp.isConnectDB();

            uint curAnalTypeMenu = 0, curAnalMethodType = 0;
            // The module is read again here to choose between form variants. Cancel comes back
            // only if this second read fails after the first one in ExistCommandOnCurModule
            // succeeded.
            if (!pApp.mainAdapter.GetCurProjModule(
                    ref curAnalTypeMenu, ref curAnalMethodType)) return DialogResult.Cancel;
            
            // Looked up once before the switch. Only the modeless cases use it; modal cases always
            // create a new form.
            MFormBase mw = MLib.MFormBase.FindFormByName(tag);

            switch(tag)
            {
                // Modal cases share one sequence: name the form after the tag and set SelKey when
                // a key is given. Then place it at the parent's right edge, shifted left by one
                // frame border width and down by MENU_HIGHT. Finally run ShowDialog, whose result
                // is returned after the using block disposes the form. The key must be a boxed
                // uint, or the cast throws InvalidCastException.
                case "RSFUNCTION":
                    {
                        RSFunctionForm pForm = new RSFunctionForm();
                        pForm.Name = tag;
                        if (key != null) pForm.SelKey = (uint)key;
                        pForm.SetInitPos(MFormBaseInitPos.PARENT_RIGHT,
                            -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        using (pForm) return pForm.ShowDialog(Caller);
                    }

                case "RSLOADSET":
                    {
                        RSLoadSetForm pForm = new RSLoadSetForm();
                        pForm.Name = tag;
                        if (key != null) pForm.SelKey = (uint)key;
                        pForm.SetInitPos(MFormBaseInitPos.PARENT_RIGHT,
                            -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        using (pForm) return pForm.ShowDialog(Caller);
                    }
                    
                case "SEISMICFUNCTION":
                    {
                        // In a dynamic module this tag passes the module check but opens nothing
                        // and returns None.
                        if (curAnalTypeMenu != (uint)ANALYSIS_TYPE.PORE_PRESSURE) break;
                        // The FLIP and LIQCA methods each get their own time-history function
                        // form.
                        if (curAnalMethodType == (uint)METHOD_TYPE.FLIP)
                        {                            
                            FLIPTHFunctionForm pForm = new FLIPTHFunctionForm();
                            pForm.Name = tag;
                            if (key != null) pForm.SelKey = (uint)key;
                            pForm.SetInitPos(MFormBaseInitPos.PARENT_RIGHT,
                                -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                            using (pForm) return pForm.ShowDialog(Caller);
                        }
                        else if (curAnalMethodType == (uint)METHOD_TYPE.LIQCA)
                        {                            
                            THFunctionLiqcaForm pForm = new THFunctionLiqcaForm();
                            pForm.Name = tag;
                            if (key != null) pForm.SelKey = (uint)key;
                            pForm.SetInitPos(MFormBaseInitPos.PARENT_RIGHT,
                                -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                            using (pForm) return pForm.ShowDialog(Caller); 
                        }
                        break;
                    }

                case "THFUNCTION":
                    {
                        THFunctionForm pForm = new THFunctionForm();
                        pForm.Name = tag;
                        if (key != null) pForm.SelKey = (uint)key;
                        pForm.SetInitPos(MFormBaseInitPos.PARENT_RIGHT,
                            -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        using (pForm) return pForm.ShowDialog(Caller);
                    }

                case "THLOADSET":
                    {
                        THLoadSetForm pForm = new THLoadSetForm();
                        pForm.Name = tag;
                        if (key != null) pForm.SelKey = (uint)key;
                        pForm.SetInitPos(MFormBaseInitPos.PARENT_RIGHT,
                            -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        using (pForm) return pForm.ShowDialog(Caller);
                    }
                // Unlike SEISMICFUNCTION, this tag also opens a form outside pore pressure. A
                // dynamic module gets the general GoundAccelerationForm from the else branch.
                case "GROUNDACCELERATIONLOAD":
			        {
                        // Pore pressure picks a form by method type. For example, LIQCA opens
                        // GoundAccelerationLiqcaForm.
                        if (curAnalTypeMenu == (uint)ANALYSIS_TYPE.PORE_PRESSURE)
                        {
                            if(curAnalMethodType == (uint)METHOD_TYPE.FLIP)
                            {
                                FLIPGoundAccelerationForm pForm = new FLIPGoundAccelerationForm();
                                pForm.Name = tag;
                                if (key != null) pForm.SelKey = (uint)key;
                                pForm.SetInitPos(MFormBaseInitPos.PARENT_RIGHT,
                                    -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                                using (pForm) return pForm.ShowDialog(Caller);
                            }
                            else if (curAnalMethodType == (uint)METHOD_TYPE.LIQCA)
                            {
                                GoundAccelerationLiqcaForm pForm = new GoundAccelerationLiqcaForm();
                                pForm.Name = tag;
                                if (key != null) pForm.SelKey = (uint)key;
                                pForm.SetInitPos(MFormBaseInitPos.PARENT_RIGHT,
                                    -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                                using (pForm) return pForm.ShowDialog(Caller);
                            }
                            break;
                        }
                        else
                        {
                            GoundAccelerationForm pForm = new GoundAccelerationForm();
                            pForm.Name = tag;
                            if (key != null) pForm.SelKey = (uint)key;
                            pForm.SetInitPos(MFormBaseInitPos.PARENT_RIGHT,
                                -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                            using (pForm) return pForm.ShowDialog(Caller);
                        }
                    } 

			    // Modeless cases return None once the window is open, because Show does not wait
			    // for the user.
			    case "DYNAMICNODALLOAD":
                    // With no open form named DYNAMICNODALLOAD, a new one is shown with Caller as
                    // its owner. Otherwise the existing window is activated, so at most one such
                    // window comes from here. This form and the two boundary forms below get no
                    // SelKey.
                    if (mw == null)
                    {                         
                        DynamicNodalLoadForm pForm = new DynamicNodalLoadForm();
                        pForm.Name = tag;
                        pForm.SetInitPos(MFormBaseInitPos.PARENT_RIGHT,
                            -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        pForm.Show(Caller);
                    }
                    else mw.Activate();
                    break;

                // Same single-window sequence as DYNAMICNODALLOAD, keyed on the name
                // BOUNDARYELEMENT.
                case "BOUNDARYELEMENT":
                    if (mw == null)
                    {
                        AutoBoundaryElemForm pForm = new AutoBoundaryElemForm();
                        pForm.Name = tag;
                        pForm.SetInitPos(MFormBaseInitPos.PARENT_RIGHT,
                            -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        pForm.Show(Caller);
                    }
                    else mw.Activate();
                    break;
                // Kept apart from BOUNDARYELEMENT by its own name, so both windows can be open at
                // once.
                case "BOUNDARYELEMENT2DLN":
                    if (mw == null)
                    {
                        AutoBoundaryElem2DLNForm pForm = new AutoBoundaryElem2DLNForm();
                        pForm.Name = tag;
                        pForm.SetInitPos(MFormBaseInitPos.PARENT_RIGHT,
                            -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        pForm.Show(Caller);
                    }
                    else mw.Activate();
                    break;

                case "THRESULTFUNCTION":
                    if (mw == null)
                    {
                        THResultFuncForm pForm = new THResultFuncForm();
                        pForm.Name = tag;
                        pForm.SetInitPos(MFormBaseInitPos.PARENT_RIGHT,
                            -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        // The key reaches only a newly created window; when the window is already
                        // open, it is activated and the key is dropped.
                        if (key != null)
                            pForm.SelKey = (uint)key;
                        pForm.Show(Caller);
                    }
                    else mw.Activate();
                    break;

                case "THRESULTGRAPH":
                    if (mw == null)
                    {
                        // The graph dialog is opened by mainAdapter rather than by a form created
                        // here, and OK is returned right after that call.
                        pApp.mainAdapter.TimeHistoryGraphDlg();
                        return DialogResult.OK;
                    }
                    else mw.Activate();
                    break;

                // The two output-set windows follow the THRESULTFUNCTION sequence: a key is
                // applied only when a new window is made.
                case "NODEOUTSET":
                    if (mw == null)
                    {
                        NodeOutSetForm pForm = new NodeOutSetForm();
                        pForm.Name = tag;
                        if (key != null)
                            pForm.SelKey = (uint)key;
                        pForm.SetInitPos(MFormBaseInitPos.PARENT_RIGHT,
                                        -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        pForm.Show(Caller);
                    }
                    else mw.Activate();
                    break;

                case "ELEMENTOUTSET":
                    if (mw == null)
                    {
                        ElemOutsetForm pForm = new ElemOutsetForm();
                        pForm.Name = tag;
                        if (key != null)
                            pForm.SelKey = (uint)key;
                        pForm.SetInitPos(MFormBaseInitPos.PARENT_RIGHT,
                                        -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        pForm.Show(Caller);
                    }
                    else mw.Activate();
                    break;
            }
            // Reached by tags not listed above, by every modeless case, and by the variant cases
            // that found no matching method type.
            return DialogResult.None;
        }        
    }
}
