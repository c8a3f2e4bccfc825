using System;
using System.Windows.Forms;

namespace telmeNex
{
    static class Program
    {
        /// <summary>
        /// Влезна точка на програмата.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new frmMain());
        }
    }
}
