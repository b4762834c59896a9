/*
 * Runs the FTP client PolaczenieFTP against a local server from SerwerFtp, once plain and once
 * over TLS. It checks login, upload, listing, download and import preparation, and checks that a
 * wrong password throws WebException and leaves Polaczono false.
 */
using System.IO;
using System.Net;
using Xunit;
using zensatia;

namespace tests
{
    public class FtpTests
    {
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void PolaczenieIWysylkaPliku(bool ssl)
        {
            using (SerwerFtp ftp = new SerwerFtp(ssl))
            {
                PolaczenieFTP p = new PolaczenieFTP(ftp.Adres, "jan", "tajne", ssl);
                Assert.True(p.SprawdzPolaczenie());
                Assert.True(p.Polaczono);

                string plik = Path.GetTempFileName();
                File.WriteAllText(plik, "Symbol;Stan");
                p.WyslijPlik(plik, "stany.csv");
                // The upload is checked on disk in the server's own folder, not through the
                // client.
                Assert.Equal("Symbol;Stan", File.ReadAllText(ftp.Plik("stany.csv")));

                Assert.Equal(new[] { "stany.csv" }, p.PobierzListePlikow());
                Assert.Equal("Symbol;Stan", File.ReadAllText(p.PobierzPlik("stany.csv")));
                // PrzygotujPlikiDlaImportu returns local paths, both for a named file and with no
                // argument; the folder holds only this file, so index 0 is it.
                Assert.Equal("Symbol;Stan", File.ReadAllText(p.PrzygotujPlikiDlaImportu("stany.csv")[0]));
                Assert.Equal("Symbol;Stan", File.ReadAllText(p.PrzygotujPlikiDlaImportu()[0]));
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
