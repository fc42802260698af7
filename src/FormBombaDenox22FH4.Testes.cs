/*
 * Runs the pump form's bench tests. The panel buttons choose a test screen. The start/stop button
 * sends the current test's command over SerialComPort. The Update* methods take readings of
 * pressure, current and rotation, where 99999 means "no value in this call", and refresh labels,
 * gauges and charts through the shared Graph queues. Starting a test sets areInTest, marks the
 * matching myRelatorio flag and clears the screen; while areInTest is true the panel buttons will
 * not switch. TestEnd is the exit path: it writes "y", runs the evaluation selected by InfoAtual
 * on the values kept in testes, and shows the result dialog.
 */
using PdfSharp.Drawing;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Web.UI.WebControls;
using System.Drawing;

namespace PumpConection
{
    public partial class FormBombaDenox22FH4 : Form
    {
        /// <summary>
        /// Sets OriginalColor back on each button listed here; test buttons not listed keep
        /// whatever color they had.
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
            BTN_TesteIdentificacao.BackColor = OriginalColor;
            BTN_TesteSensores.BackColor = OriginalColor;
            BTN_TesteDesempenho.BackColor = OriginalColor;
            BTN_TesteCalibracao.BackColor = OriginalColor;
        }

        /// <summary>
        /// Each panel handler uses the same guard: while areInTest is true it beeps and shows the
        /// warning instead of switching, otherwise it passes a button and its panel to
        /// Gen_Button_Method.
        /// </summary>
        private void BTN_TesteIdentif_Click_1(object sender, EventArgs e)
        {

            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
            {
                Gen_Button_Method(BTN_TesteIdentif, PNL_TesteIdentificacao);
            }
        }
        private void BTN_TesteFalhas_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else{
                // This handler passes the injector pair, BTN_TesteInjetor with PNL_TesteInjetor.
                Gen_Button_Method(BTN_TesteInjetor, PNL_TesteInjetor);
            }
        }

        private void BTN_TesteSensores_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                // The return only leaves early; the else branch would not run in this case either.
                return;
            }
            else
            {
                Gen_Button_Method(BTN_TesteSensores, PNL_TesteSensor);
            }
        }
        private void BTN_TesteCircAr_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
            {
                Gen_Button_Method(BTN_TesteCircAr, PNL_TesteCircAr);
            }
        }
        private void BTN_TesteEscorvaSistema_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
            {
                Gen_Button_Method(BTN_TesteEscorvaSistema, PNL_TesteEscorvaSist);
            }
        }
        private void BTN_TesteEscorvaBomba_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
            {
                Gen_Button_Method(BTN_TesteEscorvaBomba, PNL_TesteEscorvaBomba);
            }
        }
        private void BTN_TesteDosagemBaixa_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
            {
                Gen_Button_Method(BTN_TesteDosagemBaixa, PNL_TesteDosagemBaixa);
            }
        }
        private void BTN_TesteDosagemAlta_Click(object sender, EventArgs e)
        {
        }
        private void BTN_TesteDrenagem_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
            {
                Gen_Button_Method(BTN_TesteDrenagem, PNL_TesteDrenagem);
            }
        }
        private void BTN_TesteDesempenho_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
            {
                Gen_Button_Method(BTN_TesteDesempenho, PNL_TesteDesempenho);
            }
        }
        private void BTN_TesteDosagemBaixa_Click_1(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
            {
                // Same call as BTN_TesteDosagemBaixa_Click, so whichever of the two handlers is
                // bound gives the same panel.
                Gen_Button_Method(BTN_TesteDosagemBaixa, PNL_TesteDosagemBaixa);
            }
        }

        private void BTN_TesteStartStop_Click(object sender, EventArgs e)
        {
            // listBox2 is cleared on every click, including when the port is closed and nothing
            // else happens.
            listBox2.Items.Clear();

            // With the port closed nothing is written and areInTest keeps its value, so a test can
            // neither start nor end through this button.
            if (!SerialComPort.IsOpen) return;

            // The decision to end rests on the button caption (see BtnInTest), not on areInTest.
            if (BtnInTest())
            {
                TestEnd();
            }
            else
            {
                // For the variable-pressure test the operator is warned before any command is
                // sent; TestEnd shows the matching AvisoAbrirRetorno message afterwards.
                if (InfoAtual == "Denox22VarPress")
                {
                    MessageBox.Show(Traducao.Termos.FecheRetornoBomba());
                }

                // Results and the finished flag are reset before areInTest turns true, so the
                // panel guards and TestEnd see a fresh test.
                testes.ResetLabels();
                testeJaFinalizado = false;
                areInTest = true;

                if (InfoAtual == "Denox22Identificacao")
                {
                    identificacaoFinalizada = false;
                    // 99999 is the same "no reading" value the Update methods use, so no stale
                    // rotation is waiting when identification starts.
                    rotacaoIdentificacaoPendente = 99999f;
                    lblResultadoMotor.Text = Traducao.Termos.ResultadoDoMotor();
                    SerialComPort.Write(new byte[] { 193 }, 0, 1);
                }
                else
                {
                    // Other tests send MsgTesteAtual as ASCII text; for a plain letter such as 's'
                    // that is a single byte.
                    byte[] buffer2 = System.Text.Encoding.ASCII.GetBytes(MsgTesteAtual.ToString());
                    SerialComPort.Write(buffer2, 0, buffer2.Length);
                }

                // The report flag is set only after the Write calls above; if a Write throws, the
                // flag and the caption stay unchanged.
                TesteIniciado();
                BTN_TesteStartStop.Text = Traducao.Termos.Finalizar();

                // The form-level queues are reseeded first, then ResetScreen clears the Graph
                // queues, clocks and charts.
                cleanQueueData();
                ResetScreen();
            }
        }

        private bool BtnInTest()
        {
            // True for any caption other than Iniciar or ApagarFalhas, e.g. Finalizar after a
            // start; TestEnd puts Iniciar back, which makes it false again.
            return BTN_TesteStartStop.Text != Traducao.Termos.Iniciar() &&
                    BTN_TesteStartStop.Text != Traducao.Termos.ApagarFalhas();
        }

        private void TesteIniciado()
        {
            // Marks in myRelatorio which test was run, keyed by the command character; a character
            // with no case here changes no flag. Example: 's' sets TesteEscBom.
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
            }
        }

        private void UpdateTesteAtual()
        {
            // Maps the TesteAtual name to the command stored in MsgTesteAtual; a name with no case
            // leaves the previous command in place, so the next start sends that one again.
            switch (TesteAtual)
            {
                case "BTN_TesteEscorvaBomba":               MsgTesteAtual = MsgsTeste.Denox222Escorva;                   break;
                case "BTN_TesteIdentificacao":              MsgTesteAtual = MsgsTeste.Denox222Identificacao;             break;
                case "BTN_TesteDesempenho":                 MsgTesteAtual = MsgsTeste.Denox222Desempenho;                break;
                case "BTN_TesteDosagemBaixa":               MsgTesteAtual = MsgsTeste.Denox222VariPressao;               break;
                case "BTN_TesteInjetor":                    MsgTesteAtual = MsgsTeste.Denox222Injetor;                   break;
                case "BTN_TesteCircAr":                     MsgTesteAtual = MsgsTeste.Denox222Valvula;                   break;
                case "BTN_TesteDosagemAlta":                MsgTesteAtual = MsgsTeste.Denox222Dosagem;                   break;
                case "BTN_TesteDrenagem":                   MsgTesteAtual = MsgsTeste.Denox222DosagemFH4;                break;
                case "BTN_TesteFalhas":                     MsgTesteAtual = MsgsTeste.Denox11MANFalhasApagar;            break;
                case "BTN_TesteSensores":                   MsgTesteAtual = MsgsTeste.Denox11MANSensores;                break;
                case "BTN_TesteEscorvaSistema":             MsgTesteAtual = MsgsTeste.Denox11MANEscorvaSist;             break;
                case "BTN_TesteCalibracao":                 MsgTesteAtual = MsgsTeste.MgsTesteDenox11MANCalibracao;      break;
                case "BTN_TesteCalibracaoPressao":          MsgTesteAtual = MsgsTeste.MgsTesteDenox11MANCalibracaoPressao; break;
            }
        }

        private void cleanQueueData()
        {
            // Each of the five form-level queues is emptied and given a single 0, so each starts
            // the test holding exactly one value instead of none.
            double x = 0;

            CorrentData.Clear(); CorrentData.Enqueue(x);
            RotacaoData.Clear(); RotacaoData.Enqueue(x);
            PressaoAntesData.Clear(); PressaoAntesData.Enqueue(x);
            PressaoDepoisData.Clear(); PressaoDepoisData.Enqueue(x);
            PressaoData.Clear(); PressaoData.Enqueue(x);
        }

        /// <summary>
        /// Configures "ChartArea1" of one chart: disabled, flat, X fixed from 1 to 20, Y from 0 to
        /// 15 when is_pressure is true or 0 to 5 otherwise, light dotted grids, and every series
        /// removed.
        /// </summary>
        private void AwakeChart(Chart chart, bool is_pressure = false)
        {
            string ChartName = "ChartArea1";

            chart.Enabled = false;
            chart.ChartAreas[ChartName].Area3DStyle.Enable3D = false;
            chart.ChartAreas[ChartName].AxisX.Minimum = 1;
            chart.ChartAreas[ChartName].AxisX.Maximum = 20;
            chart.ChartAreas[ChartName].AxisY.Minimum = 0;
            chart.ChartAreas[ChartName].AxisY.Maximum = is_pressure ? 15 : 5;
            chart.ChartAreas[ChartName].AxisX.MajorGrid.Enabled = true;
            chart.ChartAreas[ChartName].AxisY.MajorGrid.Enabled = true;
            chart.ChartAreas[ChartName].AxisX.LineColor = Color.LightGray;
            chart.ChartAreas[ChartName].AxisY.LineColor = Color.LightGray;
            chart.ChartAreas[ChartName].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chart.ChartAreas[ChartName].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chart.Series.Clear();
        }

        /// <summary>
        /// An empty erro means a normal end; any other text is shown as the error, and the result
        /// it reports replaces the pass/fail outcome.
        /// </summary>
        private void TestEnd(string erro = "")
        {
            // This guard makes a second call do nothing, e.g. the stop button after
            // UpdateDesempenho has already ended the test.
            if (!areInTest) return;
            areInTest = false;
            // "y" is written before any dialog opens, so it goes out even if the operator leaves a
            // prompt open.
            SerialComPort.Write("y");
            if (InfoAtual == "Denox22VarPress") MessageBox.Show(Traducao.Termos.AvisoAbrirRetorno());
            BTN_TesteStartStop.Text = Traducao.Termos.Iniciar();

            // variaveis de calcula do logica do relatorio.
            bool AprovadoReprovado = false;
            bool ShowAprovado = false;
            int Tempo = 0;
            // Created once before the switch; whichever outcome branch runs below shows this same
            // dialog.
            TesteAprovadoReprovado form = new TesteAprovadoReprovado();

            switch (InfoAtual)
            {
                case "Denox22DesempenhoFH4":
                    // Judged on testes.PressaoARLA alone, which UpdateDesempenho stores before it
                    // calls TestEnd.
                    if (erro == "") AprovadoReprovado = myRelatorio.DesempenhoDenox22FH4(testes.PressaoARLA);
                    break;
                case "Denox22Dosagem":
                    if (erro == "")
                    {
                        using (DialogInsertData Form = new DialogInsertData())
                        {
                            if (Form.ShowDialog() == DialogResult.OK)
                            {
                                // If the operator cancels, Tempo stays 0 and that 0 is passed to
                                // DosagemDenox22.
                                Tempo = Form.ValorRetornado;
                            }
                        }

                        AprovadoReprovado = myRelatorio.DosagemDenox22(testes.PressaoARLA, Tempo);
                    }
                    break;
                case "Denox22DosagemFH4":
                    if (erro == "")
                    {
                        string tipo_inj_auto = "Inj 911";

                        MessageBox.Show(Traducao.Termos.EscolhaInjetor());
                        using (FormEscolhaCalibracao Form = new FormEscolhaCalibracao())
                        {
                            Form.TextBTN1("Inj 911");
                            Form.TextBTN2("Inj 970");

                            if (Form.ShowDialog() == DialogResult.OK)
                            {
                                // A Teste value of "Motor" selects Inj 911; any other OK result
                                // selects Inj 970.
                                tipo_inj_auto = Form.Teste == "Motor" ? "Inj 911" : "Inj 970";
                            }
                            else
                            {
                                // This break leaves the switch, so no time is asked and
                                // AprovadoReprovado stays false; ShowAprovado is also false, so
                                // the dialog is given AprovadoReprovado(false).
                                break;
                            }
                        }

                        using (DialogInsertData Form = new DialogInsertData())
                        {
                            if (Form.ShowDialog() == DialogResult.OK)
                            {
                                // As in the dosage case, cancelling here leaves Tempo at 0 for the
                                // evaluation.
                                Tempo = Form.ValorRetornado;
                            }
                        }
                        AprovadoReprovado = myRelatorio.DosagemFH4Denox22(testes.PressaoARLA, Tempo, tipo_inj_auto);
                    }
                    break;

                case "Denox22VarPress":
                    // Uses four values gathered in testes; DifPress is the percentage computed in
                    // UpdateVariacaoPressao. This runs even when erro is set, but the erro branch
                    // below decides what is shown.
                    AprovadoReprovado = myRelatorio.VarPressDenox22(testes.Corrente, testes.Rotacao, testes.PressaoARLA, testes.DifPress);
                    break;

                default:
                    // Tests without an evaluation, such as identification, get the neutral end
                    // dialog instead of a pass/fail verdict.
                    ShowAprovado = true;
                    break;
            }

            // Precedence: error text first, then the neutral end, then pass/fail.
            if (erro != "")
            {
                form.SetErro(erro);
                form.ShowDialog();
            }
            else if (ShowAprovado)
            {
                form.TesteFim();
                form.ShowDialog();
            }
            else
            {
                form.AprovadoReprovado(AprovadoReprovado);
                form.ShowDialog();
                // Only the pass/fail path calls testes.NewTest, and only after the dialog is
                // closed.
                testes.NewTest();
            }
        }

        //Calculo de força
        public double pressaoToNewton(float _pressao)
        {
            // Pressure in bar times 100000 gives pascals; multiplied by the piston area π·r², with
            // r = raioEmbolo, this gives newtons. Example: 10 bar with r = 0.005 gives 1,000,000 ×
            // 3.1416 × 0.000025 ≈ 78.54 N.
            return _pressao * 100000 * (3.1416 * (raioEmbolo * raioEmbolo));
        }
        public double newtonToWatt(double _torque, double _rpm)
        {
            // The force passed in is multiplied by the fixed 0.013695 lever to give torque, then
            // by 2π·rpm/60. Example: 100 N at 1000 rpm gives 1.3695 × 104.72 ≈ 143.41 W.
            float raio = 0.013695f;
            return 2 * 3.1416 * (_torque * raio) * _rpm / 60;
        }

        public float calcRot6HD(float _raw)
        {
            // Linear map from the raw value: raw 100 gives 2488.8 − 365.66 = 2123.14.
            return _raw * 24.888f - 365.66f;
        }

        public float calcRot22(float _raw)
        {   //y = 17.364x + 807
            // Raw 100 gives 1736.4 + 807 = 2543.4; raw 0 gives 807.
            return _raw * 17.364f + 807;
        }

        public void UpdateEscorvaBomba(float pressao = 99999, float corrente = 99999, float rotacao = 99999)
        {
            // Any argument left at 99999 is skipped, so one call can carry any subset of readings;
            // the chart is redrawn on every call.
            if (pressao != 99999)
            {
                LBL_PressEscBom.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString(CultureInfo.InvariantCulture) + " bar";
                GGE_PressEscBomba.Value = pressao;
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                // Only the stored last read is capped at 5; the label, gauge and queue keep the
                // real value. Example: 7.2 bar is shown as 7.2 but stored as 5.
                if (Graph.PressaoLastRead > 5) Graph.PressaoLastRead = 5;

                lblNewtEscBom.Text = "Força: " + pressaoToNewton(pressao).ToString("0.00", CultureInfo.InvariantCulture) + " (N)";
                // Power uses Graph.RotacaoLastRead as it was before this call, because rotation is
                // handled further down; on this screen that value is the raw rotation.
                lblPotEscBom.Text = "Potencia (W):" + newtonToWatt(pressaoToNewton(pressao), Graph.RotacaoLastRead).ToString("0.00", CultureInfo.InvariantCulture);
            }

            if (rotacao != 99999)
            {
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                // Stored without the calcRot conversion that the other screens apply.
                Graph.RotacaoLastRead = rotacao;
            }

            if (corrente != 99999)
            {
                LBL_CorrEscBom.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString(CultureInfo.InvariantCulture);
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                if (Graph.CorrenteLastRead > 5) Graph.CorrenteLastRead = 5;
            }

            // Rotation is queued but not plotted; only current and pressure go to this chart.
            Graph.chartUpdate(CHART_EscBomba,
                new Queue<double>[] { Graph.CorrentData, Graph.PressaoData },
                new string[] { Traducao.Termos.Corrente() + " (A)", Traducao.Termos.Pressão() + " (bar)" });
        }

        public void UpdateDesempenho(float pressao = 99999, float corrente = 99999, float rotacao = 99999)
        {
            if (pressao != 99999)
            {
                LBL_PressDesp.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString(CultureInfo.InvariantCulture) + " bar";
                GGE_PressDesempenho.Value = pressao;
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                if (Graph.PressaoLastRead > 5) Graph.PressaoLastRead = 5;

                lblNewtDesp.Text = "Força: " + pressaoToNewton(pressao).ToString("0.00", CultureInfo.InvariantCulture) + " (N)";
                lblPotDesp.Text = "Potencia (W):" + newtonToWatt(pressaoToNewton(pressao), Graph.RotacaoLastRead).ToString("0.00", CultureInfo.InvariantCulture);

                // Reaching 8.0 bar ends the performance test from inside the reading handler.
                // PressaoARLA must be set before TestEnd, because TestEnd evaluates it.
                if(pressao >= 8.0f)
                {
                    SerialComPort.Write("y");
                    SerialComPort.Write("y");
                    SerialComPort.Write("y");
                    testes.PressaoARLA = pressao;
                    TestEnd("");
                    // Runs after TestEnd and sets the report flag for MsgTesteAtual again.
                    TesteIniciado();
                }
            }
            if (rotacao != 99999)
            {
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                // Uses the 6HD formula when motor_type contains "6HD" and the 22 formula
                // otherwise. An empty motor_type is still converted, but the label then shows
                // "--".
                Graph.RotacaoLastRead = motor_type.Contains("6HD") ? calcRot6HD(rotacao) : calcRot22(rotacao);
                lblRotDesp.Text = "RPM Desejado: " + ((motor_type == "") ? "--" : ((int)Graph.RotacaoLastRead).ToString());
            }
            if (corrente != 99999)
            {
                LBL_CorrDesp.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString(CultureInfo.InvariantCulture);
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                if (Graph.CorrenteLastRead > 5) Graph.CorrenteLastRead = 5;
            }

            Graph.chartUpdate(CHART_Desp,
                new Queue<double>[] { Graph.CorrentData, Graph.PressaoData },
                new string[] { Traducao.Termos.Corrente() + " (A)", Traducao.Termos.Pressão() + " (bar)" });
        }

        public void UpdateVariacaoPressao(float pressao = 99999, float corrente = 99999, float rotacao = 99999, float pressIni = 99999, float pressFin = 99999)
        {
            MathData mathData = new MathData();

            if (pressao != 99999)
            {
                LBL_PressDosBaixa.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString(CultureInfo.InvariantCulture) + " bar";
                GGE_PressDosagemBaixa.Value = pressao;
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                if (Graph.PressaoLastRead > 5) Graph.PressaoLastRead = 5;

                lblNewtDosBaixa.Text = "Força: " + pressaoToNewton(pressao).ToString("0.00", CultureInfo.InvariantCulture) + " (N)";
                lblPotDosBaixa.Text = "Potencia (W):" + newtonToWatt(pressaoToNewton(pressao), Graph.RotacaoLastRead).ToString("0.00", CultureInfo.InvariantCulture);
            }

            if (rotacao != 99999)
            {
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = motor_type.Contains("6HD") ? calcRot6HD(rotacao) : calcRot22(rotacao);
                lblRotDosBaixa.Text = "RPM Desejado: " + ((motor_type == "") ? "--" : ((int)Graph.RotacaoLastRead).ToString());
            }

            if (corrente != 99999)
            {
                LBL_CorrDosBaixa.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString(CultureInfo.InvariantCulture);
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                if (Graph.CorrenteLastRead > 5) Graph.CorrenteLastRead = 5;
            }

            if (pressIni != 99999)
            {
                LBL_PressIniciDosBaixa.Text = Traducao.Termos.PressaoInicial() + ": " + pressIni.ToString(CultureInfo.InvariantCulture);
                // The variation clock starts on the first initial-pressure reading and is not
                // restarted while it is ticking.
                if (ClockVariacao.Ticking == false) ClockVariacao.StartCounting();
            }

            if (pressFin != 99999)
            {
                // The initial pressure is read back from the label text after its prefix is
                // stripped, so it relies on an earlier pressIni having filled
                // LBL_PressIniciDosBaixa.
                float pressInicial = mathData.SafeConversionStringToFloat(LBL_PressIniciDosBaixa.Text.Replace(Traducao.Termos.PressaoInicial() + ": ", ""));
                // Drop as a percentage of the initial value: 10 bar falling to 9 gives (10 − 9) /
                // 10 × 100 = 10. A rise gives a negative result.
                float diferenca = (pressInicial - pressFin) / pressInicial * 100;
                LBL_PressFinalDosBaixa.Text = Traducao.Termos.PressaoFinal() + ": " + pressFin.ToString(CultureInfo.InvariantCulture);
                LBL_PressDifDosBaixa.Text = Traducao.Termos.PressaoDiferenca() + " (%): " + Math.Round(diferenca, 2).ToString(CultureInfo.InvariantCulture);
                // Kept for VarPressDenox22 when TestEnd runs.
                testes.DifPress = diferenca;
            }

            Graph.chartUpdate(CHART_DosBaixa,
                new Queue<double>[] { Graph.CorrentData, Graph.PressaoData },
                new string[] { Traducao.Termos.Corrente() + " (A)", Traducao.Termos.Pressão() + " (bar)" });
        }

        public void UpdateInjetor(float pressao = 99999, float corrente = 99999, float rotacao = 99999)
        {
            // Current is the only reading used on this screen; a call without current changes
            // nothing, not even the chart.
            if (corrente == 99999) return;
            LBL_CorrInjetor.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString(CultureInfo.InvariantCulture);
            Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
            Graph.CorrenteLastRead = corrente;
            if (Graph.CorrenteLastRead > 5) Graph.CorrenteLastRead = 5;

            Graph.chartUpdate(CHART_Injetor,
                new Queue<double>[] { Graph.CorrentData },
                new string[] { Traducao.Termos.Corrente() + " (A)" });
        }

        public void UpdateValv4x2(float pressao = 99999, float corrente = 99999, float rotacao = 99999)
        {
            // Same current-only path as the injector, drawn on the CircAr chart.
            if (corrente == 99999) return;
            LBL_CorrCircAr.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString(CultureInfo.InvariantCulture);
            Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
            Graph.CorrenteLastRead = corrente;
            if (Graph.CorrenteLastRead > 5) Graph.CorrenteLastRead = 5;

            Graph.chartUpdate(CHART_CircAr,
                new Queue<double>[] { Graph.CorrentData },
                new string[] { Traducao.Termos.Corrente() + " (A)" });
        }

        private void ExibirResultadoIdentificacao(float rotacao)
        {
            // At or below 28 counts as compatible: 28 passes, 28.5 does not.
            if (rotacao <= 28f)
            {
                lblResultadoMotor.Text = Traducao.Termos.MotorCompativel();
            }
            else
            {
                lblResultadoMotor.Text = Traducao.Termos.MotorNaoCompativel();
            }
        }

        public void UpdateIdentificacao(float pressao = 99999, float corrente = 99999, float rotacao = 99999)
        {
            // Pressure and current take effect at once; rotation is judged only once
            // identificacaoFinalizada is true.
            if (pressao != 99999)
            {
                lblPressaoIdentificacao.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString(CultureInfo.InvariantCulture) + " bar";
                GGE_PressIdentificacao.Value = pressao;
            }

            if (corrente != 99999)
            {
                correnteIdentificacao = corrente;
            }

            if (rotacao != 99999)
            {
                rotacaoIdentificacaoPendente = rotacao;
                // Until that flag is set, the latest rotation waits in
                // rotacaoIdentificacaoPendente and replaces any earlier one.
                if (!identificacaoFinalizada) return;
                ExibirResultadoIdentificacao(rotacaoIdentificacaoPendente);
                // Setting it back to 99999 marks the pending reading as used.
                rotacaoIdentificacaoPendente = 99999f;
            }
        }

        public void UpdateDosagem(float pressao = 99999, float corrente = 99999, float rotacao = 99999)
        {
            if (pressao != 99999)
            {
                LBL_PressDosAlta.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString(CultureInfo.InvariantCulture) + " bar";
                GGE_PressDosagemAlta.Value = pressao;
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                if (Graph.PressaoLastRead > 5) Graph.PressaoLastRead = 5;

                lblNewtDosAlta.Text = "Força: " + pressaoToNewton(pressao).ToString("0.00", CultureInfo.InvariantCulture) + " (N)";
                // The dosage clock starts once pressure reaches 8.5 bar, and only if it is not
                // already ticking.
                if (ClockDosagem.Ticking == false && pressao >= (8.5d)) ClockDosagem.StartCounting();
            }

            if (rotacao != 99999)
            {
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = motor_type.Contains("6HD") ? calcRot6HD(rotacao) : calcRot22(rotacao);
                lblRotDosAlta.Text = "RPM Desejado: " + ((motor_type == "") ? "--" : ((int)Graph.RotacaoLastRead).ToString());
            }

            if (corrente != 99999)
            {
                LBL_CorrDosAlta.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString(CultureInfo.InvariantCulture);
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                if (Graph.CorrenteLastRead > 5) Graph.CorrenteLastRead = 5;
            }

            Graph.chartUpdate(CHART_DosAlta,
                new Queue<double>[] { Graph.CorrentData, Graph.PressaoData },
                new string[] { Traducao.Termos.Corrente() + " (A)", Traducao.Termos.Pressão() + " (bar)" });
        }

        public void UpdateDosagemFH4(float pressao = 99999, float corrente = 99999, float rotacao = 99999)
        {
            if (pressao != 99999)
            {
                // This method writes to the controls lbl, aGauge2, LBL_CorrDren and CHART_Dren.
                lbl.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString(CultureInfo.InvariantCulture) + " bar";
                aGauge2.Value = pressao;
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                if (Graph.PressaoLastRead > 5) Graph.PressaoLastRead = 5;

                lblNewtDosFH4.Text = "Força: " + pressaoToNewton(pressao).ToString("0.00", CultureInfo.InvariantCulture) + " (N)";
                lblPotDosFH4.Text = "Potencia (W):" + newtonToWatt(pressaoToNewton(pressao), Graph.RotacaoLastRead).ToString("0.00", CultureInfo.InvariantCulture);

                // Same one-time start as the dosage clock, with a 5.0 bar threshold.
                if (ClockDosagemFH4.Ticking == false && pressao >= (5.0f)) ClockDosagemFH4.StartCounting();
            }

            if (rotacao != 99999)
            {
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = motor_type.Contains("6HD") ? calcRot6HD(rotacao) : calcRot22(rotacao);
                lblRotDosFH4.Text = "RPM Desejado: " + ((motor_type == "") ? "--" : ((int)Graph.RotacaoLastRead).ToString());
            }

            if (corrente != 99999)
            {
                LBL_CorrDren.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString(CultureInfo.InvariantCulture);
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                if (Graph.CorrenteLastRead > 5) Graph.CorrenteLastRead = 5;
            }

            Graph.chartUpdate(CHART_Dren,
                new Queue<double>[] { Graph.CorrentData, Graph.PressaoData },
                new string[] { Traducao.Termos.Corrente() + " (A)", Traducao.Termos.Pressão() + " (bar)" });
        }

        private void ResetScreen()
        {

            //escorva
            LBL_PressEscBom.Text = Traducao.Termos.Pressão() + ": ";
            // Resets labels and gauges on the escorva, performance, low and high dosage, injector
            // and valve screens. The FH4 dosage and identification controls are not touched here.
            GGE_PressEscBomba.Value = 0;
            LBL_CorrEscBom.Text = Traducao.Termos.Corrente() + " (A): ";
            //desempenho
            LBL_PressDesp.Text = Traducao.Termos.Pressão() + ": ";
            GGE_PressDesempenho.Value = 0;
            LBL_CorrDesp.Text = Traducao.Termos.Corrente() + " (A): ";
            //dosagem baixa
            LBL_PressDosBaixa.Text = Traducao.Termos.Pressão() + ": ";
            GGE_PressDosagemBaixa.Value = 0;
            LBL_CorrDosBaixa.Text = Traducao.Termos.Corrente() + " (A): ";
            LBL_PressIniciDosBaixa.Text = Traducao.Termos.PressaoInicial() + ": ";
            LBL_PressFinalDosBaixa.Text = Traducao.Termos.PressaoFinal() + ": ";
            LBL_PressDifDosBaixa.Text = Traducao.Termos.PressaoDiferenca() + " (%): ";
            //injetor
            LBL_CorrInjetor.Text = Traducao.Termos.Corrente() + " (A): ";
            //4x21
            LBL_CorrCircAr.Text = Traducao.Termos.Corrente() + " (A): ";
            //dosagem alta
            LBL_PressDosAlta.Text = Traducao.Termos.Pressão() + ": ";
            GGE_PressDosagemAlta.Value = 0;
            LBL_CorrDosAlta.Text = Traducao.Termos.Corrente() + " (A): ";

            // All four clocks are aborted so their thresholds can start them again in the next
            // test.
            ClockDesempenho.Abort();
            ClockVariacao.Abort();
            ClockDosagem.Abort();
            ClockDosagemFH4.Abort();
            // Clears the Graph queues, which are separate from the form-level queues reseeded by
            // cleanQueueData.
            Graph.cleanQueueData();

            // Empty arrays redraw each chart with no series.
            Graph.chartUpdate(CHART_EscBomba, new Queue<double>[] { }, new string[] { });
            Graph.chartUpdate(CHART_Desp, new Queue<double>[] { }, new string[] { });
            Graph.chartUpdate(CHART_DosBaixa, new Queue<double>[] { }, new string[] { });
            Graph.chartUpdate(CHART_Injetor, new Queue<double>[] { }, new string[] { });
            Graph.chartUpdate(CHART_CircAr, new Queue<double>[] { }, new string[] { });
            Graph.chartUpdate(CHART_DosAlta, new Queue<double>[] { }, new string[] { });
            Graph.chartUpdate(CHART_Dren, new Queue<double>[] { }, new string[] { });

            // The last step of the reset, after testes.ResetLabels was called when the test was
            // started.
            testes.ResetValues();
        }

        private void BTN_Ger_Relatorio_Click(object sender, EventArgs e)
        {
            // A caption of ConfigRelatorio or GravarRelatorio makes the click do nothing.
            // IniciarRelatorio calls Set_Relatorio, and any other caption generates the report.
            bool is_config_btn = BTN_Ger_Relatorio.Text == Traducao.Termos.ConfigRelatorio();
            is_config_btn = is_config_btn || BTN_Ger_Relatorio.Text == Traducao.Termos.GravarRelatorio();

            if (is_config_btn) return;

            if (BTN_Ger_Relatorio.Text == Traducao.Termos.IniciarRelatorio()) Set_Relatorio();
            else GerarRelatorio();
        }
    }
}
