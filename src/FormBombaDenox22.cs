/*
 * Runs a bench screen for a dosing pump. The operator picks a serial port and connects, then
 * chooses a test, and the form passes incoming serial frames to the matching TestesDenox22
 * routine. A test button goes through Gen_Button_Method, which highlights the button, swaps the
 * visible panel, rebinds DelegadoDeTeste and stores the instruction key in InfoAtual. Port data
 * events are marshalled to the UI thread, where Comunicacao_Delegada gathers text in SerialBuffer,
 * ends the run on a FIM marker, and otherwise splits complete bracketed frames for the test
 * handler and the log list. Opening, closing, reading and configuring the port all lock the
 * SerialComPort object, and areInTest blocks test switching during a run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO.Ports;

namespace PumpConection
{
    public partial class FormBombaDenox22 : Form
    {
        public FormBombaDenox22()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;

            FormBorderStyle = FormBorderStyle.Fixed3D;
            MinimizeBox = false;
            MaximizeBox = false;
            // The port list is filled at construction. SerialSetCOMPort returns early only when
            // the port is open, and a newly created SerialPort is not open.
            SerialSetCOMPort();
            // Captures the button's default color before anything is highlighted, because
            // Reset_Buttons_Background paints the test buttons back to this value.
            OriginalColor = this.BTN_TesteCircAr.BackColor;
            this.ControlBox = true;
            // The window title is assigned after translation, so it stays the fixed text whatever
            // the translation does to the form.
            Traducao.TranslateForm(FindForm().Controls, FindForm().Name, "en");

            this.Text = "Denox 2.2";


            testes.UITeste = this;
            // Each TestTimer is bound to a progress bar and a time label with a 500 ms interval.
            // The bar maximums work out to 15*2*32 = 960 here, 30*2*4 = 240 for the next two, and
            // 10*2*4 = 80 for the last.
            ClockDosagem.Slider = PrBar_Dosg;
            ClockDosagem.MsInterval = 500;
            ClockDosagem.TimeLabel = LBL_TimerDosg;
            PrBar_Dosg.Maximum = 15 * 2 * 32;

            ClockDosagemFH4.Slider = PrBar_DosFH4;
            ClockDosagemFH4.MsInterval = 500;
            ClockDosagemFH4.TimeLabel = LBL_TimerDosFH4;
            PrBar_DosFH4.Maximum = 30 * 2 * 4;

            ClockVariacao.Slider = PrBar_Desp;
            ClockVariacao.MsInterval = 500;
            ClockVariacao.TimeLabel = LBL_VarPress;
            PrBar_Desp.Maximum = 30 * 2 * 4;

            // ClockDesempenho drives PrBar_VarPress and LBL_TimerDesp, and that bar is then
            // disabled and hidden, so this timer's progress is not visible on screen.
            ClockDesempenho.Slider = PrBar_VarPress;
            ClockDesempenho.MsInterval = 500;
            ClockDesempenho.TimeLabel = LBL_TimerDesp;
            PrBar_VarPress.Maximum = 10 * 2 * 4;
            PrBar_VarPress.Enabled = false;
            PrBar_VarPress.Visible = false;
            // The pump priming panel starts as the current panel and every other listed test panel
            // is deactivated. This matches the initial TesteAtual, InfoAtual and DelegadoDeTeste
            // values, which must all name the same test.
            PNLSwapper.PNLTesteAtual = PNL_TesteEscorvaBomba;
            BTN_TesteStartStop.Text = Traducao.Termos.Iniciar();

            Panel[] pnlDeactive = {PNL_TesteCircAr,
                                    PNL_TesteDesempenho,
                                    PNL_TesteDosagemAlta,
                                    PNL_TesteDosagemBaixa,
                                    PNL_TesteDrenagem,
                                    PNL_TesteEscorvaSist,
                                    PNL_TesteFalhas,
                                    PNL_TesteSensor};
            PNLSwapper.PanelDeactive(pnlDeactive);
            BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();
           BTN_TesteIdentificacao.Text = Traducao.Termos.Identificacao().ToUpper();
           BTN_TesteCircAr.Text = Traducao.Termos.Valvula4x2().ToUpper();
           label22.Text = Traducao.Termos.Identificacao();
           lblPressaoIdentificacao.Text = Traducao.Termos.PressaoBar();
           lblResultadoMotor.Text = Traducao.Termos.ResultadoDoMotor();
           label3.Text = Traducao.Termos.LeiaAsInstrucoes();
           BTN_Exit.Text = Traducao.Termos.Voltar().ToUpper();
           BTN_TesteDesempenho.Text = Traducao.Termos.Desempenho().ToUpper();
           BTN_TesteDosagemBaixa.Text = Traducao.Termos.VariacaoPressao().ToUpper();



            ResetScreen();
            // Delegado wraps Comunicacao_Delegada for BeginInvoke. DelegadoDeTeste starts on
            // EscorvaDaBomba to agree with the default TesteAtual until Gen_Button_Method rebinds
            // it.
            Delegado = new FuncDelegate(Comunicacao_Delegada);
            DelegadoDeTeste = new FuncDelegateTeste(testes.EscorvaDaBomba);
            cleanQueueData();

            // The newton and power labels on the four test panels start hidden.
            lblNewtEscBom.Visible = false;
            lblPotEscBom.Visible = false;
            lblNewtonDesp.Visible = false;
            lblPotDesp.Visible = false;
            lblNewtonVarPress.Visible = false;
            lblPotVarPress.Visible = false;
            lblNewtonDos.Visible = false;
            lblPotDos.Visible = false;
        }



        /// <summary>
        /// One port instance is reused across every connect and disconnect. It also serves as the
        /// lock object shared by reads, opens, closes, configuration and the port listing.
        /// </summary>
        SerialPort SerialComPort = new SerialPort();
        /// <summary>
        /// Overwritten with the combo box text each time SetPortConfig runs.
        /// </summary>
        public String SerialPortSelect = "AAA";
        /// <summary>
        /// The line settings are kept as text and parsed in SetPortConfig. A non-numeric value
        /// throws there, and the catch then skips every setting after the one that failed.
        /// </summary>
        String BaudRate = "9600";
        String DataBits = "8";
        Parity Paridade = Parity.None;
        StopBits StopBits = StopBits.One;
        Handshake HandShake = Handshake.None;
        int BufferSize = 2048;

        Color OriginalColor;
        FuncDelegate Delegado;
        FuncDelegateTeste DelegadoDeTeste;
        /// <summary>
        /// Defaults to the priming start code from MsgsTeste.
        /// </summary>
        char MsgTesteAtual = MsgsTeste.Denox222Escorva;
        TestesDenox22 testes = new TestesDenox22();
        /// <summary>
        /// TesteAtual holds the Name of the selected test button and InfoAtual the instruction key
        /// passed to FormTesteInfo. Both start on the priming test.
        /// </summary>
        string TesteAtual = "BTN_TesteEscorvaBomba";
        string InfoAtual = "Denox22EscBom";
        /// <summary>
        /// areInTest gates two things: frame delivery to DelegadoDeTeste and switching to another
        /// test.
        /// </summary>
        bool areInTest = false;
        bool identificacaoFinalizada = false;
        /// <summary>
        /// 99999.0f is the sentinel for no pending identification speed. When FIM ends a run,
        /// Comunicacao_Delegada shows any pending value and then restores the sentinel.
        /// </summary>
        float rotacaoIdentificacaoPendente = 99999.0f;
        /// <summary>
        /// When true, the exit prompt warns that a report is in progress instead of simply asking
        /// to leave.
        /// </summary>
        bool querRelatorio = false;
        GeradorDeRelatorio myRelatorio = new GeradorDeRelatorio();
        /// <summary>
        /// Both of these constants hold 'y', so a received character cannot tell them apart.
        /// </summary>
        const char MgsTesteFinalizar = 'y';
        const char MgsTesteDenox11MANDosagemBaixa = 'y';
        const char MgsTesteDenox11MANFalha = '*';




        PanelSwapper PNLSwapper = new PanelSwapper();


        Queue<double> CorrentData = new Queue<double>();
        double CorrenteLastRead = 0;

        Queue<Double> PressaoAntesData = new Queue<Double>();
        double PressaoAntesLastRead = 0;

        Queue<Double> PressaoDepoisData = new Queue<Double>();
        double PressaoDepoisLastRead = 0;

        Queue<Double> RotacaoData = new Queue<Double>();
        double RotacaoLastRead = 0;


        Queue<Double> PressaoData = new Queue<Double>();
        double PressaoLastRead = 0;
        private bool IsComunicating = false;
        private int SerialTolerancia = 0;


        bool ComAviso = false;
        /// <summary>
        /// Latched on the first FIM seen during a run so the end handling runs only once. Further
        /// FIM text does nothing while this stays true.
        /// </summary>
        bool testeJaFinalizado = false;
        GraphControl Graph = new GraphControl();

        private TestTimer ClockDosagem = new TestTimer();
        private TestTimer ClockDosagemFH4 = new TestTimer();
        private TestTimer ClockVariacao = new TestTimer();
        private TestTimer ClockDesempenho = new TestTimer();
        /// <summary>
        /// Carries serial text across DataReceived events until a FIM marker, a complete frame or
        /// 150 characters have built up.
        /// </summary>
        StringBuilder SerialBuffer = new StringBuilder("");

        /// <summary>
        /// Only a constant here; no use of it appears in this form's code.
        /// </summary>
        float raioEmbolo = 0.013695f;

        string motor_type = "";


        /// <summary>
        /// Raised on a SerialPort worker thread. BeginInvoke queues Comunicacao_Delegada on the UI
        /// thread without waiting, and any exception from BeginInvoke, such as one thrown when the
        /// form's handle is gone, is swallowed.
        /// </summary>
        private void SerialComPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                this.BeginInvoke(Delegado);
            }
            catch { }
        }
        /// <summary>
        /// Runs on the UI thread once per DataReceived event. It appends the newly available
        /// characters to SerialBuffer, then either ends the run on FIM or splits the buffer into
        /// frames. Otherwise it leaves the text buffered for the next event.
        /// </summary>
        private void Comunicacao_Delegada()
        {


            // The port can close between the event and this queued call, so a closed port stops
            // processing here.
            if (!SerialComPort.IsOpen) return;
            // Sized from BytesToRead when the call starts. The characters read are appended to
            // SerialBuffer so a frame split across events is rebuilt.
            char[] data = new char[SerialComPort.BytesToRead];
            String originalData = "";
            String[] leituras = null;
            String delimitador = "[";
            string FIMKEYW = "FIM";

            lock (SerialComPort)
            {
                SerialComPort.Read(data, 0, data.Length);

                for (int i = 0; i < data.Length; i++)
                    originalData += data[i].ToString();

                SerialBuffer.Append(originalData);

                var DataString = SerialBuffer.ToString();
                // FIM anywhere in the buffer ends the run, but only while a test is active and
                // only once. The buffer is cleared afterwards, so frames received together with
                // FIM are dropped rather than passed to the test.
                if (DataString.Contains(FIMKEYW) && areInTest && !testeJaFinalizado)
                {
                    testeJaFinalizado = true;
                    identificacaoFinalizada = true;
                    if (rotacaoIdentificacaoPendente != 99999.0f)
                    {
                        ExibirResultadoIdentificacao(rotacaoIdentificacaoPendente);
                        rotacaoIdentificacaoPendente = 99999.0f;
                    }
                    TestEnd("");
                    SerialBuffer.Clear();
                    return;
                }

                // Text lacking "ad" (in any case) or a "]" stays buffered and is not split.
                bool doubleCheck = DataString.ToLower().Contains("ad") && DataString.Contains("]");

                if (doubleCheck == false)
                    return;

                // A buffer that does not end in "]" waits for more data unless it has reached 150
                // characters. For example, "[AD1;2][AD3" waits; once "4]" arrives, the whole
                // buffer is split.
                if (DataString.EndsWith("]") == false && SerialBuffer.Length < 150)
                    return;

                // Splitting on "[" with empty entries removed turns "[AD1;2][AD3;4]" into "AD1;2]"
                // and "AD3;4]". The closing brackets stay on each piece handed to the test
                // routine.
                leituras = DataString.Split(delimitador.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                SerialBuffer.Clear();

                // Frames reach the active test routine only during a run, but they are logged to
                // listBox2 either way.
                if (areInTest)
                    DelegadoDeTeste(leituras);
                if (leituras != null)
                {
                    foreach (string comando in leituras)
                        listBox2.Items.Add(comando);
                }
            }


        }


        private void BTN_Conction_Click(object sender, EventArgs e)
        {

            Conection();
        }

        /// <summary>
        /// Chooses among three cases using the port state and the button label: reopen, first
        /// connect, or disconnect. The button is disabled for the duration and re-enabled even
        /// after a failure.
        /// </summary>
        private void Conection()
        {
            // The worker thread is used only in the disconnect branch. Calling Start and then Join
            // keeps the UI thread blocked until safeSerialClose returns.
            Thread t = new Thread(safeSerialClose);

            BTN_Conction.Enabled = false;

            try
            {

                // The port is closed but the button still reads Desconectar. The label acts as
                // connection state here, so the port reopens with its existing settings and
                // SetPortConfig is not called again.
                if (!SerialComPort.IsOpen && BTN_Conction.Text == Traducao.Termos.Desconectar())
                {
                    lock (SerialComPort)
                    {
                        SerialComPort.Open();
                        btnConectar(true);
                        /*Bypass de leitura, para forçar a conexão*/
                        SerialComPort.Close();
                        btnConectar(false);

                        SerialComPort.Open();
                        btnConectar(true);
                    }

                }
                else if (!SerialComPort.IsOpen)
                {
                    // A normal connect applies the combo box selection and line settings before
                    // opening.
                    SetPortConfig();
                    lock (SerialComPort) { SerialComPort.Open(); }
                    btnConectar(true);
                }
                else
                {
                    t.Start(); t.Join();
                    btnConectar(false);
                }

            }
            catch
            {
                // An exception from any open or close lands here. The status display keeps
                // whatever the last completed btnConectar call set.
                MessageBox.Show(PumpConection.Traducao.Termos.ErroAbrirPorta());
            }
            BTN_Conction.Enabled = true;

        }



        private void BTN_SerialList_Click(object sender, EventArgs e)
        {
            SerialSetCOMPort();
        }

        /// <summary>
        /// Rebuilds the port list in CBx_SerialList from SerialPort.GetPortNames and selects the
        /// first entry.
        /// </summary>
        private void SerialSetCOMPort()
        {

            // Returns while connected so the selected port name stays in the combo box.
            if (SerialComPort.IsOpen)
                return;

            BTN_SerialList.Enabled = false;
            CBx_SerialList.Items.Clear();

            try
            {
                lock (SerialComPort)
                {
                    var portList = SerialPort.GetPortNames();
                    for (int i = 0; i < portList.Length; i++)
                        CBx_SerialList.Items.Add(portList[i]);

                    // With no ports, the placeholder "<--->" is added so index 0 is still a valid
                    // selection.
                    if (portList.Length != 0)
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
        /// Connects without the button. It returns on an empty selection; otherwise it configures
        /// and opens the port, and shows the open error if that fails.
        /// </summary>
        public void StartSerialCOM()
        {
            if (CBx_SerialList.Text == "")
                return;

            try
            {
                SetPortConfig();
                lock (SerialComPort) { SerialComPort.Open(); }
                btnConectar(true);
            }
            catch
            {
                MessageBox.Show(Traducao.Termos.ErroAbrirPorta());
            }
        }

        /// <summary>
        /// Refreshes the list and then steps the selection through each entry until the text
        /// matches commPort. With ports COM1 and COM3 and a request for COM5, the loop ends with
        /// COM3, the last entry, selected.
        /// </summary>
        public void SetSerialPort(String commPort)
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
        /// Copies the selected port name into SerialPortSelect and the port, wires DataReceived and
        /// applies the stored line settings. Callers run it only while the port is closed.
        /// </summary>
        private void SetPortConfig()
        {
            lock (SerialComPort)
            {
                try
                {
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
        /// Run on a worker thread by Conection and BTN_Exit_Click_1. It waits for the port lock
        /// before closing, and close failures are swallowed.
        /// </summary>
        private void safeSerialClose()
        {
            if (!SerialComPort.IsOpen)
                return;
            lock (SerialComPort)
            {
                try { SerialComPort.Close(); }
                catch { }
            }
        }


        private void BTN_Exit_Click_1(object sender, EventArgs e)
        {
            // Whether the port was open is read before the prompt, because the close below changes
            // it.
            bool HaveToClose = SerialComPort.IsOpen;
            Thread t = new Thread(safeSerialClose);



            string messageTarget;

            if (querRelatorio == true)
            {
                messageTarget = PumpConection.Traducao.Termos.AvisoRelatorioEmProgresso();
            }
            else
            {
                messageTarget = PumpConection.Traducao.Termos.AvisoDesejaSair();
            }

            // No is the default button, so pressing Enter keeps the form open.
            if (MessageBox.Show(messageTarget, "Fechar", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;

            // DialogResult is set to OK only when a port was open at the time of the click.
            if (HaveToClose)
                DialogResult = DialogResult.OK;

            try
            {
                t.Start();
                t.Join();
                this.Close();
            }
            catch { }
        }




        /// <summary>
        /// Updates only the display: button label, status text and status color. Conection reads
        /// the label back to choose its branch, so the label must follow the real port state.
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


        /// <summary>
        /// Opens the instruction dialog for InfoAtual only when FormTesteInfo reports it has
        /// instructions for that key.
        /// </summary>
        private void BTN_Info_Click(object sender, EventArgs e)
        {
            FormTesteInfo f = new FormTesteInfo();

            if (f.Have_Instruction(InfoAtual) == false)
            {
                return;
            }
            f.Set_Instruction(InfoAtual);
            f.ShowDialog();
        }

        /// <summary>
        /// Switches the active test. Clicking a different button rebinds the panel, handler, chart
        /// and instruction key. Any accepted click, even on the current test, restarts the test
        /// state.
        /// </summary>
        private void Gen_Button_Method(Button button, Panel panel)
        {

            Chart chartButtonAtivo = null;

            // True when a different test is chosen. Clicking the current test again skips the swap
            // but still runs the reset at the end.
            bool popInstruction = TesteAtual != button.Name;

            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
            {
                if (popInstruction)
                {
                    TesteAtual = button.Name;
                    Reset_Buttons_Background();
                    // The pressure-calibration entry highlights BTN_TesteCalibracao instead of its
                    // own button.
                    if (button.Name != "BTN_TesteCalibracaoPressao")
                        button.BackColor = Color.Yellow;
                    else
                        BTN_TesteCalibracao.BackColor = Color.Yellow;

                    PNLSwapper.PanelSwap(panel);
                    // Setting the delegate to null first means each += below leaves exactly one
                    // handler bound.
                    DelegadoDeTeste = null;

                    switch (button.Name)
                    {
                        // Shares the air-circuit handler and chart with BTN_TesteCircAr, but
                        // retitles that panel and sets a different instruction key.
                        case "BTN_TesteCalibracao":
                            {
                                 LBL_TitleCircAr.Text = Traducao.Termos.CalibracaoValvAr();
                                InfoAtual = "Denox22DosagemFH4";
                                DelegadoDeTeste += new FuncDelegateTeste(testes.CircuitoDoAr);
                                chartButtonAtivo = CHART_CircAr;
                                break;
                            }
                        // The injector, identification and sensor tests bind a handler but no
                        // chart, so no AwakeChart call follows for them.
                        case "BTN_TesteInjetor":
                            {
                                InfoAtual = "Denox22Injetor";
                                DelegadoDeTeste += new FuncDelegateTeste(testes.Injetor);
                                break;
                            }
                        case "BTN_TesteIdentificacao":
                            {
                                InfoAtual = "Denox22Identificacao";
                                DelegadoDeTeste += new FuncDelegateTeste(testes.Identificacao);
                                break;
                            }
                        case "BTN_TesteEscorvaBomba":
                            {
                                 LBL_TitleEscBomba.Text = Traducao.Termos.EscorvaBomba();
                                InfoAtual = "Denox22EscBom";
                                DelegadoDeTeste += new FuncDelegateTeste(testes.EscorvaDaBomba);
                                chartButtonAtivo = CHART_EscBomba;
                                break;
                            }
                        case "BTN_TesteCircAr":
                            {
                                InfoAtual = "Denox22ValvAr";
                                DelegadoDeTeste += new FuncDelegateTeste(testes.CircuitoDoAr);
                                chartButtonAtivo = CHART_CircAr;
                                break;
                            }


                        case "BTN_TesteDesempenho":
                            {
                                InfoAtual = "Denox22Desempenho";
                                DelegadoDeTeste += new FuncDelegateTeste(testes.Desempenho);
                                chartButtonAtivo = CHART_Desp;
                                break;
                            }
                        case "BTN_TesteDosagemBaixa":
                            {
                                InfoAtual = "Denox22VarPress";
                                DelegadoDeTeste += new FuncDelegateTeste(testes.DosagemBaixa);
                                chartButtonAtivo = CHART_DosBaixa;
                                break;
                            }
                        case "BTN_TesteDosagemAlta":
                            {
                                InfoAtual = "Denox22Dosagem";
                                DelegadoDeTeste += new FuncDelegateTeste(testes.DosagemAlta);
                                chartButtonAtivo = CHART_DosAlta;
                                break;
                            }
                        case "BTN_TesteDrenagem":
                            {
                                InfoAtual = "Denox22DosagemFH4";
                                DelegadoDeTeste += new FuncDelegateTeste(testes.Drenagem);
                                chartButtonAtivo = CHART_Dren;
                                break;
                            }
                        case "BTN_TesteSensores":
                            {
                                InfoAtual = "Denox11MANSensores";
                                DelegadoDeTeste += new FuncDelegateTeste(testes.SensoresLeitura);
                                break;
                            }
                        case "BTN_TesteEscorvaSistema":
                            {
                                InfoAtual = "Denox11MANEscSis";
                                DelegadoDeTeste += new FuncDelegateTeste(testes.EscorvaDoSistema);
                                chartButtonAtivo = CHART_EscSist;
                                break;
                            }
                        // Reuses the priming handler, chart and title label, with a fixed title
                        // text that is not translated.
                        case "BTN_TesteCalibracaoPressao":
                            {
                                LBL_TitleEscBomba.Text = "Calibração - Motor ";
                                InfoAtual = "Denox11MANCalibracao";
                                DelegadoDeTeste += new FuncDelegateTeste(testes.EscorvaDaBomba);
                                chartButtonAtivo = CHART_EscBomba;
                                break;
                            }
                    }

                    // Every test with a chart gets AwakeChart(chart, false). Desempenho,
                    // DosagemBaixa and DosagemAlta then get a second call with true.
                    if (chartButtonAtivo != null)
                        AwakeChart(chartButtonAtivo, false);

                    switch (button.Name)
                    {
                        case "BTN_TesteDesempenho":
                            AwakeChart(chartButtonAtivo, true);
                            break;
                        case "BTN_TesteDosagemBaixa":
                            AwakeChart(chartButtonAtivo, true);
                            break;
                        case "BTN_TesteDosagemAlta":
                            AwakeChart(chartButtonAtivo, true);
                            break;
                    }

                    if (button.Name == "BTN_TesteFalhas")
                        BTN_TesteStartStop.Text = Traducao.Termos.ApagarFalhas();
                    else
                        BTN_TesteStartStop.Text = Traducao.Termos.Iniciar();
                }
                // Runs on every accepted click, whether or not the test changed, so state and
                // labels restart before UpdateTesteAtual.
                testes.NewTest();
                testes.resetLabels();
                UpdateTesteAtual();
            }
        }


        /// <summary>
        /// Repaints the test buttons to the captured default color. This includes
        /// BTN_TesteCalibracao, which the pressure-calibration entry highlights instead of its own
        /// button.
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
           BTN_TesteIdentificacao.BackColor = OriginalColor;
            BTN_TesteSensores.BackColor = OriginalColor;
            BTN_TesteDesempenho.BackColor = OriginalColor;
            BTN_TesteCalibracao.BackColor = OriginalColor;
        }


        /// <summary>
        /// The fault button opens the injector test: it passes BTN_TesteInjetor and
        /// PNL_TesteInjetor, so TesteAtual becomes the injector button's name.
        /// </summary>
        private void BTN_TesteFalhas_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteInjetor, PNL_TesteInjetor);
        }


        /// <summary>
        /// Like the other test click handlers, this repeats the areInTest check and then passes its
        /// own button and panel to Gen_Button_Method.
        /// </summary>
        private void BTN_TesteSensores_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteSensores, PNL_TesteSensor);
        }

        private void BTN_TesteCircAr_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteCircAr, PNL_TesteCircAr);
        }

        private void BTN_TesteEscorvaSistema_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteEscorvaSistema, PNL_TesteEscorvaSist);
        }

        private void BTN_TesteEscorvaBomba_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteEscorvaBomba, PNL_TesteEscorvaBomba);
        }

        private void BTN_TesteDosagemBaixa_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteDosagemBaixa, PNL_TesteDosagemBaixa);
        }

        private void BTN_TesteDosagemAlta_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteDosagemAlta, PNL_TesteDosagemAlta);
        }

        private void BTN_TesteDrenagem_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteDrenagem, PNL_TesteDrenagem);
        }

        private void BTN_TesteDesempenho_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteDesempenho, PNL_TesteDesempenho);
        }

        /// <summary>
        /// Control fields used by the code above. InitializeComponent, called first in the
        /// constructor, assigns them before the other constructor steps touch them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel PNLTesteAtual;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label LBL_Pump_Title;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button BTN_TesteCalibracao;
        private System.Windows.Forms.Button BTN_TesteDesempenho;
        private System.Windows.Forms.Button BTN_TesteDrenagem;
        private System.Windows.Forms.Button BTN_TesteDosagemAlta;
        private System.Windows.Forms.Button BTN_TesteDosagemBaixa;
        private System.Windows.Forms.Button BTN_TesteEscorvaBomba;
        private System.Windows.Forms.Button BTN_TesteEscorvaSistema;
        private System.Windows.Forms.Button BTN_TesteCircAr;
        private System.Windows.Forms.Button BTN_TesteSensores;
        private System.Windows.Forms.Button BTN_TesteInjetor;
        private System.Windows.Forms.Button BTN_TesteIdentif;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button BTN_Ger_Relatorio;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button BTN_Info;
        private System.Windows.Forms.Button BTN_TesteStartStop;
        private System.Windows.Forms.Button BTN_Exit;
        private System.Windows.Forms.Panel PNL_ConecStatus;
        private System.Windows.Forms.Label LBL_ConecStatus;
        private System.Windows.Forms.Button BTN_SerialList;
        private System.Windows.Forms.ComboBox CBx_SerialList;
        private System.Windows.Forms.Button BTN_Conction;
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
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.AGauge GGE_PressDren;
        private System.Windows.Forms.Label LBL_CorrDren;
        private System.Windows.Forms.Label LBL_PressDren;
        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_Dren;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel PNL_TesteDosagemAlta;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.AGauge GGE_PressDosAlta;
        private System.Windows.Forms.Label LBL_CorrDosAlta;
        private System.Windows.Forms.Label LBL_PressDosAlta;
        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_DosAlta;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Panel PNL_TesteDosagemBaixa;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.AGauge GGE_PressDosBaixa;
        private System.Windows.Forms.Label LBL_CorrDosBaixa;
        private System.Windows.Forms.Label LBL_PressDosBaixa;
        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_DosBaixa;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Panel PNL_TesteDesempenho;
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
        private System.Windows.Forms.Label LBL_PressDifDosBaixa;
        private System.Windows.Forms.Label LBL_PressIniciDosBaixa;
        private System.Windows.Forms.Label LBL_PressFinalDosBaixa;
        /// <summary>
        /// These progress bars are bound to the TestTimer instances in the constructor, and
        /// PrBar_VarPress is hidden there.
        /// </summary>
        private System.Windows.Forms.ProgressBar PrBar_Dosg;
        private System.Windows.Forms.ProgressBar PrBar_DosFH4;
        private System.Windows.Forms.ProgressBar PrBar_Desp;
        private System.Windows.Forms.ProgressBar PrBar_VarPress;
        private System.Windows.Forms.Label LBL_TimerDosFH4;
        private System.Windows.Forms.Label LBL_TimerDosg;
        private System.Windows.Forms.Label LBL_VarPress;
        private System.Windows.Forms.Label LBL_TimerDesp;
        /// <summary>
        /// lblNewtVarPress and lblNewtonDosag are separate fields from lblNewtonVarPress and
        /// lblNewtonDos. Only the latter two are hidden in the constructor.
        /// </summary>
        private System.Windows.Forms.Label lblNewtVarPress;
        private System.Windows.Forms.Label lblNewtonDosag;
        private System.Windows.Forms.Label lblNewtonDos;
        private System.Windows.Forms.Label lblNewtonVarPress;
        private System.Windows.Forms.Label lblNewtonDesp;
        private System.Windows.Forms.Label lblRotDos;
        private System.Windows.Forms.Label lblRotVarPress;
        private System.Windows.Forms.Label lblRotDesp;
        private System.Windows.Forms.Label lblPotDos;
        private System.Windows.Forms.Label lblPotVarPress;
        private System.Windows.Forms.Label lblPotDesp;
        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_EscBomba;
        private System.Windows.Forms.Label LBL_TitleEscBomba;
        private System.Windows.Forms.Label LBL_PressEscBom;
        private System.Windows.Forms.Label LBL_CorrEscBom;
        private System.Windows.Forms.AGauge GGE_PressEscBomb;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblNewtEscBom;
        private System.Windows.Forms.Label lblRotEscBom;
        private System.Windows.Forms.Panel PNL_TesteEscorvaBomba;
        private System.Windows.Forms.Label lblPotEscBom;
        private System.Windows.Forms.Label lblEscrvAguarde;
        private System.Windows.Forms.Panel PNL_TesteCompleto;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label LBL_CORRENTE;
        private System.Windows.Forms.Label LBL_Valvula4x2;
        private System.Windows.Forms.Label LBL_PWMBomba;
        private System.Windows.Forms.Label LBL_INJETOR;
        private System.Windows.Forms.Label LBL_PressaoBomba;
        private System.Windows.Forms.Label LBL_TitleTesteCompleto;
        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_TesteCompleto;
        private System.Windows.Forms.Button BTN_TesteCompleto;
        /// <summary>
        /// Captioned in the constructor with the uppercased identification term. BTN_TesteIdentif
        /// is a separate button, and Reset_Buttons_Background recolors both.
        /// </summary>
        private System.Windows.Forms.Button BTN_TesteIdentificacao;
        /// <summary>
        /// Both labels get translated captions in the constructor.
        /// </summary>
        private System.Windows.Forms.Label lblResultadoMotor;
        private System.Windows.Forms.Label lblPressaoIdentificacao;
        private System.Windows.Forms.AGauge GGE_PressIdentificacao;
    }
}
