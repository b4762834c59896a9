/*
 * Exercises the main window Wizrad as opened by Pomoc.Okno in demo mode: what it loads into its
 * title, tabs and lists, its login settings, saving and restoring choices in the UI settings file,
 * hiding to the tray, and the links and report forms it opens. Each body runs on Pomoc's UI
 * thread, where a timer closes modal windows and keeps their titles in Komunikaty, unless
 * ObslugaOkna takes them first. Opened links are seen through scripts that Otwieracz puts on PATH,
 * each of which appends its target to the Otwarte file.
 */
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
                // Console.Error is swapped for a writer so that what the window writes there can
                // be checked; the old writer is restored once the expected text appears.
                StringWriter stderr = new StringWriter();
                TextWriter poprzedni = Console.Error;
                Console.SetError(stderr);
                // InfoOWersji is set only while the window is built, which is when its version
                // label takes this value, and reset so later windows are unaffected.
                UstawieniaGlobalne.InfoOWersji = new[] { "1.10" };
                Wizrad w = Okno();
                UstawieniaGlobalne.InfoOWersji = null;
                // The text arrives asynchronously, so messages are pumped until it shows up or
                // Czekaj's 30 seconds run out.
                Czekaj(() => stderr.ToString().Contains("expStany_GT"));
                Console.SetError(poprzedni);

                Assert.Equal("ZENRILOR - Eksporter stanów magazynowych - Hurtownia Przykładowa Sp. z o.o. [1.80], Szef", w.Text);
                // The timer closed these two modal messages, in this order, while the window
                // opened.
                Assert.Equal(new[] { "Wersja demo", "Wybierz ponownie magazyny" }, Komunikaty);
                Assert.True(K<LinkLabel>(w, "linkLabelKup").Visible);
                // 1.10 is newer than 1.4.4
                Assert.Equal("Wersja: " + UstawieniaGlobalne.Wersja + " (jest już 1.10)", K<LinkLabel>(w, "labelWersja").Text);
                // The line written to stderr holds the NIP and the program version between
                // semicolons.
                Assert.Contains(";demo;" + UstawieniaGlobalne.Wersja + ";", stderr.ToString());
                Assert.Contains("Hurtownia Przykładowa Sp. z o.o.", stderr.ToString());
                ListView logi = K<ListView>(w, "listViewLogi");
                Assert.Equal(logi.Width - 15, logi.Columns[0].Width);

                // The warehouse grid is read only after its tab is selected and the message queue
                // has been pumped.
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
        [Fact]
        public void LogowanieDoSubiekta()
        {
            UI(() =>
            {
                zensatia.Properties.Settings s = zensatia.Properties.Settings.Default;
                // Settings.Default is changed in place; the finally reloads the saved values, so
                // later tests see the originals even when an assertion fails.
                try
                {
                    // With autentykacja off, the window logs in with the user and pass set here,
                    // and the InsUser value ends its title.
                    s["autentykacja"] = false;
                    s["user"] = "subiekt";
                    s["pass"] = "subiekt";
                    s["InsUser"] = "Kowalski";
                    Wizrad w = Okno();
                    Assert.EndsWith("Hurtownia Przykładowa Sp. z o.o. [1.80], Kowalski", w.Text);
                    Zamknij(w);

                    s["pass"] = "zle";
                    // A wrong password makes the constructor itself throw, carrying the server's
                    // access-denied text, so no window is left to close.
                    Exception e = Assert.Throws<Exception>(() => new Wizrad(true, "demo"));
                    Assert.StartsWith("Komunikat zwrócony przez Subiekta:\n\nAccess denied for user 'subiekt'", e.Message);

                    // With autoUruchom on, the title ends with the same name as under default
                    // settings, not with the InsUser value.
                    s["autoUruchom"] = true;
                    w = Okno();
                    Assert.EndsWith("Hurtownia Przykładowa Sp. z o.o. [1.80], Szef", w.Text);
                    Zamknij(w);
                }
                finally
                {
                    s.Reload();
                }
            });
        }

        [Fact]
        public void WyborZapisanyIPrzywrocony()
        {
            UI(() =>
            {
                // Okno with defaults deletes the UI settings file first, so the choices below
                // start from nothing.
                Wizrad w = Okno();
                K<CheckBox>(w, "checkBoxTwOpis").Checked = true;
                K<RadioButton>(w, "radioButtonExpGrupa").Checked = true;
                K<ComboBox>(w, "comboBoxGrupyTw").SelectedIndex = 1;
                K<NumericUpDown>(w, "numericUpDownAutoImport").Value = 15;
                K<TabControl>(w, "tabControl1").SelectedTab = K<TabPage>(w, "tabPage5");
                Application.DoEvents();
                // This ticks the second warehouse row, HUR.
                K<DataGridView>(w, "dataGridViewMagazyny").Rows[1].Cells[1].Value = true;
                // Closing the window writes the choices to the settings file read below.
                Zamknij(w);

                string xml = File.ReadAllText(UstawieniaGlobalne.SciezkaUstawienUI);
                Assert.Contains("<TwOpis>true</TwOpis>", xml);
                Assert.Contains("<ExpGrupaNazwa>Ogród</ExpGrupaNazwa>", xml);
                Assert.Contains("<string>HUR</string>", xml);

                // a price level whose name was cleared in Subiekt leaves its list without a choice
                File.WriteAllText(UstawieniaGlobalne.SciezkaUstawienUI, xml.Replace("<TwCena2_Idx>2<", "<TwCena2_Idx>9<"));
                Komunikaty.Clear();
                // Okno(false) keeps the edited file, so the window restores its choices from it.
                w = Okno(false);
                Assert.True(K<CheckBox>(w, "checkBoxTwOpis").Checked);
                Assert.True(K<RadioButton>(w, "radioButtonExpGrupa").Checked);
                Assert.False(K<RadioButton>(w, "radioButtonExpWszystkie").Checked);
                Assert.Equal("Ogród", ((Grupa)K<ComboBox>(w, "comboBoxGrupyTw").SelectedItem).Nazwa);
                Assert.True(K<ComboBox>(w, "comboBoxGrupyTw").Enabled);
                Assert.Equal(15, K<NumericUpDown>(w, "numericUpDownAutoImport").Value);
                Assert.Equal(new[] { false, true }, w.wybraneMagazyny.Select(m => m.Wybrany));
                // With a saved warehouse choice, only the demo notice appears; the request to
                // choose warehouses again does not.
                Assert.Equal(new[] { "Wersja demo" }, Komunikaty);
                // Changing a choice after a restore must overwrite the file again on close.
                K<CheckBox>(w, "checkBoxTwOpis").Checked = false;
                Zamknij(w);
                Assert.Contains("<TwOpis>false</TwOpis>", File.ReadAllText(UstawieniaGlobalne.SciezkaUstawienUI));
            });
        }

        [Fact]
        public void ZasobnikChowaIPrzywracaOkno()
        {
            UI(() =>
            {
                Wizrad w = Okno();
                NotifyIcon ikona = (NotifyIcon)Pole(w, "notifyIcon1");
                // Zminimalizowano is static, so it is read from the Wizrad type, not the instance.
                Func<bool> wZasobniku = () => (bool)Pole(typeof(Wizrad), "Zminimalizowano");

                Komunikaty.Clear();
                // The closing question must be answered Yes, not just closed, so the handler
                // records its title, sets the result and returns true to keep the timer off it.
                ObslugaOkna = f =>
                {
                    Komunikaty.Add(f.Text);
                    f.DialogResult = DialogResult.Yes;
                    return true;
                };
                // Answered Yes, closing only sends the window to the tray: it is not disposed and
                // the icon shows.
                w.Close();
                Assert.Equal(new[] { "Czy chcesz, aby program dział w tle?" }, Komunikaty);
                Assert.False(w.IsDisposed);
                Assert.True(wZasobniku());
                Assert.True(ikona.Visible);

                // A double click on the icon is simulated through its non-public
                // OnMouseDoubleClick, which Wywolaj finds by walking up the base types.
                Wywolaj(ikona, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.Equal(FormWindowState.Normal, w.WindowState);
                Assert.False(wZasobniku());
                Assert.False(ikona.Visible);

                // Minimising also sends the window to the tray, but not at once, so the test waits
                // up to 5 seconds for the flag.
                w.WindowState = FormWindowState.Minimized;
                Czekaj(wZasobniku, 5);
                Assert.False(w.ShowInTaskbar);
                Assert.True(ikona.Visible);

                Wywolaj(ikona, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.False(wZasobniku());
                Zamknij(w);
                // the flags are static: the next window starts as after a fresh start
                UstawPole(typeof(Wizrad), "ZakonczonoPowrotZNotify", true);
            });
        }

        [Fact]
        public void LinkiIZgloszenia()
        {
            UI(() =>
            {
                // Expected targets, in the order the clicks below open them: the four links, then
                // the error report and the suggestion, each carrying the NIP and the typed text,
                // escaped.
                string[] cele =
                {
                    "https://www.vendor.example",
                    "mailto:info@vendor.example?subject=W sprawie programu Subiekt GT - Eksporter Stanów",
                    UstawieniaGlobalne.LinkKup,
                    UstawieniaGlobalne.LinkPobierz,
                    "mailto:info@vendor.example?subject=" + Uri.EscapeDataString("Zgłoszenie błędu - Subiekt GT - Eksporter Stanów Magazynowych 1.4.4")
                        + "&body=" + Uri.EscapeDataString("NIP: demo\n\nEksport nie działa"),
                    "mailto:info@vendor.example?subject=" + Uri.EscapeDataString("Sugestia - Subiekt GT - Eksporter Stanów Magazynowych 1.4.4")
                        + "&body=" + Uri.EscapeDataString("NIP: demo\n\nEksport nie działa")
                };
                // Each target gets a script named after it; the list file is then deleted so that
                // it counts only the clicks below.
                foreach (string cel in cele) Otwieracz(cel);
                File.Delete(Otwarte);

                Wizrad w = Okno();
                string[] linki = { "linkLabel1", "linkLabel2", "linkLabelKup", "labelWersja" };
                for (int i = 0; i < linki.Length; i++)
                {
                    LinkLabel link = K<LinkLabel>(w, linki[i]);
                    // Each click must add its line before the next click, so that the order in the
                    // file matches cele.
                    Wywolaj(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
                    Czekaj(() => File.Exists(Otwarte) && File.ReadAllLines(Otwarte).Length == i + 1);
                }
                // Only the report form is filled in and sent; any other modal window is still left
                // to the timer.
                ObslugaOkna = f =>
                {
                    if (!(f is ZglosBladForm)) return false;
                    K<TextBox>(f, "textBoxTresc").Text = "Eksport nie działa";
                    K<Button>(f, "buttonWyslij").PerformClick();
                    return true;
                };
                Wywolaj(K<Label>(w, "labelZglosBlad"), "OnClick", EventArgs.Empty);
                Czekaj(() => File.ReadAllLines(Otwarte).Length == 5);
                Wywolaj(K<Label>(w, "labelWyslijSugestie"), "OnClick", EventArgs.Empty);
                Czekaj(() => File.ReadAllLines(Otwarte).Length == 6);
                Assert.Equal(cele, File.ReadAllLines(Otwarte));
                Zamknij(w);

                Komunikaty.Clear();
                // A report form with empty text does not send: it shows a message and stays open.
                ZglosBladForm pusty = new ZglosBladForm("demo", UstawieniaGlobalne.Pobierz_DaneDodatku(), "");
                pusty.Show();
                K<Button>(pusty, "buttonWyslij").PerformClick();
                Assert.Equal(new[] { "Brak treści" }, Komunikaty);
                Assert.True(pusty.Visible);
                pusty.Dispose();
            });
        }
    }
}
