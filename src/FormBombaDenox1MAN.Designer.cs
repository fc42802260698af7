using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO.Ports;

namespace PumpConection
{
    public partial class FormBombaDenox1MAN : Form
    {
        #region Components

        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Most buttons and labels carry Tag "Translate". That tag is the only thing setting them
        /// apart from untagged captions such as label5, label14, LBL_StaticFalhas and the sensor
        /// labels.
        /// </summary>
        private System.Windows.Forms.Button BTN_TesteEscorvaBomba;
        private System.Windows.Forms.Button BTN_TesteEscorvaSistema;
        private System.Windows.Forms.Button BTN_TesteCircAr;
        private System.Windows.Forms.Button BTN_TesteSensores;
        private System.Windows.Forms.Button BTN_TesteFalhas;
        private System.Windows.Forms.Button BTN_TesteIdentif;
        private System.Windows.Forms.Button BTN_TesteDesempenho;
        private System.Windows.Forms.Panel PNL_ConecStatus;
        private System.Windows.Forms.Label LBL_ConecStatus;
        private System.Windows.Forms.Button BTN_SerialList;
        private System.Windows.Forms.ComboBox CBx_SerialList;
        private System.Windows.Forms.Button BTN_Conction;
        private System.Windows.Forms.Button BTN_Exit;
        /// <summary>
        /// This is the only test panel created at full content size, 1028x485 at (234, 74). The
        /// other PNL_Teste panels start at 10x10 near the bottom edge.
        /// </summary>
        private System.Windows.Forms.Panel PNL_TesteIdentificacao;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label LBL_Hard;
        private System.Windows.Forms.Label LBL_Soft;
        private System.Windows.Forms.Label LBL_ALIM;
        private System.Windows.Forms.Label LBL_IDUNID;
        private System.Windows.Forms.Label LBL_Sistema;
        private System.Windows.Forms.Label LBL_VIN2;
        private System.Windows.Forms.Label LBL_VIN1;
        private System.Windows.Forms.Label LBL_Fabricante;
        private System.Windows.Forms.Label LBL_IDECU;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button BTN_Info;
        private System.Windows.Forms.Button BTN_TesteStartStop;
        private System.Windows.Forms.Panel PNL_TesteDesempenho;
        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_Desp;
        private System.Windows.Forms.Label LBL_PressDesp;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// Every AGauge here spans 0 to 10 with a major step of 10 and 9 minor ticks. That puts
        /// major lines only at 0 and 10 and a minor line every 1 unit (10 / (9 + 1)).
        /// </summary>
        private AGauge GGE_PressDesp;
        private System.Windows.Forms.Label LBL_CorrDesp;
        private System.Windows.Forms.Label LBL_RotDesp;
        private System.Windows.Forms.Panel PNL_TesteEscorvaSist;
        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_EscSist;
        private System.Windows.Forms.Label LBL_CorrEscSis;
        private System.Windows.Forms.Label LBL_RotEscSis;
        private System.Windows.Forms.Panel PNL_TesteCircAr;
        /// <summary>
        /// Its one series is named "Dados" and uses Int32 X and Y values. The other charts name
        /// theirs "Series1", so any lookup by series name must use the matching name.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_CircAr;
        private System.Windows.Forms.Label LBL_TitleCircAr;
        private System.Windows.Forms.Label LBL_ValvArCircAr;
        private System.Windows.Forms.Label LBL_PressArPreCircAr;
        private System.Windows.Forms.Panel PNL_TesteSensor;
        private System.Windows.Forms.Label LBL_Temp_ARLA;
        private System.Windows.Forms.Label LBL_TempTanqueV;
        private System.Windows.Forms.Label LBL_TempTanque;
        private System.Windows.Forms.Label LBL_TempCata;
        private System.Windows.Forms.Label LBL_NivelARLA;
        private System.Windows.Forms.Label LBL_TensaoBateria;
        private System.Windows.Forms.Panel PNL_TesteFalhas;
        private System.Windows.Forms.Button BTN_ApagarFalhas;
        /// <summary>
        /// It auto-sizes from width 0 as text is set. panel4 (670x317) clips anything past its
        /// bounds, measured from the label's offset of (9, 5).
        /// </summary>
        private System.Windows.Forms.Label LBL_Falha;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label LBL_Pump_Title;
        private System.Windows.Forms.Panel PNL_TesteEscorvaBomba;
        private AGauge GGE_PressEscBomb;
        private System.Windows.Forms.Label LBL_CorrEscBom;
        private System.Windows.Forms.Label LBL_RotEscBom;
        private System.Windows.Forms.Label LBL_PressEscBom;
        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_EscBomba;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private AGauge GGE_PressPosCircAr;
        private AGauge GGE_PressPreCircAr;
        private System.Windows.Forms.Label LBL_CorrCircAr;
        private System.Windows.Forms.Label LBL_PressArPosCircAr;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label LBL_PressArPreDren;
        private System.Windows.Forms.Label LBL_CorrDren;
        private System.Windows.Forms.Label LBL_RotDren;
        private System.Windows.Forms.Label LBL_PressDren;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label6;
        private AGauge GGE_PressDosAlta;
        private System.Windows.Forms.Label LBL_ValvArDosAlta;
        private System.Windows.Forms.Label LBL_InjDosAlta;
        private System.Windows.Forms.Label LBL_PressArPosDosAlta;
        private System.Windows.Forms.Label LBL_PressArPreDosAlta;
        private System.Windows.Forms.Label LBL_CorrDosAlta;
        private System.Windows.Forms.Label LBL_RotDosAlta;
        private System.Windows.Forms.Label LBL_PressDosAlta;
        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_DosAlta;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label8;
        private AGauge GGE_PressDosBaixa;
        private System.Windows.Forms.Label LBL_ValvArDosBaixa;
        private System.Windows.Forms.Label LBL_InjDosBaixa;
        private System.Windows.Forms.Label LBL_PressArPosDosBaixa;
        private System.Windows.Forms.Label LBL_PressArPreDosBaixa;
        private System.Windows.Forms.Label LBL_CorrDosBaixa;
        private System.Windows.Forms.Label LBL_RotDosBaixa;
        private System.Windows.Forms.Label LBL_PressDosBaixa;
        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_DosBaixa;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label LBL_StaticFalhas;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel6;
        /// <summary>
        /// Both radio buttons use rdBTN_CircAr8Bar_CheckedChanged. One change of selection raises
        /// it twice, once for the button losing the check and once for the one gaining it, so the
        /// handler has to read Checked rather than toggle state. 8 Bar starts checked, and panel6
        /// is hidden and disabled.
        /// </summary>
        private System.Windows.Forms.RadioButton rdBTN_CircAr8Bar;
        private System.Windows.Forms.RadioButton rdBTN_CircAr6Bar;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// This label is 4 wide, at x 3, anchored left and right inside the 10-wide
        /// PNL_TesteSensor, leaving a 3-pixel margin on each side. Anchoring keeps both margins, so
        /// widening the panel to 1028 makes the label 1022 wide.
        /// </summary>
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label LBL_TitleEscBomba;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button BTN_Ger_Relatorio;
        private System.Windows.Forms.Label LBL_OkNOkPre;
        private System.Windows.Forms.Label LBL_OkNOkPos;
        private System.Windows.Forms.Label LBL_Rot_Check;
        private System.Windows.Forms.Label LBL_Press_Check;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.Label LBL_DesPressInicial;
        private System.Windows.Forms.Label LBL_DesPressFinal;
        private System.Windows.Forms.Label LBL_DesPressMedia;
        private System.Windows.Forms.ProgressBar PrBar_Desp;
        private System.Windows.Forms.Label LBL_TimerDesp;
        private System.Windows.Forms.Label LBL_TimerDosg;
        private System.Windows.Forms.ProgressBar PrBar_Dosg;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button BTN_TesteDosagemAlta;
        private System.Windows.Forms.Button BTN_TesteDosagemBaixa;
        private System.Windows.Forms.Button BTN_TesteDrenagem;
        private System.Windows.Forms.Panel PNL_TesteDosagemAlta;
        private System.Windows.Forms.Panel PNL_TesteDosagemBaixa;
        private System.Windows.Forms.Panel PNL_TesteDrenagem;
        private System.Windows.Forms.Button BTN_TesteCalibracao;
        private AGauge GGE_PressDren;
        private System.Windows.Forms.Label LBL_ValvArDren;
        private System.Windows.Forms.Label LBL_ValvPurgaDren;
        private System.Windows.Forms.Label LBL_PressArPosDren;
        private System.Windows.Forms.Label LBL_TempEscBom;
        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_Dren;
        #endregion

