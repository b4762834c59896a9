/*
 * Loads item data for the export form from the database through the shared ADODB connection
 * subConn. getTwDoEksportu decides which item ids to export from uiSettings, checking a feature
 * filter first, then a group filter, then the sales-channel flags. The small lookup helpers turn
 * ids into names, VAT rates, codes and symbols, and each returns an empty string when no row
 * matches. Stock is read per warehouse by PobierzStan and PobierzIloscRezerwacji, and the
 * WczytajStanSgt overloads combine the two, setting a negative stock-minus-reservation result to
 * zero. Every query opens a client-side, forward-only, read-only recordset and closes it after
 * reading; none of them opens or closes subConn itself.
 */
using InsERT;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;

namespace zensatia
{
    public partial class Wizrad : Form
    {
        /// <summary>
        /// CzyPoprawnyNIP reads the taxpayer number from this object; while it is null, that method
        /// returns false for any input.
        /// </summary>
        Subiekt sub;
        bool demo;
        public bool bladSubiekta = false;

        OfficeOpenXml.ExcelPackage excel;
        OfficeOpenXml.ExcelPackage excelKomplety;
        PlikXml plikXml;

        private System.Windows.Forms.Button buttonEksportuj;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBoxExpDysk;
        private System.Windows.Forms.Button buttonWybierzFolder;
        private System.Windows.Forms.TextBox textBoxFolderDysk;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelWyslij;
        private System.Windows.Forms.Label labelZglosBlad;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label labelWyslijSugestie;
        private System.Windows.Forms.LinkLabel labelWersja;
        private System.Windows.Forms.LinkLabel linkLabelKup;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TextBox textBoxNazwaPlikuDysk;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label labelPozostaloCzasu;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numericUpDownAutoImport;
        private System.Windows.Forms.CheckBox checkBoxTimer;
        private System.Windows.Forms.GroupBox groupBoxExpFtp;
        private System.Windows.Forms.CheckBox checkBoxEksportujNaFTP;
        private System.Windows.Forms.Button buttonFTP_Polacz;
        private System.Windows.Forms.TextBox textBoxFTP_Plik;
        private System.Windows.Forms.TextBox textBoxFTP_Haslo;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxFTP_Uzytkownik;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxFTP_Serwer;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox checkBoxEksportujNaDysk;
        private System.Windows.Forms.ComboBox comboBoxTwCena2;
        private System.Windows.Forms.ComboBox comboBoxTwCena1;
        private System.Windows.Forms.CheckBox checkBoxTwCena2;
        private System.Windows.Forms.CheckBox checkBoxTwCena1;
        private System.Windows.Forms.CheckBox checkBoxTwCenaKartotekowa;
        private System.Windows.Forms.CheckBox checkBoxTwUwagi;
        private System.Windows.Forms.CheckBox checkBoxTwGrupa;
        private System.Windows.Forms.CheckBox checkBoxTwObjetosc;
        private System.Windows.Forms.CheckBox checkBoxTwMasa;
        private System.Windows.Forms.CheckBox checkBoxTwStawkaVAT;
        private System.Windows.Forms.CheckBox checkBoxTwJm;
        private System.Windows.Forms.CheckBox checkBoxTwProducent;
        private System.Windows.Forms.CheckBox checkBoxTwDostawca;
        private System.Windows.Forms.CheckBox checkBoxTwSymbolUDostawcy;
        private System.Windows.Forms.CheckBox checkBoxTwCharakterystyka;
        private System.Windows.Forms.CheckBox checkBoxTwOpis;
        private System.Windows.Forms.CheckBox checkBoxTwKodKreskowy;
        private System.Windows.Forms.CheckBox checkBoxTwNazwa;
        private System.Windows.Forms.CheckBox checkBoxTwSymbol;
        private System.Windows.Forms.CheckBox checkBoxTwZdjecia;
        private System.Windows.Forms.CheckBox checkBoxTwPole8;
        private System.Windows.Forms.CheckBox checkBoxTwPole7;
        private System.Windows.Forms.CheckBox checkBoxTwPole6;
        private System.Windows.Forms.CheckBox checkBoxTwPole5;
        private System.Windows.Forms.CheckBox checkBoxTwPole4;
        private System.Windows.Forms.CheckBox checkBoxTwPole3;
        private System.Windows.Forms.CheckBox checkBoxTwPole2;
        private System.Windows.Forms.CheckBox checkBoxTwPole1;
        private System.Windows.Forms.CheckBox checkBoxTwStany;
        private System.Windows.Forms.ComboBox comboBoxTwMagazyny;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox groupBoxEksportKartoteki;
        private System.Windows.Forms.RadioButton radioButtonExpDoMobilnej;
        private System.Windows.Forms.RadioButton radioButtonExpDoSerwisuAukcyjnego;
        private System.Windows.Forms.RadioButton radioButtonExpDoSklepu;
        private System.Windows.Forms.RadioButton radioButtonExpWszystkie;
        private System.Windows.Forms.GroupBox groupBoxDaneTowarow;
        private System.Windows.Forms.ListView listViewLogi;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.CheckBox checkBoxFTP_SSL;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBoxCechyTw;
        private System.Windows.Forms.ComboBox comboBoxGrupyTw;
        private System.Windows.Forms.RadioButton radioButtonExpCecha;
        private System.Windows.Forms.RadioButton radioButtonExpGrupa;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox checkBoxNieNadpisuj;
        private System.Windows.Forms.CheckBox checkBoxFtpXml;
        private System.Windows.Forms.CheckBox checkBoxFtpCSV;
        private System.Windows.Forms.CheckBox checkBoxFtpExcel;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.CheckBox checkBoxDyskXml;
        private System.Windows.Forms.CheckBox checkBoxDyskCsv;
        private System.Windows.Forms.CheckBox checkBoxDyskExcel;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox checkBoxNieEksportujZerowych;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.GroupBox groupBoxMagazyny;
        private System.Windows.Forms.DataGridView dataGridViewMagazyny;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private System.Windows.Forms.CheckBox checkBoxTwStanyTylkoInfoTakNie;
        private System.Windows.Forms.CheckBox checkBoxTwPomniejszajORezerwacje;
        private System.Windows.Forms.CheckBox checkBoxTwCenyBrutto;

