/*
 * Defines the animation progress phases (_START 0, _STEP 1, _END 2) and args carrying min, val and
 * max as UInt32 values fixed at construction. The args hold no phase. The constructor stores the
 * three numbers as passed without checking that val lies between min and max; being unsigned, none
 * can be negative.
 */
using System;

namespace gdbAdapter
{
    // 프로그레스바 타입
    public enum ANIM_PROGRESS : uint
    {
        _START,
        _STEP,
        _END
    };

    // 이벤트 핸들러 함수
    public delegate void AnimProgressEventHandler(object sender, AnimProgressEventArgs e);

    public class AnimProgressEventArgs : EventArgs
    {
        private UInt32 _inmin;
        private UInt32 _inval;
        private UInt32 _inmax;
        public UInt32 min
        {
            get
            {
                return this._inmin;
            }
        }
        public UInt32 val
        {
            get
            {
                return this._inval;
            }
        }
        public UInt32 max
        {
            get
            {
                return this._inmax;
            }
        }

        public AnimProgressEventArgs(UInt32 inmin, UInt32 inval, UInt32 inmax)
        {
            this._inmin = inmin;
            this._inval = inval;
            this._inmax = inmax;
        }
    }
}
