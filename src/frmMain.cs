/*
 * Shows, prints and exports attendance for employees, built from one MSG text file per day.
 * btnIzbor_Click reads the chosen period's files into dsParsedText. An employee is then picked by
 * card number or name, and btnPregled_Click runs ParsedTextPregled, which pairs that employee's
 * INT and EXT records day by day. Each pair is split into regular, overtime and night time by
 * VratiRedovnaRabota and VratiNoknaRabota, and ProveriRabotnaSmena gives its shift label. Rows go
 * to lstViewIzvestaj and m_AllVraboteni, and totals go through the m_vkupno fields to the labels,
 * which PecatiIzvestaj prints from; the export button runs the same pairing through
 * ParsedTextForExport for each employee returned by dsParsedText.ReturnVraboteni. Shift times and
 * tolerances come from the CXML settings in m_xml, which the constructor loads before anything
 * else runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Text;
using telmeNex.StoreInDataSet;

namespace telmeNex
{
	/// <summary>
	/// Main window. Its group boxes gate which step the user can take: groupBoxConfig chooses and
	/// loads the period, grpBoxVraboteni picks the employee and runs the view, and groupBoxExport
	/// exports every loaded employee.
	/// </summary>
	public class frmMain : System.Windows.Forms.Form
	{
        /// <summary>
        /// Holds every parsed log line of the loaded period and the employee list built by
        /// AddVraboteni. ParseTextANDFillVraboteni fills it, the pairing methods query it by ID and
        /// day, and it is cleared when the user goes back to the date choice.
        /// </summary>
        private DSStoreParsedTex dsParsedText;

        /// <summary>
        /// The chosen period, set by KontrolaNaDatum (and odDatum also by Enter in txtOdDatum). The
        /// loading, pairing and export methods treat both as inclusive bounds and walk them one day
        /// at a time.
        /// </summary>
        private DateTime odDatum;
        private DateTime doDatum;

        /// <summary>
        /// Rows built by the last on-screen view, in list order; PecatiIzvestaj prints from it.
        /// ParsedTextPregled replaces it on each call, and it is null until the first view.
        /// </summary>
        private ArrayList m_AllVraboteni;
        /// <summary>
        /// Number of days in the period on which at least one row was built, not the number of
        /// rows; both pairing methods reset it.
        /// </summary>
        private int m_vkupnoDenovi;

        /// <summary>
        /// Running totals as HH:MM:SS text, with hours allowed past 24. Both pairing methods write
        /// them and PregledPrisustvo copies them to the labels; m_vkupnoVreme is reset to empty by
        /// the pairing methods, the other three to "00:00:00" by PregledPrisustvo.
        /// </summary>
        private string m_vkupnoVreme = string.Empty;
        private string m_vkupnoNokna = string.Empty;
        private string m_vkupnoPrekuvremeno = string.Empty;
        private string m_vkupnoRedovno = string.Empty;

        /// <summary>
        /// m_getANDsetXML reads and writes the settings, and m_xml is the copy last read. Several
        /// methods call GetFromXML again before use, so settings saved in the meantime are picked
        /// up there.
        /// </summary>
        private CGetAndSetXML m_getANDsetXML;
        private CXML m_xml;

        // Define the ContextMenu object for ID.
        ContextMenu contextMenuID;
        // Define the menu items that are part of ContextMenu1.
        MenuItem[] menuItemID;

        // Define the ContextMenu object for ПрезимеИме.
        ContextMenu contextMenuImePrezime;
        // Define the menu items that are part of ContextMenu1.
        MenuItem[] menuItemImePrezime;

        /// <summary>
        /// Converts the employee name for the printed report header in PecatiIzvestaj.
        /// </summary>
        Controls.CConvertToKirilica CConvertToKirilica;

        /// <summary>
        /// The exit confirmation dialog and the answer its IzlezOdFaktura event passes back; the
        /// form closes only when DaNe is true after the dialog returns.
        /// </summary>
        frmIzlez frmIzlez;
        bool DaNe = false;

        /// <summary>
        /// Writer for the text export: NewStreamWriter opens it and ExportToTXTFile fills and
        /// closes it.
        /// </summary>
        StreamWriter sw;
        /// <summary>
        /// Excel writer for one export run. Each run creates a new one and disposes it after
        /// saving.
        /// </summary>
        private CExportToExcel m_exportToExcel;

        /// <summary>
        /// Print form for the last view. It is closed and set back to null if printing fails.
        /// </summary>
        frmPrintingEx frmPrintEx;

        /// <summary>
        /// Shift labels that ProveriRabotnaSmena returns and the work-split methods compare
        /// against. vlezVoSmena labels an entry that matches none of the shifts. nemaVlez and
        /// nemaIzlez mark rows whose entry or exit was estimated from ZaboravenStatus.
        /// </summary>
        private string prvaSmena = "I смена";
        private string vtoraSmena = "II смена";
        private string tretaSmena = "III смена";
        private string vlezVoSmena = "влез во смена";
        private string nemaVlez = "нема влез";
        private string nemaIzlez="нема излез";

        /// <summary>
        /// Top and bottom colours of the gradient painted behind grpBoxSearch.
        /// </summary>
        System.Drawing.Color m_Color1 = System.Drawing.Color.WhiteSmoke;
        System.Drawing.Color m_Color2 = Color.FromArgb(215, 215, 220); 
        System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button btnIzvestaj;
        private System.Windows.Forms.GroupBox grpBoxSearch;
        private System.Windows.Forms.Label lblOdDatumFix;
        private maskedtxtControl txtDoDatum;
        private maskedtxtControl txtOdDatum;
        private System.Windows.Forms.Label lblEmpID;
        private System.Windows.Forms.Label lblVrabotenIme;
        private System.Windows.Forms.Label lblDoDatumFix;
        private System.Windows.Forms.Button btnPregled;
        private txtControl txtKartickaBroj;
        private txtControl txtImePrezime;
        private System.Windows.Forms.GroupBox grpBoxPregled;
        public System.Windows.Forms.ListView lstViewIzvestaj;
        private System.Windows.Forms.ColumnHeader columnDatum;
        private System.Windows.Forms.ColumnHeader columnVlez;
        private System.Windows.Forms.ColumnHeader columnIzlez;
        private System.Windows.Forms.ColumnHeader columnVkupno;
        private ctrlListViewButton ctrlListViewButton1;
        private System.Windows.Forms.Label lblVkupnoCasoviFix;
        private System.Windows.Forms.Label lblVkupnoDenoviFix;
        private System.Windows.Forms.Label lblVkupnoDenovi;
        private System.Windows.Forms.Label lblVkupnoCasovi;

        private System.Windows.Forms.Button btnIzlez;
        private System.Windows.Forms.ColumnHeader columnDepart;
        private DropDownButton dropDownID;
        private DropDownButton dropDownImePrezime;
        private System.Windows.Forms.ImageList imageListIcons;
        private System.Windows.Forms.Button btnIzbor;
        private System.Windows.Forms.DateTimePicker dtPickerOd;
        private System.Windows.Forms.DateTimePicker dtPickerDo;
        private System.Windows.Forms.GroupBox grpBoxVraboteni;        
        private System.Windows.Forms.ColumnHeader columnHeaderOpis;
        private System.Windows.Forms.GroupBox groupBoxConfig;
        private System.Windows.Forms.Button btnBackIzbor;
        private System.Windows.Forms.GroupBox groupBoxExport;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.ProgressBar prBarExport;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.MenuStrip menuStripTitel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemIzlez;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOption;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemConfig;
        private System.Windows.Forms.RadioButton radBtnToExcel;
        private System.Windows.Forms.RadioButton radBtnToFile;
        private System.Windows.Forms.ColumnHeader columnSmena;
        private System.Windows.Forms.ColumnHeader columnRedenBroj;
        private System.Windows.Forms.ColumnHeader columnRedovna;
        private System.Windows.Forms.ColumnHeader columnPrekuvremeno;
        private System.Windows.Forms.ColumnHeader columnNokna;
        private Label lblVkupnoRedovno;
        private Label lblVkupnoPrekuvremenoFix;
        private Label lblVkupnoPrekuvremeno;
        private Label lblVkupnoRedovnoFix;
        private Label lblVkupnoNoknaFix;
        private Label lblVkupnoNokna;
        private Panel panel1;
    
		/// <summary>
		/// The order of steps matters. InitializeComponent creates every control the rest of the
		/// constructor touches, and m_xml must be loaded before ParseTextANDFillVraboteni builds
		/// file paths from FolderPath. The list button's escape click is routed to EscapeListView
		/// and its select button is hidden.
		/// </summary>
		public frmMain()
		{
			InitializeComponent();
            
            m_getANDsetXML = new CGetAndSetXML();
            m_xml = m_getANDsetXML.GetFromXML();
          
            ctrlListViewButton1.ListViewForButton = lstViewIzvestaj;
            ctrlListViewButton1.btnEscapeLV.Click += new System.EventHandler(this.btnEscapeLV_Click);
            ctrlListViewButton1.btnSelectLVI.Visible = false;
           
            dsParsedText = new DSStoreParsedTex();
            txtOdDatum.Focus();
            // Builds the two search menus on the drop-down buttons. Each has a show-all item and a
            // search-by-typed-text item.
            ButtonSearchPoVrabotenID();
            ButtonSearchPoVrabotenImePrezime();

            // The form starts with only groupBoxConfig enabled, so a period must be chosen and
            // loaded before an employee can be picked. All totals start at zero.
            PromeniIzbor(false);

            lblVkupnoCasovi.Text = "00:00:00";
            lblVkupnoDenovi.Text = "0";
            lblVkupnoNokna.Text = "00:00:00";
            lblVkupnoPrekuvremeno.Text = "00:00:00";
            lblVkupnoRedovno.Text = "00:00:00";

            CConvertToKirilica = new telmeNex.Controls.CConvertToKirilica();
		}

        /// <summary>
        /// Fills the whole group box with a vertical gradient, m_Color1 at the top and m_Color2 at
        /// the bottom, then disposes the brush.
        /// </summary>
        private void grpBoxSearch_Paint(object sender, PaintEventArgs e)
        {
            Rectangle r1 = new Rectangle(new Point(0, 0), grpBoxSearch.Size);
            Brush b1 = new System.Drawing.Drawing2D.LinearGradientBrush(r1, m_Color1, m_Color2,
                System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            e.Graphics.FillRectangle(b1, r1);
            b1.Dispose();
        }

        /// <summary>
        /// провери дали е дозволено влегувањето во работната смена, и која работна смена е тоа
        /// </summary>
        /// <param name="myxml"></param>
        private string ProveriRabotnaSmena(CXML myxml, string vrVlez, string vrabDept)
        {
            // Starts as vlezVoSmena. The empty catch below means any parse failure also returns
            // this label.
            string vrabSmena = vlezVoSmena;
            try
            {
                // vrVlez is a time-of-day string. Convert.ToDateTime of a time alone places it on
                // the current date, as it does for the shift times below, so every comparison here
                // is by time of day.
                DateTime vlezVrabotega = System.Convert.ToDateTime(vrVlez);

                // An empty tolerance setting means 0 minutes. A non-numeric one throws into the
                // catch and leaves the default label.
                int dozvolenoVremeZaSmena = 0;
                if (myxml.DozvolenoVremeZaSmena != string.Empty)
                    dozvolenoVremeZaSmena = System.Convert.ToInt32(myxml.DozvolenoVremeZaSmena);

                int dozVremeZaAdDept = 0;
                if (myxml.AdministracijaDozvolenoVreme != string.Empty)
                    dozVremeZaAdDept = System.Convert.ToInt32(myxml.AdministracijaDozvolenoVreme);

                // Each shift setting is read as its first eight characters, an HH:mm:ss start
                // time. A setting shorter than eight characters throws into the catch.
                string prvo = myxml.PrvaSmena.Substring(0, 8);
                string vtoro = myxml.VtoraSmena.Substring(0, 8);
                string treto = myxml.TretaSmena.Substring(0, 8);
                string admin = myxml.AdministracijaSmena.Substring(0, 8);

                //проверка на одделот
                if (vrabDept == "Dep_" + myxml.AdministracijaDept.Trim())//ако тоа е овделот од адиминистрацијата
                {
                    // The two tests together mean start minus tolerance <= entry <= start plus
                    // tolerance. Example with a start of 07:00 and 15 minutes: 06:50 passes (07:00
                    // <= 07:05 and 06:50 <= 07:15), and 07:20 fails the second test. The
                    // administration department has its own start and tolerance and can only get
                    // the first-shift label.
                    if (System.Convert.ToDateTime(admin) <= vlezVrabotega.AddMinutes(dozVremeZaAdDept))
                    {
                        if (vlezVrabotega <= System.Convert.ToDateTime(admin).AddMinutes(dozVremeZaAdDept))
                        {
                            vrabSmena = prvaSmena;
                        }
                    }
                }
                else
                {    //проверка на смената ако вработениот е од друг оддел освен од адиминистрацијата         
                    // The three windows are tested in turn, not as alternatives, so when windows
                    // overlap the later shift's label wins. An entry outside all three keeps
                    // vlezVoSmena.
                    if (System.Convert.ToDateTime(prvo) <= vlezVrabotega.AddMinutes(dozvolenoVremeZaSmena))
                    {
                        if (vlezVrabotega <= System.Convert.ToDateTime(prvo).AddMinutes(dozvolenoVremeZaSmena))
                        {
                            vrabSmena = prvaSmena;
                        }
                    }

                    if (System.Convert.ToDateTime(vtoro) <= vlezVrabotega.AddMinutes(dozvolenoVremeZaSmena))
                    {
                        if (vlezVrabotega <= System.Convert.ToDateTime(vtoro).AddMinutes(dozvolenoVremeZaSmena))
                        {
                            vrabSmena = vtoraSmena;
                        }
                    }

                    if (System.Convert.ToDateTime(treto) <= vlezVrabotega.AddMinutes(dozvolenoVremeZaSmena))
                    {
                        if (vlezVrabotega <= System.Convert.ToDateTime(treto).AddMinutes(dozvolenoVremeZaSmena))
                        {
                            vrabSmena = tretaSmena;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return vrabSmena;
        }

        /// <summary>
        /// Пресметувам колку време работел вработениот во нокна работна смена
        /// </summary>
        /// <param name="myxml"></param>
        /// <param name="dateVrabotenVlez"></param>
        /// <param name="dateVrabotenIzlez"></param>
        /// <param name="vrVlez"></param>
        /// <param name="vrIzlez"></param>
        /// <returns></returns>
        private TimeSpan VratiNoknaRabota(CXML myxml, DateTime dateVrabotenVlez, DateTime dateVrabotenIzlez, string vrVlez, string vrIzlez, ref TimeSpan prekRabota, string vrabSmena)
        {
            // Returns zero unless one of the two cases below applies, and also on any parse
            // failure. prekRabota is written only on paths that find overtime, and there it
            // replaces whatever VratiRedovnaRabota already put in it.
            TimeSpan noknaRabota = TimeSpan.Zero;

            try
            {
                DateTime vlez = System.Convert.ToDateTime(vrVlez);
                DateTime izlez = System.Convert.ToDateTime(vrIzlez);

                int dozvolenoVremeZaSmena = 0;
                if (myxml.DozvolenoVremeZaSmena != string.Empty)
                    dozvolenoVremeZaSmena = System.Convert.ToInt32(myxml.DozvolenoVremeZaSmena);

                //поставки за III смена
                string daTheBeginning = myxml.TretaSmena.Substring(0, 8);
                // TretaSmena is read as a start at characters 0 to 7 and an end at 9 to 16. It
                // must therefore hold two HH:mm:ss times separated by one character.
                string daTheEnd = myxml.TretaSmena.Substring(9, 8);

                DateTime kraj = System.Convert.ToDateTime(daTheEnd);
                DateTime poc = System.Convert.ToDateTime(daTheBeginning);

                // krajNaSmena is the night shift's end on the exit's date. izlezTochno rebuilds
                // the exit's time of day on that same date, so it equals dateVrabotenIzlez apart
                // from fractions of a second.
                DateTime krajNaSmena = new DateTime(dateVrabotenIzlez.Year, dateVrabotenIzlez.Month, dateVrabotenIzlez.Day, kraj.Hour, kraj.Minute, kraj.Second);
                DateTime izlezTochno = new DateTime(krajNaSmena.Year, krajNaSmena.Month, krajNaSmena.Day, dateVrabotenIzlez.Hour, dateVrabotenIzlez.Minute, dateVrabotenIzlez.Second);                

                //се вработил во ноќна смена
                if (vrabSmena == tretaSmena && System.Convert.ToDateTime(daTheBeginning) <= vlez.AddMinutes(dozvolenoVremeZaSmena))
                {                                       
                    // The entry was labelled third shift. When the exit is no later than the shift
                    // end plus tolerance, the full-shift and overtime tests follow. Otherwise the
                    // night part runs from the entry to the exit or to the shift end.
                    if (izlez <= krajNaSmena.AddMinutes(dozvolenoVremeZaSmena))
                    {
                        TimeSpan dolzinaNaSmena;
                        // The end is moved one day forward because the night shift passes
                        // midnight. With 22:00 to 06:00 this gives 08:00:00.
                        dolzinaNaSmena = kraj.AddDays(1) - poc;

                        //вработениот дошол и заминал во рамките на дозволеното време околу почетокот и крајот на ноќната смена
                        if ((poc.AddMinutes(-dozvolenoVremeZaSmena) <= vlez && vlez <= poc.AddMinutes(dozvolenoVremeZaSmena)) &&
                            (krajNaSmena.AddMinutes(-dozvolenoVremeZaSmena) <= izlezTochno && izlezTochno <= krajNaSmena.AddMinutes(dozvolenoVremeZaSmena)))
                        {
                            noknaRabota = dolzinaNaSmena;
                        }

                        //ако заминал после крајот на ноќната смена се смета прекувремена работа
                        string treta = myxml.TretaSmena.Substring(9, 8);
                        // Overtime is the time from the shift end on the exit's date to the actual
                        // exit.
                        if (izlez > System.Convert.ToDateTime(treta).AddMinutes(dozvolenoVremeZaSmena))
                        {
                            prekRabota = dateVrabotenIzlez - krajNaSmena;
                        }                        
                    }
                    else
                    {
                        if (krajNaSmena.Date == dateVrabotenIzlez.Date)
                        {
                            noknaRabota = dateVrabotenIzlez - dateVrabotenVlez;                            
                        }
                        else
                        {
                            noknaRabota = krajNaSmena - dateVrabotenVlez;
                        }
                    }
                }

                //проверува дали излегувањето е во рамките на смената 
                if (vrabSmena == vlezVoSmena && System.Convert.ToDateTime(daTheBeginning) <= izlezTochno && izlezTochno <= krajNaSmena.AddMinutes(dozvolenoVremeZaSmena))
                {
                    // This case is for an entry that matched no shift, with an exit between the
                    // night start and the shift end plus tolerance. If the entry also falls in
                    // that span, the whole stay counts as night work. Otherwise the night part
                    // starts at the night start and the time before it becomes overtime.
                    if (System.Convert.ToDateTime(daTheBeginning) <= vlez.AddMinutes(dozvolenoVremeZaSmena) && vlez <= krajNaSmena.AddMinutes(dozvolenoVremeZaSmena))
                    {
                        noknaRabota = izlezTochno - dateVrabotenVlez;
                    }
                    else
                    { //влегол пред смената - има прекувремен дел
                        // daTheBeginning parses onto the current date, while izlezTochno and
                        // dateVrabotenVlez carry the record's own dates.
                        noknaRabota = izlezTochno - System.Convert.ToDateTime(daTheBeginning);
                        prekRabota = System.Convert.ToDateTime(daTheBeginning) - dateVrabotenVlez;
                    }
                }
            }
            catch (Exception)
            {
            }
            return noknaRabota;
        }

        /// <summary>
        /// Пресметувам колку време работел вработениот во редовна вработувачка смена
        /// </summary>
        /// <param name="myxml"></param>
        /// <param name="dateVrabotenVlez"></param>
        /// <param name="dateVrabotenIzlez"></param>
        /// <param name="vrVlez"></param>
        /// <param name="vrIzlez"></param>
        /// <returns></returns>
        private TimeSpan VratiRedovnaRabota(CXML myxml, DateTime dateVrabotenVlez, DateTime dateVrabotenIzlez, string vrVlez, string vrIzlez, ref TimeSpan prekRabota, string vrabSmena)
        {
            // Returns regular time for first- and second-shift entries. For entries that matched
            // no shift, it splits the stay across the first, second and night windows. prekRabota
            // is set by reference when overtime is found, and a parse failure returns whatever
            // regular time was computed so far.
            TimeSpan redovnaRabota = TimeSpan.Zero;

            try
            {
                DateTime vlez = System.Convert.ToDateTime(vrVlez);
                DateTime izlez = System.Convert.ToDateTime(vrIzlez);

                //за кое време се смета дека вработениот не треба да бара излез/влез од работа
                int dozvolenoVremeZaSmena = 0;
                // An empty tolerance setting means 0 minutes.
                if (myxml.DozvolenoVremeZaSmena != string.Empty)
                    dozvolenoVremeZaSmena = System.Convert.ToInt32(myxml.DozvolenoVremeZaSmena);

                //прва смена
                string daTheBeginningP1 = myxml.PrvaSmena.Substring(0, 8);
                // Every shift setting must hold its start and end as HH:mm:ss at characters 0 to 7
                // and 9 to 16.
                string daTheEndP1 = myxml.PrvaSmena.Substring(9, 8);

                //втора смена
                string daTheBeginningD2 = myxml.VtoraSmena.Substring(0, 8);
                string daTheEndD2 = myxml.VtoraSmena.Substring(9, 8);

                //трета смена
                string daTheBeginningN3 = myxml.TretaSmena.Substring(0, 8);
                string daTheEndN3 = myxml.TretaSmena.Substring(9, 8);

                DateTime daTheEndP1_ = System.Convert.ToDateTime(daTheEndP1);
                // The __ values rebuild a shift boundary on the exit's date, so they can be
                // subtracted from the real entry and exit DateTimes. The single-underscore and
                // plain parsed values sit on the current date and are compared with vlez and
                // izlez, which were parsed the same way.
                DateTime daTheEndP1__ = new DateTime(dateVrabotenIzlez.Year, dateVrabotenIzlez.Month, dateVrabotenIzlez.Day, daTheEndP1_.Hour, daTheEndP1_.Minute, daTheEndP1_.Second);

                DateTime daTheBeginningP1_ = System.Convert.ToDateTime(daTheBeginningP1);
                DateTime daTheBeginningP1__ = new DateTime(dateVrabotenIzlez.Year, dateVrabotenIzlez.Month, dateVrabotenIzlez.Day, daTheBeginningP1_.Hour, daTheBeginningP1_.Minute, daTheBeginningP1_.Second);

                DateTime daTheBeginningD2_ = System.Convert.ToDateTime(daTheBeginningD2);
                DateTime daTheEndD2_ = System.Convert.ToDateTime(daTheEndD2);
                DateTime daTheEndD2__ = new DateTime(dateVrabotenIzlez.Year, dateVrabotenIzlez.Month, dateVrabotenIzlez.Day, daTheEndD2_.Hour, daTheEndD2_.Minute, daTheEndD2_.Second);

                TimeSpan dolzinaNaSmena;

                //ако вработениот запишал влез во 1 смена
                if (vrabSmena == prvaSmena && System.Convert.ToDateTime(daTheBeginningP1) <= vlez.AddMinutes(dozvolenoVremeZaSmena))
                {
                    // Example for a first shift of 07:00 to 15:00 with 15 minutes tolerance and an
                    // entry at 06:55. An exit at 15:10 is within 15:15, so regular time is the
                    // whole stay. An exit at 16:30 is past it, so regular time runs from the entry
                    // to 15:00 on the exit's date (08:05:00) and overtime is 16:30 - 15:00 =
                    // 01:30:00.
                    if (izlez <= System.Convert.ToDateTime(daTheEndP1).AddMinutes(dozvolenoVremeZaSmena))
                    {                        
                        redovnaRabota = dateVrabotenIzlez - dateVrabotenVlez;
                    }
                    else
                    {
                        //излез по смената, т.е. има прекувремена работа
                        redovnaRabota = daTheEndP1__ - dateVrabotenVlez;
                        if (izlez > System.Convert.ToDateTime(daTheEndP1).AddMinutes( dozvolenoVremeZaSmena ))
                        prekRabota = dateVrabotenIzlez - daTheEndP1__;
                    }

                    // The shift length comes from the two parsed times, so 07:00 to 15:00 gives
                    // 08:00:00. It replaces the measured time only when both entry and exit fall
                    // within the tolerance around the shift's start and end, so slightly early or
                    // late swipes count as exactly one shift.
                    dolzinaNaSmena = daTheEndP1_ - daTheBeginningP1_;
                    
                    //ако влегол и излегол во рамките на дозволеното време околу почетокот и крајот на смената се смета целата смена
                    if ((daTheBeginningP1_.AddMinutes(-dozvolenoVremeZaSmena) <= vlez && vlez <= daTheBeginningP1_.AddMinutes(dozvolenoVremeZaSmena))
                         && (daTheEndP1__.AddMinutes(-dozvolenoVremeZaSmena) <= izlez && izlez <= daTheEndP1__.AddMinutes(dozvolenoVremeZaSmena)))
                        {
                            redovnaRabota = dolzinaNaSmena;
                        }
                }

                //проверка за 2 смена, ако има ваков влез
                if (vrabSmena == vtoraSmena && System.Convert.ToDateTime(daTheBeginningD2) <= vlez.AddMinutes(dozvolenoVremeZaSmena))
                {
                    // The second shift uses the same rules. The one difference is that an exit
                    // inside the window first sets prekRabota to zero.
                    if (izlez <= System.Convert.ToDateTime(daTheEndD2).AddMinutes(dozvolenoVremeZaSmena))
                    {
                        //заминал пред крајот на смената - нема прекувремена работа
                        prekRabota = TimeSpan.Zero;
                        redovnaRabota = dateVrabotenIzlez - dateVrabotenVlez;
                    }
                    else
                    {
                        //вработувачката смена е надмината, т.е. прекувремена работа има
                        redovnaRabota = daTheEndD2__ - dateVrabotenVlez;
                        if (izlez > System.Convert.ToDateTime(daTheEndD2).AddMinutes(dozvolenoVremeZaSmena))
                            prekRabota = dateVrabotenIzlez - daTheEndD2__;
                    }

                    // Second-shift length, used for the same exact-shift replacement as the first
                    // shift.
                    dolzinaNaSmena = daTheEndD2_ - daTheBeginningD2_;
                    
                    //коментар е ист кака и горе
                    if ((daTheBeginningD2_.AddMinutes(-dozvolenoVremeZaSmena) <= vlez && vlez <= daTheBeginningD2_.AddMinutes(dozvolenoVremeZaSmena))
                        && (daTheEndD2__.AddMinutes(-dozvolenoVremeZaSmena) <= izlez && izlez <= daTheEndD2__.AddMinutes(dozvolenoVremeZaSmena)))
                    {
                        redovnaRabota = dolzinaNaSmena;
                    }
                }

                //влезот не е во рамките на ниту една смена
                if (vrabSmena == vlezVoSmena)
                {
                    // isPresmetano records that overtime before the first shift has already been
                    // set, so the later second-shift cases leave prekRabota as it is.
                    bool isPresmetano = false;

                    //излез во првата смена
                    if (System.Convert.ToDateTime(daTheBeginningP1) <= izlez && izlez <= (System.Convert.ToDateTime(daTheEndP1).AddMinutes(dozvolenoVremeZaSmena)))
                    {
                        // This case applies when the exit falls in the first-shift window, from
                        // its start to its end plus tolerance. If the entry is also inside, the
                        // whole stay is regular. Otherwise the stay is split at the first shift's
                        // start: regular time after it and overtime before it.
                        if (System.Convert.ToDateTime(daTheBeginningP1) <= vlez.AddMinutes(dozvolenoVremeZaSmena) && vlez <= (System.Convert.ToDateTime(daTheEndP1).AddMinutes(dozvolenoVremeZaSmena)))
                        {
                            redovnaRabota = dateVrabotenIzlez - dateVrabotenVlez;
                        }                        
                        else
                        { //влегол пред смената - има прекувремен дел
                            redovnaRabota = dateVrabotenIzlez - daTheBeginningP1__;
                            prekRabota = System.Convert.ToDateTime(daTheBeginningP1) - dateVrabotenVlez;//од почетокот на смената

                            isPresmetano = true;
                        }
                    }

                    //излез во втората смена
                    if (System.Convert.ToDateTime(daTheBeginningD2) < izlez && izlez < System.Convert.ToDateTime(daTheEndD2).AddMinutes(dozvolenoVremeZaSmena))
                    {
                        //влегол и излегол во втората смена
                        if (System.Convert.ToDateTime(daTheBeginningD2) < vlez.AddMinutes(dozvolenoVremeZaSmena) && vlez < System.Convert.ToDateTime(daTheEndD2).AddMinutes(dozvolenoVremeZaSmena))
                        {
                            // An exit strictly inside the second-shift window, with an entry also
                            // inside it, adds the whole stay to any regular time found above.
                            redovnaRabota = redovnaRabota + (dateVrabotenIzlez - dateVrabotenVlez);
                        }
                        else
                        {
                            //влегол пред почетокот на првата смена
                            if (vlez.AddMinutes(dozvolenoVremeZaSmena) <= System.Convert.ToDateTime(daTheBeginningP1))
                            {
                                // Entry earlier than the first shift's start by at least the
                                // tolerance. Regular time is set to one full second-shift length.
                                // Unless overtime was set above, it becomes the time before the
                                // first shift, plus the time after the second shift's start once
                                // the exit is at least the tolerance past that start.
                                redovnaRabota = System.Convert.ToDateTime(daTheEndD2) - System.Convert.ToDateTime(daTheBeginningD2);
                                if (!isPresmetano)
                                {
                                    prekRabota = System.Convert.ToDateTime(daTheBeginningP1) - dateVrabotenVlez;
                                    if (izlez >= System.Convert.ToDateTime(daTheBeginningD2).AddMinutes(dozvolenoVremeZaSmena))
                                    {
                                        prekRabota = prekRabota + (dateVrabotenIzlez - System.Convert.ToDateTime(daTheBeginningD2));
                                        isPresmetano = true;
                                    }
                                }
                            }

                            //влегол по почетокот на првата смена
                            if (vlez.AddMinutes(dozvolenoVremeZaSmena) >= System.Convert.ToDateTime(daTheBeginningP1))
                            {
                                // Entry no earlier than the first shift's start minus tolerance.
                                // Regular time runs from the entry to the first shift's end. If
                                // overtime was not yet set, the time after the second shift's
                                // start is added to it when the exit is far enough past that
                                // start.
                                redovnaRabota = System.Convert.ToDateTime(daTheEndP1) - dateVrabotenVlez;
                                if (!isPresmetano)
                                {
                                    isPresmetano = true;
                                    if (izlez >= System.Convert.ToDateTime(daTheBeginningD2).AddMinutes(dozvolenoVremeZaSmena))
                                    {
                                        prekRabota = prekRabota + (dateVrabotenIzlez - System.Convert.ToDateTime(daTheBeginningD2));
                                    }
                                }
                            }
                        }
                    }

                    //сметка за ноќната смена
                    DateTime noc = System.Convert.ToDateTime(daTheEndN3);
                    // ovaajNoc is the night shift's end on the day after the entry. An exit must
                    // fall before it, less the tolerance, to count as leaving in the night window.
                    DateTime sledenDen = dateVrabotenVlez.AddDays(1);
                    DateTime ovaajNoc = new DateTime(sledenDen.Year, sledenDen.Month, sledenDen.Day, noc.Hour, noc.Minute, noc.Second);


                    // Exit between the night start and that next-day end. An entry in the
                    // first-shift window gives one second-shift length of regular time, and
                    // overtime equal to the time from the entry to the first shift's end plus the
                    // time from the second shift's end to the exit. An entry in the second-shift
                    // window gives regular time up to the second shift's end and overtime after
                    // it.
                    if (System.Convert.ToDateTime(daTheBeginningN3) < izlez && izlez < ovaajNoc.AddMinutes(-dozvolenoVremeZaSmena))
                    {
                        //влегол во првата смена, а излегол во ноќната
                        if (System.Convert.ToDateTime(daTheBeginningP1) < vlez.AddMinutes(dozvolenoVremeZaSmena) && vlez < System.Convert.ToDateTime(daTheEndP1).AddMinutes(dozvolenoVremeZaSmena))
                        {
                            redovnaRabota = System.Convert.ToDateTime(daTheEndD2) - System.Convert.ToDateTime(daTheBeginningD2);
                            prekRabota = dateVrabotenIzlez - System.Convert.ToDateTime(daTheEndD2);
                            prekRabota = prekRabota + (System.Convert.ToDateTime(daTheEndP1) - dateVrabotenVlez);
                        }

                        //влегол во втората смена, а излегол во ноќната
                        if (System.Convert.ToDateTime(daTheBeginningD2) < vlez.AddMinutes(dozvolenoVremeZaSmena) && vlez < System.Convert.ToDateTime(daTheEndD2).AddMinutes(dozvolenoVremeZaSmena))
                        {
                            redovnaRabota = System.Convert.ToDateTime(daTheEndD2) - dateVrabotenVlez;
                            prekRabota = dateVrabotenIzlez - System.Convert.ToDateTime(daTheEndD2);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return redovnaRabota;
        }
        	
		/// <summary>
		/// Opens tekstFile for writing as UTF-8, replacing any existing content, and keeps the
		/// writer in sw for ExportToTXTFile to fill and close.
		/// </summary>
		public void NewStreamWriter( string tekstFile )
		{
			sw = new System.IO.StreamWriter( tekstFile, false, System.Text.Encoding.UTF8 );
		}

        /// <summary>
        /// Инцијализирање на контекмен менито за поставката по ИД
        /// </summary>
        private void ButtonSearchPoVrabotenID()
        {
            // Attaches a two-item context menu to dropDownID: item 0 opens the full employee list,
            // and item 1 searches by the card number typed in txtKartickaBroj. A failure is shown
            // in a message box instead of being thrown out of the constructor.
            try
            {
                // Initialize the ContextMenu object.
                menuItemID = new MenuItem[2];
                menuItemID[0] = new MenuItem();
                menuItemID[1] = new MenuItem();
                menuItemID[0].Click += new System.EventHandler(this.menuID0_Click);
                menuItemID[1].Click += new System.EventHandler(this.menuID1_Click);
                menuItemID[0].Text = "Сите...";
                menuItemID[1].Text = "Барај според картичка...";

                contextMenuID = new ContextMenu(menuItemID);
                dropDownID.ContextMenu = contextMenuID;
                dropDownID.ImageIndex = 0;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
        }
        /// <summary>
        /// Прикажи ги сите кои се во базата на податоци
        /// </summary>
        /// <returns></returns>
        private void menuID0_Click(object sender, System.EventArgs e)
        {
            FindAllVraboteni();
        }
        /// <summary>
        /// Барај точно еден вработен според картичкниот број
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuID1_Click(object sender, System.EventArgs e)
        {
            // With an empty card box this item does nothing, whereas Enter in the box opens the
            // full list instead.
            if (txtKartickaBroj.Text != "")
            {
                FindVrabotenPoID(txtKartickaBroj.Text);
            }
        }

        /// <summary>
        /// Инцијализирање на контекмен менито за поставката по име и презиме
        /// </summary>
        private void ButtonSearchPoVrabotenImePrezime()
        {
            // Same layout as ButtonSearchPoVrabotenID, except that item 1 searches by the text in
            // txtImePrezime.
            try
            {
                // Initialize the ContextMenu object.
                menuItemImePrezime = new MenuItem[2];
                menuItemImePrezime[0] = new MenuItem();
                menuItemImePrezime[1] = new MenuItem();
                menuItemImePrezime[0].Click += new System.EventHandler(this.menuImePrezime0_Click);
                menuItemImePrezime[1].Click += new System.EventHandler(this.menuImePrezime1_Click);
                menuItemImePrezime[0].Text = "Сите...";
                menuItemImePrezime[1].Text = "Барај според име...";

                contextMenuImePrezime = new ContextMenu(menuItemImePrezime);
                dropDownImePrezime.ContextMenu = contextMenuImePrezime;
                dropDownImePrezime.ImageIndex = 0;               
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
        }
        /// <summary>
        /// Прикажи ги сите кои се во базата на податоци
        /// </summary>
        /// <returns></returns>
        private void menuImePrezime0_Click(object sender, System.EventArgs e)
        {
            FindAllVraboteni();
        }
        /// <summary>
        /// Барај точно еден вработен според име и презиме
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuImePrezime1_Click(object sender, System.EventArgs e)
        {
            // Nothing happens when the name box is empty.
            if (txtImePrezime.Text != "")
            {
                FindVrabotenPoIme(txtImePrezime.Text);
            }
        }

        /// <summary>
        /// Ги чита дневните MSG датотеки за избраниот период и го полни dsParsedText
        /// </summary>
        /// <param name="odDatum"></param>
        /// <param name="doDatum"></param>
        private void ParseTextANDFillVraboteni(DateTime odDatum, DateTime doDatum)
        {          
            // Reads one log file per day of the period from FolderPath and adds its lines to
            // dsParsedText. A missing or unreadable day file, or a bad line, is handled by the
            // inner catch, which still moves to the next day, so the loop always ends. A bad line
            // drops the rest of that day's file.
            try
            {
                // odDatum and doDatum here are the parameters, not the fields. Advancing odDatum
                // therefore leaves the form's period unchanged.
                while (odDatum <= doDatum)
                {
                    StreamReader myStreamReader = null;
                    try
                    {
                        // The file name is cut from the culture's default date-and-time text at
                        // fixed positions: characters 0 and 1 as the day, 3 and 4 as the month, 6
                        // to 9 as the year. A dd.MM.yyyy layout yields MSG plus yyyyMMdd; another
                        // layout yields other names.
                        string datum = System.Convert.ToString(odDatum);
                        string den = datum.Substring(0, 2);
                        string mesec = datum.Substring(3, 2);
                        string godina = datum.Substring(6, 4);


                        // The day file is opened read-only, allowing other readers, and decoded as
                        // UTF-8.
                        myStreamReader = new StreamReader(new FileStream(m_xml.FolderPath + @"\MSG" + godina + mesec + den + ".txt", FileMode.Open, FileAccess.Read, FileShare.Read), System.Text.Encoding.UTF8);
                        TextParser tp = new TextParser(myStreamReader);

                        string aLine = string.Empty;

                        while ((aLine = tp.ReadLine()) != null)
                        {
                            TextParser tp2 = new TextParser(aLine);
                            String result = tp2.ReadToEnd();

                            // tokens always holds the one line, so the loop below runs once. A
                            // line that does not start with a comma gets a leading space, and an
                            // empty line makes Substring throw, which ends that day's file.
                            String[] tokens = {result };
                            if ((tokens != null || tokens.Length != 0))
                            {
                                string Rez = string.Empty;

                                for (int i = 0; i < tokens.Length; i++)
                                {
                                    if ((tokens[i].Substring(0, 1)) != (","))
                                    {
                                        Rez = Rez + " ";
                                    }
                                    Rez = Rez + tokens[i];
                                }

                                // Fields are read by position: 0 the ID, 1 vlez, 2 izlez, 3 the
                                // name, 4 the department, 5 the shift, then three more. A line
                                // with fewer than nine fields throws and ends the day's file.
                                string[] parsedtoken = Rez.Split(',');
                              
                                //filo vo dataset bez dupli imiwa
                                dsParsedText.AddVraboteni(parsedtoken[3], parsedtoken[4]);
                                // Each row is stored with the date of the file it came from, as a
                                // short date string, not with a date taken from the line.
                                dsParsedText.AddAllRowsVraboteni(
                                    parsedtoken[0].Trim(),//vrabotenID
                                    parsedtoken[1].Trim(),//vlez
                                    parsedtoken[2].Trim(),//izlez
                                    parsedtoken[3].Trim(),//vrabotenImePrezime
                                    parsedtoken[4].Trim(),//vrabotenOddel
                                    parsedtoken[5].Trim(),//vrabotenSmena
                                    parsedtoken[6].Trim(),
                                    parsedtoken[7].Trim(),
                                    parsedtoken[8].Trim(),
                                    odDatum.ToShortDateString());
                            }
                        }

                        odDatum = odDatum.AddDays(1);
                    }
                    catch (Exception)
                    {
                        odDatum = odDatum.AddDays(1);
                    }
                    finally
                    {
                        // A bad line stops the reading before the end of the file, so the day's
                        // file is closed here.
                        if (myStreamReader != null)
                            myStreamReader.Close();
                    }
                }
            }
            catch (Exception)
            {
                // Shows the no-data warning and returns the form to the date-choice state.
                MessageBox.Show("Не постојат податоци во овој директориум!", "Предупредување!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                PromeniIzbor(false);
            }
        }


        /// <summary>
        /// за страницата на крајот
        /// </summary>
        /// <param name="vrId"></param>
        /// <param name="odDatum"></param>
        /// <param name="doDatum"></param>
        private void ParsedTextPregled(string vrId, DateTime odDatum, DateTime doDatum)
        {
            // Walks the period one day at a time and pairs each day's INT (entry) and EXT (exit)
            // records for one employee into list rows and m_AllVraboteni. A row is built only at
            // the record where both isIzlez and enaPojava are true; after that both flags and both
            // times are reset.
            // Any exception ends the walk with a warning that the view is not complete, and rows
            // and totals already produced stay as they are.
            try
            {
                // A fresh list for this view, so PecatiIzvestaj reads only what this run adds.
                m_AllVraboteni = new ArrayList();
                m_vkupnoVreme = string.Empty;
                m_vkupnoDenovi = 0;

                //total za eden vraboten
                int h = 0;
                int m = 0;
                int s = 0;

                // Period sums of regular, night, overtime and total presence. Each is formatted
                // into its m_vkupno field every time it grows.
                TimeSpan aRabotenVremeDo = new TimeSpan();
                TimeSpan aRabotenVremeNo = new TimeSpan();
                TimeSpan aRabotenVremePrek = new TimeSpan();
                TimeSpan aRabotenVreme = new TimeSpan();
                
                // denEBroenMinimumPojave marks a day that produced at least one row, so
                // m_vkupnoDenovi counts days rather than rows. rabenDen numbers rows across the
                // whole period.
                bool denEBroenMinimumPojave = false;
                int rabenDen = 0;
                while (odDatum <= doDatum)
                {
                    denEBroenMinimumPojave = false;

                    DateTime izlez = System.Convert.ToDateTime("01.01.2001 00:00:00");
                    DateTime vlez = System.Convert.ToDateTime("01.01.2001 00:00:00");

                    bool isIzlez = false;
                    bool enaPojava = false;

                    string greskaStatus = string.Empty;//za da znam dali imalo razlika vo pristustvo dali bilo opravdeno
                    CVraboten vHolder = null;
                    ArrayList rabotniCasovi = dsParsedText.ReturnRabotniCasovi(vrId.Trim(), odDatum);//za celiot period cekori den po den za sekoj pronajden raboten cas eden po eden
                    int counter = 0;

                    foreach (CVraboten toReport in rabotniCasovi)
                    {
                        ListViewItem lvi = new ListViewItem();
                        string vrabStatus = toReport.VrabotenStatus;
                        if (vrabStatus == "EXT")
                        {
                            // An EXT that is not the first record of the day. Its pair's vlez is
                            // the last INT before it in the day's list, found by FindVrabotenVlez.
                            if (counter != 0)
                            {
                                string vlez1 = FindVrabotenVlez(rabotniCasovi, counter);
                                // No INT comes before this EXT, so the entry is estimated as
                                // ZaboravenStatus hours before the exit and the row is marked
                                // nemaVlez. Example with ZaboravenStatus 8 and an exit of 16:00 as
                                // a time of day: vlez1 becomes "08:00:00".
                                if (vlez1 == string.Empty)
                                {
                                    izlez = System.Convert.ToDateTime(toReport.VrabotenIzlez);

                                    m_xml = m_getANDsetXML.GetFromXML();

                                    vlez1 = string.Format("{0:D2}:00:00", System.Convert.ToInt32(m_xml.ZaboravenStatus));
                                    DateTime zaboravenCas = System.Convert.ToDateTime(vlez1);
                                    // If the exit is earlier than ZaboravenStatus hours, the
                                    // difference is negative and its string does not parse as a
                                    // time. The catch below then leaves vlez at its previous
                                    // value.
                                    vlez1 = (izlez - zaboravenCas).ToString();
                                    greskaStatus = nemaVlez;

                                    // An exit before 08:00 with no INT before it that day builds
                                    // no row and clears the mark. Any other exit lets the row be
                                    // built with the estimated entry.
                                    bool isMinimumeden = DropSmenaSledenDen(izlez);
                                    if (isMinimumeden)
                                    {
                                        greskaStatus = "";
                                        isIzlez = false;
                                    }
                                    else
                                        isIzlez = true;                                
                                }
                                try
                                {
                                    vlez = System.Convert.ToDateTime(vlez1);
                                }
                                catch
                                {
                                }
                                // enaPojava is set on every EXT after the first record. A normal
                                // INT then EXT pair is therefore built at the EXT, using the
                                // isIzlez the INT already set.
                                enaPojava = true;

                            }
                            else
                            {
                                //проверка дали има во листата за проверка и други обработки меѓу овие два(EXT...INT)
                                for (int k = counter + 1; k < rabotniCasovi.Count; k++)
                                {
                                    // An EXT that is the day's first record sets no flag, so it
                                    // builds no row by itself. vlez changes here only when the
                                    // lookup returns a parseable time.
                                    string vlez1 = FindVrabotenVlez(rabotniCasovi, (counter + 1));
                                    try
                                    {
                                        vlez = System.Convert.ToDateTime(vlez1);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                        else
                        {
                            // An INT looks forward from its own index for the first EXT. If one
                            // exists, isIzlez is set but enaPojava is not, so the row waits for
                            // that EXT.
                            string izlez1 = FindVrabotenIzlez(rabotniCasovi, counter);
                            if (izlez1 != string.Empty)
                            {
                                izlez = System.Convert.ToDateTime(izlez1);
                                isIzlez = true;
                            }
                            else
                            {
                                // No EXT follows this INT today, so the row is built now, either
                                // with an exit taken from the next day or with an estimated one.
                                isIzlez = true;
                                enaPojava = true;
                                vlez = System.Convert.ToDateTime(toReport.VrabotenVlez);

                                // FindSmenaSledenDen returns the next day's first EXT only when
                                // the entry plus 8 hours plus the tolerance passes midnight.
                                // Otherwise the exit is estimated as ZaboravenStatus hours after
                                // the entry and the row is marked nemaIzlez.
                                string daliImaSledenDen = FindSmenaSledenDen(odDatum, vlez, toReport.VrabotenID);
                                if (daliImaSledenDen == string.Empty)
                                {
                                    m_xml = m_getANDsetXML.GetFromXML();
                                    izlez = vlez.AddHours(System.Convert.ToInt32(m_xml.ZaboravenStatus));
                                    greskaStatus = nemaIzlez;
                                }
                                else
                                {                                
                                    // When later records follow this INT, only the last one builds
                                    // the row. Example with times stored in long time format: INT
                                    // 21:50 and INT 22:05, no EXT. The 21:50 record sees 22:05 and
                                    // sets isIzlez to false; the 22:05 record finds nothing after
                                    // it, keeps isIzlez and builds one row from 22:05.
                                    string posEdno = VratiPosledenEdnoPoDrugoVlez(odDatum, vlez, toReport.VrabotenID);
                                    if (posEdno != string.Empty)
                                    {
                                        DateTime pomPosEdno = System.Convert.ToDateTime(posEdno);
                                        TimeSpan posEdnoVreme = new TimeSpan(pomPosEdno.Hour, pomPosEdno.Minute, pomPosEdno.Second);
                                        TimeSpan vlezVreme = new TimeSpan(vlez.Hour, vlez.Minute, vlez.Second);

                                        if (posEdnoVreme > vlezVreme)
                                        {
                                            isIzlez = false;
                                        }
                                        else
                                        {
                                            isIzlez = true;
                                            vlez = pomPosEdno;
                                        }
                                    }

                                    // The next-day exit string parses onto the current date, as
                                    // vlez does, so one day is added to place it after midnight.
                                    // Example: an entry at 22:00 and a next-day exit at 06:00 give
                                    // 8:00 present.
                                    izlez = System.Convert.ToDateTime(daliImaSledenDen);
                                    izlez = izlez.AddDays(1);
                                }
                            }
                        }

                        if (isIzlez == true)
                        {
                            if (enaPojava == true)
                            {
                                rabenDen++;
                                denEBroenMinimumPojave = true;

                            vHolder = new CVraboten();
                            vHolder.VrabotenID = toReport.VrabotenID;
                            vHolder.VrabotenImePrezime = toReport.VrabotenImePrezime;
                            vHolder.VrabotenDepart = toReport.VrabotenDepart;
                            vHolder.VrabotenVlez = vlez.ToLongTimeString().Trim();
                            vHolder.VrabotenIzlez = izlez.ToLongTimeString().Trim();
                            // Presence is the TimeSpan text of izlez - vlez, such as "08:00:00",
                            // or with a day part such as "1.02:00:00" when the stay passes 24
                            // hours.
                            vHolder.VrabotenPrisuten = (izlez - vlez).ToString();
                            vHolder.VrabotenGreskaStatus = greskaStatus;
                            vHolder.Datum = odDatum;

                            lvi.Text = rabenDen.ToString() + ".";
                            lvi.SubItems.Add(odDatum.ToString("dddd, dd.MM.yyyy").Trim());
                            lvi.SubItems.Add(toReport.VrabotenDepart);
                            lvi.SubItems.Add(vlez.ToLongTimeString().Trim());
                            lvi.SubItems.Add(izlez.ToLongTimeString().Trim());

                            // Presence is rebuilt as TimeSpans from day-of-year and time of day,
                            // so a stay over midnight counts in full. Example: entry on day 100 at
                            // 22:00 and exit on day 101 at 06:00 give 101.06:00 - 100.22:00 =
                            // 08:00:00. Fractions of a second are dropped.
                            TimeSpan aVlezDo = new TimeSpan(vlez.DayOfYear, vlez.Hour, vlez.Minute, vlez.Second);
                            TimeSpan aIzlezZa = new TimeSpan(izlez.DayOfYear, izlez.Hour, izlez.Minute, izlez.Second);
                            TimeSpan aDolzinaNaPrisustvo = aIzlezZa - aVlezDo;

                            aRabotenVreme = aRabotenVreme + aDolzinaNaPrisustvo;
                            int dnevi = aRabotenVreme.Days;
                            // Hours include whole days times 24, so totals pass 24 hours instead
                            // of wrapping. For example, 1 day 3 hours 30 minutes becomes
                            // "27:30:00".
                            h = dnevi * 24 + aRabotenVreme.Hours;
                            m = aRabotenVreme.Minutes;
                            s = aRabotenVreme.Seconds;

                            m_vkupnoVreme = string.Format("{0:D2}:{1:D2}:{2:D2}", h, m, s);

                            // The shift is judged from the entry time.
                            toReport.VrabotenSmena = ProveriRabotnaSmena(m_xml, vlez.ToLongTimeString().Trim(), toReport.VrabotenDepart);

                            //ova zna kolku iznosi rabotniot cas
                            lvi.SubItems.Add((izlez - vlez).ToString());

                            // Regular, night and overtime are split only for departments other
                            // than the administration one. For the administration department these
                            // three fields are not set here.
                            if (toReport.VrabotenDepart != ("Dep_" + m_xml.AdministracijaDept.Trim()))
                            {
                                // prekuvremenaRabota starts at zero for each row and goes by
                                // reference first to VratiRedovnaRabota, then to VratiNoknaRabota,
                                // which may replace the first value. The order of the two calls
                                // decides which overtime is kept.
                                TimeSpan prekuvremenaRabota = TimeSpan.Zero;
                                TimeSpan redovnaRabota = VratiRedovnaRabota(m_xml, vlez, izlez, vlez.ToLongTimeString().Trim(), izlez.ToLongTimeString().Trim(), ref prekuvremenaRabota, toReport.VrabotenSmena);

                                // Zero results are not written, so a row's field and the period
                                // total change only when some time was found.
                                if (redovnaRabota != TimeSpan.Zero)
                                {
                                    dnevi = redovnaRabota.Days;
                                    h = dnevi * 24 + redovnaRabota.Hours;
                                    m = redovnaRabota.Minutes;
                                    s = redovnaRabota.Seconds;

                                    toReport.VrabotenRedovnaRabota = string.Format("{0:D2}:{1:D2}:{2:D2}", h, m, s);

                                    aRabotenVremeDo = aRabotenVremeDo + redovnaRabota;
                                    dnevi = aRabotenVremeDo.Days;
                                    h = dnevi * 24 + aRabotenVremeDo.Hours;
                                    m = aRabotenVremeDo.Minutes;
                                    s = aRabotenVremeDo.Seconds;

                                    m_vkupnoRedovno = string.Format("{0:D2}:{1:D2}:{2:D2}", h, m, s);
                                }

                                TimeSpan noknaRabota = VratiNoknaRabota(m_xml, vlez, izlez, vlez.ToLongTimeString().Trim(), izlez.ToLongTimeString().Trim(), ref prekuvremenaRabota, toReport.VrabotenSmena);
                                if (noknaRabota != TimeSpan.Zero)
                                {
                                    dnevi = noknaRabota.Days;
                                    h = dnevi * 24 + noknaRabota.Hours;
                                    m = noknaRabota.Minutes;
                                    s = noknaRabota.Seconds;

                                    toReport.VrabotenNocnaRabota = string.Format("{0:D2}:{1:D2}:{2:D2}", h, m, s);

                                    aRabotenVremeNo = aRabotenVremeNo + noknaRabota;
                                    dnevi = aRabotenVremeNo.Days;
                                    h = dnevi * 24 + aRabotenVremeNo.Hours;
                                    m = aRabotenVremeNo.Minutes;
                                    s = aRabotenVremeNo.Seconds;

                                    m_vkupnoNokna = string.Format("{0:D2}:{1:D2}:{2:D2}", h, m, s);
                                }                          

                                if (prekuvremenaRabota != TimeSpan.Zero)
                                {
                                    dnevi = prekuvremenaRabota.Days;
                                    h = dnevi * 24 + prekuvremenaRabota.Hours;
                                    m = prekuvremenaRabota.Minutes;
                                    s = prekuvremenaRabota.Seconds;

                                    toReport.VrabotenPrekuvremenaRabota = string.Format("{0:D2}:{1:D2}:{2:D2}", h, m, s);

                                    aRabotenVremePrek = aRabotenVremePrek + prekuvremenaRabota;
                                    dnevi = aRabotenVremePrek.Days;
                                    h = dnevi * 24 + aRabotenVremePrek.Hours;
                                    m = aRabotenVremePrek.Minutes;
                                    s = aRabotenVremePrek.Seconds;

                                    m_vkupnoPrekuvremeno = string.Format("{0:D2}:{1:D2}:{2:D2}", h, m, s);
                                }

                            }

                            // vHolder takes the computed parts from toReport, and both
                            // m_AllVraboteni and the printed report use vHolder.
                            vHolder.VrabotenRedovnaRabota = toReport.VrabotenRedovnaRabota;
                            vHolder.VrabotenPrekuvremenaRabota = toReport.VrabotenPrekuvremenaRabota;
                            vHolder.VrabotenNocnaRabota = toReport.VrabotenNocnaRabota;
                            vHolder.VrabotenSmena = toReport.VrabotenSmena;

                            // These sub-items follow the column order set in InitializeComponent:
                            // regular, overtime, night, shift, then the status text.
                            lvi.SubItems.Add(toReport.VrabotenRedovnaRabota);
                            lvi.SubItems.Add(toReport.VrabotenPrekuvremenaRabota);
                            lvi.SubItems.Add(toReport.VrabotenNocnaRabota.Trim());
                            lvi.SubItems.Add(toReport.VrabotenSmena);

                            lvi.SubItems.Add(greskaStatus);

                            // Reset after each row so that a later EXT on the same day does not
                            // reuse this pair's times or status.
                            izlez = System.Convert.ToDateTime("00:00:00");
                            vlez = System.Convert.ToDateTime("00:00:00");

                            isIzlez = false;
                            enaPojava = false;
                            greskaStatus = string.Empty;

                            lstViewIzvestaj.Items.Add(lvi);
                            m_AllVraboteni.Add(vHolder);
                            }
                        }

                        // counter must stay equal to toReport's index in rabotniCasovi, because the
                        // Find helpers read the list by that index.
                        counter++;//brojac za vleze-izleze
                    }

                    odDatum = odDatum.AddDays(1);

                    if (denEBroenMinimumPojave)
                        m_vkupnoDenovi++;
                }

                // Selects the first row so that the list opens with a highlighted item.
                if (lstViewIzvestaj.Items.Count != 0)
                {
                    lstViewIzvestaj.Items[0].Selected = true;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Прегледот не е целосен: пресметката не заврши!", "Предупредување!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Runs the same pairing as ParsedTextPregled for one employee, without touching the list
        /// view, m_AllVraboteni or row numbers, and returns the built CVraboten rows. It still
        /// overwrites the m_vkupno fields and m_vkupnoDenovi. Any exception ends the walk silently
        /// and returns the rows built so far.
        /// </summary>
        private ArrayList ParsedTextForExport(string vrId, DateTime odDatum, DateTime doDatum)
        {
            ArrayList ret = new ArrayList();
            try
            {
                m_vkupnoVreme = string.Empty;
                m_vkupnoDenovi = 0;

                //total za eden vraboten
                int h = 0;
                int m = 0;
                int s = 0;

                TimeSpan aRabotenVremeDo = new TimeSpan();
                TimeSpan aRabotenVremeNo = new TimeSpan();
                TimeSpan aRabotenVremePrek = new TimeSpan();
                TimeSpan aRabotenVreme = new TimeSpan();

                bool denEBroenMinimumPojave = false;
                while (odDatum <= doDatum)
                {
                    denEBroenMinimumPojave = false;

                    DateTime izlez = System.Convert.ToDateTime("01.01.2001 00:00:00");
                    DateTime vlez = System.Convert.ToDateTime("01.01.2001 00:00:00");

                    bool isIzlez = false;
                    bool enaPojava = false;

                    string greskaStatus = string.Empty;//za da znam dali imalo razlika vo pristustvo dali bilo opravdeno
                    CVraboten vHolder = null;
                    ArrayList rabotniCasovi = dsParsedText.ReturnRabotniCasovi(vrId.Trim(), odDatum);//za celiot period cekori den po den za sekoj pronajden raboten cas eden po eden
                    int counter = 0;

                    foreach (CVraboten toReport in rabotniCasovi)
                    {                        
                        string vrabStatus = toReport.VrabotenStatus;
                        if (vrabStatus == "EXT")
                        {
                            if (counter != 0)
                            {
                                string vlez1 = FindVrabotenVlez(rabotniCasovi, counter);
                                if (vlez1 == string.Empty)
                                {
                                    izlez = System.Convert.ToDateTime(toReport.VrabotenIzlez);
                                    
                                    m_xml = m_getANDsetXML.GetFromXML();
                                    
                                   vlez1 = string.Format("{0:D2}:00:00", System.Convert.ToInt32(m_xml.ZaboravenStatus));
                                   DateTime zaboravenCas = System.Convert.ToDateTime(vlez1);
                                   vlez1 = (izlez-zaboravenCas).ToString();
                                    
                                    greskaStatus = nemaVlez;

                                    bool isMinimumeden = DropSmenaSledenDen(izlez);
                                    if (isMinimumeden)
                                    {
                                        greskaStatus = "";
                                        isIzlez = false;
                                    }
                                    else
                                        isIzlez = true;                                
                                }
                                try
                                {
                                    vlez = System.Convert.ToDateTime(vlez1);
                                }
                                catch
                                {
                                }
                                enaPojava = true;

                            }
                            else
                            {
                                //проверка дали има во листата за проверка и други обработки меѓу овие два(EXT...INT)
                                for (int k = counter + 1; k < rabotniCasovi.Count; k++)
                                {
                                    string vlez1 = FindVrabotenVlez(rabotniCasovi, (counter + 1));
                                    try
                                    {
                                        vlez = System.Convert.ToDateTime(vlez1);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                        else
                        {
                            string izlez1 = FindVrabotenIzlez(rabotniCasovi, counter);
                            if (izlez1 != string.Empty)
                            {
                                izlez = System.Convert.ToDateTime(izlez1);
                                isIzlez = true;
                            }
                            else
                            {
                                isIzlez = true;
                                enaPojava = true;
                                vlez = System.Convert.ToDateTime(toReport.VrabotenVlez);

                                string daliImaSledenDen = FindSmenaSledenDen(odDatum, vlez, toReport.VrabotenID);
                                if (daliImaSledenDen == string.Empty)
                                {                                    
                                    m_xml = m_getANDsetXML.GetFromXML();
                                    izlez = vlez.AddHours(System.Convert.ToInt32(m_xml.ZaboravenStatus));
                                    greskaStatus = nemaIzlez;
                                }
                                else
                                {                                
                                    string posEdno = VratiPosledenEdnoPoDrugoVlez(odDatum, vlez, toReport.VrabotenID);
                                    if (posEdno != string.Empty)
                                    {
                                        DateTime pomPosEdno = System.Convert.ToDateTime(posEdno);
                                        TimeSpan posEdnoVreme = new TimeSpan(pomPosEdno.Hour, pomPosEdno.Minute, pomPosEdno.Second);
                                        TimeSpan vlezVreme = new TimeSpan(vlez.Hour, vlez.Minute, vlez.Second);

                                        if (posEdnoVreme > vlezVreme)
                                        {
                                            isIzlez = false;
                                        }
                                        else
                                        {
                                            isIzlez = true;
                                            vlez = pomPosEdno;
                                        }
                                    }

                                    izlez = System.Convert.ToDateTime(daliImaSledenDen);
                                    izlez = izlez.AddDays(1);
                                }
                            }                                                            
                        }

                        // Built under the same two flags as the on-screen view.
                        // vHolder.VrabotenSmena is set right after the shift check and again at
                        // the end.
                        if (isIzlez == true)
                        {
                            if (enaPojava == true)
                            {
                                denEBroenMinimumPojave = true;

                                vHolder = new CVraboten();
                                vHolder.VrabotenID = toReport.VrabotenID;
                                vHolder.VrabotenImePrezime = toReport.VrabotenImePrezime;
                                vHolder.VrabotenDepart = toReport.VrabotenDepart;
                                vHolder.VrabotenVlez = vlez.ToLongTimeString().Trim();
                                vHolder.VrabotenIzlez = izlez.ToLongTimeString().Trim();
                                vHolder.VrabotenPrisuten = (izlez - vlez).ToString();
                                vHolder.VrabotenGreskaStatus = greskaStatus;
                                vHolder.Datum = odDatum;

                                TimeSpan aVlezDo = new TimeSpan(vlez.DayOfYear, vlez.Hour, vlez.Minute, vlez.Second);
                                TimeSpan aIzlezZa = new TimeSpan(izlez.DayOfYear, izlez.Hour, izlez.Minute, izlez.Second);
                                TimeSpan aDolzinaNaPrisustvo = aIzlezZa - aVlezDo;

                                aRabotenVreme = aRabotenVreme + aDolzinaNaPrisustvo;
                                int dnevi = aRabotenVreme.Days;
                                h = dnevi * 24 + aRabotenVreme.Hours;
                                m = aRabotenVreme.Minutes;
                                s = aRabotenVreme.Seconds;

                                m_vkupnoVreme = string.Format("{0:D2}:{1:D2}:{2:D2}", h, m, s);

                                toReport.VrabotenSmena = ProveriRabotnaSmena(m_xml, vlez.ToLongTimeString().Trim(), toReport.VrabotenDepart);

                                vHolder.VrabotenSmena = toReport.VrabotenSmena;

                                if (toReport.VrabotenDepart != ("Dep_" + m_xml.AdministracijaDept.Trim()))
                                {
                                    TimeSpan prekuvremenaRabota = TimeSpan.Zero;
                                    TimeSpan redovnaRabota = VratiRedovnaRabota(m_xml, vlez, izlez, vlez.ToLongTimeString().Trim(), izlez.ToLongTimeString().Trim(), ref prekuvremenaRabota, toReport.VrabotenSmena);
                                    if (redovnaRabota != TimeSpan.Zero)
                                    {
                                        dnevi = redovnaRabota.Days;
                                        h = dnevi * 24 + redovnaRabota.Hours;
                                        m = redovnaRabota.Minutes;
                                        s = redovnaRabota.Seconds;

                                        toReport.VrabotenRedovnaRabota = string.Format("{0:D2}:{1:D2}:{2:D2}", h, m, s);

                                        aRabotenVremeDo = aRabotenVremeDo + redovnaRabota;
                                        dnevi = aRabotenVremeDo.Days;
                                        h = dnevi * 24 + aRabotenVremeDo.Hours;
                                        m = aRabotenVremeDo.Minutes;
                                        s = aRabotenVremeDo.Seconds;

                                        m_vkupnoRedovno = string.Format("{0:D2}:{1:D2}:{2:D2}", h, m, s);
                                    }


                                    TimeSpan noknaRabota = VratiNoknaRabota(m_xml, vlez, izlez, vlez.ToLongTimeString().Trim(), izlez.ToLongTimeString().Trim(), ref prekuvremenaRabota, toReport.VrabotenSmena);
                                    if (noknaRabota != TimeSpan.Zero)
                                    {
                                        dnevi = noknaRabota.Days;
                                        h = dnevi * 24 + noknaRabota.Hours;
                                        m = noknaRabota.Minutes;
                                        s = noknaRabota.Seconds;

                                        toReport.VrabotenNocnaRabota = string.Format("{0:D2}:{1:D2}:{2:D2}", h, m, s);

                                        aRabotenVremeNo = aRabotenVremeNo + noknaRabota;
                                        dnevi = aRabotenVremeNo.Days;
                                        h = dnevi * 24 + aRabotenVremeNo.Hours;
                                        m = aRabotenVremeNo.Minutes;
                                        s = aRabotenVremeNo.Seconds;

                                        m_vkupnoNokna = string.Format("{0:D2}:{1:D2}:{2:D2}", h, m, s);
                                    }                          

                                    if (prekuvremenaRabota != TimeSpan.Zero)
                                    {
                                        dnevi = prekuvremenaRabota.Days;
                                        h = dnevi * 24 + prekuvremenaRabota.Hours;
                                        m = prekuvremenaRabota.Minutes;
                                        s = prekuvremenaRabota.Seconds;

                                        toReport.VrabotenPrekuvremenaRabota = string.Format("{0:D2}:{1:D2}:{2:D2}", h, m, s);

                                        aRabotenVremePrek = aRabotenVremePrek + prekuvremenaRabota;
                                        dnevi = aRabotenVremePrek.Days;
                                        h = dnevi * 24 + aRabotenVremePrek.Hours;
                                        m = aRabotenVremePrek.Minutes;
                                        s = aRabotenVremePrek.Seconds;

                                        m_vkupnoPrekuvremeno = string.Format("{0:D2}:{1:D2}:{2:D2}", h, m, s);
                                    }

                                }

                                vHolder.VrabotenRedovnaRabota = toReport.VrabotenRedovnaRabota;
                                vHolder.VrabotenPrekuvremenaRabota = toReport.VrabotenPrekuvremenaRabota;
                                vHolder.VrabotenNocnaRabota = toReport.VrabotenNocnaRabota;
                                vHolder.VrabotenSmena = toReport.VrabotenSmena;

                                izlez = System.Convert.ToDateTime("00:00:00");
                                vlez = System.Convert.ToDateTime("00:00:00");

                                isIzlez = false;
                                enaPojava = false;
                                greskaStatus = string.Empty;

                                // Rows are added in pairing order, and the export callers number
                                // and write them in that order.
                                ret.Add(vHolder);
                            }
                        }
                        
                        counter++;//brojac za vleze-izleze
                    }

                    odDatum = odDatum.AddDays(1);

                    if (denEBroenMinimumPojave)
                        m_vkupnoDenovi++;
                }
            }
            catch (Exception)
            {
            }
            return ret;//for excel
        }
       
        //proverka dali pojavata e pred 8 casot
        private bool DropSmenaSledenDen( DateTime vIzlez)
        {
            // Returns true when the time of day is before 08:00: 07:59:59 gives 7 - 8 < 0, and
            // 08:00:00 gives 0. The date part is ignored.
            bool ret = false;

            TimeSpan vremeIzlez = new TimeSpan(vIzlez.Hour, vIzlez.Minute, vIzlez.Second);

            if ((vremeIzlez.Hours - 8) < 0)
            {
                ret = true;
            }

            return ret;
        }

        //go bara prviot izlez vo sledniot den ako smenata premine vo sledniot den
        private string FindSmenaSledenDen(DateTime odDatum, DateTime vVlez, string vID)
        {
            // Returns the VrabotenIzlez of the next day's first EXT, or an empty string. The next
            // day is searched only when the entry plus 8 hours plus the tolerance reaches a later
            // date: with 15 minutes, 16:00 reaches 00:15 and searches, while 15:00 reaches 23:15
            // and does not. Only dsParsedText is searched, so the next day must be inside the
            // loaded period. The tolerance must parse as an integer here.
            string izlezSledenDen = string.Empty;

            DateTime casMozno = vVlez.AddHours(8);
            casMozno = casMozno.AddMinutes(System.Convert.ToInt32(m_xml.DozvolenoVremeZaSmena));
            if (casMozno.Date > vVlez.Date)
            {
                ArrayList rabotniCasovi = dsParsedText.ReturnRabotniCasovi(vID.Trim(), odDatum.AddDays(1));
                foreach (CVraboten toCompare in rabotniCasovi)
                {
                    if (toCompare.VrabotenStatus == "EXT")
                    {
                        izlezSledenDen = toCompare.VrabotenIzlez;
                        break;                                        
                    }
                }
            }

            return izlezSledenDen;//ako vrati prazno nema takov sleden den
        }
          
        /// <summary>
        /// го враќа последниот влез по дадениот влез, пред следниот излез
        /// </summary>
        /// <param name="odDatum"></param>
        /// <param name="vVlez"></param>
        /// <param name="vID"></param>
        private string VratiPosledenEdnoPoDrugoVlez(DateTime odDatum, DateTime vVlez, string vID)
        {
            // Finds the record whose VrabotenVlez equals vVlez in long time format. For each later
            // record it scans forward to the next EXT, keeping the last VrabotenVlez it passes.
            // When no EXT follows the match, as at its callers, the result is the day's last
            // record's time; no match, or nothing after it, returns an empty string.
            string posledenVlez = string.Empty;
            string pomP= vVlez.ToLongTimeString();
            bool isPromena = false;
            ArrayList rabotniCasovi = dsParsedText.ReturnRabotniCasovi(vID.Trim(), odDatum);
            
            int indeks = 0;
            int brojCasovi = rabotniCasovi.Count;

            foreach (CVraboten toReport in rabotniCasovi)
            {
                if (isPromena)
                {
                    for (int i = indeks; i < brojCasovi; i++)
                    {
                        if (((CVraboten)rabotniCasovi[i]).VrabotenStatus == "EXT")
                            break;
                        
                        posledenVlez = ((CVraboten)rabotniCasovi[i]).VrabotenVlez.Trim();
                    }
                }

                // The flag is set after this record's scan, so the matched record is never
                // returned as its own result.
                if (pomP == toReport.VrabotenVlez)
                    isPromena = true;

                indeks += 1;
            }

            return posledenVlez;
        }

        //vrakja Izlez-od specifikaciaj za sekojdnevnoto pracenje
        //ako ne e najden da vrakja empty string
        private string FindVrabotenIzlez(ArrayList vraboteni, int counter)
        {
            // The scan starts at counter itself. Called on an EXT, it returns that EXT's own exit;
            // called on an INT, it returns the first EXT after it, or an empty string.
            string vIzlez = string.Empty;
            for (int i = counter; i < vraboteni.Count; i++)
            {
                if (((CVraboten)vraboteni[i]).VrabotenStatus == "EXT")
                {
                    vIzlez = ((CVraboten)vraboteni[i]).VrabotenIzlez;
                    break;
                }
            }

            return vIzlez;
        }


        //vrakja posledniot VLEZ (INT) pred dadeniot izlez (EXT)
        private string FindVrabotenVlez(ArrayList vraboteni, int counter)
        {
            // Answers only when the record at counter is an EXT, and counter must be below the
            // list's Count. It scans every earlier record and keeps the last INT, so with no INT
            // in between it can return an INT from before an earlier EXT.
            string vVlez = string.Empty;

            if (((CVraboten)vraboteni[counter]).VrabotenStatus == "EXT")
            {
                for (int i = 0; i < counter; i++)
                {
                    if (((CVraboten)vraboteni[i]).VrabotenStatus == "INT")
                    {
                        vVlez = ((CVraboten)vraboteni[i]).VrabotenVlez;
                    }
                }
            }

            return vVlez;
        }         

        private void PecatiIzvestaj()
        {            
            // Shows the print form first, then fills a new DSStoreParsedTex with one line per row
            // of the last view, numbered from 1, and hands it to the print form. Any failure
            // closes the print form and shows a retry message.
            try
            {
                frmPrintEx = new frmPrintingEx();

                frmPrintEx.SetPrintReportProperties(false, string.Empty);
                frmPrintEx.Show();
                frmPrintEx.Refresh();

                //prvo popolnete go dataset-oto so izvestajov
                DSStoreParsedTex dSIzvestaj = new DSStoreParsedTex();
                CVraboten toReport = null;
                int counter = 0;

                // With no rows in m_AllVraboteni, toReport stays null and the AddIzvestaj call
                // below throws into the catch.
                foreach (CVraboten stavka in m_AllVraboteni)
                {
                    counter += 1;
                    toReport = stavka;

                    dSIzvestaj.AddIzvestajStavki(toReport.Datum.ToString("dddd, dd.MM.yyyy"),
                                                   toReport.VrabotenVlez,
                                                   toReport.VrabotenIzlez,
                                                   toReport.VrabotenPrisuten,
                                                   toReport.VrabotenGreskaStatus,
                                                   counter.ToString() + ".",
                                                   toReport.VrabotenRedovnaRabota,
                                                   toReport.VrabotenPrekuvremenaRabota,
                                                   toReport.VrabotenNocnaRabota,
                                                   toReport.VrabotenSmena);
                }

                // The header ID, name and department come from the last row. The totals come from
                // the labels that show the viewed employee's totals; the m_vkupno fields would not
                // do, as ParsedTextForExport writes them for every exported employee.
                dSIzvestaj.AddIzvestaj(toReport.VrabotenID,
                                       CConvertToKirilica.ConvertToKirilica(toReport.VrabotenImePrezime),
                                       toReport.VrabotenDepart,
                                       lblVkupnoCasovi.Text,
                                       lblVkupnoDenovi.Text,
                                       txtOdDatum.Text,
                                       txtDoDatum.Text,
                                       lblVkupnoRedovno.Text,
                                       lblVkupnoPrekuvremeno.Text,
                                       lblVkupnoNokna.Text);

                frmPrintEx.AddDataSource(dSIzvestaj);
                frmPrintEx.PrintDocument();                
            }
            catch 
            {
                if (frmPrintEx != null)
                {
                    frmPrintEx.Close();
                    frmPrintEx = null;
                }

                MessageBox.Show("Проблем при печатење! Обидете се повторно.", "Предупредување", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Clears the rows and totals and hands control back to the employee choice. Printing stays
        /// disabled until the next view.
        /// </summary>
        private void EscapeListView()
        {
            if (lstViewIzvestaj.Items != null)
            {
                lstViewIzvestaj.Items.Clear();
            }

            grpBoxVraboteni.Enabled = true;
            btnIzvestaj.Enabled = false;

            lblVkupnoCasovi.Text = "00:00:00";
            lblVkupnoDenovi.Text = "0";

            lblVkupnoNokna.Text = "00:00:00";
            lblVkupnoPrekuvremeno.Text = "00:00:00";
            lblVkupnoRedovno.Text = "00:00:00";

            txtKartickaBroj.Focus();
        }

        /// <summary>
        /// Отвори форма за одбирање на еден вработен од сите прочитани вработени.
        /// </summary>
        private void FindAllVraboteni()
        {
            // Each call opens a new modal list form. The chosen employee comes back through
            // SelectOneVraboten and is put into the two text boxes.
            ArrayList najdeniVraboteni = dsParsedText.ReturnVraboteni();
            frmAllVraboteni frmAllVraboteni = new frmAllVraboteni();
            frmAllVraboteni.FillVraboteniInListView(najdeniVraboteni);
            frmAllVraboteni.SelectOneVraboten += new SelectOneOfAllVraboteniEventHandler(frmAllVraboteni_SelectOneVraboten);
            frmAllVraboteni.ShowDialog();
        }

        /// <summary>
        /// Отвори форма за одбирање на еден вработен од сите кои барале според картичниот број.
        /// </summary>
        private void FindVrabotenPoID(string znakID)
        {
            // Same as FindAllVraboteni, but the list is limited to employees that
            // ReturnVraboteniPoZNACIID matches for the typed text.
            ArrayList najdeniVraboteni = dsParsedText.ReturnVraboteniPoZNACIID(znakID);
            frmAllVraboteni frmAllVraboteni = new frmAllVraboteni();
            frmAllVraboteni.FillVraboteniInListView(najdeniVraboteni);
            frmAllVraboteni.SelectOneVraboten += new SelectOneOfAllVraboteniEventHandler(frmAllVraboteni_SelectOneVraboten);
            frmAllVraboteni.ShowDialog();
        }
        /// <summary>
        /// Отвори форма за одбирање на еден вработен од сите кои барале според Име и Презиме
        /// </summary>
        private void FindVrabotenPoIme(string znakIme)
        {
            // Same as FindAllVraboteni, but the list is limited to employees that
            // ReturnVraboteniPoZNACIImePrezime matches for the typed text.
            ArrayList najdeniVraboteni = dsParsedText.ReturnVraboteniPoZNACIImePrezime(znakIme);
            frmAllVraboteni frmAllVraboteni = new frmAllVraboteni();
            frmAllVraboteni.FillVraboteniInListView(najdeniVraboteni);
            frmAllVraboteni.SelectOneVraboten += new SelectOneOfAllVraboteniEventHandler(frmAllVraboteni_SelectOneVraboten);
            frmAllVraboteni.ShowDialog();
        }

        private void frmAllVraboteni_SelectOneVraboten(object source, SelectOneOfAllVraboteniEventArgs arg)
        {
            // Both boxes are cleared before ObjectToControl fills them from the chosen employee.
            txtKartickaBroj.Text = string.Empty;
            txtImePrezime.Text = string.Empty;
            ObjectToControl(arg.Vraboten);
        }

        private void ObjectToControl(CVraboten vraboten)
        {
            txtKartickaBroj.Text = vraboten.VrabotenID;
            txtImePrezime.Text = vraboten.VrabotenImePrezime;
        }

        private void PregledPrisustvo()
        {
            if (lstViewIzvestaj.Items != null)
            {
                lstViewIzvestaj.Items.Clear();
            }

            // The three part totals are reset here because ParsedTextPregled writes them only when
            // a nonzero part appears. m_vkupnoVreme is reset inside ParsedTextPregled to empty
            // text, so the hours label is blank when no row is built.
            m_vkupnoNokna = "00:00:00";
            m_vkupnoPrekuvremeno = "00:00:00";
            m_vkupnoRedovno = "00:00:00";

            // Rereads the period from the boxes. A bad date shows a warning, but the view still
            // runs with the period already held in the fields.
            KontrolaNaDatum();            
            // The view is built for the card number in txtKartickaBroj; the name box is not used
            // here.
            ParsedTextPregled(txtKartickaBroj.Text, odDatum, doDatum);            
           
            lblVkupnoCasovi.Text = m_vkupnoVreme;
            lblVkupnoDenovi.Text = m_vkupnoDenovi.ToString();

            lblVkupnoNokna.Text = m_vkupnoNokna;
            lblVkupnoRedovno.Text = m_vkupnoRedovno;
            lblVkupnoPrekuvremeno.Text = m_vkupnoPrekuvremeno;
        }

        private void PromeniIzbor(bool isIzbor)
        {
            // true locks the period and enables employee choice and export; false does the reverse
            // and puts focus back in the start-date box.
            if (isIzbor)
            {
                groupBoxConfig.Enabled = false;
                grpBoxVraboteni.Enabled = true;
                groupBoxExport.Enabled = true;
                grpBoxVraboteni.Focus();
            }
            else
            {
                grpBoxVraboteni.Enabled = false;                
                groupBoxConfig.Enabled = true;
                groupBoxExport.Enabled = false;
                txtOdDatum.Focus();
            }
        }

        /// <summary>
        /// За генерација на излезен файл по направениот преглед
        /// </summary>
        private void ExportToTXTFile()
        {
            // Exports every employee's rows for the period into one fixed-width text file. Nothing
            // happens when PathExport is empty.
            KontrolaNaDatum();

            m_xml = m_getANDsetXML.GetFromXML();

            if (m_xml.PathExport != string.Empty)
            {
                string odDen = null;
                string odMesec = null;
                string doDen = null;
                string doMesec = null;

                int den;
                int mesec;

                // Day and month are padded to two digits by hand. A period from day 5 of month 3
                // to day 12 of month 11 of year Y suggests the name Y0305-Y1112.txt.
                den = odDatum.Day;
                odDen = den.ToString();
                if ((odDatum.Day) <= 9)
                {
                    odDen = ("0" + den.ToString());
                }

                mesec = odDatum.Month;
                odMesec = mesec.ToString();
                if ((odDatum.Month) <= 9)
                {
                    odMesec = ("0" + mesec.ToString());
                }

                den = doDatum.Day;
                doDen = den.ToString();
                if ((doDatum.Day) <= 9)
                {
                    doDen = ("0" + den.ToString());
                }

                mesec = doDatum.Month;
                doMesec = mesec.ToString();
                if ((doDatum.Month) <= 9)
                {
                    doMesec = ("0" + mesec.ToString());
                }

                string fileNameOut = m_xml.PathExport + "\\" + odDatum.Year + odMesec + odDen + "-" + doDatum.Year + doMesec + doDen + ".txt";

                try
                {
                    SaveFileDialog myFileDialog = new SaveFileDialog();
                    myFileDialog.FileName = fileNameOut;

                    if (myFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        string location = myFileDialog.FileName;

                        // OverwritePrompt is true by default on SaveFileDialog, so a chosen
                        // existing file is deleted before writing.
                        if (myFileDialog.OverwritePrompt)
                        {
                            if (File.Exists(location)) File.Delete(location);
                        }

                        NewStreamWriter(location);

                        // Fifty spaces, appended to each field before it is cut to its width.
                        string space = string.Format("{0,50}", " ");

                        ArrayList vraboteni = dsParsedText.ReturnVraboteni();
                        prBarExport.Visible = true;
                        // The bar steps once per employee, using the Step of 1 set in
                        // InitializeComponent.
                        prBarExport.Maximum = vraboteni.Count;

                        int counterVraboteni = 0;
                        foreach (CVraboten vraboten in vraboteni)
                        {
                            counterVraboteni += 1;
                            prBarExport.PerformStep();

                            // Each employee's pairs are worked out again here, which also
                            // overwrites the m_vkupno total fields; the report does not read them.
                            ArrayList row=ParsedTextForExport( vraboten.VrabotenID, odDatum, doDatum);
                            int counterRow = 0;
                            foreach (CVraboten toReport in row)
                            {
                                counterRow += 1;

                                // The status label shows the employee number and the row number
                                // within that employee. Invoke repaints the label during the loop.
                                lblStatus.Text = counterVraboteni.ToString() + "/" + counterRow.ToString();
                                this.Invoke((MethodInvoker)lblStatus.Refresh);

                                //zapisi go vo file                       
                                sw.Write(((toReport.VrabotenID + space).Substring(0, 4)));
                                sw.Write(((toReport.VrabotenImePrezime + space).Substring(0, 50)));
                                sw.Write(((toReport.Datum.ToShortDateString() + space).Substring(0, 10)));
                                sw.Write(((toReport.VrabotenDepart + space).Substring(0, 6)));

                                sw.Write(((toReport.VrabotenVlez + space).Substring(0, 8)));
                                sw.Write(((toReport.VrabotenIzlez + space).Substring(0, 8)));
                                sw.Write(((toReport.VrabotenPrisuten + space).Substring(0, 8)));

                                sw.Write(((toReport.VrabotenRedovnaRabota + space).Substring(0, 8)));
                                sw.Write(((toReport.VrabotenPrekuvremenaRabota + space).Substring(0, 8)));
                                sw.Write(((toReport.VrabotenNocnaRabota + space).Substring(0, 8)));

                                sw.Write(((toReport.VrabotenSmena + space).Substring(0, 13)));
                                sw.Write(((toReport.VrabotenGreskaStatus + space).Substring(0, 10)));
                                sw.Write('\r');
                                sw.Write('\n');
                            }
                        }

                        // Flush then Close complete the file before the success message is shown.
                        sw.Flush();
                        sw.Close();

                        MessageBox.Show("Префрлањето на податоци успешно заврши!", "Информација!", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // Resets the progress display for the next export.
                        prBarExport.Maximum = 0;
                        prBarExport.Refresh();
                        prBarExport.Visible = false;
                        lblStatus.Text = string.Empty;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Предупредување!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
                      
            
        }
        /// <summary>
        /// За генерирање на excel формат
        /// </summary>
        private void ExportToExcelFile()
        {
            // Writes the same rows as the text export through CExportToExcel into a copy of
            // EXCEL\pelvaDex.xls from the startup folder. The template must contain a sheet named
            // "General".
            try
            {
                //реден број на редовите во excel
                int redenbr=0;

                //задолжителна премвра за доделување соодветен период 
                KontrolaNaDatum();
                //земи го тековниот фајл од xml
                m_xml = m_getANDsetXML.GetFromXML();

                // Nothing happens when PathExport is empty, the same as for the text export.
                if (m_xml.PathExport != string.Empty)
                {
                    string odDen = null;
                    string odMesec = null;
                    string doDen = null;
                    string doMesec = null;

                    int den;
                    int mesec;

                    den = odDatum.Day;
                    odDen = den.ToString();
                    if ((odDatum.Day) <= 9)
                    {
                        odDen = ("0" + den.ToString());
                    }

                    mesec = odDatum.Month;
                    odMesec = mesec.ToString();
                    if ((odDatum.Month) <= 9)
                    {
                        odMesec = ("0" + mesec.ToString());
                    }

                    den = doDatum.Day;
                    doDen = den.ToString();
                    if ((doDatum.Day) <= 9)
                    {
                        doDen = ("0" + den.ToString());
                    }

                    mesec = doDatum.Month;
                    doMesec = mesec.ToString();
                    if ((doDatum.Month) <= 9)
                    {
                        doMesec = ("0" + mesec.ToString());
                    }

                    // The suggested name follows the same padded yyyyMMdd-yyyyMMdd pattern as the
                    // text export, with .xls.
                    string fileNameOut = m_xml.PathExport + "\\" +odDatum.Year + odMesec + odDen + "-" +doDatum.Year + doMesec + doDen + ".xls";

                    SaveFileDialog myFileDialog = new SaveFileDialog();
                    myFileDialog.FileName = fileNameOut;

                    if (myFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        string location = myFileDialog.FileName;

                        if (myFileDialog.OverwritePrompt)
                        {
                            if (File.Exists(location)) File.Delete(location);
                        }

                        string excelTMPfile = Application.StartupPath + "\\EXCEL\\pelvaDex.xls";

                        // The template is copied only when the target does not exist; otherwise
                        // the rows go into the existing workbook.
                        if (!File.Exists(location))
                        {
                            File.Copy(excelTMPfile, location);
                        }

                        // The writer is driven in a fixed order: AddFileNameAndPath, Start,
                        // ChangeActiveSheet, the rows, then Save, Stop and Dispose.
                        m_exportToExcel = new CExportToExcel();
                        m_exportToExcel.AddFileNameAndPath(location);
                        m_exportToExcel.Start();
                        m_exportToExcel.ChangeActiveSheet("General");

                        ArrayList vraboteni = dsParsedText.ReturnVraboteni();
                        prBarExport.Visible = true;
                        prBarExport.Maximum = vraboteni.Count;

                        int counterVraboteni = 0;
                        foreach (CVraboten vraboten in vraboteni)
                        {
                            counterVraboteni += 1;
                            prBarExport.PerformStep();                            

                            ArrayList row = ParsedTextForExport(vraboten.VrabotenID , odDatum, doDatum);
                            int counterRow = 0;
                            foreach (CVraboten toReport in row)
                            {
                                // redenbr numbers rows across all employees and is stored on each
                                // row. counterRow restarts for each employee and only feeds the
                                // status label.
                                redenbr += 1;
                                toReport.RedenBroj = redenbr;
                                // The row part starts at 1, as in the text export.
                                counterRow += 1;
                                lblStatus.Text = counterVraboteni.ToString() + "/" + counterRow.ToString();
                                this.Invoke((MethodInvoker)lblStatus.Refresh);

                                m_exportToExcel.AddVrabotenToExcel(toReport);
                            }
                        }

                        m_exportToExcel.Save();
                        m_exportToExcel.Stop();
                        m_exportToExcel.Dispose();

                        MessageBox.Show("Префрлањето на податоци во excel документ успешно заврши!", "Информација!", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        prBarExport.Maximum = 0;
                        prBarExport.Refresh();
                        prBarExport.Visible = false;
                        lblStatus.Text = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure, the full exception text is shown and Stop is called if a writer
                // exists.
                MessageBox.Show(ex.ToString());
                if (m_exportToExcel != null)
                    m_exportToExcel.Stop();
            }

            // GC.Collect runs after both the success and the failure paths.
            GC.Collect();
        }

        #region Event Handler
        private void txtOdDatum_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                // Enter parses the start date into odDatum and moves on with a simulated Tab. A
                // bad date shows a warning and keeps focus here.
                case (char)Keys.Return:
                    {
                        try
                        {
                            odDatum = System.Convert.ToDateTime(txtOdDatum.Text);
                            
                            SendKeys.Send("\t");
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Не е правилен форматот на внесениот датум!", "Предупредување!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtOdDatum.Focus();
                        }
                        break;
                    }
                // Escape asks for confirmation in a modal frmIzlez. Its event sets DaNe, and the
                // form closes only if DaNe is true afterwards.
                case (char)Keys.Escape:
                    {
                        frmIzlez = new frmIzlez("Излез", "pelvaDex");
                        frmIzlez.IzlezOdFaktura += new IzlezOdFakturaEventHandler(frmIzlez_IzlezOdFaktura);
                        this.frmIzlez.ShowDialog();

                        if (DaNe)
                            Close();
                        break;
                    }                
            }
        }

        private void frmIzlez_IzlezOdFaktura(object source, IzlezOdFakturaEventArgs arg)
        {
            // Stores the dialog's answer for txtOdDatum_KeyPress to read after ShowDialog returns.
            DaNe = arg.IzlezDaNe;
        }

        private void txtDoDatum_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)Keys.Return:
                    {
                        // Enter checks both dates; Escape does nothing in this box.
                        KontrolaNaDatum();
                        break;
                    }
                case (char)Keys.Escape:
                    {
                        break;
                    }
            }
        }

        private void KontrolaNaDatum()
        {
            // fokusL becomes true once the start date has parsed, so a failure puts focus on the
            // box that failed. Both fields are assigned before the order check, so a reversed
            // period still ends up in odDatum and doDatum, with a warning.
            bool fokusL = false;

            try
            {
                odDatum = System.Convert.ToDateTime(txtOdDatum.Text);
                fokusL = true;

                doDatum = System.Convert.ToDateTime(txtDoDatum.Text);

                if (odDatum > doDatum)
                {
                    MessageBox.Show("Почетниот датум мора да е поголем или еднаков на крајниот датум!", "Предупредување!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtDoDatum.Focus();
                }
                else
                {
                    // Valid, ordered dates move focus on with a simulated Tab.
                    SendKeys.Send("\t");
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Не е правилен форматот на внесениот датум!", "Предупредување!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                
                if (fokusL)
                {
                    txtDoDatum.Focus();
                }
                else
                {
                    txtOdDatum.Focus();
                }
            }
        }

        private void txtKartickaBroj_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)Keys.Return:
                    {
                        // Enter looks up the exact card number. A hit fills both boxes; no hit, or
                        // an empty box, opens the full employee list. Focus then goes to
                        // btnPregled in every case.
                        if (txtKartickaBroj.Text != string.Empty)
                        {
                            CVraboten vraboten = dsParsedText.ReturnVrabotenPoID(txtKartickaBroj.Text.Trim());

                            if (vraboten != null)
                            {
                                txtKartickaBroj.Text = string.Empty;
                                txtImePrezime.Text = string.Empty;
                                ObjectToControl(vraboten);
                            }
                            else
                            {
                                FindAllVraboteni();
                            }
                        }
                        else
                        {
                            FindAllVraboteni();
                        }

                        btnPregled.Focus();
                        break;
                    }
                case (char)Keys.Escape:
                    {
                        // The first Escape with text clears both boxes. Escape on an empty box
                        // resets the view and totals, returns to the date choice and clears
                        // dsParsedText, so the period must be loaded again with btnIzbor.
                        if (txtKartickaBroj.Text != string.Empty)
                        {
                            txtImePrezime.Text = string.Empty;
                            txtKartickaBroj.Text = string.Empty;
                        }
                        else
                        {
                            if (lstViewIzvestaj.Items != null)
                                lstViewIzvestaj.Items.Clear();

                            txtKartickaBroj.Text = string.Empty;
                            txtImePrezime.Text = string.Empty;

                            lblVkupnoCasovi.Text = "00:00:00";
                            lblVkupnoDenovi.Text = "0";

                            lblVkupnoNokna.Text = "00:00:00";
                            lblVkupnoPrekuvremeno.Text = "00:00:00";
                            lblVkupnoRedovno.Text = "00:00:00";

                            PromeniIzbor(false);
                            dsParsedText.Clear();
                        }

                        break;
                    }
            }
        }

        private void txtImePrezime_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)Keys.Return:
                    {
                        // Same as Enter in the card box, but the exact lookup is by name.
                        if (txtImePrezime.Text != string.Empty)
                        {
                            CVraboten vraboten = dsParsedText.ReturnVrabotenPoImePrezime(txtImePrezime.Text.Trim());

                            if (vraboten != null)
                            {
                                txtKartickaBroj.Text = string.Empty;
                                txtImePrezime.Text = string.Empty;
                                ObjectToControl(vraboten);
                            }
                            else
                            {
                                FindAllVraboteni();
                            }
                        }
                        else
                        {
                            FindAllVraboteni();
                        }

                        btnPregled.Focus();

                        break;
                    }
                case (char)Keys.Escape:
                    {
                        // Escape here moves focus back to the card box.
                        txtKartickaBroj.Focus();
                        break;
                    }
            }
        }

        private void txtKartickaBroj_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // The Down arrow opens the partial-match list for the typed card text, then moves
                // focus to btnPregled.
                case Keys.Down:
                    {                        
                        if (txtKartickaBroj.Text != string.Empty)
                        {
                            FindVrabotenPoID(txtKartickaBroj.Text);
                        }

                        btnPregled.Focus();

                        break;
                    }
            }
        }

        private void txtImePrezime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // The Down arrow opens the partial-match list for the typed name, then moves focus
                // to btnPregled.
                case Keys.Down:
                    {
                        if (txtImePrezime.Text != string.Empty)
                        {
                            FindVrabotenPoIme(txtImePrezime.Text);
                        }

                        btnPregled.Focus();

                        break;
                    }
            }      
        }

        private void lstViewIzvestaj_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                // Escape in the list leaves the view through EscapeListView.
                case (char)Keys.Escape:
                    {
                        EscapeListView();
                        break;
                    }
            }
        }

        private void btnExport_Click(object sender, System.EventArgs e)
        {
            // The two radio buttons share groupBoxExport, so only the checked one's export runs on
            // a click.
            if (radBtnToExcel.Checked)
            {
                ExportToExcelFile();
            }
            if (radBtnToFile.Checked)
            {
                ExportToTXTFile();
            }
        }

        private void btnPregled_Click(object sender, System.EventArgs e)
        {
            // After the view, the employee group is locked and printing is enabled. EscapeListView
            // reverses both.
            PregledPrisustvo();

            grpBoxVraboteni.Enabled = false;
            btnIzvestaj.Enabled = true;

            SendKeys.Send("\t");
        }

        private void btnPregled_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)Keys.Escape:
                    {
                        txtKartickaBroj.Focus();
                        break;
                    }
            }
        }

         private void btnIzbor_Click(object sender, System.EventArgs e)
        {
            // KontrolaNaDatum must run before ParseTextANDFillVraboteni, because the loader takes
            // the odDatum and doDatum fields it sets.
            PromeniIzbor(true);

            //pochistenje za site prethodnite generirani izvestai od listata
            if (lstViewIzvestaj.Items != null)
            {
                lstViewIzvestaj.Items.Clear();
            }
            
            KontrolaNaDatum();

            ParseTextANDFillVraboteni(odDatum, doDatum);
        }

        private void btnIzvestaj_Click(object sender, System.EventArgs e)
        {
            PecatiIzvestaj();
        }

        private void btnIzvestaj_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)Keys.Escape:
                    {
                        EscapeListView();
                        break;
                    }
            }
        }

        private void btnEscapeLV_Click(object sender, System.EventArgs e)
        {
            EscapeListView();
        }
        #endregion Event Handler

        private void btnIzlez_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        #region additional forms
        /// <summary>
        /// Back button - лево до копчето Преглед
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBackIzbor_Click(object sender, System.EventArgs e)
        {
            //pochistenje za site prethodnite generirani izvestai od listata
            if (lstViewIzvestaj.Items != null)
            {
                // Clears the list, the boxes and the totals, returns to the date choice and
                // empties dsParsedText, the same as the second Escape in the card box.
                lstViewIzvestaj.Items.Clear();
            }

            txtKartickaBroj.Text = string.Empty;
            txtImePrezime.Text = string.Empty;

            lblVkupnoCasovi.Text = "00:00:00";
            lblVkupnoDenovi.Text = "0";

            lblVkupnoNokna.Text = "00:00:00";
            lblVkupnoPrekuvremeno.Text = "00:00:00";
            lblVkupnoRedovno.Text = "00:00:00";

            PromeniIzbor(false);
            dsParsedText.Clear();
        }


        private void dtPickerOd_ValueChanged(object sender, System.EventArgs e)
        {
            // Copies the picked date into the masked box as a short date string. KontrolaNaDatum
            // reads the boxes, not the pickers.
            txtOdDatum.Text = dtPickerOd.Value.ToShortDateString();
        }

        private void dtPickerDo_ValueChanged(object sender, System.EventArgs e)
        {
            txtDoDatum.Text = dtPickerDo.Value.ToShortDateString();
        }

        private void ToolStripMenuItemIzlez_Click(object sender, EventArgs e)
        {
            Close();
        }      
      
        #endregion

        private void ToolStripMenuItemConfig_Click(object sender, EventArgs e)
        {
            // When frmConfig's DialogResult is OK, its values become m_xml and are saved through
            // SetToXML.
            frmConfig frmConfig = new frmConfig();

            if (frmConfig.DialogResult == DialogResult.OK)
            {
                m_xml = frmConfig.ControlToObject();
                m_getANDsetXML.SetToXML(m_xml);
            }            
        }

        #region Windows Form Designer generated code
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // components owns the parts created with it, such as imageListIcons, and is disposed
            // only when disposing is true.
            if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.grpBoxSearch = new System.Windows.Forms.GroupBox();
            this.lblVkupnoCasovi = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblVkupnoNoknaFix = new System.Windows.Forms.Label();
            this.lblVkupnoCasoviFix = new System.Windows.Forms.Label();
            this.lblVkupnoNokna = new System.Windows.Forms.Label();
            this.lblVkupnoPrekuvremenoFix = new System.Windows.Forms.Label();
            this.lblVkupnoPrekuvremeno = new System.Windows.Forms.Label();
            this.lblVkupnoRedovnoFix = new System.Windows.Forms.Label();
            this.groupBoxConfig = new System.Windows.Forms.GroupBox();
            this.dtPickerDo = new System.Windows.Forms.DateTimePicker();
            this.dtPickerOd = new System.Windows.Forms.DateTimePicker();
            this.txtOdDatum = new maskedtxtControl();
            this.lblDoDatumFix = new System.Windows.Forms.Label();
            this.txtDoDatum = new maskedtxtControl();
            this.btnIzbor = new System.Windows.Forms.Button();
            this.lblOdDatumFix = new System.Windows.Forms.Label();
            this.lblVkupnoRedovno = new System.Windows.Forms.Label();
            this.groupBoxExport = new System.Windows.Forms.GroupBox();
            this.radBtnToExcel = new System.Windows.Forms.RadioButton();
            this.radBtnToFile = new System.Windows.Forms.RadioButton();
            this.lblStatus = new System.Windows.Forms.Label();
            this.prBarExport = new System.Windows.Forms.ProgressBar();
            this.btnExport = new System.Windows.Forms.Button();
            this.grpBoxVraboteni = new System.Windows.Forms.GroupBox();
            this.btnBackIzbor = new System.Windows.Forms.Button();
            this.btnPregled = new System.Windows.Forms.Button();
            this.lblEmpID = new System.Windows.Forms.Label();
            this.dropDownImePrezime = new DropDownButton();
            this.imageListIcons = new System.Windows.Forms.ImageList(this.components);
            this.dropDownID = new DropDownButton();
            this.txtKartickaBroj = new txtControl();
            this.txtImePrezime = new txtControl();
            this.lblVrabotenIme = new System.Windows.Forms.Label();
            this.grpBoxPregled = new System.Windows.Forms.GroupBox();
            this.lblVkupnoDenovi = new System.Windows.Forms.Label();
            this.ctrlListViewButton1 = new ctrlListViewButton();
            this.lstViewIzvestaj = new System.Windows.Forms.ListView();
            this.columnRedenBroj = new System.Windows.Forms.ColumnHeader();
            this.columnDatum = new System.Windows.Forms.ColumnHeader();
            this.columnDepart = new System.Windows.Forms.ColumnHeader();
            this.columnVlez = new System.Windows.Forms.ColumnHeader();
            this.columnIzlez = new System.Windows.Forms.ColumnHeader();
            this.columnVkupno = new System.Windows.Forms.ColumnHeader();
            this.columnRedovna = new System.Windows.Forms.ColumnHeader();
            this.columnPrekuvremeno = new System.Windows.Forms.ColumnHeader();
            this.columnNokna = new System.Windows.Forms.ColumnHeader();
            this.columnSmena = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderOpis = new System.Windows.Forms.ColumnHeader();
            this.lblVkupnoDenoviFix = new System.Windows.Forms.Label();
            this.btnIzlez = new System.Windows.Forms.Button();
            this.menuStripTitel = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemIzlez = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOption = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.btnIzvestaj = new System.Windows.Forms.Button();
            this.grpBoxSearch.SuspendLayout();
            this.groupBoxConfig.SuspendLayout();
            this.groupBoxExport.SuspendLayout();
            this.grpBoxVraboteni.SuspendLayout();
            this.grpBoxPregled.SuspendLayout();
            this.menuStripTitel.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBoxSearch
            // 
            this.grpBoxSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.grpBoxSearch.Controls.Add(this.lblVkupnoCasovi);
            this.grpBoxSearch.Controls.Add(this.panel1);
            this.grpBoxSearch.Controls.Add(this.lblVkupnoNoknaFix);
            this.grpBoxSearch.Controls.Add(this.lblVkupnoCasoviFix);
            this.grpBoxSearch.Controls.Add(this.lblVkupnoNokna);
            this.grpBoxSearch.Controls.Add(this.lblVkupnoPrekuvremenoFix);
            this.grpBoxSearch.Controls.Add(this.lblVkupnoPrekuvremeno);
            this.grpBoxSearch.Controls.Add(this.lblVkupnoRedovnoFix);
            this.grpBoxSearch.Controls.Add(this.groupBoxConfig);
            this.grpBoxSearch.Controls.Add(this.lblVkupnoRedovno);
            this.grpBoxSearch.Controls.Add(this.groupBoxExport);
            this.grpBoxSearch.Controls.Add(this.grpBoxVraboteni);
            this.grpBoxSearch.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpBoxSearch.Location = new System.Drawing.Point(2, 27);
            this.grpBoxSearch.Name = "grpBoxSearch";
            this.grpBoxSearch.Size = new System.Drawing.Size(1008, 153);
            this.grpBoxSearch.TabIndex = 1;
            this.grpBoxSearch.TabStop = false;
            this.grpBoxSearch.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBoxSearch_Paint);
            // 
            // lblVkupnoCasovi
            // 
            this.lblVkupnoCasovi.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblVkupnoCasovi.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblVkupnoCasovi.ForeColor = System.Drawing.Color.Red;
            this.lblVkupnoCasovi.Location = new System.Drawing.Point(892, 124);
            this.lblVkupnoCasovi.Name = "lblVkupnoCasovi";
            this.lblVkupnoCasovi.Size = new System.Drawing.Size(112, 23);
            this.lblVkupnoCasovi.TabIndex = 4;
            this.lblVkupnoCasovi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gray;
            this.panel1.Location = new System.Drawing.Point(806, 113);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 3);
            this.panel1.TabIndex = 57;
            // 
            // lblVkupnoNoknaFix
            // 
            this.lblVkupnoNoknaFix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblVkupnoNoknaFix.Location = new System.Drawing.Point(691, 87);
            this.lblVkupnoNoknaFix.Name = "lblVkupnoNoknaFix";
            this.lblVkupnoNoknaFix.Size = new System.Drawing.Size(195, 23);
            this.lblVkupnoNoknaFix.TabIndex = 56;
            this.lblVkupnoNoknaFix.Text = "Нокна работа";
            this.lblVkupnoNoknaFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVkupnoCasoviFix
            // 
            this.lblVkupnoCasoviFix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblVkupnoCasoviFix.Location = new System.Drawing.Point(691, 124);
            this.lblVkupnoCasoviFix.Name = "lblVkupnoCasoviFix";
            this.lblVkupnoCasoviFix.Size = new System.Drawing.Size(195, 23);
            this.lblVkupnoCasoviFix.TabIndex = 7;
            this.lblVkupnoCasoviFix.Text = "Вкупно работни часови";
            this.lblVkupnoCasoviFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVkupnoNokna
            // 
            this.lblVkupnoNokna.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblVkupnoNokna.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblVkupnoNokna.Location = new System.Drawing.Point(892, 87);
            this.lblVkupnoNokna.Name = "lblVkupnoNokna";
            this.lblVkupnoNokna.Size = new System.Drawing.Size(112, 23);
            this.lblVkupnoNokna.TabIndex = 55;
            this.lblVkupnoNokna.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVkupnoPrekuvremenoFix
            // 
            this.lblVkupnoPrekuvremenoFix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblVkupnoPrekuvremenoFix.Location = new System.Drawing.Point(691, 62);
            this.lblVkupnoPrekuvremenoFix.Name = "lblVkupnoPrekuvremenoFix";
            this.lblVkupnoPrekuvremenoFix.Size = new System.Drawing.Size(195, 23);
            this.lblVkupnoPrekuvremenoFix.TabIndex = 54;
            this.lblVkupnoPrekuvremenoFix.Text = "Прекувремена работа";
            this.lblVkupnoPrekuvremenoFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVkupnoPrekuvremeno
            // 
            this.lblVkupnoPrekuvremeno.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblVkupnoPrekuvremeno.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblVkupnoPrekuvremeno.Location = new System.Drawing.Point(892, 62);
            this.lblVkupnoPrekuvremeno.Name = "lblVkupnoPrekuvremeno";
            this.lblVkupnoPrekuvremeno.Size = new System.Drawing.Size(112, 23);
            this.lblVkupnoPrekuvremeno.TabIndex = 9;
            this.lblVkupnoPrekuvremeno.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVkupnoRedovnoFix
            // 
            this.lblVkupnoRedovnoFix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblVkupnoRedovnoFix.Location = new System.Drawing.Point(691, 37);
            this.lblVkupnoRedovnoFix.Name = "lblVkupnoRedovnoFix";
            this.lblVkupnoRedovnoFix.Size = new System.Drawing.Size(195, 23);
            this.lblVkupnoRedovnoFix.TabIndex = 53;
            this.lblVkupnoRedovnoFix.Text = "Редовна работа";
            this.lblVkupnoRedovnoFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBoxConfig
            // 
            this.groupBoxConfig.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxConfig.Controls.Add(this.dtPickerDo);
            this.groupBoxConfig.Controls.Add(this.dtPickerOd);
            this.groupBoxConfig.Controls.Add(this.txtOdDatum);
            this.groupBoxConfig.Controls.Add(this.lblDoDatumFix);
            this.groupBoxConfig.Controls.Add(this.txtDoDatum);
            this.groupBoxConfig.Controls.Add(this.btnIzbor);
            this.groupBoxConfig.Controls.Add(this.lblOdDatumFix);
            this.groupBoxConfig.Location = new System.Drawing.Point(3, 8);
            this.groupBoxConfig.Name = "groupBoxConfig";
            this.groupBoxConfig.Size = new System.Drawing.Size(269, 96);
            this.groupBoxConfig.TabIndex = 2;
            this.groupBoxConfig.TabStop = false;
            this.groupBoxConfig.Text = "Избор";
            // 
            // dtPickerDo
            // 
            this.dtPickerDo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtPickerDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPickerDo.Location = new System.Drawing.Point(193, 42);
            this.dtPickerDo.Name = "dtPickerDo";
            this.dtPickerDo.Size = new System.Drawing.Size(22, 21);
            this.dtPickerDo.TabIndex = 53;
            this.dtPickerDo.TabStop = false;
            this.dtPickerDo.ValueChanged += new System.EventHandler(this.dtPickerDo_ValueChanged);
            // 
            // dtPickerOd
            // 
            this.dtPickerOd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtPickerOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPickerOd.Location = new System.Drawing.Point(193, 17);
            this.dtPickerOd.Name = "dtPickerOd";
            this.dtPickerOd.Size = new System.Drawing.Size(22, 21);
            this.dtPickerOd.TabIndex = 52;
            this.dtPickerOd.TabStop = false;
            this.dtPickerOd.ValueChanged += new System.EventHandler(this.dtPickerOd_ValueChanged);
            // 
            // txtOdDatum
            // 
            this.txtOdDatum.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtOdDatum.Location = new System.Drawing.Point(92, 17);
            this.txtOdDatum.Mask = "00/00/0000";
            this.txtOdDatum.Name = "txtOdDatum";
            this.txtOdDatum.Size = new System.Drawing.Size(100, 23);
            this.txtOdDatum.TabIndex = 0;
            this.txtOdDatum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtOdDatum.ValidatingType = typeof(System.DateTime);
            this.txtOdDatum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOdDatum_KeyPress);
            // 
            // lblDoDatumFix
            // 
            this.lblDoDatumFix.BackColor = System.Drawing.Color.Transparent;
            this.lblDoDatumFix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDoDatumFix.Location = new System.Drawing.Point(7, 42);
            this.lblDoDatumFix.Name = "lblDoDatumFix";
            this.lblDoDatumFix.Size = new System.Drawing.Size(79, 23);
            this.lblDoDatumFix.TabIndex = 3;
            this.lblDoDatumFix.Text = "До датум";
            this.lblDoDatumFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDoDatum
            // 
            this.txtDoDatum.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtDoDatum.Location = new System.Drawing.Point(92, 42);
            this.txtDoDatum.Mask = "00/00/0000";
            this.txtDoDatum.Name = "txtDoDatum";
            this.txtDoDatum.Size = new System.Drawing.Size(100, 23);
            this.txtDoDatum.TabIndex = 1;
            this.txtDoDatum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDoDatum.ValidatingType = typeof(System.DateTime);
            this.txtDoDatum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDoDatum_KeyPress);
            // 
            // btnIzbor
            // 
            this.btnIzbor.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnIzbor.Location = new System.Drawing.Point(201, 72);
            this.btnIzbor.Name = "btnIzbor";
            this.btnIzbor.Size = new System.Drawing.Size(65, 21);
            this.btnIzbor.TabIndex = 2;
            this.btnIzbor.Text = "Избор";
            this.btnIzbor.UseVisualStyleBackColor = true;
            this.btnIzbor.Click += new System.EventHandler(this.btnIzbor_Click);
            // 
            // lblOdDatumFix
            // 
            this.lblOdDatumFix.BackColor = System.Drawing.Color.Transparent;
            this.lblOdDatumFix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblOdDatumFix.Location = new System.Drawing.Point(7, 17);
            this.lblOdDatumFix.Name = "lblOdDatumFix";
            this.lblOdDatumFix.Size = new System.Drawing.Size(79, 23);
            this.lblOdDatumFix.TabIndex = 2;
            this.lblOdDatumFix.Text = "Од датум";
            this.lblOdDatumFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVkupnoRedovno
            // 
            this.lblVkupnoRedovno.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblVkupnoRedovno.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblVkupnoRedovno.Location = new System.Drawing.Point(892, 37);
            this.lblVkupnoRedovno.Name = "lblVkupnoRedovno";
            this.lblVkupnoRedovno.Size = new System.Drawing.Size(112, 23);
            this.lblVkupnoRedovno.TabIndex = 8;
            this.lblVkupnoRedovno.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBoxExport
            // 
            this.groupBoxExport.Controls.Add(this.radBtnToExcel);
            this.groupBoxExport.Controls.Add(this.radBtnToFile);
            this.groupBoxExport.Controls.Add(this.lblStatus);
            this.groupBoxExport.Controls.Add(this.prBarExport);
            this.groupBoxExport.Controls.Add(this.btnExport);
            this.groupBoxExport.Location = new System.Drawing.Point(3, 105);
            this.groupBoxExport.Name = "groupBoxExport";
            this.groupBoxExport.Size = new System.Drawing.Size(682, 40);
            this.groupBoxExport.TabIndex = 52;
            this.groupBoxExport.TabStop = false;
            this.groupBoxExport.Text = "Експорт за сите";
            // 
            // radBtnToExcel
            // 
            this.radBtnToExcel.AutoSize = true;
            this.radBtnToExcel.Location = new System.Drawing.Point(95, 16);
            this.radBtnToExcel.Name = "radBtnToExcel";
            this.radBtnToExcel.Size = new System.Drawing.Size(73, 17);
            this.radBtnToExcel.TabIndex = 62;
            this.radBtnToExcel.Text = "во Excel";
            this.radBtnToExcel.UseVisualStyleBackColor = true;
            // 
            // radBtnToFile
            // 
            this.radBtnToFile.AutoSize = true;
            this.radBtnToFile.Checked = true;
            this.radBtnToFile.Location = new System.Drawing.Point(16, 16);
            this.radBtnToFile.Name = "radBtnToFile";
            this.radBtnToFile.Size = new System.Drawing.Size(73, 17);
            this.radBtnToFile.TabIndex = 61;
            this.radBtnToFile.TabStop = true;
            this.radBtnToFile.Text = "во текст";
            this.radBtnToFile.UseVisualStyleBackColor = true;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(520, 17);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 13);
            this.lblStatus.TabIndex = 59;
            // 
            // prBarExport
            // 
            this.prBarExport.Location = new System.Drawing.Point(268, 14);
            this.prBarExport.Name = "prBarExport";
            this.prBarExport.Size = new System.Drawing.Size(246, 20);
            this.prBarExport.Step = 1;
            this.prBarExport.TabIndex = 58;
            this.prBarExport.Visible = false;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(201, 14);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(65, 21);
            this.btnExport.TabIndex = 11;
            this.btnExport.TabStop = false;
            this.btnExport.Text = "Експорт";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // grpBoxVraboteni
            // 
            this.grpBoxVraboteni.BackColor = System.Drawing.Color.Transparent;
            this.grpBoxVraboteni.Controls.Add(this.btnBackIzbor);
            this.grpBoxVraboteni.Controls.Add(this.btnPregled);
            this.grpBoxVraboteni.Controls.Add(this.lblEmpID);
            this.grpBoxVraboteni.Controls.Add(this.dropDownImePrezime);
            this.grpBoxVraboteni.Controls.Add(this.dropDownID);
            this.grpBoxVraboteni.Controls.Add(this.txtKartickaBroj);
            this.grpBoxVraboteni.Controls.Add(this.txtImePrezime);
            this.grpBoxVraboteni.Controls.Add(this.lblVrabotenIme);
            this.grpBoxVraboteni.Location = new System.Drawing.Point(275, 8);
            this.grpBoxVraboteni.Name = "grpBoxVraboteni";
            this.grpBoxVraboteni.Size = new System.Drawing.Size(410, 96);
            this.grpBoxVraboteni.TabIndex = 3;
            this.grpBoxVraboteni.TabStop = false;
            this.grpBoxVraboteni.Text = "Вработен";
            // 
            // btnBackIzbor
            // 
            this.btnBackIzbor.Image = global::telmeNex.Properties.Resources.back_16x16x256;
            this.btnBackIzbor.Location = new System.Drawing.Point(3, 72);
            this.btnBackIzbor.Name = "btnBackIzbor";
            this.btnBackIzbor.Size = new System.Drawing.Size(28, 21);
            this.btnBackIzbor.TabIndex = 57;
            this.btnBackIzbor.TabStop = false;
            this.btnBackIzbor.UseVisualStyleBackColor = true;
            this.btnBackIzbor.Click += new System.EventHandler(this.btnBackIzbor_Click);
            // 
            // btnPregled
            // 
            this.btnPregled.Location = new System.Drawing.Point(342, 72);
            this.btnPregled.Name = "btnPregled";
            this.btnPregled.Size = new System.Drawing.Size(65, 21);
            this.btnPregled.TabIndex = 6;
            this.btnPregled.Text = "Преглед";
            this.btnPregled.UseVisualStyleBackColor = true;
            this.btnPregled.Click += new System.EventHandler(this.btnPregled_Click);
            this.btnPregled.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnPregled_KeyPress);
            // 
            // lblEmpID
            // 
            this.lblEmpID.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblEmpID.Location = new System.Drawing.Point(5, 17);
            this.lblEmpID.Name = "lblEmpID";
            this.lblEmpID.Size = new System.Drawing.Size(126, 23);
            this.lblEmpID.TabIndex = 5;
            this.lblEmpID.Text = "Број на картичка";
            this.lblEmpID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dropDownImePrezime
            // 
            this.dropDownImePrezime.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dropDownImePrezime.Image = ((System.Drawing.Image)(resources.GetObject("dropDownImePrezime.Image")));
            this.dropDownImePrezime.ImageIndex = 0;
            this.dropDownImePrezime.ImageList = this.imageListIcons;
            this.dropDownImePrezime.ImageSize = new System.Drawing.Size(16, 16);
            this.dropDownImePrezime.Location = new System.Drawing.Point(351, 42);
            this.dropDownImePrezime.Name = "dropDownImePrezime";
            this.dropDownImePrezime.Size = new System.Drawing.Size(36, 23);
            this.dropDownImePrezime.TabIndex = 11;
            // 
            // imageListIcons
            // 
            this.imageListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIcons.ImageStream")));
            this.imageListIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListIcons.Images.SetKeyName(0, "Search 16x16x256.ico");
            this.imageListIcons.Images.SetKeyName(1, "Search 16x16x256.ico");
            // 
            // dropDownID
            // 
            this.dropDownID.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dropDownID.Image = ((System.Drawing.Image)(resources.GetObject("dropDownID.Image")));
            this.dropDownID.ImageIndex = 0;
            this.dropDownID.ImageList = this.imageListIcons;
            this.dropDownID.ImageSize = new System.Drawing.Size(16, 16);
            this.dropDownID.Location = new System.Drawing.Point(221, 17);
            this.dropDownID.Name = "dropDownID";
            this.dropDownID.Size = new System.Drawing.Size(36, 23);
            this.dropDownID.TabIndex = 10;
            // 
            // txtKartickaBroj
            // 
            this.txtKartickaBroj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtKartickaBroj.Location = new System.Drawing.Point(137, 17);
            this.txtKartickaBroj.MaxLength = 4;
            this.txtKartickaBroj.Name = "txtKartickaBroj";
            this.txtKartickaBroj.Size = new System.Drawing.Size(81, 23);
            this.txtKartickaBroj.TabIndex = 4;
            this.txtKartickaBroj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKartickaBroj_KeyDown);
            this.txtKartickaBroj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKartickaBroj_KeyPress);
            // 
            // txtImePrezime
            // 
            this.txtImePrezime.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtImePrezime.Location = new System.Drawing.Point(137, 42);
            this.txtImePrezime.Name = "txtImePrezime";
            this.txtImePrezime.Size = new System.Drawing.Size(211, 23);
            this.txtImePrezime.TabIndex = 5;
            this.txtImePrezime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtImePrezime_KeyDown);
            this.txtImePrezime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtImePrezime_KeyPress);
            // 
            // lblVrabotenIme
            // 
            this.lblVrabotenIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblVrabotenIme.Location = new System.Drawing.Point(8, 42);
            this.lblVrabotenIme.Name = "lblVrabotenIme";
            this.lblVrabotenIme.Size = new System.Drawing.Size(123, 23);
            this.lblVrabotenIme.TabIndex = 4;
            this.lblVrabotenIme.Text = "Име и презиме";
            this.lblVrabotenIme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpBoxPregled
            // 
            this.grpBoxPregled.Controls.Add(this.lblVkupnoDenovi);
            this.grpBoxPregled.Controls.Add(this.ctrlListViewButton1);
            this.grpBoxPregled.Controls.Add(this.lstViewIzvestaj);
            this.grpBoxPregled.Controls.Add(this.lblVkupnoDenoviFix);
            this.grpBoxPregled.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpBoxPregled.Location = new System.Drawing.Point(2, 186);
            this.grpBoxPregled.Name = "grpBoxPregled";
            this.grpBoxPregled.Size = new System.Drawing.Size(1008, 416);
            this.grpBoxPregled.TabIndex = 2;
            this.grpBoxPregled.TabStop = false;
            this.grpBoxPregled.Text = "Преглед";
            // 
            // lblVkupnoDenovi
            // 
            this.lblVkupnoDenovi.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblVkupnoDenovi.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblVkupnoDenovi.Location = new System.Drawing.Point(122, 390);
            this.lblVkupnoDenovi.Name = "lblVkupnoDenovi";
            this.lblVkupnoDenovi.Size = new System.Drawing.Size(44, 23);
            this.lblVkupnoDenovi.TabIndex = 3;
            this.lblVkupnoDenovi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctrlListViewButton1
            // 
            this.ctrlListViewButton1.BackColor = System.Drawing.Color.Transparent;
            this.ctrlListViewButton1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ctrlListViewButton1.ListViewForButton = null;
            this.ctrlListViewButton1.Location = new System.Drawing.Point(892, 390);
            this.ctrlListViewButton1.Name = "ctrlListViewButton1";
            this.ctrlListViewButton1.Size = new System.Drawing.Size(113, 20);
            this.ctrlListViewButton1.TabIndex = 2;
            // 
            // lstViewIzvestaj
            // 
            this.lstViewIzvestaj.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnRedenBroj,
            this.columnDatum,
            this.columnDepart,
            this.columnVlez,
            this.columnIzlez,
            this.columnVkupno,
            this.columnRedovna,
            this.columnPrekuvremeno,
            this.columnNokna,
            this.columnSmena,
            this.columnHeaderOpis});
            this.lstViewIzvestaj.Dock = System.Windows.Forms.DockStyle.Top;
            this.lstViewIzvestaj.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lstViewIzvestaj.FullRowSelect = true;
            this.lstViewIzvestaj.GridLines = true;
            this.lstViewIzvestaj.Location = new System.Drawing.Point(3, 17);
            this.lstViewIzvestaj.MultiSelect = false;
            this.lstViewIzvestaj.Name = "lstViewIzvestaj";
            this.lstViewIzvestaj.Size = new System.Drawing.Size(1002, 370);
            this.lstViewIzvestaj.TabIndex = 1;
            this.lstViewIzvestaj.UseCompatibleStateImageBehavior = false;
            this.lstViewIzvestaj.View = System.Windows.Forms.View.Details;
            this.lstViewIzvestaj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstViewIzvestaj_KeyPress);
            // 
            // columnRedenBroj
            // 
            this.columnRedenBroj.Text = "Рб";
            this.columnRedenBroj.Width = 40;
            // 
            // columnDatum
            // 
            this.columnDatum.Text = "Датум";
            this.columnDatum.Width = 170;
            // 
            // columnDepart
            // 
            this.columnDepart.Text = "Оддел";
            this.columnDepart.Width = 70;
            // 
            // columnVlez
            // 
            this.columnVlez.Text = "Влез";
            this.columnVlez.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnVlez.Width = 80;
            // 
            // columnIzlez
            // 
            this.columnIzlez.Text = "Излез";
            this.columnIzlez.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnIzlez.Width = 80;
            // 
            // columnVkupno
            // 
            this.columnVkupno.Text = "Вкупно";
            this.columnVkupno.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnVkupno.Width = 85;
            // 
            // columnRedovna
            // 
            this.columnRedovna.Text = "Редовно";
            this.columnRedovna.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnRedovna.Width = 85;
            // 
            // columnPrekuvremeno
            // 
            this.columnPrekuvremeno.Text = "Прекувремено";
            this.columnPrekuvremeno.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnPrekuvremeno.Width = 110;
            // 
            // columnNokna
            // 
            this.columnNokna.Text = "Ноќно";
            this.columnNokna.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnNokna.Width = 85;
            // 
            // columnSmena
            // 
            this.columnSmena.Text = "Смена";
            this.columnSmena.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnSmena.Width = 80;
            // 
            // columnHeaderOpis
            // 
            this.columnHeaderOpis.Text = "";
            this.columnHeaderOpis.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderOpis.Width = 80;
            // 
            // lblVkupnoDenoviFix
            // 
            this.lblVkupnoDenoviFix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblVkupnoDenoviFix.Location = new System.Drawing.Point(1, 390);
            this.lblVkupnoDenoviFix.Name = "lblVkupnoDenoviFix";
            this.lblVkupnoDenoviFix.Size = new System.Drawing.Size(121, 23);
            this.lblVkupnoDenoviFix.TabIndex = 6;
            this.lblVkupnoDenoviFix.Text = "Вкупно денови";
            this.lblVkupnoDenoviFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnIzlez
            // 
            this.btnIzlez.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnIzlez.Location = new System.Drawing.Point(932, 604);
            this.btnIzlez.Name = "btnIzlez";
            this.btnIzlez.Size = new System.Drawing.Size(75, 23);
            this.btnIzlez.TabIndex = 51;
            this.btnIzlez.Text = "Излез";
            this.btnIzlez.UseVisualStyleBackColor = true;
            this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
            // 
            // menuStripTitel
            // 
            this.menuStripTitel.BackColor = System.Drawing.Color.Transparent;
            this.menuStripTitel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.ToolStripMenuItemOption});
            this.menuStripTitel.Location = new System.Drawing.Point(0, 0);
            this.menuStripTitel.Name = "menuStripTitel";
            this.menuStripTitel.Size = new System.Drawing.Size(1012, 24);
            this.menuStripTitel.TabIndex = 52;
            this.menuStripTitel.Text = "menuStrip1";
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemIzlez});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            this.toolStripMenuItemFile.Size = new System.Drawing.Size(69, 20);
            this.toolStripMenuItemFile.Text = "Датотека";
            // 
            // ToolStripMenuItemIzlez
            // 
            this.ToolStripMenuItemIzlez.Name = "ToolStripMenuItemIzlez";
            this.ToolStripMenuItemIzlez.Size = new System.Drawing.Size(114, 22);
            this.ToolStripMenuItemIzlez.Text = "Излез";
            this.ToolStripMenuItemIzlez.Click += new System.EventHandler(this.ToolStripMenuItemIzlez_Click);
            // 
            // ToolStripMenuItemOption
            // 
            this.ToolStripMenuItemOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemConfig});
            this.ToolStripMenuItemOption.Name = "ToolStripMenuItemOption";
            this.ToolStripMenuItemOption.Size = new System.Drawing.Size(51, 20);
            this.ToolStripMenuItemOption.Text = "Опции";
            // 
            // ToolStripMenuItemConfig
            // 
            this.ToolStripMenuItemConfig.Name = "ToolStripMenuItemConfig";
            this.ToolStripMenuItemConfig.Size = new System.Drawing.Size(162, 22);
            this.ToolStripMenuItemConfig.Text = "Конфигурација";
            this.ToolStripMenuItemConfig.Click += new System.EventHandler(this.ToolStripMenuItemConfig_Click);
            // 
            // btnIzvestaj
            // 
            this.btnIzvestaj.Enabled = false;
            this.btnIzvestaj.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnIzvestaj.Image = global::telmeNex.Properties.Resources.printer16x16x256;
            this.btnIzvestaj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnIzvestaj.Location = new System.Drawing.Point(841, 604);
            this.btnIzvestaj.Name = "btnIzvestaj";
            this.btnIzvestaj.Size = new System.Drawing.Size(85, 23);
            this.btnIzvestaj.TabIndex = 50;
            this.btnIzvestaj.Text = "Извештај";
            this.btnIzvestaj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnIzvestaj.UseVisualStyleBackColor = true;
            this.btnIzvestaj.Click += new System.EventHandler(this.btnIzvestaj_Click);
            this.btnIzvestaj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnIzvestaj_KeyPress);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.ClientSize = new System.Drawing.Size(1012, 631);
            this.Controls.Add(this.menuStripTitel);
            this.Controls.Add(this.btnIzlez);
            this.Controls.Add(this.grpBoxPregled);
            this.Controls.Add(this.grpBoxSearch);
            this.Controls.Add(this.btnIzvestaj);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStripTitel;
            this.MaximumSize = new System.Drawing.Size(1020, 665);
            this.MinimumSize = new System.Drawing.Size(1020, 665);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Извештај за присуство на работно место";
            this.grpBoxSearch.ResumeLayout(false);
            this.groupBoxConfig.ResumeLayout(false);
            this.groupBoxConfig.PerformLayout();
            this.groupBoxExport.ResumeLayout(false);
            this.groupBoxExport.PerformLayout();
            this.grpBoxVraboteni.ResumeLayout(false);
            this.grpBoxVraboteni.PerformLayout();
            this.grpBoxPregled.ResumeLayout(false);
            this.menuStripTitel.ResumeLayout(false);
            this.menuStripTitel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
    }
}
