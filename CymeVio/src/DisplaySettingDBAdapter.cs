/*
 * Keeps one shared copy of the display options in a wrapper that can read and write members by
 * name, and moves that copy between the connected database, settings files and the settings grid.
 * GetDataFromDB and Redraw load the options from the database, GetData and SetData exchange member
 * values with the grid, and CommitDBADataToDB writes the copy back. GetInstance hands every caller
 * the same object, so loads and edits made through any path change the same data.
 */
using System;
using System.Windows.Forms;
using gdbAdapter;

namespace CymeVio
{
    public class DisplaySettingDBAdapter
    {
        private static DisplaySettingDBAdapter _instance;
        public gdbAdapter.T_DISP_OPT_CS DispData { get { return _data.CS; } set { _data.CS = value; } }

        /// <summary>
        /// The CS member holds the raw options. The string indexer returns a named member group
        /// that GetData and SetData walk.
        /// </summary>
        private T_DISP_OPT_CS_WRAP _data = new T_DISP_OPT_CS_WRAP();
        private DisplaySettingDBAdapter()
        {
        }
        public static DisplaySettingDBAdapter GetInstance()
        {
            if (_instance == null)
            {
                _instance = new DisplaySettingDBAdapter();
            }
            return _instance;
        }

        /// <summary>
        /// Without a database connection nothing is written and false comes back. Otherwise it
        /// returns true as soon as the write is issued.
        /// </summary>
        public bool CommitDBADataToDB()
        {
            GTS2D_adp.DBAdapter doc = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!doc.isConnectDB()) return false;
            doc.mainAdapter.SetDisplayOption(_data.CS, true);
            return true;
        }

        public void Redraw()
        {
            GTS2D_adp.DBAdapter doc = GTS2D_adp.DBAdapter.GetDocPoint();
            if (false == doc.isConnectDB()) return;
            // If the current module cannot be queried, the method returns before the view redraw.
            uint uDocType = 0;
            uint uSubDoc = 0;
            if (false == doc.mainAdapter.GetCurProjModule(ref uDocType, ref uSubDoc)) return;
            // The options are reloaded and the background colour is pushed to the main form only
            // for document type 16. Other types go straight to the view redraw.
            if (16 == uDocType)
            {
                gdbAdapter.T_DISP_OPT_CS dispData = new gdbAdapter.T_DISP_OPT_CS();
                doc.mainAdapter.GetDisplayOption(dispData);
                _data.CS = dispData;
                GTS2D_adp.FormMainBase main = doc.CtrlManager.FormMain;
                if (main == null) return;
                System.Drawing.Color col = new System.Drawing.Color();
                // A gradient background takes its first gradient colour. Otherwise mode 1 gives
                // white, mode 2 gives gray and any other mode gives black.
                if (_data.CS.ViewDisplay.bBackgroundGradation)
                {
                    col = GTS2D_adp.DBAdapter.ConvertColor(_data.CS.ViewDisplay.BackgroundColor1);
                }
                else
                {
                    if (_data.CS.ViewDisplay.nBackgroundColorMode == 1)
                        col = System.Drawing.Color.White;
                    else if (_data.CS.ViewDisplay.nBackgroundColorMode == 2)
                        col = System.Drawing.Color.Gray;
                    else
                        col = System.Drawing.Color.Black;
                }
                main.UpdateFdnPre_BackgroundColor(col);
            }
            doc.postViewAdapter.Redraw();
        }

        public bool GetDataFromDB()
        {
            GTS2D_adp.DBAdapter doc = GTS2D_adp.DBAdapter.GetDocPoint();
            if (false == doc.isConnectDB()) return false;
            gdbAdapter.T_DISP_OPT_CS dispData = new gdbAdapter.T_DISP_OPT_CS();
            doc.mainAdapter.GetDisplayOption(dispData);
            _data.CS = dispData;
            return true;
        }

        public void SetDefaultData()
        {
            _data.Initialize();
        }

        /// <summary>
        /// For each index i, tc[i] yields a member key, and that key then reads the value, so the
        /// array follows member order. Any exception, such as an unknown id or a group that is not
        /// indexable, gives an empty array.
        /// </summary>
        public object[] GetData(DisplaySettingNodeID id)
        {
            try
            {
                String strName = DISP_ID.INSTANCE[id];
                IWRObjectIndexer tc = _data[strName] as IWRObjectIndexer;
                int count = tc.MemberCount;
                object[] objs = new object[count];
                for (int i = 0; i < count; i++)
                {
                    objs[i] = tc[tc[i]];
                }
                return objs;

            }
            catch (Exception)
            {
                return new object[0];
            }
        }
        /// <summary>
        /// Each grid row registered for id writes its own value into the member it names.
        /// Exceptions are not caught here, unlike in GetData.
        /// </summary>
        public void SetData(DisplaySettingNodeID id, object[] values)
        {
            GetInstance();
            String strName = DISP_ID.INSTANCE[id];
            IWRObjectIndexer tc = _data[strName] as IWRObjectIndexer;
            DisplaySettingGridRow[] rows = DisplaySettingGridCtrl.Rows[id];
            int len = rows.Length;
            DisplaySettingGridRow r = null;
            for (int i = 0; i < len; i++)
            {
                r = rows[i];
                tc[r.MemberName] = r.GetValue();
            }
        }

        /// <summary>
        /// The file is read into a fresh object, and the current options are replaced only when
        /// reading succeeds, so a failed open leaves them unchanged.
        /// </summary>
        public bool OpenFile(string fileName)
        {
            DisplaySettingFileManager fileManager = DisplaySettingFileManager.GetInstance();
            T_DISP_OPT_CS dispData = new T_DISP_OPT_CS();
            if(fileManager.OpenFile(fileName, ref dispData))
            {
                _data.CS = dispData;
                return true;
            }            

            return false;
        }

        public bool SaveFile(string fileName)
        {
            DisplaySettingFileManager fileManager = DisplaySettingFileManager.GetInstance();
            return fileManager.SaveFile(fileName, _data.CS);
        }
        /// <summary>
        /// Converting the string to the member's type is left to the file manager.
        /// </summary>
        public bool GetValueByMemberType(ref object Member, string strValue)
        {
            DisplaySettingFileManager fileManager = DisplaySettingFileManager.GetInstance();
            return fileManager.GetValueByMemberType(ref Member, strValue);
        }
    }
}
