/*
 * Declares ProbeKindOfChange, a global enum of change kinds numbered 0 to 5, and two zoom
 * callbacks: one over a PostViewWnd pointer and int code, one over ZoomEventArgs.
 */
using System;
using System.Windows.Forms.Design;
using System.Windows.Forms;

using gdbAdapter;

public enum ProbeKindOfChange
{
    None = 0,
    Add = 1,
    Del = 2,
    DelAll = 3,
    Visible = 4,
    Text = 5
};

namespace GTS2D_db
{
    // Delegate definitions


    public unsafe delegate void OnZoomEventInternal(
        PostViewWnd *pWnd,
        int code);


    public delegate void OnZoomEventDelegate(object sender, ZoomEventArgs e);
}
