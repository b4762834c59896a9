/*
 * Static state shared by every Wizrad instance: one ADODB Connection, a seconds counter, window
 * and stop flags, and isZenrilor, which makes Dispose exit the application.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using ADODB;
using OfficeOpenXml;


namespace zensatia
{
    public partial class Wizrad : Form
    {
        private static Connection subConn = new Connection();

        private static string opisPrac = "";

        static int SekundUplynelo = 0;

        static bool Zminimalizowano = false;

        static bool ZakonczonoPowrotZNotify = true;

        static bool Zatrzymano = false;

        static bool isZenrilor = true;
    }
}
