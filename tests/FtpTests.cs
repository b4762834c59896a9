using System.IO;
using System.Net;
using Xunit;
using zensatia;

namespace tests
{
    public class FtpTests
    {
        [Fact]
        public void PolaczenieIWysylkaPliku()
        {
            using (SerwerFtp ftp = new SerwerFtp())
            {
                PolaczenieFTP p = new PolaczenieFTP(ftp.Adres, "jan", "tajne");
                Assert.True(p.SprawdzPolaczenie());
                Assert.True(p.Polaczono);

                string plik = Path.GetTempFileName();
                File.WriteAllText(plik, "Symbol;Stan");
                p.WyslijPlik(plik, "stany.csv");
                Assert.Equal("Symbol;Stan", File.ReadAllText(ftp.Plik("stany.csv")));
            }
        }

        [Fact]
        public void ZleHasloZawodzi()
        {
            using (SerwerFtp ftp = new SerwerFtp())
            {
                PolaczenieFTP p = new PolaczenieFTP(ftp.Adres, "jan", "zle");
                Assert.Throws<WebException>(() => p.SprawdzPolaczenie());
                Assert.False(p.Polaczono);
            }
        }
    }
}
