/*
 * Shows FormSerial modally first, and ends without opening the main window unless that dialog
 * returns OK. Otherwise its demo and nip values go to the Wizrad constructor, and the form runs
 * only if the constructor left bladSubiekta false.
 */
using System;
using System.Windows.Forms;

namespace zensatia
{
    static class Program
    {
        /// <summary>
        /// Główny punkt wejścia dla aplikacji
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            bool demo = false;
            string nip = null;

            #region SERIAL
            using (var f = new FormSerial())
            {
                if (f.ShowDialog() != DialogResult.OK)
                {
                    nip = "demo";
                    return;
                }
                else 
                {
                    demo = f.demo;
                    nip = f.nip;
                }
            }
            #endregion SERIAL

            var wiz = new Wizrad(demo, nip);

            if (!wiz.bladSubiekta)
                Application.Run(wiz);
        }
    }
}
