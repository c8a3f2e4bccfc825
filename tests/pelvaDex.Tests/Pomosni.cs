using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms share one settings file and one display, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace telmeNex.Tests
{
    /// <summary>
    /// What the tests share: the settings file, the sample logs, the main window, and a timer that
    /// answers the modal dialogs the program opens.
    /// </summary>
    static class Pomosni
    {
        public static readonly string Podatoci = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
        public static readonly string Podesuvanja = Path.Combine(Application.StartupPath, "pelvaDex.xml");

        /// <summary>
        /// Writes pelvaDex.xml where the program reads it: the sample logs, the default shifts.
        /// The workbook template goes beside it too, as it ships beside pelvaDex.exe.
        /// </summary>
        public static void ZapisiPodesuvanja(string exportFolder)
        {
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "EXCEL"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EXCEL", "pelvaDex.xls"),
                Path.Combine(Application.StartupPath, "EXCEL", "pelvaDex.xls"), true);
            File.WriteAllText(Podesuvanja,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Connection>\n" +
                "  <FolderPath>" + Podatoci + "</FolderPath>\n  <ZaboravenStatus>8</ZaboravenStatus>\n" +
                "  <ExportFolderPath>" + exportFolder + "</ExportFolderPath>\n" +
                "  <PrvaSmena>07:00:00-15:00:00</PrvaSmena>\n  <VtoraSmena>15:00:00-23:00:00</VtoraSmena>\n" +
                "  <TretaSmena>23:00:00-07:00:00</TretaSmena>\n  <DozvolenoVreme>15</DozvolenoVreme>\n" +
                "  <AdministracijaDept>1</AdministracijaDept>\n  <AdministracijaSmena>08:00:00-16:00:00</AdministracijaSmena>\n" +
                "  <AdministracijaDozvolenoVreme>30</AdministracijaDozvolenoVreme>\n</Connection>\n");
        }

        public static string NovaPapka()
        {
            string papka = Path.Combine(Path.GetTempPath(), "pelvaDex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(papka);
            return papka;
        }

        /// <summary>
        /// The main window, shown, with the period od to do read through "Избор".
        /// </summary>
        public static frmMain GlavenProzorec(string od, string @do, string exportFolder = "")
        {
            ZapisiPodesuvanja(exportFolder);
            frmMain forma = new frmMain();
            forma.Show();
            Kontrola<MaskedTextBox>(forma, "txtOdDatum").Text = od;
            Kontrola<MaskedTextBox>(forma, "txtDoDatum").Text = @do;
            Kontrola<Button>(forma, "btnIzbor").PerformClick();
            return forma;
        }

        /// <summary>
        /// Card number and "Преглед", as a user does after "Избор".
        /// </summary>
        public static void Pregled(frmMain forma, string karticka)
        {
            Kontrola<TextBox>(forma, "txtKartickaBroj").Text = karticka;
            Pritisni(Kontrola<TextBox>(forma, "txtKartickaBroj"), '\r');
            Kontrola<Button>(forma, "btnPregled").PerformClick();
        }

        public static T Kontrola<T>(Control forma, string ime) where T : Control
        {
            return (T)forma.Controls.Find(ime, true)[0];
        }

        public static object Pole(object objekt, string ime)
        {
            return objekt.GetType().GetField(ime, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(objekt);
        }

        /// <summary>
        /// Raises the control's own KeyPress, KeyDown or Leave event, as the keyboard would.
        /// </summary>
        public static void Pritisni(Control kontrola, char kluc)
        {
            Povikaj(kontrola, "OnKeyPress", new KeyPressEventArgs(kluc));
        }

        public static void Kluc(Control kontrola, Keys kluc)
        {
            Povikaj(kontrola, "OnKeyDown", new KeyEventArgs(kluc));
        }

        public static void Napusti(Control kontrola)
        {
            Povikaj(kontrola, "OnLeave", EventArgs.Empty);
        }

        /// <summary>
        /// Calls the control's protected On… method that raises one of its events.
        /// </summary>
        public static void Povikaj(Control kontrola, string metod, EventArgs argumenti)
        {
            kontrola.GetType().GetMethod(metod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(kontrola, new object[] { argumenti });
        }

        public static string TekstNaRed(ListViewItem red)
        {
            List<string> koloni = new List<string>();
            foreach (ListViewItem.ListViewSubItem kolona in red.SubItems)
                koloni.Add(kolona.Text);
            return string.Join("|", koloni);
        }

        /// <summary>
        /// The text of a message box, or null for any other form.
        /// </summary>
        public static string Poraka(Form forma)
        {
            FieldInfo tekst = forma.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return tekst == null ? null : (string)tekst.GetValue(forma);
        }

        /// <summary>
        /// Accepts a file dialog with the name it suggests; closes a message box.
        /// </summary>
        public static void Prifati(Form forma)
        {
            if (Poraka(forma) != null)
                forma.Close();
            else
                ((Button)forma.AcceptButton).PerformClick();
        }

        /// <summary>
        /// Until disposed, hands every modal dialog that opens to odgovor once, from a timer on
        /// this thread, and keeps each message box's text in Poraki. odgovor answers the dialog;
        /// without one, a message box is closed.
        /// </summary>
        public sealed class Dijalozi : IDisposable
        {
            public readonly List<string> Poraki = new List<string>();
            private readonly Timer m_Timer = new Timer();
            private readonly List<Form> m_Videni = new List<Form>();

            public Dijalozi(Action<Form> odgovor = null)
            {
                m_Timer.Interval = 200;
                m_Timer.Tick += delegate
                {
                    foreach (Form forma in new List<Form>(Application.OpenForms.Cast()))
                    {
                        if (!forma.Modal || !forma.Visible || m_Videni.Contains(forma))
                            continue;
                        m_Videni.Add(forma);
                        string poraka = Poraka(forma);
                        if (poraka != null)
                            Poraki.Add(poraka);
                        // Answered after this tick, so that a dialog the answer opens is
                        // answered by later ticks.
                        Form dijalog = forma;
                        if (odgovor != null)
                            dijalog.BeginInvoke((MethodInvoker)delegate { odgovor(dijalog); });
                        else if (poraka != null)
                            dijalog.Close();
                    }
                };
                m_Timer.Start();
            }

            public void Dispose()
            {
                m_Timer.Stop();
                m_Timer.Dispose();
            }
        }

        private static IEnumerable<Form> Cast(this FormCollection formi)
        {
            foreach (Form forma in formi)
                yield return forma;
        }
    }
}
