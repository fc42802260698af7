/*
 * Runs a Windows Forms test screen that talks to a device over a serial port and feeds what it
 * receives into the test chosen on screen. The port's DataReceived handler queues
 * Comunicacao_Delegada onto the UI thread. That method joins received fragments in SerialBuffer
 * until a full message is present, splits it on '[' and passes the pieces to DelegadoDeTeste.
 * Gen_Button_Method points DelegadoDeTeste at one method of the shared TestesDenox22FH4 instance,
 * according to the test button clicked. SerialComPort is also the lock object for opening, reading
 * and closing. areInTest and testeJaFinalizado decide whether incoming data reaches the test and
 * whether the "FIM" marker ends it. SetPortConfig must run before Open so that the settings and
 * the DataReceived handler are in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Collections;

namespace PumpConection
{
    public partial class FormBombaDenox22FH4 : Form {

        /// <summary>
        /// Taken in the constructor from BTN_TesteCircAr's back color right after
        /// InitializeComponent, before any test button is turned yellow.
        /// </summary>
        Color OriginalColor;
        /// <summary>
        /// Bound to Comunicacao_Delegada in the constructor and queued onto the UI thread by
        /// SerialComPort_DataReceived for every DataReceived event.
        /// </summary>
        private FuncDelegate Delegado;
        /// <summary>
        /// Receives the '['-split pieces of each complete message while a test runs; it starts as
        /// testes.EscorvaDaBomba and Gen_Button_Method rebinds it to the selected test's method.
        /// </summary>
        private FuncDelegateTeste DelegadoDeTeste;

        //Codigo que a bomba manda quando o teste termina
        private const char MgsTesteFinalizar = 'y';
        /// <summary>
        /// Holds the same character as MgsTesteFinalizar; of these three codes only
        /// MgsTesteDenox11MANFalha has a distinct value.
        /// </summary>
        private const char MgsTesteDenox11MANDosagemBaixa = 'y';
        private const char MgsTesteDenox11MANFalha = '*';

        #region//UI/.................
        private Panel PNLTesteAtual;
        private Panel PNL_ConecStatus;
        private Label LBL_ConecStatus;
        private Button BTN_SerialList;
        private ComboBox CBx_SerialList;
        private Button BTN_Conction;
        private Panel panel2;
        private Button BTN_Ger_Relatorio;
        private Label label2;
        private Button BTN_Info;
        private Button BTN_TesteStartStop;
        private Button BTN_Exit;
        private Panel PNL_TesteEscorvaBomba;
        private Label label7;
        private AGauge GGE_PressEscBomb;
        private Label LBL_CorrEscBom;
        private Label LBL_PressEscBom;
        private Label LBL_TitleEscBomba;
        private Chart CHART_EscBomba;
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
        private Panel panel4;
        private Panel panel6;
        private PictureBox pictureBox2;
        private Label label1;
        private ListBox listBox2;
        private Panel PNL_TesteInjetor;
        private Label label30;
        private Label label31;      
        private Chart CHART_Injetor;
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
        private Chart chart1;
        private Panel PNL_TesteDrenagem;
        private Label LBL_TimerDosFH4;
        private ProgressBar PrBar_DosFH4;
        private Label label13;
        private AGauge GGE_PressDren;
        private Label LBL_CorrDren;
        private Label lbl;
        private Chart CHART_Dren;
        private Label label21;
        private Panel PNL_TesteDosagemAlta;
        private Label LBL_TimerDosg;
        private ProgressBar PrBar_Dosg;
        private Label label6;
        private AGauge GGE_PressDosAlta;
        private Label LBL_CorrDosAlta;
        private Label LBL_PressDosAlta;
        private Chart CHART_DosAlta;
        private Label label20;
        private Panel PNL_TesteDosagemBaixa;
        private Label LBL_VarPress;
        private ProgressBar PrBar_Desp;
        private Label LBL_PressDifDosBaixa;
        private Label LBL_PressIniciDosBaixa;
        private Label LBL_PressFinalDosBaixa;
        private Label label8;
        private AGauge GGE_PressDosBaixa;
        private Label LBL_CorrDosBaixa;
        private Label LBL_PressDosBaixa;
        private Chart CHART_DosBaixa;
        private Label label28;
        private Panel PNL_TesteDesempenho;
        private Label LBL_TimerDesp;
        private ProgressBar PrBar_VarPress;
        private Label label12;
        private AGauge GGE_PressDesp;
        private Label LBL_CorrDesp;
        private Label LBL_PressDesp;
        private Label label26;
        private Chart CHART_Desp;
        private Panel PNL_TesteEscorvaSist;
        private Label label11;
        private Label label24;
        private Chart CHART_EscSist;
        private Label LBL_CorrEscSis;
        private Label LBL_RotEscSis;
        private Panel PNL_TesteCircAr;
        private Label label9;
        private Label LBL_CorrCircAr;
        private Chart CHART_CircAr;
        private Label LBL_TitleCircAr;
        private Panel PNL_TesteSensor;
        private Chart CHART_Sensores;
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
        private Panel panel3;
        private Label LBL_Falha;
        private Label LBL_StaticFalhas;
        private Button BTN_ApagarFalhas;
        private Panel PNL_TesteIdentificacao;
        private Label label3;
        private Label label4;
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
        #endregion

        /// <summary>
        /// Besides being the port, this object is the lock taken by every open, read, configure and
        /// close in this class, including the close run on a separate thread.
        /// </summary>
        private SerialPort SerialComPort = new SerialPort();
        /// <summary>
        /// Overwritten with the combo box text by SetPortConfig just before the port is opened.
        /// </summary>
        public string SerialPortSelect = "AAA";
        /// <summary>
        /// BaudRate and DataBits are stored as text and converted with int.Parse in SetPortConfig;
        /// a parse failure there is caught, and the settings after it are not applied.
        /// </summary>
        private string BaudRate = "9600";
        private string DataBits = "8";
        private Parity Paridade = Parity.None;
        private StopBits StopBits = StopBits.One;
        private Handshake HandShake = Handshake.None;
        /// <summary>
        /// Applied only as WriteBufferSize; the read buffer keeps the SerialPort default.
        /// </summary>
        private int BufferSize = 2048;
        private char MsgTesteAtual = MsgsTeste.Denox222Escorva;
        private TestesDenox22FH4 testes = new TestesDenox22FH4();
        /// <summary>
        /// Holds the Name of the selected test button. It starts as the Escorva button to match the
        /// panel set current in the constructor, so clicking that button first does not redraw.
        /// </summary>
        private string TesteAtual = "BTN_TesteEscorvaBomba";
        /// <summary>
        /// Key handed to FormTesteInfo by BTN_Info_Click to find the instructions for the current
        /// test.
        /// </summary>
        private string InfoAtual = "Denox22EscBom";
        /// <summary>
        /// While true, received messages go to DelegadoDeTeste, and Gen_Button_Method refuses to
        /// switch tests.
        /// </summary>
        private bool areInTest = false;
        /// <summary>
        /// Makes the "FIM" end marker call TestEnd at most once, until something resets this flag.
        /// </summary>
        private bool testeJaFinalizado = false;
        private bool identificacaoFinalizada = false;
        /// <summary>
        /// 99999 marks "no pending value". Comunicacao_Delegada shows the identification result
        /// only when this differs from 99999, and then puts 99999 back.
        /// </summary>
        private float rotacaoIdentificacaoPendente = 99999;
        private float correnteIdentificacao = 99999;
        /// <summary>
        /// Selects which warning text the exit confirmation shows.
        /// </summary>
        private bool querRelatorio = false;
        private GeradorDeRelatorio myRelatorio = new GeradorDeRelatorio();
        private PanelSwapper PNLSwapper = new PanelSwapper();

        #region//Protocolo controle

        //Controle da Configuração
        private Queue<double> CorrentData = new Queue<double>();
        private double CorrenteLastRead = 0;
        private Queue<double> PressaoAntesData = new Queue<double>();
        private double PressaoAntesLastRead = 0;
        private Queue<double> PressaoDepoisData = new Queue<double>();
        private double PressaoDepoisLastRead = 0;
        private Queue<double> RotacaoData = new Queue<double>();
        private double RotacaoLastRead = 0;
        private Queue<double> PressaoData = new Queue<double>();
        private double PressaoLastRead = 0;
        private Label lblNewtEscBom;
        private Label label33;
        private Label label32;
        private Label lblNewtDosFH4;
        private Label lblNewtDosAlta;
        private Label lblNewtDesp;
        private Label lblNewtDosBaixa;
        private Label lblRotEscBom;
        private Label lblRotDosFH4;
        private Label lblRotDosAlta;
        private Label lblRotDesp;
        private Label lblRotDosBaixa;
        private Label lblPotEscBom;
        private Label lblPotDosFH4;
        private Label lblPotDosAlta;
        private Label lblPotDosBaixa;
        private Label lblPotDesp;
        private bool IsComunicating = false;
        private int SerialTolerancia = 0;
        private bool ComAviso = false;
        private AGauge GGE_PressEscBomba;
        private AGauge GGE_PressDesempenho;
        private AGauge GGE_PressDosagemBaixa;
        private AGauge GGE_PressDosagemAlta;
        private AGauge aGauge2;
        private Label lblEscrvAguarde;
        private GraphControl Graph = new GraphControl();
        /// <summary>
        /// Each TestTimer is given a progress bar, a time label and a 500 ms interval in the
        /// constructor.
        /// </summary>
        private TestTimer ClockDosagem = new TestTimer();
        private TestTimer ClockDosagemFH4 = new TestTimer();
        private TestTimer ClockVariacao = new TestTimer();
        private TestTimer ClockDesempenho = new TestTimer();
        /// <summary>
        /// Collects partial serial reads across DataReceived events until Comunicacao_Delegada
        /// finds a complete message, then is cleared.
        /// </summary>
        private StringBuilder SerialBuffer = new StringBuilder("");
        private Panel PNL_TesteCompleto;
        private Label label34;
        private Label LBL_CORRENTE;
        private Label LBL_Valvula4x2;
        private Label LBL_PWMBomba;
        private Label LBL_INJETOR;
        private Label LBL_PressaoBomba;
        private Label LBL_TitleTesteCompleto;
        private Chart CHART_TesteCompleto;
        private Button BTN_TesteCompleto;
        private Button BTN_TesteIdentificacao;
        
        //Controle de identificação de motor
        private bool identificandoMotor = false;
        private bool startedIdentification = false;
        private float raioEmbolo = 0.013695f; //Metros
        private string motor_type = "";
        private Panel PNL_TesteIdentificacaoMotor;
        private AGauge GGE_PressIdentificacao;
        private Label lblPressaoIdentificacao;
        private Label lblResultadoMotor;
        private Label label35;
        private Label label36;
        private Label label37;
        private Label label38;
        private Label label39;
        private Label label40;
        private Label label41;
        private Label label42;
        private Label label43;
        private Label label44;
        private Label label45;
        private Label label46;
        private Label label47;
        
        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls, lists the serial ports, translates the texts, wires the four test
        /// timers to their bars and labels, hides the force and power labels, and sets the starting
        /// delegates. The port is not opened here.
        /// </summary>
        public FormBombaDenox22FH4()
        {
            InitializeComponent();
            //UI Setup
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            //Procura as portas seriais.
            SerialSetCOMPort();
            // Read before any button is highlighted, so it holds the unhighlighted color.
            OriginalColor = BTN_TesteCircAr.BackColor;
            this.ControlBox = true;
            //UI Transtation
            Traducao.TranslateForm(this.FindForm().Controls, this.FindForm().Name, "en");
            this.Text = "Denox 2.2 - FH4";
            // Gives the tests object a reference back to this form.
            testes.UITeste = this;
            ClockDosagem.Slider = PrBar_Dosg;
            ClockDosagem.MsInterval = 500;
            ClockDosagem.TimeLabel = LBL_TimerDosg;
            // 120 * 8 gives this bar a maximum of 960.
            PrBar_Dosg.Maximum = 120 * 8;
            ClockDosagemFH4.Slider = PrBar_DosFH4;
            ClockDosagemFH4.MsInterval = 500;
            ClockDosagemFH4.TimeLabel = LBL_TimerDosFH4;
            // 120 * 2 gives a maximum of 240; PrBar_Desp below uses the same range.
            PrBar_DosFH4.Maximum = 120 * 2;
            // ClockVariacao drives the bar named PrBar_Desp with label LBL_VarPress, while
            // ClockDesempenho below drives PrBar_VarPress; the pairing is as written, not as the
            // names suggest.
            ClockVariacao.Slider = PrBar_Desp;
            ClockVariacao.MsInterval = 500;
            ClockVariacao.TimeLabel = LBL_VarPress;
            PrBar_Desp.Maximum = 120 * 2;
            ClockDesempenho.Slider = PrBar_VarPress;
            ClockDesempenho.MsInterval = 500;
            ClockDesempenho.TimeLabel = LBL_TimerDesp;
            // 10 * 8 gives a maximum of 80; this bar is then disabled and hidden, so the
            // Desempenho clock updates a bar the user cannot see.
            PrBar_VarPress.Maximum = 10 * 8;
            PrBar_VarPress.Enabled = false;
            PrBar_VarPress.Visible = false;
            // The Escorva panel starts as the current panel, matching the initial TesteAtual and
            // InfoAtual values.
            PNLSwapper.PNLTesteAtual = PNL_TesteEscorvaBomba;
            BTN_TesteStartStop.Text = Traducao.Termos.Iniciar();
            Panel[] panels = { PNL_TesteCircAr, PNL_TesteDesempenho, PNL_TesteDosagemAlta, PNL_TesteDosagemBaixa, PNL_TesteDrenagem, PNL_TesteEscorvaSist, PNL_TesteFalhas, PNL_TesteSensor };
            // Deactivates the listed panels so that only the current one is active at start.
            PNLSwapper.PanelDeactive(panels);
            BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();
            BTN_TesteDesempenho.Text = Traducao.Termos.Desempenho().ToUpper();
            BTN_TesteDosagemBaixa.Text = Traducao.Termos.VariacaoPressao().ToUpper();
            BTN_TesteEscorvaBomba.Text = Traducao.Termos.EscorvaBomba().ToUpper();
            BTN_TesteIdentificacao.Text = Traducao.Termos.IdentificacaoMotor().ToUpper();
            BTN_TesteInjetor.Text = Traducao.Termos.Injetor().ToUpper();
            BTN_TesteCircAr.Text = Traducao.Termos.Valvula4x2().ToUpper();
            BTN_TesteDrenagem.Text = Traducao.Termos.DosagemFH4().ToUpper();            
            LBL_TitleEscBomba.Text = Traducao.Termos.EscorvaBomba();
            lblEscrvAguarde.Text = Traducao.Termos.Aguarde();
            LBL_ConecStatus.Text = Traducao.Termos.SemComunicacao();
            BTN_Info.Text = Traducao.Termos.Instrucoes();
            label37.Text = Traducao.Termos.IdentificacaoMotor();
            lblPressaoIdentificacao.Text = Traducao.Termos.PressaoBar();
            lblResultadoMotor.Text = Traducao.Termos.ResultadoDoMotor();
            label35.Text = Traducao.Termos.LeiaAsInstrucoes();
            label47.Text = Traducao.Termos.LeiaAsInstrucoes();
            label26.Text = Traducao.Termos.Desempenho();
            label12.Text = Traducao.Termos.LeiaAsInstrucoes();
            label28.Text = Traducao.Termos.VariacaoPressao();
            label8.Text = Traducao.Termos.LeiaAsInstrucoes();
            label21.Text = Traducao.Termos.DosagemFH4();
            lbl.Text = Traducao.Termos.PressaoBar();
            LBL_CorrDren.Text = Traducao.Termos.CorrenteA();
            lblNewtDosFH4.Text = Traducao.Termos.ForcaN();
            lblPotDosFH4.Text = Traducao.Termos.PotenciaW();
            lblRotDosFH4.Text = Traducao.Termos.RPMBomba();
            label13.Text = Traducao.Termos.LeiaAsInstrucoes();
            label30.Text = Traducao.Termos.LeiaAsInstrucoes();
            label31.Text = Traducao.Termos.Injetor();
            LBL_CorrInjetor.Text = Traducao.Termos.CorrenteA();
            label9.Text = Traducao.Termos.LeiaAsInstrucoes();
            LBL_CorrCircAr.Text = Traducao.Termos.CorrenteA();
            LBL_TitleCircAr.Text = Traducao.Termos.Valvula4x2();
            BTN_Conction.Text = Traducao.Termos.Conectar();
            BTN_Exit.Text = Traducao.Termos.Voltar().ToUpper();
            ResetScreen();
            Delegado = new FuncDelegate(Comunicacao_Delegada);
            // Matches the initial Escorva selection, so a test started without clicking a test
            // button still has a handler.
            DelegadoDeTeste = new FuncDelegateTeste(testes.EscorvaDaBomba);
            cleanQueueData();
            //Não exibir as informaçãoes de newtons e potencia nessas telas pois o BDX não calcula.
            this.lblNewtEscBom.Visible = false;
            this.lblPotEscBom.Visible = false;
            this.lblNewtDesp.Visible = false;
            this.lblPotDesp.Visible = false;
            this.lblNewtDosBaixa.Visible = false;
            this.lblPotDosBaixa.Visible = false;
            this.lblNewtDosFH4.Visible = false;
            this.lblPotDosFH4.Visible = false;
        }

        #region//CONFIGURAÇÃO DE COMUNICAÇÃO
        /// <summary>
        /// Runs on the SerialPort's event thread. BeginInvoke queues the work on the UI thread
        /// without waiting, and any exception it throws, such as when the form's handle no longer
        /// exists, is discarded.
        /// </summary>
        private void SerialComPort_DataReceived(object sender, SerialDataReceivedEventArgs e) {
            try {
                this.BeginInvoke(Delegado);
            }
            catch {}
        }

        /// <summary>
        /// Runs on the UI thread and handles one batch of received data. Several queued calls can
        /// run after one large arrival; the later ones then find no bytes and only re-check the
        /// buffer.
        /// </summary>
        private void Comunicacao_Delegada() {
            if (!SerialComPort.IsOpen) return;
            // The array is sized from the bytes available at this moment; bytes that arrive later
            // are read by the next queued call.
            char[] SerialMsg = new char[SerialComPort.BytesToRead];
            String StringBuff = "";
            String[] texto = null;
            String separador = "[";
            String FinalIdentificacaoStr = "FIM";

            lock (SerialComPort) {
                SerialComPort.Read(SerialMsg, 0, SerialMsg.Length);
                for (int i = 0; i < SerialMsg.Length; i++) StringBuff += SerialMsg[i].ToString();
                //Os dados podem vir fragmentados no buffer dependendo da velocidade do PC
                //Logo ele agrupa todos os dados ate reconhecer a string de fim de mensagem.
                this.SerialBuffer.Append(StringBuff);
                string TempoDados = this.SerialBuffer.ToString();
                // FIM veio antes do caracter ] -> termo de fim de mensagem, entao finaliza
                // corrige problema deled ficar amarelo no final
                // soh aceita a mensagem se estiver em teste
                if (TempoDados.Contains(FinalIdentificacaoStr) && areInTest && !testeJaFinalizado) {
                    testeJaFinalizado = true;
                    identificacaoFinalizada = true;
                    // An identification result held back earlier is shown now, before TestEnd, and
                    // the 99999 "nothing pending" value is restored.
                    if (rotacaoIdentificacaoPendente != 99999) {
                        ExibirResultadoIdentificacao(rotacaoIdentificacaoPendente);
                        rotacaoIdentificacaoPendente = 99999;
                    }
                    TestEnd("");
                    // Clearing here keeps the same "FIM" from being matched again by the next
                    // call.
                    SerialBuffer.Clear();
                    return;
                }
                //Verificação para processar apenas quanto estiver recebendo os dados necessários
                bool readyToCheck = TempoDados.ToLower().Contains("ad") && TempoDados.Contains("]");
                if (!readyToCheck) return; //Pois não recebeu os dados ainda...
                // A buffer that does not end in "]" waits for more data, unless it already holds
                // 150 or more characters. In that case it is processed anyway, and its trailing
                // partial fragment is passed on with the rest and then cleared, not carried over.
                if (!TempoDados.EndsWith("]") && this.SerialBuffer.Length < 150) return; //Pois não chegou ao final da mensagem...
                // Splitting on '[' with empty entries removed turns "[AD1][AD2]" into "AD1]" and
                // "AD2]"; each piece keeps its closing bracket.
                texto = TempoDados.Split(separador.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                this.SerialBuffer.Clear(); // Processa o Buffer e limpa
                // Pieces reach the test only during a test, but they are added to listBox2 below
                // in every case.
                if (areInTest) DelegadoDeTeste(texto);
                //debuger
                if (texto != null) {
                    foreach (String s in texto) listBox2.Items.Add(s);
                }
            }           
        }
        
        private void BTN_Conction_Click(object sender__Ignored, EventArgs e__Ignored) {
            Conection();
        }

        /// <summary>
        /// Toggles the connection based on the port state and the button caption. The close thread
        /// is created up front but started only in the disconnect branch. The button stays disabled
        /// until the chosen branch finishes or fails.
        /// </summary>
        private void Conection() {
            Thread Thread_safeSerialClose = new Thread(new ThreadStart(safeSerialClose));
            BTN_Conction.Enabled = false;
            try
            {
                //Se ta fechado e o botão mostra desconectar solicita re-conexão manual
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
                //Autoconexão
                else if (SerialComPort.IsOpen == false)
                {
                    // Applies the combo box selection and attaches the DataReceived handler before
                    // opening.
                    SetPortConfig();
                    lock (SerialComPort)
                    {
                        SerialComPort.Open();
                    }
                    btnConectar(true);
                }
                //Botão diz desconectar e console está conectado
                else
                {
                    // The close runs on its own thread, but Join blocks the UI thread until it
                    // returns, so the status is updated only after the port is closed.
                    Thread_safeSerialClose.Start();
                    Thread_safeSerialClose.Join();
                    btnConectar(false);
                }
            }
            catch { MessageBox.Show(Traducao.Termos.ErroAbrirPorta()); }
            BTN_Conction.Enabled = true;
        }
        
        private void BTN_SerialList_Click(object sender__Ignored, EventArgs e__Ignored) {
            SerialSetCOMPort();
        }

        /// <summary>
        /// Refills the port list, but only while the port is closed, so the selection cannot change
        /// under an open connection. With no ports found, the placeholder "&lt;---&gt;" is added so
        /// that index 0 is still selectable.
        /// </summary>
        private void SerialSetCOMPort() {
            if (SerialComPort.IsOpen) return;
            BTN_SerialList.Enabled = false;
            CBx_SerialList.Items.Clear();
            try {
                lock (SerialComPort) {
                    String[] ports = SerialPort.GetPortNames();
                    for (int i = 0; i < ports.Length; i++) CBx_SerialList.Items.Add(ports[i]);
                    if (ports.Length != 0) CBx_SerialList.SelectedIndex = 0;
                    else {
                        CBx_SerialList.Items.Add("<--->");
                        CBx_SerialList.SelectedIndex = 0;
                    }
                }
            } catch { }
            BTN_SerialList.Enabled = true;

        }

        /// <summary>
        /// Public way to open the port selected in the combo box; it does nothing if the combo box
        /// text is empty, and a failure shows the open-port error.
        /// </summary>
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
            catch { MessageBox.Show(Traducao.Termos.ErroAbrirPorta()); }
        }

        /// <summary>
        /// Refreshes the list, then selects each item in turn until its text equals commPort. If
        /// none matches, the last item stays selected. If the port is open, the refresh is skipped
        /// and the existing items are searched.
        /// </summary>
        public void SetSerialPort(string commPort) {
            SerialSetCOMPort();
            for (int u = 0; u < CBx_SerialList.Items.Count; u++) {
                CBx_SerialList.SelectedIndex = u;
                if (CBx_SerialList.Text == commPort) return;  
            }
        }
        #endregion

        #region//Configuração da Comunicação
        /// <summary>
        /// Copies the selected port name and the stored settings onto the port under the lock. Any
        /// exception stops the remaining assignments and is discarded, and a following Open uses
        /// whatever had been applied.
        /// </summary>
        private void SetPortConfig() {
            lock (SerialComPort) {
                try {
                    SerialPortSelect = CBx_SerialList.Text;
                    SerialComPort.PortName = SerialPortSelect;
                    // The handler is removed and attached again each time this runs, so only one
                    // stays, before the remaining settings are applied.
                    SerialComPort.DataReceived -= new SerialDataReceivedEventHandler(SerialComPort_DataReceived);
                    SerialComPort.DataReceived += new SerialDataReceivedEventHandler(SerialComPort_DataReceived);
                    // int.Parse of "9600" gives 9600; non-numeric text would throw into the catch
                    // below.
                    SerialComPort.BaudRate = int.Parse(BaudRate);
                    SerialComPort.Parity = Paridade;
                    SerialComPort.DataBits = int.Parse(DataBits);
                    SerialComPort.StopBits = StopBits;
                    SerialComPort.Handshake = HandShake;
                    SerialComPort.WriteBufferSize = BufferSize;
                }
                catch { }
            }
        }

        /// <summary>
        /// IsOpen is checked before taking the lock, and the close happens inside it, so it cannot
        /// overlap another locked open or read. Close errors are ignored.
        /// </summary>
        private void safeSerialClose() {
            if (!SerialComPort.IsOpen) return;
            lock (SerialComPort)
            {
                try {
                    SerialComPort.Close();
                } catch {}
            }
        }
        #endregion
        
        /// <summary>
        /// Asks for confirmation, then closes the port on a separate thread and closes the form.
        /// </summary>
        private void BTN_Exit_Click_1(object sender__Ignored, EventArgs e__Ignored) {
            // Read before the close below; the form reports DialogResult.OK only if the port was
            // open at the moment of the click.
            bool wasOpen = SerialComPort.IsOpen; //Salva status antes de fechar!
            Thread closeurThread = new Thread(new ThreadStart(this.safeSerialClose));
            string Aviso = querRelatorio ? Traducao.Termos.AvisoRelatorioEmProgresso() : Traducao.Termos.AvisoDesejaSair();
            // Button2 (No) is the default, so pressing Enter cancels the exit.
            DialogResult sair = MessageBox.Show(Aviso, "Fechar", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (sair == System.Windows.Forms.DialogResult.No) return;
            if (wasOpen) this.DialogResult = DialogResult.OK;
            //Close port before exit...
            try {
                closeurThread.Start();
                closeurThread.Join();
                this.Close();
            }
            catch {}
        }

        /// <summary>
        /// The button caption set here is also state: Conection compares it with Desconectar to
        /// choose its reconnect branch.
        /// </summary>
        private void btnConectar(bool conected) {
            if (conected) {
                BTN_Conction.Text = Traducao.Termos.Desconectar();
                LBL_ConecStatus.Text = Traducao.Termos.ConectadoManualmente();
                PNL_ConecStatus.BackColor = Color.YellowGreen;
            }
            else {
                BTN_Conction.Text = Traducao.Termos.Conectar();
                LBL_ConecStatus.Text = Traducao.Termos.SemComunicacao();
                PNL_ConecStatus.BackColor = Color.LightCoral;
            } 
        }   

        #region//Framework.............
        /// <summary>
        /// The instructions dialog opens only when FormTesteInfo has an entry for the current
        /// InfoAtual key; otherwise the click does nothing.
        /// </summary>
        private void BTN_Info_Click(object sender, EventArgs e) {
            FormTesteInfo info = new FormTesteInfo();
            if (!info.Have_Instruction(InfoAtual)) return;
            info.Set_Instruction(InfoAtual);
            info.ShowDialog();
        }

        /// <summary>
        /// Switches the screen to the test of the clicked button, unless a test is running, in
        /// which case it beeps, warns and returns. Panel, handler, instruction key and charts
        /// change only when a different button is clicked. The test state reset at the end runs on
        /// every call that gets past the running-test check, including a repeat click on the
        /// current button.
        /// </summary>
        private void Gen_Button_Method(Button button, Panel panel) {
            //Controle do botão das telas de teste.
            Chart chart = null;
            bool needDraw = TesteAtual != button.Name;
            if (areInTest) {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return; 
            }
            if (needDraw) {
                TesteAtual = button.Name;
                Reset_Buttons_Background();
                // BTN_TesteCalibracaoPressao highlights BTN_TesteCalibracao instead of itself.
                if (button.Name != "BTN_TesteCalibracaoPressao") button.BackColor = System.Drawing.Color.Yellow;
                else BTN_TesteCalibracao.BackColor = System.Drawing.Color.Yellow;
                //////////////////
                PNLSwapper.PanelSwap(panel);
                // Setting the delegate to null before the single += leaves exactly one handler
                // after a matching case; a name with no case leaves it null.
                DelegadoDeTeste = null;
                // Some tests share a handler. Identificacao serves two buttons, CircuitoDoAr
                // serves CircAr and Calibracao, and EscorvaDaBomba serves EscorvaBomba and
                // CalibracaoPressao; they differ only in InfoAtual, title or chart.
                switch (button.Name) {
                    case "BTN_TesteIdentificacao":
                        InfoAtual = "Denox22Identificacao";
                        DelegadoDeTeste += testes.Identificacao;
                        break;
                    case "BTN_TesteEscorvaBomba":
                        LBL_TitleEscBomba.Text = Traducao.Termos.EscorvaBomba();
                        InfoAtual = "Denox22EscBom";
                        DelegadoDeTeste += testes.EscorvaDaBomba;
                        chart = CHART_EscBomba;
                        break;
                    case "BTN_TesteCircAr":
                        InfoAtual = "Denox22ValvAr";
                        DelegadoDeTeste += testes.CircuitoDoAr;
                        chart = CHART_CircAr;
                        break;
                    case "BTN_TesteDesempenho":
                        InfoAtual = "Denox22DesempenhoFH4";
                        DelegadoDeTeste += testes.Desempenho;
                        chart = CHART_Desp;
                        break;
                    case "BTN_TesteDosagemBaixa": //VARIAÇÃO DESPRESSÃO
                        InfoAtual = "Denox22VarPress";
                        DelegadoDeTeste += testes.DosagemBaixa;
                        chart = CHART_DosBaixa;
                        break;
                    case "BTN_TesteDosagemAlta": //CALIBRAÇÃO DA DOSAGEM
                        InfoAtual = "Denox22Dosagem";
                        DelegadoDeTeste += testes.DosagemAlta;
                        chart = CHART_DosAlta;
                        break;
                    case "BTN_TesteDrenagem":
                        InfoAtual = "Denox22DosagemFH4";
                        DelegadoDeTeste += testes.Drenagem;
                        chart = CHART_Dren;
                        break;
                    case "BTN_TesteInjetor":
                        InfoAtual = "Denox22Injetor";
                        DelegadoDeTeste += testes.Injetor;
                        break;
                    case "BTN_TesteIdentif":
                        InfoAtual = "Denox11MANIdentificacao";
                        DelegadoDeTeste += testes.Identificacao;
                        break;
                    case "BTN_TesteSensores":
                        InfoAtual = "Denox11MANSensores";
                        DelegadoDeTeste += testes.SensoresLeitura;
                        break;
                    case "BTN_TesteEscorvaSistema":
                        InfoAtual = "Denox11MANEscSis";
                        DelegadoDeTeste += testes.EscorvaDoSistema;
                        chart = CHART_EscSist;
                        break;
                    case "BTN_TesteCalibracao":
                        LBL_TitleCircAr.Text = Traducao.Termos.CalibracaoValvAr();
                        InfoAtual = "Denox22DosagemFH4";
                        DelegadoDeTeste += testes.CircuitoDoAr;
                        chart = CHART_CircAr;
                        break;
                    case "BTN_TesteCalibracaoPressao":
                        LBL_TitleEscBomba.Text = "Calibração - Motor ";
                        InfoAtual = "Denox11MANCalibracao";
                        DelegadoDeTeste += testes.EscorvaDaBomba;
                        chart = CHART_EscBomba;
                        break;
                }
                //////////////////////
                if (chart != null) AwakeChart(chart, false); //Limpa e carrega os dados enviados do chart...
                switch (button.Name) {
                    case "BTN_TesteDrenagem": 
                    case "BTN_TesteDesempenho":
                        AwakeChart(chart, true); //Será testes de variação de pressão
                        break;

                    case "BTN_TesteDosagemBaixa": //VARIAÇÃO DESPRESSÃO
                        AwakeChart(chart, true); //Valores de PressaoMotor -> Press x Correnten
                        break;
                    case "BTN_TesteDosagemAlta": //CALIBRAÇÃO DA DOSAGEM
                        AwakeChart(chart, true); //Valores de Corrente -> Correnten x Rotacao
                        break;

                }
                // BTN_TesteFalhas has no case in the handler switch above; for that button only
                // the start/stop caption changes, to ApagarFalhas.
                if (button.Name == "BTN_TesteFalhas") BTN_TesteStartStop.Text = Traducao.Termos.ApagarFalhas();
                else BTN_TesteStartStop.Text = Traducao.Termos.Iniciar();
            }
            // Runs even when the same button is clicked again, so a repeat click restarts the
            // current test's state and labels.
            testes.NewTest();
            testes.resetLabels();
            UpdateTesteAtual();
        }
        #endregion
    }
}