        /// <summary>
        /// Returns ids of items that are not blocked, ordered by symbol, using one of three filters
        /// chosen by priority. An active feature filter with a non-blank name wins even if the name
        /// is unknown: PobierzIdCechy then gives -1, the idCechy &gt; 0 check fails and the list
        /// comes back empty instead of falling through to the group or channel filter. The group
        /// filter works the same way.
        /// </summary>
        private List<int> getTwDoEksportu()
        {
            List<int> result = new List<int>();

            if (this.uiSettings.ExpCecha && !String.IsNullOrWhiteSpace(this.uiSettings.ExpCechaNazwa))
            {
                int idCechy = this.PobierzIdCechy(this.uiSettings.ExpCechaNazwa);
                // PobierzIdCechy returns -1 when no feature has this name, so only a real id adds
                // the join to the query.
                if (idCechy > 0)
                {
                    ADODB.Recordset rs = new ADODB.Recordset();
                    // The join to tw_CechaTw keeps only items that carry the chosen feature; the
                    // id is an int, so putting it into the SQL text cannot change the query's
                    // shape.
                    string sql = "SELECT t.tw_Id FROM tw__Towar t JOIN tw_CechaTw c ON t.tw_Id = c.cht_IdTowar WHERE tw_Zablokowany=0 AND c.cht_IdCecha = " + idCechy.ToString() + " ORDER BY t.tw_Symbol";

                    rs.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
                    rs.Open(sql, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly);

                    while (!rs.EOF)
                    {
                        result.Add((int)rs.Fields["tw_Id"].Value);
                        rs.MoveNext();
                    }
                    rs.Close();
                }
            }
            else if (this.uiSettings.ExpGrupa && !String.IsNullOrWhiteSpace(this.uiSettings.ExpGrupaNazwa))
            {
                int idGrupy = this.PobierzIdGrupy(this.uiSettings.ExpGrupaNazwa);
                // -1 from PobierzIdGrupy means the group name was not found, and the result then
                // stays empty.
                if (idGrupy > 0)
                {
                    ADODB.Recordset rs = new ADODB.Recordset();
                    string sql = "SELECT tw_Id FROM tw__Towar WHERE tw_Zablokowany=0 AND tw_IdGrupa=" + idGrupy.ToString() + " ORDER BY tw_Symbol";

                    rs.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
                    rs.Open(sql, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly);

                    while (!rs.EOF)
                    {
                        result.Add((int)rs.Fields["tw_Id"].Value);
                        rs.MoveNext();
                    }
                    rs.Close();
                }
            }
            else
            {
                // Used when neither the feature filter nor the group filter is active, or when the
                // active one has a blank name.
                ADODB.Recordset rs = new ADODB.Recordset();
                string sql = "SELECT tw_Id, tw_Symbol FROM tw__Towar WHERE tw_Zablokowany=0";
                // At most one channel flag is applied, checked in this order, so if ExpDoSklepu
                // and ExpDoMobilnej are both set, only tw_SklepInternet is filtered. With no flag
                // set, every non-blocked item is returned.
                if (this.uiSettings.ExpDoSklepu) { sql += " AND tw_SklepInternet=1"; }
                else if (this.uiSettings.ExpDoSerwisuAukcyjnego) { sql += " AND tw_SerwisAukcyjny=1"; }
                else if (this.uiSettings.ExpDoMobilnej) { sql += " AND tw_SprzedazMobilna=1"; }

                // Added after the optional channel condition so that the ORDER BY always ends the
                // statement.
                sql += " ORDER BY tw_Symbol";

                rs.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
                rs.Open(sql, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly);

                while (!rs.EOF)
                {
                    result.Add((int)rs.Fields["tw_Id"].Value);
                    rs.MoveNext();
                }
                rs.Close();
            }

            return result;
        }

