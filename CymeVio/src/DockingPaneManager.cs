using BCGSoft.Controls.Shared;
using BCGSoft.ControlBars;
using BCGSoft.Shared;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace CymeVio
{
    public class DockingPaneManager
    {
        #region Member variables

        private DockManager _dockManager;
        private CommandBarManager _commandBarManager;

        private static DockingPaneManager _instance;
        private Size _defaultSize = new Size(640, 480);

        //DataGridImageCell와 같이 버튼형 Cell이 Docking되었을 때 어떤 이벤트를 하나 발생시키는 경우가 있는데 이때 갑자기 화면이 깜박이거나(Disable 함수 추가로 해결)
        //발생시키는 이벤트가 Close Event일 때 DockingPane이 Close되면 DockingPane과 관련된 모든 객체를 Dispose시켜야함(Dispose를 Close 이벤트가 마쳐지기 전에 하려고 하면 null exception이 발생하기 때문에 
        //그래서 Close 이벤트 핸들러를 만들어줘서 Close이벤트가 마친 후 Dispose시킨다.
        //Close 이벤트가마친 후 Dispose시켜야 하는 DockingPane을 추가하는 Hash변수 생성
        private HashSet<DockingPane> _setDockingPaneToBeDisposed = new HashSet<DockingPane>();
        #endregion

        #region Properties

        public DockManager DockManager
        {
            get { return _dockManager; }
        }
        public CommandBarManager CommandBarManager
        {
            get { return _commandBarManager; }
        }

        #endregion

        #region Constructor

        private DockingPaneManager(DockManager dockManager, CommandBarManager commandBarManager)
        {
            _dockManager = dockManager;
            _commandBarManager = commandBarManager;

            // Floating and docking both end in ForceSizeDockingPane, so tab heights are corrected
            // after either move.
            _dockManager.FloatPane += new DockEventHandler(ForceSizeDockingPane);
            _dockManager.DockPane += new DockEventHandler(ForceSizeDockingPane);

            _dockManager.DockingPaneClosed += new DockingPaneClosedEventHandler(OnDockingPaneClosed);

            // A closed main window takes its panes with it; the next main window makes its own instance.
            if (_dockManager.ParentForm != null)
                _dockManager.ParentForm.Disposed += delegate { if (_instance == this) _instance = null; };
        }
        #endregion

        #region Static functions

        /// <summary>
        /// Only the first call's managers are used; later calls, while its main window is open,
        /// return the existing instance and ignore their arguments.
        /// </summary>
        public static DockingPaneManager CreateInstance(DockManager dockManager, CommandBarManager commandBarManager)
        {
            if (_instance == null)
            {
                _instance = new DockingPaneManager(dockManager, commandBarManager);
            }

            return _instance;
        }

        public static DockingPaneManager GetInstance()
        {
            // Returns null until CreateInstance has been called (and once its main window is disposed).
            return _instance;
        }

        #endregion
        #region Member functions

        /// <summary>
        /// Create docking pane and attach control to this.
        /// </summary>
        /// <param name="control">Control to be attached.</param>
        /// <returns>Docking pane object.</returns>
        public DockingPane CreateDockingPane(Control control)
        {
            return CreateDockingPane(control, null, null);
        }
        /// <summary>
        /// Create docking pane and attach control to this.
        /// </summary>
        /// <param name="control">Control to be attached.</param>
        /// <param name="toolbar">ToolBar to use.</param>
        /// <returns>Docking pane object.</returns>
        public DockingPane CreateDockingPane(Control control, Toolbar toolbar)
        {
            return CreateDockingPane(control, null, toolbar);
        }
        /// <summary>
        /// Create docking pane and attach control to this.
        /// </summary>
        /// <param name="control">Control to be attached.</param>
        /// <param name="btmIcon">Bitmap to use.</param>
        /// <returns>Docking pane object.</returns>
        public DockingPane CreateDockingPane(Control control, Bitmap btmIcon)
        {
            return CreateDockingPane(control, btmIcon, null);
        }
        /// <summary>
        /// Create docking pane and attach control to this.
        /// </summary>
        /// <param name="control">Control to be attached.</param>
        /// <param name="btmIcon">Bitmap to use.</param>
        /// <param name="toolbar">ToolBar to use.</param>
        /// <returns>Docking pane object.</returns>
        public DockingPane CreateDockingPane(Control control, Bitmap btmIcon, Toolbar toolbar)
        {
            return CreateDockingPane(control, btmIcon, toolbar, _defaultSize);
        }

        /// <summary>
        /// Create docking pane and attach control to this.
        /// </summary>
        /// <param name="control">Control to be attached.</param>
        /// <param name="btmIcon">Bitmap to use.</param>
        /// <param name="toolbar">ToolBar to use.</param>
        /// <param name="size">Docking pane size.</param>
        /// <returns>Docking pane object.</returns>
        public DockingPane CreateDockingPane(Control control, Bitmap btmIcon, Toolbar toolbar, Size size)
        {
            DockingPane dp = new DockingPane();
            PanelEx panelEx = new PanelEx();

            // Layout stays suspended on all three controls until the pane, panel and control are
            // fully wired, so no layout pass runs on a half-built pane.
            dp.SuspendLayout();
            panelEx.SuspendLayout();
            control.SuspendLayout();

            //AddControl 함수를 할 때 DockingPane의 ContentPanel에 추가하는 것이 아니라 DockingPane에 대해서 runtime exception이 발생한다.
            dp.AddControl(panelEx);

            dp.DockManager = _dockManager;
            dp.Parent = _dockManager.ParentForm;
            dp.Size = size;
            // The pane and panel take the control's Name, which FindDockingPaneByName relies on to
            // locate the pane later.
            dp.Name = control.Name;
            dp.Text = control.Text;
            dp.Visible = true;

            if (btmIcon != null)
            {
                dp.PaneImage = btmIcon;
            }
            if (toolbar != null)
            {
                dp.Toolbar = toolbar;
            }

            _dockManager.ParentForm.Controls.Add(dp);

            panelEx.Name = control.Name;
            panelEx.Controls.Add(control);

            control.Dock = DockStyle.Fill;

            dp.ResumeLayout();
            panelEx.ResumeLayout();
            control.ResumeLayout();

            return dp;
        }
        public DockingPane FindDockingPaneByName(string name)
        {
            // The same string is passed as both lookup keys, so the name must equal the pane's
            // Name as set at creation.
            return _dockManager.FindDockingPane(name, name);
        }

        /// <summary>
        /// Docking pane을 닫을 때 자원을 완전히 해제시킨다. DataGridImageCell과 같이 버튼형 Cell이 Docking되었을 때 어떤 버튼을 클릭했을 때 하나의 이벤트를 발생시키는 경우가 있는데
        /// 이때 버튼 클릭 이벤트가 끝난 후에, 다른 곳에서 CloseAndRelease(CloseAndRelease 함수는 Docking pane을 닫으면서 Dispose시킨다.)를 호출하여 자원을 해제시킨다.
        /// </summary>
        /// <param name="dp"></param>
        public void DisposeWhenClose(DockingPane dp)
        {
            // Adding the same pane twice has no effect because the set keeps one entry per pane;
            // disposal itself waits until OnDockingPaneClosed.
            _setDockingPaneToBeDisposed.Add(dp);
        }

        #region For UI
        public void ShowDockingPane(DockingPane dp)
        {
            dp.Visible = true;
        }
        public void FocusDockingPane(DockingPane dp)
        {
            ShowDockingPane(dp);
            dp.Focus();
        }
        #endregion
        #region For programming

        /// <summary>
        /// The pane is taken out of both docked-bar lists before Dispose so the DockManager keeps
        /// no reference to a disposed pane; the Contains checks make this harmless when the pane
        /// was never docked.
        /// </summary>
        public void DisposeDockingPane(DockingPane dp)
        {
            if (_dockManager.DockedBars.Contains(dp) == true)
                _dockManager.DockedBars.Remove(dp);

            if (_dockManager.AllDockingPanes.Contains(dp) == true)
                _dockManager.AllDockingPanes.Remove(dp);
            
            dp.Dispose();
        }
        public void AttachDockingPane(DockingPaneState state, DockingPane orgDp)
        {
            AttachDockingPane(state, orgDp, null, DockStyle.Fill, false);
        }
        public void AttachDockingPane(DockingPaneState state, DockingPane orgDp, DockingPane targetDp)
        {
            AttachDockingPane(state, orgDp, targetDp, DockStyle.Fill, false);
        }
        public void AttachDockingPane(DockingPaneState state, DockingPane orgDp, DockingPane targetDp, DockStyle dockStyle, bool outerEdge)
        {
            // DockStyle.None gives no place to put the pane, so the call leaves its state
            // unchanged.
            if (dockStyle == DockStyle.None) return;

            switch (state)
            {
                case DockingPaneState.Document:
                    // Document and Floating states only copy the target's recent container, so a
                    // later redock returns next to that target; the pane itself is not moved here.
                    if(targetDp != null)
                        SetRecentDockingContainer(orgDp, targetDp);
                    orgDp.PaneState = DockingPaneState.Document;
                    break;

                case DockingPaneState.DockLeft:
                case DockingPaneState.DockTop:
                    if (targetDp != null)
                    {
                        AttachDockingPaneToTarget(orgDp, targetDp, dockStyle, outerEdge);
                    }
                    else
                    {
                        // Without a target, Fill would mean the whole form, so it becomes Left
                        // (DockTop: Top) docking on the main window.
                        if (dockStyle == DockStyle.Fill)
                            dockStyle = state == DockingPaneState.DockTop ? DockStyle.Top : DockStyle.Left;
                        
                        _dockManager.DockControl(orgDp, dockStyle, true, outerEdge);
                    }
                    orgDp.PaneState = state;
                    break;

                case DockingPaneState.Floating:
                    if (targetDp != null)
                        SetRecentDockingContainer(orgDp, targetDp);
                    orgDp.PaneState = DockingPaneState.Floating;
                    break;
            }
        }
        /// <summary>
        /// DockingPane 내부에 있는 control 반환
        /// </summary>
        /// <param name="pane"></param>
        /// <returns></returns>
        public Control GetControl(DockingPane pane)
        {
            // Index 3 is only a first guess at where the wrapping PanelEx sits among the pane's
            // child controls; when that slot holds something else, the loop below scans every
            // child for the first PanelEx instead.
            PanelEx panelEx = pane.Controls[3] as PanelEx;

            if (panelEx == null)
            {
                foreach (Control control in pane.Controls)
                {
                    if (control is PanelEx)
                    {
                        panelEx = control as PanelEx;
                        break;
                    }
                }

                if (panelEx == null)
                    return null;
            }

            // CreateDockingPane puts exactly one control into the PanelEx, so element 0 is that
            // control; an empty panel yields null rather than an exception.
            if (panelEx.Controls.Count == 0)
                return null;
            else
                return panelEx.Controls[0];
        }
        #endregion
        #endregion
        #region Internal functions

        private void AttachDockingPaneToTarget(DockingPane orgDp, DockingPane targetDp, DockStyle dockStyle, bool outerEdge)
        {
            // A pane inside a tabbed group is replaced by the DockingPane that hosts the group, so
            // docking is done against the outer container and not against a single tab.
            TabbedGroup tabbedGroup = targetDp.GetParentTabbedGroup();            
            DockingPane parentDp;
            if (tabbedGroup != null)
            {
                parentDp = tabbedGroup.Parent as DockingPane;
                if (parentDp != null)
                {
                    targetDp = parentDp;
                }
            }

            //target이 docking되어 있지 않거나 floating 상태인 경우
            if(targetDp.VisibleState == PendingVisibleState.PendHide || targetDp.PaneState == DockingPaneState.Floating || targetDp.PaneState == DockingPaneState.Document || targetDp.IsAutoHideMode)
            {
                if(dockStyle == DockStyle.Fill)
                    dockStyle = DockStyle.Left;
                _dockManager.DockControl(orgDp, dockStyle, true, outerEdge);
                return;
            }

            // Fill, or a target with no dock side, means joining the target as another tab; the
            // pane must be registered as a docked bar before it is attached to the tab window.
            if (dockStyle == DockStyle.Fill || targetDp.CurrentDock == DockStyle.None)
            {
                _dockManager.AddDockedBar(orgDp);
                _dockManager.AttachToTabWnd(orgDp, targetDp);
            }
            else
            {
                // The new pane is capped at half the target's size in each direction, so the
                // target keeps room; for example, a 300x400 target limits a 640x480 pane to
                // 150x200.
                Rectangle boundRectangle = orgDp.Bounds;
                if (targetDp.Width / 2 < boundRectangle.Width) boundRectangle.Width = targetDp.Width / 2;
                if (targetDp.Height / 2 < boundRectangle.Height) boundRectangle.Height = targetDp.Height / 2;
                _dockManager.DockControl(orgDp, dockStyle, boundRectangle, targetDp, true, outerEdge);
            }
        }

        private void SetRecentDockingContainer(DockingPane orgDp, DockingPane targetDp)
        {
            ControlWrapper controlWrapper = null;
            DockingContainer dockingContainer = null;

            TabbedGroup tabbedGroup = targetDp.GetParentTabbedGroup();
            if (tabbedGroup != null)
            {
                DockingPane parentDp = tabbedGroup.Parent as DockingPane;
                if (parentDp != null)
                {
                    targetDp = parentDp;
                }
            }

            controlWrapper = targetDp.GetRecentControlWrapper();
            dockingContainer = targetDp.GetRecentDockingContainer();

            orgDp.SetRecentControlWrapper(controlWrapper);
            orgDp.SetRecentDockingContainer(dockingContainer);
        }
        #endregion

        #region Events

        //DockingPane의 크기가 maximum height이 존재하여 사이즈가 변하지 않는 문제 해결
        private void ForceSizeDockingPane(object sender, DockEventArgs e)
        {
            // Only a pane that contains a tab group is resized; after docking or floating, the
            // active tab's height is set to the group's client height minus the tab strip.
            DockingPane originalPane = e.OriginalPane;
            if (originalPane == null) return;

            if (originalPane.ContainsTabControl)
            {
                TabbedGroup tabGroup = originalPane.EmbeddedControl as TabbedGroup;
                if (tabGroup == null) return;

                DockingPane currentPane = tabGroup.ActiveControl as DockingPane;
                if (currentPane == null) return;

                if (tabGroup.TabStripControl != null)
                    currentPane.Height = tabGroup.ClientSize.Height - tabGroup.TabStripControl.Height;
            }
        }

        
        /// <summary>
        /// DockingPane을 닫고난 후 자원을 해제시킨다. 만약 Close 이벤트 내부에서 DockingPaneManager.DisposeDockingPane(this);라고 자원을 해제시킬 경우
        /// (BCGSoft 내부 코드를 보면 자원을 해제시킨 후, Invalidate(); 이벤트를 발생시키는 코드가 있기 때문에 null exception이 발생한다.
        /// 결국 Dispose시키면 안되고, 이벤트가 끝난 후에 Dispose 시킨다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDockingPaneClosed(object sender, DockingPaneClosedEventArgs e)
        {
            // Disposal runs here rather than inside the pane's own close handling because the
            // docking library still touches the pane after raising its close; disposing earlier
            // leads to a null reference during that later repaint.
            DockingPane dp = e.Pane;
            // Only panes registered through DisposeWhenClose are freed; any other closed pane
            // stays alive and can be shown again.
            if(_setDockingPaneToBeDisposed.Contains(dp))
            {
                // The pane is removed from the set before disposal so the set never holds a
                // disposed pane, and a second close event for the same pane does nothing.
                _setDockingPaneToBeDisposed.Remove(dp);
                this.DisposeDockingPane(dp);
            }
        }
        #endregion
    }
}
