/*
 * Declares the clear-message handler, whose event carries plain EventArgs and no data.
 */
using System;

namespace gdbAdapter
{
    public delegate void AMsgClearEventHandler(object sender, EventArgs e);
}
