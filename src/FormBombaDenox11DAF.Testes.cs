/*
 * Drives the test screen of a pump-test form: choosing a test, starting and stopping it over the
 * serial port, judging and showing the result, and refreshing labels, gauges and charts with
 * incoming readings. A test button's click handler refuses while areInTest is set, otherwise
 * Gen_Button_Method swaps in the test's panel, picks InfoAtual, the single handler in
 * DelegadoDeTeste and a chart, and UpdateTesteAtual turns TesteAtual into the command byte
 * MsgTesteAtual. The start/stop button sends that byte and sets areInTest. Stopping runs TestEnd,
 * which sends 'y', evaluates the data by InfoAtual and shows the result dialog. The public Update
 * methods are the entry points that write readings to the screen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using static PumpConection.Traducao;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;
using System.Media;

namespace PumpConection
{
    public partial class FormBombaDenox11DAF : Form
    {
        //Buttons Methods
        private void Gen_Button_Method(Button button, Panel panel)
        {
            // Stays null for tests without a chart (identification, faults, sensors), so
            // AwakeChart is only called when a case assigns one.
            Chart auxChart = null;
            // True when the clicked button is a different test from the one already selected.
            // Clicking the selected button again skips the panel and delegate setup but still
            // resets the test and labels below.
            var mesmobotao = TesteAtual != button.Name;
            if (areInTest)
            {
                // The click handlers already refuse while a test is running, so this guard only
                // matters for callers that skip them.
                SystemSounds.Beep.Play();
                MessageBox.Show(Termos.AvisoEncerreTesteSair());
            }
            else
            {
                if (mesmobotao)
                {
                    TesteAtual = button.Name;
                    // The old highlight is cleared before the new button is painted, so only one
                    // test button is yellow.
                    Reset_Buttons_Background();
                    if (button.Name != "BTN_TesteCalibracaoPressao")
                        button.BackColor = Color.Yellow;
                    else
                        BTN_TesteCalibracao.BackColor = Color.Yellow;
                    PNLSwapper.PanelSwap(panel);
                    // Cleared before the switch adds one handler, so DelegadoDeTeste never holds
                    // the handler of the previously selected test.
                    DelegadoDeTeste = null;
                    // Enabled for every test by default. Only the faults case below disables it
                    // again.
                    BTN_TesteStartStop.Enabled = true;
                    switch (button.Name)
                    {
                        // Each case sets InfoAtual, which TestEnd later switches on to decide how
                        // the result is judged.
                        case "BTN_TesteIdentif":
                            InfoAtual = "Denox11DAFIdentificacao";
                            DelegadoDeTeste += testes.Identificacao;
                            break;
                        case "BTN_TesteFalhas":
                            InfoAtual = "Denox11DAFFalhas";
                            DelegadoDeTeste += testes.FalhasLeitura;
                            // The faults test leaves the start/stop button disabled even though
                            // its caption is set to the fault-clearing text below.
                            BTN_TesteStartStop.Enabled = false;
                            break;
                        case "BTN_INJETOR":
                            InfoAtual = "Denox11DAFINJETOR";
                            DelegadoDeTeste += testes.Injetor;
                            auxChart = chart1;
                            break;
                        case "BTN_TesteSensores":
                            InfoAtual = "Denox11DAFSensores";
                            DelegadoDeTeste += testes.SensoresLeitura;
                            break;
                        case "BTN_TesteCircAr":
                            // The air circuit and air valve calibration tests share one panel,
                            // chart and handler, so the title label is what tells them apart.
                            LBL_TitleCircAr.Text = Termos.CircuitoAr();
                            // Clears the stored air circuit samples so averages in TestEnd do not
                            // mix in readings from an earlier run.
                            testes.ResetCirAr();
                            InfoAtual = "Denox11DAFCircAr";
                            DelegadoDeTeste += testes.CircuitoDoAr;
                            auxChart = CHART_CircAr;
                            break;
                        case "BTN_TesteEscorvaSistema":
                            InfoAtual = "Denox11DAFEscSis";
                            DelegadoDeTeste += testes.EscorvaDoSistema;
                            auxChart = CHART_EscSist;
                            break;
                        case "BTN_TesteEscorvaBomba":
                            LBL_TitleEscBomba.Text = Termos.EscorvaBomba();
                            InfoAtual = "Denox11DAFEscBom";
                            // The pump priming and motor calibration tests share a panel. The
                            // injector label is shown here and hidden in the calibration case.
                            lblInjetor.Visible = true;
                            DelegadoDeTeste += testes.EscorvaDaBomba;
                            auxChart = CHART_EscBomba;
                            break;
                        case "BTN_TesteDesempenho":
                            InfoAtual = "Denox11DAFDesempenho";
                            DelegadoDeTeste += testes.Desempenho;
                            auxChart = CHART_Desp;
                            break;
                        case "BTN_TesteDosagemBaixa":
                            InfoAtual = "Denox11DAFDosagBaixa";
                            DelegadoDeTeste += testes.DosagemBaixa;
                            auxChart = CHART_DosBaixa;
                            break;
                        case "BTN_TesteDosagemAlta":
                            InfoAtual = "Denox11DAFDosagAlta";
                            DelegadoDeTeste += testes.DosagemAlta;
                            auxChart = CHART_DosAlta;
                            break;
                        case "BTN_TesteDrenagem":
                            InfoAtual = "Denox11DAFDrenagem";
                            DelegadoDeTeste += testes.Drenagem;
                            auxChart = CHART_Dren;
                            break;
                        // InfoAtual "Denox11DAFCalibracao" has no case in TestEnd, so it falls to
                        // the default there and ends with a plain end-of-test message instead of a
                        // pass/fail verdict.
                        case "BTN_TesteCalibracao":
                            LBL_TitleCircAr.Text = Termos.CalibracaoValvAr();
                            InfoAtual = "Denox11DAFCalibracao";
                            DelegadoDeTeste += testes.CircuitoDoAr;
                            auxChart = CHART_CircAr;
                            testes.ResetCirAr();
                            break;
                        case "BTN_TesteCalibracaoPressao":
                            LBL_TitleEscBomba.Text = Termos.CalibracaoMotor();
                            InfoAtual = "Denox11DAFCalibracaoPressao";
                            lblInjetor.Visible = false;
                            DelegadoDeTeste += testes.EscorvaDaBomba;
                            auxChart = CHART_EscBomba;
                            break;
                    }
                    // Resets axes and clears the series of the chart this test draws on before any
                    // new readings arrive.
                    if (auxChart != null)
                        AwakeChart(auxChart);
                    // The caption set here is what BTN_TesteStartStop_Click compares against to
                    // decide between starting and stopping.
                    if (button.Name == "BTN_TesteFalhas")
                        BTN_TesteStartStop.Text = Termos.ApagarFalhas();
                    else
                        BTN_TesteStartStop.Text = Termos.Iniciar();
                }
                // Runs for a new selection and for a repeat click alike, so selecting a test
                // always starts from a fresh test state.
                testes.NewTest();
                testes.resetLabels();
                // Must come after TesteAtual is set above, because it derives the command byte
                // from that name.
                UpdateTesteAtual();
            }
        }
        /// <summary>
        /// Paints the test buttons back to OriginalColor. BTN_TesteIdentif appears twice, which has
        /// no extra effect.
        /// </summary>
        private void Reset_Buttons_Background()
        {
            BTN_TesteIdentif.BackColor = this.OriginalColor;
            BTN_TesteCircAr.BackColor = this.OriginalColor;
            BTN_TesteDosagemAlta.BackColor = this.OriginalColor;
            BTN_TesteDosagemBaixa.BackColor = this.OriginalColor;
            BTN_TesteDrenagem.BackColor = this.OriginalColor;
            BTN_TesteEscorvaBomba.BackColor = this.OriginalColor;
            BTN_TesteEscorvaSistema.BackColor = this.OriginalColor;
            BTN_TesteFalhas.BackColor = this.OriginalColor;
            BTN_TesteIdentif.BackColor = this.OriginalColor;
            BTN_TesteSensores.BackColor = this.OriginalColor;
            BTN_TesteDesempenho.BackColor = this.OriginalColor;
            BTN_TesteCalibracao.BackColor = this.OriginalColor;
            BTN_INJETOR.BackColor = this.OriginalColor;
        }
        /// <summary>
        /// Each test button handler repeats the same guard: while a test runs it beeps and warns;
        /// otherwise it passes its own button and panel to Gen_Button_Method.
        /// </summary>
        private void BTN_TesteIdentif_Click_1(object sender, EventArgs e)
        {
            if (areInTest)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteIdentif, PNL_TesteIdentificacao);
        }
        private void BTN_TesteFalhas_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteFalhas, PNL_TesteFalhas);
        }
        private void BTN_TesteSensores_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteSensores, PNL_TesteSensor);
        }
        private void BTN_TesteCircAr_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteCircAr, PNL_TesteCircAr);
        }
        private void BTN_TesteEscorvaSistema_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteEscorvaSistema, PNL_TesteEscorvaSist);
        }
        private void BTN_TesteEscorvaBomba_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteEscorvaBomba, PNL_TesteEscorvaBomba);
        }
        private void BTN_TesteDosagemBaixa_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteDosagemBaixa, PNL_TesteDosagemBaixa);
        }
        private void BTN_TesteDosagemAlta_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteDosagemAlta, PNL_TesteDosagemAlta);
        }
        private void BTN_TesteDrenagem_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteDrenagem, PNL_TesteDrenagem);
        }
        private void BTN_TesteDesempenho_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteDesempenho, PNL_TesteDesempenho);
        }
        //testes
        private void BTN_TesteStartStop_Click(object sender, EventArgs e)
        {
            // Read before anything changes, because the caption is updated in the start branch.
            // Either the start caption or the fault-clearing caption counts as a start request;
            // any other caption means stop.
            bool startTest = BTN_TesteStartStop.Text == Termos.Iniciar() || BTN_TesteStartStop.Text == Termos.ApagarFalhas();
            // With the port closed the click does nothing at all: the list is not cleared and no
            // test state changes.
            if (!SerialComPort.IsOpen)
                return;
            listBox1.Items.Clear();
            if (startTest)
            {
                testes.ResetCirAr();
                testes.ResetLabels();
                ResetScreen();
                // Sends the single command byte chosen by UpdateTesteAtual, for example 0x97 when
                // identification is selected.
                SerialComPort.Write(new byte[] { MsgTesteAtual }, 0, 1);
                BTN_TesteStartStop.Text = Termos.Finalizar();
                // From here on the test button handlers refuse to switch tests until TestEnd
                // clears this flag.
                areInTest = true;
                // The local graph queues are emptied and reseeded before the screen is reset a
                // second time.
                cleanQueueData();
                ResetScreen();
            }
            else
                TestEnd();
            // Runs after both starting and stopping, marking in the report that the current test
            // was run.
            TesteIniciado();
        }
        /// <summary>
        /// Maps the command byte to the report flag for that test. Both fault bytes, 0x98 and 0x99,
        /// set the same flag. Bytes with no case, such as the calibration bytes 0xA1 and 0xA0, mark
        /// nothing.
        /// </summary>
        private void TesteIniciado()
        {
            switch (MsgTesteAtual)
            {
                case 0x97:
                    myRelatorio.TesteIdent = true;
                    break;
                case 0x98:
                case 0x99:
                    myRelatorio.TesteFalhas = true;
                    break;
                case 0x9A:
                    myRelatorio.TesteSensores = true;
                    break;
                case 0x9F:
                    myRelatorio.TesteCircAr = true;
                    break;
                case 0xA2:
                    myRelatorio.TesteEscBom = true;
                    break;
                case 0x9D:
                    myRelatorio.TesteDesemp = true;
                    break;
                case 0x9E:
                    myRelatorio.TesteDosagem = true;
                    break;
                case 0x9B:
                    myRelatorio.TesteDrenagem = true;
                    break;
                case 0x9C:
                    myRelatorio.TesteInjetor = true;
                    break;
            }
        }
        /// <summary>
        /// Translates the selected button name into the command byte sent to the device. A name
        /// with no case here leaves MsgTesteAtual at its previous value.
        /// </summary>
        private void UpdateTesteAtual()
        {
            switch (TesteAtual)
            {
                case "BTN_TesteIdentif":
                    MsgTesteAtual = 0x97;
                    break;
                case "BTN_TesteFalhas":
                    MsgTesteAtual = 0x98;
                    break;
                // No button handler in this code sets TesteAtual to this name, so 0x99 is reached
                // only if it is set elsewhere.
                case "BTN_ApagarFalhas":
                    MsgTesteAtual = 0x99;
                    break;
                case "BTN_TesteSensores":
                    MsgTesteAtual = 0x9A;
                    break;
                case "BTN_INJETOR":
                    MsgTesteAtual = 0x9C;
                    break;
                case "BTN_TesteCircAr":
                    MsgTesteAtual = 0x9F;
                    break;
                case "BTN_TesteEscorvaBomba":
                    MsgTesteAtual = 0xA2;
                    break;
                case "BTN_TesteDosagemAlta":
                    MsgTesteAtual = 0x9E;
                    break;
                case "BTN_TesteDrenagem":
                    MsgTesteAtual = 0x9B;
                    break;
                case "BTN_TesteDesempenho":
                    MsgTesteAtual = 0x9D;
                    break;
                case "BTN_TesteCalibracao":
                    MsgTesteAtual = 0xA1;
                    break;
                case "BTN_TesteCalibracaoPressao":
                    MsgTesteAtual = 0xA0;
                    break;
            }
        }
        //Graphs Methods
        private void cleanQueueData()
        {
            // Each queue is emptied and then given a single zero, so a queue holds exactly one
            // value right after a test starts.
            const double zero = 0;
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
        /// Prepares a chart for a new test: a fixed 20-point X range and a 0 to 5 Y range with
        /// dotted grids. The series are cleared, so the chart update code has to add them again.
        /// </summary>
        private void AwakeChart(Chart chart)
        {
            string chartAreaName = "ChartArea1";
            // The chart is left disabled here; nothing in this method turns it back on.
            chart.Enabled = false;
            chart.ChartAreas[chartAreaName].Area3DStyle.Enable3D = false;
            chart.ChartAreas[chartAreaName].AxisX.Minimum = 1;
            chart.ChartAreas[chartAreaName].AxisX.Maximum = 20;
            chart.ChartAreas[chartAreaName].AxisY.Minimum = 0;
            // The 5 maximum matches the clamp at 5 applied to the LastRead values in the Update
            // methods below.
            chart.ChartAreas[chartAreaName].AxisY.Maximum = 5;
            chart.ChartAreas[chartAreaName].AxisX.MajorGrid.Enabled = true;
            chart.ChartAreas[chartAreaName].AxisY.MajorGrid.Enabled = true;
            chart.ChartAreas[chartAreaName].AxisX.LineColor = Color.LightGray; //Color is chart X axis color
            chart.ChartAreas[chartAreaName].AxisY.LineColor = Color.LightGray; //Color is chart Y axis color
            chart.ChartAreas[chartAreaName].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chart.ChartAreas[chartAreaName].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chart.Series.Clear();
        }
        //Tests Results
        private void TestEnd(string erro = "")
        {
            // Sends the text "y" to the device before any local cleanup, so the device is told to
            // stop even when the result is then discarded.
            SerialComPort.Write('y'.ToString());
            BTN_TesteStartStop.Text = Termos.Iniciar();
            // Cleared early so test buttons work again once the result dialog is closed.
            areInTest = false;
            Boolean isGreen = false;
            Boolean isMennsage = false;
            TesteAprovadoReprovado FormTestAprovReprov = new TesteAprovadoReprovado();
            // The timers or workers of the performance, dosage and fault tests are aborted
            // whichever test was running.
            ClockDesempenho.Abort();
            ClockDosagem.Abort();
            ClockFalhas.Abort();
            ClockFalhasLer.Abort();
            hit_min_pressure = false;
            // InfoAtual decides how the run is judged: the air circuit, performance and dosage
            // tests compute a pass/fail verdict, and the other cases only show an end message. A
            // non-empty erro skips the evaluation and shows the error instead.
            switch (InfoAtual)
            {
                case "Denox11DAFCircAr":
                    if (erro != "")
                        break;
                    // Each average is the sum of a sample array divided by its length. For samples
                    // 1.0, 2.0 and 3.0 that is 6.0 / 3 = 2.0. An empty array gives 0 / 0, which is
                    // NaN for float, not an exception.
                    float pre20 = 0, pre40 = 0, pre60 = 0, pre80 = 0;
                    float pos20 = 0, pos40 = 0, pos60 = 0, pos80 = 0;
                    foreach (float data in testes.CircAr20Pre())
                        pre20 += data;
                    pre20 /= testes.CircAr20Pre().Length;
                    foreach (float data in testes.CircAr40Pre())
                        pre40 += data;
                    pre40 /= testes.CircAr40Pre().Length;
                    foreach (float data in testes.CircAr60Pre())
                        pre60 += data;
                    pre60 /= testes.CircAr60Pre().Length;
                    // The 80% arrays are fetched once into aux, while the other arrays are fetched
                    // twice, once for the sum and once for the length.
                    float[] aux = testes.CircAr80Pre();
                    foreach (float data in aux)
                        pre80 += data;
                    pre80 /= aux.Length;
                    foreach (float data in testes.CircAr20Pos())
                        pos20 += data;
                    pos20 /= testes.CircAr20Pos().Length;
                    foreach (float data in testes.CircAr40Pos())
                        pos40 += data;
                    pos40 /= testes.CircAr40Pos().Length;
                    foreach (float data in testes.CircAr60Pos())
                        pos60 += data;
                    pos60 /= testes.CircAr60Pos().Length;
                    aux = testes.CircAr80Pos();
                    foreach (float data in aux)
                        pos80 += data;
                    pos80 /= aux.Length;
                    // Shows all eight averages, downstream (pos) before upstream (pre) for each
                    // valve opening, before the verdict is computed.
                    MessageBox.Show($" 20% {Termos.Pos()}: {pos20.ToString() + Environment.NewLine} 20% {Termos.Pre()}: {pre20.ToString() + Environment.NewLine}" +
                        $" 40% {Termos.Pos()}: {pos40.ToString() + Environment.NewLine} 40% {Termos.Pre()}: {pre40.ToString() + Environment.NewLine}" +
                        $" 60% {Termos.Pos()}: {pos60.ToString() + Environment.NewLine} 60% {Termos.Pre()}: {pre60.ToString() + Environment.NewLine}" +
                        $" 80% {Termos.Pos()}: {pos80.ToString() + Environment.NewLine} 80% {Termos.Pre()}: {pre80.ToString()}");
                    // The verdict comes from the report object using the raw sample arrays, not
                    // the averages shown above.
                    isGreen = myRelatorio.CircArDenox11DAF(testes.CircAr20Pre(), testes.CircAr40Pre(), testes.CircAr60Pre(), testes.CircAr80Pre(),
                                                           testes.CircAr20Pos(), testes.CircAr40Pos(), testes.CircAr60Pos(), testes.CircAr80Pos());
                    // Clears the samples only after both the message and the verdict have used
                    // them.
                    testes.ResetCirAr();                  
                    break;
                case "Denox11DAFEscBom":
                    isMennsage = true;
                    break;
                case "Denox11DAFDesempenho":
                    if (erro != "")
                        break;
                    isGreen = myRelatorio.DesempenhoDenox11DAF(testes.Corrente, testes.Rotacao, testes.PressaoARLA, testes.FinPress);
                    break;
                case "Denox11DAFDosagBaixa":
                    if (erro != "")
                        break;
                    int rpmDosagBaixa = 0;
                    // Asks the operator for an rpm value. If the dialog is not confirmed, break
                    // leaves the switch with isGreen still false and isMennsage false, so the
                    // result dialog then shows the failed verdict.
                    using (DialogInsertData insertData = new DialogInsertData())
                    {
                        if (insertData.ShowDialog() == DialogResult.OK)
                            rpmDosagBaixa = insertData.ValorRetornado;
                        else
                            break;
                    }
                    isGreen = myRelatorio.DosagemDenox11DAF(testes.Corrente, testes.Rotacao, testes.PressaoARLA, rpmDosagBaixa);
                    break;
                case "Denox11DAFDosagAlta":
                    if (erro != "")
                        break;
                    int rpmDosagAlta = 0;
                    using (DialogInsertData insertData = new DialogInsertData())
                    {
                        if (insertData.ShowDialog() == DialogResult.OK)
                            rpmDosagAlta = insertData.ValorRetornado;
                        else
                            break;
                    }
                    isGreen = myRelatorio.DosagemDenox11DAF(testes.Corrente, testes.Rotacao, testes.PressaoARLA, rpmDosagAlta);
                    break;
                case "Denox11DAFIdentificacao":
                    isMennsage = true;
                    break;
                case "Denox11DAFFalhas":
                    isMennsage = true;
                    break;
                case "Denox11DAFSensores":
                    isMennsage = true;
                    break;
                case "Denox11DAFEscSis":
                    isMennsage = true;
                    break;
                case "Denox11DAFDrenagem":
                    isMennsage = true;
                    break;
                case "Denox11DAFINJETOR":
                    isMennsage = true;
                    break;
                default:
                    isMennsage = true;
                    break;
            }
            // Display priority: an error message comes first, then a plain end notice, and
            // otherwise the pass/fail verdict.
            if (erro != "")
            {
                FormTestAprovReprov.SetErro(erro);
                FormTestAprovReprov.ShowDialog();
            }
            else if (isMennsage)
            {
                FormTestAprovReprov.TesteFim();
                FormTestAprovReprov.ShowDialog();
            }
            else
            {
                FormTestAprovReprov.AprovadoReprovado(isGreen);
                FormTestAprovReprov.ShowDialog();
                // The test state is renewed only after a verdict is shown, not after an error or
                // an end notice.
                testes.NewTest();
            }
        }
        /// <summary>
        /// Writes every air circuit sample to a semicolon-separated CSV named after the current
        /// time. Any exception, such as a missing folder, is swallowed, so no file and no message
        /// appear.
        /// </summary>
        private void SaveLogCircAr()
        {
            string date = DateTime.Now.ToString();
            // Spaces, slashes and colons from the date text are swapped for characters that are
            // allowed in Windows file names.
            date = date.Replace(" ", "&"); date = date.Replace("/", "_"); date = date.Replace(":", "-");
            string path = "C:/Hybrid/Relatorios/LOGPumpConection_&" + date + ".csv";
            try
            {
                using (StreamWriter sw = File.CreateText(path))
                {
                    // Each line after this header is a label and a value separated by a semicolon,
                    // pre-valve groups first and then post-valve groups.
                    sw.WriteLine("MAN");
                    foreach (float x in testes.CircAr20Pre())
                        sw.WriteLine("Valv 20% pre;" + x.ToString());
                    foreach (float x in testes.CircAr40Pre())
                        sw.WriteLine("Valv 40% pre;" + x.ToString());
                    foreach (float x in testes.CircAr60Pre())
                        sw.WriteLine("Valv 60% pre;" + x.ToString());
                    foreach (float x in testes.CircAr80Pre())
                        sw.WriteLine("Valv 80% pre;" + x.ToString());
                    foreach (float x in testes.CircAr20Pos())
                        sw.WriteLine("Valv 20% pos;" + x.ToString());
                    foreach (float x in testes.CircAr40Pos())
                        sw.WriteLine("Valv 40% pos;" + x.ToString());
                    foreach (float x in testes.CircAr60Pos())
                        sw.WriteLine("Valv 60% pos;" + x.ToString());
                    foreach (float x in testes.CircAr80Pos())
                        sw.WriteLine("Valv 80% pos;" + x.ToString());
                }
            }
            catch (Exception) { }
        }
        //Update Labels
        public void UpdateIdentificacao0(string[] data)
        {
            // Expects at least four entries. An empty entry leaves that label showing its previous
            // text.
            if (data[0] != "")
                LBL_VIN1.Text = Termos.VIM1() + ":" + data[0];
            if (data[1] != "")
                LBL_NUMCHASSI.Text = Termos.NumeroChassi() + data[1];
            if (data[2] != "")
                LBL_IDUNID.Text = Termos.NumeroHardware() + data[2];
            if (data[3] != "")
                LBL_Soft.Text = Termos.NumeroBomba() + data[3];
        }
        public void UpdateFalhas(string[] data)
        {
            // The grid is rebuilt from scratch on every call, so it shows only the latest list of
            // faults.
            dataGridView1.Rows.Clear();
            foreach (var di in data)
            {
                // Each entry is split on '|'. "A|B|C" gives three cells and is added as a row,
                // while "A|B" gives two and is skipped. Six pieces would also pass the check.
                string[] dataSplit = di.Split('|');
                if (dataSplit.Length % 3 != 0)
                {
                    continue;
                }
                dataGridView1.Rows.Add(dataSplit);
            }
            // Setting areInTest here keeps the test buttons locked after fault data arrives, until
            // TestEnd clears it.
            areInTest = true;
        }
        public void UpdateSensores(string[] data)
        {
            // Expects at least eight entries, by position: battery, ARLA level, gas temperature
            // before and after, tank temperature, ARLA temperature, atmospheric pressure and ARLA
            // pressure. Empty entries are skipped.
            if (data[0] != "")
                LBL_TensaoBateria.Text = Termos.TensaoBateria() + " (V): " + data[0];
            if (data[1] != "")
                LBL_NivelARLA.Text = Termos.NivelARLA() + " (%): " + data[1];
            if (data[4] != "")
                LBL_TempTanque.Text = Termos.TemperaturaDoTanque() + data[4];
            if (data[2] != "")
                LBL_TempGasesPre.Text = Termos.TemperaturaGasesPre() + data[2];
            if (data[3] != "")
                LBL_TempGasesPos.Text = Termos.TemperaturaGasesPos() + data[3];
            if (data[5] != "")
                LBL_TempARLA.Text = Termos.TempARLA() + " (°C): " + data[5];
            if (data[6] != "")
                LBL_PressAtmosferica.Text = Termos.PressaoAtmosferica() + data[6];
            if (data[7] != "")
                LBL_PressARLA.Text = Termos.PressaoArlaBar() + data[7];
        }
        /// <summary>
        /// Each argument defaults to 99999, which means not supplied. Only arguments given a real
        /// value update their label, gauge and graph queue, and the chart is redrawn on every call.
        /// </summary>
        public void UpdateCircuitoAr(float corrente = 99999, float pressArPre = 99999, float pressArPos = 99999, float ValvAr = 99999)
        {
            // Expected pressure windows for each valve opening, post-valve (pos) and pre-valve
            // (pre). The switches below pick one pair by the opening shown in the valve label.
            float pos20Min = 1.268f;
            float pos20Max = 1.902f;
            float pos40Min = 1.856f;
            float pos40Max = 2.784f;
            float pos60Min = 2.212f;
            float pos60Max = 3.318f;
            float pos80Min = 3.19f;
            float pos80Max = 3.8f;
            float pre20Min = 1.288f;
            float pre20Max = 1.932f;
            float pre40Min = 3.16f;
            float pre40Max = 4.74f;
            float pre60Min = 4.576f;
            float pre60Max = 6.864f;
            float pre80Min = 7.000f;
            float pre80Max = 8.000f;
            if (corrente != 99999)
            {
                LBL_CorrCircAr.Text = Termos.Corrente() + " (A): " + corrente.ToString();
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                // The last-read value is capped at 5, so a 7.2 A reading is stored as 5, which is
                // the Y maximum AwakeChart sets.
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5.0 ? 5 : Graph.CorrenteLastRead;
            }
            if (pressArPre != 99999)
            {
                LBL_PressArPreCircAr.Text = Termos.PressaoArPre() + ": " + pressArPre.ToString() + " bar";
                GGE_PressPreCircAr.Value = pressArPre;
                // The comparison uses the value read back from the gauge after assignment, not the
                // argument itself.
                double auxPressPre = GGE_PressPreCircAr.Value;
                Color LBLCircArPreColor = Color.Blue;
                string OKNOKPre = "Ok";
                float pre20 = 0, pre40 = 0;
                // Removing the localized prefix from text written as Termos.ValvAr() + " (%): " +
                // value leaves, for example, " (%): 20". An opening such as 20.5 matches no case,
                // leaving both limits at 0.
                string auxPorcentage = LBL_ValvArCircAr.Text.Replace(Termos.ValvAr(), "");
                switch (auxPorcentage)
                {
                    case " (%): 20":
                        pre20 = pre20Min;
                        pre40 = pre20Max;
                        break;
                    case " (%): 40":
                        pre20 = pre40Min;
                        pre40 = pre40Max;
                        break;
                    case " (%): 60":
                        pre20 = pre60Min;
                        pre40 = pre60Max;
                        break;
                    case " (%): 80":
                        pre20 = pre80Min;
                        pre40 = pre80Max;
                        break;
                }
                // The lower limit is inclusive here: at 80% a reading of 7.0 is DarkGreen and
                // "Ok", 8.2 is Red and not OK.
                LBLCircArPreColor = auxPressPre < pre20 ? Color.Red :
                    auxPressPre <= pre40 ? Color.DarkGreen : Color.Red;
                // A verdict is shown only at 80% opening. At any other opening the color is forced
                // to Red and the text becomes the wait message.
                LBLCircArPreColor = auxPorcentage == " (%): 80" ? LBLCircArPreColor : Color.Red;
                OKNOKPre = auxPressPre < pre20 ? Termos.NaoOK() :
                    auxPressPre <= pre40 ? "Ok" : Termos.NaoOK();
                OKNOKPre = auxPorcentage == " (%): 80" ? OKNOKPre : Termos.Aguarde();
                LBL_PressArPreCircAr.ForeColor = LBLCircArPreColor;
                GGE_PressPreCircAr.BackColor = LBLCircArPreColor;
                LBL_OkNOkPre.BackColor = LBLCircArPreColor;
                LBL_OkNOkPre.ForeColor = Color.Black;
                LBL_OkNOkPre.Text = OKNOKPre;
                Graph.AddToQueue(Graph.PressaoAntesData, pressArPre.ToString());
                Graph.PressaoAntesLastRead = pressArPre;
                Graph.PressaoAntesLastRead = Graph.PressaoAntesLastRead > 5.0 ? 5 : Graph.PressaoAntesLastRead;
            }
            if (pressArPos != 99999)
            {
                LBL_PressArPosCircAr.Text = Termos.PressaoArPos() + ": " + pressArPos.ToString() + " bar";
                GGE_PressPosCircAr.Value = pressArPos;
                double auxPressPos = GGE_PressPosCircAr.Value;
                Color LBLCircArPosColor = Color.Blue;
                float pos20 = 0, pos40 = 0;
                string OKNOKPos = "Ok";
                string auxPorcentage = LBL_ValvArCircAr.Text.Replace(Termos.ValvAr(), "");
                // Same window selection as for pre-valve pressure, using the post-valve limits.
                switch (auxPorcentage)
                {
                    case " (%): 20":
                        pos20 = pos20Min;
                        pos40 = pos20Max;
                        break;
                    case " (%): 40":
                        pos20 = pos40Min;
                        pos40 = pos40Max;
                        break;
                    case " (%): 60":
                        pos20 = pos60Min;
                        pos40 = pos60Max;
                        break;
                    case " (%): 80":
                        pos20 = pos80Min;
                        pos40 = pos80Max;
                        break;
                }
                // Unlike the pre-valve check, the lower limit is exclusive: at 80% a reading of
                // exactly 3.19 is Red, while 3.5 is DarkGreen and "Ok".
                LBLCircArPosColor = auxPressPos <= pos20 ? Color.Red :
                    auxPressPos <= pos40 ? Color.DarkGreen : Color.Red;
                OKNOKPos = auxPressPos <= pos20 ? Termos.NaoOK() :
                   auxPressPos <= pos40 ? "Ok" : Termos.NaoOK();
                OKNOKPos = auxPorcentage == " (%): 80" ? OKNOKPos : Termos.Aguarde();
                LBLCircArPosColor = auxPorcentage == " (%): 80" ? LBLCircArPosColor : Color.Red;
                LBL_PressArPosCircAr.ForeColor = LBLCircArPosColor;
                GGE_PressPosCircAr.BackColor = LBLCircArPosColor;
                LBL_OkNOkPos.BackColor = LBLCircArPosColor;
                LBL_OkNOkPos.Text = OKNOKPos;
                LBL_OkNOkPos.ForeColor = Color.Black;
                Graph.AddToQueue(Graph.PressaoDepoisData, pressArPos.ToString());
                Graph.PressaoDepoisLastRead = pressArPos;
                Graph.PressaoDepoisLastRead = Graph.PressaoDepoisLastRead > 5 ? 5 : Graph.PressaoDepoisLastRead;
            }
            // Handled after the pressure checks, so pressures passed in the same call are judged
            // against the opening from the previous call.
            if (ValvAr != 99999)
            {
                LBL_ValvArCircAr.Text = Termos.ValvAr() + " (%): " + ValvAr.ToString();
                // The same label text is stored on testes, which keeps the opening it belongs to
                // with the samples.
                testes.ValvCircArPorcetage = LBL_ValvArCircAr.Text;
            }
            // The three queues are matched by position to the three legend names.
            Queue<double>[] qs = { Graph.CorrentData, Graph.PressaoAntesData, Graph.PressaoDepoisData };
            string[] aux = { Termos.Corrente() + " (A)", Termos.PressaoArPre() + " (bar)", Termos.PressaoArPos() + " (bar)" };
            Graph.chartUpdate(CHART_CircAr, qs, aux);
        }
        /// <summary>
        /// Uses the same 99999 convention for missing readings as UpdateCircuitoAr. Speed and
        /// current each update their own label and queue, and both are capped at 5 for the
        /// last-read value.
        /// </summary>
        public void UpdateEscorvaSistema(float rotacao = 99999, float corrente = 99999)
        {
            if (rotacao != 99999)
            {
                LBL_RotEscSis.Text = Termos.Rotacao() + ": " + rotacao.ToString();
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = rotacao;
                Graph.RotacaoLastRead = Graph.RotacaoLastRead > 5.0 ? 5 : Graph.RotacaoLastRead;
            }
            if (corrente != 99999)
            {
                LBL_CorrEscSis.Text = Termos.Corrente() + " (A): " + corrente.ToString();
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5.0 ? 5 : Graph.CorrenteLastRead;
            }
            Queue<double>[] qs = { Graph.CorrentData, Graph.RotacaoData };
            // The legend marks speed in thousands, which keeps typical speeds inside the 0 to 5 Y
            // range that AwakeChart sets.
            string[] aux = { Termos.Corrente() + " (A)", Termos.Rotacao() + " (X1000)" };
            Graph.chartUpdate(CHART_EscSist, qs, aux);
        }
    }
}
