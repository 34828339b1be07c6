/*
 * Declares two key-press callbacks: an unsafe one over a PostViewWnd pointer and three UInt32
 * values, and one over KeyPressEventArgs.
 */
using System;
using System.Windows.Forms.Design;
namespace GTS2D_db
{
    // Delegate definitions

    public unsafe delegate void OnKeyPressInternal(
        PostViewWnd *pWnd,
        UInt32 nChar, 
        UInt32 nRepCnt,
        UInt32 nFlags);

    public delegate void OnKeyPressDelegate(
        object sender, 
        System.Windows.Forms.KeyPressEventArgs e);
}
