/*
 * Main window of a test station that talks to a device over a serial port: the user picks and
 * opens a port, chooses one test from a row of buttons, and starts it. Bytes arriving on the port
 * raise DataReceived on a worker thread; the handler marshals Comunicacao_Delegada onto the UI
 * thread, which accumulates text in SerialBuffer, detects the "FIM" end marker or a complete
 * frame, splits frames on '[' and hands the parts to DelegadoDeTeste. Gen_Button_Method swaps the
 * visible panel, chart, instruction key and the TestesDenox6HD method bound to DelegadoDeTeste.
 * SerialComPort also serves as the lock shared by reading, configuring, opening and closing.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using System.Numerics;
using System.Windows.Forms.DataVisualization.Charting;
using System.Web;

namespace PumpConection
{
    /// <summary>
    /// Declaração (padrão) da Classe Form Principal !!!
    /// </summary>
    public partial class FormDenox6HD : Form
    {
        /// <summary>
        /// Default BackColor of the test buttons, read from BTN_TesteCircAr in the constructor
        /// before any button is highlighted yellow.
        /// </summary>
        Color OriginalColor;

        /// <summary>
        /// Declaração da Classe Serial Port!
        /// </summary>
        SerialPort SerialComPort = new SerialPort();

        /// <summary>
        /// Declaração do SerialPortSelect: Variável do tipo String que terá a definição da Porta Serial
        /// </summary>
        public string SerialPortSelect = "AAA";

        /// <summary>
        /// Definição do BaudRate: 9600!
        /// </summary>
        string BaudRate = "9600";

        /// <summary>
        /// Definição de DataBits: 8!
        /// </summary>
        string DataBits = "8";

        /// <summary>
        /// Definição do Tipo de Paridade: Nenhuma!
        /// </summary>
        Parity Paridade = System.IO.Ports.Parity.None;

        /// <summary>
        /// Definição de Quantidade de Bits de Parada: 1!
        /// </summary>
        StopBits StopBits = System.IO.Ports.StopBits.One;

        /// <summary>
        /// Definição do Tipo de Configuração de Handshake: Nenhuma
        /// </summary>
        Handshake HandShake = System.IO.Ports.Handshake.None;

        /// <summary>
        /// Definição do Tamanho do Buffer: 2048
        /// </summary>
        int BufferSize = 2048;

        /// <summary>
        /// Declaração FuncDelegates Do Tipo Delegate com as Possibilidades de Utilização. !
        /// </summary>
        FuncDelegate Delegado;
        /// <summary>
        /// Receives the '['-split parts of each complete serial frame while a test runs;
        /// Gen_Button_Method rebinds it to the selected test's method, and the constructor binds it
        /// to EscorvaDaBomba to match the initial TesteAtual.
        /// </summary>
        FuncDelegateTeste DelegadoDeTeste;

        #region Constantes da Classe MSG CAN

        const char MgsTesteFinalizar = 'y';
        const char MgsTesteDenox11MANDosagemBaixa = 'y';

        /// <summary>
        /// Definição da Mensagem Que Aconteceu Alguma Falha Durante o Teste
        /// </summary>
        const char MgsTesteDenox11MANFalha = '*';

        #endregion

        private Panel PNLTesteAtual;
        private Label LBL_Pump_Title;
        private Panel panel3;
        private Panel panel5;
        private PictureBox pictureBox1;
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
        private Panel PNL_TesteEscorvaBomba;
        private Label label7;
        private AGauge GGE_PressEscBomb;
        private Label LBL_CorrEscBom;
        private Label LBL_PressEscBom;
        private Label LBL_TitleEscBomba;
        private Chart CHART_EscBomba;
        private Button BTN_Exit;
        private Panel panel2;
        private Button BTN_Ger_Relatorio;
        private Label label2;
        private Button BTN_Info;
        private Button BTN_TesteStartStop;
        private Panel PNL_ConecStatus;
        private Label LBL_ConecStatus;
        private Button BTN_SerialList;
        private ComboBox CBx_SerialList;
        private Button BTN_Conction;
        private Panel PNL_TesteInjetor;
        private Label label12;
        private Label label13;
        private Chart CHART_Injetor;
        private Label LBL_CorrInjetor;
        private Panel PNL_TesteVariPress;
        private Label label21;
        private Label label26;
        private Label label28;
        private Label label32;
        private AGauge aGauge2;
        private Label label33;
        private Label label34;
        private Label label35;
        private Label label36;
        private Chart chart4;
        private Panel PNL_TesteDrenagem;
        private Label LBL_TimerDosFH4;
        private ProgressBar PrBar_DosFH4;
        private Label label37;
        private AGauge GGE_PressDren;
        private Label LBL_CorrDren;
        private Label LBL_PressDren;
        private Chart CHART_Dren;
        private Label label38;
        private Panel PNL_TesteDosagemAlta;
        private Label LBL_TimerDosg;
        private ProgressBar PrBar_Dosg;
        private Label label39;
        private AGauge GGE_PressDosAlta;
        private Label LBL_CorrDosAlta;
        private Label LBL_PressDosAlta;
        private Chart CHART_DosAlta;
        private Label label40;
        private Panel PNL_TesteDosagemBaixa;
        private Label LBL_VarPress;
        private ProgressBar PrBar_Desp;
        private Label LBL_PressDifDosBaixa;
        private Label LBL_PressIniciDosBaixa;
        private Label LBL_PressFinalDosBaixa;
        private Label label41;
        private AGauge GGE_PressDosBaixa;
        private Label LBL_CorrDosBaixa;
        private Label LBL_PressDosBaixa;
        private Chart CHART_DosBaixa;
        private Label label42;
        private Panel PNL_TesteDesempenho;
        private Label LBL_TimerDesp;
        private ProgressBar PrBar_VarPress;
        private Label label43;
        private AGauge GGE_PressDesp;
        private Label LBL_CorrDesp;
        private Label LBL_PressDesp;
        private Label label44;
        private Chart CHART_Desp;
        private Panel PNL_TesteEscorvaSist;
        private Label label45;
        private Label label46;
        private Chart CHART_EscSist;
        private Label label47;
        private Label label48;
        private Panel PNL_TesteCircAr;
        private Label label49;
        private Label LBL_CorrCircAr;
        private Chart CHART_CircAr;
        private Label LBL_TitleCircAr;
        private Panel PNL_TesteSensor;
        private Chart chart7;
        private Label label52;
        private Label label53;
        private Label label54;
        private Label label55;
        private Label label56;
        private Label label57;
        private Label label58;
        private Label label59;
        private Label label60;
        private Panel PNL_TesteFalhas;
        private Label label61;
        private Panel panel13;
        private Label label62;
        private Label label63;
        private Button button1;
        private Panel PNL_TesteIdentificacao;
        private Label label64;
        private Label label65;
        private Label label66;
        private Label label67;
        private Label label68;
        private Label label69;
        private Label label70;
        private Label label71;
        private Label label72;
        private Label label73;
        private Label label74;
        private Label label75;
        private ListBox listBox2;
        private Label lblRotEscBom;
        private Label lblNewtEscBom;
        private Label lblRotDosFH4;
        private Label lblNewtDosFH4;
        private Label lblRotDos;
        private Label lblNewtDos;
        private Label lblNewtDosBaixa;
        private Label lblRotDosBaixa;
        private Label lblRotDesp;
        private Label lblNewtDesp;
        private Label lblPotEscBom;
        private Label lblPotDos;
        private Label lblPotDosBaixa;
        private Label lblPotDesp;
        private Label lblEscrvAguarde;
        private Button BTN_TesteCompleto;
        private Panel PNL_TesteCompleto;
        private Label label1;
        private Label LBL_CORRENTE;
        private Label LBL_Valvula4x2;
        private Label LBL_PWMBomba;
        private Label LBL_INJETOR;
        private Label LBL_PressaoBomba;
        private Label LBL_TitleTesteCompleto;
        private Chart CHART_TesteCompleto;
        private ProgressBar progressBarTesteCompleto;
        private Button BTN_TesteIdentificacao;
        private Panel PNL_TesteIdentificacaoMotor;
        private AGauge GGE_PressIdentificacao;
        private Label lblPressaoIdentificacao;
        private Label lblResultadoMotor;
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

        /// <summary>
        /// Starts on the pump-priming message, matching the priming panel, button and delegate that
        /// the constructor selects at startup.
        /// </summary>
        char MsgTesteAtual = MsgsTeste.Denox6HDEscorva;

        /// <summary>
        /// The test logic object; the constructor gives it a back-reference to this form through
        /// UITeste, and its methods are the targets of DelegadoDeTeste.
        /// </summary>
        TestesDenox6HD testes = new TestesDenox6HD();
        TestesDenox6 ResultadoTestes = new TestesDenox6();

        bool[] TestesRealizados = new bool[7];
        bool[] TestesAprovados = new bool[7];
        /// <summary>
        /// Name of the button whose test is selected; Gen_Button_Method compares a clicked button's
        /// Name with it to decide whether to switch tests or only reset the current one.
        /// </summary>
        string TesteAtual = "BTN_TesteEscorvaBomba";

        /// <summary>
        /// Key passed to FormTesteInfo when the instructions button is clicked; each test case in
        /// Gen_Button_Method sets its own key.
        /// </summary>
        string InfoAtual = "Denox226HDEscorva";

        /// <summary>
        /// While true, serial frames are forwarded to DelegadoDeTeste, the "FIM" marker is
        /// honoured, and switching to another test is refused.
        /// </summary>
        private Boolean areInTest = false;
        private bool identificacaoFinalizada = false;
        /// <summary>
        /// 99999 marks "no pending reading"; on "FIM" the identification result is shown only when
        /// the rotation differs from this value.
        /// </summary>
        private float rotacaoIdentificacaoPendente = 99999f;
        private float pressaoIdentificacaoPendente = 99999f;
        private Boolean testeFinalizado = false;
        private Boolean querRelatorio = false;
        private GeradorDeRelatorioCompleto myRelatorio = new GeradorDeRelatorioCompleto();

        private PanelSwapper PNLSwapper = new PanelSwapper();

        Queue<double> CorrentData = new Queue<double>();
        double CorrenteLastRead = 0;

        Queue<double> PressaoAntesData = new Queue<double>();
        double PressaoAntesLastRead = 0;

        Queue<double> PressaoDepoisData = new Queue<double>();
        double PressaoDepoisLastRead = 0;

        Queue<double> RotacaoData = new Queue<double>();
        double RotacaoLastRead = 0;

        Queue<double> PressaoData = new Queue<double>();
        double PressaoLastRead = 0;
        /// <summary>
        /// Once set, later "FIM" markers are not handled again by Comunicacao_Delegada.
        /// </summary>
        bool testeJaFinalizado = false;

        private Boolean IsComunicating = false;
        private int SerialTolerancia = 0;
        private Boolean ComAviso = false;

        GraphControlTesteCompleto Graph = new GraphControlTesteCompleto();
        TestTimer ClockDosagem = new TestTimer();
        TestTimer ClockDosagemFH4 = new TestTimer();
        TestTimer ClockVariacao = new TestTimer();
        TestTimer ClockDesempenho = new TestTimer();
        TestTimer ClockTesteCompleto = new TestTimer();
        Queue<double> testeCompleto = new Queue<double>();

        DadosRelatorio dadosRelatorio = new DadosRelatorio();

        /// <summary>
        /// Holds partial text across DataReceived events until a frame is complete, the end marker
        /// arrives, or the length limit forces processing.
        /// </summary>
        StringBuilder SerialBuffer = new StringBuilder("");

        private bool identificandoMotor = false;
        private bool startedIdentification = false;
        private float raioEmbolo = 0.013695f;
        private string motor_type = "";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the form, fills the port list, translates the captions, wires timers to their
        /// progress bars and labels, shows only the priming panel, and binds the serial and test
        /// delegates.
        /// </summary>
        public FormDenox6HD()
        {
            InitializeComponent();
            // Invariant culture makes number formatting and parsing on this thread use '.' as the
            // decimal separator whatever the machine's regional settings are.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.InvariantCulture;

            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MinimizeBox = false;
            MaximizeBox = false;

            // Runs before the port is ever opened, so the combo box is filled and its first entry
            // selected; this guard against an open port cannot trigger here.
            SerialSetCOMPort();
            OriginalColor = BTN_TesteCircAr.BackColor;
            ControlBox = true;
            // Captions are translated to English here first; several of them are then overwritten
            // below with Traducao.Termos values.
            Traducao.TranslateForm(FindForm().Controls, FindForm().Name, "en");
            this.Text = "Denox 2.2 - 6HD";
            // Gives the test object a reference back to this form so its methods can update the
            // controls.
            testes.UITeste = this;

            /* Configurações do Tempo de Teste. */

            ClockDosagem.Slider = PrBar_Dosg;
            // Each TestTimer is given a progress bar, a tick interval in milliseconds and a label;
            // the bar Maximum is set on the ProgressBar itself.
            ClockDosagem.MsInterval = 500;
            ClockDosagem.TimeLabel = LBL_TimerDosg;
            PrBar_Dosg.Maximum = 960;

            ClockDosagemFH4.Slider = PrBar_DosFH4;
            ClockDosagemFH4.MsInterval = 500;
            ClockDosagemFH4.TimeLabel = LBL_TimerDosFH4;
            PrBar_DosFH4.Maximum = 240;

            ClockVariacao.Slider = PrBar_Desp;
            ClockVariacao.MsInterval = 500;
            ClockVariacao.TimeLabel = LBL_VarPress;
            PrBar_Desp.Maximum = 240;

            ClockDesempenho.Slider = PrBar_VarPress;
            ClockDesempenho.MsInterval = 500;
            ClockDesempenho.TimeLabel = LBL_TimerDesp;
            PrBar_VarPress.Maximum = 80;


            // ClockTesteCompleto writes to LBL_TimerDesp, the same label that ClockDesempenho
            // uses.
            progressBarTesteCompleto.Maximum = 280;

            ClockTesteCompleto.Slider = progressBarTesteCompleto;
            ClockTesteCompleto.TimeLabel = LBL_TimerDesp;
            ClockTesteCompleto.MsInterval = 500;

            // PrBar_VarPress is the bar driven by ClockDesempenho; it is disabled and hidden from
            // the start.
            PrBar_VarPress.Enabled = false;
            PrBar_VarPress.Visible = false;

            /* Ativando Implementações da Swapper Class */

            PNLSwapper.PNLTesteAtual = PNL_TesteEscorvaBomba;

            BTN_TesteStartStop.Text = Traducao.Termos.Iniciar();
            // Every test panel except pump priming is deactivated, so the screen opens on the
            // panel that PNLSwapper holds as current.
            Panel[] NaoEscorvaBomba = {

                PNL_TesteCircAr, PNL_TesteDesempenho, PNL_TesteDosagemAlta,
                PNL_TesteDosagemBaixa, PNL_TesteDrenagem, PNL_TesteEscorvaSist, PNL_TesteFalhas,
                PNL_TesteSensor
            };
            PNLSwapper.PanelDeactive(NaoEscorvaBomba);

            BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();

            BTN_TesteDesempenho.Text = Traducao.Termos.Desempenho().ToUpper();
            BTN_TesteDosagemBaixa.Text = Traducao.Termos.VariacaoPressao().ToUpper();
            BTN_TesteEscorvaBomba.Text = Traducao.Termos.EscorvaBomba().ToUpper();
            BTN_TesteIdentificacao.Text = Traducao.Termos.IdentificacaoMotor().ToUpper();
            BTN_TesteInjetor.Text = Traducao.Termos.Injetor().ToUpper();
            BTN_TesteCircAr.Text = Traducao.Termos.Valvula4x2().ToUpper();
            BTN_TesteDosagemAlta.Text = Traducao.Termos.DOSAGEM().ToUpper();
            BTN_TesteCompleto.Text = Traducao.Termos.TesteCompleto().ToUpper();

            BTN_Exit.Text = Traducao.Termos.Voltar().ToUpper();

            BTN_Conction.Text = Traducao.Termos.Conectar();

            BTN_Info.Text = Traducao.Termos.Instrucoes();
            LBL_ConecStatus.Text = Traducao.Termos.SemComunicacao();
            LBL_TitleEscBomba.Text = Traducao.Termos.EscorvaBomba();
            label7.Text = Traducao.Termos.LeiaAsInstrucoes();
            BTN_SerialList.Text = Traducao.Termos.ListarSerial();
            label41.Text = Traducao.Termos.LeiaAsInstrucoes();
            label42.Text = Traducao.Termos.VariacaoPressao();
            label3.Text = Traducao.Termos.LeiaAsInstrucoes();
            label22.Text = Traducao.Termos.IdentificacaoMotor();
            lblPressaoIdentificacao.Text = Traducao.Termos.PressaoBar();
            lblResultadoMotor.Text = Traducao.Termos.ResultadoDoMotor();
            label39.Text = Traducao.Termos.LeiaAsInstrucoes();
            label40.Text = Traducao.Termos.DOSAGEM();
            label43.Text = Traducao.Termos.LeiaAsInstrucoes();
            label44.Text = Traducao.Termos.Desempenho();
            LBL_TitleCircAr.Text = Traducao.Termos.Valvula4x2();
            label49.Text = Traducao.Termos.LeiaAsInstrucoes();
            label13.Text = Traducao.Termos.Injetor();
            label12.Text = Traducao.Termos.LeiaAsInstrucoes();


            // Resets the screen only after the translated captions are in place.
            ResetScreen();

            /* Criando instância do DelegateMethod */
            Delegado = new FormDenox6HD.FuncDelegate(Comunicacao_Delegada);
            // Initial test handler, matching TesteAtual "BTN_TesteEscorvaBomba", so clicking that
            // button first does not run the switch code in Gen_Button_Method again.
            DelegadoDeTeste = new FormDenox6HD.FuncDelegateTeste(testes.EscorvaDaBomba);

            /* Instanciando Listas de Dados para o Show Gráfico */
            cleanQueueData();

            // The force and power labels of four test panels start hidden.
            lblNewtEscBom.Visible = false;
            lblPotEscBom.Visible = false;
            lblNewtDesp.Visible = false;
            lblPotDesp.Visible = false;
            lblNewtDosBaixa.Visible = false;
            lblPotDosBaixa.Visible = false;
            lblNewtDos.Visible = false;
            lblPotDos.Visible = false;
        }

        /// <summary>
        /// Handler de Eventos da Porta Serial
        /// <para>Na Próprias funções o Invoke do Windows foi passado para Funções Controladas!</para>
        /// <para>Assim, mantém-se a integridade do Windows!</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SerialComPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {

            // DataReceived runs on a thread-pool thread, so the read is queued onto the UI thread
            // with BeginInvoke; this lets Comunicacao_Delegada touch controls directly. Any
            // exception BeginInvoke throws is swallowed and that event's data waits in the port
            // buffer for the next event.
            try
            {
                this.BeginInvoke(Delegado);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Private Subroutine of Comunication!
        /// This Function will Read the entire Message in the Buffer
        /// after verify if Denox was Stopped by the user or Enginer testing.
        /// </summary>
        private void Comunicacao_Delegada()
        {
            // A queued call can run after the port has been closed, for example after a
            // disconnect, so it does nothing then.
            if (!SerialComPort.IsOpen)
                return;

            // The array is sized from the bytes waiting at this moment; if none are waiting, it is
            // empty and nothing is appended.
            char[] CharArray = new char[SerialComPort.BytesToRead];
            string byteString = "";
            string[] _serialParts = null;
            string delimiterChars = "[";
            string TesteInicialFinal = "FIM";

            // Locks the same SerialComPort object that Conection, SetPortConfig and
            // safeSerialClose lock, so a read cannot overlap a close or reconfiguration.
            lock (SerialComPort)
            {
                SerialComPort.Read(CharArray, 0, CharArray.Length); //read bytes from buffer

                for (int i = 0; i < CharArray.Length; i++)
                {
                    // Chars are joined one by one into a string, which is then appended to text
                    // kept from earlier events.
                    byteString += CharArray[i].ToString();
                }

                SerialBuffer.Append(byteString);

                String Dados = SerialBuffer.ToString();
                #region Identificador de Final de Identificação
                // "FIM" anywhere in the accumulated text ends the running test once: the flags are
                // set, any pending identification reading is shown, TestEnd runs and the buffer is
                // cleared. Outside a test the marker is left in the buffer.
                if (Dados.Contains("FIM") && areInTest && !testeJaFinalizado)
                {
                    testeJaFinalizado = true;
                    identificacaoFinalizada = true;

                    // Shows the identification result only if a reading was stored; 99999 means
                    // nothing is pending.
                    if (rotacaoIdentificacaoPendente != 99999f)
                    {
                        ExibirResultadoIdentificacao(rotacaoIdentificacaoPendente, pressaoIdentificacaoPendente);
                    }
                    // TestEnd is called before the buffer is cleared, and the method returns, so
                    // no frame in the same text is forwarded to the test.
                    TestEnd("");
                    SerialBuffer.Clear();
                    return;
                }
                #endregion
                #region Max Bufferizado
                ///Proteção Caso a Serial Perca o Carácter '\n'
                ///para finalizar a String e não bufferize as string indefinidamente!

                /*
                 * Atenção!
                 * A comunicação normal retorna: 
                 * DataHora(10 Bytes) + [0000][0000] + CarácteresProtocoloComunicação(20 Bytes aproximadamente) == 36 Bytes
                 * Se vier algo diferente é identificado como erro!
                 * Espero apagar o buffer assim!
                 */
                if (Dados.ToLower().Contains("ad") && Dados.Contains("]"))
                {
                    //Continua o Buffer até que Acabe as Informações de cada Serial Enviada
                    if (!Dados.EndsWith("]") && SerialBuffer.Length < 150)
                        return;

                    // A frame is handled when the text has "ad" in any letter case and a ']' and
                    // either ends with ']' or has reached 150 characters. Example: "AD[12][34]"
                    // ends with ']' and splits on '[' into "AD", "12]" and "34]", empty pieces
                    // removed.
                    _serialParts = Dados.Split(
                       delimiterChars.ToCharArray(),
                       StringSplitOptions.RemoveEmptyEntries);

                    // The buffer is emptied before dispatch, so the next event starts a new frame
                    // even if the test handler fails.
                    SerialBuffer.Clear();
                    // Outside a test, frames are still parsed and listed but no test method sees
                    // them.
                    if (areInTest)
                        DelegadoDeTeste(_serialParts);

                }//--- Apaga o Buffer de Input.

                // Every parsed part is appended to listBox2 as a raw log of the frames received.
                if (_serialParts != null)
                {
                    foreach (string s in _serialParts)
                        listBox2.Items.Add(s);
                }
                #endregion
            }
        }
        /// <summary>
        /// Function that opens a closed serial port and closes a open port.
        /// </summary>
        private void Conection()
        {
            // Opens the port when it is closed and closes it when it is open; the button is
            // disabled during the work, and any failure shows the "error opening port" message.
            Thread ThreadSerialClose = new Thread(safeSerialClose);

            // Disabling the button stops a second click from starting another open or close while
            // this one runs.
            BTN_Conction.Enabled = false;
            try
            {
                // The button caption doubles as the connection state: it reads Desconectar after a
                // connect, so a closed port with that caption takes this branch, which opens,
                // closes and reopens the port, updating the button after each step.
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
                    // The port is configured only from the closed state, since PortName and the
                    // line settings are applied before Open.
                    SetPortConfig();
                    lock (SerialComPort)
                    {
                        SerialComPort.Open();
                    }
                    btnConectar(true);

                }
                else
                {
                    // Closing runs on a separate thread, but Join blocks the UI thread until
                    // safeSerialClose returns, so the button is updated only after the port is
                    // closed.
                    ThreadSerialClose.Start();
                    ThreadSerialClose.Join();
                    btnConectar(false);
                }
            }catch(Exception ex){ MessageBox.Show(Traducao.Termos.ErroAbrirPorta());}

            // Reached after success or after the caught exception, so the button is always
            // re-enabled.
            BTN_Conction.Enabled = true;
         }

        /// <summary>
        /// Function that verify and set the serial available serial ports and add to the Combobox Serial List
        /// </summary>
        private void SerialSetCOMPort()
        {
            // Leaves the list untouched while a port is open, so the selection cannot change under
            // an active connection.
            if (SerialComPort.IsOpen)
                return;

            BTN_SerialList.Enabled = false;
            // The list is rebuilt from scratch, so ports that disappeared are dropped.
            CBx_SerialList.Items.Clear();

            try
            {
                lock (SerialComPort)
                {
                    //Busca portas serias existente
                    string[] porta_serial = SerialPort.GetPortNames();

                    //Popula os combo box com as portas disponíveis
                    for (int i = 0; i < porta_serial.Length; i++)
                    {
                        // Ports are listed in the order GetPortNames returns them, and the first
                        // one is selected.
                        CBx_SerialList.Items.Add(porta_serial[i]);
                    }
                    //Deixa escolhida a primeira porta serial disponivel
                    if (porta_serial.Length != 0)
                        CBx_SerialList.SelectedIndex = 0;
                    else
                    {
                        // With no ports, a "<--->" placeholder is added so that SelectedIndex 0 is
                        // still valid and the combo box is never empty.
                        CBx_SerialList.Items.Add("<--->");
                        CBx_SerialList.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex) { }
            BTN_SerialList.Enabled = true;
        }

        /// <summary>
        /// Function that start serial port
        /// </summary>

        public void StartSerialCOM()
        {
            // Stops when no port text is selected; the "<--->" placeholder is not empty, so it
            // does not stop here.
            if (CBx_SerialList.Text == "") { return; }

            try
            {
                SetPortConfig();
                lock (SerialComPort)
                {
                    SerialComPort.Open();
                }

                btnConectar(true);
            }
            catch (Exception ex) { MessageBox.Show(Traducao.Termos.ErroAbrirPorta()); }
        }
        /// <summary>
        /// Function that set the serial port on the Combobox list
        /// </summary>
        /// <param name="commPort"></param>

        public void SetSerialPort(string commPort)
        {
            // Refreshes the list first; if the port is open, the refresh is skipped and the
            // existing entries are searched.
            SerialSetCOMPort();

            //Seleciona a porta no combobox
            for (int i = 0; i < CBx_SerialList.Items.Count; i++)
            {
                // Each entry is selected in turn until its text equals commPort; if none matches,
                // the last entry stays selected. Example: items "COM1", "COM3" and commPort "COM5"
                // leave "COM3" selected.
                CBx_SerialList.SelectedIndex = i;
                if (CBx_SerialList.Text == commPort)
                    return;
            }
        }

        /// <summary>
        /// Copies the selected port name and the fixed line settings into SerialComPort and hooks
        /// DataReceived; the string fields are parsed here, so "9600" becomes baud rate 9600. Any
        /// exception is swallowed, so settings applied before the failure stay in place and the
        /// caller still tries Open.
        /// </summary>
        private void SetPortConfig()
        {
            lock (SerialComPort)
            {
                try
                {
                    // SerialPortSelect takes the combo box text, so that text is the port that
                    // Open will use.
                    SerialPortSelect = CBx_SerialList.Text;
                    SerialComPort.PortName = SerialPortSelect;
                    SerialComPort.DataReceived += new SerialDataReceivedEventHandler(SerialComPort_DataReceived);
                    SerialComPort.BaudRate = Int32.Parse(BaudRate);
                    SerialComPort.Parity = Paridade;
                    SerialComPort.DataBits = Int32.Parse(DataBits);
                    SerialComPort.StopBits = StopBits;
                    SerialComPort.Handshake = HandShake;
                    SerialComPort.WriteBufferSize = BufferSize;
                }
                catch { }
            }
        }

        /// <summary>
        /// Runs on its own thread from Conection and BTN_Exit_Click_1, which both Join it; it
        /// returns at once if the port is already closed.
        /// </summary>
        private void safeSerialClose()
        {
            //Caso em que a serial estava aberta e pedimos em sair - ( Não Fechou na Execução Normal)

            if (!SerialComPort.IsOpen)
                return;

            lock (SerialComPort)
            {
                try
                {
                    // The close happens under the same lock as Comunicacao_Delegada, so it waits
                    // for a read in progress; any close error is ignored.
                    SerialComPort.Close();
                }
                catch (Exception) { }
            }
        }
        /// <summary>
        /// Exit Button_click -> is Exit the Application and Close the opened windows
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_Exit_Click_1(object sender, EventArgs e)
        {
            // Whether the port was open is read before the dialog, and it decides whether
            // DialogResult OK is reported to the caller.
            Boolean Join_Off = SerialComPort.IsOpen;
            Thread ThreadSerialClose = new Thread(safeSerialClose);

            // While a report is in progress (querRelatorio), the question warns about it instead
            // of asking a plain exit question.
            string msg = (querRelatorio) ? Traducao.Termos.AvisoRelatorioEmProgresso()
                                         : Traducao.Termos.AvisoDesejaSair();

            // No is the default button, so pressing Enter keeps the window open.
            if (MessageBox.Show(msg,
                                "Fechar",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;

            // DialogResult is set only when a connection existed; otherwise the form closes
            // through Close below with its default result.
            if (Join_Off) this.DialogResult = DialogResult.OK;

            try
            {
                // The port is closed and joined before the form closes, so the form is never
                // closed while the port is still open.
                ThreadSerialClose.Start();
                ThreadSerialClose.Join();
                this.Close();
            }
            catch(Exception ex)
            {
            }
        }

        /// <summary>
        /// Este método é usado para manipular as configurações de interface do botão Conectar.
        /// </summary>
        /// <param name="conected"></param>
        private void btnConectar(bool conected)
        {
            // Only updates the button caption, status text and status colour; Conection later
            // reads the caption to decide its branch, so the two must stay in step with the port
            // state.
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



        /// <summary>
        /// BTN_Info ClickEvent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_Info_Click(object sender, EventArgs e)
        {
            // A new instructions window is built on each click and shown modally only if it has
            // instructions for InfoAtual.
            FormTesteInfo infoForm = new FormTesteInfo();

            // When no instruction exists for the current test key, nothing is shown.
            if (!infoForm.Have_Instruction(InfoAtual)) return;

            infoForm.Set_Instruction(InfoAtual);
            infoForm.ShowDialog();
        }

        /// <summary>
        /// Selects the test linked to a button: it is refused while a test runs, switches panel,
        /// chart, instruction key and handler when a different button is clicked, and in every
        /// accepted case resets the test object and its labels.
        /// </summary>
        private void Gen_Button_Method(Button button, Panel panel)
        {
            Chart chartAtual = null;
            // True when the clicked button is not the current test; clicking the current test
            // again skips the switch and only resets it.
            Boolean IgnoreTeste = TesteAtual != button.Name;

            // A running test must be stopped first; the click beeps, shows a warning and changes
            // nothing, not even TesteAtual.
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }

            if (IgnoreTeste)
            {
                TesteAtual = button.Name;
                Reset_Buttons_Background();

                // The pressure calibration button name highlights BTN_TesteCalibracao instead of
                // itself.
                if (button.Name != "BTN_TesteCalibracaoPressao")
                    button.BackColor = Color.Yellow;
                else
                    BTN_TesteCalibracao.BackColor = Color.Yellow;

                // The panel is swapped before the handler and chart are set, so the new panel is
                // visible when its chart is prepared.
                PNLSwapper.PanelSwap(panel);
                // Clearing the delegate before += leaves exactly one test method bound; without
                // it, earlier tests would keep receiving frames.
                DelegadoDeTeste = null;

                // Each case sets the instruction key, the test method and, where the panel has
                // one, its chart. Injetor, both identification buttons and Sensores set no chart,
                // so chartAtual stays null for them.
                switch (button.Name)
                {
                    case "BTN_TesteCalibracao":
                        LBL_TitleCircAr.Text = Traducao.Termos.CalibracaoValvAr();
                        InfoAtual = "Denox22DosagemFH4";
                        DelegadoDeTeste += testes.CircuitoDoAr;
                        chartAtual = CHART_CircAr;
                        break;
                    case "BTN_TesteIdentificacao":
                        InfoAtual = "Denox22Identificacao";
                        DelegadoDeTeste += testes.Identificacao;
                        break;
                    case "BTN_TesteInjetor":
                        InfoAtual = "Denox226HDInjetor";
                        DelegadoDeTeste += testes.Injetor;
                        break;
                    case "BTN_TesteIdentif":
                        InfoAtual = "Denox11MANIdentificacao";
                        DelegadoDeTeste += testes.Identificacao;
                        break;
                    case "BTN_TesteEscorvaBomba":
                        LBL_TitleEscBomba.Text = Traducao.Termos.EscorvaBomba();
                        InfoAtual = "Denox226HDEscorva";
                        DelegadoDeTeste += testes.EscorvaDaBomba;
                        chartAtual = CHART_EscBomba;
                        break;
                    case "BTN_TesteCircAr":
                        InfoAtual = "Denox226HDValvula";
                        DelegadoDeTeste += testes.CircuitoDoAr;
                        chartAtual = CHART_CircAr;
                        break;
                    case "BTN_TesteDesempenho":
                        InfoAtual = "Denox226HDDesempenho";
                        DelegadoDeTeste += testes.Desempenho;
                        chartAtual = CHART_Desp;
                        break;
                    case "BTN_TesteDosagemBaixa":
                        InfoAtual = "Denox226HDVarPressao";
                        DelegadoDeTeste += testes.DosagemBaixa;
                        chartAtual = CHART_DosBaixa;
                        break;
                    case "BTN_TesteDosagemAlta":
                        InfoAtual = "Denox226HDDosagem";
                        DelegadoDeTeste += testes.DosagemAlta;
                        chartAtual = CHART_DosAlta;
                        break;
                    case "BTN_TesteDrenagem":
                        InfoAtual = "Denox22DosagemFH4";
                        DelegadoDeTeste += testes.Drenagem;
                        chartAtual = CHART_Dren;
                        break;
                    case "BTN_TesteCompleto":
                        LBL_TitleEscBomba.Text = "TESTE COMPLETO";
                        InfoAtual = "Denox6HDTesteCompleto";
                        DelegadoDeTeste += testes.TesteCompleto;
                        chartAtual = CHART_TesteCompleto;
                        break;
                    case "BTN_TesteSensores":
                        InfoAtual = "Denox11MANSensores";
                        DelegadoDeTeste += testes.SensoresLeitura;
                        break;
                    case "BTN_TesteEscorvaSistema":
                        InfoAtual = "Denox11MANEscSis";
                        DelegadoDeTeste += testes.EscorvaDoSistema;
                        chartAtual = CHART_EscSist;
                        break;
                    case "BTN_TesteCalibracaoPressao":
                        LBL_TitleEscBomba.Text = "Calibração - Motor ";
                        InfoAtual = "Denox11MANCalibracao";
                        DelegadoDeTeste += testes.EscorvaDaBomba;
                        chartAtual = CHART_EscBomba;
                        break;
                }

                // The complete-test chart has its own setup; any other chart gets AwakeChart with
                // false, and no chart is skipped.
                if (chartAtual != null)
                    if (chartAtual == CHART_TesteCompleto)
                        AwakeChartTesteCompleto(chartAtual);
                    else
                        AwakeChart(chartAtual, false);

                // Desempenho, DosagemBaixa and DosagemAlta call AwakeChart a second time with
                // true, after the false call above.
                switch (button.Name)
                {
                    case "BTN_TesteDesempenho":
                        AwakeChart(chartAtual, true);
                        break;
                    case "BTN_TesteDosagemBaixa":
                        AwakeChart(chartAtual, true);
                        break;
                    case "BTN_TesteDosagemAlta":
                        AwakeChart(chartAtual, true);
                        break;
                }

                // Only the faults button turns the Start/Stop caption into "clear faults"; every
                // other button resets it to Start.
                if (button.Name == "BTN_TesteFalhas")
                    BTN_TesteStartStop.Text = Traducao.Termos.ApagarFalhas();
                else
                    BTN_TesteStartStop.Text = Traducao.Termos.Iniciar();
            }
            // Runs for a newly selected test and for a repeat click alike, so both start from a
            // reset test state and refreshed labels.
            testes.NewTest();
            testes.resetLabels();
            UpdateTesteAtual();
        }
    }
}
