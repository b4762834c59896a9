/*
 * The mail dialog with its title changed and Sugestia as the subject prefix.
 */
using ApiNexoDodatki;

namespace zensatia
{
    public class ZglosSugestieForm : ZglosBladForm
    {
        public ZglosSugestieForm(string nip, DaneProgramu daneProgramu, string tekst) : base(nip, daneProgramu, tekst)
        {
            Text = "Wyślij sugestię";
            temat = "Sugestia";
        }
    }
}
