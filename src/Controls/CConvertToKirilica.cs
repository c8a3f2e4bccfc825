/*
 * Converts Macedonian Latin text to Cyrillic in one left-to-right pass. At each position it tries
 * the digraph table first, then the pair of single-letter strings, and copies any other character
 * unchanged. The case of the first character read decides the case of the output letter.
 */
using System;
using System.Text;

namespace telmeNex.Controls
{
    /// <summary>
    /// Пишува текст од македонска латиница со кирилица. Двојните букви се бараат пред
    /// единечните, а големата буква останува голема.
    /// </summary>
    public class CConvertToKirilica
    {
        // Longer spellings come first, so "dzh" is not read as "dz" and "h".
        private static readonly string[,] m_Dvojni = {
            { "dzh", "џ" }, { "dž", "џ" }, { "dz", "ѕ" }, { "gj", "ѓ" }, { "kj", "ќ" }, { "lj", "љ" },
            { "nj", "њ" }, { "zh", "ж" }, { "ch", "ч" }, { "sh", "ш" } };

        /// <summary>
        /// Each Latin letter sits at the same index as its Cyrillic letter in m_Kirilica, so both
        /// strings must keep the same length and order; for example, 'c' at index 2 gives 'ц'.
        /// </summary>
        private const string m_Latinica = "abcčdefghijklmnoprsštuvzž";
        private const string m_Kirilica = "абцчдефгхијклмнопрсштувзж";

        public string ConvertToKirilica(string tekst)
        {
            StringBuilder rezultat = new StringBuilder();
            int i = 0;
            while (i < tekst.Length)
            {
                // Only the first character sets the case: "Dzh" and "DZH" both give "Џ", while
                // "dZh" gives "џ".
                bool golema = Char.IsUpper(tekst[i]);
                string bukva = null;
                int dolzina = 1;

                for (int d = 0; d < m_Dvojni.GetLength(0); d++)
                {
                    string latinski = m_Dvojni[d, 0];
                    if (string.Compare(tekst, i, latinski, 0, latinski.Length, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        bukva = m_Dvojni[d, 1];
                        dolzina = latinski.Length;
                        break;
                    }
                }

                if (bukva == null)
                {
                    int pozicija = m_Latinica.IndexOf(Char.ToLowerInvariant(tekst[i]));
                    bukva = pozicija >= 0 ? m_Kirilica[pozicija].ToString() : tekst[i].ToString();
                }

                rezultat.Append(golema ? bukva.ToUpperInvariant() : bukva);
                // Skips the whole digraph, for example 3 characters for "dzh", so its later
                // letters are not converted again.
                i += dolzina;
            }
            return rezultat.ToString();
        }
    }
}
