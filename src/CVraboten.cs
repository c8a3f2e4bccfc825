/*
 * Holds one record made of eleven strings, a sequence number and a date, and implements IVraboten.
 * Each property is a plain get/set over a backing field with no validation or parsing. The
 * constructor sets every string to empty and Datum to the current local time, so no property reads
 * null unless a caller assigns null.
 */
using System;

namespace telmeNex
{
    public class CVraboten : IVraboten
    {
        private int m_RedenBroj;
        private DateTime m_Datum;

        private string m_VrabotenID;
        private string m_VrabotenImePrezime;
        private string m_VrabotenVlez;
        private string m_VrabotenIzlez;
        private string m_VrabotenDepart;
        private string m_VrabotenStatus;
        private string m_VrabotenPrisuten;
        private string m_VrabotenGreskaStatus;
        /// <summary>
        /// Backs VrabotenSmena, which, like RedenBroj, is not part of IVraboten and is reachable
        /// only through a CVraboten reference.
        /// </summary>
        private string m_Smena;

        private string m_VrabotenRedovnaRabota;
        private string m_VrabotenPrekuvremenaRabota;
        /// <summary>
        /// Backs VrabotenNocnaRabota, even though the field and property names are spelled
        /// differently.
        /// </summary>
        private string m_VrabotenNoknaRabota;

        public CVraboten()
        {
            NewVraboten();
        }

        public int RedenBroj
        {
            get { return m_RedenBroj; }
            set { m_RedenBroj = value; }
        }

        /// <summary>
        /// The default comes from DateTime.Now at construction, so it includes the time of day
        /// rather than midnight.
        /// </summary>
        public DateTime Datum
        {
            get { return m_Datum; }
            set { m_Datum = value; }
        }

        public string VrabotenID
        {
            get { return m_VrabotenID;}
            set { m_VrabotenID = value;}
        }
        public string VrabotenImePrezime
        {
            get { return m_VrabotenImePrezime; }
            set { m_VrabotenImePrezime = value; }
        }
        public string VrabotenVlez
        {
            get { return m_VrabotenVlez; }
            set { m_VrabotenVlez = value; }
        }
        public string VrabotenIzlez
        {
            get { return m_VrabotenIzlez; }
            set { m_VrabotenIzlez = value; }
        }
        public string VrabotenDepart
        {
            get { return m_VrabotenDepart; }
            set { m_VrabotenDepart = value; }
        }
        public string VrabotenStatus
        {
            get { return m_VrabotenStatus; }
            set { m_VrabotenStatus = value; }
        }

        public string VrabotenPrisuten
        {
            get { return m_VrabotenPrisuten; }
            set { m_VrabotenPrisuten = value; }
        }

        public string VrabotenGreskaStatus
        {
            get { return m_VrabotenGreskaStatus; }
            set { m_VrabotenGreskaStatus = value; }
        }

        public string VrabotenSmena
        {
            get { return m_Smena; }
            set { m_Smena = value; }
        }

        public string VrabotenRedovnaRabota
        {
            get { return m_VrabotenRedovnaRabota; }
            set { m_VrabotenRedovnaRabota = value; }
        }

        public string VrabotenPrekuvremenaRabota
        {
            get { return m_VrabotenPrekuvremenaRabota; }
            set { m_VrabotenPrekuvremenaRabota = value; }
        }

        public string VrabotenNocnaRabota
        {
            get { return m_VrabotenNoknaRabota; }
            set { m_VrabotenNoknaRabota = value; }
        }

        /// <summary>
        /// Called only from the constructor. It resets the values once at creation, and later
        /// assignments through the properties are not rechecked.
        /// </summary>
        private void NewVraboten()
        {
            m_RedenBroj = 0;
            m_Datum = DateTime.Now;

            m_VrabotenID = string.Empty;
            m_VrabotenImePrezime = string.Empty; 
            m_VrabotenVlez = string.Empty;
            m_VrabotenIzlez = string.Empty; 
            m_VrabotenDepart = string.Empty; 

            m_VrabotenStatus = string.Empty;
            m_VrabotenPrisuten=string.Empty;
            m_VrabotenGreskaStatus = string.Empty; 
            m_Smena = string.Empty;

            m_VrabotenRedovnaRabota = string.Empty;
            m_VrabotenPrekuvremenaRabota = string.Empty;
            m_VrabotenNoknaRabota = string.Empty;
        }
    }
}
