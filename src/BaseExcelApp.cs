/*
 * Wraps one hidden Excel instance around a single existing workbook for subclasses to fill, save
 * and print. A caller sets the document path (and optionally a password), calls Start to launch
 * Excel and open the file, and works through the protected sheet and iRange fields. It then calls
 * Save or SaveToFile and finally Stop. The sheet field starts as the workbook's active sheet and
 * is redirected by ChangeActiveSheet; Print and PrintPreview act on it, while PrintAll and
 * PrintPreviewAll walk every worksheet. Stop, Dispose and the finalizer each quit Excel and force
 * a garbage collection.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;
using System.IO;

namespace telmeNex
{
    public class BaseExcelApp : IDisposable
    {
        /**
         * This class is serving as a base class for further scripts using Excel
         */
        protected Excel.ApplicationClass appExcel;
        protected Excel.Workbook workBook;
        /// <summary>
        /// Target of Print, PrintPreview and subclass writes; null until Start succeeds.
        /// </summary>
        protected Excel.Worksheet sheet;
        /// <summary>
        /// Scratch range that subclasses point at the cell they are writing; Stop and the finalizer
        /// clear it.
        /// </summary>
        protected Excel.Range iRange;

        /// <summary>
        /// Full path of the workbook Start opens; empty after construction, so Start throws until a
        /// subclass assigns it.
        /// </summary>
        protected string m_BaseExcelDocument;
        /// <summary>
        /// Password handed to Workbooks.Open; it is kept after Start(string) sets it, so later
        /// parameterless Start calls reuse it.
        /// </summary>
        protected string m_Password;

        public BaseExcelApp()
        {
            m_BaseExcelDocument = string.Empty;
            m_Password = string.Empty;
        }

        ~BaseExcelApp()
        {
            if (appExcel != null)
                appExcel.Quit();

            this.appExcel = null;
            this.iRange = null;
            this.sheet = null;
            this.workBook = null;

            // Waits for pending finalizers and then collects, with the interop fields already
            // nulled so the wrappers they held can be reclaimed.
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        /// <summary>
        /// Quits Excel without closing the workbook first and leaves workBook, sheet and iRange
        /// set; Stop is the path that closes the workbook.
        /// </summary>
        public void Dispose()
        {
            if (appExcel != null)
                appExcel.Quit();

            this.appExcel = null;

            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        public virtual void Start()
        {
            // The file check comes before Excel is launched, so a missing path never starts an
            // Excel process.
            if (File.Exists(this.m_BaseExcelDocument) == false)
                throw new IOException("BaseExcelDocument:" + this.m_BaseExcelDocument + " could not be found!");

            try
            {
                this.appExcel = new Excel.ApplicationClass();
                // Hidden, with screen updating and alerts off, so opening the file and later
                // writes raise no dialogs.
                this.appExcel.Visible = false;
                this.appExcel.ScreenUpdating = false;
                this.appExcel.DisplayAlerts = false;
                // Opens with ReadOnly false and Editable true, so Save writes back to this same
                // path; the stored password is passed as the open password.
                this.workBook = this.appExcel.Workbooks.Open(this.m_BaseExcelDocument,
                    0,
                    false,
                    5,
                    this.m_Password,
                    "",
                    false,
                    Microsoft.Office.Interop.Excel.XlPlatform.xlWindows,
                    "",
                    true,
                    false,
                    0,
                    true,
                    false,
                    false);
                //Hope we are gonna use only first
                this.sheet = (Excel.Worksheet)this.workBook.ActiveSheet;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public virtual void Start(string Password)
        {
            // Stored before opening, so it also applies to any later parameterless Start.
            this.m_Password = Password;
            this.Start();
        }

        public virtual void SaveToFile(string fileName)
        {
            // Writes a copy to fileName; the open workbook stays tied to m_BaseExcelDocument, so a
            // later Save still targets the original file.
            workBook.SaveCopyAs(fileName);
        }

        public virtual void Save()
        {
            this.workBook.Save();
        }

        /// <summary>
        /// Closes the workbook with unsaved changes discarded, so Save or SaveToFile must come
        /// first; each step checks for null, so a repeated call throws nothing.
        /// </summary>
        public virtual void Stop()
        {
            this.iRange = null;
            this.sheet = null;
            if (workBook != null)
                this.workBook.Close(false, "", null);
            this.workBook = null;

            if (appExcel != null)
                appExcel.Quit();

            this.appExcel = null;
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        protected virtual void PrintSheet(Excel.Worksheet iWorksheet, bool withPreview)
        {
            if (iWorksheet != null)
            {
                // Prints one copy of every page: with no From and To, Excel prints them all.
                iWorksheet.PrintOut(Type.Missing, Type.Missing, 1, withPreview, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
        }

        protected virtual void PrintPreviewSheet(Excel.Worksheet iWorksheet)
        {
            if (iWorksheet != null)
            {
                iWorksheet.PrintPreview(false);
            }
        }

        public virtual void Print(bool withPreview)
        {
            // Requires Start to have run, since appExcel is used here without a null check; Excel
            // is shown only while a preview is requested and hidden again afterwards.
            appExcel.Visible = withPreview;
            if (this.sheet != null)
            {
                this.PrintSheet(this.sheet, withPreview);
            }
            appExcel.Visible = false;
        }

        public virtual void PrintAll(bool withPreview)
        {
            appExcel.Visible = withPreview;
            if (this.workBook != null)
            {
                foreach (Excel.Worksheet iWorksheet in this.workBook.Worksheets)
                {
                    // An error from one sheet is swallowed so the remaining sheets still print.
                    try
                    {
                        this.PrintSheet(iWorksheet, withPreview);
                    }
                    catch
                    {
                    }
                }
            }
            appExcel.Visible = false;
        }

        public virtual void PrintPreview()
        {
            if (this.sheet != null)
            {
                appExcel.Visible = true;
                this.PrintPreviewSheet(this.sheet);
                appExcel.Visible = false;
            }
        }

        public virtual void PrintPreviewAll()
        {
            // Unlike Print, this checks appExcel for null before toggling visibility.
            if (this.appExcel != null) this.appExcel.Visible = true;
            if (this.workBook != null)
            {
                foreach (Excel.Worksheet iWorksheet in this.workBook.Worksheets)
                {
                    try
                    {
                        this.PrintPreviewSheet(iWorksheet);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            if (this.appExcel != null) this.appExcel.Visible = false;
        }
        //We must know how many works sheets, and named we have
        public virtual Excel.Worksheet ChangeActiveSheet(int index)
        {
            Excel.Worksheet ws = null;

            if (this.workBook == null)
                throw new Exception("WorkBook object is null!");

            // Excel sheet indexes are 1-based: with 3 sheets, 1 to 3 pass, while 0 or 4 throw.
            if (index > this.workBook.Sheets.Count || index < 1)
                throw new Exception("Invalid index!");

            ws = (Excel.Worksheet)this.workBook.Sheets[index];
            // The chosen sheet becomes the target of later Print, PrintPreview and subclass
            // writes; Excel's own active sheet is left unchanged.
            this.sheet = ws;
            return ws;
        }

        public virtual Excel.Worksheet ChangeActiveSheet(string sheetName)
        {
            Excel.Worksheet ws = null;
            if (this.workBook == null)
                throw new Exception("WorkBook object is null!");
            // Linear search with C#'s case-sensitive string equality; the first sheet whose name
            // matches wins.
            foreach (Excel.Worksheet iWorksheet in this.workBook.Sheets)
            {
                if (iWorksheet.Name == sheetName)
                {
                    ws = iWorksheet;
                    break;
                }
            }

            if (ws == null)
                throw new Exception(string.Format("Sheet with name: {0} , could not be found!", sheetName));

            this.sheet = ws;
            return ws;
        }
    }
}
