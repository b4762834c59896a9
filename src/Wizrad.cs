/*
 * Main window of an export tool. The constructor starts or attaches to Subiekt through the GT
 * object, hides its window, keeps its database connection in subConn and starts a background
 * report. On load, the form checks the licence mode and reads warehouses, traits and groups from
 * that connection with ADO recordsets. It then fills price and field captions and restores every
 * control from an XML settings file. UI_Ladowanie makes UI_ZapiszUstawienia return without writing
 * while settings are being applied. The lists magazyny, cechy and grupy must be filled before
 * UI_WczytajUstawienia, because it matches saved names and symbols against them.
 */
namespace zensatia
{
    using ADODB;
    using ApiNexoDodatki;
    using InsERT;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using System.IO;
    using System.Xml.Serialization;

    public partial class Wizrad : Form
    {
        /// <summary>
        /// Automation entry point. Its product, database, server, authentication and operator
        /// properties are set in the constructor before Uruchom is called.
        /// </summary>
        InsERT.GT gt = new InsERT.GT();
        /// <summary>
        /// Starts as "demo" and is replaced by the constructor argument. Wizrad_Load strips dashes
        /// from it and checks it with CzyPoprawnyNIP outside demo mode, and WyslijLog sends it.
        /// </summary>
        string nip = "demo";
        /// <summary>
        /// Rebuilt by PobierzMagazyny with the main warehouse first. It feeds comboBoxTwMagazyny
        /// and is the source from which wybraneMagazyny is rebuilt.
        /// </summary>
        public List<Magazyn> magazyny = new List<Magazyn>();
        public List<Cecha> cechy = new List<Cecha>();
        public List<Grupa> grupy = new List<Grupa>();
        /// <summary>
        /// Holds one entry per warehouse in magazyny, each with a Wybrany flag shown in
        /// dataGridViewMagazyny. Only the symbols of flagged entries are persisted, as
        /// TwStany_Magazyny.
        /// </summary>
        public List<WybranyMagazyn> wybraneMagazyny = new List<WybranyMagazyn>();

        /// <summary>
        /// Starts true, so any save requested before the first settings load finishes is skipped.
        /// </summary>
        bool UI_Ladowanie = true;
        /// <summary>
        /// Holds a default instance until UI_WczytajUstawienia replaces it with the deserialized
        /// file. This default is what gets written when the settings file does not exist yet.
        /// </summary>
        UstawieniaUI uiSettings = new UstawieniaUI();
        /// <summary>
        /// Filled by getTwParametry. It supplies the price names for both price comboboxes and the
        /// eight extra field captions.
        /// </summary>
        TwParametr twParametry = new TwParametr();
        PolaczenieFTP polaczenieFTP = new PolaczenieFTP();
        List<int> idsTw = new List<int>();

        int globalWiersz = 1;
        int kolumnaRow = 1;

