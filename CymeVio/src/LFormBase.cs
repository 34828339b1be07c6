/*
 * Switches a preview in the main view on and off through the document database adapter, sending
 * the stored type with each call. OnPreview toggles it, UpdatePreviewData resets and refills an
 * active preview, and CheckPreviewData turns it off, which also happens when the form closes.
 * Subclasses supply the data by overriding AddPreviewData; call SetPreviewType before the other
 * methods, since the type starts at 0.
 */
using System.Windows.Forms;

using GTS2D_adp;

using gdbAdapter;
using MAF.UI.Forms;
using MAF.UI.Forms.Tree;
using MAF.UI.Forms.Navigator;
using MAF.UI.Forms.Grid;
using MAF.UI.Controller;

namespace CymeVio
{
    public class LFormBase : SFormBase
    {
        /// <summary>
        /// The type passed with every SetPreViewData call.
        /// </summary>
        int _nLabelType;
        protected bool _IsPreviewData = false;

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // An active preview is switched off and redrawn before the base close handling runs.
            CheckPreviewData(true);

            base.OnFormClosed(e);
        }

        protected void SetPreviewType(int labelType)
        {
            _nLabelType = labelType;
        }

        protected void CheckPreviewData(bool IsRedraw)
        {
            if (_IsPreviewData)
            {
                DBAdapter docDB = DBAdapter.GetDocPoint();
                if (!docDB.isConnectDB())
                    return;

                //콕핏의 미리보기 On/Off
                _IsPreviewData = false;
                docDB.mainAdapter.SetPreViewData(_nLabelType, false);

                if (IsRedraw)
                {
                    docDB.mainAdapter.Redraw();
                }
            }
        }

        /// <summary>
        /// 미리보기 데이터 갱신
        /// </summary>
        protected void OnPreview()
        {
            DBAdapter docDB = DBAdapter.GetDocPoint();
            if (!docDB.isConnectDB())
                return;

            //콕핏의 미리보기 On/Off
            docDB.mainAdapter.SetPreViewData(_nLabelType, !_IsPreviewData);

            // Preview was off: the ON flag was just sent, and the state flips only if
            // AddPreviewData succeeds; on failure the view is switched back off.
            if (!_IsPreviewData)  //OFF -> ON
            {
                if (!AddPreviewData())
                {
                    docDB.mainAdapter.SetPreViewData(_nLabelType, false);
                    return;
                }
            }
            else
            {
                docDB.mainAdapter.Redraw();
            }

            _IsPreviewData = !_IsPreviewData;
        }
        protected void UpdatePreviewData()
        {
            if (_IsPreviewData)
            {
                DBAdapter docDB = DBAdapter.GetDocPoint();
                if (!docDB.isConnectDB())
                    return;

                // Off then on clears the old preview before AddPreviewData fills it again; the
                // redraw happens only if adding succeeds.
                docDB.mainAdapter.SetPreViewData(_nLabelType, false);
                docDB.mainAdapter.SetPreViewData(_nLabelType, true);

                if (AddPreviewData())
                    docDB.mainAdapter.Redraw();
            }
        }

        /// <summary>
        /// The default returns false, so without an override OnPreview switches the preview
        /// straight back off.
        /// </summary>
        protected virtual bool AddPreviewData()
        {
            return false;
        }

    }
}
