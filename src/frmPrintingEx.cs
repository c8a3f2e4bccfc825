using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace telmeNex
{
    /// <summary>
    /// Draws the attendance report from the Izvestaj and IzvestajStavki tables of the data source:
    /// the header of the first, then one line per row of the second, on as many pages as needed.
    /// It either prints straight away or shows the pages, with a button that prints them.
    /// </summary>
    public class frmPrintingEx : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelKopcinja;
        private System.Windows.Forms.Button btnPecati;
        private System.Windows.Forms.PrintPreviewControl printPreviewControl;
        private System.Drawing.Printing.PrintDocument m_PrintDocument;

        private bool m_DirektnoPecatenje;
        private string m_ImeNaPrinter = string.Empty;
        private DataSet m_DataSource;
        /// <summary>
        /// The next IzvestajStavki row to draw; BeginPrint starts it again at 0.
        /// </summary>
        private int m_SledenaStavka;

        // No bold at the size of the lines: under Mono, printing it beside the regular font turns
        // the digits of the regular one into images in the PDF.
        private Font m_FontNaslov = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Bold);
        private Font m_Font = new Font(FontFamily.GenericSansSerif, 8F);

        // Column titles and widths (points) of a report line, in the order drawn.
        private string[] m_Naslovi = { "Рб", "Датум", "Влез", "Излез", "Присутен", "Редовна", "Прекувремена", "Ноќна", "Смена", "Опис" };
        private string[] m_Koloni = { "RedenBroj", "Datum", "Vlez", "Izlez", "Prisuten", "Redovna", "Prekuvremena", "Nokna", "Smena", "GreskaStatus" };
        private int[] m_Sirini = { 30, 120, 55, 55, 60, 60, 95, 60, 80, 80 };

        public frmPrintingEx()
        {
            InitializeComponent();
            m_PrintDocument = new System.Drawing.Printing.PrintDocument();
            m_PrintDocument.DocumentName = "Извештај";
            m_PrintDocument.DefaultPageSettings.Landscape = true;
            m_PrintDocument.BeginPrint += new PrintEventHandler(m_PrintDocument_BeginPrint);
            m_PrintDocument.PrintPage += new PrintPageEventHandler(m_PrintDocument_PrintPage);
        }

        /// <param name="direktnoPecatenje">true prints at once, false shows the pages</param>
        /// <param name="imeNaPrinter">the printer for printing at once; empty means the default one</param>
        public void SetPrintReportProperties(bool direktnoPecatenje, string imeNaPrinter)
        {
            m_DirektnoPecatenje = direktnoPecatenje;
            m_ImeNaPrinter = imeNaPrinter;
        }

        public void AddDataSource(DataSet dataSource)
        {
            m_DataSource = dataSource;
        }

        public void PrintDocument()
        {
            if (m_DirektnoPecatenje)
            {
                if (m_ImeNaPrinter != string.Empty)
                    m_PrintDocument.PrinterSettings.PrinterName = m_ImeNaPrinter;
                m_PrintDocument.Print();
            }
            else
            {
                printPreviewControl.Document = m_PrintDocument;
            }
        }

        private void btnPecati_Click(object sender, EventArgs e)
        {
            // Mono's preview leaves its own controller on the document, which would draw the pages
            // again instead of printing them.
            m_PrintDocument.PrintController = new StandardPrintController();
            m_PrintDocument.PrinterSettings = new PrinterSettings();
            m_PrintDocument.Print();
        }

        private void m_PrintDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            m_SledenaStavka = 0;
        }

        private void m_PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Drawn in points and as text alone: under Mono, printed text in the default unit, and
            // lines beside text on the preview, land out of place. The margins come in hundredths
            // of an inch.
            Graphics g = e.Graphics;
            g.PageUnit = GraphicsUnit.Point;
            float x = e.MarginBounds.Left * 0.72F;
            float y = e.MarginBounds.Top * 0.72F;
            float dolu = e.MarginBounds.Bottom * 0.72F;
            float visina = m_Font.GetHeight(g) + 3;

            // The header stands on the first page only.
            if (m_SledenaStavka == 0)
            {
                DataRow izvestaj = m_DataSource.Tables["Izvestaj"].Rows[0];
                g.DrawString("Извештај за присуство на работно место", m_FontNaslov, Brushes.Black, x, y);
                y += m_FontNaslov.GetHeight(g) + 8;
                g.DrawString("Картичка: " + izvestaj["VrabotenID"] + "    Име и презиме: " + izvestaj["ImePrezime"]
                    + "    Оддел: " + izvestaj["Oddel"], m_Font, Brushes.Black, x, y);
                y += visina;
                g.DrawString("Период од " + izvestaj["OdDatum"] + " до " + izvestaj["DoDatum"], m_Font, Brushes.Black, x, y);
                y += visina;
                g.DrawString("Вкупно работни часови: " + izvestaj["VkupnoVreme"] + "    Вкупно денови: " + izvestaj["VkupnoDenovi"],
                    m_Font, Brushes.Black, x, y);
                y += visina;
                g.DrawString("Редовна работа: " + izvestaj["VkupnoRedovno"] + "    Прекувремена работа: " + izvestaj["VkupnoPrekuvremeno"]
                    + "    Ноќна работа: " + izvestaj["VkupnoNokno"], m_Font, Brushes.Black, x, y);
                y += visina + 8;
            }

            CrtajLinija(g, m_Naslovi, x, y);
            y += visina + 3;

            DataTable stavki = m_DataSource.Tables["IzvestajStavki"];
            while (m_SledenaStavka < stavki.Rows.Count && y + visina <= dolu)
            {
                DataRow stavka = stavki.Rows[m_SledenaStavka];
                string[] vrednosti = new string[m_Koloni.Length];
                for (int i = 0; i < m_Koloni.Length; i++)
                    vrednosti[i] = stavka[m_Koloni[i]].ToString();
                CrtajLinija(g, vrednosti, x, y);
                y += visina;
                m_SledenaStavka++;
            }

            e.HasMorePages = m_SledenaStavka < stavki.Rows.Count;
        }

        private void CrtajLinija(Graphics g, string[] vrednosti, float x, float y)
        {
            for (int i = 0; i < vrednosti.Length; i++)
            {
                g.DrawString(vrednosti[i], m_Font, Brushes.Black, x, y);
                x += m_Sirini[i];
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelKopcinja = new System.Windows.Forms.Panel();
            this.btnPecati = new System.Windows.Forms.Button();
            this.printPreviewControl = new System.Windows.Forms.PrintPreviewControl();
            this.panelKopcinja.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelKopcinja
            // 
            this.panelKopcinja.Controls.Add(this.btnPecati);
            this.panelKopcinja.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelKopcinja.Name = "panelKopcinja";
            this.panelKopcinja.Size = new System.Drawing.Size(900, 32);
            this.panelKopcinja.TabIndex = 0;
            // 
            // btnPecati
            // 
            this.btnPecati.Image = global::telmeNex.Properties.Resources.printer16x16x256;
            this.btnPecati.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPecati.Location = new System.Drawing.Point(4, 4);
            this.btnPecati.Name = "btnPecati";
            this.btnPecati.Size = new System.Drawing.Size(90, 24);
            this.btnPecati.TabIndex = 0;
            this.btnPecati.Text = "Печати";
            this.btnPecati.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPecati.UseVisualStyleBackColor = true;
            this.btnPecati.Click += new System.EventHandler(this.btnPecati_Click);
            // 
            // printPreviewControl
            // 
            this.printPreviewControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printPreviewControl.Name = "printPreviewControl";
            this.printPreviewControl.TabIndex = 1;
            this.printPreviewControl.Zoom = 0.75D;
            // 
            // frmPrintingEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Controls.Add(this.printPreviewControl);
            this.Controls.Add(this.panelKopcinja);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "frmPrintingEx";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Извештај";
            this.panelKopcinja.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