        /// <summary>
        /// Colours the version label first, then starts Subiekt. On any startup failure, the
        /// Subiekt instance is ended and the error is rethrown with Subiekt's message prefixed, so
        /// the caller can show that message.
        /// </summary>
        public Wizrad(bool demo, string nip)
        {
            InitializeComponent();
            labelWersja.Text = "Wersja: " + UstawieniaGlobalne.Wersja;
            this.demo = demo;
            this.nip = nip;
            // InfoOWersji[0] is compared with the running version. Equal versions turn the label
            // dark green. An older running version turns it dark red and appends the newer number:
            // for example, 1.4.0 against 1.5.0 adds "(jest już 1.5.0)". A newer running version
            // keeps the default colour. Parse errors are swallowed, so the label stays plain.
            if (UstawieniaGlobalne.InfoOWersji != null && UstawieniaGlobalne.InfoOWersji[0] != null)
            {
                try
                {
                    Version obecna_wersja = new Version(UstawieniaGlobalne.Wersja);
                    Version najnowsza_wersja = new Version(UstawieniaGlobalne.InfoOWersji[0]);
                    if (najnowsza_wersja == obecna_wersja)
                    {
                        labelWersja.LinkColor = Color.DarkGreen;
                    }
                    else if (obecna_wersja < najnowsza_wersja)
                    {
                        labelWersja.LinkColor = Color.DarkRed;
                        labelWersja.Text += " (jest już " + UstawieniaGlobalne.InfoOWersji[0] + ")";
                    }
                }
                catch { }
            }
            try
            {
                //uruchomienie lub połączenie do podmiotu
                gt.Produkt = ProduktEnum.gtaProduktSubiekt;
                // Both branches pass these two values unchanged to Uruchom.
                int dopasuj = 0;
                int tryb = 2;

                // With autoUruchom set, Uruchom runs with the GT object's own defaults. Otherwise
                // the database, server and authentication come from application settings first.
                if (Properties.Settings.Default.autoUruchom)
                {
                    sub = (InsERT.Subiekt)gt.Uruchom(dopasuj, tryb);

                }
                else
                {
                    gt.Baza = Properties.Settings.Default.db;
                    gt.Serwer = Properties.Settings.Default.server;
                    // Windows authentication needs no credentials. Mixed authentication sets the
                    // SQL user and password and, optionally, a Subiekt operator.
                    if (Properties.Settings.Default.autentykacja)
                        gt.Autentykacja = AutentykacjaEnum.gtaAutentykacjaWindows;
                    else
                    {
                        gt.Autentykacja = AutentykacjaEnum.gtaAutentykacjaMieszana;
                        gt.Uzytkownik = Properties.Settings.Default.user;
                        gt.UzytkownikHaslo = Properties.Settings.Default.pass;
                        InsERT.Dodatki dodatki = new InsERT.Dodatki();

                        // The operator is set only when InsUser is non-empty. The stored operator
                        // password goes through Dodatki.Szyfruj before assignment.
                        if (!string.IsNullOrEmpty(Properties.Settings.Default.InsUser))
                        {
                            gt.Operator = Properties.Settings.Default.InsUser;
                            gt.OperatorHaslo = dodatki.Szyfruj(Properties.Settings.Default.InsHaslo);
                        }
                    }

                    sub = (InsERT.Subiekt)gt.Uruchom(dopasuj, tryb);
                }

                // Hides Subiekt's window. The connection taken here is what every Pobierz query
                // below runs on.
                sub.Okno.Widoczne = false;
                subConn = sub.Baza.Polaczenie;

                // Reading the names for the title has its own try, so a failure there does not
                // abort startup or end Subiekt.
                try
                {
                    this.Text += " - " + sub.PodmiotNazwa + " [" + sub.Wersja + "], " + sub.OperatorNazwa;
                }
                catch (Exception)
                {

                }
                // WyslijLog is async void. It returns to the constructor at its first await, and
                // it catches its own errors, so startup never waits for it or fails because of it.
                WyslijLog();

            }
            catch (Exception e)
            {
                // sub may be unset if Uruchom itself threw. The empty catch absorbs that, so the
                // wrapped exception below is still thrown.
                try
                {
                    sub.Zakoncz();
                }
                catch (Exception)
                {

                }
                throw new Exception("Komunikat zwrócony przez Subiekta:\n\n" + e.Message);
            }
        }

