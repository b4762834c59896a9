/*
 * Drives the licence dialog FormSerial on Pomoc's UI thread: fills in NIP and key, clicks a
 * button, then checks the dialog result, the demo fields and the titles of message boxes that
 * Pomoc's timer closed and recorded in Komunikaty.
 */
using System.Windows.Forms;
using Xunit;
using zensatia;
using static tests.Pomoc;

namespace tests
{
    public class LicencjaTests
    {
        /// <summary>
        /// Show comes before PerformClick because a button on a hidden form does not act on it; the
        /// form is returned open, and the caller checks and disposes it.
        /// </summary>
        static FormSerial Wpisz(string nip, string klucz, string przycisk = "buttonOK")
        {
            FormSerial f = new FormSerial();
            f.Show();
            K<TextBox>(f, "textBoxNIP").Text = nip;
            K<TextBox>(f, "textBoxKlucz").Text = klucz;
            K<Button>(f, przycisk).PerformClick();
            return f;
        }

        [Fact]
        public void DemoWObuPolachDajeTrybDemo()
        {
            UI(() =>
            {
                FormSerial f = Wpisz("demo", "demo");
                Assert.Equal(DialogResult.OK, f.DialogResult);
                Assert.True(f.demo);
                Assert.Equal("demo", f.nip);
                f.Dispose();
            });
        }

        [Fact]
        public void PustyNipKluczOdrzuconyAnulujKonczy()
        {
            UI(() =>
            {
                FormSerial f = Wpisz("", "abc");
                Assert.Equal(DialogResult.None, f.DialogResult);
                Assert.Equal(new[] { "Brak numeru NIP" }, Komunikaty);
                f.Dispose();

                // UI clears Komunikaty only at the start of a body, so it is cleared by hand
                // between cases here.
                Komunikaty.Clear();
                f = Wpisz("526-000-12-46", "KLUCZ-123");
                Assert.Equal(DialogResult.None, f.DialogResult);
                Assert.Equal("KLUCZ-123", UstawieniaGlobalne.PodanyKlucz);
                Assert.Equal(new[] { "Licencja nieważna" }, Komunikaty);
                f.Dispose();

                f = Wpisz("demo", "demo", "buttonAnuluj");
                Assert.Equal(DialogResult.Cancel, f.DialogResult);
                f.Dispose();
            });
        }
    }
}
