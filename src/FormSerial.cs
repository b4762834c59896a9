/*
 * Licence dialog: OK trims both boxes, accepts the pair demo/demo as demo mode with no check, and
 * refuses an empty NIP. Otherwise it hands the key and NIP to UstawieniaGlobalne for validation
 * and closes with DialogResult.OK only on success. The caller reads demo and nip afterwards;
 * Anuluj closes with Cancel through its own DialogResult.
 */
using System;
using System.Windows.Forms;

namespace zensatia
{
    public partial class FormSerial : Form
    {
        public bool demo = false;
        public string nip = null;

        public FormSerial()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // nip is overwritten on every press, even when the check below fails and the dialog
            // stays open.
            nip = textBoxNIP.Text.Trim();
            string klucz = textBoxKlucz.Text.Trim();

            if (nip == "demo" && klucz == "demo")
            {
                demo = true;
                DialogResult = DialogResult.OK;
                return;
            }

            if (string.IsNullOrEmpty(nip))
            {
                MessageBox.Show("Wpisz numer NIP podmiotu.", "Brak numeru NIP", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            UstawieniaGlobalne.PodanyKlucz = klucz;
            if (UstawieniaGlobalne.CzyWaznaLicencja(nip))
            {
                demo = false;
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("Nie udało się potwierdzić licencji dla podanego numeru NIP i klucza.\n\nAby skorzystać z wersji demonstracyjnej wpisz \"demo\" w pola NIP i Klucz.", "Licencja nieważna", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
