/*
 * Declares two key-down callbacks: an unsafe one over a PostViewWnd pointer and three UInt32
 * values, and one over KeyEventArgs.
 */
using System;
using System.Windows.Forms.Design;
namespace GTS2D_db
{
    // Delegate definitions

    public unsafe delegate void OnKeyDownInternal(
        PostViewWnd *pWnd,
        UInt32 nChar, 
        UInt32 nRepCnt,
        UInt32 nFlags);

    public delegate void OnKeyDownDelegate(
        object sender,
        System.Windows.Forms.KeyEventArgs e);
}
