using System.IO;

namespace telmeNex
{
    /// <summary>
    /// Reads the text of a day's log file line by line, or gives back the text of one line.
    /// </summary>
    public class TextParser
    {
        private TextReader m_Reader;

        public TextParser(StreamReader streamReader)
        {
            m_Reader = streamReader;
        }

        public TextParser(string tekst)
        {
            m_Reader = new StringReader(tekst);
        }

        /// <summary>
        /// The next line, or null at the end, where the file is closed.
        /// </summary>
        public string ReadLine()
        {
            string linija = m_Reader.ReadLine();
            if (linija == null)
                m_Reader.Close();
            return linija;
        }

        public string ReadToEnd()
        {
            return m_Reader.ReadToEnd();
        }
    }
}
