/*
 * Defines the slide-bar phases, with the same names and values as ANIM_PROGRESS but as a separate
 * type, and args carrying one UInt32 fixed at construction.
 */
using System;

namespace gdbAdapter
{
    // 슬라이드바 타입
    public enum ANIM_SLIDE : uint
    {
        _START,
        _STEP,
        _END
    };

    // 이벤트 핸들러 함수
    public delegate void AnimSlideEventHandler(object sender, AnimSlideEventArgs e);

    public class AnimSlideEventArgs : EventArgs
    {
        private UInt32 _inval;
        public UInt32 msg_int
        {
            get
            {
                return this._inval;
            }
        }

        public AnimSlideEventArgs(UInt32 inval)
        {
            this._inval = inval;
        }
    }
}
