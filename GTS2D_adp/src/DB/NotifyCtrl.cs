using System.Collections.Generic;

namespace GTS2D_adp
{
    /// <summary>
    /// A dialog that shows model data and wants to hear about changes. lHint is a D_UPDATE code;
    /// for D_UPDATE._BUFFER_AFTER the changed commands and keys are in DBAdapter.UpdateCommand /
    /// UpdateKey (NCurrentBufferSize entries). nDBID and nCMD are 0 for buffered notices.
    /// </summary>
    public interface DBUpdateConnector
    {
        void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel);
    }

    /// <summary>Registry of the dialogs that listen to model changes.</summary>
    public static class NotifyCtrl
    {
        static readonly List<DBUpdateConnector> s_list = new List<DBUpdateConnector>();

        public static void connect(DBUpdateConnector c)
        {
            if (c != null && !s_list.Contains(c)) s_list.Add(c);
        }

        public static void disconnect(DBUpdateConnector c)
        {
            s_list.Remove(c);
        }

        /// <summary>Tells every connected dialog (in connection order) about a change.</summary>
        public static void Broadcast(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            foreach (DBUpdateConnector c in s_list.ToArray())
                if (s_list.Contains(c)) c.notifyUpdate(lHint, nDBID, nCMD, bDirectDrawLabel);
        }
    }
}
