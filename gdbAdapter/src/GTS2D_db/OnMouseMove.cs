/*
 * Declares two mouse-move callbacks: an unsafe one over a PostViewWnd pointer, a UInt32 flag and a
 * CPoint, and one over MouseEventArgs.
 */
using System;
using System.Windows.Forms.Design;
namespace GTS2D_db
{
    // Delegate definitions

    public unsafe delegate void OnMouseMoveInternal(
        PostViewWnd *pWnd,
        UInt32 nFlag, 
        CPoint point);

    public delegate void OnMouseMoveDelegate(
        object sender,
        System.Windows.Forms.MouseEventArgs e);
}
