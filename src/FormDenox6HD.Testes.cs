/*
 * Drives the test screens of a pump test bench. The button handlers refuse to switch panels while
 * a test is running, and otherwise pass a button and its panel to Gen_Button_Method. The mapping
 * methods turn the selected button name into a test message, and that message into report flags.
 * Live readings arrive through the Update methods, which treat 99999 as "value not sent", refresh
 * labels, feed the shared Graph queues and redraw a chart; for the complete test, a clock tick
 * samples the latest readings instead. TestEnd closes a run: it clears areInTest, writes to the
 * serial port, evaluates the result for the current InfoAtual through myRelatorio, stops the clock
 * and shows the outcome dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using DataVisualization = System.Windows.Forms.DataVisualization;

namespace PumpConection
{
    public partial class FormDenox6HD : Form
    {
        /// <summary>
        /// Puts every test button back to OriginalColor, so none keeps a different background.
        /// </summary>
        private void Reset_Buttons_Background()
        {
            BTN_TesteIdentif.BackColor = OriginalColor;
            BTN_TesteCircAr.BackColor = OriginalColor;
            BTN_TesteDosagemAlta.BackColor = OriginalColor;
            BTN_TesteIdentificacao.BackColor = OriginalColor;
            BTN_TesteDosagemBaixa.BackColor = OriginalColor;
            BTN_TesteDrenagem.BackColor = OriginalColor;
            BTN_TesteEscorvaBomba.BackColor = OriginalColor;
            BTN_TesteEscorvaSistema.BackColor = OriginalColor;
            BTN_TesteInjetor.BackColor = OriginalColor;
            BTN_TesteIdentif.BackColor = OriginalColor;
            BTN_TesteSensores.BackColor = OriginalColor;
            BTN_TesteDesempenho.BackColor = OriginalColor;
            BTN_TesteCalibracao.BackColor = OriginalColor;
            BTN_TesteCompleto.BackColor = OriginalColor;
        }

        #region Buttons

        private void BTN_TesteIdentif_Click_1(object sender, EventArgs e)
        {
            // While areInTest is set, the click only beeps and shows the warning, leaving the
            // current panel unchanged; the other test button handlers below use the same guard.
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                System.Windows.Forms.MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }

            // Gen_Button_Method receives the button and the panel together, so each handler alone
            // decides which panel goes with which button.
            Gen_Button_Method(BTN_TesteIdentif, PNL_TesteIdentificacao);
        }

        private void BTN_TesteFalhas_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                System.Windows.Forms.MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }

            Gen_Button_Method(BTN_TesteInjetor, PNL_TesteInjetor);
        }

        private void BTN_TesteSensores_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                System.Windows.Forms.MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }

            Gen_Button_Method(BTN_TesteSensores, PNL_TesteSensor);
        }

        private void BTN_TesteCircAr_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                System.Windows.Forms.MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }

            Gen_Button_Method(BTN_TesteCircAr, PNL_TesteCircAr);
        }

        private void BTN_TesteEscorvaSistema_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                System.Windows.Forms.MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }

            Gen_Button_Method(BTN_TesteEscorvaSistema, PNL_TesteEscorvaSist);
        }

        private void BTN_TesteEscorvaBomba_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                System.Windows.Forms.MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }

            Gen_Button_Method(BTN_TesteEscorvaBomba, PNL_TesteEscorvaBomba);
        }

        private void BTN_TesteDosagemBaixa_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                System.Windows.Forms.MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }
            Gen_Button_Method(BTN_TesteDosagemBaixa, PNL_TesteDosagemBaixa);
        }

        private void BTN_TesteDosagemAlta_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                System.Windows.Forms.MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }
            Gen_Button_Method(BTN_TesteDosagemAlta, PNL_TesteDosagemAlta);
        }

        private void BTN_TesteDrenagem_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                System.Windows.Forms.MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }
            Gen_Button_Method(BTN_TesteDrenagem, PNL_TesteDrenagem);
        }

        private void BTN_TesteDesempenho_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                System.Windows.Forms.MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }
            Gen_Button_Method(BTN_TesteDesempenho, PNL_TesteDesempenho);
        }

        private void BTN_TesteDosagemBaixa_Click_1(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                System.Windows.Forms.MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }
            Gen_Button_Method(BTN_TesteDosagemBaixa, PNL_TesteDosagemBaixa);
        }

        /// <summary>
        /// Infers the running state from the button label rather than from areInTest: any text
        /// other than the translated Iniciar and ApagarFalhas terms counts as being in a test.
        /// </summary>
        private bool BtnInTest()
        {
            // Check if a test is being done
            return BTN_TesteStartStop.Text != Traducao.Termos.Iniciar()
                && BTN_TesteStartStop.Text != Traducao.Termos.ApagarFalhas();
        }

        private void TesteIniciado()
        {
            // Sets the report flag that matches the single-character test message; 'e', 'f' and
            // any character not listed change nothing.
            switch (MsgTesteAtual)
            {
                case 's':
                    myRelatorio.TesteEscBom = true;
                    break;

                case 'k':
                    myRelatorio.TesteVarPress = true;
                    break;

                case 'i':
                    myRelatorio.TesteValv4x21 = true;
                    break;

                case 'h':
                    myRelatorio.TesteInjetor = true;
                    break;

                case 'g':
                    myRelatorio.TesteDesemp = true;
                    break;

                case 'd':
                    myRelatorio.TesteDosagemFH4 = true;
                    break;

                case 'j':
                    myRelatorio.TesteDosagem = true;
                    break;

                case 'Á':
                    myRelatorio.TesteIdentMotor = true;
                    break;

                case 'e':
                    break;

                case 'f':
                    break;
            }
        }

        private void UpdateTesteAtual()
        {
            // Maps the stored button name to its test message; a name not listed leaves
            // MsgTesteAtual holding its previous value. The case strings must match TesteAtual
            // exactly, including letter case.
            switch (TesteAtual)
            {
                case "BTN_TesteEscorvaBomba":
                    MsgTesteAtual = MsgsTeste.Denox222Escorva;
                    break;

                case "BTN_TesteIdentificacao":
                    MsgTesteAtual = MsgsTeste.Denox222Identificacao;
                    break;

                case "BTN_TesteDesempenho":
                    MsgTesteAtual = MsgsTeste.Denox222Desempenho;
                    break;

                case "BTN_TesteDosagemBaixa":
                    MsgTesteAtual = MsgsTeste.Denox222VariPressao;
                    break;

                case "BTN_TesteInjetor":
                    MsgTesteAtual = MsgsTeste.Denox222Injetor;
                    break;

                case "BTN_TesteCircAr":
                    MsgTesteAtual = MsgsTeste.Denox222Valvula;
                    break;

                case "BTN_TesteDosagemAlta":
                    MsgTesteAtual = MsgsTeste.Denox222Dosagem;
                    break;

                case "BTN_TesteDrenagem":
                    MsgTesteAtual = MsgsTeste.Denox222DosagemFH4;
                    break;

                case "BTN_TesteCompleto":
                    MsgTesteAtual = MsgsTeste.Denox222TesteCompleto;
                    break;

                case "BTN_TesteFalhas":
                    MsgTesteAtual = MsgsTeste.Denox11MANFalhasApagar;
                    break;

                case "BTN_TesteSensores":
                    MsgTesteAtual = MsgsTeste.Denox11MANSensores;
                    break;

                case "BTN_TesteEscorvaSistema":
                    MsgTesteAtual = MsgsTeste.Denox11MANEscorvaSist;
                    break;

                case "BTN_TesteCalibracao":
                    MsgTesteAtual = MsgsTeste.MgsTesteDenox11MANCalibracao;
                    break;

                case "BTN_TesteCalibracaoPressao":
                    MsgTesteAtual = MsgsTeste.MgsTesteDenox11MANCalibracaoPressao;
                    break;
            }
        }

        #endregion Buttons

        #region Charts

        private void cleanQueueData()
        {
            // Empties the five chart queues and seeds each with one 0.0, so after a reset every
            // queue holds exactly one sample.
            double zero = 0.0;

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
        /// Prepares the complete-test chart with fixed ranges: X from 0 to 250 in steps of 10,
        /// pressure on the primary Y axis from -3 to 11 bar, and duty cycle on the secondary Y axis
        /// from 0 to 140. It also removes old series and annotations and places one movable dotted
        /// vertical line at X = 80.
        /// </summary>
        public void AwakeChartTesteCompleto(DataVisualization.Charting.Chart chart)
        {
            var nameChart = "ChartArea1";
            chart.Enabled = false;

            // Configurando o 3D
            chart.ChartAreas[nameChart].Area3DStyle.Enable3D = false;

            chart.ChartAreas[nameChart].AxisX.Minimum = 0;
            chart.ChartAreas[nameChart].AxisX.Maximum = 250;
            chart.ChartAreas[nameChart].AxisX.Interval = 10;
            chart.ChartAreas[nameChart].AxisX.IsMarginVisible = false;
            chart.ChartAreas[nameChart].AxisX.IntervalAutoMode = DataVisualization.Charting.IntervalAutoMode.FixedCount;
            chart.ChartAreas[nameChart].AxisX.Title = "Tempo x (0,5s)";

            chart.ChartAreas[nameChart].AxisY.Minimum = -3;
            chart.ChartAreas[nameChart].AxisY.Maximum = 11;
            chart.ChartAreas[nameChart].AxisY.Interval = 1;
            chart.ChartAreas[nameChart].AxisY.IsStartedFromZero = false;
            chart.ChartAreas[nameChart].AxisY.IntervalAutoMode = DataVisualization.Charting.IntervalAutoMode.FixedCount;
            chart.ChartAreas[nameChart].AxisY.Title = Traducao.Termos.Pressão() + " (bar)";

            chart.ChartAreas[nameChart].AxisY2.Minimum = 0;
            chart.ChartAreas[nameChart].AxisY2.Maximum = 140;
            chart.ChartAreas[nameChart].AxisY2.Interval = 10;
            chart.ChartAreas[nameChart].AxisY2.IsStartedFromZero = false;
            chart.ChartAreas[nameChart].AxisY2.IntervalAutoMode = DataVisualization.Charting.IntervalAutoMode.FixedCount;
            chart.ChartAreas[nameChart].AxisY2.Title = "Duty Cicle (%) ";

            chart.ChartAreas[nameChart].AxisX.MajorGrid.Enabled = true;
            // Alpha 120 makes the axis lines a semi-transparent light gray.
            var gridColor = Color.FromArgb(120, 211, 211, 211);

            chart.ChartAreas[nameChart].AxisX.LineColor = gridColor;
            chart.ChartAreas[nameChart].AxisY.LineColor = gridColor;
            chart.ChartAreas[nameChart].AxisX.MajorGrid.LineDashStyle = DataVisualization.Charting.ChartDashStyle.Dot;
            chart.ChartAreas[nameChart].AxisY.MajorGrid.LineDashStyle = DataVisualization.Charting.ChartDashStyle.Dot;
            chart.ChartAreas[nameChart].AxisY2.MajorGrid.LineDashStyle = DataVisualization.Charting.ChartDashStyle.Dot;

            chart.ChartAreas[nameChart].RecalculateAxesScale();

            var verticalLine = new DataVisualization.Charting.VerticalLineAnnotation()
            {
                AxisX = chart.ChartAreas[nameChart].AxisX,
                AllowMoving = true,
                IsInfinitive = true,
                ClipToChartArea = chart.ChartAreas[nameChart].Name,
                Name = "Limite",
                LineDashStyle = DataVisualization.Charting.ChartDashStyle.Dot,
                LineColor = Color.FromArgb(208, 0, 0, 0),
                LineWidth = 3,
                X = 80,
                ToolTip = "Limite para a bomba atingir a pressão esperada"
            };
            // Clearing first keeps repeated calls from stacking several lines named Limite.
            chart.Annotations.Clear();
            chart.Annotations.Add(verticalLine);
            chart.Series.Clear();
        }

        /// <summary>
        /// Prepares a small live chart: X fixed from 1 to 20, Y from 0 to 5, or from 0 to 15 when
        /// is_pressure is true, and no series left over from a previous run.
        /// </summary>
        private void AwakeChart(DataVisualization.Charting.Chart chart, bool is_pressure = false)
        {
            var nameChart = "ChartArea1";
            chart.Enabled = false;

            // Configurando o 3D
            chart.ChartAreas[nameChart].Area3DStyle.Enable3D = false;
            chart.ChartAreas[nameChart].AxisX.Minimum = 1;
            chart.ChartAreas[nameChart].AxisX.Maximum = 20;
            chart.ChartAreas[nameChart].AxisY.Minimum = 0;
            chart.ChartAreas[nameChart].AxisY.Maximum = !is_pressure ? 5 : 15;
            chart.ChartAreas[nameChart].AxisX.MajorGrid.Enabled = true;
            chart.ChartAreas[nameChart].AxisY.MajorGrid.Enabled = true;
            chart.ChartAreas[nameChart].AxisX.LineColor = Color.LightGray;
            chart.ChartAreas[nameChart].AxisY.LineColor = Color.LightGray;
            chart.ChartAreas[nameChart].AxisX.MajorGrid.LineDashStyle = DataVisualization.Charting.ChartDashStyle.Dot;
            chart.ChartAreas[nameChart].AxisY.MajorGrid.LineDashStyle = DataVisualization.Charting.ChartDashStyle.Dot;
            chart.Series.Clear();
        }

        #endregion Charts

        /// <summary>
        /// Ends a running test and reports its outcome. The call is ignored when no test is
        /// running, and because areInTest is cleared first, a second call returns at once.
        /// </summary>
        private void TestEnd(string erro = "")
        {
            if (!areInTest) return;
            areInTest = false;
            // The serial write comes before any dialog, so it is sent even when the user later
            // cancels one.
            SerialComPort.Write('y'.ToString());

            double valorMaxUdst = 0;
            // The minimum starts high and the maximum starts at zero, so the first qualifying
            // sample replaces each; if no sample qualifies, they stay at 9999 and 0.
            double valorMinUdst = 9999.0;
            double finalUDST = 0;
            double InicialUDST = 0;
            // The last pressure read at the moment the test ends; it is used as the final pressure
            // in the complete-test verdict.
            double PressFinal = Graph.PressaoLastRead;
            double TotalRead = 0;

            if (InfoAtual == "Denox6HDTesteCompleto")
            {
                List<(int inj, double press, int dutty)> cycle = new List<(int inj, double press, int dutty)>();
                List<(int inj, double press, int dutty)> cycleCorrected = new List<(int inj, double press, int dutty)>();
                List<(int inj, double press, int dutty)> cycleTesteUDST = new List<(int inj, double press, int dutty)>();

                // The three queues are read as parallel arrays indexed by the pressure count, so
                // the injector and pump PWM queues must hold at least as many samples as the
                // pressure queue.
                double[] compPressures = Graph.PressaoData.ToArray();
                double[] compInjetor = Graph.Injetor.ToArray();
                double[] compBomba = Graph.PWMBomba.ToArray();
                TotalRead = compPressures.Length;
                for (int i = 0; i < compPressures.Length; i++)
                {
                    cycle.Add(((int)compInjetor[i], compPressures[i], (int)compBomba[i]));
                }

                for (int i = 0; i < cycle.Count; i++)
                {
                    // Samples taken with the injector at 100 are left out of the analysis.
                    if (cycle[i].inj != 100) cycleCorrected.Add(cycle[i]);
                }

                bool hasBegin = false;
                bool hasStop = false;
                bool begginOf30 = false;
                bool endOf30 = false;
                double compensation = -5; // tempo para o inicio do teste
                // hasBegin latches on the first nonzero duty, and hasStop latches once duty drops
                // below 70 after that. begginOf30 latches when the injector leaves 0, but endOf30
                // is recomputed each sample. A sample is kept only after hasStop and while the
                // injector is still at 0 or sits at exactly 30. Example: duty 0,80,60,60,60 with
                // injector 0,0,0,30,10 keeps samples 2 and 3, and compensation ends at -1.
                for (int i = 0; i < cycleCorrected.Count; i++)
                {
                    hasBegin = cycleCorrected[i].dutty != 0 | hasBegin;
                    hasStop = (cycleCorrected[i].dutty < 70 & hasBegin) | hasStop;
                    begginOf30 = cycleCorrected[i].inj != 0 | begginOf30;
                    endOf30 = cycleCorrected[i].inj != 30 & begginOf30;
                    if (!endOf30) compensation += 1;
                    if (hasStop && !endOf30)
                        cycleTesteUDST.Add(cycleCorrected[i]);
                }

                // The maximum is taken over kept samples with the injector not at 30, which are
                // those before it started; the minimum is taken over those at exactly 30. Each
                // position is the index in the kept list plus the final compensation. Continuing
                // the example with pressures 9.4 and 9.0, the maximum is 9.4 at x -1 and the
                // minimum is 9.0 at x 0.
                for (int i = 0; i < cycleTesteUDST.Count; i++)
                {
                    var item = cycleTesteUDST[i];
                    if (item.press > valorMaxUdst & item.inj != 30)
                    {
                        valorMaxUdst = item.press;
                        finalUDST = i + compensation;
                    }

                    if (item.press < valorMinUdst & item.inj == 30)
                    {
                        valorMinUdst = item.press;
                        InicialUDST = i + compensation;
                    }
                }

                // The summary gives the maximum, the minimum, their difference and the final
                // pressure, each with two decimals, and it appears before the verdict dialog.
                string msg = "Max. pressão em 30%: " + valorMaxUdst.ToString("0.00") + Environment.NewLine;
                msg += "Min. em 30%: " + valorMinUdst.ToString("0.00") + Environment.NewLine;
                msg += "Diferença de pressão em 30%: " + (valorMaxUdst - valorMinUdst).ToString("0.00") + Environment.NewLine;
                msg += "Pressão final: " + PressFinal.ToString("0.00");
                System.Windows.Forms.MessageBox.Show(msg);
            }

            if (InfoAtual == "Denox226HDVarPressao")
            {
                System.Windows.Forms.MessageBox.Show(Traducao.Termos.AvisoAbrirRetorno());
            }

            BTN_TesteStartStop.Text = Traducao.Termos.Iniciar();
            areInTest = false;

            bool result = false;
            bool canShowMensagem = false;
            int dosage = 0;
            // One result dialog is built here and shown once, on whichever exit path is taken
            // below.
            TesteAprovadoReprovado Teste = new TesteAprovadoReprovado();

            switch (InfoAtual)
            {

                // Tela Completa

                case "Denox6HDTesteCompleto":
                    // Passes only when the maximum minus the minimum exceeds 0.25, the maximum
                    // lies between 9.0 and 9.7, and the final pressure is above -1 and at most 0.
                    // Example: max 9.4, min 9.0 and final -0.2 give a difference of 0.40 and pass;
                    // a final of 0.1 fails.
                    bool valorFinalAux = (valorMaxUdst - valorMinUdst) > 0.25;
                    valorFinalAux &= valorMaxUdst >= 9.0 & valorMaxUdst <= 9.7f;
                    valorFinalAux &= PressFinal <= 0 & PressFinal > -1;
                    myRelatorio.AprovacaoUDST = valorFinalAux; //bool que informa se este teste esta aprovado ou não. Essa informação vai ser usada para descobrir aonde uma gravação deve ir
                    myRelatorio.Rel_TesteCompleto = true;
                    result = myRelatorio.AprovacaoUDST;
                    // canShowMensagem stays false, so this case reaches the pass/fail dialog.
                    canShowMensagem = false;

                    
                    // Three lines, each in bar: the pressure difference, the maximum and the final
                    // pressure.
                    ResultadoTestes.valorUDST = (valorMaxUdst - valorMinUdst).ToString("0.00") + " bar" + Environment.NewLine +
                                                valorMaxUdst.ToString("0.00") + " bar" + Environment.NewLine +
                                                PressFinal.ToString("0.00") + " bar";


                    //Grafico de Teste Completo com Pontos
                    if (CHART_TesteCompleto.Series.Count < 6)
                    {
                        // The series is added only while the chart has fewer than six series;
                        // after that it is reached by name.
                        CHART_TesteCompleto.Series.Add("Pontos de Avaliação");
                    }
                    CHART_TesteCompleto.Series["Pontos de Avaliação"].MarkerStyle = DataVisualization.Charting.MarkerStyle.Cross;
                    CHART_TesteCompleto.Series["Pontos de Avaliação"].ChartType = DataVisualization.Charting.SeriesChartType.Bubble;
                    CHART_TesteCompleto.Series["Pontos de Avaliação"].BorderWidth = 20;
                    CHART_TesteCompleto.Series["Pontos de Avaliação"].Color = Color.Black;
                    CHART_TesteCompleto.Series["Pontos de Avaliação"].MarkerSize = 20;
                    CHART_TesteCompleto.Series["Pontos de Avaliação"]["BubbleScaleMin"] = "0";
                    CHART_TesteCompleto.Series["Pontos de Avaliação"]["BubbleScaleMax"] = "50";
                    // Marks the minimum, the maximum and the final pressure; the last point sits
                    // at the total unfiltered sample count minus 2.
                    CHART_TesteCompleto.Series["Pontos de Avaliação"].Points.AddXY(InicialUDST, valorMinUdst);
                    CHART_TesteCompleto.Series["Pontos de Avaliação"].Points.AddXY(finalUDST, valorMaxUdst);
                    CHART_TesteCompleto.Series["Pontos de Avaliação"].Points.AddXY(TotalRead - 2, PressFinal);
                    CHART_TesteCompleto.Update();
                    // Writes the chart as a PNG to a fixed path on drive C, so that folder must
                    // exist for the save to succeed.
                    CHART_TesteCompleto.SaveImage("C:\\Hybrid\\mychart.png", DataVisualization.Charting.ChartImageFormat.Png);

                    break;

                // Fim

                case "Denox226HDVarPressao":
                    result = myRelatorio.VarPressDenox22(testes.Corrente, testes.Rotacao, testes.PressaoARLA, testes.DifPress);
                    break;

                case "Denox226HDDesempenho":
                    // When an error is reported, result stays false and no evaluation runs.
                    if (erro == "") result = myRelatorio.DesempenhoDenox22(testes.PressaoARLA);
                    break;

                case "Denox226HDDosagem":
                    if (erro != "") break;

                    using (DialogInsertData inputForm = new DialogInsertData())
                    {
                        // If the dialog is not confirmed, dosage stays 0 and is still passed to
                        // the evaluation.
                        if (inputForm.ShowDialog() == DialogResult.OK)
                            dosage = inputForm.ValorRetornado;
                    }
                    result = myRelatorio.DosagemDenox226H(testes.PressaoARLA, dosage);
                    break;

                case "Denox22DosagemFH4":
                    if (erro != "") break;
                    string injector = "Inj 911";

                    System.Windows.Forms.MessageBox.Show(Traducao.Termos.EscolhaInjetor());
                    using (FormEscolhaCalibracao Injector_Calibration = new FormEscolhaCalibracao())
                    {
                        Injector_Calibration.TextBTN1("Inj 911");
                        Injector_Calibration.TextBTN2("Inj 970");
                        // Cancelling leaves the switch through this break: the dosage dialog is
                        // skipped and result stays false, while the using block still disposes the
                        // form.
                        if (Injector_Calibration.ShowDialog() != DialogResult.OK) break;
                        injector = Injector_Calibration.Teste;
                        // The chooser answers with its own labels: Motor maps to Inj 911 and any
                        // other answer maps to Inj 970.
                        injector = injector == "Motor" ? "Inj 911" : "Inj 970";
                        Injector_Calibration.Close();
                    }

                    using (DialogInsertData inputForm = new DialogInsertData())
                    {
                        if (inputForm.ShowDialog() == DialogResult.OK)
                            dosage = inputForm.ValorRetornado;
                    }

                    result = myRelatorio.DosagemFH4Denox22(testes.PressaoARLA, dosage, injector);
                    break;

                default:
                    // Any other InfoAtual gets a plain end-of-test dialog instead of a pass/fail
                    // verdict.
                    canShowMensagem = true;
                    break;
            }

            // The clock started by UpdateTesteCompleto is reset and stopped on every path, before
            // any dialog blocks.
            ClockTesteCompleto.Slider.Value = 0;
            ClockTesteCompleto.Ticking = false;
            ClockTesteCompleto.Abort();


            if (erro != "")
            {
                // An error message takes precedence over both the verdict and the plain end
                // dialog, and it returns before testes.NewTest.
                Teste.SetErro(erro);
                Teste.ShowDialog();

                return;
            }



            if (canShowMensagem)
            {
                Teste.TesteFim();
                Teste.ShowDialog();
                return;
            }
            Teste.AprovadoReprovado(result);
            Teste.ShowDialog();

            // Only the pass/fail path resets the test data through NewTest; the error and plain
            // end paths return earlier.
            testes.NewTest();
        }

        #region Calculos

        /// <summary>
        /// Converts bar to pascal by multiplying by 100000, then multiplies by the piston area π·r²
        /// built from raioEmbolo. Example with raioEmbolo 0.01: 5 bar gives 500000 × 0.00031416 ≈
        /// 157.08.
        /// </summary>
        public double pressaoToNewton(float _pressao)
        {
            return _pressao * 100000 * (3.1416 * (raioEmbolo * raioEmbolo));
        }

        /// <summary>
        /// Multiplies the first argument by perimetro (0.013695), then by the angular speed
        /// 2π·rpm/60. Example: 100 at 60 rpm gives 1.3695 × 6.2832 × 1 ≈ 8.60.
        /// </summary>
        public double newtonToWatt(double _torque, double _rpm)
        {
            float perimetro = 0.013695f;
            return 6.2832 * (_torque * perimetro) * _rpm / 60;
        }

        /// <summary>
        /// A linear mapping of the raw reading. Example: raw 100 gives 2488.8 - 365.66 = 2123.14.
        /// </summary>
        public float calcRot6HD(float _raw)
        {
            _raw = _raw * 24.888f - 365.66f;
            return _raw;
        }

        /// <summary>
        /// A linear mapping of the raw reading. Example: raw 100 gives 1736.4 + 807 = 2543.4.
        /// </summary>
        public float calcRot22(float _raw)
        {
            _raw = _raw * 17.364f + 807;
            return _raw;
        }

        #endregion Calculos

        /// <summary>
        /// Each argument left at the default 99999 is skipped, so callers can pass only the
        /// readings they have; a real reading of exactly 99999 would be skipped as well. The chart
        /// is redrawn on every call, even when no value was given.
        /// </summary>
        public void UpdateEscorvaBomba(float pressao = 99999, float corrente = 99999, float rotacao = 99999)
        {
            if (pressao != 99999)
            {
                LBL_PressEscBom.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString(System.Globalization.CultureInfo.InvariantCulture) + " bar";
                GGE_PressEscBomb.Value = pressao;
                // The queue gets the unclamped pressure, while PressaoLastRead is capped at 5: a
                // reading of 7.2 is queued as 7.2 but stored as 5. The force below also uses the
                // unclamped value.
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                Graph.PressaoLastRead = Graph.PressaoLastRead > 5 ? 5 : Graph.PressaoLastRead;

                var forca = pressaoToNewton(pressao);

                lblNewtEscBom.Text = "Força: " + forca.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " (N)";
            }
            if (rotacao != 99999)
            {
                // Rotation is queued and stored unconverted here, and it is not among the series
                // drawn below.
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = rotacao;
            }
            if (corrente != 99999)
            {
                LBL_CorrEscBom.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString(System.Globalization.CultureInfo.InvariantCulture);
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }

            // Only current and pressure are charted, in this order, with names matched by
            // position.
            Queue<double>[] datasSeries = new Queue<double>[] { Graph.CorrentData, Graph.PressaoData };
            var names = new[] { Traducao.Termos.Corrente() + " (A)", Traducao.Termos.Pressão() + " (bar)" };

            Graph.chartUpdate(CHART_EscBomba, datasSeries, names);
        }

        /// <summary>
        /// This is the clock callback. Each tick samples the latest reading of each signal, so the
        /// complete-test chart grows by one point per tick whether or not new data arrived. Once
        /// areInTest is false, it returns without sampling.
        /// </summary>
        private void AtualizarGrafico()
        {
            if (!areInTest) return;

            // Pressure is also collected in testeCompleto, but only while the injector reading
            // equals exactly 30.
            if (Graph.InjetorLastRead == 30.0) testeCompleto.Enqueue(Graph.PressaoLastRead);
            Graph.AddToQueue(Graph.PressaoData, Graph.PressaoLastRead.ToString(), true);
            Graph.AddToQueue(Graph.PWMBomba, Graph.PWMBombaLastRead.ToString(), true);
            Graph.AddToQueue(Graph.CorrentData, Graph.CorrenteLastRead.ToString(), true);
            Graph.AddToQueue(Graph.Injetor, Graph.InjetorLastRead.ToString(), true);
            Graph.AddToQueue(Graph.Valvula, Graph.ValvulaLastRead.ToString(), true);

            Queue<double>[] datasSeries = new Queue<double>[] { Graph.PressaoData, Graph.PWMBomba, Graph.CorrentData, Graph.Injetor, Graph.Valvula };
            var names = new[] { "Pressão Bomba", "PWM Bomba", Traducao.Termos.Corrente() + " (A)", "Injetor", "Válvula 4x2" };

            Graph.chartUpdate(CHART_TesteCompleto, datasSeries, names, true);

        }

        /// <summary>
        /// Stores the readings only as last values, without queuing them; they reach the chart when
        /// AtualizarGrafico samples them.
        /// </summary>
        public void UpdateTesteCompleto(float pressao = 99999, float pwmBomba = 99999, float corrente = 99999, float injetor = 99999, float valvula = 99999)
        {
            if (pressao != 99999)
            {
                LBL_PressaoBomba.Text = "Pressão Bomba: " + pressao.ToString(System.Globalization.CultureInfo.InvariantCulture) + " bar";
                Graph.PressaoLastRead = pressao;
            }

            if (pwmBomba != 99999)
            {
                LBL_PWMBomba.Text = "PWM Bomba: " + pwmBomba.ToString(System.Globalization.CultureInfo.InvariantCulture) + " %";
                Graph.PWMBombaLastRead = pwmBomba;
            }

            if (corrente != 99999)
            {
                LBL_CORRENTE.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString(System.Globalization.CultureInfo.InvariantCulture);
                Graph.CorrenteLastRead = corrente;
            }

            if (injetor != 99999)
            {
                LBL_INJETOR.Text = Traducao.Termos.Injetor() + ":" + injetor.ToString(System.Globalization.CultureInfo.InvariantCulture) + " %";
                Graph.InjetorLastRead = injetor;
            }

            if (valvula != 99999)
            {
                LBL_Valvula4x2.Text = "Válvula 4x2: " + valvula.ToString(System.Globalization.CultureInfo.InvariantCulture) + " %";
                Graph.ValvulaLastRead = valvula;
            }

            // The first reading that arrives while a test runs and the clock is idle starts the
            // clock; TestEnd aborts it again.
            if (!ClockTesteCompleto.Ticking & areInTest)
            {
                ClockTesteCompleto.OnTick = AtualizarGrafico;
                ClockTesteCompleto.StartCounting();
            }
        }

        #region Desempenho

        /// <summary>
        /// Uses the same 99999 skip rule as UpdateEscorvaBomba and redraws CHART_Desp on every
        /// call.
        /// </summary>
        public void UpdateDesempenho(float pressao = 99999, float corrente = 99999, float rotacao = 99999)
        {
            double forca;
            if (pressao != 99999)
            {
                LBL_PressDesp.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString(System.Globalization.CultureInfo.InvariantCulture) + " bar";
                GGE_PressDesp.Value = pressao;
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                Graph.PressaoLastRead = Graph.PressaoLastRead > 5 ? 5 : Graph.PressaoLastRead;

                forca = pressaoToNewton(pressao);

                lblNewtDesp.Text = "Força: " + forca.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " (N)";
                // Power uses RotacaoLastRead as stored before this call, because rotation is
                // handled after pressure.
                lblPotDesp.Text = "Potencia (W):" + newtonToWatt(forca, Graph.RotacaoLastRead).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
            }
            if (rotacao != 99999)
            {
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                // The raw value is queued, but the stored value is converted: calcRot6HD is used
                // when motor_type contains 6HD, otherwise calcRot22. With motor_type empty, the
                // calcRot22 value is stored but the label shows --.
                Graph.RotacaoLastRead = motor_type.Contains("6HD") ? calcRot6HD(rotacao) : calcRot22(rotacao);
                lblRotDesp.Text = "RPM Desejado: " + (motor_type == "" ? "--" : ((int)Graph.RotacaoLastRead).ToString());

            }
            if (corrente != 99999)
            {
                LBL_CorrDesp.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString(System.Globalization.CultureInfo.InvariantCulture);
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                // Capped at 5 like pressure, so a reading of 6.3 is stored as 5.
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }

            Queue<double>[] datasSeries = new Queue<double>[] { Graph.CorrentData, Graph.PressaoData };
            var names = new[] { Traducao.Termos.Corrente() + " (A)", Traducao.Termos.Pressão() + " (bar)" };

            Graph.chartUpdate(CHART_Desp, datasSeries, names);
        }

        #endregion Desempenho
    }
}
