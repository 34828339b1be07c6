using System.Windows.Forms;

namespace CymeVio
{
}