        /// <summary>
        /// Static, so subConn must be a static member for this method to reach it. Reads only the
        /// first matching row; an unknown id gives "".
        /// </summary>
        private static string getRabatNazwa(int id)
        {
            string rabatNazwa = "";

            ADODB.Recordset rs = new ADODB.Recordset();
            string sql = "SELECT rt_Nazwa FROM sl_Rabat WHERE rt_id = " + id.ToString();

            rs.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
            rs.Open(sql, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly);

            // The loop body runs at most once because of the break, so it behaves like an if on
            // the first row.
            while (!rs.EOF)
            {
                rabatNazwa = rs.Fields["rt_Nazwa"].Value.ToString();
                break;
            }
            rs.Close();

            return rabatNazwa;
        }

        /// <summary>
        /// Looks up a feature name by id. An id with no row in sl_CechaTw gives an empty string.
        /// </summary>
        private string getNazwaCechy(int id)
        {
            string cechaNazwa = "";

            ADODB.Recordset rs = new ADODB.Recordset();
            string sql = "SELECT ctw_Nazwa FROM sl_CechaTw WHERE ctw_Id = " + id.ToString();

            rs.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
            rs.Open(sql, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly);

            while (!rs.EOF)
            {
                cechaNazwa = rs.Fields["ctw_Nazwa"].Value.ToString();
                break;
            }
            rs.Close();

            return cechaNazwa;
        }

