/*
 * A Windows Forms test screen that drives a development board over a serial port and hands each
 * received frame to a test handler. The constructor sets an invariant culture, fills in translated
 * texts, lists the serial ports, leaves only the priming panel active and binds two delegates: one
 * for the receive path and one pointing at the current test routine in `testes`. Each DataReceived
 * event is posted to the UI thread, where `Comunicacao_Delegada` picks a parse path from
 * `InfoAtual`, checks the frame, updates `IsComunicating` and `SerialTolerancia`, forwards the
 * split parameters through `DelegadoDeTeste` and calls `TestEnd` when "FIM" arrives during a test.
 * The connect methods have to run `SetPortConfig` before `Open` so that the settings and the
 * receive handler are in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading;
using System.IO.Ports;
using System.Globalization;
using System.Numerics;
using Newtonsoft.Json;

namespace PumpConection
{
    public partial class FormBradetoFase3 : Form
    {
        /// <summary>
        /// Porta COM para conectar com a placa de desenvolvimento
        /// </summary>
        /// 
        #region Comunicacao

        private SerialPort SerialComPort = new SerialPort();
        /// <summary>
        /// Guarda o nome da porta serial selecionada
        /// </summary>
        public string SerialPortSelect = "AAA";
        /// <summary>
        /// Baudrate da porta serial
        /// </summary>
        private string BaudRate = "9600";
        /// <summary>
        /// Configuração de data bits
        /// </summary>
        private string DataBits = "8";
        /// <summary>
        /// Configuração de paridade
        /// </summary>
        private Parity Paridade = Parity.None;
        /// <summary>
        /// Configuração de stop bits
        /// </summary>
        private StopBits StopBits = StopBits.One;
        /// <summary>
        /// Configuração de controle de fluxo
        /// </summary>
        private Handshake HandShake = Handshake.None;
        /// <summary>
        /// Tamanho do \buffer serial
        /// </summary>
        private int BufferSize = 2048;
        #endregion
        /// <summary>
        /// Holds the back colour that BTN_TesteCircAr had after InitializeComponent, read once in
        /// the constructor.
        /// </summary>
        private Color OriginalColor;
        private FuncDelegate Delegado;
        private FuncDelegateTeste DelegadoDeTeste;
        private byte MsgTesteAtual = 0xA3;
        private const char MgsTesteFinalizar = 'y';
        private const char MgsTesteDenox11MANDosagemBaixa = 'y';
        private const char MgsTesteDenox11MANFalha = '*';
        private Panel PNLTesteAtual;
        /// <summary>
        /// 124 is the ASCII code of '|', and the identification parse path uses it as its field
        /// separator.
        /// </summary>
        private const int PipeAscIIValue = 124;
        /// <summary>
        /// This object handles the tests. The constructor gives it a reference back to this form
        /// and binds DelegadoDeTeste to its priming routine.
        /// </summary>
        private TestesLorvenia2BradetoFase3 testes =
            new TestesLorvenia2BradetoFase3();
        private string TesteAtual = "BTN_TesteEscorvaBomba";
        /// <summary>
        /// Chooses the parse path in Comunicacao_Delegada: "MF3Identificacao" and "MF3Sensores"
        /// have their own paths, and every other value, including this starting one, takes the
        /// buffered character path.
        /// </summary>
        private string InfoAtual = "MF3Escorva";
        private String TipoInjetor = "";
        private string codigoTeste = "";
        private string tipoInjetor = "";
        private float valorLido = 0;
        /// <summary>
        /// When true, a received "FIM" calls TestEnd, and the identification and buffered paths
        /// forward parameters to DelegadoDeTeste.
        /// </summary>
        private bool areInTest = false;
        private bool querRelatorio = false;
        private GeradorDeRelatorioFeira myRelatorio = new GeradorDeRelatorioFeira();
        private PanelSwapper PNLSwapper = new PanelSwapper();

        #region Grafico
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
        #endregion

        /// <summary>
        /// Set true whenever a frame passes the "ad" check and set false whenever a read fails it.
        /// SerialTolerancia is reset to 0 at the same moment.
        /// </summary>
        private bool IsComunicating = false;
        private int SerialTolerancia = 0;
        private bool ComAviso = false;
        private GraphControl Graph = new GraphControl();
        /// <summary>
        /// Used only by the buffered character path. It collects text over several DataReceived
        /// events until the collected text ends in ']', and is then replaced with an empty builder.
        /// </summary>
        private StringBuilder SerialBuffer = new StringBuilder("");
        /// <summary>
        /// The constructor wires this timer to prgBarDosagem and lblTimerDosagem with a 500 ms
        /// interval.
        /// </summary>
        private TestTimer ClockDosagem = new TestTimer();

        #region Controles
        private IContainer components = null;
        private Label LBL_Pump_Title;
        private Panel panel3;
        private Panel panel5;
        private PictureBox pictureBox2;
        private Label label13;
        private ListBox listBox1;
        private Panel panel1;
        private Button btnCheckCircuitoCentral;
        private Button BTN_TesteSensor;
        private Button BTN_TesteCalibracao;
        private Button BTN_TesteDesempenho;
        private Button BTN_TesteDrenagem;
        private Button BTN_TesteDosagemAlta;
        private Button BTN_TesteEscorvaBomba;
        private Button BTN_TesteInjetor;
        private Button BTN_TesteCircAr;
        private Button BTN_TesteSensores;
        private Button BTN_TesteFalhas;
        private Button BTN_TesteIdentif;
        private Button BTN_Exit;
        private Panel panel2;
        private Button BTN_Ger_Relatorio;
        private Label label2;
        private Button BTN_Info;
        private Button BTN_TesteStartStop;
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
        private Panel PNL_ConecStatus;
        private Label LBL_Corrente;
        private Label LBL_ConecStatus;
        private Button BTN_SerialList;
        private ComboBox CBx_SerialList;
        private Button BTN_Conction;
        private Panel pnlCheckCircAcionamento;
        private Label lblTempCheckCircuitoCentral;
        private Label label5;
        private ProgressBar progressBar1;
        private Label label6;
        private AGauge ggeCheckCircuitoCentral;
        private Label lblCorrenteCheckCircuitoCentral;
        private Label lblRotacaoCheckCircuitoCentral;
        private Label lblPressaoCheckCircuitoCentral;
        private Label label16;
        private Chart chartCheckCircuitoCentral;
        private Panel PNL_TesteSensor;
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
        private Panel PNL_TesteInjetor;
        private Label label30;
        private Label label31;
        private Chart CHART_Injetor;
        private Label LBL_CorrInjetor;
        private Panel PNL_TesteEscorvaBomba;
        private Label label7;
        private AGauge GGE_PressEscBomb;
        private Label LBL_CorrEscBom;
        private Label LBL_RotEscBom;
        private Label LBL_PressEscBom;
        private Label LBL_TitleEscBomba;
        private Chart CHART_EscBomba;
        private Panel PNL_TesteDesempenho;
        private Label lblTempDesemenho;
        private Label label8;
        private AGauge GGE_PressDesp;
        private Label LBL_CorrDesp;
        private Label LBL_RotDesp;
        private Label LBL_PressDesp;
        private Label label26;
        private Chart CHART_Desp;
        private Panel PNL_TesteDosagemBaixa;
        private Label lblTempDosagem;
        private ProgressBar prgBarDosagem;
        private Label lblTimerDosagem;
        private Label label1;
        private AGauge GGE_PressDosBaixa;
        private Label LBL_CorrDosBaixa;
        private Label LBL_RotDosBaixa;
        private Label LBL_PressDosBaixa;
        private Chart CHART_DosBaixa;
        private Label label28;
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
        private Panel panel4;
        private Label LBL_Falha;
        private Label LBL_StaticFalhas;
        private Button BTN_ApagarFalhas;
        private Label LBL_TimerDesp;
        private ProgressBar PrBar_Desp;
        private AGauge aGauge1;
        private Label LBL_TempArla;
        private Label LBL_PressaoArla;
        private Label LBL_IDMF3;
        private Label LBL_Falhas;
        private Label LBL_RPMBomba;
        private Button BTN_NovoTeste;
        private Panel panel6;
        private Label label4;
        private ProgressBar progressBar2;
        private Label label9;
        private AGauge aGauge2;
        private Label LBL_CorrentePRV;
        private Label LBL_RotacaoPRV;
        private Label LBL_PressaoValvPRV;
        private Label label18;
        private Chart CHART_ValvPRV;
        #endregion



        #region Inicialização do Sistema
        /// <summary>
        /// Método Construtor
        /// </summary>
        public FormBradetoFase3()
        {
            // Has to come first, because every line after it reads or writes controls that the
            // designer code creates.
            InitializeComponent();

           

            // The invariant culture applies only to the UI thread. Number formatting and parsing
            // on that thread then use '.' as the decimal separator whatever the machine locale is.
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.InvariantCulture;

            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MinimizeBox = false;
            MaximizeBox = false;
            // Fills CBx_SerialList with the ports found on the machine, so a port is already
            // selected before the user presses connect.
            SerialSetCOMPort();
            OriginalColor = BTN_TesteCircAr.BackColor;
            ControlBox = true;
            // The form is translated as a whole first, and the lines below then overwrite many
            // control texts one by one with Traducao.Termos values.
            Traducao.TranslateForm(this.FindForm().Controls, this.FindForm().Name, "en");

            ClockDosagem.Slider = prgBarDosagem;
            ClockDosagem.MsInterval = 500;
            ClockDosagem.TimeLabel = lblTimerDosagem;
            // The dosage and performance progress bars both get a maximum of 240 steps.
            prgBarDosagem.Maximum = 240;
            PrBar_Desp.Maximum = 240;


            // The identification, fault, sensor and circuit-check buttons stay hidden, so those
            // tests cannot be picked from this screen.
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
            BTN_Info.Text=Traducao.Termos.Instrucoes();

            lblIdentificacao.Text = Traducao.Termos.Identificacao().ToUpper();
            LBL_ECUNum.Text = Traducao.Termos.NumeroHardware();
            LBL_ECUSoft.Text = Traducao.Termos.NumSoftware();
            LBL_SystemSuplier.Text = Traducao.Termos.NumObjetosRegistroDados();
            LBL_HWProdDate.Text = Traducao.Termos.FuelMap();
            LBL_HWSerialNum.Text = Traducao.Termos.NumDeCalibracao();
            LBL_VIM.Text = Traducao.Termos.NumCertificacao();
            LBL_HWAssyNum.Text = Traducao.Termos.SoftwareUniControle();
            lblInstrucoes.Text = Traducao.Termos.LeiaAsInstrucoes();
            BTN_Conction.Text = Traducao.Termos.Conectar();
            BTN_SerialList.Text = Traducao.Termos.ListarSerial();
            LBL_ConecStatus.Text = Traducao.Termos.SemComunicacao();
            LBL_Corrente.Text = Traducao.Termos.Corrente();
            LBL_StaticFalhas.Text = Traducao.Termos.Falhas().ToUpper();
            label12.Text = Traducao.Termos.LeiaAsInstrucoes();
            BTN_LerFalhas.Text = Traducao.Termos.LerFalhas();
            BTN_ApagarFalhas.Text = Traducao.Termos.ApagarFalhas();
            dataGridFalhas.Columns[0].HeaderText = Traducao.Termos.Ordem();
            dataGridFalhas.Columns[1].HeaderText = Traducao.Termos.DTC();
            dataGridFalhas.Columns[2].HeaderText = Traducao.Termos.Status();
            dataGridFalhas.Columns[3].HeaderText = Traducao.Termos.Falhas();
            dataGridFalhas.Columns[4].HeaderText = Traducao.Termos.Repeticoes();
            LBL_Pump_Title.Text = Traducao.Termos.BradetoFase3();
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
            label28.Text = Traducao.Termos.Dosagem().ToUpper();
            LBL_PressDosBaixa.Text = Traducao.Termos.PressaoBar();
            LBL_RotDosBaixa.Text = Traducao.Termos.RotacaoDoisPontos();
            LBL_CorrDosBaixa.Text = Traducao.Termos.CorrenteA();
            // The dosage time label starts hidden even though its text is set.
            lblTempDosagem.Visible = false;
            lblTempDosagem.Text = Traducao.Termos.TempDosagem();
            label1.Text = Traducao.Termos.LeiaAsInstrucoes();
            label31.Text = Traducao.Termos.Injetor().ToUpper();
            LBL_CorrInjetor.Text = Traducao.Termos.CorrenteA();
            label30.Text = Traducao.Termos.LeiaAsInstrucoes();
            label16.Text = Traducao.Termos.Calibracao().ToUpper();
            lblPressaoCheckCircuitoCentral.Text = Traducao.Termos.PressaoBar();
            lblRotacaoCheckCircuitoCentral.Text = Traducao.Termos.RotacaoDoisPontos();
            lblCorrenteCheckCircuitoCentral.Text = Traducao.Termos.CorrenteA();
            label6.Text = Traducao.Termos.LeiaAsInstrucoes();
            label26.Text =Traducao.Termos.Desempenho().ToUpper();
            LBL_PressDesp.Text = Traducao.Termos.PressaoBar();
            LBL_RotDesp.Text = Traducao.Termos.RotacaoDoisPontos();
            LBL_CorrDesp.Text = Traducao.Termos.CorrenteA();
            lblTempDesemenho.Visible = false;
            lblTempDesemenho.Text = Traducao.Termos.TempDosagem();
            label8.Text = Traducao.Termos.LeiaAsInstrucoes();
            LBL_TitleEscBomba.Text = Traducao.Termos.EscorvaBomba().ToUpper();
            LBL_PressEscBom.Text = Traducao.Termos.PressaoBar();
            LBL_RotEscBom.Text = Traducao.Termos.RotacaoDoisPontos();
            LBL_CorrEscBom.Text = Traducao.Termos.CorrenteA();
            label7.Text = Traducao.Termos.LeiaAsInstrucoes();

            BTN_NovoTeste.Text = Traducao.Termos.ValvulaPRV().ToUpper();
            label18.Text = Traducao.Termos.ValvulaPRV();
            LBL_PressaoValvPRV.Text = Traducao.Termos.PressaoBar();
            LBL_RotacaoPRV.Text = Traducao.Termos.Rotacao();
            LBL_CorrentePRV.Text = Traducao.Termos.CorrenteA();
            label9.Text = Traducao.Termos.LeiaAsInstrucoes();

            // Essa panel tem de estar alinhada com o primeiro PNL_Teste que é mostrado
            PNLSwapper.PNLTesteAtual = PNL_TesteEscorvaBomba;
            // Every test panel except PNL_TesteEscorvaBomba is deactivated, so the priming panel
            // given to PNLSwapper above is the only test panel left visible at startup.
            Panel[] Vector = new Panel[] {
                 PNL_TesteIdentificacao,
                 PNL_TesteDesempenho,
                 PNL_TesteDosagemBaixa,
                 PNL_TesteFalhas,
                 PNL_TesteInjetor,
                 PNL_TesteSensor,
                pnlCheckCircAcionamento
            };

            PNLSwapper.PanelDeactive(Vector);

            // This is the delegate that SerialComPort_DataReceived posts with BeginInvoke, so
            // every parse runs on the UI thread.
            Delegado = new FuncDelegate(Comunicacao_Delegada);

            // The starting handler is the priming routine, which matches the starting TesteAtual
            // "BTN_TesteEscorvaBomba". testes.UITeste lets that handler reach back into this form.
            DelegadoDeTeste = new FuncDelegateTeste(testes.EscorvaDaBomba);
            testes.UITeste = this;

            cleanQueueData();
            BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();

        }

        #endregion




        #region Recepção Serial

        /// <summary>
        /// SerialPort raises this event on a worker thread, and controls may only be touched from
        /// the UI thread, so the handler does no reading of its own and only hands the work over.
        /// </summary>
        private void SerialComPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {


            // try catch ajuda a lidar com mudança de formulário no meio da thread de recepção.
            // impede do sistema travar.
            try
            {
                // BeginInvoke queues the call and returns at once. Several events can therefore
                // stack up, and each queued call reads whatever BytesToRead holds when it runs, so
                // a later call may find no bytes at all.
                this.BeginInvoke(Delegado);
            }
            catch
            {
                // nada mesmo.
            }

        }

        /// <summary>
        /// Parses whatever bytes are waiting, using one of three paths picked by InfoAtual. All
        /// paths treat text holding "ad" and ending in ']' as a valid frame. A read without it
        /// clears IsComunicating, and during a test it ends the test when it contains "FIM".
        /// </summary>
        private void Comunicacao_Delegada()
        {
            // Identification path: fields are split on raw '|' bytes, because field 4 carries
            // binary data that has to be shown as hex and not decoded as text.
            if (InfoAtual == "MF3Identificacao")
            {
                byte[] ReadBuffer;
                string Stop = "FIM";
                try
                {
                    // BytesToRead throws when the port is closed, and in that case the call gives
                    // up without reading.
                    ReadBuffer = new byte[SerialComPort.BytesToRead];
                }
                catch
                {
                    return;
                }
               
                 // Locking on the port keeps this read from overlapping the open, close and
                 // configure code, which take the same lock.
                 lock (SerialComPort)
                 {
                    SerialComPort.Read(ReadBuffer, 0, ReadBuffer.Length);

                    List<byte[]> Dados = new List<byte[]>();
                    List<byte> DadoLocal = new List<byte>();

                    // Every '|' byte closes the current field and is itself dropped. For example,
                    // the bytes of "[ad|A|B" give the fields "[ad", "A", and a pending "B".
                    foreach (byte byteSerial in ReadBuffer)
                    {
                        if (byteSerial != PipeAscIIValue)
                        {
                            DadoLocal.Add(byteSerial);
                        }
                        else
                        {
                            Dados.Add(DadoLocal.ToArray());
                            DadoLocal = new List<byte>();
                        }
                    }

                    // Vc pode estar se perguntando "Pq não usar o step, ou os outros pipes e tentar ler o último par|amento"?
                    // Simples, por que pode ser que a palavra FIM aconteça sem o pipe,
                    // isso atrapalharia o codigo para detectar o término do test sem usar os parametros
                    if (DadoLocal.Count > 0)
                    {
                        Dados.Add(DadoLocal.ToArray());
                    }

                    // At least five fields are needed because index 4 is read below. With fewer,
                    // the bytes already read are thrown away, since this path keeps nothing
                    // between events.
                    if (Dados.Count <= 4)
                        return;

                    // Field 4 becomes uppercase hex without separators, so the bytes 0x01 0xAB
                    // give "01AB". All other fields are decoded as ASCII.
                    string truc =  ByteArrayToHex(Dados[4]);
                    List<string> ParametrosEmASCII = new List<string>();
                    for(int i = 0; i < Dados.Count; i++)
                    {
                        if(i != 4)
                        {
                            ParametrosEmASCII.Add(Encoding.ASCII.GetString(Dados[i]));
                        }
                    }
                    // The hex text is put back at index 4, so the fields keep their order when
                    // they are joined again.
                    ParametrosEmASCII.Insert(4, truc);

                    string Serial = string.Join("|", ParametrosEmASCII);

                    // Both searches return the first occurrence. The text is cut from the first
                    // '[' through the first ']', so "xx[ad|1]yy" becomes "[ad|1]". If the ']' is
                    // missing or comes first, the read is dropped.
                    int index = Serial.IndexOf('[');
                    int lastIndex = Serial.IndexOf(']');

                    if (index != -1 && lastIndex != -1 && lastIndex > index)
                    {
                        Serial = Serial.Substring(index, lastIndex - index + 1);
                    }
                    else
                    {
                        return;
                    }
                    
                    

                    // After the cut above the text always ends in ']', so in this path only the
                    // "ad" test can fail.
                    bool WithAD = Serial.ToLower().Contains("ad") && Serial[Serial.Length - 1] == ']';



                    // A "FIM" without "ad" ends the test right away, and nothing is forwarded.
                    if (Serial.ToLower().Contains(Stop.ToLower()) && areInTest && !WithAD)
                    {
                        TestEnd("");
                        return;
                    }

                    if (!WithAD)
                    {
                        IsComunicating = false;
                        return;
                    }

                    IsComunicating = true;
                    SerialTolerancia = 0;

                    // Splitting on '|' leaves the brackets on the outer fields, so "[ad|1|2]"
                    // gives "[ad", "1", "2]".
                    string[] Parametros = Serial.Split(new[] { '|' }); // olha a sacanagem!

                    // Parametros serão entregues ao tratador de mensagens
                    if (areInTest && InfoAtual == "MF3Identificacao")
                        DelegadoDeTeste(Parametros);

                    // Testes de feira funcionam de uma maneira diferente
                    // Não haverá identificação do término da lélé,
                    // provavelmente apenas sobre escrita do comand :(
                    if (Serial.ToLower().Contains(Stop.ToLower()) && areInTest)
                    {
                        TestEnd("");
                        return;
                    }
                }

            }
            else if (InfoAtual == "MF3Sensores")
            {
                // Sensor path: every read is turned into printable text on its own, with no
                // buffering across events.
                byte[] ReadBuffer;
                string StartChar = "[";
                string Stop = "FIM";

                try
                {
                    ReadBuffer = new byte[SerialComPort.BytesToRead];
                }
                catch
                {
                    return;
                }
               

                // Extrai os bytes e transforma em hexadecimal e depois para ASCII
                lock (SerialComPort)
                {
                    SerialComPort.Read(ReadBuffer, 0, ReadBuffer.Length);
                    // The bytes are converted to hex and then back, so printable bytes stay as
                    // characters and any other byte becomes its decimal value as digits. For
                    // example, 0x41 0x0D becomes "A13".
                    string serialDataAsHex = ByteArrayToHexString(ReadBuffer);
                    string Serial = ConvertHexToAsciiWithFormatting(serialDataAsHex);

                    // Unlike the identification path, this text is not trimmed to the brackets, so
                    // a frame counts only when the whole read ends in ']'.
                    bool WithAD = Serial.ToLower().Contains("ad") && Serial.EndsWith("]");

                    if (Serial.ToLower().Contains(Stop.ToLower()) && areInTest && !WithAD)
                    {
                        TestEnd("");
                        return;
                    }

                    if (!WithAD)
                    {
                        IsComunicating = false;
                        return;
                    }

                    IsComunicating = true;
                    SerialTolerancia = 0;

                    // Splitting on '[' with empty entries removed turns "[ad x[ad y]" into "ad x"
                    // and "ad y]".
                    string[] Parametros = Serial.Split(
                        StartChar.ToCharArray(),
                     StringSplitOptions.RemoveEmptyEntries);

                    // Inside this branch InfoAtual is always "MF3Sensores", so the parameters are
                    // forwarded even when no test is running.
                    if (areInTest || InfoAtual == "MF3Sensores")
                    {
                        DelegadoDeTeste(Parametros);
                    }

                    // Testes de feira funcionam de uma maneira diferente
                    // Não haverá identificação do término da lélé,
                    // provavelmente apenas sobre escrita do comand :(
                    if (Serial.ToLower().Contains(Stop.ToLower()) && areInTest)
                    {
                        TestEnd("");
                        return;
                    }
                }
            }
            else
            {
                // Buffered character path: used for every other InfoAtual value. Text builds up in
                // SerialBuffer until a complete frame ends the buffer.
                char[] ReadBuffer;

                try
                {
                    ReadBuffer = new char[SerialComPort.BytesToRead];
                }
                catch
                {
                    return;
                }
               

                string strChar = "";
                string[] Parametros = null;
                string StartChar = "[";
                string Stop = "FIM";

                // Ler a porra da serial
                lock (SerialComPort)
                {
                    // Read decodes the bytes with the port's encoding, and the characters are
                    // joined into strChar, which holds only this event's chunk.
                    SerialComPort.Read(ReadBuffer, 0, ReadBuffer.Length);
                    for (int i = 0; i < ReadBuffer.Length; i++)
                        strChar += char.ToString(ReadBuffer[i]);

                    // Appending to the shared buffer lets a frame that arrives over several events
                    // be parsed as one.
                    SerialBuffer.Append(strChar);

                    string SerialStr = SerialBuffer.ToString();
                    char[] SerialArr = SerialBuffer.ToString().ToCharArray();

                    // Pra contemplar o MF3
                    bool WithAD = SerialStr.ToLower().Contains("ad") && SerialStr.ToLower().Contains("]");

                    // "FIM" is searched for only in the new chunk here, while the end-of-frame
                    // check further down searches the whole buffer.
                    if (strChar.ToLower().Contains(Stop.ToLower()) && areInTest && !WithAD)
                    {
                        TestEnd("");
                        return;
                    }

                    // Returning here leaves SerialBuffer as it is, so a partial frame waits for
                    // more bytes.
                    if (!WithAD)
                    {
                        IsComunicating = false;
                        return;
                    }


                    // The buffer has to end exactly in ']'. When a ']' sits in the middle with
                    // more text after it, the call waits for a later chunk that ends in ']'.
                    if (SerialArr[SerialArr.Length - 1] != ']')
                        return;


                    IsComunicating = true;
                    SerialTolerancia = 0;

                    strChar = strChar.Replace(" ", "");

                    // O texto pode se acumular na porta serial e o ] pode vir no meio do buffer,
                    // por isso a mensagem completa é montada no buffer acumulado
                    // e o buffer é limpo depois de separar os parametros
                    strChar = SerialBuffer.ToString();
                    // Splitting on '[' gives one entry per frame start. The buffer is then
                    // replaced so that the next frame starts from empty.
                    Parametros = strChar.Split(StartChar.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    SerialBuffer = new StringBuilder("");

                    // Parametros serão entregues ao tratador de mensagens
                    if (areInTest || InfoAtual == "MF3Falhas") DelegadoDeTeste(Parametros);


                    // Testes de feira funcionam de uma maneira diferente
                    // Não haverá identificação do término da lélé,
                    // provavelmente apenas sobre esrita do comand :(
                    if (strChar.ToLower().Contains(Stop.ToLower()) && areInTest)
                    {
                        TestEnd("");
                        return;
                    }
                }
            }

        }

        /// <summary>
        /// BitConverter writes "01-AB" for the bytes 0x01 0xAB, and removing the dashes gives
        /// "01AB".
        /// </summary>
        string ByteArrayToHex(byte[] byteArray)
        {
            return BitConverter.ToString(byteArray).Replace("-", "");
        }

        /// <summary>
        /// With NumberStyles.HexNumber the text is read as two's complement, so a first digit of 8
        /// or above gives a negative value. "FF" parses to -1 and "0FF" to 255.
        /// </summary>
        public static BigInteger HexToBigInteger(string hexValue)
        {
            // Create a BigInteger from the hex string value
            BigInteger bigNumber = BigInteger.Parse(hexValue, NumberStyles.HexNumber);
            
            return bigNumber;
        }

        /// <summary>
        /// Gives the same uppercase text as ByteArrayToHex, built two digits per byte with the
        /// capacity set up front. An empty array gives an empty string.
        /// </summary>
        public static string ByteArrayToHexString(byte[] byteArray)
        {
            StringBuilder hex = new StringBuilder(byteArray.Length * 2);

            foreach (byte b in byteArray)
            {
                hex.AppendFormat("{0:X2}", b);
            }
            return hex.ToString();
        }

        

        /// <summary>
        /// Reads the input two hex digits at a time. An odd length makes the final Substring throw
        /// ArgumentOutOfRangeException, and a pair that is not hex makes Convert.ToInt32 throw
        /// FormatException.
        /// </summary>
        public static string ConvertHexToAsciiWithFormatting(string hexString)
        {
            StringBuilder formattedAscii = new StringBuilder();

            for (int i = 0; i < hexString.Length; i += 2)
            {
                string hexPair = hexString.Substring(i, 2);
                int asciiValue = Convert.ToInt32(hexPair, 16);

                // Se o valor ASCII estiver dentro do intervalo de caracteres imprimíveis, adicionar o caractere
                // Caso contrário, adicionar o valor decimal
                if (asciiValue >= 32 && asciiValue <= 126)
                {
                    formattedAscii.Append((char)asciiValue);
                }
                else
                {
                    formattedAscii.Append(asciiValue);
                }
            }

            return formattedAscii.ToString();
        }

        /// <summary>
        /// Each character is written as its UTF-16 code in at least two uppercase hex digits, so
        /// "A" gives "41". A character above 0xFF gives three or four digits.
        /// </summary>
        public static string AsciiToHex(string asciiString)
        {
            StringBuilder hex = new StringBuilder();
            string str = asciiString;

            foreach (char ch in str)
            {
                hex.AppendFormat("{0:X2}", (int)ch);
            }

            return hex.ToString();
        }

        #endregion

        #region Controle da porta COM

        /// <summary>
        /// Connects or disconnects depending on the port state and on the button text. The button
        /// text acts as the remembered connection state, because btnConectar sets it.
        /// </summary>
        private void Conection()
        {
            // The thread is started only in the disconnect branch. Join then holds the UI until
            // the close has finished, so the button is reset only after the port is closed.
            Thread CloseSerial = new Thread(safeSerialClose);

            BTN_Conction.Enabled = false;

            // Fecha e abre a serial  caso o botão for desconectar
            try
            {
                // The port is closed while the button still says disconnect, so the form believes
                // it is connected. The port is opened, closed and opened again with the settings
                // it already has, because SetPortConfig is not called here.
                if (!SerialComPort.IsOpen && BTN_Conction.Text == Traducao.Termos.Desconectar())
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
                else if (!SerialComPort.IsOpen)
                {
                    // The settings have to be applied before Open, since PortName and the receive
                    // handler come from SetPortConfig.
                    SetPortConfig();
                    lock (SerialComPort)
                    {
                        SerialComPort.Open();
                    }
                    btnConectar(true);
                }
                else
                {
                    CloseSerial.Start();
                    CloseSerial.Join();
                    btnConectar(false);
                }
            }
            catch
            {
                // Any failure to open or close ends up here. The button is re-enabled below
                // whether the call worked or not.
                MessageBox.Show(Traducao.Termos.ErroAbrirPorta());
            }

            BTN_Conction.Enabled = true;
        }


        /// <summary>
        /// Skipped while the port is open, so the list is not cleared under an active connection.
        /// </summary>
        private void SerialSetCOMPort()
        {
            if (SerialComPort.IsOpen)
                return;

            BTN_SerialList.Enabled = false;
            CBx_SerialList.Items.Clear();

            try
            {
                lock (SerialComPort)
                {
                    string[] Ports = SerialPort.GetPortNames();
                    for (int i = 0; i < Ports.Length; i++)
                        CBx_SerialList.Items.Add(Ports[i]);

                    if (Ports.Length != 0)
                        CBx_SerialList.SelectedIndex = 0;
                    else
                    {
                        // When no ports are found, the placeholder "<--->" keeps a selected entry
                        // in the combo. Opening that name fails, and the connect methods catch
                        // that failure.
                        CBx_SerialList.Items.Add("<--->");
                        CBx_SerialList.SelectedIndex = 0;
                    }
                }
                

            }
            catch
            {

            }

            BTN_SerialList.Enabled = true;
        }

        /// <summary>
        /// Inicializa a comunicação na serial com as confgs já definidas
        /// </summary>
        public void StartSerialCOM()
        {
            // An empty combo text means nothing is selected, so no open is tried.
            if (CBx_SerialList.Text == "")
                return;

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
        /// Seleciona a porta serial pelo nome fornecido
        /// </summary>
        /// <param name="commPort"></param>
        public void SetSerialPort(string commPort)
        {
            // The list is refreshed only while the port is closed. Each index is then selected in
            // turn until the text matches. If none matches, the last entry stays selected.
            SerialSetCOMPort();

            for (int i = 0; i < CBx_SerialList.Items.Count; i++)
            {
                CBx_SerialList.SelectedIndex = i;
                if (CBx_SerialList.Text == commPort)
                    return;
            }
        }

        /// <summary>
        /// Faz as configurações na porta serial
        /// </summary>
        private void SetPortConfig()
        {
            // All properties are set in one try block. If one of them throws, for example PortName
            // while the port is already open, the properties after it keep their old values and no
            // error is reported.
            lock (SerialComPort)
            {
                try
                {
                    SerialPortSelect = CBx_SerialList.Text;
                    SerialComPort.PortName = SerialPortSelect;

                    // Removed before it is added, so reconnecting leaves one subscription to DataReceived.
                    SerialComPort.DataReceived -= new System.IO.Ports.SerialDataReceivedEventHandler(SerialComPort_DataReceived);
                    SerialComPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(SerialComPort_DataReceived);
                    // The baud rate and data bits are kept as strings and parsed here, so a value
                    // that is not numeric stops the rest of the configuration.
                    SerialComPort.BaudRate = int.Parse(BaudRate);
                    SerialComPort.Parity = Paridade;
                    SerialComPort.DataBits = int.Parse(DataBits);
                    SerialComPort.StopBits = StopBits;
                    SerialComPort.Handshake = HandShake;
                    // Only the write buffer size is set, and the read buffer keeps its default.
                    SerialComPort.WriteBufferSize = BufferSize;

                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The IsOpen test happens outside the lock, and any exception thrown by Close is swallowed
        /// so that the calling thread finishes normally.
        /// </summary>
        private void safeSerialClose()
        {
            if (!SerialComPort.IsOpen)
                return;

            lock (SerialComPort)
            {
                try
                {
                    SerialComPort.Close();
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Sets the button text, the status label and the panel colour together. Conection later
        /// compares the button text with Desconectar(), so these texts have to match
        /// Traducao.Termos exactly.
        /// </summary>
        private void btnConectar(bool conected)
        {
            if (conected)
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

        #endregion
    }
}
