using System;
using System.Runtime.InteropServices;

namespace GTS2D_db
{
	// Native view window handed to the *Internal delegates by pointer; the managed side only
	// passes it through, so the record holds the window handle.
	[StructLayout(LayoutKind.Sequential)]
	public struct PostViewWnd
	{
		public IntPtr hWnd;
	}

	// Native point (x, y in client pixels) passed by value to the mouse delegates.
	[StructLayout(LayoutKind.Sequential)]
	public struct CPoint
	{
		public int x;
		public int y;

		public CPoint(int x, int y) { this.x = x; this.y = y; }
	}

	// Zoom notification: carries the zoom code the view reports.
	public class ZoomEventArgs : EventArgs
	{
		private int _code;
		public int code { get { return _code; } }

		public ZoomEventArgs(int code) { _code = code; }
	}
}