        /// <summary>
        /// Reverse of getNazwaCechy: finds a feature id by its exact name, returning -1 when there
        /// is no match. If several rows share the name, every row is read and the last one's id is
        /// kept. Any failure is rethrown as a new Exception with a Polish prefix, and the original
        /// stays as InnerException.
        /// </summary>
        public int PobierzIdCechy(string nazwa)
        {
            int idCechy = -1;
            try
            {
                // Doubling single quotes keeps the name inside the SQL string literal, e.g. O'Neil
                // becomes 'O''Neil'. A null name throws here, and the catch below rewraps it.
                nazwa = nazwa.Replace("'", "''");

                ADODB.Recordset rs = new ADODB.Recordset();
                string sql = "SELECT ctw_Id FROM sl_CechaTw WHERE ctw_Nazwa = '" + nazwa + "'";

                rs.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
                rs.Open(sql, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly);

                // Unlike the single-row helpers, this loop walks every row, so a duplicate name
                // ends with the last id read.
                while (!rs.EOF)
                {
                    idCechy = (int)rs.Fields["ctw_Id"].Value;
                    rs.MoveNext();
                }
                rs.Close();

            }
            catch (Exception ex) { throw new Exception("Błąd pobierania cechy: " + ex.Message, ex); }
            return idCechy;
        }

        /// <summary>
        /// Same pattern as PobierzIdCechy for product groups: exact name match, -1 when not found,
        /// last row wins on duplicates, and errors are wrapped with a group-specific message.
        /// </summary>
        public int PobierzIdGrupy(string nazwa)
        {
            int idGrupy = -1;
            try
            {
                nazwa = nazwa.Replace("'", "''");

                ADODB.Recordset rs = new ADODB.Recordset();
                string sql = "SELECT grt_Id FROM sl_GrupaTw WHERE grt_Nazwa = '" + nazwa + "'";

                rs.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
                rs.Open(sql, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly);

                while (!rs.EOF)
                {
                    idGrupy = (int)rs.Fields["grt_Id"].Value;
                    rs.MoveNext();
                }
                rs.Close();

            }
            catch (Exception ex) { throw new Exception("Błąd pobierania grupy: " + ex.Message, ex); }
            return idGrupy;
        }
        /// <summary>
        /// Copies the eight custom field labels and the ten price level names from the first
        /// tw_Parametr row into the shared twParametry object. If the table has no rows,
        /// twParametry keeps whatever values it held before. Callers that need these labels must
        /// run this first.
        /// </summary>
        private void getTwParametry()
        {
            ADODB.Recordset rs = new ADODB.Recordset();
            string sql = @"SELECT twp_Nazwa1
                                      ,twp_Nazwa2
                                      ,twp_Nazwa3
                                      ,twp_Nazwa4
                                      ,twp_Nazwa5
                                      ,twp_Nazwa6
                                      ,twp_Nazwa7
                                      ,twp_Nazwa8
                                      ,twp_NazwaCeny1
                                      ,twp_NazwaCeny2
                                      ,twp_NazwaCeny3
                                      ,twp_NazwaCeny4
                                      ,twp_NazwaCeny5
                                      ,twp_NazwaCeny6
                                      ,twp_NazwaCeny7
                                      ,twp_NazwaCeny8
                                      ,twp_NazwaCeny9
                                      ,twp_NazwaCeny10
                            FROM tw_Parametr";

            rs.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
            rs.Open(sql, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly);

            while (!rs.EOF)
            {
                // The null-conditional ?.ToString() gives null rather than throwing when a field
                // value comes back as a null reference.
                twParametry.NazwaPW1 = rs.Fields["twp_Nazwa1"].Value?.ToString();
                twParametry.NazwaPW2 = rs.Fields["twp_Nazwa2"].Value?.ToString();
                twParametry.NazwaPW3 = rs.Fields["twp_Nazwa3"].Value?.ToString();
                twParametry.NazwaPW4 = rs.Fields["twp_Nazwa4"].Value?.ToString();
                twParametry.NazwaPW5 = rs.Fields["twp_Nazwa5"].Value?.ToString();
                twParametry.NazwaPW6 = rs.Fields["twp_Nazwa6"].Value?.ToString();
                twParametry.NazwaPW7 = rs.Fields["twp_Nazwa7"].Value?.ToString();
                twParametry.NazwaPW8 = rs.Fields["twp_Nazwa8"].Value?.ToString();
                twParametry.Cena1 = rs.Fields["twp_NazwaCeny1"].Value?.ToString();
                twParametry.Cena2 = rs.Fields["twp_NazwaCeny2"].Value?.ToString();
                twParametry.Cena3 = rs.Fields["twp_NazwaCeny3"].Value?.ToString();
                twParametry.Cena4 = rs.Fields["twp_NazwaCeny4"].Value?.ToString();
                twParametry.Cena5 = rs.Fields["twp_NazwaCeny5"].Value?.ToString();
                twParametry.Cena6 = rs.Fields["twp_NazwaCeny6"].Value?.ToString();
                twParametry.Cena7 = rs.Fields["twp_NazwaCeny7"].Value?.ToString();
                twParametry.Cena8 = rs.Fields["twp_NazwaCeny8"].Value?.ToString();
                twParametry.Cena9 = rs.Fields["twp_NazwaCeny9"].Value?.ToString();
                twParametry.Cena10 = rs.Fields["twp_NazwaCeny10"].Value?.ToString();
                // Only the first row is used; the break stops any further rows from overwriting
                // the labels.
                break;
            }
            rs.Close();
        }

