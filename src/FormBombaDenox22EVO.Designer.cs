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

        private System.IO.Ports.SerialPort SerialComPort = new System.IO.Ports.SerialPort();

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
                        CBx_SerialList.SelectedIndex = 1;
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
