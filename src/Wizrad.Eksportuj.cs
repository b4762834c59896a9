/*
 * Handles the export button, which either stops a running background export or validates the
 * settings and starts a new one. Validation covers the disk folder and file name, the FTP file
 * name and whether any destination is chosen. Each problem goes to a message box when a sender is
 * given, or to the log list when sender is null. If every check passes, the handler resets the
 * Excel packages, the XML file and the connection, and creates the photo folder if needed. It then
 * checks the licence to set demo mode, stops the timer, starts backgroundWorker1 and disables the
 * UI.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ADODB;
using InsERT;
using OfficeOpenXml;
using OfficeOpenXml.Drawing;

namespace zensatia
{
    public partial class Wizrad : Form
    {
        #region Metody exportu
        /// <summary>
        /// A null sender makes every problem go to the log list instead of a message box, so the
        /// same handler can run without anyone to dismiss a dialog.
        /// </summary>
        private void buttonEksportuj_Click(object sender, EventArgs e)
        {
            // While the worker is running, or a cancel is already pending, the button acts as a
            // stop control. It requests cancellation and sets Zatrzymano, and this click never
            // starts a new export.
            if (backgroundWorker1.IsBusy || backgroundWorker1.CancellationPending)
            {
                backgroundWorker1.CancelAsync();
                Zatrzymano = true;
            }
            else
            {

                try
                {
                    // Zapisz ustawienia jeszcze raz, na wypadek gdyby użytkownik mógł przejść na tę zakładkę przed jej uaktualnieniem
                    UI_ZapiszUstawienia();

                    //Sprawdz poprawność wybranych zakładek
                    bool poprawnie = true;
                    // The checks do not return early. Every failing check sets poprawnie to false
                    // and reports itself, so one click can raise several messages. The two disk
                    // checks are chained with else-if, so at most one disk message appears.
                    if (uiSettings.EksportDysk)
                    {

                        // Any folder path shorter than three characters counts as not chosen. For
                        // example, "C:" has length 2 and fails, while "C:\" has length 3 and
                        // passes.
                        if (uiSettings.EksportDysk_Folder.Length < 3)
                        {
                            poprawnie = false;

                            if (sender != null)
                            {
                                MessageBox.Show(
                                    "Przejdź do zakładki \"Miejsca docelowe eksportu\" i wybierz folder, do którego ma zostać zapisany wyeksportowany plik."
                                    , "Nie wybrano folderu do eksportu"
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Exclamation
                                );
                            }
                            else
                            {
                                DodajLog(new WiadomoscLoga("Nie wybrano folderu do eksportu", ERodzajInfo.Blad));
                            }
                        }
                        else if (uiSettings.EksportDysk_NazwaPliku.Length < 1)
                        {
                            poprawnie = false;

                            if (sender != null)
                            {
                                MessageBox.Show(
                                    "Przejdź do zakładki \"Miejsca docelowe eksportu\" i wpisz nazwę, jaką ma mieć eksportowany plik na dysku."
                                    , "Nie wpisano nazwy eksportowanego pliku na dysku"
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Exclamation
                                );
                            }
                            else
                            {
                                DodajLog(new WiadomoscLoga("Nie wpisano nazwy eksportowanego pliku na dysku", ERodzajInfo.Blad));
                            }
                        }
                    }

                    // For FTP only the file name is checked here; no other FTP setting is checked
                    // in this method.
                    if (uiSettings.EksportFTP)
                    {
                        if (uiSettings.EksportFTP_NazwaPliku.Length < 1)
                        {
                            poprawnie = false;

                            if (sender != null)
                            {
                                MessageBox.Show(
                                    "Przejdź do zakładki \"Miejsca docelowe eksportu\" i wpisz nazwę, jaką ma mieć eksportowany plik na serwerze FTP."
                                    , "Nie wpisano nazwy eksportowanego pliku"
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Exclamation
                                );
                            }
                            else
                            {
                                DodajLog(new WiadomoscLoga("Nie wpisano nazwy eksportowanego pliku na serwerze FTP", ERodzajInfo.Blad));
                            }
                        }
                    }

                    //jezeli nie wybrano zadnego miejsca docelowego
                    if (uiSettings.EksportFTP == false && uiSettings.EksportDysk == false)
                    {
                        // This check is independent of the ones above, so an empty destination
                        // choice is reported even when no other check failed.
                        poprawnie = false;

                        if (sender != null)
                        {
                            MessageBox.Show(
                                "Nie wybrano żadnego miejsca docelowego do eksportu pliku.\n\nPrzejdź do zakładki \"Miejsca docelowe eksportu\" i wybierz minimum jedno miejsce eksportu (dysk lub serwer FTP)."
                                , "Nie wybrano miejsca docelowego eksportu"
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Exclamation
                            );
                        }
                        else
                        {
                            DodajLog(new WiadomoscLoga("Nie wybrano żadnego miejsca docelowego eksportu", ERodzajInfo.Blad));
                        }
                    }

                    // Everything below runs only after all checks have passed, so a failed
                    // validation leaves the log list, the objects and the timer untouched.
                    if (poprawnie)
                    {
                        //Wyczyść listbox
                        listViewLogi.Items.Clear();

                        // Reinitialize all objects
                        excel = new ExcelPackage();
                        // These assignments happen before RunWorkerAsync further down, so a new
                        // run starts with fresh packages rather than ones filled by an earlier
                        // export.
                        excelKomplety = new ExcelPackage();
                        plikXml = new PlikXml();
                        // Takes whatever connection sub.Baza currently holds at the moment of the
                        // click.
                        subConn = sub.Baza.Polaczenie;

                        //Utwórz folder na zdjęcia, jeżeli wybrany jest eksport zdjęć
                        if (uiSettings.TwZdjecia)
                        {
                            try
                            {
                                if (!Directory.Exists(
                                    uiSettings.EksportDysk_ZdjeciaFolder
                                ))
                                {
                                    Directory.CreateDirectory(
                                        uiSettings.EksportDysk_ZdjeciaFolder
                                    );
                                }
                            }
                            catch (Exception x)
                            {
                                // The rethrown exception is caught by the outer catch, which
                                // reports it. The worker is then never started and the UI stays
                                // enabled.
                                throw new Exception("Błąd przy tworzeniu folderu: " + x.Message);
                            }
                        }

                        //WERYFIKACJA LICENCJI

                        if (UstawieniaGlobalne.CzyWaznaLicencja(nip) == false)
                        {
                            // A failed licence check does not stop the export. It only switches on
                            // demo mode and shows the purchase link, and the run continues with
                            // demo set to true.
                            demo = true;
                            linkLabelKup.Visible = true;

                            if (sender != null)
                            {
                                MessageBox.Show(
                                    "Nie udało się pobrać danych licencji. Być może w trakcie działania programu licencja właśnie wygasła lub nastąpił problem z połączeniem internetowym / serwerem licencji.\n\nProgram przechodzi w tryb demo. Jeżeli posiadasz aktywną licencję, uruchom program ponownie i sprawdź status licencji."
                                    , "Błąd pobrania licencji"
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Hand
                                );
                            }
                            else
                            {
                                DodajLog(new WiadomoscLoga("Błąd pobierania licencji. Program przechodzi w tryb demonstracyjny.", ERodzajInfo.Blad));
                            }
                        }
                        else
                        {
                            // A successful check clears demo mode and hides the purchase link, so
                            // a licence that becomes valid again takes effect on the next export.
                            demo = false;
                            linkLabelKup.Visible = false;
                        }

                        // Wyłącz odliczanie do automatycznego eksportu
                        timer1.Enabled = false;

                        // The busy check at the top rules out starting a worker that is already
                        // running.
                        backgroundWorker1.RunWorkerAsync();

                        //Wyłącz UI
                        ZmienStanUI(false);
                    }
                }
                catch (Exception x)
                {
                    // Any exception from validation, folder creation or setup ends up here.
                    // Because this path skips ZmienStanUI(false), the controls remain usable for
                    // another attempt.
                    if (sender != null)
                    {
                        MessageBox.Show(x.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        DodajLog(new WiadomoscLoga("Błąd: " + x.Message, ERodzajInfo.Blad));
                    }
                }
            }
        }
        #endregion
    }
}
