/*
 * Base form that shows or hides a preview overlay for one label type on the document adapter,
 * which subclasses fill through an overridable hook. OnPreview toggles the preview,
 * UpdatePreviewData rebuilds it while shown, and CheckPreviewData clears it, which also happens
 * when the form closes. SetPreviewType should be called first, since the label type otherwise
 * stays zero. Each of these steps does nothing unless the adapter reports a database connection.
 */
namespace CymeVio
{
    using System.Windows.Forms;
    using MLib;
    using GTS2D_adp;

    public class GeomDrawLForm : GeomDrawForm
    {
        /// <summary>
        /// Label type passed to every SetPreViewData call.
        /// </summary>
        private int _nLabelType;
        /// <summary>
        /// True while this form's preview is shown; only OnPreview sets it.
        /// </summary>
        protected bool _IsPreviewData;

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Passes true so the cleared overlay is redrawn away as the form closes.
            this.CheckPreviewData(true);
            base.OnFormClosed(e);
        }

        protected void SetPreviewType(int labelType)
        {
            this._nLabelType = labelType;
        }

        protected void CheckPreviewData(bool IsRedraw)
        {
            if (this._IsPreviewData)
            {
                DBAdapter docPoint = DBAdapter.GetDocPoint();
                if (docPoint.isConnectDB())
                {
                    // Cleared only when connected, so a disconnected call leaves the flag set for
                    // a later try.
                    this._IsPreviewData = false;
                    docPoint.mainAdapter.SetPreViewData(this._nLabelType, false);
                    if (IsRedraw)
                    {
                        docPoint.mainAdapter.Redraw();
                    }
                }
            }
        }

        protected void OnPreview()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB())
            {
                // Sends the opposite of the current state: true when turning on, false when
                // turning off.
                docPoint.mainAdapter.SetPreViewData(this._nLabelType, !this._IsPreviewData);
                if (!this._IsPreviewData)
                {
                    // If the subclass adds nothing, the view is switched back off and the flag
                    // stays unchanged, so the next call tries to turn the preview on again.
                    if (!this.AddPreviewData())
                    {
                        docPoint.mainAdapter.SetPreViewData(this._nLabelType, false);
                        return;
                    }
                }
                else
                {
                    // Turning off, so redraw to remove the overlay from the view.
                    docPoint.mainAdapter.Redraw();
                }
                this._IsPreviewData = !this._IsPreviewData;
            }
        }

        protected void UpdatePreviewData()
        {
            if (this._IsPreviewData)
            {
                DBAdapter docPoint = DBAdapter.GetDocPoint();
                if (docPoint.isConnectDB())
                {
                    // Switching off then on discards the old preview data before AddPreviewData
                    // refills it.
                    docPoint.mainAdapter.SetPreViewData(this._nLabelType, false);
                    docPoint.mainAdapter.SetPreViewData(this._nLabelType, true);
                    // If nothing is added, no redraw happens and the flag stays true.
                    if (this.AddPreviewData())
                    {
                        docPoint.mainAdapter.Redraw();
                    }
                }
            }
        }

        /// <summary>
        /// Returns false by default, so OnPreview never turns a preview on unless a subclass
        /// overrides this.
        /// </summary>
        protected virtual bool AddPreviewData()
        {
            return false;
        }
    }
}
