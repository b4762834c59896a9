/*
 * UI tests of the Wizrad export window, driven through its named controls against a prepared
 * database of products. Each test runs inside UI and opens the window with Okno. It then sets
 * targets, formats, columns and product choice with the helpers below and presses EKSPORTUJ,
 * waiting until the button text comes back. Finally it checks the written CSV, XLSX or XML, the
 * messages gathered in Komunikaty and the coloured log list, then closes the window with Zamknij.
 * Settings carry over between exports in one window, and a test that renames or locks tables
 * undoes it before closing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using OfficeOpenXml;
using Xunit;
using zensatia;
using static tests.Pomoc;

namespace tests
{
    public class EksportTests
    {
        // What a user does in the window: ticks the boxes and radio buttons named, chooses both warehouses.
        static void Ustaw(Wizrad w, params string[] nazwy)
        {
            // Find searches nested controls too. Single throws when a name is missing or used
            // twice, so a renamed control fails the test at once. This only ticks; tests untick by
            // setting Checked = false themselves.
            foreach (string n in nazwy)
            {
                Control c = w.Controls.Find(n, true).Single();
                // Any control that is not a CheckBox is cast to RadioButton, so a name of another
                // kind throws InvalidCastException.
                if (c is CheckBox cb) cb.Checked = true; else ((RadioButton)c).Checked = true;
            }
        }

        static void Magazyny(Wizrad w)
        {
            // The warehouse grid sits on tabPage5; DoEvents runs the messages queued by the tab
            // switch before the rows are read.
            K<TabControl>(w, "tabControl1").SelectedTab = K<TabPage>(w, "tabPage5");
            Application.DoEvents();
            // Cell 1 is ticked on every row; with both warehouses chosen the CSV gains the Stan
            // MAG and Stan HUR columns.
            foreach (DataGridViewRow r in K<DataGridView>(w, "dataGridViewMagazyny").Rows) r.Cells[1].Value = true;
        }

        // Disk export to a new folder in the formats given (the first format box is ticked last: one must stay ticked).
        static string NaDysk(Wizrad w, params string[] formaty)
        {
            string folder = NowyFolder();
            Ustaw(w, "checkBoxEksportujNaDysk");
            K<TextBox>(w, "textBoxFolderDysk").Text = folder;
            Ustaw(w, formaty);
            // Worked case: NaDysk(w, "checkBoxDyskCsv") ticks CSV first, then sets Excel to false,
            // leaving CSV alone. When Excel is listed it ends up ticked.
            K<CheckBox>(w, "checkBoxDyskExcel").Checked = formaty.Contains("checkBoxDyskExcel");
            return folder;
        }

        // FTP export to the test server as user "jan"; the "test connection" button is pressed on its tab.
        static void NaFtp(Wizrad w, SerwerFtp ftp, string haslo, params string[] formaty)
        {
            Ustaw(w, "checkBoxEksportujNaFTP");
            Ustaw(w, formaty);
            K<CheckBox>(w, "checkBoxFtpExcel").Checked = formaty.Contains("checkBoxFtpExcel");
            K<TextBox>(w, "textBoxFTP_Serwer").Text = ftp.Adres;
            K<TextBox>(w, "textBoxFTP_Uzytkownik").Text = "jan";
            K<TextBox>(w, "textBoxFTP_Haslo").Text = haslo;
            K<TabControl>(w, "tabControl1").SelectedTab = K<TabPage>(w, "tabPage1");
            // Callers read the outcome of this connection test as the last entry of Komunikaty.
            K<Button>(w, "buttonFTP_Polacz").PerformClick();
        }

        static void Eksportuj(Wizrad w)
        {
            K<Button>(w, "buttonEksportuj").PerformClick();
            // The button reads Zatrzymaj while an export runs (see ZatrzymanieEksportu), so Czekaj
            // polls until EKSPORTUJ is back before any file is read.
            Czekaj(() => K<Button>(w, "buttonEksportuj").Text == "EKSPORTUJ");
        }

        static string Plik(string folder, string nazwa) { return folder + "\\" + nazwa; }

        static string[][] Csv(string plik)
        {
            // Fields are split on every semicolon, and Trim removes all leading and trailing
            // quotes. So "Piła ręczna 20""" reads back as Piła ręczna 20, which is why the doubled
            // quote is checked in the raw file text.
            return File.ReadAllLines(plik).Select(l => l.Split(';').Select(x => x.Trim('"')).ToArray()).ToArray();
        }

        static XDocument Xml(string plik)
        {
            return XDocument.Parse(File.ReadAllText(plik));
        }

        static string[] Symbole(string folder)
        {
            // Row 0 is the header. Rows whose first field is empty are dropped, while the Demo
            // rows of demo mode stay in.
            return Csv(Plik(folder, "stany.csv")).Skip(1).Select(r => r[0]).Where(s => s != "").ToArray();
        }

        static string[] Log(Wizrad w)
        {
            // Only the text after the first " - " is kept, so "x - Zapisano plik CSV na dysku"
            // gives "Zapisano plik CSV na dysku". An item without " - " loses its first two
            // characters, since IndexOf gives -1 and -1 + 3 = 2.
            return K<ListView>(w, "listViewLogi").Items.Cast<ListViewItem>().Select(i => i.Text.Substring(i.Text.IndexOf(" - ") + 3)).ToArray();
        }

        /// <summary>
        /// With the licence server refusing, the window runs in demo mode. All three formats are
        /// written, and five products plus two Demo rows make the seven entries the log counts.
        /// </summary>
        [Fact]
        public void EksportNaDyskWTrzechFormatachWDemo()
        {
            UI(() =>
            {
                Wizrad w = Okno();
                Magazyny(w);
                string folder = NaDysk(w, "checkBoxDyskCsv", "checkBoxDyskXml", "checkBoxDyskExcel");
                Eksportuj(w);

                Assert.Equal(new[] { "Wersja demo", "Wybierz ponownie magazyny", "Błąd pobrania licencji" }, Komunikaty);
                string[][] csv = Csv(Plik(folder, "stany.csv"));
                Assert.Equal(new[] { "Symbol", "Nazwa", "Stan MAG", "Stan HUR", "Stan sumaryczny", "Data eksportu" }, csv[0]);
                Assert.Equal(new[] { "GRABIE", "Grabie", "0.0000", "0.0000", "0.0000" }, csv[1].Take(5));
                // The export date is filled on the first data row only; later rows, such as row 3,
                // end with an empty field.
                Assert.NotEqual("", csv[1][5]);
                // MLOTEK: 10 in MAG plus 5 in HUR gives 15 in Stan sumaryczny.
                Assert.Equal(new[] { "MLOTEK", "Młotek stalowy", "10.0000", "5.0000", "15.0000", "" }, csv[3]);
                Assert.Equal(new[] { "GRABIE", "LOPATA", "MLOTEK", "PILA", "SEKATOR", "Demo", "Demo" }, Symbole(folder));
                // a quote in a value is doubled, the field stays one
                Assert.Contains("\"PILA\";\"Piła ręczna 20\"\"\";\"1.0000\";", File.ReadAllText(Plik(folder, "stany.csv")));

                using (ExcelPackage x = new ExcelPackage(new FileInfo(Plik(folder, "stany.xlsx"))))
                {
                    ExcelWorksheet ws = x.Workbook.Worksheets[1];
                    Assert.Equal("Stan sumaryczny", ws.Cells[1, 5].Value);
                    // Row 1 is the header, so PILA, the fourth product, sits on row 5 and the Demo
                    // rows on rows 7 and 8. Its total of 5 is 1 in MAG and 4 in HUR.
                    Assert.Equal("PILA", ws.Cells[5, 1].Value);
                    Assert.Equal("5.0000", ws.Cells[5, 5].Value);
                    Assert.Equal("Demo", ws.Cells[8, 1].Value);
                }

                // The XML lists only the five real products, without Demo rows, with stock per
                // warehouse under Stany. Opis is absent because its box was not ticked.
                XElement[] produkty = Xml(Plik(folder, "stany.xml")).Root.Element("Lista").Elements("Produkt").ToArray();
                Assert.Equal(new[] { "GRABIE", "LOPATA", "MLOTEK", "PILA", "SEKATOR" }, produkty.Select(p => p.Element("Symbol").Value));
                XElement mlotek = produkty[2];
                Assert.Equal("15.0000", mlotek.Element("Stan").Value);
                Assert.Equal(new[] { "MAG 10.0000", "HUR 5.0000" }, mlotek.Element("Stany").Elements("StanMag").Select(s => s.Element("Magazyn").Value + " " + s.Element("Ilosc").Value));
                Assert.Null(mlotek.Element("Opis"));

                ListView log = K<ListView>(w, "listViewLogi");
                Assert.Equal("=== Rozpoczeto ===", Log(w)[0]);
                Assert.True(log.Items[0].Font.Bold);
                Assert.Equal("Ilość kartotek do eksportu: 7", Log(w)[1]);
                Assert.Equal(Color.DarkGreen, log.Items[1].BackColor);
                Assert.Contains("Zapisano plik Excel na dysku", Log(w));
                Assert.Contains("Zapisano plik CSV na dysku", Log(w));
                Assert.Contains("Zapisano plik XML na dysku", Log(w));
                Assert.Equal(100, K<ProgressBar>(w, "progressBar1").Value);
                Zamknij(w);
            });
        }

        [Theory]
        [InlineData("radioButtonExpDoSklepu", "", "MLOTEK PILA WIADRO WKRETARKA")]
        [InlineData("radioButtonExpDoSerwisuAukcyjnego", "", "GRABIE WKRETARKA")]
        [InlineData("radioButtonExpDoMobilnej", "", "LOPATA MLOTEK")]
        [InlineData("radioButtonExpCecha", "Promocja", "PILA WKRETARKA")]
        [InlineData("radioButtonExpGrupa", "Ogród", "GRABIE LOPATA WIADRO")]
        public void WyborKartotekBezZablokowanych(string wybor, string nazwa, string symbole)
        {
            UI(() =>
            {
                Wizrad w = Okno();
                string folder = NaDysk(w, "checkBoxDyskCsv");
                Ustaw(w, wybor);
                // Only the list that belongs to the chosen mode is expected to be enabled. In the
                // three modes without a name, an enabled list would get FindStringExact(""), which
                // is -1 and clears it.
                foreach (ComboBox c in new[] { K<ComboBox>(w, "comboBoxCechyTw"), K<ComboBox>(w, "comboBoxGrupyTw") })
                    if (c.Enabled) c.SelectedIndex = c.FindStringExact(nazwa);
                Eksportuj(w);
                Assert.Equal(symbole, string.Join(" ", Symbole(folder)));
                Zamknij(w);
            });
        }

        [Fact]
        public void BladBazyPrzyWyborzeCechyLubGrupyWLogu()
        {
            UI(() =>
            {
                Wizrad w = Okno();
                NaDysk(w, "checkBoxDyskCsv");
                using (MySqlConnector.MySqlConnection baza = Baza())
                {
                    // the feature's and the group's ids cannot be read
                    Sql(baza, "RENAME TABLE sl_CechaTw TO sl_CechaTw_x, sl_GrupaTw TO sl_GrupaTw_x");
                    // The finally renames the tables back even when an assertion fails, so later
                    // tests find them.
                    try
                    {
                        Ustaw(w, "radioButtonExpCecha");
                        Eksportuj(w);
                        // Both errors sit at index 1, just after the start line, so the second
                        // export began a fresh log.
                        Assert.StartsWith("Błąd podczas pobierania towarów: Błąd pobierania cechy: ", Log(w)[1]);
                        Ustaw(w, "radioButtonExpGrupa");
                        Eksportuj(w);
                        Assert.StartsWith("Błąd podczas pobierania towarów: Błąd pobierania grupy: ", Log(w)[1]);
                    }
                    finally
                    {
                        Sql(baza, "RENAME TABLE sl_CechaTw_x TO sl_CechaTw, sl_GrupaTw_x TO sl_GrupaTw");
                    }
                }
                Zamknij(w);
            });
        }

        /// <summary>
        /// Every product column is ticked with group selection; comboBoxTwCena2 at index 2 makes
        /// the second price the one headed Specjalna.
        /// </summary>
        [Fact]
        public void DaneTowarowCenyIPolaWlasne()
        {
            UI(() =>
            {
                Wizrad w = Okno();
                string folder = NaDysk(w, "checkBoxDyskCsv", "checkBoxDyskXml");
                Ustaw(w, "radioButtonExpGrupa", "checkBoxTwOpis", "checkBoxTwCharakterystyka", "checkBoxTwGrupa", "checkBoxTwUwagi",
                    "checkBoxTwSymbolUDostawcy", "checkBoxTwDostawca", "checkBoxTwProducent", "checkBoxTwJm", "checkBoxTwStawkaVAT",
                    "checkBoxTwKodKreskowy", "checkBoxTwMasa", "checkBoxTwObjetosc", "checkBoxTwCenaKartotekowa", "checkBoxTwCena1",
                    "checkBoxTwCena2", "checkBoxTwCenyBrutto", "checkBoxTwPole1", "checkBoxTwPole2");
                K<ComboBox>(w, "comboBoxTwCena2").SelectedIndex = 2;
                Eksportuj(w);

                string[][] csv = Csv(Plik(folder, "stany.csv"));
                Assert.Equal(new[] { "Symbol", "Nazwa", "Opis", "Charakterystyka", "Grupa", "Uwagi", "Symbol u dostawcy", "Dostawca", "Producent",
                    "Jm", "Stawka VAT", "Kod kreskowy", "Masa", "Objętość", "Cena kartotekowa", "Detaliczna netto", "Detaliczna brutto",
                    "Specjalna netto", "Specjalna brutto", "Kolor", "Rozmiar", "Stan sumaryczny", "Data eksportu" }, csv[0]);
                // MLOTEK's detail net price of 40 at the 23% rate gives 40 × 1.23 = 49.20 gross,
                // and the special price of 30 gives 36.90. Magazyny is not called here, and the
                // stock column holds plain 0.
                Assert.Equal(new[] { "MLOTEK", "Młotek stalowy", "Młotek 500 g", "Trzonek z drewna", "Narzędzia", "Hit", "D-MLO", "DOSTAWCA-A",
                    "PRODUCENT-B", "szt.", "23.00", "5901234123457", "0.5000", "0.0010", "20.0000", "40.0000", "49.2000", "30.0000", "36.9000",
                    "czarny", "M", "0" }, csv[1].Take(22));
                // Missing values stay as empty fields in their place, such as WKRETARKA's producer
                // and barcode, so the columns keep lining up.
                Assert.Equal(new[] { "WKRETARKA", "Wkrętarka", "Akumulatorowa", "", "Narzędzia", "", "D-WKR", "DOSTAWCA-A", "", "szt.", "23.00",
                    "", "1.2000", "", "200.0000", "350.0000", "430.5000", "280.0000", "344.4000", "zielony", "", "0" }, csv[3].Take(22));

                // The XML element names differ from the CSV headers: Cena1Brutto, Cena2 and Pole1.
                XElement mlotek = Xml(Plik(folder, "stany.xml")).Root.Element("Lista").Elements("Produkt").First();
                Assert.Equal("49.2000", mlotek.Element("Cena1Brutto").Value);
                Assert.Equal("30.0000", mlotek.Element("Cena2").Value);
                Assert.Equal("PRODUCENT-B", mlotek.Element("Producent").Value);
                Assert.Equal("czarny", mlotek.Element("Pole1").Value);
                Zamknij(w);
            });
        }

        [Fact]
        public void StanyRezerwacjeDostepnoscIZerowe()
        {
            UI(() =>
            {
                Wizrad w = Okno();
                Magazyny(w);
                string folder = NaDysk(w, "checkBoxDyskCsv");
                Ustaw(w, "checkBoxTwPomniejszajORezerwacje");
                Eksportuj(w);
                string[][] csv = Csv(Plik(folder, "stany.csv"));
                // With reservations deducted, MLOTEK's MAG drops from 10 to 8, for a total of 13,
                // and PILA's HUR drops from 4 to 3, for a total of 4.
                Assert.Equal(new[] { "MLOTEK", "8.0000", "5.0000", "13.0000" }, new[] { csv[3][0], csv[3][2], csv[3][3], csv[3][4] });
                Assert.Equal(new[] { "PILA", "1.0000", "3.0000", "4.0000" }, new[] { csv[4][0], csv[4][2], csv[4][3], csv[4][4] });

                K<CheckBox>(w, "checkBoxTwPomniejszajORezerwacje").Checked = false;
                // Reservations are now off, only auction products are taken, and each stock column
                // shows only Dostepny or Niedostepny; WKRETARKA has stock in MAG alone, so its
                // total reads Dostepny.
                Ustaw(w, "radioButtonExpDoSerwisuAukcyjnego", "checkBoxTwStanyTylkoInfoTakNie");
                Eksportuj(w);
                Assert.Equal(new[] { "GRABIE;Grabie;Niedostepny;Niedostepny;Niedostepny", "WKRETARKA;Wkrętarka;Dostepny;Niedostepny;Dostepny" },
                    Csv(Plik(folder, "stany.csv")).Skip(1).Take(2).Select(r => string.Join(";", r.Take(5))));

                // a reservation above the stock counts as nothing, never below 0
                Ustaw(w, "checkBoxTwPomniejszajORezerwacje", "checkBoxNieEksportujZerowych");
                // With reservations deducted again and zero rows skipped, neither auction product
                // is left: GRABIE has no stock, and reservations use up all of WKRETARKA's.
                Eksportuj(w);
                Assert.Equal(new string[0], Symbole(folder));

                K<CheckBox>(w, "checkBoxTwStanyTylkoInfoTakNie").Checked = false;
                Ustaw(w, "radioButtonExpWszystkie");
                Eksportuj(w);
                // All products now, still deducting reservations and skipping zeros: GRABIE and
                // WKRETARKA drop out, WIADRO is in, and one Demo row remains.
                Assert.Equal(new[] { "LOPATA", "MLOTEK", "PILA", "SEKATOR", "WIADRO", "Demo" }, Symbole(folder));
                Zamknij(w);
            });
        }

        [Fact]
        public void BezNadpisywaniaIFolderZdjec()
        {
            UI(() =>
            {
                Wizrad w = Okno();
                string folder = NaDysk(w, "checkBoxDyskXml");
                // With NieNadpisuj, the file gets a 14-digit prefix instead of the plain name
                // stany.xml; ticking Zdjecia creates the zdjecia subfolder.
                Ustaw(w, "checkBoxNieNadpisuj", "checkBoxTwZdjecia");
                Eksportuj(w);
                Assert.True(Directory.Exists(Plik(folder, "zdjecia")));
                // The pattern lists the files of the export folder itself, so the zdjecia
                // directory is not counted and Single proves there is exactly one file.
                string plik = Directory.GetFiles(Path.GetDirectoryName(folder), Path.GetFileName(folder) + "\\*").Single();
                Assert.Matches(@"\\\d{14}_stany\.xml$", plik);
                Assert.False(File.Exists(Plik(folder, "stany.xml")));
                Zamknij(w);
            });
        }

        [Fact]
        public void OdmowaBezCeluFolderuLubNazwy()
        {
            UI(() =>
            {
                Wizrad w = Okno();
                Button eksportuj = K<Button>(w, "buttonEksportuj");
                // The timer path sets the static SekundUplynelo to 59 and the interval to 1
                // minute, so one tick called through reflection reaches the same export checks.
                Action przezZegar = () =>
                {
                    UstawPole(typeof(Wizrad), "SekundUplynelo", 59);
                    K<NumericUpDown>(w, "numericUpDownAutoImport").Value = 1;
                    Wywolaj(w, "timer1_Tick", null, EventArgs.Empty);
                };
                // Cleared so that only this test's messages are compared.
                Komunikaty.Clear();
                eksportuj.PerformClick();
                przezZegar();
                Ustaw(w, "checkBoxEksportujNaDysk");
                eksportuj.PerformClick();
                przezZegar();
                K<TextBox>(w, "textBoxFolderDysk").Text = NowyFolder();
                // The folder is set and the name blanked, so the check moves on to the file name.
                K<TextBox>(w, "textBoxNazwaPlikuDysk").Text = "";
                eksportuj.PerformClick();
                przezZegar();
                K<CheckBox>(w, "checkBoxEksportujNaDysk").Checked = false;
                Ustaw(w, "checkBoxEksportujNaFTP");
                K<TextBox>(w, "textBoxFTP_Plik").Text = "";
                eksportuj.PerformClick();
                przezZegar();

                // Each of the four attempts, a press and a tick, yields one message and one red
                // log line; the first and last texts differ between the two lists. The button
                // never switches to Zatrzymaj.
                Assert.Equal(new[] { "Nie wybrano miejsca docelowego eksportu", "Nie wybrano folderu do eksportu",
                    "Nie wpisano nazwy eksportowanego pliku na dysku", "Nie wpisano nazwy eksportowanego pliku" }, Komunikaty);
                Assert.Equal(new[] { "Nie wybrano żadnego miejsca docelowego eksportu", "Nie wybrano folderu do eksportu",
                    "Nie wpisano nazwy eksportowanego pliku na dysku", "Nie wpisano nazwy eksportowanego pliku na serwerze FTP" }, Log(w));
                Assert.All(K<ListView>(w, "listViewLogi").Items.Cast<ListViewItem>(), i => Assert.Equal(Color.DarkRed, i.BackColor));
                Assert.Equal("EKSPORTUJ", eksportuj.Text);
                Zamknij(w);
            });
        }

        [Fact]
        public void EksportNaFtpWTrzechFormatach()
        {
            UI(() =>
            {
                // SerwerFtp runs an FTP server for the using block, and its Plik gives the local
                // path where an uploaded file lands.
                using (SerwerFtp ftp = new SerwerFtp())
                {
                    Wizrad w = Okno();
                    NaFtp(w, ftp, "tajne", "checkBoxFtpCSV", "checkBoxFtpXml", "checkBoxFtpExcel");
                    // With the right password the connection test reports success; the next test
                    // shows the wrong one.
                    Assert.Equal("Ustanowiono połączenie", Komunikaty.Last());
                    Eksportuj(w);

                    Assert.Equal("MLOTEK", Csv(ftp.Plik("stany.csv"))[3][0]);
                    Assert.Contains("\"PILA\";\"Piła ręczna 20\"\"\";", File.ReadAllText(ftp.Plik("stany.csv")));
                    Assert.Equal(5, Xml(ftp.Plik("stany.xml")).Root.Element("Lista").Elements("Produkt").Count());
                    using (ExcelPackage x = new ExcelPackage(new FileInfo(ftp.Plik("stany.xlsx"))))
                        Assert.Equal("LOPATA", x.Workbook.Worksheets[1].Cells[3, 1].Value);
                    Assert.Contains("Zapisano plik Excel na serwerze FTP", Log(w));
                    Assert.Contains("Zapisano plik CSV na serwerze FTP", Log(w));
                    Assert.Contains("Zapisano plik XML na serwerze FTP", Log(w));
                    Zamknij(w);
                }
            });
        }

        /// <summary>
        /// A failed FTP upload is logged in red, while the disk file of the same export is still
        /// written.
        /// </summary>
        [Fact]
        public void ZleHasloFtpLogowaneAPlikiNaDyskuZostaja()
        {
            UI(() =>
            {
                using (SerwerFtp ftp = new SerwerFtp())
                {
                    Wizrad w = Okno();
                    string folder = NaDysk(w, "checkBoxDyskCsv");
                    NaFtp(w, ftp, "zle", "checkBoxFtpCSV");
                    Assert.Equal("Błąd podczas łączenia z serwerem FTP", Komunikaty.Last());
                    Eksportuj(w);

                    // CSV alone, no Excel anywhere: the rows are still filled
                    Assert.Equal("MLOTEK", Csv(Plik(folder, "stany.csv"))[3][0]);
                    Assert.False(File.Exists(ftp.Plik("stany.csv")));
                    // Single: there is exactly one line for the failed CSV upload.
                    ListViewItem blad = K<ListView>(w, "listViewLogi").Items.Cast<ListViewItem>().Single(i => i.Text.Contains("Błąd podczas wysyłania pliku CSV na serwer FTP"));
                    Assert.Equal(Color.DarkRed, blad.BackColor);
                    Zamknij(w);
                }
            });
        }

        [Fact]
        public void EksportAutomatycznyTakzePoPonownymUruchomieniu()
        {
            UI(() =>
            {
                Wizrad w = Okno();
                string folder = NaDysk(w, "checkBoxDyskCsv");
                // With a 1-minute interval the countdown soon reads 00g:00m:58s; setting the
                // static SekundUplynelo to 58 then makes the automatic export due.
                K<NumericUpDown>(w, "numericUpDownAutoImport").Value = 1;
                Ustaw(w, "checkBoxTimer");
                Czekaj(() => K<Label>(w, "labelPozostaloCzasu").Text == "00g:00m:58s", 5);
                UstawPole(typeof(Wizrad), "SekundUplynelo", 58);
                Czekaj(() => File.Exists(Plik(folder, "stany.csv")), 10);
                Assert.Equal("MLOTEK", Csv(Plik(folder, "stany.csv"))[3][0]);
                // The automatic run also goes through the licence check and falls back to demo
                // mode, logging that.
                Assert.Contains("Błąd pobierania licencji. Program przechodzi w tryb demonstracyjny.", Log(w));
                Zamknij(w);

                File.Delete(Plik(folder, "stany.csv"));
                // The window is opened again with Okno(false) and nothing is ticked by the test.
                // The label leaving -- and a new stany.csv show that the timer started again from
                // what the first window left.
                w = Okno(false);
                Czekaj(() => K<Label>(w, "labelPozostaloCzasu").Text != "--", 5);
                UstawPole(typeof(Wizrad), "SekundUplynelo", 58);
                Czekaj(() => File.Exists(Plik(folder, "stany.csv")), 10);
                Zamknij(w);
            });
        }

        [Fact]
        public void ZatrzymanieEksportu()
        {
            UI(() =>
            {
                Wizrad w = Okno();
                string folder = NaDysk(w, "checkBoxDyskCsv");
                Button eksportuj = K<Button>(w, "buttonEksportuj");
                using (MySqlConnector.MySqlConnection baza = Baza())
                {
                    // the export waits for the products table until the test has pressed "Zatrzymaj"
                    Sql(baza, "LOCK TABLES tw__Towar WRITE");
                    eksportuj.PerformClick();
                    // The button switches to Zatrzymaj at once, and the second press asks the
                    // running export to stop.
                    Assert.Equal("Zatrzymaj", eksportuj.Text);
                    Czekaj(() => Log(w).Contains("=== Rozpoczeto ==="));
                    eksportuj.PerformClick();
                    // Unlocking only after the stop press lets the waiting query finish without
                    // the export going on to write a file.
                    Sql(baza, "UNLOCK TABLES");
                }
                Czekaj(() => eksportuj.Text == "EKSPORTUJ");
                ListViewItem ostatni = K<ListView>(w, "listViewLogi").Items.Cast<ListViewItem>().Last();
                // The last log line is the orange stop notice, and no CSV exists.
                Assert.EndsWith("Operację zatrzymano", ostatni.Text);
                Assert.Equal(Color.DarkOrange, ostatni.BackColor);
                Assert.False(File.Exists(Plik(folder, "stany.csv")));
                Zamknij(w);
            });
        }
    }
}
