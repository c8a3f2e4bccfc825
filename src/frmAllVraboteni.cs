/*
 * Shows employees in a two-column list and reports the one the user picks. The caller fills it
 * with FillVraboteniInListView and subscribes to SelectOneVraboten. Enter or the select button
 * raises that event with the chosen employee and then closes the form. Escape or the escape button
 * close it without raising the event.
 */
using System;
using System.Windows.Forms;

namespace telmeNex
{
    public partial class frmAllVraboteni : Form
    {
        public event SelectOneOfAllVraboteniEventHandler SelectOneVraboten;
        private System.Collections.ArrayList m_vratiVraboteni;
        private ColumnSort colSort;
        /// <summary>
        /// One instance is reused for every selection, so each event carries the same object with
        /// its ID and name overwritten.
        /// </summary>
        private CVraboten m_vraboten;

        public frmAllVraboteni()
        {
            InitializeComponent();
            ctrlListViewButton1.ListViewForButton = this.lstViewVraboteni;
            ctrlListViewButton1.btnEscapeLV.Click += new EventHandler(btnEscapeLV_Click);
            ctrlListViewButton1.btnSelectLVI.Click += new EventHandler(btnSelectLVI_Click);
            m_vraboten = new CVraboten();
        }

        public void FillVraboteniInListView(System.Collections.ArrayList vratiVraboteni)
        {
            if (lstViewVraboteni.Items != null)
                lstViewVraboteni.Items.Clear();
            // Each call replaces the earlier list and clears the old rows, so refilling does not
            // add duplicates.
            m_vratiVraboteni = vratiVraboteni;
            ListViewItem lstViewItem;
            foreach (CVraboten vraboten in m_vratiVraboteni)
            {
                lstViewItem = new ListViewItem();
                lstViewItem.Text = vraboten.VrabotenID;
                lstViewItem.SubItems.Add(vraboten.VrabotenImePrezime);
                lstViewItem.SubItems.Add(vraboten.VrabotenDepart);
                lstViewVraboteni.Items.Add(lstViewItem);
            }
            // Sorting is rebuilt after each fill, with text comparison for both columns.
            this.colSort = new ColumnSort(this.lstViewVraboteni,new Type[] {typeof(ListViewTextSort),typeof(ListViewTextSort) });
        }

        private void OnSelectOneOfAllVraboteni()
        {
            if (lstViewVraboteni.SelectedItems.Count > 0)
            {
                if (lstViewVraboteni.SelectedItems != null && lstViewVraboteni.SelectedItems.Count > 0)
                {
                    // MultiSelect is off, so the first selected item is the only one; only the ID
                    // and name are copied.
                    ListViewItem lstViewCR = lstViewVraboteni.SelectedItems[0];
                    m_vraboten.VrabotenID = lstViewCR.Text;
                    m_vraboten.VrabotenImePrezime = lstViewCR.SubItems[1].Text;
                }

                // Nothing is raised when no row is selected, so the form closes silently.
                if (SelectOneVraboten != null)
                    SelectOneVraboten(this, new SelectOneOfAllVraboteniEventArgs(m_vraboten));
            }
        }

        private void btnSelectLVI_Click(object sender, EventArgs e)
        {
            OnSelectOneOfAllVraboteni();
            Close();
        }
        private void btnEscapeLV_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void lstViewVraboteni_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                // Enter takes the same path as the select button.
                case (char)Keys.Return:
                    OnSelectOneOfAllVraboteni();
                    Close();
                    break;
                case (char)Keys.Escape:
                    Close();
                    break;
            }
        }
    }
}
