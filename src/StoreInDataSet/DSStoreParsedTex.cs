/*
 * Keeps the parsed period in four string-only tables of one DataSet and answers lookups by
 * scanning them. The Add methods fill the tables in column order. The Return methods rebuild
 * CVraboten objects, joining the employee list to the log rows by name to find each card number,
 * and filtering log rows by card number and short date. Every lookup by ID or name calls
 * ReturnVraboteni again, so each lookup rescans both tables.
 */
using System;
using System.Collections;
using System.Data;

namespace telmeNex.StoreInDataSet
{
    /// <summary>
    /// Holds everything read from the period's log files: the employees, one row per log line,
    /// and the report's header and lines. Every value is kept as a string.
    /// </summary>
    public class DSStoreParsedTex : DataSet
    {
        #region PRIVATE DATA MEMBERS
        /// <summary>
        /// One row per distinct trimmed name; AddVraboteni keeps duplicates out.
        /// </summary>
        private DataTable m_Vraboteni;
        /// <summary>
        /// The raw log lines; this is the only table searched by card number and date.
        /// </summary>
        private DataTable m_AllRowsVraboteni;
        private DataTable m_Izvestaj;
        private DataTable m_IzvestajStavki;
        #endregion

        public DSStoreParsedTex()
        {
            DataSetName = "DSStoreParsedTex";
            // The column names given here fix each table's column order, and every Add method
            // passes its values by position, so a column's place here must match its argument's
            // place in the matching Rows.Add call.
            m_Vraboteni = NewTable("Vraboteni", "ImePrezime", "Oddel");
            m_AllRowsVraboteni = NewTable("AllRowsVraboteni", "VrabotenID", "Vlez", "Izlez", "ImePrezime", "Oddel",
                "Smena", "Status", "Prisuten", "GreskaStatus", "Datum");
            m_Izvestaj = NewTable("Izvestaj", "VrabotenID", "ImePrezime", "Oddel", "VkupnoVreme", "VkupnoDenovi",
                "OdDatum", "DoDatum", "VkupnoRedovno", "VkupnoPrekuvremeno", "VkupnoNokno");
            m_IzvestajStavki = NewTable("IzvestajStavki", "Datum", "Vlez", "Izlez", "Prisuten", "GreskaStatus",
                "RedenBroj", "Redovna", "Prekuvremena", "Nokna", "Smena");
        }

        /// <summary>
        /// Creates the table inside this DataSet's Tables collection, types every column as string,
        /// and returns the table for the field.
        /// </summary>
        private DataTable NewTable(string imeTabela, params string[] koloni)
        {
            DataTable tabela = Tables.Add(imeTabela);
            foreach (string kolona in koloni)
                tabela.Columns.Add(kolona, typeof(string));
            return tabela;
        }

        #region Polnenje
        /// <summary>
        /// Додава вработен само ако неговото име и презиме го нема во табелата.
        /// </summary>
        public void AddVraboteni(string imePrezime, string oddel)
        {
            // Trimming here makes a name with surrounding spaces the same employee as the bare
            // name, but the comparison below is still exact and case-sensitive. A later
            // duplicate's department is dropped, so the first one seen stays.
            imePrezime = imePrezime.Trim();
            foreach (DataRow red in m_Vraboteni.Rows)
            {
                if ((string)red["ImePrezime"] == imePrezime)
                    return;
            }
            m_Vraboteni.Rows.Add(imePrezime, oddel.Trim());
        }

        /// <summary>
        /// One row per log line: the nine fields of the line and the day of its file.
        /// </summary>
        public void AddAllRowsVraboteni(string vrabotenID, string vlez, string izlez, string imePrezime, string oddel,
            string smena, string status, string prisuten, string greskaStatus, string datum)
        {
            m_AllRowsVraboteni.Rows.Add(vrabotenID, vlez, izlez, imePrezime, oddel, smena, status, prisuten, greskaStatus, datum);
        }

        public void AddIzvestaj(string vrabotenID, string imePrezime, string oddel, string vkupnoVreme, string vkupnoDenovi,
            string odDatum, string doDatum, string vkupnoRedovno, string vkupnoPrekuvremeno, string vkupnoNokno)
        {
            m_Izvestaj.Rows.Add(vrabotenID, imePrezime, oddel, vkupnoVreme, vkupnoDenovi, odDatum, doDatum,
                vkupnoRedovno, vkupnoPrekuvremeno, vkupnoNokno);
        }

