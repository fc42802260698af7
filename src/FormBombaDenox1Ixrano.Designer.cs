using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PumpConection
{
    partial class FormBombaDenox1Ixrano
    {
        private void InitializeComponent()
        {
            this.panel3 = new Panel();
            this.panel5 = new Panel();
            this.pictureBox1 = new PictureBox();
            this.LBL_Pump_Title = new Label();
            this.listBox1 = new ListBox();
            this.panel1 = new Panel();
            this.BTN_TesteIdentif = new Button();
            this.BTN_TesteFalhas = new Button();
            this.BTN_TesteSensores = new Button();
            this.BTN_TesteCircAr = new Button();
            this.BTN_TesteEscorvaSistema = new Button();
            this.BTN_TesteEscorvaBomba = new Button();
            this.BTN_TesteDesempenho = new Button();
            this.BTN_TesteDosagemAlta = new Button();
            this.BTN_TesteDrenagem = new Button();
            this.BTN_TesteCalibracao = new Button();
            this.PNL_TesteIdentificacao = new Panel();
            this.label22 = new Label();
            this.LBL_IDECU = new Label();
            this.LBL_Fabricante = new Label();
            this.LBL_VIN1 = new Label();
            this.LBL_VIN2 = new Label();
            this.LBL_Sistema = new Label();
            this.LBL_IDUNID = new Label();
            this.LBL_ALIM = new Label();
            this.LBL_Soft = new Label();
            this.LBL_Hard = new Label();
            this.LBL_VersSoftware = new Label();
            this.LBL_DataSoftware = new Label();
            this.LBL_Corrente = new Label();
            this.label1 = new Label();
            this.PNL_TesteFalhas = new Panel();
            this.LBL_StaticFalhas = new Label();
            this.panel4 = new Panel();
            this.LBL_Falha = new Label();
            this.BTN_LerFalhas = new Button();
            this.BTN_ApagarFalhas = new Button();
            this.label5 = new Label();
            this.PNL_TesteSensor = new Panel();
            this.label23 = new Label();
            this.LBL_TensaoBateria = new Label();
            this.LBL_NivelARLA = new Label();
            this.LBL_TempCata = new Label();
            this.LBL_TempTanque = new Label();
            this.LBL_TempTanqueV = new Label();
            this.LBL_Temp_ARLA = new Label();
            this.label4 = new Label();
            this.label14 = new Label();
            this.PNL_TesteCircAr = new Panel();
            this.LBL_TitleCircAr = new Label();
            this.GGE_PressPreCircAr = new System.Windows.Forms.AGauge();
            this.LBL_OkNOkPre = new Label();
            this.LBL_PressArPreCircAr = new Label();
            this.GGE_PressPosCircAr = new System.Windows.Forms.AGauge();
            this.LBL_OkNOkPos = new Label();
            this.LBL_PressArPosCircAr = new Label();
            this.CHART_CircAr = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.LBL_ValvArCircAr = new Label();
            this.LBL_CorrCircAr = new Label();
            this.label13 = new Label();
            this.panel6 = new Panel();
            this.rdBTN_CircAr8Bar = new RadioButton();
            this.rdBTN_CircAr6Bar = new RadioButton();
            this.label9 = new Label();
            this.PNL_TesteEscorvaSist = new Panel();
            this.label24 = new Label();
            this.LBL_RotEscSis = new Label();
            this.LBL_CorrEscSis = new Label();
            this.CHART_EscSist = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.label11 = new Label();
            this.PNL_TesteEscorvaBomba = new Panel();
            this.LBL_TitleEscBomba = new Label();
            this.GGE_PressEscBomb = new System.Windows.Forms.AGauge();
            this.LBL_PressEscBom = new Label();
            this.LBL_RotEscBom = new Label();
            this.LBL_CorrEscBom = new Label();
            this.CHART_EscBomba = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.label7 = new Label();
            this.PNL_TesteDesempenho = new Panel();
            this.label26 = new Label();
            this.GGE_PressDesp = new System.Windows.Forms.AGauge();
            this.LBL_PressDesp = new Label();
            this.LBL_RotDesp = new Label();
            this.LBL_CorrDesp = new Label();
            this.LBL_DesPressInicial = new Label();
            this.LBL_DesPressFinal = new Label();
            this.LBL_DesPressMedia = new Label();
            this.CHART_Desp = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.LBL_TimerDesp = new Label();
            this.PrBar_Desp = new System.Windows.Forms.ProgressBar();
            this.label12 = new Label();
            this.PNL_TesteDosagemAlta = new Panel();
            this.label20 = new Label();
            this.GGE_PressDosAlta = new System.Windows.Forms.AGauge();
            this.LBL_PressDosAlta = new Label();
            this.LBL_RotDosAlta = new Label();
            this.LBL_CorrDosAlta = new Label();
            this.LBL_PressArPreDosAlta = new Label();
            this.LBL_PressArPosDosAlta = new Label();
            this.LBL_InjDosAlta = new Label();
            this.LBL_ValvArDosAlta = new Label();
            this.CHART_DosAlta = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.LBL_TimerDosg = new Label();
            this.PrBar_Dosg = new System.Windows.Forms.ProgressBar();
            this.label6 = new Label();
            this.PNL_TesteDosagemBaixa = new Panel();
            this.label28 = new Label();
            this.GGE_PressDosBaixa = new System.Windows.Forms.AGauge();
            this.LBL_PressDosBaixa = new Label();
            this.LBL_RotDosBaixa = new Label();
            this.LBL_CorrDosBaixa = new Label();
            this.LBL_PressArPreDosBaixa = new Label();
            this.LBL_PressArPosDosBaixa = new Label();
            this.LBL_InjDosBaixa = new Label();
            this.LBL_ValvArDosBaixa = new Label();
            this.CHART_DosBaixa = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.label8 = new Label();
            this.PNL_TesteDrenagem = new Panel();
            this.label21 = new Label();
            this.GGE_PressDren = new System.Windows.Forms.AGauge();
            this.LBL_PressDren = new Label();
            this.LBL_RotDren = new Label();
            this.LBL_CorrDren = new Label();
            this.LBL_PressArPreDren = new Label();
            this.LBL_PressArPosDren = new Label();
            this.LBL_ValvPurgaDren = new Label();
            this.LBL_ValvArDren = new Label();
            this.CHART_Dren = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.label3 = new Label();
            this.BTN_Exit = new Button();
            this.panel2 = new Panel();
            this.BTN_Ger_Relatorio = new Button();
            this.label2 = new Label();
            this.BTN_Info = new Button();
            this.BTN_TesteStartStop = new Button();
            this.PNL_ConecStatus = new Panel();
            this.LBL_ConecStatus = new Label();
            this.BTN_SerialList = new Button();
            this.CBx_SerialList = new ComboBox();
            this.BTN_Conction = new Button();
            this.PNLTesteAtual = new Panel();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.PNL_TesteIdentificacao.SuspendLayout();
            this.PNL_TesteFalhas.SuspendLayout();
            this.panel4.SuspendLayout();
            this.PNL_TesteSensor.SuspendLayout();
            this.PNL_TesteCircAr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_CircAr)).BeginInit();
            this.panel6.SuspendLayout();
            this.PNL_TesteEscorvaSist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_EscSist)).BeginInit();
            this.PNL_TesteEscorvaBomba.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_EscBomba)).BeginInit();
            this.PNL_TesteDesempenho.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_Desp)).BeginInit();
            this.PNL_TesteDosagemAlta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_DosAlta)).BeginInit();
            this.PNL_TesteDosagemBaixa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_DosBaixa)).BeginInit();
            this.PNL_TesteDrenagem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_Dren)).BeginInit();
            this.panel2.SuspendLayout();
            this.PNL_ConecStatus.SuspendLayout();
            this.PNLTesteAtual.SuspendLayout();
            this.SuspendLayout();

            this.panel3.BackColor = Color.LightGreen;
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.LBL_Pump_Title);
            this.panel3.Controls.Add(this.listBox1);
            this.panel3.Location = new Point(10, 3);
            this.panel3.Margin = new Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(1249, 64);
            this.panel3.TabIndex = 0;
            this.panel3.Paint += new PaintEventHandler(this.panel3_Paint);

            this.panel5.BackColor = Color.GhostWhite;
            this.panel5.Controls.Add(this.pictureBox1);
            this.panel5.Location = new Point(5, 2);
            this.panel5.Margin = new Padding(4);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(262, 60);
            this.panel5.TabIndex = 0;

            this.pictureBox1.BackColor = Color.GhostWhite;
            this.pictureBox1.Location = new Point(39, 4);
            this.pictureBox1.Margin = new Padding(4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(185, 52);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;

            this.LBL_Pump_Title.Font = new Font("Microsoft Sans Serif", 30.25f, FontStyle.Bold);
            this.LBL_Pump_Title.ForeColor = Color.Black;
            this.LBL_Pump_Title.Location = new Point(271, 2);
            this.LBL_Pump_Title.Margin = new Padding(4, 0, 4, 0);
            this.LBL_Pump_Title.Name = "LBL_Pump_Title";
            this.LBL_Pump_Title.Size = new Size(974, 60);
            this.LBL_Pump_Title.TabIndex = 1;
            this.LBL_Pump_Title.Text = "Denoxtronic 1.1 - Ixrano";
            this.LBL_Pump_Title.TextAlign = ContentAlignment.MiddleCenter;

            this.listBox1.Enabled = false;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 16;
            this.listBox1.Location = new Point(284, 14);
            this.listBox1.Margin = new Padding(4);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(67, 4);
            this.listBox1.TabIndex = 2;
            this.listBox1.Visible = false;

            this.panel1.BackColor = Color.DarkSeaGreen;
            this.panel1.Controls.Add(this.BTN_TesteIdentif);
            this.panel1.Controls.Add(this.BTN_TesteFalhas);
            this.panel1.Controls.Add(this.BTN_TesteSensores);
            this.panel1.Controls.Add(this.BTN_TesteCircAr);
            this.panel1.Controls.Add(this.BTN_TesteEscorvaSistema);
            this.panel1.Controls.Add(this.BTN_TesteEscorvaBomba);
            this.panel1.Controls.Add(this.BTN_TesteDesempenho);
            this.panel1.Controls.Add(this.BTN_TesteDosagemAlta);
            this.panel1.Controls.Add(this.BTN_TesteDrenagem);
            this.panel1.Controls.Add(this.BTN_TesteCalibracao);
            this.panel1.Location = new Point(10, 73);
            this.panel1.Margin = new Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(243, 509);
            this.panel1.TabIndex = 1;

            this.BTN_TesteIdentif.BackColor = Color.Yellow;
            this.BTN_TesteIdentif.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            this.BTN_TesteIdentif.Location = new Point(4, 7);
            this.BTN_TesteIdentif.Margin = new Padding(4);
            this.BTN_TesteIdentif.Name = "BTN_TesteIdentif";
            this.BTN_TesteIdentif.Size = new Size(234, 43);
            this.BTN_TesteIdentif.TabIndex = 0;
            this.BTN_TesteIdentif.Tag = "Translate";
            this.BTN_TesteIdentif.Text = "IDENTIFICAÇÃO";
            this.BTN_TesteIdentif.UseVisualStyleBackColor = false;
            this.BTN_TesteIdentif.Click += new EventHandler(this.BTN_TesteIdentif_Click);

            this.BTN_TesteFalhas.BackColor = SystemColors.Control;
            this.BTN_TesteFalhas.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            this.BTN_TesteFalhas.Location = new Point(4, 57);
            this.BTN_TesteFalhas.Margin = new Padding(4);
            this.BTN_TesteFalhas.Name = "BTN_TesteFalhas";
            this.BTN_TesteFalhas.Size = new Size(234, 43);
            this.BTN_TesteFalhas.TabIndex = 1;
            this.BTN_TesteFalhas.Tag = "Translate";
            this.BTN_TesteFalhas.Text = "FALHAS";
            this.BTN_TesteFalhas.UseVisualStyleBackColor = false;
            this.BTN_TesteFalhas.Click += new EventHandler(this.BTN_TesteFalhas_Click);

            this.BTN_TesteSensores.BackColor = SystemColors.Control;
            this.BTN_TesteSensores.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            this.BTN_TesteSensores.Location = new Point(4, 107);
            this.BTN_TesteSensores.Margin = new Padding(4);
            this.BTN_TesteSensores.Name = "BTN_TesteSensores";
            this.BTN_TesteSensores.Size = new Size(234, 43);
            this.BTN_TesteSensores.TabIndex = 2;
            this.BTN_TesteSensores.Tag = "Translate";
            this.BTN_TesteSensores.Text = "SENSORES";
            this.BTN_TesteSensores.UseVisualStyleBackColor = false;
            this.BTN_TesteSensores.Click += new EventHandler(this.BTN_TesteSensores_Click);

            this.BTN_TesteCircAr.BackColor = SystemColors.Control;
            this.BTN_TesteCircAr.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            this.BTN_TesteCircAr.Location = new Point(4, 157);
            this.BTN_TesteCircAr.Margin = new Padding(4);
            this.BTN_TesteCircAr.Name = "BTN_TesteCircAr";
            this.BTN_TesteCircAr.Size = new Size(234, 43);
            this.BTN_TesteCircAr.TabIndex = 3;
            this.BTN_TesteCircAr.Tag = "Translate";
            this.BTN_TesteCircAr.Text = "CIRCUITO DO AR";
            this.BTN_TesteCircAr.UseVisualStyleBackColor = false;
            this.BTN_TesteCircAr.Click += new EventHandler(this.BTN_TesteCircAr_Click);

            this.BTN_TesteEscorvaSistema.BackColor = SystemColors.Control;
            this.BTN_TesteEscorvaSistema.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            this.BTN_TesteEscorvaSistema.Location = new Point(4, 207);
            this.BTN_TesteEscorvaSistema.Margin = new Padding(4);
            this.BTN_TesteEscorvaSistema.Name = "BTN_TesteEscorvaSistema";
            this.BTN_TesteEscorvaSistema.Size = new Size(234, 43);
            this.BTN_TesteEscorvaSistema.TabIndex = 4;
            this.BTN_TesteEscorvaSistema.Tag = "Translate";
            this.BTN_TesteEscorvaSistema.Text = "ESCORVA DO SISTEMA";
            this.BTN_TesteEscorvaSistema.UseVisualStyleBackColor = false;
            this.BTN_TesteEscorvaSistema.Click += new EventHandler(this.BTN_TesteEscorvaSistema_Click);

            this.BTN_TesteEscorvaBomba.BackColor = SystemColors.Control;
            this.BTN_TesteEscorvaBomba.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            this.BTN_TesteEscorvaBomba.Location = new Point(4, 257);
            this.BTN_TesteEscorvaBomba.Margin = new Padding(4);
            this.BTN_TesteEscorvaBomba.Name = "BTN_TesteEscorvaBomba";
            this.BTN_TesteEscorvaBomba.Size = new Size(234, 43);
            this.BTN_TesteEscorvaBomba.TabIndex = 5;
            this.BTN_TesteEscorvaBomba.Tag = "Translate";
            this.BTN_TesteEscorvaBomba.Text = "ESCORVA DA BOMBA";
            this.BTN_TesteEscorvaBomba.UseVisualStyleBackColor = false;
            this.BTN_TesteEscorvaBomba.Click += new EventHandler(this.BTN_TesteEscorvaBomba_Click);

            this.BTN_TesteDesempenho.BackColor = SystemColors.Control;
            this.BTN_TesteDesempenho.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            this.BTN_TesteDesempenho.Location = new Point(4, 307);
            this.BTN_TesteDesempenho.Margin = new Padding(4);
            this.BTN_TesteDesempenho.Name = "BTN_TesteDesempenho";
            this.BTN_TesteDesempenho.Size = new Size(234, 43);
            this.BTN_TesteDesempenho.TabIndex = 6;
            this.BTN_TesteDesempenho.Tag = "Translate";
            this.BTN_TesteDesempenho.Text = "DESEMPENHO";
            this.BTN_TesteDesempenho.UseVisualStyleBackColor = false;
            this.BTN_TesteDesempenho.Click += new EventHandler(this.BTN_TesteDesempenho_Click);

            this.BTN_TesteDosagemAlta.BackColor = SystemColors.Control;
            this.BTN_TesteDosagemAlta.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            this.BTN_TesteDosagemAlta.Location = new Point(4, 357);
            this.BTN_TesteDosagemAlta.Margin = new Padding(4);
            this.BTN_TesteDosagemAlta.Name = "BTN_TesteDosagemAlta";
            this.BTN_TesteDosagemAlta.Size = new Size(234, 43);
            this.BTN_TesteDosagemAlta.TabIndex = 7;
            this.BTN_TesteDosagemAlta.Tag = "Translate";
            this.BTN_TesteDosagemAlta.Text = "DOSAGEM";
            this.BTN_TesteDosagemAlta.UseVisualStyleBackColor = false;
            this.BTN_TesteDosagemAlta.Click += new EventHandler(this.BTN_TesteDosagemAlta_Click);

            this.BTN_TesteDrenagem.BackColor = SystemColors.Control;
            this.BTN_TesteDrenagem.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            this.BTN_TesteDrenagem.Location = new Point(4, 407);
            this.BTN_TesteDrenagem.Margin = new Padding(4);
            this.BTN_TesteDrenagem.Name = "BTN_TesteDrenagem";
            this.BTN_TesteDrenagem.Size = new Size(234, 43);
            this.BTN_TesteDrenagem.TabIndex = 8;
            this.BTN_TesteDrenagem.Tag = "Translate";
            this.BTN_TesteDrenagem.Text = "DRENAGEM";
            this.BTN_TesteDrenagem.UseVisualStyleBackColor = false;
            this.BTN_TesteDrenagem.Click += new EventHandler(this.BTN_TesteDrenagem_Click);

            this.BTN_TesteCalibracao.BackColor = SystemColors.Control;
            this.BTN_TesteCalibracao.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            this.BTN_TesteCalibracao.Location = new Point(4, 457);
            this.BTN_TesteCalibracao.Margin = new Padding(4);
            this.BTN_TesteCalibracao.Name = "BTN_TesteCalibracao";
            this.BTN_TesteCalibracao.Size = new Size(234, 43);
            this.BTN_TesteCalibracao.TabIndex = 9;
            this.BTN_TesteCalibracao.Tag = "Translate";
            this.BTN_TesteCalibracao.Text = "CALIBRAÇÃO";
            this.BTN_TesteCalibracao.UseVisualStyleBackColor = false;
            this.BTN_TesteCalibracao.Click += new EventHandler(this.BTN_TesteCalibracao_Click);

            this.PNL_TesteIdentificacao.BackColor = Color.DarkSeaGreen;
            this.PNL_TesteIdentificacao.Controls.Add(this.label22);
            this.PNL_TesteIdentificacao.Controls.Add(this.LBL_IDECU);
            this.PNL_TesteIdentificacao.Controls.Add(this.LBL_Fabricante);
            this.PNL_TesteIdentificacao.Controls.Add(this.LBL_VIN1);
            this.PNL_TesteIdentificacao.Controls.Add(this.LBL_VIN2);
            this.PNL_TesteIdentificacao.Controls.Add(this.LBL_Sistema);
            this.PNL_TesteIdentificacao.Controls.Add(this.LBL_IDUNID);
            this.PNL_TesteIdentificacao.Controls.Add(this.LBL_ALIM);
            this.PNL_TesteIdentificacao.Controls.Add(this.LBL_Soft);
            this.PNL_TesteIdentificacao.Controls.Add(this.LBL_Hard);
            this.PNL_TesteIdentificacao.Controls.Add(this.LBL_VersSoftware);
            this.PNL_TesteIdentificacao.Controls.Add(this.LBL_DataSoftware);
            this.PNL_TesteIdentificacao.Controls.Add(this.LBL_Corrente);
            this.PNL_TesteIdentificacao.Controls.Add(this.label1);
            this.PNL_TesteIdentificacao.Location = new Point(257, 73);
            this.PNL_TesteIdentificacao.Margin = new Padding(4);
            this.PNL_TesteIdentificacao.Name = "PNL_TesteIdentificacao";
            this.PNL_TesteIdentificacao.Size = new Size(1002, 509);
            this.PNL_TesteIdentificacao.TabIndex = 2;

            this.label22.Font = new Font("Microsoft Sans Serif", 30.25f, FontStyle.Bold);
            this.label22.Location = new Point(4, 4);
            this.label22.Margin = new Padding(4, 0, 4, 0);
            this.label22.Name = "label22";
            this.label22.Size = new Size(994, 58);
            this.label22.TabIndex = 0;
            this.label22.Tag = "Translate";
            this.label22.Text = "IDENTIFICAÇÃO";
            this.label22.TextAlign = ContentAlignment.MiddleCenter;

            this.LBL_IDECU.AutoSize = true;
            this.LBL_IDECU.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_IDECU.Location = new Point(40, 72);
            this.LBL_IDECU.Margin = new Padding(4, 0, 4, 0);
            this.LBL_IDECU.Name = "LBL_IDECU";
            this.LBL_IDECU.Size = new Size(36, 32);
            this.LBL_IDECU.TabIndex = 1;
            this.LBL_IDECU.Tag = "Translate";
            this.LBL_IDECU.Text = "ID:";

            this.LBL_Fabricante.AutoSize = true;
            this.LBL_Fabricante.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_Fabricante.Location = new Point(40, 108);
            this.LBL_Fabricante.Margin = new Padding(4, 0, 4, 0);
            this.LBL_Fabricante.Name = "LBL_Fabricante";
            this.LBL_Fabricante.Size = new Size(134, 32);
            this.LBL_Fabricante.TabIndex = 2;
            this.LBL_Fabricante.Tag = "Translate";
            this.LBL_Fabricante.Text = "Fabricante:";

            this.LBL_VIN1.AutoSize = true;
            this.LBL_VIN1.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_VIN1.Location = new Point(40, 144);
            this.LBL_VIN1.Margin = new Padding(4, 0, 4, 0);
            this.LBL_VIN1.Name = "LBL_VIN1";
            this.LBL_VIN1.Size = new Size(73, 32);
            this.LBL_VIN1.TabIndex = 3;
            this.LBL_VIN1.Tag = "Translate";
            this.LBL_VIN1.Text = "VIN 1:";

            this.LBL_VIN2.AutoSize = true;
            this.LBL_VIN2.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_VIN2.Location = new Point(40, 180);
            this.LBL_VIN2.Margin = new Padding(4, 0, 4, 0);
            this.LBL_VIN2.Name = "LBL_VIN2";
            this.LBL_VIN2.Size = new Size(73, 32);
            this.LBL_VIN2.TabIndex = 4;
            this.LBL_VIN2.Tag = "Translate";
            this.LBL_VIN2.Text = "VIN 2:";

            this.LBL_Sistema.AutoSize = true;
            this.LBL_Sistema.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_Sistema.Location = new Point(40, 216);
            this.LBL_Sistema.Margin = new Padding(4, 0, 4, 0);
            this.LBL_Sistema.Name = "LBL_Sistema";
            this.LBL_Sistema.Size = new Size(97, 32);
            this.LBL_Sistema.TabIndex = 5;
            this.LBL_Sistema.Tag = "Translate";
            this.LBL_Sistema.Text = "Sistema:";

            this.LBL_IDUNID.AutoSize = true;
            this.LBL_IDUNID.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_IDUNID.Location = new Point(40, 252);
            this.LBL_IDUNID.Margin = new Padding(4, 0, 4, 0);
            this.LBL_IDUNID.Name = "LBL_IDUNID";
            this.LBL_IDUNID.Size = new Size(170, 32);
            this.LBL_IDUNID.TabIndex = 6;
            this.LBL_IDUNID.Tag = "Translate";
            this.LBL_IDUNID.Text = "ID da unidade:";

            this.LBL_ALIM.AutoSize = true;
            this.LBL_ALIM.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_ALIM.Location = new Point(40, 288);
            this.LBL_ALIM.Margin = new Padding(4, 0, 4, 0);
            this.LBL_ALIM.Name = "LBL_ALIM";
            this.LBL_ALIM.Size = new Size(195, 32);
            this.LBL_ALIM.TabIndex = 7;
            this.LBL_ALIM.Tag = "Translate";
            this.LBL_ALIM.Text = "Número da bomba:";
            this.LBL_ALIM.Click += new EventHandler(this.LBL_ALIM_Click);

            this.LBL_Soft.AutoSize = true;
            this.LBL_Soft.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_Soft.Location = new Point(40, 324);
            this.LBL_Soft.Margin = new Padding(4, 0, 4, 0);
            this.LBL_Soft.Name = "LBL_Soft";
            this.LBL_Soft.Size = new Size(109, 32);
            this.LBL_Soft.TabIndex = 8;
            this.LBL_Soft.Tag = "Translate";
            this.LBL_Soft.Text = "Software:";

            this.LBL_Hard.AutoSize = true;
            this.LBL_Hard.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_Hard.Location = new Point(40, 360);
            this.LBL_Hard.Margin = new Padding(4, 0, 4, 0);
            this.LBL_Hard.Name = "LBL_Hard";
            this.LBL_Hard.Size = new Size(109, 32);
            this.LBL_Hard.TabIndex = 9;
            this.LBL_Hard.Tag = "Translate";
            this.LBL_Hard.Text = "Hardware:";

            this.LBL_VersSoftware.AutoSize = true;
            this.LBL_VersSoftware.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_VersSoftware.Location = new Point(40, 396);
            this.LBL_VersSoftware.Margin = new Padding(4, 0, 4, 0);
            this.LBL_VersSoftware.Name = "LBL_VersSoftware";
            this.LBL_VersSoftware.Size = new Size(231, 32);
            this.LBL_VersSoftware.TabIndex = 10;
            this.LBL_VersSoftware.Tag = "Translate";
            this.LBL_VersSoftware.Text = "Versão do software:";

            this.LBL_DataSoftware.AutoSize = true;
            this.LBL_DataSoftware.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_DataSoftware.Location = new Point(40, 432);
            this.LBL_DataSoftware.Margin = new Padding(4, 0, 4, 0);
            this.LBL_DataSoftware.Name = "LBL_DataSoftware";
            this.LBL_DataSoftware.Size = new Size(353, 32);
            this.LBL_DataSoftware.TabIndex = 11;
            this.LBL_DataSoftware.Tag = "Translate";
            this.LBL_DataSoftware.Text = "Data de gravação do software:";

            this.LBL_Corrente.AutoSize = true;
            this.LBL_Corrente.Enabled = false;
            this.LBL_Corrente.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_Corrente.Location = new Point(700, 72);
            this.LBL_Corrente.Margin = new Padding(4, 0, 4, 0);
            this.LBL_Corrente.Name = "LBL_Corrente";
            this.LBL_Corrente.Size = new Size(158, 32);
            this.LBL_Corrente.TabIndex = 12;
            this.LBL_Corrente.Tag = "Translate";
            this.LBL_Corrente.Text = "Corrente (A):";
            this.LBL_Corrente.Visible = false;

            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 12.25f);
            this.label1.Location = new Point(540, 478);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(452, 25);
            this.label1.TabIndex = 13;
            this.label1.Tag = "Translate";
            this.label1.Text = "Leia as instruções antes de realizar os testes.";
            this.label1.Click += new EventHandler(this.label1_Click);

            this.PNL_TesteFalhas.BackColor = Color.DarkSeaGreen;
            this.PNL_TesteFalhas.Controls.Add(this.LBL_StaticFalhas);
            this.PNL_TesteFalhas.Controls.Add(this.panel4);
            this.PNL_TesteFalhas.Controls.Add(this.BTN_LerFalhas);
            this.PNL_TesteFalhas.Controls.Add(this.BTN_ApagarFalhas);
            this.PNL_TesteFalhas.Controls.Add(this.label5);
            this.PNL_TesteFalhas.Location = new Point(257, 73);
            this.PNL_TesteFalhas.Margin = new Padding(4);
            this.PNL_TesteFalhas.Name = "PNL_TesteFalhas";
            this.PNL_TesteFalhas.Size = new Size(1002, 509);
            this.PNL_TesteFalhas.TabIndex = 3;

            this.LBL_StaticFalhas.Font = new Font("Microsoft Sans Serif", 30.25f, FontStyle.Bold);
            this.LBL_StaticFalhas.Location = new Point(4, 4);
            this.LBL_StaticFalhas.Margin = new Padding(4, 0, 4, 0);
            this.LBL_StaticFalhas.Name = "LBL_StaticFalhas";
            this.LBL_StaticFalhas.Size = new Size(994, 58);
            this.LBL_StaticFalhas.TabIndex = 0;
            this.LBL_StaticFalhas.Tag = "Translate";
            this.LBL_StaticFalhas.Text = "Falhas";
            this.LBL_StaticFalhas.TextAlign = ContentAlignment.MiddleCenter;
            this.LBL_StaticFalhas.Click += new EventHandler(this.LBL_StaticFalhas_Click);

            this.panel4.BackColor = Color.Black;
            this.panel4.Controls.Add(this.LBL_Falha);
            this.panel4.Location = new Point(40, 70);
            this.panel4.Margin = new Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(922, 330);
            this.panel4.TabIndex = 1;

            this.LBL_Falha.AutoSize = true;
            this.LBL_Falha.BackColor = Color.Black;
            this.LBL_Falha.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_Falha.ForeColor = SystemColors.Control;
            this.LBL_Falha.Location = new Point(9, 5);
            this.LBL_Falha.Margin = new Padding(4, 0, 4, 0);
            this.LBL_Falha.Name = "LBL_Falha";
            this.LBL_Falha.Size = new Size(0, 26);
            this.LBL_Falha.TabIndex = 0;
            this.LBL_Falha.Text = "";

            this.BTN_LerFalhas.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.BTN_LerFalhas.Location = new Point(40, 412);
            this.BTN_LerFalhas.Margin = new Padding(4);
            this.BTN_LerFalhas.Name = "BTN_LerFalhas";
            this.BTN_LerFalhas.Size = new Size(300, 55);
            this.BTN_LerFalhas.TabIndex = 2;
            this.BTN_LerFalhas.Tag = "Translate";
            this.BTN_LerFalhas.Text = "Ler Falhas";
            this.BTN_LerFalhas.UseVisualStyleBackColor = true;
            this.BTN_LerFalhas.Click += new EventHandler(this.BTN_LerFalhas_Click);

            this.BTN_ApagarFalhas.Enabled = false;
            this.BTN_ApagarFalhas.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.BTN_ApagarFalhas.Location = new Point(360, 412);
            this.BTN_ApagarFalhas.Margin = new Padding(4);
            this.BTN_ApagarFalhas.Name = "BTN_ApagarFalhas";
            this.BTN_ApagarFalhas.Size = new Size(300, 55);
            this.BTN_ApagarFalhas.TabIndex = 3;
            this.BTN_ApagarFalhas.Tag = "Translate";
            this.BTN_ApagarFalhas.Text = "Apagar Falhas";
            this.BTN_ApagarFalhas.UseVisualStyleBackColor = true;
            this.BTN_ApagarFalhas.Click += new EventHandler(this.BTN_ApagarFalhas_Click);

            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 12.25f);
            this.label5.Location = new Point(540, 478);
            this.label5.Margin = new Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(452, 25);
            this.label5.TabIndex = 4;
            this.label5.Tag = "Translate";
            this.label5.Text = "Leia as instruções antes de realizar os testes.";

            this.PNL_TesteSensor.BackColor = Color.DarkSeaGreen;
            this.PNL_TesteSensor.Controls.Add(this.label23);
            this.PNL_TesteSensor.Controls.Add(this.LBL_TensaoBateria);
            this.PNL_TesteSensor.Controls.Add(this.LBL_NivelARLA);
            this.PNL_TesteSensor.Controls.Add(this.LBL_TempCata);
            this.PNL_TesteSensor.Controls.Add(this.LBL_TempTanque);
            this.PNL_TesteSensor.Controls.Add(this.LBL_TempTanqueV);
            this.PNL_TesteSensor.Controls.Add(this.LBL_Temp_ARLA);
            this.PNL_TesteSensor.Controls.Add(this.label4);
            this.PNL_TesteSensor.Controls.Add(this.label14);
            this.PNL_TesteSensor.Location = new Point(257, 73);
            this.PNL_TesteSensor.Margin = new Padding(4);
            this.PNL_TesteSensor.Name = "PNL_TesteSensor";
            this.PNL_TesteSensor.Size = new Size(1002, 509);
            this.PNL_TesteSensor.TabIndex = 4;

            this.label23.Font = new Font("Microsoft Sans Serif", 30.25f, FontStyle.Bold);
            this.label23.Location = new Point(4, 4);
            this.label23.Margin = new Padding(4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new Size(994, 58);
            this.label23.TabIndex = 0;
            this.label23.Tag = "Translate";
            this.label23.Text = "Sensores";
            this.label23.TextAlign = ContentAlignment.MiddleCenter;

            this.LBL_TensaoBateria.AutoSize = true;
            this.LBL_TensaoBateria.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_TensaoBateria.Location = new Point(40, 80);
            this.LBL_TensaoBateria.Margin = new Padding(4, 0, 4, 0);
            this.LBL_TensaoBateria.Name = "LBL_TensaoBateria";
            this.LBL_TensaoBateria.Size = new Size(268, 32);
            this.LBL_TensaoBateria.TabIndex = 1;
            this.LBL_TensaoBateria.Tag = "Translate";
            this.LBL_TensaoBateria.Text = "Tensão da bateria (V):";

            this.LBL_NivelARLA.AutoSize = true;
            this.LBL_NivelARLA.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_NivelARLA.Location = new Point(40, 122);
            this.LBL_NivelARLA.Margin = new Padding(4, 0, 4, 0);
            this.LBL_NivelARLA.Name = "LBL_NivelARLA";
            this.LBL_NivelARLA.Size = new Size(219, 32);
            this.LBL_NivelARLA.TabIndex = 2;
            this.LBL_NivelARLA.Tag = "Translate";
            this.LBL_NivelARLA.Text = "Nível do ARLA (V):";

            this.LBL_TempCata.AutoSize = true;
            this.LBL_TempCata.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_TempCata.Location = new Point(40, 164);
            this.LBL_TempCata.Margin = new Padding(4, 0, 4, 0);
            this.LBL_TempCata.Name = "LBL_TempCata";
            this.LBL_TempCata.Size = new Size(390, 32);
            this.LBL_TempCata.TabIndex = 3;
            this.LBL_TempCata.Tag = "Translate";
            this.LBL_TempCata.Text = "Temperatura do catalisador (°C):";

            this.LBL_TempTanque.AutoSize = true;
            this.LBL_TempTanque.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_TempTanque.Location = new Point(40, 206);
            this.LBL_TempTanque.Margin = new Padding(4, 0, 4, 0);
            this.LBL_TempTanque.Name = "LBL_TempTanque";
            this.LBL_TempTanque.Size = new Size(426, 32);
            this.LBL_TempTanque.TabIndex = 4;
            this.LBL_TempTanque.Tag = "Translate";
            this.LBL_TempTanque.Text = "Temperatura do tanque de ARLA (°C):";

            this.LBL_TempTanqueV.AutoSize = true;
            this.LBL_TempTanqueV.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_TempTanqueV.Location = new Point(40, 248);
            this.LBL_TempTanqueV.Margin = new Padding(4, 0, 4, 0);
            this.LBL_TempTanqueV.Name = "LBL_TempTanqueV";
            this.LBL_TempTanqueV.Size = new Size(414, 32);
            this.LBL_TempTanqueV.TabIndex = 5;
            this.LBL_TempTanqueV.Tag = "Translate";
            this.LBL_TempTanqueV.Text = "Temperatura do tanque de ARLA (V):";

            this.LBL_Temp_ARLA.AutoSize = true;
            this.LBL_Temp_ARLA.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_Temp_ARLA.Location = new Point(40, 290);
            this.LBL_Temp_ARLA.Margin = new Padding(4, 0, 4, 0);
            this.LBL_Temp_ARLA.Name = "LBL_Temp_ARLA";
            this.LBL_Temp_ARLA.Size = new Size(304, 32);
            this.LBL_Temp_ARLA.TabIndex = 6;
            this.LBL_Temp_ARLA.Tag = "Translate";
            this.LBL_Temp_ARLA.Text = "Temperatura do ARLA (°C):";

            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 12.25f);
            this.label4.Location = new Point(40, 370);
            this.label4.Margin = new Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(381, 20);
            this.label4.TabIndex = 7;
            this.label4.Tag = "Translate";
            this.label4.Text = "Para variar os sensores atue nos potenciômetros.";

            this.label14.AutoSize = true;
            this.label14.Font = new Font("Microsoft Sans Serif", 12.25f, FontStyle.Bold);
            this.label14.Location = new Point(40, 410);
            this.label14.Margin = new Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new Size(770, 20);
            this.label14.TabIndex = 8;
            this.label14.Tag = "Translate";
            this.label14.Text = "*Verificar se a temperatura do ARLA está condizente com a temperatura ambiente.";

            this.PNL_TesteCircAr.BackColor = Color.DarkSeaGreen;
            this.PNL_TesteCircAr.Controls.Add(this.LBL_TitleCircAr);
            this.PNL_TesteCircAr.Controls.Add(this.GGE_PressPreCircAr);
            this.PNL_TesteCircAr.Controls.Add(this.LBL_OkNOkPre);
            this.PNL_TesteCircAr.Controls.Add(this.LBL_PressArPreCircAr);
            this.PNL_TesteCircAr.Controls.Add(this.GGE_PressPosCircAr);
            this.PNL_TesteCircAr.Controls.Add(this.LBL_OkNOkPos);
            this.PNL_TesteCircAr.Controls.Add(this.LBL_PressArPosCircAr);
            this.PNL_TesteCircAr.Controls.Add(this.CHART_CircAr);
            this.PNL_TesteCircAr.Controls.Add(this.LBL_ValvArCircAr);
            this.PNL_TesteCircAr.Controls.Add(this.LBL_CorrCircAr);
            this.PNL_TesteCircAr.Controls.Add(this.label13);
            this.PNL_TesteCircAr.Controls.Add(this.panel6);
            this.PNL_TesteCircAr.Controls.Add(this.label9);
            this.PNL_TesteCircAr.Location = new Point(257, 73);
            this.PNL_TesteCircAr.Margin = new Padding(4);
            this.PNL_TesteCircAr.Name = "PNL_TesteCircAr";
            this.PNL_TesteCircAr.Size = new Size(1002, 509);
            this.PNL_TesteCircAr.TabIndex = 5;

            this.LBL_TitleCircAr.Font = new Font("Microsoft Sans Serif", 30.25f, FontStyle.Bold);
            this.LBL_TitleCircAr.Location = new Point(4, 4);
            this.LBL_TitleCircAr.Margin = new Padding(4, 0, 4, 0);
            this.LBL_TitleCircAr.Name = "LBL_TitleCircAr";
            this.LBL_TitleCircAr.Size = new Size(994, 58);
            this.LBL_TitleCircAr.TabIndex = 0;
            this.LBL_TitleCircAr.Tag = "Translate";
            this.LBL_TitleCircAr.Text = "Circuito do Ar";
            this.LBL_TitleCircAr.TextAlign = ContentAlignment.MiddleCenter;

            this.GGE_PressPreCircAr.BaseArcColor = Color.Gray;
            this.GGE_PressPreCircAr.BaseArcRadius = 80;
            this.GGE_PressPreCircAr.BaseArcStart = 135;
            this.GGE_PressPreCircAr.BaseArcSweep = 270;
            this.GGE_PressPreCircAr.BaseArcWidth = 2;
            this.GGE_PressPreCircAr.GaugeAutoSize = false;
            this.GGE_PressPreCircAr.Location = new Point(10, 60);
            this.GGE_PressPreCircAr.Margin = new Padding(4);
            this.GGE_PressPreCircAr.MaxValue = 10F;
            this.GGE_PressPreCircAr.MinValue = 0F;
            this.GGE_PressPreCircAr.Name = "GGE_PressPreCircAr";
            this.GGE_PressPreCircAr.NeedleColor1 = AGaugeNeedleColor.Gray;
            this.GGE_PressPreCircAr.NeedleColor2 = Color.DimGray;
            this.GGE_PressPreCircAr.NeedleRadius = 80;
            this.GGE_PressPreCircAr.NeedleType = NeedleType.Advance;
            this.GGE_PressPreCircAr.NeedleWidth = 2;
            this.GGE_PressPreCircAr.ScaleLinesInterColor = Color.Black;
            this.GGE_PressPreCircAr.ScaleLinesInterInnerRadius = 73;
            this.GGE_PressPreCircAr.ScaleLinesInterOuterRadius = 80;
            this.GGE_PressPreCircAr.ScaleLinesInterWidth = 1;
            this.GGE_PressPreCircAr.ScaleLinesMajorColor = Color.Black;
            this.GGE_PressPreCircAr.ScaleLinesMajorInnerRadius = 70;
            this.GGE_PressPreCircAr.ScaleLinesMajorOuterRadius = 80;
            this.GGE_PressPreCircAr.ScaleLinesMajorStepValue = 10F;
            this.GGE_PressPreCircAr.ScaleLinesMajorWidth = 2;
            this.GGE_PressPreCircAr.ScaleLinesMinorColor = Color.Gray;
            this.GGE_PressPreCircAr.ScaleLinesMinorInnerRadius = 75;
            this.GGE_PressPreCircAr.ScaleLinesMinorOuterRadius = 80;
            this.GGE_PressPreCircAr.ScaleLinesMinorTicks = 9;
            this.GGE_PressPreCircAr.ScaleLinesMinorWidth = 1;
            this.GGE_PressPreCircAr.ScaleNumbersColor = Color.Black;
            this.GGE_PressPreCircAr.ScaleNumbersFormat = null;
            this.GGE_PressPreCircAr.ScaleNumbersRadius = 95;
            this.GGE_PressPreCircAr.ScaleNumbersRotation = 0;
            this.GGE_PressPreCircAr.ScaleNumbersStartScaleLine = 0;
            this.GGE_PressPreCircAr.ScaleNumbersStepScaleLines = 1;
            this.GGE_PressPreCircAr.Size = new Size(205, 180);
            this.GGE_PressPreCircAr.TabIndex = 1;
            this.GGE_PressPreCircAr.Text = "aGauge1";
            this.GGE_PressPreCircAr.Value = 0F;

            this.LBL_OkNOkPre.AutoSize = true;
            this.LBL_OkNOkPre.Font = new Font("Microsoft Sans Serif", 12.25f, FontStyle.Bold);
            this.LBL_OkNOkPre.Location = new Point(220, 140);
            this.LBL_OkNOkPre.Margin = new Padding(4, 0, 4, 0);
            this.LBL_OkNOkPre.Name = "LBL_OkNOkPre";
            this.LBL_OkNOkPre.Size = new Size(0, 20);
            this.LBL_OkNOkPre.TabIndex = 2;
            this.LBL_OkNOkPre.Text = "";
            this.LBL_OkNOkPre.Click += new EventHandler(this.LBL_OkNOkPre_Click);

            this.LBL_PressArPreCircAr.AutoSize = true;
            this.LBL_PressArPreCircAr.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_PressArPreCircAr.Location = new Point(10, 250);
            this.LBL_PressArPreCircAr.Margin = new Padding(4, 0, 4, 0);
            this.LBL_PressArPreCircAr.Name = "LBL_PressArPreCircAr";
            this.LBL_PressArPreCircAr.Size = new Size(192, 28);
            this.LBL_PressArPreCircAr.TabIndex = 3;
            this.LBL_PressArPreCircAr.Tag = "Translate";
            this.LBL_PressArPreCircAr.Text = "Pressão do ar pré:";

            this.GGE_PressPosCircAr.BaseArcColor = Color.Gray;
            this.GGE_PressPosCircAr.BaseArcRadius = 80;
            this.GGE_PressPosCircAr.BaseArcStart = 135;
            this.GGE_PressPosCircAr.BaseArcSweep = 270;
            this.GGE_PressPosCircAr.BaseArcWidth = 2;
            this.GGE_PressPosCircAr.GaugeAutoSize = false;
            this.GGE_PressPosCircAr.Location = new Point(10, 276);
            this.GGE_PressPosCircAr.Margin = new Padding(4);
            this.GGE_PressPosCircAr.MaxValue = 10F;
            this.GGE_PressPosCircAr.MinValue = 0F;
            this.GGE_PressPosCircAr.Name = "GGE_PressPosCircAr";
            this.GGE_PressPosCircAr.NeedleColor1 = AGaugeNeedleColor.Gray;
            this.GGE_PressPosCircAr.NeedleColor2 = Color.DimGray;
            this.GGE_PressPosCircAr.NeedleRadius = 80;
            this.GGE_PressPosCircAr.NeedleType = NeedleType.Advance;
            this.GGE_PressPosCircAr.NeedleWidth = 2;
            this.GGE_PressPosCircAr.ScaleLinesInterColor = Color.Black;
            this.GGE_PressPosCircAr.ScaleLinesInterInnerRadius = 73;
            this.GGE_PressPosCircAr.ScaleLinesInterOuterRadius = 80;
            this.GGE_PressPosCircAr.ScaleLinesInterWidth = 1;
            this.GGE_PressPosCircAr.ScaleLinesMajorColor = Color.Black;
            this.GGE_PressPosCircAr.ScaleLinesMajorInnerRadius = 70;
            this.GGE_PressPosCircAr.ScaleLinesMajorOuterRadius = 80;
            this.GGE_PressPosCircAr.ScaleLinesMajorStepValue = 10F;
            this.GGE_PressPosCircAr.ScaleLinesMajorWidth = 2;
            this.GGE_PressPosCircAr.ScaleLinesMinorColor = Color.Gray;
            this.GGE_PressPosCircAr.ScaleLinesMinorInnerRadius = 75;
            this.GGE_PressPosCircAr.ScaleLinesMinorOuterRadius = 80;
            this.GGE_PressPosCircAr.ScaleLinesMinorTicks = 9;
            this.GGE_PressPosCircAr.ScaleLinesMinorWidth = 1;
            this.GGE_PressPosCircAr.ScaleNumbersColor = Color.Black;
            this.GGE_PressPosCircAr.ScaleNumbersFormat = null;
            this.GGE_PressPosCircAr.ScaleNumbersRadius = 95;
            this.GGE_PressPosCircAr.ScaleNumbersRotation = 0;
            this.GGE_PressPosCircAr.ScaleNumbersStartScaleLine = 0;
            this.GGE_PressPosCircAr.ScaleNumbersStepScaleLines = 1;
            this.GGE_PressPosCircAr.Size = new Size(205, 180);
            this.GGE_PressPosCircAr.TabIndex = 4;
            this.GGE_PressPosCircAr.Text = "aGauge1";
            this.GGE_PressPosCircAr.Value = 0F;

            this.LBL_OkNOkPos.AutoSize = true;
            this.LBL_OkNOkPos.Font = new Font("Microsoft Sans Serif", 12.25f, FontStyle.Bold);
            this.LBL_OkNOkPos.Location = new Point(220, 356);
            this.LBL_OkNOkPos.Margin = new Padding(4, 0, 4, 0);
            this.LBL_OkNOkPos.Name = "LBL_OkNOkPos";
            this.LBL_OkNOkPos.Size = new Size(0, 20);
            this.LBL_OkNOkPos.TabIndex = 5;
            this.LBL_OkNOkPos.Text = "";

            this.LBL_PressArPosCircAr.AutoSize = true;
            this.LBL_PressArPosCircAr.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_PressArPosCircAr.Location = new Point(10, 466);
            this.LBL_PressArPosCircAr.Margin = new Padding(4, 0, 4, 0);
            this.LBL_PressArPosCircAr.Name = "LBL_PressArPosCircAr";
            this.LBL_PressArPosCircAr.Size = new Size(192, 28);
            this.LBL_PressArPosCircAr.TabIndex = 6;
            this.LBL_PressArPosCircAr.Tag = "Translate";
            this.LBL_PressArPosCircAr.Text = "Pressão do ar pós:";

            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();

            chartArea1.Name = "ChartArea1";
            this.CHART_CircAr.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.CHART_CircAr.Legends.Add(legend1);
            this.CHART_CircAr.Location = new Point(320, 66);
            this.CHART_CircAr.Margin = new Padding(4);
            this.CHART_CircAr.Name = "CHART_CircAr";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.CHART_CircAr.Series.Add(series1);
            this.CHART_CircAr.Size = new Size(670, 340);
            this.CHART_CircAr.TabIndex = 7;
            this.CHART_CircAr.Text = "CHART_CircAr";

            this.LBL_ValvArCircAr.AutoSize = true;
            this.LBL_ValvArCircAr.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_ValvArCircAr.Location = new Point(320, 412);
            this.LBL_ValvArCircAr.Margin = new Padding(4, 0, 4, 0);
            this.LBL_ValvArCircAr.Name = "LBL_ValvArCircAr";
            this.LBL_ValvArCircAr.Size = new Size(192, 28);
            this.LBL_ValvArCircAr.TabIndex = 8;
            this.LBL_ValvArCircAr.Tag = "Translate";
            this.LBL_ValvArCircAr.Text = "Válvula de ar (%):";

            this.LBL_CorrCircAr.AutoSize = true;
            this.LBL_CorrCircAr.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_CorrCircAr.Location = new Point(680, 412);
            this.LBL_CorrCircAr.Margin = new Padding(4, 0, 4, 0);
            this.LBL_CorrCircAr.Name = "LBL_CorrCircAr";
            this.LBL_CorrCircAr.Size = new Size(138, 28);
            this.LBL_CorrCircAr.TabIndex = 9;
            this.LBL_CorrCircAr.Tag = "Translate";
            this.LBL_CorrCircAr.Text = "Corrente (A):";

            this.label13.AutoSize = true;
            this.label13.Font = new Font("Microsoft Sans Serif", 12.25f, FontStyle.Bold);
            this.label13.Location = new Point(320, 446);
            this.label13.Margin = new Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new Size(0, 20);
            this.label13.TabIndex = 10;
            this.label13.Text = "";

            this.panel6.BackColor = Color.LightGreen;
            this.panel6.Controls.Add(this.rdBTN_CircAr8Bar);
            this.panel6.Controls.Add(this.rdBTN_CircAr6Bar);
            this.panel6.Enabled = false;
            this.panel6.Location = new Point(240, 470);
            this.panel6.Margin = new Padding(4);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(64, 20);
            this.panel6.TabIndex = 11;
            this.panel6.Visible = false;

            this.rdBTN_CircAr8Bar.AutoSize = true;
            this.rdBTN_CircAr8Bar.Checked = true;
            this.rdBTN_CircAr8Bar.Location = new Point(7, 1);
            this.rdBTN_CircAr8Bar.Name = "rdBTN_CircAr8Bar";
            this.rdBTN_CircAr8Bar.Size = new Size(50, 17);
            this.rdBTN_CircAr8Bar.TabIndex = 0;
            this.rdBTN_CircAr8Bar.TabStop = true;
            this.rdBTN_CircAr8Bar.Text = "8 Bar";
            this.rdBTN_CircAr8Bar.UseVisualStyleBackColor = true;
            this.rdBTN_CircAr8Bar.CheckedChanged += new EventHandler(this.rdBTN_CircAr8Bar_CheckedChanged);

            this.rdBTN_CircAr6Bar.AutoSize = true;
            this.rdBTN_CircAr6Bar.Location = new Point(7, 24);
            this.rdBTN_CircAr6Bar.Name = "rdBTN_CircAr6Bar";
            this.rdBTN_CircAr6Bar.Size = new Size(50, 17);
            this.rdBTN_CircAr6Bar.TabIndex = 1;
            this.rdBTN_CircAr6Bar.Text = "6 Bar";
            this.rdBTN_CircAr6Bar.UseVisualStyleBackColor = true;

            this.label9.AutoSize = true;
            this.label9.Font = new Font("Microsoft Sans Serif", 12.25f);
            this.label9.Location = new Point(540, 478);
            this.label9.Margin = new Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(452, 25);
            this.label9.TabIndex = 12;
            this.label9.Tag = "Translate";
            this.label9.Text = "Leia as instruções antes de realizar os testes.";

            this.PNL_TesteEscorvaSist.BackColor = Color.DarkSeaGreen;
            this.PNL_TesteEscorvaSist.Controls.Add(this.label24);
            this.PNL_TesteEscorvaSist.Controls.Add(this.LBL_RotEscSis);
            this.PNL_TesteEscorvaSist.Controls.Add(this.LBL_CorrEscSis);
            this.PNL_TesteEscorvaSist.Controls.Add(this.CHART_EscSist);
            this.PNL_TesteEscorvaSist.Controls.Add(this.label11);
            this.PNL_TesteEscorvaSist.Location = new Point(257, 73);
            this.PNL_TesteEscorvaSist.Margin = new Padding(4);
            this.PNL_TesteEscorvaSist.Name = "PNL_TesteEscorvaSist";
            this.PNL_TesteEscorvaSist.Size = new Size(1002, 509);
            this.PNL_TesteEscorvaSist.TabIndex = 6;

            this.label24.Font = new Font("Microsoft Sans Serif", 30.25f, FontStyle.Bold);
            this.label24.Location = new Point(4, 4);
            this.label24.Margin = new Padding(4, 0, 4, 0);
            this.label24.Name = "label24";
            this.label24.Size = new Size(994, 58);
            this.label24.TabIndex = 0;
            this.label24.Tag = "Translate";
            this.label24.Text = "Escorva do Sistema";
            this.label24.TextAlign = ContentAlignment.MiddleCenter;

            this.LBL_RotEscSis.AutoSize = true;
            this.LBL_RotEscSis.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_RotEscSis.Location = new Point(10, 100);
            this.LBL_RotEscSis.Margin = new Padding(4, 0, 4, 0);
            this.LBL_RotEscSis.Name = "LBL_RotEscSis";
            this.LBL_RotEscSis.Size = new Size(97, 32);
            this.LBL_RotEscSis.TabIndex = 1;
            this.LBL_RotEscSis.Tag = "Translate";
            this.LBL_RotEscSis.Text = "Rotação:";

            this.LBL_CorrEscSis.AutoSize = true;
            this.LBL_CorrEscSis.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_CorrEscSis.Location = new Point(10, 140);
            this.LBL_CorrEscSis.Margin = new Padding(4, 0, 4, 0);
            this.LBL_CorrEscSis.Name = "LBL_CorrEscSis";
            this.LBL_CorrEscSis.Size = new Size(158, 32);
            this.LBL_CorrEscSis.TabIndex = 2;
            this.LBL_CorrEscSis.Tag = "Translate";
            this.LBL_CorrEscSis.Text = "Corrente (A):";

            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();

            chartArea2.Name = "ChartArea1";
            this.CHART_EscSist.ChartAreas.Add(chartArea2);
            legend2.Name = "Legend1";
            this.CHART_EscSist.Legends.Add(legend2);
            this.CHART_EscSist.Location = new Point(320, 66);
            this.CHART_EscSist.Margin = new Padding(4);
            this.CHART_EscSist.Name = "CHART_EscSist";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series2.Legend = "Legend1";
            series2.Name = "Series1";
            this.CHART_EscSist.Series.Add(series2);
            this.CHART_EscSist.Size = new Size(670, 380);
            this.CHART_EscSist.TabIndex = 3;
            this.CHART_EscSist.Text = "CHART_EscSist";

            this.label11.AutoSize = true;
            this.label11.Font = new Font("Microsoft Sans Serif", 12.25f);
            this.label11.Location = new Point(540, 478);
            this.label11.Margin = new Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new Size(452, 25);
            this.label11.TabIndex = 4;
            this.label11.Tag = "Translate";
            this.label11.Text = "Leia as instruções antes de realizar os testes.";

            this.PNL_TesteEscorvaBomba.BackColor = Color.DarkSeaGreen;
            this.PNL_TesteEscorvaBomba.Controls.Add(this.LBL_TitleEscBomba);
            this.PNL_TesteEscorvaBomba.Controls.Add(this.GGE_PressEscBomb);
            this.PNL_TesteEscorvaBomba.Controls.Add(this.LBL_PressEscBom);
            this.PNL_TesteEscorvaBomba.Controls.Add(this.LBL_RotEscBom);
            this.PNL_TesteEscorvaBomba.Controls.Add(this.LBL_CorrEscBom);
            this.PNL_TesteEscorvaBomba.Controls.Add(this.CHART_EscBomba);
            this.PNL_TesteEscorvaBomba.Controls.Add(this.label7);
            this.PNL_TesteEscorvaBomba.Location = new Point(257, 73);
            this.PNL_TesteEscorvaBomba.Margin = new Padding(4);
            this.PNL_TesteEscorvaBomba.Name = "PNL_TesteEscorvaBomba";
            this.PNL_TesteEscorvaBomba.Size = new Size(1002, 509);
            this.PNL_TesteEscorvaBomba.TabIndex = 7;

            this.LBL_TitleEscBomba.Font = new Font("Microsoft Sans Serif", 30.25f, FontStyle.Bold);
            this.LBL_TitleEscBomba.Location = new Point(4, 4);
            this.LBL_TitleEscBomba.Margin = new Padding(4, 0, 4, 0);
            this.LBL_TitleEscBomba.Name = "LBL_TitleEscBomba";
            this.LBL_TitleEscBomba.Size = new Size(994, 58);
            this.LBL_TitleEscBomba.TabIndex = 0;
            this.LBL_TitleEscBomba.Tag = "Translate";
            this.LBL_TitleEscBomba.Text = "Escorva da Bomba";
            this.LBL_TitleEscBomba.TextAlign = ContentAlignment.MiddleCenter;

            this.GGE_PressEscBomb.BaseArcColor = Color.Gray;
            this.GGE_PressEscBomb.BaseArcRadius = 80;
            this.GGE_PressEscBomb.BaseArcStart = 135;
            this.GGE_PressEscBomb.BaseArcSweep = 270;
            this.GGE_PressEscBomb.BaseArcWidth = 2;
            this.GGE_PressEscBomb.GaugeAutoSize = false;
            this.GGE_PressEscBomb.Location = new Point(40, 64);
            this.GGE_PressEscBomb.Margin = new Padding(4);
            this.GGE_PressEscBomb.MaxValue = 10F;
            this.GGE_PressEscBomb.MinValue = 0F;
            this.GGE_PressEscBomb.Name = "GGE_PressEscBomb";
            this.GGE_PressEscBomb.NeedleColor1 = AGaugeNeedleColor.Gray;
            this.GGE_PressEscBomb.NeedleColor2 = Color.DimGray;
            this.GGE_PressEscBomb.NeedleRadius = 80;
            this.GGE_PressEscBomb.NeedleType = NeedleType.Advance;
            this.GGE_PressEscBomb.NeedleWidth = 2;
            this.GGE_PressEscBomb.ScaleLinesInterColor = Color.Black;
            this.GGE_PressEscBomb.ScaleLinesInterInnerRadius = 73;
            this.GGE_PressEscBomb.ScaleLinesInterOuterRadius = 80;
            this.GGE_PressEscBomb.ScaleLinesInterWidth = 1;
            this.GGE_PressEscBomb.ScaleLinesMajorColor = Color.Black;
            this.GGE_PressEscBomb.ScaleLinesMajorInnerRadius = 70;
            this.GGE_PressEscBomb.ScaleLinesMajorOuterRadius = 80;
            this.GGE_PressEscBomb.ScaleLinesMajorStepValue = 10F;
            this.GGE_PressEscBomb.ScaleLinesMajorWidth = 2;
            this.GGE_PressEscBomb.ScaleLinesMinorColor = Color.Gray;
            this.GGE_PressEscBomb.ScaleLinesMinorInnerRadius = 75;
            this.GGE_PressEscBomb.ScaleLinesMinorOuterRadius = 80;
            this.GGE_PressEscBomb.ScaleLinesMinorTicks = 9;
            this.GGE_PressEscBomb.ScaleLinesMinorWidth = 1;
            this.GGE_PressEscBomb.ScaleNumbersColor = Color.Black;
            this.GGE_PressEscBomb.ScaleNumbersFormat = null;
            this.GGE_PressEscBomb.ScaleNumbersRadius = 95;
            this.GGE_PressEscBomb.ScaleNumbersRotation = 0;
            this.GGE_PressEscBomb.ScaleNumbersStartScaleLine = 0;
            this.GGE_PressEscBomb.ScaleNumbersStepScaleLines = 1;
            this.GGE_PressEscBomb.Size = new Size(205, 180);
            this.GGE_PressEscBomb.TabIndex = 1;
            this.GGE_PressEscBomb.Text = "aGauge1";
            this.GGE_PressEscBomb.Value = 0F;
            this.GGE_PressEscBomb.ValueInRangeChanged += new EventHandler<ValueInRangeChangedEventArgs>(this.GGE_PressEscBomb_ValueInRangeChanged);

            this.LBL_PressEscBom.AutoSize = true;
            this.LBL_PressEscBom.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_PressEscBom.Location = new Point(10, 280);
            this.LBL_PressEscBom.Margin = new Padding(4, 0, 4, 0);
            this.LBL_PressEscBom.Name = "LBL_PressEscBom";
            this.LBL_PressEscBom.Size = new Size(170, 32);
            this.LBL_PressEscBom.TabIndex = 2;
            this.LBL_PressEscBom.Tag = "Translate";
            this.LBL_PressEscBom.Text = "Pressão (bar):";

            this.LBL_RotEscBom.AutoSize = true;
            this.LBL_RotEscBom.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_RotEscBom.Location = new Point(10, 318);
            this.LBL_RotEscBom.Margin = new Padding(4, 0, 4, 0);
            this.LBL_RotEscBom.Name = "LBL_RotEscBom";
            this.LBL_RotEscBom.Size = new Size(97, 32);
            this.LBL_RotEscBom.TabIndex = 3;
            this.LBL_RotEscBom.Tag = "Translate";
            this.LBL_RotEscBom.Text = "Rotação:";

            this.LBL_CorrEscBom.AutoSize = true;
            this.LBL_CorrEscBom.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_CorrEscBom.Location = new Point(10, 356);
            this.LBL_CorrEscBom.Margin = new Padding(4, 0, 4, 0);
            this.LBL_CorrEscBom.Name = "LBL_CorrEscBom";
            this.LBL_CorrEscBom.Size = new Size(158, 32);
            this.LBL_CorrEscBom.TabIndex = 4;
            this.LBL_CorrEscBom.Tag = "Translate";
            this.LBL_CorrEscBom.Text = "Corrente (A):";

            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();

            chartArea3.Name = "ChartArea1";
            this.CHART_EscBomba.ChartAreas.Add(chartArea3);
            legend3.Name = "Legend1";
            this.CHART_EscBomba.Legends.Add(legend3);
            this.CHART_EscBomba.Location = new Point(320, 66);
            this.CHART_EscBomba.Margin = new Padding(4);
            this.CHART_EscBomba.Name = "CHART_EscBomba";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series3.Legend = "Legend1";
            series3.Name = "Series1";
            this.CHART_EscBomba.Series.Add(series3);
            this.CHART_EscBomba.Size = new Size(670, 380);
            this.CHART_EscBomba.TabIndex = 5;
            this.CHART_EscBomba.Text = "CHART_EscBomba";

            this.label7.AutoSize = true;
            this.label7.Font = new Font("Microsoft Sans Serif", 12.25f);
            this.label7.Location = new Point(540, 478);
            this.label7.Margin = new Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(452, 25);
            this.label7.TabIndex = 6;
            this.label7.Tag = "Translate";
            this.label7.Text = "Leia as instruções antes de realizar os testes.";

            this.PNL_TesteDesempenho.BackColor = Color.DarkSeaGreen;
            this.PNL_TesteDesempenho.Controls.Add(this.label26);
            this.PNL_TesteDesempenho.Controls.Add(this.GGE_PressDesp);
            this.PNL_TesteDesempenho.Controls.Add(this.LBL_PressDesp);
            this.PNL_TesteDesempenho.Controls.Add(this.LBL_RotDesp);
            this.PNL_TesteDesempenho.Controls.Add(this.LBL_CorrDesp);
            this.PNL_TesteDesempenho.Controls.Add(this.LBL_DesPressInicial);
            this.PNL_TesteDesempenho.Controls.Add(this.LBL_DesPressFinal);
            this.PNL_TesteDesempenho.Controls.Add(this.LBL_DesPressMedia);
            this.PNL_TesteDesempenho.Controls.Add(this.CHART_Desp);
            this.PNL_TesteDesempenho.Controls.Add(this.LBL_TimerDesp);
            this.PNL_TesteDesempenho.Controls.Add(this.PrBar_Desp);
            this.PNL_TesteDesempenho.Controls.Add(this.label12);
            this.PNL_TesteDesempenho.Location = new Point(257, 73);
            this.PNL_TesteDesempenho.Margin = new Padding(4);
            this.PNL_TesteDesempenho.Name = "PNL_TesteDesempenho";
            this.PNL_TesteDesempenho.Size = new Size(1002, 509);
            this.PNL_TesteDesempenho.TabIndex = 8;

            this.label26.Font = new Font("Microsoft Sans Serif", 30.25f, FontStyle.Bold);
            this.label26.Location = new Point(4, 4);
            this.label26.Margin = new Padding(4, 0, 4, 0);
            this.label26.Name = "label26";
            this.label26.Size = new Size(994, 58);
            this.label26.TabIndex = 0;
            this.label26.Tag = "Translate";
            this.label26.Text = "Desempenho";
            this.label26.TextAlign = ContentAlignment.MiddleCenter;

            this.GGE_PressDesp.BaseArcColor = Color.Gray;
            this.GGE_PressDesp.BaseArcRadius = 80;
            this.GGE_PressDesp.BaseArcStart = 135;
            this.GGE_PressDesp.BaseArcSweep = 270;
            this.GGE_PressDesp.BaseArcWidth = 2;
            this.GGE_PressDesp.GaugeAutoSize = false;
            this.GGE_PressDesp.Location = new Point(40, 64);
            this.GGE_PressDesp.Margin = new Padding(4);
            this.GGE_PressDesp.MaxValue = 10F;
            this.GGE_PressDesp.MinValue = 0F;
            this.GGE_PressDesp.Name = "GGE_PressDesp";
            this.GGE_PressDesp.NeedleColor1 = AGaugeNeedleColor.Gray;
            this.GGE_PressDesp.NeedleColor2 = Color.DimGray;
            this.GGE_PressDesp.NeedleRadius = 80;
            this.GGE_PressDesp.NeedleType = NeedleType.Advance;
            this.GGE_PressDesp.NeedleWidth = 2;
            this.GGE_PressDesp.ScaleLinesInterColor = Color.Black;
            this.GGE_PressDesp.ScaleLinesInterInnerRadius = 73;
            this.GGE_PressDesp.ScaleLinesInterOuterRadius = 80;
            this.GGE_PressDesp.ScaleLinesInterWidth = 1;
            this.GGE_PressDesp.ScaleLinesMajorColor = Color.Black;
            this.GGE_PressDesp.ScaleLinesMajorInnerRadius = 70;
            this.GGE_PressDesp.ScaleLinesMajorOuterRadius = 80;
            this.GGE_PressDesp.ScaleLinesMajorStepValue = 10F;
            this.GGE_PressDesp.ScaleLinesMajorWidth = 2;
            this.GGE_PressDesp.ScaleLinesMinorColor = Color.Gray;
            this.GGE_PressDesp.ScaleLinesMinorInnerRadius = 75;
            this.GGE_PressDesp.ScaleLinesMinorOuterRadius = 80;
            this.GGE_PressDesp.ScaleLinesMinorTicks = 9;
            this.GGE_PressDesp.ScaleLinesMinorWidth = 1;
            this.GGE_PressDesp.ScaleNumbersColor = Color.Black;
            this.GGE_PressDesp.ScaleNumbersFormat = null;
            this.GGE_PressDesp.ScaleNumbersRadius = 95;
            this.GGE_PressDesp.ScaleNumbersRotation = 0;
            this.GGE_PressDesp.ScaleNumbersStartScaleLine = 0;
            this.GGE_PressDesp.ScaleNumbersStepScaleLines = 1;
            this.GGE_PressDesp.Size = new Size(205, 180);
            this.GGE_PressDesp.TabIndex = 1;
            this.GGE_PressDesp.Text = "aGauge1";
            this.GGE_PressDesp.Value = 0F;

            this.LBL_PressDesp.AutoSize = true;
            this.LBL_PressDesp.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_PressDesp.Location = new Point(10, 244);
            this.LBL_PressDesp.Margin = new Padding(4, 0, 4, 0);
            this.LBL_PressDesp.Name = "LBL_PressDesp";
            this.LBL_PressDesp.Size = new Size(149, 28);
            this.LBL_PressDesp.TabIndex = 2;
            this.LBL_PressDesp.Tag = "Translate";
            this.LBL_PressDesp.Text = "Pressão (bar):";

            this.LBL_RotDesp.AutoSize = true;
            this.LBL_RotDesp.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_RotDesp.Location = new Point(10, 271);
            this.LBL_RotDesp.Margin = new Padding(4, 0, 4, 0);
            this.LBL_RotDesp.Name = "LBL_RotDesp";
            this.LBL_RotDesp.Size = new Size(85, 28);
            this.LBL_RotDesp.TabIndex = 3;
            this.LBL_RotDesp.Tag = "Translate";
            this.LBL_RotDesp.Text = "Rotação:";

            this.LBL_CorrDesp.AutoSize = true;
            this.LBL_CorrDesp.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_CorrDesp.Location = new Point(10, 298);
            this.LBL_CorrDesp.Margin = new Padding(4, 0, 4, 0);
            this.LBL_CorrDesp.Name = "LBL_CorrDesp";
            this.LBL_CorrDesp.Size = new Size(138, 28);
            this.LBL_CorrDesp.TabIndex = 4;
            this.LBL_CorrDesp.Tag = "Translate";
            this.LBL_CorrDesp.Text = "Corrente (A):";

            this.LBL_DesPressInicial.AutoSize = true;
            this.LBL_DesPressInicial.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_DesPressInicial.Location = new Point(10, 325);
            this.LBL_DesPressInicial.Margin = new Padding(4, 0, 4, 0);
            this.LBL_DesPressInicial.Name = "LBL_DesPressInicial";
            this.LBL_DesPressInicial.Size = new Size(171, 28);
            this.LBL_DesPressInicial.TabIndex = 5;
            this.LBL_DesPressInicial.Tag = "Translate";
            this.LBL_DesPressInicial.Text = "Pressão inicial:";

            this.LBL_DesPressFinal.AutoSize = true;
            this.LBL_DesPressFinal.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_DesPressFinal.Location = new Point(10, 352);
            this.LBL_DesPressFinal.Margin = new Padding(4, 0, 4, 0);
            this.LBL_DesPressFinal.Name = "LBL_DesPressFinal";
            this.LBL_DesPressFinal.Size = new Size(149, 28);
            this.LBL_DesPressFinal.TabIndex = 6;
            this.LBL_DesPressFinal.Tag = "Translate";
            this.LBL_DesPressFinal.Text = "Pressão final:";

            this.LBL_DesPressMedia.AutoSize = true;
            this.LBL_DesPressMedia.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_DesPressMedia.Location = new Point(10, 379);
            this.LBL_DesPressMedia.Margin = new Padding(4, 0, 4, 0);
            this.LBL_DesPressMedia.Name = "LBL_DesPressMedia";
            this.LBL_DesPressMedia.Size = new Size(224, 28);
            this.LBL_DesPressMedia.TabIndex = 7;
            this.LBL_DesPressMedia.Tag = "Translate";
            this.LBL_DesPressMedia.Text = "Diferença de pressão:";

            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend4 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();

            chartArea4.Name = "ChartArea1";
            this.CHART_Desp.ChartAreas.Add(chartArea4);
            legend4.Name = "Legend1";
            this.CHART_Desp.Legends.Add(legend4);
            this.CHART_Desp.Location = new Point(320, 66);
            this.CHART_Desp.Margin = new Padding(4);
            this.CHART_Desp.Name = "CHART_Desp";
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series4.Legend = "Legend1";
            series4.Name = "Series1";
            this.CHART_Desp.Series.Add(series4);
            this.CHART_Desp.Size = new Size(670, 380);
            this.CHART_Desp.TabIndex = 8;
            this.CHART_Desp.Text = "CHART_Desp";

            this.LBL_TimerDesp.AutoSize = true;
            this.LBL_TimerDesp.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_TimerDesp.Location = new Point(10, 450);
            this.LBL_TimerDesp.Margin = new Padding(4, 0, 4, 0);
            this.LBL_TimerDesp.Name = "LBL_TimerDesp";
            this.LBL_TimerDesp.Size = new Size(70, 24);
            this.LBL_TimerDesp.TabIndex = 9;
            this.LBL_TimerDesp.Text = "__:__";

            this.PrBar_Desp.Location = new Point(90, 460);
            this.PrBar_Desp.Margin = new Padding(4);
            this.PrBar_Desp.Name = "PrBar_Desp";
            this.PrBar_Desp.Size = new Size(900, 10);
            this.PrBar_Desp.TabIndex = 10;

            this.label12.AutoSize = true;
            this.label12.Font = new Font("Microsoft Sans Serif", 12.25f);
            this.label12.Location = new Point(540, 478);
            this.label12.Margin = new Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new Size(452, 25);
            this.label12.TabIndex = 11;
            this.label12.Tag = "Translate";
            this.label12.Text = "Leia as instruções antes de realizar os testes.";

            this.PNL_TesteDosagemAlta.BackColor = Color.DarkSeaGreen;
            this.PNL_TesteDosagemAlta.Controls.Add(this.label20);
            this.PNL_TesteDosagemAlta.Controls.Add(this.GGE_PressDosAlta);
            this.PNL_TesteDosagemAlta.Controls.Add(this.LBL_PressDosAlta);
            this.PNL_TesteDosagemAlta.Controls.Add(this.LBL_RotDosAlta);
            this.PNL_TesteDosagemAlta.Controls.Add(this.LBL_CorrDosAlta);
            this.PNL_TesteDosagemAlta.Controls.Add(this.LBL_PressArPreDosAlta);
            this.PNL_TesteDosagemAlta.Controls.Add(this.LBL_PressArPosDosAlta);
            this.PNL_TesteDosagemAlta.Controls.Add(this.LBL_InjDosAlta);
            this.PNL_TesteDosagemAlta.Controls.Add(this.LBL_ValvArDosAlta);
            this.PNL_TesteDosagemAlta.Controls.Add(this.CHART_DosAlta);
            this.PNL_TesteDosagemAlta.Controls.Add(this.LBL_TimerDosg);
            this.PNL_TesteDosagemAlta.Controls.Add(this.PrBar_Dosg);
            this.PNL_TesteDosagemAlta.Controls.Add(this.label6);
            this.PNL_TesteDosagemAlta.Location = new Point(257, 73);
            this.PNL_TesteDosagemAlta.Margin = new Padding(4);
            this.PNL_TesteDosagemAlta.Name = "PNL_TesteDosagemAlta";
            this.PNL_TesteDosagemAlta.Size = new Size(1002, 509);
            this.PNL_TesteDosagemAlta.TabIndex = 9;

            this.label20.Font = new Font("Microsoft Sans Serif", 30.25f, FontStyle.Bold);
            this.label20.Location = new Point(4, 4);
            this.label20.Margin = new Padding(4, 0, 4, 0);
            this.label20.Name = "label20";
            this.label20.Size = new Size(994, 58);
            this.label20.TabIndex = 0;
            this.label20.Tag = "Translate";
            this.label20.Text = "Dosagem";
            this.label20.TextAlign = ContentAlignment.MiddleCenter;

            this.GGE_PressDosAlta.BaseArcColor = Color.Gray;
            this.GGE_PressDosAlta.BaseArcRadius = 80;
            this.GGE_PressDosAlta.BaseArcStart = 135;
            this.GGE_PressDosAlta.BaseArcSweep = 270;
            this.GGE_PressDosAlta.BaseArcWidth = 2;
            this.GGE_PressDosAlta.GaugeAutoSize = false;
            this.GGE_PressDosAlta.Location = new Point(40, 64);
            this.GGE_PressDosAlta.Margin = new Padding(4);
            this.GGE_PressDosAlta.MaxValue = 10F;
            this.GGE_PressDosAlta.MinValue = 0F;
            this.GGE_PressDosAlta.Name = "GGE_PressDosAlta";
            this.GGE_PressDosAlta.NeedleColor1 = AGaugeNeedleColor.Gray;
            this.GGE_PressDosAlta.NeedleColor2 = Color.DimGray;
            this.GGE_PressDosAlta.NeedleRadius = 80;
            this.GGE_PressDosAlta.NeedleType = NeedleType.Advance;
            this.GGE_PressDosAlta.NeedleWidth = 2;
            this.GGE_PressDosAlta.ScaleLinesInterColor = Color.Black;
            this.GGE_PressDosAlta.ScaleLinesInterInnerRadius = 73;
            this.GGE_PressDosAlta.ScaleLinesInterOuterRadius = 80;
            this.GGE_PressDosAlta.ScaleLinesInterWidth = 1;
            this.GGE_PressDosAlta.ScaleLinesMajorColor = Color.Black;
            this.GGE_PressDosAlta.ScaleLinesMajorInnerRadius = 70;
            this.GGE_PressDosAlta.ScaleLinesMajorOuterRadius = 80;
            this.GGE_PressDosAlta.ScaleLinesMajorStepValue = 10F;
            this.GGE_PressDosAlta.ScaleLinesMajorWidth = 2;
            this.GGE_PressDosAlta.ScaleLinesMinorColor = Color.Gray;
            this.GGE_PressDosAlta.ScaleLinesMinorInnerRadius = 75;
            this.GGE_PressDosAlta.ScaleLinesMinorOuterRadius = 80;
            this.GGE_PressDosAlta.ScaleLinesMinorTicks = 9;
            this.GGE_PressDosAlta.ScaleLinesMinorWidth = 1;
            this.GGE_PressDosAlta.ScaleNumbersColor = Color.Black;
            this.GGE_PressDosAlta.ScaleNumbersFormat = null;
            this.GGE_PressDosAlta.ScaleNumbersRadius = 95;
            this.GGE_PressDosAlta.ScaleNumbersRotation = 0;
            this.GGE_PressDosAlta.ScaleNumbersStartScaleLine = 0;
            this.GGE_PressDosAlta.ScaleNumbersStepScaleLines = 1;
            this.GGE_PressDosAlta.Size = new Size(205, 180);
            this.GGE_PressDosAlta.TabIndex = 1;
            this.GGE_PressDosAlta.Text = "aGauge1";
            this.GGE_PressDosAlta.Value = 0F;

            this.LBL_PressDosAlta.AutoSize = true;
            this.LBL_PressDosAlta.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_PressDosAlta.Location = new Point(10, 244);
            this.LBL_PressDosAlta.Margin = new Padding(4, 0, 4, 0);
            this.LBL_PressDosAlta.Name = "LBL_PressDosAlta";
            this.LBL_PressDosAlta.Size = new Size(149, 28);
            this.LBL_PressDosAlta.TabIndex = 2;
            this.LBL_PressDosAlta.Tag = "Translate";
            this.LBL_PressDosAlta.Text = "Pressão (bar):";

            this.LBL_RotDosAlta.AutoSize = true;
            this.LBL_RotDosAlta.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_RotDosAlta.Location = new Point(10, 271);
            this.LBL_RotDosAlta.Margin = new Padding(4, 0, 4, 0);
            this.LBL_RotDosAlta.Name = "LBL_RotDosAlta";
            this.LBL_RotDosAlta.Size = new Size(85, 28);
            this.LBL_RotDosAlta.TabIndex = 3;
            this.LBL_RotDosAlta.Tag = "Translate";
            this.LBL_RotDosAlta.Text = "Rotação:";

            this.LBL_CorrDosAlta.AutoSize = true;
            this.LBL_CorrDosAlta.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_CorrDosAlta.Location = new Point(10, 298);
            this.LBL_CorrDosAlta.Margin = new Padding(4, 0, 4, 0);
            this.LBL_CorrDosAlta.Name = "LBL_CorrDosAlta";
            this.LBL_CorrDosAlta.Size = new Size(138, 28);
            this.LBL_CorrDosAlta.TabIndex = 4;
            this.LBL_CorrDosAlta.Tag = "Translate";
            this.LBL_CorrDosAlta.Text = "Corrente (A):";

            this.LBL_PressArPreDosAlta.AutoSize = true;
            this.LBL_PressArPreDosAlta.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_PressArPreDosAlta.Location = new Point(10, 325);
            this.LBL_PressArPreDosAlta.Margin = new Padding(4, 0, 4, 0);
            this.LBL_PressArPreDosAlta.Name = "LBL_PressArPreDosAlta";
            this.LBL_PressArPreDosAlta.Size = new Size(192, 28);
            this.LBL_PressArPreDosAlta.TabIndex = 5;
            this.LBL_PressArPreDosAlta.Tag = "Translate";
            this.LBL_PressArPreDosAlta.Text = "Pressão do ar pré:";

            this.LBL_PressArPosDosAlta.AutoSize = true;
            this.LBL_PressArPosDosAlta.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_PressArPosDosAlta.Location = new Point(10, 352);
            this.LBL_PressArPosDosAlta.Margin = new Padding(4, 0, 4, 0);
            this.LBL_PressArPosDosAlta.Name = "LBL_PressArPosDosAlta";
            this.LBL_PressArPosDosAlta.Size = new Size(192, 28);
            this.LBL_PressArPosDosAlta.TabIndex = 6;
            this.LBL_PressArPosDosAlta.Tag = "Translate";
            this.LBL_PressArPosDosAlta.Text = "Pressão do ar pós:";

            this.LBL_InjDosAlta.AutoSize = true;
            this.LBL_InjDosAlta.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_InjDosAlta.Location = new Point(10, 379);
            this.LBL_InjDosAlta.Margin = new Padding(4, 0, 4, 0);
            this.LBL_InjDosAlta.Name = "LBL_InjDosAlta";
            this.LBL_InjDosAlta.Size = new Size(128, 28);
            this.LBL_InjDosAlta.TabIndex = 7;
            this.LBL_InjDosAlta.Tag = "Translate";
            this.LBL_InjDosAlta.Text = "Injetor (%):";

            this.LBL_ValvArDosAlta.AutoSize = true;
            this.LBL_ValvArDosAlta.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_ValvArDosAlta.Location = new Point(10, 406);
            this.LBL_ValvArDosAlta.Margin = new Padding(4, 0, 4, 0);
            this.LBL_ValvArDosAlta.Name = "LBL_ValvArDosAlta";
            this.LBL_ValvArDosAlta.Size = new Size(192, 28);
            this.LBL_ValvArDosAlta.TabIndex = 8;
            this.LBL_ValvArDosAlta.Tag = "Translate";
            this.LBL_ValvArDosAlta.Text = "Válvula de ar (%):";

            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea5 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend5 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();

            chartArea5.Name = "ChartArea1";
            this.CHART_DosAlta.ChartAreas.Add(chartArea5);
            legend5.Name = "Legend1";
            this.CHART_DosAlta.Legends.Add(legend5);
            this.CHART_DosAlta.Location = new Point(320, 66);
            this.CHART_DosAlta.Margin = new Padding(4);
            this.CHART_DosAlta.Name = "CHART_DosAlta";
            series5.ChartArea = "ChartArea1";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series5.Legend = "Legend1";
            series5.Name = "Series1";
            this.CHART_DosAlta.Series.Add(series5);
            this.CHART_DosAlta.Size = new Size(670, 380);
            this.CHART_DosAlta.TabIndex = 9;
            this.CHART_DosAlta.Text = "CHART_DosAlta";

            this.LBL_TimerDosg.AutoSize = true;
            this.LBL_TimerDosg.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_TimerDosg.Location = new Point(10, 450);
            this.LBL_TimerDosg.Margin = new Padding(4, 0, 4, 0);
            this.LBL_TimerDosg.Name = "LBL_TimerDosg";
            this.LBL_TimerDosg.Size = new Size(70, 24);
            this.LBL_TimerDosg.TabIndex = 10;
            this.LBL_TimerDosg.Text = "__:__";

            this.PrBar_Dosg.Location = new Point(90, 460);
            this.PrBar_Dosg.Margin = new Padding(4);
            this.PrBar_Dosg.Name = "PrBar_Dosg";
            this.PrBar_Dosg.Size = new Size(900, 10);
            this.PrBar_Dosg.TabIndex = 11;

            this.label6.AutoSize = true;
            this.label6.Font = new Font("Microsoft Sans Serif", 12.25f);
            this.label6.Location = new Point(540, 478);
            this.label6.Margin = new Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(452, 25);
            this.label6.TabIndex = 12;
            this.label6.Tag = "Translate";
            this.label6.Text = "Leia as instruções antes de realizar os testes.";

            this.PNL_TesteDosagemBaixa.BackColor = Color.DarkSeaGreen;
            this.PNL_TesteDosagemBaixa.Controls.Add(this.label28);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.GGE_PressDosBaixa);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.LBL_PressDosBaixa);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.LBL_RotDosBaixa);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.LBL_CorrDosBaixa);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.LBL_PressArPreDosBaixa);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.LBL_PressArPosDosBaixa);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.LBL_InjDosBaixa);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.LBL_ValvArDosBaixa);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.CHART_DosBaixa);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.label8);
            this.PNL_TesteDosagemBaixa.Location = new Point(257, 73);
            this.PNL_TesteDosagemBaixa.Margin = new Padding(4);
            this.PNL_TesteDosagemBaixa.Name = "PNL_TesteDosagemBaixa";
            this.PNL_TesteDosagemBaixa.Size = new Size(1002, 509);
            this.PNL_TesteDosagemBaixa.TabIndex = 10;

            this.label28.Font = new Font("Microsoft Sans Serif", 30.25f, FontStyle.Bold);
            this.label28.Location = new Point(4, 4);
            this.label28.Margin = new Padding(4, 0, 4, 0);
            this.label28.Name = "label28";
            this.label28.Size = new Size(994, 58);
            this.label28.TabIndex = 0;
            this.label28.Tag = "Translate";
            this.label28.Text = "Dosagem Baixa";
            this.label28.TextAlign = ContentAlignment.MiddleCenter;

            this.GGE_PressDosBaixa.BaseArcColor = Color.Gray;
            this.GGE_PressDosBaixa.BaseArcRadius = 80;
            this.GGE_PressDosBaixa.BaseArcStart = 135;
            this.GGE_PressDosBaixa.BaseArcSweep = 270;
            this.GGE_PressDosBaixa.BaseArcWidth = 2;
            this.GGE_PressDosBaixa.GaugeAutoSize = false;
            this.GGE_PressDosBaixa.Location = new Point(40, 64);
            this.GGE_PressDosBaixa.Margin = new Padding(4);
            this.GGE_PressDosBaixa.MaxValue = 10F;
            this.GGE_PressDosBaixa.MinValue = 0F;
            this.GGE_PressDosBaixa.Name = "GGE_PressDosBaixa";
            this.GGE_PressDosBaixa.NeedleColor1 = AGaugeNeedleColor.Gray;
            this.GGE_PressDosBaixa.NeedleColor2 = Color.DimGray;
            this.GGE_PressDosBaixa.NeedleRadius = 80;
            this.GGE_PressDosBaixa.NeedleType = NeedleType.Advance;
            this.GGE_PressDosBaixa.NeedleWidth = 2;
            this.GGE_PressDosBaixa.ScaleLinesInterColor = Color.Black;
            this.GGE_PressDosBaixa.ScaleLinesInterInnerRadius = 73;
            this.GGE_PressDosBaixa.ScaleLinesInterOuterRadius = 80;
            this.GGE_PressDosBaixa.ScaleLinesInterWidth = 1;
            this.GGE_PressDosBaixa.ScaleLinesMajorColor = Color.Black;
            this.GGE_PressDosBaixa.ScaleLinesMajorInnerRadius = 70;
            this.GGE_PressDosBaixa.ScaleLinesMajorOuterRadius = 80;
            this.GGE_PressDosBaixa.ScaleLinesMajorStepValue = 10F;
            this.GGE_PressDosBaixa.ScaleLinesMajorWidth = 2;
            this.GGE_PressDosBaixa.ScaleLinesMinorColor = Color.Gray;
            this.GGE_PressDosBaixa.ScaleLinesMinorInnerRadius = 75;
            this.GGE_PressDosBaixa.ScaleLinesMinorOuterRadius = 80;
            this.GGE_PressDosBaixa.ScaleLinesMinorTicks = 9;
            this.GGE_PressDosBaixa.ScaleLinesMinorWidth = 1;
            this.GGE_PressDosBaixa.ScaleNumbersColor = Color.Black;
            this.GGE_PressDosBaixa.ScaleNumbersFormat = null;
            this.GGE_PressDosBaixa.ScaleNumbersRadius = 95;
            this.GGE_PressDosBaixa.ScaleNumbersRotation = 0;
            this.GGE_PressDosBaixa.ScaleNumbersStartScaleLine = 0;
            this.GGE_PressDosBaixa.ScaleNumbersStepScaleLines = 1;
            this.GGE_PressDosBaixa.Size = new Size(205, 180);
            this.GGE_PressDosBaixa.TabIndex = 1;
            this.GGE_PressDosBaixa.Text = "aGauge1";
            this.GGE_PressDosBaixa.Value = 0F;

            this.LBL_PressDosBaixa.AutoSize = true;
            this.LBL_PressDosBaixa.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_PressDosBaixa.Location = new Point(10, 244);
            this.LBL_PressDosBaixa.Margin = new Padding(4, 0, 4, 0);
            this.LBL_PressDosBaixa.Name = "LBL_PressDosBaixa";
            this.LBL_PressDosBaixa.Size = new Size(149, 28);
            this.LBL_PressDosBaixa.TabIndex = 2;
            this.LBL_PressDosBaixa.Tag = "Translate";
            this.LBL_PressDosBaixa.Text = "Pressão (bar):";

            this.LBL_RotDosBaixa.AutoSize = true;
            this.LBL_RotDosBaixa.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_RotDosBaixa.Location = new Point(10, 271);
            this.LBL_RotDosBaixa.Margin = new Padding(4, 0, 4, 0);
            this.LBL_RotDosBaixa.Name = "LBL_RotDosBaixa";
            this.LBL_RotDosBaixa.Size = new Size(85, 28);
            this.LBL_RotDosBaixa.TabIndex = 3;
            this.LBL_RotDosBaixa.Tag = "Translate";
            this.LBL_RotDosBaixa.Text = "Rotação:";

            this.LBL_CorrDosBaixa.AutoSize = true;
            this.LBL_CorrDosBaixa.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_CorrDosBaixa.Location = new Point(10, 298);
            this.LBL_CorrDosBaixa.Margin = new Padding(4, 0, 4, 0);
            this.LBL_CorrDosBaixa.Name = "LBL_CorrDosBaixa";
            this.LBL_CorrDosBaixa.Size = new Size(138, 28);
            this.LBL_CorrDosBaixa.TabIndex = 4;
            this.LBL_CorrDosBaixa.Tag = "Translate";
            this.LBL_CorrDosBaixa.Text = "Corrente (A):";

            this.LBL_PressArPreDosBaixa.AutoSize = true;
            this.LBL_PressArPreDosBaixa.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_PressArPreDosBaixa.Location = new Point(10, 325);
            this.LBL_PressArPreDosBaixa.Margin = new Padding(4, 0, 4, 0);
            this.LBL_PressArPreDosBaixa.Name = "LBL_PressArPreDosBaixa";
            this.LBL_PressArPreDosBaixa.Size = new Size(192, 28);
            this.LBL_PressArPreDosBaixa.TabIndex = 5;
            this.LBL_PressArPreDosBaixa.Tag = "Translate";
            this.LBL_PressArPreDosBaixa.Text = "Pressão do ar pré:";

            this.LBL_PressArPosDosBaixa.AutoSize = true;
            this.LBL_PressArPosDosBaixa.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_PressArPosDosBaixa.Location = new Point(10, 352);
            this.LBL_PressArPosDosBaixa.Margin = new Padding(4, 0, 4, 0);
            this.LBL_PressArPosDosBaixa.Name = "LBL_PressArPosDosBaixa";
            this.LBL_PressArPosDosBaixa.Size = new Size(192, 28);
            this.LBL_PressArPosDosBaixa.TabIndex = 6;
            this.LBL_PressArPosDosBaixa.Tag = "Translate";
            this.LBL_PressArPosDosBaixa.Text = "Pressão do ar pós:";

            this.LBL_InjDosBaixa.AutoSize = true;
            this.LBL_InjDosBaixa.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_InjDosBaixa.Location = new Point(10, 379);
            this.LBL_InjDosBaixa.Margin = new Padding(4, 0, 4, 0);
            this.LBL_InjDosBaixa.Name = "LBL_InjDosBaixa";
            this.LBL_InjDosBaixa.Size = new Size(128, 28);
            this.LBL_InjDosBaixa.TabIndex = 7;
            this.LBL_InjDosBaixa.Tag = "Translate";
            this.LBL_InjDosBaixa.Text = "Injetor (%):";

            this.LBL_ValvArDosBaixa.AutoSize = true;
            this.LBL_ValvArDosBaixa.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_ValvArDosBaixa.Location = new Point(10, 406);
            this.LBL_ValvArDosBaixa.Margin = new Padding(4, 0, 4, 0);
            this.LBL_ValvArDosBaixa.Name = "LBL_ValvArDosBaixa";
            this.LBL_ValvArDosBaixa.Size = new Size(192, 28);
            this.LBL_ValvArDosBaixa.TabIndex = 8;
            this.LBL_ValvArDosBaixa.Tag = "Translate";
            this.LBL_ValvArDosBaixa.Text = "Válvula de ar (%):";

            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea6 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend6 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();

            chartArea6.Name = "ChartArea1";
            this.CHART_DosBaixa.ChartAreas.Add(chartArea6);
            legend6.Name = "Legend1";
            this.CHART_DosBaixa.Legends.Add(legend6);
            this.CHART_DosBaixa.Location = new Point(320, 66);
            this.CHART_DosBaixa.Margin = new Padding(4);
            this.CHART_DosBaixa.Name = "CHART_DosBaixa";
            series6.ChartArea = "ChartArea1";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series6.Legend = "Legend1";
            series6.Name = "Series1";
            this.CHART_DosBaixa.Series.Add(series6);
            this.CHART_DosBaixa.Size = new Size(670, 380);
            this.CHART_DosBaixa.TabIndex = 9;
            this.CHART_DosBaixa.Text = "CHART_DosBaixa";

            this.label8.AutoSize = true;
            this.label8.Font = new Font("Microsoft Sans Serif", 12.25f);
            this.label8.Location = new Point(540, 478);
            this.label8.Margin = new Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(452, 25);
            this.label8.TabIndex = 10;
            this.label8.Tag = "Translate";
            this.label8.Text = "Leia as instruções antes de realizar os testes.";

            this.PNL_TesteDrenagem.BackColor = Color.DarkSeaGreen;
            this.PNL_TesteDrenagem.Controls.Add(this.label21);
            this.PNL_TesteDrenagem.Controls.Add(this.GGE_PressDren);
            this.PNL_TesteDrenagem.Controls.Add(this.LBL_PressDren);
            this.PNL_TesteDrenagem.Controls.Add(this.LBL_RotDren);
            this.PNL_TesteDrenagem.Controls.Add(this.LBL_CorrDren);
            this.PNL_TesteDrenagem.Controls.Add(this.LBL_PressArPreDren);
            this.PNL_TesteDrenagem.Controls.Add(this.LBL_PressArPosDren);
            this.PNL_TesteDrenagem.Controls.Add(this.LBL_ValvPurgaDren);
            this.PNL_TesteDrenagem.Controls.Add(this.LBL_ValvArDren);
            this.PNL_TesteDrenagem.Controls.Add(this.CHART_Dren);
            this.PNL_TesteDrenagem.Controls.Add(this.label3);
            this.PNL_TesteDrenagem.Location = new Point(257, 73);
            this.PNL_TesteDrenagem.Margin = new Padding(4);
            this.PNL_TesteDrenagem.Name = "PNL_TesteDrenagem";
            this.PNL_TesteDrenagem.Size = new Size(1002, 509);
            this.PNL_TesteDrenagem.TabIndex = 11;

            this.label21.Font = new Font("Microsoft Sans Serif", 30.25f, FontStyle.Bold);
            this.label21.Location = new Point(4, 4);
            this.label21.Margin = new Padding(4, 0, 4, 0);
            this.label21.Name = "label21";
            this.label21.Size = new Size(994, 58);
            this.label21.TabIndex = 0;
            this.label21.Tag = "Translate";
            this.label21.Text = "Drenagem";
            this.label21.TextAlign = ContentAlignment.MiddleCenter;

            this.GGE_PressDren.BaseArcColor = Color.Gray;
            this.GGE_PressDren.BaseArcRadius = 80;
            this.GGE_PressDren.BaseArcStart = 135;
            this.GGE_PressDren.BaseArcSweep = 270;
            this.GGE_PressDren.BaseArcWidth = 2;
            this.GGE_PressDren.GaugeAutoSize = false;
            this.GGE_PressDren.Location = new Point(40, 64);
            this.GGE_PressDren.Margin = new Padding(4);
            this.GGE_PressDren.MaxValue = 10F;
            this.GGE_PressDren.MinValue = 0F;
            this.GGE_PressDren.Name = "GGE_PressDren";
            this.GGE_PressDren.NeedleColor1 = AGaugeNeedleColor.Gray;
            this.GGE_PressDren.NeedleColor2 = Color.DimGray;
            this.GGE_PressDren.NeedleRadius = 80;
            this.GGE_PressDren.NeedleType = NeedleType.Advance;
            this.GGE_PressDren.NeedleWidth = 2;
            this.GGE_PressDren.ScaleLinesInterColor = Color.Black;
            this.GGE_PressDren.ScaleLinesInterInnerRadius = 73;
            this.GGE_PressDren.ScaleLinesInterOuterRadius = 80;
            this.GGE_PressDren.ScaleLinesInterWidth = 1;
            this.GGE_PressDren.ScaleLinesMajorColor = Color.Black;
            this.GGE_PressDren.ScaleLinesMajorInnerRadius = 70;
            this.GGE_PressDren.ScaleLinesMajorOuterRadius = 80;
            this.GGE_PressDren.ScaleLinesMajorStepValue = 10F;
            this.GGE_PressDren.ScaleLinesMajorWidth = 2;
            this.GGE_PressDren.ScaleLinesMinorColor = Color.Gray;
            this.GGE_PressDren.ScaleLinesMinorInnerRadius = 75;
            this.GGE_PressDren.ScaleLinesMinorOuterRadius = 80;
            this.GGE_PressDren.ScaleLinesMinorTicks = 9;
            this.GGE_PressDren.ScaleLinesMinorWidth = 1;
            this.GGE_PressDren.ScaleNumbersColor = Color.Black;
            this.GGE_PressDren.ScaleNumbersFormat = null;
            this.GGE_PressDren.ScaleNumbersRadius = 95;
            this.GGE_PressDren.ScaleNumbersRotation = 0;
            this.GGE_PressDren.ScaleNumbersStartScaleLine = 0;
            this.GGE_PressDren.ScaleNumbersStepScaleLines = 1;
            this.GGE_PressDren.Size = new Size(205, 180);
            this.GGE_PressDren.TabIndex = 1;
            this.GGE_PressDren.Text = "aGauge1";
            this.GGE_PressDren.Value = 0F;

            this.LBL_PressDren.AutoSize = true;
            this.LBL_PressDren.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_PressDren.Location = new Point(10, 244);
            this.LBL_PressDren.Margin = new Padding(4, 0, 4, 0);
            this.LBL_PressDren.Name = "LBL_PressDren";
            this.LBL_PressDren.Size = new Size(149, 28);
            this.LBL_PressDren.TabIndex = 2;
            this.LBL_PressDren.Tag = "Translate";
            this.LBL_PressDren.Text = "Pressão (bar):";

            this.LBL_RotDren.AutoSize = true;
            this.LBL_RotDren.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_RotDren.Location = new Point(10, 271);
            this.LBL_RotDren.Margin = new Padding(4, 0, 4, 0);
            this.LBL_RotDren.Name = "LBL_RotDren";
            this.LBL_RotDren.Size = new Size(85, 28);
            this.LBL_RotDren.TabIndex = 3;
            this.LBL_RotDren.Tag = "Translate";
            this.LBL_RotDren.Text = "Rotação:";

            this.LBL_CorrDren.AutoSize = true;
            this.LBL_CorrDren.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_CorrDren.Location = new Point(10, 298);
            this.LBL_CorrDren.Margin = new Padding(4, 0, 4, 0);
            this.LBL_CorrDren.Name = "LBL_CorrDren";
            this.LBL_CorrDren.Size = new Size(138, 28);
            this.LBL_CorrDren.TabIndex = 4;
            this.LBL_CorrDren.Tag = "Translate";
            this.LBL_CorrDren.Text = "Corrente (A):";

            this.LBL_PressArPreDren.AutoSize = true;
            this.LBL_PressArPreDren.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_PressArPreDren.Location = new Point(10, 325);
            this.LBL_PressArPreDren.Margin = new Padding(4, 0, 4, 0);
            this.LBL_PressArPreDren.Name = "LBL_PressArPreDren";
            this.LBL_PressArPreDren.Size = new Size(192, 28);
            this.LBL_PressArPreDren.TabIndex = 5;
            this.LBL_PressArPreDren.Tag = "Translate";
            this.LBL_PressArPreDren.Text = "Pressão do ar pré:";

            this.LBL_PressArPosDren.AutoSize = true;
            this.LBL_PressArPosDren.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_PressArPosDren.Location = new Point(10, 352);
            this.LBL_PressArPosDren.Margin = new Padding(4, 0, 4, 0);
            this.LBL_PressArPosDren.Name = "LBL_PressArPosDren";
            this.LBL_PressArPosDren.Size = new Size(192, 28);
            this.LBL_PressArPosDren.TabIndex = 6;
            this.LBL_PressArPosDren.Tag = "Translate";
            this.LBL_PressArPosDren.Text = "Pressão do ar pós:";

            this.LBL_ValvPurgaDren.AutoSize = true;
            this.LBL_ValvPurgaDren.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_ValvPurgaDren.Location = new Point(10, 379);
            this.LBL_ValvPurgaDren.Margin = new Padding(4, 0, 4, 0);
            this.LBL_ValvPurgaDren.Name = "LBL_ValvPurgaDren";
            this.LBL_ValvPurgaDren.Size = new Size(224, 28);
            this.LBL_ValvPurgaDren.TabIndex = 7;
            this.LBL_ValvPurgaDren.Tag = "Translate";
            this.LBL_ValvPurgaDren.Text = "Válvula de purga (%):";

            this.LBL_ValvArDren.AutoSize = true;
            this.LBL_ValvArDren.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.LBL_ValvArDren.Location = new Point(10, 406);
            this.LBL_ValvArDren.Margin = new Padding(4, 0, 4, 0);
            this.LBL_ValvArDren.Name = "LBL_ValvArDren";
            this.LBL_ValvArDren.Size = new Size(192, 28);
            this.LBL_ValvArDren.TabIndex = 8;
            this.LBL_ValvArDren.Tag = "Translate";
            this.LBL_ValvArDren.Text = "Válvula de ar (%):";

            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea7 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend7 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();

            chartArea7.Name = "ChartArea1";
            this.CHART_Dren.ChartAreas.Add(chartArea7);
            legend7.Name = "Legend1";
            this.CHART_Dren.Legends.Add(legend7);
            this.CHART_Dren.Location = new Point(320, 66);
            this.CHART_Dren.Margin = new Padding(4);
            this.CHART_Dren.Name = "CHART_Dren";
            series7.ChartArea = "ChartArea1";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series7.Legend = "Legend1";
            series7.Name = "Series1";
            this.CHART_Dren.Series.Add(series7);
            this.CHART_Dren.Size = new Size(670, 380);
            this.CHART_Dren.TabIndex = 9;
            this.CHART_Dren.Text = "CHART_Dren";

            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 12.25f);
            this.label3.Location = new Point(540, 478);
            this.label3.Margin = new Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(452, 25);
            this.label3.TabIndex = 10;
            this.label3.Tag = "Translate";
            this.label3.Text = "Leia as instruções antes de realizar os testes.";

            this.BTN_Exit.BackColor = Color.Coral;
            this.BTN_Exit.Font = new Font("Microsoft Sans Serif", 16.25f, FontStyle.Bold);
            this.BTN_Exit.Location = new Point(10, 587);
            this.BTN_Exit.Margin = new Padding(4);
            this.BTN_Exit.Name = "BTN_Exit";
            this.BTN_Exit.Size = new Size(243, 55);
            this.BTN_Exit.TabIndex = 12;
            this.BTN_Exit.Tag = "Translate";
            this.BTN_Exit.Text = " Voltar";
            this.BTN_Exit.UseVisualStyleBackColor = false;
            this.BTN_Exit.Click += new EventHandler(this.BTN_Exit_Click);

            this.panel2.BackColor = Color.DarkSeaGreen;
            this.panel2.Controls.Add(this.BTN_Ger_Relatorio);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.BTN_Info);
            this.panel2.Controls.Add(this.BTN_TesteStartStop);
            this.panel2.Location = new Point(257, 586);
            this.panel2.Margin = new Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1002, 56);
            this.panel2.TabIndex = 13;

            this.BTN_Ger_Relatorio.Font = new Font("Microsoft Sans Serif", 12.25f, FontStyle.Bold);
            this.BTN_Ger_Relatorio.Location = new Point(4, 4);
            this.BTN_Ger_Relatorio.Margin = new Padding(4);
            this.BTN_Ger_Relatorio.Name = "BTN_Ger_Relatorio";
            this.BTN_Ger_Relatorio.Size = new Size(200, 48);
            this.BTN_Ger_Relatorio.TabIndex = 0;
            this.BTN_Ger_Relatorio.Tag = "Translate";
            this.BTN_Ger_Relatorio.Text = "Iniciar Relatório";
            this.BTN_Ger_Relatorio.UseVisualStyleBackColor = true;
            this.BTN_Ger_Relatorio.Click += new EventHandler(this.BTN_Ger_Relatorio_Click);

            this.label2.AutoSize = true;
            this.label2.Location = new Point(8, 26);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0, 16);
            this.label2.TabIndex = 1;

            this.BTN_Info.Font = new Font("Microsoft Sans Serif", 12.25f, FontStyle.Bold);
            this.BTN_Info.Location = new Point(838, 3);
            this.BTN_Info.Margin = new Padding(4);
            this.BTN_Info.Name = "BTN_Info";
            this.BTN_Info.Size = new Size(161, 50);
            this.BTN_Info.TabIndex = 2;
            this.BTN_Info.Tag = "Translate";
            this.BTN_Info.Text = "Instruções";
            this.BTN_Info.UseVisualStyleBackColor = true;
            this.BTN_Info.Click += new EventHandler(this.BTN_Info_Click);

            this.BTN_TesteStartStop.Font = new Font("Microsoft Sans Serif", 20.25f, FontStyle.Bold);
            this.BTN_TesteStartStop.Location = new Point(240, 4);
            this.BTN_TesteStartStop.Margin = new Padding(4);
            this.BTN_TesteStartStop.Name = "BTN_TesteStartStop";
            this.BTN_TesteStartStop.Size = new Size(555, 48);
            this.BTN_TesteStartStop.TabIndex = 3;
            this.BTN_TesteStartStop.Tag = "Translate";
            this.BTN_TesteStartStop.Text = "Iniciar";
            this.BTN_TesteStartStop.UseVisualStyleBackColor = true;
            this.BTN_TesteStartStop.Click += new EventHandler(this.BTN_TesteStartStop_Click);

            this.PNL_ConecStatus.BackColor = Color.LightCoral;
            this.PNL_ConecStatus.Controls.Add(this.LBL_ConecStatus);
            this.PNL_ConecStatus.Controls.Add(this.BTN_SerialList);
            this.PNL_ConecStatus.Controls.Add(this.CBx_SerialList);
            this.PNL_ConecStatus.Controls.Add(this.BTN_Conction);
            this.PNL_ConecStatus.Location = new Point(10, 646);
            this.PNL_ConecStatus.Margin = new Padding(4);
            this.PNL_ConecStatus.Name = "PNL_ConecStatus";
            this.PNL_ConecStatus.Size = new Size(1249, 36);
            this.PNL_ConecStatus.TabIndex = 14;

            this.LBL_ConecStatus.AutoSize = true;
            this.LBL_ConecStatus.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            this.LBL_ConecStatus.Location = new Point(652, 9);
            this.LBL_ConecStatus.Margin = new Padding(4, 0, 4, 0);
            this.LBL_ConecStatus.Name = "LBL_ConecStatus";
            this.LBL_ConecStatus.Size = new Size(283, 17);
            this.LBL_ConecStatus.TabIndex = 0;
            this.LBL_ConecStatus.Tag = "Translate";
            this.LBL_ConecStatus.Text = "Sem comunicação com o Pump Tester";

            this.BTN_SerialList.Font = new Font("Microsoft Sans Serif", 8.25f);
            this.BTN_SerialList.Location = new Point(355, 4);
            this.BTN_SerialList.Margin = new Padding(4);
            this.BTN_SerialList.Name = "BTN_SerialList";
            this.BTN_SerialList.Size = new Size(161, 28);
            this.BTN_SerialList.TabIndex = 1;
            this.BTN_SerialList.Tag = "Translate";
            this.BTN_SerialList.Text = "Listar Serial";
            this.BTN_SerialList.UseVisualStyleBackColor = true;
            this.BTN_SerialList.Click += new EventHandler(this.BTN_SerialList_Click);

            this.CBx_SerialList.FormattingEnabled = true;
            this.CBx_SerialList.Location = new Point(15, 6);
            this.CBx_SerialList.Margin = new Padding(4);
            this.CBx_SerialList.Name = "CBx_SerialList";
            this.CBx_SerialList.Size = new Size(160, 24);
            this.CBx_SerialList.TabIndex = 2;

            this.BTN_Conction.Font = new Font("Microsoft Sans Serif", 8.25f);
            this.BTN_Conction.Location = new Point(188, 4);
            this.BTN_Conction.Margin = new Padding(4);
            this.BTN_Conction.Name = "BTN_Conction";
            this.BTN_Conction.Size = new Size(163, 28);
            this.BTN_Conction.TabIndex = 3;
            this.BTN_Conction.Tag = "Translate";
            this.BTN_Conction.Text = "Conectar";
            this.BTN_Conction.UseVisualStyleBackColor = true;
            this.BTN_Conction.Click += new EventHandler(this.BTN_Conction_Click);

            this.PNLTesteAtual.Enabled = false;
            this.PNLTesteAtual.Location = new Point(0, 0);
            this.PNLTesteAtual.Margin = new Padding(4);
            this.PNLTesteAtual.Name = "PNLTesteAtual";
            this.PNLTesteAtual.Size = new Size(10, 10);
            this.PNLTesteAtual.TabIndex = 15;
            this.PNLTesteAtual.Visible = false;

            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = Color.FromArgb(0, 64, 0);
            this.ClientSize = new Size(1264, 690);
            this.Controls.Add(this.PNL_TesteIdentificacao);
            this.Controls.Add(this.PNL_TesteFalhas);
            this.Controls.Add(this.PNL_TesteSensor);
            this.Controls.Add(this.PNL_TesteCircAr);
            this.Controls.Add(this.PNL_TesteEscorvaSist);
            this.Controls.Add(this.PNL_TesteEscorvaBomba);
            this.Controls.Add(this.PNL_TesteDesempenho);
            this.Controls.Add(this.PNL_TesteDosagemAlta);
            this.Controls.Add(this.PNL_TesteDosagemBaixa);
            this.Controls.Add(this.PNL_TesteDrenagem);
            this.Controls.Add(this.PNL_ConecStatus);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.BTN_Exit);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.PNLTesteAtual);
            this.Name = "FormBombaDenox1Ixrano";
            this.Text = "Denoxtronic 1.1 - Ixrano";
            this.Load += new EventHandler(this.FormBombaDenox1Ixrano_Load);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.PNL_TesteIdentificacao.ResumeLayout(false);
            this.PNL_TesteIdentificacao.PerformLayout();
            this.PNL_TesteFalhas.ResumeLayout(false);
            this.PNL_TesteFalhas.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.PNL_TesteSensor.ResumeLayout(false);
            this.PNL_TesteSensor.PerformLayout();
            this.PNL_TesteCircAr.ResumeLayout(false);
            this.PNL_TesteCircAr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_CircAr)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.PNL_TesteEscorvaSist.ResumeLayout(false);
            this.PNL_TesteEscorvaSist.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_EscSist)).EndInit();
            this.PNL_TesteEscorvaBomba.ResumeLayout(false);
            this.PNL_TesteEscorvaBomba.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_EscBomba)).EndInit();
            this.PNL_TesteDesempenho.ResumeLayout(false);
            this.PNL_TesteDesempenho.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_Desp)).EndInit();
            this.PNL_TesteDosagemAlta.ResumeLayout(false);
            this.PNL_TesteDosagemAlta.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_DosAlta)).EndInit();
            this.PNL_TesteDosagemBaixa.ResumeLayout(false);
            this.PNL_TesteDosagemBaixa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_DosBaixa)).EndInit();
            this.PNL_TesteDrenagem.ResumeLayout(false);
            this.PNL_TesteDrenagem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_Dren)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.PNL_ConecStatus.ResumeLayout(false);
            this.PNL_ConecStatus.PerformLayout();
            this.PNLTesteAtual.ResumeLayout(false);
            this.PNLTesteAtual.PerformLayout();
            this.ResumeLayout(false);
        }

        public void UpdateDesempenho(float pressao = 99999, float rotacao = 99999, float corrente = 99999, 
            float pressaoInicial = 99999, float pressaoFinal = 99999)
        {
            MathData dados = new MathData();
           
            if (pressao != 99999)
            {
                LBL_PressDesp.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString() + " bar";
                GGE_PressDesp.Value = pressao;

                
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                Graph.PressaoLastRead = Graph.PressaoLastRead > 5 ? 5 : Graph.PressaoLastRead;

                if (pressao >= 3 && !ClockDrenagem.Ticking)
                    ClockDrenagem.StartCounting();
            }

            if (rotacao != 99999)
            {
                LBL_RotDesp.Text = Traducao.Termos.Rotacao() + ": " + rotacao.ToString();
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = rotacao;
                Graph.RotacaoLastRead = Graph.RotacaoLastRead > 5 ? 5 : Graph.RotacaoLastRead;
            }

            if (corrente != 99999)
            {
                LBL_CorrDesp.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString();
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }

            if(pressaoInicial != 99999)
                LBL_DesPressInicial.Text = Traducao.Termos.PressaoInicial() + ": " + pressaoInicial.ToString() + " bar";

            if(pressaoFinal != 99999)
            {
                LBL_DesPressFinal.Text = Traducao.Termos.PressaoFinal() + ": " + pressaoFinal.ToString() + " bar";
                string valor1 = LBL_DesPressInicial.Text;
                valor1 = valor1.Replace(Traducao.Termos.PressaoInicial(), "");
                valor1 = valor1.Replace(":", "");
                valor1 = valor1.Replace(" ", "");
                valor1 = valor1.Replace("bar", "");
                float valor2 = dados.SafeConversionStringToFloat(valor1);

                float media = valor2 - pressaoFinal;
                media = (float)Math.Round(media, 2);
                LBL_DesPressMedia.Text = Traducao.Termos.PressaoDiferenca() + ": " + media.ToString() + " bar";
            }

            Queue<double>[] graphDataQueue = new Queue<double>[] { Graph.CorrentData, Graph.RotacaoData, Graph.PressaoData };
            string[] datasetList = new string[] { Traducao.Termos.Corrente() + " (A)", Traducao.Termos.Rotacao() + " (X1000)", Traducao.Termos.Pressão() + " (bar)" };
            Graph.chartUpdate(CHART_Desp, graphDataQueue, datasetList);

        }

        public void UpdateDosagem(float pressao = 99999, float rotacao = 99999, float corrente = 99999, 
            float pressaoPre = 99999, float pressaoPos = 99999, float injetor = 99999, float valvAr = 99999)
        {
            if (pressao != 99999)
            {
                LBL_PressDosAlta.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString() + " bar";
                GGE_PressDosAlta.Value = pressao;

                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                Graph.PressaoLastRead = Graph.PressaoLastRead > 5 ? 5 : Graph.PressaoLastRead;

                if (pressao > 3 && !ClockDosagem.Ticking && WasBiggerThan3 && pressao < 15)
                    ClockDosagem.StartCounting();
            }

            if (rotacao != 99999)
            {
                LBL_RotDosAlta.Text = Traducao.Termos.Rotacao() + ": " + rotacao.ToString();
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = rotacao;
                Graph.RotacaoLastRead = Graph.RotacaoLastRead > 5 ? 5 : Graph.RotacaoLastRead;
            }

            if (corrente != 99999)
            {
                LBL_CorrDosAlta.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString();
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }

            if (pressaoPre != 99999)
                LBL_PressArPreDosAlta.Text = Traducao.Termos.PressaoArPre() + ": " + pressaoPre.ToString() + " bar";

            if (pressaoPos != 99999)
                LBL_PressArPosDosAlta.Text = Traducao.Termos.PressaoArPos() + ": " + pressaoPos.ToString() + " bar";

            if (injetor != 99999)
            {
                LBL_InjDosAlta.Text = Traducao.Termos.Injetor() + " (%): " + injetor.ToString();
                WasBiggerThan3 = true;
            }
            if (valvAr != 99999)
                LBL_ValvArDosAlta.Text = Traducao.Termos.ValvulaAr() + " (%): " + valvAr.ToString();

            Queue<double>[] graphDataQueue = new Queue<double>[] { Graph.CorrentData, Graph.RotacaoData, Graph.PressaoData };
            string[] datasetList = new string[] { Traducao.Termos.Corrente() + " (A)", Traducao.Termos.Rotacao() + " (X1000)", Traducao.Termos.Pressão() + " (bar)" };
            Graph.chartUpdate(CHART_DosAlta, graphDataQueue, datasetList);
        }

        public void UpdateDrenagem(float pressao = 99999, float rotacao = 99999, float corrente = 99999, 
            float pressaoPre = 99999, float pressaoPos = 99999, float valvPurga = 99999, float valvAr = 99999)
        {
            if (pressao != 99999)
            {
                LBL_PressDren.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString() + " bar";
                GGE_PressDren.Value = pressao;

                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                Graph.PressaoLastRead = Graph.PressaoLastRead > 5 ? 5 : Graph.PressaoLastRead;
            }

            if (corrente != 99999)
            {
                LBL_CorrDren.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString();
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;

            }

            if (pressaoPre != 99999)
                LBL_PressArPreDren.Text = Traducao.Termos.PressaoArPre() + ": " + pressaoPre.ToString() + " bar";

            if (pressaoPos != 99999)
                LBL_PressArPosDren.Text = Traducao.Termos.PressaoArPos() + ": " + pressaoPos.ToString() + " bar";

            if (valvPurga != 99999)
                LBL_ValvPurgaDren.Text = Traducao.Termos.VAlvulaPurga() + " (%): " + valvPurga.ToString();

            if (valvAr != 99999)
                LBL_ValvArDren.Text = Traducao.Termos.ValvulaAr() + " (%): " + valvAr.ToString();

            Queue<double>[] graphDataQueue = new Queue<double>[] { Graph.CorrentData, Graph.PressaoData};
            string[] datasetList = new string[] { Traducao.Termos.Corrente() + " (A)", Traducao.Termos.Pressão() + " (bar)"};
            Graph.chartUpdate(CHART_Dren, graphDataQueue, datasetList);
        }

        private void ResetScreen()
        {
            WasBiggerThan3 = false;

            LBL_IDECU.Text = Traducao.Termos.ID() + ": ";
            LBL_Fabricante.Text = Traducao.Termos.Fabricante() + ": ";
            LBL_VIN1.Text = Traducao.Termos.VIM1() + ": ";
            LBL_VIN2.Text = Traducao.Termos.VIM2() + ": ";
            LBL_Sistema.Text = Traducao.Termos.Sistema() + ": ";
            LBL_IDUNID.Text = Traducao.Termos.IDUnidade() + ": ";
            LBL_ALIM.Text = Traducao.Termos.BombaNumero() + ": ";
            LBL_Soft.Text = Traducao.Termos.Software() + ": ";
            LBL_Hard.Text = Traducao.Termos.Hardware() + ": ";
            LBL_VersSoftware.Text = Traducao.Termos.VersaoSoftware() + ": ";
            LBL_DataSoftware.Text = Traducao.Termos.DataGravacaoSoftware() + ": ";
           
            LBL_TensaoBateria.Text = Traducao.Termos.TensaoBateria() + " (V): ";
            LBL_NivelARLA.Text = Traducao.Termos.NivelARLA() + " (V): ";
            LBL_TempCata.Text = Traducao.Termos.TempCatalisador() + " (°C): ";
            LBL_TempTanque.Text = Traducao.Termos.TempTanqueARLA() + " (°C): ";
            LBL_TempTanqueV.Text = Traducao.Termos.TempTanqueARLA() + " (V): ";
            LBL_Temp_ARLA.Text = Traducao.Termos.TempARLA() + " (°C): ";

            // Circuito de Ar
            LBL_VersSoftware.Text = Traducao.Termos.VersaoSoftware() + ": ";
            LBL_CorrCircAr.Text = Traducao.Termos.Corrente() + " (A): ";

            LBL_PressArPreCircAr.Text = Traducao.Termos.PressaoArPre() + ": ";
            GGE_PressPreCircAr.Value = 0;
            label13.Text = "";
            LBL_PressArPreCircAr.ForeColor = System.Drawing.Color.Black;
            GGE_PressPreCircAr.BackColor = System.Drawing.Color.Green;
            LBL_OkNOkPre.BackColor = System.Drawing.Color.Green;
            LBL_OkNOkPre.ForeColor = System.Drawing.Color.Black;
            LBL_OkNOkPre.Text = "";

            LBL_PressArPosCircAr.Text = Traducao.Termos.PressaoArPos() + ": ";
            GGE_PressPosCircAr.Value = 0;
            LBL_PressArPosCircAr.ForeColor = System.Drawing.Color.Black;
            GGE_PressPosCircAr.BackColor = System.Drawing.Color.Green;
            LBL_OkNOkPos.BackColor = System.Drawing.Color.Green;
            LBL_OkNOkPos.ForeColor = System.Drawing.Color.Black;
            LBL_OkNOkPos.Text = "";

            LBL_ValvArCircAr.Text = Traducao.Termos.ValvAr() + " (%): ";
            testes.ValvCircArPorcetage = "";

            //Teste Escovas Sistema
            LBL_RotEscSis.Text = Traducao.Termos.Rotacao() + ": ";
            LBL_CorrEscSis.Text = Traducao.Termos.Corrente() + " (A): ";

            // Teste Escovas Bomba
            LBL_PressEscBom.Text = Traducao.Termos.Pressão() + ": ";
            GGE_PressEscBomb.Value = 0;
            LBL_RotEscBom.Text = Traducao.Termos.Rotacao() + ": ";
            LBL_CorrEscBom.Text = Traducao.Termos.Corrente() + " (A): ";

            // Teste Despressurização
            LBL_PressDesp.Text = Traducao.Termos.Pressão() + ": ";
            GGE_PressDesp.Value = 0;

            ClockDrenagem.Abort();
            LBL_RotDesp.Text = Traducao.Termos.Rotacao() + ": ";
            LBL_CorrDesp.Text = Traducao.Termos.Corrente() + " (A): ";
            LBL_DesPressInicial.Text = Traducao.Termos.PressaoInicial() + ": ";
            LBL_DesPressFinal.Text = Traducao.Termos.PressaoFinal() + ": ";
            LBL_DesPressMedia.Text = Traducao.Termos.PressaoDiferenca() + ": ";

            // Teste Dosagem
            LBL_PressDosAlta.Text = Traducao.Termos.Pressão() + ": ";
            GGE_PressDosAlta.Value = 0;

            ClockDosagem.Abort();
            LBL_RotDosAlta.Text = Traducao.Termos.Rotacao() + ": ";
            LBL_CorrDosAlta.Text = Traducao.Termos.Corrente() + " (A): ";
            LBL_PressArPreDosAlta.Text = Traducao.Termos.PressaoArPre() + ": ";
            LBL_PressArPosDosAlta.Text = Traducao.Termos.PressaoArPos() + ": ";
            LBL_InjDosAlta.Text = Traducao.Termos.Injetor() + " (%): ";
            LBL_ValvArDosAlta.Text = Traducao.Termos.ValvulaAr() + " (%): ";

            // Teste Drenagem
            LBL_PressDren.Text = Traducao.Termos.Pressão() + ": ";
            GGE_PressDren.Value = 0;
            LBL_CorrDren.Text = Traducao.Termos.Corrente() + " (A): ";
            LBL_PressArPreDren.Text = Traducao.Termos.PressaoArPre() + ": ";
            LBL_PressArPosDren.Text = Traducao.Termos.PressaoArPos() + ": ";
            LBL_ValvPurgaDren.Text = Traducao.Termos.VAlvulaPurga() + " (%): ";
            LBL_ValvArDren.Text = Traducao.Termos.ValvulaAr() + " (%): ";

            //Reset Charts
            Graph.cleanQueueData();
            Queue<double>[] emptyArray = new Queue<double>[] { };
            string[] emptyStringArray = new string[] { };

            Graph.chartUpdate(CHART_CircAr, emptyArray, emptyStringArray);

            Graph.chartUpdate(CHART_EscSist, emptyArray, emptyStringArray);

            Graph.chartUpdate(CHART_EscBomba, emptyArray, emptyStringArray);

            Graph.chartUpdate(CHART_Desp, emptyArray, emptyStringArray);

            Graph.chartUpdate(CHART_DosAlta, emptyArray, emptyStringArray);

            Graph.chartUpdate(CHART_Dren, emptyArray, emptyStringArray);

            BTN_LerFalhas.Text = Traducao.Termos.LerFalhas();
            testes.ResetValues();
        }

        public void Set_Relatorio()
        {
            BTN_Ger_Relatorio.Text = Traducao.Termos.ConfigRelatorio();
            BTN_Ger_Relatorio.Enabled = false;
            using (FormCadastroCliente formCadastro = new FormCadastroCliente())
            {
                formCadastro.Sistema_Sugerido = "Denox 1.1 Ixrano";
                if (formCadastro.ShowDialog() == DialogResult.OK)
                {
                    querRelatorio = true;
                    MyRelatorio.Clean_Rel();

                    MyRelatorio.Nome_Cliente = formCadastro.Nome_Cliente;
                    MyRelatorio.Nome_Tecnico = formCadastro.Nome_Tecnico;
                    MyRelatorio.Bomba = formCadastro.Sistema_Testado;
                    MyRelatorio.FalhaAlegada = formCadastro.Falha_Alegada;
                    MyRelatorio.InicioTeste = formCadastro.Hora_Inicio;
                    MyRelatorio.Ordem = formCadastro.Ordem;
                    MyRelatorio.Placa = formCadastro.Placa;
                    MyRelatorio.Peca = formCadastro.Peca;
                    MyRelatorio.Serial = formCadastro.SerialPump;

                    MessageBox.Show(Traducao.Termos.AvisoRealizeTestesRelatorio());
                    BTN_Ger_Relatorio.Text = Traducao.Termos.FinalizarRelatorio();
                }
                else
                    BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();

            }

            BTN_Ger_Relatorio.Enabled = true;
        }

        private void BTN_Ger_Relatorio_Click(object sender, EventArgs e)
        {
            bool checagemEstatica = BTN_Ger_Relatorio.Text == Traducao.Termos.ConfigRelatorio() || BTN_Ger_Relatorio.Text == Traducao.Termos.GravarRelatorio();
            if (checagemEstatica)
                return;

            if (BTN_Ger_Relatorio.Text == Traducao.Termos.IniciarRelatorio())
                Set_Relatorio();
            else
                GerarRelatorio();
        }

        private void GerarRelatorio()
        {
            BTN_Ger_Relatorio.Enabled = false;
            querRelatorio = false;
            BTN_Ger_Relatorio.Text = Traducao.Termos.GravarRelatorio();
            MyRelatorio.GerarRelatorioDenox11IXRANO();
            BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();
            BTN_Ger_Relatorio.Enabled = true;
            MessageBox.Show(Traducao.Termos.RelatorioGeradoSucesso());
        }

        private void LBL_StaticFalhas_Click(object sender, EventArgs e)
        {

        }

        private void LBL_ALIM_Click(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void chart2_Click(object sender, EventArgs e)
        {

        }

        private void GGE_PressEscBomb_ValueInRangeChanged(object sender, ValueInRangeChangedEventArgs e)
        {

        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void rdBTN_CircAr8Bar_CheckedChanged(object sender, EventArgs e)
        {
            if (rdBTN_CircAr8Bar.Checked)
            {
            }
            else
            {
            }
        }

        private void LBL_OkNOkPre_Click(object sender, EventArgs e)
        {

        }

        private void BTN_LerFalhas_Click(object sender, EventArgs e)
        {
            if (!SerialComPort.IsOpen || BTN_TesteStartStop.Text == Traducao.Termos.Finalizar())
                return;

            LBL_Falha.Text = "";
            if (BTN_LerFalhas.Text == Traducao.Termos.LerFalhas())
            {
                InfoAtual = "Denox11IxranoFalhas";
                areInTest = true;
                DelegadoDeTeste += Teste_Falhas;
                BTN_LerFalhas.Text = Traducao.Termos.Finalizar();
                BTN_ApagarFalhas.Enabled = true;
                MsgTesteAtual = 'X';
                SerialComPort.Write(MsgTesteAtual.ToString());
                TesteIniciado();
            }
            else
            {
                BTN_LerFalhas.Text = Traducao.Termos.LerFalhas();
                InfoAtual = "Denox11IxranoFalhas";
                DelegadoDeTeste -= Teste_Falhas;
                areInTest = false;
                BTN_ApagarFalhas.Enabled = false;
                SerialComPort.Write("y");
            }
        }

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FormBombaDenox1Ixrano_Load(object sender, EventArgs e)
        {
        }
    }
}
