/*
 * Carries one UInt32 set at construction. DB_VIEW is also uint-based, so its values convert to and
 * from msg_int by cast.
 */
using System;

namespace gdbAdapter
{
    // 이벤트 핸들러 함수
    public delegate void DBViewEventHandler(object sender, DBViewEventArgs e);

    public class DBViewEventArgs : EventArgs
    {
        private UInt32 _inval;
        public UInt32 msg_int
        {
            get
            {
                return this._inval;
            }
        }

        public DBViewEventArgs(UInt32 inval)
        {
            this._inval = inval;
        }
    }
}
