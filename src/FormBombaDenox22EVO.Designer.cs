using System;
using System.Drawing;
using System.Windows.Forms;

namespace PumpConection
{
    public partial class FormBombaDenox22EVO : global::System.Windows.Forms.Form
    {
        private Color OriginalColor;

        private FormBombaDenox22EVO.FuncDelegate Delegado;

        private FormBombaDenox22EVO.FuncDelegateTeste DelegadoDeTeste;

        private const char MgsTesteFinalizar = 'y';

        private const char MgsTesteDenox11MANDosagemBaixa = 'y';

        private const char MgsTesteDenox11MANFalha = '*';

        private Panel PNLTesteAtual;

        private Panel panel3;

        private ListBox listBox2;

        private Panel panel5;

        private PictureBox pictureBox1;

        private Label LBL_Pump_Title;

        private ListBox listBox1;

        private Panel panel1;

        private Button BTN_TesteCalibracao;

        private Button BTN_TesteDesempenho;

        private Button BTN_TesteDrenagem;

        private Button BTN_TesteDosagemAlta;

        private Button BTN_TesteDosagemBaixa;

        private Button BTN_TesteEscorvaBomba;

        private Button BTN_TesteEscorvaSistema;

        private Button BTN_TesteCircAr;

        private Button BTN_TesteSensores;

        private Button BTN_TesteInjetor;

        private Button BTN_TesteIdentif;

        private Panel panel2;

        private Button BTN_Ger_Relatorio;

        private Label label2;

        private Button BTN_Info;

        private Button BTN_TesteStartStop;

        private Button BTN_Exit;

        private Panel PNL_ConecStatus;

        private Label LBL_ConecStatus;

        private Button BTN_SerialList;

        private ComboBox CBx_SerialList;

        private Button BTN_Conction;

        private Panel PNL_TesteInjetor;

        private Label label30;

        private Label label31;

        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_Injetor;

        private Label LBL_CorrInjetor;

        private Panel PNL_TesteVariPress;

        private Label label10;

        private Label label16;

        private Label label17;

        private Label label18;

        private AGauge aGauge1;

        private Label label19;

        private Label label25;

        private Label label27;

        private Label label29;

        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;

        private Panel PNL_TesteDrenagem;

        private Label label13;

        private AGauge GGE_PressDren;

        private Label LBL_CorrDren;

        private Label LBL_PressDren;

        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_Dren;

        private Label label21;

        private Panel PNL_TesteDosagemAlta;

        private Label label6;

        private AGauge GGE_PressDosAlta;

        private Label LBL_CorrDosAlta;

        private Label LBL_PressDosAlta;

        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_DosAlta;

        private Label label20;

        private Panel PNL_TesteDosagemBaixa;

        private Label label8;

        private AGauge GGE_PressDosBaixa;

        private Label LBL_CorrDosBaixa;

        private Label LBL_PressDosBaixa;

        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_DosBaixa;

        private Label label28;

        private Panel PNL_TesteDesempenho;

        private Label label12;

        private AGauge GGE_PressDesp;

        private Label LBL_CorrDesp;

        private Label LBL_PressDesp;

        private Label label26;

        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_Desp;

        private Panel PNL_TesteEscorvaSist;

        private Label label11;

        private Label label24;

        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_EscSist;

        private Label LBL_CorrEscSis;

        private Label LBL_RotEscSis;

        private Panel PNL_TesteCircAr;

        private Label label9;

        private Label LBL_CorrCircAr;

        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_CircAr;

        private Label LBL_TitleCircAr;

        private Panel PNL_TesteSensor;

        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_Sensores;

        private Label label15;

        private Label label14;

        private Label label23;

        private Label LBL_Temp_ARLA;

        private Label LBL_TempTanqueV;

        private Label LBL_TempTanque;

        private Label LBL_TempCata;

        private Label LBL_NivelARLA;

        private Label LBL_TensaoBateria;

        private Panel PNL_TesteFalhas;

        private Label label5;

        private Panel panel4;

        private Label LBL_Falha;

        private Label LBL_StaticFalhas;

        private Button BTN_ApagarFalhas;

        private Panel PNL_TesteIdentificacao;

        private Label label3;

        private Label label1;

        private Label label22;

        private Label LBL_Hard;

        private Label LBL_Soft;

        private Label LBL_ALIM;

        private Label LBL_IDUNID;

        private Label LBL_Sistema;

        private Label LBL_VIN2;

        private Label LBL_VIN1;

        private Label LBL_Fabricante;

        private Label LBL_IDECU;

        private Label LBL_PressDifDosBaixa;

        private Label LBL_PressIniciDosBaixa;

        private Label LBL_PressFinalDosBaixa;

        private ProgressBar PrBar_Dosg;

        private ProgressBar PrBar_DosFH4;

        private ProgressBar PrBar_Desp;

        private ProgressBar PrBar_VarPress;

        private Label LBL_TimerDosFH4;

        private Label LBL_TimerDosg;

        private Label LBL_VarPress;

        private Label LBL_TimerDesp;

        private Label lblNewtVarPress;

        private Label lblNewtonDosag;

        private Label lblNewtonDos;

        private Label lblNewtonVarPress;

        private Label lblNewtonDesp;

        private Label lblRotDos;

        private Label lblRotVarPress;

        private Label lblRotDesp;

        private Label lblPotDos;

        private Label lblPotVarPress;

        private Label lblPotDesp;

        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_EscBomba;

        private Label LBL_TitleEscBomba;

        private Label LBL_PressEscBom;

        private Label LBL_CorrEscBom;

        private AGauge GGE_PressEscBomb;

        private Label label7;

        private Label lblNewtEscBom;

        private Label lblRotEscBom;

        private Panel PNL_TesteEscorvaBomba;

        private Label lblPotEscBom;

        private Label lblEscrvAguarde;

        private Panel PNL_TesteCompleto;

        private Label label4;

        private Label LBL_CORRENTE;

        private Label LBL_Valvula4x2;

        private Label LBL_PWMBomba;

        private Label LBL_INJETOR;

        private Label LBL_PressaoBomba;

        private Label LBL_TitleTesteCompleto;

        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_TesteCompleto;

        private Button BTN_TesteCompleto;

        private Button BTN_TesteIdentificacao;

        private Label lblResultadoMotor;

        private Label lblPressaoIdentificacao;

        private AGauge GGE_PressIdentificacao;

        private SerialPort SerialComPort = new SerialPort();

        public string SerialPortSelect = "AAA";

        private string BaudRate = "9600";

        private string DataBits = "8";

        private System.IO.Ports.Parity Paridade = System.IO.Ports.Parity.None;

        private System.IO.Ports.StopBits StopBits = System.IO.Ports.StopBits.One;

        private System.IO.Ports.Handshake HandShake = System.IO.Ports.Handshake.None;

        private int BufferSize = 2048;

        private char MsgTesteAtual = MsgsTeste.Denox222Escorva;

        private TestesDenox22 testes = new TestesDenox22();

        private string TesteAtual = "BTN_TesteEscorvaBomba";

        private string InfoAtual = "Denox22EscBom";

        private bool areInTest = false;

        private bool identificacaoFinalizada = false;

        private float rotacaoIdentificacaoPendente = 99999f;

        private bool querRelatorio = false;

        private GeradorDeRelatorio myRelatorio = new GeradorDeRelatorio();

        private PanelSwapper PNLSwapper = new PanelSwapper();

        private System.Collections.Generic.Queue<double> CorrentData = new System.Collections.Generic.Queue<double>();

        private double CorrenteLastRead = 0.0;

        private System.Collections.Generic.Queue<double> PressaoAntesData = new System.Collections.Generic.Queue<double>();

        private double PressaoAntesLastRead = 0.0;

        private System.Collections.Generic.Queue<double> PressaoDepoisData = new System.Collections.Generic.Queue<double>();

        private double PressaoDepoisLastRead = 0.0;

        private System.Collections.Generic.Queue<double> RotacaoData = new System.Collections.Generic.Queue<double>();

        private double RotacaoLastRead = 0.0;

        private System.Collections.Generic.Queue<double> PressaoData = new System.Collections.Generic.Queue<double>();

        private double PressaoLastRead = 0.0;

        private bool IsComunicating = false;

        private int SerialTolerancia = 0;

        private bool ComAviso = false;

        private bool testeJaFinalizado = false;

        private GraphControl Graph = new GraphControl();

        private TestTimer ClockDosagem = new TestTimer();

        private TestTimer ClockDosagemFH4 = new TestTimer();

        private TestTimer ClockVariacao = new TestTimer();

        private TestTimer ClockDesempenho = new TestTimer();

        private System.Text.StringBuilder SerialBuffer = new System.Text.StringBuilder("");

        private float raioEmbolo = System.Convert.ToSingle(0.013695);

