/*
 * Runs a Windows form that talks to a pump test bench over a serial port, hands each complete
 * frame to the parser of the selected test, and shows the readings on labels, gauges and charts.
 * Bytes arrive on the port's worker thread and are marshalled to the UI thread with BeginInvoke.
 * They are gathered in SerialBuffer until the text ends in ']', then split at '[' and passed to
 * DelegadoDeTeste while areInTest is true. The testes object parses the pieces and calls the
 * public Update methods back. Those methods treat 99999 as "no reading" and redraw their panel's
 * chart. A FIM in the received text ends the test through TestEnd, which signals the bench, fills
 * the report for InfoAtual and shows the verdict; the port object itself serves as the lock around
 * opening, closing, reading and settings.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using static PumpConection.Traducao;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq;
using Newtonsoft.Json;
using System.Timers;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Numerics;
using System.Web;
using System.Security.Cryptography.X509Certificates;
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace PumpConection
{
    public partial class FormBombaDenox1MAN : Form
    {
        /// <summary>
        /// Sets the form up in a fixed order: controls, culture and window style, then the port
        /// list, the test callbacks, translation, the clocks, the panels and delegates, and the
        /// captions. ResetScreen runs last because it relies on all of these being in place.
        /// </summary>
        public FormBombaDenox1MAN()
        {
            InitializeComponent();
            // Readings are parsed and shown with '.' whatever the machine's locale.
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.InvariantCulture;
            // A fixed border with no minimize or maximize box keeps the layout at its designed
            // size; only the close box stays.
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MinimizeBox = false;
            MaximizeBox = false;
            ControlBox = true;

            // Fills the port list first. The new port is still closed here, so the early return in
            // SerialSetCOMPort does not apply.
            SerialSetCOMPort();
            // Captured before any button is highlighted; Reset_Buttons_Background restores it.
            OriginalColor = BTN_TesteCircAr.BackColor;

            // Every Testes handler calls back into this form, so this must be set before any
            // frame arrives.
            testes.UITest = this;

            // Translates the form's controls, keyed by the form's Name, before the Termos captions
            // below are written over some of them.
            Traducao.TranslateForm(this.FindForm().Controls, this.FindForm().Name, "en");
            this.Text = "Denoxtronic 1.1 - MAN";

            // ResetScreen aborts both clocks, and Abort needs their progress bars.
            ClockDesempenho.Slider = PrBar_Desp;
            ClockDesempenho.TimeLabel = LBL_TimerDesp;
            ClockDesempenho.MsInterval = 500;
            // PrBar_Desp tops out at 240 steps and PrBar_Dosg at 120, while both clocks tick every
            // 500 ms.
            PrBar_Desp.Maximum = 240;
            ClockDosagem.Slider = PrBar_Dosg;
            ClockDosagem.TimeLabel = LBL_TimerDosg;
            ClockDosagem.MsInterval = 500;
            PrBar_Dosg.Maximum = 120;

            // Identification is the starting test: its panel, TesteAtual, InfoAtual and
            // DelegadoDeTeste agree.
            PNLSwapper.PNLTesteAtual = PNL_TesteIdentificacao;
            // Every test panel other than identification goes to PanelDeactive, leaving
            // PNL_TesteIdentificacao as the active panel.
            Panel[] PNLs = { PNL_TesteCircAr, PNL_TesteDesempenho, PNL_TesteDosagemAlta, PNL_TesteDosagemBaixa,
                             PNL_TesteDrenagem, PNL_TesteEscorvaBomba, PNL_TesteEscorvaSist, PNL_TesteFalhas, PNL_TesteSensor
            };
            PNLSwapper.PanelDeactive(PNLs);
            // Delegado is what DataReceived queues on the UI thread. DelegadoDeTeste starts as the
            // identification parser, matching the initial TesteAtual and InfoAtual.
            Delegado = Comunicacao_Delegada;
            DelegadoDeTeste = testes.Identificacao;

            // BTN_Ger_Relatorio_Click and BTN_TesteStartStop_Click compare these captions with
            // the same Termos texts.
            BTN_Ger_Relatorio.Text = Termos.IniciarRelatorio();
            BTN_TesteStartStop.Text = Termos.Iniciar();
            BTN_Conction.Text = Termos.Conectar();
            BTN_SerialList.Text = Termos.ListarSerial();
            LBL_ConecStatus.Text = Termos.SemComunicacao();

            // Seeds the form's own queues with one zero each before ResetScreen clears the screen.
            cleanQueueData();
            ResetScreen();
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// One port object serves for the form's lifetime: each connect reconfigures and reopens it
        /// rather than replacing it, and it is also the object every lock in this form uses.
        /// </summary>
        SerialPort SerialComPort = new SerialPort();
        /// <summary>
        /// Overwritten with the combo box text by SetPortConfig before each open.
        /// </summary>
        public string SerialPortSelect = "AAA";
        /// <summary>
        /// BaudRate and DataBits are kept as text and parsed with int.Parse in SetPortConfig. A
        /// non-numeric value throws there, and the settings after it are not applied.
        /// </summary>
        string BaudRate = "9600";
        string DataBits = "8";
        Parity Paridade = Parity.None;
        StopBits StopBits = StopBits.One;
        Handshake HandShake = Handshake.None;
        /// <summary>
        /// Applied only as the write buffer size; the read buffer keeps the port's default.
        /// </summary>
        int BufferSize = 1024;

        /// <summary>
        /// Command character of the selected test, kept in step with TesteAtual by
        /// UpdateTesteAtual.
        /// </summary>
        char MsgTesteAtual = MsgsTeste.Denox11MANIden;
        /// <summary>
        /// Name of the selected test's button. UpdateTesteAtual switches on it to choose
        /// MsgTesteAtual.
        /// </summary>
        string TesteAtual = "BTN_TesteIdentif";
        /// <summary>
        /// Key of the selected test. TestEnd switches on it to pick the report, and BTN_Info_Click
        /// looks up instructions with it.
        /// </summary>
        string InfoAtual = "Denox11MANIdentificacao";
        /// <summary>
        /// Frames reach DelegadoDeTeste, and FIM ends the test, only while this is true.
        /// </summary>
        bool areInTest = false;
        /// <summary>
        /// Chooses the exit warning: while it is true, BTN_Exit_Click_1 shows
        /// AvisoRelatorioEmProgresso instead of AvisoDesejaSair.
        /// </summary>
        bool querRelatorio = false;

        /// <summary>
        /// Parses the frames of each test and calls the Update methods back through UITest. It also
        /// holds the readings that TestEnd passes to the report.
        /// </summary>
        TestesDenox11MAN testes = new TestesDenox11MAN();
        /// <summary>
        /// Turns the stored readings into the report. Its methods return the flag that TestEnd
        /// passes to AprovadoReprovado.
        /// </summary>
        GeradorDeRelatorio myRelatorio = new GeradorDeRelatorio();
        /// <summary>
        /// Holds the chart queues and last-read values fed by the Update methods, and draws them
        /// with chartUpdate.
        /// </summary>
        GraphControl Graph = new GraphControl();
        PanelSwapper PNLSwapper = new PanelSwapper();
        Color OriginalColor;

        /// <summary>
        /// Handler queued by SerialComPort_DataReceived; the constructor sets it to
        /// Comunicacao_Delegada.
        /// </summary>
        FuncDelegate Delegado;
        /// <summary>
        /// Parser of the current test; it receives the frame pieces split at '['.
        /// </summary>
        FuncDelegateTeste DelegadoDeTeste;

        /// <summary>
        /// The form's own reading queues, cleared and seeded by cleanQueueData. The Update methods
        /// write to the queues on Graph instead.
        /// </summary>
        Queue<double> CorrentData = new Queue<double>();
        Queue<double> RotacaoData = new Queue<double>();
        Queue<double> PressaoAntesData = new Queue<double>();
        Queue<double> PressaoDepoisData = new Queue<double>();
        Queue<double> PressaoData = new Queue<double>();

        /// <summary>
        /// Set by the first injector reading of a dosing run; the dosing clock waits for it.
        /// </summary>
        bool HaveHit30Percent = false;

        /// <summary>
        /// Run timers. ClockDesempenho is started by UpdateDesempenho and ClockDosagem by
        /// UpdateDosagem, each at the first pressure in its start range.
        /// </summary>
        TestTimer ClockDesempenho = new TestTimer();
        TestTimer ClockDosagem = new TestTimer();

        /// <summary>
        /// Collects the received text until a frame ending in ']' is complete.
        /// </summary>
        StringBuilder SerialBuffer = new StringBuilder("");

        #region Serial
        /// <summary>
        /// Reads nothing itself and only queues Delegado, so all reading and every UI change happen
        /// on the UI thread, one queued call after another.
        /// </summary>
        private void SerialComPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // DataReceived runs on a worker thread; the frame is handled on the UI thread. A form
            // without a handle (closing) makes BeginInvoke throw, which is ignored.
            try { BeginInvoke(Delegado); }
            catch { }
        }

        /// <summary>
        /// Reads what arrived, waits until the buffer holds a frame ending in ']', splits it at
        /// '[' for the current test, and ends the test when the read holds FIM.
        /// </summary>
        private void Comunicacao_Delegada()
        {
            // The buffer is sized to what is waiting now. Several events can queue before any of
            // them runs, so an early call may read every waiting byte and a later one read zero,
            // which adds nothing to the buffer.
            char[] buffer;
            // BytesToRead throws once the port is closed; a read queued before a disconnect ends
            // here.
            try { buffer = new char[SerialComPort.BytesToRead]; }
            catch { return; }
            // FIM is looked for, in any case, only in the newest chunk (str), not in the whole
            // buffer, so it is found when all three letters arrive within one read.
            string str = "";
            string fim = "FIM";

            // Held during the read and the buffer update, so a close on the helper thread cannot
            // run in the middle of them.
            lock (SerialComPort)
            {
                SerialComPort.Read(buffer, 0, buffer.Length);
                // Builds the chunk text one character at a time from the chars the port has
                // already decoded.
                for (int i = 0; i < buffer.Length; i++) str += Char.ToString(buffer[i]);
                SerialBuffer.Append(str);

                string recebido = SerialBuffer.ToString();
                // A frame counts only once the whole buffer holds both "ad" and "]" in any case.
                // For example, "[AD;12" waits for more input, and "[AD;12]" goes on.
                bool MsgIsValid = recebido.ToLower().Contains("ad") && recebido.ToLower().Contains("]");

                // A FIM with no frame waiting ends the test at once.
                if (str.ToLower().Contains(fim.ToLower()) && areInTest && !MsgIsValid)
                {
                    TestEnd("");
                    return;
                }
                // Without a full frame, the chunk stays in SerialBuffer and is joined to the next
                // read.
                if (!MsgIsValid)
                    return;

                // NUL characters are dropped, so a trailing '\0' does not hide the closing ']'.
                recebido = recebido.Replace("\0", "");
                // A ']' earlier in the text is not enough: "[AD;1][AD;2" keeps waiting, because
                // the buffer must end with ']'.
                if (recebido[recebido.Length - 1] != ']')
                    return;

                // Splitting "[AD;1][AD;2]" gives "AD;1]" and "AD;2]". Each piece keeps its closing
                // bracket, and RemoveEmptyEntries drops the empty piece before the first '['.
                string[] STR_array = recebido.Split(new[] { '[' }, StringSplitOptions.RemoveEmptyEntries);
                // The buffer is emptied for the next frame even when no test is running, so frames
                // received outside a test are dropped.
                SerialBuffer = new StringBuilder("");

                if (areInTest)
                    DelegadoDeTeste(STR_array);

                // A FIM that arrives together with the last frame is handled after that frame, so
                // its readings reach the test before TestEnd runs.
                if (str.ToLower().Contains(fim.ToLower()) && areInTest)
                    TestEnd("");
            }
        }

        /// <summary>
        /// Toggles the connection: when closed, it opens the port with fresh settings; when open,
        /// it closes the port on a helper thread. An exception from opening shows ErroAbrirPorta
        /// and leaves the caption and status as they were.
        /// </summary>
        private void BTN_Conction_Click(object sender, EventArgs e)
        {
            // Closing runs on its own thread; Join keeps the button disabled until it is done.
            Thread S1 = new Thread(safeSerialClose);
            BTN_Conction.Enabled = false;
            try
            {
                if (!SerialComPort.IsOpen)
                {
                    // PortName cannot change on an open port, so the settings go first.
                    SetPortConfig();
                    lock (SerialComPort)
                        SerialComPort.Open();
                    btnConectar(true);
                }
                else
                {
                    // btnConectar(false) runs only after Close has returned on the helper thread.
                    S1.Start();
                    S1.Join();
                    btnConectar(false);
                }
            }
            catch
            {
                MessageBox.Show(Termos.ErroAbrirPorta());
            }
            BTN_Conction.Enabled = true;
        }

        private void BTN_SerialList_Click(object sender, EventArgs e)
        {
            SerialSetCOMPort();
        }

        /// <summary>
        /// Rebuilds the port list from SerialPort.GetPortNames and selects the first entry. It runs
        /// at start, from the list button and from SetSerialPort.
        /// </summary>
        private void SerialSetCOMPort()
        {
            // The list is not rebuilt while connected, so the port cannot change under a live
            // connection.
            if (SerialComPort.IsOpen)
                return;
            BTN_SerialList.Enabled = false;
            CBx_SerialList.Items.Clear();
            try
            {
                lock (SerialComPort)
                {
                    // Ports are listed in the order GetPortNames returns them, so index 0 is
                    // whichever port the system lists first.
                    string[] portNames = SerialPort.GetPortNames();
                    for (int i = 0; i < portNames.Length; i++)
                        CBx_SerialList.Items.Add(portNames[i]);
                    // With no port the placeholder keeps index 0 valid; opening it fails with the
                    // open-port message.
                    if (portNames.Length == 0)
                        CBx_SerialList.Items.Add("<--->");
                    CBx_SerialList.SelectedIndex = 0;
                }
            }
            catch { }
            BTN_SerialList.Enabled = true;
        }

        /// <summary>
        /// Opens the selected port without the connect/disconnect toggle (the pump menu calls it
        /// after SetSerialPort).
        /// </summary>
        public void StartSerialCOM()
        {
            // IsOpen is not checked first. On an open port, the PortName setter inside
            // SetPortConfig throws and is swallowed, Open then throws, and the same open-port
            // message is shown.
            try
            {
                SetPortConfig();
                lock (SerialComPort)
                    SerialComPort.Open();
                btnConectar(true);
            }
            catch
            {
                MessageBox.Show(Termos.ErroAbrirPorta());
            }
        }

        /// <summary>
        /// Selects the port commPort in the list; when it is missing the last one stays selected.
        /// </summary>
        public void SetSerialPort(string commPort)
        {
            SerialSetCOMPort();
            for (int i = 0; i < CBx_SerialList.Items.Count; i++)
            {
                // Each SelectedIndex change updates Text, which is compared exactly with commPort.
                CBx_SerialList.SelectedIndex = i;
                if (CBx_SerialList.Text == commPort)
                    return;
            }
        }

        /// <summary>
        /// Copies the chosen port name and the fields above onto the port. It must run while the
        /// port is closed, because changing the PortName of an open port throws.
        /// </summary>
        private void SetPortConfig()
        {
            lock (SerialComPort)
            {
                // A setter that throws leaves the later settings as they were; Open goes on.
                try
                {
                    SerialPortSelect = CBx_SerialList.Text;
                    SerialComPort.PortName = SerialPortSelect;
                    // Removed first, so reconnecting does not attach the handler twice.
                    SerialComPort.DataReceived -= SerialComPort_DataReceived;
                    SerialComPort.DataReceived += SerialComPort_DataReceived;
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
        /// Runs on its own thread from the connect and exit handlers. It returns at once when the
        /// port is not open, and errors from Close are swallowed.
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

        /// <summary>
        /// Shows the connected or disconnected state through three things together: the button
        /// caption, the status label and the status panel colour.
        /// </summary>
        private void btnConectar(bool conected)
        {
            if (conected)
            {
                BTN_Conction.Text = Termos.Desconectar();
                LBL_ConecStatus.Text = Termos.ConectadoManualmente();
                PNL_ConecStatus.BackColor = Color.YellowGreen;
            }
            else
            {
                BTN_Conction.Text = Termos.Conectar();
                LBL_ConecStatus.Text = Termos.SemComunicacao();
                PNL_ConecStatus.BackColor = Color.LightCoral;
            }
        }
        #endregion

        /// <summary>
        /// Asks before leaving and closes the port. The caller gets DialogResult.OK only when a
        /// connection was open.
        /// </summary>
        private void BTN_Exit_Click_1(object sender, EventArgs e)
        {
            // The open state is read before the helper thread closes the port below.
            bool wasOpen = SerialComPort.IsOpen;
            Thread S1 = new Thread(safeSerialClose);
            string aviso = querRelatorio ? Termos.AvisoRelatorioEmProgresso() : Termos.AvisoDesejaSair();
            // No is the default button, so Enter does not leave.
            if (MessageBox.Show(aviso, Termos.Fechar(), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;
            if (wasOpen)
                DialogResult = DialogResult.OK;
            // The port is closed, and the thread joined, before the form itself closes.
            S1.Start();
            S1.Join();
            Close();
        }

        /// <summary>
        /// The instruction text is looked up by InfoAtual, not by TesteAtual.
        /// </summary>
        private void BTN_Info_Click(object sender, EventArgs e)
        {
            FormTesteInfo info = new FormTesteInfo();
            // Tests without instructions show nothing.
            if (!info.Have_Instruction(InfoAtual))
                return;
            info.Set_Instruction(InfoAtual);
            info.ShowDialog();
        }


        /// <summary>
        /// Maps the TesteAtual button name to the command character of that test. A name that
        /// matches no case leaves MsgTesteAtual as it was.
        /// </summary>
        private void UpdateTesteAtual()
        {
            switch (TesteAtual)
            {
                case "BTN_TesteIdentif":
                    MsgTesteAtual = MsgsTeste.Denox11MANIden;
                    break;

                case "BTN_TesteFalhas":
                    MsgTesteAtual = MsgsTeste.Denox11MANFalhasApagar;
                    break;

                case "BTN_TesteSensores":
                    MsgTesteAtual = MsgsTeste.Denox11MANSensores;
                    break;

                case "BTN_TesteCircAr":
                    MsgTesteAtual = MsgsTeste.Denox11MANCircAr;
                    break;

                case "BTN_TesteEscorvaSistema":
                    MsgTesteAtual = MsgsTeste.Denox11MANEscorvaSist;
                    break;

                case "BTN_TesteEscorvaBomba":
                    MsgTesteAtual = MsgsTeste.Denox11MANEscorvaBomba;
                    break;

                case "BTN_TesteDosagemBaixa":
                    MsgTesteAtual = MsgsTeste.Denox11MANDosagemAlta;
                    break;

                case "BTN_TesteDosagemAlta":
                    MsgTesteAtual = MsgsTeste.Denox11MANDosagemAlta;
                    break;

                case "BTN_TesteDrenagem":
                    MsgTesteAtual = MsgsTeste.Denox11MANDrenagem;
                    break;

                case "BTN_TesteDesempenho":
                    MsgTesteAtual = MsgsTeste.Denox11MANDesempen;
                    break;

                case "BTN_TesteCalibracao":
                    MsgTesteAtual = MsgsTeste.MgsTesteDenox11MANCalibracao;
                    break;

                case "BTN_TesteCalibracaoPressao":
                    MsgTesteAtual = MsgsTeste.MgsTesteDenox11MANCalibracaoPressao;
                    break;
            }
        }

        /// <summary>
        /// Empties each queue and puts back one zero, so each holds exactly one value after a
        /// reset.
        /// </summary>
        private void cleanQueueData()
        {
            var zero = 0.0;

            CorrentData.Clear();
            CorrentData.Enqueue(zero);

            RotacaoData.Clear();
            RotacaoData.Enqueue(zero);

            PressaoAntesData.Clear();
            PressaoAntesData.Enqueue(zero);

            PressaoDepoisData.Clear();
            PressaoDepoisData.Enqueue(zero);

            PressaoData.Clear();
            PressaoData.Enqueue(zero);
        }

        /// <summary>
        /// Prepares a chart for a new run on the area named ChartArea1: 2D, X from 1 to 20, Y from
        /// 0 to 5 (the same cap the Update methods put on last-read values), a light dotted grid,
        /// and no series. The chart is also left disabled.
        /// </summary>
        private void AwakeChart(Chart chart)
        {
            var activeArea = "ChartArea1";
            chart.Enabled = false;

            chart.ChartAreas[activeArea].Area3DStyle.Enable3D = false;

            chart.ChartAreas[activeArea].AxisX.Minimum = 1;
            chart.ChartAreas[activeArea].AxisX.Maximum = 20;

            chart.ChartAreas[activeArea].AxisY.Minimum = 0;
            chart.ChartAreas[activeArea].AxisY.Maximum = 5;

            chart.ChartAreas[activeArea].AxisX.MajorGrid.Enabled = true;
            chart.ChartAreas[activeArea].AxisY.MajorGrid.Enabled = true;

            chart.ChartAreas[activeArea].AxisX.LineColor = Color.LightGray;
            chart.ChartAreas[activeArea].AxisY.LineColor = Color.LightGray;

            chart.ChartAreas[activeArea].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chart.ChartAreas[activeArea].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;

            chart.Series.Clear();
        }

        /// <summary>
        /// Ends the running test. It sends 'y' to the bench, resets the start caption and clears
        /// areInTest, then picks by InfoAtual: either it fills the report and shows a pass/fail
        /// verdict, or it shows a plain end dialog or the error dialog.
        /// </summary>
        private void TestEnd(string erro = "")
        {


            // The bench is told to stop before any of the dialogs below, which wait for the user.
            SerialComPort.Write('y'.ToString());
            BTN_TesteStartStop.Text = Termos.Iniciar();


            // Cleared before the modal dialogs below. Frames that the queued BeginInvoke calls
            // deliver while a dialog is open are then dropped instead of reaching DelegadoDeTeste,
            // and a FIM among them does not end the test again.
            areInTest = false;

            // naoPreenchido carries the report's result into AprovadoReprovado. theresOnlyOutput
            // marks tests with no report, which get only the end dialog.
            var naoPreenchido = false;
            var theresOnlyOutput = false;

            var infoTest = new TesteAprovadoReprovado();

            switch (InfoAtual)
            {
                case "Denox11MANCircAr":

                    if (erro == "")
                    {

                        // Each mean is the sum of one step's readings divided by their count. For
                        // example, 1.2, 1.4 and 1.6 give 4.2 / 3 = 1.4. An empty array gives 0 /
                        // 0, which is NaN for float and is shown as such.
                        float media;

                        float media1, media2, media3, media4, media5, media6, media7, media8;

                        media = 0;

                        media1 = 0;
                        media2 = 0;
                        media3 = 0;
                        media4 = 0;

                        media5 = 0;
                        media6 = 0;
                        media7 = 0;
                        media8 = 0;

                        foreach (float circulacao in testes.CircAr20Pre())
                        {
                            media += circulacao;
                        }

                        media = media / testes.CircAr20Pre().Length;

                        foreach (float circulacao in testes.CircAr40Pre())
                        {
                            media2 += circulacao;
                        }
                        media2 = media2 / testes.CircAr40Pre().Length;

                        foreach (float circulacao in testes.CircAr60Pre())
                        {
                            media3 += circulacao;
                        }
                        media3 = media3 / testes.CircAr60Pre().Length;


                        foreach (float circulacao in testes.CircAr80Pre())
                        {
                            media4 += circulacao;
                        }
                        media4 = media4 / testes.CircAr80Pre().Length;

                        foreach (float circulacao in testes.CircAr20Pos())
                        {
                            media5 += circulacao;
                        }
                        media5 = media5 / testes.CircAr20Pos().Length;

                        foreach (float circulacao in testes.CircAr40Pos())
                        {
                            media6 += circulacao;
                        }
                        media6 = media6 / testes.CircAr40Pos().Length;

                        foreach (float circulacao in testes.CircAr60Pos())
                        {
                            media7 += circulacao;
                        }
                        media7 = media7 / testes.CircAr60Pos().Length;


                        foreach (float circulacao in testes.CircAr80Pos())
                        {
                            media8 += circulacao;
                        }
                        media8 = media8 / testes.CircAr80Pos().Length;

                        // The summary lists Pos before Pre for each step: media5 with media,
                        // media6 with media2, media7 with media3, and media8 with media4.
                        var teste = " 20% " + Termos.Pos() + ": " + media5.ToString();
                        teste = teste + Environment.NewLine + " 20% " + Termos.Pre() + ": " + media.ToString();
                        teste = teste + Environment.NewLine + " 40% " + Termos.Pos() + ": " + media6.ToString();
                        teste = teste + Environment.NewLine + " 40% " + Termos.Pre() + ": " + media2.ToString();
                        teste = teste + Environment.NewLine + " 60% " + Termos.Pos() + ": " + media7.ToString();
                        teste = teste + Environment.NewLine + " 60% " + Termos.Pre() + ": " + media3.ToString();
                        teste = teste + Environment.NewLine + " 80% " + Termos.Pos() + ": " + media8.ToString();
                        teste = teste + Environment.NewLine + " 80% " + Termos.Pre() + ": " + media4.ToString();
                        MessageBox.Show(teste);


                        // The same eight reading arrays go to the report, which returns the flag
                        // later shown as the verdict.
                        naoPreenchido = myRelatorio.CircArMAN(
                            testes.CircAr20Pre(),
                            testes.CircAr40Pre(),
                            testes.CircAr60Pre(),
                            testes.CircAr80Pre(),
                            testes.CircAr20Pos(),
                            testes.CircAr40Pos(),
                            testes.CircAr60Pos(),
                            testes.CircAr80Pos()
                        );

                        // The log is offered with No as the default. ResetCirAr clears the
                        // readings right after either answer, so the log can only be written at
                        // this point.
                        if (MessageBox.Show(Termos.DesejaFecharLogTeste(), Termos.Fechar(), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        { SaveLogCircAr(); }
                        testes.ResetCirAr();
                    }

                    break;

                // Tests with no report get only the end dialog; the default case does the same for
                // any other InfoAtual.
                case "Denox11MANEscBom":
                    theresOnlyOutput = true;
                    break;

                case "Denox11MANDesempenho":
                    if (erro == "")
                    {
                        // The performance report takes current, speed, pressure and final pressure
                        // as stored on testes.
                        naoPreenchido = myRelatorio.DesempenhoMAN(
                            testes.Corrente,
                            testes.Rotacao,
                            testes.PressaoARLA,
                            testes.FinPress
                        );
                    }
                    break;

                case "Denox11MANDosagBaixa":
                    if (erro == "")
                    {
                        // The injector value is typed in by the user. Cancelling leaves the switch
                        // with break, so no report is filled, naoPreenchido stays false, and the
                        // verdict dialog still follows.
                        int ValorRetornadoInjetorDosagBaixa = 0;

                        // The using block disposes the dialog even when break leaves it.
                        using (var inputValueDosagBaixa = new DialogInsertData())
                        {
                            if (inputValueDosagBaixa.ShowDialog() == DialogResult.OK)
                            {
                                ValorRetornadoInjetorDosagBaixa = inputValueDosagBaixa.ValorRetornado;
                            }
                            else
                            {
                                break;
                            }
                        }

                        naoPreenchido = myRelatorio.DosagemMAN(
                            testes.Corrente,
                            testes.Rotacao,
                            testes.PressaoARLA,
                            ValorRetornadoInjetorDosagBaixa
                        );
                    }
                    break;

                case "Denox11MANDosagAlta":
                    if (erro == "")
                    {
                        int ValorRetornadoInjetorDosagAlta = 0;

                        // As in the low-dose case, the typed value goes to DosagemMAN, and
                        // cancelling skips the report.
                        using (var inputValueDosagBaixa = new DialogInsertData())
                        {
                            if (inputValueDosagBaixa.ShowDialog() == DialogResult.OK)
                            {
                                ValorRetornadoInjetorDosagAlta = inputValueDosagBaixa.ValorRetornado;
                            }
                            else
                            {
                                break;
                            }
                        }

                        naoPreenchido = myRelatorio.DosagemMAN(
                        testes.Corrente,
                        testes.Rotacao,
                        testes.PressaoARLA,
                        ValorRetornadoInjetorDosagAlta
                        );
                    }
                    break;

                case "Denox11MANIdentificacao":
                    theresOnlyOutput = true;
                    break;

                case "Denox11MANFalhas":
                    theresOnlyOutput = true;
                    break;

                case "Denox11MANSensores":
                    theresOnlyOutput = true;
                    break;

                case "Denox11MANEscSis":
                    theresOnlyOutput = true;
                    break;

                case "Denox11MANDrenagem":
                    theresOnlyOutput = true;
                    break;

                default:
                    theresOnlyOutput = true;
                    break;
            }

            // An error message takes priority over the test kind: any non-empty erro shows the
            // SetErro dialog and skips both the end dialog and the verdict.
            if (erro != "")
            {
                infoTest.SetErro(erro);
                infoTest.ShowDialog();
            }
            else
            {
                if (theresOnlyOutput)
                {
                    infoTest.TesteFim();
                    infoTest.ShowDialog();
                }
                else
                {
                    infoTest.AprovadoReprovado(naoPreenchido);
                    infoTest.ShowDialog();
                    // NewTest runs only after a verdict; the end and error paths leave testes as
                    // it was.
                    testes.NewTest();

                }
            }

        }

        /// <summary>
        /// Writes the eight air circuit reading sets to a CSV named after the current time. The
        /// first line is "MAN", followed by one "Valv &lt;step&gt; &lt;pre|pos&gt;;&lt;reading&gt;"
        /// line per reading.
        /// </summary>
        private void SaveLogCircAr()
        {
            // Under the invariant culture set in the constructor, the time text holds '/', ':' and
            // a space. These are swapped for '_', '-' and '&' so the text can sit in a file name.
            string time = DateTime.Now.ToString();
            time = time.Replace(" ", "&");
            time = time.Replace("/", "_");
            time = time.Replace(":", "-");
            // File.CreateText replaces any file of the same name. A missing folder makes it throw,
            // and the empty catch below swallows that, so no log is written and no message
            // appears.
            var path = @"C:/Hybrid/Relatorios/LOGPumpConection_&" + time + ".csv";

            try
            {
                // Readings are written in their default text form, which uses '.' under the
                // invariant culture, so the ';' separator stays unambiguous.
                using (StreamWriter sw = File.CreateText(path))
                {
                    sw.WriteLine("MAN");

                    foreach (var linha in testes.CircAr20Pre())
                    { sw.WriteLine("Valv 20% pre;" + linha); }

                    foreach (var linha in testes.CircAr40Pre())
                    { sw.WriteLine("Valv 40% pre;" + linha); }

                    foreach (var linha in testes.CircAr60Pre())
                    { sw.WriteLine("Valv 60% pre;" + linha); }
                    foreach (var linha in testes.CircAr80Pre())
                    { sw.WriteLine("Valv 80% pre;" + linha); }
                    foreach (var linha in testes.CircAr20Pos())
                    { sw.WriteLine("Valv 20% pos;" + linha); }
                    foreach (var linha in testes.CircAr40Pos())
                    { sw.WriteLine("Valv 40% pos;" + linha); }
                    foreach (var linha in testes.CircAr60Pos())
                    { sw.WriteLine("Valv 60% pos;" + linha); }

                    foreach (var linha in testes.CircAr80Pos())
                    { sw.WriteLine("Valv 80% pos;" + linha); }

                }
            }
            catch { }
        }

        /// <summary>
        /// Shows the identification fields. data must hold at least nine entries, and an empty
        /// entry keeps the label's previous text.
        /// </summary>
        public void UpdateIdentificacao0(string[] data)
        {
            if (data[0] != "")
                LBL_IDECU.Text = Termos.ID() + ": " + data[0];

            if (data[1] != "")
                LBL_Fabricante.Text = Termos.Fabricante() + ": " + data[1];

            if (data[2] != "")
                LBL_VIN1.Text = Termos.VIM1() + ": " + data[2];

            if (data[3] != "")
                LBL_VIN2.Text = Termos.VIM2() + ": " + data[3];

            if (data[4] != "")
                LBL_Sistema.Text = Termos.BombaNumero() + ": " + data[4];

            if (data[5] != "")
                LBL_IDUNID.Text = Termos.NumSerieMotor() + ": " + data[5];

            if (data[6] != "")
                LBL_ALIM.Text = Termos.NumPeca() + ": " + data[6];

            if (data[7] != "")
                LBL_Soft.Text = Termos.Software() + ": " + data[7];

            if (data[8] != "")
                LBL_Hard.Text = Termos.NumSoftware() + data[8];
        }

        /// <summary>
        /// Replaces the literal phrases "Aguarde" and "Memória apagada" in the bench text with
        /// their Termos texts before showing it.
        /// </summary>
        public void UpdateFalhas(string data)
        {

            data = data.Replace("Aguarde", Termos.Aguarde());
            data = data.Replace("Memória apagada", Termos.MemoriaApagada());
            LBL_Falha.Text = data;
        }

        /// <summary>
        /// data must hold at least six entries. Empty ones keep the label's previous text, and each
        /// caption carries its unit.
        /// </summary>
        public void UpdateSensores(string[] data)
        {
            if (data[0] != "")
                LBL_TensaoBateria.Text = Termos.TensaoBateria() + $" (V): " + data[0];

            if (data[1] != "")
                LBL_NivelARLA.Text = Termos.NivelARLA() + $" (V): " + data[1];

            if (data[2] != "")
                LBL_TempCata.Text = Termos.TempCatalisador() + $" (°C): " + data[2];

            if (data[3] != "")
                LBL_TempTanque.Text = Termos.TempTanqueARLA() + $" (°C): " + data[3];

            if (data[4] != "")
                LBL_TempTanqueV.Text = Termos.TempTanqueARLA() + $" (V): " + data[4];

            if (data[5] != "")
                LBL_Temp_ARLA.Text =@"*" + Termos.TempARLAInterno() + $" (°C): " + data[5];
        }

        /// <summary>
        /// Shows one set of air circuit readings. 99999 marks an argument as not sent, so one frame
        /// can update any subset of them. Each value that is supplied is capped at 5 in Graph's
        /// last-read field, and the chart is redrawn on every call.
        /// </summary>
        public void UpdateCircuitoAr(
                float corrente = 99999.0f,
                float pressArPre = 99999.0f,
                float pressArPos = 99999.0f,
                float ValvAr = 99999.0f

            )
        {
            // Pass bands by valve step; the switches below choose which pair of limits each gauge
            // uses.
            float pressPos20PreMin = 1.268f, pressPos20PreMax = 1.902f, pressPre20PreMin = 1.856f, pressPre20PreMax = 2.784f;
            float pressPos40PreMin = 2.212f, pressPos40PreMax = 3.318f, pressPre40PreMin = 3.19f, pressPre40PreMax = 3.8f;
            float pressPos20PosMin = 1.288f, pressPos20PosMax = 1.932f, pressPre20PosMin = 3.16f, pressPre20PosMax = 4.74f;
            float pressPos40PosMin = 4.576f, pressPos40PosMax = 6.864f, pressPre40PosMin = 7f, pressPre40PosMax = 8f;

            // Example: a current of 6.2 shows as 6.2 on the label and in the chart queue, while
            // CorrenteLastRead becomes 5.
            if (corrente != 99999.0f)
            {
                LBL_CorrCircAr.Text = Termos.Corrente() + " (A): " + corrente.ToString();
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());

                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }

            if (pressArPre != 99999.0f)
            {
                LBL_PressArPreCircAr.Text = Termos.PressaoArPre() + ": " + pressArPre.ToString() + " bar";

                GGE_PressPreCircAr.Value = pressArPre;

                // The band check uses the gauge's Value as read back after it was set, not the
                // argument itself.
                var value = GGE_PressPreCircAr.Value;
                Color color = Color.Blue;

                var passsFail = "Ok";

                var pressMin = 0.0f;
                var pressMax = 0.0f;

                // The step comes from the valve label written by an earlier call: removing
                // Termos.ValvAr() leaves text such as " (%): 20". A valve value sent in this same
                // call is applied after the pressures, so it sets the band from the next reading
                // on. Any other text, such as " (%): 20.5", matches no case and leaves both limits
                // at 0.
                var valtTest = LBL_ValvArCircAr.Text.Replace(Termos.ValvAr(), "");
                switch (valtTest)
                {
                    case " (%): 20":
                        pressMin = pressPos20PosMin;
                        pressMax = pressPos20PosMax;
                        break;

                    case " (%): 40":
                        pressMin = pressPre20PosMin;
                        pressMax = pressPre20PosMax;
                        break;

                    case " (%): 60":
                        pressMin = pressPos40PosMin;
                        pressMax = pressPos40PosMax;
                        break;

                    case " (%): 80":
                        pressMin = pressPre40PosMin;
                        pressMax = pressPre40PosMax;
                        break;

                }
                color = value < pressMin ? Color.Red : value <= pressMax ? Color.DarkGreen : Color.Red;
                // Only the 80% step keeps the band colour; at every other step the colour is
                // forced to red.
                color = valtTest == " (%): 80" ? color : Color.Red;

                // The verdict passes for readings from min up to max, as the colour does. At 80%
                // this gauge uses 7 to 8: 7, 7.5 and 8 are Ok, while 8.1 is not OK.
                passsFail = value < pressMin ? Termos.NaoOK() : value <= pressMax ? "Ok" : Termos.NaoOK();
                // Below 80%, the Aguarde text is shown instead of a verdict.
                passsFail = valtTest == " (%): 80" ? passsFail : Termos.Aguarde();

                LBL_PressArPreCircAr.ForeColor = color;

                GGE_PressPreCircAr.BackColor = color;

                LBL_OkNOkPre.BackColor = color;
                LBL_OkNOkPre.ForeColor = Color.Black;
                LBL_OkNOkPre.Text = passsFail;

                Graph.AddToQueue(Graph.PressaoAntesData, pressArPre.ToString());

                Graph.PressaoAntesLastRead = pressArPre;
                Graph.PressaoAntesLastRead = Graph.PressaoAntesLastRead > 5 ? 5 : Graph.PressaoAntesLastRead;
            }
            if (pressArPos != 99999.0f)
            {
                LBL_PressArPosCircAr.Text = Termos.PressaoArPos() + ": " + pressArPos.ToString() + " bar";

                GGE_PressPosCircAr.Value = pressArPos;

                // At 80%, this gauge uses 3.19 to 3.8, and the lower bound itself fails (<=). So
                // 3.19 is not OK, 3.5 is Ok, and 3.9 is not OK.
                var value = GGE_PressPosCircAr.Value;
                Color color = Color.Blue;
                var pressMin = 0.0f;
                var pressMax = 0.0f;
                var passsFail = "Ok";

                var valtTest = LBL_ValvArCircAr.Text.Replace(Termos.ValvAr(), "");
                switch (valtTest)
                {
                    case " (%): 20":
                        pressMin = pressPos20PreMin;
                        pressMax = pressPos20PreMax;
                        break;

                    case " (%): 40":
                        pressMin = pressPre20PreMin;
                        pressMax = pressPre20PreMax;
                        break;

                    case " (%): 60":
                        pressMin = pressPos40PreMin;
                        pressMax = pressPos40PreMax;
                        break;

                    case " (%): 80":
                        pressMin = pressPre40PreMin;
                        pressMax = pressPre40PreMax;
                        break;

                }

                color = value <= pressMin ? Color.Red : value <= pressMax ? Color.DarkGreen : Color.Red;

                passsFail = value <= pressMin ? Termos.NaoOK() : value <= pressMax ? "Ok" : Termos.NaoOK();

                passsFail = valtTest == " (%): 80" ? passsFail : Termos.Aguarde();
                color = valtTest == " (%): 80" ? color : Color.Red;

                LBL_PressArPosCircAr.ForeColor = color;

                GGE_PressPosCircAr.BackColor = color;

                LBL_OkNOkPos.BackColor = color;
                LBL_OkNOkPos.Text = passsFail;
                LBL_OkNOkPos.ForeColor = Color.Black;

                Graph.AddToQueue(Graph.PressaoDepoisData, pressArPos.ToString());

                Graph.PressaoDepoisLastRead = pressArPos;

                Graph.PressaoDepoisLastRead = Graph.PressaoDepoisLastRead > 5 ? 5 : Graph.PressaoDepoisLastRead;

            }

            if (ValvAr != 99999.0f)
            {
                // The label text is also stored on testes as ValvCircArPorcetage. The float's
                // text, such as "20" or "80", is what the switches above match.
                LBL_ValvArCircAr.Text = Termos.ValvAr() + " (%): " + ValvAr.ToString();
                testes.ValvCircArPorcetage = LBL_ValvArCircAr.Text;
            }


            // The chart always gets all three Graph queues, whether or not this call added to
            // them.
            var queuesData = new[] { Graph.CorrentData, Graph.PressaoAntesData, Graph.PressaoDepoisData };
            var queusLabels = new[] { Termos.Corrente() + " (A)", Termos.PressaoArPre() + " (bar)", Termos.PressaoArPos() + " (bar)" };
            Graph.chartUpdate(CHART_CircAr, queuesData, queusLabels);
        }

        /// <summary>
        /// Each supplied value updates its label and its Graph queue, and its last-read value is
        /// capped at 5. The priming chart is redrawn on every call.
        /// </summary>
        public void UpdateEscorvaSistema(
            float rotacao = 99999.0f,
            float corrente = 99999.0f

            )
        {
            if (rotacao != 99999.0f)
            {
                LBL_RotEscSis.Text = Termos.Rotacao() + ": " + rotacao.ToString();
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());

                // For example, a speed of 3.2 stays 3.2 as RotacaoLastRead, while 7 becomes 5.
                Graph.RotacaoLastRead = rotacao;
                Graph.RotacaoLastRead = Graph.RotacaoLastRead > 5 ? 5 : Graph.RotacaoLastRead;
            }

            if (corrente != 99999.0f)
            {
                LBL_CorrEscSis.Text = Termos.Corrente() + " (A): " + corrente.ToString();
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());

                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }

            var queuesData = new[] { Graph.CorrentData, Graph.RotacaoData };
            var queusLabels = new[] { Termos.Corrente() + " (A)", Termos.Rotacao() + " (X1000)" };
            Graph.chartUpdate(CHART_EscSist, queuesData, queusLabels);
        }

        /// <summary>
        /// The arguments come in the order current, speed, pressure, but pressure is handled first.
        /// Each value touches only its own label, its queue and, for pressure, the gauge.
        /// </summary>
        public void UpdateEscorvaBomba(
                float corrente = 99999.0f,
                float rotacao = 99999.0f,
                float pressao = 99999.0f
            )
        {

            if (pressao != 99999.0f)
            {
                LBL_PressEscBom.Text = Termos.Pressão() + ": " + pressao.ToString() + " bar";

                GGE_PressEscBomb.Value = pressao;

                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());

                Graph.PressaoLastRead = pressao;
                Graph.PressaoLastRead = Graph.PressaoLastRead > 5 ? 5 : Graph.PressaoLastRead;

            }

            if (rotacao != 99999.0f)
            {
                LBL_RotEscBom.Text = Termos.Rotacao() + ": " + rotacao.ToString();
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());

                Graph.RotacaoLastRead = rotacao;
                Graph.RotacaoLastRead = Graph.RotacaoLastRead > 5 ? 5 : Graph.RotacaoLastRead;
            }

            if (corrente != 99999.0f)
            {
                LBL_CorrEscBom.Text = Termos.Corrente() + " (A): " + corrente.ToString();
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }

            var queuesData = new[] { Graph.CorrentData, Graph.RotacaoData, Graph.PressaoData };
            var queusLabels = new[] { Termos.Corrente() + " (A)", Termos.Rotacao() + " (X1000)", Termos.Pressão() + " (bar)" };
            Graph.chartUpdate(CHART_EscBomba, queuesData, queusLabels);
        }

        /// <summary>
        /// Besides showing readings, this method starts the performance clock and works out the
        /// pressure drop from the initial and final pressures.
        /// </summary>
        public void UpdateDesempenho(
            float pressao = 99999.0f,
            float rotacao = 99999.0f,
            float corrente = 99999.0f,
            float pressaoInicial = 99999.0f,
            float pressaoFinal = 99999.0f
        )
        {

            // MathData is used only to parse the initial pressure back from its label.
            var mathm = new MathData();

            if (pressao != 99999.0f)
            {
                LBL_PressDesp.Text = Termos.Pressão() + ": " + pressao.ToString() + " bar";

                GGE_PressDesp.Value = pressao;

                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());

                Graph.PressaoLastRead = pressao;

                Graph.PressaoLastRead = Graph.PressaoLastRead > 5 ? 5 : Graph.PressaoLastRead;

                // The clock starts once, at the first pressure from 3.3 up to just below 15. For
                // example, 3.2 waits, 4.0 starts it, a later 4.5 does nothing because Ticking is
                // true, and 15 or more never starts it.
                if(pressao >= 3.3 && !ClockDesempenho.Ticking && pressao < 15)
                    ClockDesempenho.StartCounting();
            }

            if (rotacao != 99999.0f)
            {
                LBL_RotDesp.Text = Termos.Rotacao() + ": " + rotacao.ToString();
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());

                Graph.RotacaoLastRead = rotacao;
                Graph.RotacaoLastRead = Graph.RotacaoLastRead > 5 ? 5 : Graph.RotacaoLastRead;
            }

            if (corrente != 99999.0f)
            {
                LBL_CorrDesp.Text = Termos.Corrente() + " (A): " + corrente.ToString();
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());

                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }
            // Once a label's text contains a ',', it is no longer replaced. For the final label,
            // that also stops the drop below from being worked out again.
            if (pressaoInicial != 99999.0f && !LBL_DesPressInicial.Text.Contains(","))
            {
                LBL_DesPressInicial.Text = Termos.PressaoInicial() + ": " + pressaoInicial.ToString() + " bar";
            }
            if (pressaoFinal != 99999.0f && !LBL_DesPressFinal.Text.Contains(","))
            {
                LBL_DesPressFinal.Text = Termos.PressaoFinal() + ": " + pressaoFinal.ToString() + " bar";

                // The drop is initial minus final. The initial value is recovered from its label
                // by stripping the caption, ':', spaces and "bar". For example, "…: 4.56 bar"
                // becomes "4.56", and with a final pressure of 3.2 the label shows 1.36 bar.
                var LBL_DesPressMediaText = LBL_DesPressInicial.Text;
                LBL_DesPressMediaText = LBL_DesPressMediaText.Replace(Termos.PressaoInicial(), "");
                LBL_DesPressMediaText = LBL_DesPressMediaText.Replace(":", "");
                LBL_DesPressMediaText = LBL_DesPressMediaText.Replace(" ", "");
                LBL_DesPressMediaText = LBL_DesPressMediaText.Replace("bar", "");

                var LBL_DesPressMediaInicial = mathm.SafeConversionStringToFloat(LBL_DesPressMediaText);

                var LBL_DesPressMediaValue = LBL_DesPressMediaInicial - pressaoFinal;
                // Rounding to two places keeps float noise such as 1.3599999 off the label, which
                // then shows 1.36.
                LBL_DesPressMediaValue = (float)Math.Round(LBL_DesPressMediaValue, 2);

                LBL_DesPressMedia.Text = Termos.PressaoDiferenca() + " " + LBL_DesPressMediaValue.ToString() + " bar";
            }

            var queuesData = new[] { Graph.CorrentData, Graph.RotacaoData, Graph.PressaoData };
            var queusLabels = new[] { Termos.Corrente() + " (A)", Termos.Rotacao() + " (X1000)", Termos.Pressão() + " (bar)" };
            Graph.chartUpdate(CHART_Desp, queuesData, queusLabels);
        }

        /// <summary>
        /// Handles readings for both dosing panels. The dosing clock waits for pressure in range
        /// and also for any injector reading.
        /// </summary>
        public void UpdateDosagem(
                float pressao = 99999.0f,
                float rotacao = 99999.0f,
                float corrente = 99999.0f,
                float pressArPre = 99999.0f,
                float pressArPos = 99999.0f,
                float injetor = 99999.0f,
                float ValvAr = 99999.0f
            )
        {
            if (pressao != 99999.0f)
            {
                LBL_PressDosAlta.Text = Termos.Pressão() + ": " + pressao.ToString() + " bar";

                GGE_PressDosAlta.Value = pressao;
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());

                Graph.PressaoLastRead = pressao;

                Graph.PressaoLastRead = Graph.PressaoLastRead > 5 ? 5 : Graph.PressaoLastRead;

                // This uses the same range as the performance clock, plus HaveHit30Percent: a
                // pressure of 4.0 that arrives before any injector value does not start the clock.
                if (pressao >= 3.3 && !ClockDosagem.Ticking && HaveHit30Percent && pressao < 15)
                    ClockDosagem.StartCounting();
            }

            if (rotacao != 99999.0f)
            {
                LBL_RotDosAlta.Text = Termos.Rotacao() + ": " + rotacao.ToString();
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());

                Graph.RotacaoLastRead = rotacao;
                Graph.RotacaoLastRead = Graph.RotacaoLastRead > 5 ? 5 : Graph.RotacaoLastRead;
            }

            if (corrente != 99999.0f)
            {
                LBL_CorrDosAlta.Text = Termos.Corrente() + " (A): " + corrente.ToString();
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());

                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }

            if (pressArPre != 99999.0f)
                LBL_PressArPreDosAlta.Text = Termos.PressaoArPre() + ": " + pressArPre.ToString() + " bar";

            if (pressArPos != 99999.0f)
                LBL_PressArPosDosAlta.Text = Termos.PressaoArPos() + ": " + pressArPos.ToString() + " bar";

            if (injetor != 99999.0f)
            {
                LBL_InjDosAlta.Text = Termos.Injetor() + " (%): " + injetor.ToString();
                // Any injector value sets the flag, 0 and 30 alike, and this method only ever sets
                // it to true.
                HaveHit30Percent = true;
            }

            if (ValvAr != 99999.0f)
                LBL_ValvArDosAlta.Text = Termos.ValvulaAr() + " (%): " + ValvAr.ToString();

            // The chart shows current, speed and pressure only; the air, injector and valve values
            // appear on labels alone.
            var queuesData = new[] { Graph.CorrentData, Graph.RotacaoData, Graph.PressaoData };
            var queusLabels = new[] { Termos.Corrente() + " (A)", Termos.Rotacao() + " (X1000)", Termos.Pressão() + " (bar)" };
            Graph.chartUpdate(CHART_DosAlta, queuesData, queusLabels);
        }

        /// <summary>
        /// Drainage readings update their labels; pressure also feeds the gauge, and pressure,
        /// speed and current feed the chart queues. The drainage chart is redrawn on every call.
        /// </summary>
        public void UpdateDrenagem(
            float pressao = 99999.0f,
            float rotacao = 99999.0f,
            float corrente = 99999.0f,
            float pressArPre = 99999.0f,
            float pressArPos = 99999.0f,
            float ValvPurga = 99999.0f,
            float ValvAr = 99999.0f
        )
        {
            if (pressao != 99999.0f)
            {
                LBL_PressDren.Text = Termos.Pressão() + ": " + pressao.ToString() + " bar";

                GGE_PressDren.Value = pressao;
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());

                Graph.PressaoLastRead = pressao;

                Graph.PressaoLastRead = Graph.PressaoLastRead > 5 ? 5 : Graph.PressaoLastRead;
            }

            if (rotacao != 99999.0f)
            {
                LBL_RotDren.Text = Termos.Rotacao() + ": " + rotacao.ToString();
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());

                Graph.RotacaoLastRead = rotacao;
                Graph.RotacaoLastRead = Graph.RotacaoLastRead > 5 ? 5 : Graph.RotacaoLastRead;
            }

            if (corrente != 99999.0f)
            {
                LBL_CorrDren.Text = Termos.Corrente() + " (A): " + corrente.ToString();
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());

                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }

            if (pressArPre != 99999.0f)
                LBL_PressArPreDren.Text = Termos.PressaoArPre() + ": " + pressArPre.ToString() + " bar";

            if (pressArPos != 99999.0f)
                LBL_PressArPosDren.Text = Termos.PressaoArPos() + ": " + pressArPos.ToString() + " bar";

            // The purge valve value, like the air values, has a label only and is not charted.
            if (ValvPurga != 99999.0f)
                LBL_ValvPurgaDren.Text = Termos.VAlvulaPurga() + " (%): " + ValvPurga.ToString();

            if (ValvAr != 99999.0f)
                LBL_ValvArDren.Text = Termos.ValvulaAr() + " (%): " + ValvAr.ToString();

            var queuesData = new[] { Graph.CorrentData, Graph.RotacaoData, Graph.PressaoData };
            var queusLabels = new[] { Termos.Corrente() + " (A)", Termos.Rotacao() + " (X1000)", Termos.Pressão() + " (bar)" };
            Graph.chartUpdate(CHART_Dren, queuesData, queusLabels);
        }

    }
}
