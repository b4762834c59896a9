/*
 * Runs on a BackgroundWorker thread and exports goods records read through the InsERT
 * TowaryManager into an EPPlus worksheet and into a list of Produkt objects held by plikXml. It
 * fetches the ids to export, writes a header row whose columns follow the uiSettings flags, then
 * loads each record, reads its stock and writes one row per record while filling a Produkt. The
 * row position lives in the shared field globalWiersz and the column position in kolumnaRow.
 * Header and data writes must therefore add columns in exactly the same sequence. Log lines and
 * percentage progress go back to the form through ReportProgress, and errors on single fields or
 * single records are logged while the loop carries on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ADODB;
using InsERT;
using OfficeOpenXml;
using System.Xml.Serialization;
using System.Linq;

namespace zensatia
{
    public partial class Wizrad : Form
    {
            /// <summary>
            /// Worker-thread body. Every message to the form goes through ReportProgress:
            /// percentage 0 with a WiadomoscLoga state carries a log line, and a bare percentage
            /// carries progress. ReportProgress throws InvalidOperationException unless the worker
            /// has WorkerReportsProgress enabled.
            /// </summary>
            void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Cleared at every run so a value left by an earlier run does not carry over.
            Zatrzymano = false;
            // A fresh empty list is assigned before the fetch. If getTwDoEksportu throws, the
            // count logged below is 0 and the export block is skipped, instead of working on a
            // null or stale list.
            idsTw = new List<int>();

            backgroundWorker1.ReportProgress(0, new WiadomoscLoga("=== Rozpoczeto ===", ERodzajInfo.Naglowek));

            #region TOWARY DO EKSPORTU
            try
            {
                idsTw = getTwDoEksportu();
            }
            catch (Exception ex)
            {
                // Only the message is logged. The run is not aborted here, but the empty list
                // turns the rest into a no-op.
                backgroundWorker1.ReportProgress(0, new WiadomoscLoga("Błąd podczas pobierania towarów: " + ex.Message, ERodzajInfo.Blad));
            }

            // Logged as a success even when the fetch failed and the count is 0.
            backgroundWorker1.ReportProgress(0, new WiadomoscLoga("Ilość kartotek do eksportu: " + idsTw.Count, ERodzajInfo.Sukces));
            #endregion



            // With no ids, no worksheet is added and nothing is appended to plikXml.
            if (idsTw.Count > 0)
            {
                // The sheet is added, then taken by position index 1, and its name is set again
                // explicitly.
                excel.Workbook.Worksheets.Add("Arkusz 1");
                ExcelWorksheet ws = excel.Workbook.Worksheets[1];
                ws.Name = "Arkusz 1";

                // Row 1 holds the headers. Each selected flag writes its label and advances kol by
                // one. The data loop must advance kolumnaRow through the same flags in the same
                // order, or values land under the wrong labels.
                globalWiersz = 1;
                int kol = 1;

                // Example: with only Symbol, Nazwa and one warehouse MAG selected, the columns are
                // 1 Symbol, 2 Nazwa, 3 Stan MAG and 4 Stan sumaryczny, and Data eksportu goes to
                // 5.
                if (uiSettings.TwSymbol) { ws.Cells[globalWiersz, kol++].Value = "Symbol"; };
                if (uiSettings.TwNazwa) { ws.Cells[globalWiersz, kol++].Value = "Nazwa"; };
                if (uiSettings.TwOpis) { ws.Cells[globalWiersz, kol++].Value = "Opis"; };
                if (uiSettings.TwCharakterystyka) { ws.Cells[globalWiersz, kol++].Value = "Charakterystyka"; };
                if (uiSettings.TwGrupa) { ws.Cells[globalWiersz, kol++].Value = "Grupa"; };
                if (uiSettings.TwUwagi) { ws.Cells[globalWiersz, kol++].Value = "Uwagi"; };
                if (uiSettings.TwSymbolUDostawcy) { ws.Cells[globalWiersz, kol++].Value = "Symbol u dostawcy"; };
                if (uiSettings.TwDostawca) { ws.Cells[globalWiersz, kol++].Value = "Dostawca"; };
                if (uiSettings.TwProducent) { ws.Cells[globalWiersz, kol++].Value = "Producent"; };
                if (uiSettings.TwJm) { ws.Cells[globalWiersz, kol++].Value = "Jm"; };
                if (uiSettings.TwStawkaVAT) { ws.Cells[globalWiersz, kol++].Value = "Stawka VAT"; };
                if (uiSettings.TwKodKreskowy) { ws.Cells[globalWiersz, kol++].Value = "Kod kreskowy"; };
                if (uiSettings.TwMasa) { ws.Cells[globalWiersz, kol++].Value = "Masa"; };
                if (uiSettings.TwObjetosc) { ws.Cells[globalWiersz, kol++].Value = "Objętość"; };
                if (uiSettings.TwCenaKartotekowa) { ws.Cells[globalWiersz, kol++].Value = "Cena kartotekowa"; };

                // Each chosen price takes one column for net, plus a second for gross when
                // TwCenyBrutto is set. Labels come from twParametry by the configured price index,
                // the same index later used to read tw_ceny.
                if (uiSettings.TwCena1)
                {
                    ws.Cells[globalWiersz, kol++].Value = twParametry.NazwaCenyWgIdx(uiSettings.TwCena1_Idx) + " netto";
                    if (uiSettings.TwCenyBrutto) { ws.Cells[globalWiersz, kol++].Value = twParametry.NazwaCenyWgIdx(uiSettings.TwCena1_Idx) + " brutto"; };
                }

                if (uiSettings.TwCena2)
                {
                    ws.Cells[globalWiersz, kol++].Value = twParametry.NazwaCenyWgIdx(uiSettings.TwCena2_Idx) + " netto";
                    if (uiSettings.TwCenyBrutto) { ws.Cells[globalWiersz, kol++].Value = twParametry.NazwaCenyWgIdx(uiSettings.TwCena2_Idx) + " brutto"; };
                }

                // Custom field labels are looked up by their fixed numbers 1 to 8.
                if (uiSettings.TwPole1) { ws.Cells[globalWiersz, kol++].Value = twParametry.NazwaPwWgIdx(1); };
                if (uiSettings.TwPole2) { ws.Cells[globalWiersz, kol++].Value = twParametry.NazwaPwWgIdx(2); };
                if (uiSettings.TwPole3) { ws.Cells[globalWiersz, kol++].Value = twParametry.NazwaPwWgIdx(3); };
                if (uiSettings.TwPole4) { ws.Cells[globalWiersz, kol++].Value = twParametry.NazwaPwWgIdx(4); };
                if (uiSettings.TwPole5) { ws.Cells[globalWiersz, kol++].Value = twParametry.NazwaPwWgIdx(5); };
                if (uiSettings.TwPole6) { ws.Cells[globalWiersz, kol++].Value = twParametry.NazwaPwWgIdx(6); };
                if (uiSettings.TwPole7) { ws.Cells[globalWiersz, kol++].Value = twParametry.NazwaPwWgIdx(7); };
                if (uiSettings.TwPole8) { ws.Cells[globalWiersz, kol++].Value = twParametry.NazwaPwWgIdx(8); };

                // One stock column per configured warehouse, in list order; the loop walks the
                // same list in the same order.
                foreach (string mag in uiSettings.TwStany_Magazyny)
                {
                    ws.Cells[globalWiersz, kol++].Value = "Stan " + mag;
                }

                // Present whatever flags are set.
                ws.Cells[globalWiersz, kol++].Value = "Stan sumaryczny";

                // kol is not advanced here. The label sits in row 1 and the timestamp in row 2 of
                // the same column, one past the last data column, so the timestamp shares row 2
                // with the first record.
                ws.Cells[globalWiersz, kol].Value = "Data eksportu";
                // After this globalWiersz is 2, which is both the timestamp row and the first
                // record row.
                globalWiersz++;
                // DateTime.Now.ToString() formats with the current culture, so the cell stores
                // text, not a date value.
                ws.Cells[globalWiersz, kol].Value = DateTime.Now.ToString();

                // These references are reused across iterations, and tw_ is closed in the finally
                // block after each record.
                TowaryManager man = sub.TowaryManager;
                Towar tw_ = null;
                TwKodyKreskowe tw_kod = null;
                TwCeny tw_ceny = null;
                InsERT.TwCena tw_cena = null;

                // The worksheet row is filled when any Excel or CSV target is chosen, and Produkt
                // properties are filled only when an XML target is chosen. The header row above is
                // written in either case.
                bool isExcel = uiSettings.EksportDysk_Excel || uiSettings.EksportFTP_Excel || uiSettings.EksportDysk_Csv || uiSettings.EksportFTP_Csv;
                bool isXml = uiSettings.EksportDysk_Xml || uiSettings.EksportFTP_Xml;

                for (int i = 0; i < idsTw.Count; i++)
                {
                    

                    try
                    {
                        // Cancellation is checked once per record. A break still passes through
                        // finally, so progress is reported and Zamknij is attempted before the
                        // loop ends.
                        if (backgroundWorker1.CancellationPending) { break; }

                        #region DEMO

                        // In demo mode, records reaching row 7 or beyond get only the text Demo in
                        // column 1 and nothing in plikXml. Because data starts at row 2, the first
                        // five written rows hold real data. Rows skipped for zero stock do not
                        // count, because they give their row back.
                        if (demo && globalWiersz >= 7)
                        {
                            ws.Cells[globalWiersz, 1].Value = "Demo";
                        }
                        else
                        {

                            #region TOWAR

                            try
                            {
                               
                                // A load failure is rethrown with a prefix and handled by the
                                // outer catch, which logs the id. That row is left empty and is
                                // still consumed by finally.
                                tw_ = man.Wczytaj(idsTw[i]);
                                tw_kod = tw_.KodyKreskowe;
                                tw_ceny = tw_.Ceny;
                            }
                            catch (Exception exx) { throw new Exception("Błąd podczas wczytywania towaru z Subiekta - " + exx.Message); }

                            #endregion
                           
                            #region WCZYTAJ STAN


                            // Stock for the whole warehouse list is read first, so a record can be
                            // dropped before any cell is written. The same value is reused below
                            // for the summary column.
                            decimal wszystkie = WczytajStanSgt(tw_.Identyfikator, uiSettings.TwStany_Magazyny);



                            // The decrement here and the increment in finally cancel out, so the
                            // next record reuses the same row. Example: rows 2 and 3 are written,
                            // and the record meant for row 4 has zero stock. globalWiersz goes
                            // from 4 to 3 and back to 4, and the next record lands in row 4.
                            if (wszystkie == 0 && uiSettings.NieEksportujZeStanemZero)
                            {
                                globalWiersz--;
                                continue;
                            }

                            Produkt prod = new Produkt();
                            // kolumnaRow is a shared field. It is reset for each record so the
                            // data columns line up with the header from column 1.
                            kolumnaRow = 1;

                            if (uiSettings.TwSymbol)
                            {
                                if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = tw_.Symbol; }
                                if (isXml) { prod.Symbol = tw_.Symbol; }
                            }

                            if (uiSettings.TwNazwa)
                            {
                                if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = tw_.Nazwa; }
                                if (isXml) { prod.Nazwa = tw_.Nazwa; }
                            }

                            if (uiSettings.TwOpis)
                            {
                                if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = tw_.Opis; }
                                if (isXml) { prod.Opis = tw_.Opis; }
                            }

                            if (uiSettings.TwCharakterystyka)
                            {
                                // A DBNull value still takes its column, filled with an empty
                                // string. Every selected field must advance kolumnaRow exactly
                                // once to keep the row aligned.
                                if (DBNull.Value.Equals(tw_.Charakterystyka) == false)
                                {
                                    if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = tw_.Charakterystyka; }
                                    if (isXml) { prod.Charakterystyka = tw_.Charakterystyka; }

                                }
                                else
                                {
                                    if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = ""; }
                                    if (isXml) { prod.Charakterystyka = ""; }
                                }
                            }

                            // Group lookup errors are logged and the record continues. In the
                            // Excel write, C# evaluates the cell index, including kolumnaRow++,
                            // before the right side. A throwing getNazwaGrupa therefore leaves an
                            // empty cell but keeps later columns in place.
                            try
                            {
                                #region GRUPA

                                if (uiSettings.TwGrupa)
                                {
                                    if (DBNull.Value.Equals(tw_.GrupaId) == false)
                                    {
                                        // When both Excel and XML are chosen, the group name is
                                        // looked up twice, once per target.
                                        if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = getNazwaGrupa(tw_.GrupaId); }
                                        if (isXml) { prod.Grupa = getNazwaGrupa(tw_.GrupaId); }
                                    }
                                    else
                                    {
                                        if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = ""; }
                                        if (isXml) { prod.Grupa = ""; }
                                    }
                                }

                                #endregion
                            }
                            catch (Exception ex) { backgroundWorker1.ReportProgress(0, new WiadomoscLoga("Błąd podczas odczytywania nazwy grupy kartoteki \"" + tw_.Symbol + "\": " + ex.Message, ERodzajInfo.Blad)); }


                            if (uiSettings.TwUwagi)
                            {
                                if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = tw_.Uwagi; }
                                if (isXml) { prod.Uwagi = tw_.Uwagi; }
                            }

                            if (uiSettings.TwSymbolUDostawcy)
                            {
                                if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = tw_.SymbolUDostawcy; }
                                if (isXml) { prod.SymbolUDostawcy = tw_.SymbolUDostawcy; }
                            }

                            try
                            {
                                #region DOSTAWCA

                                // Same pattern as the group: DBNull gives an empty string, and a
                                // failing lookup is logged without stopping the record.
                                if (uiSettings.TwDostawca)
                                {
                                    if (DBNull.Value.Equals(tw_.DostawcaId) == false)
                                    {
                                        if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = this.getSymbolDostawcy(tw_.DostawcaId); }
                                        if (isXml) { prod.Dostawca = this.getSymbolDostawcy(tw_.DostawcaId); }
                                    }
                                    else
                                    {
                                        if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = ""; }
                                        if (isXml) { prod.Dostawca = ""; }
                                    }
                                }

                                #endregion
                            }
                            catch (Exception ex) { backgroundWorker1.ReportProgress(0, new WiadomoscLoga("Błąd podczas odczytywania dostawcy kartoteki \"" + tw_.Symbol + "\": " + ex.Message, ERodzajInfo.Blad)); }

                            try
                            {
                                #region PRODUCENT

                                if (uiSettings.TwProducent)
                                {
                                    // The producer id is resolved with getSymbolDostawcy, the same
                                    // helper used for the supplier id.
                                    if (DBNull.Value.Equals(tw_.ProducentId) == false)
                                    {
                                        if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = this.getSymbolDostawcy(tw_.ProducentId); }
                                        if (isXml) { prod.Producent = this.getSymbolDostawcy(tw_.ProducentId); }
                                    }
                                    else
                                    {
                                        if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = ""; }
                                        if (isXml) { prod.Producent = ""; }
                                    }
                                }
                                #endregion
                            }
                            catch (Exception ex) { backgroundWorker1.ReportProgress(0, new WiadomoscLoga("Błąd podczas odczytywania producenta kartoteki \"" + tw_.Symbol + "\": " + ex.Message, ERodzajInfo.Blad)); }

                            if (uiSettings.TwJm)
                            {
                                // The base unit of measure is taken from Miary.
                                if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = tw_.Miary.Podstawowa; }
                                if (isXml) { prod.Jm = tw_.Miary.Podstawowa; }
                            }

                            try
                            {
                                #region STAWKA VAT

                                if (uiSettings.TwStawkaVAT)
                                {
                                    // getStawkaVat turns the sales VAT id into a rate. There is no
                                    // DBNull branch here, so the helper receives whatever the id
                                    // holds.
                                    if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = this.getStawkaVat(tw_.SprzedazVatId); }
                                    if (isXml) { prod.StawkaVAT = this.getStawkaVat(tw_.SprzedazVatId); }
                                }

                                #endregion
                            }
                            catch (Exception ex) { backgroundWorker1.ReportProgress(0, new WiadomoscLoga("Błąd podczas odczytywania stawki VAT kartoteki \"" + tw_.Symbol + "\": " + ex.Message, ERodzajInfo.Blad)); }

                            if (uiSettings.TwKodKreskowy)
                            {
                                // A DBNull barcode becomes an empty string, which keeps the
                                // column.
                                if (DBNull.Value.Equals(tw_kod?.Podstawowy) == false)
                                {
                                    if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = tw_kod.Podstawowy; }
                                    if (isXml) { prod.KodKreskowy = tw_kod.Podstawowy; }
                                }
                                else
                                {
                                    if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = ""; }
                                    if (isXml) { prod.KodKreskowy = ""; }
                                }
                            }

                            if (uiSettings.TwMasa)
                            {
                                // Excel receives the raw value, so the cell keeps its type. XML
                                // receives ToString text formatted by the current culture; the
                                // same split applies to volume and card price below.
                                if (DBNull.Value.Equals(tw_.Masa) == false)
                                {
                                    if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = tw_.Masa; }
                                    if (isXml) { prod.Masa = tw_.Masa.ToString(); }
                                }
                                else
                                {
                                    if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = ""; }
                                    if (isXml) { prod.Masa = ""; }
                                }
                            }

                            if (uiSettings.TwObjetosc)
                            {
                                if (DBNull.Value.Equals(tw_.Objetosc) == false)
                                {
                                    if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = tw_.Objetosc; }
                                    if (isXml) { prod.Objetosc = tw_.Objetosc.ToString(); }
                                }
                                else
                                {
                                    if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = ""; }
                                    if (isXml) { prod.Objetosc = ""; }
                                }
                            }

                            if (uiSettings.TwCenaKartotekowa)
                            {
                                // The card price has no DBNull check.
                                if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = tw_.CenaKartotekowa; }
                                if (isXml) { prod.CenaKartotekowa = tw_.CenaKartotekowa.ToString(); }
                            }



                            #region ceny

                            try
                            {
                                if (uiSettings.TwCena1)
                                {
                                    // The price is taken from tw_ceny by the configured index and
                                    // cast to InsERT.TwCena. If the lookup or cast throws, the
                                    // error is logged and neither the net nor the gross cell for
                                    // this price is written.
                                    tw_cena = (InsERT.TwCena)tw_ceny[uiSettings.TwCena1_Idx];

                                    if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = tw_cena.Netto; }
                                    if (uiSettings.TwCenyBrutto)
                                    {
                                        if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = tw_cena.Brutto; }
                                    }

                                    // Net is stored whenever the price is selected, and gross only
                                    // with TwCenyBrutto, matching the header.
                                    if (isXml) { prod.Cena1 = tw_cena.Netto.ToString(); }
                                    if (uiSettings.TwCenyBrutto)
                                    {
                                        if (isXml) { prod.Cena1Brutto = tw_cena.Brutto.ToString(); }
                                    }
                                }
                            }
                            catch (Exception ex) { backgroundWorker1.ReportProgress(0, new WiadomoscLoga("Błąd podczas odczytywania ceny 1 kartoteki \"" + tw_.Symbol + "\": " + ex.Message, ERodzajInfo.Blad)); }

                            try
                            {
                                if (uiSettings.TwCena2)
                                {
                                    // Works like price 1 but uses TwCena2_Idx; tw_cena is
                                    // overwritten here.
                                    tw_cena = (InsERT.TwCena)tw_ceny[uiSettings.TwCena2_Idx];

                                    if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = tw_cena.Netto; }
                                    if (uiSettings.TwCenyBrutto)
                                    {
                                        if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = tw_cena.Brutto; }
                                    }


                                    if (isXml) { prod.Cena2 = tw_cena.Netto.ToString(); }
                                    if (uiSettings.TwCenyBrutto)
                                    {
                                        if (isXml) { prod.Cena2Brutto = tw_cena.Brutto.ToString(); }
                                    }
                                }
                            }
                            catch (Exception ex) { backgroundWorker1.ReportProgress(0, new WiadomoscLoga("Błąd podczas odczytywania ceny 2 kartoteki \"" + tw_.Symbol + "\": " + ex.Message, ERodzajInfo.Blad)); }

                            #endregion


                            #region pola tekstowe i liczbowe

                            if (uiSettings.TwPole1)
                            {
                                // Custom fields are copied as they are, with no DBNull handling.
                                if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = tw_.Pole1; }
                                if (isXml) { prod.Pole1 = tw_.Pole1; }
                            }
                            if (uiSettings.TwPole2)
                            {
                                if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = tw_.Pole2; }
                                if (isXml) { prod.Pole2 = tw_.Pole2; }
                            }
                            if (uiSettings.TwPole3)
                            {
                                if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = tw_.Pole3; }
                                if (isXml) { prod.Pole3 = tw_.Pole3; }
                            }
                            if (uiSettings.TwPole4)
                            {
                                if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = tw_.Pole4; }
                                if (isXml) { prod.Pole4 = tw_.Pole4; }
                            }
                            if (uiSettings.TwPole5)
                            {
                                if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = tw_.Pole5; }
                                if (isXml) { prod.Pole5 = tw_.Pole5; }
                            }
                            if (uiSettings.TwPole6)
                            {
                                if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = tw_.Pole6; }
                                if (isXml) { prod.Pole6 = tw_.Pole6; }
                            }
                            if (uiSettings.TwPole7)
                            {
                                if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = tw_.Pole7; }
                                if (isXml) { prod.Pole7 = tw_.Pole7; }
                            }
                            if (uiSettings.TwPole8)
                            {
                                if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = tw_.Pole8; }
                                if (isXml) { prod.Pole8 = tw_.Pole8; }
                            }
                            #endregion


                            #region STANY                       

                            // The Stany list is built for every record, whether or not XML is
                            // selected.
                            prod.Stany = new List<StanMag>();
                            foreach (string mag in uiSettings.TwStany_Magazyny)
                            {
                                // Each warehouse is read separately with the single-name overload.
                                // Stock is therefore queried once per warehouse, plus once for the
                                // list above.
                                decimal stan_mag = WczytajStanSgt(tw_.Identyfikator, mag);

                                // The decimal text is normalised to use a dot: under a culture
                                // with a comma separator, 12,5 becomes 12.5. The Excel cell
                                // therefore holds text, not a number.
                                string pokaz = stan_mag.ToString().Replace(",", ".");

                                if (uiSettings.TwStany_TylkoInfo)
                                {
                                    // Info-only mode replaces the quantity with availability.
                                    // Stock above 0 gives Dostepny, and 0 or any negative stock
                                    // gives Niedostepny.
                                    pokaz = stan_mag > 0 ? "Dostepny" : "Niedostepny";
                                }

                                prod.Stany.Add(new StanMag()
                                {
                                    Magazyn = mag,
                                    Ilosc = pokaz
                                });

                                if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = pokaz; }
                            }

                            #endregion

                            #region  STAN SUMARYCZNY

                            // The summary uses the list total read before any cell was written. It
                            // is formatted the same way as each warehouse value.
                            string sumStr = wszystkie.ToString().Replace(",", ".");

                            if (uiSettings.TwStany_TylkoInfo)
                            {
                                sumStr = wszystkie > 0 ? "Dostepny" : "Niedostepny";
                            }

                            if (isExcel) { ws.Cells[globalWiersz, kolumnaRow++].Value = sumStr; }

                            if (isXml)
                            {
                                prod.Stan = sumStr;
                            }


                            #endregion

                            // Only records that reach this point are added; demo rows, zero-stock
                            // skips and records that threw in the outer try are not. The product
                            // is added even when no XML target is chosen.
                            plikXml.Lista.Add(prod);
                        }

                        #endregion

                    }

                    #endregion

                    #region obsługa błędów

                    catch (Exception ex)
                    {
                        // A record-level failure is logged with its id. Cells already written for
                        // that row stay, and the row is still consumed by finally.
                        backgroundWorker1.ReportProgress(0, new WiadomoscLoga("Błąd eksportu przy ID=" + idsTw[i] + ": " + ex.Message, ERodzajInfo.Blad));
                    }

                    #endregion

                    finally
                    {
                        // This runs after success, skip, cancel or failure. Together with the
                        // decrement in the zero-stock branch, it decides which row the next record
                        // uses.
                        globalWiersz++;

                        // Progress fraction after this record. Example: with 3 records, i = 0
                        // gives 0.333..., times 100 is 33.33, and decimal.ToInt32 truncates that
                        // to 33; the last record gives 100.
                        decimal per = decimal.Divide(i + 1, idsTw.Count);

                        backgroundWorker1.ReportProgress(decimal.ToInt32(per * 100));

                        try
                        {
                            // Any exception from closing is swallowed, so a failed close does not
                            // end DoWork with an exception.
                            tw_.Zamknij();
                        }
                        catch (Exception) { }
                    }
                }

            }
        }
    }
    }
