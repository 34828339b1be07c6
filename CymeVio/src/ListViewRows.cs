using System.Windows.Forms;

namespace CymeVio
{
    /// <summary>
    /// Finds a list row by its whole first-column text, case counted, as the lists show stored names and keys (a name
    /// that only starts with another, or differs from it in case, is another row).
    /// </summary>
    internal static class ListViewRows
    {
        public static ListViewItem FindByText(ListView list, string text)
        {
            foreach (ListViewItem item in list.Items)
            {
                if (item.Text == text)
                    return item;
            }
            return null;
        }

        /// <summary>Selects and shows the row with this text; with none, the list is left as it is.</summary>
        public static void SelectByText(ListView list, string text)
        {
            ListViewItem item = FindByText(list, text);
            if (item == null)
                return;
            item.Selected = true;
            item.EnsureVisible();
        }
    }
}
