// Stand-in for the outside library BCGSoft (BCGSoft.Controls.Shared.PanelEx): a plain container panel.
using System.Windows.Forms;

namespace BCGSoft.Controls.Shared
{
    public class PanelEx : Panel { }
}
