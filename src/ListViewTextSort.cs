/*
 * Compare casts both objects to ListViewItem, compares the sub-item text at m_Kolona under the
 * current culture, and negates the result when m_Rastecki is false.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace telmeNex
{
    /// <summary>
    /// Compares two list view rows by the text of one column.
    /// </summary>
    public class ListViewTextSort : IComparer
    {
        private int m_Kolona;
        private bool m_Rastecki;

        public ListViewTextSort(int kolona, bool rastecki)
        {
            m_Kolona = kolona;
            m_Rastecki = rastecki;
        }

        public int Compare(object x, object y)
        {
            // Sub-item 0 is the item's own text, so column 0 sorts by the first column.
            int rezultat = string.Compare(((ListViewItem)x).SubItems[m_Kolona].Text,
                ((ListViewItem)y).SubItems[m_Kolona].Text, StringComparison.CurrentCulture);
            return m_Rastecki ? rezultat : -rezultat;
        }
    }
}