        /// <summary>
        /// Designer layout code. Every SuspendLayout and BeginInit at the top needs a matching
        /// ResumeLayout or EndInit at the bottom. Controls added to the form earlier sit in front,
        /// so the test panels, added before PNL_TesteIdentificacao, draw over it wherever they
        /// overlap. Locals chartArea1..7, legend1..7 and series1..7 go with CHART_Dren, DosAlta,
        /// DosBaixa, Desp, EscBomba, EscSist and CircAr, in that order.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend4 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea5 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend5 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea6 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend6 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea7 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend7 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBombaDenox1MAN));
            this.panel1 = new System.Windows.Forms.Panel();
            this.BTN_TesteCalibracao = new System.Windows.Forms.Button();
            this.BTN_TesteDesempenho = new System.Windows.Forms.Button();
            this.BTN_TesteDrenagem = new System.Windows.Forms.Button();
            this.BTN_TesteDosagemAlta = new System.Windows.Forms.Button();
            this.BTN_TesteDosagemBaixa = new System.Windows.Forms.Button();
            this.BTN_TesteEscorvaBomba = new System.Windows.Forms.Button();
            this.BTN_TesteEscorvaSistema = new System.Windows.Forms.Button();
            this.BTN_TesteCircAr = new System.Windows.Forms.Button();
            this.BTN_TesteSensores = new System.Windows.Forms.Button();
            this.BTN_TesteFalhas = new System.Windows.Forms.Button();
            this.BTN_TesteIdentif = new System.Windows.Forms.Button();
            this.PNL_ConecStatus = new System.Windows.Forms.Panel();
            this.LBL_ConecStatus = new System.Windows.Forms.Label();
            this.BTN_SerialList = new System.Windows.Forms.Button();
            this.CBx_SerialList = new System.Windows.Forms.ComboBox();
            this.BTN_Conction = new System.Windows.Forms.Button();
            this.BTN_Exit = new System.Windows.Forms.Button();
            this.PNL_TesteIdentificacao = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.LBL_Hard = new System.Windows.Forms.Label();
            this.LBL_Soft = new System.Windows.Forms.Label();
            this.LBL_ALIM = new System.Windows.Forms.Label();
            this.LBL_IDUNID = new System.Windows.Forms.Label();
            this.LBL_Sistema = new System.Windows.Forms.Label();
            this.LBL_VIN2 = new System.Windows.Forms.Label();
            this.LBL_VIN1 = new System.Windows.Forms.Label();
            this.LBL_Fabricante = new System.Windows.Forms.Label();
            this.LBL_IDECU = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.BTN_Ger_Relatorio = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.BTN_Info = new System.Windows.Forms.Button();
            this.BTN_TesteStartStop = new System.Windows.Forms.Button();
            this.PNL_TesteDrenagem = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.GGE_PressDren = new System.Windows.Forms.AGauge();
            this.LBL_ValvArDren = new System.Windows.Forms.Label();
            this.LBL_ValvPurgaDren = new System.Windows.Forms.Label();
            this.LBL_PressArPosDren = new System.Windows.Forms.Label();
            this.LBL_PressArPreDren = new System.Windows.Forms.Label();
            this.LBL_CorrDren = new System.Windows.Forms.Label();
            this.LBL_RotDren = new System.Windows.Forms.Label();
            this.LBL_PressDren = new System.Windows.Forms.Label();
            this.CHART_Dren = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.label21 = new System.Windows.Forms.Label();
            this.PNL_TesteDosagemAlta = new System.Windows.Forms.Panel();
            this.LBL_TimerDosg = new System.Windows.Forms.Label();
            this.PrBar_Dosg = new System.Windows.Forms.ProgressBar();
            this.label6 = new System.Windows.Forms.Label();
            this.GGE_PressDosAlta = new System.Windows.Forms.AGauge();
            this.LBL_ValvArDosAlta = new System.Windows.Forms.Label();
            this.LBL_InjDosAlta = new System.Windows.Forms.Label();
            this.LBL_PressArPosDosAlta = new System.Windows.Forms.Label();
            this.LBL_PressArPreDosAlta = new System.Windows.Forms.Label();
            this.LBL_CorrDosAlta = new System.Windows.Forms.Label();
            this.LBL_RotDosAlta = new System.Windows.Forms.Label();
            this.LBL_PressDosAlta = new System.Windows.Forms.Label();
            this.CHART_DosAlta = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.label20 = new System.Windows.Forms.Label();
            this.PNL_TesteDosagemBaixa = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.GGE_PressDosBaixa = new System.Windows.Forms.AGauge();
            this.LBL_ValvArDosBaixa = new System.Windows.Forms.Label();
            this.LBL_InjDosBaixa = new System.Windows.Forms.Label();
            this.LBL_PressArPosDosBaixa = new System.Windows.Forms.Label();
            this.LBL_PressArPreDosBaixa = new System.Windows.Forms.Label();
            this.LBL_CorrDosBaixa = new System.Windows.Forms.Label();
            this.LBL_RotDosBaixa = new System.Windows.Forms.Label();
            this.LBL_PressDosBaixa = new System.Windows.Forms.Label();
            this.CHART_DosBaixa = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.label28 = new System.Windows.Forms.Label();
            this.PNL_TesteDesempenho = new System.Windows.Forms.Panel();
            this.LBL_TimerDesp = new System.Windows.Forms.Label();
            this.PrBar_Desp = new System.Windows.Forms.ProgressBar();
            this.LBL_DesPressMedia = new System.Windows.Forms.Label();
            this.LBL_DesPressFinal = new System.Windows.Forms.Label();
            this.LBL_DesPressInicial = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.GGE_PressDesp = new System.Windows.Forms.AGauge();
            this.LBL_CorrDesp = new System.Windows.Forms.Label();
            this.LBL_RotDesp = new System.Windows.Forms.Label();
            this.LBL_PressDesp = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.CHART_Desp = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.PNL_TesteEscorvaBomba = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.GGE_PressEscBomb = new System.Windows.Forms.AGauge();
            this.LBL_CorrEscBom = new System.Windows.Forms.Label();
            this.LBL_RotEscBom = new System.Windows.Forms.Label();
            this.LBL_PressEscBom = new System.Windows.Forms.Label();
            this.LBL_TitleEscBomba = new System.Windows.Forms.Label();
            this.CHART_EscBomba = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.PNL_TesteEscorvaSist = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.CHART_EscSist = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.LBL_CorrEscSis = new System.Windows.Forms.Label();
            this.LBL_RotEscSis = new System.Windows.Forms.Label();
            this.PNL_TesteCircAr = new System.Windows.Forms.Panel();
            this.LBL_OkNOkPre = new System.Windows.Forms.Label();
            this.LBL_OkNOkPos = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.rdBTN_CircAr8Bar = new System.Windows.Forms.RadioButton();
            this.rdBTN_CircAr6Bar = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.GGE_PressPosCircAr = new System.Windows.Forms.AGauge();
            this.GGE_PressPreCircAr = new System.Windows.Forms.AGauge();
            this.LBL_CorrCircAr = new System.Windows.Forms.Label();
            this.LBL_PressArPosCircAr = new System.Windows.Forms.Label();
            this.LBL_ValvArCircAr = new System.Windows.Forms.Label();
            this.LBL_PressArPreCircAr = new System.Windows.Forms.Label();
            this.CHART_CircAr = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.LBL_TitleCircAr = new System.Windows.Forms.Label();
            this.PNL_TesteSensor = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.LBL_Temp_ARLA = new System.Windows.Forms.Label();
            this.LBL_TempTanqueV = new System.Windows.Forms.Label();
            this.LBL_TempTanque = new System.Windows.Forms.Label();
            this.LBL_TempCata = new System.Windows.Forms.Label();
            this.LBL_NivelARLA = new System.Windows.Forms.Label();
            this.LBL_TensaoBateria = new System.Windows.Forms.Label();
            this.PNL_TesteFalhas = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.LBL_Falha = new System.Windows.Forms.Label();
            this.LBL_StaticFalhas = new System.Windows.Forms.Label();
            this.BTN_ApagarFalhas = new System.Windows.Forms.Button();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.LBL_Pump_Title = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.panel1.SuspendLayout();
            this.PNL_ConecStatus.SuspendLayout();
            this.PNL_TesteIdentificacao.SuspendLayout();
            this.panel2.SuspendLayout();
            this.PNL_TesteDrenagem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_Dren)).BeginInit();
            this.PNL_TesteDosagemAlta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_DosAlta)).BeginInit();
            this.PNL_TesteDosagemBaixa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_DosBaixa)).BeginInit();
            this.PNL_TesteDesempenho.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_Desp)).BeginInit();
            this.PNL_TesteEscorvaBomba.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_EscBomba)).BeginInit();
            this.PNL_TesteEscorvaSist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_EscSist)).BeginInit();
            this.PNL_TesteCircAr.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_CircAr)).BeginInit();
            this.PNL_TesteSensor.SuspendLayout();
            this.PNL_TesteFalhas.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.panel1.Controls.Add(this.BTN_TesteCalibracao);
            this.panel1.Controls.Add(this.BTN_TesteDesempenho);
            this.panel1.Controls.Add(this.BTN_TesteDrenagem);
            this.panel1.Controls.Add(this.BTN_TesteDosagemAlta);
            this.panel1.Controls.Add(this.BTN_TesteDosagemBaixa);
            this.panel1.Controls.Add(this.BTN_TesteEscorvaBomba);
            this.panel1.Controls.Add(this.BTN_TesteEscorvaSistema);
            this.panel1.Controls.Add(this.BTN_TesteCircAr);
            this.panel1.Controls.Add(this.BTN_TesteSensores);
            this.panel1.Controls.Add(this.BTN_TesteFalhas);
            this.panel1.Controls.Add(this.BTN_TesteIdentif);
            this.panel1.Location = new System.Drawing.Point(12, 74);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(217, 482);
            this.panel1.TabIndex = 4;
            // 
            // BTN_TesteCalibracao
            // 
            this.BTN_TesteCalibracao.BackColor = System.Drawing.SystemColors.Control;
            this.BTN_TesteCalibracao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_TesteCalibracao.Location = new System.Drawing.Point(3, 444);
            this.BTN_TesteCalibracao.Name = "BTN_TesteCalibracao";
            this.BTN_TesteCalibracao.Size = new System.Drawing.Size(211, 35);
            this.BTN_TesteCalibracao.TabIndex = 11;
            this.BTN_TesteCalibracao.Tag = ("Translate");
            this.BTN_TesteCalibracao.Text = "CALIBRAÇÃO";
            this.BTN_TesteCalibracao.UseVisualStyleBackColor = false;
            this.BTN_TesteCalibracao.Click += new System.EventHandler(this.BTN_TesteCalibracao_Click);
            // 
            // BTN_TesteDesempenho
            // 
            this.BTN_TesteDesempenho.BackColor = System.Drawing.SystemColors.Control;
            this.BTN_TesteDesempenho.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_TesteDesempenho.Location = new System.Drawing.Point(3, 251);
            this.BTN_TesteDesempenho.Name = "BTN_TesteDesempenho";
            this.BTN_TesteDesempenho.Size = new System.Drawing.Size(207, 35);
            this.BTN_TesteDesempenho.TabIndex = 9;
            this.BTN_TesteDesempenho.Tag = ("Translate");
            this.BTN_TesteDesempenho.Text = "DESEMPENHO\r\nVariação de pressão";
            this.BTN_TesteDesempenho.UseVisualStyleBackColor = false;
            this.BTN_TesteDesempenho.Click += new System.EventHandler(this.BTN_TesteDesempenho_Click);
            // 
            // BTN_TesteDrenagem
            // 
            this.BTN_TesteDrenagem.BackColor = System.Drawing.SystemColors.Control;
            this.BTN_TesteDrenagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_TesteDrenagem.Location = new System.Drawing.Point(3, 333);
            this.BTN_TesteDrenagem.Name = "BTN_TesteDrenagem";
            this.BTN_TesteDrenagem.Size = new System.Drawing.Size(207, 35);
            this.BTN_TesteDrenagem.TabIndex = 8;
            this.BTN_TesteDrenagem.Tag = ("Translate");
            this.BTN_TesteDrenagem.Text = "DRENAGEM";
            this.BTN_TesteDrenagem.UseVisualStyleBackColor = false;
            this.BTN_TesteDrenagem.Click += new System.EventHandler(this.BTN_TesteDrenagem_Click);
            // 
            // BTN_TesteDosagemAlta
            // 
            this.BTN_TesteDosagemAlta.BackColor = System.Drawing.SystemColors.Control;
            this.BTN_TesteDosagemAlta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_TesteDosagemAlta.Location = new System.Drawing.Point(3, 292);
            this.BTN_TesteDosagemAlta.Name = "BTN_TesteDosagemAlta";
            this.BTN_TesteDosagemAlta.Size = new System.Drawing.Size(207, 35);
            this.BTN_TesteDosagemAlta.TabIndex = 7;
            this.BTN_TesteDosagemAlta.Tag = ("Translate");
            this.BTN_TesteDosagemAlta.Text = "DOSAGEM";
            this.BTN_TesteDosagemAlta.UseVisualStyleBackColor = false;
            this.BTN_TesteDosagemAlta.Click += new System.EventHandler(this.BTN_TesteDosagemAlta_Click);
            // 
            // BTN_TesteDosagemBaixa
            // 
            this.BTN_TesteDosagemBaixa.BackColor = System.Drawing.SystemColors.Control;
            this.BTN_TesteDosagemBaixa.Enabled = false;
            this.BTN_TesteDosagemBaixa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_TesteDosagemBaixa.Location = new System.Drawing.Point(3, 374);
            this.BTN_TesteDosagemBaixa.Name = "BTN_TesteDosagemBaixa";
            this.BTN_TesteDosagemBaixa.Size = new System.Drawing.Size(125, 35);
            this.BTN_TesteDosagemBaixa.TabIndex = 6;
            this.BTN_TesteDosagemBaixa.Text = "<ignorar> Dosagem Baixa";
            this.BTN_TesteDosagemBaixa.UseVisualStyleBackColor = false;
            this.BTN_TesteDosagemBaixa.Visible = false;
            // 
            // BTN_TesteEscorvaBomba
            // 
            this.BTN_TesteEscorvaBomba.BackColor = System.Drawing.SystemColors.Control;
            this.BTN_TesteEscorvaBomba.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_TesteEscorvaBomba.Location = new System.Drawing.Point(3, 210);
            this.BTN_TesteEscorvaBomba.Name = "BTN_TesteEscorvaBomba";
            this.BTN_TesteEscorvaBomba.Size = new System.Drawing.Size(207, 35);
            this.BTN_TesteEscorvaBomba.TabIndex = 5;
            this.BTN_TesteEscorvaBomba.Tag = ("Translate");
            this.BTN_TesteEscorvaBomba.Text = "ESCORVA DA BOMBA";
            this.BTN_TesteEscorvaBomba.UseVisualStyleBackColor = false;
            this.BTN_TesteEscorvaBomba.Click += new System.EventHandler(this.BTN_TesteEscorvaBomba_Click);
            // 
            // BTN_TesteEscorvaSistema
            // 
            this.BTN_TesteEscorvaSistema.BackColor = System.Drawing.SystemColors.Control;
            this.BTN_TesteEscorvaSistema.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_TesteEscorvaSistema.Location = new System.Drawing.Point(3, 170);
            this.BTN_TesteEscorvaSistema.Name = "BTN_TesteEscorvaSistema";
            this.BTN_TesteEscorvaSistema.Size = new System.Drawing.Size(207, 35);
            this.BTN_TesteEscorvaSistema.TabIndex = 4;
            this.BTN_TesteEscorvaSistema.Tag = ("Translate");
            this.BTN_TesteEscorvaSistema.Text = "ESCORVA DO SISTEMA";
            this.BTN_TesteEscorvaSistema.UseVisualStyleBackColor = false;
            this.BTN_TesteEscorvaSistema.Click += new System.EventHandler(this.BTN_TesteEscorvaSistema_Click);
            // 
            // BTN_TesteCircAr
            // 
            this.BTN_TesteCircAr.BackColor = System.Drawing.SystemColors.Control;
            this.BTN_TesteCircAr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_TesteCircAr.Location = new System.Drawing.Point(3, 129);
            this.BTN_TesteCircAr.Name = "BTN_TesteCircAr";
            this.BTN_TesteCircAr.Size = new System.Drawing.Size(207, 35);
            this.BTN_TesteCircAr.TabIndex = 3;
            this.BTN_TesteCircAr.Tag = ("Translate");
            this.BTN_TesteCircAr.Text = "CIRCUITO DO AR";
            this.BTN_TesteCircAr.UseVisualStyleBackColor = false;
            this.BTN_TesteCircAr.Click += new System.EventHandler(this.BTN_TesteCircAr_Click);
            // 
            // BTN_TesteSensores
            // 
            this.BTN_TesteSensores.BackColor = System.Drawing.SystemColors.Control;
            this.BTN_TesteSensores.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_TesteSensores.Location = new System.Drawing.Point(3, 88);
            this.BTN_TesteSensores.Name = "BTN_TesteSensores";
            this.BTN_TesteSensores.Size = new System.Drawing.Size(207, 35);
            this.BTN_TesteSensores.TabIndex = 2;
            this.BTN_TesteSensores.Tag = ("Translate");
            this.BTN_TesteSensores.Text = "SENSORES";
            this.BTN_TesteSensores.UseVisualStyleBackColor = false;
            this.BTN_TesteSensores.Click += new System.EventHandler(this.BTN_TesteSensores_Click);
            // 
            // BTN_TesteFalhas
            // 
            this.BTN_TesteFalhas.BackColor = System.Drawing.SystemColors.Control;
            this.BTN_TesteFalhas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_TesteFalhas.Location = new System.Drawing.Point(3, 47);
            this.BTN_TesteFalhas.Name = "BTN_TesteFalhas";
            this.BTN_TesteFalhas.Size = new System.Drawing.Size(207, 35);
            this.BTN_TesteFalhas.TabIndex = 1;
            this.BTN_TesteFalhas.Tag = ("Translate");
            this.BTN_TesteFalhas.Text = "FALHAS";
            this.BTN_TesteFalhas.UseVisualStyleBackColor = false;
            this.BTN_TesteFalhas.Click += new System.EventHandler(this.BTN_TesteFalhas_Click);
            // 
            // BTN_TesteIdentif
            // 
            this.BTN_TesteIdentif.BackColor = System.Drawing.Color.Yellow;
            this.BTN_TesteIdentif.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_TesteIdentif.Location = new System.Drawing.Point(3, 6);
            this.BTN_TesteIdentif.Name = "BTN_TesteIdentif";
            this.BTN_TesteIdentif.Size = new System.Drawing.Size(207, 35);
            this.BTN_TesteIdentif.TabIndex = 0;
            this.BTN_TesteIdentif.Tag = ("Translate");
            this.BTN_TesteIdentif.Text = "IDENTIFICAÇÃO";
            this.BTN_TesteIdentif.UseVisualStyleBackColor = false;
            this.BTN_TesteIdentif.Click += new System.EventHandler(this.BTN_TesteIdentif_Click_1);
            // 
            // PNL_ConecStatus
            // 
            this.PNL_ConecStatus.BackColor = System.Drawing.Color.LightCoral;
            this.PNL_ConecStatus.Controls.Add(this.LBL_ConecStatus);
            this.PNL_ConecStatus.Controls.Add(this.BTN_SerialList);
            this.PNL_ConecStatus.Controls.Add(this.CBx_SerialList);
            this.PNL_ConecStatus.Controls.Add(this.BTN_Conction);
            this.PNL_ConecStatus.Location = new System.Drawing.Point(11, 627);
            this.PNL_ConecStatus.Name = "PNL_ConecStatus";
            this.PNL_ConecStatus.Size = new System.Drawing.Size(1251, 36);
            this.PNL_ConecStatus.TabIndex = 5;
            // 
            // LBL_ConecStatus
            // 
            this.LBL_ConecStatus.AutoSize = true;
            this.LBL_ConecStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_ConecStatus.Location = new System.Drawing.Point(433, 10);
            this.LBL_ConecStatus.Name = "LBL_ConecStatus";
            this.LBL_ConecStatus.Size = new System.Drawing.Size(223, 13);
            this.LBL_ConecStatus.TabIndex = 6;
            this.LBL_ConecStatus.Tag = ("Translate");
            this.LBL_ConecStatus.Text = "Sem comunicação com o Pump Tester";
            // 
            // BTN_SerialList
            // 
            this.BTN_SerialList.Location = new System.Drawing.Point(266, 5);
            this.BTN_SerialList.Name = "BTN_SerialList";
            this.BTN_SerialList.Size = new System.Drawing.Size(121, 23);
            this.BTN_SerialList.TabIndex = 5;
            this.BTN_SerialList.Tag = ("Translate");
            this.BTN_SerialList.Text = "Listar Serial";
            this.BTN_SerialList.UseVisualStyleBackColor = true;
            this.BTN_SerialList.Click += new System.EventHandler(this.BTN_SerialList_Click);
            // 
            // CBx_SerialList
            // 
            this.CBx_SerialList.FormattingEnabled = true;
            this.CBx_SerialList.Location = new System.Drawing.Point(11, 5);
            this.CBx_SerialList.Name = "CBx_SerialList";
            this.CBx_SerialList.Size = new System.Drawing.Size(121, 21);
            this.CBx_SerialList.TabIndex = 4;
            // 
            // BTN_Conction
            // 
            this.BTN_Conction.Location = new System.Drawing.Point(138, 5);
            this.BTN_Conction.Name = "BTN_Conction";
            this.BTN_Conction.Size = new System.Drawing.Size(122, 23);
            this.BTN_Conction.TabIndex = 3;
            this.BTN_Conction.Tag = ("Translate");
            this.BTN_Conction.Text = "Conectar";
            this.BTN_Conction.UseVisualStyleBackColor = true;
            this.BTN_Conction.Click += new System.EventHandler(this.BTN_Conction_Click);
            // 
            // BTN_Exit
            // 
            this.BTN_Exit.BackColor = System.Drawing.Color.Coral;
            this.BTN_Exit.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Exit.Location = new System.Drawing.Point(11, 562);
            this.BTN_Exit.Name = "BTN_Exit";
            this.BTN_Exit.Size = new System.Drawing.Size(217, 59);
            this.BTN_Exit.TabIndex = 7;
            this.BTN_Exit.Text = " Voltar";
            this.BTN_Exit.UseVisualStyleBackColor = false;
            this.BTN_Exit.Click += new System.EventHandler(this.BTN_Exit_Click_1);
            // 
            // PNL_TesteIdentificacao
            // 
            this.PNL_TesteIdentificacao.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.PNL_TesteIdentificacao.Controls.Add(this.label3);
            this.PNL_TesteIdentificacao.Controls.Add(this.label1);
            this.PNL_TesteIdentificacao.Controls.Add(this.label22);
            this.PNL_TesteIdentificacao.Controls.Add(this.LBL_Hard);
            this.PNL_TesteIdentificacao.Controls.Add(this.LBL_Soft);
            this.PNL_TesteIdentificacao.Controls.Add(this.LBL_ALIM);
            this.PNL_TesteIdentificacao.Controls.Add(this.LBL_IDUNID);
            this.PNL_TesteIdentificacao.Controls.Add(this.LBL_Sistema);
            this.PNL_TesteIdentificacao.Controls.Add(this.LBL_VIN2);
            this.PNL_TesteIdentificacao.Controls.Add(this.LBL_VIN1);
            this.PNL_TesteIdentificacao.Controls.Add(this.LBL_Fabricante);
            this.PNL_TesteIdentificacao.Controls.Add(this.LBL_IDECU);
            this.PNL_TesteIdentificacao.Location = new System.Drawing.Point(234, 74);
            this.PNL_TesteIdentificacao.Name = "PNL_TesteIdentificacao";
            this.PNL_TesteIdentificacao.Size = new System.Drawing.Size(1028, 485);
            this.PNL_TesteIdentificacao.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(663, 459);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(355, 20);
            this.label3.TabIndex = 11;
            this.label3.Tag = ("Translate");
            this.label3.Text = "Leia as instruções antes de realizar os testes.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Enabled = false;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(42, 354);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 26);
            this.label1.TabIndex = 10;
            this.label1.Text = "<ignore>";
            this.label1.Visible = false;
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 30.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(7, 6);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(1018, 47);
            this.label22.TabIndex = 9;
            this.label22.Tag = ("Translate");
            this.label22.Text = "IDENTIFICAÇÃO";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LBL_Hard
            // 
            this.LBL_Hard.AutoSize = true;
            this.LBL_Hard.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Hard.Location = new System.Drawing.Point(39, 227);
            this.LBL_Hard.Name = "LBL_Hard";
            this.LBL_Hard.Size = new System.Drawing.Size(315, 26);
            this.LBL_Hard.TabIndex = 8;
            this.LBL_Hard.Tag = ("Translate");
            this.LBL_Hard.Text = "Numero do software de fabrica:";
            // 
            // LBL_Soft
            // 
            this.LBL_Soft.AutoSize = true;
            this.LBL_Soft.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Soft.Location = new System.Drawing.Point(38, 115);
            this.LBL_Soft.Name = "LBL_Soft";
            this.LBL_Soft.Size = new System.Drawing.Size(104, 26);
            this.LBL_Soft.TabIndex = 7;
            this.LBL_Soft.Tag = ("Translate");
            this.LBL_Soft.Text = "Software:";
            // 
            // LBL_ALIM
            // 
            this.LBL_ALIM.AutoSize = true;
            this.LBL_ALIM.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_ALIM.Location = new System.Drawing.Point(39, 196);
            this.LBL_ALIM.Name = "LBL_ALIM";
            this.LBL_ALIM.Size = new System.Drawing.Size(179, 26);
            this.LBL_ALIM.TabIndex = 6;
            this.LBL_ALIM.Tag = ("Translate");
            this.LBL_ALIM.Text = "Numero da peça:";
            // 
            // LBL_IDUNID
            // 
            this.LBL_IDUNID.AutoSize = true;
            this.LBL_IDUNID.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_IDUNID.Location = new System.Drawing.Point(38, 170);
            this.LBL_IDUNID.Name = "LBL_IDUNID";
            this.LBL_IDUNID.Size = new System.Drawing.Size(240, 26);
            this.LBL_IDUNID.TabIndex = 5;
            this.LBL_IDUNID.Tag = ("Translate");
            this.LBL_IDUNID.Text = "Numero de serie Motor:";
            // 
            // LBL_Sistema
            // 
            this.LBL_Sistema.AutoSize = true;
            this.LBL_Sistema.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Sistema.Location = new System.Drawing.Point(38, 141);
            this.LBL_Sistema.Name = "LBL_Sistema";
            this.LBL_Sistema.Size = new System.Drawing.Size(98, 26);
            this.LBL_Sistema.TabIndex = 4;
            this.LBL_Sistema.Tag = ("Translate");
            this.LBL_Sistema.Text = "Sistema:";
            // 
            // LBL_VIN2
            // 
            this.LBL_VIN2.AutoSize = true;
            this.LBL_VIN2.Enabled = false;
            this.LBL_VIN2.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_VIN2.Location = new System.Drawing.Point(42, 302);
            this.LBL_VIN2.Name = "LBL_VIN2";
            this.LBL_VIN2.Size = new System.Drawing.Size(98, 26);
            this.LBL_VIN2.TabIndex = 3;
            this.LBL_VIN2.Text = "<ignore>";
            this.LBL_VIN2.Visible = false;
            // 
            // LBL_VIN1
            // 
            this.LBL_VIN1.AutoSize = true;
            this.LBL_VIN1.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_VIN1.Location = new System.Drawing.Point(39, 88);
            this.LBL_VIN1.Name = "LBL_VIN1";
            this.LBL_VIN1.Size = new System.Drawing.Size(55, 26);
            this.LBL_VIN1.TabIndex = 2;
            this.LBL_VIN1.Tag = ("Translate");
            this.LBL_VIN1.Text = "VIN:";
            // 
            // LBL_Fabricante
            // 
            this.LBL_Fabricante.AutoSize = true;
            this.LBL_Fabricante.Enabled = false;
            this.LBL_Fabricante.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Fabricante.Location = new System.Drawing.Point(42, 328);
            this.LBL_Fabricante.Name = "LBL_Fabricante";
            this.LBL_Fabricante.Size = new System.Drawing.Size(98, 26);
            this.LBL_Fabricante.TabIndex = 1;
            this.LBL_Fabricante.Text = "<ignore>";
            this.LBL_Fabricante.Visible = false;
            // 
            // LBL_IDECU
            // 
            this.LBL_IDECU.AutoSize = true;
            this.LBL_IDECU.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_IDECU.Location = new System.Drawing.Point(39, 62);
            this.LBL_IDECU.Name = "LBL_IDECU";
            this.LBL_IDECU.Size = new System.Drawing.Size(40, 26);
            this.LBL_IDECU.TabIndex = 0;
            this.LBL_IDECU.Tag = ("Translate");
            this.LBL_IDECU.Text = "ID:";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.panel2.Controls.Add(this.BTN_Ger_Relatorio);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.BTN_Info);
            this.panel2.Controls.Add(this.BTN_TesteStartStop);
            this.panel2.Location = new System.Drawing.Point(234, 562);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1028, 59);
            this.panel2.TabIndex = 10;
            // 
            // BTN_Ger_Relatorio
            // 
            this.BTN_Ger_Relatorio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Ger_Relatorio.Location = new System.Drawing.Point(3, 3);
            this.BTN_Ger_Relatorio.Name = "BTN_Ger_Relatorio";
            this.BTN_Ger_Relatorio.Size = new System.Drawing.Size(150, 52);
            this.BTN_Ger_Relatorio.TabIndex = 4;
            this.BTN_Ger_Relatorio.Tag = ("Translate");
            this.BTN_Ger_Relatorio.Text = "Iniciar Relatório";
            this.BTN_Ger_Relatorio.UseVisualStyleBackColor = true;
            this.BTN_Ger_Relatorio.Click += new System.EventHandler(this.BTN_Ger_Relatorio_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 13);
            this.label2.TabIndex = 2;
            // 
            // BTN_Info
            // 
            this.BTN_Info.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Info.Location = new System.Drawing.Point(875, 4);
            this.BTN_Info.Name = "BTN_Info";
            this.BTN_Info.Size = new System.Drawing.Size(143, 52);
            this.BTN_Info.TabIndex = 1;
            this.BTN_Info.Tag = ("Translate");
            this.BTN_Info.Text = "Instruções";
            this.BTN_Info.UseVisualStyleBackColor = true;
            this.BTN_Info.Click += new System.EventHandler(this.BTN_Info_Click);
            // 
            // BTN_TesteStartStop
            // 
            this.BTN_TesteStartStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.BTN_TesteStartStop.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BTN_TesteStartStop.Location = new System.Drawing.Point(300, 3);
            this.BTN_TesteStartStop.Name = "BTN_TesteStartStop";
            this.BTN_TesteStartStop.Size = new System.Drawing.Size(525, 52);
            this.BTN_TesteStartStop.TabIndex = 0;
            this.BTN_TesteStartStop.Tag = ("Translate");
            this.BTN_TesteStartStop.Text = "Iniciar";
            this.BTN_TesteStartStop.UseVisualStyleBackColor = true;
            this.BTN_TesteStartStop.Click += new System.EventHandler(this.BTN_TesteStartStop_Click);
            // 
            // PNL_TesteDrenagem
            // 
            this.PNL_TesteDrenagem.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.PNL_TesteDrenagem.Controls.Add(this.label13);
            this.PNL_TesteDrenagem.Controls.Add(this.GGE_PressDren);
            this.PNL_TesteDrenagem.Controls.Add(this.LBL_ValvArDren);
            this.PNL_TesteDrenagem.Controls.Add(this.LBL_ValvPurgaDren);
            this.PNL_TesteDrenagem.Controls.Add(this.LBL_PressArPosDren);
            this.PNL_TesteDrenagem.Controls.Add(this.LBL_PressArPreDren);
            this.PNL_TesteDrenagem.Controls.Add(this.LBL_CorrDren);
            this.PNL_TesteDrenagem.Controls.Add(this.LBL_RotDren);
            this.PNL_TesteDrenagem.Controls.Add(this.LBL_PressDren);
            this.PNL_TesteDrenagem.Controls.Add(this.CHART_Dren);
            this.PNL_TesteDrenagem.Controls.Add(this.label21);
            this.PNL_TesteDrenagem.Location = new System.Drawing.Point(550, 670);
            this.PNL_TesteDrenagem.Name = "PNL_TesteDrenagem";
            this.PNL_TesteDrenagem.Size = new System.Drawing.Size(10, 10);
            this.PNL_TesteDrenagem.TabIndex = 24;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(663, 459);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(355, 20);
            this.label13.TabIndex = 37;
            this.label13.Tag = ("Translate");
            this.label13.Text = "Leia as instruções antes de realizar os testes.";
            // 
            // GGE_PressDren
            // 
            this.GGE_PressDren.BaseArcColor = System.Drawing.Color.Gray;
            this.GGE_PressDren.BaseArcRadius = 80;
            this.GGE_PressDren.BaseArcStart = 135;
            this.GGE_PressDren.BaseArcSweep = 270;
            this.GGE_PressDren.BaseArcWidth = 2;
            this.GGE_PressDren.GaugeAutoSize = false;
            this.GGE_PressDren.Location = new System.Drawing.Point(11, 42);
            this.GGE_PressDren.MaxValue = 10F;
            this.GGE_PressDren.MinValue = 0F;
            this.GGE_PressDren.Name = "GGE_PressDren";
            this.GGE_PressDren.NeedleColor1 = System.Windows.Forms.AGaugeNeedleColor.Gray;
            this.GGE_PressDren.NeedleColor2 = System.Drawing.Color.DimGray;
            this.GGE_PressDren.NeedleRadius = 80;
            this.GGE_PressDren.NeedleType = System.Windows.Forms.NeedleType.Advance;
            this.GGE_PressDren.NeedleWidth = 2;
            this.GGE_PressDren.ScaleLinesInterColor = System.Drawing.Color.Black;
            this.GGE_PressDren.ScaleLinesInterInnerRadius = 73;
            this.GGE_PressDren.ScaleLinesInterOuterRadius = 80;
            this.GGE_PressDren.ScaleLinesInterWidth = 1;
            this.GGE_PressDren.ScaleLinesMajorColor = System.Drawing.Color.Black;
            this.GGE_PressDren.ScaleLinesMajorInnerRadius = 70;
            this.GGE_PressDren.ScaleLinesMajorOuterRadius = 80;
            this.GGE_PressDren.ScaleLinesMajorStepValue = 10F;
            this.GGE_PressDren.ScaleLinesMajorWidth = 2;
            this.GGE_PressDren.ScaleLinesMinorColor = System.Drawing.Color.Gray;
            this.GGE_PressDren.ScaleLinesMinorInnerRadius = 75;
            this.GGE_PressDren.ScaleLinesMinorOuterRadius = 80;
            this.GGE_PressDren.ScaleLinesMinorTicks = 9;
            this.GGE_PressDren.ScaleLinesMinorWidth = 1;
            this.GGE_PressDren.ScaleNumbersColor = System.Drawing.Color.Black;
            this.GGE_PressDren.ScaleNumbersFormat = null;
            this.GGE_PressDren.ScaleNumbersRadius = 95;
            this.GGE_PressDren.ScaleNumbersRotation = 0;
            this.GGE_PressDren.ScaleNumbersStartScaleLine = 0;
            this.GGE_PressDren.ScaleNumbersStepScaleLines = 1;
            this.GGE_PressDren.Size = new System.Drawing.Size(205, 180);
            this.GGE_PressDren.TabIndex = 36;
            this.GGE_PressDren.Text = "aGauge1";
            this.GGE_PressDren.Value = 0F;
            // 
            // LBL_ValvArDren
            // 
            this.LBL_ValvArDren.AutoSize = true;
            this.LBL_ValvArDren.Enabled = false;
            this.LBL_ValvArDren.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_ValvArDren.Location = new System.Drawing.Point(7, 369);
            this.LBL_ValvArDren.Name = "LBL_ValvArDren";
            this.LBL_ValvArDren.Size = new System.Drawing.Size(185, 26);
            this.LBL_ValvArDren.TabIndex = 35;
            this.LBL_ValvArDren.Text = "<Valv de Ar (%):>";
            this.LBL_ValvArDren.Visible = false;
            // 
            // LBL_ValvPurgaDren
            // 
            this.LBL_ValvPurgaDren.AutoSize = true;
            this.LBL_ValvPurgaDren.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_ValvPurgaDren.Location = new System.Drawing.Point(6, 269);
            this.LBL_ValvPurgaDren.Name = "LBL_ValvPurgaDren";
            this.LBL_ValvPurgaDren.Size = new System.Drawing.Size(218, 26);
            this.LBL_ValvPurgaDren.TabIndex = 34;
            this.LBL_ValvPurgaDren.Tag = ("Translate");
            this.LBL_ValvPurgaDren.Text = "Valvula de Purga(%):";
            // 
            // LBL_PressArPosDren
            // 
            this.LBL_PressArPosDren.AutoSize = true;
            this.LBL_PressArPosDren.Enabled = false;
            this.LBL_PressArPosDren.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_PressArPosDren.Location = new System.Drawing.Point(7, 421);
            this.LBL_PressArPosDren.Name = "LBL_PressArPosDren";
            this.LBL_PressArPosDren.Size = new System.Drawing.Size(223, 26);
            this.LBL_PressArPosDren.TabIndex = 33;
            this.LBL_PressArPosDren.Text = "<Pressão de Ar pós:>";
            this.LBL_PressArPosDren.Visible = false;
            // 
            // LBL_PressArPreDren
            // 
            this.LBL_PressArPreDren.AutoSize = true;
            this.LBL_PressArPreDren.Enabled = false;
            this.LBL_PressArPreDren.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_PressArPreDren.Location = new System.Drawing.Point(7, 395);
            this.LBL_PressArPreDren.Name = "LBL_PressArPreDren";
            this.LBL_PressArPreDren.Size = new System.Drawing.Size(219, 26);
            this.LBL_PressArPreDren.TabIndex = 32;
            this.LBL_PressArPreDren.Text = "<Pressão de Ar pré:>";
            this.LBL_PressArPreDren.Visible = false;
            // 
            // LBL_CorrDren
            // 
            this.LBL_CorrDren.AutoSize = true;
            this.LBL_CorrDren.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_CorrDren.Location = new System.Drawing.Point(7, 295);
            this.LBL_CorrDren.Name = "LBL_CorrDren";
            this.LBL_CorrDren.Size = new System.Drawing.Size(137, 26);
            this.LBL_CorrDren.TabIndex = 31;
            this.LBL_CorrDren.Tag = ("Translate");
            this.LBL_CorrDren.Text = "Corrente (A):";
            // 
            // LBL_RotDren
            // 
            this.LBL_RotDren.AutoSize = true;
            this.LBL_RotDren.Enabled = false;
            this.LBL_RotDren.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_RotDren.Location = new System.Drawing.Point(7, 343);
            this.LBL_RotDren.Name = "LBL_RotDren";
            this.LBL_RotDren.Size = new System.Drawing.Size(125, 26);
            this.LBL_RotDren.TabIndex = 30;
            this.LBL_RotDren.Text = "<Rotação:>";
            this.LBL_RotDren.Visible = false;
            // 
            // LBL_PressDren
            // 
            this.LBL_PressDren.AutoSize = true;
            this.LBL_PressDren.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_PressDren.Location = new System.Drawing.Point(6, 243);
            this.LBL_PressDren.Name = "LBL_PressDren";
            this.LBL_PressDren.Size = new System.Drawing.Size(149, 26);
            this.LBL_PressDren.TabIndex = 29;
            this.LBL_PressDren.Tag = ("Translate");
            this.LBL_PressDren.Text = "Pressão (bar):";
            // 
            // CHART_Dren
            // 
            chartArea1.Name = "ChartArea1";
            this.CHART_Dren.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.CHART_Dren.Legends.Add(legend1);
            this.CHART_Dren.Location = new System.Drawing.Point(317, 60);
            this.CHART_Dren.Name = "CHART_Dren";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.CHART_Dren.Series.Add(series1);
            this.CHART_Dren.Size = new System.Drawing.Size(701, 396);
            this.CHART_Dren.TabIndex = 9;
            this.CHART_Dren.Text = "chart7";
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 30.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(9, 7);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(1009, 47);
            this.label21.TabIndex = 0;
            this.label21.Tag = ("Translate");
            this.label21.Text = "Drenagem";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PNL_TesteDosagemAlta
            // 
            this.PNL_TesteDosagemAlta.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.PNL_TesteDosagemAlta.Controls.Add(this.LBL_TimerDosg);
            this.PNL_TesteDosagemAlta.Controls.Add(this.PrBar_Dosg);
            this.PNL_TesteDosagemAlta.Controls.Add(this.label6);
            this.PNL_TesteDosagemAlta.Controls.Add(this.GGE_PressDosAlta);
            this.PNL_TesteDosagemAlta.Controls.Add(this.LBL_ValvArDosAlta);
            this.PNL_TesteDosagemAlta.Controls.Add(this.LBL_InjDosAlta);
            this.PNL_TesteDosagemAlta.Controls.Add(this.LBL_PressArPosDosAlta);
            this.PNL_TesteDosagemAlta.Controls.Add(this.LBL_PressArPreDosAlta);
            this.PNL_TesteDosagemAlta.Controls.Add(this.LBL_CorrDosAlta);
            this.PNL_TesteDosagemAlta.Controls.Add(this.LBL_RotDosAlta);
            this.PNL_TesteDosagemAlta.Controls.Add(this.LBL_PressDosAlta);
            this.PNL_TesteDosagemAlta.Controls.Add(this.CHART_DosAlta);
            this.PNL_TesteDosagemAlta.Controls.Add(this.label20);
            this.PNL_TesteDosagemAlta.Location = new System.Drawing.Point(630, 669);
            this.PNL_TesteDosagemAlta.Name = "PNL_TesteDosagemAlta";
            this.PNL_TesteDosagemAlta.Size = new System.Drawing.Size(10, 10);
            this.PNL_TesteDosagemAlta.TabIndex = 23;
            // 
            // LBL_TimerDosg
            // 
            this.LBL_TimerDosg.AutoSize = true;
            this.LBL_TimerDosg.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_TimerDosg.Location = new System.Drawing.Point(20, 424);
            this.LBL_TimerDosg.Name = "LBL_TimerDosg";
            this.LBL_TimerDosg.Size = new System.Drawing.Size(66, 26);
            this.LBL_TimerDosg.TabIndex = 32;
            this.LBL_TimerDosg.Text = "__:__";
            // 
            // PrBar_Dosg
            // 
            this.PrBar_Dosg.Location = new System.Drawing.Point(94, 437);
            this.PrBar_Dosg.Name = "PrBar_Dosg";
            this.PrBar_Dosg.Size = new System.Drawing.Size(924, 10);
            this.PrBar_Dosg.TabIndex = 31;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(663, 450);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(355, 20);
            this.label6.TabIndex = 30;
            this.label6.Tag = ("Translate");
            this.label6.Text = "Leia as instruções antes de realizar os testes.";
            // 
            // GGE_PressDosAlta
            // 
            this.GGE_PressDosAlta.BaseArcColor = System.Drawing.Color.Gray;
            this.GGE_PressDosAlta.BaseArcRadius = 80;
            this.GGE_PressDosAlta.BaseArcStart = 135;
            this.GGE_PressDosAlta.BaseArcSweep = 270;
            this.GGE_PressDosAlta.BaseArcWidth = 2;
            this.GGE_PressDosAlta.GaugeAutoSize = false;
            this.GGE_PressDosAlta.Location = new System.Drawing.Point(8, 63);
            this.GGE_PressDosAlta.MaxValue = 10F;
            this.GGE_PressDosAlta.MinValue = 0F;
            this.GGE_PressDosAlta.Name = "GGE_PressDosAlta";
            this.GGE_PressDosAlta.NeedleColor1 = System.Windows.Forms.AGaugeNeedleColor.Gray;
            this.GGE_PressDosAlta.NeedleColor2 = System.Drawing.Color.DimGray;
            this.GGE_PressDosAlta.NeedleRadius = 80;
            this.GGE_PressDosAlta.NeedleType = System.Windows.Forms.NeedleType.Advance;
            this.GGE_PressDosAlta.NeedleWidth = 2;
            this.GGE_PressDosAlta.ScaleLinesInterColor = System.Drawing.Color.Black;
            this.GGE_PressDosAlta.ScaleLinesInterInnerRadius = 73;
            this.GGE_PressDosAlta.ScaleLinesInterOuterRadius = 80;
            this.GGE_PressDosAlta.ScaleLinesInterWidth = 1;
            this.GGE_PressDosAlta.ScaleLinesMajorColor = System.Drawing.Color.Black;
            this.GGE_PressDosAlta.ScaleLinesMajorInnerRadius = 70;
            this.GGE_PressDosAlta.ScaleLinesMajorOuterRadius = 80;
            this.GGE_PressDosAlta.ScaleLinesMajorStepValue = 10F;
            this.GGE_PressDosAlta.ScaleLinesMajorWidth = 2;
            this.GGE_PressDosAlta.ScaleLinesMinorColor = System.Drawing.Color.Gray;
            this.GGE_PressDosAlta.ScaleLinesMinorInnerRadius = 75;
            this.GGE_PressDosAlta.ScaleLinesMinorOuterRadius = 80;
            this.GGE_PressDosAlta.ScaleLinesMinorTicks = 9;
            this.GGE_PressDosAlta.ScaleLinesMinorWidth = 1;
            this.GGE_PressDosAlta.ScaleNumbersColor = System.Drawing.Color.Black;
            this.GGE_PressDosAlta.ScaleNumbersFormat = null;
            this.GGE_PressDosAlta.ScaleNumbersRadius = 95;
            this.GGE_PressDosAlta.ScaleNumbersRotation = 0;
            this.GGE_PressDosAlta.ScaleNumbersStartScaleLine = 0;
            this.GGE_PressDosAlta.ScaleNumbersStepScaleLines = 1;
            this.GGE_PressDosAlta.Size = new System.Drawing.Size(205, 180);
            this.GGE_PressDosAlta.TabIndex = 29;
            this.GGE_PressDosAlta.Text = "aGauge1";
            this.GGE_PressDosAlta.Value = 0F;
            // 
            // LBL_ValvArDosAlta
            // 
            this.LBL_ValvArDosAlta.AutoSize = true;
            this.LBL_ValvArDosAlta.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_ValvArDosAlta.Location = new System.Drawing.Point(3, 319);
            this.LBL_ValvArDosAlta.Name = "LBL_ValvArDosAlta";
            this.LBL_ValvArDosAlta.Size = new System.Drawing.Size(159, 26);
            this.LBL_ValvArDosAlta.TabIndex = 28;
            this.LBL_ValvArDosAlta.Tag = ("Translate");
            this.LBL_ValvArDosAlta.Text = "Valv de Ar (%):";
            // 
            // LBL_InjDosAlta
            // 
            this.LBL_InjDosAlta.AutoSize = true;
            this.LBL_InjDosAlta.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_InjDosAlta.Location = new System.Drawing.Point(3, 345);
            this.LBL_InjDosAlta.Name = "LBL_InjDosAlta";
            this.LBL_InjDosAlta.Size = new System.Drawing.Size(112, 26);
            this.LBL_InjDosAlta.TabIndex = 27;
            this.LBL_InjDosAlta.Tag = ("Translate");
            this.LBL_InjDosAlta.Text = "Injetor(%):";
            // 
            // LBL_PressArPosDosAlta
            // 
            this.LBL_PressArPosDosAlta.AutoSize = true;
            this.LBL_PressArPosDosAlta.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_PressArPosDosAlta.Location = new System.Drawing.Point(3, 293);
            this.LBL_PressArPosDosAlta.Name = "LBL_PressArPosDosAlta";
            this.LBL_PressArPosDosAlta.Size = new System.Drawing.Size(197, 26);
            this.LBL_PressArPosDosAlta.TabIndex = 26;
            this.LBL_PressArPosDosAlta.Tag = ("Translate");
            this.LBL_PressArPosDosAlta.Text = "Pressão de Ar pós:";
            // 
            // LBL_PressArPreDosAlta
            // 
            this.LBL_PressArPreDosAlta.AutoSize = true;
            this.LBL_PressArPreDosAlta.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_PressArPreDosAlta.Location = new System.Drawing.Point(3, 266);
            this.LBL_PressArPreDosAlta.Name = "LBL_PressArPreDosAlta";
            this.LBL_PressArPreDosAlta.Size = new System.Drawing.Size(193, 26);
            this.LBL_PressArPreDosAlta.TabIndex = 25;
            this.LBL_PressArPreDosAlta.Tag = ("Translate");
            this.LBL_PressArPreDosAlta.Text = "Pressão de Ar pré:";
            // 
            // LBL_CorrDosAlta
            // 
            this.LBL_CorrDosAlta.AutoSize = true;
            this.LBL_CorrDosAlta.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_CorrDosAlta.Location = new System.Drawing.Point(3, 400);
            this.LBL_CorrDosAlta.Name = "LBL_CorrDosAlta";
            this.LBL_CorrDosAlta.Size = new System.Drawing.Size(137, 26);
            this.LBL_CorrDosAlta.TabIndex = 24;
            this.LBL_CorrDosAlta.Tag = ("Translate");
            this.LBL_CorrDosAlta.Text = "Corrente (A):";
            // 
            // LBL_RotDosAlta
            // 
            this.LBL_RotDosAlta.AutoSize = true;
            this.LBL_RotDosAlta.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_RotDosAlta.Location = new System.Drawing.Point(3, 374);
            this.LBL_RotDosAlta.Name = "LBL_RotDosAlta";
            this.LBL_RotDosAlta.Size = new System.Drawing.Size(99, 26);
            this.LBL_RotDosAlta.TabIndex = 23;
            this.LBL_RotDosAlta.Tag = ("Translate");
            this.LBL_RotDosAlta.Text = "Rotação:";
            // 
            // LBL_PressDosAlta
            // 
            this.LBL_PressDosAlta.AutoSize = true;
            this.LBL_PressDosAlta.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_PressDosAlta.Location = new System.Drawing.Point(3, 240);
            this.LBL_PressDosAlta.Name = "LBL_PressDosAlta";
            this.LBL_PressDosAlta.Size = new System.Drawing.Size(149, 26);
            this.LBL_PressDosAlta.TabIndex = 22;
            this.LBL_PressDosAlta.Tag = ("Translate");
            this.LBL_PressDosAlta.Text = "Pressão (bar):";
            // 
            // CHART_DosAlta
            // 
            chartArea2.Name = "ChartArea1";
            this.CHART_DosAlta.ChartAreas.Add(chartArea2);
            legend2.Name = "Legend1";
            this.CHART_DosAlta.Legends.Add(legend2);
            this.CHART_DosAlta.Location = new System.Drawing.Point(287, 63);
            this.CHART_DosAlta.Name = "CHART_DosAlta";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series2.Legend = "Legend1";
            series2.Name = "Series1";
            this.CHART_DosAlta.Series.Add(series2);
            this.CHART_DosAlta.Size = new System.Drawing.Size(731, 368);
            this.CHART_DosAlta.TabIndex = 9;
            this.CHART_DosAlta.Text = "chart6";
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 30.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(13, 6);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(1005, 47);
            this.label20.TabIndex = 0;
            this.label20.Tag = ("Translate");
            this.label20.Text = "Dosagem ";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PNL_TesteDosagemBaixa
            // 
            this.PNL_TesteDosagemBaixa.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.PNL_TesteDosagemBaixa.Controls.Add(this.label8);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.GGE_PressDosBaixa);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.LBL_ValvArDosBaixa);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.LBL_InjDosBaixa);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.LBL_PressArPosDosBaixa);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.LBL_PressArPreDosBaixa);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.LBL_CorrDosBaixa);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.LBL_RotDosBaixa);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.LBL_PressDosBaixa);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.CHART_DosBaixa);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.label28);
            this.PNL_TesteDosagemBaixa.Location = new System.Drawing.Point(598, 670);
            this.PNL_TesteDosagemBaixa.Name = "PNL_TesteDosagemBaixa";
            this.PNL_TesteDosagemBaixa.Size = new System.Drawing.Size(10, 10);
            this.PNL_TesteDosagemBaixa.TabIndex = 22;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(670, 459);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(355, 20);
            this.label8.TabIndex = 23;
            this.label8.Tag = ("Translate");
            this.label8.Text = "Leia as instruções antes de realizar os testes.";
            // 
            // GGE_PressDosBaixa
            // 
            this.GGE_PressDosBaixa.BaseArcColor = System.Drawing.Color.Gray;
            this.GGE_PressDosBaixa.BaseArcRadius = 80;
            this.GGE_PressDosBaixa.BaseArcStart = 135;
            this.GGE_PressDosBaixa.BaseArcSweep = 270;
            this.GGE_PressDosBaixa.BaseArcWidth = 2;
            this.GGE_PressDosBaixa.GaugeAutoSize = false;
            this.GGE_PressDosBaixa.Location = new System.Drawing.Point(6, 68);
            this.GGE_PressDosBaixa.MaxValue = 10F;
            this.GGE_PressDosBaixa.MinValue = 0F;
            this.GGE_PressDosBaixa.Name = "GGE_PressDosBaixa";
            this.GGE_PressDosBaixa.NeedleColor1 = System.Windows.Forms.AGaugeNeedleColor.Gray;
            this.GGE_PressDosBaixa.NeedleColor2 = System.Drawing.Color.DimGray;
            this.GGE_PressDosBaixa.NeedleRadius = 80;
            this.GGE_PressDosBaixa.NeedleType = System.Windows.Forms.NeedleType.Advance;
            this.GGE_PressDosBaixa.NeedleWidth = 2;
            this.GGE_PressDosBaixa.ScaleLinesInterColor = System.Drawing.Color.Black;
            this.GGE_PressDosBaixa.ScaleLinesInterInnerRadius = 73;
            this.GGE_PressDosBaixa.ScaleLinesInterOuterRadius = 80;
            this.GGE_PressDosBaixa.ScaleLinesInterWidth = 1;
            this.GGE_PressDosBaixa.ScaleLinesMajorColor = System.Drawing.Color.Black;
            this.GGE_PressDosBaixa.ScaleLinesMajorInnerRadius = 70;
            this.GGE_PressDosBaixa.ScaleLinesMajorOuterRadius = 80;
            this.GGE_PressDosBaixa.ScaleLinesMajorStepValue = 10F;
            this.GGE_PressDosBaixa.ScaleLinesMajorWidth = 2;
            this.GGE_PressDosBaixa.ScaleLinesMinorColor = System.Drawing.Color.Gray;
            this.GGE_PressDosBaixa.ScaleLinesMinorInnerRadius = 75;
            this.GGE_PressDosBaixa.ScaleLinesMinorOuterRadius = 80;
            this.GGE_PressDosBaixa.ScaleLinesMinorTicks = 9;
            this.GGE_PressDosBaixa.ScaleLinesMinorWidth = 1;
            this.GGE_PressDosBaixa.ScaleNumbersColor = System.Drawing.Color.Black;
            this.GGE_PressDosBaixa.ScaleNumbersFormat = null;
            this.GGE_PressDosBaixa.ScaleNumbersRadius = 95;
            this.GGE_PressDosBaixa.ScaleNumbersRotation = 0;
            this.GGE_PressDosBaixa.ScaleNumbersStartScaleLine = 0;
            this.GGE_PressDosBaixa.ScaleNumbersStepScaleLines = 1;
            this.GGE_PressDosBaixa.Size = new System.Drawing.Size(205, 180);
            this.GGE_PressDosBaixa.TabIndex = 22;
            this.GGE_PressDosBaixa.Text = "aGauge1";
            this.GGE_PressDosBaixa.Value = 0F;
            // 
            // LBL_ValvArDosBaixa
            // 
            this.LBL_ValvArDosBaixa.AutoSize = true;
            this.LBL_ValvArDosBaixa.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_ValvArDosBaixa.Location = new System.Drawing.Point(1, 355);
            this.LBL_ValvArDosBaixa.Name = "LBL_ValvArDosBaixa";
            this.LBL_ValvArDosBaixa.Size = new System.Drawing.Size(159, 26);
            this.LBL_ValvArDosBaixa.TabIndex = 21;
            this.LBL_ValvArDosBaixa.Tag = ("Translate");
            this.LBL_ValvArDosBaixa.Text = "Valv de Ar (%):";
            // 
            // LBL_InjDosBaixa
            // 
            this.LBL_InjDosBaixa.AutoSize = true;
            this.LBL_InjDosBaixa.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_InjDosBaixa.Location = new System.Drawing.Point(1, 329);
            this.LBL_InjDosBaixa.Name = "LBL_InjDosBaixa";
            this.LBL_InjDosBaixa.Size = new System.Drawing.Size(112, 26);
            this.LBL_InjDosBaixa.TabIndex = 20;
            this.LBL_InjDosBaixa.Tag = ("Translate");
            this.LBL_InjDosBaixa.Text = "Injetor(%):";
            // 
            // LBL_PressArPosDosBaixa
            // 
            this.LBL_PressArPosDosBaixa.AutoSize = true;
            this.LBL_PressArPosDosBaixa.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_PressArPosDosBaixa.Location = new System.Drawing.Point(1, 303);
            this.LBL_PressArPosDosBaixa.Name = "LBL_PressArPosDosBaixa";
            this.LBL_PressArPosDosBaixa.Size = new System.Drawing.Size(197, 26);
            this.LBL_PressArPosDosBaixa.TabIndex = 19;
            this.LBL_PressArPosDosBaixa.Tag = ("Translate");
            this.LBL_PressArPosDosBaixa.Text = "Pressão de Ar pós:";
            // 
            // LBL_PressArPreDosBaixa
            // 
            this.LBL_PressArPreDosBaixa.AutoSize = true;
            this.LBL_PressArPreDosBaixa.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_PressArPreDosBaixa.Location = new System.Drawing.Point(1, 277);
            this.LBL_PressArPreDosBaixa.Name = "LBL_PressArPreDosBaixa";
            this.LBL_PressArPreDosBaixa.Size = new System.Drawing.Size(193, 26);
            this.LBL_PressArPreDosBaixa.TabIndex = 18;
            this.LBL_PressArPreDosBaixa.Tag = ("Translate");
            this.LBL_PressArPreDosBaixa.Text = "Pressão de Ar pré:";
            // 
            // LBL_CorrDosBaixa
            // 
            this.LBL_CorrDosBaixa.AutoSize = true;
            this.LBL_CorrDosBaixa.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_CorrDosBaixa.Location = new System.Drawing.Point(1, 407);
            this.LBL_CorrDosBaixa.Name = "LBL_CorrDosBaixa";
            this.LBL_CorrDosBaixa.Size = new System.Drawing.Size(137, 26);
            this.LBL_CorrDosBaixa.TabIndex = 17;
            this.LBL_CorrDosBaixa.Tag = ("Translate");
            this.LBL_CorrDosBaixa.Text = "Corrente (A):";
            // 
            // LBL_RotDosBaixa
            // 
            this.LBL_RotDosBaixa.AutoSize = true;
            this.LBL_RotDosBaixa.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_RotDosBaixa.Location = new System.Drawing.Point(1, 381);
            this.LBL_RotDosBaixa.Name = "LBL_RotDosBaixa";
            this.LBL_RotDosBaixa.Size = new System.Drawing.Size(99, 26);
            this.LBL_RotDosBaixa.TabIndex = 16;
            this.LBL_RotDosBaixa.Tag = ("Translate");
            this.LBL_RotDosBaixa.Text = "Rotação:";
            // 
            // LBL_PressDosBaixa
            // 
            this.LBL_PressDosBaixa.AutoSize = true;
            this.LBL_PressDosBaixa.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_PressDosBaixa.Location = new System.Drawing.Point(1, 251);
            this.LBL_PressDosBaixa.Name = "LBL_PressDosBaixa";
            this.LBL_PressDosBaixa.Size = new System.Drawing.Size(149, 26);
            this.LBL_PressDosBaixa.TabIndex = 15;
            this.LBL_PressDosBaixa.Tag = ("Translate");
            this.LBL_PressDosBaixa.Text = "Pressão (bar):";
            // 
            // CHART_DosBaixa
            // 
            chartArea3.Name = "ChartArea1";
            this.CHART_DosBaixa.ChartAreas.Add(chartArea3);
            legend3.Name = "Legend1";
            this.CHART_DosBaixa.Legends.Add(legend3);
            this.CHART_DosBaixa.Location = new System.Drawing.Point(319, 64);
            this.CHART_DosBaixa.Name = "CHART_DosBaixa";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series3.Legend = "Legend1";
            series3.Name = "Series1";
            this.CHART_DosBaixa.Series.Add(series3);
            this.CHART_DosBaixa.Size = new System.Drawing.Size(699, 392);
            this.CHART_DosBaixa.TabIndex = 9;
            this.CHART_DosBaixa.Text = "chart5";
            // 
            // label28
            // 
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 30.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(9, 6);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(1009, 47);
            this.label28.TabIndex = 0;
            this.label28.Tag = ("Translate");
            this.label28.Text = "Dosagem Baixa";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PNL_TesteDesempenho
            // 
            this.PNL_TesteDesempenho.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.PNL_TesteDesempenho.Controls.Add(this.LBL_TimerDesp);
            this.PNL_TesteDesempenho.Controls.Add(this.PrBar_Desp);
            this.PNL_TesteDesempenho.Controls.Add(this.LBL_DesPressMedia);
            this.PNL_TesteDesempenho.Controls.Add(this.LBL_DesPressFinal);
            this.PNL_TesteDesempenho.Controls.Add(this.LBL_DesPressInicial);
            this.PNL_TesteDesempenho.Controls.Add(this.label12);
            this.PNL_TesteDesempenho.Controls.Add(this.GGE_PressDesp);
            this.PNL_TesteDesempenho.Controls.Add(this.LBL_CorrDesp);
            this.PNL_TesteDesempenho.Controls.Add(this.LBL_RotDesp);
            this.PNL_TesteDesempenho.Controls.Add(this.LBL_PressDesp);
            this.PNL_TesteDesempenho.Controls.Add(this.label26);
            this.PNL_TesteDesempenho.Controls.Add(this.CHART_Desp);
            this.PNL_TesteDesempenho.Location = new System.Drawing.Point(566, 670);
            this.PNL_TesteDesempenho.Name = "PNL_TesteDesempenho";
            this.PNL_TesteDesempenho.Size = new System.Drawing.Size(10, 10);
            this.PNL_TesteDesempenho.TabIndex = 17;
            // 
            // LBL_TimerDesp
            // 
            this.LBL_TimerDesp.AutoSize = true;
            this.LBL_TimerDesp.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_TimerDesp.Location = new System.Drawing.Point(11, 427);
            this.LBL_TimerDesp.Name = "LBL_TimerDesp";
            this.LBL_TimerDesp.Size = new System.Drawing.Size(66, 26);
            this.LBL_TimerDesp.TabIndex = 21;
            this.LBL_TimerDesp.Text = "__:__";
            // 
            // PrBar_Desp
            // 
            this.PrBar_Desp.Location = new System.Drawing.Point(94, 436);
            this.PrBar_Desp.Name = "PrBar_Desp";
            this.PrBar_Desp.Size = new System.Drawing.Size(931, 11);
            this.PrBar_Desp.TabIndex = 20;
            // 
            // LBL_DesPressMedia
            // 
            this.LBL_DesPressMedia.AutoSize = true;
            this.LBL_DesPressMedia.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_DesPressMedia.Location = new System.Drawing.Point(1, 386);
            this.LBL_DesPressMedia.Name = "LBL_DesPressMedia";
            this.LBL_DesPressMedia.Size = new System.Drawing.Size(224, 26);
            this.LBL_DesPressMedia.TabIndex = 19;
            this.LBL_DesPressMedia.Tag = ("Translate");
            this.LBL_DesPressMedia.Text = "Diferença de pressão:";
            // 
            // LBL_DesPressFinal
            // 
            this.LBL_DesPressFinal.AutoSize = true;
            this.LBL_DesPressFinal.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_DesPressFinal.Location = new System.Drawing.Point(4, 360);
            this.LBL_DesPressFinal.Name = "LBL_DesPressFinal";
            this.LBL_DesPressFinal.Size = new System.Drawing.Size(151, 26);
            this.LBL_DesPressFinal.TabIndex = 18;
            this.LBL_DesPressFinal.Tag = ("Translate");
            this.LBL_DesPressFinal.Text = "Pressão Final:";
            this.LBL_DesPressFinal.Click += new System.EventHandler(this.LBL_DesPressFinal_Click);
            // 
            // LBL_DesPressInicial
            // 
            this.LBL_DesPressInicial.AutoSize = true;
            this.LBL_DesPressInicial.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_DesPressInicial.Location = new System.Drawing.Point(1, 334);
            this.LBL_DesPressInicial.Name = "LBL_DesPressInicial";
            this.LBL_DesPressInicial.Size = new System.Drawing.Size(160, 26);
            this.LBL_DesPressInicial.TabIndex = 17;
            this.LBL_DesPressInicial.Tag = ("Translate");
            this.LBL_DesPressInicial.Text = "Pressão Inicial:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(670, 450);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(355, 20);
            this.label12.TabIndex = 16;
            this.label12.Tag = ("Translate");
            this.label12.Text = "Leia as instruções antes de realizar os testes.";
            // 
            // GGE_PressDesp
            // 
            this.GGE_PressDesp.BaseArcColor = System.Drawing.Color.Gray;
            this.GGE_PressDesp.BaseArcRadius = 80;
            this.GGE_PressDesp.BaseArcStart = 135;
            this.GGE_PressDesp.BaseArcSweep = 270;
            this.GGE_PressDesp.BaseArcWidth = 2;
            this.GGE_PressDesp.GaugeAutoSize = false;
            this.GGE_PressDesp.Location = new System.Drawing.Point(9, 81);
            this.GGE_PressDesp.MaxValue = 10F;
            this.GGE_PressDesp.MinValue = 0F;
            this.GGE_PressDesp.Name = "GGE_PressDesp";
            this.GGE_PressDesp.NeedleColor1 = System.Windows.Forms.AGaugeNeedleColor.Gray;
            this.GGE_PressDesp.NeedleColor2 = System.Drawing.Color.DimGray;
            this.GGE_PressDesp.NeedleRadius = 80;
            this.GGE_PressDesp.NeedleType = System.Windows.Forms.NeedleType.Advance;
            this.GGE_PressDesp.NeedleWidth = 2;
            this.GGE_PressDesp.ScaleLinesInterColor = System.Drawing.Color.Black;
            this.GGE_PressDesp.ScaleLinesInterInnerRadius = 73;
            this.GGE_PressDesp.ScaleLinesInterOuterRadius = 80;
            this.GGE_PressDesp.ScaleLinesInterWidth = 1;
            this.GGE_PressDesp.ScaleLinesMajorColor = System.Drawing.Color.Black;
            this.GGE_PressDesp.ScaleLinesMajorInnerRadius = 70;
            this.GGE_PressDesp.ScaleLinesMajorOuterRadius = 80;
            this.GGE_PressDesp.ScaleLinesMajorStepValue = 10F;
            this.GGE_PressDesp.ScaleLinesMajorWidth = 2;
            this.GGE_PressDesp.ScaleLinesMinorColor = System.Drawing.Color.Gray;
            this.GGE_PressDesp.ScaleLinesMinorInnerRadius = 75;
            this.GGE_PressDesp.ScaleLinesMinorOuterRadius = 80;
            this.GGE_PressDesp.ScaleLinesMinorTicks = 9;
            this.GGE_PressDesp.ScaleLinesMinorWidth = 1;
            this.GGE_PressDesp.ScaleNumbersColor = System.Drawing.Color.Black;
            this.GGE_PressDesp.ScaleNumbersFormat = null;
            this.GGE_PressDesp.ScaleNumbersRadius = 95;
            this.GGE_PressDesp.ScaleNumbersRotation = 0;
            this.GGE_PressDesp.ScaleNumbersStartScaleLine = 0;
            this.GGE_PressDesp.ScaleNumbersStepScaleLines = 1;
            this.GGE_PressDesp.Size = new System.Drawing.Size(205, 180);
            this.GGE_PressDesp.TabIndex = 15;
            this.GGE_PressDesp.Text = "aGauge1";
            this.GGE_PressDesp.Value = 0F;
            // 
            // LBL_CorrDesp
            // 
            this.LBL_CorrDesp.AutoSize = true;
            this.LBL_CorrDesp.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_CorrDesp.Location = new System.Drawing.Point(1, 285);
            this.LBL_CorrDesp.Name = "LBL_CorrDesp";
            this.LBL_CorrDesp.Size = new System.Drawing.Size(137, 26);
            this.LBL_CorrDesp.TabIndex = 14;
            this.LBL_CorrDesp.Tag = ("Translate");
            this.LBL_CorrDesp.Text = "Corrente (A):";
            // 
            // LBL_RotDesp
            // 
            this.LBL_RotDesp.AutoSize = true;
            this.LBL_RotDesp.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_RotDesp.Location = new System.Drawing.Point(1, 311);
            this.LBL_RotDesp.Name = "LBL_RotDesp";
            this.LBL_RotDesp.Size = new System.Drawing.Size(99, 26);
            this.LBL_RotDesp.TabIndex = 13;
            this.LBL_RotDesp.Tag = ("Translate");
            this.LBL_RotDesp.Text = "Rotação:";
            // 
            // LBL_PressDesp
            // 
            this.LBL_PressDesp.AutoSize = true;
            this.LBL_PressDesp.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_PressDesp.Location = new System.Drawing.Point(1, 259);
            this.LBL_PressDesp.Name = "LBL_PressDesp";
            this.LBL_PressDesp.Size = new System.Drawing.Size(149, 26);
            this.LBL_PressDesp.TabIndex = 12;
            this.LBL_PressDesp.Tag = ("Translate");
            this.LBL_PressDesp.Text = "Pressão (bar):";
            // 
            // label26
            // 
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 30.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(8, 10);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(1017, 47);
            this.label26.TabIndex = 10;
            this.label26.Tag = ("Translate");
            this.label26.Text = "Desempenho / Variação de pressão";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CHART_Desp
            // 
            chartArea4.Name = "ChartArea1";
            this.CHART_Desp.ChartAreas.Add(chartArea4);
            legend4.Name = "Legend1";
            this.CHART_Desp.Legends.Add(legend4);
            this.CHART_Desp.Location = new System.Drawing.Point(283, 71);
            this.CHART_Desp.Name = "CHART_Desp";
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series4.Legend = "Legend1";
            series4.Name = "Series1";
            this.CHART_Desp.Series.Add(series4);
            this.CHART_Desp.Size = new System.Drawing.Size(735, 359);
            this.CHART_Desp.TabIndex = 9;
            this.CHART_Desp.Text = "chart4";
            // 
            // PNL_TesteEscorvaBomba
            // 
            this.PNL_TesteEscorvaBomba.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.PNL_TesteEscorvaBomba.Controls.Add(this.label7);
            this.PNL_TesteEscorvaBomba.Controls.Add(this.GGE_PressEscBomb);
            this.PNL_TesteEscorvaBomba.Controls.Add(this.LBL_CorrEscBom);
            this.PNL_TesteEscorvaBomba.Controls.Add(this.LBL_RotEscBom);
            this.PNL_TesteEscorvaBomba.Controls.Add(this.LBL_PressEscBom);
            this.PNL_TesteEscorvaBomba.Controls.Add(this.LBL_TitleEscBomba);
            this.PNL_TesteEscorvaBomba.Controls.Add(this.CHART_EscBomba);
            this.PNL_TesteEscorvaBomba.Location = new System.Drawing.Point(614, 670);
            this.PNL_TesteEscorvaBomba.Name = "PNL_TesteEscorvaBomba";
            this.PNL_TesteEscorvaBomba.Size = new System.Drawing.Size(10, 10);
            this.PNL_TesteEscorvaBomba.TabIndex = 21;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(663, 450);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(355, 20);
            this.label7.TabIndex = 13;
            this.label7.Tag = ("Translate");
            this.label7.Text = "Leia as instruções antes de realizar os testes.";
            // 
            // GGE_PressEscBomb
            // 
            this.GGE_PressEscBomb.BaseArcColor = System.Drawing.Color.Gray;
            this.GGE_PressEscBomb.BaseArcRadius = 80;
            this.GGE_PressEscBomb.BaseArcStart = 135;
            this.GGE_PressEscBomb.BaseArcSweep = 270;
            this.GGE_PressEscBomb.BaseArcWidth = 2;
            this.GGE_PressEscBomb.GaugeAutoSize = false;
            this.GGE_PressEscBomb.Location = new System.Drawing.Point(9, 98);
            this.GGE_PressEscBomb.MaxValue = 10F;
            this.GGE_PressEscBomb.MinValue = 0F;
            this.GGE_PressEscBomb.Name = "GGE_PressEscBomb";
            this.GGE_PressEscBomb.NeedleColor1 = System.Windows.Forms.AGaugeNeedleColor.Gray;
            this.GGE_PressEscBomb.NeedleColor2 = System.Drawing.Color.DimGray;
            this.GGE_PressEscBomb.NeedleRadius = 80;
            this.GGE_PressEscBomb.NeedleType = System.Windows.Forms.NeedleType.Advance;
            this.GGE_PressEscBomb.NeedleWidth = 2;
            this.GGE_PressEscBomb.ScaleLinesInterColor = System.Drawing.Color.Black;
            this.GGE_PressEscBomb.ScaleLinesInterInnerRadius = 73;
            this.GGE_PressEscBomb.ScaleLinesInterOuterRadius = 80;
            this.GGE_PressEscBomb.ScaleLinesInterWidth = 1;
            this.GGE_PressEscBomb.ScaleLinesMajorColor = System.Drawing.Color.Black;
            this.GGE_PressEscBomb.ScaleLinesMajorInnerRadius = 70;
            this.GGE_PressEscBomb.ScaleLinesMajorOuterRadius = 80;
            this.GGE_PressEscBomb.ScaleLinesMajorStepValue = 10F;
            this.GGE_PressEscBomb.ScaleLinesMajorWidth = 2;
            this.GGE_PressEscBomb.ScaleLinesMinorColor = System.Drawing.Color.Gray;
            this.GGE_PressEscBomb.ScaleLinesMinorInnerRadius = 75;
            this.GGE_PressEscBomb.ScaleLinesMinorOuterRadius = 80;
            this.GGE_PressEscBomb.ScaleLinesMinorTicks = 9;
            this.GGE_PressEscBomb.ScaleLinesMinorWidth = 1;
            this.GGE_PressEscBomb.ScaleNumbersColor = System.Drawing.Color.Black;
            this.GGE_PressEscBomb.ScaleNumbersFormat = null;
            this.GGE_PressEscBomb.ScaleNumbersRadius = 95;
            this.GGE_PressEscBomb.ScaleNumbersRotation = 0;
            this.GGE_PressEscBomb.ScaleNumbersStartScaleLine = 0;
            this.GGE_PressEscBomb.ScaleNumbersStepScaleLines = 1;
            this.GGE_PressEscBomb.Size = new System.Drawing.Size(205, 180);
            this.GGE_PressEscBomb.TabIndex = 6;
            this.GGE_PressEscBomb.Text = "aGauge1";
            this.GGE_PressEscBomb.Value = 0F;
            // 
            // LBL_CorrEscBom
            // 
            this.LBL_CorrEscBom.AutoSize = true;
            this.LBL_CorrEscBom.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_CorrEscBom.Location = new System.Drawing.Point(6, 334);
            this.LBL_CorrEscBom.Name = "LBL_CorrEscBom";
            this.LBL_CorrEscBom.Size = new System.Drawing.Size(137, 26);
            this.LBL_CorrEscBom.TabIndex = 5;
            this.LBL_CorrEscBom.Tag = ("Translate");
            this.LBL_CorrEscBom.Text = "Corrente (A):";
            // 
            // LBL_RotEscBom
            // 
            this.LBL_RotEscBom.AutoSize = true;
            this.LBL_RotEscBom.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_RotEscBom.Location = new System.Drawing.Point(5, 307);
            this.LBL_RotEscBom.Name = "LBL_RotEscBom";
            this.LBL_RotEscBom.Size = new System.Drawing.Size(99, 26);
            this.LBL_RotEscBom.TabIndex = 4;
            this.LBL_RotEscBom.Tag = ("Translate");
            this.LBL_RotEscBom.Text = "Rotação:";
            // 
            // LBL_PressEscBom
            // 
            this.LBL_PressEscBom.AutoSize = true;
            this.LBL_PressEscBom.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_PressEscBom.Location = new System.Drawing.Point(4, 281);
            this.LBL_PressEscBom.Name = "LBL_PressEscBom";
            this.LBL_PressEscBom.Size = new System.Drawing.Size(149, 26);
            this.LBL_PressEscBom.TabIndex = 3;
            this.LBL_PressEscBom.Tag = ("Translate");
            this.LBL_PressEscBom.Text = "Pressão (bar):";
            // 
            // LBL_TitleEscBomba
            // 
            this.LBL_TitleEscBomba.Font = new System.Drawing.Font("Microsoft Sans Serif", 30.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_TitleEscBomba.Location = new System.Drawing.Point(3, 8);
            this.LBL_TitleEscBomba.Name = "LBL_TitleEscBomba";
            this.LBL_TitleEscBomba.Size = new System.Drawing.Size(1015, 47);
            this.LBL_TitleEscBomba.TabIndex = 1;
            this.LBL_TitleEscBomba.Tag = ("Translate");
            this.LBL_TitleEscBomba.Text = "Escorva da Bomba";
            this.LBL_TitleEscBomba.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CHART_EscBomba
            // 
            chartArea5.Name = "ChartArea1";
            this.CHART_EscBomba.ChartAreas.Add(chartArea5);
            legend5.Name = "Legend1";
            this.CHART_EscBomba.Legends.Add(legend5);
            this.CHART_EscBomba.Location = new System.Drawing.Point(258, 58);
            this.CHART_EscBomba.Name = "CHART_EscBomba";
            series5.ChartArea = "ChartArea1";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series5.Legend = "Legend1";
            series5.Name = "Series1";
            this.CHART_EscBomba.Series.Add(series5);
            this.CHART_EscBomba.Size = new System.Drawing.Size(760, 389);
            this.CHART_EscBomba.TabIndex = 0;
            this.CHART_EscBomba.Text = "chart3";
            // 
            // PNL_TesteEscorvaSist
            // 
            this.PNL_TesteEscorvaSist.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.PNL_TesteEscorvaSist.Controls.Add(this.label11);
            this.PNL_TesteEscorvaSist.Controls.Add(this.label24);
            this.PNL_TesteEscorvaSist.Controls.Add(this.CHART_EscSist);
            this.PNL_TesteEscorvaSist.Controls.Add(this.LBL_CorrEscSis);
            this.PNL_TesteEscorvaSist.Controls.Add(this.LBL_RotEscSis);
            this.PNL_TesteEscorvaSist.Location = new System.Drawing.Point(582, 670);
            this.PNL_TesteEscorvaSist.Name = "PNL_TesteEscorvaSist";
            this.PNL_TesteEscorvaSist.Size = new System.Drawing.Size(10, 10);
            this.PNL_TesteEscorvaSist.TabIndex = 20;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(670, 450);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(355, 20);
            this.label11.TabIndex = 13;
            this.label11.Tag = ("Translate");
            this.label11.Text = "Leia as instruções antes de realizar os testes.";
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 30.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(8, 6);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(1010, 47);
            this.label24.TabIndex = 10;
            this.label24.Tag = ("Translate");
            this.label24.Text = "Escorva do Sistema";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CHART_EscSist
            // 
            chartArea6.Name = "ChartArea1";
            this.CHART_EscSist.ChartAreas.Add(chartArea6);
            legend6.Name = "Legend1";
            this.CHART_EscSist.Legends.Add(legend6);
            this.CHART_EscSist.Location = new System.Drawing.Point(213, 59);
            this.CHART_EscSist.Name = "CHART_EscSist";
            series6.ChartArea = "ChartArea1";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series6.Legend = "Legend1";
            series6.Name = "Series1";
            this.CHART_EscSist.Series.Add(series6);
            this.CHART_EscSist.Size = new System.Drawing.Size(805, 388);
            this.CHART_EscSist.TabIndex = 9;
            this.CHART_EscSist.Text = "chart2";
            // 
            // LBL_CorrEscSis
            // 
            this.LBL_CorrEscSis.AutoSize = true;
            this.LBL_CorrEscSis.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_CorrEscSis.Location = new System.Drawing.Point(3, 138);
            this.LBL_CorrEscSis.Name = "LBL_CorrEscSis";
            this.LBL_CorrEscSis.Size = new System.Drawing.Size(143, 26);
            this.LBL_CorrEscSis.TabIndex = 1;
            this.LBL_CorrEscSis.Tag = ("Translate");
            this.LBL_CorrEscSis.Text = "Corrente (A): ";
            // 
            // LBL_RotEscSis
            // 
            this.LBL_RotEscSis.AutoSize = true;
            this.LBL_RotEscSis.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_RotEscSis.Location = new System.Drawing.Point(3, 97);
            this.LBL_RotEscSis.Name = "LBL_RotEscSis";
            this.LBL_RotEscSis.Size = new System.Drawing.Size(99, 26);
            this.LBL_RotEscSis.TabIndex = 0;
            this.LBL_RotEscSis.Tag = ("Translate");
            this.LBL_RotEscSis.Text = "Rotação:";
            // 
            // PNL_TesteCircAr
            // 
            this.PNL_TesteCircAr.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.PNL_TesteCircAr.Controls.Add(this.LBL_OkNOkPre);
            this.PNL_TesteCircAr.Controls.Add(this.LBL_OkNOkPos);
            this.PNL_TesteCircAr.Controls.Add(this.panel6);
            this.PNL_TesteCircAr.Controls.Add(this.label9);
            this.PNL_TesteCircAr.Controls.Add(this.GGE_PressPosCircAr);
            this.PNL_TesteCircAr.Controls.Add(this.GGE_PressPreCircAr);
            this.PNL_TesteCircAr.Controls.Add(this.LBL_CorrCircAr);
            this.PNL_TesteCircAr.Controls.Add(this.LBL_PressArPosCircAr);
            this.PNL_TesteCircAr.Controls.Add(this.LBL_ValvArCircAr);
            this.PNL_TesteCircAr.Controls.Add(this.LBL_PressArPreCircAr);
            this.PNL_TesteCircAr.Controls.Add(this.CHART_CircAr);
            this.PNL_TesteCircAr.Controls.Add(this.LBL_TitleCircAr);
            this.PNL_TesteCircAr.Location = new System.Drawing.Point(534, 669);
            this.PNL_TesteCircAr.Name = "PNL_TesteCircAr";
            this.PNL_TesteCircAr.Size = new System.Drawing.Size(10, 10);
            this.PNL_TesteCircAr.TabIndex = 19;
            // 
            // LBL_OkNOkPre
            // 
            this.LBL_OkNOkPre.AutoSize = true;
            this.LBL_OkNOkPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_OkNOkPre.ForeColor = System.Drawing.Color.Green;
            this.LBL_OkNOkPre.Location = new System.Drawing.Point(204, 129);
            this.LBL_OkNOkPre.Name = "LBL_OkNOkPre";
            this.LBL_OkNOkPre.Size = new System.Drawing.Size(30, 17);
            this.LBL_OkNOkPre.TabIndex = 50;
            this.LBL_OkNOkPre.Text = "OK";
            this.LBL_OkNOkPre.Click += new System.EventHandler(this.label16_Click);
            // 
            // LBL_OkNOkPos
            // 
            this.LBL_OkNOkPos.AutoSize = true;
            this.LBL_OkNOkPos.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_OkNOkPos.ForeColor = System.Drawing.Color.Green;
            this.LBL_OkNOkPos.Location = new System.Drawing.Point(204, 333);
            this.LBL_OkNOkPos.Name = "LBL_OkNOkPos";
            this.LBL_OkNOkPos.Size = new System.Drawing.Size(30, 17);
            this.LBL_OkNOkPos.TabIndex = 49;
            this.LBL_OkNOkPos.Text = "OK";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.LightGreen;
            this.panel6.Controls.Add(this.rdBTN_CircAr8Bar);
            this.panel6.Controls.Add(this.rdBTN_CircAr6Bar);
            this.panel6.Enabled = false;
            this.panel6.Location = new System.Drawing.Point(29, 456);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(64, 20);
            this.panel6.TabIndex = 47;
            this.panel6.Visible = false;
            // 
            // rdBTN_CircAr8Bar
            // 
            this.rdBTN_CircAr8Bar.AutoSize = true;
            this.rdBTN_CircAr8Bar.Checked = true;
            this.rdBTN_CircAr8Bar.Location = new System.Drawing.Point(7, 1);
            this.rdBTN_CircAr8Bar.Name = "rdBTN_CircAr8Bar";
            this.rdBTN_CircAr8Bar.Size = new System.Drawing.Size(50, 17);
            this.rdBTN_CircAr8Bar.TabIndex = 45;
            this.rdBTN_CircAr8Bar.TabStop = true;
            this.rdBTN_CircAr8Bar.Text = "8 Bar";
            this.rdBTN_CircAr8Bar.UseVisualStyleBackColor = true;
            this.rdBTN_CircAr8Bar.CheckedChanged += new System.EventHandler(this.rdBTN_CircAr8Bar_CheckedChanged);
            // 
            // rdBTN_CircAr6Bar
            // 
            this.rdBTN_CircAr6Bar.AutoSize = true;
            this.rdBTN_CircAr6Bar.Location = new System.Drawing.Point(7, 24);
            this.rdBTN_CircAr6Bar.Name = "rdBTN_CircAr6Bar";
            this.rdBTN_CircAr6Bar.Size = new System.Drawing.Size(50, 17);
            this.rdBTN_CircAr6Bar.TabIndex = 46;
            this.rdBTN_CircAr6Bar.Text = "6 Bar";
            this.rdBTN_CircAr6Bar.UseVisualStyleBackColor = true;
            this.rdBTN_CircAr6Bar.CheckedChanged += new System.EventHandler(this.rdBTN_CircAr8Bar_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(670, 456);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(355, 20);
            this.label9.TabIndex = 44;
            this.label9.Tag = ("Translate");
            this.label9.Text = "Leia as instruções antes de realizar os testes.";
            // 
            // GGE_PressPosCircAr
            // 
            this.GGE_PressPosCircAr.BaseArcColor = System.Drawing.Color.Gray;
            this.GGE_PressPosCircAr.BaseArcRadius = 80;
            this.GGE_PressPosCircAr.BaseArcStart = 135;
            this.GGE_PressPosCircAr.BaseArcSweep = 270;
            this.GGE_PressPosCircAr.BaseArcWidth = 2;
            this.GGE_PressPosCircAr.GaugeAutoSize = false;
            this.GGE_PressPosCircAr.Location = new System.Drawing.Point(14, 243);
            this.GGE_PressPosCircAr.MaxValue = 10F;
            this.GGE_PressPosCircAr.MinValue = 0F;
            this.GGE_PressPosCircAr.Name = "GGE_PressPosCircAr";
            this.GGE_PressPosCircAr.NeedleColor1 = System.Windows.Forms.AGaugeNeedleColor.Gray;
            this.GGE_PressPosCircAr.NeedleColor2 = System.Drawing.Color.DimGray;
            this.GGE_PressPosCircAr.NeedleRadius = 80;
            this.GGE_PressPosCircAr.NeedleType = System.Windows.Forms.NeedleType.Advance;
            this.GGE_PressPosCircAr.NeedleWidth = 2;
            this.GGE_PressPosCircAr.ScaleLinesInterColor = System.Drawing.Color.Black;
            this.GGE_PressPosCircAr.ScaleLinesInterInnerRadius = 73;
            this.GGE_PressPosCircAr.ScaleLinesInterOuterRadius = 80;
            this.GGE_PressPosCircAr.ScaleLinesInterWidth = 1;
            this.GGE_PressPosCircAr.ScaleLinesMajorColor = System.Drawing.Color.Black;
            this.GGE_PressPosCircAr.ScaleLinesMajorInnerRadius = 70;
            this.GGE_PressPosCircAr.ScaleLinesMajorOuterRadius = 80;
            this.GGE_PressPosCircAr.ScaleLinesMajorStepValue = 10F;
            this.GGE_PressPosCircAr.ScaleLinesMajorWidth = 2;
            this.GGE_PressPosCircAr.ScaleLinesMinorColor = System.Drawing.Color.Gray;
            this.GGE_PressPosCircAr.ScaleLinesMinorInnerRadius = 75;
            this.GGE_PressPosCircAr.ScaleLinesMinorOuterRadius = 80;
            this.GGE_PressPosCircAr.ScaleLinesMinorTicks = 9;
            this.GGE_PressPosCircAr.ScaleLinesMinorWidth = 1;
            this.GGE_PressPosCircAr.ScaleNumbersColor = System.Drawing.Color.Black;
            this.GGE_PressPosCircAr.ScaleNumbersFormat = null;
            this.GGE_PressPosCircAr.ScaleNumbersRadius = 95;
            this.GGE_PressPosCircAr.ScaleNumbersRotation = 0;
            this.GGE_PressPosCircAr.ScaleNumbersStartScaleLine = 0;
            this.GGE_PressPosCircAr.ScaleNumbersStepScaleLines = 1;
            this.GGE_PressPosCircAr.Size = new System.Drawing.Size(205, 180);
            this.GGE_PressPosCircAr.TabIndex = 43;
            this.GGE_PressPosCircAr.Text = "aGauge1";
            this.GGE_PressPosCircAr.Value = 0F;
            // 
            // GGE_PressPreCircAr
            // 
            this.GGE_PressPreCircAr.BaseArcColor = System.Drawing.Color.Gray;
            this.GGE_PressPreCircAr.BaseArcRadius = 80;
            this.GGE_PressPreCircAr.BaseArcStart = 135;
            this.GGE_PressPreCircAr.BaseArcSweep = 270;
            this.GGE_PressPreCircAr.BaseArcWidth = 2;
            this.GGE_PressPreCircAr.GaugeAutoSize = false;
            this.GGE_PressPreCircAr.Location = new System.Drawing.Point(19, 37);
            this.GGE_PressPreCircAr.MaxValue = 10F;
            this.GGE_PressPreCircAr.MinValue = 0F;
            this.GGE_PressPreCircAr.Name = "GGE_PressPreCircAr";
            this.GGE_PressPreCircAr.NeedleColor1 = System.Windows.Forms.AGaugeNeedleColor.Gray;
            this.GGE_PressPreCircAr.NeedleColor2 = System.Drawing.Color.DimGray;
            this.GGE_PressPreCircAr.NeedleRadius = 80;
            this.GGE_PressPreCircAr.NeedleType = System.Windows.Forms.NeedleType.Advance;
            this.GGE_PressPreCircAr.NeedleWidth = 2;
            this.GGE_PressPreCircAr.ScaleLinesInterColor = System.Drawing.Color.Black;
            this.GGE_PressPreCircAr.ScaleLinesInterInnerRadius = 73;
            this.GGE_PressPreCircAr.ScaleLinesInterOuterRadius = 80;
            this.GGE_PressPreCircAr.ScaleLinesInterWidth = 1;
            this.GGE_PressPreCircAr.ScaleLinesMajorColor = System.Drawing.Color.Black;
            this.GGE_PressPreCircAr.ScaleLinesMajorInnerRadius = 70;
            this.GGE_PressPreCircAr.ScaleLinesMajorOuterRadius = 80;
            this.GGE_PressPreCircAr.ScaleLinesMajorStepValue = 10F;
            this.GGE_PressPreCircAr.ScaleLinesMajorWidth = 2;
            this.GGE_PressPreCircAr.ScaleLinesMinorColor = System.Drawing.Color.Gray;
            this.GGE_PressPreCircAr.ScaleLinesMinorInnerRadius = 75;
            this.GGE_PressPreCircAr.ScaleLinesMinorOuterRadius = 80;
            this.GGE_PressPreCircAr.ScaleLinesMinorTicks = 9;
            this.GGE_PressPreCircAr.ScaleLinesMinorWidth = 1;
            this.GGE_PressPreCircAr.ScaleNumbersColor = System.Drawing.Color.Black;
            this.GGE_PressPreCircAr.ScaleNumbersFormat = null;
            this.GGE_PressPreCircAr.ScaleNumbersRadius = 95;
            this.GGE_PressPreCircAr.ScaleNumbersRotation = 0;
            this.GGE_PressPreCircAr.ScaleNumbersStartScaleLine = 0;
            this.GGE_PressPreCircAr.ScaleNumbersStepScaleLines = 1;
            this.GGE_PressPreCircAr.Size = new System.Drawing.Size(205, 180);
            this.GGE_PressPreCircAr.TabIndex = 42;
            this.GGE_PressPreCircAr.Text = "aGauge1";
            this.GGE_PressPreCircAr.Value = 0F;
            // 
            // LBL_CorrCircAr
            // 
            this.LBL_CorrCircAr.AutoSize = true;
            this.LBL_CorrCircAr.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_CorrCircAr.Location = new System.Drawing.Point(720, 427);
            this.LBL_CorrCircAr.Name = "LBL_CorrCircAr";
            this.LBL_CorrCircAr.Size = new System.Drawing.Size(137, 26);
            this.LBL_CorrCircAr.TabIndex = 41;
            this.LBL_CorrCircAr.Tag = ("Translate");
            this.LBL_CorrCircAr.Text = "Corrente (A):";
            // 
            // LBL_PressArPosCircAr
            // 
            this.LBL_PressArPosCircAr.AutoSize = true;
            this.LBL_PressArPosCircAr.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_PressArPosCircAr.Location = new System.Drawing.Point(24, 422);
            this.LBL_PressArPosCircAr.Name = "LBL_PressArPosCircAr";
            this.LBL_PressArPosCircAr.Size = new System.Drawing.Size(170, 26);
            this.LBL_PressArPosCircAr.TabIndex = 39;
            this.LBL_PressArPosCircAr.Tag = ("Translate");
            this.LBL_PressArPosCircAr.Text = "Pressão Ar Pós:";
            // 
            // LBL_ValvArCircAr
            // 
            this.LBL_ValvArCircAr.AutoSize = true;
            this.LBL_ValvArCircAr.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_ValvArCircAr.Location = new System.Drawing.Point(350, 427);
            this.LBL_ValvArCircAr.Name = "LBL_ValvArCircAr";
            this.LBL_ValvArCircAr.Size = new System.Drawing.Size(188, 26);
            this.LBL_ValvArCircAr.TabIndex = 37;
            this.LBL_ValvArCircAr.Tag = ("Translate");
            this.LBL_ValvArCircAr.Text = "Valvula do Ar (%):";
            // 
            // LBL_PressArPreCircAr
            // 
            this.LBL_PressArPreCircAr.AutoSize = true;
            this.LBL_PressArPreCircAr.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_PressArPreCircAr.Location = new System.Drawing.Point(14, 220);
            this.LBL_PressArPreCircAr.Name = "LBL_PressArPreCircAr";
            this.LBL_PressArPreCircAr.Size = new System.Drawing.Size(166, 26);
            this.LBL_PressArPreCircAr.TabIndex = 36;
            this.LBL_PressArPreCircAr.Tag = ("Translate");
            this.LBL_PressArPreCircAr.Text = "Pressão Ar Pré:";
            // 
            // CHART_CircAr
            // 
            chartArea7.Name = "ChartArea1";
            this.CHART_CircAr.ChartAreas.Add(chartArea7);
            legend7.Name = "Legend1";
            this.CHART_CircAr.Legends.Add(legend7);
            this.CHART_CircAr.Location = new System.Drawing.Point(294, 55);
            this.CHART_CircAr.Name = "CHART_CircAr";
            series7.ChartArea = "ChartArea1";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series7.Legend = "Legend1";
            series7.Name = "Dados";
            series7.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
            series7.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
            this.CHART_CircAr.Series.Add(series7);
            this.CHART_CircAr.Size = new System.Drawing.Size(724, 369);
            this.CHART_CircAr.TabIndex = 9;
            this.CHART_CircAr.Text = "chart1";
            // 
            // LBL_TitleCircAr
            // 
            this.LBL_TitleCircAr.Font = new System.Drawing.Font("Microsoft Sans Serif", 30.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_TitleCircAr.Location = new System.Drawing.Point(6, 4);
            this.LBL_TitleCircAr.Name = "LBL_TitleCircAr";
            this.LBL_TitleCircAr.Size = new System.Drawing.Size(1012, 47);
            this.LBL_TitleCircAr.TabIndex = 0;
            this.LBL_TitleCircAr.Tag = ("Translate");
            this.LBL_TitleCircAr.Text = "Circuito de ar";
            this.LBL_TitleCircAr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PNL_TesteSensor
            // 
            this.PNL_TesteSensor.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.PNL_TesteSensor.Controls.Add(this.label15);
            this.PNL_TesteSensor.Controls.Add(this.label4);
            this.PNL_TesteSensor.Controls.Add(this.label14);
            this.PNL_TesteSensor.Controls.Add(this.label23);
            this.PNL_TesteSensor.Controls.Add(this.LBL_Temp_ARLA);
            this.PNL_TesteSensor.Controls.Add(this.LBL_TempTanqueV);
            this.PNL_TesteSensor.Controls.Add(this.LBL_TempTanque);
            this.PNL_TesteSensor.Controls.Add(this.LBL_TempCata);
            this.PNL_TesteSensor.Controls.Add(this.LBL_NivelARLA);
            this.PNL_TesteSensor.Controls.Add(this.LBL_TensaoBateria);
            this.PNL_TesteSensor.Location = new System.Drawing.Point(662, 670);
            this.PNL_TesteSensor.Name = "PNL_TesteSensor";
            this.PNL_TesteSensor.Size = new System.Drawing.Size(10, 10);
            this.PNL_TesteSensor.TabIndex = 18;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(637, 439);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(381, 20);
            this.label15.TabIndex = 15;
            this.label15.Text = "Para variar os sensores atue nos potenciômetros.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(13, 419);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(770, 20);
            this.label4.TabIndex = 14;
            this.label4.Text = " \"*Verificar se a temperatura do arla interno está condizente com a temperatura " +
    "ambiente\"";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(663, 459);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(355, 20);
            this.label14.TabIndex = 13;
            this.label14.Text = "Leia as instruções antes de realizar os testes.";
            this.label14.Click += new System.EventHandler(this.label14_Click);
            // 
            // label23
            // 
            this.label23.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 30.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(3, 6);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(4, 47);
            this.label23.TabIndex = 7;
            this.label23.Text = "Sensores";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LBL_Temp_ARLA
            // 
            this.LBL_Temp_ARLA.AutoSize = true;
            this.LBL_Temp_ARLA.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Temp_ARLA.Location = new System.Drawing.Point(42, 129);
            this.LBL_Temp_ARLA.Name = "LBL_Temp_ARLA";
            this.LBL_Temp_ARLA.Size = new System.Drawing.Size(367, 26);
            this.LBL_Temp_ARLA.TabIndex = 6;
            this.LBL_Temp_ARLA.Text = "*Temperatura do ARLA interno: (°C) ";
            // 
            // LBL_TempTanqueV
            // 
            this.LBL_TempTanqueV.AutoSize = true;
            this.LBL_TempTanqueV.Enabled = false;
            this.LBL_TempTanqueV.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_TempTanqueV.Location = new System.Drawing.Point(42, 217);
            this.LBL_TempTanqueV.Name = "LBL_TempTanqueV";
            this.LBL_TempTanqueV.Size = new System.Drawing.Size(105, 26);
            this.LBL_TempTanqueV.TabIndex = 5;
            this.LBL_TempTanqueV.Text = "<ignorar>";
            this.LBL_TempTanqueV.Visible = false;
            // 
            // LBL_TempTanque
            // 
            this.LBL_TempTanque.AutoSize = true;
            this.LBL_TempTanque.Enabled = false;
            this.LBL_TempTanque.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_TempTanque.Location = new System.Drawing.Point(43, 191);
            this.LBL_TempTanque.Name = "LBL_TempTanque";
            this.LBL_TempTanque.Size = new System.Drawing.Size(105, 26);
            this.LBL_TempTanque.TabIndex = 3;
            this.LBL_TempTanque.Text = "<ignorar>";
            this.LBL_TempTanque.Visible = false;
            // 
            // LBL_TempCata
            // 
            this.LBL_TempCata.AutoSize = true;
            this.LBL_TempCata.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_TempCata.Location = new System.Drawing.Point(42, 103);
            this.LBL_TempCata.Name = "LBL_TempCata";
            this.LBL_TempCata.Size = new System.Drawing.Size(327, 26);
            this.LBL_TempCata.TabIndex = 2;
            this.LBL_TempCata.Text = "Temperatura do catalisador (°C):";
            // 
            // LBL_NivelARLA
            // 
            this.LBL_NivelARLA.AutoSize = true;
            this.LBL_NivelARLA.Enabled = false;
            this.LBL_NivelARLA.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_NivelARLA.Location = new System.Drawing.Point(42, 243);
            this.LBL_NivelARLA.Name = "LBL_NivelARLA";
            this.LBL_NivelARLA.Size = new System.Drawing.Size(105, 26);
            this.LBL_NivelARLA.TabIndex = 1;
            this.LBL_NivelARLA.Text = "<ignorar>";
            this.LBL_NivelARLA.Visible = false;
            // 
            // LBL_TensaoBateria
            // 
            this.LBL_TensaoBateria.AutoSize = true;
            this.LBL_TensaoBateria.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_TensaoBateria.Location = new System.Drawing.Point(43, 77);
            this.LBL_TensaoBateria.Name = "LBL_TensaoBateria";
            this.LBL_TensaoBateria.Size = new System.Drawing.Size(229, 26);
            this.LBL_TensaoBateria.TabIndex = 0;
            this.LBL_TensaoBateria.Text = "Tensão da Bateria (V):";
            // 
            // PNL_TesteFalhas
            // 
            this.PNL_TesteFalhas.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.PNL_TesteFalhas.Controls.Add(this.label5);
            this.PNL_TesteFalhas.Controls.Add(this.panel4);
            this.PNL_TesteFalhas.Controls.Add(this.LBL_StaticFalhas);
            this.PNL_TesteFalhas.Controls.Add(this.BTN_ApagarFalhas);
            this.PNL_TesteFalhas.Location = new System.Drawing.Point(646, 670);
            this.PNL_TesteFalhas.Name = "PNL_TesteFalhas";
            this.PNL_TesteFalhas.Size = new System.Drawing.Size(10, 10);
            this.PNL_TesteFalhas.TabIndex = 16;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(663, 450);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(355, 20);
            this.label5.TabIndex = 13;
            this.label5.Text = "Leia as instruções antes de realizar os testes.";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Black;
            this.panel4.Controls.Add(this.LBL_Falha);
            this.panel4.Location = new System.Drawing.Point(196, 66);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(670, 317);
            this.panel4.TabIndex = 3;
            // 
            // LBL_Falha
            // 
            this.LBL_Falha.AutoSize = true;
            this.LBL_Falha.BackColor = System.Drawing.Color.Black;
            this.LBL_Falha.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F);
            this.LBL_Falha.ForeColor = System.Drawing.SystemColors.Control;
            this.LBL_Falha.Location = new System.Drawing.Point(9, 5);
            this.LBL_Falha.Name = "LBL_Falha";
            this.LBL_Falha.Size = new System.Drawing.Size(0, 26);
            this.LBL_Falha.TabIndex = 1;
            // 
            // LBL_StaticFalhas
            // 
            this.LBL_StaticFalhas.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.LBL_StaticFalhas.Font = new System.Drawing.Font("Microsoft Sans Serif", 30.25F, System.Drawing.FontStyle.Bold);
            this.LBL_StaticFalhas.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LBL_StaticFalhas.Location = new System.Drawing.Point(5, 6);
            this.LBL_StaticFalhas.Name = "LBL_StaticFalhas";
            this.LBL_StaticFalhas.Size = new System.Drawing.Size(1020, 47);
            this.LBL_StaticFalhas.TabIndex = 2;
            this.LBL_StaticFalhas.Text = "Falhas";
            this.LBL_StaticFalhas.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BTN_ApagarFalhas
            // 
            this.BTN_ApagarFalhas.Enabled = false;
            this.BTN_ApagarFalhas.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_ApagarFalhas.Location = new System.Drawing.Point(276, 389);
            this.BTN_ApagarFalhas.Name = "BTN_ApagarFalhas";
            this.BTN_ApagarFalhas.Size = new System.Drawing.Size(510, 58);
            this.BTN_ApagarFalhas.TabIndex = 0;
            this.BTN_ApagarFalhas.Text = "Apagar Falhas";
            this.BTN_ApagarFalhas.UseVisualStyleBackColor = true;
            this.BTN_ApagarFalhas.Visible = false;
            this.BTN_ApagarFalhas.Click += new System.EventHandler(this.BTN_ApagarFalhas_Click);
            // 
            // listBox1
            // 
            this.listBox1.Enabled = false;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(213, 11);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(51, 17);
            this.listBox1.TabIndex = 11;
            this.listBox1.Visible = false;
            // 
            // LBL_Pump_Title
            // 
            this.LBL_Pump_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 36.25F, System.Drawing.FontStyle.Bold);
            this.LBL_Pump_Title.ForeColor = System.Drawing.Color.Black;
            this.LBL_Pump_Title.Location = new System.Drawing.Point(3, 3);
            this.LBL_Pump_Title.Name = "LBL_Pump_Title";
            this.LBL_Pump_Title.Size = new System.Drawing.Size(1245, 57);
            this.LBL_Pump_Title.TabIndex = 0;
            this.LBL_Pump_Title.Text = "Denoxtronic 1.1 - MAN";
            this.LBL_Pump_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.LightGreen;
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.LBL_Pump_Title);
            this.panel3.Controls.Add(this.listBox1);
            this.panel3.Location = new System.Drawing.Point(11, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1251, 64);
            this.panel3.TabIndex = 3;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.GhostWhite;
            this.panel5.Controls.Add(this.pictureBox1);
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(235, 59);
            this.panel5.TabIndex = 12;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.GhostWhite;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(41, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(154, 55);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // listBox2
            // 
            this.listBox2.Enabled = false;
            this.listBox2.FormattingEnabled = true;
            this.listBox2.Location = new System.Drawing.Point(1198, 670);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(54, 17);
            this.listBox2.TabIndex = 25;
            this.listBox2.Visible = false;
            // 
            // FormBombaDenox1MAN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.ClientSize = new System.Drawing.Size(1266, 681);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.PNL_TesteDrenagem);
            this.Controls.Add(this.PNL_TesteDosagemAlta);
            this.Controls.Add(this.PNL_TesteDosagemBaixa);
            this.Controls.Add(this.PNL_TesteDesempenho);
            this.Controls.Add(this.PNL_TesteEscorvaBomba);
            this.Controls.Add(this.PNL_TesteEscorvaSist);
            this.Controls.Add(this.PNL_TesteCircAr);
            this.Controls.Add(this.PNL_TesteSensor);
            this.Controls.Add(this.PNL_TesteFalhas);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.PNL_TesteIdentificacao);
            this.Controls.Add(this.BTN_Exit);
            this.Controls.Add(this.PNL_ConecStatus);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Name = "FormBombaDenox1MAN";
            this.Text = "Teste Denoxtronic 1.1 - MAN";
            this.Load += new System.EventHandler(this.FormBombaDenox1MAN_Load);
            this.panel1.ResumeLayout(false);
            this.PNL_ConecStatus.ResumeLayout(false);
            this.PNL_ConecStatus.PerformLayout();
            this.PNL_TesteIdentificacao.ResumeLayout(false);
            this.PNL_TesteIdentificacao.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.PNL_TesteDrenagem.ResumeLayout(false);
            this.PNL_TesteDrenagem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_Dren)).EndInit();
            this.PNL_TesteDosagemAlta.ResumeLayout(false);
            this.PNL_TesteDosagemAlta.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_DosAlta)).EndInit();
            this.PNL_TesteDosagemBaixa.ResumeLayout(false);
            this.PNL_TesteDosagemBaixa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_DosBaixa)).EndInit();
            this.PNL_TesteDesempenho.ResumeLayout(false);
            this.PNL_TesteDesempenho.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_Desp)).EndInit();
            this.PNL_TesteEscorvaBomba.ResumeLayout(false);
            this.PNL_TesteEscorvaBomba.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_EscBomba)).EndInit();
            this.PNL_TesteEscorvaSist.ResumeLayout(false);
            this.PNL_TesteEscorvaSist.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_EscSist)).EndInit();
            this.PNL_TesteCircAr.ResumeLayout(false);
            this.PNL_TesteCircAr.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_CircAr)).EndInit();
            this.PNL_TesteSensor.ResumeLayout(false);
            this.PNL_TesteSensor.PerformLayout();
            this.PNL_TesteFalhas.ResumeLayout(false);
            this.PNL_TesteFalhas.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
