/*
 * Checks how TwParametr reports price and custom-field names, including blank entries and
 * out-of-range indices.
 */
using System.Linq;
using Xunit;
using zensatia;

namespace tests
{
    public class TwParametrTests
    {
        [Fact]
        public void NazwyCenIPolWlasnych()
        {
            TwParametr p = new TwParametr { Cena1 = "Detaliczna", Cena2 = " ", Cena3 = "Hurtowa", Cena10 = "Dziesiąta", NazwaPW2 = "Kolor", NazwaPW8 = "" };

            // Whitespace Cena2 and unset prices are skipped, and the kept entries retain their
            // indices.
            Assert.Equal(new[] { "1 Detaliczna", "3 Hurtowa", "10 Dziesiąta" }, p.PobierzNazwyCen().Select(c => c.Idx + " " + c.Nazwa));
            Assert.Equal(new[] { "Pole1", "Kolor", "Pole3", "Pole4", "Pole5", "Pole6", "Pole7", "Pole8" }, p.PobierzNazwyPW());
            Assert.Equal("Hurtowa", p.NazwaCenyWgIdx(3));
            // An unset in-range price gives null, while index 11 gives "---".
            Assert.Null(p.NazwaCenyWgIdx(4));
            Assert.Equal("---", p.NazwaCenyWgIdx(11));
            Assert.Equal("Kolor", p.NazwaPwWgIdx(2));
            // Empty NazwaPW8 falls back to "Pole8".
            Assert.Equal("Pole8", p.NazwaPwWgIdx(8));
            Assert.Equal("---", p.NazwaPwWgIdx(0));
        }
    }
}
