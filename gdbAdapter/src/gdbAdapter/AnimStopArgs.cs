/*
 * Declares the AnimStop handler and its args, which carry one UInt32 set in the constructor and
 * read through msg_int.
 */
using System;

namespace gdbAdapter
{
    // 이벤트 핸들러 함수
    public delegate void AnimStop(object sender, AnimStopArgs e);

    public class AnimStopArgs : EventArgs
    {
        private UInt32 _inval;
        public UInt32 msg_int
        {
            get
            {
                return this._inval;
            }
        }

        public AnimStopArgs(UInt32 inval)
        {
            this._inval = inval;
        }
    }
}
