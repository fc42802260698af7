/*
 * Runs a Windows Forms screen that drives a set of pump tests over a serial port and shows their
 * readings. The serial port raises DataReceived on a worker thread, which queues
 * Comunicacao_Delegada onto the UI thread with BeginInvoke. There the incoming text is buffered
 * until a bracketed message is complete, then split on '[' and handed to the current test's
 * handler in the TestesDenox22Meteor object, and each piece is also listed in listBox2. Each test
 * button goes through Gen_Button_Method, which swaps the visible panel, highlights the button,
 * sets the instruction key, rebinds DelegadoDeTeste and resets the test. Connection state is read
 * from both SerialComPort.IsOpen and the connect button's text. Closing runs on a worker thread
 * that the UI thread joins, and the areInTest flag blocks switching tests while one is running.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing;
using System.Drawing.Text;
using System.Threading;
using System.Media;
using System.Text;
using Newtonsoft.Json;
using System.Web;

namespace PumpConection
{
    public partial class FormBomba2 : Form
    {
        #region Variables


        /// <summary>
        /// One port object shared by the UI thread and the closing worker thread; every open, read,
        /// configure and close below happens inside lock(SerialComPort), while IsOpen checks are
        /// made outside it.
        /// </summary>
        private SerialPort SerialComPort = new SerialPort();
        /// <summary>
        /// Overwritten with the combo box text each time SetPortConfig runs.
        /// </summary>
        public string SerialPortSelect = "AAA";
        /// <summary>
        /// Baud rate and data bits are kept as text and parsed with int.Parse in SetPortConfig; a
        /// value that fails to parse throws there, and the exception is swallowed, so the settings
        /// after it are not applied.
        /// </summary>
        private string BaudRate = "9600";
        private string DataBits = "8";
        private Parity Paridade = Parity.None;
        private StopBits StopBits = StopBits.One;
        private Handshake HandShake = Handshake.None;
        /// <summary>
        /// Applied to the port as WriteBufferSize only.
        /// </summary>
        private int BufferSize = 2048;
        private char MsgTesteAtual = MsgsTeste.Denox222Escorva;
        private TestesDenox22Meteor testes = new TestesDenox22Meteor();
        private Color OriginalColor;
        /// <summary>
        /// TesteAtual holds the Name of the selected test button and InfoAtual the instruction key;
        /// both start on the EscorvaBomba test, matching the panel and handler the constructor sets
        /// up.
        /// </summary>
        private string TesteAtual = "BTN_TesteEscorvaBomba";
        private string InfoAtual = "Denox22EscorvaMeteor";
        /// <summary>
        /// Delegado is the reading routine queued to the UI thread; DelegadoDeTeste is the current
        /// test's handler, fed the split message pieces.
        /// </summary>
        private FuncDelegate Delegado;
        private FuncDelegateTeste DelegadoDeTeste;
        private const char MgsTesteFinalizar = 'y';
        private const char MgsTesteDenox11MANDosagemBaixa = 'y';
        private const char MgsTesteDenox11MANFalha = '*';
        /// <summary>
        /// areInTest blocks switching tests and gates whether parsed messages reach
        /// DelegadoDeTeste; testeJaFinalizado keeps the FIM branch from running again while it
        /// stays set.
        /// </summary>
        private bool areInTest = false;
        private bool testeJaFinalizado = false;
        private bool identificacaoFinalizada = false;
        /// <summary>
        /// 99999 marks "no identification result pending"; a FIM arriving while the rotation
        /// differs from it shows the stored rotation and pressure, then resets only the rotation to
        /// 99999.
        /// </summary>
        private float rotacaoIdentificacaoPendente = 99999;
        private float pressaoIdentificacaoPendente = 99999;
        /// <summary>
        /// Chooses which warning text the exit confirmation shows.
        /// </summary>
        private bool querRelatorio = false;
        private GeradorDeRelatorio myRelatorio = new GeradorDeRelatorio();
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
        private bool IsComunicating = false;
        private int SerialTolerancia = 0;
        private bool ComAviso = false;
        private GraphControl Graph = new GraphControl();
        /// <summary>
        /// Four timers that the constructor wires to a progress bar and a time label each, all with
        /// a 500 ms interval.
        /// </summary>
        private TestTimer ClockDosagem = new TestTimer();
        private TestTimer ClockDosagemFH4 = new TestTimer();
        private TestTimer ClockVariacao = new TestTimer();
        private TestTimer ClockDesempenho = new TestTimer();
        /// <summary>
        /// Collects characters across DataReceived events; it is cleared only when a FIM is handled
        /// or a message is split, so a partial message waits here for the rest of its bytes.
        /// </summary>
        private StringBuilder SerialBuffer = new StringBuilder("");

        // ==========================================================================
        // TELA DE IDENTIFICAÇÃO DAS UNIDADES INJETORAS - VARIÁVEIS DE ESTADO
        // ==========================================================================

        private bool identificandoMotor = false;

        private bool startedIdentification = false;

        private float raioEmbolo = 0.013695f;

        private string motor_type = "";

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components = null;
        private Panel PNLTesteAtual;
        private Panel panel4;
        private Panel panel6;
        private PictureBox pictureBox2;
        private Label label1;
        private ListBox listBox2;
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
        private Label LBL_TimerDosFH4;
        private ProgressBar PrBar_DosFH4;
        private Label label13;
        private AGauge GGE_PressDren;
        private Label LBL_CorrDren;
        private Label LBL_PressDren;
        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_Dren;
        private Label label21;
        private Panel PNL_TesteDosagemAlta;
        private Label LBL_TimerDosg;
        private ProgressBar PrBar_Dosg;
        private Label label6;
        private AGauge GGE_PressDosAlta;
        private Label LBL_CorrDosAlta;
        private Label LBL_PressDosAlta;
        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_DosAlta;
        private Label label20;
        private Panel PNL_TesteDosagemBaixa;
        private Label LBL_VarPress;
        /// <summary>
        /// This bar is the one ClockVariacao drives, with a maximum of 240.
        /// </summary>
        private ProgressBar PrBar_Desp;
        private Label LBL_PressDifDosBaixa;
        private Label LBL_PressIniciDosBaixa;
        private Label LBL_PressFinalDosBaixa;
        private Label label8;
        private AGauge GGE_PressDosBaixa;
        private Label LBL_CorrDosBaixa;
        private Label LBL_PressDosBaixa;
        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_DosBaixa;
        private Label label28;
        private Panel PNL_TesteDesempenho;
        private Label LBL_TimerDesp;
        /// <summary>
        /// This bar is the one ClockDesempenho drives; the constructor disables and hides it.
        /// </summary>
        private ProgressBar PrBar_VarPress;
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
        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_EscBomba;
        private Label lblRotDosFH4;
        private Label lblNewtDosFH4;
        private Label lblRotDos;
        private Label lblNewtDos;
        private Label lblRotVarPress;
        private Label lblNewtVarPress;
        private Label lblRotDesp;
        private Label lblNewtDesp;
        private Label lblRotEscBom;
        private Label lblNewtEscBom;
        private Label lblPotDos;
        private Label lblPotVarPress;
        private Label lblPotDesp;
        private Label lblPotEscBom;
        private Label lblEscrvAguarde;
        private Button BTN_TesteIdentificacao;
        private Panel PNL_TesteIdentificacaoMotor;
        private AGauge GGE_PressIdentificacao;
        private Label lblPressaoIdentificacao;
        private Label lblResultadoMotor;
        private Label label32;
        private Label label33;
        private Label label34;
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

        #endregion

        #region Constructor and Handle

        /// <summary>
        /// Fills the port list before anything else touches the port, and captures OriginalColor
        /// from BTN_TesteCircAr before any button is highlighted, so Reset_Buttons_Background has
        /// the unhighlighted colour to restore.
        /// </summary>
        public FormBomba2()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MinimizeBox = false;
            MaximizeBox = false;
            SerialSetCOMPort();
            OriginalColor = BTN_TesteCircAr.BackColor;
            ControlBox = true;
            // Runs before the individual Traducao.Termos assignments below, so those assignments
            // are the last to set the texts they touch.
            Traducao.TranslateForm((FindForm().Controls), (FindForm().Name), "en");
            this.Text = "Denox 2.2 - Meteor";
            // Gives the test object a reference back to this form.
            testes.UITeste = this;
            ClockDosagem.Slider = PrBar_Dosg;
            ClockDosagem.MsInterval = 500;
            ClockDosagem.TimeLabel = LBL_TimerDosg;
            // Maximums are written as seconds times two, matching two 500 ms intervals per second:
            // 480 * 2 = 960 here and 120 * 2 = 240 for PrBar_DosFH4.
            PrBar_Dosg.Maximum = 480 * 2;
            ClockDosagemFH4.Slider = PrBar_DosFH4;
            ClockDosagemFH4.MsInterval = 500;
            ClockDosagemFH4.TimeLabel = LBL_TimerDosFH4;
            PrBar_DosFH4.Maximum = 120 * 2;
            ClockVariacao.Slider = PrBar_Desp;
            ClockVariacao.MsInterval = 500;
            ClockVariacao.TimeLabel = LBL_VarPress;
            PrBar_Desp.Maximum = 240;
            ClockDesempenho.Slider = PrBar_VarPress;
            ClockDesempenho.MsInterval = 500;
            ClockDesempenho.TimeLabel = LBL_TimerDesp;
            PrBar_VarPress.Maximum = 80;
            PrBar_VarPress.Enabled = false;
            PrBar_VarPress.Visible = false;
            // The EscorvaBomba panel is set as the swapper's current panel, and the listed panels
            // are deactivated.
            PNLSwapper.PNLTesteAtual = PNL_TesteEscorvaBomba;
            BTN_TesteStartStop.Text = Traducao.Termos.Iniciar();
            Panel[] swapThis = { PNL_TesteCircAr, PNL_TesteDesempenho, PNL_TesteDosagemAlta, PNL_TesteDosagemBaixa,
                PNL_TesteDrenagem, PNL_TesteEscorvaSist, PNL_TesteFalhas, PNL_TesteSensor };
            PNLSwapper.PanelDeactive(swapThis);
            BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();
            BTN_TesteDesempenho.Text = Traducao.Termos.Desempenho().ToUpper();
            BTN_TesteDosagemBaixa.Text = Traducao.Termos.VariacaoPressao().ToUpper();
            BTN_TesteEscorvaBomba.Text = Traducao.Termos.EscorvaBomba().ToUpper();
            BTN_TesteIdentificacao.Text = Traducao.Termos.IdentificacaoMotor().ToUpper();
            BTN_TesteInjetor.Text = Traducao.Termos.Injetor().ToUpper();
            BTN_TesteCircAr.Text = Traducao.Termos.Valvula4x2().ToUpper();
            BTN_TesteDosagemAlta.Text = Traducao.Termos.DOSAGEM().ToUpper();
            LBL_ConecStatus.Text = Traducao.Termos.SemComunicacao();
            BTN_Info.Text = Traducao.Termos.Instrucoes();
            LBL_TitleEscBomba.Text = Traducao.Termos.EscorvaBomba();
            label7.Text = Traducao.Termos.LeiaAsInstrucoes();
            lblEscrvAguarde.Text = Traducao.Termos.Aguarde();
            label34.Text = Traducao.Termos.IdentificacaoMotor();
            lblPressaoIdentificacao.Text = Traducao.Termos.PressaoBar();
            lblResultadoMotor.Text = Traducao.Termos.ResultadoDoMotor();
            label44.Text = Traducao.Termos.LeiaAsInstrucoes();
            label6.Text = Traducao.Termos.LeiaAsInstrucoes();
            label20.Text = Traducao.Termos.Dosagem();
            label26.Text = Traducao.Termos.Desempenho();
            label12.Text = Traducao.Termos.LeiaAsInstrucoes();
            label8.Text = Traducao.Termos.LeiaAsInstrucoes();
            label28.Text = Traducao.Termos.VariacaoPressao();
            label9.Text = Traducao.Termos.LeiaAsInstrucoes();
            LBL_TitleCircAr.Text = Traducao.Termos.Valvula4x2();
            label30.Text = Traducao.Termos.LeiaAsInstrucoes();
            label31.Text = Traducao.Termos.Injetor();
            BTN_Conction.Text = Traducao.Termos.Conectar();
            BTN_Exit.Text = Traducao.Termos.Voltar().ToUpper();
            ResetScreen();
            // DelegadoDeTeste starts on testes.EscorvaDaBomba to agree with the initial TesteAtual
            // and InfoAtual.
            Delegado = new FuncDelegate(Comunicacao_Delegada);
            DelegadoDeTeste = new FuncDelegateTeste(testes.EscorvaDaBomba);
            cleanQueueData();
            // These eight labels on the four gauge panels start hidden.
            lblNewtEscBom.Visible = false;
            lblPotEscBom.Visible = false;
            lblNewtDesp.Visible = false;
            lblPotDesp.Visible = false;
            lblNewtVarPress.Visible = false;
            lblPotVarPress.Visible = false;
            lblNewtDos.Visible = false;
            lblPotDos.Visible = false;
        }
        #endregion

        #region Serial communication

        /// <summary>
        /// SerialPort raises this on a worker thread, so it touches neither the port nor any
        /// control and only queues Comunicacao_Delegada with BeginInvoke, which returns without
        /// waiting. If BeginInvoke throws, for example when the form has no window handle, that
        /// notification is dropped, and the unread bytes stay in the port for the next event.
        /// </summary>
        private void SerialComPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                BeginInvoke(Delegado);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Runs on the UI thread: it reads whatever is waiting, appends it to SerialBuffer, and
        /// then either ends the test on FIM, keeps waiting for more data, or splits and dispatches
        /// the buffer.
        /// </summary>
        private void Comunicacao_Delegada()
        {

            if (!SerialComPort.IsOpen) { return; }
            // Sized from BytesToRead at this moment; bytes that arrive afterwards stay in the port
            // and raise another event.
            char[] read = new char[SerialComPort.BytesToRead];
            string readS = "";
            string[] split = null;
            string divisor = "[";

            lock (SerialComPort)
            {
                SerialComPort.Read(read, 0, read.Length);
                for (int i = 0; i < read.Length; i++)
                    readS += read[i].ToString();
                SerialBuffer.Append(readS);

                String bufferAtual = SerialBuffer.ToString();

                //COMUNICAÇÃO RECEBEU "FIM" - TESTE FINALIZADO
                if (areInTest && !testeJaFinalizado && bufferAtual.Contains("FIM"))
                {
                    // The flag is set before anything else so later buffers that still contain FIM
                    // are not handled twice; clearing the buffer also discards any measurement
                    // text that arrived with the FIM.
                    testeJaFinalizado = true;
                    SerialBuffer.Clear();
                    identificacaoFinalizada = true;
                    // Shows an identification result that was stored earlier but held back until
                    // the end of the test.
                    if (rotacaoIdentificacaoPendente != 99999)
                    {
                        ExibirResultadoIdentificacao(rotacaoIdentificacaoPendente, pressaoIdentificacaoPendente);
                        rotacaoIdentificacaoPendente = 99999;
                    }
                    // Returns right after ending the test, so the FIM buffer is neither split,
                    // passed to the test handler nor listed.
                    TestEnd("");
                    return;
                }
                // Nothing is processed until the buffer contains "ad" in any letter case and a
                // ']'; otherwise it is kept and grows with the next read. Example: "[AD12;3"
                // waits, and "[AD12;3]" passes.
                bool isValidMessage = bufferAtual.ToLower().Contains("ad") && bufferAtual.Contains("]");
                if(!isValidMessage) 
                {
                    return; //Não processa buffer
                }
                // A buffer that contains a ']' but does not end with one is held back for more
                // data until it reaches 150 characters, after which it is split anyway. Example:
                // "[AD1;2][AD3" waits, while "[AD1;2]" goes on.
                if (!bufferAtual.EndsWith("]") && SerialBuffer.Length < 150)
                {
                    return; //Não processa buffer
                }
                // Splitting on '[' with empty entries removed keeps each closing ']'. Example:
                // "[AD1;2][AD3;4]" gives "AD1;2]" and "AD3;4]".
                split = bufferAtual.Split(divisor.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                SerialBuffer.Clear();

                // Pieces reach the test handler only while a test is running.
                if (areInTest)
                    DelegadoDeTeste(split);

                if (split != null)
                {
                    // Every piece is listed, whether or not a test is running.
                    foreach (string n in split)
                        listBox2.Items.Add(n);
                }
            }
        }

        private void BTN_Conction_Click(object sender, EventArgs e)
        {
            Conection();
        }

        /// <summary>
        /// Toggles the connection. A closed port is opened, and an open port is closed on a worker
        /// thread. A closed port whose button still reads Desconectar is opened, closed and opened
        /// again, with the status panel updated at each step.
        /// </summary>
        private void Conection()
        {
            // Created on every call but started only in the closing branch.
            System.Threading.Thread ClosingThread = new System.Threading.Thread(safeSerialClose);
            // Disabled so repeated clicks cannot start a second open or close while this one runs;
            // it is re-enabled at the end even after a failure, because the catch swallows the
            // exception.
            BTN_Conction.Enabled = false;
            
            try
            {
                // The button text still says connected while the port is closed; the port settings
                // are not reapplied in this branch.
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
                    // Applies the combo box selection and the fixed settings before opening.
                    SetPortConfig();

                    lock (SerialComPort)
                    {
                        SerialComPort.Open();
                    }
                    btnConectar(true);
                }
                else
                {
                    // Join blocks the UI thread until the close finishes. The reader holds the
                    // lock only on the UI thread, so it cannot be holding it while the close
                    // waits.
                    ClosingThread.Start();
                    ClosingThread.Join();
                    btnConectar(false);
                }
            }
            catch
            {
                // One message covers every branch, and the status panel shows the last btnConectar
                // call. Example: if the second Open in the first branch fails, btnConectar(false)
                // has already run, so the form shows disconnected.
                MessageBox.Show(Traducao.Termos.ErroAbrirPorta());
            }

            BTN_Conction.Enabled = true;
        }

        private void BTN_SerialList_Click(object sender, EventArgs e)
        {
            SerialSetCOMPort();
        }

        /// <summary>
        /// Does nothing while the port is open, so the selected port is not cleared under a live
        /// connection.
        /// </summary>
        private void SerialSetCOMPort()
        {
            if (SerialComPort.IsOpen) { return; }

            BTN_SerialList.Enabled = false;
            CBx_SerialList.Items.Clear();

            try
            {
                lock (SerialComPort)
                {
                    string[] arrayom = SerialPort.GetPortNames();
                    for (int i = 0; i < arrayom.Length; i++)
                        CBx_SerialList.Items.Add(arrayom[i]);

                    if (arrayom.Length != 0)
                        CBx_SerialList.SelectedIndex = 0;
                    else
                    {
                        // Adds an entry and selects it when no ports are found, so the combo box
                        // always has a selected item.
                        CBx_SerialList.Items.Add("<--->");
                        CBx_SerialList.SelectedIndex = 0;
                    }
                }
            }
            catch { }

            BTN_SerialList.Enabled = true;
        }

        /// <summary>
        /// Connects using the current combo box selection without going through the connect button;
        /// it returns silently when nothing is selected.
        /// </summary>
        public void StartSerialCOM()
        {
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
                System.Windows.Forms.MessageBox.Show(Traducao.Termos.ErroAbrirPorta());
            }
        }

        /// <summary>
        /// Refreshes the list, then selects each item in turn and stops at the first whose text
        /// equals commPort. Example: with COM1, COM3, COM4 and "COM3", index 1 stays selected. With
        /// "COM9" the loop ends with COM4, the last item, selected.
        /// </summary>
        public void SetSerialPort(string commPort)
        {
            SerialSetCOMPort();

            for (int i = 0; i < CBx_SerialList.Items.Count; i++)
            {
                CBx_SerialList.SelectedIndex = i;

                if (CBx_SerialList.Text == commPort)
                    return;
            }
        }

        /// <summary>
        /// Writes the selected name and the fixed settings to the port. Any exception is swallowed,
        /// and the settings after the failing one are not applied; Open is left to fail in the
        /// caller.
        /// </summary>
        private void SetPortConfig()
        {
            lock (SerialComPort)
            {
                try
                {
                    SerialPortSelect = CBx_SerialList.Text;
                    SerialComPort.PortName = SerialPortSelect;
                    // The handler is added on every call, so after n calls each DataReceived event
                    // queues Comunicacao_Delegada n times.
                    SerialComPort.DataReceived += new SerialDataReceivedEventHandler(SerialComPort_DataReceived);
                    SerialComPort.BaudRate = int.Parse(BaudRate);
                    SerialComPort.Parity = Paridade;
                    SerialComPort.DataBits = int.Parse(DataBits);
                    SerialComPort.StopBits = StopBits;
                    SerialComPort.Handshake = HandShake;
                    SerialComPort.WriteBufferSize = BufferSize;
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Runs as the body of the closing worker thread started by Conection and the exit button;
        /// any exception from Close is discarded, and the caller then shows the port as
        /// disconnected.
        /// </summary>
        private void safeSerialClose()
        {
            if (!SerialComPort.IsOpen) { return; }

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
        #endregion

        #region Events

        /// <summary>
        /// Asks for confirmation, with No as the default, and then closes the port on a worker
        /// thread before closing the form.
        /// </summary>
        private void BTN_Exit_Click_1(object sender, EventArgs e)
        {
            // Captured before the port is closed, because the result set below depends on whether
            // a connection existed.
            bool serialWasOpen = SerialComPort.IsOpen;
            System.Threading.Thread ClosingThread = new System.Threading.Thread(safeSerialClose);
            string message = "";
            if (querRelatorio)
            {
                message = Traducao.Termos.AvisoRelatorioEmProgresso();
            }
            else
            {
                message = Traducao.Termos.AvisoDesejaSair();
            }

            if (MessageBox.Show(message, "Fechar", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;
            // The form reports OK only when a port had been open; otherwise DialogResult keeps its
            // previous value.
            if (serialWasOpen)
                DialogResult = DialogResult.OK;

            try
            {
                ClosingThread.Start();
                ClosingThread.Join();
                Close();
            }
            catch
            {

            }
        }
        #endregion

        #region Messages and Images

        /// <summary>
        /// The button text set here also serves as state: Conection compares it with Desconectar to
        /// detect a port that closed while the UI still shows connected.
        /// </summary>
        private void btnConectar(bool conected)
        {
            if (conected)
            {
                BTN_Conction.Text = Traducao.Termos.Desconectar();
                LBL_ConecStatus.Text = Traducao.Termos.ConectadoManualmente();
                PNL_ConecStatus.BackColor = System.Drawing.Color.YellowGreen;
            }
            else
            {
                BTN_Conction.Text = Traducao.Termos.Conectar();
                LBL_ConecStatus.Text = Traducao.Termos.SemComunicacao();
                PNL_ConecStatus.BackColor = System.Drawing.Color.LightCoral;
            }
        }

        #endregion

        #region ButtonsClicks

        /// <summary>
        /// The dialog opens only when an instruction exists for the current InfoAtual key.
        /// </summary>
        private void BTN_Info_Click(object sender, EventArgs e)
        {
            FormTesteInfo InfoForm = new FormTesteInfo();
            if (InfoForm.Have_Instruction(InfoAtual))
            {
                InfoForm.Set_Instruction(InfoAtual);
                InfoForm.ShowDialog();
            }
        }

        /// <summary>
        /// Shared path for every test button: while a test runs, it only beeps and warns; otherwise
        /// it switches the test if needed and resets it.
        /// </summary>
        private void Gen_Button_Method(Button button, Panel panel)
        {
            System.Windows.Forms.DataVisualization.Charting.Chart chart = null;
            // Compared by control Name, so clicking the already selected button skips the panel
            // and handler switch.
            bool changeIt = TesteAtual != button.Name;

            if (areInTest)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
            {
                if (changeIt)
                {//mudança de teste
                    TesteAtual = button.Name;
                    Reset_Buttons_Background();
                    // Name "BTN_TesteCalibracaoPressao" highlights BTN_TesteCalibracao instead of
                    // the button passed in.
                    if (button.Name != "BTN_TesteCalibracaoPressao")
                        button.BackColor = Color.Yellow;
                    else
                        BTN_TesteCalibracao.BackColor = Color.Yellow;
                    PNLSwapper.PanelSwap(panel);
                    // Cleared and then given exactly one handler by the switch; a Name that
                    // matches no case leaves it null. Both identification buttons bind
                    // testes.Identificacao, and two buttons share the "Denox22DosagemFH4"
                    // instruction key.
                    DelegadoDeTeste = null;

                    switch (button.Name)
                    {
                        case "BTN_TesteCalibracao":
                            LBL_TitleCircAr.Text = Traducao.Termos.CalibracaoValvAr();
                            InfoAtual = "Denox22DosagemFH4";
                            DelegadoDeTeste += testes.CircuitoDoAr;
                            chart = CHART_CircAr;
                            break;
                        case "BTN_TesteInjetor":
                            InfoAtual = "Denox22InjetorMeteor";
                            DelegadoDeTeste += testes.Injetor;
                            break;
                        case "BTN_TesteIdentif":
                            InfoAtual = "Denox11MANIdentificacao";
                            DelegadoDeTeste += testes.Identificacao;
                            break;

                        case "BTN_TesteIdentificacao":
                            InfoAtual = "Denox22Identificacao";
                            DelegadoDeTeste += testes.Identificacao;
                            break;
                        case "BTN_TesteEscorvaBomba":
                            LBL_TitleEscBomba.Text = Traducao.Termos.EscorvaBomba();
                            InfoAtual = "Denox22EscorvaMeteor";
                            DelegadoDeTeste += testes.EscorvaDaBomba;
                            chart = CHART_EscBomba;
                            break;

                        case "BTN_TesteCircAr":
                            InfoAtual = "Denox22ValvAr";
                            DelegadoDeTeste += testes.CircuitoDoAr;
                            chart = CHART_CircAr;
                            break;
                        case "BTN_TesteDesempenho":
                            InfoAtual = "Denox22DesempenhoMeteor";
                            DelegadoDeTeste += testes.Desempenho;
                            chart = CHART_Desp;
                            break;
                        case "BTN_TesteDosagemBaixa":
                            InfoAtual = "Denox22VarPressaoMeteor";
                            DelegadoDeTeste += testes.DosagemBaixa;
                            chart = CHART_DosBaixa;
                            break;
                        case "BTN_TesteDosagemAlta":
                            InfoAtual = "Denox22DosagemMeteor";
                            DelegadoDeTeste += testes.DosagemAlta;
                            chart = CHART_DosAlta;
                            break;
                        case "BTN_TesteDrenagem":
                            InfoAtual = "Denox22DosagemFH4";
                            DelegadoDeTeste += testes.Drenagem;
                            chart = CHART_Dren;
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
                        case "BTN_TesteCalibracaoPressao":
                            LBL_TitleEscBomba.Text = $"Calibração - Motor ";
                            InfoAtual = "Denox11MANCalibracao";
                            DelegadoDeTeste += testes.EscorvaDaBomba;
                            chart = CHART_EscBomba;
                            break;
                    }
                    // The chart found by the switch is awakened with false first; the three tests
                    // in the next switch awaken the same chart again with true.
                    if (chart != null)
                        AwakeChart(chart, false);

                    switch (button.Name)
                    {
                        case "BTN_TesteDesempenho":
                            AwakeChart(chart, true);
                            break;
                        case "BTN_TesteDosagemBaixa":
                            AwakeChart(chart, true);
                            break;
                        case "BTN_TesteDosagemAlta":
                            AwakeChart(chart, true);
                            break;
                    }

                    // Name "BTN_TesteFalhas" relabels the start button for clearing faults; every
                    // other test shows the start text.
                    if (button.Name == "BTN_TesteFalhas")
                        BTN_TesteStartStop.Text = Traducao.Termos.ApagarFalhas();
                    else
                        BTN_TesteStartStop.Text = Traducao.Termos.Iniciar();
                }
                //mesmo teste resetar variaveis
                testes.NewTest();
                // Reached whenever no test is running, even for the already selected button, so a
                // repeat click resets the current test.
                testes.resetLabels();
                UpdateTesteAtual();
            }
        }

        /// <summary>
        /// Restores the colour captured in the constructor on the test buttons, removing whichever
        /// highlight Gen_Button_Method set.
        /// </summary>
        private void Reset_Buttons_Background()
        {
            BTN_TesteIdentif.BackColor = OriginalColor;
            BTN_TesteCircAr.BackColor = OriginalColor;
            BTN_TesteDosagemAlta.BackColor = OriginalColor;
            BTN_TesteDosagemBaixa.BackColor = OriginalColor;
            BTN_TesteIdentificacao.BackColor = OriginalColor;
            BTN_TesteDrenagem.BackColor = OriginalColor;
            BTN_TesteEscorvaBomba.BackColor = OriginalColor;
            BTN_TesteEscorvaSistema.BackColor = OriginalColor;
            BTN_TesteInjetor.BackColor = OriginalColor;
            BTN_TesteIdentif.BackColor = OriginalColor;
            BTN_TesteSensores.BackColor = OriginalColor;
            BTN_TesteDesempenho.BackColor = OriginalColor;
            BTN_TesteCalibracao.BackColor = OriginalColor;
        }

        /// <summary>
        /// Each of these click handlers checks areInTest itself before passing its button and panel
        /// to Gen_Button_Method.
        /// </summary>
        private void BTN_TesteIdentif_Click_1(object sender, EventArgs e)
        {
            if (areInTest)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteIdentif, PNL_TesteIdentificacao);
        }

        /// <summary>
        /// Passes the injector button and panel, so this click selects and highlights the injector
        /// test.
        /// </summary>
        private void BTN_TesteFalhas_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteInjetor, PNL_TesteInjetor);
        }

        private void BTN_TesteSensores_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteSensores, PNL_TesteSensor);
        }

        private void BTN_TesteCircAr_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteCircAr, PNL_TesteCircAr);
        }

        #endregion

        
    }
}
