// Stand-in for InsERT (Subiekt GT's Sfera COM API, the host program, which cannot be had here):
// opens Subiekt's database on MariaDB and reads the firm and the products from it. Only the members
// that src/ calls. The operator's sign-in is not rebuilt: the operator is taken as given.
using System;
using System.Text;
using MySqlConnector;

namespace InsERT
{
    public enum ProduktEnum { gtaProduktSubiekt = 1 }
    public enum AutentykacjaEnum { gtaAutentykacjaWindows = 0, gtaAutentykacjaMieszana = 1 }

    public class GT
    {
        public ProduktEnum Produkt { get; set; }
        public string Serwer { get; set; }
        public string Baza { get; set; }
        public AutentykacjaEnum Autentykacja { get; set; }
        public string Uzytkownik { get; set; }
        public string UzytkownikHaslo { get; set; }
        public string Operator { get; set; }
        public string OperatorHaslo { get; set; }

        // Windows login is MariaDB's unix_socket login through the local socket, as the OS user.
        public object Uruchom(int dopasuj, int tryb)
        {
            // dopasuj and tryb are ignored in this stub; in Sfera, Uruchom uses them to decide how
            // Subiekt is started or attached to.
            MySqlConnectionStringBuilder csb = new MySqlConnectionStringBuilder();
            csb.Database = Baza ?? "subiekt";
            if (Autentykacja == AutentykacjaEnum.gtaAutentykacjaWindows)
            {
                csb.Server = "/run/mysqld/mysqld.sock";
                csb.ConnectionProtocol = MySqlConnectionProtocol.UnixSocket;
                csb.UserID = Environment.UserName;
            }
            else
            {
                csb.Server = Serwer ?? "localhost";
                csb.UserID = Uzytkownik ?? "";
                csb.Password = UzytkownikHaslo ?? "";
            }
            MySqlConnection polaczenie = new MySqlConnection(csb.ConnectionString);
            polaczenie.Open();
            return new Subiekt(polaczenie, Operator);
        }
    }

    public class Dodatki
    {
        public string Szyfruj(string tekst)
        {
            // This stub only Base64-encodes the text, whereas Sfera's Szyfruj encrypts it.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(tekst ?? ""));
        }
    }

    public class Okno
    {
        /// <summary>
        /// Setting this shows nothing here, unlike Sfera, where it shows or hides Subiekt's window.
        /// </summary>
        public bool Widoczne { get; set; }
    }

    public class Baza
    {
        public ADODB.Connection Polaczenie { get; internal set; }
    }

    public class DanePodmiotu
    {
        public string NIP { get; internal set; }
    }

    public class Subiekt
    {
        public Okno Okno { get; private set; }
        public Baza Baza { get; private set; }
        public string PodmiotNazwa { get; private set; }
        /// <summary>
        /// Fixed in this stub; Sfera reports the version of the installed Subiekt.
        /// </summary>
        public string Wersja { get { return "1.80"; } }
        public string OperatorNazwa { get; private set; }
        public DanePodmiotu DanePodmiotu { get; private set; }
        public TowaryManager TowaryManager { get; private set; }

        internal Subiekt(MySqlConnection polaczenie, string operatorNazwa)
        {
            Okno = new Okno();
            Baza = new Baza { Polaczenie = new ADODB.Connection { Polaczenie = polaczenie } };
            OperatorNazwa = string.IsNullOrEmpty(operatorNazwa) ? "Szef" : operatorNazwa;
            DanePodmiotu = new DanePodmiotu();
            TowaryManager = new TowaryManager(Baza.Polaczenie);
            using (MySqlCommand cmd = new MySqlCommand("SELECT adr_Nazwa, adr_NIP FROM adr__Ewid WHERE adr_TypAdresu = 8", polaczenie))
            using (MySqlDataReader r = cmd.ExecuteReader())
            {
                if (r.Read())
                {
                    PodmiotNazwa = r.GetString(0);
                    DanePodmiotu.NIP = r.GetString(1);
                }
            }
        }

