/*
 * Event handlers for the export window. A background worker reports its progress and log messages
 * to the form. When it finishes, its workbook (`excel`), the XML object (`plikXml`) and the row
 * and column counters are written to disk and to FTP as xlsx, csv and/or xml, depending on
 * `uiSettings`. Each format is handled in its own try block, so a failure is logged and does not
 * stop the others. Disk results are reused for FTP when they succeeded. The remaining handlers
 * manage the log list, the enabled state of the controls, tray minimising and closing, the
 * once-per-tick countdown to the next automatic export, and saving settings when a control changes
 * outside `UI_Ladowanie`.
 */
using ADODB;
using InsERT;
using OfficeOpenXml;
using OfficeOpenXml.Drawing;
using OfficeOpenXml.Style;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace zensatia
{
    public partial class Wizrad : Form
    {
        /// <summary>
        /// Runs on the UI thread for each `ReportProgress` call. The status label always takes the
        /// shared `opisPrac` text. The bar only moves for 0..100, so a worker can report -1 to
        /// update the status and log without touching the bar.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            
            statusLabel.Text = opisPrac;
            if ((e.ProgressPercentage > -1) && (e.ProgressPercentage <= 100))
                {
                    progressBar1.Value = e.ProgressPercentage;
                }
            // Only a `WiadomoscLoga` with a non-empty message is logged; other user-state objects
            // are ignored.
            if (e.UserState != null)
            {
                
                WiadomoscLoga log = e.UserState as WiadomoscLoga;
                if (log != null && !string.IsNullOrEmpty(log.Wiadomosc))
                    DodajLog(log);

            }

        }

        /// <summary>
        /// Runs on the UI thread after the worker ends. It re-enables the controls, then writes the
        /// outputs only if the run was not stopped and at least one item id was collected. It then
        /// disposes both workbooks and re-arms the auto-export timer. The disk exports run before
        /// FTP because FTP reuses their files and the Excel error flag.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ZmienStanUI(true);

            if (Zatrzymano)
            {
                DodajLog(new WiadomoscLoga("Operację zatrzymano", ERodzajInfo.Ostrzezenie));
            } else
            {

                if (idsTw.Count > 0)
                {
                    // When overwriting is off, a UTC timestamp of 14 digits plus "_" prefixes
                    // every file name, both on disk and on the FTP server, so each run creates new
                    // files; otherwise the prefix is empty and earlier files are replaced.
                    string bezzastepczy = uiSettings.NieNadpisujPlikow ? DateTime.UtcNow.ToString("yyyyMMddHHmmss") + "_" : "";

                    // These flags record which disk files were written, so the FTP steps can
                    // upload them instead of producing them again. `ErrorExcel` blocks the FTP
                    // Excel upload.
                    bool doneDyskExcel = false;
                    bool doneDyskCsv = false;
                    bool doneDyskXml = false;
                    bool ErrorExcel = false;


                    // Paths are joined with a literal backslash, so the folder setting should not
                    // end with one; all three formats share the same base name and differ only in
                    // extension.
                    string exelOnDisc = uiSettings.EksportDysk_Folder + "\\" + bezzastepczy + uiSettings.EksportDysk_NazwaPliku + ".xlsx";
                    string csvOnDisc = uiSettings.EksportDysk_Folder + "\\" + bezzastepczy + uiSettings.EksportDysk_NazwaPliku + ".csv";
                    string xmlOnDisc = uiSettings.EksportDysk_Folder + "\\" + bezzastepczy + uiSettings.EksportDysk_NazwaPliku + ".xml";

                    if (uiSettings.EksportDysk)
                    {


                        // EXCEL NA DYSK

                        try
                        {
                            FileInfo excelFile;

                            if (uiSettings.EksportDysk_Excel)
                            {
                                DodajLog(new WiadomoscLoga("Rozpoczęto zapisywanie pliku Excel na dysku", ERodzajInfo.Sukces));


                                // The target folder is created on demand, including missing parent
                                // folders, so a new folder typed into the settings works on the
                                // first export.
                                if (!Directory.Exists(Path.GetDirectoryName(exelOnDisc)))
                                {
                                    Directory.CreateDirectory(Path.GetDirectoryName(exelOnDisc));
                                }
                                excelFile = new FileInfo(exelOnDisc);


                                // Saves the workbook built by the worker; the FTP Excel step later
                                // reuses this file when the save succeeded.
                                excel.SaveAs(excelFile);
                                doneDyskExcel = true;
                                DodajLog(new WiadomoscLoga("Zapisano plik Excel na dysku", ERodzajInfo.Sukces));

                            }



                        }
                        catch (Exception ex)
                        {

                            // Set only here, so an Excel upload is refused only when a disk save
                            // was attempted and failed; with disk export off, FTP saves its own
                            // copy.
                            ErrorExcel = true;
                            string errDetail = ex.Message;
                            if (ex.InnerException != null)
                            {
                                errDetail += ". " + ex.InnerException.Message;
                            }

                            DodajLog(new WiadomoscLoga("Błąd podczas zapisywania pliku Excel na dysku: " + errDetail, ERodzajInfo.Blad));
                            notifyIcon1.ShowBalloonTip(3000, "Wystąpił błąd eksportu pliku Excel na dysk", ex.Message, ToolTipIcon.Error);



                            // The exception text is matched against a localized system message, so
                            // this extra hint only appears when the system messages use that
                            // language.
                            if (errDetail.Contains("Odmowa dostępu do ścieżki"))
                            {
                                DodajLog(new WiadomoscLoga("Program nie ma uprawnień do tego katalogu. Wybierz inny lub uruchom program z uprawnieniami administratora.", ERodzajInfo.Ostrzezenie));
                            }
                        }

                        // CSV NA DYSK

                        try
                        {




                            // The CSV is rebuilt from the worksheet rather than saved by the
                            // library: every field is double-quoted, inner quotes are doubled and
                            // fields are separated by semicolons. Encoding.UTF8 writes a
                            // byte-order mark.
                            if (uiSettings.EksportDysk_Csv)
                            {
                                DodajLog(new WiadomoscLoga("Rozpoczęto zapisywanie pliku CSV na dysku", ERodzajInfo.Sukces));

                                if (!Directory.Exists(Path.GetDirectoryName(csvOnDisc)))
                                {
                                    Directory.CreateDirectory(Path.GetDirectoryName(csvOnDisc));
                                }

                                using (StreamWriter sw = new StreamWriter(csvOnDisc, false, Encoding.UTF8))
                                {


                                    // Reads the sheet at index 1 of the workbook produced by the
                                    // worker.
                                    ExcelWorksheet ws = excel.Workbook.Worksheets[1];

                                    string txt = "";


                                    // The header comes from row 1 over `kolumnaRow` columns. A
                                    // null cell becomes "" because Convert.ToString(null) returns
                                    // an empty string, so it is written as two quote marks.
                                    for (int kol = 0; kol < kolumnaRow; kol++)
                                    {
                                        txt += "\"" + Convert.ToString(ws.Cells[1, kol + 1].Value).Replace("\"", "\"\"") + "\"";
                                        if (kol < kolumnaRow - 1)
                                        {
                                            txt += ";";
                                        }
                                    }
                                    sw.WriteLine(txt);


                                    // `globalWiersz` is treated as one past the last data row:
                                    // data rows are 2..globalWiersz. For example, with
                                    // `globalWiersz` = 5 and `kolumnaRow` = 3, rows 2–5 are
                                    // written, giving 5 lines in all with 2 semicolons each.
                                    for (int row = 0; row < globalWiersz - 1; row++)
                                    {
                                        txt = "";

                                        for (int kol = 0; kol < kolumnaRow; kol++)
                                        {
                                            txt += "\"" + Convert.ToString(ws.Cells[row + 2, kol + 1].Value).Replace("\"", "\"\"") + "\"";
                                            if (kol < kolumnaRow - 1)
                                            {
                                                txt += ";";
                                            }
                                        }
                                        sw.WriteLine(txt);
                                    }
                                    sw.Flush();


                                }
                                doneDyskCsv = true;
                                DodajLog(new WiadomoscLoga("Zapisano plik CSV na dysku", ERodzajInfo.Sukces));
                            }



                        }
                        catch (Exception ex)
                        {

                            string errDetail = ex.Message;
                            if (ex.InnerException != null)
                            {
                                errDetail += ". " + ex.InnerException.Message;
                            }

                            DodajLog(new WiadomoscLoga("Błąd podczas zapisywania pliku CSV na dysku: " + errDetail, ERodzajInfo.Blad));
                            notifyIcon1.ShowBalloonTip(3000, "Wystąpił błąd eksportu pliku CSV na dysk", ex.Message, ToolTipIcon.Error);
                        }

                        // XML NA DYSK

                        try
                        {
                            if (uiSettings.EksportDysk_Xml)
                            {

                                DodajLog(new WiadomoscLoga("Rozpoczęto zapisywanie pliku XML na dysku", ERodzajInfo.Sukces));


                                if (!Directory.Exists(Path.GetDirectoryName(xmlOnDisc)))
                                {
                                    Directory.CreateDirectory(Path.GetDirectoryName(xmlOnDisc));
                                }

                                // Serializes the `plikXml` object prepared during the run; a
                                // serializer error is caught below and only this format is lost.
                                XmlSerializer serializer = new XmlSerializer(typeof(PlikXml));

                                // Serializuj obiekt do pliku XML
                                using (StreamWriter writer = new StreamWriter(xmlOnDisc, false, Encoding.UTF8))
                                {
                                    serializer.Serialize(writer, plikXml);
                                }

                                doneDyskXml = true;

                                DodajLog(new WiadomoscLoga("Zapisano plik XML na dysku", ERodzajInfo.Sukces));
                            }



                        }
                        catch (Exception ex)
                        {

                            string errDetail = ex.Message;
                            if (ex.InnerException != null)
                            {
                                errDetail += ". " + ex.InnerException.Message;
                            }

                            DodajLog(new WiadomoscLoga("Błąd podczas zapisywania pliku XML na dysku: " + errDetail, ERodzajInfo.Blad));
                            notifyIcon1.ShowBalloonTip(3000, "Wystąpił błąd eksportu pliku XML na dysk", ex.Message, ToolTipIcon.Error);
                        }

                    }

                    // FTP


                    if (uiSettings.EksportFTP)
                    {
                        // A fresh connection object is built from the current settings for every
                        // completed run and stored in the shared `polaczenieFTP` field, which the
                        // connection-test button also replaces.
                        polaczenieFTP = new PolaczenieFTP(uiSettings.EksportFTP_Serwer, uiSettings.EksportFTP_Uzytkownik, uiSettings.EksportFTP_Haslo, uiSettings.EksportFTP_SSL, "");

                        // FTP EXCEL


                        try
                        {

                            string plikTmpFTP;

                            if (uiSettings.EksportFTP_Excel)
                            {

                                // Thrown into this step's own catch, so the refusal is logged like
                                // any other upload error and the CSV and XML uploads still run.
                                if (ErrorExcel)
                                {
                                    throw new Exception("Podczas wcześniejszego zapisu pliku excel wystąpił błąd, dlatego wysyłka nie jest możliwa");
                                }

                                DodajLog(new WiadomoscLoga("Rozpoczęto wysyłanie pliku Excel na serwer FTP", ERodzajInfo.Sukces));



                                FileInfo excelFile;

                                // Each FTP step creates the connection's temporary folder if
                                // needed, because a file is written there whenever the disk copy
                                // is not available.
                                if (!Directory.Exists(polaczenieFTP.PobierzKatalogTemp()))
                                {
                                    Directory.CreateDirectory(polaczenieFTP.PobierzKatalogTemp());
                                }


                                // The file name is appended directly to the string returned by
                                // `PobierzKatalogTemp`. The temp copy has no timestamp prefix;
                                // only the remote name receives it.
                                plikTmpFTP = polaczenieFTP.PobierzKatalogTemp() + uiSettings.EksportFTP_NazwaPliku + ".xlsx";
                                excelFile = new FileInfo(plikTmpFTP);

                                // When the disk save succeeded, its file is uploaded as is and no
                                // temp copy is written.
                                if (doneDyskExcel)
                                {
                                    plikTmpFTP = exelOnDisc;
                                }
                                else
                                {
                                    excel.SaveAs(excelFile);
                                }


                                // The connection is checked before each upload; a failed check
                                // throws into the step's catch block.
                                if (polaczenieFTP.SprawdzPolaczenie())
                                {
                                    // The remote name is the FTP file-name setting, not the disk
                                    // name, prefixed by the same timestamp as the disk files.
                                    polaczenieFTP.WyslijPlik(plikTmpFTP, bezzastepczy + uiSettings.EksportFTP_NazwaPliku + ".xlsx");

                                    DodajLog(new WiadomoscLoga("Zapisano plik Excel na serwerze FTP", ERodzajInfo.Sukces));
                                    // Called after each successful upload, so a later step finds
                                    // its temp folder missing and recreates it above.
                                    polaczenieFTP.WyczyscTemp();
                                }
                                else
                                {
                                    throw new Exception("Nie udało się ustanowić połączenia z serwerem FTP");
                                }
                            }


                        }
                        catch (Exception ex)
                        {

                            DodajLog(new WiadomoscLoga("Błąd podczas wysyłania pliku Excel na serwer FTP: " + ex.Message, ERodzajInfo.Blad));
                            notifyIcon1.ShowBalloonTip(3000, "Wystąpił błąd eksportu pliku Excel na serwer FTP", ex.Message, ToolTipIcon.Error);
                        }



                        // FTP CSV

                        try
                        {

                            string plikTmpFTP;
                            if (uiSettings.EksportFTP_Csv)
                            {
                                DodajLog(new WiadomoscLoga("Rozpoczęto wysyłanie pliku CSV na serwer FTP", ERodzajInfo.Sukces));

                                if (!Directory.Exists(polaczenieFTP.PobierzKatalogTemp()))
                                {
                                    Directory.CreateDirectory(polaczenieFTP.PobierzKatalogTemp());
                                }


                                plikTmpFTP = polaczenieFTP.PobierzKatalogTemp() + uiSettings.EksportFTP_NazwaPliku + ".csv";


                                // Same reuse rule as for Excel: a successful disk CSV is uploaded
                                // directly, otherwise the same quoted, semicolon-separated text is
                                // generated into the temp path.
                                if (doneDyskCsv)
                                {
                                    plikTmpFTP = csvOnDisc;
                                }
                                else
                                {

                                    // CSV NA DYSK
                                    using (StreamWriter sw = new StreamWriter(plikTmpFTP, false, Encoding.UTF8))
                                    {


                                        ExcelWorksheet ws = excel.Workbook.Worksheets[1];

                                        string txt = "";


                                        for (int kol = 0; kol < kolumnaRow; kol++)
                                        {
                                            txt += "\"" + Convert.ToString(ws.Cells[1, kol + 1].Value).Replace("\"", "\"\"") + "\"";
                                            if (kol < kolumnaRow - 1)
                                            {
                                                txt += ";";
                                            }
                                        }
                                        sw.WriteLine(txt);


                                        for (int row = 0; row < globalWiersz - 1; row++)
                                        {
                                            txt = "";

                                            for (int kol = 0; kol < kolumnaRow; kol++)
                                            {
                                                txt += "\"" + Convert.ToString(ws.Cells[row + 2, kol + 1].Value).Replace("\"", "\"\"") + "\"";
                                                if (kol < kolumnaRow - 1)
                                                {
                                                    txt += ";";
                                                }
                                            }
                                            sw.WriteLine(txt);
                                        }
                                        sw.Flush();


                                    }
                                }

                                if (polaczenieFTP.SprawdzPolaczenie())
                                {

                                    polaczenieFTP.WyslijPlik(plikTmpFTP, bezzastepczy + uiSettings.EksportFTP_NazwaPliku + ".csv");




                                    DodajLog(new WiadomoscLoga("Zapisano plik CSV na serwerze FTP", ERodzajInfo.Sukces));
                                    polaczenieFTP.WyczyscTemp();
                                }
                                else
                                {
                                    throw new Exception("Nie udało się ustanowić połączenia z serwerem FTP");
                                }
                            }



                        }
                        catch (Exception ex)
                        {

                            DodajLog(new WiadomoscLoga("Błąd podczas wysyłania pliku CSV na serwer FTP: " + ex.Message, ERodzajInfo.Blad));
                            notifyIcon1.ShowBalloonTip(3000, "Wystąpił błąd eksportu pliku CSV na serwer FTP", ex.Message, ToolTipIcon.Error);
                        }

                        // FTP XML
                        try
                        {
                            
                            string plikTmpFTP;
                            if (uiSettings.EksportFTP_Xml)
                            {
                                DodajLog(new WiadomoscLoga("Rozpoczęto wysyłanie pliku XML na serwer FTP", ERodzajInfo.Sukces));

                                if (!Directory.Exists(polaczenieFTP.PobierzKatalogTemp()))
                                {
                                    Directory.CreateDirectory(polaczenieFTP.PobierzKatalogTemp());
                                }

                                plikTmpFTP = polaczenieFTP.PobierzKatalogTemp() + uiSettings.EksportFTP_NazwaPliku + ".xml";



                                // Reuses the disk XML when it was written; otherwise it serializes
                                // into a FileStream, for which XmlSerializer also writes UTF-8, so
                                // both routes give the same encoding.
                                if (doneDyskXml)
                                {
                                    plikTmpFTP = xmlOnDisc;
                                }
                                else
                                {
                                    // XML NA DYSK

                                    XmlSerializer serializer = new XmlSerializer(typeof(PlikXml));


                                    using (FileStream writer = new FileStream(plikTmpFTP, FileMode.Create))
                                    {
                                        serializer.Serialize(writer, plikXml);
                                    }

                                }
                                

                                if (polaczenieFTP.SprawdzPolaczenie())
                                {

                                    polaczenieFTP.WyslijPlik(plikTmpFTP, bezzastepczy + uiSettings.EksportFTP_NazwaPliku + ".xml");
                                    DodajLog(new WiadomoscLoga("Zapisano plik XML na serwerze FTP", ERodzajInfo.Sukces));
                                    polaczenieFTP.WyczyscTemp();
                                }
                                else
                                {
                                    throw new Exception("Nie udało się ustanowić połączenia z serwerem FTP");
                                }
                            }

                        }
                        catch (Exception ex)
                        {

                            DodajLog(new WiadomoscLoga("Błąd podczas wysyłania pliku XML na serwer FTP: " + ex.Message, ERodzajInfo.Blad));
                            notifyIcon1.ShowBalloonTip(3000, "Wystąpił błąd eksportu pliku XML na serwer FTP", ex.Message, ToolTipIcon.Error);
                        }

                    }
                }
            }

            // Runs for stopped, empty and completed runs alike, so both workbooks are released
            // after every run. Any dispose error is ignored so that the timer below is still
            // re-armed.
            try
            {
                excel.Dispose();
                excelKomplety.Dispose();
            }
            catch (Exception)
            {


            }

            // Restarts the countdown for the next automatic export.
            if (uiSettings.UruchamiajEksportAutomatycznie)
            {
                timer1.Enabled = true;
            }


        }

        /// <summary>
        /// Adds a timestamped line to the log list. The colour follows the message kind: error,
        /// warning and success get white text on dark red, orange or green, and a header is bold
        /// black. Any other kind keeps the default colours.
        /// </summary>
        public void DodajLog(WiadomoscLoga log)
        {
            ListViewItem item = new ListViewItem();
            item.Text = DateTime.Now.ToString() + " - " + log.Wiadomosc;


            switch (log.RodzajInfo)
            {
                case ERodzajInfo.Blad:
                    item.BackColor = Color.DarkRed;
                    item.ForeColor = Color.White;
                    break;
                case ERodzajInfo.Ostrzezenie:
                    item.BackColor = Color.DarkOrange;
                    item.ForeColor = Color.White;
                    break;
                case ERodzajInfo.Sukces:
                    item.BackColor = Color.DarkGreen;
                    item.ForeColor = Color.White;
                    break;
                case ERodzajInfo.Naglowek:
                    item.BackColor = Color.Transparent;
                    item.ForeColor = Color.Black;
                    item.Font = new Font(listViewLogi.Font, FontStyle.Bold);
                    break;
            }

            // Caps the list size: the oldest entry is removed only when more than 10000 items are
            // present, so the list settles at 10001 entries after each add.
            if (listViewLogi.Items.Count > 10000)
            {
                listViewLogi.Items.RemoveAt(0);
            }


            // Scrolls to the newest entry after every add.
            listViewLogi.Items.Add(item).EnsureVisible();

      

        }

        /// <summary>
        /// `false` locks every settings group while an export runs and turns the export button into
        /// a stop button; `true` restores both.
        /// </summary>
        private void ZmienStanUI(bool stan)
        {
            groupBoxEksportKartoteki.Enabled = stan;
            groupBoxDaneTowarow.Enabled = stan;
            groupBoxExpDysk.Enabled = stan;
            groupBoxExpFtp.Enabled = stan;
            groupBoxMagazyny.Enabled = stan;

            if (!stan)
            {
                buttonEksportuj.Text = "Zatrzymaj";
                return;
            }

            buttonEksportuj.Text = "EKSPORTUJ";
        }

        /// <summary>
        /// Replaces each character that is invalid in file names with "_", one character at a time;
        /// for example, "a/b:c" becomes "a_b_c" on Windows.
        /// </summary>
        private static string CleanFileName(string fileName)
        {
            return Path.GetInvalidFileNameChars().Aggregate(fileName, (current, c) => current.Replace(c.ToString(), "_"));
        }

        /// <summary>
        /// The memory stream is left open because Image.FromStream needs its stream for as long as
        /// the image is used.
        /// </summary>
        public static System.Drawing.Image ByteToImage(byte[] blob)
        {
            System.IO.MemoryStream mStream = new System.IO.MemoryStream(blob);
            System.Drawing.Image img = System.Drawing.Image.FromStream(mStream);
            return img;
        }

        /// <summary>
        /// Closing uses two flags. `ZakonczonoPowrotZNotify` false means the window was just
        /// minimised or restored from the tray; that close attempt is cancelled and only sets the
        /// flag. While minimised, closes are always cancelled. Otherwise the user is asked whether
        /// to keep running in the tray; Yes cancels and minimises, and No calls `sub.Zakoncz()` and
        /// lets the form close.
        /// </summary>
        private void Wizrad_FormClosing(object sender, FormClosingEventArgs e)
        {
            

            if (ZakonczonoPowrotZNotify)
            {
                if (Zminimalizowano)
                {
                    e.Cancel = true;
                }

                if (!Zminimalizowano && MessageBox.Show("Czy chcesz, aby program został schowany do paska i działał w tle?", "Czy chcesz, aby program dział w tle?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    e.Cancel = true;
                    MinimalizujDoPaska();
                }

                // Re-checked after the question, because choosing Yes has just set
                // `Zminimalizowano` through MinimalizujDoPaska, which skips the shutdown call.
                if(!Zminimalizowano)
                {
                    try
                    {
                        // Errors from the shutdown call are ignored so the form can still close.
                        sub.Zakoncz();
                    }
                    catch
                    {
                        
                    }

                }
            } else
            {
                // The first close after a tray transition is swallowed here; the next attempt
                // reaches the branch above.
                e.Cancel = true;
                ZakonczonoPowrotZNotify = true;
            }
            
            

        }

        /// <summary>
        /// Starts the countdown when the form is first shown if automatic export is configured.
        /// </summary>
        private void Wizrad_Shown(object sender, EventArgs e)
        {
            if (uiSettings.UruchamiajEksportAutomatycznie)
            {
                timer1.Enabled = true;
            }
        }

        private void buttonWybierzFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // Wyświetlenie wybranej ścieżki
                textBoxFolderDysk.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://www.vendor.example");
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("mailto:info@vendor.example?subject=W sprawie programu Subiekt GT - Eksporter Stanów");
        }

        private void linkLabelKup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(UstawieniaGlobalne.LinkKup);

        }

        private void labelWersja_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(UstawieniaGlobalne.LinkPobierz);
        }

        private void labelWyslijSugestie_Click(object sender, EventArgs e)
        {
            // Both report dialogs are modal and disposed explicitly, because a form shown with
            // ShowDialog is not disposed when it closes.
            ZglosSugestieForm formSugestie = new ZglosSugestieForm(nip, UstawieniaGlobalne.Pobierz_DaneDodatku(), "");
            formSugestie.ShowDialog();
            formSugestie.Dispose();
        }

        private void labelZglosBlad_Click(object sender, EventArgs e)
        {
            ZglosBladForm formBlad = new ZglosBladForm(nip, UstawieniaGlobalne.Pobierz_DaneDodatku(), "");
            formBlad.ShowDialog();
            formBlad.Dispose();
        }

        /// <summary>
        /// Every settings handler below saves only when `UI_Ladowanie` is false, so loading saved
        /// values into the controls does not write them back; the dependent controls are enabled or
        /// disabled in the same guarded step.
        /// </summary>
        private void checkBoxTwCena1_CheckedChanged(object sender, EventArgs e)
        {
            if(!UI_Ladowanie)
            {
                comboBoxTwCena1.Enabled = checkBoxTwCena1.Checked;
                UI_ZapiszUstawienia();
            }
        }

        private void checkBoxTwCena2_CheckedChanged(object sender, EventArgs e)
        {
            if (!UI_Ladowanie)
            {
                comboBoxTwCena2.Enabled = checkBoxTwCena2.Checked;
                UI_ZapiszUstawienia();
            }
        }

        private void checkBoxTwStany_CheckedChanged(object sender, EventArgs e)
        {
            if (!UI_Ladowanie)
            {
                comboBoxTwMagazyny.Enabled = checkBoxTwStany.Checked;
                checkBoxTwPomniejszajORezerwacje.Enabled = checkBoxTwStany.Checked;
                checkBoxTwStanyTylkoInfoTakNie.Enabled = checkBoxTwStany.Checked;
                UI_ZapiszUstawienia();
            }
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!UI_Ladowanie)
            {
                UI_ZapiszUstawienia();
            }
        }

        /// <summary>
        /// The timer is toggled only while no export is running or being cancelled; otherwise the
        /// setting is still saved and RunWorkerCompleted re-arms the timer from `uiSettings`.
        /// Resetting the counter restarts the full interval.
        /// </summary>
        private void checkBoxTimer_CheckedChanged(object sender, EventArgs e)
        {
            if (!UI_Ladowanie)
            {
                UI_ZapiszUstawienia();


                if (!backgroundWorker1.IsBusy && !backgroundWorker1.CancellationPending)
                {
                    timer1.Enabled = checkBoxTimer.Checked;
                    SekundUplynelo = 0;
                }

            }
        }

        private void checkBoxEksportujNaDysk_CheckedChanged(object sender, EventArgs e)
        {
            if (!UI_Ladowanie)
            {
                ZmienStanDysk(checkBoxEksportujNaDysk.Checked);

                UI_ZapiszUstawienia();
            }
        }

        private void checkBoxEksportujNaFTP_CheckedChanged(object sender, EventArgs e)
        {
            if (!UI_Ladowanie)
            {
                ZmienStanFTP(checkBoxEksportujNaFTP.Checked);

                UI_ZapiszUstawienia();
            }
            
        }

        /// <summary>
        /// Enables or disables the disk-export fields. When enabling with no format chosen, Excel
        /// is checked so that at least one format is always selected.
        /// </summary>
        private void ZmienStanDysk(bool stan)
        {
            textBoxFolderDysk.Enabled = stan;
            textBoxNazwaPlikuDysk.Enabled = stan;
            buttonWybierzFolder.Enabled = stan;
            checkBoxDyskExcel.Enabled = stan;
            checkBoxDyskCsv.Enabled = stan;
            checkBoxDyskXml.Enabled = stan;

            if(stan && !checkBoxDyskExcel.Checked && !checkBoxDyskCsv.Checked && !checkBoxDyskXml.Checked)
            {
                checkBoxDyskExcel.Checked = true;
            }
        }

        /// <summary>
        /// Enables or disables the FTP fields with the same rule: enabling with no format checked
        /// selects Excel.
        /// </summary>
        private void ZmienStanFTP(bool stan)
        {
            textBoxFTP_Serwer.Enabled = stan;
            textBoxFTP_Uzytkownik.Enabled = stan;
            textBoxFTP_Haslo.Enabled = stan;
            textBoxFTP_Plik.Enabled = stan;
            buttonFTP_Polacz.Enabled = stan;
            checkBoxFTP_SSL.Enabled = stan;
            checkBoxFtpExcel.Enabled = stan;
            checkBoxFtpCSV.Enabled = stan;
            checkBoxFtpXml.Enabled = stan;

            if (stan && !checkBoxFtpExcel.Checked && !checkBoxFtpCSV.Checked && !checkBoxFtpXml.Checked)
            {
                checkBoxFtpExcel.Checked = true;
            }
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(!UI_Ladowanie)
            {
                
                UI_ZapiszUstawienia();
            }
            
        }

        private void textBoxNazwaPlikuDysk_Leave(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Keeps the log column fitted to its longest entry and sends the window to the tray
        /// whenever it is minimised.
        /// </summary>
        private void Wizrad_Resize(object sender, EventArgs e)
        {
            if(listViewLogi.Columns.Count > 0)
            {
                listViewLogi.Columns[0].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            }
            
            if (WindowState == FormWindowState.Minimized)
            {
                MinimalizujDoPaska();
            }
        }

        /// <summary>
        /// Hides the window from the taskbar, shows the tray icon and balloon, and clears
        /// `ZakonczonoPowrotZNotify`, so the next close request is swallowed by Wizrad_FormClosing.
        /// </summary>
        private void MinimalizujDoPaska()
        {
            Zminimalizowano = true;
            this.ShowInTaskbar = false;
            this.WindowState = FormWindowState.Minimized;
            notifyIcon1.Visible = true;
            notifyIcon1.BalloonTipTitle = "Eksporter stanów dla SGT";
            notifyIcon1.BalloonTipText = "Pracuje teraz w tle";
            notifyIcon1.ShowBalloonTip(3000);
            ZakonczonoPowrotZNotify = false;

        }


        /// <summary>
        /// Saves the settings first so `uiSettings` holds what is typed in the boxes, then tests a
        /// new connection stored in the shared `polaczenieFTP` field. A false result and an
        /// exception are reported in different dialogs.
        /// </summary>
        private void buttonFTP_Polacz_Click(object sender, EventArgs e)
        {

            UI_ZapiszUstawienia();

            polaczenieFTP = new PolaczenieFTP(uiSettings.EksportFTP_Serwer, uiSettings.EksportFTP_Uzytkownik, uiSettings.EksportFTP_Haslo, uiSettings.EksportFTP_SSL, "");

            try
            {
                if (polaczenieFTP.SprawdzPolaczenie())
                {
                    MessageBox.Show("Połączeno pomyślnie z serwerem FTP", "Ustanowiono połączenie", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Nie udało się połaczyć z serwerem FTP. Sprawdź poprawność danych.", "Połączenie nieudane", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Wystąpił błąd podczas połączenia z serwerem FTP:\n\n" + ex.Message, "Błąd podczas łączenia z serwerem FTP", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

        }



        /// <summary>
        /// Counts one unit per tick and starts an export once the count reaches the interval
        /// setting times 60, then resets. For example, with a setting of 5 the export fires on the
        /// 300th tick; after 120 ticks the label shows 180 remaining as "00g:03m:00s".
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {


            SekundUplynelo++;

            int coIleSekund = ((int)numericUpDownAutoImport.Value) * 60;

            if (SekundUplynelo >= coIleSekund)
            {
                this.buttonEksportuj_Click(null, null);
                SekundUplynelo = 0;
            }

            int zostalo = ((int)numericUpDownAutoImport.Value) * 60 - SekundUplynelo;

            try
            {
                TimeSpan time_span = TimeSpan.FromSeconds(zostalo);

                // Only the hours, minutes and seconds parts are shown, each padded to two digits.
                string finalTime = string.Format("{0:D2}g:{1:D2}m:{2:D2}s", time_span.Hours, time_span.Minutes, time_span.Seconds);

                labelPozostaloCzasu.Text = finalTime;
            }
            catch (Exception)
            {

                labelPozostaloCzasu.Text = "błąd formatowania daty";
            }

        }

        /// <summary>
        /// The combo box follows the radio button even while settings load, so the restored state
        /// is reflected; only saving is guarded.
        /// </summary>
        private void radioButtonExpGrupa_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxGrupyTw.Enabled = radioButtonExpGrupa.Checked;

            if (!UI_Ladowanie)
            {

                UI_ZapiszUstawienia();
            }
        }

        private void radioButtonExpCecha_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxCechyTw.Enabled = radioButtonExpCecha.Checked;

            if (!UI_Ladowanie)
            {

                UI_ZapiszUstawienia();
            }
        }

        /// <summary>
        /// Prevents the user from clearing every disk format: unchecking the last one checks Excel
        /// again before saving.
        /// </summary>
        private void checkBoxDyskFormatPliku_CheckedChanged(object sender, EventArgs e)
        {

            if(!UI_Ladowanie)
            {

                if (!checkBoxDyskExcel.Checked && !checkBoxDyskCsv.Checked && !checkBoxDyskXml.Checked)
                {
                    checkBoxDyskExcel.Checked = true;
                }

                UI_ZapiszUstawienia();
            }
        }

        /// <summary>
        /// Same rule for FTP formats: if the last format is unchecked, Excel is checked again.
        /// </summary>
        private void checkBoxFtpFormatPliku_CheckedChanged(object sender, EventArgs e)
        {
            if (!UI_Ladowanie)
            {

                if (!checkBoxFtpExcel.Checked && !checkBoxFtpCSV.Checked && !checkBoxFtpXml.Checked)
                {
                    checkBoxFtpExcel.Checked = true;
                }

                UI_ZapiszUstawienia();
            }
        }



        /// <summary>
        /// Restores the window from the tray. Because `ZakonczonoPowrotZNotify` is cleared again,
        /// the first close after restoring is cancelled.
        /// </summary>
        private void notifyIcon1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ZakonczonoPowrotZNotify = false;

            this.ShowInTaskbar = true;
            this.WindowState = FormWindowState.Normal;
            notifyIcon1.Visible = false;
            Zminimalizowano = false;
        }

        /// <summary>
        /// Edits in the warehouse grid are saved immediately, except while the settings are being
        /// loaded.
        /// </summary>
        private void dataGridViewMagazyny_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!UI_Ladowanie)
            {

                UI_ZapiszUstawienia();
            }
        }
    }
}
