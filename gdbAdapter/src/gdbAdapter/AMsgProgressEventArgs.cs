/*
 * Carries a progress message as an AMSG_PROGRESS kind and one UInt32 value, both fixed in the
 * constructor and exposed through getters only. Nothing in the class ties the meaning of msg_int
 * to the kind.
 */
using System;

namespace gdbAdapter
{
    public delegate void AMsgProgressEventHandler(object sender, AMsgProgressEventArgs e);

    public class AMsgProgressEventArgs : EventArgs
    {
        private AMSG_PROGRESS _amsg;
        private UInt32 _inval;

        public AMSG_PROGRESS msg_type
        {
            get
            {
                return this._amsg;
            }
        }

        public UInt32 msg_int
        {
            get
            {
                return this._inval;
            }
        }

        public AMsgProgressEventArgs(AMSG_PROGRESS amsg, UInt32 inval)
        {
            this._amsg = amsg;
            this._inval = inval;
        }
    }
}
