/*
 * Keeps static settings for the whole process and checks the add-on licence. Pobierz_DaneDodatku
 * fills one shared DaneProgramu with the add-on's symbol, version and name. CzyWaznaLicencja uses
 * that symbol to fetch a licence through ApiZenrilor and compares its key with PodanyKlucz, so the
 * key must be stored there before the check runs.
 */
using ApiNexoDodatki;
using System;

namespace zensatia
{
    public static class UstawieniaGlobalne
    {
        public static string Wersja = "1.4.4";


        /// <summary>
        /// Key entered by the user. It starts empty, and the licence check can only pass once it
        /// matches the fetched key.
        /// </summary>
        public static string PodanyKlucz = "";
        public static string[] InfoOWersji;

        public static readonly string LinkPobierz = @"https://www.dodatki.example/moduly/gt/eksport_stanow.html#pobieranie";
        public static readonly string LinkKup = @"https://www.dodatki.example/moduly/gt/eksport_stanow.html#kup";
        public static readonly string FolderUstawienUI = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Artoit\SGT_EXP_STANY";
        public static readonly string SciezkaUstawienUI = FolderUstawienUI + @"\ui.xml";

        private static DaneProgramu DaneDodatku = new DaneProgramu();

        /// <summary>
        /// Rewrites the same static instance on each call and returns it, so all callers share one
        /// object.
        /// </summary>
        public static DaneProgramu Pobierz_DaneDodatku()
        {
            DaneDodatku.Symbol = "expStany_GT";
            DaneDodatku.Wersja = UstawieniaGlobalne.Wersja;
            DaneDodatku.Nazwa = "Subiekt GT - Eksporter Stanów Magazynowych";
            return DaneDodatku;
        }

        /// <summary>
        /// Returns true only when nip is not "demo", the fetched key is non-empty and equals
        /// PodanyKlucz, WaznaDo is not before DataDzis, and the licence is not blocked. Any
        /// exception leaves the result false, including one from a null licence.
        /// </summary>
        public static Boolean CzyWaznaLicencja(string nip)
        {
            Boolean result = false;

            try
            {
                if (nip != "demo")
                {
                    DaneProgramu daneDodatku = Pobierz_DaneDodatku();

                    if (daneDodatku != null)
                    {
                        Licencja lic = ApiZenrilor.PobierzLicencje(nip, daneDodatku.Symbol);

                        if (lic.Klucz != null && lic.Klucz != "" &&
                            lic.Klucz == PodanyKlucz &&
                            lic.WaznaDo >= lic.DataDzis)
                        {
                            if (!lic.Zablokowana)
                            {
                                result = true;
                            }
                            else
                            {
                                result = false;
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return result;
        }
    }
}
