/*
 * Presses the export button of the main window over the sample logs for 01.12.2026 to 02.12.2026
 * and checks what lands in a fresh folder. Both outputs hold three rows: two pairs of card 0012
 * and one of card 0034, in a file named 20261201-20261202. The text file packs each row into
 * fixed-width fields. The workbook puts the same values into 13 cells per row, starting at its
 * fifth row. Without an export folder, nothing is written and no message box opens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;
using static telmeNex.Tests.Pomosni;

namespace telmeNex.Tests
{
    /// <summary>
    /// "Експорт за сите": every employee's pairs of the period, to a text file or a workbook,
    /// under the suggested name in ExportFolderPath.
    /// </summary>
    public class ExportTests
    {
        [Fact]
        public void VoTekstEdenRedPoParNaSekojVraboten()
        {
            string papka = NovaPapka();
            using (Dijalozi dijalozi = new Dijalozi(Prifati))
            {
                frmMain forma = GlavenProzorec("01.12.2026", "02.12.2026", papka);
                Kontrola<Button>(forma, "btnExport").PerformClick();
                Assert.Equal(new[] { "Префрлањето на податоци успешно заврши!" }, dijalozi.Poraki);
                forma.Dispose();
            }

            string[] redovi = File.ReadAllLines(Path.Combine(papka, "20261201-20261202.txt"));
            // Each line is the card, the name padded to 50, then the date and department, then
            // eight-character time fields, where an empty field is eight spaces. Then come the
            // shift padded to 13 and a last field padded to 10. In the second line, "влез во
            // смена" and "нема излез" fill exactly 13 and 10 characters, so the widths match the
            // other lines.
            Assert.Equal(new[] {
                "0012" + "Petar Petrovski".PadRight(50) + "01.12.2026Dep_2 07:00:0016:00:0009:00:0008:00:0001:00:00        " + "I смена".PadRight(13) + "".PadRight(10),
                "0012" + "Petar Petrovski".PadRight(50) + "02.12.2026Dep_2 08:00:0016:00:0008:00:0007:00:0001:00:00        " + "влез во смена" + "нема излез",
                "0034" + "Gjorgji Dzhambazov".PadRight(50) + "01.12.2026Dep_3 23:00:0007:00:0008:00:00                08:00:00" + "III смена".PadRight(13) + "".PadRight(10),
            }, redovi);
        }

        [Fact]
        public void VoExcelIstiteRedoviOdPetiRedPodZaglavjeto()
        {
            string papka = NovaPapka();
            List<string> status = new List<string>();
            using (Dijalozi dijalozi = new Dijalozi(Prifati))
            {
                frmMain forma = GlavenProzorec("01.12.2026", "02.12.2026", papka);
                Kontrola<RadioButton>(forma, "radBtnToExcel").Checked = true;
                Kontrola<Label>(forma, "lblStatus").TextChanged += (s, e) => status.Add(((Label)s).Text);
                Kontrola<Button>(forma, "btnExport").PerformClick();
                Assert.Equal(new[] { "Префрлањето на податоци во excel документ успешно заврши!" }, dijalozi.Poraki);
                forma.Dispose();
            }
            // The status label counts employee/row, rows from 1 as the text export does.
            Assert.Equal(new[] { "1/1", "1/2", "2/1", "" }, status);

            // The template's header ends at row index 3 with "Р.бр.", so the three rows fill
            // indices 4 to 6 and LastRowNum is 6.
            ISheet list;
            using (FileStream datoteka = File.OpenRead(Path.Combine(papka, "20261201-20261202.xls")))
                list = new HSSFWorkbook(datoteka).GetSheet("General");
            Assert.Equal("Р.бр.", list.GetRow(3).GetCell(0).StringCellValue);
            Assert.Equal(6, list.LastRowNum);
            string[] prv = new string[13], posleden = new string[13];
            for (int k = 0; k < 13; k++)
            {
                prv[k] = list.GetRow(4).GetCell(k).StringCellValue;
                posleden[k] = list.GetRow(6).GetCell(k).StringCellValue;
            }
            // The first cell numbers the row from 1, and cells 5 to 12 repeat the fields of the
            // matching text line, with the text file's blank fields as empty strings.
            Assert.Equal(new[] { "1", "Dienstag, 01.12.2026", "Dep_2", "0012", "Petar Petrovski", "07:00:00", "16:00:00",
                "09:00:00", "08:00:00", "01:00:00", "", "I смена", "" }, prv);
            Assert.Equal(new[] { "3", "Dienstag, 01.12.2026", "Dep_3", "0034", "Gjorgji Dzhambazov", "23:00:00", "07:00:00",
                "08:00:00", "", "", "08:00:00", "III смена", "" }, posleden);
        }

        [Fact]
        public void BezPapkaZaExportNistoNeSeZapisuva()
        {
            using (Dijalozi dijalozi = new Dijalozi(Prifati))
            {
                frmMain forma = GlavenProzorec("01.12.2026", "02.12.2026");
                Kontrola<Button>(forma, "btnExport").PerformClick();
                // Lets pending window messages run before checking that no message box was
                // recorded.
                Application.DoEvents();
                Assert.Empty(dijalozi.Poraki);
                forma.Dispose();
            }
        }
    }
}
