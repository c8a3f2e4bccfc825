using System;

namespace telmeNex
{
    /**
     * Class represents Excel cell data
     * B1- Alpha, the B is register, and 1 is row.
    **/
    public class ExcelCell
    {
        /// <summary>
        /// Tracks a cell position and gives it as an A1-style address. The start row and column are
        /// kept so the position can be reset.
        /// </summary>
        private int m_StartRow = 1;
        private int m_StartColumn = 1;
        private int m_Column = 1;
        private int m_Row = 1;

        //Table of column Attributes, for numeric conversion for Excel 
        private string[] Letters = { "A", "B", "C", "D", "E", "F", "G", "H", "I", 
                                 "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", 
                                 "T", "U", "V", "W", "X", "Y", "Z"};

        //Constructor
        public ExcelCell()
        {
        }
        //Constructor
        public ExcelCell(int row, int column)
        {
            this.m_Row = row;
            this.m_Column = column;
            this.m_StartRow = row;
            this.m_StartColumn = column;
        }

        //GET Excel String for actual clmn
        private string ColumnToExcelColumn()
        {
            return IntToStr(this.m_Column).Trim();
        }

        public string Cell
        {
            get { return ColumnToExcelColumn() + this.m_Row.ToString(); }
        }

        //REF: http://stackoverflow.com/questions/7705182/how-to-convert-from-integer-to-excel-translated-string
        private string IntToStr(int i)
        {
            string result = string.Empty;
            if ((i >= 1) && (i <= 26))
            {
                return Letters[i - 1];
            }
            else
            {
                if (i > 26)
                {
                    // For 28: (28-1)/26 = 1, which gives A, and (28-1)%26 = 1, which gives B, so
                    // the result is AB.
                    int whole = (i - 1) / 26;
                    result = IntToStr(whole);
                    return result + Letters[(i - 1) % 26];
                }
                else  //  Result should be 'string.Empty' if we pass 0, or any number below
                    return string.Empty;
            }
        }

        public void NextRow()
        {
            this.m_Row += 1;
        }

        public void NextColumn()
        {
            this.m_Column += 1;
        }

        public void ResetRow()
        {
            this.m_Row = this.m_StartRow;
        }

        /// <summary>
        /// Returns to the starting column, not to column 1.
        /// </summary>
        public void ResetColumn()
        {
            this.m_Column = this.m_StartColumn;
        }
    }//END OF CLASS
}