        public void Zakoncz()
        {
            Baza.Polaczenie.Polaczenie.Close();
        }
    }

    public class TowaryManager
    {
        private readonly ADODB.Connection polaczenie;
        internal TowaryManager(ADODB.Connection polaczenie) { this.polaczenie = polaczenie; }

        public Towar Wczytaj(object id)
        {
            ADODB.Recordset rs = new ADODB.Recordset();
            rs.Open("SELECT * FROM tw__Towar t LEFT JOIN tw_Cena c ON c.tc_IdTowar = t.tw_Id WHERE t.tw_Id = " + Convert.ToInt32(id),
                polaczenie, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly);
            if (rs.EOF) { throw new Exception("Nie znaleziono towaru o identyfikatorze " + id); }
            return new Towar(rs.Fields);
        }
    }

    public class Towar
    {
        private readonly ADODB.Fields f;

        internal Towar(ADODB.Fields f)
        {
            this.f = f;
            KodyKreskowe = new TwKodyKreskowe { Podstawowy = f["tw_PodstKodKresk"].Value };
            Ceny = new TwCeny(f);
            Miary = new TwMiary { Podstawowa = Tekst("tw_JednMiary") };
        }

        private string Tekst(string kolumna) { return Convert.ToString(f[kolumna].Value); }

        public int Identyfikator { get { return (int)f["tw_Id"].Value; } }
        public string Symbol { get { return Tekst("tw_Symbol"); } }
        public string Nazwa { get { return Tekst("tw_Nazwa"); } }
        public string Opis { get { return Tekst("tw_Opis"); } }
        public dynamic Charakterystyka { get { return f["tw_Charakter"].Value; } }
        public dynamic GrupaId { get { return f["tw_IdGrupa"].Value; } }
        public string Uwagi { get { return Tekst("tw_Uwagi"); } }
        public string SymbolUDostawcy { get { return Tekst("tw_DostSymbol"); } }
        public dynamic DostawcaId { get { return f["tw_IdPodstDostawca"].Value; } }
        public dynamic ProducentId { get { return f["tw_IdProducenta"].Value; } }
        public int SprzedazVatId { get { return (int)f["tw_IdVatSp"].Value; } }
        public dynamic Masa { get { return f["tw_Masa"].Value; } }
        public dynamic Objetosc { get { return f["tw_Objetosc"].Value; } }
        public decimal CenaKartotekowa { get { return (decimal)f["tc_CenaNetto0"].Value; } }
        public string Pole1 { get { return Tekst("tw_Pole1"); } }
        public string Pole2 { get { return Tekst("tw_Pole2"); } }
        public string Pole3 { get { return Tekst("tw_Pole3"); } }
        public string Pole4 { get { return Tekst("tw_Pole4"); } }
        public string Pole5 { get { return Tekst("tw_Pole5"); } }
        public string Pole6 { get { return Tekst("tw_Pole6"); } }
        public string Pole7 { get { return Tekst("tw_Pole7"); } }
        public string Pole8 { get { return Tekst("tw_Pole8"); } }
        public TwKodyKreskowe KodyKreskowe { get; private set; }
        public TwCeny Ceny { get; private set; }
        public TwMiary Miary { get; private set; }

        /// <summary>
        /// Empty here, while Sfera's Zamknij closes the loaded product object.
        /// </summary>
        public void Zamknij() { }
    }

    public class TwKodyKreskowe
    {
        public dynamic Podstawowy { get; internal set; }
    }

    public class TwMiary
    {
        public string Podstawowa { get; internal set; }
    }

    public class TwCeny
    {
        private readonly ADODB.Fields f;
        internal TwCeny(ADODB.Fields f) { this.f = f; }

        public object this[int idx]
        {
            get
            {
                return new TwCena { Netto = (decimal)f["tc_CenaNetto" + idx].Value, Brutto = (decimal)f["tc_CenaBrutto" + idx].Value };
            }
        }
    }

    public class TwCena
    {
        public decimal Netto { get; internal set; }
        public decimal Brutto { get; internal set; }
    }
}
