using System;
using System.Collections;
using System.Windows.Forms;

namespace telmeNex
{
    /// <summary>
    /// Sorts a list view by the column whose header is clicked, with a comparer of the type given
    /// for that column. A second click on the same column reverses the order.
    /// </summary>
    public class ColumnSort
    {
        private ListView m_ListView;
        private Type[] m_SortTypes;
        private int m_Kolona = -1;
        private bool m_Rastecki = true;

        /// <param name="sortTypes">one IComparer type per column, each with a (int column, bool ascending) constructor</param>
        public ColumnSort(ListView listView, Type[] sortTypes)
        {
            m_ListView = listView;
            m_SortTypes = sortTypes;
            m_ListView.ColumnClick += new ColumnClickEventHandler(ListView_ColumnClick);
        }

        private void ListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            m_Rastecki = (e.Column == m_Kolona) ? !m_Rastecki : true;
            m_Kolona = e.Column;
            // A new sorter sorts the list as it is set.
            m_ListView.ListViewItemSorter = (IComparer)Activator.CreateInstance(m_SortTypes[e.Column], e.Column, m_Rastecki);
        }
    }
}
