/*
 * Drives frmMain before any period is chosen, together with the settings window frmConfig that its
 * menu opens. A Dijalozi timer hands each modal form to a callback. Each test first writes
 * pelvaDex.xml through ZapisiPodesuvanja, so the window opens with known settings. The settings
 * tests compare the file after a save, a cancel, a failed field check and a failed write. The last
 * tests cover disposing the masked field and the exit question that Escape raises in the from-date
 * field.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using static telmeNex.Tests.Pomosni;

namespace telmeNex.Tests
{
    /// <summary>
    /// The main window as it opens, its settings window and the question before leaving.
    /// </summary>
    public class GlavenProzorecTests
    {
        [Fact]
        public void OtvoraSamoSoIzborNaPeriod()
        {
            ZapisiPodesuvanja("");
            frmMain forma = new frmMain();
            forma.Show();
            Assert.Equal("Извештај за присуство на работно место", forma.Text);
            Assert.NotNull(forma.Icon);
            Assert.Equal(2, ((ImageList)Pole(forma, "imageListIcons")).Images.Count);
            // Until a period is chosen, only the settings group can be used; the employee, export
            // and report parts stay disabled.
            Assert.True(Kontrola<GroupBox>(forma, "groupBoxConfig").Enabled);
            Assert.False(Kontrola<GroupBox>(forma, "grpBoxVraboteni").Enabled);
            Assert.False(Kontrola<GroupBox>(forma, "groupBoxExport").Enabled);
            Assert.False(Kontrola<Button>(forma, "btnIzvestaj").Enabled);
            forma.Dispose();
        }

        [Fact]
        public void KonfiguracijaSnimaVoPodesuvanjataIGiCitaPovtorno()
        {
            string procitano = null;
            ZapisiPodesuvanja("/tmp/izvoz");
            frmMain forma = new frmMain();
            forma.Show();
            ToolStripMenuItem konfiguracija = (ToolStripMenuItem)Pole(forma, "ToolStripMenuItemConfig");
            using (new Dijalozi(f =>
            {
                // The shown values come from the file written above: the first shift starts at
                // 07:00:00 and the third shift ends at that time.
                Assert.Equal("07:00:00", Kontrola<MaskedTextBox>(f, "txtPrvaSmenaOd").Text);
                Assert.Equal("07:00:00", Kontrola<MaskedTextBox>(f, "txtTretaSmenaDo").Text);
                Assert.Equal("/tmp/izvoz", Kontrola<TextBox>(f, "txtExport").Text);
                Kontrola<TextBox>(f, "txtStatusCasovi").Text = "6";
                Kontrola<MaskedTextBox>(f, "txtVtoraSmenaDo").Text = "22:30:00";
                // The administration's shift may be left blank.
                Kontrola<MaskedTextBox>(f, "txtAdminSmenaOd").Text = "";
                Kontrola<MaskedTextBox>(f, "txtAdminSmenaDo").Text = "";
                // Saving writes the edits back to the file. txtStatusCasovi becomes
                // ZaboravenStatus, and the second shift keeps its 15:00:00 start from the file
                // with the new end. The blank administration shift becomes an empty element.
                Kontrola<Button>(f, "btnSave").PerformClick();
            }))
            {
                konfiguracija.PerformClick();
            }
            string xml = File.ReadAllText(Podesuvanja);
            Assert.Contains("<ZaboravenStatus>6</ZaboravenStatus>", xml);
            Assert.Contains("<VtoraSmena>15:00:00-22:30:00</VtoraSmena>", xml);
            Assert.Contains("<ExportFolderPath>/tmp/izvoz</ExportFolderPath>", xml);
            Assert.Contains("<AdministracijaSmena />", xml);

            // A second opening reads the file again, so the 6 saved above must come back; Cancel
            // leaves the file as it is.
            using (new Dijalozi(f =>
            {
                procitano = Kontrola<TextBox>(f, "txtStatusCasovi").Text;
                Kontrola<Button>(f, "btnCancel").PerformClick();
            }))
            {
                konfiguracija.PerformClick();
            }
            Assert.Equal("6", procitano);
            forma.Dispose();
        }

        [Fact]
        public void PraznoPoleStatusCasoviPredupreduva()
        {
            ZapisiPodesuvanja("");
            string podesuvanja = File.ReadAllText(Podesuvanja);
            frmMain forma = new frmMain();
            forma.Show();
            using (Dijalozi dijalozi = new Dijalozi(f =>
            {
                // Two dialogs open here: the settings window, and the message box its check shows
                // when the empty field is left. The else branch closes the message box.
                if (f is frmConfig)
                {
                    Kontrola<TextBox>(f, "txtStatusCasovi").Text = "";
                    Napusti(Kontrola<TextBox>(f, "txtStatusCasovi"));
                    Kontrola<Button>(f, "btnCancel").PerformClick();
                }
                else
                {
                    f.Close();
                }
            }))
            {
                ((ToolStripMenuItem)Pole(forma, "ToolStripMenuItemConfig")).PerformClick();
                Assert.Equal(new[] { "Мора да внесете цел број." }, dijalozi.Poraki);
            }
            // Cancelling after the warning must leave the file exactly as written.
            Assert.Equal(podesuvanja, File.ReadAllText(Podesuvanja));
            forma.Dispose();
        }

        [Fact]
        public void NesnimeniPodesuvanjaPredupreduvaat()
        {
            ZapisiPodesuvanja("");
            frmMain forma = new frmMain();
            forma.Show();
            try
            {
                using (Dijalozi dijalozi = new Dijalozi(f =>
                {
                    if (f is frmConfig)
                    {
                        // The settings file cannot be written where a folder stands in its place.
                        File.Delete(Podesuvanja);
                        Directory.CreateDirectory(Podesuvanja);
                        Kontrola<Button>(f, "btnSave").PerformClick();
                    }
                    else
                    {
                        f.Close();
                    }
                }))
                {
                    ((ToolStripMenuItem)Pole(forma, "ToolStripMenuItemConfig")).PerformClick();
                    Assert.Equal(new[] { "Конфигурацијата не е снимена!" }, dijalozi.Poraki);
                }
            }
            finally
            {
                // The folder must go, so that later tests can write the settings file at the same
                // path.
                if (Directory.Exists(Podesuvanja))
                    Directory.Delete(Podesuvanja);
                forma.Dispose();
            }
        }

        [Fact]
        public void MaskiranoPoleSeOslobodvaIPrekuIDisposable()
        {
            maskedtxtControl pole = new maskedtxtControl();
            // Leaving the using block disposes the field through IDisposable, just as a direct
            // Dispose call would.
            using (pole)
            {
            }
            Assert.True(pole.IsDisposed);
        }

        [Theory]
        [InlineData("btnNe", false)]
        [InlineData("btnDa", true)]
        public void EscapeVoOdDatumPrasuvaZaIzlez(string kopce, bool zatvoreno)
        {
            string naslov = null, prasanje = null;
            ZapisiPodesuvanja("");
            frmMain forma = new frmMain();
            forma.Show();
            using (new Dijalozi(f =>
            {
                naslov = f.Text;
                prasanje = Kontrola<Label>(f, "lblPrasanje").Text;
                Kontrola<Button>(f, kopce).PerformClick();
            }))
            {
                // Character 27 is Escape. It raises a question titled "Излез" that names pelvaDex;
                // "btnNe" keeps the window, while "btnDa" closes and disposes it.
                Pritisni(Kontrola<MaskedTextBox>(forma, "txtOdDatum"), (char)27);
            }
            Assert.Equal("Излез", naslov);
            Assert.Contains("pelvaDex", prasanje);
            Assert.Equal(zatvoreno, forma.IsDisposed);
            // Disposes again for the "btnNe" case, where the window is still open.
            forma.Dispose();
        }
    }
}
