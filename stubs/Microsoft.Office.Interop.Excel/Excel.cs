// Stand-in for Excel's automation assembly (Microsoft.Office.Interop.Excel): Excel is a host
// program that cannot run here. It holds only the members that BaseExcelApp and CExportToExcel
// use. The workbook is a real .xls file, read and written through NPOI; Excel's printing is not
// rebuilt, so PrintOut and PrintPreview do nothing.
using System.Collections;
using System.IO;
using NPOI.HSSF.Record.Crypto;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlPlatform
    {
        xlMacintosh = 1,
        xlWindows = 2,
        xlMSDOS = 3
    }

    public class ApplicationClass
    {
        private readonly Workbooks m_Workbooks = new Workbooks();

        public bool Visible { get; set; }
        public bool ScreenUpdating { get; set; }
        public bool DisplayAlerts { get; set; }

        public Workbooks Workbooks
        {
            get { return m_Workbooks; }
        }

        /// <summary>
        /// Nothing runs in the background: a workbook lives only as long as its caller keeps it.
        /// </summary>
        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        /// <summary>
        /// Reads the .xls file, with Password as the open password when one is given. The other
        /// arguments are Excel's options and change nothing here.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format,
            object Password, object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin,
            object Delimiter, object Editable, object Notify, object Converter, object AddToMru,
            object Local, object CorruptLoad)
        {
            string password = Password as string;
            Biff8EncryptionKey.CurrentUserPassword = string.IsNullOrEmpty(password) ? null : password;
            try
            {
                using (FileStream stream = new FileStream(Filename, FileMode.Open, FileAccess.Read))
                {
                    return new Workbook(new HSSFWorkbook(stream), Filename);
                }
            }
            finally
            {
                Biff8EncryptionKey.CurrentUserPassword = null;
            }
        }
    }

    public class Workbook
    {
        private HSSFWorkbook m_Book;
        private string m_FileName;
        private Sheets m_Sheets;

        internal Workbook(HSSFWorkbook book, string fileName)
        {
            m_Book = book;
            m_FileName = fileName;
            m_Sheets = new Sheets(book);
        }

        public object ActiveSheet
        {
            get { return m_Sheets[m_Book.ActiveSheetIndex + 1]; }
        }

        public Sheets Sheets
        {
            get { return m_Sheets; }
        }

        public Sheets Worksheets
        {
            get { return m_Sheets; }
        }

        public void Save()
        {
            SaveCopyAs(m_FileName);
        }

        public void SaveCopyAs(string Filename)
        {
            using (FileStream stream = new FileStream(Filename, FileMode.Create, FileAccess.Write))
            {
                m_Book.Write(stream);
            }
        }

        /// <summary>
        /// Saves first only when SaveChanges is true, to Filename when one is given.
        /// </summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (SaveChanges is bool && (bool)SaveChanges)
            {
                string fileName = Filename as string;
                SaveCopyAs(string.IsNullOrEmpty(fileName) ? m_FileName : fileName);
            }
            m_Book = null;
            m_Sheets = null;
        }
    }

    public class Sheets : IEnumerable
    {
        private readonly HSSFWorkbook m_Book;

        internal Sheets(HSSFWorkbook book)
        {
            m_Book = book;
        }

        public int Count
        {
            get { return m_Book.NumberOfSheets; }
        }

        /// <summary>
        /// 1-based, as in Excel.
        /// </summary>
        public object this[int index]
        {
            get { return new Worksheet(m_Book.GetSheetAt(index - 1)); }
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 1; i <= Count; i++)
                yield return this[i];
        }
    }

    public class Worksheet
    {
        private readonly ISheet m_Sheet;

        internal Worksheet(ISheet sheet)
        {
            m_Sheet = sheet;
        }

        public string Name
        {
            get { return m_Sheet.SheetName; }
        }

        /// <summary>
        /// The cells from Cell1 to Cell2, each an A1-style address.
        /// </summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            return new Range(m_Sheet, CellRangeAddress.ValueOf(Cell1 + ":" + Cell2));
        }

        public void PrintOut(object From, object To, object Copies, object Preview, object ActivePrinter,
            object PrintToFile, object Collate, object PrToFileName)
        {
        }

        public void PrintPreview(object EnableChanges)
        {
        }
    }

    public class Range
    {
        private readonly ISheet m_Sheet;
        private readonly CellRangeAddress m_Address;

        internal Range(ISheet sheet, CellRangeAddress address)
        {
            m_Sheet = sheet;
            m_Address = address;
        }

        /// <summary>
        /// Reads the first cell's text; setting writes the value as text into every cell.
        /// </summary>
        public object Value2
        {
            get
            {
                IRow row = m_Sheet.GetRow(m_Address.FirstRow);
                ICell cell = row == null ? null : row.GetCell(m_Address.FirstColumn);
                return cell == null ? null : cell.ToString();
            }
            set
            {
                for (int r = m_Address.FirstRow; r <= m_Address.LastRow; r++)
                {
                    IRow row = m_Sheet.GetRow(r) ?? m_Sheet.CreateRow(r);
                    for (int c = m_Address.FirstColumn; c <= m_Address.LastColumn; c++)
                    {
                        ICell cell = row.GetCell(c) ?? row.CreateCell(c);
                        cell.SetCellValue(System.Convert.ToString(value));
                    }
                }
            }
        }
    }
}
