using System.IO;
using System.Windows.Forms;
using telmeNex.StoreInDataSet;
using Xunit;
using static telmeNex.Tests.Pomosni;

namespace telmeNex.Tests
{
    /// <summary>
    /// "Избор" reads the period's logs; Enter on a card number finds the employee; "Преглед"
    /// pairs the entries and exits and splits the time by shift.
    /// </summary>
    public class PregledTests
    {
        [Fact]
        public void IzborCitaLogoviteIPregledgiDeliVremetoPoSmeni()
        {
            using (new Dijalozi())
            {
                frmMain forma = GlavenProzorec("01.12.2026", "02.12.2026");
                Assert.True(Kontrola<GroupBox>(forma, "grpBoxVraboteni").Enabled);
                Assert.False(Kontrola<GroupBox>(forma, "groupBoxConfig").Enabled);

                Pregled(forma, "0012");
                Assert.Equal("Petar Petrovski", Kontrola<TextBox>(forma, "txtImePrezime").Text);
                ListView redovi = Kontrola<ListView>(forma, "lstViewIzvestaj");
                Assert.Equal(2, redovi.Items.Count);
                // A day shift left an hour after its end: eight regular hours and one overtime.
                Assert.Equal("1.|Dienstag, 01.12.2026|Dep_2|07:00:00|16:00:00|09:00:00|08:00:00|01:00:00||I смена|",
                    TekstNaRed(redovi.Items[0]));
                // An entry with no exit counts ZaboravenStatus hours and says so.
                Assert.Equal("2.|Mittwoch, 02.12.2026|Dep_2|08:00:00|16:00:00|08:00:00|07:00:00|01:00:00||влез во смена|нема излез",
                    TekstNaRed(redovi.Items[1]));
                Assert.Equal("17:00:00", Kontrola<Label>(forma, "lblVkupnoCasovi").Text);
                Assert.Equal("2", Kontrola<Label>(forma, "lblVkupnoDenovi").Text);
                Assert.Equal("15:00:00", Kontrola<Label>(forma, "lblVkupnoRedovno").Text);
                Assert.Equal("02:00:00", Kontrola<Label>(forma, "lblVkupnoPrekuvremeno").Text);
                Assert.Equal("00:00:00", Kontrola<Label>(forma, "lblVkupnoNokna").Text);

                // The escape button under the view clears the rows and the totals.
                ((ctrlListViewButton)Kontrola<UserControl>(forma, "ctrlListViewButton1")).btnEscapeLV.PerformClick();
                Assert.Empty(redovi.Items);
                Assert.Equal("00:00:00", Kontrola<Label>(forma, "lblVkupnoRedovno").Text);
                Assert.Equal("0", Kontrola<Label>(forma, "lblVkupnoDenovi").Text);

                // A night shift across midnight is night time, paired with the next day's exit.
                Pregled(forma, "0034");
                Assert.Equal("Gjorgji Dzhambazov", Kontrola<TextBox>(forma, "txtImePrezime").Text);
                Assert.Single(redovi.Items);
                Assert.Equal("1.|Dienstag, 01.12.2026|Dep_3|23:00:00|07:00:00|08:00:00|||08:00:00|III смена|",
                    TekstNaRed(redovi.Items[0]));
                Assert.Equal("08:00:00", Kontrola<Label>(forma, "lblVkupnoNokna").Text);
                Assert.Equal("1", Kontrola<Label>(forma, "lblVkupnoDenovi").Text);
                forma.Dispose();
            }
        }

        [Fact]
        public void VtoraSmenaAdministracijaIIzlezBezVlez()
        {
            using (new Dijalozi())
            {
                frmMain forma = GlavenProzorec("03.12.2026", "03.12.2026");
                ListView redovi = Kontrola<ListView>(forma, "lstViewIzvestaj");
                ctrlListViewButton kopcinja = (ctrlListViewButton)Kontrola<UserControl>(forma, "ctrlListViewButton1");

                // The second shift's end plus its tolerance passed: the rest is overtime.
                Pregled(forma, "0056");
                Assert.Equal("1.|Donnerstag, 03.12.2026|Dep_4|15:00:00|23:30:00|08:30:00|08:00:00|00:30:00||II смена|",
                    TekstNaRed(redovi.Items[0]));
                kopcinja.btnEscapeLV.PerformClick();

                // The administration's time is not split, and its shift has its own tolerance.
                Pregled(forma, "0078");
                Assert.Equal("1.|Donnerstag, 03.12.2026|Dep_1|08:10:00|16:05:00|07:55:00||||I смена|",
                    TekstNaRed(redovi.Items[0]));
                Assert.Equal("00:00:00", Kontrola<Label>(forma, "lblVkupnoRedovno").Text);
                kopcinja.btnEscapeLV.PerformClick();

                // An exit with no entry before it counts ZaboravenStatus hours back; the day's
                // first exit closes the night before and makes no row.
                Pregled(forma, "0090");
                Assert.Single(redovi.Items);
                Assert.Equal("1.|Donnerstag, 03.12.2026|Dep_2|06:00:00|14:00:00|08:00:00|07:00:00|01:00:00||влез во смена|нема влез",
                    TekstNaRed(redovi.Items[0]));
                forma.Dispose();
            }
        }

        [Fact]
        public void NepoznataKartickaOtvoraListaNaSiteVraboteni()
        {
            int vraboteni = -1;
            using (new Dijalozi(f => { vraboteni = ((frmAllVraboteni)f).lstViewVraboteni.Items.Count; f.Close(); }))
            {
                frmMain forma = GlavenProzorec("01.12.2026", "02.12.2026");
                Kontrola<TextBox>(forma, "txtKartickaBroj").Text = "9999";
                Pritisni(Kontrola<TextBox>(forma, "txtKartickaBroj"), '\r');
                Assert.Equal(2, vraboteni);
                Assert.Equal("", Kontrola<TextBox>(forma, "txtImePrezime").Text);
                forma.Dispose();
            }
        }

        [Fact]
        public void DenSoPrazenRedNeOstanuvaOtvoren()
        {
            using (new Dijalozi())
            {
                frmMain forma = GlavenProzorec("04.12.2026", "04.12.2026");
                // The blank line stops the reading of the day; the file is closed all the same.
                using (new FileStream(Path.Combine(Podatoci, "MSG20261204.txt"), FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }
                forma.Dispose();
            }
        }

        [Fact]
        public void PeriodBezLogoviNeCitaNikogo()
        {
            int vraboteni = -1;
            using (new Dijalozi(f => { vraboteni = ((frmAllVraboteni)f).lstViewVraboteni.Items.Count; f.Close(); }))
            {
                frmMain forma = GlavenProzorec("01.01.2026", "03.01.2026");
                Pritisni(Kontrola<TextBox>(forma, "txtKartickaBroj"), '\r');
                Assert.Equal(0, vraboteni);
                forma.Dispose();
            }
        }
    }
}
