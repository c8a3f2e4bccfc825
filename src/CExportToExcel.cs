/*
 * Writes employee records as rows of a workbook opened through the base class. A caller names the
 * file with AddFileNameAndPath, calls Start, then calls AddVrabotenToExcel once per record. An
 * ExcelCell cursor fixes where each value lands and advances, so consecutive records fill
 * consecutive rows.
 */
using System;
using System.Data.SqlClient;
using Excel = Microsoft.Office.Interop.Excel;

namespace telmeNex
{
    public class CExportToExcel : BaseExcelApp
    {
        private CVraboten m_vraboten;
        /// <summary>
        /// Write cursor shared by every AddVrabotenToExcel call; it is never rewound to its start
        /// row, so reusing the object keeps appending below earlier rows.
        /// </summary>
        private ExcelCell m_FirstCell;

        public CExportToExcel()
        {
            // Data starts at row 5, column A, so rows 1 to 4 are never written.
            this.m_FirstCell = new ExcelCell(5, 1);
        }

        /// <summary>
        /// Requires Start to have run, since it writes through sheet. Thirteen trimmed values fill
        /// columns A to M of the current row; the cursor then moves down one row and back to column
        /// A, so the first call fills A5:M5 and the second A6:M6.
        /// </summary>
        public void AddVrabotenToExcel(CVraboten vraboten)
        {
            this.m_vraboten = vraboten;

            this.iRange = this.sheet.get_Range(this.m_FirstCell.Cell, this.m_FirstCell.Cell);
            this.iRange.Value2 = this.m_vraboten.RedenBroj.ToString().Trim();
            this.m_FirstCell.NextColumn();

            this.iRange = this.sheet.get_Range(this.m_FirstCell.Cell, this.m_FirstCell.Cell);
            // Formatted with the current culture's full day name, followed by day.month.year.
            this.iRange.Value2 = this.m_vraboten.Datum.ToString("dddd, dd.MM.yyyy");
            this.m_FirstCell.NextColumn();

            this.iRange = this.sheet.get_Range(this.m_FirstCell.Cell, this.m_FirstCell.Cell);
            this.iRange.Value2 = this.m_vraboten.VrabotenDepart.Trim();
            this.m_FirstCell.NextColumn();

            this.iRange = this.sheet.get_Range(this.m_FirstCell.Cell, this.m_FirstCell.Cell);
            this.iRange.Value2 = this.m_vraboten.VrabotenID.Trim();
            this.m_FirstCell.NextColumn();

            this.iRange = this.sheet.get_Range(this.m_FirstCell.Cell, this.m_FirstCell.Cell);
            this.iRange.Value2 = this.m_vraboten.VrabotenImePrezime.Trim();
            this.m_FirstCell.NextColumn();

            this.iRange = this.sheet.get_Range(this.m_FirstCell.Cell, this.m_FirstCell.Cell);
            this.iRange.Value2 = this.m_vraboten.VrabotenVlez.Trim();
            this.m_FirstCell.NextColumn();

            this.iRange = this.sheet.get_Range(this.m_FirstCell.Cell, this.m_FirstCell.Cell);
            this.iRange.Value2 = this.m_vraboten.VrabotenIzlez.Trim();
            this.m_FirstCell.NextColumn();

            this.iRange = this.sheet.get_Range(this.m_FirstCell.Cell, this.m_FirstCell.Cell);
            this.iRange.Value2 = this.m_vraboten.VrabotenPrisuten.Trim();
            this.m_FirstCell.NextColumn();

            this.iRange = this.sheet.get_Range(this.m_FirstCell.Cell, this.m_FirstCell.Cell);
            this.iRange.Value2 = this.m_vraboten.VrabotenRedovnaRabota.Trim();
            this.m_FirstCell.NextColumn();

            this.iRange = this.sheet.get_Range(this.m_FirstCell.Cell, this.m_FirstCell.Cell);
            this.iRange.Value2 = this.m_vraboten.VrabotenPrekuvremenaRabota.Trim();
            this.m_FirstCell.NextColumn();

            this.iRange = this.sheet.get_Range(this.m_FirstCell.Cell, this.m_FirstCell.Cell);
            this.iRange.Value2 = this.m_vraboten.VrabotenNocnaRabota.Trim();
            this.m_FirstCell.NextColumn();

            this.iRange = this.sheet.get_Range(this.m_FirstCell.Cell, this.m_FirstCell.Cell);
            this.iRange.Value2 = this.m_vraboten.VrabotenSmena.Trim();
            this.m_FirstCell.NextColumn();

            this.iRange = this.sheet.get_Range(this.m_FirstCell.Cell, this.m_FirstCell.Cell);
            // The last value has no NextColumn after it, so the thirteenth value lands in column
            // M.
            this.iRange.Value2 = this.m_vraboten.VrabotenGreskaStatus.Trim();

            this.m_FirstCell.NextRow();
            this.m_FirstCell.ResetColumn();

        }//END OF METHOD

        public void AddFileNameAndPath(string fileName)
        {
            // Only stores the path; Start opens the file, so this call must come before Start.
            base.m_BaseExcelDocument = fileName;
        }

    }//END OF CLASS
}