        /// <summary>
        /// In demo mode it only warns. Otherwise the NIP must match the chosen company, or the
        /// process exits. It then loads the lookup lists and price/field captions, each in its own
        /// try so one failure shows a message and the rest still load, and finally restores saved
        /// settings.
        /// </summary>
        private void Wizrad_Load(object sender, EventArgs e)
        {
            if (demo)
            {
                MessageBox.Show(
                    "Program działa w wersji demo. \n\n" +
                    "To znaczy, że wyeksportowanych zostanie do 5 towarów. \n" +
                    "Jeśli chcesz skorzystać z pełnej funkcjonalności musisz zakupić licencję.",
                    "Wersja demo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation
                    );
                linkLabelKup.Visible = true;
            }
            else
            {
                // Dashes are removed before the check, so "12-34" is compared as "1234".
                nip = nip.Replace("-", string.Empty);
                if (!CzyPoprawnyNIP(nip))
                {
                    MessageBox.Show("Podany NIP nie odpowiada numerowi NIP wybranego podmiotu w Subiekcie GT. Sprawdź poprawność numeru NIP. \n\nAby skorzystaj z wersji demonstracyjnej wpisz \"demo\" w pola NIP i Klucz.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Ends the whole process immediately with code 0, so nothing after this line
                    // runs.
                    Environment.Exit(0);
                }
                linkLabelKup.Visible = false;
            }
            try
            {
                PobierzMagazyny();
                comboBoxTwMagazyny.DataSource = magazyny;
                comboBoxTwMagazyny.DisplayMember = "Symbol";
                comboBoxTwMagazyny.ValueMember = "Id";
            } catch (Exception ex)
            {
                MessageBox.Show("Błąd ładowania magazynów:\n\n" + ex.Message);
            }

            try
            {
                PobierzCechy();
            } catch (Exception ex)
            {
                MessageBox.Show("Błąd ładowania cech:\n\n" + ex.Message);
            }

            try
            {
                PobierzGrupy();
            } catch (Exception ex)
            {
                MessageBox.Show("Błąd ładowania grup:\n\n" + ex.Message);
            }

            try
            {
                getTwParametry();
                // Each combobox is bound to the result of its own call. Binding both to one list
                // object would make them share one current item, so picking a price in one would
                // change the other.
                comboBoxTwCena1.DataSource = twParametry.PobierzNazwyCen();
                comboBoxTwCena1.DisplayMember = "Nazwa";
                comboBoxTwCena1.ValueMember = "Idx";

                comboBoxTwCena2.DataSource = twParametry.PobierzNazwyCen();
                comboBoxTwCena2.DisplayMember = "Nazwa";
                comboBoxTwCena2.ValueMember = "Idx";

                // Eight captions are expected. With fewer, the indexer throws, the catch below
                // shows a message, and the remaining checkboxes keep their designer text.
                List<string> pw = twParametry.PobierzNazwyPW();
                checkBoxTwPole1.Text = pw[0];
                checkBoxTwPole2.Text = pw[1];
                checkBoxTwPole3.Text = pw[2];
                checkBoxTwPole4.Text = pw[3];
                checkBoxTwPole5.Text = pw[4];
                checkBoxTwPole6.Text = pw[5];
                checkBoxTwPole7.Text = pw[6];
                checkBoxTwPole8.Text = pw[7];
            } catch (Exception ex)
            {
                MessageBox.Show("Błąd podczas pobierania parametrów towarów z Subiekta:\n\n" + ex.Message);
            }

            listViewLogi.Columns.Add(new ColumnHeader() { Width = listViewLogi.Width - 15 });
            // Must run after the three Pobierz calls, because it selects saved traits and groups
            // from cechy and grupy and builds wybraneMagazyny from magazyny.
            UI_WczytajUstawienia();

            // With a null list, ?. yields null, which is not equal to 0, so the warning appears
            // only when an empty warehouse list was loaded.
            if (uiSettings.TwStany_Magazyny?.Count == 0)
            {
                MessageBox.Show(
                    "Uwaga!\n\n" +
                    "Od wersji 1.4.0 został zmieniony mechanizm wyboru magazynów, " +
                    "dlatego należy je ponownie wybrać w nowej zakładce \"Magazyny\".", "Wybierz ponownie magazyny", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Reads every warehouse through a client-side, forward-only, read-only recordset and
        /// replaces magazyny with the result. The int and bool casts throw if a column holds
        /// another type or DBNull; Wizrad_Load catches that and reports it.
        /// </summary>
        public void PobierzMagazyny()
        {
            magazyny = new List<Magazyn>();
            ADODB.Recordset rec = new ADODB.RecordsetClass();
            string sql = "SELECT mag_Id, mag_Symbol, mag_Glowny FROM sl_Magazyn";
            rec.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
            rec.Open(sql, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly, -1);

            while (!rec.EOF)
            {

                magazyny.Add(new Magazyn()
                {
                    Symbol = rec.Fields["mag_Symbol"].Value.ToString(),
                    Id = (int)rec.Fields["mag_Id"].Value,
                    Glowny = (bool)rec.Fields["mag_Glowny"].Value,
                });
                rec.MoveNext();
            }
            rec.Close();
            // Descending on a bool puts true first. For example, symbols MAG2, MAG1 and GL with GL
            // as main become GL, MAG1, MAG2.
            magazyny = magazyny.OrderByDescending(x => x.Glowny).ThenBy(x => x.Symbol).ToList();
        }

        /// <summary>
        /// The query already sorts by name. The method rebinds comboBoxCechyTw to the new list and
        /// reselects the saved trait if its name still exists.
        /// </summary>
        public void PobierzCechy()
        {
            cechy = new List<Cecha>();
            ADODB.Recordset rec = new ADODB.RecordsetClass();
            string sql = "SELECT ctw_Id, ctw_Nazwa FROM sl_CechaTw ORDER BY ctw_Nazwa";
            rec.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
            rec.Open(sql, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly, -1);

            while (!rec.EOF)
            {

                cechy.Add(new Cecha()
                {
                    ID = (int)rec.Fields["ctw_Id"].Value,
                    Nazwa = rec.Fields["ctw_Nazwa"].Value.ToString()
                });
                rec.MoveNext();
            }
            rec.Close();

            // Clearing DataSource first drops the old binding, so assigning the new list reliably
            // refreshes the items on repeated calls.
            comboBoxCechyTw.DataSource = null;
            comboBoxCechyTw.DataSource = cechy;
            comboBoxCechyTw.DisplayMember = "Nazwa";

            // On the first call from Wizrad_Load, uiSettings is still the field's default
            // instance, so the file's choice is applied later in UI_WczytajUstawienia. This block
            // matters on later calls.
            if (uiSettings?.ExpCechaNazwa != null)
            {
                // Both names are lowered before comparing, so a saved "PROMOCJA" selects a trait
                // named "Promocja". The first match wins.
                Cecha cecha = cechy.FirstOrDefault(x => x.Nazwa.ToLower() == uiSettings?.ExpCechaNazwa?.ToLower());
                if (cecha != null)
                {
                    comboBoxCechyTw.SelectedItem = cecha;
                }
            }
        }

        /// <summary>
        /// Mirrors PobierzCechy for product groups: it reads them sorted by name, rebinds
        /// comboBoxGrupyTw and reselects the saved group by case-insensitive name.
        /// </summary>
        public void PobierzGrupy()
        {
            grupy = new List<Grupa>();
            ADODB.Recordset rec = new ADODB.RecordsetClass();
            string sql = "SELECT grt_Id, grt_Nazwa FROM sl_GrupaTw ORDER BY grt_Nazwa";
            rec.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
            rec.Open(sql, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly, -1);

            while (!rec.EOF)
            {

                grupy.Add(new Grupa()
                {
                    ID = (int)rec.Fields["grt_Id"].Value,
                    Nazwa = rec.Fields["grt_Nazwa"].Value.ToString()
                });
                rec.MoveNext();
            }
            rec.Close();

            comboBoxGrupyTw.DataSource = null;
            comboBoxGrupyTw.DataSource = grupy;
            comboBoxGrupyTw.DisplayMember = "Nazwa";

            if (uiSettings?.ExpGrupaNazwa != null)
            {
                Grupa grupa = grupy.FirstOrDefault(x => x.Nazwa.ToLower() == uiSettings?.ExpGrupaNazwa?.ToLower());
                if (grupa != null)
                {
                    comboBoxGrupyTw.SelectedItem = grupa;
                }
            }
        }

        /// <summary>
        /// Raises UI_Ladowanie, makes sure the settings file exists, deserializes it into
        /// uiSettings and pushes every value into the controls. Errors are shown in one message
        /// box, and the flag is cleared afterwards in every case.
        /// </summary>
        private void UI_WczytajUstawienia()
        {
            UI_Ladowanie = true;
            try
            {
                //sprawdzenie i stworzenie pliku/folderu z ustawieniami
                try
                {
                    // On first run, the folder is created and the default uiSettings is
                    // serialized, so the read below finds a file.
                    if (!Directory.Exists(UstawieniaGlobalne.FolderUstawienUI))
                    {
                        Directory.CreateDirectory(UstawieniaGlobalne.FolderUstawienUI);
                    }
                    if (!File.Exists(UstawieniaGlobalne.SciezkaUstawienUI))
                    {
                        XmlSerializer xs = new XmlSerializer(typeof(UstawieniaUI));
                        using (FileStream fs = new FileStream(UstawieniaGlobalne.SciezkaUstawienUI, FileMode.Create))
                        {
                            xs.Serialize(fs, uiSettings);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The rewrapped message goes to the outer catch, which shows it and skips all
                    // control assignments.
                    throw new Exception("Błąd podczas tworzenia pliku ustawień interfejsu: " + ex.Message);
                }

                //odczytanie ustawień z pliku
                if (Directory.Exists(UstawieniaGlobalne.FolderUstawienUI))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(UstawieniaUI));
                    // FileMode.Open throws if the file was removed in the meantime.
                    // Deserialization errors also end up in the outer catch.
                    using (FileStream fs = new FileStream(UstawieniaGlobalne.SciezkaUstawienUI, FileMode.Open))
                    {
                        uiSettings = (UstawieniaUI)xs.Deserialize(fs);

                        checkBoxTimer.Checked = uiSettings.UruchamiajEksportAutomatycznie;
                        // Assigning a value outside the control's Minimum–Maximum range throws
                        // ArgumentOutOfRangeException, which stops all the assignments that
                        // follow.
                        numericUpDownAutoImport.Value = uiSettings.UruchamiajEksportAutomatycznie_Minuty;
                        checkBoxNieNadpisuj.Checked = uiSettings.NieNadpisujPlikow;
                        checkBoxNieEksportujZerowych.Checked = uiSettings.NieEksportujZeStanemZero;

                        // If these radio buttons share a container, setting one to true unchecks
                        // the others. So if the file marks several as true, the last one assigned
                        // here stays checked.
                        radioButtonExpWszystkie.Checked = uiSettings.ExpWszystkie;
                        radioButtonExpDoSklepu.Checked = uiSettings.ExpDoSklepu;
                        radioButtonExpDoSerwisuAukcyjnego.Checked = uiSettings.ExpDoSerwisuAukcyjnego;
                        radioButtonExpDoMobilnej.Checked = uiSettings.ExpDoMobilnej;
                        radioButtonExpCecha.Checked = uiSettings.ExpCecha;
                        if (uiSettings?.ExpCechaNazwa != null)
                        {
                            Cecha cecha = cechy.FirstOrDefault(x => x.Nazwa.ToLower() == uiSettings?.ExpCechaNazwa?.ToLower());
                            if (cecha != null)
                            {
                                comboBoxCechyTw.SelectedItem = cecha;
                            }
                        }
                        radioButtonExpGrupa.Checked = uiSettings.ExpGrupa;
                        if (uiSettings?.ExpGrupaNazwa != null)
                        {
                            Grupa grupa = grupy.FirstOrDefault(x => x.Nazwa.ToLower() == uiSettings?.ExpGrupaNazwa?.ToLower());
                            if (grupa != null)
                            {
                                comboBoxGrupyTw.SelectedItem = grupa;
                            }
                        }

                        checkBoxTwSymbol.Checked = uiSettings.TwSymbol;
                        checkBoxTwNazwa.Checked = uiSettings.TwNazwa;
                        checkBoxTwOpis.Checked = uiSettings.TwOpis;
                        checkBoxTwCharakterystyka.Checked = uiSettings.TwCharakterystyka;
                        checkBoxTwGrupa.Checked = uiSettings.TwGrupa;
                        checkBoxTwUwagi.Checked = uiSettings.TwUwagi;
                        checkBoxTwSymbolUDostawcy.Checked = uiSettings.TwSymbolUDostawcy;
                        checkBoxTwDostawca.Checked = uiSettings.TwDostawca;
                        checkBoxTwProducent.Checked = uiSettings.TwProducent;
                        checkBoxTwPomniejszajORezerwacje.Checked = uiSettings.TwStany_PomniejszajORezerwacje;
                        checkBoxTwStanyTylkoInfoTakNie.Checked = uiSettings.TwStany_TylkoInfo;

                        //magazyny
                        wybraneMagazyny = magazyny.Select((x) => new WybranyMagazyn() { Magazyn = x }).ToList();

                        foreach (var wybrany in uiSettings.TwStany_Magazyny)
                        {
                            WybranyMagazyn wm = wybraneMagazyny.FirstOrDefault(x => x.Magazyn.Symbol == wybrany);
                            if (wm != null)
                            {
                                wm.Wybrany = true;
                            }
                        }

                        // Only the designer's columns are shown. The first column is bound to
                        // Nazwa and the second to Wybrany by property name, so reordering the
                        // columns breaks the binding.
                        dataGridViewMagazyny.AutoGenerateColumns = false;
                        dataGridViewMagazyny.DataSource = null;
                        dataGridViewMagazyny.DataSource = wybraneMagazyny;
                        dataGridViewMagazyny.Columns[0].DataPropertyName = "Nazwa";
                        dataGridViewMagazyny.Columns[1].DataPropertyName = "Wybrany";

                        checkBoxTwJm.Checked = uiSettings.TwJm;
                        checkBoxTwStawkaVAT.Checked = uiSettings.TwStawkaVAT;
                        checkBoxTwKodKreskowy.Checked = uiSettings.TwKodKreskowy;
                        checkBoxTwMasa.Checked = uiSettings.TwMasa;
                        checkBoxTwObjetosc.Checked = uiSettings.TwObjetosc;
                        checkBoxTwCenyBrutto.Checked = uiSettings.TwCenyBrutto;
                        checkBoxTwCenaKartotekowa.Checked = uiSettings.TwCenaKartotekowa;
                        checkBoxTwCena1.Checked = uiSettings.TwCena1;
                        // Restores the saved price index. The combobox is enabled only when its
                        // checkbox is checked.
                        comboBoxTwCena1.SelectedValue = uiSettings.TwCena1_Idx;
                        comboBoxTwCena1.Enabled = uiSettings.TwCena1;
                        checkBoxTwCena2.Checked = uiSettings.TwCena2;
                        comboBoxTwCena2.SelectedValue = uiSettings.TwCena2_Idx;
                        comboBoxTwCena2.Enabled = uiSettings.TwCena2;
                        checkBoxTwPole1.Checked = uiSettings.TwPole1;
                        checkBoxTwPole2.Checked = uiSettings.TwPole2;
                        checkBoxTwPole3.Checked = uiSettings.TwPole3;
                        checkBoxTwPole4.Checked = uiSettings.TwPole4;
                        checkBoxTwPole5.Checked = uiSettings.TwPole5;
                        checkBoxTwPole6.Checked = uiSettings.TwPole6;
                        checkBoxTwPole7.Checked = uiSettings.TwPole7;
                        checkBoxTwPole8.Checked = uiSettings.TwPole8;
                        checkBoxTwZdjecia.Checked = uiSettings.TwZdjecia;

                        checkBoxEksportujNaDysk.Checked = uiSettings.EksportDysk;
                        textBoxFolderDysk.Text = uiSettings.EksportDysk_Folder;
                        textBoxNazwaPlikuDysk.Text = uiSettings.EksportDysk_NazwaPliku;
                        checkBoxDyskExcel.Checked = uiSettings.EksportDysk_Excel;
                        checkBoxDyskCsv.Checked = uiSettings.EksportDysk_Csv;
                        checkBoxDyskXml.Checked = uiSettings.EksportDysk_Xml;
                        // Called after the disk fields are filled, with the saved on/off flag. The
                        // same pattern follows for FTP.
                        this.ZmienStanDysk(uiSettings.EksportDysk);

                        checkBoxEksportujNaFTP.Checked = uiSettings.EksportFTP;
                        textBoxFTP_Serwer.Text = uiSettings.EksportFTP_Serwer;
                        textBoxFTP_Uzytkownik.Text = uiSettings.EksportFTP_Uzytkownik;
                        textBoxFTP_Haslo.Text = uiSettings.EksportFTP_Haslo;
                        textBoxFTP_Plik.Text = uiSettings.EksportFTP_NazwaPliku;
                        checkBoxFTP_SSL.Checked = uiSettings.EksportFTP_SSL;
                        checkBoxFtpExcel.Checked = uiSettings.EksportFTP_Excel;
                        checkBoxFtpCSV.Checked = uiSettings.EksportFTP_Csv;
                        checkBoxFtpXml.Checked = uiSettings.EksportFTP_Xml;
                        this.ZmienStanFTP(uiSettings.EksportFTP);
                    }
                }
            } catch (Exception ex)
            {
                MessageBox.Show("Błąd podczas wczytywania schematów:\n\n" + ex.Message, "Błąd wczytywania schematów", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Cleared after the catch, so saving works even when loading failed.
            UI_Ladowanie = false;
        }

        /// <summary>
        /// Returns at once while settings are being loaded. Otherwise it copies every control into
        /// uiSettings and rewrites the whole file. Failures go to the log list rather than to a
        /// message box.
        /// </summary>
        private void UI_ZapiszUstawienia()
        {
            if (UI_Ladowanie)
                return;

            try
            {
                uiSettings.UruchamiajEksportAutomatycznie = checkBoxTimer.Checked;
                uiSettings.UruchamiajEksportAutomatycznie_Minuty = (int)numericUpDownAutoImport.Value;
                uiSettings.NieNadpisujPlikow = checkBoxNieNadpisuj.Checked;
                uiSettings.NieEksportujZeStanemZero = checkBoxNieEksportujZerowych.Checked;

                uiSettings.ExpWszystkie = radioButtonExpWszystkie.Checked;
                uiSettings.ExpDoSklepu = radioButtonExpDoSklepu.Checked;
                uiSettings.ExpDoSerwisuAukcyjnego = radioButtonExpDoSerwisuAukcyjnego.Checked;
                uiSettings.ExpDoMobilnej = radioButtonExpDoMobilnej.Checked;
                uiSettings.ExpCecha = radioButtonExpCecha.Checked;
                // With no selection, the name becomes null, so the next load selects nothing.
                uiSettings.ExpCechaNazwa = (comboBoxCechyTw.SelectedItem as Cecha)?.Nazwa;
                uiSettings.ExpGrupa = radioButtonExpGrupa.Checked;
                uiSettings.ExpGrupaNazwa = (comboBoxGrupyTw.SelectedItem as Grupa)?.Nazwa;

                uiSettings.TwSymbol = checkBoxTwSymbol.Checked;
                uiSettings.TwNazwa = checkBoxTwNazwa.Checked;
                uiSettings.TwOpis = checkBoxTwOpis.Checked;
                uiSettings.TwCharakterystyka = checkBoxTwCharakterystyka.Checked;
                uiSettings.TwGrupa = checkBoxTwGrupa.Checked;
                uiSettings.TwUwagi = checkBoxTwUwagi.Checked;
                uiSettings.TwSymbolUDostawcy = checkBoxTwSymbolUDostawcy.Checked;
                uiSettings.TwDostawca = checkBoxTwDostawca.Checked;
                uiSettings.TwProducent = checkBoxTwProducent.Checked;

                // Stores symbols, not ids, of the checked warehouses; UI_WczytajUstawienia matches
                // on the same symbols.
                uiSettings.TwStany_Magazyny = wybraneMagazyny.Where(x => x.Wybrany).Select(x => x.Magazyn.Symbol).ToList();
                uiSettings.TwStany_PomniejszajORezerwacje = checkBoxTwPomniejszajORezerwacje.Checked;
                uiSettings.TwStany_TylkoInfo = checkBoxTwStanyTylkoInfoTakNie.Checked;

                uiSettings.TwJm = checkBoxTwJm.Checked;
                uiSettings.TwStawkaVAT = checkBoxTwStawkaVAT.Checked;
                uiSettings.TwKodKreskowy = checkBoxTwKodKreskowy.Checked;
                uiSettings.TwMasa = checkBoxTwMasa.Checked;
                uiSettings.TwObjetosc = checkBoxTwObjetosc.Checked;
                uiSettings.TwCenyBrutto = checkBoxTwCenyBrutto.Checked;
                uiSettings.TwCenaKartotekowa = checkBoxTwCenaKartotekowa.Checked;
                uiSettings.TwCena1 = checkBoxTwCena1.Checked;
                // SelectedValue is null when nothing is selected, and then the previously stored
                // index is kept. For example, with an empty list a saved 3 stays 3.
                uiSettings.TwCena1_Idx = (int?)comboBoxTwCena1.SelectedValue ?? uiSettings.TwCena1_Idx;
                uiSettings.TwCena2 = checkBoxTwCena2.Checked;
                uiSettings.TwCena2_Idx = (int?)comboBoxTwCena2.SelectedValue ?? uiSettings.TwCena2_Idx;
                uiSettings.TwPole1 = checkBoxTwPole1.Checked;
                uiSettings.TwPole2 = checkBoxTwPole2.Checked;
                uiSettings.TwPole3 = checkBoxTwPole3.Checked;
                uiSettings.TwPole4 = checkBoxTwPole4.Checked;
                uiSettings.TwPole5 = checkBoxTwPole5.Checked;
                uiSettings.TwPole6 = checkBoxTwPole6.Checked;
                uiSettings.TwPole7 = checkBoxTwPole7.Checked;
                uiSettings.TwPole8 = checkBoxTwPole8.Checked;
                uiSettings.TwZdjecia = checkBoxTwZdjecia.Checked;

                uiSettings.EksportDysk = checkBoxEksportujNaDysk.Checked;
                uiSettings.EksportDysk_Folder = textBoxFolderDysk.Text;
                // File names are cleaned through Funkcje.CzyscDlaNazwyPliku, and the cleaned text
                // is written back to the box so the user sees exactly what was stored.
                uiSettings.EksportDysk_NazwaPliku = Funkcje.CzyscDlaNazwyPliku(textBoxNazwaPlikuDysk.Text);
                textBoxNazwaPlikuDysk.Text = uiSettings.EksportDysk_NazwaPliku;
                uiSettings.EksportDysk_Excel = checkBoxDyskExcel.Checked;
                uiSettings.EksportDysk_Csv = checkBoxDyskCsv.Checked;
                uiSettings.EksportDysk_Xml = checkBoxDyskXml.Checked;

                uiSettings.EksportFTP = checkBoxEksportujNaFTP.Checked;
                uiSettings.EksportFTP_Serwer = textBoxFTP_Serwer.Text;
                uiSettings.EksportFTP_Uzytkownik = textBoxFTP_Uzytkownik.Text;
                uiSettings.EksportFTP_Haslo = textBoxFTP_Haslo.Text;
                uiSettings.EksportFTP_NazwaPliku = Funkcje.CzyscDlaNazwyPliku(textBoxFTP_Plik.Text);
                textBoxFTP_Plik.Text = uiSettings.EksportFTP_NazwaPliku;
                uiSettings.EksportFTP_SSL = checkBoxFTP_SSL.Checked;
                uiSettings.EksportFTP_Excel = checkBoxFtpExcel.Checked;
                uiSettings.EksportFTP_Csv = checkBoxFtpCSV.Checked;
                uiSettings.EksportFTP_Xml = checkBoxFtpXml.Checked;

                // CreateDirectory does nothing if the folder exists. FileMode.Create truncates the
                // file, so each save replaces it entirely.
                Directory.CreateDirectory(UstawieniaGlobalne.FolderUstawienUI);
                XmlSerializer xs = new XmlSerializer(typeof(UstawieniaUI));
                using (FileStream fs = new FileStream(UstawieniaGlobalne.SciezkaUstawienUI, FileMode.Create))
                {
                    xs.Serialize(fs, uiSettings);
                }
            }
            catch (Exception ex)
            {
                DodajLog(new WiadomoscLoga("Błąd podczas zapisywania ustawień: " + ex.Message, ERodzajInfo.Blad));
            }
        }

        /// <summary>
        /// Collects the public IP, host name and company name, then sends them with the add-on
        /// symbol, NIP and version through ApiZenrilor.WyslijLog. Every failure is swallowed, so it
        /// never affects the form.
        /// </summary>
        async void WyslijLog()
        {
            string ip = "nie pobrano";
            try
            {
                // Task.Run keeps the network call off the UI thread. Because the method was
                // started on the UI thread, execution resumes there after the await.
                ip = await Task.Run(() => ApiZenrilor.GetPublicIP());
            }
            catch
            {
                // Fallback: the first IPv4 address of the local host. If there is none, ip keeps
                // "nie pobrano".
                var address = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList.Where(a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork).FirstOrDefault();
                if (address != null)
                {
                    ip = address.ToString();
                }
            }

            System.Net.IPHostEntry host;
            string podmiot;
            try
            {
                host = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());
                podmiot = "";
                // Uses Subiekt's company name when present, otherwise the result of
                // getNazwaPodmiotu.
                if (sub.PodmiotNazwa != null)
                {
                    podmiot = sub.PodmiotNazwa;
                }
                else
                {
                    podmiot = this.getNazwaPodmiotu();
                }

                try
                {
                    // Both NIPs pass through FormatujNip before comparing. On a mismatch, the
                    // active NIP is appended, so "Firma" becomes "Firma(1234)".
                    string NipActive = sub.DanePodmiotu.NIP;
                    if (ApiZenrilor.FormatujNip(NipActive) != ApiZenrilor.FormatujNip(this.nip))
                    {
                        podmiot += "(" + NipActive + ")";
                    }
                }
                catch { }

                // Runs on the thread pool. Any exception, including one from reading the host
                // name, lands in the empty catch below.
                await Task.Run(() => ApiZenrilor.WyslijLog(UstawieniaGlobalne.Pobierz_DaneDodatku().Symbol, this.nip, UstawieniaGlobalne.Wersja, ip, host.HostName,
                    podmiot
                    ));
            } catch
            {
            }
        }
    }
}