        public void AddIzvestajStavki(string datum, string vlez, string izlez, string prisuten, string greskaStatus,
            string redenBroj, string redovna, string prekuvremena, string nokna, string smena)
        {
            m_IzvestajStavki.Rows.Add(datum, vlez, izlez, prisuten, greskaStatus, redenBroj, redovna, prekuvremena, nokna, smena);
        }
        #endregion

        #region Prebaruvanje
        /// <summary>
        /// The card's log lines of that day, in file order.
        /// </summary>
        public ArrayList ReturnRabotniCasovi(string vrabotenID, DateTime den)
        {
            ArrayList rabotniCasovi = new ArrayList();
            // Datum holds a short date string, so a row matches only if it was stored in the
            // format that ToShortDateString gives under the current culture.
            string datum = den.ToShortDateString();
            foreach (DataRow red in m_AllRowsVraboteni.Rows)
            {
                if ((string)red["VrabotenID"] != vrabotenID || (string)red["Datum"] != datum)
                    continue;

                CVraboten vraboten = new CVraboten();
                // The row's own date text is not read back; every result carries den.
                vraboten.Datum = den;
                vraboten.VrabotenID = (string)red["VrabotenID"];
                vraboten.VrabotenVlez = (string)red["Vlez"];
                vraboten.VrabotenIzlez = (string)red["Izlez"];
                vraboten.VrabotenImePrezime = (string)red["ImePrezime"];
                vraboten.VrabotenDepart = (string)red["Oddel"];
                vraboten.VrabotenSmena = (string)red["Smena"];
                vraboten.VrabotenStatus = (string)red["Status"];
                vraboten.VrabotenPrisuten = (string)red["Prisuten"];
                vraboten.VrabotenGreskaStatus = (string)red["GreskaStatus"];
                rabotniCasovi.Add(vraboten);
            }
            return rabotniCasovi;
        }

        /// <summary>
        /// Сите вработени, секој со бројот на картичка од неговите записи.
        /// </summary>
        public ArrayList ReturnVraboteni()
        {
            ArrayList vraboteni = new ArrayList();
            foreach (DataRow red in m_Vraboteni.Rows)
            {
                CVraboten vraboten = new CVraboten();
                vraboten.VrabotenImePrezime = (string)red["ImePrezime"];
                vraboten.VrabotenDepart = (string)red["Oddel"];
                // The card number comes from the first log row whose name is exactly equal. Log
                // names are stored untrimmed, so a name with extra spaces there never matches.
                // With no matching row, VrabotenID stays as a new CVraboten leaves it.
                foreach (DataRow zapis in m_AllRowsVraboteni.Rows)
                {
                    if ((string)zapis["ImePrezime"] == vraboten.VrabotenImePrezime)
                    {
                        vraboten.VrabotenID = (string)zapis["VrabotenID"];
                        break;
                    }
                }
                vraboteni.Add(vraboten);
            }
            return vraboteni;
        }

        public ArrayList ReturnVraboteniPoZNACIID(string znaciID)
        {
            ArrayList najdeni = new ArrayList();
            foreach (CVraboten vraboten in ReturnVraboteni())
            {
                // Case-sensitive substring test on the card number; an empty znaciID matches every
                // employee.
                if (vraboten.VrabotenID.Contains(znaciID))
                    najdeni.Add(vraboten);
            }
            return najdeni;
        }

        public ArrayList ReturnVraboteniPoZNACIImePrezime(string znaciIme)
        {
            ArrayList najdeni = new ArrayList();
            foreach (CVraboten vraboten in ReturnVraboteni())
            {
                // Unlike the card search, the name search ignores case; an empty string still
                // matches every employee.
                if (vraboten.VrabotenImePrezime.IndexOf(znaciIme, StringComparison.OrdinalIgnoreCase) >= 0)
                    najdeni.Add(vraboten);
            }
            return najdeni;
        }

        public CVraboten ReturnVrabotenPoID(string vrabotenID)
        {
            // Returns the first employee in table order with that card number, or null; if two
            // names share a card, the first one wins.
            foreach (CVraboten vraboten in ReturnVraboteni())
            {
                if (vraboten.VrabotenID == vrabotenID)
                    return vraboten;
            }
            return null;
        }

        public CVraboten ReturnVrabotenPoImePrezime(string imePrezime)
        {
            foreach (CVraboten vraboten in ReturnVraboteni())
            {
                // Exact, case-sensitive match against the trimmed stored name, so the argument
                // must be trimmed too.
                if (vraboten.VrabotenImePrezime == imePrezime)
                    return vraboten;
            }
            return null;
        }
        #endregion
    }
}
