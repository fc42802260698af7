/*
 * Windows Forms screen that drives a bench of pump tests over a serial port and routes each
 * complete reply from the device to the handler of the test now selected. The constructor sets up
 * culture, timers, panels and translated captions, and begins on the pump priming test. Bytes from
 * DataReceived are marshalled to the UI thread, gathered in SerialBuffer, split on '[' and passed
 * to DelegadoDeTeste while areInTest is set. The test buttons call Gen_Button_Method, which swaps
 * the visible panel and rebinds DelegadoDeTeste to one TestesDenox51 method. Connecting,
 * disconnecting and exiting share one SerialPort, locked around open, read and close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO.Ports;
using System.Threading;

namespace PumpConection
{
    public partial class FormBombaDenox51 : Form
    {
        /// <summary>
        /// Back colour a test button had at startup, taken from BTN_TesteCircAr;
        /// Reset_Buttons_Background paints every test button with it before the chosen one turns
        /// yellow.
        /// </summary>
        Color OriginalColor;

        /// <summary>
        /// Built once in the constructor around Comunicacao_Delegada; SerialComPort_DataReceived
        /// hands it to BeginInvoke so the parsing runs on the UI thread.
        /// </summary>
        FuncDelegate Delegado;

        /// <summary>
        /// Handler that gets the pieces of each complete serial message while a test runs;
        /// Gen_Button_Method sets it to null and then adds exactly one TestesDenox51 method.
        /// </summary>
        FuncDelegateTeste DelegadoDeTeste;

        /// <summary>
        /// The single port object for the whole form; it also serves as the lock object for every
        /// open, read and close.
        /// </summary>
        SerialPort SerialComPort = new SerialPort();
        /// <summary>
        /// Holds the name of the port last picked from CBx_SerialList; SetPortConfig overwrites the
        /// starting text before any open.
        /// </summary>
        public string SerialPortSelect = "AAA";

        /// <summary>
        /// Line settings kept as strings and enums here and applied by SetPortConfig; BaudRate and
        /// DataBits go through int.Parse, so they must stay plain integers.
        /// </summary>
        string BaudRate = "9600";
        string DataBits = "8";
        Parity Paridade = Parity.None;
        StopBits StopBits = StopBits.One;
        Handshake HandShake = Handshake.None;
        /// <summary>
        /// Passed to WriteBufferSize only; the read buffer keeps the SerialPort default.
        /// </summary>
        int BufferSize = 2048;

        const char MgsTesteFinalizar = 'y';
        /// <summary>
        /// Starts on the priming message from MsgsTeste, in line with the priming test the form
        /// opens on.
        /// </summary>
        char MsgTesteAtual = MsgsTeste.MsgDenox51Escorva;
        const char MgsTesteDenox11MANDosagemBaixa = 'y';
        const char MgsTesteDenox11MANFalha = '*';

        /// <summary>
        /// Holds the test routines that DelegadoDeTeste points at; the constructor gives it this
        /// form through UITeste.
        /// </summary>
        TestesDenox51 testes = new TestesDenox51();

        /// <summary>
        /// TesteAtual holds the Name of the selected test button and InfoAtual the key for its
        /// instructions; their starting values match the priming panel and handler set in the
        /// constructor.
        /// </summary>
        private string TesteAtual = "BTN_TesteEscorvaBomba";
        private string InfoAtual = "Denox51EscorvaBomba";
        /// <summary>
        /// True while a test runs; it gates the handing of serial data to DelegadoDeTeste and
        /// blocks changing tests.
        /// </summary>
        bool areInTest = false;
        /// <summary>
        /// Picks the warning text in BTN_Exit_Click_1: a report warning when true, a plain exit
        /// question when false.
        /// </summary>
        bool querRelatorio = false;

        GeradorDeRelatorio myRelatorio = new GeradorDeRelatorio();
        PanelSwapper PNLSwapper = new PanelSwapper();

        //Variáveis de medição 

        Queue<double> CorrentData = new Queue<double>();
        /// <summary>
        /// Each LastRead double holds one latest value next to its queue of samples; the
        /// constructor clears the queues through cleanQueueData.
        /// </summary>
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
        /// Set true when a complete command message is parsed and false when the received text
        /// holds no command; SerialTolerancia goes back to zero at the same point.
        /// </summary>
        bool IsComunicating = false;
        int SerialTolerancia = 0;
        bool ComAviso = false;

        //Controle dos Gráficos e as variáveis do tempo
        GraphControl Graph = new GraphControl();
        /// <summary>
        /// Collects serial text over several DataReceived events until a full message ends with ']'
        /// or grows to 150 characters; Comunicacao_Delegada replaces it with a new builder once a
        /// message is handed on.
        /// </summary>
        StringBuilder SerialBuffer = new StringBuilder("");
        /// <summary>
        /// Countdown timers, one per test panel; each is tied to a progress bar and a time label in
        /// the constructor, and only ClockDosagem has an end callback.
        /// </summary>
        TestTimer ClockDosagem = new TestTimer();
        TestTimer ClockDosagemFH4 = new TestTimer();
        TestTimer ClockVariacao = new TestTimer();
        TestTimer ClockDesempenho = new TestTimer();

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel PNLTesteAtual;
        private System.Windows.Forms.Panel PNL_ConecStatus;
        private System.Windows.Forms.Label LBL_ConecStatus;
        private System.Windows.Forms.Button BTN_SerialList;
        private System.Windows.Forms.ComboBox CBx_SerialList;
        private System.Windows.Forms.Button BTN_Conction;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button BTN_Ger_Relatorio;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button BTN_Info;
        private System.Windows.Forms.Button BTN_TesteStartStop;
        private System.Windows.Forms.Button BTN_Exit;
        private System.Windows.Forms.Panel PNL_TesteEscorvaBomba;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.AGauge GGE_PressEscBomb;
        private System.Windows.Forms.Label LBL_CorrEscBom;
        private System.Windows.Forms.Label LBL_PressEscBom;
        private System.Windows.Forms.Label LBL_TitleEscBomba;
        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_EscBomba;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button BTN_TesteCalibracao;
        private System.Windows.Forms.Button BTN_TesteDesempenho;
        private System.Windows.Forms.Button BTN_TesteDrenagem;
        private System.Windows.Forms.Button BTN_TesteDosagemAlta;
        private System.Windows.Forms.Button BTN_TesteDosagemBaixa;
        private System.Windows.Forms.Button BTN_TesteEscorvaBomba;
        private System.Windows.Forms.Button BTN_TesteEscorvaSistema;
        private System.Windows.Forms.Button BTN_TesteCircAr;
        private System.Windows.Forms.Button BTN_TesteFalhas;
        private System.Windows.Forms.Button BTN_TesteInjetor;
        private System.Windows.Forms.Button BTN_TesteIdentif;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label LBL_Pump_Title;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Panel PNL_TesteInjetor;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_Injetor;
        private System.Windows.Forms.Label LBL_CorrInjetor;
        private System.Windows.Forms.Panel PNL_TesteVariPress;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.AGauge aGauge1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.Panel PNL_TesteDrenagem;
        private System.Windows.Forms.Label LBL_TimerDosFH4;
        private System.Windows.Forms.ProgressBar PrBar_DosFH4;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.AGauge GGE_PressDren;
        private System.Windows.Forms.Label LBL_CorrDren;
        private System.Windows.Forms.Label LBL_PressDren;
        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_Dren;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel PNL_TesteDosagemAlta;
        private System.Windows.Forms.Label LBL_TimerDosg;
        private System.Windows.Forms.ProgressBar PrBar_Dosg;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.AGauge GGE_PressDosAlta;
        private System.Windows.Forms.Label LBL_CorrDosAlta;
        private System.Windows.Forms.Label LBL_PressDosAlta;
        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_DosAlta;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Panel PNL_TesteDosagemBaixa;
        private System.Windows.Forms.Label LBL_VarPress;
        private System.Windows.Forms.ProgressBar PrBar_Desp;
        private System.Windows.Forms.Label LBL_PressDifDosBaixa;
        private System.Windows.Forms.Label LBL_PressIniciDosBaixa;
        private System.Windows.Forms.Label LBL_PressFinalDosBaixa;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.AGauge GGE_PressDosBaixa;
        private System.Windows.Forms.Label LBL_CorrDosBaixa;
        private System.Windows.Forms.Label LBL_PressDosBaixa;
        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_DosBaixa;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Panel PNL_TesteDesempenho;
        private System.Windows.Forms.Label LBL_TimerDesp;
        private System.Windows.Forms.ProgressBar PrBar_VarPress;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.AGauge GGE_PressDesp;
        private System.Windows.Forms.Label LBL_CorrDesp;
        private System.Windows.Forms.Label LBL_PressDesp;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_Desp;
        private System.Windows.Forms.Panel PNL_TesteEscorvaSist;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_EscSist;
        private System.Windows.Forms.Label LBL_CorrEscSis;
        private System.Windows.Forms.Label LBL_RotEscSis;
        private System.Windows.Forms.Panel PNL_TesteCircAr;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label LBL_CorrCircAr;
        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_CircAr;
        private System.Windows.Forms.Label LBL_TitleCircAr;
        private System.Windows.Forms.Panel PNL_TesteSensor;
        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_Sensores;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label LBL_Temp_ARLA;
        private System.Windows.Forms.Label LBL_TempTanqueV;
        private System.Windows.Forms.Label LBL_TempTanque;
        private System.Windows.Forms.Label LBL_TempCata;
        private System.Windows.Forms.Label LBL_NivelARLA;
        private System.Windows.Forms.Label LBL_TensaoBateria;
        private System.Windows.Forms.Panel PNL_TesteFalhas;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label LBL_Falha;
        private System.Windows.Forms.Label LBL_StaticFalhas;
        private System.Windows.Forms.Button BTN_ApagarFalhas;
        private System.Windows.Forms.Panel PNL_TesteIdentificacao;
        private System.Windows.Forms.Label label3;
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
        private System.Windows.Forms.Label LBL_PressEscBomReal;
        private System.Windows.Forms.AGauge GGE_PressaoEscBomReal;
        private System.Windows.Forms.Label LBL_PressDosAltaReal;
        private System.Windows.Forms.AGauge GGE_PressDosAltaReal;
        private System.Windows.Forms.AGauge GGE_PressDespReal;
        private System.Windows.Forms.Label LBL_PressDesepReal;
        private System.Windows.Forms.Button BTN_LerFalhas;
        private System.Windows.Forms.Label LBL_ARLAmm;

        /// <summary>
        /// Order matters: InitializeComponent must come first, because every step after it reads
        /// designer controls, such as BTN_TesteCircAr for the original colour and the combo box
        /// filled by SerialSetCOMPort.
        /// </summary>
        public FormBombaDenox51()
        {
            InitializeComponent();

            // The invariant culture on the UI thread, where the serial parsing also runs, makes
            // number formatting and parsing use '.' as the decimal separator whatever the Windows
            // region.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.InvariantCulture;

            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MinimizeBox = false;
            this.MaximizeBox = false;

            // Fills the port list at once, so CBx_SerialList already holds a port name, or the
            // "<--->" placeholder, when the form first shows.
            SerialSetCOMPort();
            this.OriginalColor = BTN_TesteCircAr.BackColor;
            this.ControlBox = true; //Para forçar os botões extra a aparecerem
            
            // Fixed to English; the captions set below through Traducao.Termos follow the same
            // translation layer.
            string SelectedLanguage = "en";

            Traducao.TranslateForm(this.FindForm().Controls, this.FindForm().Name, SelectedLanguage);

            //Setando informações do teste que estamos
            testes.UITeste = this;

            // All four timers tick every 500 ms; the progress maximums set here are 160 and 240
            // for dosing, 240 for variation and 80 for performance, whose bar is also disabled and
            // hidden.
            ClockDosagem.Slider = PrBar_Dosg;
            ClockDosagem.MsInterval = 500;
            ClockDosagem.TimeLabel = LBL_TimerDosg;
            PrBar_Dosg.Maximum = 160;
            // Only this timer gets a callback, EndDosage, and hasFunction must be true for it to
            // be used.
            ClockDosagem.Delegado = new TestTimer.FuncDelegate(EndDosage);
            ClockDosagem.hasFunction = true;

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
            PrBar_VarPress.Enabled = false;
            PrBar_VarPress.Visible = false;

            BTN_TesteStartStop.Text = Traducao.Termos.Iniciar();
            // The priming panel is recorded as the active one before the others in the array below
            // are deactivated, so it is the only test panel left in use at startup.
            PNLSwapper.PNLTesteAtual = this.PNL_TesteEscorvaBomba;

            Panel[] PNLTesteAtual = {   this.PNL_TesteCircAr,
                this.PNL_TesteDesempenho, this.PNL_TesteDosagemAlta, this.PNL_TesteDosagemBaixa,
                this.PNL_TesteDrenagem, this.PNL_TesteEscorvaSist, this.PNL_TesteFalhas,
                this.PNL_TesteSensor, this.PNL_TesteFalhas };


            PNLSwapper.PanelDeactive(PNLTesteAtual);

            //Relatorio
            BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();

            //Identificadores
            this.BTN_TesteDesempenho.Text = Traducao.Termos.Desempenho().ToUpper();
            this.BTN_TesteDosagemBaixa.Text = Traducao.Termos.VariacaoPressao().ToUpper();
            this.BTN_TesteEscorvaBomba.Text = Traducao.Termos.EscorvaBomba().ToUpper();
            this.BTN_Exit.Text = Traducao.Termos.Voltar().ToUpper();

            //Console
            this.BTN_Info.Text = Traducao.Termos.Instrucoes();
            this.BTN_Conction.Text = Traducao.Termos.Conectar();
            this.BTN_SerialList.Text = Traducao.Termos.ListarSerial();
            this.BTN_TesteInjetor.Text = Traducao.Termos.Injetor().ToUpper();
            this.BTN_TesteDosagemAlta.Text = Traducao.Termos.Dosagem().ToUpper();
            this.BTN_TesteCircAr.Text = Traducao.Termos.Sensores().ToUpper();
            this.LBL_ConecStatus.Text = Traducao.Termos.SemComunicacao();
            LBL_TitleEscBomba.Text = Traducao.Termos.EscorvaBomba();

            //Descrição dos testes atuais
            label7.Text = Traducao.Termos.LeiaAsInstrucoes();
            label26.Text = Traducao.Termos.Desempenho();
            label12.Text = Traducao.Termos.LeiaAsInstrucoes();
            label20.Text = Traducao.Termos.Dosagem();
            label6.Text = Traducao.Termos.LeiaAsInstrucoes();
            label31.Text = Traducao.Termos.Injetor();
            label30.Text = Traducao.Termos.LeiaAsInstrucoes();

            // ResetScreen runs after every caption is set and before the delegates are built.
            ResetScreen();

            //Cria o delegado que irá preencher os dados da Serial
            Delegado = new FuncDelegate(Comunicacao_Delegada);
            // Binds the first handler to EscorvaDaBomba to match TesteAtual
            // "BTN_TesteEscorvaBomba", so data that arrives before any test button is pressed
            // reaches the priming test.
            DelegadoDeTeste = new FuncDelegateTeste(testes.EscorvaDaBomba);

            cleanQueueData();

        }

        /// <summary>
        /// DataReceived is raised on a thread-pool thread, so nothing here touches controls or the
        /// buffer; BeginInvoke queues Comunicacao_Delegada on the UI thread and returns at once.
        /// Any exception, such as one thrown while the form handle is gone during close, is
        /// swallowed.
        /// </summary>
        private void SerialComPort_DataReceived(Object sender, SerialDataReceivedEventArgs e)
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
        /// Runs on the UI thread for each DataReceived event. It reads what is waiting, appends it
        /// to SerialBuffer, and hands the message to the test only once the buffer holds a command
        /// message that ends with ']' or has reached 150 characters. A "FIM" in the newest chunk
        /// while a test runs ends the test through TestEnd and TesteIniciado.
        /// </summary>
        private void Comunicacao_Delegada()
        {
            // The port may have been closed between the event and this queued call; Read on a
            // closed port throws, so the call simply ends.
            if (!SerialComPort.IsOpen)
                return;
            // The array is sized from BytesToRead at this moment; bytes that arrive later stay in
            // the driver for the next event.
            char[] NovosDados = new Char[SerialComPort.BytesToRead];
            string InfoCompleta = "";

            string[] SeparandoMgsRecebida = null;
            string SimboloPraSeparar = "[";
            const string FimDoTesteMsg = "FIM";

            //Preenche o array de acordo com o tamanho da leitura da Serial
            lock (SerialComPort)
            {
                // Read into a char[] decodes with the port encoding, so the count read can differ
                // from BytesToRead for multibyte text; the loop below still walks the whole array.
                SerialComPort.Read(NovosDados, 0, NovosDados.Length);

                for (int i = 0; i < NovosDados.Length; i++)
                    InfoCompleta += Char.ToString(NovosDados[i]);

                SerialBuffer.Append(InfoCompleta);

                string BufferData = SerialBuffer.ToString();
                // A message counts as a command when the whole buffer, ignoring case, holds both
                // "ad" and "]" anywhere, in either order.
                char[] BufferCharArray = SerialBuffer.ToString().ToCharArray();

                //Verifica se vai chegar algo comandado pelo sistema
                bool IsCommandMsg = BufferData.ToLower().Contains("ad") && BufferData.ToLower().Contains("]");

                // "FIM" is checked in the newest chunk only, not the buffer. This early exit
                // covers an end marker that comes with no command text, so the test ends without
                // any data going to DelegadoDeTeste.
                if ((InfoCompleta.ToLower().Contains(FimDoTesteMsg.ToLower())) && (areInTest && !IsCommandMsg))
                {
                    TestEnd("");
                    TesteIniciado();
                    return;
                }

                // With no command present the buffer is left as it is, so plain text keeps
                // gathering until a later chunk brings "ad" and "]".
                if (!IsCommandMsg)
                {
                    IsComunicating = false;
                    return;
                }

                // Waits for more data. Example: a buffer of "[AD12;34" returns here, and
                // "[AD12;34]" goes on. Past 150 characters it goes on even without ']'. The buffer
                // holds "]" at this point, so it is never empty and the index is valid.
                if ((BufferCharArray[BufferCharArray.Length - 1] != ']') && (SerialBuffer.Length < 150))
                    return;


                // Reaching here means a full command message was received, so the link counts as
                // live and the tolerance counter starts again.
                IsComunicating = true;
                SerialTolerancia = 0;
                // The spaces are removed only from the newest chunk, which is used for the "FIM"
                // check below; the pieces passed to the test keep their spaces.
                InfoCompleta = InfoCompleta.Replace(" ", "");

                string BufferStrClear = SerialBuffer.ToString();
                // Splitting on '[' and dropping empty entries keeps each closing bracket. Example:
                // "[AD1][AD2]" gives {"AD1]", "AD2]"}.
                SeparandoMgsRecebida = BufferStrClear.Split(SimboloPraSeparar.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                // The buffer is replaced before the test handler runs, so the next event starts a
                // new message.
                SerialBuffer = new StringBuilder("");

                // Without a running test the parsed message is thrown away.
                if (areInTest)
                    DelegadoDeTeste(SeparandoMgsRecebida);

                // Second "FIM" check, after the test has seen the data. A final message that
                // carries both command text and the end marker is processed first and then ends
                // the test.
                if ((InfoCompleta.ToLower().Contains(FimDoTesteMsg.ToLower())) && areInTest)
                {
                    TestEnd("");
                    TesteIniciado();
                    return;
                }
            }
        }

        private void BTN_Conction_Click(object sender, EventArgs e)
        {
            Conection();
        }

        /// <summary>
        /// Closed with a "Desconectar" caption covers the case where the UI still shows a
        /// connection but the port has been closed. It opens, closes and opens again, updating the
        /// caption each time, without a new SetPortConfig. A closed port with the normal caption is
        /// configured and opened. An open port is closed on a worker thread that this UI thread
        /// waits on.
        /// </summary>
        private void Conection()
        {
            Thread SafeClose = new Thread(safeSerialClose);
            // The button stays disabled until every branch, including the error message, is done,
            // so a second click cannot start another open or close.
            BTN_Conction.Enabled = false;

            try
            {
                if ((SerialComPort.IsOpen == false) && (BTN_Conction.Text == Traducao.Termos.Desconectar()))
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
                    // Settings are applied from the current combo text before the port opens, so
                    // the port picked last is the one used.
                    SetPortConfig();
                    lock (SerialComPort)
                    {
                        SerialComPort.Open();
                    }
                    btnConectar(true);
                }
                else
                {
                    // Join blocks the UI thread until the close thread ends; the caption changes
                    // only after Close has returned or failed quietly.
                    SafeClose.Start();
                    SafeClose.Join();
                    btnConectar(false);
                }
            }
            catch
            {
                // Any failure, such as a port in use or one that no longer exists, leaves the
                // caption as it was and shows one translated message.
                MessageBox.Show(Traducao.Termos.ErroAbrirPorta());
            }
            BTN_Conction.Enabled = true;
        }

        private void BTN_SerialList_Click(object sender, EventArgs e)
        {
            SerialSetCOMPort();
        }

        /// <summary>
        /// Refreshes CBx_SerialList from the system port names and selects the first. With no ports
        /// it adds the "&lt;---&gt;" placeholder, so the combo is never left without a selection.
        /// It does nothing while the port is open, so the selection behind a live link cannot
        /// change.
        /// </summary>
        private void SerialSetCOMPort()
        {
            if (SerialComPort.IsOpen == true)
                return;

            BTN_SerialList.Enabled = false;
            CBx_SerialList.Items.Clear();

            try
            {
                lock (SerialComPort)
                {
                    string[] ports = SerialPort.GetPortNames();
                    foreach (string port in ports)
                        CBx_SerialList.Items.Add(port);

                    if (ports.Length > 0)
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

        /// <summary>
        /// Connects without the button: an empty combo text ends the call at once, and otherwise it
        /// configures, opens and marks the UI connected. A failed open only shows the error
        /// message.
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
                MessageBox.Show(Traducao.Termos.ErroAbrirPorta());
            }
        }

        /// <summary>
        /// Rebuilds the list, then selects each entry in turn until its text equals commPort. If
        /// none matches, the last entry stays selected, such as the "&lt;---&gt;" placeholder when
        /// no ports exist.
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
        /// Copies the combo text and the stored line settings onto the port while holding the port
        /// lock. Any exception is swallowed, so a bad setting leaves the port with the values it
        /// already had.
        /// </summary>
        private void SetPortConfig()
        {
            lock (SerialComPort)
            {
                try
                {
                    SerialPortSelect = CBx_SerialList.Text;
                    SerialComPort.PortName = SerialPortSelect;
                    // A new DataReceived handler is added each time this method runs.
                    SerialComPort.DataReceived += new SerialDataReceivedEventHandler(SerialComPort_DataReceived);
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
        /// Runs on its own thread from Conection and BTN_Exit_Click_1; the lock keeps it from
        /// closing while Comunicacao_Delegada holds the port for a read, and close errors are
        /// swallowed.
        /// </summary>
        private void safeSerialClose()
        {
            if (SerialComPort.IsOpen == true)
            {
                lock (SerialComPort)
                {
                    try
                    {
                        SerialComPort.Close();
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Asks for confirmation with No as the default button; the text warns about a report in
        /// progress when querRelatorio is set. A yes closes the port on a worker thread, waits for
        /// it and closes the form.
        /// </summary>
        private void BTN_Exit_Click_1(object sender, EventArgs e)
        {

            bool SerialEstavaAberta = SerialComPort.IsOpen;
            Thread SafeClose = new Thread(safeSerialClose);
            string msg = (querRelatorio == true) ? Traducao.Termos.AvisoRelatorioEmProgresso() : Traducao.Termos.AvisoDesejaSair();

            DialogResult result = MessageBox.Show(msg, "Fechar", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
            MessageBoxDefaultButton.Button2);

            if (result == DialogResult.No)
                return;

            // DialogResult becomes OK only when a connection was open at the moment of exit, so
            // the caller can tell whether the serial link was in use.
            if (SerialEstavaAberta)
                DialogResult = DialogResult.OK;

            try
            {
                SafeClose.Start();
                SafeClose.Join();
                Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Updates the caption, status text and colour only; it does not touch the port.
        /// BTN_Conction.Text also serves as state, since Conection compares it with Desconectar to
        /// pick a branch.
        /// </summary>
        private void btnConectar(bool conected)
        {
            if (conected)
            {
                this.BTN_Conction.Text = Traducao.Termos.Desconectar();
                this.LBL_ConecStatus.Text = Traducao.Termos.ConectadoManualmente();
                this.PNL_ConecStatus.BackColor = Color.YellowGreen;
            }
            else
            {
                this.BTN_Conction.Text = Traducao.Termos.Conectar();
                this.LBL_ConecStatus.Text = Traducao.Termos.SemComunicacao();
                this.PNL_ConecStatus.BackColor = Color.LightCoral;
            }
        }

        /// <summary>
        /// Opens the instruction dialog for the key in InfoAtual, which Gen_Button_Method keeps in
        /// step with the chosen test; a key with no instruction shows nothing.
        /// </summary>
        private void BTN_Info_Click(object sender, EventArgs e)
        {
            FormTesteInfo InfoDoCaraio = new FormTesteInfo();

            if (InfoDoCaraio.Have_Instruction(InfoAtual) == false)
                return;

            InfoDoCaraio.Set_Instruction(InfoAtual);

            InfoDoCaraio.ShowDialog();
        }

        /// <summary>
        /// Switches to the test tied to button and panel unless a test is running. When the test
        /// changes it highlights the button, swaps the panel, rebinds DelegadoDeTeste, wakes the
        /// chart if there is one and sets the start button caption. Even when the same button is
        /// pressed again it still runs NewTest, resetLabels and UpdateTesteAtual, so pressing it
        /// again resets the current test.
        /// </summary>
        private void Gen_Button_Method(Button button, Panel panel)
        {

            Chart graf = null;

            bool mudandoTeste = (this.TesteAtual != button.Name) ? true : false;

            // The callers already check areInTest; this repeat check also covers any caller that
            // does not.
            if (areInTest == true)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }

            if (mudandoTeste == true)
            {

                TesteAtual = button.Name;

                Reset_Buttons_Background();
                // The pressure calibration entry has no button of its own, so the calibration
                // button BTN_TesteCalibracao is highlighted in its place.
                if (button.Name != "BTN_TesteCalibracaoPressao")
                    button.BackColor = Color.Yellow;
                else
                    this.BTN_TesteCalibracao.BackColor = Color.Yellow;

                PNLSwapper.PanelSwap(panel);

                // Clearing the delegate before the += in each case leaves exactly one test method
                // bound, never a chain of old handlers.
                this.DelegadoDeTeste = null;

                // The cases match on each control's Name, so renaming a button in the designer
                // drops it out of this switch and leaves DelegadoDeTeste null.
                switch (button.Name)
                {
                    #region Teste Circuito Ar
                    case "BTN_TesteCalibracao":
                        {
                            LBL_TitleCircAr.Text = Traducao.Termos.CalibracaoValvAr();

                            InfoAtual = "Denox22DosagemFH4";
                            DelegadoDeTeste += new FuncDelegateTeste(testes.CircuitoDoAr);
                            graf = CHART_CircAr;

                            break;
                        }
                    #endregion
                    #region Teste Injetor
                    case "BTN_TesteInjetor":
                        {
                            InfoAtual = "Denox51Injetor";
                            DelegadoDeTeste += new FuncDelegateTeste(testes.Injetor);
                            break;
                        }
                    #endregion
                    #region Teste Identificação

                    case "BTN_TesteIdentif":
                        {
                            InfoAtual = "Denox11MANIdentificacao";
                            DelegadoDeTeste += new FuncDelegateTeste(testes.Identificacao);

                            break;
                        }
                    #endregion
                    #region Teste Escorva da Bomba

                    case "BTN_TesteEscorvaBomba":
                        {
                            LBL_TitleEscBomba.Text = Traducao.Termos.EscorvaBomba();

                            InfoAtual = "Denox51EscorvaBomba";
                            DelegadoDeTeste += new FuncDelegateTeste(testes.EscorvaDaBomba);
                            graf = CHART_EscBomba;

                            break;
                        }
                    #endregion
                    #region Teste CircuitoAr

                    case "BTN_TesteCircAr":
                        {
                            InfoAtual = "Denox51Sensores";
                            DelegadoDeTeste += new FuncDelegateTeste(testes.SensoresLeitura);
                            graf = CHART_Sensores;

                            break;
                        }
                    #endregion
                    #region Teste Desempenho

                    case "BTN_TesteDesempenho":
                        {
                            InfoAtual = "Denox51Desempenho";
                            DelegadoDeTeste += new FuncDelegateTeste(testes.Desempenho);
                            graf = CHART_Desp;

                            break;
                        }
                    #endregion
                    #region Teste Dosagem baixa

                    case "BTN_TesteDosagemBaixa":
                        {
                            InfoAtual = "Denox22VarPress";
                            DelegadoDeTeste += new FuncDelegateTeste(testes.DosagemBaixa);
                            graf = CHART_DosBaixa;

                            break;
                        }
                    #endregion
                    #region Teste Dosagem Alta

                    case "BTN_TesteDosagemAlta":
                        {
                            InfoAtual = "Denox51Dosagem";
                            DelegadoDeTeste += new FuncDelegateTeste(testes.DosagemAlta);
                            graf = CHART_DosAlta;

                            break;
                        }
                    #endregion
                    #region Teste Drenagem

                    case "BTN_TesteDrenagem":
                        {
                            InfoAtual = "Denox22DosagemFH4";
                            DelegadoDeTeste += new FuncDelegateTeste(testes.Drenagem);
                            graf = CHART_Dren;

                            break;
                        }
                    #endregion
                    #region Teste Falhas

                    case "BTN_TesteFalhas":
                        {
                            InfoAtual = "Denox11MANSensores";
                            DelegadoDeTeste += new FuncDelegateTeste(testes.Teste_Falhas);
                            break;
                        }
                    #endregion
                    #region Teste Escorva do sistema

                    case "BTN_TesteEscorvaSistema":
                        {
                            InfoAtual = "Denox11MANEscSis";
                            DelegadoDeTeste += new FuncDelegateTeste(testes.EscorvaDoSistema);
                            graf = CHART_EscSist;

                            break;
                        }
                    #endregion
                    #region Teste Calibração de pressão
                    case "BTN_TesteCalibracaoPressao":
                        {
                            // This title is a fixed Portuguese string, not from Traducao, unlike
                            // the other panel titles.
                            LBL_TitleEscBomba.Text = "Calibração - Motor ";

                            InfoAtual = "Denox11MANCalibracao";
                            DelegadoDeTeste += new FuncDelegateTeste(testes.EscorvaDaBomba);
                            graf = CHART_EscBomba;

                            break;
                        }
                    #endregion
                }

                // Injetor, Identificacao and Teste_Falhas set no chart, so graf stays null for
                // them and no chart is woken.
                if (graf != null)
                    AwakeChart(graf);

                // The fault test has no timed run, so its start button becomes the clear-faults
                // command.
                if (button.Name == "BTN_TesteFalhas")
                    BTN_TesteStartStop.Text = Traducao.Termos.ApagarFalhas();
                else
                    BTN_TesteStartStop.Text = Traducao.Termos.Iniciar();
            }

            // These run whether or not the test changed, so the handler's state and the panel
            // labels are reset every time a test button is pressed.
            testes.NewTest();
            testes.resetLabels();
            UpdateTesteAtual();
        }

        /// <summary>
        /// Paints every test button with the colour saved at startup so that only the one
        /// Gen_Button_Method marks next stays yellow.
        /// </summary>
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
            BTN_TesteIdentif.BackColor = OriginalColor;
            BTN_TesteFalhas.BackColor = OriginalColor;
            BTN_TesteDesempenho.BackColor = OriginalColor;
            BTN_TesteCalibracao.BackColor = OriginalColor;
        }

        #region Botões de teste para a tela 51
        /// <summary>
        /// Each click handler below beeps and warns while a test runs, and otherwise passes a
        /// button and panel pair to Gen_Button_Method. The button's Name picks the test handler,
        /// and the panel picks what is shown.
        /// </summary>
        private void BTN_TesteIdentif_Click_1(object sender, EventArgs e)
        {
            if (areInTest == true)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteIdentif, PNL_TesteIdentificacao);
        }

        /// <summary>
        /// Passes the injector button and panel, so this handler opens the injector test.
        /// </summary>
        private void BTN_TesteFalhas_Click(object sender, EventArgs e)
        {
            if (areInTest == true)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteInjetor, PNL_TesteInjetor);
        }

        /// <summary>
        /// Passes the faults button and panel, so this handler opens the fault test.
        /// </summary>
        private void BTN_TesteSensores_Click(object sender, EventArgs e)
        {

            if (areInTest == true)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteFalhas, PNL_TesteFalhas);
        }

        /// <summary>
        /// The sensors test runs from BTN_TesteCircAr, whose caption is set to Sensores in the
        /// constructor, and it shows PNL_TesteSensor.
        /// </summary>
        private void BTN_TesteCircAr_Click(object sender, EventArgs e)
        {

            if (areInTest == true)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteCircAr, PNL_TesteSensor);
        }

        private void BTN_TesteEscorvaSistema_Click(object sender, EventArgs e)
        {
            if (areInTest == true)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteEscorvaSistema, PNL_TesteEscorvaSist);
        }

        private void BTN_TesteEscorvaBomba_Click(object sender, EventArgs e)
        {

            if (areInTest == true)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteEscorvaBomba, PNL_TesteEscorvaBomba);
        }

        private void BTN_TesteDosagemBaixa_Click(object sender, EventArgs e)
        {

            if (areInTest == true)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteDosagemBaixa, PNL_TesteDosagemBaixa);
        }

        private void BTN_TesteDosagemAlta_Click(object sender, EventArgs e)
        {
            if (areInTest == true)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteDosagemAlta, PNL_TesteDosagemAlta);
        }

        private void BTN_TesteDrenagem_Click(object sender, EventArgs e)
        {
            if (areInTest == true)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteDrenagem, PNL_TesteDrenagem);
        }

        private void BTN_TesteDesempenho_Click(object sender, EventArgs e)
        {
            if (areInTest == true)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteDesempenho, PNL_TesteDesempenho);
        }

        /// <summary>
        /// Same pair as BTN_TesteDosagemBaixa_Click, so whichever handler the designer wires gives
        /// the same result.
        /// </summary>
        private void BTN_TesteDosagemBaixa_Click_1(object sender, EventArgs e)
        {
            if (areInTest == true)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteDosagemBaixa, PNL_TesteDosagemBaixa);
        }
        #endregion
    }
}
