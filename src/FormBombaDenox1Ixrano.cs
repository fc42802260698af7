/*
 * Runs a bench test screen for a pump over a serial port. DataReceived fires on a worker thread
 * and uses BeginInvoke to queue Comunicacao_Delegada on the form's thread. That method builds up
 * chunks in SerialBuffer until a complete bracketed message arrives, splits it on '[' and passes
 * the parts to DelegadoDeTeste while a test is running. The test buttons go through
 * Gen_Button_Method, which swaps the visible panel, rebinds DelegadoDeTeste to the chosen test's
 * handler and resets that test's state. Delegado must be assigned before the port is opened, and
 * closing runs on a helper thread that is joined.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Windows.Forms.DataVisualization.Charting;
using System.Media;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace PumpConection
{
    public partial class FormBombaDenox1Ixrano : Form
    {
        /// <summary>
        /// Captured in the constructor from BTN_TesteCircAr right after InitializeComponent, before
        /// any button is turned yellow. Reset_Buttons_Background restores the test buttons to it.
        /// </summary>
        Color OriginalColor;

        #region Fields ////////////////////////////////////////////////////////////////////////////////////

        //Varaveis de delegados
        FuncDelegate Delegado;
        /// <summary>
        /// Handler signature for a test: it receives the parts of one received message after
        /// splitting on '['.
        /// </summary>
        delegate void FuncDelegateTeste(string[] results);
        /// <summary>
        /// Points at the handler of the selected test. Comunicacao_Delegada calls it only while
        /// areInTest is true, and Gen_Button_Method replaces it whenever the selected button
        /// changes.
        /// </summary>
        FuncDelegateTeste DelegadoDeTeste;
        //Escrever relatorio?
        const bool isWritingReport = true;

        //Mensagens de teste
        const char MsgTesteDenox21VolvoFalha = 'H';
        const char MgsTesteFinalizar = 'y';
        const char MgsTesteDenox11IxranoFalha = 'X';
        const char MgsTesteDenox11IxranoApagarFalha = 'Y';

        //Serial=============================================================================
        SerialPort SerialComPort = new SerialPort();
        /// <summary>
        /// SetPortConfig overwrites this with the combo box text before assigning PortName, so the
        /// initial value never reaches the port.
        /// </summary>
        public string SerialPortSelect = "AAA";
        /// <summary>
        /// BaudRate and DataBits are parsed with int.Parse in SetPortConfig. A value that does not
        /// parse throws inside that method's try, and the settings after it are not applied.
        /// </summary>
        string BaudRate = "9600";
        string DataBits = "8";
        Parity Paridade = Parity.None;
        StopBits StopBits = StopBits.One;
        Handshake HandShake = Handshake.None;
        /// <summary>
        /// Applied only as the port's WriteBufferSize; the read side keeps its own default.
        /// </summary>
        int BufferSize = 1024;

        //Teste atual exercutado
        char MsgTesteAtual = 'U';
        /// <summary>
        /// Holds the Name of the selected test button. It starts as the identification button to
        /// match the constructor binding DelegadoDeTeste to testes.Identificacao, so clicking that
        /// button first does not rebind.
        /// </summary>
        string TesteAtual = "BTN_TesteIdentif";
        /// <summary>
        /// Key passed to FormTesteInfo by BTN_Info_Click; Gen_Button_Method sets it per test.
        /// </summary>
        string InfoAtual = "Denox11IxranoIdentificacao";
        /// <summary>
        /// While true, serial messages are dispatched to DelegadoDeTeste, a "FIM" chunk ends the
        /// test through TestEnd, and every test button refuses to switch.
        /// </summary>
        bool areInTest = false;

        // Leituras atuais dos Sensors=============================================================================
        Queue<double> CorrentData = new Queue<double>();
        /// <summary>
        /// Each sensor has a queue of readings plus its most recent value; the constructor empties
        /// the queues through cleanQueueData.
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

        //Dados do relatorio e geracao do relatorio
        bool querRelatorio = false;
        /// <summary>
        /// querRelatorio selects which warning BTN_Exit_Click shows before closing.
        /// </summary>
        GeradorDeRelatorio MyRelatorio = new GeradorDeRelatorio();
        GraphControl Graph = new GraphControl();
        // Dados do relatorios
        string Rel_Nome_Cliente = "";
        string Rel_Bomba = "";
        string Rel_Nome_Tecnico = "";
        string Rel_FalhaAlegada = "";
        string Rel_InicioTeste = "";
        string Rel_Ordem = "";
        string Rel_Placa = "";
        string Rel_Peca = "";
        string Rel_Serial = "";

        /// <summary>
        /// One flag per test section of the report.
        /// </summary>
        bool Rel_TesteIdent = false;
        bool Rel_TesteFalhas = false;
        bool Rel_TesteSensores = false;
        bool Rel_TesteCircAr = false;
        bool Rel_TesteEscSist = false;
        bool Rel_TesteEscBom = false;
        bool Rel_TesteDesemp = false;
        bool Rel_TesteDrenagem = false;
        bool Rel_TesteDosagem = false;

        //Intervalos de valores OK ou NOK do teste de circ ar
        float ValCircArPos20Min = 1.8f;
        float ValCircArPos20Max = 2.2f;
        float ValCircArPos40Min = 1.8f;
        float ValCircArPos40Max = 2.2f;
        float ValCircArPos60Min = 2.52f;
        float ValCircArPos60Max = 3.08f;
        float ValCircArPos80Min = 2.88f;
        float ValCircArPos80Max = 3.52f;
        float ValCircArPre20Min = 1.9f;
        float ValCircArPre20Max = 2.3f;
        float ValCircArPre40Min = 3.9f;
        float ValCircArPre40Max = 4.7f;
        float ValCircArPre60Min = 5.8f;
        float ValCircArPre60Max = 7.0f;
        float ValCircArPre80Min = 6.5f;
        float ValCircArPre80Max = 7.9f;

        // Indica se há algo recebido recentemente pela COM
        bool IsComunicating = false;
        /// <summary>
        /// Comunicacao_Delegada resets this to 0 and sets IsComunicating to true when a complete
        /// message arrives. When the buffered text is not yet a valid message, it sets
        /// IsComunicating to false.
        /// </summary>
        int SerialTolerancia = 0;
        // Indica se o aviso ja foi exibido
        bool ComAviso = false;

        //Troca painel
        PanelSwapper PNLManager = new PanelSwapper();

        // Para compor a mensagens recebi aos poucos da serial
        StringBuilder SerialBuffer = new StringBuilder("");

        //Teste atual
        TestesDenox11IXRANO testes = new TestesDenox11IXRANO();

        //Clockzinhos
        TestTimer ClockDosagem = new TestTimer();
        /// <summary>
        /// Both clocks are wired in the constructor to a progress bar and label with a 500 ms
        /// interval. The bar maxima are 120 for dosing and 240 for draining.
        /// </summary>
        TestTimer ClockDrenagem = new TestTimer();

        //Excessao Herdada: Diz se acabou de atingir de 3 para baixo. Para zerar os clockzinhos 
        bool WasBiggerThan3 = false;

        #endregion //////////////////////////////////////////////////////////////////////////////////////

        #region Controles ///////////////////////////////////////////////////////////////////////////////

        private IContainer components = null;

        /// <summary>
        /// Designer controls. Each PNL_Teste* panel is shown or hidden by PNLManager, and the test
        /// buttons' Name values are the keys of the switch in Gen_Button_Method.
        /// </summary>
        private Panel PNLTesteAtual;
        private Panel panel1;
        private Button BTN_TesteDrenagem;
        private Button BTN_TesteDosagemAlta;
        private Button BTN_TesteEscorvaBomba;
        private Button BTN_TesteEscorvaSistema;
        private Button BTN_TesteCircAr;
        private Button BTN_TesteSensores;
        private Button BTN_TesteFalhas;
        private Button BTN_TesteIdentif;
        private Panel panel2;
        private Button BTN_TesteStartStop;
        private Button BTN_Info;
        private Panel panel3;
        private Label LBL_Pump_Title;
        private Button BTN_Conction;
        private Panel PNL_ConecStatus;
        private Button BTN_SerialList;
        private ComboBox CBx_SerialList;
        private Button BTN_Exit;
        private Label LBL_ConecStatus;
        private Panel PNL_TesteIdentificacao;
        private Panel PNL_TesteFalhas;
        private Panel panel4;
        private Label LBL_Falha;
        private Label LBL_StaticFalhas;
        private Button BTN_ApagarFalhas;
        private Label LBL_Hard;
        private Label LBL_Soft;
        private Label LBL_ALIM;
        private Label LBL_IDUNID;
        private Label LBL_Sistema;
        private Label LBL_VIN2;
        private Label LBL_VIN1;
        private Label LBL_Fabricante;
        private Label LBL_IDECU;
        private Panel PNL_TesteSensor;
        private Label LBL_Temp_ARLA;
        private Label LBL_TempTanqueV;
        private Label LBL_TempTanque;
        private Label LBL_TempCata;
        private Label LBL_NivelARLA;
        private Label LBL_TensaoBateria;
        private Panel PNL_TesteCircAr;
        private Label LBL_TitleCircAr;
        private Button BTN_TesteDesempenho;
        private Chart CHART_CircAr;
        private Panel PNL_TesteEscorvaSist;
        private Chart CHART_EscSist;
        private Label LBL_CorrEscSis;
        private Label LBL_RotEscSis;
        private Panel PNL_TesteEscorvaBomba;
        private Chart CHART_EscBomba;
        private Panel PNL_TesteDesempenho;
        private Chart CHART_Desp;
        private Panel PNL_TesteDosagemBaixa;
        private Chart CHART_DosBaixa;
        private Label label28;
        private Panel PNL_TesteDosagemAlta;
        private Chart CHART_DosAlta;
        private Label label20;
        private Panel PNL_TesteDrenagem;
        private Chart CHART_Dren;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private Label LBL_TitleEscBomba;
        private Label label26;
        private Label LBL_CorrEscBom;
        private Label LBL_RotEscBom;
        private Label LBL_PressEscBom;
        private Label LBL_CorrDesp;
        private Label LBL_RotDesp;
        private Label LBL_PressDesp;
        private Label LBL_ValvArDosBaixa;
        private Label LBL_InjDosBaixa;
        private Label LBL_PressArPosDosBaixa;
        private Label LBL_PressArPreDosBaixa;
        private Label LBL_CorrDosBaixa;
        private Label LBL_RotDosBaixa;
        private Label LBL_PressDosBaixa;
        private Label LBL_ValvArDosAlta;
        private Label LBL_InjDosAlta;
        private Label LBL_PressArPosDosAlta;
        private Label LBL_PressArPreDosAlta;
        private Label LBL_CorrDosAlta;
        private Label LBL_RotDosAlta;
        private Label LBL_PressDosAlta;
        private Label LBL_ValvArDren;
        private Label LBL_ValvPurgaDren;
        private Label LBL_PressArPosDren;
        private Label LBL_PressArPreDren;
        private Label LBL_CorrDren;
        private Label LBL_RotDren;
        private Label LBL_PressDren;
        private Label LBL_CorrCircAr;
        private Label LBL_PressArPosCircAr;
        private Label LBL_ValvArCircAr;
        private Label LBL_PressArPreCircAr;
        private Label LBL_DataSoftware;
        private Label label2;
        private ListBox listBox1;
        private AGauge GGE_PressDesp;
        private AGauge GGE_PressDosAlta;
        private AGauge GGE_PressDosBaixa;
        private AGauge GGE_PressDren;
        private AGauge GGE_PressEscBomb;
        private AGauge GGE_PressPosCircAr;
        private AGauge GGE_PressPreCircAr;
        private Label LBL_VersSoftware;
        private Label LBL_Corrente;
        private Label label4;
        private Label label3;
        private Label label1;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label11;
        private Label label12;
        private Button BTN_Ger_Relatorio;
        private Label label13;
        private Panel panel5;
        private PictureBox pictureBox1;
        private Label LBL_DesPressMedia;
        private Label LBL_DesPressFinal;
        private Label LBL_DesPressInicial;
        private Panel panel6;
        private RadioButton rdBTN_CircAr8Bar;
        private RadioButton rdBTN_CircAr6Bar;
        private Label LBL_OkNOkPre;
        private Label LBL_OkNOkPos;
        private Label label14;
        private Button BTN_TesteCalibracao;
        private Button BTN_LerFalhas;
        private ProgressBar PrBar_Dosg;
        private ProgressBar PrBar_Desp;
        private Label LBL_TimerDesp;
        private Label LBL_TimerDosg;

        #endregion //////////////////////////////////////////////////////////////////////////////////////

        #region Serial /////////////////////////////////////////////////////////////////////////////////

        // Chamados pelo svento da serial
        private void SerialComPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            
            // retorna delegate para a propria tela para executar o DataReceived
            try
            {
                // DataReceived runs off the UI thread, so the read and all control updates are
                // queued onto the form's thread. The empty catch drops the call if BeginInvoke
                // throws, for example when the form has no window handle.
                BeginInvoke(Delegado);
            }
            catch { }
        }
        // Le o que chegou pela serial e repassa o array de string da mensagem recebida ao teste atual.
        // OBS: as alterações infeladmete excessivas do código são consequências da falta de comunicação dos instrumentos. :/
        private void Comunicacao_Delegada()
        {
            //===================================================================================================
            // COM
            // recebimento da COM
            if (!SerialComPort.IsOpen)
                return;
            // Sized to the bytes pending at this moment. Bytes arriving later raise another event,
            // which is why partial messages are kept in SerialBuffer.
            char[] buffer = new char[SerialComPort.BytesToRead];
            string str = "";
            string[] STR_array = null;
            // separadro de comando
            string sepCommand = "[";
            string fim = "FIM";

            // The same lock guards listing, configuring, opening and closing, so this read cannot
            // interleave with safeSerialClose running on its helper thread.
            lock (SerialComPort)
            {
                // Read may fill fewer than buffer.Length chars. The loop below still copies the
                // whole array, so any unfilled slots enter str as '\0'.
                SerialComPort.Read(buffer, 0, buffer.Length);

                // str holds only this chunk and is used for the "FIM" checks, while SerialBuffer
                // holds everything received since the last complete message.
                for (int i = 0; i < buffer.Length; i++) str += Char.ToString(buffer[i]);

                SerialBuffer.Append(str);

                string areThereAMessage = SerialBuffer.ToString();
                // Valid means the accumulated text, ignoring case, contains "ad" and a ']'
                // anywhere, in any order. For example, "[AD1;2]" passes, while "[AD1;2" waits for
                // more data.
                bool MsgIsValid = areThereAMessage.ToLower().Contains("ad") && areThereAMessage.ToLower().Contains("]");

                //Cheregueru testes finais...
                if (str.ToLower().Contains(fim.ToLower()) && areInTest && !MsgIsValid)
                {
                    // The test is ended without dispatching anything when this chunk carries "FIM"
                    // but no valid message is buffered. SerialBuffer is not cleared on this path.
                    TestEnd("");
                    return;
                }

                if (!MsgIsValid)
                {
                    // The incomplete text stays in SerialBuffer so the next chunk can complete it.
                    IsComunicating = false;
                    return;
                }

                char[] testArray = SerialBuffer.ToString().ToCharArray();
                Queue<char> msgQueue = new Queue<char>();

                foreach (char data in testArray)
                {
                    // Null chars are dropped, including unfilled slots left by a short Read, so
                    // they cannot hide the closing ']'.
                    if (data == '\0')
                        continue;

                    msgQueue.Enqueue(data);
                }

                // De modo, se a mensagem (leimbre) nao tiver acabada, manda a miszera de pobre trem de funcionar...
                testArray = msgQueue.ToArray();
                // The text must end exactly in ']'. If a second message has already begun after
                // it, this returns and waits until that one closes too. MsgIsValid guarantees at
                // least three chars, so the index is in range.
                if (testArray[testArray.Length - 1] != ']')
                    return;

                IsComunicating = true;
                SerialTolerancia = 0;

                //Refaz a string
                str = str.Replace(" ", "");

                // ignora o que vier em branco
                if (str == "")
                    return;

                string copia = SerialBuffer.ToString();
                // Splitting on '[' with empty entries removed turns "[ad12][ad13]" into "ad12]"
                // and "ad13]". Each part keeps its closing bracket.
                STR_array = copia.Split(sepCommand.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                // Esvazia o Buffer
                SerialBuffer = new StringBuilder("");

                //Roda os test
                if (areInTest)
                    DelegadoDeTeste(STR_array);

                //Cheregueru testes finais...
                if (str.ToLower().Contains(fim.ToLower()) && areInTest)
                {
                    // A "FIM" in the same chunk as a complete message ends the test only after
                    // that message has reached the handler.
                    TestEnd("");
                    return;
                }
            }
        }
        // Apenas conecta/desconecta
        private void BTN_Conction_Click(object sender, EventArgs e)
        {
            Conection();
        }

        private void Conection()
        {
            // Closing runs on this thread, and Join makes the UI thread wait until safeSerialClose
            // returns before the status is updated.
            Thread S1 = new Thread(safeSerialClose);

            // The button is disabled during the attempt and re-enabled at the end on success or
            // failure, because the catch does not rethrow.
            BTN_Conction.Enabled = false;

            try
            {
                // if Serial requested is not open
                if (!SerialComPort.IsOpen)
                {
                    // SetPortConfig applies the combo selection and subscribes DataReceived, so it
                    // has to run before Open.
                    SetPortConfig();

                    lock (SerialComPort)
                        SerialComPort.Open();

                    btnConectar(true);
                }
                else //if Serial requested it is not closed
                {
                    S1.Start();
                    S1.Join();

                    btnConectar(false);
                }
            }
            catch
            {
                // btnConectar is skipped on failure, so the status panel keeps its previous state.
                MessageBox.Show(Traducao.Termos.ErroAbrirPorta());
            }

            BTN_Conction.Enabled = true;
        }
        //Ajusta a serial
        private void BTN_SerialList_Click(object sender, EventArgs e)
        {
            SerialSetCOMPort();
        }

        private void SerialSetCOMPort()
        {
            // The list is not rebuilt while a port is open, so the combo text stays the name of
            // the open port.
            if (SerialComPort.IsOpen)
                return;

            BTN_SerialList.Enabled = false;

            CBx_SerialList.Items.Clear();
            try
            {
                lock (SerialComPort)
                {
                    string[] portNames = System.IO.Ports.SerialPort.GetPortNames();

                    for (int i = 0; i < portNames.Length; i++)
                        CBx_SerialList.Items.Add(portNames[i]);

                    if (portNames.Length != 0)
                        CBx_SerialList.SelectedIndex = 0;
                    else
                    {
                        // With no ports found, this entry keeps the combo non-empty, and a later
                        // connect would try it as the port name.
                        CBx_SerialList.Items.Add("<--->");
                        CBx_SerialList.SelectedIndex = 0;

                    }

                }


            }
            catch { }

            BTN_SerialList.Enabled = true;
        }

        /// <summary>
        /// Open path of Conection without the button disabling or closing branch. It uses whatever
        /// the combo currently shows.
        /// </summary>
        public void StartSerialCOM()
        {
            try
            {
                SetPortConfig();

                lock (SerialComPort)
                    SerialComPort.Open();

                btnConectar(true);
            }
            catch
            {
                MessageBox.Show(Traducao.Termos.ErroAbrirPorta());
            }
        }

        /// <summary>
        /// Method that selects the Serial Port specified by the commPort string
        /// </summary>
        /// <param name="commPort"></param>
        public void SetSerialPort(string commPort)
        {
            try
            {
                // The port list is rebuilt first, unless a port is open, in which case the
                // existing items are searched.
                SerialSetCOMPort();

                // Each item is selected in turn until its text equals commPort. If none matches,
                // the last item is left selected.
                for (int i = 0; i < CBx_SerialList.Items.Count; i++)
                {
                    CBx_SerialList.SelectedIndex = i;

                    if (CBx_SerialList.Text == commPort)
                    {
                        break; //stop on the MotorUsed serial
                    }
                }

            }
            catch
            { }
        }

        //Parametros da serial
        private void SetPortConfig()
        {
            lock (SerialComPort)
            {
                // The empty catch leaves any settings after a failing line unapplied, and Open
                // then runs with the previous values.
                try
                {
                    SerialPortSelect = CBx_SerialList.Text;
                    SerialComPort.PortName = SerialPortSelect;

                    // Removing before adding keeps exactly one subscription even though this
                    // method runs on every connect. Delegates with the same target and method
                    // compare equal, so -= finds the earlier one.
                    SerialComPort.DataReceived -= new SerialDataReceivedEventHandler(SerialComPort_DataReceived);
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

        private void safeSerialClose()
        {
            if (!SerialComPort.IsOpen)
                return;

            lock (SerialComPort)
            {

                // Close is retried, with exceptions swallowed, until IsOpen reports false. The
                // lock is held throughout, so no read or reconfiguration runs in between.
                while (SerialComPort.IsOpen)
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
        }

        private void btnConectar(bool conected)
        {
            // UI only: the button text, status label and status panel color follow the connection
            // state.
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
        #endregion ////////////////////////////////////////////////////////////////////////////////////

        #region Construtor ////////////////////////////////////////////////////////////////////////////
        public FormBombaDenox1Ixrano()
        {
            // Runs first because every later line in the constructor uses designer controls.
            InitializeComponent();

            //Tira a cultura local do programa. Para ter relatividade nos valores comparados no Strings.Csv...
            System.Threading.Thread.CurrentThread.CurrentCulture =
                System.Globalization.CultureInfo.InvariantCulture;

            // Like the line above, this sets the culture of the current thread only.
            System.Threading.Thread.CurrentThread.CurrentUICulture =
                System.Globalization.CultureInfo.InvariantCulture;

            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MinimizeBox = false;
            MaximizeBox = false;

            //Seta a serial assim que surge
            SerialSetCOMPort();

            // Read here, before Gen_Button_Method highlights any button in yellow.
            OriginalColor = BTN_TesteCircAr.BackColor;

            //***********************************************************
            //Faz tirar o Programa Colocar o Form Ativo e assim que ativo
            //tira Programa para que o Alt + Tab funcione e da o foco do 
            //programa colocado ativo anteriormente e novamente ja posso
            //usar o Alt + Tab na versao completa. 
            ControlBox = true;
            //***********************************************************

            Traducao.TranslateForm(this.FindForm().Controls, this.FindForm().Name, "en");
            this.Text = "Denoxtronic 1.1 - Ixrano";

            //===========================
            testes.UITest = this;

            // Inicia o Clock da Dosagem
            ClockDosagem.Slider = PrBar_Dosg;
            // Each clock drives its own progress bar and time label, and the bar maxima are set
            // right after.
            ClockDosagem.TimeLabel = LBL_TimerDosg;
            ClockDosagem.MsInterval = 500;
            PrBar_Dosg.Maximum = 120;
            // Inicia o Clock da Drenagem
            ClockDrenagem.Slider = PrBar_Desp;
            ClockDrenagem.TimeLabel = LBL_TimerDesp;
            ClockDrenagem.MsInterval = 500;
            PrBar_Desp.Maximum = 240;

            //===========================
            PNLManager.TesteAtual = PNL_TesteIdentificacao;
            // The identification panel is registered as current, and every other test panel starts
            // deactivated.
            Panel[] disablePanels = {
                PNL_TesteCircAr,
                PNL_TesteDesempenho,
                PNL_TesteDosagemAlta,
                PNL_TesteDosagemBaixa,
                PNL_TesteDrenagem,
                PNL_TesteEscorvaBomba,
                PNL_TesteEscorvaSist,
                PNL_TesteFalhas,
                PNL_TesteSensor};
            PNLManager.PanelDeactive(disablePanels);
            //================================

            BTN_ApagarFalhas.Enabled = false;

            // O delegate deve inicializado antes da comunicação ser ligada
            Delegado = Comunicacao_Delegada;

            // Matches the initial TesteAtual and InfoAtual, so identification is the test active
            // when the form opens.
            DelegadoDeTeste = testes.Identificacao;


            BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();


            BTN_ApagarFalhas.Text = Traducao.Termos.ApagarFalhas();
            BTN_LerFalhas.Text = Traducao.Termos.LerFalhas();
            BTN_TesteFalhas.Text = Traducao.Termos.Falhas().ToUpper();
            BTN_Conction.Text = Traducao.Termos.Conectar();
            BTN_SerialList.Text = Traducao.Termos.ListarSerial();
            LBL_StaticFalhas.Text = Traducao.Termos.Falhas();
            label12.Text = Traducao.Termos.LeiaAsInstrucoes();
            label1.Text = Traducao.Termos.LeiaAsInstrucoes();
            label4.Text = Traducao.Termos.ParaVariarSensoresPotenciometros();
            label23.Text = Traducao.Termos.Sensores();
            label5.Text = Traducao.Termos.LeiaAsInstrucoes();
            BTN_TesteStartStop.Text = Traducao.Termos.Iniciar(); //Iniciar
            label14.Text = Traducao.Termos.VerificarTempCondizente();
            ResetScreen();
            cleanQueueData();

        }
        #endregion /////////////////////////////////////////////////////////////////////////////////////

        #region Sair e Info ////////////////////////////////////////////////////////////////////////////
        // Pergunta e fecha a tela, encerrando a serial
        private void BTN_Exit_Click(object sender, EventArgs e)
        {
            // Captured before closing, because the helper thread changes IsOpen.
            bool wasOpen = SerialComPort.IsOpen;
            Thread S1 = new Thread(safeSerialClose);
            string aviso = querRelatorio ? Traducao.Termos.AvisoRelatorioEmProgresso() : Traducao.Termos.AvisoDesejaSair();

            // No is the default button, so pressing Enter keeps the form open.
            if (MessageBox.Show(aviso, "Fechar", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;

            // DialogResult becomes OK only if a port was open when the user chose to exit.
            if (wasOpen)
                DialogResult = DialogResult.OK;

            try
            {
                // The port is closed on the helper thread and joined before Close, so no
                // DataReceived work is pending on a closed port.
                S1.Start();
                S1.Join();
                Close();
            }
            catch { }
        }

        // Mostra as instrucoes do teste atual, se houver
        private void BTN_Info_Click(object sender, EventArgs e)
        {
            FormTesteInfo info = new FormTesteInfo();

            // Returns without showing anything when there are no instructions for the current key.
            if (!info.Have_Instruction(InfoAtual))
                return;

            info.Set_Instruction(InfoAtual);
            info.ShowDialog();
        }
        #endregion /////////////////////////////////////////////////////////////////////////////////////

        #region Indica Teste Atual /////////////////////////////////////////////////////////////////////
        private void Gen_Button_Method(Button button, Panel panel)
        {
            Chart chartAux = null;

            // Repeats the guard the click handlers already apply, for any caller that reaches this
            // method directly.
            if (areInTest)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }

            {
                // Clicking the already selected button skips the panel swap and rebinding, but
                // still runs the reset steps at the end.
                if (TesteAtual != button.Name)
                {
                    TesteAtual = button.Name;
                    Reset_Buttons_Background();
                    button.BackColor = Color.Yellow;
                    PNLManager.PanelSwap(panel);
                    // Removing a delegate from itself empties its invocation list and leaves null,
                    // so the += in the switch leaves exactly one handler.
                    DelegadoDeTeste -= DelegadoDeTeste;

                    //troca o método attachado ao delegado de tela
                    switch (button.Name)
                    {
                        // Cases are matched on the button's Name, so renaming a designer control
                        // silently leaves DelegadoDeTeste unbound.
                        case "BTN_TesteIdentif":
                            InfoAtual = "Denox11IxranoIdentificacao";
                            DelegadoDeTeste += testes.Identificacao;
                            break;
                        case "BTN_TesteFalhas":
                            InfoAtual = "Denox11IxranoFalhas";
                            DelegadoDeTeste += Teste_Falhas;
                            break;
                        case "BTN_TesteSensores":
                            InfoAtual = "Denox11IxranoSensores";
                            DelegadoDeTeste += testes.SensoresLeitura;
                            break;
                        case "BTN_TesteCircAr":
                            LBL_TitleCircAr.Text = Traducao.Termos.CircuitoAr();
                            InfoAtual = "Denox11IxranoCircAr";
                            DelegadoDeTeste += testes.CircuitoDoAr;
                            chartAux = CHART_CircAr;
                            testes.ResetCirAr();
                            break;
                        case "BTN_TesteEscorvaSistema":
                            InfoAtual = "Denox11IxranoEscSis";
                            DelegadoDeTeste += testes.EscorvaDoSistema;
                            chartAux = CHART_EscSist;
                            break;
                        case "BTN_TesteEscorvaBomba":
                            LBL_TitleEscBomba.Text = Traducao.Termos.EscorvaBomba();
                            InfoAtual = "Denox11IxranoEscBom";
                            DelegadoDeTeste += testes.EscorvaDaBomba;
                            chartAux = CHART_EscBomba;
                            break;
                        case "BTN_TesteDesempenho":
                            InfoAtual = "Denox11IxranoDesempenho";
                            DelegadoDeTeste += testes.Desempenho;
                            chartAux = CHART_Desp;
                            break;
                        case "BTN_TesteDosagemBaixa":
                            InfoAtual = "Denox11IxranoDosagBaixa";
                            DelegadoDeTeste += testes.DosagemBaixa;
                            chartAux = CHART_DosBaixa;
                            break;
                        case "BTN_TesteDosagemAlta":
                            InfoAtual = "Denox11IxranoDosagAlta";
                            DelegadoDeTeste += testes.DosagemAlta;
                            chartAux = CHART_DosAlta;
                            break;
                        case "BTN_TesteDrenagem":
                            InfoAtual = "Denox11IxranoDrenagem";
                            DelegadoDeTeste += testes.Drenagem;
                            chartAux = CHART_Dren;
                            break;
                        // Calibration reuses the air circuit handler, chart and reset, and changes
                        // only the title and the info key. The panel shown is whatever the caller
                        // passes in.
                        case "BTN_TesteCalibracao":
                            LBL_TitleCircAr.Text = Traducao.Termos.CalibracaoValvAr();
                            InfoAtual = "Denox11IxranoCalibracao";
                            DelegadoDeTeste += testes.CircuitoDoAr;
                            chartAux = CHART_CircAr;
                            testes.ResetCirAr();
                            break;
                        case "BTN_TesteCalibracaoPressao":
                            LBL_TitleEscBomba.Text = Traducao.Termos.CalibracaoMotor();
                            InfoAtual = "Denox11IxranoCalibracaoPressao";
                            DelegadoDeTeste += testes.EscorvaDaBomba;
                            chartAux = CHART_EscBomba;
                            break;
                    }

                    // Only tests with a chart get AwakeChart; identification, faults and sensors
                    // have none.
                    if(chartAux != null)
                        AwakeChart(chartAux);

                }

                // Test state, labels and the fault text are reset on every accepted click,
                // including a repeat click on the current test.
                testes.NewTest();
                testes.resetLabels();
                LBL_Falha.Text = "";
                UpdateTesteAtual();
            }
        }

        private void Reset_Buttons_Background()
        {
            // Undoes the yellow highlight before Gen_Button_Method marks the newly chosen button.
            BTN_TesteIdentif.BackColor = OriginalColor;
            BTN_TesteCircAr.BackColor = OriginalColor;
            BTN_TesteDosagemAlta.BackColor = OriginalColor;
            BTN_TesteDrenagem.BackColor = OriginalColor;
            BTN_TesteEscorvaBomba.BackColor = OriginalColor;
            BTN_TesteEscorvaSistema.BackColor = OriginalColor;
            BTN_TesteFalhas.BackColor = OriginalColor;
            BTN_TesteIdentif.BackColor = OriginalColor;
            BTN_TesteSensores.BackColor = OriginalColor;
            BTN_TesteDesempenho.BackColor = OriginalColor;
            BTN_TesteCalibracao.BackColor = OriginalColor;
        }

        private void BTN_TesteIdentif_Click(object sender, EventArgs e)
        {
            // Every test click handler checks areInTest itself before calling Gen_Button_Method,
            // so its change to the Start/Stop button is not applied in the middle of a test.
            if (areInTest)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }

            Gen_Button_Method(BTN_TesteIdentif, PNL_TesteIdentificacao);
            BTN_TesteStartStop.Enabled = true;
        }

        private void BTN_TesteFalhas_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }

            Gen_Button_Method(BTN_TesteFalhas, PNL_TesteFalhas);
            // Among these handlers, only the fault screen disables Start/Stop.
            BTN_TesteStartStop.Enabled = false;
        }

        private void BTN_TesteSensores_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }

            Gen_Button_Method(BTN_TesteSensores, PNL_TesteSensor);
            BTN_TesteStartStop.Enabled = true;
        }

        private void BTN_TesteCircAr_Click(object sender, EventArgs e) // Verificador do Cir Ar
        {
            if (areInTest)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }

            Gen_Button_Method(BTN_TesteCircAr, PNL_TesteCircAr);
            BTN_TesteStartStop.Enabled = true;
        }

        private void BTN_TesteEscorvaSistema_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }

            Gen_Button_Method(BTN_TesteEscorvaSistema, PNL_TesteEscorvaSist);
            BTN_TesteStartStop.Enabled = true;
        }

        private void BTN_TesteEscorvaBomba_Click(object sender, EventArgs e) // Verificador Escova Bomba
        {
            if (areInTest)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }

            Gen_Button_Method(BTN_TesteEscorvaBomba, PNL_TesteEscorvaBomba);
            BTN_TesteStartStop.Enabled = true;
        }

        private void BTN_TesteDosagemBaixa_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }

            // Passing sender means the clicked control's Name must equal "BTN_TesteDosagemBaixa"
            // for the switch in Gen_Button_Method to bind a handler.
            Gen_Button_Method((Button)sender, PNL_TesteDosagemBaixa);
            BTN_TesteStartStop.Enabled = true;
        }

        private void BTN_TesteDosagemAlta_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }

            Gen_Button_Method(BTN_TesteDosagemAlta, PNL_TesteDosagemAlta);
            BTN_TesteStartStop.Enabled = true;
        }

        private void BTN_TesteDrenagem_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }
            Gen_Button_Method(BTN_TesteDrenagem, PNL_TesteDrenagem);
            BTN_TesteStartStop.Enabled = true;
        }
        #endregion //////////////////////////////////////////////////////////////////////////////////////
    }
}