        /// <summary>
        /// Group name for an id, or "" when the id has no row in sl_GrupaTw.
        /// </summary>
        private string getNazwaGrupa(int id)
        {
            string grupaNazwa = "";

            ADODB.Recordset rs = new ADODB.Recordset();
            string sql = "SELECT grt_Nazwa FROM sl_GrupaTw WHERE grt_Id = " + id.ToString();

            rs.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
            rs.Open(sql, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly);

            while (!rs.EOF)
            {
                grupaNazwa = rs.Fields["grt_Nazwa"].Value.ToString();
                break;
            }
            rs.Close();

            return grupaNazwa;
        }

        /// <summary>
        /// Returns the vat_Stawka column as text for the given VAT id, or "" if the id does not
        /// exist; the caller gets the text form, not a number.
        /// </summary>
        private string getStawkaVat(int id)
        {
            string stawkaVat = "";

            ADODB.Recordset rs = new ADODB.Recordset();
            string sql = "SELECT vat_Stawka FROM sl_StawkaVAT WHERE vat_Id = " + id.ToString();

            rs.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
            rs.Open(sql, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly);

            while (!rs.EOF)
            {
                stawkaVat = rs.Fields["vat_Stawka"].Value.ToString();
                break;
            }
            rs.Close();

            return stawkaVat;
        }

        /// <summary>
        /// Returns the country code (krp_Kod) for an origin id, with "" for an unknown id.
        /// </summary>
        private string getKrajPochodzenia(int id)
        {
            string krajPoch = "";

            ADODB.Recordset rs = new ADODB.Recordset();
            string sql = "SELECT krp_Kod FROM sl_KrajPochodzenia WHERE krp_Id = " + id.ToString();

            rs.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
            rs.Open(sql, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly);

            while (!rs.EOF)
            {
                krajPoch = rs.Fields["krp_Kod"].Value.ToString();
                break;
            }
            rs.Close();

            return krajPoch;
        }

        /// <summary>
        /// Looks the supplier up in the contractor table and returns its symbol, or "" when the id
        /// matches no contractor.
        /// </summary>
        private string getSymbolDostawcy(int id)
        {
            string symbol = "";

            ADODB.Recordset rs = new ADODB.Recordset();
            string sql = "SELECT kh_Symbol FROM kh__Kontrahent WHERE kh_Id = " + id.ToString();

            rs.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
            rs.Open(sql, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly);

            while (!rs.EOF)
            {
                symbol = rs.Fields["kh_Symbol"].Value.ToString();
                break;
            }
            rs.Close();

            return symbol;
        }

