/*
 * Message dialog. On Wyślij it refuses an empty or whitespace-only text; otherwise it opens the
 * default mail handler with a mailto: link and then closes. The link's subject joins temat with
 * the program's name and version, and its body starts with the NIP. Subclasses change temat to
 * relabel the message.
 */
using ApiNexoDodatki;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace zensatia
{
    public partial class ZglosBladForm : Form
    {
        protected string temat = "Zgłoszenie błędu";
        private string nip;
        private DaneProgramu daneProgramu;

        public ZglosBladForm(string nip, DaneProgramu daneProgramu, string tekst)
        {
            InitializeComponent();
            this.nip = nip;
            this.daneProgramu = daneProgramu;
            textBoxTresc.Text = tekst;
        }

        private void buttonWyslij_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(textBoxTresc.Text))
            {
                MessageBox.Show("Wpisz treść wiadomości.", "Brak treści", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // EscapeDataString keeps spaces, ampersands and newlines in the text from breaking the
            // link's query.
            Process.Start("mailto:info@vendor.example?subject=" + Uri.EscapeDataString(temat + " - " + daneProgramu.Nazwa + " " + daneProgramu.Wersja)
                + "&body=" + Uri.EscapeDataString("NIP: " + nip + "\n\n" + textBoxTresc.Text));
            Close();
        }
    }
}
