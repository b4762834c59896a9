// Stand-in for ApiNexoDodatki (the maker's add-on service with its licence and log server, which
// cannot be had here): the licence server always refuses, there is no public IP, the log goes to stderr.
using System;
using System.Linq;

namespace ApiNexoDodatki
{
    public class DaneProgramu
    {
        public string Symbol { get; set; }
        public string Wersja { get; set; }
        public string Nazwa { get; set; }
    }

    public class Licencja
    {
        public string Klucz { get; set; }
        public DateTime WaznaDo { get; set; }
        public DateTime DataDzis { get; set; }
        public bool Zablokowana { get; set; }
    }

    public static class ApiZenrilor
    {
        public static Licencja PobierzLicencje(string nip, string symbol)
        {
            throw new Exception("Serwer licencji jest niedostępny");
        }

        public static string GetPublicIP()
        {
            throw new Exception("Brak połączenia z internetem");
        }

        public static string FormatujNip(string nip)
        {
            return new string((nip ?? "").Where(char.IsDigit).ToArray());
        }

        public static void WyslijLog(string symbol, string nip, string wersja, string ip, string host, string podmiot)
        {
            Console.Error.WriteLine(string.Join(";", DateTime.Now.ToString("s"), symbol, nip, wersja, ip, host, podmiot));
        }
    }
}