        /// <summary>
        /// Stock of one item in one warehouse, or in all warehouses when idMag is 0 or less,
        /// because PobierzStan and PobierzIloscRezerwacji then drop the warehouse condition. With
        /// reservations subtracted, stock 10 and reserved 12 gives 0, not -2. Without that option
        /// the raw stock is returned unchanged, even if it is negative.
        /// </summary>
        public decimal WczytajStanSgt(int idTw, int idMag)
        {
            decimal result = this.PobierzStan(idTw, idMag);

            if (this.uiSettings.TwStany_PomniejszajORezerwacje)
            {
                decimal rez = this.PobierzIloscRezerwacji(idTw, idMag);
                if (result - rez >= 0)
                {
                    return result - rez;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return result;
            }
        }

        /// <summary>
        /// Sums stock over warehouses given by symbol, looking each symbol up in the magazyny list.
        /// Any unknown symbol throws and stops the whole sum. With reservations subtracted, each
        /// warehouse is clamped on its own: A with 5 stock and 2 reserved adds 3, B with 1 stock
        /// and 4 reserved adds 0, so the total is 3. Subtracting after summing would instead give 6
        /// - 6 = 0. An empty list returns 0.
        /// </summary>
        public decimal WczytajStanSgt(int idTw, List<string> wybraneMagazyny)
        {
            decimal result = 0;

            foreach(string mag in wybraneMagazyny)
            {
                // FirstOrDefault uses exact, case-sensitive string equality on Symbol; a duplicate
                // symbol in magazyny resolves to the first entry.
                Magazyn m = this.magazyny.FirstOrDefault(x => x.Symbol == mag);
                if (m == null) { throw new Exception("Nie znaleziono magazynu o symbolu: " + mag); }

                decimal roboczy = this.PobierzStan(idTw, m.Id);

                if (this.uiSettings.TwStany_PomniejszajORezerwacje)
                {
                    decimal rez = this.PobierzIloscRezerwacji(idTw, m.Id);
                    // A negative remainder is skipped rather than added, so one over-reserved
                    // warehouse cannot lower the total of the others.
                    if (roboczy - rez >= 0)
                    {
                        result += roboczy - rez;
                    }
                }
                else
                {
                    // Without the reservation option, negative per-warehouse stock is added as is
                    // and can reduce the total.
                    result += roboczy;
                }
            }

            return result;
        }
        /// <summary>
        /// Single-symbol form of the list overload: throws for an unknown symbol, clamps stock
        /// minus reservations at 0 when that option is on, and otherwise returns the raw stock.
        /// </summary>
        public decimal WczytajStanSgt(int idTw, string mag)
        {
                Magazyn m = this.magazyny.FirstOrDefault(x => x.Symbol == mag);
                if (m == null) { throw new Exception("Nie znaleziono magazynu o symbolu: " + mag); }

                decimal roboczy = this.PobierzStan(idTw, m.Id);

                if (this.uiSettings.TwStany_PomniejszajORezerwacje)
                {
                    decimal rez = this.PobierzIloscRezerwacji(idTw, m.Id);
                    if (roboczy - rez >= 0)
                    {
                        return roboczy - rez;
                    }
                else
                {
                    return 0;
                }
            }
                else
                {
                    return roboczy;
                }
        }

        /// <summary>
        /// Sums st_Stan over the tw_Stan rows of one item. A positive idMag limits the sum to that
        /// warehouse; 0 or a negative value sums all warehouses. An item with no stock rows gives
        /// 0.
        /// </summary>
        public decimal PobierzStan(int idTw, int idMag)
        {
            decimal result = 0;
            string robocze = "";

            if (idMag > 0)
            {
                // Starts with a space and AND so it can be appended directly after the st_TowId
                // condition.
                robocze = " AND st_MagId=" + idMag.ToString();
            }

            ADODB.Recordset rs = new ADODB.Recordset();
            string sql = "SELECT st_Stan, st_StanRez FROM tw_Stan WHERE st_TowId=" + idTw.ToString() + robocze;

            rs.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
            rs.Open(sql, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly);

            while (!rs.EOF)
            {
                // The cast to decimal needs the column value to arrive as a decimal; a null or a
                // different numeric type would throw here.
                result += (decimal)rs.Fields["st_Stan"].Value;
                rs.MoveNext();
            }
            rs.Close();

            return result;
        }

        /// <summary>
        /// Same query and warehouse rule as PobierzStan, but sums the reserved quantity st_StanRez;
        /// no rows gives 0.
        /// </summary>
        public decimal PobierzIloscRezerwacji(int idTw, int idMag)
        {
            decimal result = 0;
            string robocze = "";

            if (idMag > 0)
            {
                robocze = " AND st_MagId=" + idMag.ToString();
            }

            ADODB.Recordset rs = new ADODB.Recordset();
            string sql = "SELECT st_Stan, st_StanRez FROM tw_Stan WHERE st_TowId=" + idTw.ToString() + robocze;

            rs.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
            rs.Open(sql, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly);

            while (!rs.EOF)
            {
                result += (decimal)rs.Fields["st_StanRez"].Value;
                rs.MoveNext();
            }
            rs.Close();

            return result;
        }

        /// <summary>
        /// Returns the largest number of feature rows any single item has in tw_CechaTw, or 0 when
        /// the table is empty. Only the first row is read, so the result depends on the ORDER BY
        /// putting the highest count first.
        /// </summary>
        private int IleMaxCech()
        {
            int ileMaxCech = 0;

            string query = "SELECT cht_IdTowar, COUNT(*) as 'sum' FROM [tw_CechaTw] GROUP BY [cht_IdTowar] ORDER BY 'sum' desc";
            ADODB.Recordset rs = new ADODB.Recordset();

            rs.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
            rs.Open(query, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly);

            while (!rs.EOF)
            {
                ileMaxCech = (int)rs.Fields["sum"].Value;
                break;
            }
            rs.Close();

            return ileMaxCech;
        }

        /// <summary>
        /// Same approach as IleMaxCech for tw_KodKreskowy: the count from the first row of the
        /// grouped query, or 0 with no rows.
        /// </summary>
        private int IleMaxKK()
        {
            int ileMaxKK = 0;

            string query = "SELECT kk_IdTowar, COUNT(*) as 'sum' FROM [tw_KodKreskowy] GROUP BY [kk_IdTowar] ORDER BY 'sum' desc";
            ADODB.Recordset rs = new ADODB.Recordset();

            rs.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
            rs.Open(query, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly);

            while (!rs.EOF)
            {
                ileMaxKK = (int)rs.Fields["sum"].Value;
                break;
            }
            rs.Close();

            return ileMaxKK;
        }

        /// <summary>
        /// Same approach for tw_JednMiary, grouped by jm_IdTowar; the first row's count is taken,
        /// or 0 when there are none.
        /// </summary>
        private int IleMaxDodatkowychJm()
        {
            int ileMaxDodJM = 0;

            string query = "SELECT jm_IdTowar, COUNT(*) as 'sum' FROM [tw_JednMiary] GROUP BY [jm_IdTowar] ORDER BY 'sum' desc";
            ADODB.Recordset rs = new ADODB.Recordset();

            rs.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
            rs.Open(query, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly);

            while (!rs.EOF)
            {
                ileMaxDodJM = (int)rs.Fields["sum"].Value;
                break;
            }
            rs.Close();

            return ileMaxDodJM;
        }

        /// <summary>
        /// Collects the distinct non-empty ob_NumerSeryjny values found on document positions for
        /// one item. The literal '(z wielu dostaw)' is excluded as well. The list is empty when the
        /// item has none. No ORDER BY is given, so the order follows the database.
        /// </summary>
        private List<string> getKodyDostaw(int idTw)
        {
            List<string> result = new List<string>();

            ADODB.Recordset rs = new ADODB.Recordset();
            string sql = "SELECT DISTINCT ob_NumerSeryjny, ob_TowId FROM dok_Pozycja WHERE ob_TowId = " + idTw.ToString() +
                " and ob_NumerSeryjny != '' and ob_NumerSeryjny is not null and ob_NumerSeryjny != '(z wielu dostaw)'";


            rs.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
            rs.Open(sql, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly);

            while (!rs.EOF)
            {
                result.Add(rs.Fields["ob_NumerSeryjny"].Value.ToString());
                rs.MoveNext();
            }
            rs.Close();

            return result;
        }

        /// <summary>
        /// Name from the first adr__Ewid row with adr_TypAdresu = 8, or "" if there is no such row;
        /// getNipPodmiotu reads the NIP column of the same query.
        /// </summary>
        private string getNazwaPodmiotu()
        {
            string nazwa = "";
            ADODB.Recordset rs = new ADODB.Recordset();
            string sql = "SELECT adr_Nazwa, adr_NIP FROM adr__Ewid WHERE adr_TypAdresu = 8";


            rs.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
            rs.Open(sql, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly);

            while (!rs.EOF)
            {
                nazwa = rs.Fields["adr_Nazwa"].Value.ToString();
                
                break;
            }
            rs.Close();

            return nazwa;
        }

        /// <summary>
        /// Used by CzyPoprawnyNIP as a fallback when the session object has no NIP; returns "" when
        /// no row matches.
        /// </summary>
        private string getNipPodmiotu()
        {
            string nip = "";
            ADODB.Recordset rs = new ADODB.Recordset();
            string sql = "SELECT adr_Nazwa, adr_NIP FROM adr__Ewid WHERE adr_TypAdresu = 8";


            rs.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
            rs.Open(sql, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly);

            while (!rs.EOF)
            {
                nip = rs.Fields["adr_NIP"].Value.ToString();
                break;
            }
            rs.Close();

            return nip;
        }

        /// <summary>
        /// Replaces each of \ / : * ? " ' &lt; &gt; | with an underscore so the text can be used in
        /// a file name, e.g. a/b:c becomes a_b_c. Other characters pass through, and a null input
        /// throws.
        /// </summary>
        private string usunSpecjalne(string input)
        {
            return input.Replace('\\', '_').Replace('/', '_').Replace(':', '_').Replace('*', '_').Replace('?', '_').Replace('"', '_').Replace('\'', '_').Replace('<', '_').Replace('>', '_').Replace('|', '_');
        }

        /// <summary>
        /// Returns true when the given NIP equals the entity's NIP after hyphens are removed from
        /// both, e.g. 123-456-78-90 matches 1234567890. The exact string "demo" is also accepted.
        /// The result is false when sub is null, when the numbers differ, or when any step throws,
        /// including a null argument.
        /// </summary>
        public bool CzyPoprawnyNIP(string nip)
        {

            if (this.sub != null)
            {
                try
                {
                    string _nip = "";
                    // The NIP from sub is preferred; the database query runs only when that
                    // property is null.
                    if (this.sub.DanePodmiotu.NIP != null)
                    {
                        _nip = this.sub.DanePodmiotu.NIP;
                    }
                    else
                    {
                        _nip = this.getNipPodmiotu();
                    }
                    // Only hyphens are removed, so spaces or other separators still make otherwise
                    // equal numbers differ.
                    _nip = _nip.Replace("-", string.Empty);
                    nip = nip.Replace("-", string.Empty);

                    // The comparison is ordinal and case-sensitive, so "Demo" does not pass.
                    if (_nip.Equals(nip) || nip.Equals("demo"))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception) { return false; }
            }
            return false;
        }
    }
}
