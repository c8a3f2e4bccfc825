/*
 * Holds ten string settings in a plain object with no loading or saving of its own. Every value
 * starts empty and changes only through the public setters, which store any string, null included,
 * without checks.
 */
using System;


namespace telmeNex
{
    public class CXML
    {
        private string m_Path;
        private string m_ZaboravenStatus;
        private string m_PathExport;
        private string m_PrvaSmena;
        private string m_VtoraSmena;
        private string m_TretaSmena;
        private string m_DozvolenoVremeZaSmena;
        private string m_AdministracijaDept;
        private string m_AdministracijaSmena;
        private string m_AdministracijaDozvolenoVreme;
        

        public CXML()
        {
            // Runs NewXML so that no property returns null before it is assigned.
            this.NewXML();
        }

        /// <summary>
        /// The data folder.
        /// </summary>
        public string FolderPath
        {
            get { return m_Path; }
            set { m_Path = value; }
        }

        public string ZaboravenStatus
        {
            get { return m_ZaboravenStatus; }
            set { m_ZaboravenStatus = value; }
        }

        public string PathExport
        {
            get { return m_PathExport; }
            set { m_PathExport = value; }
        }

        public string PrvaSmena
        {
            get { return m_PrvaSmena; }
            set { m_PrvaSmena = value; }
        }

        public string VtoraSmena
        {
            get { return m_VtoraSmena; }
            set { m_VtoraSmena = value; }
        }

        public string TretaSmena
        {
            get { return m_TretaSmena; }
            set { m_TretaSmena = value; }
        }

        public string DozvolenoVremeZaSmena
        {
            get { return m_DozvolenoVremeZaSmena; }
            set { m_DozvolenoVremeZaSmena = value; }
        }

        public string AdministracijaDept
        {
            get { return m_AdministracijaDept; }
            set { m_AdministracijaDept = value; }
        }

        public string AdministracijaSmena
        {
            get { return m_AdministracijaSmena; }
            set { m_AdministracijaSmena = value; }
        }

        public string AdministracijaDozvolenoVreme
        {
            get { return m_AdministracijaDozvolenoVreme; }
            set { m_AdministracijaDozvolenoVreme = value; }
        }

        /// <summary>
        /// Sets all ten backing fields to empty; it is private and called only from the
        /// constructor, so an instance cannot be cleared again later.
        /// </summary>
        private void NewXML()
        {
            m_Path = String.Empty;
            m_ZaboravenStatus = String.Empty;
            m_PathExport = String.Empty;
            m_PrvaSmena = String.Empty;
            m_VtoraSmena = String.Empty;
            m_TretaSmena = String.Empty;
            m_DozvolenoVremeZaSmena = String.Empty;
            m_AdministracijaDept = String.Empty;
            m_AdministracijaSmena = String.Empty;
            m_AdministracijaDozvolenoVreme = String.Empty;
        }

    }
}
