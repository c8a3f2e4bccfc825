/*
 * Reads and writes the settings file in the application's startup folder, moving ten settings
 * between child elements of a root "Connection" element and the properties of a CXML object.
 * GetFromXML loads the document and collects the trimmed text of each recognized element into
 * locals. It copies them into a new CXML only once the whole read has succeeded. SetToXML writes
 * the same element names in a fixed order, so a file it writes can be read back by GetFromXML.
 */
using System;
using System.Text;
using System.Xml;
using System.Windows.Forms;

namespace telmeNex
{
    /// <summary>
    /// Loads and saves the settings file pelvaDex.xml in the application's startup folder.
    /// </summary>
    public class CGetAndSetXML
    {
        private CXML m_XML;
        public CGetAndSetXML()
        {
            m_XML = new CXML();
        }

        /// <summary>
        /// Returns a new CXML on every call. Any exception, such as a missing or malformed file, is
        /// swallowed, and the object comes back without any file values assigned.
        /// </summary>
        public CXML GetFromXML()
        {

            // The locals start empty, so a setting whose element is absent ends up as an empty
            // string rather than null.
            string folderPath=string.Empty;
            string zaboravenStatus=string.Empty;
            string exportFolderPath=string.Empty;
            string prvaSmena=string.Empty;
            string vtorSmena=string.Empty;
            string tretaSmena=string.Empty;
            string dozvolenoVreme=string.Empty;
            string administracijaDept=string.Empty;
            string administracijaSmena=string.Empty;
            string administracijaDozvolenoVreme=string.Empty;

            CXML xml = new CXML();
            try
            {
                string name = Application.StartupPath + @"\" + "pelvaDex.xml";
                XmlDocument doc = new XmlDocument();
                // With no resolver, loading does not fetch external resources such as DTDs or
                // external entities.
                doc.XmlResolver = null;
                doc.Load(name);
                // Only the document's direct children are examined, so "Connection" must be the
                // root element. The XML declaration node is passed over because its name does not
                // match.
                foreach (XmlNode node in doc.ChildNodes)
                {
                    if (node.Name == "Connection")
                    {
                        foreach (XmlNode node2 in node.ChildNodes)
                        {
                            // Elements with no child node, such as an empty element, are skipped
                            // and keep their empty default. Only the first child's text is taken:
                            // for example, "<PrvaSmena> 07:00 </PrvaSmena>" yields "07:00". If an
                            // element name repeats, the later value wins.
                            if (node2.FirstChild != null)
                            {
                                switch (node2.Name)
                                {
                                    case "FolderPath":
                                        folderPath = node2.FirstChild.InnerText.Trim();
                                        break;
                                    case "ZaboravenStatus":
                                        zaboravenStatus = node2.FirstChild.InnerText.Trim();
                                        break;
                                    case "ExportFolderPath":
                                        exportFolderPath = node2.FirstChild.InnerText.Trim();
                                        break;
                                    case "PrvaSmena":
                                        prvaSmena = node2.FirstChild.InnerText.Trim();
                                        break;
                                    case "VtoraSmena":
                                        vtorSmena = node2.FirstChild.InnerText.Trim();
                                        break;
                                    case "TretaSmena":
                                        tretaSmena = node2.FirstChild.InnerText.Trim();
                                        break;
                                    case "DozvolenoVreme":
                                        dozvolenoVreme = node2.FirstChild.InnerText.Trim();
                                        break;
                                    case "AdministracijaDept":
                                        administracijaDept = node2.FirstChild.InnerText.Trim();
                                        break;
                                    case "AdministracijaSmena":
                                        administracijaSmena = node2.FirstChild.InnerText.Trim();
                                        break;
                                    case "AdministracijaDozvolenoVreme":
                                        administracijaDozvolenoVreme = node2.FirstChild.InnerText.Trim();
                                        break;
                                    // Unrecognized element names are ignored, so extra elements in
                                    // the file do no harm.
                                    default:
                                        break;
                                }
                                
                            }
                        }
                    }
                }
                // This code runs only after the loop completes, so an exception part-way through
                // the file sets none of the values.
                xml.FolderPath = folderPath.Trim();
                xml.ZaboravenStatus = zaboravenStatus.Trim();
                xml.PathExport = exportFolderPath.Trim();
                xml.PrvaSmena = prvaSmena.Trim();
                xml.VtoraSmena = vtorSmena.Trim();
                xml.TretaSmena = tretaSmena.Trim();
                xml.DozvolenoVremeZaSmena = dozvolenoVreme.Trim();
                xml.AdministracijaDept = administracijaDept.Trim();
                xml.AdministracijaSmena=administracijaSmena.Trim();
                xml.AdministracijaDozvolenoVreme = administracijaDozvolenoVreme.Trim();
            }
            catch (Exception)
            {
                    
            }
            return xml;
        }
        /// <summary>
        /// Overwrites pelvaDex.xml with every setting. When the file cannot be written, a warning
        /// says that the settings are not saved.
        /// </summary>
        public void SetToXML(CXML xml)
        {
            try
            {

                string name = Application.StartupPath + @"\" + "pelvaDex.xml";
                // Constructing the writer with a path creates or overwrites the file, so the
                // previous contents are lost as soon as this line succeeds.
                System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(name, System.Text.Encoding.UTF8);
                writer.Formatting = System.Xml.Formatting.Indented;
                
                // The declaration written here is the node that GetFromXML skips by name.
                writer.WriteStartDocument();
                writer.WriteStartElement("Connection");
                // These names must match the case labels in GetFromXML exactly. Note that
                // "ExportFolderPath" carries PathExport and "DozvolenoVreme" carries
                // DozvolenoVremeZaSmena.
                writer.WriteElementString("FolderPath", xml.FolderPath);
                writer.WriteElementString("ZaboravenStatus", xml.ZaboravenStatus);
                writer.WriteElementString("ExportFolderPath", xml.PathExport);
                writer.WriteElementString("PrvaSmena", xml.PrvaSmena);
                writer.WriteElementString("VtoraSmena", xml.VtoraSmena);
                writer.WriteElementString("TretaSmena", xml.TretaSmena);
                writer.WriteElementString("DozvolenoVreme", xml.DozvolenoVremeZaSmena);
                writer.WriteElementString("AdministracijaDept", xml.AdministracijaDept);
                writer.WriteElementString("AdministracijaSmena", xml.AdministracijaSmena);
                writer.WriteElementString("AdministracijaDozvolenoVreme", xml.AdministracijaDozvolenoVreme);
                writer.WriteEndElement();
                writer.Flush();
                writer.Close();
            }
            catch (Exception)
            {
                // The exception is not rethrown, so callers cannot detect a failed save beyond the
                // message shown to the user.
                MessageBox.Show("Конфигурацијата не е снимена!", "Предупредување!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
