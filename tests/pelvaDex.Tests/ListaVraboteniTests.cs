/*
 * Tests the window frmAllVraboteni, opened from the main window's context menu or by Down in the
 * name field, and how its choice fills the card and name fields. Each callback works inside the
 * list before the list closes. It keeps what it sees in locals that the test checks afterwards.
 * KlikNaKolona raises a column click as the mouse would, and Iminja reads the names of column 1 in
 * display order.
 */
using System.Windows.Forms;
using Xunit;
using static telmeNex.Tests.Pomosni;

namespace telmeNex.Tests
{
    /// <summary>
    /// Choosing an employee from the window "Вработени".
    /// </summary>
    public class ListaVraboteniTests
    {
        private static void KlikNaKolona(ListView lista, int kolona)
        {
            Povikaj(lista, "OnColumnClick", new ColumnClickEventArgs(kolona));
        }

        private static string Iminja(ListView lista)
        {
            string iminja = "";
            foreach (ListViewItem red in lista.Items)
                iminja += red.SubItems[1].Text + ";";
            return iminja;
        }

        [Fact]
        public void SiteSeSortiraatIOdbraniotVrabotenGiPolniPolinjata()
        {
            string poRedot = null, nagore = null, nadolu = null, odbran = null;
            using (new Dijalozi(f =>
            {
                ListView lista = ((frmAllVraboteni)f).lstViewVraboteni;
                Assert.Equal("Petar Petrovski;Gjorgji Dzhambazov;", Iminja(lista));
                // The first click on the name column sorts it ascending, so Gjorgji comes first.
                // The second click reverses the order, so Gjorgji comes last.
                KlikNaKolona(lista, 1);
                poRedot = Iminja(lista);
                KlikNaKolona(lista, 1);
                nagore = Iminja(lista);

                ctrlListViewButton kopcinja = (ctrlListViewButton)Kontrola<UserControl>(f, "ctrlListViewButton1");
                // With two rows, two steps down end on 0034 and two steps up end on 0012.
                // btnSelectLVI then hands that row back to the main window's fields.
                Kontrola<Button>(kopcinja, "btnNadolu").PerformClick();
                Kontrola<Button>(kopcinja, "btnNadolu").PerformClick();
                nadolu = lista.SelectedItems[0].Text;
                Kontrola<Button>(kopcinja, "btnNagore").PerformClick();
                Kontrola<Button>(kopcinja, "btnNagore").PerformClick();
                odbran = lista.SelectedItems[0].Text;
                kopcinja.btnSelectLVI.PerformClick();
            }))
            {
                // Item 0 of the context menu lists every employee: two in the sample logs.
                frmMain forma = GlavenProzorec("01.12.2026", "02.12.2026");
                ((ContextMenu)Pole(forma, "contextMenuID")).MenuItems[0].PerformClick();

                Assert.Equal("Gjorgji Dzhambazov;Petar Petrovski;", poRedot);
                Assert.Equal("Petar Petrovski;Gjorgji Dzhambazov;", nagore);
                Assert.Equal("0034", nadolu);
                Assert.Equal("0012", odbran);
                Assert.Equal("0012", Kontrola<TextBox>(forma, "txtKartickaBroj").Text);
                Assert.Equal("Petar Petrovski", Kontrola<TextBox>(forma, "txtImePrezime").Text);
                forma.Dispose();
            }
        }

        [Fact]
        public void BaranjeSporedKartickaIEscapeGiOstavaPolinjata()
        {
            int najdeni = -1;
            using (new Dijalozi(f =>
            {
                ListView lista = ((frmAllVraboteni)f).lstViewVraboteni;
                najdeni = lista.Items.Count;
                lista.Items[0].Selected = true;
                Pritisni(lista, (char)27);
            }))
            {
                frmMain forma = GlavenProzorec("01.12.2026", "02.12.2026");
                // Item 1 searches by card, and "03" matches only 0034. Escape closes the list
                // without a choice, so the typed card stays and the name stays empty.
                Kontrola<TextBox>(forma, "txtKartickaBroj").Text = "03";
                ((ContextMenu)Pole(forma, "contextMenuID")).MenuItems[1].PerformClick();
                Assert.Equal(1, najdeni);
                Assert.Equal("03", Kontrola<TextBox>(forma, "txtKartickaBroj").Text);
                Assert.Equal("", Kontrola<TextBox>(forma, "txtImePrezime").Text);
                forma.Dispose();
            }
        }

        [Fact]
        public void EnterVoListataGoOdbiraRedot()
        {
            using (new Dijalozi(f =>
            {
                ListView lista = ((frmAllVraboteni)f).lstViewVraboteni;
                lista.Items[0].Selected = true;
                Pritisni(lista, '\r');
            }))
            {
                frmMain forma = GlavenProzorec("01.12.2026", "02.12.2026");
                // Down in the name field opens the list for "Dzham", and Enter copies the selected
                // row into both fields.
                Kontrola<TextBox>(forma, "txtImePrezime").Text = "Dzham";
                Kluc(Kontrola<TextBox>(forma, "txtImePrezime"), Keys.Down);
                Assert.Equal("0034", Kontrola<TextBox>(forma, "txtKartickaBroj").Text);
                Assert.Equal("Gjorgji Dzhambazov", Kontrola<TextBox>(forma, "txtImePrezime").Text);
                forma.Dispose();
            }
        }
    }
}
