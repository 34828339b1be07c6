/*
 * Carries a progress range and position as three UInt32 values fixed at construction, stored with
 * no check that val lies between min and max. It has the same shape as AnimProgressEventArgs but
 * is a separate type, so one cannot be passed where the other is expected.
 */
using System;

namespace gdbAdapter
{
    // 이벤트 핸들러 함수
    public delegate void DBProgressEventHandler(object sender, DBProgressEventArgs e);

    public class DBProgressEventArgs : EventArgs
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


        public DBProgressEventArgs(UInt32 inmin,UInt32 inval,UInt32 inmax)
        {
            this._inmin = inmin;
            this._inval = inval;
            this._inmax = inmax;
        }
    }
}
