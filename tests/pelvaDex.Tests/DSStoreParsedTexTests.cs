/*
 * Checks the rules that DSStoreParsedTex keeps for parsed logs, on one small store that Polnenje
 * fills with two employees and four log records over two days. The tests expect one employee per
 * name however often it is added, with the card taken from that employee's records. Records of a
 * card come back per day in the order they were added. Searches match part of a card or name,
 * while lookups by whole ID or name expect an exact match.
 */
using System;
using telmeNex.StoreInDataSet;
using Xunit;

namespace telmeNex.Tests
{
    /// <summary>
    /// The rules of the store that every job reads the logs through.
    /// </summary>
    public class DSStoreParsedTexTests
    {
        /// <summary>
        /// Follows the order of a log line: the employee, then its record. So "Petar Petrovski" is
        /// added twice, and Ana's name carries a trailing space that the store is expected to drop.
        /// </summary>
        private static DSStoreParsedTex Polnenje()
        {
            DSStoreParsedTex ds = new DSStoreParsedTex();
            // The caller passes the name and department untrimmed, once per log line.
            ds.AddVraboteni("Petar Petrovski", "Dep_2");
            ds.AddAllRowsVraboteni("0012", "07:00:00", "", "Petar Petrovski", "Dep_2", "1", "INT", "", "", "01.12.2026");
            ds.AddVraboteni("Ana Ilievska ", "Dep_1");
            ds.AddAllRowsVraboteni("0120", "", "15:00:00", "Ana Ilievska", "Dep_1", "1", "EXT", "DA", "OK", "01.12.2026");
            ds.AddVraboteni("Petar Petrovski", "Dep_2");
            ds.AddAllRowsVraboteni("0012", "", "15:00:00", "Petar Petrovski", "Dep_2", "1", "EXT", "", "", "01.12.2026");
            ds.AddAllRowsVraboteni("0012", "07:00:00", "", "Petar Petrovski", "Dep_2", "1", "INT", "", "", "02.12.2026");
            return ds;
        }

        [Fact]
        public void EdenVrabotenPoImeSoKartickataOdNegoviteZapisi()
        {
            var vraboteni = Polnenje().ReturnVraboteni();
            // Three AddVraboteni calls for two names give two employees, in the order each name
            // was first added.
            Assert.Equal(2, vraboteni.Count);
            Assert.Equal("0012", ((CVraboten)vraboteni[0]).VrabotenID);
            Assert.Equal("Ana Ilievska", ((CVraboten)vraboteni[1]).VrabotenImePrezime);
            Assert.Equal("0120", ((CVraboten)vraboteni[1]).VrabotenID);
        }

        [Fact]
        public void RabotniCasoviSeZapisiteNaKartickataVoDenotPoRed()
        {
            // Card 0012 has three records, and the one of 02.12.2026 falls outside the day asked,
            // so two remain.
            var casovi = Polnenje().ReturnRabotniCasovi("0012", new DateTime(2026, 12, 1));
            Assert.Equal(2, casovi.Count);
            Assert.Equal("INT", ((CVraboten)casovi[0]).VrabotenStatus);
            Assert.Equal("15:00:00", ((CVraboten)casovi[1]).VrabotenIzlez);
            var ana = (CVraboten)Polnenje().ReturnRabotniCasovi("0120", new DateTime(2026, 12, 1))[0];
            Assert.Equal("DA|OK|Dep_1", ana.VrabotenPrisuten + "|" + ana.VrabotenGreskaStatus + "|" + ana.VrabotenDepart);
        }

        [Fact]
        public void BaranjeDelumnoIliTocno()
        {
            DSStoreParsedTex ds = Polnenje();
            // "012" is part of both 0012 and 0120, and "ILIEV" finds "Ana Ilievska" whatever the
            // case. Whole-ID and whole-name lookups are exact, so "001" and the lowercase name
            // both give null.
            Assert.Single(ds.ReturnVraboteniPoZNACIID("120"));
            Assert.Equal(2, ds.ReturnVraboteniPoZNACIID("012").Count);
            Assert.Equal("0120", ((CVraboten)ds.ReturnVraboteniPoZNACIImePrezime("ILIEV")[0]).VrabotenID);
            Assert.Equal("Petar Petrovski", ds.ReturnVrabotenPoID("0012").VrabotenImePrezime);
            Assert.Null(ds.ReturnVrabotenPoID("001"));
            Assert.Null(ds.ReturnVrabotenPoImePrezime("petar petrovski"));
        }
    }
}
