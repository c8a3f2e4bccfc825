using telmeNex.Controls;
using Xunit;

namespace telmeNex.Tests
{
    public class CConvertToKirilicaTests
    {
        [Theory]
        // "dzh" before "dz" and "zh", every digraph keeping its capital.
        [InlineData("Gjorgji Dzhambazov, Ljupcho Kjoseski, Dzvezda Shterjova, Zhivko Nikolovski",
            "Ѓорѓи Џамбазов, Љупчо Ќосески, Ѕвезда Штерјова, Живко Николовски")]
        // Letters with a caron; what has no Cyrillic letter stays.
        [InlineData("Dženet Čaušev 2x", "Џенет Чаушев 2x")]
        public void DvojniteBukviPredEdinecnite(string latinica, string kirilica)
        {
            Assert.Equal(kirilica, new CConvertToKirilica().ConvertToKirilica(latinica));
        }
    }
}
