/*
 * Tests the report that "Извештај" opens for the employee chosen with Pregled over the sample
 * logs. Izvestaj presses the button and reads the report form from frmMain's field frmPrintEx,
 * which the last test expects to be null when there is nothing to print. One test prints through
 * to a PDF and reads its text back with pdftotext. The others read the report's data set, or count
 * pages in a print preview. For card 0012, the expected totals are 17:00:00 over 2 days, 15:00:00
 * and 02:00:00.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static telmeNex.Tests.Pomosni;

namespace telmeNex.Tests
{
    /// <summary>
    /// "Извештај" prints the viewed employee's rows and totals, through the PDF printer that
    /// stubs/printer readies.
    /// </summary>
    public class IzvestajTests
    {
        private static Form Izvestaj(frmMain forma)
        {
            Kontrola<Button>(forma, "btnIzvestaj").PerformClick();
            return (Form)Pole(forma, "frmPrintEx");
        }

        private static string PdfTekst(string pdf)
        {
            // "-layout" keeps columns on their lines, and "-" sends the text to standard output.
            // The output is read in full before WaitForExit, so a full pipe cannot stall the
            // process.
            Process pdftotext = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                StandardOutputEncoding = System.Text.Encoding.UTF8
            });
            string tekst = pdftotext.StandardOutput.ReadToEnd();
            pdftotext.WaitForExit();
            return tekst;
        }

        [Fact]
        public void IzvestajotSePecatiVoPdfSoRedoviteIVkupno()
        {
            string pdfPapka = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            // Going one second back allows for file times coarser than the clock, so a PDF written
            // just now still counts.
            DateTime pred = DateTime.Now.AddSeconds(-1);
            using (new Dijalozi())
            {
                frmMain forma = GlavenProzorec("01.12.2026", "02.12.2026");
                Pregled(forma, "0012");
                Form izvestaj = Izvestaj(forma);
                Assert.True(izvestaj.Visible);
                // The pages are shown before the print button is pressed.
                izvestaj.Refresh();
                Application.DoEvents();
                Kontrola<Button>(izvestaj, "btnPecati").PerformClick();
                izvestaj.Close();
                forma.Dispose();
            }

            string pdf = null;
            // Polls up to 60 times at 500 ms, about 30 seconds, for a non-empty PDF written since
            // then. The extra wait afterwards gives the printer time to finish the file.
            for (int i = 0; i < 60 && pdf == null; i++)
            {
                Thread.Sleep(500);
                if (Directory.Exists(pdfPapka))
                    foreach (string datoteka in Directory.GetFiles(pdfPapka, "*.pdf"))
                        if (File.GetLastWriteTime(datoteka) >= pred && new FileInfo(datoteka).Length > 0)
                            pdf = datoteka;
            }
            Assert.NotNull(pdf);
            Thread.Sleep(500);
            string tekst = PdfTekst(pdf);
            // The name must appear in Cyrillic. 17:00:00 is 09:00:00 plus 08:00:00, 15:00:00 is
            // 08:00:00 plus 07:00:00, and 02:00:00 is the two 01:00:00 values added.
            foreach (string del in new[] { "0012", "Петар Петровски", "Dep_2", "01.12.2026", "02.12.2026",
                "07:00:00", "16:00:00", "нема излез", "17:00:00", "15:00:00", "02:00:00" })
                Assert.Contains(del, tekst);
        }

        [Fact]
        public void VkupnoOstanuvaNaPregledanotoPoExport()
        {
            string papka = NovaPapka();
            using (new Dijalozi(Prifati))
            {
                frmMain forma = GlavenProzorec("01.12.2026", "02.12.2026", papka);
                Pregled(forma, "0012");
                Form izvestaj = Izvestaj(forma);
                DataRow pred = ((DataSet)Pole(izvestaj, "m_DataSource")).Tables["Izvestaj"].Rows[0];
                izvestaj.Close();

                Kontrola<Button>(forma, "btnExport").PerformClick();
                izvestaj = Izvestaj(forma);
                DataRow po = ((DataSet)Pole(izvestaj, "m_DataSource")).Tables["Izvestaj"].Rows[0];
                izvestaj.Close();

                Assert.Equal(new object[] { "0012", "Петар Петровски", "Dep_2", "17:00:00", "2", "01.12.2026", "02.12.2026",
                    "15:00:00", "02:00:00", "00:00:00" }, pred.ItemArray);
                // The export runs over every employee, yet the report rebuilt afterwards keeps the
                // viewed card's totals and its two rows.
                Assert.Equal(pred.ItemArray, po.ItemArray);
                Assert.Equal(2, ((DataSet)Pole(izvestaj, "m_DataSource")).Tables["IzvestajStavki"].Rows.Count);
                forma.Dispose();
            }
        }

        [Theory]
        [InlineData(5, 1)]
        [InlineData(60, 2)]
        public void RedoviteSeRedatNaKolkuStraniTrebaat(int redovi, int strani)
        {
            StoreInDataSet.DSStoreParsedTex podatoci = new StoreInDataSet.DSStoreParsedTex();
            podatoci.AddIzvestaj("0012", "Петар Петровски", "Dep_2", "17:00:00", "2", "01.12.2026", "02.12.2026",
                "15:00:00", "02:00:00", "00:00:00");
            for (int i = 1; i <= redovi; i++)
                podatoci.AddIzvestajStavki("Dienstag, 01.12.2026", "07:00:00", "16:00:00", "09:00:00", "", i + ".",
                    "08:00:00", "01:00:00", "", "I смена");
            frmPrintingEx izvestaj = new frmPrintingEx();
            // The report is built straight from a store, without the main window. A
            // PreviewPrintController renders the pages in memory, so the count needs no printer: 5
            // rows fit one page and 60 need two.
            izvestaj.SetPrintReportProperties(false, string.Empty);
            izvestaj.AddDataSource(podatoci);

            System.Drawing.Printing.PrintDocument dokument = (System.Drawing.Printing.PrintDocument)Pole(izvestaj, "m_PrintDocument");
            System.Drawing.Printing.PreviewPrintController pregled = new System.Drawing.Printing.PreviewPrintController();
            dokument.PrintController = pregled;
            dokument.Print();
            Assert.Equal(strani, pregled.GetPreviewPageInfo().Length);
            izvestaj.Dispose();
        }

        [Fact]
        public void BezRedoviPredupreduvaINeOstavaProzorec()
        {
            using (Dijalozi dijalozi = new Dijalozi())
            {
                frmMain forma = GlavenProzorec("02.12.2026", "02.12.2026");
                // Card 0034 has no pair on 02.12.2026, so the list stays empty. The button then
                // shows a warning, and no report form stays open.
                Pregled(forma, "0034");
                Assert.Empty(Kontrola<ListView>(forma, "lstViewIzvestaj").Items);
                Assert.Null(Izvestaj(forma));
                Assert.Equal(new[] { "Проблем при печатење! Обидете се повторно." }, dijalozi.Poraki);
                foreach (Form otvorena in Application.OpenForms)
                    Assert.IsNotType<frmPrintingEx>(otvorena);
                forma.Dispose();
            }
        }
    }
}
