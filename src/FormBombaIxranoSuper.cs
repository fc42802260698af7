/*
 * Drives a pump test bench from a Windows Forms screen over a serial port. It lists COM ports,
 * opens and closes the shared SerialComPort, and sends each DataReceived event to the UI thread
 * through Delegado. Comunicacao_Delegada parses the incoming text in one of three ways, chosen by
 * InfoAtual. It then passes the split fields to whichever test routine DelegadoDeTeste currently
 * holds. Gen_Button_Method switches tests: it swaps the visible panel, sets InfoAtual and
 * TesteAtual, and rebinds DelegadoDeTeste. Reads, opens and closes all lock SerialComPort, and the
 * button caption for connect or disconnect also serves as connection state.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace PumpConection
{
    public partial class FormBombaIxranoSuper : Form
    {
        /// <summary>
        /// Shared by the UI thread and the port's event thread; every read, open and close below
        /// runs inside lock (SerialComPort).
        /// </summary>
        private SerialPort SerialComPort = new SerialPort();
        /// <summary>
        /// Overwritten by SetPortConfig with the combo box text just before the port is configured.
        /// </summary>
        public string SerialPortSelect = "AAA";
        /// <summary>
        /// Kept as text and converted with int.Parse in SetPortConfig, so it must stay a plain
        /// integer string.
        /// </summary>
        private string BaudRate = "9600";
        private string DataBits = "8";
        private Parity Paridade = Parity.None;
        private StopBits StopBits = StopBits.One;
        private Handshake HandShake = Handshake.None;
        /// <summary>
        /// Applied as the port's WriteBufferSize in SetPortConfig.
        /// </summary>
        private int BufferSize = 2048;
        /// <summary>
        /// Captured in the constructor from BTN_TesteCircAr before any button is recoloured.
        /// </summary>
        private Color OriginalColor;
        /// <summary>
        /// Bound once in the constructor to Comunicacao_Delegada; it is the target BeginInvoke
        /// posts for every serial event.
        /// </summary>
        private FuncDelegate Delegado;
        /// <summary>
        /// The test routine that receives the split message fields. Gen_Button_Method sets it to
        /// null and then subscribes exactly one routine for the known buttons.
        /// </summary>
        private FuncDelegateTeste DelegadoDeTeste;
        private byte MsgTesteAtual = 185;
        private const char MgsTesteFinalizar = 'y';
        private const char MgsTesteDenox11MANDosagemBaixa = 'y';
        private const char MgsTesteDenox11MANFalha = '*';
        private Panel PNLTesteAtual;
        private TestesIxranoSuper testes = new TestesIxranoSuper();
        /// <summary>
        /// Holds a button name, plus "_s_central" when that flag is passed. Gen_Button_Method
        /// compares it against button.Name to decide whether the test changed.
        /// </summary>
        private string TesteAtual = "BTN_TesteEscorvaBomba";
        /// <summary>
        /// Selects the parse branch in Comunicacao_Delegada: "MF3Identificacao" and "MF3Sensores"
        /// have their own branches, and every other value, including the "IxranoSuper..." values
        /// set by the buttons, uses the buffered default branch.
        /// </summary>
        private string InfoAtual = "IxranoSuperEscorva";
        private string TipoInjetor = "";
        /// <summary>
        /// While true, incoming fields are forwarded to the test, a "FIM" marker ends the test, and
        /// Gen_Button_Method refuses to switch tests.
        /// </summary>
        private bool areInTest = false;
        private bool querRelatorio = false;
        private GeradorDeRelatorioFeira myRelatorio = new GeradorDeRelatorioFeira();
        private PanelSwapper PNLSwapper = new PanelSwapper();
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
        /// <summary>
        /// Set true only when a received message passes the authorisation check in
        /// Comunicacao_Delegada, and set false when one fails it.
        /// </summary>
        private bool IsComunicating = false;
        /// <summary>
        /// Reset to 0 each time a message is accepted.
        /// </summary>
        private int SerialTolerancia = 0;
        private bool ComAviso = false;
        /// <summary>
        /// ASCII code of '|', the field separator used by the identification branch.
        /// </summary>
        private const int PipeAscIIValue = 124;
        private GraphControl Graph = new GraphControl();
        /// <summary>
        /// Collects text across several DataReceived events in the default branch until a complete
        /// message ending in ']' arrives. It is then replaced with an empty builder.
        /// </summary>
        private StringBuilder SerialBuffer = new StringBuilder("");
        /// <summary>
        /// Configured in the constructor with the dosage progress bar, a 500 ms interval and the
        /// timer label.
        /// </summary>
        private TestTimer ClockDosagem = new TestTimer();

        private Panel panel3;
        private Panel panel5;
        private PictureBox pictureBox2;
        private Label LBL_Pump_Title;
        private Label label13;
        private ListBox listBox1;
        private Panel PNL_TesteEscorvaBomba;
        private AGauge aGauge1;
        private Label label7;
        private Label LBL_CorrEscBom;
        private Label LBL_RotEscBom;
        private Label LBL_PressEscBom;
        private Label LBL_TitleEscBomba;
        private Chart CHART_EscBomba;
        private Panel PNL_ConecStatus;
        private Label LBL_Corrente;
        private Label LBL_ConecStatus;
        private Button BTN_SerialList;
        private ComboBox CBx_SerialList;
        private Button BTN_Conction;
        private Panel panel4;
        private Button BTN_Ger_Relatorio;
        private Label label6;
        private Button BTN_Info;
        private Button BTN_TesteStartStop;
        private Button BTN_Exit;
        private Panel PNL_TesteDosagemBaixa;
        private Label lblTempDosagem;
        private ProgressBar prgBarDosagem;
        private Label lblTimerDosagem;
        private Label label8;
        private AGauge GGE_PressDosBaixa;
        private Label LBL_CorrDosBaixa;
        private Label LBL_RotDosBaixa;
        private Label LBL_PressDosBaixa;
        private Chart CHART_DosBaixa;
        private Label label28;
        private Panel PNL_TesteInjetor;
        private Label label30;
        private Label label31;
        private Chart CHART_Injetor;
        private Label LBL_CorrInjetor;
        private Panel PNL_TesteDesempenho;
        private Label lblTempDesemenho;
        private Label LBL_TimerDesp;
        private ProgressBar PrBar_Desp;
        private Label label9;
        private AGauge GGE_PressDesp;
        private Label LBL_CorrDesp;
        private Label LBL_RotDesp;
        private Label LBL_PressDesp;
        private Label label26;
        private Chart CHART_Desp;
        private Panel PNL_TesteIdentificacao;
        private Label lblInstrucoes;
        private Label lblIdentificacao;
        private Label LBL_HWAssyNum;
        private Label LBL_VIM;
        private Label LBL_HWSerialNum;
        private Label LBL_HWProdDate;
        private Label LBL_SystemSuplier;
        private Label LBL_ECUSoft;
        private Label LBL_ECUNum;
        private Panel PNL_TesteFalhas;
        private Label lblFalhas;
        private DataGridView dataGridFalhas;
        private DataGridViewTextBoxColumn NumFalhas;
        private DataGridViewTextBoxColumn DTC;
        private DataGridViewTextBoxColumn Status;
        private DataGridViewTextBoxColumn Falha;
        private DataGridViewTextBoxColumn Repetições;
        private Button BTN_LerFalhas;
        private Label label12;
        private Panel panel6;
        private Label LBL_Falha;
        private Label LBL_StaticFalhas;
        private Button BTN_ApagarFalhas;
        private Panel PNL_TesteSensor;
        private Label LBL_IDMF3;
        private Label LBL_Falhas;
        private Label LBL_RPMBomba;
        private Label LBL_PressaoArla;
        private Label LBL_TempArla;
        private Label LBL_TempPosDoc;
        private Label LBL_NivelArla;
        private Label LBL_TempPosSRC;
        private Chart CHART_Sensores;
        private Label label15;
        private Label label14;
        private Label label23;
        private Label LBL_Temp_ARLA;
        private Label LBL_TempTanqueV;
        private Label LBL_TempTanque;
        private Label LBL_TempPosFiltroParticulado;
        private Label LBL_TensaoBateria;
        private Panel pnlCheckCircAcionamento;
        private Label lblTempCheckCircuitoCentral;
        private Label label10;
        private ProgressBar progressBar1;
        private Label label11;
        private AGauge ggeCheckCircuitoCentral;
        private Label lblCorrenteCheckCircuitoCentral;
        private Label lblRotacaoCheckCircuitoCentral;
        private Label lblPressaoCheckCircuitoCentral;
        private Label label16;
        private Chart chartCheckCircuitoCentral;
        private Panel panel7;
        private Label label17;
        private ProgressBar progressBar2;
        private Label label18;
        private AGauge aGauge3;
        private Label LBL_CorrentePRV;
        private Label LBL_RotacaoPRV;
        private Label LBL_PressaoValvPRV;
        private Label label19;
        private Chart CHART_ValvPRV;
        private Button BTN_TesteIdentif;
        private Button BTN_TesteFalhas;
        private Button BTN_TesteSensores;
        private Button BTN_TesteCircAr;
        private Button BTN_TesteInjetor;
        private Button BTN_TesteEscorvaBomba;
        private Button BTN_TesteDosagemAlta;
        private Button BTN_TesteDrenagem;
        private Button BTN_TesteDesempenho;
        private Button BTN_TesteCalibracao;
        private Button BTN_TesteSensor;
        private Button btnCheckCircuitoCentral;
        private Button BTN_NovoTeste;
        private Panel panel1;

        public FormBombaIxranoSuper()
        {
            // Must run first: every line below touches designer-created controls.
            InitializeComponent();

            // Fixes number formatting and parsing on the UI thread, where all serial parsing runs
            // through BeginInvoke, so decimal points do not depend on the OS locale.
            Thread.CurrentThread.CurrentCulture =
            System.Globalization.CultureInfo.InvariantCulture;

            Thread.CurrentThread.CurrentUICulture =
            System.Globalization.CultureInfo.InvariantCulture;

            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MinimizeBox = false;
            this.MaximizeBox = false;

            // Fills the port combo box before any connect attempt reads CBx_SerialList.Text.
            SerialSetCOMPort();
            OriginalColor = BTN_TesteCircAr.BackColor;
            ControlBox = true;

            // Runs before the explicit Text assignments below, so those assignments decide the
            // final captions.
            Traducao.TranslateForm(FindForm().Controls, FindForm().Name, "en");

            // Gives the test object a reference back to this form.
            testes.UITeste = this;

            ClockDosagem.Slider = prgBarDosagem;
            ClockDosagem.MsInterval = 500;
            ClockDosagem.TimeLabel = lblTimerDosagem;
            prgBarDosagem.Maximum = 240;
            PrBar_Desp.Maximum = 240;
            // These four buttons start hidden, so their tests cannot be selected from them at
            // startup.
            BTN_TesteIdentif.Visible = false;
            BTN_TesteFalhas.Visible = false;
            BTN_TesteSensor.Visible = false;
            btnCheckCircuitoCentral.Visible = false;

            BTN_TesteStartStop.Text = Traducao.Termos.Iniciar();
            BTN_TesteIdentif.Text = Traducao.Termos.Identificacao().ToUpper();
            BTN_TesteFalhas.Text = Traducao.Termos.Falhas().ToUpper();
            BTN_TesteEscorvaBomba.Text = Traducao.Termos.EscorvaBomba().ToUpper();
            BTN_TesteInjetor.Text = Traducao.Termos.Injetor().ToUpper();
            BTN_TesteDesempenho.Text = Traducao.Termos.Desempenho().ToUpper();
            BTN_TesteDosagemAlta.Text = Traducao.Termos.Dosagem().ToUpper();
            BTN_TesteSensor.Text = Traducao.Termos.Sensores().ToUpper();
            btnCheckCircuitoCentral.Text = Traducao.Termos.Calibracao().ToUpper();
            BTN_Exit.Text = Traducao.Termos.Voltar().ToUpper();
            BTN_Info.Text = Traducao.Termos.Instrucoes();

            //TESTE DE IDENTIFICAÇÃO
            lblIdentificacao.Text = Traducao.Termos.Identificacao().ToUpper();
            LBL_ECUNum.Text = Traducao.Termos.NumeroHardware();
            LBL_ECUSoft.Text = Traducao.Termos.NumSoftware();
            LBL_SystemSuplier.Text = Traducao.Termos.NumObjetosRegistroDados();
            LBL_HWProdDate.Text = Traducao.Termos.FuelMap();
            LBL_HWSerialNum.Text = Traducao.Termos.NumDeCalibracao();
            LBL_VIM.Text = Traducao.Termos.NumCertificacao();
            LBL_HWAssyNum.Text = Traducao.Termos.SoftwareUniControle();
            lblInstrucoes.Text = Traducao.Termos.LeiaAsInstrucoes();

            //CONEXÃO:
            BTN_Conction.Text = Traducao.Termos.Conectar();
            BTN_SerialList.Text = Traducao.Termos.ListarSerial();
            LBL_ConecStatus.Text = Traducao.Termos.SemComunicacao();
            LBL_Corrente.Text = Traducao.Termos.Corrente();

            //TESTE DE FALHAS
            LBL_StaticFalhas.Text = Traducao.Termos.Falhas().ToUpper();
            label12.Text = Traducao.Termos.LeiaAsInstrucoes();
            BTN_LerFalhas.Text = Traducao.Termos.LerFalhas();
            BTN_ApagarFalhas.Text = Traducao.Termos.ApagarFalhas();
            // Columns are addressed by position, so these headers depend on the designer's column
            // order: order, DTC, status, fault, repetitions.
            dataGridFalhas.Columns[0].HeaderText = Traducao.Termos.Ordem();
            dataGridFalhas.Columns[1].HeaderText = Traducao.Termos.DTC();
            dataGridFalhas.Columns[2].HeaderText = Traducao.Termos.Status();
            dataGridFalhas.Columns[3].HeaderText = Traducao.Termos.Falhas();
            dataGridFalhas.Columns[4].HeaderText = Traducao.Termos.Repeticoes();

            //TESTE DE SENSORES
            label23.Text = Traducao.Termos.Sensores().ToUpper();
            label14.Text = Traducao.Termos.LeiaAsInstrucoes();
            label15.Text = Traducao.Termos.ParaVariarSensoresPotenciometros();
            LBL_TensaoBateria.Text = Traducao.Termos.TempPreDOC();
            LBL_TempPosDoc.Text = Traducao.Termos.TempPosDOC();
            LBL_TempPosFiltroParticulado.Text = Traducao.Termos.TempPosFiltroParticulado();
            LBL_TempPosSRC.Text = Traducao.Termos.TempPosSRC();
            LBL_NivelArla.Text = Traducao.Termos.NivelARLADoisPontos();
            LBL_TempArla.Text = Traducao.Termos.TempARLADoisPontos();
            LBL_IDMF3.Text = Traducao.Termos.IDMF3();
            LBL_Falhas.Text = Traducao.Termos.FalhasDoisPontos();
            LBL_PressaoArla.Text = Traducao.Termos.PressaoArla();
            LBL_RPMBomba.Text = Traducao.Termos.RPMBomba();
            //TESTE DE DOSAGEM
            label28.Text = Traducao.Termos.Dosagem().ToUpper();
            LBL_PressDosBaixa.Text = Traducao.Termos.PressaoBar();
            LBL_RotDosBaixa.Text = Traducao.Termos.RotacaoDoisPontos();
            LBL_CorrDosBaixa.Text = Traducao.Termos.CorrenteA();
            lblTempDosagem.Visible = false;
            lblTempDosagem.Text = Traducao.Termos.TempDosagem();

            //TESTE DO INJETOR
            label31.Text = Traducao.Termos.Injetor().ToUpper();
            LBL_CorrInjetor.Text = Traducao.Termos.CorrenteA();
            label30.Text = Traducao.Termos.LeiaAsInstrucoes();
            
            //TESTE DE CALIBRAÇÃO
            label16.Text = Traducao.Termos.Calibracao().ToUpper();//CALIBRAÇÃO
            lblPressaoCheckCircuitoCentral.Text = Traducao.Termos.PressaoBar();
            lblRotacaoCheckCircuitoCentral.Text = Traducao.Termos.RotacaoDoisPontos();
            lblCorrenteCheckCircuitoCentral.Text = Traducao.Termos.CorrenteA();

            //TESTE DE DESEMPENHO
            label26.Text = Traducao.Termos.Desempenho().ToUpper();
            LBL_PressDesp.Text = Traducao.Termos.PressaoBar();
            LBL_RotDesp.Text = Traducao.Termos.RotacaoDoisPontos();
            LBL_CorrDesp.Text = Traducao.Termos.CorrenteA();
            lblTempDesemenho.Visible = false;
            lblTempDesemenho.Text = Traducao.Termos.TempDosagem();
            label8.Text = Traducao.Termos.LeiaAsInstrucoes();


            //TESTE DE ESCORVA BOMBA
            LBL_TitleEscBomba.Text = Traducao.Termos.EscorvaBomba().ToUpper();
            LBL_PressEscBom.Text = Traducao.Termos.PressaoBar();
            LBL_RotEscBom.Text = Traducao.Termos.RotacaoDoisPontos();
            LBL_CorrEscBom.Text = Traducao.Termos.CorrenteA();
            label7.Text = Traducao.Termos.LeiaAsInstrucoes();

            label9.Text = Traducao.Termos.LeiaAsInstrucoes();

            // The startup state is the priming test. The panel, TesteAtual, InfoAtual and
            // DelegadoDeTeste are set together, so clicking the priming button first does not
            // re-enter the switch in Gen_Button_Method.
            PNLSwapper.PNLTesteAtual = PNL_TesteEscorvaBomba;
            Panel[] ps = new Panel[] { PNL_TesteIdentificacao, PNL_TesteDesempenho, PNL_TesteDosagemBaixa, PNL_TesteFalhas, PNL_TesteInjetor, PNL_TesteSensor, pnlCheckCircAcionamento };
            // Deactivates every other test panel so only the priming panel starts active.
            PNLSwapper.PanelDeactive(ps);

            // Created once; the serial handler posts this same delegate on each event.
            Delegado = new FuncDelegate(Comunicacao_Delegada);
            DelegadoDeTeste = new FuncDelegateTeste(testes.EscorvaDaBomba);
            cleanQueueData();

            BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();

        }
        #region Métodos Serial
        /// <summary>
        /// SerialPort raises DataReceived on a worker thread. BeginInvoke posts
        /// Comunicacao_Delegada to the UI thread without waiting. Any exception from posting, such
        /// as when the window handle no longer exists, is discarded. Several posts can queue up,
        /// and a later one may find no bytes left to read.
        /// </summary>
        private void SerialComPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {

            try
            {
                this.BeginInvoke(Delegado);
            }
            catch { };
        }
        /// <summary>
        /// Runs on the UI thread. It reads whatever bytes are waiting at that moment and picks a
        /// parser from InfoAtual. A message is accepted only if it contains "ad" (case-insensitive)
        /// and ends with ']'. Accepted messages set IsComunicating true and are forwarded to
        /// DelegadoDeTeste. A "FIM" marker while a test runs calls TestEnd.
        /// </summary>
        private void Comunicacao_Delegada()
        {
            // Identification branch: reads raw bytes, splits them on '|', and hex-encodes field 4
            // because its bytes do not form readable ASCII. The other fields are decoded as ASCII
            // and everything is re-joined with '|'.
            if(InfoAtual == "MF3Identificacao")
            {
                byte[] buffer;
                string marcador = "FIM";
                try
                {
                    // BytesToRead throws when the port is closed, so a queued call that runs after
                    // disconnecting just returns.
                    buffer = new byte[SerialComPort.BytesToRead];
                }
                catch { return; }

                // Serialises this read with the Open and Close calls in Conection and
                // safeSerialClose.
                lock (SerialComPort)
                {
                    SerialComPort.Read(buffer, 0, buffer.Length); // Leitura dos dados em byte[] Buffer

                    // Dividir a resposta recebida na serial em vetores usando "|" como indicador para divisão dos vetores.
                    List<byte[]> byteArrays = new List<byte[]>();
                    List<byte> currentArray = new List<byte>();

                    //Dividir o Buffer
                    foreach (byte b in buffer)
                    {
                        // Splitting example: bytes "[1|2||x]" produce fields "[1", "2", "", "x]".
                        // A trailing '|' adds no empty last field, because the empty currentArray
                        // is not added.
                        if (b != PipeAscIIValue)
                        {
                            currentArray.Add(b);
                        }
                        else
                        {
                            byteArrays.Add(currentArray.ToArray());
                            currentArray = new List<byte>();
                        }
                    }
                    // Se houver o restante que nao foi tratado na divisao acima no currentArray, ele é adicionado no meu vetor final
                    if (currentArray.Count > 0)
                    {
                        byteArrays.Add(currentArray.ToArray());
                    }

                    // With fewer than five fields the message is dropped. The bytes already read
                    // are not kept for the next event.
                    if (byteArrays.Count < 5) return;

                    // Convertendo o vetor [4] Para Hexa antes de converter como Ascii pois os numeros aleatorios que estão na resposta sao usados como hexadecimais e não Ascii (que nao os representam de forma certa)
                    string hexDecodificado = ByteArrayToHex(byteArrays[4]);

                    // Transformando a resposta da Uni_Controle de byte[] para string
                    List<string> formattedStrings = new List<string>();
                    for (int i = 0; i < byteArrays.Count; i++)
                    {
                        // Field 4 is skipped here and reinserted at the same index below, so field
                        // order is kept.
                        if (i != 4)
                        {
                            formattedStrings.Add(System.Text.Encoding.ASCII.GetString(byteArrays[i]));
                        }
                    }
                    
                    // Adicionando os números que foram tratados e passados para hexadecimal pois a serial só troca mensagens no formato ascii
                    formattedStrings.Insert(4, hexDecodificado); // Colocando o número hex no lugar dos caracteres estranhos em Ascii     

                    // Preparando a string de saída da resposta do Uni_control 
                    string str = string.Join("|", formattedStrings);
                    // Uses the first '[' and the first ']' in the joined text.
                    int startIndex = str.IndexOf('[');
                    int endIndex = str.IndexOf(']');

                    // Verifica se os colchetes foram encontrados e formata a string de saída
                    if (startIndex != -1 && endIndex != -1 && endIndex > startIndex)
                    {
                        // Keeps both brackets: "x|[1|2]|y" becomes "[1|2]".
                        str = str.Substring(startIndex, endIndex - startIndex + 1);
                    }
                    else
                    {
                        return;
                    }

                    // After the Substring above, str always ends with ']', so only the "ad" test
                    // can fail here.
                    bool temMAutorizada = str.ToLower().Contains("ad") && str[str.Length - 1] == ']';

                    // Verificando se teve uma falha para mandar a mensagem de finalização
                    if (str.ToLower().Contains(marcador.ToLower()) && areInTest && !temMAutorizada)
                    {
                        TestEnd("");
                        return;
                    }

                    if(temMAutorizada == false)
                    {
                        IsComunicating = false; //Desabilita comunicação da IHM com o Hardware
                        return;
                    }
                    IsComunicating = true;// Habilita comunicação da IHM com o MF3
                    SerialTolerancia = 0;

                    // Vetorizando a string que recebemos na serial
                    string[] CadaCaracter = str.Split(new char[] { '|' });

                    // In this branch fields reach the test routine only while a test is running.
                    if (areInTest && InfoAtual == "MF3Identificacao") DelegadoDeTeste(CadaCaracter);

                    //Após terminar o teste e ter recebido alguma falha da UNI_control, envia-se uma resposta de fim de teste para a Uni
                    if (str.ToLower().Contains(marcador.ToLower()) && areInTest)
                    {
                        TestEnd("");
                        return;
                    }
                }
                return;
            }
            else if (InfoAtual == "MF3Sensores")
            {
                // Sensor branch: the bytes go to hex and back through
                // ConvertHexToAsciiWithFormatting. Printable bytes stay as characters, and other
                // bytes become their decimal value as text.
                byte[] buffer;
                string initCaracter = "[";
                string marcador = "FIM";
                try
                {
                    buffer = new byte[SerialComPort.BytesToRead];
                }
                catch { return; }

                lock (SerialComPort)
                {
                    SerialComPort.Read(buffer, 0, buffer.Length); // Leitura dos dados em byte[] Buffer
                    string strResult = ByteArrayToHexString(buffer);

                    string motherString = ConvertHexToAsciiWithFormatting(strResult);
                    // Unlike the identification branch, nothing trims the text first, so the whole
                    // read must end with ']'.
                    bool temMAutorizada = motherString.ToLower().Contains("ad") && motherString.EndsWith("]");

                    // Verificando se teve uma falha para mandar a mensagem de finalização
                    if (motherString.ToLower().Contains(marcador.ToLower()) && areInTest && !temMAutorizada)
                    {
                        TestEnd("");
                        return;
                    }

                    if (temMAutorizada == false)
                    {
                        IsComunicating = false; //Desabilita comunicação da IHM com o Hardware
                        return;
                    }
                    IsComunicating = true;// Habilita comunicação da IHM com o MF3
                    SerialTolerancia = 0;

                    // Splits on '[' and drops empty parts: "[12AD3][FIM]" becomes "12AD3]" and
                    // "FIM]".
                    string[] stringResult = motherString.Split(initCaracter.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                    // Vetorizando a string que recebemos na serial
                    if (areInTest || InfoAtual == "MF3Sensores")
                    {
                        DelegadoDeTeste(stringResult);
                    }

                    //Após terminar o teste e ter recebido alguma falha da UNI_control, envia-se uma resposta de fim de teste para o MF3
                    if (motherString.ToLower().Contains(marcador.ToLower()) && areInTest)
                    {
                        // There is no return here, but the branch returns right after the lock
                        // block anyway.
                        TestEnd("");
                    }
                }
                return;
            }
            {
            // Default branch: reads characters decoded by the port's Encoding and joins them onto
            // SerialBuffer. A message split across several events is therefore handled as one.
            char[] Buffer;
            try
            {
                Buffer = new char[SerialComPort.BytesToRead];
            }
            catch { return; }
            string str = "";
            string[] CadaCaracter = null;
            string initCaracter = "[";
            string marcador = "FIM";
            lock (SerialComPort) {
                SerialComPort.Read(Buffer, 0, Buffer.Length); // Leitura dos dados em char[] Buffer

                // Rebuilds the chunk read in this call as a string, one character at a time.
                for (int Idx = 0; Idx < Buffer.Length; Idx++) //Transformando o char[] em string.
                    str += char.ToString(Buffer[Idx]);

                // Localizando a string da mensagem mandada. Ex: [126AD3600000000000000000000000000000000000]
                SerialBuffer.Append(str);
                string lastMessage = SerialBuffer.ToString();
                char[] lastMessageChars = SerialBuffer.ToString().ToCharArray();
                // Checked on the whole accumulated buffer, and ']' may appear anywhere in it.
                // Example: chunk "[126A" fails and is kept; the next chunk "D36...]" completes
                // "[126AD36...]", which passes.
                bool temMAutorizada = lastMessage.ToLower().Contains("ad") && lastMessage.ToLower().Contains("]");



                // Verificando se teve uma falha para mandar a mensagem de finalização
                if (str.ToLower().Contains(marcador.ToLower()) && areInTest && !temMAutorizada)
                {
                    TestEnd("");
                    return;
                }

                // Returns without clearing SerialBuffer, so partial messages keep accumulating for
                // the next event.
                if (temMAutorizada == false)
                {
                    IsComunicating = false; //Desabilita comunicação da IHM com o Hardware
                    return;
                }
                // The buffer is known to contain ']' here, so indexing its last character is
                // valid. If the buffer does not end with ']', processing waits for more data.
                if (lastMessageChars[lastMessageChars.Length - 1] != ']') return;
                IsComunicating = true;// Habilita comunicação da IHM com o MF3
                SerialTolerancia = 0;

                // Only the local chunk loses its spaces; the forwarded fields come from
                // SerialBuffer unchanged.
                str = str.Replace(" ", ""); // Limpei os espaços vazios
                // Vetorizando a string que recebemos na serial
                string lastMsgString = SerialBuffer.ToString();
                // Splits the accumulated text on '['. "[126AD36...0]" gives the single field
                // "126AD36...0]". The buffer is then emptied, ready for the next message.
                CadaCaracter = lastMsgString.Split(initCaracter.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                SerialBuffer = new StringBuilder("");
                // Forwarded while a test runs, or at any time when InfoAtual is "MF3Falhas".
                if (areInTest || InfoAtual == "MF3Falhas") DelegadoDeTeste(CadaCaracter);

                //Após terminar o teste e ter recebido alguma falha da UNI_control, envia-se uma resposta de fim de teste para o MF3
                if (str.ToLower().Contains(marcador.ToLower()) && areInTest)
                {
                    TestEnd("");
                    return;
                }
            }
            }
        }
        /// <summary>
        /// BitConverter gives "0A-FF"; removing the dashes leaves "0AFF". An empty array gives "".
        /// </summary>
        private string ByteArrayToHex(byte[] byteArray)
        {
            return BitConverter.ToString(byteArray).Replace("-", "");
        }
        /// <summary>
        /// Same output as ByteArrayToHex: two uppercase digits per byte, with capacity reserved for
        /// exactly that length.
        /// </summary>
        public static string ByteArrayToHexString(byte[] byteArray)
        {
            StringBuilder sb = new StringBuilder(byteArray.Length * 2);
            foreach (byte b in byteArray)
            {
                sb.AppendFormat("{0:X2}", b);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Reads the input two hex digits at a time, so it expects an even-length hex string. An
        /// odd length makes Substring throw on the last digit, and non-hex digits make
        /// Convert.ToInt32 throw.
        /// </summary>
        public static string ConvertHexToAsciiWithFormatting(string hexString)
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < hexString.Length; i += 2)
            {
                string hexPair = hexString.Substring(i, 2);
                int asciiCode = Convert.ToInt32(hexPair, 16);

                // Example: "410A5D" becomes 'A', then 10 written as "10", then ']', giving "A10]".
                // Decimal output for non-printable bytes can run together with digit characters.
                if (asciiCode >= 32 && asciiCode <= 126) // Verifica se o código ASCII representa um caractere imprimível
                {
                    sb.Append((char)asciiCode);
                }
                else
                {
                    sb.Append(asciiCode);
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// Writes each character code as at least two uppercase hex digits: "[A" becomes "5B41".
        /// Codes above 0xFF produce more than two digits.
        /// </summary>
        public static string AsciiToHex(string asciiString)
        {
            StringBuilder sb = new StringBuilder();

            foreach (char c in asciiString)
            {
                sb.AppendFormat("{0:X2}", (int)c);
            }

            return sb.ToString();
        }
        /// <summary>
        /// Toggles the connection. There are three cases: the port is closed while the button still
        /// shows the disconnect caption; the port is closed normally; or the port is open. The
        /// button caption set by btnConectar decides between the first two cases.
        /// </summary>
        private void Conection()
        {
            Thread safeClose = new Thread(safeSerialClose);
            // Disabled for the whole attempt and re-enabled at the end on every path, because the
            // catch does not rethrow.
            BTN_Conction.Enabled = false;
            try
            {
                // The port and the caption disagree here. The port is opened, closed and reopened
                // with the settings already on SerialComPort, without calling SetPortConfig again.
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
                    // Applies the combo selection and serial settings before the first open;
                    // PortName cannot be changed while the port is open.
                    SetPortConfig();
                    lock (SerialComPort)
                    {
                        SerialComPort.Open();
                    }
                    btnConectar(true);
                }
                else { safeClose.Start(); safeClose.Join(); btnConectar(false); }
            }
            catch
            {
                // Any failure, such as a port already in use, shows a message. The captions stay
                // as the last btnConectar call left them.
                MessageBox.Show(Traducao.Termos.ErroAbrirPorta());
            }
            BTN_Conction.Enabled = true;
        }
        /// <summary>
        /// Rebuilds the port list. It does nothing while the port is open, so the selection behind
        /// an open connection stays in place.
        /// </summary>
        private void SerialSetCOMPort()
        {
            if (SerialComPort.IsOpen) return;
            BTN_SerialList.Enabled = false;
            CBx_SerialList.Items.Clear();
            try
            {
                lock (SerialComPort)
                {
                    string[] comPorts = SerialPort.GetPortNames();
                    for (int i = 0; i < comPorts.Length; i++) CBx_SerialList.Items.Add(comPorts[i]);
                    // Preselects the first port found. With no ports, the "<--->" entry is added
                    // and selected so the combo box is never empty.
                    if (comPorts.Length != 0) CBx_SerialList.SelectedIndex = 0;
                    else
                    {
                        CBx_SerialList.Items.Add("<--->");
                        CBx_SerialList.SelectedIndex = 0;
                    }
                }
            }
            catch
            { }
            BTN_SerialList.Enabled = true;
        }
        /// <summary>
        /// Opens the port chosen in the combo box without toggling. If the port is already open,
        /// Open throws and the error message is shown.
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
            catch
            {
                MessageBox.Show(Traducao.Termos.ErroAbrirPorta());
            }
        }
        /// <summary>
        /// Refreshes the list, then steps the selection through each entry until its text matches
        /// commPort. With no match, the last entry stays selected: for items "COM1", "COM3" and
        /// commPort "COM5", COM3 ends up selected.
        /// </summary>
        public void SetSerialPort(string commPort)
        {
            SerialSetCOMPort();

            for (int i = 0; i < CBx_SerialList.Items.Count; i++)
            {
                CBx_SerialList.SelectedIndex = i;
                if (CBx_SerialList.Text == commPort) return;
            }
        }
        /// <summary>
        /// Copies the combo selection and the stored settings onto SerialComPort. An exception in
        /// any assignment skips the rest, and that exception is swallowed.
        /// </summary>
        private void SetPortConfig()
        {
            lock (SerialComPort)
            {
                try
                {
                    SerialPortSelect = CBx_SerialList.Text;
                    SerialComPort.PortName = SerialPortSelect;
                    // Unsubscribing before subscribing keeps exactly one handler attached even
                    // when this runs on every connect. Delegates for the same method and target
                    // compare equal.
                    SerialComPort.DataReceived -= new SerialDataReceivedEventHandler(SerialComPort_DataReceived);
                    SerialComPort.DataReceived += new SerialDataReceivedEventHandler(SerialComPort_DataReceived);
                    // BaudRate and DataBits are parsed from their string fields at this point.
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
        /// Used as a thread body from Conection. A closed port is left alone, and errors from Close
        /// are discarded.
        /// </summary>
        private void safeSerialClose()
        {
            if (SerialComPort.IsOpen == false) return;
            lock (SerialComPort)
            {
                try
                {
                    SerialComPort.Close();
                }
                catch { }
            }
        }

        /// <summary>
        /// The button caption set here is also the state read by Conection, which compares
        /// BTN_Conction.Text with the disconnect term. Any other code that changes this caption
        /// changes how Conection behaves.
        /// </summary>
        private void btnConectar(bool conected)
        {
            if (conected)
            {
                this.BTN_Conction.Text = Traducao.Termos.Desconectar();
                LBL_ConecStatus.Text = Traducao.Termos.ConectadoManualmente();
                PNL_ConecStatus.BackColor = Color.YellowGreen;
            }
            else
            {
                this.BTN_Conction.Text = Traducao.Termos.Conectar();
                LBL_ConecStatus.Text = Traducao.Termos.SemComunicacao();
                PNL_ConecStatus.BackColor = Color.LightCoral;
            }
        }


        #endregion
        #region Métodos dos Botões
        /// <summary>
        /// Shared handler for the test buttons. During a test it only beeps and warns. Otherwise,
        /// when a different test is chosen, it swaps the panel, sets InfoAtual and rebinds
        /// DelegadoDeTeste. In both cases it then restarts the test state.
        /// </summary>
        private void Gen_Button_Method(Button button, Panel panel, bool s_central=false)
        {
            Chart chart = null;
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
            {
                // With s_central set, TesteAtual gets the "_s_central" suffix and never equals
                // button.Name, so clicking that button again repeats the whole setup.
                if (TesteAtual != button.Name)
                {
                    string temp_s_central = s_central ? "_s_central" : "";
                    TesteAtual = button.Name + temp_s_central;
                    Reset_Buttons_Background();
                    // The calibration-pressure button highlights BTN_TesteCalibracao instead of
                    // itself.
                    if (button.Name != "BTN_TesteCalibracaoPressao")   button.BackColor = Color.Yellow;
                    else                                                BTN_TesteCalibracao.BackColor = Color.Yellow;

                    PNLSwapper.PanelSwap(panel);
                    // Set to null before the switch so each += below leaves exactly one
                    // subscriber. Names not listed in the switch, such as BTN_TesteFalhas, leave
                    // it null and keep the previous InfoAtual.
                    DelegadoDeTeste = null;
                    BTN_TesteStartStop.Enabled = true;

                    // Each button matches with or without the "_s_central" suffix. Every matched
                    // case sets an "IxranoSuper..." InfoAtual, so messages go through the buffered
                    // default branch of Comunicacao_Delegada.
                    switch (button.Name +temp_s_central)
                    {
                        case "BTN_TesteInjetor_s_central":
                        case "BTN_TesteInjetor":
                            InfoAtual = "IxranoSuperInjetor";
                            DelegadoDeTeste += new FuncDelegateTeste(testes.Injetor); break;
                        case "BTN_TesteEscorvaBomba_s_central":
                        case "BTN_TesteEscorvaBomba":
                            InfoAtual = "IxranoSuperEscorva";
                            DelegadoDeTeste += new FuncDelegateTeste(testes.EscorvaDaBomba);
                            chart = CHART_EscBomba;
                            break;
                        case "BTN_TesteDesempenho_s_central":
                        case "BTN_TesteDesempenho":
                            InfoAtual = "IxranoSuperDesempenho";
                            DelegadoDeTeste += new FuncDelegateTeste(testes.Desempenho);
                            chart = CHART_Desp;
                            break;
                        case "BTN_TesteDosagemAlta_s_central":
                        case "BTN_TesteDosagemAlta":
                            InfoAtual = "IxranoSuperDosagem";
                            // The dosage button binds testes.DosagemBaixa.
                            DelegadoDeTeste += new FuncDelegateTeste(testes.DosagemBaixa);                        
                            break;
                        case "BTN_NovoTeste_s_central":
                        case "BTN_NovoTeste":
                            InfoAtual = "IxranoSuperValvulaPRV";
                            DelegadoDeTeste += new FuncDelegateTeste(testes.ValvulaPRV);
                            chart = CHART_ValvPRV;
                            break;
                    }

                    // Only the priming, performance and PRV valve tests reset a chart here.
                    if (chart != null) AwakeChart(chart);

                    // For the fault test the start button is relabelled with the erase-faults
                    // term; every other test shows the start term.
                    if (button.Name == "BTN_TesteFalhas") BTN_TesteStartStop.Text = Traducao.Termos.ApagarFalhas();
                    else BTN_TesteStartStop.Text = Traducao.Termos.Iniciar();

                }
                // Runs on every click outside a test, including a click on the test already
                // selected, so reselecting a test resets its state.
                testes.NewTest();
                testes.resetLabels();
                UpdateTesteAtual();
            }
        }
        #endregion
        #region Fechar janela & Liberar Serial
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
