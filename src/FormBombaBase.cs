/*
 * Hosts the serial link and test flow for pump screens built in code. A test button stores its
 * command byte, parser and callbacks. Start empties the readings, runs the start callback and
 * report flag, then writes the byte. Incoming bytes reach the UI thread, are buffered until a
 * frame ends in ']', and are split for the parser; "FIM" or Finalizar ends the test and shows any
 * verdict. A separate toggle opens a report from client data and later asks the subclass to
 * generate it.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;

namespace PumpConection
{
    /// <summary>
    /// Serial link, test buttons and report shared by the pump screens that have no designer of
    /// their own. A screen adds one button per test with AdicionarTeste and a label per reading
    /// with Leitura; its Update members show what its Testes class hands them, and
    /// GerarRelatorio names its pump's report.
    /// </summary>
    public abstract class FormBombaBase : Form
    {
        /// <summary>
        /// Signature every parser must match: it receives the pieces of one complete frame.
        /// </summary>
        protected delegate void FuncDelegateTeste(string[] comunicData);

        private delegate void FuncDelegate();

        SerialPort SerialComPort = new SerialPort();
        /// <summary>
        /// Holds partial text across DataReceived events until a whole frame or FIM arrives. It is
        /// cleared at each Start and after each handled frame.
        /// </summary>
        StringBuilder SerialBuffer = new StringBuilder("");
        /// <summary>
        /// This field and the ones down to MsgTesteAtual describe the selected test, and a test
        /// button click replaces them together.
        /// </summary>
        FuncDelegateTeste DelegadoDeTeste;
        Action InicioDoTeste, MarcarTeste;
        Func<bool> VereditoDoTeste;
        /// <summary>
        /// True between opening a report with the client form and generating it; it decides what
        /// the report button does next.
        /// </summary>
        bool querRelatorio = false;
        private protected GeradorDeRelatorioFeira myRelatorio = new GeradorDeRelatorioFeira();
        byte MsgTesteAtual;
        /// <summary>
        /// Set at Start and cleared in TestEnd. While true, test selection and disconnecting are
        /// refused and frames reach the parser.
        /// </summary>
        bool areInTest = false;

        /// <summary>
        /// Filled only by LeiturasDaBomba, so a screen must call it before MostrarBomba.
        /// </summary>
        Label LBL_Pressao, LBL_Corrente, LBL_Rotacao;

        ComboBox CBx_SerialList = new ComboBox { Name = "CBx_SerialList", Width = 160 };
        Button BTN_SerialList = new Button { Name = "BTN_SerialList", Text = "Listar Serial", Width = 110 };
        Button BTN_Conction = new Button { Name = "BTN_Conction", Text = "Conectar", Width = 110 };
        /// <summary>
        /// Disabled until a test button is clicked, which ensures InicioDoTeste is set before Start
        /// can run.
        /// </summary>
        Button BTN_TesteStartStop = new Button { Name = "BTN_TesteStartStop", Text = "Iniciar", Width = 110, Enabled = false };
        Button BTN_Ger_Relatorio = new Button { Name = "BTN_Ger_Relatorio", Text = "Iniciar Relatório", Width = 140 };
        Label LBL_TesteAtual = new Label { AutoSize = true, Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold) };
        FlowLayoutPanel PNL_Botoes = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 220, FlowDirection = FlowDirection.TopDown };
        FlowLayoutPanel PNL_Leituras = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };

        public FormBombaBase()
        {
            Text = "PumpConection";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(800, 520);
            FlowLayoutPanel conexao = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
            conexao.Controls.AddRange(new Control[] { CBx_SerialList, BTN_SerialList, BTN_Conction, BTN_TesteStartStop, BTN_Ger_Relatorio });
            PNL_Leituras.Controls.Add(LBL_TesteAtual);
            Controls.Add(PNL_Leituras);
            Controls.Add(PNL_Botoes);
            Controls.Add(conexao);

            BTN_SerialList.Click += (sender, e) => SerialSetCOMPort();
            BTN_Conction.Click += BTN_Conction_Click;
            BTN_TesteStartStop.Click += BTN_TesteStartStop_Click;
            // One button toggles the report: the first click opens the client form, and the next
            // click generates the report.
            BTN_Ger_Relatorio.Click += (sender, e) => { if (querRelatorio) Relatorio(); else Set_Relatorio(); };
            FormClosing += (sender, e) => safeSerialClose();
            SerialSetCOMPort();
        }

        /// <summary>
        /// One button per test: it selects the command sent at Start, the parser method the
        /// frames go to while the test runs, what is reset before it starts, the report flag
        /// marcar sets as it starts and the rule veredito whose verdict is shown at its end.
        /// </summary>
        protected void AdicionarTeste(string nome, char codigo, FuncDelegateTeste teste, Action inicio, Action marcar = null, Func<bool> veredito = null)
        {
            Button botao = new Button { Name = nome, Text = nome, Width = 200, Height = 36 };
            botao.Click += (sender, e) =>
            {
                // Switching tests mid-run is refused, since that would replace the parser and
                // verdict in use.
                if (areInTest)
                {
                    MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                    return;
                }
                // The char code is narrowed to the single byte written as the start command.
                MsgTesteAtual = (byte)codigo;
                DelegadoDeTeste = teste;
                InicioDoTeste = inicio;
                MarcarTeste = marcar;
                VereditoDoTeste = veredito;
                LBL_TesteAtual.Text = nome;
                BTN_TesteStartStop.Enabled = true;
            };
            PNL_Botoes.Controls.Add(botao);
        }

        /// <summary>
        /// The pump's report: GeradorDeRelatorioFeira's GerarRelatorio for this pump.
        /// </summary>
        protected abstract void GerarRelatorio();

        /// <summary>
        /// The quantity the operator measured, typed in DialogInsertData (0 if cancelled).
        /// </summary>
        protected static float ValorInjetado()
        {
            // The dialog is disposed after reading, and its int result is widened to float.
            using (DialogInsertData dialogo = new DialogInsertData())
                return dialogo.ShowDialog() == DialogResult.OK ? dialogo.ValorRetornado : 0;
        }

        protected Label Leitura(string nome)
        {
            // Labels stack in creation order below the title, since the panel flows top-down.
            Label leitura = new Label { Name = nome, AutoSize = true, Font = new Font("Microsoft Sans Serif", 12F) };
            PNL_Leituras.Controls.Add(leitura);
            return leitura;
        }

        /// <summary>
        /// The label named nome, added the first time it is asked for.
        /// </summary>
        protected Label LeituraPorNome(string nome)
        {
            // Searches only the panel's direct children. A hit is cast to Label, so the name must
            // belong to a Label.
            Control[] achados = PNL_Leituras.Controls.Find(nome, false);
            return achados.Length != 0 ? (Label)achados[0] : Leitura(nome);
        }

        /// <summary>
        /// Adds the pump's pressure, current and rotation labels that MostrarBomba fills.
        /// </summary>
        protected void LeiturasDaBomba()
        {
            LBL_Pressao = Leitura("LBL_Pressao");
            LBL_Corrente = Leitura("LBL_Corrente");
            LBL_Rotacao = Leitura("LBL_Rotacao");
        }

        protected void MostrarBomba(float pressao, float corrente, float rotacao)
        {
            Mostrar(LBL_Pressao, Traducao.Termos.PressaoBar(), pressao);
            Mostrar(LBL_Corrente, Traducao.Termos.CorrenteA(), corrente);
            Mostrar(LBL_Rotacao, Traducao.Termos.RotacaoDoisPontos(), rotacao);
        }

        /// <summary>
        /// 9999 means the parser has no new value: the label keeps the one it shows.
        /// </summary>
        protected static void Mostrar(Label leitura, string texto, float valor)
        {
            // Values print with invariant culture, so 2.5 shows as "2.5" whatever the system
            // locale.
            if (valor != 9999)
                leitura.Text = texto + valor.ToString(CultureInfo.InvariantCulture);
        }

        private void SerialSetCOMPort()
        {
            // Left alone while connected, so the selection keeps naming the open port.
            if (SerialComPort.IsOpen) return;
            CBx_SerialList.Items.Clear();
            CBx_SerialList.Items.AddRange(SerialPort.GetPortNames());
            // Picks the first listed port; with none listed, nothing is selected.
            if (CBx_SerialList.Items.Count != 0) CBx_SerialList.SelectedIndex = 0;
        }

        public void SetSerialPort(string commPort)
        {
            SerialSetCOMPort();
            CBx_SerialList.SelectedItem = commPort;
        }

        public void StartSerialCOM()
        {
            if (CBx_SerialList.Text == "") return;
            try
            {
                // The same lock guards closing and reading, so opening, closing and reading never
                // overlap.
                lock (SerialComPort)
                {
                    SerialComPort.PortName = CBx_SerialList.Text;
                    SerialComPort.BaudRate = 9600;
                    // Removing before adding keeps exactly one handler after repeated connects.
                    SerialComPort.DataReceived -= SerialComPort_DataReceived;
                    SerialComPort.DataReceived += SerialComPort_DataReceived;
                    SerialComPort.Open();
                }
                // Reached only when Open succeeds. A failure jumps to the message and leaves the
                // button text as it was.
                BTN_Conction.Text = Traducao.Termos.Desconectar();
            }
            catch
            {
                MessageBox.Show(Traducao.Termos.ErroAbrirPorta());
            }
        }

        private void BTN_Conction_Click(object sender, EventArgs e)
        {
            // While a test runs, a click on a connected port does nothing.
            if (!SerialComPort.IsOpen)
                StartSerialCOM();
            else if (!areInTest)
            {
                safeSerialClose();
                BTN_Conction.Text = Traducao.Termos.Conectar();
            }
        }

        private void safeSerialClose()
        {
            lock (SerialComPort)
            {
                // This also runs from FormClosing, so closing the window releases the port.
                if (SerialComPort.IsOpen) SerialComPort.Close();
            }
        }

        private void BTN_TesteStartStop_Click(object sender, EventArgs e)
        {
            if (!SerialComPort.IsOpen) return;
            if (areInTest)
            {
                // Stopping sends the Finalizar byte and ends locally at once, without waiting for
                // FIM.
                SerialComPort.Write(new byte[] { (byte)MsgsTeste.Finalizar }, 0, 1);
                TestEnd();
                return;
            }
            SerialBuffer.Clear();
            // Every reading label is emptied except the title naming the selected test.
            foreach (Control leitura in PNL_Leituras.Controls)
                if (leitura != LBL_TesteAtual) leitura.Text = "";
            // The start callback and the report flag run before the command byte goes out. Tests
            // without marcar skip the flag, and the flag is set whether or not a report is open.
            InicioDoTeste();
            MarcarTeste?.Invoke();
            SerialComPort.Write(new byte[] { MsgTesteAtual }, 0, 1);
            areInTest = true;
            BTN_TesteStartStop.Text = Traducao.Termos.Finalizar();
        }

        private void TestEnd()
        {
            areInTest = false;
            BTN_TesteStartStop.Text = Traducao.Termos.Iniciar();
            // Tests registered without veredito end with no result dialog.
            if (VereditoDoTeste == null) return;
            using (TesteAprovadoReprovado resultado = new TesteAprovadoReprovado())
            {
                // The verdict is evaluated here, so any dialog it opens, such as ValorInjetado,
                // appears before the pass/fail form.
                resultado.AprovadoReprovado(VereditoDoTeste());
                resultado.ShowDialog();
            }
        }

        /// <summary>
        /// The client's data start a new report; the tests run after it are marked in it.
        /// </summary>
        private void Set_Relatorio()
        {
            using (FormCadastroCliente cadastro = new FormCadastroCliente())
            {
                // The screen title, such as "Bluetec", is offered as the tested system. Cancelling
                // the form leaves the report state and button as they were.
                cadastro.Sistema_Sugerido = Text;
                if (cadastro.ShowDialog() != DialogResult.OK) return;
                querRelatorio = true;
                myRelatorio.Clean_Rel();
                myRelatorio.Nome_Cliente = cadastro.Nome_Cliente;
                myRelatorio.Nome_Tecnico = cadastro.Nome_Tecnico;
                myRelatorio.Bomba = cadastro.Sistema_Testado;
                myRelatorio.FalhaAlegada = cadastro.Falha_Alegada;
                myRelatorio.InicioTeste = cadastro.Hora_Inicio;
                myRelatorio.Ordem = cadastro.Ordem;
                myRelatorio.Placa = cadastro.Placa;
                myRelatorio.Peca = cadastro.Peca;
                myRelatorio.Serial = cadastro.SerialPump;
                MessageBox.Show(Traducao.Termos.AvisoRealizeTestesRelatorio());
                BTN_Ger_Relatorio.Text = Traducao.Termos.FinalizarRelatorio();
            }
        }

        private void Relatorio()
        {
            // Cleared first, so the next click opens a fresh client form.
            querRelatorio = false;
            GerarRelatorio();
            BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();
            MessageBox.Show(Traducao.Termos.RelatorioGeradoSucesso());
        }

        private void SerialComPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // DataReceived fires off the UI thread, and BeginInvoke queues the read onto that
                // thread. The empty catch drops the event if BeginInvoke throws, as it does once
                // the window handle is gone.
                BeginInvoke(new FuncDelegate(Comunicacao_Delegada));
            }
            catch { }
        }

        /// <summary>
        /// Frames are kept until one ends in ']', split on '[' and handed to the running test;
        /// "FIM" ends it.
        /// </summary>
        private void Comunicacao_Delegada()
        {
            lock (SerialComPort)
            {
                // A queued call can run after the port has closed; it then returns without
                // reading.
                if (!SerialComPort.IsOpen) return;
                byte[] dados = new byte[SerialComPort.BytesToRead];
                SerialComPort.Read(dados, 0, dados.Length);
                // ISO-8859-1 maps each byte to one char, so a frame split across reads joins back
                // unchanged.
                SerialBuffer.Append(Encoding.GetEncoding("ISO-8859-1").GetString(dados));
            }
            string texto = SerialBuffer.ToString();
            // FIM anywhere in the buffer ends the test, even mid-frame. Outside a test, it stays
            // in the buffer.
            if (texto.Contains("FIM") && areInTest)
            {
                SerialBuffer.Clear();
                TestEnd();
                return;
            }
            // Example: "[P2.5" waits here. After "][C1.0]" arrives, the buffer "[P2.5][C1.0]"
            // splits into "P2.5]" and "C1.0]", each keeping its closing bracket.
            if (!texto.EndsWith("]")) return;
            SerialBuffer.Clear();
            // A complete frame that arrives outside a test is dropped with the buffer.
            if (areInTest)
                DelegadoDeTeste(texto.Split(new[] { '[' }, StringSplitOptions.RemoveEmptyEntries));
        }
    }
}