        private string motor_type = "";

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.listBox2 = new ListBox();
            this.PNL_TesteEscorvaBomba = new Panel();
            this.LBL_TitleEscBomba = new Label();
            this.GGE_PressEscBomb = new System.Windows.Forms.AGauge();
            this.LBL_PressEscBom = new Label();
            this.LBL_CorrEscBom = new Label();
            this.lblNewtEscBom = new Label();
            this.lblPotEscBom = new Label();
            this.lblRotEscBom = new Label();
            this.lblEscrvAguarde = new Label();
            this.label7 = new Label();
            this.CHART_EscBomba = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.PNL_TesteIdentificacao = new Panel();
            this.label22 = new Label();
            this.GGE_PressIdentificacao = new System.Windows.Forms.AGauge();
            this.lblPressaoIdentificacao = new Label();
            this.lblResultadoMotor = new Label();
            this.label3 = new Label();
            this.label1 = new Label();
            this.LBL_IDECU = new Label();
            this.LBL_VIN1 = new Label();
            this.LBL_Soft = new Label();
            this.LBL_Sistema = new Label();
            this.LBL_IDUNID = new Label();
            this.LBL_ALIM = new Label();
            this.LBL_Hard = new Label();
            this.LBL_VIN2 = new Label();
            this.LBL_Fabricante = new Label();
            this.PNL_TesteDesempenho = new Panel();
            this.label26 = new Label();
            this.GGE_PressDesp = new System.Windows.Forms.AGauge();
            this.LBL_PressDesp = new Label();
            this.LBL_CorrDesp = new Label();
            this.lblRotDesp = new Label();
            this.lblNewtonDesp = new Label();
            this.lblPotDesp = new Label();
            this.LBL_TimerDesp = new Label();
            this.PrBar_VarPress = new ProgressBar();
            this.label12 = new Label();
            this.CHART_Desp = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.PNL_TesteDosagemBaixa = new Panel();
            this.label28 = new Label();
            this.GGE_PressDosBaixa = new System.Windows.Forms.AGauge();
            this.LBL_PressDosBaixa = new Label();
            this.LBL_CorrDosBaixa = new Label();
            this.lblRotVarPress = new Label();
            this.LBL_PressIniciDosBaixa = new Label();
            this.LBL_PressFinalDosBaixa = new Label();
            this.LBL_PressDifDosBaixa = new Label();
            this.lblNewtonVarPress = new Label();
            this.lblPotVarPress = new Label();
            this.lblNewtVarPress = new Label();
            this.LBL_VarPress = new Label();
            this.PrBar_Desp = new ProgressBar();
            this.label8 = new Label();
            this.CHART_DosBaixa = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.PNL_TesteDosagemAlta = new Panel();
            this.label20 = new Label();
            this.GGE_PressDosAlta = new System.Windows.Forms.AGauge();
            this.LBL_PressDosAlta = new Label();
            this.LBL_CorrDosAlta = new Label();
            this.lblRotDos = new Label();
            this.lblNewtonDos = new Label();
            this.lblPotDos = new Label();
            this.lblNewtonDosag = new Label();
            this.LBL_TimerDosg = new Label();
            this.PrBar_Dosg = new ProgressBar();
            this.label6 = new Label();
            this.CHART_DosAlta = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.PNL_TesteDrenagem = new Panel();
            this.label21 = new Label();
            this.GGE_PressDren = new System.Windows.Forms.AGauge();
            this.LBL_PressDren = new Label();
            this.LBL_CorrDren = new Label();
            this.LBL_TimerDosFH4 = new Label();
            this.PrBar_DosFH4 = new ProgressBar();
            this.label13 = new Label();
            this.CHART_Dren = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.PNL_TesteInjetor = new Panel();
            this.label31 = new Label();
            this.LBL_CorrInjetor = new Label();
            this.label30 = new Label();
            this.CHART_Injetor = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.PNL_TesteCircAr = new Panel();
            this.LBL_TitleCircAr = new Label();
            this.LBL_CorrCircAr = new Label();
            this.label9 = new Label();
            this.CHART_CircAr = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.PNL_TesteVariPress = new Panel();
            this.label29 = new Label();
            this.aGauge1 = new System.Windows.Forms.AGauge();
            this.label19 = new Label();
            this.label16 = new Label();
            this.label17 = new Label();
            this.label18 = new Label();
            this.label25 = new Label();
            this.label27 = new Label();
            this.label10 = new Label();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.PNL_TesteEscorvaSist = new Panel();
            this.label24 = new Label();
            this.LBL_CorrEscSis = new Label();
            this.LBL_RotEscSis = new Label();
            this.label11 = new Label();
            this.CHART_EscSist = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.PNL_TesteSensor = new Panel();
            this.label23 = new Label();
            this.LBL_TensaoBateria = new Label();
            this.LBL_TempCata = new Label();
            this.LBL_Temp_ARLA = new Label();
            this.LBL_TempTanque = new Label();
            this.LBL_TempTanqueV = new Label();
            this.LBL_NivelARLA = new Label();
            this.label15 = new Label();
            this.label14 = new Label();
            this.CHART_Sensores = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.PNL_TesteFalhas = new Panel();
            this.LBL_StaticFalhas = new Label();
            this.panel4 = new Panel();
            this.LBL_Falha = new Label();
            this.label5 = new Label();
            this.PNL_TesteCompleto = new Panel();
            this.LBL_TitleTesteCompleto = new Label();
            this.LBL_PressaoBomba = new Label();
            this.LBL_CORRENTE = new Label();
            this.LBL_PWMBomba = new Label();
            this.LBL_INJETOR = new Label();
            this.LBL_Valvula4x2 = new Label();
            this.label4 = new Label();
            this.CHART_TesteCompleto = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.PNLTesteAtual = new Panel();
            this.panel2 = new Panel();
            this.BTN_Ger_Relatorio = new Button();
            this.label2 = new Label();
            this.BTN_TesteStartStop = new Button();
            this.BTN_Info = new Button();
            this.BTN_Exit = new Button();
            this.PNL_ConecStatus = new Panel();
            this.CBx_SerialList = new ComboBox();
            this.BTN_Conction = new Button();
            this.BTN_SerialList = new Button();
            this.LBL_ConecStatus = new Label();
            this.panel1 = new Panel();
            this.BTN_TesteEscorvaBomba = new Button();
            this.BTN_TesteIdentificacao = new Button();
            this.BTN_TesteDesempenho = new Button();
            this.BTN_TesteDosagemBaixa = new Button();
            this.BTN_TesteDosagemAlta = new Button();
            this.BTN_TesteDrenagem = new Button();
            this.BTN_TesteInjetor = new Button();
            this.BTN_TesteCircAr = new Button();
            this.BTN_TesteCalibracao = new Button();
            this.BTN_TesteIdentif = new Button();
            this.BTN_TesteSensores = new Button();
            this.BTN_TesteEscorvaSistema = new Button();
            this.BTN_TesteCompleto = new Button();
            this.BTN_ApagarFalhas = new Button();
            this.panel3 = new Panel();
            this.panel5 = new Panel();
            this.pictureBox1 = new PictureBox();
            this.LBL_Pump_Title = new Label();
            this.listBox1 = new ListBox();
            this.PNL_TesteEscorvaBomba.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_EscBomba)).BeginInit();
            this.PNL_TesteIdentificacao.SuspendLayout();
            this.PNL_TesteDesempenho.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_Desp)).BeginInit();
            this.PNL_TesteDosagemBaixa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_DosBaixa)).BeginInit();
            this.PNL_TesteDosagemAlta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_DosAlta)).BeginInit();
            this.PNL_TesteDrenagem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_Dren)).BeginInit();
            this.PNL_TesteInjetor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_Injetor)).BeginInit();
            this.PNL_TesteCircAr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_CircAr)).BeginInit();
            this.PNL_TesteVariPress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.PNL_TesteEscorvaSist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_EscSist)).BeginInit();
            this.PNL_TesteSensor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_Sensores)).BeginInit();
            this.PNL_TesteFalhas.SuspendLayout();
            this.panel4.SuspendLayout();
            this.PNL_TesteCompleto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_TesteCompleto)).BeginInit();
            this.PNLTesteAtual.SuspendLayout();
            this.panel2.SuspendLayout();
            this.PNL_ConecStatus.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();

            this.listBox2.Enabled = false;
            this.listBox2.FormattingEnabled = true;
            this.listBox2.Location = new Point(1198, 686);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new Size(54, 4);
            this.listBox2.TabIndex = 19;
            this.listBox2.Visible = false;

            this.PNL_TesteEscorvaBomba.BackColor = Color.DarkSeaGreen;
            this.PNL_TesteEscorvaBomba.Controls.Add(this.LBL_TitleEscBomba);
            this.PNL_TesteEscorvaBomba.Controls.Add(this.GGE_PressEscBomb);
            this.PNL_TesteEscorvaBomba.Controls.Add(this.LBL_PressEscBom);
            this.PNL_TesteEscorvaBomba.Controls.Add(this.LBL_CorrEscBom);
            this.PNL_TesteEscorvaBomba.Controls.Add(this.lblNewtEscBom);
            this.PNL_TesteEscorvaBomba.Controls.Add(this.lblPotEscBom);
            this.PNL_TesteEscorvaBomba.Controls.Add(this.lblRotEscBom);
            this.PNL_TesteEscorvaBomba.Controls.Add(this.lblEscrvAguarde);
            this.PNL_TesteEscorvaBomba.Controls.Add(this.label7);
            this.PNL_TesteEscorvaBomba.Controls.Add(this.CHART_EscBomba);
            this.PNL_TesteEscorvaBomba.Location = new Point(257, 73);
            this.PNL_TesteEscorvaBomba.Name = "PNL_TesteEscorvaBomba";
            this.PNL_TesteEscorvaBomba.Size = new Size(999, 509);
            this.PNL_TesteEscorvaBomba.TabIndex = 18;

            this.LBL_TitleEscBomba.Font = new Font("Microsoft Sans Serif", 30.25f, FontStyle.Bold);
            this.LBL_TitleEscBomba.Location = new Point(4, 4);
            this.LBL_TitleEscBomba.Name = "LBL_TitleEscBomba";
            this.LBL_TitleEscBomba.Size = new Size(990, 58);
            this.LBL_TitleEscBomba.TabIndex = 9;
            this.LBL_TitleEscBomba.Tag = "Translate";
            this.LBL_TitleEscBomba.Text = "Escorva da Bomba";
            this.LBL_TitleEscBomba.TextAlign = ContentAlignment.MiddleCenter;

            this.GGE_PressEscBomb.BaseArcColor = Color.Gray;
            this.GGE_PressEscBomb.BaseArcRadius = 80;
            this.GGE_PressEscBomb.BaseArcStart = 135;
            this.GGE_PressEscBomb.BaseArcSweep = 270;
            this.GGE_PressEscBomb.BaseArcWidth = 2;
            this.GGE_PressEscBomb.GaugeAutoSize = false;
            this.GGE_PressEscBomb.Location = new Point(10, 64);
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
            this.GGE_PressEscBomb.Size = new Size(205, 198);
            this.GGE_PressEscBomb.TabIndex = 8;
            this.GGE_PressEscBomb.Text = "aGauge1";
            this.GGE_PressEscBomb.Value = 0F;

            this.LBL_PressEscBom.AutoSize = true;
            this.LBL_PressEscBom.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_PressEscBom.Location = new Point(8, 268);
            this.LBL_PressEscBom.Name = "LBL_PressEscBom";
            this.LBL_PressEscBom.Size = new Size(154, 26);
            this.LBL_PressEscBom.TabIndex = 7;
            this.LBL_PressEscBom.Tag = "Translate";
            this.LBL_PressEscBom.Text = "Pressão (bar):";

            this.LBL_CorrEscBom.AutoSize = true;
            this.LBL_CorrEscBom.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_CorrEscBom.Location = new Point(8, 298);
            this.LBL_CorrEscBom.Name = "LBL_CorrEscBom";
            this.LBL_CorrEscBom.Size = new Size(143, 26);
            this.LBL_CorrEscBom.TabIndex = 6;
            this.LBL_CorrEscBom.Tag = "Translate";
            this.LBL_CorrEscBom.Text = "Corrente (A):";

            this.lblNewtEscBom.AutoSize = true;
            this.lblNewtEscBom.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.lblNewtEscBom.Location = new Point(8, 328);
            this.lblNewtEscBom.Name = "lblNewtEscBom";
            this.lblNewtEscBom.Size = new Size(110, 26);
            this.lblNewtEscBom.TabIndex = 5;
            this.lblNewtEscBom.Tag = "Translate";
            this.lblNewtEscBom.Text = "Força (N):";

            this.lblPotEscBom.AutoSize = true;
            this.lblPotEscBom.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.lblPotEscBom.Location = new Point(8, 358);
            this.lblPotEscBom.Name = "lblPotEscBom";
            this.lblPotEscBom.Size = new Size(143, 26);
            this.lblPotEscBom.TabIndex = 4;
            this.lblPotEscBom.Tag = "Translate";
            this.lblPotEscBom.Text = "Potencia (W):";

            this.lblRotEscBom.AutoSize = true;
            this.lblRotEscBom.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.lblRotEscBom.Location = new Point(8, 388);
            this.lblRotEscBom.Name = "lblRotEscBom";
            this.lblRotEscBom.Size = new Size(143, 26);
            this.lblRotEscBom.TabIndex = 3;
            this.lblRotEscBom.Tag = "Translate";
            this.lblRotEscBom.Text = "RPM Desejado:";
            this.lblRotEscBom.Visible = false;

            this.lblEscrvAguarde.Font = new Font("Microsoft Sans Serif", 30.25f, FontStyle.Bold);
            this.lblEscrvAguarde.Location = new Point(4, 424);
            this.lblEscrvAguarde.Name = "lblEscrvAguarde";
            this.lblEscrvAguarde.Size = new Size(990, 50);
            this.lblEscrvAguarde.TabIndex = 2;
            this.lblEscrvAguarde.Tag = "Translate";
            this.lblEscrvAguarde.Text = "Aguarde...";
            this.lblEscrvAguarde.TextAlign = ContentAlignment.MiddleCenter;
            this.lblEscrvAguarde.Visible = false;
            this.lblEscrvAguarde.Click += new EventHandler(this.lblEscrvAguarde_Click);

            this.label7.AutoSize = true;
            this.label7.Font = new Font("Microsoft Sans Serif", 12.25f);
            this.label7.Location = new Point(545, 484);
            this.label7.Name = "label7";
            this.label7.Size = new Size(376, 20);
            this.label7.TabIndex = 1;
            this.label7.Tag = "Translate";
            this.label7.Text = "Leia as instruções antes de realizar os testes.";

            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();

            chartArea1.Name = "ChartArea1";
            this.CHART_EscBomba.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.CHART_EscBomba.Legends.Add(legend1);
            this.CHART_EscBomba.Location = new Point(300, 64);
            this.CHART_EscBomba.Name = "CHART_EscBomba";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.CHART_EscBomba.Series.Add(series1);
            this.CHART_EscBomba.Size = new Size(690, 392);
            this.CHART_EscBomba.TabIndex = 0;
            this.CHART_EscBomba.Text = "chart1";

            this.PNL_TesteIdentificacao.BackColor = Color.DarkSeaGreen;
            this.PNL_TesteIdentificacao.Controls.Add(this.label22);
            this.PNL_TesteIdentificacao.Controls.Add(this.GGE_PressIdentificacao);
            this.PNL_TesteIdentificacao.Controls.Add(this.lblPressaoIdentificacao);
            this.PNL_TesteIdentificacao.Controls.Add(this.lblResultadoMotor);
            this.PNL_TesteIdentificacao.Controls.Add(this.label3);
            this.PNL_TesteIdentificacao.Controls.Add(this.label1);
            this.PNL_TesteIdentificacao.Controls.Add(this.LBL_IDECU);
            this.PNL_TesteIdentificacao.Controls.Add(this.LBL_VIN1);
            this.PNL_TesteIdentificacao.Controls.Add(this.LBL_Soft);
            this.PNL_TesteIdentificacao.Controls.Add(this.LBL_Sistema);
            this.PNL_TesteIdentificacao.Controls.Add(this.LBL_IDUNID);
            this.PNL_TesteIdentificacao.Controls.Add(this.LBL_ALIM);
            this.PNL_TesteIdentificacao.Controls.Add(this.LBL_Hard);
            this.PNL_TesteIdentificacao.Controls.Add(this.LBL_VIN2);
            this.PNL_TesteIdentificacao.Controls.Add(this.LBL_Fabricante);
            this.PNL_TesteIdentificacao.Location = new Point(257, 73);
            this.PNL_TesteIdentificacao.Name = "PNL_TesteIdentificacao";
            this.PNL_TesteIdentificacao.Size = new Size(999, 509);
            this.PNL_TesteIdentificacao.TabIndex = 17;
            this.PNL_TesteIdentificacao.Visible = false;

            this.label22.Font = new Font("Microsoft Sans Serif", 30.25f, FontStyle.Bold);
            this.label22.Location = new Point(4, 4);
            this.label22.Name = "label22";
            this.label22.Size = new Size(990, 58);
            this.label22.TabIndex = 14;
            this.label22.Tag = "Translate";
            this.label22.Text = "Identificação";
            this.label22.TextAlign = ContentAlignment.MiddleCenter;

            this.GGE_PressIdentificacao.BaseArcColor = Color.Gray;
            this.GGE_PressIdentificacao.BaseArcRadius = 80;
            this.GGE_PressIdentificacao.BaseArcStart = 135;
            this.GGE_PressIdentificacao.BaseArcSweep = 270;
            this.GGE_PressIdentificacao.BaseArcWidth = 2;
            this.GGE_PressIdentificacao.GaugeAutoSize = false;
            this.GGE_PressIdentificacao.Location = new Point(10, 64);
            this.GGE_PressIdentificacao.MaxValue = 10F;
            this.GGE_PressIdentificacao.MinValue = 0F;
            this.GGE_PressIdentificacao.Name = "GGE_PressIdentificacao";
            this.GGE_PressIdentificacao.NeedleColor1 = AGaugeNeedleColor.Gray;
            this.GGE_PressIdentificacao.NeedleColor2 = Color.DimGray;
            this.GGE_PressIdentificacao.NeedleRadius = 80;
            this.GGE_PressIdentificacao.NeedleType = NeedleType.Advance;
            this.GGE_PressIdentificacao.NeedleWidth = 2;
            this.GGE_PressIdentificacao.ScaleLinesInterColor = Color.Black;
            this.GGE_PressIdentificacao.ScaleLinesInterInnerRadius = 73;
            this.GGE_PressIdentificacao.ScaleLinesInterOuterRadius = 80;
            this.GGE_PressIdentificacao.ScaleLinesInterWidth = 1;
            this.GGE_PressIdentificacao.ScaleLinesMajorColor = Color.Black;
            this.GGE_PressIdentificacao.ScaleLinesMajorInnerRadius = 70;
            this.GGE_PressIdentificacao.ScaleLinesMajorOuterRadius = 80;
            this.GGE_PressIdentificacao.ScaleLinesMajorStepValue = 10F;
            this.GGE_PressIdentificacao.ScaleLinesMajorWidth = 2;
            this.GGE_PressIdentificacao.ScaleLinesMinorColor = Color.Gray;
            this.GGE_PressIdentificacao.ScaleLinesMinorInnerRadius = 75;
            this.GGE_PressIdentificacao.ScaleLinesMinorOuterRadius = 80;
            this.GGE_PressIdentificacao.ScaleLinesMinorTicks = 9;
            this.GGE_PressIdentificacao.ScaleLinesMinorWidth = 1;
            this.GGE_PressIdentificacao.ScaleNumbersColor = Color.Black;
            this.GGE_PressIdentificacao.ScaleNumbersFormat = null;
            this.GGE_PressIdentificacao.ScaleNumbersRadius = 95;
            this.GGE_PressIdentificacao.ScaleNumbersRotation = 0;
            this.GGE_PressIdentificacao.ScaleNumbersStartScaleLine = 0;
            this.GGE_PressIdentificacao.ScaleNumbersStepScaleLines = 1;
            this.GGE_PressIdentificacao.Size = new Size(205, 198);
            this.GGE_PressIdentificacao.TabIndex = 13;
            this.GGE_PressIdentificacao.Text = "aGauge1";
            this.GGE_PressIdentificacao.Value = 0F;

            this.lblPressaoIdentificacao.AutoSize = true;
            this.lblPressaoIdentificacao.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.lblPressaoIdentificacao.Location = new Point(8, 268);
            this.lblPressaoIdentificacao.Name = "lblPressaoIdentificacao";
            this.lblPressaoIdentificacao.Size = new Size(154, 26);
            this.lblPressaoIdentificacao.TabIndex = 12;
            this.lblPressaoIdentificacao.Tag = "Translate";
            this.lblPressaoIdentificacao.Text = "Pressão (bar):";

            this.lblResultadoMotor.AutoSize = true;
            this.lblResultadoMotor.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.lblResultadoMotor.Location = new Point(8, 298);
            this.lblResultadoMotor.Name = "lblResultadoMotor";
            this.lblResultadoMotor.Size = new Size(209, 26);
            this.lblResultadoMotor.TabIndex = 11;
            this.lblResultadoMotor.Tag = "Translate";
            this.lblResultadoMotor.Text = "Resultado do motor:";

            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 12.25f);
            this.label3.Location = new Point(545, 484);
            this.label3.Name = "label3";
            this.label3.Size = new Size(376, 20);
            this.label3.TabIndex = 10;
            this.label3.Tag = "Translate";
            this.label3.Text = "Leia as instruções antes de realizar os testes.";

            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.label1.Location = new Point(300, 90);
            this.label1.Name = "label1";
            this.label1.Size = new Size(88, 26);
            this.label1.TabIndex = 9;
            this.label1.Text = "<ignore>";
            this.label1.Visible = false;

            this.LBL_IDECU.AutoSize = true;
            this.LBL_IDECU.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_IDECU.Location = new Point(300, 116);
            this.LBL_IDECU.Name = "LBL_IDECU";
            this.LBL_IDECU.Size = new Size(33, 26);
            this.LBL_IDECU.TabIndex = 8;
            this.LBL_IDECU.Text = "ID:";
            this.LBL_IDECU.Visible = false;

            this.LBL_VIN1.AutoSize = true;
            this.LBL_VIN1.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_VIN1.Location = new Point(300, 142);
            this.LBL_VIN1.Name = "LBL_VIN1";
            this.LBL_VIN1.Size = new Size(44, 26);
            this.LBL_VIN1.TabIndex = 7;
            this.LBL_VIN1.Text = "VIN:";
            this.LBL_VIN1.Visible = false;

            this.LBL_Soft.AutoSize = true;
            this.LBL_Soft.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_Soft.Location = new Point(300, 168);
            this.LBL_Soft.Name = "LBL_Soft";
            this.LBL_Soft.Size = new Size(99, 26);
            this.LBL_Soft.TabIndex = 6;
            this.LBL_Soft.Text = "Software:";
            this.LBL_Soft.Visible = false;

            this.LBL_Sistema.AutoSize = true;
            this.LBL_Sistema.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_Sistema.Location = new Point(300, 194);
            this.LBL_Sistema.Name = "LBL_Sistema";
            this.LBL_Sistema.Size = new Size(88, 26);
            this.LBL_Sistema.TabIndex = 5;
            this.LBL_Sistema.Text = "Sistema:";
            this.LBL_Sistema.Visible = false;

            this.LBL_IDUNID.AutoSize = true;
            this.LBL_IDUNID.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_IDUNID.Location = new Point(300, 220);
            this.LBL_IDUNID.Name = "LBL_IDUNID";
            this.LBL_IDUNID.Size = new Size(242, 26);
            this.LBL_IDUNID.TabIndex = 4;
            this.LBL_IDUNID.Text = "Numero de serie Motor:";
            this.LBL_IDUNID.Visible = false;

            this.LBL_ALIM.AutoSize = true;
            this.LBL_ALIM.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_ALIM.Location = new Point(300, 246);
            this.LBL_ALIM.Name = "LBL_ALIM";
            this.LBL_ALIM.Size = new Size(165, 26);
            this.LBL_ALIM.TabIndex = 3;
            this.LBL_ALIM.Text = "Numero da peça:";
            this.LBL_ALIM.Visible = false;

            this.LBL_Hard.AutoSize = true;
            this.LBL_Hard.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_Hard.Location = new Point(300, 272);
            this.LBL_Hard.Name = "LBL_Hard";
            this.LBL_Hard.Size = new Size(330, 26);
            this.LBL_Hard.TabIndex = 2;
            this.LBL_Hard.Text = "Numero do software de fabrica:";
            this.LBL_Hard.Visible = false;

            this.LBL_VIN2.AutoSize = true;
            this.LBL_VIN2.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_VIN2.Location = new Point(300, 298);
            this.LBL_VIN2.Name = "LBL_VIN2";
            this.LBL_VIN2.Size = new Size(88, 26);
            this.LBL_VIN2.TabIndex = 1;
            this.LBL_VIN2.Text = "<ignore>";
            this.LBL_VIN2.Visible = false;

            this.LBL_Fabricante.AutoSize = true;
            this.LBL_Fabricante.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_Fabricante.Location = new Point(300, 324);
            this.LBL_Fabricante.Name = "LBL_Fabricante";
            this.LBL_Fabricante.Size = new Size(88, 26);
            this.LBL_Fabricante.TabIndex = 0;
            this.LBL_Fabricante.Text = "<ignore>";
            this.LBL_Fabricante.Visible = false;

            this.PNL_TesteDesempenho.BackColor = Color.DarkSeaGreen;
            this.PNL_TesteDesempenho.Controls.Add(this.label26);
            this.PNL_TesteDesempenho.Controls.Add(this.GGE_PressDesp);
            this.PNL_TesteDesempenho.Controls.Add(this.LBL_PressDesp);
            this.PNL_TesteDesempenho.Controls.Add(this.LBL_CorrDesp);
            this.PNL_TesteDesempenho.Controls.Add(this.lblRotDesp);
            this.PNL_TesteDesempenho.Controls.Add(this.lblNewtonDesp);
            this.PNL_TesteDesempenho.Controls.Add(this.lblPotDesp);
            this.PNL_TesteDesempenho.Controls.Add(this.LBL_TimerDesp);
            this.PNL_TesteDesempenho.Controls.Add(this.PrBar_VarPress);
            this.PNL_TesteDesempenho.Controls.Add(this.label12);
            this.PNL_TesteDesempenho.Controls.Add(this.CHART_Desp);
            this.PNL_TesteDesempenho.Location = new Point(257, 73);
            this.PNL_TesteDesempenho.Name = "PNL_TesteDesempenho";
            this.PNL_TesteDesempenho.Size = new Size(999, 509);
            this.PNL_TesteDesempenho.TabIndex = 16;

            this.label26.Font = new Font("Microsoft Sans Serif", 30.25f, FontStyle.Bold);
            this.label26.Location = new Point(4, 4);
            this.label26.Name = "label26";
            this.label26.Size = new Size(990, 58);
            this.label26.TabIndex = 10;
            this.label26.Tag = "Translate";
            this.label26.Text = "Desempenho";
            this.label26.TextAlign = ContentAlignment.MiddleCenter;

            this.GGE_PressDesp.BaseArcColor = Color.Gray;
            this.GGE_PressDesp.BaseArcRadius = 80;
            this.GGE_PressDesp.BaseArcStart = 135;
            this.GGE_PressDesp.BaseArcSweep = 270;
            this.GGE_PressDesp.BaseArcWidth = 2;
            this.GGE_PressDesp.GaugeAutoSize = false;
            this.GGE_PressDesp.Location = new Point(10, 64);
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
            this.GGE_PressDesp.Size = new Size(205, 198);
            this.GGE_PressDesp.TabIndex = 9;
            this.GGE_PressDesp.Text = "aGauge1";
            this.GGE_PressDesp.Value = 0F;

            this.LBL_PressDesp.AutoSize = true;
            this.LBL_PressDesp.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_PressDesp.Location = new Point(8, 268);
            this.LBL_PressDesp.Name = "LBL_PressDesp";
            this.LBL_PressDesp.Size = new Size(154, 26);
            this.LBL_PressDesp.TabIndex = 8;
            this.LBL_PressDesp.Tag = "Translate";
            this.LBL_PressDesp.Text = "Pressão (bar):";

            this.LBL_CorrDesp.AutoSize = true;
            this.LBL_CorrDesp.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_CorrDesp.Location = new Point(8, 298);
            this.LBL_CorrDesp.Name = "LBL_CorrDesp";
            this.LBL_CorrDesp.Size = new Size(143, 26);
            this.LBL_CorrDesp.TabIndex = 7;
            this.LBL_CorrDesp.Tag = "Translate";
            this.LBL_CorrDesp.Text = "Corrente (A):";

            this.lblRotDesp.AutoSize = true;
            this.lblRotDesp.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.lblRotDesp.Location = new Point(8, 328);
            this.lblRotDesp.Name = "lblRotDesp";
            this.lblRotDesp.Size = new Size(143, 26);
            this.lblRotDesp.TabIndex = 6;
            this.lblRotDesp.Tag = "Translate";
            this.lblRotDesp.Text = "RPM Desejado:";

            this.lblNewtonDesp.AutoSize = true;
            this.lblNewtonDesp.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.lblNewtonDesp.Location = new Point(8, 358);
            this.lblNewtonDesp.Name = "lblNewtonDesp";
            this.lblNewtonDesp.Size = new Size(110, 26);
            this.lblNewtonDesp.TabIndex = 5;
            this.lblNewtonDesp.Tag = "Translate";
            this.lblNewtonDesp.Text = "Força (N):";

            this.lblPotDesp.AutoSize = true;
            this.lblPotDesp.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.lblPotDesp.Location = new Point(8, 388);
            this.lblPotDesp.Name = "lblPotDesp";
            this.lblPotDesp.Size = new Size(143, 26);
            this.lblPotDesp.TabIndex = 4;
            this.lblPotDesp.Tag = "Translate";
            this.lblPotDesp.Text = "Potencia (W):";

            this.LBL_TimerDesp.AutoSize = true;
            this.LBL_TimerDesp.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_TimerDesp.Location = new Point(8, 460);
            this.LBL_TimerDesp.Name = "LBL_TimerDesp";
            this.LBL_TimerDesp.Size = new Size(55, 26);
            this.LBL_TimerDesp.TabIndex = 3;
            this.LBL_TimerDesp.Text = "__:__";
            this.LBL_TimerDesp.Visible = false;

            this.PrBar_VarPress.Location = new Point(100, 472);
            this.PrBar_VarPress.Name = "PrBar_VarPress";
            this.PrBar_VarPress.Size = new Size(890, 10);
            this.PrBar_VarPress.TabIndex = 2;

            this.label12.AutoSize = true;
            this.label12.Font = new Font("Microsoft Sans Serif", 12.25f);
            this.label12.Location = new Point(545, 484);
            this.label12.Name = "label12";
            this.label12.Size = new Size(376, 20);
            this.label12.TabIndex = 1;
            this.label12.Tag = "Translate";
            this.label12.Text = "Leia as instruções antes de realizar os testes.";

            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();

            chartArea2.Name = "ChartArea1";
            this.CHART_Desp.ChartAreas.Add(chartArea2);
            legend2.Name = "Legend1";
            this.CHART_Desp.Legends.Add(legend2);
            this.CHART_Desp.Location = new Point(300, 64);
            this.CHART_Desp.Name = "CHART_Desp";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series2.Legend = "Legend1";
            series2.Name = "Series1";
            this.CHART_Desp.Series.Add(series2);
            this.CHART_Desp.Size = new Size(690, 392);
            this.CHART_Desp.TabIndex = 0;
            this.CHART_Desp.Text = "chart2";

            this.PNL_TesteDosagemBaixa.BackColor = Color.DarkSeaGreen;
            this.PNL_TesteDosagemBaixa.Controls.Add(this.label28);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.GGE_PressDosBaixa);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.LBL_PressDosBaixa);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.LBL_CorrDosBaixa);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.lblRotVarPress);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.LBL_PressIniciDosBaixa);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.LBL_PressFinalDosBaixa);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.LBL_PressDifDosBaixa);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.lblNewtonVarPress);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.lblPotVarPress);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.lblNewtVarPress);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.LBL_VarPress);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.PrBar_Desp);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.label8);
            this.PNL_TesteDosagemBaixa.Controls.Add(this.CHART_DosBaixa);
            this.PNL_TesteDosagemBaixa.Location = new Point(257, 73);
            this.PNL_TesteDosagemBaixa.Name = "PNL_TesteDosagemBaixa";
            this.PNL_TesteDosagemBaixa.Size = new Size(999, 509);
            this.PNL_TesteDosagemBaixa.TabIndex = 15;

            this.label28.Font = new Font("Microsoft Sans Serif", 30.25f, FontStyle.Bold);
            this.label28.Location = new Point(4, 4);
            this.label28.Name = "label28";
            this.label28.Size = new Size(990, 58);
            this.label28.TabIndex = 14;
            this.label28.Tag = "Translate";
            this.label28.Text = "Variação de Pressão";
            this.label28.TextAlign = ContentAlignment.MiddleCenter;

            this.GGE_PressDosBaixa.BaseArcColor = Color.Gray;
            this.GGE_PressDosBaixa.BaseArcRadius = 80;
            this.GGE_PressDosBaixa.BaseArcStart = 135;
            this.GGE_PressDosBaixa.BaseArcSweep = 270;
            this.GGE_PressDosBaixa.BaseArcWidth = 2;
            this.GGE_PressDosBaixa.GaugeAutoSize = false;
            this.GGE_PressDosBaixa.Location = new Point(10, 64);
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
            this.GGE_PressDosBaixa.Size = new Size(205, 198);
            this.GGE_PressDosBaixa.TabIndex = 13;
            this.GGE_PressDosBaixa.Text = "aGauge1";
            this.GGE_PressDosBaixa.Value = 0F;

            this.LBL_PressDosBaixa.AutoSize = true;
            this.LBL_PressDosBaixa.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_PressDosBaixa.Location = new Point(8, 262);
            this.LBL_PressDosBaixa.Name = "LBL_PressDosBaixa";
            this.LBL_PressDosBaixa.Size = new Size(154, 26);
            this.LBL_PressDosBaixa.TabIndex = 12;
            this.LBL_PressDosBaixa.Tag = "Translate";
            this.LBL_PressDosBaixa.Text = "Pressão (bar):";

            this.LBL_CorrDosBaixa.AutoSize = true;
            this.LBL_CorrDosBaixa.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_CorrDosBaixa.Location = new Point(8, 290);
            this.LBL_CorrDosBaixa.Name = "LBL_CorrDosBaixa";
            this.LBL_CorrDosBaixa.Size = new Size(143, 26);
            this.LBL_CorrDosBaixa.TabIndex = 11;
            this.LBL_CorrDosBaixa.Tag = "Translate";
            this.LBL_CorrDosBaixa.Text = "Corrente (A):";

            this.lblRotVarPress.AutoSize = true;
            this.lblRotVarPress.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.lblRotVarPress.Location = new Point(8, 318);
            this.lblRotVarPress.Name = "lblRotVarPress";
            this.lblRotVarPress.Size = new Size(143, 26);
            this.lblRotVarPress.TabIndex = 10;
            this.lblRotVarPress.Tag = "Translate";
            this.lblRotVarPress.Text = "RPM Desejado:";

            this.LBL_PressIniciDosBaixa.AutoSize = true;
            this.LBL_PressIniciDosBaixa.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_PressIniciDosBaixa.Location = new Point(8, 346);
            this.LBL_PressIniciDosBaixa.Name = "LBL_PressIniciDosBaixa";
            this.LBL_PressIniciDosBaixa.Size = new Size(176, 26);
            this.LBL_PressIniciDosBaixa.TabIndex = 9;
            this.LBL_PressIniciDosBaixa.Tag = "Translate";
            this.LBL_PressIniciDosBaixa.Text = "Pressão Inicial:";

            this.LBL_PressFinalDosBaixa.AutoSize = true;
            this.LBL_PressFinalDosBaixa.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_PressFinalDosBaixa.Location = new Point(8, 374);
            this.LBL_PressFinalDosBaixa.Name = "LBL_PressFinalDosBaixa";
            this.LBL_PressFinalDosBaixa.Size = new Size(154, 26);
            this.LBL_PressFinalDosBaixa.TabIndex = 8;
            this.LBL_PressFinalDosBaixa.Tag = "Translate";
            this.LBL_PressFinalDosBaixa.Text = "Pressão Final:";

            this.LBL_PressDifDosBaixa.AutoSize = true;
            this.LBL_PressDifDosBaixa.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_PressDifDosBaixa.Location = new Point(8, 402);
            this.LBL_PressDifDosBaixa.Name = "LBL_PressDifDosBaixa";
            this.LBL_PressDifDosBaixa.Size = new Size(275, 26);
            this.LBL_PressDifDosBaixa.TabIndex = 7;
            this.LBL_PressDifDosBaixa.Tag = "Translate";
            this.LBL_PressDifDosBaixa.Text = "Diferença de Pressão (%):";

            this.lblNewtonVarPress.AutoSize = true;
            this.lblNewtonVarPress.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.lblNewtonVarPress.Location = new Point(8, 430);
            this.lblNewtonVarPress.Name = "lblNewtonVarPress";
            this.lblNewtonVarPress.Size = new Size(110, 26);
            this.lblNewtonVarPress.TabIndex = 6;
            this.lblNewtonVarPress.Tag = "Translate";
            this.lblNewtonVarPress.Text = "Força (N):";

            this.lblPotVarPress.AutoSize = true;
            this.lblPotVarPress.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.lblPotVarPress.Location = new Point(8, 458);
            this.lblPotVarPress.Name = "lblPotVarPress";
            this.lblPotVarPress.Size = new Size(143, 26);
            this.lblPotVarPress.TabIndex = 5;
            this.lblPotVarPress.Tag = "Translate";
            this.lblPotVarPress.Text = "Potencia (W):";

            this.lblNewtVarPress.AutoSize = true;
            this.lblNewtVarPress.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.lblNewtVarPress.Location = new Point(8, 486);
            this.lblNewtVarPress.Name = "lblNewtVarPress";
            this.lblNewtVarPress.Size = new Size(110, 26);
            this.lblNewtVarPress.TabIndex = 4;
            this.lblNewtVarPress.Tag = "Translate";
            this.lblNewtVarPress.Text = "Força (N):";
            this.lblNewtVarPress.Visible = false;

            this.LBL_VarPress.AutoSize = true;
            this.LBL_VarPress.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_VarPress.Location = new Point(8, 460);
            this.LBL_VarPress.Name = "LBL_VarPress";
            this.LBL_VarPress.Size = new Size(55, 26);
            this.LBL_VarPress.TabIndex = 3;
            this.LBL_VarPress.Text = "__:__";

            this.PrBar_Desp.Location = new Point(100, 472);
            this.PrBar_Desp.Name = "PrBar_Desp";
            this.PrBar_Desp.Size = new Size(890, 10);
            this.PrBar_Desp.TabIndex = 2;

            this.label8.AutoSize = true;
            this.label8.Font = new Font("Microsoft Sans Serif", 12.25f);
            this.label8.Location = new Point(545, 484);
            this.label8.Name = "label8";
            this.label8.Size = new Size(376, 20);
            this.label8.TabIndex = 1;
            this.label8.Tag = "Translate";
            this.label8.Text = "Leia as instruções antes de realizar os testes.";

            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();

            chartArea3.Name = "ChartArea1";
            this.CHART_DosBaixa.ChartAreas.Add(chartArea3);
            legend3.Name = "Legend1";
            this.CHART_DosBaixa.Legends.Add(legend3);
            this.CHART_DosBaixa.Location = new Point(400, 64);
            this.CHART_DosBaixa.Name = "CHART_DosBaixa";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series3.Legend = "Legend1";
            series3.Name = "Series1";
            this.CHART_DosBaixa.Series.Add(series3);
            this.CHART_DosBaixa.Size = new Size(590, 392);
            this.CHART_DosBaixa.TabIndex = 0;
            this.CHART_DosBaixa.Text = "chart3";

            this.PNL_TesteDosagemAlta.BackColor = Color.DarkSeaGreen;
            this.PNL_TesteDosagemAlta.Controls.Add(this.label20);
            this.PNL_TesteDosagemAlta.Controls.Add(this.GGE_PressDosAlta);
            this.PNL_TesteDosagemAlta.Controls.Add(this.LBL_PressDosAlta);
            this.PNL_TesteDosagemAlta.Controls.Add(this.LBL_CorrDosAlta);
            this.PNL_TesteDosagemAlta.Controls.Add(this.lblRotDos);
            this.PNL_TesteDosagemAlta.Controls.Add(this.lblNewtonDos);
            this.PNL_TesteDosagemAlta.Controls.Add(this.lblPotDos);
            this.PNL_TesteDosagemAlta.Controls.Add(this.lblNewtonDosag);
            this.PNL_TesteDosagemAlta.Controls.Add(this.LBL_TimerDosg);
            this.PNL_TesteDosagemAlta.Controls.Add(this.PrBar_Dosg);
            this.PNL_TesteDosagemAlta.Controls.Add(this.label6);
            this.PNL_TesteDosagemAlta.Controls.Add(this.CHART_DosAlta);
            this.PNL_TesteDosagemAlta.Location = new Point(257, 73);
            this.PNL_TesteDosagemAlta.Name = "PNL_TesteDosagemAlta";
            this.PNL_TesteDosagemAlta.Size = new Size(999, 509);
            this.PNL_TesteDosagemAlta.TabIndex = 14;

            this.label20.Font = new Font("Microsoft Sans Serif", 30.25f, FontStyle.Bold);
            this.label20.Location = new Point(4, 4);
            this.label20.Name = "label20";
            this.label20.Size = new Size(990, 58);
            this.label20.TabIndex = 11;
            this.label20.Tag = "Translate";
            this.label20.Text = "Dosagem";
            this.label20.TextAlign = ContentAlignment.MiddleCenter;

            this.GGE_PressDosAlta.BaseArcColor = Color.Gray;
            this.GGE_PressDosAlta.BaseArcRadius = 80;
            this.GGE_PressDosAlta.BaseArcStart = 135;
            this.GGE_PressDosAlta.BaseArcSweep = 270;
            this.GGE_PressDosAlta.BaseArcWidth = 2;
            this.GGE_PressDosAlta.GaugeAutoSize = false;
            this.GGE_PressDosAlta.Location = new Point(10, 64);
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
            this.GGE_PressDosAlta.Size = new Size(205, 198);
            this.GGE_PressDosAlta.TabIndex = 10;
            this.GGE_PressDosAlta.Text = "aGauge1";
            this.GGE_PressDosAlta.Value = 0F;

            this.LBL_PressDosAlta.AutoSize = true;
            this.LBL_PressDosAlta.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_PressDosAlta.Location = new Point(8, 268);
            this.LBL_PressDosAlta.Name = "LBL_PressDosAlta";
            this.LBL_PressDosAlta.Size = new Size(154, 26);
            this.LBL_PressDosAlta.TabIndex = 9;
            this.LBL_PressDosAlta.Tag = "Translate";
            this.LBL_PressDosAlta.Text = "Pressão (bar):";

            this.LBL_CorrDosAlta.AutoSize = true;
            this.LBL_CorrDosAlta.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_CorrDosAlta.Location = new Point(8, 298);
            this.LBL_CorrDosAlta.Name = "LBL_CorrDosAlta";
            this.LBL_CorrDosAlta.Size = new Size(143, 26);
            this.LBL_CorrDosAlta.TabIndex = 8;
            this.LBL_CorrDosAlta.Tag = "Translate";
            this.LBL_CorrDosAlta.Text = "Corrente (A):";

            this.lblRotDos.AutoSize = true;
            this.lblRotDos.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.lblRotDos.Location = new Point(8, 328);
            this.lblRotDos.Name = "lblRotDos";
            this.lblRotDos.Size = new Size(143, 26);
            this.lblRotDos.TabIndex = 7;
            this.lblRotDos.Tag = "Translate";
            this.lblRotDos.Text = "RPM Desejado:";

            this.lblNewtonDos.AutoSize = true;
            this.lblNewtonDos.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.lblNewtonDos.Location = new Point(8, 358);
            this.lblNewtonDos.Name = "lblNewtonDos";
            this.lblNewtonDos.Size = new Size(110, 26);
            this.lblNewtonDos.TabIndex = 6;
            this.lblNewtonDos.Tag = "Translate";
            this.lblNewtonDos.Text = "Força (N):";

            this.lblPotDos.AutoSize = true;
            this.lblPotDos.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.lblPotDos.Location = new Point(8, 388);
            this.lblPotDos.Name = "lblPotDos";
            this.lblPotDos.Size = new Size(143, 26);
            this.lblPotDos.TabIndex = 5;
            this.lblPotDos.Tag = "Translate";
            this.lblPotDos.Text = "Potencia (W):";

            this.lblNewtonDosag.AutoSize = true;
            this.lblNewtonDosag.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.lblNewtonDosag.Location = new Point(8, 418);
            this.lblNewtonDosag.Name = "lblNewtonDosag";
            this.lblNewtonDosag.Size = new Size(110, 26);
            this.lblNewtonDosag.TabIndex = 4;
            this.lblNewtonDosag.Tag = "Translate";
            this.lblNewtonDosag.Text = "Força (N):";
            this.lblNewtonDosag.Visible = false;

            this.LBL_TimerDosg.AutoSize = true;
            this.LBL_TimerDosg.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_TimerDosg.Location = new Point(8, 460);
            this.LBL_TimerDosg.Name = "LBL_TimerDosg";
            this.LBL_TimerDosg.Size = new Size(55, 26);
            this.LBL_TimerDosg.TabIndex = 3;
            this.LBL_TimerDosg.Text = "__:__";

            this.PrBar_Dosg.Location = new Point(100, 472);
            this.PrBar_Dosg.Name = "PrBar_Dosg";
            this.PrBar_Dosg.Size = new Size(890, 10);
            this.PrBar_Dosg.TabIndex = 2;

            this.label6.AutoSize = true;
            this.label6.Font = new Font("Microsoft Sans Serif", 12.25f);
            this.label6.Location = new Point(545, 484);
            this.label6.Name = "label6";
            this.label6.Size = new Size(376, 20);
            this.label6.TabIndex = 1;
            this.label6.Tag = "Translate";
            this.label6.Text = "Leia as instruções antes de realizar os testes.";

            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend4 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();

            chartArea4.Name = "ChartArea1";
            this.CHART_DosAlta.ChartAreas.Add(chartArea4);
            legend4.Name = "Legend1";
            this.CHART_DosAlta.Legends.Add(legend4);
            this.CHART_DosAlta.Location = new Point(300, 64);
            this.CHART_DosAlta.Name = "CHART_DosAlta";
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series4.Legend = "Legend1";
            series4.Name = "Series1";
            this.CHART_DosAlta.Series.Add(series4);
            this.CHART_DosAlta.Size = new Size(690, 392);
            this.CHART_DosAlta.TabIndex = 0;
            this.CHART_DosAlta.Text = "chart4";

            this.PNL_TesteDrenagem.BackColor = Color.DarkSeaGreen;
            this.PNL_TesteDrenagem.Controls.Add(this.label21);
            this.PNL_TesteDrenagem.Controls.Add(this.GGE_PressDren);
            this.PNL_TesteDrenagem.Controls.Add(this.LBL_PressDren);
            this.PNL_TesteDrenagem.Controls.Add(this.LBL_CorrDren);
            this.PNL_TesteDrenagem.Controls.Add(this.LBL_TimerDosFH4);
            this.PNL_TesteDrenagem.Controls.Add(this.PrBar_DosFH4);
            this.PNL_TesteDrenagem.Controls.Add(this.label13);
            this.PNL_TesteDrenagem.Controls.Add(this.CHART_Dren);
            this.PNL_TesteDrenagem.Location = new Point(257, 73);
            this.PNL_TesteDrenagem.Name = "PNL_TesteDrenagem";
            this.PNL_TesteDrenagem.Size = new Size(999, 509);
            this.PNL_TesteDrenagem.TabIndex = 13;

            this.label21.Font = new Font("Microsoft Sans Serif", 30.25f, FontStyle.Bold);
            this.label21.Location = new Point(4, 4);
            this.label21.Name = "label21";
            this.label21.Size = new Size(990, 58);
            this.label21.TabIndex = 7;
            this.label21.Tag = "Translate";
            this.label21.Text = "Dosagem FH4";
            this.label21.TextAlign = ContentAlignment.MiddleCenter;

            this.GGE_PressDren.BaseArcColor = Color.Gray;
            this.GGE_PressDren.BaseArcRadius = 80;
            this.GGE_PressDren.BaseArcStart = 135;
            this.GGE_PressDren.BaseArcSweep = 270;
            this.GGE_PressDren.BaseArcWidth = 2;
            this.GGE_PressDren.GaugeAutoSize = false;
            this.GGE_PressDren.Location = new Point(10, 64);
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
            this.GGE_PressDren.Size = new Size(205, 198);
            this.GGE_PressDren.TabIndex = 6;
            this.GGE_PressDren.Text = "aGauge1";
            this.GGE_PressDren.Value = 0F;

            this.LBL_PressDren.AutoSize = true;
            this.LBL_PressDren.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_PressDren.Location = new Point(8, 268);
            this.LBL_PressDren.Name = "LBL_PressDren";
            this.LBL_PressDren.Size = new Size(154, 26);
            this.LBL_PressDren.TabIndex = 5;
            this.LBL_PressDren.Tag = "Translate";
            this.LBL_PressDren.Text = "Pressão (bar):";

            this.LBL_CorrDren.AutoSize = true;
            this.LBL_CorrDren.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_CorrDren.Location = new Point(8, 298);
            this.LBL_CorrDren.Name = "LBL_CorrDren";
            this.LBL_CorrDren.Size = new Size(143, 26);
            this.LBL_CorrDren.TabIndex = 4;
            this.LBL_CorrDren.Tag = "Translate";
            this.LBL_CorrDren.Text = "Corrente (A):";

            this.LBL_TimerDosFH4.AutoSize = true;
            this.LBL_TimerDosFH4.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_TimerDosFH4.Location = new Point(8, 460);
            this.LBL_TimerDosFH4.Name = "LBL_TimerDosFH4";
            this.LBL_TimerDosFH4.Size = new Size(55, 26);
            this.LBL_TimerDosFH4.TabIndex = 3;
            this.LBL_TimerDosFH4.Text = "__:__";

            this.PrBar_DosFH4.Location = new Point(100, 472);
            this.PrBar_DosFH4.Name = "PrBar_DosFH4";
            this.PrBar_DosFH4.Size = new Size(890, 10);
            this.PrBar_DosFH4.TabIndex = 2;

            this.label13.AutoSize = true;
            this.label13.Font = new Font("Microsoft Sans Serif", 12.25f);
            this.label13.Location = new Point(545, 484);
            this.label13.Name = "label13";
            this.label13.Size = new Size(376, 20);
            this.label13.TabIndex = 1;
            this.label13.Tag = "Translate";
            this.label13.Text = "Leia as instruções antes de realizar os testes.";

            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea5 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend5 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();

            chartArea5.Name = "ChartArea1";
            this.CHART_Dren.ChartAreas.Add(chartArea5);
            legend5.Name = "Legend1";
            this.CHART_Dren.Legends.Add(legend5);
            this.CHART_Dren.Location = new Point(300, 64);
            this.CHART_Dren.Name = "CHART_Dren";
            series5.ChartArea = "ChartArea1";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series5.Legend = "Legend1";
            series5.Name = "Series1";
            this.CHART_Dren.Series.Add(series5);
            this.CHART_Dren.Size = new Size(690, 392);
            this.CHART_Dren.TabIndex = 0;
            this.CHART_Dren.Text = "chart5";

            this.PNL_TesteInjetor.BackColor = Color.DarkSeaGreen;
            this.PNL_TesteInjetor.Controls.Add(this.label31);
            this.PNL_TesteInjetor.Controls.Add(this.LBL_CorrInjetor);
            this.PNL_TesteInjetor.Controls.Add(this.label30);
            this.PNL_TesteInjetor.Controls.Add(this.CHART_Injetor);
            this.PNL_TesteInjetor.Location = new Point(257, 73);
            this.PNL_TesteInjetor.Name = "PNL_TesteInjetor";
            this.PNL_TesteInjetor.Size = new Size(999, 509);
            this.PNL_TesteInjetor.TabIndex = 12;
            this.PNL_TesteInjetor.Visible = false;

            this.label31.Font = new Font("Microsoft Sans Serif", 30.25f, FontStyle.Bold);
            this.label31.Location = new Point(4, 4);
            this.label31.Name = "label31";
            this.label31.Size = new Size(990, 58);
            this.label31.TabIndex = 3;
            this.label31.Tag = "Translate";
            this.label31.Text = "Injetor";
            this.label31.TextAlign = ContentAlignment.MiddleCenter;

            this.LBL_CorrInjetor.AutoSize = true;
            this.LBL_CorrInjetor.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_CorrInjetor.Location = new Point(8, 470);
            this.LBL_CorrInjetor.Name = "LBL_CorrInjetor";
            this.LBL_CorrInjetor.Size = new Size(143, 26);
            this.LBL_CorrInjetor.TabIndex = 2;
            this.LBL_CorrInjetor.Tag = "Translate";
            this.LBL_CorrInjetor.Text = "Corrente (A):";

            this.label30.AutoSize = true;
            this.label30.Font = new Font("Microsoft Sans Serif", 12.25f);
            this.label30.Location = new Point(545, 484);
            this.label30.Name = "label30";
            this.label30.Size = new Size(376, 20);
            this.label30.TabIndex = 1;
            this.label30.Tag = "Translate";
            this.label30.Text = "Leia as instruções antes de realizar os testes.";

            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea6 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend6 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();

            chartArea6.Name = "ChartArea1";
            this.CHART_Injetor.ChartAreas.Add(chartArea6);
            legend6.Name = "Legend1";
            this.CHART_Injetor.Legends.Add(legend6);
            this.CHART_Injetor.Location = new Point(45, 64);
            this.CHART_Injetor.Name = "CHART_Injetor";
            series6.ChartArea = "ChartArea1";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series6.Legend = "Legend1";
            series6.Name = "Series1";
            this.CHART_Injetor.Series.Add(series6);
            this.CHART_Injetor.Size = new Size(945, 392);
            this.CHART_Injetor.TabIndex = 0;
            this.CHART_Injetor.Text = "chart6";

            this.PNL_TesteCircAr.BackColor = Color.DarkSeaGreen;
            this.PNL_TesteCircAr.Controls.Add(this.LBL_TitleCircAr);
            this.PNL_TesteCircAr.Controls.Add(this.LBL_CorrCircAr);
            this.PNL_TesteCircAr.Controls.Add(this.label9);
            this.PNL_TesteCircAr.Controls.Add(this.CHART_CircAr);
            this.PNL_TesteCircAr.Location = new Point(257, 73);
            this.PNL_TesteCircAr.Name = "PNL_TesteCircAr";
            this.PNL_TesteCircAr.Size = new Size(999, 509);
            this.PNL_TesteCircAr.TabIndex = 11;

            this.LBL_TitleCircAr.Font = new Font("Microsoft Sans Serif", 30.25f, FontStyle.Bold);
            this.LBL_TitleCircAr.Location = new Point(4, 4);
            this.LBL_TitleCircAr.Name = "LBL_TitleCircAr";
            this.LBL_TitleCircAr.Size = new Size(990, 58);
            this.LBL_TitleCircAr.TabIndex = 3;
            this.LBL_TitleCircAr.Tag = "Translate";
            this.LBL_TitleCircAr.Text = "Válvula 4x2";
            this.LBL_TitleCircAr.TextAlign = ContentAlignment.MiddleCenter;

            this.LBL_CorrCircAr.AutoSize = true;
            this.LBL_CorrCircAr.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_CorrCircAr.Location = new Point(8, 470);
            this.LBL_CorrCircAr.Name = "LBL_CorrCircAr";
            this.LBL_CorrCircAr.Size = new Size(143, 26);
            this.LBL_CorrCircAr.TabIndex = 2;
            this.LBL_CorrCircAr.Tag = "Translate";
            this.LBL_CorrCircAr.Text = "Corrente (A):";

            this.label9.AutoSize = true;
            this.label9.Font = new Font("Microsoft Sans Serif", 12.25f);
            this.label9.Location = new Point(545, 484);
            this.label9.Name = "label9";
            this.label9.Size = new Size(376, 20);
            this.label9.TabIndex = 1;
            this.label9.Tag = "Translate";
            this.label9.Text = "Leia as instruções antes de realizar os testes.";

            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea7 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend7 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();

            chartArea7.Name = "ChartArea1";
            this.CHART_CircAr.ChartAreas.Add(chartArea7);
            legend7.Name = "Legend1";
            this.CHART_CircAr.Legends.Add(legend7);
            this.CHART_CircAr.Location = new Point(45, 64);
            this.CHART_CircAr.Name = "CHART_CircAr";
            series7.ChartArea = "ChartArea1";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series7.Legend = "Legend1";
            series7.Name = "Series1";
            this.CHART_CircAr.Series.Add(series7);
            this.CHART_CircAr.Size = new Size(945, 392);
            this.CHART_CircAr.TabIndex = 0;
            this.CHART_CircAr.Text = "chart7";

            this.PNL_TesteVariPress.BackColor = Color.DarkSeaGreen;
            this.PNL_TesteVariPress.Controls.Add(this.label29);
            this.PNL_TesteVariPress.Controls.Add(this.aGauge1);
            this.PNL_TesteVariPress.Controls.Add(this.label19);
            this.PNL_TesteVariPress.Controls.Add(this.label16);
            this.PNL_TesteVariPress.Controls.Add(this.label17);
            this.PNL_TesteVariPress.Controls.Add(this.label18);
            this.PNL_TesteVariPress.Controls.Add(this.label25);
            this.PNL_TesteVariPress.Controls.Add(this.label27);
            this.PNL_TesteVariPress.Controls.Add(this.label10);
            this.PNL_TesteVariPress.Controls.Add(this.chart1);
            this.PNL_TesteVariPress.Location = new Point(257, 73);
            this.PNL_TesteVariPress.Name = "PNL_TesteVariPress";
            this.PNL_TesteVariPress.Size = new Size(999, 509);
            this.PNL_TesteVariPress.TabIndex = 10;
            this.PNL_TesteVariPress.Visible = false;

            this.label29.Font = new Font("Microsoft Sans Serif", 30.25f, FontStyle.Bold);
            this.label29.Location = new Point(4, 4);
            this.label29.Name = "label29";
            this.label29.Size = new Size(990, 58);
            this.label29.TabIndex = 9;
            this.label29.Tag = "Translate";
            this.label29.Text = "Variação de pressão";
            this.label29.TextAlign = ContentAlignment.MiddleCenter;

            this.aGauge1.BaseArcColor = Color.Gray;
            this.aGauge1.BaseArcRadius = 80;
            this.aGauge1.BaseArcStart = 135;
            this.aGauge1.BaseArcSweep = 270;
            this.aGauge1.BaseArcWidth = 2;
            this.aGauge1.GaugeAutoSize = false;
            this.aGauge1.Location = new Point(10, 64);
            this.aGauge1.MaxValue = 10F;
            this.aGauge1.MinValue = 0F;
            this.aGauge1.Name = "aGauge1";
            this.aGauge1.NeedleColor1 = AGaugeNeedleColor.Gray;
            this.aGauge1.NeedleColor2 = Color.DimGray;
            this.aGauge1.NeedleRadius = 80;
            this.aGauge1.NeedleType = NeedleType.Advance;
            this.aGauge1.NeedleWidth = 2;
            this.aGauge1.ScaleLinesInterColor = Color.Black;
            this.aGauge1.ScaleLinesInterInnerRadius = 73;
            this.aGauge1.ScaleLinesInterOuterRadius = 80;
            this.aGauge1.ScaleLinesInterWidth = 1;
            this.aGauge1.ScaleLinesMajorColor = Color.Black;
            this.aGauge1.ScaleLinesMajorInnerRadius = 70;
            this.aGauge1.ScaleLinesMajorOuterRadius = 80;
            this.aGauge1.ScaleLinesMajorStepValue = 10F;
            this.aGauge1.ScaleLinesMajorWidth = 2;
            this.aGauge1.ScaleLinesMinorColor = Color.Gray;
            this.aGauge1.ScaleLinesMinorInnerRadius = 75;
            this.aGauge1.ScaleLinesMinorOuterRadius = 80;
            this.aGauge1.ScaleLinesMinorTicks = 9;
            this.aGauge1.ScaleLinesMinorWidth = 1;
            this.aGauge1.ScaleNumbersColor = Color.Black;
            this.aGauge1.ScaleNumbersFormat = null;
            this.aGauge1.ScaleNumbersRadius = 95;
            this.aGauge1.ScaleNumbersRotation = 0;
            this.aGauge1.ScaleNumbersStartScaleLine = 0;
            this.aGauge1.ScaleNumbersStepScaleLines = 1;
            this.aGauge1.Size = new Size(205, 198);
            this.aGauge1.TabIndex = 8;
            this.aGauge1.Text = "aGauge1";
            this.aGauge1.Value = 0F;

            this.label19.AutoSize = true;
            this.label19.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.label19.Location = new Point(8, 268);
            this.label19.Name = "label19";
            this.label19.Size = new Size(154, 26);
            this.label19.TabIndex = 7;
            this.label19.Tag = "Translate";
            this.label19.Text = "Pressão (bar):";

            this.label16.AutoSize = true;
            this.label16.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.label16.Location = new Point(8, 298);
            this.label16.Name = "label16";
            this.label16.Size = new Size(176, 26);
            this.label16.TabIndex = 6;
            this.label16.Tag = "Translate";
            this.label16.Text = "Pressão Inicial:";

            this.label17.AutoSize = true;
            this.label17.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.label17.Location = new Point(8, 328);
            this.label17.Name = "label17";
            this.label17.Size = new Size(154, 26);
            this.label17.TabIndex = 5;
            this.label17.Tag = "Translate";
            this.label17.Text = "Pressão Final:";

            this.label18.AutoSize = true;
            this.label18.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.label18.Location = new Point(8, 358);
            this.label18.Name = "label18";
            this.label18.Size = new Size(231, 26);
            this.label18.TabIndex = 4;
            this.label18.Tag = "Translate";
            this.label18.Text = "Diferença de pressão:";

            this.label25.AutoSize = true;
            this.label25.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.label25.Location = new Point(8, 388);
            this.label25.Name = "label25";
            this.label25.Size = new Size(88, 26);
            this.label25.TabIndex = 3;
            this.label25.Tag = "Translate";
            this.label25.Text = "Rotação:";

            this.label27.AutoSize = true;
            this.label27.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.label27.Location = new Point(8, 418);
            this.label27.Name = "label27";
            this.label27.Size = new Size(143, 26);
            this.label27.TabIndex = 2;
            this.label27.Tag = "Translate";
            this.label27.Text = "Corrente (A):";

            this.label10.AutoSize = true;
            this.label10.Font = new Font("Microsoft Sans Serif", 12.25f);
            this.label10.Location = new Point(545, 484);
            this.label10.Name = "label10";
            this.label10.Size = new Size(376, 20);
            this.label10.TabIndex = 1;
            this.label10.Tag = "Translate";
            this.label10.Text = "Leia as instruções antes de realizar os testes.";

            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea8 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend8 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();

            chartArea8.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea8);
            legend8.Name = "Legend1";
            this.chart1.Legends.Add(legend8);
            this.chart1.Location = new Point(300, 64);
            this.chart1.Name = "chart1";
            series8.ChartArea = "ChartArea1";
            series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series8.Legend = "Legend1";
            series8.Name = "Series1";
            this.chart1.Series.Add(series8);
            this.chart1.Size = new Size(690, 392);
            this.chart1.TabIndex = 0;
            this.chart1.Text = "chart8";

            this.PNL_TesteEscorvaSist.BackColor = Color.DarkSeaGreen;
            this.PNL_TesteEscorvaSist.Controls.Add(this.label24);
            this.PNL_TesteEscorvaSist.Controls.Add(this.LBL_CorrEscSis);
            this.PNL_TesteEscorvaSist.Controls.Add(this.LBL_RotEscSis);
            this.PNL_TesteEscorvaSist.Controls.Add(this.label11);
            this.PNL_TesteEscorvaSist.Controls.Add(this.CHART_EscSist);
            this.PNL_TesteEscorvaSist.Location = new Point(257, 73);
            this.PNL_TesteEscorvaSist.Name = "PNL_TesteEscorvaSist";
            this.PNL_TesteEscorvaSist.Size = new Size(999, 509);
            this.PNL_TesteEscorvaSist.TabIndex = 9;

            this.label24.Font = new Font("Microsoft Sans Serif", 30.25f, FontStyle.Bold);
            this.label24.Location = new Point(4, 4);
            this.label24.Name = "label24";
            this.label24.Size = new Size(990, 58);
            this.label24.TabIndex = 4;
            this.label24.Tag = "Translate";
            this.label24.Text = "Escorva do Sistema";
            this.label24.TextAlign = ContentAlignment.MiddleCenter;

            this.LBL_CorrEscSis.AutoSize = true;
            this.LBL_CorrEscSis.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_CorrEscSis.Location = new Point(8, 268);
            this.LBL_CorrEscSis.Name = "LBL_CorrEscSis";
            this.LBL_CorrEscSis.Size = new Size(143, 26);
            this.LBL_CorrEscSis.TabIndex = 3;
            this.LBL_CorrEscSis.Tag = "Translate";
            this.LBL_CorrEscSis.Text = "Corrente (A):";

            this.LBL_RotEscSis.AutoSize = true;
            this.LBL_RotEscSis.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_RotEscSis.Location = new Point(8, 298);
            this.LBL_RotEscSis.Name = "LBL_RotEscSis";
            this.LBL_RotEscSis.Size = new Size(88, 26);
            this.LBL_RotEscSis.TabIndex = 2;
            this.LBL_RotEscSis.Tag = "Translate";
            this.LBL_RotEscSis.Text = "Rotação:";

            this.label11.AutoSize = true;
            this.label11.Font = new Font("Microsoft Sans Serif", 12.25f);
            this.label11.Location = new Point(545, 484);
            this.label11.Name = "label11";
            this.label11.Size = new Size(376, 20);
            this.label11.TabIndex = 1;
            this.label11.Tag = "Translate";
            this.label11.Text = "Leia as instruções antes de realizar os testes.";

            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea9 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend9 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series9 = new System.Windows.Forms.DataVisualization.Charting.Series();

            chartArea9.Name = "ChartArea1";
            this.CHART_EscSist.ChartAreas.Add(chartArea9);
            legend9.Name = "Legend1";
            this.CHART_EscSist.Legends.Add(legend9);
            this.CHART_EscSist.Location = new Point(300, 64);
            this.CHART_EscSist.Name = "CHART_EscSist";
            series9.ChartArea = "ChartArea1";
            series9.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series9.Legend = "Legend1";
            series9.Name = "Series1";
            this.CHART_EscSist.Series.Add(series9);
            this.CHART_EscSist.Size = new Size(690, 392);
            this.CHART_EscSist.TabIndex = 0;
            this.CHART_EscSist.Text = "chart9";

            this.PNL_TesteSensor.BackColor = Color.DarkSeaGreen;
            this.PNL_TesteSensor.Controls.Add(this.label23);
            this.PNL_TesteSensor.Controls.Add(this.LBL_TensaoBateria);
            this.PNL_TesteSensor.Controls.Add(this.LBL_TempCata);
            this.PNL_TesteSensor.Controls.Add(this.LBL_Temp_ARLA);
            this.PNL_TesteSensor.Controls.Add(this.LBL_TempTanque);
            this.PNL_TesteSensor.Controls.Add(this.LBL_TempTanqueV);
            this.PNL_TesteSensor.Controls.Add(this.LBL_NivelARLA);
            this.PNL_TesteSensor.Controls.Add(this.label15);
            this.PNL_TesteSensor.Controls.Add(this.label14);
            this.PNL_TesteSensor.Controls.Add(this.CHART_Sensores);
            this.PNL_TesteSensor.Location = new Point(257, 73);
            this.PNL_TesteSensor.Name = "PNL_TesteSensor";
            this.PNL_TesteSensor.Size = new Size(999, 509);
            this.PNL_TesteSensor.TabIndex = 8;

            this.label23.Font = new Font("Microsoft Sans Serif", 30.25f, FontStyle.Bold);
            this.label23.Location = new Point(4, 4);
            this.label23.Name = "label23";
            this.label23.Size = new Size(990, 58);
            this.label23.TabIndex = 9;
            this.label23.Tag = "Translate";
            this.label23.Text = "Sensores";
            this.label23.TextAlign = ContentAlignment.MiddleCenter;

            this.LBL_TensaoBateria.AutoSize = true;
            this.LBL_TensaoBateria.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_TensaoBateria.Location = new Point(8, 90);
            this.LBL_TensaoBateria.Name = "LBL_TensaoBateria";
            this.LBL_TensaoBateria.Size = new Size(242, 26);
            this.LBL_TensaoBateria.TabIndex = 8;
            this.LBL_TensaoBateria.Tag = "Translate";
            this.LBL_TensaoBateria.Text = "Tensão da Bateria (V):";

            this.LBL_TempCata.AutoSize = true;
            this.LBL_TempCata.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_TempCata.Location = new Point(8, 120);
            this.LBL_TempCata.Name = "LBL_TempCata";
            this.LBL_TempCata.Size = new Size(352, 26);
            this.LBL_TempCata.TabIndex = 7;
            this.LBL_TempCata.Tag = "Translate";
            this.LBL_TempCata.Text = "Temperatura do catalisador (°C):";

            this.LBL_Temp_ARLA.AutoSize = true;
            this.LBL_Temp_ARLA.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_Temp_ARLA.Location = new Point(8, 150);
            this.LBL_Temp_ARLA.Name = "LBL_Temp_ARLA";
            this.LBL_Temp_ARLA.Size = new Size(363, 26);
            this.LBL_Temp_ARLA.TabIndex = 6;
            this.LBL_Temp_ARLA.Tag = "Translate";
            this.LBL_Temp_ARLA.Text = "Temperatura do ARLA interno (°C):";

            this.LBL_TempTanque.AutoSize = true;
            this.LBL_TempTanque.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_TempTanque.Location = new Point(8, 180);
            this.LBL_TempTanque.Name = "LBL_TempTanque";
            this.LBL_TempTanque.Size = new Size(99, 26);
            this.LBL_TempTanque.TabIndex = 5;
            this.LBL_TempTanque.Text = "<ignorar>";
            this.LBL_TempTanque.Visible = false;

            this.LBL_TempTanqueV.AutoSize = true;
            this.LBL_TempTanqueV.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_TempTanqueV.Location = new Point(8, 210);
            this.LBL_TempTanqueV.Name = "LBL_TempTanqueV";
            this.LBL_TempTanqueV.Size = new Size(99, 26);
            this.LBL_TempTanqueV.TabIndex = 4;
            this.LBL_TempTanqueV.Text = "<ignorar>";
            this.LBL_TempTanqueV.Visible = false;

            this.LBL_NivelARLA.AutoSize = true;
            this.LBL_NivelARLA.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_NivelARLA.Location = new Point(8, 240);
            this.LBL_NivelARLA.Name = "LBL_NivelARLA";
            this.LBL_NivelARLA.Size = new Size(99, 26);
            this.LBL_NivelARLA.TabIndex = 3;
            this.LBL_NivelARLA.Text = "<ignorar>";
            this.LBL_NivelARLA.Visible = false;

            this.label15.AutoSize = true;
            this.label15.Font = new Font("Microsoft Sans Serif", 12.25f);
            this.label15.Location = new Point(8, 484);
            this.label15.Name = "label15";
            this.label15.Size = new Size(384, 20);
            this.label15.TabIndex = 2;
            this.label15.Tag = "Translate";
            this.label15.Text = "Para variar os sensores atue nos potenciômetros.";

            this.label14.AutoSize = true;
            this.label14.Font = new Font("Microsoft Sans Serif", 12.25f);
            this.label14.Location = new Point(545, 484);
            this.label14.Name = "label14";
            this.label14.Size = new Size(376, 20);
            this.label14.TabIndex = 1;
            this.label14.Tag = "Translate";
            this.label14.Text = "Leia as instruções antes de realizar os testes.";

            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea10 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend10 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series10 = new System.Windows.Forms.DataVisualization.Charting.Series();

            chartArea10.Name = "ChartArea1";
            this.CHART_Sensores.ChartAreas.Add(chartArea10);
            legend10.Name = "Legend1";
            this.CHART_Sensores.Legends.Add(legend10);
            this.CHART_Sensores.Location = new Point(500, 64);
            this.CHART_Sensores.Name = "CHART_Sensores";
            series10.ChartArea = "ChartArea1";
            series10.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series10.Legend = "Legend1";
            series10.Name = "Series1";
            this.CHART_Sensores.Series.Add(series10);
            this.CHART_Sensores.Size = new Size(490, 392);
            this.CHART_Sensores.TabIndex = 0;
            this.CHART_Sensores.Text = "chart10";
            this.CHART_Sensores.Visible = false;

            this.PNL_TesteFalhas.BackColor = Color.DarkSeaGreen;
            this.PNL_TesteFalhas.Controls.Add(this.LBL_StaticFalhas);
            this.PNL_TesteFalhas.Controls.Add(this.panel4);
            this.PNL_TesteFalhas.Controls.Add(this.label5);
            this.PNL_TesteFalhas.Location = new Point(257, 73);
            this.PNL_TesteFalhas.Name = "PNL_TesteFalhas";
            this.PNL_TesteFalhas.Size = new Size(999, 509);
            this.PNL_TesteFalhas.TabIndex = 7;

            this.LBL_StaticFalhas.Font = new Font("Microsoft Sans Serif", 30.25f, FontStyle.Bold);
            this.LBL_StaticFalhas.Location = new Point(4, 4);
            this.LBL_StaticFalhas.Name = "LBL_StaticFalhas";
            this.LBL_StaticFalhas.Size = new Size(990, 58);
            this.LBL_StaticFalhas.TabIndex = 2;
            this.LBL_StaticFalhas.Tag = "Translate";
            this.LBL_StaticFalhas.Text = "Falhas";
            this.LBL_StaticFalhas.TextAlign = ContentAlignment.MiddleCenter;

            this.panel4.BackColor = Color.Black;
            this.panel4.Controls.Add(this.LBL_Falha);
            this.panel4.Location = new Point(165, 66);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(670, 317);
            this.panel4.TabIndex = 1;

            this.LBL_Falha.AutoSize = true;
            this.LBL_Falha.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_Falha.Location = new Point(9, 5);
            this.LBL_Falha.Name = "LBL_Falha";
            this.LBL_Falha.Size = new Size(10, 26);
            this.LBL_Falha.TabIndex = 0;
            this.LBL_Falha.Text = "";

            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 12.25f);
            this.label5.Location = new Point(545, 484);
            this.label5.Name = "label5";
            this.label5.Size = new Size(376, 20);
            this.label5.TabIndex = 0;
            this.label5.Tag = "Translate";
            this.label5.Text = "Leia as instruções antes de realizar os testes.";

            this.PNL_TesteCompleto.BackColor = Color.DarkSeaGreen;
            this.PNL_TesteCompleto.Controls.Add(this.LBL_TitleTesteCompleto);
            this.PNL_TesteCompleto.Controls.Add(this.LBL_PressaoBomba);
            this.PNL_TesteCompleto.Controls.Add(this.LBL_CORRENTE);
            this.PNL_TesteCompleto.Controls.Add(this.LBL_PWMBomba);
            this.PNL_TesteCompleto.Controls.Add(this.LBL_INJETOR);
            this.PNL_TesteCompleto.Controls.Add(this.LBL_Valvula4x2);
            this.PNL_TesteCompleto.Controls.Add(this.label4);
            this.PNL_TesteCompleto.Controls.Add(this.CHART_TesteCompleto);
            this.PNL_TesteCompleto.Location = new Point(257, 73);
            this.PNL_TesteCompleto.Name = "PNL_TesteCompleto";
            this.PNL_TesteCompleto.Size = new Size(999, 509);
            this.PNL_TesteCompleto.TabIndex = 6;
            this.PNL_TesteCompleto.Visible = false;

            this.LBL_TitleTesteCompleto.Font = new Font("Microsoft Sans Serif", 30.25f, FontStyle.Bold);
            this.LBL_TitleTesteCompleto.Location = new Point(4, 4);
            this.LBL_TitleTesteCompleto.Name = "LBL_TitleTesteCompleto";
            this.LBL_TitleTesteCompleto.Size = new Size(990, 58);
            this.LBL_TitleTesteCompleto.TabIndex = 7;
            this.LBL_TitleTesteCompleto.Tag = "Translate";
            this.LBL_TitleTesteCompleto.Text = "Teste Completo";
            this.LBL_TitleTesteCompleto.TextAlign = ContentAlignment.MiddleCenter;

            this.LBL_PressaoBomba.AutoSize = true;
            this.LBL_PressaoBomba.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_PressaoBomba.Location = new Point(8, 90);
            this.LBL_PressaoBomba.Name = "LBL_PressaoBomba";
            this.LBL_PressaoBomba.Size = new Size(187, 26);
            this.LBL_PressaoBomba.TabIndex = 6;
            this.LBL_PressaoBomba.Tag = "Translate";
            this.LBL_PressaoBomba.Text = "Pressão da Bomba:";

            this.LBL_CORRENTE.AutoSize = true;
            this.LBL_CORRENTE.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_CORRENTE.Location = new Point(8, 120);
            this.LBL_CORRENTE.Name = "LBL_CORRENTE";
            this.LBL_CORRENTE.Size = new Size(143, 26);
            this.LBL_CORRENTE.TabIndex = 5;
            this.LBL_CORRENTE.Tag = "Translate";
            this.LBL_CORRENTE.Text = "Corrente (A):";

            this.LBL_PWMBomba.AutoSize = true;
            this.LBL_PWMBomba.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_PWMBomba.Location = new Point(8, 150);
            this.LBL_PWMBomba.Name = "LBL_PWMBomba";
            this.LBL_PWMBomba.Size = new Size(143, 26);
            this.LBL_PWMBomba.TabIndex = 4;
            this.LBL_PWMBomba.Tag = "Translate";
            this.LBL_PWMBomba.Text = "PWM da Bomba:";

            this.LBL_INJETOR.AutoSize = true;
            this.LBL_INJETOR.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_INJETOR.Location = new Point(8, 180);
            this.LBL_INJETOR.Name = "LBL_INJETOR";
            this.LBL_INJETOR.Size = new Size(88, 26);
            this.LBL_INJETOR.TabIndex = 3;
            this.LBL_INJETOR.Tag = "Translate";
            this.LBL_INJETOR.Text = "Injetor:";

            this.LBL_Valvula4x2.AutoSize = true;
            this.LBL_Valvula4x2.Font = new Font("Microsoft Sans Serif", 16.25f);
            this.LBL_Valvula4x2.Location = new Point(8, 210);
            this.LBL_Valvula4x2.Name = "LBL_Valvula4x2";
            this.LBL_Valvula4x2.Size = new Size(132, 26);
            this.LBL_Valvula4x2.TabIndex = 2;
            this.LBL_Valvula4x2.Tag = "Translate";
            this.LBL_Valvula4x2.Text = "Válvula 4x2:";

            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 12.25f);
            this.label4.Location = new Point(545, 484);
            this.label4.Name = "label4";
            this.label4.Size = new Size(376, 20);
            this.label4.TabIndex = 1;
            this.label4.Tag = "Translate";
            this.label4.Text = "Leia as instruções antes de realizar os testes.";

            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea11 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend11 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series11 = new System.Windows.Forms.DataVisualization.Charting.Series();

            chartArea11.Name = "ChartArea1";
            this.CHART_TesteCompleto.ChartAreas.Add(chartArea11);
            legend11.Name = "Legend1";
            this.CHART_TesteCompleto.Legends.Add(legend11);
            this.CHART_TesteCompleto.Location = new Point(400, 64);
            this.CHART_TesteCompleto.Name = "CHART_TesteCompleto";
            series11.ChartArea = "ChartArea1";
            series11.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series11.Legend = "Legend1";
            series11.Name = "Series1";
            this.CHART_TesteCompleto.Series.Add(series11);
            this.CHART_TesteCompleto.Size = new Size(590, 392);
            this.CHART_TesteCompleto.TabIndex = 0;
            this.CHART_TesteCompleto.Text = "chart11";

            this.PNLTesteAtual.BackColor = Color.DarkSeaGreen;
            this.PNLTesteAtual.Location = new Point(257, 73);
            this.PNLTesteAtual.Name = "PNLTesteAtual";
            this.PNLTesteAtual.Size = new Size(999, 509);
            this.PNLTesteAtual.TabIndex = 5;
            this.PNLTesteAtual.Visible = false;

            this.panel2.BackColor = Color.DarkSeaGreen;
            this.panel2.Controls.Add(this.BTN_Ger_Relatorio);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.BTN_TesteStartStop);
            this.panel2.Controls.Add(this.BTN_Info);
            this.panel2.Location = new Point(257, 586);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1002, 56);
            this.panel2.TabIndex = 4;

            this.BTN_Ger_Relatorio.Font = new Font("Microsoft Sans Serif", 12.25f, FontStyle.Bold);
            this.BTN_Ger_Relatorio.Location = new Point(4, 4);
            this.BTN_Ger_Relatorio.Name = "BTN_Ger_Relatorio";
            this.BTN_Ger_Relatorio.Size = new Size(230, 48);
            this.BTN_Ger_Relatorio.TabIndex = 3;
            this.BTN_Ger_Relatorio.Tag = "Translate";
            this.BTN_Ger_Relatorio.Text = "Iniciar Relatório";
            this.BTN_Ger_Relatorio.UseVisualStyleBackColor = true;
            this.BTN_Ger_Relatorio.Click += new EventHandler(this.BTN_Ger_Relatorio_Click);

            this.label2.AutoSize = true;
            this.label2.Location = new Point(8, 26);
            this.label2.Name = "label2";
            this.label2.Size = new Size(10, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "";

            this.BTN_TesteStartStop.Font = new Font("Microsoft Sans Serif", 20.25f, FontStyle.Bold);
            this.BTN_TesteStartStop.ForeColor = SystemColors.ControlText;
            this.BTN_TesteStartStop.Location = new Point(240, 4);
            this.BTN_TesteStartStop.Name = "BTN_TesteStartStop";
            this.BTN_TesteStartStop.Size = new Size(555, 48);
            this.BTN_TesteStartStop.TabIndex = 1;
            this.BTN_TesteStartStop.Tag = "Translate";
            this.BTN_TesteStartStop.Text = "Iniciar";
            this.BTN_TesteStartStop.UseVisualStyleBackColor = true;
            this.BTN_TesteStartStop.Click += new EventHandler(this.BTN_TesteStartStop_Click);

            this.BTN_Info.Font = new Font("Microsoft Sans Serif", 12.25f, FontStyle.Bold);
            this.BTN_Info.Location = new Point(838, 4);
            this.BTN_Info.Name = "BTN_Info";
            this.BTN_Info.Size = new Size(161, 48);
            this.BTN_Info.TabIndex = 0;
            this.BTN_Info.Tag = "Translate";
            this.BTN_Info.Text = "Instruções";
            this.BTN_Info.UseVisualStyleBackColor = true;
            this.BTN_Info.Click += new EventHandler(this.BTN_Info_Click);

            this.BTN_Exit.BackColor = Color.Coral;
            this.BTN_Exit.Font = new Font("Microsoft Sans Serif", 16.25f, FontStyle.Bold);
            this.BTN_Exit.Location = new Point(10, 587);
            this.BTN_Exit.Name = "BTN_Exit";
            this.BTN_Exit.Size = new Size(243, 55);
            this.BTN_Exit.TabIndex = 3;
            this.BTN_Exit.Tag = "Translate";
            this.BTN_Exit.Text = "VOLTAR";
            this.BTN_Exit.UseVisualStyleBackColor = false;
            this.BTN_Exit.Click += new EventHandler(this.BTN_Exit_Click_1);

            this.PNL_ConecStatus.BackColor = Color.LightCoral;
            this.PNL_ConecStatus.Controls.Add(this.CBx_SerialList);
            this.PNL_ConecStatus.Controls.Add(this.BTN_Conction);
            this.PNL_ConecStatus.Controls.Add(this.BTN_SerialList);
            this.PNL_ConecStatus.Controls.Add(this.LBL_ConecStatus);
            this.PNL_ConecStatus.Location = new Point(10, 646);
            this.PNL_ConecStatus.Name = "PNL_ConecStatus";
            this.PNL_ConecStatus.Size = new Size(1249, 36);
            this.PNL_ConecStatus.TabIndex = 2;

            this.CBx_SerialList.FormattingEnabled = true;
            this.CBx_SerialList.Location = new Point(15, 6);
            this.CBx_SerialList.Name = "CBx_SerialList";
            this.CBx_SerialList.Size = new Size(160, 24);
            this.CBx_SerialList.TabIndex = 3;

            this.BTN_Conction.Location = new Point(188, 4);
            this.BTN_Conction.Name = "BTN_Conction";
            this.BTN_Conction.Size = new Size(163, 28);
            this.BTN_Conction.TabIndex = 2;
            this.BTN_Conction.Tag = "Translate";
            this.BTN_Conction.Text = "Conectar";
            this.BTN_Conction.UseVisualStyleBackColor = true;
            this.BTN_Conction.Click += new EventHandler(this.BTN_Conction_Click);

            this.BTN_SerialList.Location = new Point(355, 4);
            this.BTN_SerialList.Name = "BTN_SerialList";
            this.BTN_SerialList.Size = new Size(161, 28);
            this.BTN_SerialList.TabIndex = 1;
            this.BTN_SerialList.Tag = "Translate";
            this.BTN_SerialList.Text = "Listar Serial";
            this.BTN_SerialList.UseVisualStyleBackColor = true;
            this.BTN_SerialList.Click += new EventHandler(this.BTN_SerialList_Click);

            this.LBL_ConecStatus.AutoSize = true;
            this.LBL_ConecStatus.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            this.LBL_ConecStatus.Location = new Point(652, 11);
            this.LBL_ConecStatus.Name = "LBL_ConecStatus";
            this.LBL_ConecStatus.Size = new Size(198, 13);
            this.LBL_ConecStatus.TabIndex = 0;
            this.LBL_ConecStatus.Tag = "Translate";
            this.LBL_ConecStatus.Text = "Sem comunicação com o Pump Tester";

            this.panel1.BackColor = Color.DarkSeaGreen;
            this.panel1.Controls.Add(this.BTN_TesteEscorvaBomba);
            this.panel1.Controls.Add(this.BTN_TesteIdentificacao);
            this.panel1.Controls.Add(this.BTN_TesteDesempenho);
            this.panel1.Controls.Add(this.BTN_TesteDosagemBaixa);
            this.panel1.Controls.Add(this.BTN_TesteDosagemAlta);
            this.panel1.Controls.Add(this.BTN_TesteDrenagem);
            this.panel1.Controls.Add(this.BTN_TesteInjetor);
            this.panel1.Controls.Add(this.BTN_TesteCircAr);
            this.panel1.Controls.Add(this.BTN_TesteCalibracao);
            this.panel1.Controls.Add(this.BTN_TesteIdentif);
            this.panel1.Controls.Add(this.BTN_TesteSensores);
            this.panel1.Controls.Add(this.BTN_TesteEscorvaSistema);
            this.panel1.Controls.Add(this.BTN_TesteCompleto);
            this.panel1.Controls.Add(this.BTN_ApagarFalhas);
            this.panel1.Location = new Point(10, 73);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(243, 509);
            this.panel1.TabIndex = 1;
            this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);

            this.BTN_TesteEscorvaBomba.BackColor = Color.Yellow;
            this.BTN_TesteEscorvaBomba.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.BTN_TesteEscorvaBomba.Location = new Point(4, 7);
            this.BTN_TesteEscorvaBomba.Name = "BTN_TesteEscorvaBomba";
            this.BTN_TesteEscorvaBomba.Size = new Size(234, 43);
            this.BTN_TesteEscorvaBomba.TabIndex = 13;
            this.BTN_TesteEscorvaBomba.Tag = "Translate";
            this.BTN_TesteEscorvaBomba.Text = "ESCORVA DA BOMBA";
            this.BTN_TesteEscorvaBomba.UseVisualStyleBackColor = false;
            this.BTN_TesteEscorvaBomba.Click += new EventHandler(this.BTN_TesteEscorvaBomba_Click);

            this.BTN_TesteIdentificacao.BackColor = SystemColors.Control;
            this.BTN_TesteIdentificacao.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.BTN_TesteIdentificacao.Location = new Point(4, 57);
            this.BTN_TesteIdentificacao.Name = "BTN_TesteIdentificacao";
            this.BTN_TesteIdentificacao.Size = new Size(234, 43);
            this.BTN_TesteIdentificacao.TabIndex = 12;
            this.BTN_TesteIdentificacao.Tag = "Translate";
            this.BTN_TesteIdentificacao.Text = "IDENTIFICAÇÃO";
            this.BTN_TesteIdentificacao.UseVisualStyleBackColor = false;
            this.BTN_TesteIdentificacao.Click += new EventHandler(this.BTN_TesteIdentificacao_Click);

            this.BTN_TesteDesempenho.BackColor = SystemColors.Control;
            this.BTN_TesteDesempenho.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.BTN_TesteDesempenho.Location = new Point(4, 107);
            this.BTN_TesteDesempenho.Name = "BTN_TesteDesempenho";
            this.BTN_TesteDesempenho.Size = new Size(234, 43);
            this.BTN_TesteDesempenho.TabIndex = 11;
            this.BTN_TesteDesempenho.Tag = "Translate";
            this.BTN_TesteDesempenho.Text = "DESEMPENHO";
            this.BTN_TesteDesempenho.UseVisualStyleBackColor = false;
            this.BTN_TesteDesempenho.Click += new EventHandler(this.BTN_TesteDesempenho_Click);

            this.BTN_TesteDosagemBaixa.BackColor = SystemColors.Control;
            this.BTN_TesteDosagemBaixa.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.BTN_TesteDosagemBaixa.Location = new Point(4, 157);
            this.BTN_TesteDosagemBaixa.Name = "BTN_TesteDosagemBaixa";
            this.BTN_TesteDosagemBaixa.Size = new Size(234, 43);
            this.BTN_TesteDosagemBaixa.TabIndex = 10;
            this.BTN_TesteDosagemBaixa.Tag = "Translate";
            this.BTN_TesteDosagemBaixa.Text = "VARIAÇÃO DE PRESSÃO";
            this.BTN_TesteDosagemBaixa.UseVisualStyleBackColor = false;
            this.BTN_TesteDosagemBaixa.Click += new EventHandler(this.BTN_TesteDosagemBaixa_Click);

            this.BTN_TesteDosagemAlta.BackColor = SystemColors.Control;
            this.BTN_TesteDosagemAlta.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.BTN_TesteDosagemAlta.Location = new Point(4, 207);
            this.BTN_TesteDosagemAlta.Name = "BTN_TesteDosagemAlta";
            this.BTN_TesteDosagemAlta.Size = new Size(234, 43);
            this.BTN_TesteDosagemAlta.TabIndex = 9;
            this.BTN_TesteDosagemAlta.Tag = "Translate";
            this.BTN_TesteDosagemAlta.Text = "DOSAGEM";
            this.BTN_TesteDosagemAlta.UseVisualStyleBackColor = false;
            this.BTN_TesteDosagemAlta.Click += new EventHandler(this.BTN_TesteDosagemAlta_Click);

            this.BTN_TesteDrenagem.BackColor = SystemColors.Control;
            this.BTN_TesteDrenagem.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.BTN_TesteDrenagem.Location = new Point(4, 257);
            this.BTN_TesteDrenagem.Name = "BTN_TesteDrenagem";
            this.BTN_TesteDrenagem.Size = new Size(234, 43);
            this.BTN_TesteDrenagem.TabIndex = 8;
            this.BTN_TesteDrenagem.Tag = "Translate";
            this.BTN_TesteDrenagem.Text = "DOSAGEM FH4";
            this.BTN_TesteDrenagem.UseVisualStyleBackColor = false;
            this.BTN_TesteDrenagem.Click += new EventHandler(this.BTN_TesteDrenagem_Click);

            this.BTN_TesteInjetor.BackColor = SystemColors.Control;
            this.BTN_TesteInjetor.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.BTN_TesteInjetor.Location = new Point(4, 307);
            this.BTN_TesteInjetor.Name = "BTN_TesteInjetor";
            this.BTN_TesteInjetor.Size = new Size(234, 43);
            this.BTN_TesteInjetor.TabIndex = 7;
            this.BTN_TesteInjetor.Tag = "Translate";
            this.BTN_TesteInjetor.Text = "INJETOR";
            this.BTN_TesteInjetor.UseVisualStyleBackColor = false;
            this.BTN_TesteInjetor.Click += new EventHandler(this.BTN_TesteFalhas_Click);

            this.BTN_TesteCircAr.BackColor = SystemColors.Control;
            this.BTN_TesteCircAr.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.BTN_TesteCircAr.Location = new Point(4, 357);
            this.BTN_TesteCircAr.Name = "BTN_TesteCircAr";
            this.BTN_TesteCircAr.Size = new Size(234, 43);
            this.BTN_TesteCircAr.TabIndex = 6;
            this.BTN_TesteCircAr.Tag = "Translate";
            this.BTN_TesteCircAr.Text = "VÁLVULA 4X2";
            this.BTN_TesteCircAr.UseVisualStyleBackColor = false;
            this.BTN_TesteCircAr.Click += new EventHandler(this.BTN_TesteCircAr_Click);

            this.BTN_TesteCalibracao.BackColor = SystemColors.Control;
            this.BTN_TesteCalibracao.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.BTN_TesteCalibracao.Location = new Point(4, 407);
            this.BTN_TesteCalibracao.Name = "BTN_TesteCalibracao";
            this.BTN_TesteCalibracao.Size = new Size(234, 43);
            this.BTN_TesteCalibracao.TabIndex = 5;
            this.BTN_TesteCalibracao.Tag = "Translate";
            this.BTN_TesteCalibracao.Text = "CALIBRAÇÃO";
            this.BTN_TesteCalibracao.UseVisualStyleBackColor = false;
            this.BTN_TesteCalibracao.Click += new EventHandler(this.BTN_TesteCalibracao_Click);

            this.BTN_TesteIdentif.BackColor = SystemColors.Control;
            this.BTN_TesteIdentif.Enabled = false;
            this.BTN_TesteIdentif.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.BTN_TesteIdentif.Location = new Point(4, 457);
            this.BTN_TesteIdentif.Name = "BTN_TesteIdentif";
            this.BTN_TesteIdentif.Size = new Size(167, 25);
            this.BTN_TesteIdentif.TabIndex = 4;
            this.BTN_TesteIdentif.Text = "<ignorar>IDENTIFICAÇÃO";
            this.BTN_TesteIdentif.UseVisualStyleBackColor = false;
            this.BTN_TesteIdentif.Visible = false;
            this.BTN_TesteIdentif.Click += new EventHandler(this.BTN_TesteIdentif_Click);

            this.BTN_TesteSensores.BackColor = SystemColors.Control;
            this.BTN_TesteSensores.Enabled = false;
            this.BTN_TesteSensores.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.BTN_TesteSensores.Location = new Point(4, 461);
            this.BTN_TesteSensores.Name = "BTN_TesteSensores";
            this.BTN_TesteSensores.Size = new Size(167, 25);
            this.BTN_TesteSensores.TabIndex = 3;
            this.BTN_TesteSensores.Text = "<ignorar>SENSORES";
            this.BTN_TesteSensores.UseVisualStyleBackColor = false;
            this.BTN_TesteSensores.Visible = false;
            this.BTN_TesteSensores.Click += new EventHandler(this.BTN_TesteSensores_Click);

            this.BTN_TesteEscorvaSistema.BackColor = SystemColors.Control;
            this.BTN_TesteEscorvaSistema.Enabled = false;
            this.BTN_TesteEscorvaSistema.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.BTN_TesteEscorvaSistema.Location = new Point(4, 465);
            this.BTN_TesteEscorvaSistema.Name = "BTN_TesteEscorvaSistema";
            this.BTN_TesteEscorvaSistema.Size = new Size(167, 25);
            this.BTN_TesteEscorvaSistema.TabIndex = 2;
            this.BTN_TesteEscorvaSistema.Text = "<ignorar>ESCORVA DO SISTEMA";
            this.BTN_TesteEscorvaSistema.UseVisualStyleBackColor = false;
            this.BTN_TesteEscorvaSistema.Visible = false;
            this.BTN_TesteEscorvaSistema.Click += new EventHandler(this.BTN_TesteEscorvaSistema_Click);

            this.BTN_TesteCompleto.BackColor = SystemColors.Control;
            this.BTN_TesteCompleto.Enabled = false;
            this.BTN_TesteCompleto.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.BTN_TesteCompleto.Location = new Point(4, 469);
            this.BTN_TesteCompleto.Name = "BTN_TesteCompleto";
            this.BTN_TesteCompleto.Size = new Size(167, 25);
            this.BTN_TesteCompleto.TabIndex = 1;
            this.BTN_TesteCompleto.Text = "<ignorar>TESTE COMPLETO";
            this.BTN_TesteCompleto.UseVisualStyleBackColor = false;
            this.BTN_TesteCompleto.Visible = false;

            this.BTN_ApagarFalhas.BackColor = SystemColors.Control;
            this.BTN_ApagarFalhas.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.BTN_ApagarFalhas.Location = new Point(4, 457);
            this.BTN_ApagarFalhas.Name = "BTN_ApagarFalhas";
            this.BTN_ApagarFalhas.Size = new Size(234, 43);
            this.BTN_ApagarFalhas.TabIndex = 0;
            this.BTN_ApagarFalhas.Tag = "Translate";
            this.BTN_ApagarFalhas.Text = "APAGAR FALHAS";
            this.BTN_ApagarFalhas.UseVisualStyleBackColor = false;
            this.BTN_ApagarFalhas.Click += new EventHandler(this.BTN_ApagarFalhas_Click);

            this.panel3.BackColor = Color.LightGreen;
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.LBL_Pump_Title);
            this.panel3.Controls.Add(this.listBox1);
            this.panel3.Location = new Point(10, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(1249, 64);
            this.panel3.TabIndex = 0;

            this.panel5.BackColor = Color.GhostWhite;
            this.panel5.Controls.Add(this.pictureBox1);
            this.panel5.Location = new Point(5, 2);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(262, 60);
            this.panel5.TabIndex = 2;

            this.pictureBox1.BackColor = Color.GhostWhite;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox1.Location = new Point(39, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(185, 52);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;

            this.LBL_Pump_Title.Font = new Font("Microsoft Sans Serif", 36.25f, FontStyle.Bold);
            this.LBL_Pump_Title.ForeColor = Color.Black;
            this.LBL_Pump_Title.Location = new Point(270, 2);
            this.LBL_Pump_Title.Name = "LBL_Pump_Title";
            this.LBL_Pump_Title.Size = new Size(975, 60);
            this.LBL_Pump_Title.TabIndex = 1;
            this.LBL_Pump_Title.Text = "Denox 2.2 EVO";
            this.LBL_Pump_Title.TextAlign = ContentAlignment.MiddleCenter;
            this.LBL_Pump_Title.Click += new EventHandler(this.LBL_Pump_Title_Click);

            this.listBox1.Enabled = false;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new Point(284, 14);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(67, 4);
            this.listBox1.TabIndex = 0;
            this.listBox1.Visible = false;

            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(0, 64, 0);
            this.ClientSize = new Size(1266, 688);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.PNL_TesteEscorvaBomba);
            this.Controls.Add(this.PNL_TesteIdentificacao);
            this.Controls.Add(this.PNL_TesteDesempenho);
            this.Controls.Add(this.PNL_TesteDosagemBaixa);
            this.Controls.Add(this.PNL_TesteDosagemAlta);
            this.Controls.Add(this.PNL_TesteDrenagem);
            this.Controls.Add(this.PNL_TesteInjetor);
            this.Controls.Add(this.PNL_TesteCircAr);
            this.Controls.Add(this.PNL_TesteVariPress);
            this.Controls.Add(this.PNL_TesteEscorvaSist);
            this.Controls.Add(this.PNL_TesteSensor);
            this.Controls.Add(this.PNL_TesteFalhas);
            this.Controls.Add(this.PNL_TesteCompleto);
            this.Controls.Add(this.PNLTesteAtual);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.BTN_Exit);
            this.Controls.Add(this.PNL_ConecStatus);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Name = "FormBombaDenox22EVO";
            this.Text = "Denox 2.2 EVO";
            this.Load += new EventHandler(this.FormBombaDenox22EVO_Load);
            this.PNL_TesteEscorvaBomba.ResumeLayout(false);
            this.PNL_TesteEscorvaBomba.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_EscBomba)).EndInit();
            this.PNL_TesteIdentificacao.ResumeLayout(false);
            this.PNL_TesteIdentificacao.PerformLayout();
            this.PNL_TesteDesempenho.ResumeLayout(false);
            this.PNL_TesteDesempenho.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_Desp)).EndInit();
            this.PNL_TesteDosagemBaixa.ResumeLayout(false);
            this.PNL_TesteDosagemBaixa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_DosBaixa)).EndInit();
            this.PNL_TesteDosagemAlta.ResumeLayout(false);
            this.PNL_TesteDosagemAlta.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_DosAlta)).EndInit();
            this.PNL_TesteDrenagem.ResumeLayout(false);
            this.PNL_TesteDrenagem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_Dren)).EndInit();
            this.PNL_TesteInjetor.ResumeLayout(false);
            this.PNL_TesteInjetor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_Injetor)).EndInit();
            this.PNL_TesteCircAr.ResumeLayout(false);
            this.PNL_TesteCircAr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_CircAr)).EndInit();
            this.PNL_TesteVariPress.ResumeLayout(false);
            this.PNL_TesteVariPress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.PNL_TesteEscorvaSist.ResumeLayout(false);
            this.PNL_TesteEscorvaSist.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_EscSist)).EndInit();
            this.PNL_TesteSensor.ResumeLayout(false);
            this.PNL_TesteSensor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_Sensores)).EndInit();
            this.PNL_TesteFalhas.ResumeLayout(false);
            this.PNL_TesteFalhas.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.PNL_TesteCompleto.ResumeLayout(false);
            this.PNL_TesteCompleto.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHART_TesteCompleto)).EndInit();
            this.PNLTesteAtual.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.PNL_ConecStatus.ResumeLayout(false);
            this.PNL_ConecStatus.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        public FormBombaDenox22EVO()
        {
            InitializeComponent();

            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MinimizeBox = false;
            MaximizeBox = false;

            SerialSetCOMPort();

            #region macro buttons
            OriginalColor = BTN_TesteCircAr.BackColor;
            ControlBox = true;
            #endregion

            Traducao.TranslateForm(this.FindForm().Controls, this.FindForm().Name, "en");

            this.Text = "Denox 2.2 EVO";

            testes.UITesteEVO = this;

            #region Operationals
            // Clock Dosagem
            ClockDosagem.Slider = this.PrBar_Dosg;
            ClockDosagem.MsInterval = 500;
            ClockDosagem.TimeLabel = LBL_TimerDosg;
            PrBar_Dosg.Maximum = 960;

            // Clock Dosagem FH4
            ClockDosagemFH4.Slider = this.PrBar_DosFH4;
            ClockDosagemFH4.MsInterval = 500;
            ClockDosagemFH4.TimeLabel = LBL_TimerDosFH4;
            PrBar_DosFH4.Maximum = 240;

            // Clock Variacao da Pressao
            ClockVariacao.Slider = this.PrBar_Desp;
            ClockVariacao.MsInterval = 500;
            ClockVariacao.TimeLabel = LBL_VarPress;
            PrBar_Desp.Maximum = 240;

            // Clock Desempenho
            ClockDesempenho.Slider = this.PrBar_VarPress;
            ClockDesempenho.MsInterval = 500;
            ClockDesempenho.TimeLabel = LBL_TimerDesp;
            PrBar_VarPress.Maximum = 80;
            //Esconde progressbar de desempenho
            PrBar_VarPress.Enabled = false;
            PrBar_VarPress.Visible = false;

            #endregion

            #region Update tittle and language
            //define qual o primeiro teste carregado na inicializacao.
            PNLSwapper.PNLTesteAtual = this.PNL_TesteEscorvaBomba;
            //define o texto inicial do botao grande
            BTN_TesteStartStop.Text = Traducao.Termos.Iniciar();

            Panel[] painel = { this.PNL_TesteCircAr, this.PNL_TesteDesempenho, this.PNL_TesteDosagemAlta, this.PNL_TesteDosagemBaixa, this.PNL_TesteDrenagem, this.PNL_TesteEscorvaSist, this.PNL_TesteFalhas, this.PNL_TesteSensor };
            this.PNLSwapper.PanelDeactive(painel); //desativa os paineis
            BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();
            BTN_TesteIdentificacao.Text = Traducao.Termos.Identificacao().ToUpper();
            BTN_TesteCircAr.Text = Traducao.Termos.Valvula4x2().ToUpper();
            label22.Text = Traducao.Termos.Identificacao(); ;
            lblPressaoIdentificacao.Text = Traducao.Termos.PressaoBar();
            lblResultadoMotor.Text = Traducao.Termos.ResultadoDoMotor();
            label3.Text = Traducao.Termos.LeiaAsInstrucoes();
            BTN_Exit.Text = Traducao.Termos.Voltar().ToUpper();
            BTN_TesteDesempenho.Text = Traducao.Termos.Desempenho().ToUpper();
            BTN_TesteDosagemBaixa.Text = Traducao.Termos.VariacaoPressao().ToUpper();
            #endregion

            ResetScreen();
            #region Delegate e Teste Delegate
            Delegado = new FormBombaDenox22EVO.FuncDelegate(Comunicacao_Delegada);
            DelegadoDeTeste = new FormBombaDenox22EVO.FuncDelegateTeste(testes.EscorvaDaBomba);
            #endregion

            cleanQueueData();
            //Para os botões que não tem testes adicionais
            lblNewtEscBom.Visible = false;
            lblPotEscBom.Visible = false;
            lblNewtonDesp.Visible = false;
            lblPotDesp.Visible = false;
            lblNewtonVarPress.Visible = false;
            lblPotVarPress.Visible = false;
            lblNewtonDos.Visible = false;
            lblPotDos.Visible = false;
        }

        #region OLD Serial!
        private void SerialComPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            try
            {
                this.BeginInvoke(Delegado);
            }
            catch
            {
                /* form closed meanwhile */
            }
        }

        private void Comunicacao_Delegada()
        {
            if (!SerialComPort.IsOpen) return;
            char[] arrChtSerialData = new char[SerialComPort.BytesToRead];
            string tempInt = "";
            string[] messages = null;
            string strSplit = "[";
            String msgFim = "FIM";

            lock (SerialComPort)
            {
                // Open and read Serial Buffer //
                SerialComPort.Read(arrChtSerialData, 0, arrChtSerialData.Length);
                for (int index = 0; index < arrChtSerialData.Length; index++)
                    tempInt += arrChtSerialData[index].ToString();

                SerialBuffer.Append(tempInt);

                string tempStr = SerialBuffer.ToString();
                if (tempStr.Contains(msgFim) && areInTest && !testeJaFinalizado)
                {
                    testeJaFinalizado = true;
                    identificacaoFinalizada = true;
                    if (rotacaoIdentificacaoPendente != 99999f)
                    {
                        ExibirResultadoIdentificacao(rotacaoIdentificacaoPendente);
                        rotacaoIdentificacaoPendente = 99999f;
                    }
                    TestEnd("");
                    SerialBuffer.Clear();
                    return;
                }

                bool isResponse = (tempStr.ToLower().Contains("ad") && tempStr.Contains("]"));

                if (isResponse == false) return;
                if (tempStr.EndsWith("]") == false && SerialBuffer.Length < 150) return;

                messages = tempStr.Split(strSplit.ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
                SerialBuffer.Clear();

                if (areInTest == true) { DelegadoDeTeste.Invoke(messages); }

                // show waiting recive data //
                if (messages != null)
                {
                    foreach (string mess in messages)
                        listBox2.Items.Add(mess);
                }
            }
        }

        private void BTN_Conction_Click(object sender, EventArgs e)
        {
            Conection();
        }

        private void Conection()
        {
            var thrSerialClose = new System.Threading.Thread(this.safeSerialClose);
            BTN_Conction.Enabled = false;
            try
            {
                if (SerialComPort.IsOpen == false && BTN_Conction.Text == Traducao.Termos.Desconectar())
                {
                    lock (SerialComPort)
                    {
                        SerialComPort.Open();
                        btnConectar(true);
                        SerialComPort.Close();
                        btnConectar(false);
                        SerialComPort.Open();
                        btnConectar(true);
                    }

                }
                else if (SerialComPort.IsOpen == false)
                {
                    SetPortConfig(); // conectar

                    lock (SerialComPort)
                    {
                        SerialComPort.Open();
                    }
                    btnConectar(true);
                }
                else
                {
                    thrSerialClose.Start();
                    thrSerialClose.Join();
                    btnConectar(false);
                }
            }
            catch
            {
                MessageBox.Show(Traducao.Termos.ErroAbrirPorta());
            }
            BTN_Conction.Enabled = true;
        }


        private void BTN_SerialList_Click(object sender, EventArgs e)
        {
            SerialSetCOMPort();
        }

        private void SerialSetCOMPort()
        {
            if (SerialComPort.IsOpen == true) return; // Taking no action if connected
            BTN_SerialList.Enabled = false;

            CBx_SerialList.Items.Clear();
            try
            {
                lock (SerialComPort)
                {
                    string[] comPortNames = System.IO.Ports.SerialPort.GetPortNames();
                    for (int i = 0; i < comPortNames.Length; i++)
                        CBx_SerialList.Items.Add(comPortNames[i]);

                    if (comPortNames.Length != 0)
                        CBx_SerialList.SelectedIndex = 0;
                    else
                    {
                        CBx_SerialList.Items.Add("<--->");
                        CBx_SerialList.SelectedIndex = 0;
                    }
                }
            }
            catch { }
            BTN_SerialList.Enabled = true;
        }

        public void StartSerialCOM()
        {
            if (CBx_SerialList.Text == "") return;

            try
            {
                SetPortConfig();

                lock (SerialComPort)
                {
                    SerialComPort.Open();
                }
                btnConectar(true);
            }
            catch
            {
                MessageBox.Show(Traducao.Termos.ErroAbrirPorta());
            }
        }

        public void SetSerialPort(string commPort)
        {
            SerialSetCOMPort();
            for (int index = 0; index < CBx_SerialList.Items.Count; index++)
            {
                CBx_SerialList.SelectedIndex = index;
                if (CBx_SerialList.Text == commPort) return;
            }
        }
        private void SetPortConfig()
        {
            lock (SerialComPort)
            {
                try
                {
                    SerialPortSelect = CBx_SerialList.Text;
                    SerialComPort.PortName = SerialPortSelect;
                    SerialComPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(SerialComPort_DataReceived);
                    SerialComPort.BaudRate = System.Int32.Parse(BaudRate);
                    SerialComPort.Parity = Paridade;
                    SerialComPort.DataBits = System.Int32.Parse(DataBits);
                    SerialComPort.StopBits = StopBits;
                    SerialComPort.Handshake = HandShake;
                    SerialComPort.WriteBufferSize = BufferSize;
                }
                catch { }
            }
        }

        private void safeSerialClose()
        {
            if (!SerialComPort.IsOpen) return;

            lock (SerialComPort)
            {
                try
                {
                    SerialComPort.Close();
                }
                catch { }
            }
        }

        private void BTN_Exit_Click_1(object sender, EventArgs e)
        {
            bool serialEtaOpen = SerialComPort.IsOpen;
            var thrSerialClose = new System.Threading.Thread(this.safeSerialClose);

            String AvisoRelatorioInProcess = querRelatorio ? Traducao.Termos.AvisoRelatorioEmProgresso() : Traducao.Termos.AvisoDesejaSair();
            if (MessageBox.Show(AvisoRelatorioInProcess, "Fechar", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;

            if (serialEtaOpen) DialogResult = System.Windows.Forms.DialogResult.OK;
            try
            {
                thrSerialClose.Start();
                thrSerialClose.Join();
                this.Close();
            }
            catch { }

        }
        #endregion


        private void btnConectar(bool conected)
        {
            if (conected == true)
            {
                BTN_Conction.Text = Traducao.Termos.Desconectar();
                LBL_ConecStatus.Text = Traducao.Termos.ConectadoManualmente();
                PNL_ConecStatus.BackColor = Color.YellowGreen;
            }
            else
            {
                BTN_Conction.Text = Traducao.Termos.Conectar();
                LBL_ConecStatus.Text = Traducao.Termos.SemComunicacao();
                PNL_ConecStatus.BackColor = Color.LightCoral;
            }
        }

        private void BTN_Info_Click(object sender, EventArgs e)
        {
            FormTesteInfo form = new FormTesteInfo();
            if (form.Have_Instruction(InfoAtual) == false) return;
            form.Set_Instruction(InfoAtual);
            form.ShowDialog();
        }

        private void Gen_Button_Method(Button button, Panel panel)
        {
            System.Windows.Forms.DataVisualization.Charting.Chart graph = null;

            bool testeNovo = (TesteAtual != button.Name);
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
            {
                if (testeNovo)
                {
                    TesteAtual = button.Name;

                    Reset_Buttons_Background();
                    if (button.Name != "BTN_TesteCalibracaoPressao")
                        button.BackColor = Color.Yellow;
                    else
                        this.BTN_TesteCalibracao.BackColor = Color.Yellow;

                    PNLSwapper.PanelSwap(panel);

                    DelegadoDeTeste = null;
                    switch (button.Name)
                    {
                        case "BTN_TesteCalibracao":
                            this.LBL_TitleCircAr.Text = Traducao.Termos.CalibracaoValvAr();
                            InfoAtual = "Denox22DosagemFH4";
                            DelegadoDeTeste += new FormBombaDenox22EVO.FuncDelegateTeste(testes.CircuitoDoAr);
                            graph = this.CHART_CircAr;
                            break;
                        case "BTN_TesteInjetor":
                            InfoAtual = "Denox22Injetor";
                            DelegadoDeTeste += new FormBombaDenox22EVO.FuncDelegateTeste(testes.Injetor);
                            break;
                        case "BTN_TesteIdentificacao":
                            InfoAtual = "Denox22Identificacao";
                            DelegadoDeTeste += new FormBombaDenox22EVO.FuncDelegateTeste(testes.Identificacao);
                            break;

                        case "BTN_TesteEscorvaBomba":
                            this.LBL_TitleEscBomba.Text = Traducao.Termos.EscorvaBomba();
                            InfoAtual = "Denox22EscBom";
                            DelegadoDeTeste += new FormBombaDenox22EVO.FuncDelegateTeste(testes.EscorvaDaBomba);
                            graph = this.CHART_EscBomba;
                            break;
                        case "BTN_TesteCircAr":
                            InfoAtual = "Denox22ValvAr";
                            DelegadoDeTeste += new FormBombaDenox22EVO.FuncDelegateTeste(testes.CircuitoDoAr);
                            graph = this.CHART_CircAr;
                            break;
                        case "BTN_TesteDesempenho":
                            InfoAtual = "Denox22Desempenho";
                            DelegadoDeTeste += new FormBombaDenox22EVO.FuncDelegateTeste(testes.Desempenho);
                            graph = this.CHART_Desp;
                            break;
                        case "BTN_TesteDosagemBaixa":
                            InfoAtual = "Denox22VarPress";
                            DelegadoDeTeste += new FormBombaDenox22EVO.FuncDelegateTeste(testes.DosagemBaixa);
                            graph = this.CHART_DosBaixa;
                            break;
                        case "BTN_TesteDosagemAlta":
                            InfoAtual = "Denox22Dosagem";
                            DelegadoDeTeste += new FormBombaDenox22EVO.FuncDelegateTeste(testes.DosagemAlta);
                            graph = this.CHART_DosAlta;
                            break;
                        case "BTN_TesteDrenagem":
                            InfoAtual = "Denox22DosagemFH4";
                            DelegadoDeTeste += new FormBombaDenox22EVO.FuncDelegateTeste(testes.Drenagem);
                            graph = this.CHART_Dren;
                            break;
                        case "BTN_TesteSensores":
                            InfoAtual = "Denox11MANSensores";
                            DelegadoDeTeste += new FormBombaDenox22EVO.FuncDelegateTeste(testes.SensoresLeitura);
                            break;

                        case "BTN_TesteEscorvaSistema":
                            InfoAtual = "Denox11MANEscSis";
                            DelegadoDeTeste += new FormBombaDenox22EVO.FuncDelegateTeste(testes.EscorvaDoSistema);
                            graph = this.CHART_EscSist;
                            break;
                        case "BTN_TesteCalibracaoPressao":
                            this.LBL_TitleEscBomba.Text = "Calibração - Motor ";
                            InfoAtual = "Denox11MANCalibracao";
                            DelegadoDeTeste += new FormBombaDenox22EVO.FuncDelegateTeste(testes.EscorvaDaBomba);
                            graph = this.CHART_EscBomba;
                            break;
                        default:
                            break;
                    }

                    // clean new graphs
                    if (graph != null) AwakeChart(graph, false);

                    switch (button.Name)
                    {
                        case "BTN_TesteDesempenho":
                            AwakeChart(graph, true);
                            break;
                        case "BTN_TesteDosagemBaixa":
                            AwakeChart(graph, true);
                            break;
                        case "BTN_TesteDosagemAlta":
                            AwakeChart(graph, true);
                            break;
                        default:
                            break;
                    }

                    // clean this panel //
                    if (button.Name == "BTN_TesteFalhas")
                        BTN_TesteStartStop.Text = Traducao.Termos.ApagarFalhas();
                    else
                        BTN_TesteStartStop.Text = Traducao.Termos.Iniciar();
                }
                testes.NewTest();
                testes.resetLabels();
                UpdateTesteAtual();
            }
        }

        private void Reset_Buttons_Background()
        {
            BTN_TesteIdentif.BackColor = OriginalColor;
            BTN_TesteCircAr.BackColor = OriginalColor;
            BTN_TesteDosagemAlta.BackColor = OriginalColor;
            BTN_TesteDosagemBaixa.BackColor = OriginalColor;
            BTN_TesteDrenagem.BackColor = OriginalColor;
            BTN_TesteEscorvaBomba.BackColor = OriginalColor;
            BTN_TesteEscorvaSistema.BackColor = OriginalColor;
            BTN_TesteInjetor.BackColor = OriginalColor;
            BTN_TesteIdentificacao.BackColor = OriginalColor;
            BTN_TesteSensores.BackColor = OriginalColor;
            BTN_TesteDesempenho.BackColor = OriginalColor;
            BTN_TesteCalibracao.BackColor = OriginalColor;
        }

        private void BTN_TesteFalhas_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteInjetor, this.PNL_TesteInjetor);
        }
        private void BTN_TesteSensores_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteSensores, this.PNL_TesteSensor);
        }

        private void BTN_TesteCircAr_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteCircAr, this.PNL_TesteCircAr);
        }

        private void BTN_TesteEscorvaSistema_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteEscorvaSistema, this.PNL_TesteEscorvaSist);
        }

        private void BTN_TesteEscorvaBomba_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteEscorvaBomba, this.PNL_TesteEscorvaBomba);
        }

        private void BTN_TesteDosagemBaixa_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteDosagemBaixa, this.PNL_TesteDosagemBaixa);
        }

        private void BTN_TesteDosagemAlta_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteDosagemAlta, this.PNL_TesteDosagemAlta);
        }

        private void BTN_TesteDrenagem_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteDrenagem, this.PNL_TesteDrenagem);
        }
    }
}
