/*
 * Drives a serial-connected test bench for a Denoxtronic 1.1 DAF dosing pump from a Windows Forms
 * screen. The constructor sets invariant culture, fills the COM port list, wires four TestTimer
 * objects to progress bars and labels, and hides every test panel except identification. Bytes
 * arriving on SerialComPort are marshalled to the UI thread, where Comunicacao_Delegada gathers
 * them in SerialBuffer until a frame ending in ']' is complete. While areInTest is set, it hands
 * the frame to DelegadoDeTeste. The connect button's text is also the connection state read by
 * Conection, and SerialComPort itself is the lock object shared by every method that opens, reads
 * or closes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading;
using MigraDoc;
using PdfSharp;
using MigraDoc.Rendering;
using MigraDoc.DocumentObjectModel;
using Color = System.Drawing.Color;
using System.Globalization;
using System.IO.Ports;
using System.Drawing.Printing;


namespace PumpConection
{
    public partial class FormBombaDenox11DAF : Form
    {
        public FormBombaDenox11DAF()
        {
            // Must run first, because every later statement reads or writes controls that it
            // creates.
            InitializeComponent();
            // Essas inicializações de Culture salvam a aplicação de erros de idioma
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
            // Inicia a janela no centro da tela e configura o tamanho e botões da janela
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MinimizeBox = false;
            MaximizeBox = false;
            
            // Runs after InitializeComponent because it fills CBx_SerialList; the port is still
            // closed here, so its early return does not trigger.
            SerialSetCOMPort(); // Configura a porta
            OriginalColor = BTN_TesteCircAr.BackColor; // Salva a cor do botão
            ControlBox = true;

            // Hands this form to the test object, so the routines it exposes through
            // DelegadoDeTeste run against this instance.
            testes.UITest = this;

            #region Traducao
            // Runs before the hard-coded title and the Termos assignments below, so for those
            // controls the later assignments replace whatever the translator set.
            Traducao.TranslateForm(this.FindForm().Controls, this.FindForm().Name, "en");
            this.Text = "Denoxtronic 1.1 - DAF";
            #endregion Traducao
            
            // Dosing and performance timers share the 500 ms interval but drive different bars,
            // bounded at 120 and 240 respectively.
            ClockDosagem.Slider = PrBar_Dosg;
            ClockDosagem.MsInterval = 500;
            ClockDosagem.TimeLabel = LBL_TimerDosg;
            PrBar_Dosg.Maximum = 120;
            ClockDesempenho.Slider = PrBar_Desp;
            ClockDesempenho.MsInterval = 500;
            ClockDesempenho.TimeLabel = LBL_TimerDesp;
            PrBar_Desp.Maximum = 240;

            // The erase-faults timer drives a hidden progress bar with a maximum of 20 and shares
            // LBL_TimerDesp with the performance timer; setting Delegado together with hasFunction
            // makes EndApagarFalhas its completion callback.
            ClockFalhas.Slider = prgrssBarDummy;
            ClockFalhas.MsInterval = 500;
            ClockFalhas.TimeLabel = LBL_TimerDesp;
            ClockFalhas.Delegado = EndApagarFalhas;
            ClockFalhas.hasFunction = true;
            prgrssBarDummy.Maximum = 20;

            // Same arrangement for reading faults, with its own hidden bar so it does not disturb
            // the erase timer, and EndLerFalhas as its callback.
            ClockFalhasLer.Slider = prgrssBarDummy2;
            ClockFalhasLer.MsInterval = 500;
            ClockFalhasLer.TimeLabel = LBL_TimerDesp;
            ClockFalhasLer.Delegado = EndLerFalhas;
            ClockFalhasLer.hasFunction = true;
            prgrssBarDummy2.Maximum = 20;

            // Identification is the panel shown at start; the nine panels in the array are
            // deactivated so only it is visible.
            PNLSwapper.PNLTesteAtual = PNL_TesteIdentificacao;
            Panel[] PNLs = { PNL_TesteCircAr, PNL_TesteDesempenho, PNL_TesteDosagemAlta, PNL_TesteDosagemBaixa,
                             PNL_TesteDrenagem, PNL_TesteEscorvaBomba, PNL_TesteEscorvaSist, PNL_TesteFalhas, PNL_TesteSensor
            };
            PNLSwapper.PanelDeactive(PNLs);
            // Delegado is what the DataReceived handler posts to the UI thread. DelegadoDeTeste
            // starts on the identification routine, matching the initial TesteAtual and InfoAtual,
            // and receives each parsed frame array while a test runs.
            Delegado = new FuncDelegate(Comunicacao_Delegada);
            DelegadoDeTeste = new FuncDelegateTeste(testes.Identificacao);

            // Traduz campos escritos pelo código
            BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();
            BTN_Conction.Text = Traducao.Termos.Conectar();
            BTN_SerialList.Text = Traducao.Termos.ListarSerial();
            LBL_StaticFalhas.Text = Traducao.Termos.Falhas();
            BTN_TesteStartStop.Text = Traducao.Termos.Iniciar();

            cleanQueueData();
            ResetScreen();

            // Wrapping column 1 with AllCells row sizing lets long fault descriptions grow the row
            // height. Turning off user-added rows removes the blank entry row from the fault list.
            dataGridView1.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView1.AllowUserToAddRows = false;
            // The "erasing faults" label stays hidden until an erase is in progress;
            // EndApagarFalhas hides it again when the erase timer finishes.
            lbl_apagando_falhas.Enabled = false;
            lbl_apagando_falhas.Visible = false;

            dataGridView1.Columns[0].HeaderText = Traducao.Termos.Falhas();
            dataGridView1.Columns[1].HeaderText = Traducao.Termos.Descricao();
            dataGridView1.Columns[2].HeaderText = Traducao.Termos.Status();

            BTN_TesteIdentif.Text = Traducao.Termos.Identificacao().ToUpper();
            BTN_TesteFalhas.Text = Traducao.Termos.Falhas().ToUpper();
            BTN_TesteSensores.Text = Traducao.Termos.Sensores().ToUpper();
            BTN_INJETOR.Text = Traducao.Termos.Injetor().ToUpper();
            BTN_TesteCircAr.Text = Traducao.Termos.CircuitoAr().ToUpper();
            BTN_TesteEscorvaBomba.Text = Traducao.Termos.EscorvaBomba().ToUpper();
            BTN_TesteDosagemAlta.Text = Traducao.Termos.Dosagem().ToUpper();
            BTN_TesteDrenagem.Text = Traducao.Termos.Drenagem().ToUpper();
            BTN_TesteCalibracao.Text = Traducao.Termos.Calibracao().ToUpper();
            BTN_TesteDesempenho.Text = Traducao.Termos.DesempenhoVariacaoPressao().ToUpper();
            BTN_Info.Text = Traducao.Termos.Instrucoes();
            LBL_NUMCHASSI.Text = Traducao.Termos.NumeroChassi();
            LBL_IDUNID.Text = Traducao.Termos.NumeroHardware();
            LBL_Soft.Text = Traducao.Termos.NumeroBomba();
            label22.Text = Traducao.Termos.Identificacao();
            label3.Text = Traducao.Termos.LeiaAsInstrucoes();
            lbl_apagando_falhas.Text = Traducao.Termos.ApagandoFalhas();
            BTN_LerFalhas.Text = Traducao.Termos.LerFalhas();
            BTN_ApagarFalhas.Text = Traducao.Termos.ApagarFalhas();
            label25.Text = Traducao.Termos.LeiaAsInstrucoes();
            LBL_ConecStatus.Text = Traducao.Termos.SemComunicacao();
            label31.Text = Traducao.Termos.Sensores();
            LBL_NivelARLA.Text = Traducao.Termos.NivelARLAV();
            LBL_TempTanque.Text = Traducao.Termos.TemperaturaDoTanque();
            LBL_TempGasesPre.Text = Traducao.Termos.TemperaturaGasesPre();
            LBL_TempGasesPos.Text = Traducao.Termos.TemperaturaGasesPos();
            LBL_TensaoBateria.Text = Traducao.Termos.Bateria();
            LBL_TempARLA.Text = Traducao.Termos.TempARLAC();
            LBL_PressAtmosferica.Text = Traducao.Termos.PressaoAtmosferica();
            LBL_PressARLA.Text = Traducao.Termos.PressaoArla();
            label27.Text = Traducao.Termos.VerificarTempCondizente();
            label30.Text = Traducao.Termos.LeiaAsInstrucoes();
            label29.Text = Traducao.Termos.ParaVariarSensoresPotenciometros();
            lbl_injetor.Text = Traducao.Termos.Injetor();
            label8.Text = Traducao.Termos.InjetorPorcentagem();
            label7.Text = Traducao.Termos.CorrenteA();
            label4.Text = Traducao.Termos.LeiaAsInstrucoes();
            label18.Text = Traducao.Termos.LeiaAsInstrucoes();
            label19.Text = Traducao.Termos.LeiaAsInstrucoes();
            lblValvPurga.Text = Traducao.Termos.ValvPurga();
            lblInjetor.Text = Traducao.Termos.InjetorPorcentagem();
            label17.Text = Traducao.Termos.LeiaAsInstrucoes();
            LBL_Valvula.Text = Traducao.Termos.ValvulaPurgaPorcentagem();
            label26.Text = Traducao.Termos.DesempenhoVariacaoPressao();
            lblDosValvPurga.Text = Traducao.Termos.ValvulaPurgaPorcentagem();
            label20.Text = Traducao.Termos.Dosagem();
            label16.Text = Traducao.Termos.LeiaAsInstrucoes();
            label9.Text = Traducao.Termos.LeiaAsInstrucoes();
            label3.Text = Traducao.Termos.LeiaAsInstrucoes();
            label21.Text = Traducao.Termos.Drenagem();
            BTN_Exit.Text = Traducao.Termos.Voltar().ToUpper();
        }

        // controles do formulário
        private IContainer components = null;
        private Panel PNLTesteAtual;
        private Panel panel2;
        private Button BTN_Ger_Relatorio;
        private Label label2;
        private Button BTN_Info;
        private Button BTN_TesteStartStop;
        private Panel PNL_TesteIdentificacao;
        private Label label3;
        private Label label1;
        private Label label22;
        private Label LBL_Hard;
        private Label LBL_Soft;
        private Label LBL_NUMCHASSI;
        private Label LBL_IDUNID;
        private Label LBL_Sistema;
        private Label LBL_VIN2;
        private Label LBL_VIN1;
        private Label LBL_Fabricante;
        private Label LBL_IDECU;
        private Button BTN_Exit;
        private Panel PNL_ConecStatus;
        private Label LBL_ConecStatus;
        private Button BTN_SerialList;
        private ComboBox CBx_SerialList;
        private Button BTN_Conction;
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
        private Button BTN_TesteFalhas;
        private Button BTN_TesteIdentif;
        private Panel panel3;
        private Panel panel5;
        private PictureBox pictureBox1;
        private Label LBL_Pump_Title;
        private ListBox listBox1;
        private Panel PNL_TesteDrenagem;
        private Label label9;
        private AGauge GGE_PressDren;
        private Label LBL_ValvArDren;
        private Label LBL_ValvPurgaDren;
        private Label LBL_PressArPosDren;
        private Label LBL_PressArPreDren;
        private Label LBL_CorrDren;
        private Label LBL_RotDren;
        private Label LBL_PressDren;
        private Chart CHART_Dren;
        private Label label21;
        private Panel PNL_TesteDosagemAlta;
        private Label LBL_TimerDosg;
        private ProgressBar PrBar_Dosg;
        private Label label16;
        private AGauge GGE_PressDosAlta;
        private Label LBL_ValvArDosAlta;
        private Label LBL_InjDosAlta;
        private Label LBL_PressArPosDosAlta;
        private Label LBL_PressArPreDosAlta;
        private Label LBL_CorrDosAlta;
        private Label LBL_RotDosAlta;
        private Label LBL_PressDosAlta;
        private Chart CHART_DosAlta;
        private Label label20;
        private Panel PNL_TesteDosagemBaixa;
        private AGauge GGE_PressDosBaixa;
        private Label LBL_ValvArDosBaixa;
        private Label LBL_InjDosBaixa;
        private Label LBL_PressArPosDosBaixa;
        private Label LBL_PressArPreDosBaixa;
        private Label LBL_CorrDosBaixa;
        private Label LBL_RotDosBaixa;
        private Label LBL_PressDosBaixa;
        private Chart CHART_DosBaixa;
        private Label label28;
        private Panel PNL_TesteDesempenho;
        private Label LBL_TimerDesp;
        private ProgressBar PrBar_Desp;
        private Label LBL_DesPressMedia;
        private Label LBL_DesPressFinal;
        private Label LBL_DesPressInicial;
        private Label label17;
        private AGauge GGE_PressDesp;
        private Label LBL_CorrDesp;
        private Label LBL_RotDesp;
        private Label LBL_PressDesp;
        private Label label26;
        private Chart CHART_Desp;
        private Panel PNL_TesteCircAr;
        private Label LBL_OkNOkPre;
        private Label LBL_OkNOkPos;
        private Panel panel6;
        private RadioButton rdBTN_CircAr8Bar;
        private RadioButton rdBTN_CircAr6Bar;
        private Label label18;
        private AGauge GGE_PressPosCircAr;
        private AGauge GGE_PressPreCircAr;
        private Label LBL_CorrCircAr;
        private Label LBL_PressArPosCircAr;
        private Label LBL_ValvArCircAr;
        private Label LBL_PressArPreCircAr;
        private Chart CHART_CircAr;
        private Label LBL_TitleCircAr;
        private Panel PNL_TesteEscorvaBomba;
        private Label label19;
        private AGauge GGE_PressEscBomb;
        private Label LBL_CorrEscBom;
        private Label LBL_RotEscBom;
        private Label LBL_PressEscBom;
        private Label LBL_TitleEscBomba;
        private Chart CHART_EscBomba;
        private Panel PNL_TesteEscorvaSist;
        private Label label23;
        private Label label24;
        private Chart CHART_EscSist;
        private Label LBL_CorrEscSis;
        private Label LBL_RotEscSis;
        private Panel PNL_TesteFalhas;
        private Button BTN_LerFalhas;
        private Label label25;
        private Panel panel7;
        private Label LBL_Falha;
        private Label LBL_StaticFalhas;
        private Button BTN_ApagarFalhas;
        private Panel PNL_TesteSensor;
        private Label label27;
        private Label label29;
        private Label label30;
        private Label label31;
        private Label LBL_Temp_ARLA;
        private Label LBL_TempTanqueV;
        private Label LBL_TempTanque;
        private Label LBL_TempCata;
        private Label LBL_NivelARLA;
        private Label LBL_TensaoBateria;
        private Button BTN_INJETOR;
        private Panel pnlInjetor;
        private Label label4;
        private Label label7;
        private Label label8;
        private Chart chart1;
        private Label lbl_injetor;
        private Label LBL_TempGasesPre;
        private Label LBL_TempGasesPos;
        private Label LBL_PressARLA;
        private Label LBL_PressAtmosferica;
        private Label LBL_TempARLA;
        private Label LBL_Valvula;
        private Label lblDosValvPurga;
        private Label lblValvPurga;
        private Label lblInjetor;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Falha;
        private DataGridViewTextBoxColumn Descricao;
        private DataGridViewTextBoxColumn Status;
        private Label lbl_apagando_falhas;
        private ProgressBar prgrssBarDummy;
        private ProgressBar prgrssBarDummy2;

        /// <summary>
        /// One SerialPort instance is reused across every connect and disconnect. It is also the
        /// object every serial-touching method locks on.
        /// </summary>
        SerialPort SerialComPort = new SerialPort();
        /// <summary>
        /// Overwritten by SetPortConfig with the combo box text before each normal open.
        /// </summary>
        public string SerialPortSelect = "AAA";
        /// <summary>
        /// Kept as strings and parsed with int.Parse in SetPortConfig. Together with the fields
        /// below they give 9600 baud, 8 data bits, no parity, one stop bit and no handshake.
        /// </summary>
        string BaudRate = "9600";
        string DataBits = "8";
        Parity Paridade = Parity.None;
        StopBits StopBits = StopBits.One;
        Handshake HandShake = Handshake.None;
        /// <summary>
        /// Applied only to WriteBufferSize; the read buffer keeps its default.
        /// </summary>
        int BufferSize = 2048;

        byte MsgTesteAtual = 151;

        TestesDenox11DAF testes = new TestesDenox11DAF();
        /// <summary>
        /// InfoAtual is the key FormTesteInfo uses to look up instructions. areInTest gates both
        /// the routing of frames to DelegadoDeTeste and the handling of "FIM" as end of test.
        /// querRelatorio picks the warning text shown on exit.
        /// </summary>
        string TesteAtual = "BTN_TesteIdentif";
        string InfoAtual = "Denox11DAFIdentificacao";
        bool areInTest = false;
        bool querRelatorio = false;

        GeradorDeRelatorio myRelatorio = new GeradorDeRelatorio();

        PanelSwapper PNLSwapper = new PanelSwapper();

        // delegados de comunicação e de teste
        FuncDelegate Delegado;
        FuncDelegateTeste DelegadoDeTeste;

        // dados colecionados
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

        // variaveis de comunicação
        bool IsComunicating = false;
        int SerialTolerancia = 0;

        // variaveis de testes espeficos
        bool HaveHit30Percent = false;

        // variaveis de controle de tempo com delay
        GraphControl Graph = new GraphControl();
        /// <summary>
        /// Holds the text of an AD38 reply while Comunicacao_Delegada waits for its closing "]]".
        /// </summary>
        StringBuilder falhas_buff = new StringBuilder();

        // objetos de temporizadores
        TestTimer ClockDosagem = new TestTimer();
        TestTimer ClockDesempenho = new TestTimer();
        TestTimer ClockFalhas = new TestTimer();
        TestTimer ClockFalhasLer = new TestTimer();

        bool hit_min_pressure = false;

        /// <summary>
        /// Termina o apagar falhas
        /// </summary>
        private void EndApagarFalhas()
        {
            MessageBox.Show(Traducao.Termos.LigandoBotaoChicote());
            BTN_ApagarFalhas.Text = Traducao.Termos.ApagarFalhas();
            lbl_apagando_falhas.Enabled = false;
            lbl_apagando_falhas.Visible = false;
            areInTest = false;
            //Ler as falhas dps de apagar para verificar se as falhas foram mesmo apagadas
            MessageBox.Show(Traducao.Termos.IniciandoLeituraFalhas());
            ler_falhas();
        }

        /// <summary>
        /// Termina de ler falhas
        /// </summary>
        private void EndLerFalhas()
        {
            BTN_LerFalhas.Text = Traducao.Termos.LerFalhas();
            areInTest = false;
            if (!SerialComPort.IsOpen)
                return;

            try
            {
                // finliza o teste na bomba Denoxtronics
                SerialComPort.Write(new char[] { MgsTesteFinalizar }, 0, 1);
            }
            catch
            {
                areInTest = false;
            }
        }

        #region Communication
        /// <summary>
        /// Roda quando algum dado chega na porta COM
        /// </summary>
        private void SerialComPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try { this.BeginInvoke(Delegado); }
            catch { }
            
        }

        /// <summary>
        /// Single character written to the pump to finish a test; EndLerFalhas sends it.
        /// </summary>
        private const char MgsTesteFinalizar = 'y';

        private const char MgsTesteDenox11MANDosagemBaixa = 'y';
        private const char MgsTesteDenox11MANFalha = '*';
        
        /// <summary>
        /// Accumulates chunks from successive DataReceived events until a complete frame is
        /// present. It is replaced with a fresh instance only after a frame has been handled.
        /// </summary>
        StringBuilder SerialBuffer = new StringBuilder("");
        /// <summary>
        /// Delegado que identifica os comandos e direciona para o local correto
        /// </summary>
        private void Comunicacao_Delegada()
        {
            char[] recbuf;
             
            // BytesToRead throws on a closed port, so a DataReceived event queued before a
            // disconnect simply returns here.
            try { 
                recbuf = new char[SerialComPort.BytesToRead]; // pega o buffer de leitura
            }
            catch { 
                return; 
            }
            string para_validar = "";
            string[] MSG = null;
            string caracterespecial = "[";
            string caractere_de_fim = "FIM";
            // Serializes reading with Conection, SetPortConfig and safeSerialClose, which lock the
            // same object.
            lock (SerialComPort)
            {
                // para_validar holds only the newly arrived chunk. SerialBuffer, and therefore
                // serial, holds everything received since the last complete frame.
                SerialComPort.Read(recbuf, 0, recbuf.Length);
                for (int i = 0; i < recbuf.Length; i++)
                    para_validar += Char.ToString(recbuf[i]);
                SerialBuffer.Append(para_validar);
                string serial = SerialBuffer.ToString();

                char[] charArray = SerialBuffer.ToString().ToCharArray();
                // verifica se a mensagem tem pelo menos um formato válido na mensagem recebida
                bool boolMinLength = serial.ToLower().Contains("ad") && serial.ToLower().Contains("]");
                // If no frame is present, a "FIM" in the new chunk during a test ends the test
                // immediately. Otherwise the link is marked as not communicating, and the partial
                // text stays in SerialBuffer for the next event.
                if (para_validar.ToLower().Contains(caractere_de_fim.ToLower()) && areInTest && boolMinLength == false) {
                    TestEnd("");
                    return;
                } else if (boolMinLength == false) {
                    IsComunicating = false;
                    return;
                }
                // aguarda a mensagem terminar com ']'
                if (charArray[charArray.Length - 1] != ']')
                    return;
                IsComunicating = true;
                SerialTolerancia = 0;
                // Spaces are stripped only from the new chunk, which is used just for the later
                // "FIM" check; the frames passed on keep their spaces.
                para_validar = para_validar.Replace(" ", "");

                // Frames without AD38 are split on '[' with empty entries dropped. For example
                // "[AD11][AD12]" becomes {"AD11]", "AD12]"}, with the closing brackets kept.
                string ajustado = SerialBuffer.ToString();
                // pacote de 8bytes "]FA38" está acontecendo de chegar fracionado então vai buferrar os dois
                if (!ajustado.Contains("AD38"))
                    MSG = ajustado.Split(caracterespecial.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                else
                {
                    // equivalente a flush, clear, isso limpa o buffer da stringbuilder
                    falhas_buff.Clear();
                    // An AD38 reply is passed on unsplit, as a single element, and only once the
                    // buffer contains "]]". Returning before that keeps SerialBuffer intact, so
                    // later chunks are appended until the double bracket arrives.
                    falhas_buff.Append(ajustado);
                    if(ajustado.Contains("]]"))
                        MSG = new string[]{ falhas_buff.ToString() };
                    else
                        return;
                    
                    falhas_buff.Clear();
                }
                // Reset only after a complete frame has been taken, so the next event starts from
                // an empty buffer.
                SerialBuffer = new StringBuilder("");
                // Decide se vai empurrar para funções de teste
                if (areInTest)
                    DelegadoDeTeste(MSG);

                //Tratamento de FIM recebido no final da leitura
                if (para_validar.ToLower().Contains(caractere_de_fim.ToLower()) && areInTest)
                {
                    TestEnd("");
                    return;
                }
            }
        }
        #endregion

        #region C# Buttons

        /// <summary>
        /// Chama Conection()
        /// </summary>
        private void BTN_Conction_Click(object sender, EventArgs e)
        {
            Conection();
        }

        /// <summary>
        /// Conecção com a bomba
        /// </summary>
        private void Conection()
        {
            // The thread is created on every call but started only in the disconnect branch. Start
            // followed by Join makes the close run on another thread while the UI thread waits for
            // it to finish.
            Thread closeingPort = new Thread(new ThreadStart(safeSerialClose)); // cria thread para lidar com o botão conectar/desconectar
            // The button is disabled for the whole operation and re-enabled at the end, even after
            // a caught exception.
            BTN_Conction.Enabled = false;
            // abre a porta caso ela ainda esteja fechada
            try
            {
                // This branch covers a closed port while the button still reads "disconnect". It
                // reopens with the settings already on the port, without calling SetPortConfig,
                // cycling Open, Close, Open under the lock and updating the status after each
                // step.
                if (!SerialComPort.IsOpen && BTN_Conction.Text==Traducao.Termos.Desconectar()) // serve para abrir a conexão pela segunda vez, isso limpa alguns buffers e trava, n tente excluir.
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
                else
                    
                    if (!SerialComPort.IsOpen)
                    {
                        // Normal connect: settings are copied from the combo box before opening,
                        // so a port chosen after the last connection takes effect.
                        SetPortConfig();
                        lock (SerialComPort)
                        {
                            SerialComPort.Open();
                        }
                        btnConectar(true);
                    }
                    else
                    {
                        // The port is open, so this is a disconnect; the status is switched to
                        // disconnected once the close thread has finished.
                        closeingPort.Start();
                        closeingPort.Join();
                        btnConectar(false);
                    }
            }
            catch
            {
                // Any failed Open lands here, such as a busy port or the "<--->" placeholder. When
                // the first Open throws, btnConectar is skipped and the status shown is left as it
                // was.
                MessageBox.Show(Traducao.Termos.ErroAbrirPorta());
            }
            BTN_Conction.Enabled = true;
        }

        /// <summary>
        /// Salva a porta COM selecionado
        /// </summary>
        private void BTN_SerialList_Click(object sender, EventArgs e)
        {
            SerialSetCOMPort();
        }

        /// <summary>
        /// Seta as portas COM disponiveis
        /// </summary>
        private void SerialSetCOMPort()
        {
            // The list is left unchanged while connected, so the selection that names the open
            // port cannot be replaced.
            if (SerialComPort.IsOpen)
                return;
            BTN_SerialList.Enabled = false;
            CBx_SerialList.Items.Clear(); //limpa a combo box
            try
            {
                //Le e armazena as portas na string auxiliar
                lock (SerialComPort)
                {
                    // Ports are listed in the order GetPortNames returns them, and the first is
                    // preselected. With no ports, the "<--->" placeholder is selected instead; it
                    // is not a port name, so opening it ends in the ErroAbrirPorta message.
                    string[] ArrayComPortsNames = SerialPort.GetPortNames();
                    // Adiciona portas no ComboBox
                    for (int i = 0; i < ArrayComPortsNames.Length; i++)
                        CBx_SerialList.Items.Add(ArrayComPortsNames[i]);
                    // Seleciona a primeira da lista como padrão
                    if (ArrayComPortsNames.Length > 0)
                        CBx_SerialList.SelectedIndex = 0;
                    else
                    {
                        CBx_SerialList.Items.Add("<--->");
                        CBx_SerialList.SelectedIndex = 0;
                    }
                }
            }
            catch {  }
            // Re-enabled whether or not enumeration threw, because the catch is empty.
            BTN_SerialList.Enabled = true;
        }
        /// <summary>
        /// Caso selecionado uma porta Serial, pode abrir a porta
        /// </summary>
        public void StartSerialCOM()
        {
            // Returns silently when nothing is selected. Unlike Conection it does not check
            // IsOpen, so calling it while connected makes Open throw, and the error message is
            // shown.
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
        /// Seta a porta serial ao entrar no formulário
        /// </summary>
        /// <param name="_CommPort"></param>
        public void SetSerialPort(string _CommPort)
        {
            // After refreshing the list, each item is selected in turn and the loop stops at the
            // first exact match. With items COM1 and COM3, asking for "COM3" leaves index 1
            // selected. Asking for "COM9" leaves the last item, COM3, selected. If the port is
            // open, the refresh is skipped and the existing list is searched.
            SerialSetCOMPort();
            for (int i = 0; i < CBx_SerialList.Items.Count; i++)
            {
                CBx_SerialList.SelectedIndex = i;
                if (CBx_SerialList.Text == _CommPort)
                    return;
            }
        }

        /// <summary>
        /// Setar as configurações da porta serial
        /// </summary>
        private void SetPortConfig()
        {
            // The whole block shares one catch, so an exception at any step leaves that step and
            // every setting after it unapplied. Setting PortName on an open port throws, for
            // example.
            lock (SerialComPort)
            {
                try
                {
                    
                    SerialPortSelect = CBx_SerialList.Text;
                    SerialComPort.PortName = SerialPortSelect;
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
        /// IsOpen is tested before taking the lock. Close errors are swallowed, so callers cannot
        /// tell whether the close succeeded. Conection and BTN_Exit_Click_1 run this on a separate
        /// thread and join it.
        /// </summary>
        private void safeSerialClose(){
            if (SerialComPort.IsOpen)
                lock(SerialComPort)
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

        /// <summary>
        /// Salvar dados e fechar a janela atual, alerta o usuário com um pop-up
        /// </summary>
        private void BTN_Exit_Click_1(object sender, EventArgs e)
        {
            // The open state is captured before the dialog so it reflects the connection at the
            // moment exit was requested. The dialog defaults to No (Button2), so pressing Enter
            // does not close the form.
            bool Istaopen = SerialComPort.IsOpen;
            Thread closeingPort = new Thread(new ThreadStart(safeSerialClose)); // cria thread para lidar com o botão conectar/desconectar
            string aviso = querRelatorio ? Traducao.Termos.AvisoRelatorioEmProgresso() : Traducao.Termos.AvisoDesejaSair();
            DialogResult dialogResult = MessageBox.Show(aviso, "Fechar", MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
            if (dialogResult == DialogResult.No)
                return;
            // Setting DialogResult on a form shown modally closes it with OK, so a caller sees OK
            // only when a connection was open at exit.
            if (Istaopen)
                DialogResult = DialogResult.OK;
            try
            {
                // The port is closed on the helper thread and joined before Close; any exception
                // skips Close and leaves the form open.
                closeingPort.Start();
                closeingPort.Join();
                Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Captured in the constructor from BTN_TesteCircAr before any test can recolor it.
        /// </summary>
        Color OriginalColor; //Cor Orginal do botão circuito de AR salva para que possa restaurar
        /// <summary>
        /// Define as informações para o botão conectar/desconectar
        /// </summary>
        /// <param name="conected"></param>
        private void btnConectar(bool conected)
        {
            if(conected)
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
        /// Pop-up com informações para realizar o ensaio
        /// </summary>
        private void BTN_Info_Click(object sender, EventArgs e)
        {
            // InfoAtual selects the instructions; when none exist for that key, the click does
            // nothing.
            FormTesteInfo frmInfo = new FormTesteInfo();
            if (frmInfo.Have_Instruction(InfoAtual))
            {
                frmInfo.Set_Instruction(InfoAtual);
                frmInfo.ShowDialog();
            }
        }

        private void FormBombaDenox11DAF_Load(object sender, EventArgs e)
        {

        }
    }
}
