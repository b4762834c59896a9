/*
 * Settings of the export window, kept as public read/write properties in the shape
 * System.Xml.Serialization reads and writes. They cover which products to take, which product
 * columns to write, the stock options, the automatic-export interval, and the disk and FTP targets
 * with their file formats. Property initializers give the defaults for a new object and for any
 * element missing from a loaded file. EksportDysk_ZdjeciaFolder is computed from the disk folder
 * and kept out of the XML.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace zensatia
{
    public class UstawieniaUI
    {
        public bool UruchamiajEksportAutomatycznie { get; set; }
        public int UruchamiajEksportAutomatycznie_Minuty { get; set; } = 60;
        public bool NieNadpisujPlikow { get; set; }
        public bool NieEksportujZeStanemZero { get; set; }

        public bool ExpWszystkie { get; set; } = true;
        public bool ExpDoSklepu { get; set; }
        public bool ExpDoSerwisuAukcyjnego { get; set; }
        public bool ExpDoMobilnej { get; set; }
        public bool ExpCecha { get; set; }
        public string ExpCechaNazwa { get; set; }
        public bool ExpGrupa { get; set; }
        public string ExpGrupaNazwa { get; set; }

        public bool TwSymbol { get; set; } = true;
        public bool TwNazwa { get; set; } = true;
        public bool TwOpis { get; set; }
        public bool TwCharakterystyka { get; set; }
        public bool TwGrupa { get; set; }
        public bool TwUwagi { get; set; }
        public bool TwSymbolUDostawcy { get; set; }
        public bool TwDostawca { get; set; }
        public bool TwProducent { get; set; }

        /// <summary>
        /// Starts as an empty list rather than null, so code can enumerate it before any warehouse
        /// is chosen.
        /// </summary>
        public List<string> TwStany_Magazyny { get; set; } = new List<string>();
        public bool TwStany_PomniejszajORezerwacje { get; set; }
        public bool TwStany_TylkoInfo { get; set; }

        public bool TwJm { get; set; }
        public bool TwStawkaVAT { get; set; }
        public bool TwKodKreskowy { get; set; }
        public bool TwMasa { get; set; }
        public bool TwObjetosc { get; set; }
        public bool TwCenyBrutto { get; set; }
        public bool TwCenaKartotekowa { get; set; }
        public bool TwCena1 { get; set; }
        /// <summary>
        /// Default indexes of the two exportable prices. In the InsERT stub, index n reads the
        /// columns tc_CenaNetto n and tc_CenaBrutto n, so 1 reads tc_CenaNetto1 and tc_CenaBrutto1,
        /// while index 0 is the column CenaKartotekowa reads.
        /// </summary>
        public int TwCena1_Idx { get; set; } = 1;
        public bool TwCena2 { get; set; }
        public int TwCena2_Idx { get; set; } = 2;
        public bool TwPole1 { get; set; }
        public bool TwPole2 { get; set; }
        public bool TwPole3 { get; set; }
        public bool TwPole4 { get; set; }
        public bool TwPole5 { get; set; }
        public bool TwPole6 { get; set; }
        public bool TwPole7 { get; set; }
        public bool TwPole8 { get; set; }
        public bool TwZdjecia { get; set; }

        public bool EksportDysk { get; set; }
        public string EksportDysk_Folder { get; set; } = "";
        /// <summary>
        /// Base file name without an extension; the tests find stany.csv, stany.xml and stany.xlsx
        /// from this default, so each format adds its own extension.
        /// </summary>
        public string EksportDysk_NazwaPliku { get; set; } = "stany";
        public bool EksportDysk_Excel { get; set; } = true;
        public bool EksportDysk_Csv { get; set; }
        public bool EksportDysk_Xml { get; set; }

        [XmlIgnore]
        public string EksportDysk_ZdjeciaFolder
        {
            // With folder C:\eksport this gives C:\eksport\zdjecia; an empty folder gives
            // \zdjecia.
            get { return EksportDysk_Folder + "\\zdjecia"; }
        }

        public bool EksportFTP { get; set; }
        public string EksportFTP_Serwer { get; set; } = "";
        public string EksportFTP_Uzytkownik { get; set; } = "";
        public string EksportFTP_Haslo { get; set; } = "";
        public string EksportFTP_NazwaPliku { get; set; } = "stany";
        public bool EksportFTP_SSL { get; set; }
        public bool EksportFTP_Excel { get; set; } = true;
        public bool EksportFTP_Csv { get; set; }
        public bool EksportFTP_Xml { get; set; }
    }
}
