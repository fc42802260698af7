/*
 * Runs a Windows Forms test-bench screen that talks to a device over a serial port. The
 * constructor translates and lays out the controls, lists the available ports and wires the test
 * delegate. Conection and SetPortConfig open and close the port. When bytes arrive,
 * SerialComPort_DataReceived hands work to the UI thread, where Comunicacao_Delegada reads the
 * port under a lock and parses the data in one of three ways chosen by InfoAtual. Valid frames
 * mark the link as communicating and may be split and passed to DelegadoDeTeste, and "FIM" during
 * a test calls TestEnd. SerialComPort itself is the lock shared by reading, configuring, opening
 * and closing, and the BTN_Conction text set by btnConectar is the state that Conection reads.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading;
using MigraDoc.Rendering;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using System.Text;
using System.Drawing;
using System.Linq;
using System.Numerics;
using System.Globalization;

namespace PumpConection
{
    public partial class FormVW380 : Form
    {
        Color OriginalColor;
        /// <summary>
        /// Bound to Comunicacao_Delegada in the constructor; SerialComPort_DataReceived passes it
        /// to BeginInvoke so that all parsing runs on the UI thread.
        /// </summary>
        FuncDelegate Delegado;
        /// <summary>
        /// Receives the split fields of each accepted frame; it starts as testes.EscorvaDaBomba and
        /// is called from every branch of Comunicacao_Delegada.
        /// </summary>
        FuncDelegateTeste DelegadoDeTeste;
        const char MgsTesteFinalizar = 'y';
        const char MgsTesteDenox11MANDosagemBaixa = 'y';
        const char MgsTesteDenox11MANFalha = '*';
        private Panel PNLTesteAtual;

        private SerialPort SerialComPort = new SerialPort();

        /// <summary>
        /// The '|' byte at which the Identificacao branch cuts the raw read into groups before any
        /// text conversion.
        /// </summary>
        const int PipeAscIIValue = 0x7c;
        public string SerialPortSelect = "AAA";

        /// <summary>
        /// Port settings are kept here and applied only by SetPortConfig, which parses BaudRate and
        /// DataBits with Int32.Parse; a parse failure there is swallowed and leaves the later
        /// settings unapplied.
        /// </summary>
        string BaudRate = "9600";
        string DataBits = "8";
        Parity Paridade = Parity.None;
        StopBits StopBits = StopBits.One;
        Handshake HandShake = Handshake.None;
        /// <summary>
        /// Applied to WriteBufferSize only; the read buffer keeps the port's own size.
        /// </summary>
        int BufferSize = 2048;
        byte MsgTesteAtual = 0xA3;
        TestesLorveniaVW380 testes = new TestesLorveniaVW380();
        string TesteAtual = "BTN_TesteEscorvaBomba";
        /// <summary>
        /// Selects the parse path in Comunicacao_Delegada: "VW380Identificacao" and "VW380Sensores"
        /// have their own branches, and every other value, including this starting one, falls to
        /// the buffered text branch.
        /// </summary>
        string InfoAtual = "VW380Escorva";
        string TipoInjetor = "";
        string codigoTeste = "";
        string tipoInjetor = "";
        float valorLido = 0;
        /// <summary>
        /// Gates TestEnd and most DelegadoDeTeste calls; the Sensores branch, and the text branch
        /// when InfoAtual is "VW380Falhas", still pass valid frames while this is false.
        /// </summary>
        bool areInTest = false;
        private bool querRelatorio = false;
        GeradorDeRelatorioFeira myRelatorio = new GeradorDeRelatorioFeira();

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
        /// <summary>
        /// Set true, with SerialTolerancia reset to 0, on each accepted frame, and set false when a
        /// read yields no valid frame.
        /// </summary>
        private bool IsComunicating = false;
        private int SerialTolerancia = 0;
        private bool ComAviso = false;
        GraphControl Graph = new GraphControl();
        /// <summary>
        /// Holds text across DataReceived events for the text branch only; it is replaced with an
        /// empty builder once a frame ending in ']' has been split.
        /// </summary>
        StringBuilder SerialBuffer=new StringBuilder("");

        private TestTimer ClockDosagem = new TestTimer();

        public FormVW380()
        {
            InitializeComponent();

            // Only the UI thread gets the invariant culture, which covers Comunicacao_Delegada
            // because BeginInvoke runs it on this thread.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.InvariantCulture;

            this.StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MinimizeBox = false;
            MaximizeBox = false;

            // Fills the port combo before anything can open the port, since SerialSetCOMPort
            // returns early on an open port.
            SerialSetCOMPort();
            OriginalColor = BTN_TesteCircAr.BackColor;

            ControlBox = true;
            // FindForm on a Form returns the form itself, so this translates the form's own
            // controls; the explicit Text assignments below run later and override whatever this
            // sets.
            Traducao.TranslateForm(FindForm().Controls, FindForm().Name, "en");

            // The dosage clock drives prgBarDosagem and lblTimerDosagem on a 500 ms interval; both
            // progress bars share the maximum of 240.
            ClockDosagem.Slider = prgBarDosagem;
            ClockDosagem.MsInterval = 500;
            ClockDosagem.TimeLabel = lblTimerDosagem;
            prgBarDosagem.Maximum = 240;
            PrBar_Desp.Maximum = 240;

            #region Button's Text
            BTN_TesteIdentif.Visible = false;
            BTN_TesteFalhas.Visible = false;
            BTN_TesteSensor.Visible = false;
            btnCheckCircuitoCentral.Visible = false;
            BTN_TesteVacuo.Visible = false;
            BTN_TestePressurizacao.Visible = false;

            this.BTN_TesteStartStop.Text = Traducao.Termos.Iniciar();
            this.BTN_TesteIdentif.Text = Traducao.Termos.Identificacao().ToUpper();
            this.BTN_TesteFalhas.Text = Traducao.Termos.Falhas().ToUpper();
            this.BTN_TesteEscorvaBomba.Text = Traducao.Termos.EscorvaBomba().ToUpper();
            this.BTN_TesteInjetor.Text = Traducao.Termos.Injetor().ToUpper();
            this.BTN_TesteDesempenho.Text = Traducao.Termos.Desempenho().ToUpper();
            this.BTN_TesteDosagemAlta.Text = Traducao.Termos.Dosagem().ToUpper();
            this.BTN_TesteSensor.Text = Traducao.Termos.Sensores().ToUpper();
            this.btnCheckCircuitoCentral.Text = Traducao.Termos.Calibracao().ToUpper();
            this.BTN_Exit.Text = Traducao.Termos.Voltar().ToUpper();
            this.BTN_Info.Text = Traducao.Termos.Instrucoes();

            // PNL_TesteIdentificacao
            this.lblIdentificacao.Text = Traducao.Termos.Identificacao().ToUpper();
            this.LBL_ECUNum.Text = Traducao.Termos.NumeroHardware();
            this.LBL_ECUSoft.Text = Traducao.Termos.NumSoftware();
            this.LBL_SystemSuplier.Text = Traducao.Termos.NumObjetosRegistroDados();
            this.LBL_HWProdDate.Text = Traducao.Termos.FuelMap();
            this.LBL_HWSerialNum.Text = Traducao.Termos.NumDeCalibracao();
            this.LBL_VIM.Text = Traducao.Termos.NumCertificacao();
            this.LBL_HWAssyNum.Text = Traducao.Termos.SoftwareUniControle();
            this.lblInstrucoes.Text = Traducao.Termos.LeiaAsInstrucoes();
            //PNL_ConecStatus
            this.BTN_Conction.Text = Traducao.Termos.Conectar();
            this.BTN_SerialList.Text = Traducao.Termos.ListarSerial();
            this.LBL_ConecStatus.Text = Traducao.Termos.SemComunicacao();
            this.LBL_Corrente.Text = Traducao.Termos.Corrente();


            //PNL_TesteFalhas
            this.LBL_StaticFalhas.Text = Traducao.Termos.Falhas().ToUpper();
            label12.Text = Traducao.Termos.LeiaAsInstrucoes();
            this.BTN_LerFalhas.Text = Traducao.Termos.LerFalhas();
            this.BTN_ApagarFalhas.Text = Traducao.Termos.ApagarFalhas();
            // Headers are set by column index 0 to 4, so the grid must keep at least five columns
            // in this order or the translated headers land on the wrong columns.
            this.dataGridFalhas.Columns[0].HeaderText = Traducao.Termos.Ordem();
            this.dataGridFalhas.Columns[1].HeaderText = Traducao.Termos.DTC();
            this.dataGridFalhas.Columns[2].HeaderText = Traducao.Termos.Status();
            this.dataGridFalhas.Columns[3].HeaderText = Traducao.Termos.Falhas();
            this.dataGridFalhas.Columns[4].HeaderText = Traducao.Termos.Repeticoes();
            //PNL_TesteSensor
            this.label23.Text = Traducao.Termos.Sensores().ToUpper();
            this.label14.Text = Traducao.Termos.LeiaAsInstrucoes();
            this.label15.Text = Traducao.Termos.ParaVariarSensoresPotenciometros();
            this.LBL_TensaoBateria.Text = Traducao.Termos.TempPreDOC();
            this.LBL_TempPosDoc.Text = Traducao.Termos.TempPosDOC();
            this.LBL_TempPosFiltroParticulado.Text = Traducao.Termos.TempPosFiltroParticulado();
            this.LBL_TempPosSRC.Text = Traducao.Termos.TempPosSRC();
            this.LBL_NivelArla.Text = Traducao.Termos.NivelARLADoisPontos();
            this.LBL_TempArla.Text = Traducao.Termos.TempARLADoisPontos();
            this.LBL_IDMF3.Text = Traducao.Termos.IDMF3();
            this.LBL_Falhas.Text = Traducao.Termos.FalhasDoisPontos();
            this.LBL_PressaoArla.Text = Traducao.Termos.PressaoArla();
            this.LBL_RPMBomba.Text = Traducao.Termos.RPMBomba();
            //PNL_TesteDosagemBaixa
            label28.Text = Traducao.Termos.Dosagem().ToUpper();
            LBL_PressDosBaixa.Text = Traducao.Termos.PressaoBar();
            LBL_RotDosBaixa.Text = Traducao.Termos.RotacaoDoisPontos();
            LBL_CorrDosBaixa.Text = Traducao.Termos.CorrenteA();
            this.lblTempDosagem.Visible = false;
            this.lblTempDosagem.Text = Traducao.Termos.TempDosagem();
            label1.Text = Traducao.Termos.LeiaAsInstrucoes();
            //PNL_TesteInjetor
            label31.Text = Traducao.Termos.Injetor().ToUpper();
            LBL_CorrInjetor.Text = Traducao.Termos.CorrenteA();
            label30.Text = Traducao.Termos.LeiaAsInstrucoes();
            //PNL_TesteCheckCircuitoCentral
            this.label16.Text = Traducao.Termos.Calibracao().ToUpper();
            this.lblPressaoCheckCircuitoCentral.Text = Traducao.Termos.PressaoBar();
            this.lblRotacaoCheckCircuitoCentral.Text = Traducao.Termos.RotacaoDoisPontos();
            this.lblCorrenteCheckCircuitoCentral.Text = Traducao.Termos.CorrenteA();
            this.label6.Text = Traducao.Termos.LeiaAsInstrucoes();
            // PNL_TesteDesempenho
            this.label26.Text = Traducao.Termos.Desempenho().ToUpper();
            this.LBL_PressDesp.Text = Traducao.Termos.PressaoBar();
            this.LBL_RotDesp.Text = Traducao.Termos.RotacaoDoisPontos();
            this.LBL_CorrDesp.Text = Traducao.Termos.CorrenteA();
            this.lblTempDesemenho.Visible = false;
            this.lblTempDesemenho.Text = Traducao.Termos.TempDosagem();
            this.label8.Text = Traducao.Termos.LeiaAsInstrucoes();
            // PNL_TesteEscorvaBomba
            this.LBL_TitleEscBomba.Text = Traducao.Termos.EscorvaBomba().ToUpper();
            this.LBL_PressEscBom.Text = Traducao.Termos.PressaoBar();
            this.LBL_RotEscBom.Text = Traducao.Termos.RotacaoDoisPontos();
            this.LBL_CorrEscBom.Text = Traducao.Termos.CorrenteA();
            this.label7.Text = Traducao.Termos.LeiaAsInstrucoes();

            this.BTN_NovoTeste.Text = Traducao.Termos.ValvulaPRV().ToUpper();
            BTN_NovoTeste.Visible = false;
           // PNL_TestePressurizacao
            this.label18.Text = Traducao.Termos.ValvulaPRV();
            this.LBL_PressaoValvPRV.Text = Traducao.Termos.PressaoBar();
            this.LBL_RotacaoPRV.Text = Traducao.Termos.Rotacao();
            this.LBL_CorrentePRV.Text = Traducao.Termos.CorrenteA();
            this.label9.Text = Traducao.Termos.LeiaAsInstrucoes();
            #endregion
            // The pump-priming panel becomes the current panel and is left out of the list below,
            // so it is the only test panel not passed to PanelDeactive; this matches the starting
            // TesteAtual and InfoAtual values.
            PNLSwapper.PNLTesteAtual = (Panel)PNL_TesteEscorvaBomba;
            Panel[] ListPanels = new Panel[]
                                {
                                    (Panel)this.PNL_TesteIdentificacao,
                                    (Panel)this.PNL_TesteDesempenho,
                                    (Panel)this.PNL_TesteDosagemBaixa,
                                    (Panel)this.PNL_TesteFalhas,
                                    (Panel)this.PNL_TesteInjetor,
                                    (Panel)this.PNL_TesteSensor,
                                    (Panel)this.pnlCheckCircAcionamento,
                                    (Panel)this.PNL_TesteVacuo,
                                    (Panel)this.PNL_TestePressurizacao
                                };
            PNLSwapper.PanelDeactive(ListPanels);
            
            Delegado = new FormVW380.FuncDelegate(Comunicacao_Delegada);

            // The initial handler matches the starting InfoAtual; UITeste gives the test object a
            // reference back to this form.
            DelegadoDeTeste = new FormVW380.FuncDelegateTeste(testes.EscorvaDaBomba);
            testes.UITeste = this;

            cleanQueueData();
          
            BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();
        }
        
        private void SerialComPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // DataReceived is raised on a secondary thread, so BeginInvoke queues the parse on the
            // UI thread instead of touching controls here; exceptions, such as a form whose handle
            // does not exist, are swallowed.
            try
            {
                BeginInvoke(Delegado);
            }
            catch { }
        }

        /// <summary>
        /// Reads whatever is waiting on the port and parses it by InfoAtual. A frame is accepted
        /// only if its text contains "ad" in any case and ends with ']'. An accepted frame sets
        /// IsComunicating, zeroes SerialTolerancia and may go to DelegadoDeTeste. During a test,
        /// "FIM" triggers TestEnd, before the delegate when the frame is invalid and after it when
        /// the frame is valid.
        /// </summary>
        private void Comunicacao_Delegada()
        {
           
            if (InfoAtual == "VW380Identificacao")
            {
                byte[] bufferCom;
                string MgsTesteFinalizar_LW =  "FIM";
                try
                {
                    // BytesToRead throws when the port is closed, so a closed port makes the
                    // handler return without changes.
                    bufferCom = new byte[SerialComPort.BytesToRead];
                }
                catch
                {
                    return;
                }
                lock (this.SerialComPort)
                {

                    // Each event's bytes are handled alone in this branch; nothing carries over,
                    // so a frame split across two events fails the checks below and is dropped.
                    this.SerialComPort.Read(bufferCom, 0, bufferCom.Length);
                    List<byte[]> byteArrays = new List<byte[]>();
                    List<byte> currentList = new List<byte>();

                    // Loop through the byte array and create new byte arrays when `|` (0x7C) is found
                    foreach (byte b in bufferCom)
                    {
                        // Consecutive or leading pipes produce empty groups, so group positions
                        // follow pipe positions; for example, "a||b" gives "a", "", "b".
                        if (b == PipeAscIIValue)
                        {
                            // Add the current list of bytes to the list of byte arrays, converted to an array
                            byteArrays.Add(currentList.ToArray());
                            currentList = new List<byte>(); // Start a new list for the next group of bytes
                        }
                        else
                        {
                            currentList.Add(b); // Continue adding bytes to the current list
                        }
                    }

                    // Add the last list if there are remaining bytes
                    if (currentList.Count > 0)
                    {
                        byteArrays.Add(currentList.ToArray());
                    }
                    // At least five groups are needed because group 4 is binary and is converted
                    // to hex; with fewer, the read counts as no communication.
                    if (byteArrays.Count <= 4)
                    {
                        IsComunicating = false;
                        return;
                    }
                    // Group 4 becomes uppercase hex and all other groups become ASCII; inserting
                    // the hex back at index 4 keeps the original group order.
                    string bytes = ByteArrayToHex(byteArrays[4]);

                    List<string> resultList = new List<string>();
                    for (int i = 0; i < byteArrays.Count; i++)
                    {
                        if (i != 4) // Skip index 4, which is already converted
                        {
                            resultList.Add(System.Text.Encoding.ASCII.GetString(byteArrays[i]));
                        }
                    }
                    // Example: groups "[x", "1", "2", "3", {0x01,0xAB}, "ad]" join to
                    // "[x|1|2|3|01AB|ad]".
                    resultList.Insert(4, bytes);

                    string result = string.Join("|", resultList);

                    // Keeps only the text from the first '[' to the first ']' inclusive; without
                    // both, in that order, the read is ignored and IsComunicating is left as it
                    // was.
                    int startIndex = result.IndexOf('[');
                    int endIndex = result.IndexOf(']');
                    if (startIndex != -1 && endIndex != -1 && endIndex > startIndex)
                    {
                        result = result.Substring(startIndex, endIndex - startIndex + 1);
                    }
                    else
                    {
                        return;
                    }

                    bool bufferCom_valid = result.ToLower().Contains(("ad")) &&
                                                 result[result.Length-1] == ']';

                    if (result.ToLower().Contains(MgsTesteFinalizar_LW.ToLower()) && areInTest && !bufferCom_valid)
                    {
                        TestEnd("");
                        return;
                    }

                    if (!bufferCom_valid)
                    {
                        IsComunicating = false;
                        return;
                    }

                    IsComunicating = true;
                    SerialTolerancia = 0;

                    // Fields are split on '|' after trimming, so the first field still starts with
                    // '[' and the last ends with ']'.
                    string[] myValues = result.Split(new Char[] { '|' });

                    if (areInTest && InfoAtual == "VW380Identificacao")
                        DelegadoDeTeste(myValues);

                    if (result.ToLower().Contains(MgsTesteFinalizar_LW.ToLower()) && areInTest)
                    {
                        TestEnd("");
                        return;
                    }
                }
            }
            else if (InfoAtual == "VW380Sensores")
            {
                // This branch treats the read as binary: every byte becomes hex and then ASCII,
                // with non-printable bytes written as decimal digits.
                byte[] bufferCom;
                string delimitadorString = "[";
                string MgsTesteFinalizar_LW =  "FIM";
                try
                {
                    bufferCom = new byte[SerialComPort.BytesToRead];
                }
                catch
                {
                    return;
                }
                string hexResult;
                string asciiResult;
                lock (this.SerialComPort)
                {
                    this.SerialComPort.Read(bufferCom, 0, bufferCom.Length);
                    // Example: bytes 0x5B 0x0A 0x61 0x64 0x5D become "5B0A61645D", then "[10ad]".
                    hexResult = ByteArrayToHexString(bufferCom);
                    asciiResult = ConvertHexToAsciiWithFormatting(hexResult);

                    bool bufferCom_valid = (asciiResult.ToLower().Contains(("ad")) &&
                                                asciiResult.EndsWith("]"));

                    if (asciiResult.ToLower().Contains(MgsTesteFinalizar_LW.ToLower()) && areInTest && !bufferCom_valid)
                    {
                        TestEnd("");
                        return;
                    }

                    if (!bufferCom_valid)
                    {
                        IsComunicating = false;
                        return;
                    }

                    IsComunicating = true;
                    SerialTolerancia = 0;
                    // Splits on '[' and drops empty entries, so "[10ad]" yields the single field
                    // "10ad]".
                    string[] myValues = asciiResult.Split(delimitadorString.ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);

                    // Inside this branch InfoAtual is always "VW380Sensores", so accepted frames
                    // go to the delegate even outside a test.
                    if (areInTest || InfoAtual == "VW380Sensores")
                    {
                        DelegadoDeTeste(myValues);
                    }

                    if (asciiResult.ToLower().Contains(MgsTesteFinalizar_LW.ToLower()) && areInTest)
                        TestEnd("");
                }
            }
            else
            {
                // This text branch reads chars decoded with the port's Encoding and accumulates
                // them in SerialBuffer, so a frame can arrive over several events.
                char[] bufferCom;
                try
                {
                    bufferCom = new char[SerialComPort.BytesToRead];
                }
                catch
                {
                    return;
                }

                string txtvalue = "";
                string[] inputdata = null;
                string delimitadorString = "[";
                string MgsTesteFinalizar_LW = "FIM";
                lock (this.SerialComPort)
                {
                    this.SerialComPort.Read(bufferCom, 0, bufferCom.Length);



                    for (int k = 0; k < bufferCom.Length; k++) txtvalue += char.ToString(bufferCom[k]);
                    SerialBuffer.Append(txtvalue);
                    string dataSerialBuffer = SerialBuffer.ToString();
                    char[] serialbuffer = SerialBuffer.ToString().ToCharArray();
                    // Validity is judged on the whole accumulated buffer, while the "FIM" check
                    // below looks only at the text from this event.
                    bool bufferCom_valid = (dataSerialBuffer.ToLower().Contains(("ad")) &&
                                                dataSerialBuffer.ToLower().Contains("]"));

                    if (txtvalue.ToLower().Contains(MgsTesteFinalizar_LW.ToLower()) && areInTest && !bufferCom_valid)
                    {
                        TestEnd("");
                        return;
                    }

                    // An invalid buffer is kept, not cleared, so later chunks can complete it; for
                    // example, "[ad|1" then "2]" becomes "[ad|12]".
                    if (!bufferCom_valid)
                    {
                        IsComunicating = false;
                        return;
                    }
                    // The validity check guarantees the buffer holds at least "ad" and "]", so
                    // indexing its last character is in range; a buffer not yet ending in ']'
                    // waits for more data.
                    if (serialbuffer[serialbuffer.Length - 1] != ']') return;

                    IsComunicating = true;
                    SerialTolerancia = 0;

                    // Removing spaces affects only the "FIM" check at the end; the fields come
                    // from SerialBuffer and keep their spaces.
                    txtvalue = txtvalue.Replace(" ", "");

                    string valueBuffer = SerialBuffer.ToString();
                    // Example: "[ad|12]" splits on '[' into the single field "ad|12]", and then
                    // the buffer is reset for the next frame.
                    inputdata = valueBuffer.Split(delimitadorString.ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
                    SerialBuffer = new StringBuilder("");


                    if (areInTest || InfoAtual == "VW380Falhas") DelegadoDeTeste(inputdata);


                    if (txtvalue.ToLower().Contains(MgsTesteFinalizar_LW.ToLower()) && areInTest)
                        TestEnd("");

                }
            }
        }


        private string ByteArrayToHex(byte[] byteArray)
        {
            // BitConverter writes "01-AB"; removing the dashes gives uppercase "01AB" with two
            // digits per byte.
            return BitConverter.ToString(byteArray).Replace("-", "");
        }

        public static BigInteger HexToBigInteger(string hexValue)
        {
            // With HexNumber, a leading digit of 8 to F is read as a negative two's-complement
            // value: "FF" gives -1, while "0FF" gives 255.
            return BigInteger.Parse(hexValue, NumberStyles.HexNumber);
        }

        public static string ByteArrayToHexString(byte[] byteArray)
        {
            // Produces the same uppercase two-digits-per-byte text as ByteArrayToHex; an empty
            // array gives an empty string.
            StringBuilder hex = new StringBuilder(byteArray.Length * 2);
            foreach (byte b in byteArray)
            {
                hex.AppendFormat("{0:X2}", b);  // Converts each byte to Hex and appends it
            }
            return hex.ToString();
        }

        /// <summary>
        /// Expects an even-length hex string, as ByteArrayToHexString produces. Decimal values are
        /// appended with no separator, so 0x0A 0x0D becomes "1013" and cannot be told apart from
        /// the printable text "1013".
        /// </summary>
        public static string ConvertHexToAsciiWithFormatting(string hexString)
        {
            StringBuilder asciiResult = new StringBuilder();

            // Converte a string hexadecimal para string ASCII com letras e números, e insere o valor decimal para valores hexadecimais fora da faixa ASCII visível
            for (int i = 0; i < hexString.Length; i += 2)
            {
                string hexPair = hexString.Substring(i, 2);
                int value = Convert.ToInt32(hexPair, 16);

                // Se o valor for entre 32 (início das letras e números) e 126 (fim dos caracteres visíveis), mantenha o caractere ASCII
                if (value >= 32 && value <= 126)
                {
                    asciiResult.Append((char)value);
                }
                else
                {
                    // Caso contrário, insira o valor decimal
                    asciiResult.Append(value);
                }
            }

            return asciiResult.ToString();
        }

        public static string AsciiToHex(string asciiString)
        {
            StringBuilder hexResult = new StringBuilder();

            // Converte cada caractere da string para hexadecimal
            foreach (char c in asciiString)
            {
                // X2 is a minimum width, so chars up to 0xFF give two digits ('A' gives "41"),
                // while a char such as U+20AC gives four ("20AC").
                hexResult.AppendFormat("{0:X2}", (int)c);
            }

            return hexResult.ToString(); // Retorna o resultado em hexadecimal como string
        }

        private void Conection()
        {
            // The close runs on its own thread, but Join makes the UI thread wait for it, so
            // btnConectar(false) runs only after Close returns and no queued parse can run in
            // between.
            Thread myThreadCloseSerial = new Thread(safeSerialClose);
            // The button stays disabled for the whole call, which blocks re-entry through repeated
            // clicks; it is re-enabled even after an error.
            BTN_Conction.Enabled = false;
            try
            {
                // This case covers a closed port while the button still reads "disconnect": the
                // port is reopened with its existing settings, without SetPortConfig, and cycled
                // open, closed and open with the status updated at each step.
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
                    // Settings can be applied only while the port is closed, so configuration
                    // comes before Open; any failure in Open shows the error message and leaves
                    // the status unchanged.
                    SetPortConfig();
                    lock (SerialComPort)
                    {
                        SerialComPort.Open();
                    }
                    btnConectar(true);
                }
                else
                {
                    myThreadCloseSerial.Start();
                    myThreadCloseSerial.Join();
                    btnConectar(false);
                }
            }
            catch
            {
                MessageBox.Show(Traducao.Termos.ErroAbrirPorta());
            }
            BTN_Conction.Enabled = true;
        }

        private void SerialSetCOMPort()
        {
            // The list is not rebuilt while connected, so the selected port name stays the one in
            // use.
            if (SerialComPort.IsOpen) return;
            BTN_SerialList.Enabled = false;
            CBx_SerialList.Items.Clear();
            try
            {
                lock (SerialComPort)
                {
                    string[] SerialList = SerialPort.GetPortNames();
                    for (int i = 0; i < SerialList.Length; i++) CBx_SerialList.Items.Add(SerialList[i]);

                    if (SerialList.Length != 0)
                        CBx_SerialList.SelectedIndex = 0;
                    else
                    {

                        // With no ports found, a placeholder is added and selected, so the combo
                        // is never empty and a later Open on that name fails into the error
                        // message.
                        CBx_SerialList.Items.Add("<--->");
                        CBx_SerialList.SelectedIndex = 0;
                    }
                }
            }
            catch { }
            BTN_SerialList.Enabled = true;
        }

        public void StartSerialCOM()
        {
            // An empty combo text means there is no port to open.
            if (CBx_SerialList.Text == "") return;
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
        /// Refreshes the list, then selects each entry in turn until its text equals commPort; if
        /// none matches, the last entry stays selected, so ["COM1","COM3"] with "COM5" leaves COM3.
        /// </summary>
        public void SetSerialPort(string commPort)
        {
            SerialSetCOMPort();
            for (int i = 0; i < CBx_SerialList.Items.Count; i++)
            {
                CBx_SerialList.SelectedIndex = i;
                if (CBx_SerialList.Text == commPort) return;
            }
        }

        private void SetPortConfig()
        {
            lock (SerialComPort)
            {
                try
                {
                    SerialPortSelect = CBx_SerialList.Text;
                    SerialComPort.PortName = SerialPortSelect;
                    // Removing and then adding the same handler keeps exactly one subscription
                    // however many times this runs, so each DataReceived queues one parse.
                    SerialComPort.DataReceived -= new SerialDataReceivedEventHandler(SerialComPort_DataReceived);
                    SerialComPort.DataReceived += new SerialDataReceivedEventHandler(SerialComPort_DataReceived);
                    // Each property is set in order inside one try, so the first failure, for
                    // example a non-numeric BaudRate, skips every setting after it without any
                    // message.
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
        /// Runs on the worker thread started by Conection; an already closed port is left alone and
        /// Close errors are swallowed.
        /// </summary>
        private void safeSerialClose()
        {
            if (!SerialComPort.IsOpen) return;
            lock (SerialComPort)
            {
                try
                {
                    SerialComPort.Close();
                }
                catch { }
            }
        }

        /// <summary>
        /// Besides the status label and color, this sets BTN_Conction.Text, which Conection
        /// compares with Desconectar() to decide whether to open, reopen or close, so the two must
        /// stay in step.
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

        private System.ComponentModel.IContainer components = null;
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
        private Button BTN_TesteVacuo;
        private Panel PNL_TesteVacuo;
        private Label LBL_TitleVacuo;
        private AGauge GGE_PressVacuo;
        private Label LBL_PressVacuo;
        private Label LBL_RotVacuo;
        private Label LBL_CorrVacuo;
        private Chart CHART_Vacuo;
        private Label lblInstrVacuo;
        private Button BTN_TestePressurizacao;
        private Panel PNL_TestePressurizacao;
        private Label LBL_TitlePressurizacao;
        private AGauge GGE_PressPressurizacao;
        private Label LBL_PressPressurizacao;
        private Label LBL_RotPressurizacao;
        private Label LBL_CorrPressurizacao;
        private Chart CHART_Pressurizacao;
        private Label lblInstrPressurizacao;
    }
}
