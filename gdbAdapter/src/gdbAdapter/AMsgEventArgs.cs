/*
 * Defines the message, progress and chart kind codes, and the args that carry a general message
 * kind with its text. Members take implicit values from 0, so AMSG_MSG_CLEAR, AMSG_PRG_RANGE and
 * AMSG_CHART_TITLE are each type's zero value.
 */
using System;

namespace gdbAdapter
{
    // 메시지 타입
    public enum AMSG_MESSAGE : uint
    {
        AMSG_MSG_CLEAR,
        AMSG_MSG_ANAL,
        AMSG_MSG_SUMR_OK,
        AMSG_MSG_SUMR_NG,
        AMSG_MSG_END,
        AMSG_MSG_ERROR,
        AMSG_MSG_WARNING,
        AMSG_MSG_NOTICE,
    };

    // 프로그레스바 타입
    public enum AMSG_PROGRESS : uint
    {
        AMSG_PRG_RANGE,
        AMSG_PRG_STEP,
    };


    // 차트 타입    
    public enum AMSG_CHART : uint
    {
        AMSG_CHART_TITLE,
        AMSG_CHART_VALUE
    };

    // 이벤트 핸들러 함수
    public delegate void AMsgEventHandler(object sender, AMsgEventArgs e);

    public class AMsgEventArgs : EventArgs
    {
        private AMSG_MESSAGE _amsg;
        private String _instr;

        public AMSG_MESSAGE msg_type
        {
            get
            {
                return this._amsg;
            }
        }

        public String msg_str
        {
            get
            {
                return this._instr;
            }
        }

        /// <summary>
        /// Both values are kept as passed. instr may be null, and msg_str then returns null.
        /// </summary>
        public AMsgEventArgs(AMSG_MESSAGE amsg, String instr)
        {
            this._amsg = amsg;
            this._instr = instr;
        }
    }
}
