using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using zensatia;
using static tests.Pomoc;

namespace tests
{
    public class OknoTests
    {
        [Fact]
        public void OknoWczytujeDanePodmiotu()
        {
            UI(() =>
            {
                StringWriter stderr = new StringWriter();
                TextWriter poprzedni = Console.Error;
                Console.SetError(stderr);
                Wizrad w = Okno();
                Czekaj(() => stderr.ToString().Contains("expStany_GT"));
                Console.SetError(poprzedni);

                Assert.Equal("ZENRILOR - Eksporter stanów magazynowych - Hurtownia Przykładowa Sp. z o.o. [1.80], Szef", w.Text);
                Assert.Equal(new[] { "Wersja demo", "Wybierz ponownie magazyny" }, Komunikaty);
                Assert.True(K<LinkLabel>(w, "linkLabelKup").Visible);
                Assert.Equal("Wersja: " + UstawieniaGlobalne.Wersja, K<LinkLabel>(w, "labelWersja").Text);
                Assert.Contains(";demo;" + UstawieniaGlobalne.Wersja + ";", stderr.ToString());
                Assert.Contains("Hurtownia Przykładowa Sp. z o.o.", stderr.ToString());

                K<TabControl>(w, "tabControl1").SelectedTab = K<TabPage>(w, "tabPage5");
                Application.DoEvents();
                DataGridView mag = K<DataGridView>(w, "dataGridViewMagazyny");
                Assert.Equal(new[] { "MAG", "HUR" }, mag.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                foreach (string cena in new[] { "comboBoxTwCena1", "comboBoxTwCena2" })
                    Assert.Equal(new[] { "Detaliczna", "Hurtowa", "Specjalna" }, K<ComboBox>(w, cena).Items.Cast<TwCena>().Select(c => c.Nazwa));
                Assert.Equal(new[] { "Kolor", "Rozmiar", "Pole3", "Pole4", "Pole5", "Pole6", "Pole7", "Pole8" },
                    Enumerable.Range(1, 8).Select(i => K<CheckBox>(w, "checkBoxTwPole" + i).Text));
                Assert.Equal(new[] { "Nowość", "Promocja" }, K<ComboBox>(w, "comboBoxCechyTw").Items.Cast<Cecha>().Select(c => c.Nazwa));
                Assert.Equal(new[] { "Narzędzia", "Ogród" }, K<ComboBox>(w, "comboBoxGrupyTw").Items.Cast<Grupa>().Select(c => c.Nazwa));
                Zamknij(w);
            });
        }
    }
}
