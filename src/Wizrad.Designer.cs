namespace zensatia
{
    partial class Wizrad
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (isZenrilor)
                System.Windows.Forms.Application.Exit();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wizrad));
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBoxEksportKartoteki = new System.Windows.Forms.GroupBox();
            this.radioButtonExpWszystkie = new System.Windows.Forms.RadioButton();
            this.radioButtonExpDoSklepu = new System.Windows.Forms.RadioButton();
            this.radioButtonExpDoSerwisuAukcyjnego = new System.Windows.Forms.RadioButton();
            this.radioButtonExpDoMobilnej = new System.Windows.Forms.RadioButton();
            this.radioButtonExpCecha = new System.Windows.Forms.RadioButton();
            this.comboBoxCechyTw = new System.Windows.Forms.ComboBox();
            this.radioButtonExpGrupa = new System.Windows.Forms.RadioButton();
            this.comboBoxGrupyTw = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBoxDaneTowarow = new System.Windows.Forms.GroupBox();
            this.checkBoxTwSymbol = new System.Windows.Forms.CheckBox();
            this.checkBoxTwNazwa = new System.Windows.Forms.CheckBox();
            this.checkBoxTwOpis = new System.Windows.Forms.CheckBox();
            this.checkBoxTwCharakterystyka = new System.Windows.Forms.CheckBox();
            this.checkBoxTwGrupa = new System.Windows.Forms.CheckBox();
            this.checkBoxTwUwagi = new System.Windows.Forms.CheckBox();
            this.checkBoxTwSymbolUDostawcy = new System.Windows.Forms.CheckBox();
            this.checkBoxTwDostawca = new System.Windows.Forms.CheckBox();
            this.checkBoxTwProducent = new System.Windows.Forms.CheckBox();
            this.checkBoxTwJm = new System.Windows.Forms.CheckBox();
            this.checkBoxTwStawkaVAT = new System.Windows.Forms.CheckBox();
            this.checkBoxTwKodKreskowy = new System.Windows.Forms.CheckBox();
            this.checkBoxTwMasa = new System.Windows.Forms.CheckBox();
            this.checkBoxTwObjetosc = new System.Windows.Forms.CheckBox();
            this.checkBoxTwCenaKartotekowa = new System.Windows.Forms.CheckBox();
            this.checkBoxTwCena1 = new System.Windows.Forms.CheckBox();
            this.comboBoxTwCena1 = new System.Windows.Forms.ComboBox();
            this.checkBoxTwCena2 = new System.Windows.Forms.CheckBox();
            this.comboBoxTwCena2 = new System.Windows.Forms.ComboBox();
            this.checkBoxTwCenyBrutto = new System.Windows.Forms.CheckBox();
            this.checkBoxTwZdjecia = new System.Windows.Forms.CheckBox();
            this.checkBoxTwPomniejszajORezerwacje = new System.Windows.Forms.CheckBox();
            this.checkBoxTwStanyTylkoInfoTakNie = new System.Windows.Forms.CheckBox();
            this.checkBoxTwStany = new System.Windows.Forms.CheckBox();
            this.comboBoxTwMagazyny = new System.Windows.Forms.ComboBox();
            this.checkBoxTwPole1 = new System.Windows.Forms.CheckBox();
            this.checkBoxTwPole2 = new System.Windows.Forms.CheckBox();
            this.checkBoxTwPole3 = new System.Windows.Forms.CheckBox();
            this.checkBoxTwPole4 = new System.Windows.Forms.CheckBox();
            this.checkBoxTwPole5 = new System.Windows.Forms.CheckBox();
            this.checkBoxTwPole6 = new System.Windows.Forms.CheckBox();
            this.checkBoxTwPole7 = new System.Windows.Forms.CheckBox();
            this.checkBoxTwPole8 = new System.Windows.Forms.CheckBox();
            this.groupBoxMagazyny = new System.Windows.Forms.GroupBox();
            this.dataGridViewMagazyny = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBoxExpDysk = new System.Windows.Forms.GroupBox();
            this.checkBoxEksportujNaDysk = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxFolderDysk = new System.Windows.Forms.TextBox();
            this.buttonWybierzFolder = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxNazwaPlikuDysk = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.checkBoxDyskExcel = new System.Windows.Forms.CheckBox();
            this.checkBoxDyskCsv = new System.Windows.Forms.CheckBox();
            this.checkBoxDyskXml = new System.Windows.Forms.CheckBox();
            this.groupBoxExpFtp = new System.Windows.Forms.GroupBox();
            this.checkBoxEksportujNaFTP = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxFTP_Serwer = new System.Windows.Forms.TextBox();
            this.checkBoxFTP_SSL = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxFTP_Uzytkownik = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxFTP_Haslo = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxFTP_Plik = new System.Windows.Forms.TextBox();
            this.buttonFTP_Polacz = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.checkBoxFtpExcel = new System.Windows.Forms.CheckBox();
            this.checkBoxFtpCSV = new System.Windows.Forms.CheckBox();
            this.checkBoxFtpXml = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBoxTimer = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownAutoImport = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.labelPozostaloCzasu = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checkBoxNieNadpisuj = new System.Windows.Forms.CheckBox();
            this.checkBoxNieEksportujZerowych = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonEksportuj = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.statusLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listViewLogi = new System.Windows.Forms.ListView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.linkLabelKup = new System.Windows.Forms.LinkLabel();
            this.labelWersja = new System.Windows.Forms.LinkLabel();
            this.panelWyslij = new System.Windows.Forms.Panel();
            this.labelZglosBlad = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.labelWyslijSugestie = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBoxEksportKartoteki.SuspendLayout();
            this.groupBoxDaneTowarow.SuspendLayout();
            this.groupBoxMagazyny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMagazyny)).BeginInit();
            this.groupBoxExpDysk.SuspendLayout();
            this.groupBoxExpFtp.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoImport)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelWyslij.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "ZENRILOR - eksporter stanów magazynowych";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label2);
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(620, 40);
            this.panel2.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(12, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(470, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Eksport kartotek i stanów magazynowych z Subiekta GT do plików Excel, CSV i XML";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Silver;
            this.panel3.Location = new System.Drawing.Point(0, 40);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(620, 1);
            this.panel3.TabIndex = 1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(12, 50);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(596, 340);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBoxEksportKartoteki);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(588, 314);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Text = "Kartoteki do eksportu";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBoxDaneTowarow);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(588, 314);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Dane towarów";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.groupBoxMagazyny);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(588, 314);
            this.tabPage5.TabIndex = 2;
            this.tabPage5.Text = "Magazyny";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBoxExpDysk);
            this.tabPage1.Controls.Add(this.groupBoxExpFtp);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(588, 314);
            this.tabPage1.TabIndex = 3;
            this.tabPage1.Text = "Miejsca docelowe eksportu";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox3);
            this.tabPage3.Controls.Add(this.groupBox4);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(588, 314);
            this.tabPage3.TabIndex = 4;
            this.tabPage3.Text = "Ustawienia";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBoxEksportKartoteki
            // 
            this.groupBoxEksportKartoteki.Controls.Add(this.radioButtonExpWszystkie);
            this.groupBoxEksportKartoteki.Controls.Add(this.radioButtonExpDoSklepu);
            this.groupBoxEksportKartoteki.Controls.Add(this.radioButtonExpDoSerwisuAukcyjnego);
            this.groupBoxEksportKartoteki.Controls.Add(this.radioButtonExpDoMobilnej);
            this.groupBoxEksportKartoteki.Controls.Add(this.radioButtonExpCecha);
            this.groupBoxEksportKartoteki.Controls.Add(this.comboBoxCechyTw);
            this.groupBoxEksportKartoteki.Controls.Add(this.radioButtonExpGrupa);
            this.groupBoxEksportKartoteki.Controls.Add(this.comboBoxGrupyTw);
            this.groupBoxEksportKartoteki.Controls.Add(this.label12);
            this.groupBoxEksportKartoteki.Location = new System.Drawing.Point(6, 6);
            this.groupBoxEksportKartoteki.Name = "groupBoxEksportKartoteki";
            this.groupBoxEksportKartoteki.Size = new System.Drawing.Size(576, 300);
            this.groupBoxEksportKartoteki.TabIndex = 0;
            this.groupBoxEksportKartoteki.TabStop = false;
            this.groupBoxEksportKartoteki.Text = "Eksportuj kartoteki";
            // 
            // radioButtonExpWszystkie
            // 
            this.radioButtonExpWszystkie.AutoSize = true;
            this.radioButtonExpWszystkie.Checked = true;
            this.radioButtonExpWszystkie.Location = new System.Drawing.Point(15, 25);
            this.radioButtonExpWszystkie.Name = "radioButtonExpWszystkie";
            this.radioButtonExpWszystkie.Size = new System.Drawing.Size(72, 17);
            this.radioButtonExpWszystkie.TabIndex = 0;
            this.radioButtonExpWszystkie.TabStop = true;
            this.radioButtonExpWszystkie.Text = "Wszystkie";
            this.radioButtonExpWszystkie.UseVisualStyleBackColor = true;
            this.radioButtonExpWszystkie.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // radioButtonExpDoSklepu
            // 
            this.radioButtonExpDoSklepu.AutoSize = true;
            this.radioButtonExpDoSklepu.Location = new System.Drawing.Point(15, 50);
            this.radioButtonExpDoSklepu.Name = "radioButtonExpDoSklepu";
            this.radioButtonExpDoSklepu.Size = new System.Drawing.Size(212, 17);
            this.radioButtonExpDoSklepu.TabIndex = 1;
            this.radioButtonExpDoSklepu.Text = "Przeznaczone do sklepu internetowego";
            this.radioButtonExpDoSklepu.UseVisualStyleBackColor = true;
            this.radioButtonExpDoSklepu.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // radioButtonExpDoSerwisuAukcyjnego
            // 
            this.radioButtonExpDoSerwisuAukcyjnego.AutoSize = true;
            this.radioButtonExpDoSerwisuAukcyjnego.Location = new System.Drawing.Point(15, 75);
            this.radioButtonExpDoSerwisuAukcyjnego.Name = "radioButtonExpDoSerwisuAukcyjnego";
            this.radioButtonExpDoSerwisuAukcyjnego.Size = new System.Drawing.Size(204, 17);
            this.radioButtonExpDoSerwisuAukcyjnego.TabIndex = 2;
            this.radioButtonExpDoSerwisuAukcyjnego.Text = "Przeznaczone do serwisu aukcyjnego";
            this.radioButtonExpDoSerwisuAukcyjnego.UseVisualStyleBackColor = true;
            this.radioButtonExpDoSerwisuAukcyjnego.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // radioButtonExpDoMobilnej
            // 
            this.radioButtonExpDoMobilnej.AutoSize = true;
            this.radioButtonExpDoMobilnej.Location = new System.Drawing.Point(15, 100);
            this.radioButtonExpDoMobilnej.Name = "radioButtonExpDoMobilnej";
            this.radioButtonExpDoMobilnej.Size = new System.Drawing.Size(205, 17);
            this.radioButtonExpDoMobilnej.TabIndex = 3;
            this.radioButtonExpDoMobilnej.Text = "Przeznaczone do sprzedaży mobilnej";
            this.radioButtonExpDoMobilnej.UseVisualStyleBackColor = true;
            this.radioButtonExpDoMobilnej.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // radioButtonExpCecha
            // 
            this.radioButtonExpCecha.AutoSize = true;
            this.radioButtonExpCecha.Location = new System.Drawing.Point(15, 125);
            this.radioButtonExpCecha.Name = "radioButtonExpCecha";
            this.radioButtonExpCecha.Size = new System.Drawing.Size(116, 17);
            this.radioButtonExpCecha.TabIndex = 4;
            this.radioButtonExpCecha.Text = "Posiadające cechę:";
            this.radioButtonExpCecha.UseVisualStyleBackColor = true;
            this.radioButtonExpCecha.CheckedChanged += new System.EventHandler(this.radioButtonExpCecha_CheckedChanged);
            // 
            // comboBoxCechyTw
            // 
            this.comboBoxCechyTw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCechyTw.Enabled = false;
            this.comboBoxCechyTw.FormattingEnabled = true;
            this.comboBoxCechyTw.Location = new System.Drawing.Point(230, 124);
            this.comboBoxCechyTw.Name = "comboBoxCechyTw";
            this.comboBoxCechyTw.Size = new System.Drawing.Size(250, 21);
            this.comboBoxCechyTw.TabIndex = 5;
            this.comboBoxCechyTw.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // radioButtonExpGrupa
            // 
            this.radioButtonExpGrupa.AutoSize = true;
            this.radioButtonExpGrupa.Location = new System.Drawing.Point(15, 150);
            this.radioButtonExpGrupa.Name = "radioButtonExpGrupa";
            this.radioButtonExpGrupa.Size = new System.Drawing.Size(115, 17);
            this.radioButtonExpGrupa.TabIndex = 6;
            this.radioButtonExpGrupa.Text = "Należące do grupy:";
            this.radioButtonExpGrupa.UseVisualStyleBackColor = true;
            this.radioButtonExpGrupa.CheckedChanged += new System.EventHandler(this.radioButtonExpGrupa_CheckedChanged);
            // 
            // comboBoxGrupyTw
            // 
            this.comboBoxGrupyTw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGrupyTw.Enabled = false;
            this.comboBoxGrupyTw.FormattingEnabled = true;
            this.comboBoxGrupyTw.Location = new System.Drawing.Point(230, 149);
            this.comboBoxGrupyTw.Name = "comboBoxGrupyTw";
            this.comboBoxGrupyTw.Size = new System.Drawing.Size(250, 21);
            this.comboBoxGrupyTw.TabIndex = 7;
            this.comboBoxGrupyTw.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 185);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(219, 13);
            this.label12.TabIndex = 8;
            this.label12.Text = "Kartoteki zablokowane nie są eksportowane.";
            // 
            // groupBoxDaneTowarow
            // 
            this.groupBoxDaneTowarow.Controls.Add(this.checkBoxTwSymbol);
            this.groupBoxDaneTowarow.Controls.Add(this.checkBoxTwNazwa);
            this.groupBoxDaneTowarow.Controls.Add(this.checkBoxTwOpis);
            this.groupBoxDaneTowarow.Controls.Add(this.checkBoxTwCharakterystyka);
            this.groupBoxDaneTowarow.Controls.Add(this.checkBoxTwGrupa);
            this.groupBoxDaneTowarow.Controls.Add(this.checkBoxTwUwagi);
            this.groupBoxDaneTowarow.Controls.Add(this.checkBoxTwSymbolUDostawcy);
            this.groupBoxDaneTowarow.Controls.Add(this.checkBoxTwDostawca);
            this.groupBoxDaneTowarow.Controls.Add(this.checkBoxTwProducent);
            this.groupBoxDaneTowarow.Controls.Add(this.checkBoxTwJm);
            this.groupBoxDaneTowarow.Controls.Add(this.checkBoxTwStawkaVAT);
            this.groupBoxDaneTowarow.Controls.Add(this.checkBoxTwKodKreskowy);
            this.groupBoxDaneTowarow.Controls.Add(this.checkBoxTwMasa);
            this.groupBoxDaneTowarow.Controls.Add(this.checkBoxTwObjetosc);
            this.groupBoxDaneTowarow.Controls.Add(this.checkBoxTwCenaKartotekowa);
            this.groupBoxDaneTowarow.Controls.Add(this.checkBoxTwCena1);
            this.groupBoxDaneTowarow.Controls.Add(this.comboBoxTwCena1);
            this.groupBoxDaneTowarow.Controls.Add(this.checkBoxTwCena2);
            this.groupBoxDaneTowarow.Controls.Add(this.comboBoxTwCena2);
            this.groupBoxDaneTowarow.Controls.Add(this.checkBoxTwCenyBrutto);
            this.groupBoxDaneTowarow.Controls.Add(this.checkBoxTwZdjecia);
            this.groupBoxDaneTowarow.Controls.Add(this.checkBoxTwPomniejszajORezerwacje);
            this.groupBoxDaneTowarow.Controls.Add(this.checkBoxTwStanyTylkoInfoTakNie);
            this.groupBoxDaneTowarow.Controls.Add(this.checkBoxTwStany);
            this.groupBoxDaneTowarow.Controls.Add(this.comboBoxTwMagazyny);
            this.groupBoxDaneTowarow.Controls.Add(this.checkBoxTwPole1);
            this.groupBoxDaneTowarow.Controls.Add(this.checkBoxTwPole2);
            this.groupBoxDaneTowarow.Controls.Add(this.checkBoxTwPole3);
            this.groupBoxDaneTowarow.Controls.Add(this.checkBoxTwPole4);
            this.groupBoxDaneTowarow.Controls.Add(this.checkBoxTwPole5);
            this.groupBoxDaneTowarow.Controls.Add(this.checkBoxTwPole6);
            this.groupBoxDaneTowarow.Controls.Add(this.checkBoxTwPole7);
            this.groupBoxDaneTowarow.Controls.Add(this.checkBoxTwPole8);
            this.groupBoxDaneTowarow.Location = new System.Drawing.Point(6, 6);
            this.groupBoxDaneTowarow.Name = "groupBoxDaneTowarow";
            this.groupBoxDaneTowarow.Size = new System.Drawing.Size(576, 300);
            this.groupBoxDaneTowarow.TabIndex = 0;
            this.groupBoxDaneTowarow.TabStop = false;
            this.groupBoxDaneTowarow.Text = "Eksportuj dane towarów";
            // 
            // checkBoxTwSymbol
            // 
            this.checkBoxTwSymbol.AutoSize = true;
            this.checkBoxTwSymbol.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTwSymbol.Checked = true;
            this.checkBoxTwSymbol.Location = new System.Drawing.Point(15, 20);
            this.checkBoxTwSymbol.Name = "checkBoxTwSymbol";
            this.checkBoxTwSymbol.Size = new System.Drawing.Size(62, 17);
            this.checkBoxTwSymbol.TabIndex = 0;
            this.checkBoxTwSymbol.Text = "Symbol";
            this.checkBoxTwSymbol.UseVisualStyleBackColor = true;
            this.checkBoxTwSymbol.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxTwNazwa
            // 
            this.checkBoxTwNazwa.AutoSize = true;
            this.checkBoxTwNazwa.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTwNazwa.Checked = true;
            this.checkBoxTwNazwa.Location = new System.Drawing.Point(15, 42);
            this.checkBoxTwNazwa.Name = "checkBoxTwNazwa";
            this.checkBoxTwNazwa.Size = new System.Drawing.Size(55, 17);
            this.checkBoxTwNazwa.TabIndex = 1;
            this.checkBoxTwNazwa.Text = "Nazwa";
            this.checkBoxTwNazwa.UseVisualStyleBackColor = true;
            this.checkBoxTwNazwa.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxTwOpis
            // 
            this.checkBoxTwOpis.AutoSize = true;
            this.checkBoxTwOpis.Location = new System.Drawing.Point(15, 64);
            this.checkBoxTwOpis.Name = "checkBoxTwOpis";
            this.checkBoxTwOpis.Size = new System.Drawing.Size(48, 17);
            this.checkBoxTwOpis.TabIndex = 2;
            this.checkBoxTwOpis.Text = "Opis";
            this.checkBoxTwOpis.UseVisualStyleBackColor = true;
            this.checkBoxTwOpis.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxTwCharakterystyka
            // 
            this.checkBoxTwCharakterystyka.AutoSize = true;
            this.checkBoxTwCharakterystyka.Location = new System.Drawing.Point(15, 86);
            this.checkBoxTwCharakterystyka.Name = "checkBoxTwCharakterystyka";
            this.checkBoxTwCharakterystyka.Size = new System.Drawing.Size(125, 17);
            this.checkBoxTwCharakterystyka.TabIndex = 3;
            this.checkBoxTwCharakterystyka.Text = "Charakterystyka";
            this.checkBoxTwCharakterystyka.UseVisualStyleBackColor = true;
            this.checkBoxTwCharakterystyka.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxTwGrupa
            // 
            this.checkBoxTwGrupa.AutoSize = true;
            this.checkBoxTwGrupa.Location = new System.Drawing.Point(15, 108);
            this.checkBoxTwGrupa.Name = "checkBoxTwGrupa";
            this.checkBoxTwGrupa.Size = new System.Drawing.Size(55, 17);
            this.checkBoxTwGrupa.TabIndex = 4;
            this.checkBoxTwGrupa.Text = "Grupa";
            this.checkBoxTwGrupa.UseVisualStyleBackColor = true;
            this.checkBoxTwGrupa.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxTwUwagi
            // 
            this.checkBoxTwUwagi.AutoSize = true;
            this.checkBoxTwUwagi.Location = new System.Drawing.Point(15, 130);
            this.checkBoxTwUwagi.Name = "checkBoxTwUwagi";
            this.checkBoxTwUwagi.Size = new System.Drawing.Size(55, 17);
            this.checkBoxTwUwagi.TabIndex = 5;
            this.checkBoxTwUwagi.Text = "Uwagi";
            this.checkBoxTwUwagi.UseVisualStyleBackColor = true;
            this.checkBoxTwUwagi.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxTwSymbolUDostawcy
            // 
            this.checkBoxTwSymbolUDostawcy.AutoSize = true;
            this.checkBoxTwSymbolUDostawcy.Location = new System.Drawing.Point(15, 152);
            this.checkBoxTwSymbolUDostawcy.Name = "checkBoxTwSymbolUDostawcy";
            this.checkBoxTwSymbolUDostawcy.Size = new System.Drawing.Size(139, 17);
            this.checkBoxTwSymbolUDostawcy.TabIndex = 6;
            this.checkBoxTwSymbolUDostawcy.Text = "Symbol u dostawcy";
            this.checkBoxTwSymbolUDostawcy.UseVisualStyleBackColor = true;
            this.checkBoxTwSymbolUDostawcy.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxTwDostawca
            // 
            this.checkBoxTwDostawca.AutoSize = true;
            this.checkBoxTwDostawca.Location = new System.Drawing.Point(15, 174);
            this.checkBoxTwDostawca.Name = "checkBoxTwDostawca";
            this.checkBoxTwDostawca.Size = new System.Drawing.Size(76, 17);
            this.checkBoxTwDostawca.TabIndex = 7;
            this.checkBoxTwDostawca.Text = "Dostawca";
            this.checkBoxTwDostawca.UseVisualStyleBackColor = true;
            this.checkBoxTwDostawca.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxTwProducent
            // 
            this.checkBoxTwProducent.AutoSize = true;
            this.checkBoxTwProducent.Location = new System.Drawing.Point(15, 196);
            this.checkBoxTwProducent.Name = "checkBoxTwProducent";
            this.checkBoxTwProducent.Size = new System.Drawing.Size(83, 17);
            this.checkBoxTwProducent.TabIndex = 8;
            this.checkBoxTwProducent.Text = "Producent";
            this.checkBoxTwProducent.UseVisualStyleBackColor = true;
            this.checkBoxTwProducent.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxTwJm
            // 
            this.checkBoxTwJm.AutoSize = true;
            this.checkBoxTwJm.Location = new System.Drawing.Point(15, 218);
            this.checkBoxTwJm.Name = "checkBoxTwJm";
            this.checkBoxTwJm.Size = new System.Drawing.Size(125, 17);
            this.checkBoxTwJm.TabIndex = 9;
            this.checkBoxTwJm.Text = "Jednostka miary";
            this.checkBoxTwJm.UseVisualStyleBackColor = true;
            this.checkBoxTwJm.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxTwStawkaVAT
            // 
            this.checkBoxTwStawkaVAT.AutoSize = true;
            this.checkBoxTwStawkaVAT.Location = new System.Drawing.Point(15, 240);
            this.checkBoxTwStawkaVAT.Name = "checkBoxTwStawkaVAT";
            this.checkBoxTwStawkaVAT.Size = new System.Drawing.Size(90, 17);
            this.checkBoxTwStawkaVAT.TabIndex = 10;
            this.checkBoxTwStawkaVAT.Text = "Stawka VAT";
            this.checkBoxTwStawkaVAT.UseVisualStyleBackColor = true;
            this.checkBoxTwStawkaVAT.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxTwKodKreskowy
            // 
            this.checkBoxTwKodKreskowy.AutoSize = true;
            this.checkBoxTwKodKreskowy.Location = new System.Drawing.Point(15, 262);
            this.checkBoxTwKodKreskowy.Name = "checkBoxTwKodKreskowy";
            this.checkBoxTwKodKreskowy.Size = new System.Drawing.Size(104, 17);
            this.checkBoxTwKodKreskowy.TabIndex = 11;
            this.checkBoxTwKodKreskowy.Text = "Kod kreskowy";
            this.checkBoxTwKodKreskowy.UseVisualStyleBackColor = true;
            this.checkBoxTwKodKreskowy.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxTwMasa
            // 
            this.checkBoxTwMasa.AutoSize = true;
            this.checkBoxTwMasa.Location = new System.Drawing.Point(170, 20);
            this.checkBoxTwMasa.Name = "checkBoxTwMasa";
            this.checkBoxTwMasa.Size = new System.Drawing.Size(50, 17);
            this.checkBoxTwMasa.TabIndex = 12;
            this.checkBoxTwMasa.Text = "Masa";
            this.checkBoxTwMasa.UseVisualStyleBackColor = true;
            this.checkBoxTwMasa.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxTwObjetosc
            // 
            this.checkBoxTwObjetosc.AutoSize = true;
            this.checkBoxTwObjetosc.Location = new System.Drawing.Point(170, 42);
            this.checkBoxTwObjetosc.Name = "checkBoxTwObjetosc";
            this.checkBoxTwObjetosc.Size = new System.Drawing.Size(68, 17);
            this.checkBoxTwObjetosc.TabIndex = 13;
            this.checkBoxTwObjetosc.Text = "Objętość";
            this.checkBoxTwObjetosc.UseVisualStyleBackColor = true;
            this.checkBoxTwObjetosc.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxTwCenaKartotekowa
            // 
            this.checkBoxTwCenaKartotekowa.AutoSize = true;
            this.checkBoxTwCenaKartotekowa.Location = new System.Drawing.Point(170, 64);
            this.checkBoxTwCenaKartotekowa.Name = "checkBoxTwCenaKartotekowa";
            this.checkBoxTwCenaKartotekowa.Size = new System.Drawing.Size(109, 17);
            this.checkBoxTwCenaKartotekowa.TabIndex = 14;
            this.checkBoxTwCenaKartotekowa.Text = "Cena kartotekowa";
            this.checkBoxTwCenaKartotekowa.UseVisualStyleBackColor = true;
            this.checkBoxTwCenaKartotekowa.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxTwCena1
            // 
            this.checkBoxTwCena1.AutoSize = true;
            this.checkBoxTwCena1.Location = new System.Drawing.Point(170, 86);
            this.checkBoxTwCena1.Name = "checkBoxTwCena1";
            this.checkBoxTwCena1.Size = new System.Drawing.Size(87, 17);
            this.checkBoxTwCena1.TabIndex = 15;
            this.checkBoxTwCena1.Text = "Cena 1 netto:";
            this.checkBoxTwCena1.UseVisualStyleBackColor = true;
            this.checkBoxTwCena1.CheckedChanged += new System.EventHandler(this.checkBoxTwCena1_CheckedChanged);
            // 
            // comboBoxTwCena1
            // 
            this.comboBoxTwCena1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTwCena1.Enabled = false;
            this.comboBoxTwCena1.FormattingEnabled = true;
            this.comboBoxTwCena1.Location = new System.Drawing.Point(268, 84);
            this.comboBoxTwCena1.Name = "comboBoxTwCena1";
            this.comboBoxTwCena1.Size = new System.Drawing.Size(130, 21);
            this.comboBoxTwCena1.TabIndex = 16;
            this.comboBoxTwCena1.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // checkBoxTwCena2
            // 
            this.checkBoxTwCena2.AutoSize = true;
            this.checkBoxTwCena2.Location = new System.Drawing.Point(170, 108);
            this.checkBoxTwCena2.Name = "checkBoxTwCena2";
            this.checkBoxTwCena2.Size = new System.Drawing.Size(87, 17);
            this.checkBoxTwCena2.TabIndex = 17;
            this.checkBoxTwCena2.Text = "Cena 2 netto:";
            this.checkBoxTwCena2.UseVisualStyleBackColor = true;
            this.checkBoxTwCena2.CheckedChanged += new System.EventHandler(this.checkBoxTwCena2_CheckedChanged);
            // 
            // comboBoxTwCena2
            // 
            this.comboBoxTwCena2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTwCena2.Enabled = false;
            this.comboBoxTwCena2.FormattingEnabled = true;
            this.comboBoxTwCena2.Location = new System.Drawing.Point(268, 106);
            this.comboBoxTwCena2.Name = "comboBoxTwCena2";
            this.comboBoxTwCena2.Size = new System.Drawing.Size(130, 21);
            this.comboBoxTwCena2.TabIndex = 18;
            this.comboBoxTwCena2.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // checkBoxTwCenyBrutto
            // 
            this.checkBoxTwCenyBrutto.AutoSize = true;
            this.checkBoxTwCenyBrutto.Location = new System.Drawing.Point(170, 130);
            this.checkBoxTwCenyBrutto.Name = "checkBoxTwCenyBrutto";
            this.checkBoxTwCenyBrutto.Size = new System.Drawing.Size(110, 17);
            this.checkBoxTwCenyBrutto.TabIndex = 19;
            this.checkBoxTwCenyBrutto.Text = "Dodaj ceny brutto";
            this.checkBoxTwCenyBrutto.UseVisualStyleBackColor = true;
            this.checkBoxTwCenyBrutto.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxTwZdjecia
            // 
            this.checkBoxTwZdjecia.AutoSize = true;
            this.checkBoxTwZdjecia.Location = new System.Drawing.Point(170, 152);
            this.checkBoxTwZdjecia.Name = "checkBoxTwZdjecia";
            this.checkBoxTwZdjecia.Size = new System.Drawing.Size(150, 17);
            this.checkBoxTwZdjecia.TabIndex = 20;
            this.checkBoxTwZdjecia.Text = "Zdjęcia (folder \"zdjecia\")";
            this.checkBoxTwZdjecia.UseVisualStyleBackColor = true;
            this.checkBoxTwZdjecia.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxTwPomniejszajORezerwacje
            // 
            this.checkBoxTwPomniejszajORezerwacje.AutoSize = true;
            this.checkBoxTwPomniejszajORezerwacje.Location = new System.Drawing.Point(170, 196);
            this.checkBoxTwPomniejszajORezerwacje.Name = "checkBoxTwPomniejszajORezerwacje";
            this.checkBoxTwPomniejszajORezerwacje.Size = new System.Drawing.Size(180, 17);
            this.checkBoxTwPomniejszajORezerwacje.TabIndex = 21;
            this.checkBoxTwPomniejszajORezerwacje.Text = "Stany pomniejszone o rezerwacje";
            this.checkBoxTwPomniejszajORezerwacje.UseVisualStyleBackColor = true;
            this.checkBoxTwPomniejszajORezerwacje.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxTwStanyTylkoInfoTakNie
            // 
            this.checkBoxTwStanyTylkoInfoTakNie.AutoSize = true;
            this.checkBoxTwStanyTylkoInfoTakNie.Location = new System.Drawing.Point(170, 218);
            this.checkBoxTwStanyTylkoInfoTakNie.Name = "checkBoxTwStanyTylkoInfoTakNie";
            this.checkBoxTwStanyTylkoInfoTakNie.Size = new System.Drawing.Size(210, 17);
            this.checkBoxTwStanyTylkoInfoTakNie.TabIndex = 22;
            this.checkBoxTwStanyTylkoInfoTakNie.Text = "Stan tylko jako Dostepny / Niedostepny";
            this.checkBoxTwStanyTylkoInfoTakNie.UseVisualStyleBackColor = true;
            this.checkBoxTwStanyTylkoInfoTakNie.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxTwStany
            // 
            this.checkBoxTwStany.AutoSize = true;
            this.checkBoxTwStany.Location = new System.Drawing.Point(170, 240);
            this.checkBoxTwStany.Name = "checkBoxTwStany";
            this.checkBoxTwStany.Size = new System.Drawing.Size(110, 17);
            this.checkBoxTwStany.TabIndex = 23;
            this.checkBoxTwStany.Text = "Stany z magazynu:";
            this.checkBoxTwStany.UseVisualStyleBackColor = true;
            this.checkBoxTwStany.Visible = false;
            this.checkBoxTwStany.CheckedChanged += new System.EventHandler(this.checkBoxTwStany_CheckedChanged);
            // 
            // comboBoxTwMagazyny
            // 
            this.comboBoxTwMagazyny.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTwMagazyny.FormattingEnabled = true;
            this.comboBoxTwMagazyny.Location = new System.Drawing.Point(290, 238);
            this.comboBoxTwMagazyny.Name = "comboBoxTwMagazyny";
            this.comboBoxTwMagazyny.Size = new System.Drawing.Size(108, 21);
            this.comboBoxTwMagazyny.TabIndex = 24;
            this.comboBoxTwMagazyny.Visible = false;
            this.comboBoxTwMagazyny.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // checkBoxTwPole1
            // 
            this.checkBoxTwPole1.AutoSize = true;
            this.checkBoxTwPole1.Location = new System.Drawing.Point(420, 20);
            this.checkBoxTwPole1.Name = "checkBoxTwPole1";
            this.checkBoxTwPole1.Size = new System.Drawing.Size(53, 17);
            this.checkBoxTwPole1.TabIndex = 25;
            this.checkBoxTwPole1.Text = "Pole1";
            this.checkBoxTwPole1.UseVisualStyleBackColor = true;
            this.checkBoxTwPole1.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxTwPole2
            // 
            this.checkBoxTwPole2.AutoSize = true;
            this.checkBoxTwPole2.Location = new System.Drawing.Point(420, 42);
            this.checkBoxTwPole2.Name = "checkBoxTwPole2";
            this.checkBoxTwPole2.Size = new System.Drawing.Size(53, 17);
            this.checkBoxTwPole2.TabIndex = 26;
            this.checkBoxTwPole2.Text = "Pole2";
            this.checkBoxTwPole2.UseVisualStyleBackColor = true;
            this.checkBoxTwPole2.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxTwPole3
            // 
            this.checkBoxTwPole3.AutoSize = true;
            this.checkBoxTwPole3.Location = new System.Drawing.Point(420, 64);
            this.checkBoxTwPole3.Name = "checkBoxTwPole3";
            this.checkBoxTwPole3.Size = new System.Drawing.Size(53, 17);
            this.checkBoxTwPole3.TabIndex = 27;
            this.checkBoxTwPole3.Text = "Pole3";
            this.checkBoxTwPole3.UseVisualStyleBackColor = true;
            this.checkBoxTwPole3.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxTwPole4
            // 
            this.checkBoxTwPole4.AutoSize = true;
            this.checkBoxTwPole4.Location = new System.Drawing.Point(420, 86);
            this.checkBoxTwPole4.Name = "checkBoxTwPole4";
            this.checkBoxTwPole4.Size = new System.Drawing.Size(53, 17);
            this.checkBoxTwPole4.TabIndex = 28;
            this.checkBoxTwPole4.Text = "Pole4";
            this.checkBoxTwPole4.UseVisualStyleBackColor = true;
            this.checkBoxTwPole4.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxTwPole5
            // 
            this.checkBoxTwPole5.AutoSize = true;
            this.checkBoxTwPole5.Location = new System.Drawing.Point(420, 108);
            this.checkBoxTwPole5.Name = "checkBoxTwPole5";
            this.checkBoxTwPole5.Size = new System.Drawing.Size(53, 17);
            this.checkBoxTwPole5.TabIndex = 29;
            this.checkBoxTwPole5.Text = "Pole5";
            this.checkBoxTwPole5.UseVisualStyleBackColor = true;
            this.checkBoxTwPole5.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxTwPole6
            // 
            this.checkBoxTwPole6.AutoSize = true;
            this.checkBoxTwPole6.Location = new System.Drawing.Point(420, 130);
            this.checkBoxTwPole6.Name = "checkBoxTwPole6";
            this.checkBoxTwPole6.Size = new System.Drawing.Size(53, 17);
            this.checkBoxTwPole6.TabIndex = 30;
            this.checkBoxTwPole6.Text = "Pole6";
            this.checkBoxTwPole6.UseVisualStyleBackColor = true;
            this.checkBoxTwPole6.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxTwPole7
            // 
            this.checkBoxTwPole7.AutoSize = true;
            this.checkBoxTwPole7.Location = new System.Drawing.Point(420, 152);
            this.checkBoxTwPole7.Name = "checkBoxTwPole7";
            this.checkBoxTwPole7.Size = new System.Drawing.Size(53, 17);
            this.checkBoxTwPole7.TabIndex = 31;
            this.checkBoxTwPole7.Text = "Pole7";
            this.checkBoxTwPole7.UseVisualStyleBackColor = true;
            this.checkBoxTwPole7.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxTwPole8
            // 
            this.checkBoxTwPole8.AutoSize = true;
            this.checkBoxTwPole8.Location = new System.Drawing.Point(420, 174);
            this.checkBoxTwPole8.Name = "checkBoxTwPole8";
            this.checkBoxTwPole8.Size = new System.Drawing.Size(53, 17);
            this.checkBoxTwPole8.TabIndex = 32;
            this.checkBoxTwPole8.Text = "Pole8";
            this.checkBoxTwPole8.UseVisualStyleBackColor = true;
            this.checkBoxTwPole8.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // groupBoxMagazyny
            // 
            this.groupBoxMagazyny.Controls.Add(this.dataGridViewMagazyny);
            this.groupBoxMagazyny.Location = new System.Drawing.Point(6, 6);
            this.groupBoxMagazyny.Name = "groupBoxMagazyny";
            this.groupBoxMagazyny.Size = new System.Drawing.Size(576, 300);
            this.groupBoxMagazyny.TabIndex = 0;
            this.groupBoxMagazyny.TabStop = false;
            this.groupBoxMagazyny.Text = "Magazyny, z których eksportowane są stany";
            // 
            // dataGridViewMagazyny
            // 
            this.dataGridViewMagazyny.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewCheckBoxColumn2});
            this.dataGridViewMagazyny.AllowUserToAddRows = false;
            this.dataGridViewMagazyny.AllowUserToDeleteRows = false;
            this.dataGridViewMagazyny.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMagazyny.Location = new System.Drawing.Point(15, 20);
            this.dataGridViewMagazyny.Name = "dataGridViewMagazyny";
            this.dataGridViewMagazyny.RowHeadersVisible = false;
            this.dataGridViewMagazyny.Size = new System.Drawing.Size(546, 270);
            this.dataGridViewMagazyny.TabIndex = 0;
            this.dataGridViewMagazyny.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewMagazyny_CellValueChanged);
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Magazyn";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 300;
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.HeaderText = "Eksportuj";
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.Width = 100;
            // 
            // groupBoxExpDysk
            // 
            this.groupBoxExpDysk.Controls.Add(this.checkBoxEksportujNaDysk);
            this.groupBoxExpDysk.Controls.Add(this.label1);
            this.groupBoxExpDysk.Controls.Add(this.textBoxFolderDysk);
            this.groupBoxExpDysk.Controls.Add(this.buttonWybierzFolder);
            this.groupBoxExpDysk.Controls.Add(this.label4);
            this.groupBoxExpDysk.Controls.Add(this.textBoxNazwaPlikuDysk);
            this.groupBoxExpDysk.Controls.Add(this.label14);
            this.groupBoxExpDysk.Controls.Add(this.checkBoxDyskExcel);
            this.groupBoxExpDysk.Controls.Add(this.checkBoxDyskCsv);
            this.groupBoxExpDysk.Controls.Add(this.checkBoxDyskXml);
            this.groupBoxExpDysk.Location = new System.Drawing.Point(6, 6);
            this.groupBoxExpDysk.Name = "groupBoxExpDysk";
            this.groupBoxExpDysk.Size = new System.Drawing.Size(576, 124);
            this.groupBoxExpDysk.TabIndex = 0;
            this.groupBoxExpDysk.TabStop = false;
            this.groupBoxExpDysk.Text = "Dysk";
            // 
            // checkBoxEksportujNaDysk
            // 
            this.checkBoxEksportujNaDysk.AutoSize = true;
            this.checkBoxEksportujNaDysk.Location = new System.Drawing.Point(15, 20);
            this.checkBoxEksportujNaDysk.Name = "checkBoxEksportujNaDysk";
            this.checkBoxEksportujNaDysk.Size = new System.Drawing.Size(110, 17);
            this.checkBoxEksportujNaDysk.TabIndex = 0;
            this.checkBoxEksportujNaDysk.Text = "Eksportuj na dysk";
            this.checkBoxEksportujNaDysk.UseVisualStyleBackColor = true;
            this.checkBoxEksportujNaDysk.CheckedChanged += new System.EventHandler(this.checkBoxEksportujNaDysk_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Folder:";
            // 
            // textBoxFolderDysk
            // 
            this.textBoxFolderDysk.Location = new System.Drawing.Point(100, 45);
            this.textBoxFolderDysk.Name = "textBoxFolderDysk";
            this.textBoxFolderDysk.Size = new System.Drawing.Size(370, 20);
            this.textBoxFolderDysk.TabIndex = 2;
            // 
            // buttonWybierzFolder
            // 
            this.buttonWybierzFolder.Location = new System.Drawing.Point(476, 43);
            this.buttonWybierzFolder.Name = "buttonWybierzFolder";
            this.buttonWybierzFolder.Size = new System.Drawing.Size(90, 23);
            this.buttonWybierzFolder.TabIndex = 3;
            this.buttonWybierzFolder.Text = "Wybierz...";
            this.buttonWybierzFolder.UseVisualStyleBackColor = true;
            this.buttonWybierzFolder.Click += new System.EventHandler(this.buttonWybierzFolder_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 74);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Nazwa pliku:";
            // 
            // textBoxNazwaPlikuDysk
            // 
            this.textBoxNazwaPlikuDysk.Location = new System.Drawing.Point(100, 71);
            this.textBoxNazwaPlikuDysk.Name = "textBoxNazwaPlikuDysk";
            this.textBoxNazwaPlikuDysk.Size = new System.Drawing.Size(200, 20);
            this.textBoxNazwaPlikuDysk.TabIndex = 5;
            this.textBoxNazwaPlikuDysk.Leave += new System.EventHandler(this.textBoxNazwaPlikuDysk_Leave);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 99);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(69, 13);
            this.label14.TabIndex = 6;
            this.label14.Text = "Format pliku:";
            // 
            // checkBoxDyskExcel
            // 
            this.checkBoxDyskExcel.AutoSize = true;
            this.checkBoxDyskExcel.Location = new System.Drawing.Point(100, 98);
            this.checkBoxDyskExcel.Name = "checkBoxDyskExcel";
            this.checkBoxDyskExcel.Size = new System.Drawing.Size(79, 17);
            this.checkBoxDyskExcel.TabIndex = 7;
            this.checkBoxDyskExcel.Text = "Excel (xlsx)";
            this.checkBoxDyskExcel.UseVisualStyleBackColor = true;
            this.checkBoxDyskExcel.CheckedChanged += new System.EventHandler(this.checkBoxDyskFormatPliku_CheckedChanged);
            // 
            // checkBoxDyskCsv
            // 
            this.checkBoxDyskCsv.AutoSize = true;
            this.checkBoxDyskCsv.Location = new System.Drawing.Point(200, 98);
            this.checkBoxDyskCsv.Name = "checkBoxDyskCsv";
            this.checkBoxDyskCsv.Size = new System.Drawing.Size(47, 17);
            this.checkBoxDyskCsv.TabIndex = 8;
            this.checkBoxDyskCsv.Text = "CSV";
            this.checkBoxDyskCsv.UseVisualStyleBackColor = true;
            this.checkBoxDyskCsv.CheckedChanged += new System.EventHandler(this.checkBoxDyskFormatPliku_CheckedChanged);
            // 
            // checkBoxDyskXml
            // 
            this.checkBoxDyskXml.AutoSize = true;
            this.checkBoxDyskXml.Location = new System.Drawing.Point(270, 98);
            this.checkBoxDyskXml.Name = "checkBoxDyskXml";
            this.checkBoxDyskXml.Size = new System.Drawing.Size(48, 17);
            this.checkBoxDyskXml.TabIndex = 9;
            this.checkBoxDyskXml.Text = "XML";
            this.checkBoxDyskXml.UseVisualStyleBackColor = true;
            this.checkBoxDyskXml.CheckedChanged += new System.EventHandler(this.checkBoxDyskFormatPliku_CheckedChanged);
            // 
            // groupBoxExpFtp
            // 
            this.groupBoxExpFtp.Controls.Add(this.checkBoxEksportujNaFTP);
            this.groupBoxExpFtp.Controls.Add(this.label8);
            this.groupBoxExpFtp.Controls.Add(this.textBoxFTP_Serwer);
            this.groupBoxExpFtp.Controls.Add(this.checkBoxFTP_SSL);
            this.groupBoxExpFtp.Controls.Add(this.label6);
            this.groupBoxExpFtp.Controls.Add(this.textBoxFTP_Uzytkownik);
            this.groupBoxExpFtp.Controls.Add(this.label9);
            this.groupBoxExpFtp.Controls.Add(this.textBoxFTP_Haslo);
            this.groupBoxExpFtp.Controls.Add(this.label13);
            this.groupBoxExpFtp.Controls.Add(this.textBoxFTP_Plik);
            this.groupBoxExpFtp.Controls.Add(this.buttonFTP_Polacz);
            this.groupBoxExpFtp.Controls.Add(this.label15);
            this.groupBoxExpFtp.Controls.Add(this.checkBoxFtpExcel);
            this.groupBoxExpFtp.Controls.Add(this.checkBoxFtpCSV);
            this.groupBoxExpFtp.Controls.Add(this.checkBoxFtpXml);
            this.groupBoxExpFtp.Location = new System.Drawing.Point(6, 134);
            this.groupBoxExpFtp.Name = "groupBoxExpFtp";
            this.groupBoxExpFtp.Size = new System.Drawing.Size(576, 174);
            this.groupBoxExpFtp.TabIndex = 1;
            this.groupBoxExpFtp.TabStop = false;
            this.groupBoxExpFtp.Text = "Serwer FTP";
            // 
            // checkBoxEksportujNaFTP
            // 
            this.checkBoxEksportujNaFTP.AutoSize = true;
            this.checkBoxEksportujNaFTP.Location = new System.Drawing.Point(15, 20);
            this.checkBoxEksportujNaFTP.Name = "checkBoxEksportujNaFTP";
            this.checkBoxEksportujNaFTP.Size = new System.Drawing.Size(143, 17);
            this.checkBoxEksportujNaFTP.TabIndex = 0;
            this.checkBoxEksportujNaFTP.Text = "Eksportuj na serwer FTP";
            this.checkBoxEksportujNaFTP.UseVisualStyleBackColor = true;
            this.checkBoxEksportujNaFTP.CheckedChanged += new System.EventHandler(this.checkBoxEksportujNaFTP_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 48);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(43, 13);
            this.label8.TabIndex = 1;
            this.label8.Text = "Serwer:";
            // 
            // textBoxFTP_Serwer
            // 
            this.textBoxFTP_Serwer.Location = new System.Drawing.Point(100, 45);
            this.textBoxFTP_Serwer.Name = "textBoxFTP_Serwer";
            this.textBoxFTP_Serwer.Size = new System.Drawing.Size(250, 20);
            this.textBoxFTP_Serwer.TabIndex = 2;
            // 
            // checkBoxFTP_SSL
            // 
            this.checkBoxFTP_SSL.AutoSize = true;
            this.checkBoxFTP_SSL.Location = new System.Drawing.Point(360, 47);
            this.checkBoxFTP_SSL.Name = "checkBoxFTP_SSL";
            this.checkBoxFTP_SSL.Size = new System.Drawing.Size(46, 17);
            this.checkBoxFTP_SSL.TabIndex = 3;
            this.checkBoxFTP_SSL.Text = "SSL";
            this.checkBoxFTP_SSL.UseVisualStyleBackColor = true;
            this.checkBoxFTP_SSL.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 74);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Użytkownik:";
            // 
            // textBoxFTP_Uzytkownik
            // 
            this.textBoxFTP_Uzytkownik.Location = new System.Drawing.Point(100, 71);
            this.textBoxFTP_Uzytkownik.Name = "textBoxFTP_Uzytkownik";
            this.textBoxFTP_Uzytkownik.Size = new System.Drawing.Size(250, 20);
            this.textBoxFTP_Uzytkownik.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 100);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(39, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = "Hasło:";
            // 
            // textBoxFTP_Haslo
            // 
            this.textBoxFTP_Haslo.Location = new System.Drawing.Point(100, 97);
            this.textBoxFTP_Haslo.Name = "textBoxFTP_Haslo";
            this.textBoxFTP_Haslo.Size = new System.Drawing.Size(250, 20);
            this.textBoxFTP_Haslo.TabIndex = 7;
            this.textBoxFTP_Haslo.UseSystemPasswordChar = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 126);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(67, 13);
            this.label13.TabIndex = 8;
            this.label13.Text = "Nazwa pliku:";
            // 
            // textBoxFTP_Plik
            // 
            this.textBoxFTP_Plik.Location = new System.Drawing.Point(100, 123);
            this.textBoxFTP_Plik.Name = "textBoxFTP_Plik";
            this.textBoxFTP_Plik.Size = new System.Drawing.Size(250, 20);
            this.textBoxFTP_Plik.TabIndex = 9;
            // 
            // buttonFTP_Polacz
            // 
            this.buttonFTP_Polacz.Location = new System.Drawing.Point(400, 121);
            this.buttonFTP_Polacz.Name = "buttonFTP_Polacz";
            this.buttonFTP_Polacz.Size = new System.Drawing.Size(166, 23);
            this.buttonFTP_Polacz.TabIndex = 10;
            this.buttonFTP_Polacz.Text = "Testuj połączenie";
            this.buttonFTP_Polacz.UseVisualStyleBackColor = true;
            this.buttonFTP_Polacz.Click += new System.EventHandler(this.buttonFTP_Polacz_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 151);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(69, 13);
            this.label15.TabIndex = 11;
            this.label15.Text = "Format pliku:";
            // 
            // checkBoxFtpExcel
            // 
            this.checkBoxFtpExcel.AutoSize = true;
            this.checkBoxFtpExcel.Location = new System.Drawing.Point(100, 150);
            this.checkBoxFtpExcel.Name = "checkBoxFtpExcel";
            this.checkBoxFtpExcel.Size = new System.Drawing.Size(79, 17);
            this.checkBoxFtpExcel.TabIndex = 12;
            this.checkBoxFtpExcel.Text = "Excel (xlsx)";
            this.checkBoxFtpExcel.UseVisualStyleBackColor = true;
            this.checkBoxFtpExcel.CheckedChanged += new System.EventHandler(this.checkBoxFtpFormatPliku_CheckedChanged);
            // 
            // checkBoxFtpCSV
            // 
            this.checkBoxFtpCSV.AutoSize = true;
            this.checkBoxFtpCSV.Location = new System.Drawing.Point(200, 150);
            this.checkBoxFtpCSV.Name = "checkBoxFtpCSV";
            this.checkBoxFtpCSV.Size = new System.Drawing.Size(47, 17);
            this.checkBoxFtpCSV.TabIndex = 13;
            this.checkBoxFtpCSV.Text = "CSV";
            this.checkBoxFtpCSV.UseVisualStyleBackColor = true;
            this.checkBoxFtpCSV.CheckedChanged += new System.EventHandler(this.checkBoxFtpFormatPliku_CheckedChanged);
            // 
            // checkBoxFtpXml
            // 
            this.checkBoxFtpXml.AutoSize = true;
            this.checkBoxFtpXml.Location = new System.Drawing.Point(270, 150);
            this.checkBoxFtpXml.Name = "checkBoxFtpXml";
            this.checkBoxFtpXml.Size = new System.Drawing.Size(48, 17);
            this.checkBoxFtpXml.TabIndex = 14;
            this.checkBoxFtpXml.Text = "XML";
            this.checkBoxFtpXml.UseVisualStyleBackColor = true;
            this.checkBoxFtpXml.CheckedChanged += new System.EventHandler(this.checkBoxFtpFormatPliku_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBoxTimer);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.numericUpDownAutoImport);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.labelPozostaloCzasu);
            this.groupBox3.Location = new System.Drawing.Point(6, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(576, 106);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Eksport automatyczny";
            // 
            // checkBoxTimer
            // 
            this.checkBoxTimer.AutoSize = true;
            this.checkBoxTimer.Location = new System.Drawing.Point(15, 22);
            this.checkBoxTimer.Name = "checkBoxTimer";
            this.checkBoxTimer.Size = new System.Drawing.Size(187, 17);
            this.checkBoxTimer.TabIndex = 0;
            this.checkBoxTimer.Text = "Uruchamiaj eksport automatycznie";
            this.checkBoxTimer.UseVisualStyleBackColor = true;
            this.checkBoxTimer.CheckedChanged += new System.EventHandler(this.checkBoxTimer_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Eksportuj co";
            // 
            // numericUpDownAutoImport
            // 
            this.numericUpDownAutoImport.Location = new System.Drawing.Point(100, 50);
            this.numericUpDownAutoImport.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.numericUpDownAutoImport.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownAutoImport.Name = "numericUpDownAutoImport";
            this.numericUpDownAutoImport.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownAutoImport.TabIndex = 2;
            this.numericUpDownAutoImport.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDownAutoImport.ValueChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(166, 52);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(32, 13);
            this.label10.TabIndex = 3;
            this.label10.Text = "minut";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 80);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(117, 13);
            this.label11.TabIndex = 4;
            this.label11.Text = "Do eksportu pozostało:";
            // 
            // labelPozostaloCzasu
            // 
            this.labelPozostaloCzasu.AutoSize = true;
            this.labelPozostaloCzasu.Location = new System.Drawing.Point(150, 80);
            this.labelPozostaloCzasu.Name = "labelPozostaloCzasu";
            this.labelPozostaloCzasu.Size = new System.Drawing.Size(13, 13);
            this.labelPozostaloCzasu.TabIndex = 5;
            this.labelPozostaloCzasu.Text = "--";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.checkBoxNieNadpisuj);
            this.groupBox4.Controls.Add(this.checkBoxNieEksportujZerowych);
            this.groupBox4.Location = new System.Drawing.Point(6, 118);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(576, 76);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Pliki";
            // 
            // checkBoxNieNadpisuj
            // 
            this.checkBoxNieNadpisuj.AutoSize = true;
            this.checkBoxNieNadpisuj.Location = new System.Drawing.Point(15, 22);
            this.checkBoxNieNadpisuj.Name = "checkBoxNieNadpisuj";
            this.checkBoxNieNadpisuj.Size = new System.Drawing.Size(330, 17);
            this.checkBoxNieNadpisuj.TabIndex = 0;
            this.checkBoxNieNadpisuj.Text = "Nie nadpisuj plików (dodaj datę i godzinę przed nazwą pliku)";
            this.checkBoxNieNadpisuj.UseVisualStyleBackColor = true;
            this.checkBoxNieNadpisuj.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxNieEksportujZerowych
            // 
            this.checkBoxNieEksportujZerowych.AutoSize = true;
            this.checkBoxNieEksportujZerowych.Location = new System.Drawing.Point(15, 46);
            this.checkBoxNieEksportujZerowych.Name = "checkBoxNieEksportujZerowych";
            this.checkBoxNieEksportujZerowych.Size = new System.Drawing.Size(230, 17);
            this.checkBoxNieEksportujZerowych.TabIndex = 1;
            this.checkBoxNieEksportujZerowych.Text = "Nie eksportuj towarów ze stanem zerowym";
            this.checkBoxNieEksportujZerowych.UseVisualStyleBackColor = true;
            this.checkBoxNieEksportujZerowych.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonEksportuj);
            this.groupBox2.Controls.Add(this.progressBar1);
            this.groupBox2.Controls.Add(this.statusLabel);
            this.groupBox2.Location = new System.Drawing.Point(12, 396);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(596, 60);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Eksport";
            // 
            // buttonEksportuj
            // 
            this.buttonEksportuj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonEksportuj.Location = new System.Drawing.Point(8, 19);
            this.buttonEksportuj.Name = "buttonEksportuj";
            this.buttonEksportuj.Size = new System.Drawing.Size(120, 30);
            this.buttonEksportuj.TabIndex = 0;
            this.buttonEksportuj.Text = "EKSPORTUJ";
            this.buttonEksportuj.UseVisualStyleBackColor = true;
            this.buttonEksportuj.Click += new System.EventHandler(this.buttonEksportuj_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(136, 19);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(452, 14);
            this.progressBar1.TabIndex = 1;
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(133, 37);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(42, 13);
            this.statusLabel.TabIndex = 2;
            this.statusLabel.Text = "Gotowy";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listViewLogi);
            this.groupBox1.Location = new System.Drawing.Point(12, 462);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(596, 140);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dziennik zdarzeń";
            // 
            // listViewLogi
            // 
            this.listViewLogi.FullRowSelect = true;
            this.listViewLogi.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewLogi.HideSelection = false;
            this.listViewLogi.Location = new System.Drawing.Point(8, 19);
            this.listViewLogi.Name = "listViewLogi";
            this.listViewLogi.Size = new System.Drawing.Size(580, 113);
            this.listViewLogi.TabIndex = 0;
            this.listViewLogi.UseCompatibleStateImageBehavior = false;
            this.listViewLogi.View = System.Windows.Forms.View.Details;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.linkLabel1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.linkLabel2);
            this.panel1.Controls.Add(this.linkLabelKup);
            this.panel1.Controls.Add(this.labelWersja);
            this.panel1.Controls.Add(this.panelWyslij);
            this.panel1.Location = new System.Drawing.Point(0, 608);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(620, 52);
            this.panel1.TabIndex = 5;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(12, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 40);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(60, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Strona WWW:";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(140, 8);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(104, 13);
            this.linkLabel1.TabIndex = 2;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "www.vendor.example";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(60, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "E-mail:";
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(140, 28);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(107, 13);
            this.linkLabel2.TabIndex = 4;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "info@vendor.example";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // linkLabelKup
            // 
            this.linkLabelKup.AutoSize = true;
            this.linkLabelKup.Location = new System.Drawing.Point(300, 8);
            this.linkLabelKup.Name = "linkLabelKup";
            this.linkLabelKup.Size = new System.Drawing.Size(66, 13);
            this.linkLabelKup.TabIndex = 5;
            this.linkLabelKup.TabStop = true;
            this.linkLabelKup.Text = "Kup licencję";
            this.linkLabelKup.Visible = false;
            this.linkLabelKup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelKup_LinkClicked);
            // 
            // labelWersja
            // 
            this.labelWersja.AutoSize = true;
            this.labelWersja.Location = new System.Drawing.Point(300, 28);
            this.labelWersja.Name = "labelWersja";
            this.labelWersja.Size = new System.Drawing.Size(46, 13);
            this.labelWersja.TabIndex = 6;
            this.labelWersja.TabStop = true;
            this.labelWersja.Text = "Wersja:";
            this.labelWersja.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.labelWersja_LinkClicked);
            // 
            // panelWyslij
            // 
            this.panelWyslij.Controls.Add(this.labelZglosBlad);
            this.panelWyslij.Controls.Add(this.label20);
            this.panelWyslij.Controls.Add(this.labelWyslijSugestie);
            this.panelWyslij.Location = new System.Drawing.Point(430, 8);
            this.panelWyslij.Name = "panelWyslij";
            this.panelWyslij.Size = new System.Drawing.Size(180, 20);
            this.panelWyslij.TabIndex = 7;
            // 
            // labelZglosBlad
            // 
            this.labelZglosBlad.AutoSize = true;
            this.labelZglosBlad.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelZglosBlad.ForeColor = System.Drawing.Color.Blue;
            this.labelZglosBlad.Location = new System.Drawing.Point(0, 3);
            this.labelZglosBlad.Name = "labelZglosBlad";
            this.labelZglosBlad.Size = new System.Drawing.Size(56, 13);
            this.labelZglosBlad.TabIndex = 0;
            this.labelZglosBlad.Text = "Zgłoś błąd";
            this.labelZglosBlad.Click += new System.EventHandler(this.labelZglosBlad_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(62, 3);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(9, 13);
            this.label20.TabIndex = 1;
            this.label20.Text = "|";
            // 
            // labelWyslijSugestie
            // 
            this.labelWyslijSugestie.AutoSize = true;
            this.labelWyslijSugestie.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelWyslijSugestie.ForeColor = System.Drawing.Color.Blue;
            this.labelWyslijSugestie.Location = new System.Drawing.Point(77, 3);
            this.labelWyslijSugestie.Name = "labelWyslijSugestie";
            this.labelWyslijSugestie.Size = new System.Drawing.Size(81, 13);
            this.labelWyslijSugestie.TabIndex = 2;
            this.labelWyslijSugestie.Text = "Wyślij sugestię";
            this.labelWyslijSugestie.Click += new System.EventHandler(this.labelWyslijSugestie_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // Wizrad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(623, 663);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Wizrad";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ZENRILOR - Eksporter stanów magazynowych";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Wizrad_FormClosing);
            this.Load += new System.EventHandler(this.Wizrad_Load);
            this.Shown += new System.EventHandler(this.Wizrad_Shown);
            this.Resize += new System.EventHandler(this.Wizrad_Resize);
            this.panelWyslij.ResumeLayout(false);
            this.panelWyslij.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoImport)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBoxExpFtp.ResumeLayout(false);
            this.groupBoxExpFtp.PerformLayout();
            this.groupBoxExpDysk.ResumeLayout(false);
            this.groupBoxExpDysk.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMagazyny)).EndInit();
            this.groupBoxMagazyny.ResumeLayout(false);
            this.groupBoxMagazyny.PerformLayout();
            this.groupBoxDaneTowarow.ResumeLayout(false);
            this.groupBoxDaneTowarow.PerformLayout();
            this.groupBoxEksportKartoteki.ResumeLayout(false);
            this.groupBoxEksportKartoteki.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
    }
}
