/*
 * Scans the PC's serial ports one at a time for a device that sends the text "AD41", and hands
 * back the matching port name in _SerialPortSelect with DialogResult set to OK. A click on the
 * search button opens the first port and enables a one-second timer. Each tick then either
 * finishes the search, opens the next port or reports failure. Received bytes arrive on the serial
 * thread and are passed to the UI thread, which appends them to a shared buffer and checks it for
 * the marker. A null Portas_Reconhecidas means no scan is running, and contPortasReconhecidas is
 * the index of the next port to open.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using System.ComponentModel;
using System.IO.Ports;
using System.Drawing;
using System.Threading;
using System.Media;
using System.Security;

namespace PumpConection
{
    public class FormConeAutom : Form
    {

        // Baud Rate
        String _BaudRate = "9600";

        // Data Bits
        String _DataBits = "8";

        // Paridade
        Parity _Paridade = Parity.None;

        // StopBits
        StopBits _StopBits = StopBits.One;

        // HandShake
        Handshake _HandShake = Handshake.None;

        // BufferSize
        int _BufferSize = 16384;

        //contador de Portas reconhecidas
        int contPortasReconhecidas = 0;

        //Numero de tentativas feitas para reconhecimento
        int nDeTentativas = 0;

        //Indica que a comunicação foi desenvolvida com sucesso
        bool isPumpFind = false;

        /// <summary>
        /// Holds all text received so far; it is appended to on the UI thread and searched for the
        /// marker after each read.
        /// </summary>
        string strBuffer = "";

        //Indica que uma procura está em andamento
        bool areInTest = false;

        private Button BTN_Procurar;
        private Button BTN_SemPump;
        private Label LBL_Feedback;
        private System.Windows.Forms.Timer timerSearchDelay;
        private Label LBL_Instrucoes;
        private PictureBox pictureBox3;
        private IContainer components = null;

        /// <summary>
        /// One SerialPort object is reused for every port tried, and it is also the lock shared by
        /// reading, configuring and closing.
        /// </summary>
        SerialPort SerialComPort = new SerialPort();

        //contem as portas COM reconhecidas pelo PC
        private string[] Portas_Reconhecidas;

        /// <summary>
        /// Set to the open port's name only when the marker was seen; otherwise it stays empty.
        /// </summary>
        public String _SerialPortSelect = "";

        public FormConeAutom()
        {
            InitializeComponent();

            StartPosition = FormStartPosition.CenterScreen; ;//Exibir sempre centralizado
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MinimizeBox = false;
            ControlBox = false;
            MaximizeBox = false;

            String LanguageSettings = (String)Properties.Settings.Default["Language"];
            this.Text = Traducao.Termos.ConexaoAutomatica();

            // A stored language of "NULL" shows the language dialog and restarts the application,
            // so the rest of the constructor does not run on that path.
            if (LanguageSettings == "NULL")
            {
                FormLingua f = new FormLingua();
                f.ShowDialog();
                f = null;
                Application.Restart();
                Environment.Exit(1);
            }
            // Read again after the dialog may have changed it; PTBR texts are the form's own, so
            // only other languages are translated.
            LanguageSettings = (String)Properties.Settings.Default["Language"];
            if (LanguageSettings != "PTBR")
            {
                Traducao.TranslateForm(this.FindForm().Controls, this.FindForm().Name, LanguageSettings);
            }
        }

        /// <summary>
        /// Runs on the serial port's own thread, so the read is marshalled to the UI thread with
        /// Invoke; any exception from Invoke is ignored.
        /// </summary>
        private void SerialComPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Once the marker is found, further data is dropped so the flag the timer reads stays
            // set.
            if (isPumpFind) return;

            FuncDelegate ExecDelegada = new FuncDelegate(Comunicacao_Delegada);
            try
            {
                Invoke(ExecDelegada);
            }
            catch
            {

            }
        }

        private void Comunicacao_Delegada()
        {
            lock (SerialComPort)
            {
                // Reading into a char array decodes the bytes with the port's Encoding, which
                // defaults to ASCII.
                char[] bufferHexa = new char[SerialComPort.BytesToRead];

                SerialComPort.Read(bufferHexa, 0, bufferHexa.Length);

                for (int i = 0; i < bufferHexa.Length; i++)
                    strBuffer += char.ToString(bufferHexa[i]);

                // The check covers the whole buffer, so "AD" in one event followed by "41" in the
                // next still matches.
                isPumpFind = strBuffer.Contains("AD41");
            }
        }

        /// <summary>
        /// Called from a timer tick once the flag is set. The timer is disabled first so no further
        /// tick runs, and the close is joined so the port is shut before its name is stored and the
        /// form closes.
        /// </summary>
        private void Pump_Find()
        {

            LBL_Feedback.Text = Traducao.Termos.Configurando();

            Thread timerWait = new Thread(safeSerialClose);

            timerSearchDelay.Enabled = false;

            timerWait.Start();

            //aguarda timer finalizar
            timerWait.Join();

            _SerialPortSelect = SerialComPort.PortName;

            this.DialogResult = DialogResult.OK;

            LBL_Feedback.Text = Traducao.Termos.ComunicacaoEstabelecida();

            System.Windows.Forms.MessageBox.Show(Traducao.Termos.PumpEncontrado());
            System.Media.SystemSounds.Exclamation.Play();


            Close();
        }

        /// <summary>
        /// Define automaticamente a porta COM
        /// </summary>
        private void SerialSetCOMPort()
        {
            // Set before the early return, so the no-pump button stays blocked even when a second
            // click finds a scan already running.
            areInTest = true;

            // A non-null list means a scan is under way, so another click does not restart it.
            if (Portas_Reconhecidas != null)
                return;

            //using -> using System.IO.Ports.SerialPort
            Portas_Reconhecidas = SerialPort.GetPortNames();

            if (Portas_Reconhecidas.Length != 0)
            {
                BTN_Procurar.Text = Traducao.Termos.Procurando();

                // Example: with ports COM1, COM3 and COM4, this opens COM1 and leaves the index at
                // 1. Ticks then open COM3 and COM4, and the fourth tick finds index 3 equal to
                // Length and calls NoPumpFind.
                SetPortConfig(Portas_Reconhecidas[contPortasReconhecidas]);

                UpdateScreen();

                contPortasReconhecidas++;
            }
            else
            {
                LBL_Feedback.Text = Traducao.Termos.SemPortasLocalizadas();

                Portas_Reconhecidas = null;

                NoPumpFind();
            }
        }

        private void SetPortConfig(string _Port)
        {
            // SerialPort.PortName cannot be changed while the port is open, so the previous port
            // is closed first.
            safeSerialClose();//normalmente ele fecha aqui

            lock (SerialComPort)
            {
                SerialComPort.PortName = _Port;
                SerialComPort.DataReceived += new SerialDataReceivedEventHandler(SerialComPort_DataReceived);

                SerialComPort.BaudRate = int.Parse(_BaudRate);
                SerialComPort.Parity = _Paridade;
                SerialComPort.DataBits = int.Parse(_DataBits);
                SerialComPort.StopBits = _StopBits;
                SerialComPort.Handshake = _HandShake;

                SerialComPort.WriteBufferSize = _BufferSize;
                try
                {
                    // A port that is busy or missing fails here silently.
                    SerialComPort.Open();
                }
                catch
                {
                }
                // A port that cannot be opened gets its wait too, so the search goes on to the
                // next port.
                timerSearchDelay.Enabled = true;
            }
        }

        /// <summary>
        /// Called directly and also on short-lived threads that the caller joins; an already closed
        /// port returns at once without taking the lock.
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

        private void BTN_Procurar_Click(object sender, EventArgs e)
        {
            SerialSetCOMPort();//Inicia o processo de conectar
        }

        private void BTN_SemPump_Click(object sender, EventArgs e)
        {
            // Ignored while a search runs; otherwise the form closes with _SerialPortSelect still
            // empty.
            if (areInTest)
                return;

            Thread timerWait = new Thread(safeSerialClose);

            timerWait.Start();

            //aguarda timer finalizar
            timerWait.Join();

            Close();
        }

        //Nenhma Bomba detectada
        private void NoPumpFind()
        {
            timerSearchDelay.Enabled = false;

            Portas_Reconhecidas = null;

            contPortasReconhecidas = 0;

            areInTest = false;

            nDeTentativas++;

            SystemSounds.Beep.Play();

            LBL_Feedback.Text = Traducao.Termos.PumpNaoEncontrado();
            BTN_Procurar.Text = Traducao.Termos.ProcurarNovamente();
            LBL_Instrucoes.Text = Traducao.Termos.DesligueLiguePump();

            MessageBox.Show(Traducao.Termos.PumpNaoEncontrado());
            // The default button is No. Yes shows four instruction boxes in turn and then starts a
            // new scan at once.
            if (MessageBox.Show(Traducao.Termos.DesejaAjudaConexao(), "Fechar", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                MessageBox.Show(Traducao.Termos.DesligueLiguePump());
                MessageBox.Show(Traducao.Termos.TroqueUSB());
                MessageBox.Show(Traducao.Termos.VerifiqueUSB());
                MessageBox.Show(Traducao.Termos.LigueOPump());

                timerSearchDelay.Enabled = true;

                this.SerialSetCOMPort();
            }
        }

        /// <summary>
        /// Fires once per second while a port is open, so each port gets one interval to send the
        /// marker before the next one is tried.
        /// </summary>
        private void timerSearchDelay_Tick(object sender, EventArgs e)
        {
            Thread timerWait = new Thread(safeSerialClose);


            if (isPumpFind)
                Pump_Find();
            else
            {

                // The index equal to Length means every listed port has had its interval.
                if (Portas_Reconhecidas.Length > contPortasReconhecidas)
                {
                    timerWait.Start();

                    //aguarda timer finalizar
                    timerWait.Join();

                    SetPortConfig(Portas_Reconhecidas[contPortasReconhecidas]);

                    UpdateScreen();

                    contPortasReconhecidas++;
                }
                else
                {
                    NoPumpFind();
                }
            }
        }

        private void UpdateScreen()
        {
            // Called before the index is incremented, so it shows the 1-based number of the port
            // just opened. For example, opening entry 1 of 3 shows 2 and 3.
            LBL_Feedback.Text = Traducao.Termos.ProcurandoNaPorta() + (contPortasReconhecidas + 1).ToString() + " \n " + Traducao.Termos.De() + Portas_Reconhecidas.Length.ToString();
        }

        private delegate void FuncDelegate();

        private void LBL_Feedback_Click(object sender, EventArgs e)
        {

        }

        private void FormConeAutom_Load(object sender, EventArgs e)
        {

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timer interval of 1000 ms set here is the wait per port used by the scan.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormConeAutom));
            BTN_Procurar = new Button();
            BTN_SemPump = new Button();
            LBL_Feedback = new Label();
            timerSearchDelay = new System.Windows.Forms.Timer(components);
            LBL_Instrucoes = new Label();
            pictureBox3 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
            SuspendLayout();
            // 
            // BTN_Procurar
            // 
            BTN_Procurar.BackColor = SystemColors.Control;
            BTN_Procurar.Font = new Font("Microsoft Sans Serif", 16.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BTN_Procurar.Location = new Point(135, 154);
            BTN_Procurar.Margin = new System.Windows.Forms.Padding(4);
            BTN_Procurar.Name = "BTN_Procurar";
            BTN_Procurar.Size = new Size(284, 75);
            BTN_Procurar.TabIndex = 0;
            BTN_Procurar.Tag = "Translate";
            BTN_Procurar.Text = "Procurar Pump";
            BTN_Procurar.UseVisualStyleBackColor = false;
            BTN_Procurar.Click += BTN_Procurar_Click;
            // 
            // BTN_SemPump
            // 
            BTN_SemPump.Location = new Point(135, 236);
            BTN_SemPump.Margin = new System.Windows.Forms.Padding(4);
            BTN_SemPump.Name = "BTN_SemPump";
            BTN_SemPump.Size = new Size(284, 28);
            BTN_SemPump.TabIndex = 1;
            BTN_SemPump.Tag = "Translate";
            BTN_SemPump.Text = "Continuar sem procurar o Pump";
            BTN_SemPump.UseVisualStyleBackColor = true;
            BTN_SemPump.Click += BTN_SemPump_Click;
            // 
            // LBL_Feedback
            // 
            LBL_Feedback.Font = new Font("Microsoft Sans Serif", 16.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LBL_Feedback.Location = new Point(8, 11);
            LBL_Feedback.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            LBL_Feedback.Name = "LBL_Feedback";
            LBL_Feedback.Size = new Size(557, 32);
            LBL_Feedback.TabIndex = 2;
            LBL_Feedback.Tag = "Translate";
            LBL_Feedback.Text = "Procura não iniciada";
            LBL_Feedback.TextAlign = ContentAlignment.MiddleCenter;
            LBL_Feedback.Click += LBL_Feedback_Click;
            // 
            // timerSearchDelay
            // 
            timerSearchDelay.Interval = 1000;
            timerSearchDelay.Tick += timerSearchDelay_Tick;
            // 
            // LBL_Instrucoes
            // 
            LBL_Instrucoes.Location = new Point(4, 92);
            LBL_Instrucoes.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            LBL_Instrucoes.Name = "LBL_Instrucoes";
            LBL_Instrucoes.Size = new Size(561, 32);
            LBL_Instrucoes.TabIndex = 3;
            LBL_Instrucoes.Tag = "Translate";
            LBL_Instrucoes.Text = "Ligue o Pump Tester e conecte-o \r\na uma entrada USB";
            LBL_Instrucoes.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pictureBox3
            // 
            pictureBox3.BackColor = SystemColors.Control;
            pictureBox3.BackgroundImageLayout = ImageLayout.Zoom;
            pictureBox3.Image = (Image)resources.GetObject("pictureBox3.Image");
            pictureBox3.Location = new Point(427, 203);
            pictureBox3.Margin = new System.Windows.Forms.Padding(4);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new Size(139, 53);
            pictureBox3.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox3.TabIndex = 15;
            pictureBox3.TabStop = false;
            // 
            // FormConeAutom
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(575, 267);
            Controls.Add(LBL_Instrucoes);
            Controls.Add(LBL_Feedback);
            Controls.Add(BTN_SemPump);
            Controls.Add(BTN_Procurar);
            Controls.Add(pictureBox3);
            Margin = new System.Windows.Forms.Padding(4);
            Name = "FormConeAutom";
            Text = "Conexão Automática";
            Load += FormConeAutom_Load;
            ((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
            ResumeLayout(false);

        }
    }
}
