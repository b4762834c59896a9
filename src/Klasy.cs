/*
 * Holds the small data types the exporter passes around, a file-name helper, the XML export model
 * and an FTP client wrapper. Export data flows as Produkt objects collected in a PlikXml, which
 * XmlSerializer writes under a root element named Stany, leaving out every Produkt field that is
 * still null. PolaczenieFTP carries server settings that serialize as plain properties, while its
 * connection flag is skipped. Its methods open a new FTP request per call and stage downloads in a
 * fixed folder under the user's temp path, which WyczyscTemp removes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Principal;
using System.Xml.Serialization;
using ADODB;

namespace zensatia
{
    public class Grupa
    {
        public int ID { get; set; }
        public string Nazwa { get; set; }
    }

    public class Cecha
    {
        public int ID { get; set; }       
        public string Nazwa { get; set; }
    }

    public static class Funkcje
    {
        /// <summary>
        /// Each invalid character becomes a split point, so joining with "_" puts an underscore in
        /// its place: "a&lt;b&gt;c" gives "a_b_c", and "a&lt;&gt;b" gives "a__b" because adjacent
        /// invalid characters leave an empty piece between them. A null argument throws
        /// NullReferenceException from Split.
        /// </summary>
        public static string CzyscDlaNazwyPliku(string filename)
        {
            return string.Join("_", filename.Split(Path.GetInvalidFileNameChars()));
        }
        /// <summary>
        /// Returns true as soon as one character belongs to the platform's invalid file-name set,
        /// and an empty string yields false. PobierzListePlikow uses it to drop entries from a
        /// listing.
        /// </summary>
        public static bool ZawieraNiepoprawneZnakiPliku(string nazwaPliku)
        {
            var illegalChars = Path.GetInvalidFileNameChars();
            if (nazwaPliku.Any(x => illegalChars.Contains(x))) {
               return true;
             }
            return false;
        }

     
    }

    public class InsUzytkownik
    {
        public int Id { get; set; }
        public string Login { get; set; }
        public string Imie { get; set; }
        public string Nazwisko { get; set; }
        /// <summary>
        /// Puts the surname first with a single space between. A null part concatenates as empty,
        /// so Nazwisko "A" with a null Imie gives "A " with a trailing space.
        /// </summary>
        public string Nazwa
        {
            get { return Nazwisko + " " + Imie; }
        }
        public string Haslo { get; set; }
    }

    public class Magazyn
    {
        public string Symbol { get; set; }
        public int Id { get; set; }
        public bool Glowny { get; set; }
    }

    public class WybranyMagazyn
    {
        public Magazyn Magazyn { get; set; }
        public bool Wybrany { get; set; }
        /// <summary>
        /// Reads straight through Magazyn, so Magazyn must be set before Nazwa is read or a
        /// NullReferenceException follows.
        /// </summary>
        public string Nazwa
        {
            get { return Magazyn.Symbol; }
        }
    }

    public enum ERodzajInfo
    {
        Blad,
        Ostrzezenie,
        Sukces,
        Naglowek
    }

    public class WiadomoscLoga
    {
        public string Wiadomosc { get; set; }
        public ERodzajInfo RodzajInfo { get; set; }

        public WiadomoscLoga(string wiadomosc, ERodzajInfo rodzaj)
        {
            Wiadomosc = wiadomosc;
            RodzajInfo = rodzaj;
        }
    }

    /// <summary>
    /// XmlSerializer names the document element Stany, and Lista comes out as a Lista element
    /// holding one Produkt element per entry, in list order.
    /// </summary>
    [XmlRoot(ElementName = "Stany")]
    public class PlikXml
    {
        /// <summary>
        /// Captured once, when the object is built, as local time text with the year first and a
        /// 24-hour clock. Deserializing a file overwrites it with the stored text.
        /// </summary>
        public string DataEksportu { get; set; } = DateTime.Now
            .ToString("yyyy-MM-dd HH:mm:ss");
        public List<Produkt> Lista { get; set; } = new List<Produkt>();
    }

    /// <summary>
    /// One warehouse line for a product. The quantity stays text, so the caller decides how it is
    /// formatted.
    /// </summary>
    public class StanMag
    {
        public string Magazyn { get; set; }
        public string Ilosc { get; set; }
    }

    /// <summary>
    /// Every value is text, formatted before it is stored here. Each ShouldSerializeX method
    /// follows the XmlSerializer naming pattern: when it returns false, the matching element is
    /// left out. As a result, only the fields the caller filled appear in the file, while an empty
    /// string still yields an empty element.
    /// </summary>
    public class Produkt
    {
        public string Symbol { get; set; }
        public bool ShouldSerializeSymbol()
        {
            return Symbol != null;
        }
        public string Nazwa { get; set; }
        public bool ShouldSerializeNazwa()
        {
            return Nazwa != null;
        }
        public string Opis { get; set; }
        public bool ShouldSerializeOpis()
        {
            return Opis != null;
        }
        public string Charakterystyka { get; set; }
        public bool ShouldSerializeCharakterystyka()
        {
            return Charakterystyka != null;
        }
        public string Grupa { get; set; }
        public bool ShouldSerializeGrupa()
        {
            return Grupa != null;
        }
        public string Uwagi { get; set; }
        public bool ShouldSerializeUwagi()
        {
            return Uwagi != null;
        }
        public string SymbolUDostawcy { get; set; }
        public bool ShouldSerializeSymbolUDostawcy()
        {
            return SymbolUDostawcy != null;
        }
        public string SymbolUProducenta { get; set; }
        public bool ShouldSerializeSymbolUProducenta()
        {
            return SymbolUProducenta != null;
        }
        public string Dostawca { get; set; }
        public bool ShouldSerializeDostawca()
        {
            return Dostawca != null;
        }
        public string Producent { get; set; }
        public bool ShouldSerializeProducent()
        {
            return Producent != null;
        }
        public string CenaKartotekowa { get; set; }
        public bool ShouldSerializeCenaKartotekowa()
        {
            return CenaKartotekowa != null;
        }
        public string Cena1 { get; set; }
        public bool ShouldSerializeCena1()
        {
            return Cena1 != null;
        }
        public string Cena2 { get; set; }
        public bool ShouldSerializeCena2()
        {
            return Cena2 != null;
        }
        public string Cena1Brutto { get; set; }
        public bool ShouldSerializeCena1Brutto()
        {
            return Cena1Brutto != null;
        }
        public string Cena2Brutto { get; set; }
        public bool ShouldSerializeCena2Brutto()
        {
            return Cena2Brutto != null;
        }
        public string Jm { get; set; }
        public bool ShouldSerializeJm()
        {
            return Jm != null;
        }
        public string StawkaVAT { get; set; }
        public bool ShouldSerializeStawkaVAT()
        {
            return StawkaVAT != null;
        }
        public string KodKreskowy { get; set; }
        public bool ShouldSerializeKodKreskowy()
        {
            return KodKreskowy != null;
        }
        public string Masa { get; set; }
        public bool ShouldSerializeMasa()
        {
            return Masa != null;
        }
        public string Objetosc { get; set; }
        public bool ShouldSerializeObjetosc()
        {
            return Objetosc != null;
        }
        public string Pole1 { get; set; }
        public bool ShouldSerializePole1()
        {
            return Pole1 != null;
        }
        public string Pole2 { get; set; }
        public bool ShouldSerializePole2()
        {
            return Pole2 != null;
        }
        public string Pole3 { get; set; }
        public bool ShouldSerializePole3()
        {
            return Pole3 != null;
        }
        public string Pole4 { get; set; }
        public bool ShouldSerializePole4()
        {
            return Pole4 != null;
        }
        public string Pole5 { get; set; }
        public bool ShouldSerializePole5()
        {
            return Pole5 != null;
        }
        public string Pole6 { get; set; }
        public bool ShouldSerializePole6()
        {
            return Pole6 != null;
        }
        public string Pole7 { get; set; }
        public bool ShouldSerializePole7()
        {
            return Pole7 != null;
        }
        public string Pole8 { get; set; }
        public bool ShouldSerializePole8()
        {
            return Pole8 != null;
        }
        public string Stan { get; set; }
        public bool ShouldSerializeStan()
        {
            return Stan != null;
        }
        /// <summary>
        /// Holds the per-warehouse quantities. When it is null, the whole Stany element is omitted,
        /// whereas an empty list still produces an empty element.
        /// </summary>
        public List<StanMag> Stany { get; set; }
        public bool ShouldSerializeStany()
        {
            return Stany != null;
        }
    }

    /// <summary>
    /// The public properties make up the persisted FTP settings, and the parameterless constructor
    /// lets XmlSerializer create the object.
    /// </summary>
    public class PolaczenieFTP
    {
        public string FTP_Serwer { get; set; }
        public string FTP_Uzytkownik { get; set; }
        public string FTP_Haslo { get; set; }
        public string FTP_Plik { get; set; }
        public bool FTP_SSL { get; set; }
        /// <summary>
        /// XmlIgnore keeps the connection result out of saved settings, so a loaded object starts
        /// with false until SprawdzPolaczenie succeeds.
        /// </summary>
        [XmlIgnore]
        public bool Polaczono { get; private set; }



        /// <summary>
        /// Folder name appended to Path.GetTempPath(). Downloads go into it, imports go into its
        /// import subfolder, and WyczyscTemp deletes it whole; because it is static, every instance
        /// shares the same folder.
        /// </summary>
        private static string FolderTemp = "ZENRILOR_SGT_EXP_STANY";

        // WebClient pobierający przez FTP z ustawieniem SSL połączenia
        private class KlientFTP : WebClient
        {
            public bool SSL { get; set; }

            protected override WebRequest GetWebRequest(Uri address)
            {
                var req = (FtpWebRequest)base.GetWebRequest(address);
                req.EnableSsl = SSL;
                return req;
            }
        }

        public PolaczenieFTP() { }
        /// <summary>
        /// Only this constructor adds the scheme; objects made by the parameterless constructor or
        /// by deserialization keep FTP_Serwer exactly as stored.
        /// </summary>
        public PolaczenieFTP(string serwer, string uzytkownik, string haslo, bool ssl = false, string nazwaPliku = "")
        {
            FTP_Serwer = serwer;
            FTP_Uzytkownik = uzytkownik;
            FTP_Haslo = haslo;
            FTP_Plik = nazwaPliku;
            FTP_SSL = ssl;
            Polaczono = false;
            if (!FTP_Serwer.StartsWith("ftp://"))
            {
                FTP_Serwer = "ftp://" + FTP_Serwer;
            }
        }

        /// <summary>
        /// Succeeds only if a listing of the server root comes back. The method either returns true
        /// or throws and never returns false; a network or login failure arrives as the
        /// WebException thrown by GetResponse.
        /// </summary>
        public bool SprawdzPolaczenie()
        {
            // Cleared first so a failed attempt leaves the flag false rather than a stale true.
            Polaczono = false;
            if (FTP_Serwer != "")
            {
                var req = (FtpWebRequest)WebRequest.Create(FTP_Serwer + "/");
                req.Method = WebRequestMethods.Ftp.ListDirectory;
                req.Credentials = new NetworkCredential(FTP_Uzytkownik, FTP_Haslo);
                req.AuthenticationLevel = System.Net.Security.AuthenticationLevel.None;
                req.ImpersonationLevel = TokenImpersonationLevel.Identification;
                req.EnableSsl = FTP_SSL;
                var resp = (FtpWebResponse)req.GetResponse();
                resp.Close();
                resp.Dispose();

                Polaczono = true;

                return true;
            }

            // Reached only for an empty server string; a null server is not caught here.
            throw new Exception("Podany adres serwera jest pusty");
        }

        public List<string> PobierzListePlikow()
        {
            if (FTP_Serwer != "")
            {
                List<string> listaPlikow = new List<string>();

                var reqlst = (FtpWebRequest)WebRequest.Create(FTP_Serwer + "/");
                reqlst.Method = WebRequestMethods.Ftp.ListDirectory;
                reqlst.Credentials = new NetworkCredential(FTP_Uzytkownik, FTP_Haslo);
                reqlst.AuthenticationLevel = System.Net.Security.AuthenticationLevel.None;
                reqlst.ImpersonationLevel = TokenImpersonationLevel.Identification;
                reqlst.EnableSsl = FTP_SSL;
                using (var resplst = (FtpWebResponse)reqlst.GetResponse())
                {
                    using (var sslst = resplst.GetResponseStream())
                    {
                        using (var strlst = new StreamReader(sslst))
                        {
                            string fileName = strlst.ReadLine();
                            while (fileName != null)
                            {
                                // Keeps names longer than two characters that contain no invalid
                                // file-name character. "." and ".." are dropped by length, as is
                                // any two-letter name such as "ab", and an entry such as
                                // "dir/x.csv" is dropped because '/' is invalid.
                                if (fileName.Length > 2 && !Funkcje.ZawieraNiepoprawneZnakiPliku(fileName))
                                {
                                    listaPlikow.Add(fileName);
                                }
                                fileName = strlst.ReadLine();
                            }
                            resplst.Close();
                        }
                    }
                }
                return listaPlikow;
            }

            throw new Exception("Podany adres serwera jest pusty");
        }

        /// <summary>
        /// Downloads one file from the server root into memory, writes it to the temp folder and
        /// returns the local path. The extension test is case-insensitive, so "stan.XLSX" passes,
        /// while "stan" with no extension or "stan.pdf" reaches the exception.
        /// </summary>
        public string PobierzPlik(string nazwaPliku)
        {
            string ext = Path.GetExtension(nazwaPliku);
            if (!string.IsNullOrWhiteSpace(ext))
            {
                if (ext.ToLower() == ".xls" || ext.ToLower() == ".xlsx" || ext.ToLower() == ".xml" || ext.ToLower() == ".csv" || ext.ToLower() == ".txt")
                {
                    using (WebClient ftpClient = new KlientFTP { SSL = FTP_SSL })
                    {
                        ftpClient.Credentials = new NetworkCredential(FTP_Uzytkownik, FTP_Haslo);
                        byte[] fileData = ftpClient.DownloadData(FTP_Serwer + "/" + nazwaPliku);
                        Directory.CreateDirectory(Path.GetTempPath() + FolderTemp);
                        string path = Path.GetTempPath() + FolderTemp + @"\" + nazwaPliku;
                        // File.Create truncates an existing file, so a second download of the same
                        // name replaces the first copy.
                        using (var fileStream = File.Create(path))
                        {
                            fileStream.Write(fileData, 0, fileData.Length);
                            fileStream.Close();
                            return path;
                        }
                    }
                }
            }
            throw new Exception("Nieobsługiwany format pliku. Należy wskazać plik z rozszerzeniem typu: xls/xlsx/csv/xml/txt");
        }

        /// <summary>
        /// Stages files into the import subfolder of the temp folder and returns their local paths.
        /// With a name, only that file is fetched and the list holds one path. With null, every
        /// name from PobierzListePlikow is fetched without an extension check, and a failed
        /// download throws out of the loop, leaving the earlier files on disk.
        /// </summary>
        public List<string> PrzygotujPlikiDlaImportu(string nazwaPliku = null)
        {
            List<string> paths = new List<string>();

            if (nazwaPliku != null)
            {
                //Pobierz plik o wskazanej nazwie z FTP
                using (WebClient ftpClient = new KlientFTP { SSL = FTP_SSL })
                {
                    ftpClient.Credentials = new NetworkCredential(FTP_Uzytkownik, FTP_Haslo);
                    byte[] fileData = ftpClient.DownloadData(FTP_Serwer + "/" + nazwaPliku);
                    Directory.CreateDirectory(Path.GetTempPath() + FolderTemp + @"\import");
                    string path = Path.GetTempPath() + FolderTemp + @"\import\" + nazwaPliku;
                    using (var fileStream = File.Create(path))
                    {
                        fileStream.Write(fileData, 0, fileData.Length);
                        fileStream.Close();
                        paths.Add(path);
                        return paths;
                    }
                }
            }

            var plikiFtp = PobierzListePlikow();

            foreach (var plikF in plikiFtp)
            {
                using (WebClient ftpClient = new KlientFTP { SSL = FTP_SSL })
                {
                    ftpClient.Credentials = new NetworkCredential(FTP_Uzytkownik, FTP_Haslo);
                    byte[] fileData = ftpClient.DownloadData(FTP_Serwer + "/" + plikF);
                    Directory.CreateDirectory(Path.GetTempPath() + FolderTemp + @"\import");
                    string path = Path.GetTempPath() + FolderTemp + @"\import\" + plikF;
                    using (var fileStream = File.Create(path))
                    {
                        fileStream.Write(fileData, 0, fileData.Length);
                        fileStream.Close();
                        paths.Add(path);
                    }
                }
            }

            return paths;
        }

        /// <summary>
        /// Uploads the local file at path to the server root under nazwaPliku, streaming it rather
        /// than loading it into memory whole.
        /// </summary>
        public void WyslijPlik(string path, string nazwaPliku)
        {
            var req = (FtpWebRequest)WebRequest.Create(FTP_Serwer + "/" + nazwaPliku);
            req.Method = WebRequestMethods.Ftp.UploadFile;
            req.Credentials = new NetworkCredential(FTP_Uzytkownik, FTP_Haslo);
            req.AuthenticationLevel = System.Net.Security.AuthenticationLevel.None;
            req.ImpersonationLevel = TokenImpersonationLevel.Identification;
            req.EnableSsl = FTP_SSL;

            // Both streams close at the end of the using blocks, and closing the request stream
            // ends the upload data.
            using (Stream fileStream = File.OpenRead(path))
            using (Stream ftpStream = req.GetRequestStream())
            {
                fileStream.CopyTo(ftpStream);
            }
        }


        /// <summary>
        /// The trailing backslash lets callers append a file name directly.
        /// </summary>
        public string PobierzKatalogTemp()
        {
            return Path.GetTempPath() + FolderTemp + @"\";
        }
        /// <summary>
        /// Deletes the temp folder recursively, including the import subfolder. Any exception, such
        /// as a missing folder or a file still open, is caught and ignored, so the method never
        /// throws.
        /// </summary>
        public void WyczyscTemp()
        {
            try
            {
                Directory.Delete(Path.GetTempPath() + FolderTemp + @"\", true);
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Pairs a numeric index with a display name; both constructors only set these two properties.
    /// </summary>
    public class TwCena
    {
        public int Idx { get; set; }
        public string Nazwa { get; set; }

       
        
        public TwCena() { }
        public TwCena(int idx, string nazwa)
        {
            Idx = idx;
            Nazwa = nazwa;
        }
    }
}
