/*
 * Runs the pump-test screens of this form. The start/stop handler sends a test command over
 * SerialComPort. The Update* methods turn each pressure, current or rotation reading into label
 * text, gauge values and chart queues held by Graph. TestEnd sends the stop command, evaluates the
 * finished test through myRelatorio and shows the verdict dialog. State is shared through
 * areInTest, MsgTesteAtual, InfoAtual, testes and Graph's last-read values, and the Start/Stop and
 * report buttons' text doubles as their state. MsgTesteAtual must be set, for example by
 * UpdateTesteAtual, before Start is pressed, since it is what gets written.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace PumpConection
{
    public partial class FormBombaDenox22 : Form
    {

        /// <summary>
        /// Opens the low-dosage test panel only when no test is running. While areInTest is true it
        /// beeps and asks the user to end the test first, so the panel never changes under a live
        /// test.
        /// </summary>
        private void BTN_TesteDosagemBaixa_Click_1(object sender, EventArgs e)
        {
            if (areInTest)
            {

                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else Gen_Button_Method(BTN_TesteDosagemBaixa, PNL_TesteDosagemBaixa);
        }

        /// <summary>
        /// Toggles a test. listBox2 is cleared even when the port is closed, but nothing else
        /// happens in that case, so Start on a closed port only empties that list.
        /// </summary>
        private void BTN_TesteStartStop_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            if (!SerialComPort.IsOpen) return;
            listBox1.Items.Clear();
            // BtnInTest reads the button text rather than areInTest, so the two can disagree; here
            // the text decides whether to stop or start.
            if (BtnInTest())
            {
                // TestEnd also clears areInTest. For the EscBom case the flag is cleared before
                // the stop command is written.
                if (InfoAtual == "Denox22EscBom") areInTest = false;
                TestEnd();

            }
            else
            {
                // Flags are reset before any byte is sent, so readings that arrive right after the
                // write see a fresh test. rotacaoIdentificacaoPendente goes back to 99999f, the
                // value the Update methods treat as no reading.
                testeJaFinalizado = false;
                areInTest = true;
                // For the VarPress test the user is told to close the pump return before the
                // command goes out. MessageBox.Show blocks, so the test starts only after the
                // message is dismissed.
                if (InfoAtual == "Denox22VarPress") MessageBox.Show(Traducao.Termos.FecheRetornoBomba());
                testes.ResetLabels();
                identificacaoFinalizada = false;
                rotacaoIdentificacaoPendente = 99999f;
                lblResultadoMotor.Text = Traducao.Termos.ResultadoDoMotor();
                // Identification sends the single raw byte below. Every other test sends
                // MsgTesteAtual as ASCII text, one byte per character.
                if (InfoAtual == "Denox22Identificacao")
                {
                    byte[] cmdLeitura = new byte[] { 0xC1 };
                    SerialComPort.Write(cmdLeitura, 0, 1);
                }
                else
                {
                    byte[] msg = System.Text.Encoding.ASCII.GetBytes(MsgTesteAtual.ToString());
                    SerialComPort.Write(msg, 0, msg.Length);
                }

                // Order after the write: the report flag is set, then the button switches to its
                // stop label, which BtnInTest checks later. Then the form's queues are seeded and
                // ResetScreen clears labels, clocks, Graph queues and charts.
                TesteIniciado();
                BTN_TesteStartStop.Text = Traducao.Termos.Finalizar();
                cleanQueueData();
                ResetScreen();
            }
        }

        /// <summary>
        /// Treats the test as running unless the Start/Stop text equals the translated Iniciar or
        /// ApagarFalhas string. Any other text, including Finalizar, counts as in test, so changing
        /// those translations or setting the button text elsewhere changes this decision.
        /// </summary>
        private bool BtnInTest()
        {
            return !(BTN_TesteStartStop.Text == Traducao.Termos.Iniciar() || BTN_TesteStartStop.Text == Traducao.Termos.ApagarFalhas());
        }

        /// <summary>
        /// Marks in myRelatorio which test was started, keyed by the command character in
        /// MsgTesteAtual. 'e', 'f' and any unlisted character set no flag, so those tests leave no
        /// report flag.
        /// </summary>
        private void TesteIniciado()
        {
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

        /// <summary>
        /// Maps the selected button name in TesteAtual to its command character; a name not listed
        /// leaves MsgTesteAtual at its previous value. Some names pick a command of another name:
        /// BTN_TesteDosagemBaixa selects the pressure-variation command, BTN_TesteDrenagem the FH4
        /// dosage command and BTN_TesteCircAr the valve command. BTN_TesteCalibracaoPressao is the
        /// Name given to the button that BTN_TesteCalibracao_Click creates.
        /// </summary>
        private void UpdateTesteAtual()
        {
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
        /// <summary>
        /// Empties the form's five data queues and puts a single 0 in each, so after the call every
        /// queue holds exactly one value rather than none. This works on the form's own queues;
        /// ResetScreen clears Graph's queues through Graph.cleanQueueData.
        /// </summary>
        private void cleanQueueData()
        {
            double lastC = 0;
            CorrentData.Clear();
            CorrentData.Enqueue(lastC);
            RotacaoData.Clear();
            RotacaoData.Enqueue(lastC);
            PressaoAntesData.Clear();
            PressaoAntesData.Enqueue(lastC);
            PressaoDepoisData.Clear();
            PressaoDepoisData.Enqueue(lastC);
            PressaoData.Clear();
            PressaoData.Enqueue(lastC);
        }

        /// <summary>
        /// Prepares a chart's ChartArea1 for plotting. The chart is disabled and X runs from 1 to
        /// 20. Y runs from 0 to 15 when is_pressure is true, or from 0 to 5 otherwise. Both major
        /// grids are dotted, and all series are removed so the caller adds them afresh. The chart
        /// needs an area with that exact name.
        /// </summary>
        private void AwakeChart(System.Windows.Forms.DataVisualization.Charting.Chart chart, bool is_pressure = false)
        {
            string chartArear = "ChartArea1";
            chart.Enabled = false;
            chart.ChartAreas[chartArear].Area3DStyle.Enable3D = false;
            chart.ChartAreas[chartArear].AxisX.Minimum = 1;
            chart.ChartAreas[chartArear].AxisX.Maximum = 20;
            chart.ChartAreas[chartArear].AxisY.Minimum = 0;
            chart.ChartAreas[chartArear].AxisY.Maximum = is_pressure ? 15 : 5;
            chart.ChartAreas[chartArear].AxisX.MajorGrid.Enabled = true;
            chart.ChartAreas[chartArear].AxisY.MajorGrid.Enabled = true;
            chart.ChartAreas[chartArear].AxisX.LineColor = Color.LightGray;
            chart.ChartAreas[chartArear].AxisY.LineColor = Color.LightGray;
            chart.ChartAreas[chartArear].AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chart.ChartAreas[chartArear].AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chart.Series.Clear();
        }

        /// <summary>
        /// Stops the running test and shows its verdict. A non-empty erro means the test ended with
        /// an error: the result dialog shows that text, and every evaluation except VarPress is
        /// skipped.
        /// </summary>
        private void TestEnd(string erro = "")
        {

            // The stop command goes out first, before any dialog, so it is sent even while the
            // user is still answering the prompts below.
            SerialComPort.Write('y'.ToString());

            if (InfoAtual == "Denox22VarPress") MessageBox.Show(Traducao.Termos.AvisoAbrirRetorno());

            BTN_TesteStartStop.Text = Traducao.Termos.Iniciar();
            areInTest = false;

            // check_visual carries the pass/fail value and stays false when an evaluation is
            // skipped. is_mat marks tests with no evaluation here, which get the plain end dialog
            // instead.
            bool check_visual = false;
            bool is_mat = false;
            int pulsos = 0;
            TesteAprovadoReprovado myLastResult = new TesteAprovadoReprovado();
            // Each listed InfoAtual case evaluates the values collected in testes. Any other
            // InfoAtual, including EscBom and Identificacao, falls to default.
            switch (InfoAtual)
            {
                case "Denox22Desempenho":
                    if (erro == "") check_visual = myRelatorio.DesempenhoDenox22(testes.PressaoARLA);
                    break;
                case "Denox22Dosagem":
                    if (erro == "")
                    {
                        // Asks for a pulse count. If the dialog is cancelled, pulsos stays 0 and
                        // the evaluation still runs with 0.
                        using (DialogInsertData myNewF = new DialogInsertData())
                            if (myNewF.ShowDialog() == DialogResult.OK) pulsos = myNewF.ValorRetornado;
                        check_visual = myRelatorio.DosagemDenox22(testes.PressaoARLA, pulsos);
                    }
                    break;
                case "Denox22DosagemFH4":
                    if (erro == "")
                    {
                        // The two-button choice dialog is reused with injector captions. A Teste
                        // value of "Motor" is mapped to Inj 911 and any other value to Inj 970.
                        // tipo's starting value matters only if that mapping is skipped.
                        string tipo = "Inj 911";
                        bool injetorEscolhido = false;
                        MessageBox.Show(Traducao.Termos.EscolhaInjetor());
                        using (FormEscolhaCalibracao MyF = new FormEscolhaCalibracao())
                        {
                            MyF.TextBTN1("Inj 911");
                            MyF.TextBTN2("Inj 970");
                            if (MyF.ShowDialog() == DialogResult.OK)
                            {
                                tipo = MyF.Teste;
                                tipo = tipo == "Motor" ? "Inj 911" : "Inj 970";
                                MyF.Close();
                                injetorEscolhido = true;
                            }
                        }
                        // If the injector dialog was cancelled, no pulse count is asked and
                        // check_visual stays false, so the verdict dialog receives false.
                        if (injetorEscolhido)
                        {
                            using (DialogInsertData myNewF = new DialogInsertData())
                                if (myNewF.ShowDialog() == DialogResult.OK) pulsos = myNewF.ValorRetornado;
                            check_visual = myRelatorio.DosagemFH4Denox22(testes.PressaoARLA, pulsos, tipo);
                        }
                    }
                    break;
                case "Denox22VarPress":
                    // Unlike the other cases, VarPress is evaluated even when erro is set. It uses
                    // the current, rotation and ARLA pressure in testes, plus the percentage drop
                    // stored by UpdateVariacaoPressao.
                    check_visual = myRelatorio.VarPressDenox22(testes.Corrente, testes.Rotacao, testes.PressaoARLA, testes.DifPress);
                    break;
                default:
                    is_mat = true;
                    break;
            }
            // Exactly one dialog is shown: the error text first, then the plain end dialog for
            // is_mat tests, otherwise the verdict. Only the verdict path calls testes.NewTest;
            // error and is_mat endings do not call it here.
            if (erro != "")
            {
                myLastResult.SetErro(erro);
                myLastResult.ShowDialog();
            }
            else if (is_mat)
            {
                myLastResult.TesteFim();
                myLastResult.ShowDialog();
            }
            else
            {
                myLastResult.AprovadoReprovado(check_visual);
                myLastResult.ShowDialog();
                testes.NewTest();
            }
        }

        /// <summary>
        /// Turns a pressure in bar into a force. Bar times 100000 gives pascals, which are
        /// multiplied by the area π·r², with π as 3.1416 and r from raioEmbolo. Example with
        /// raioEmbolo 0.01: 2 bar gives 200000 × 0.00031416 = 62.83.
        /// </summary>
        public double pressaoToNewton(float _pressao) // Bar
        {
            return (_pressao * 100000f) * (3.1416 * (raioEmbolo * raioEmbolo));
        }

        /// <summary>
        /// Multiplies the first argument by the _axisSize constant and by 2π·rpm/60, where 6.2832
        /// is 2π. Callers pass a force from pressaoToNewton here. Example: 62.832 at 1000 rpm gives
        /// 62.832 × 0.013695 × 6.2832 × 1000 / 60 ≈ 90.11.
        /// </summary>
        public double newtonToWatt(double _torque, double _rpm)
        {
            const float _axisSize = 0.013695f;
            return 6.2832 * (_torque * _axisSize) * _rpm / 60.0;
        }

        /// <summary>
        /// Linear conversion of a raw rotation value, used when motor_type contains 6HD. Example:
        /// raw 20 gives 20 × 24.888 − 365.66 = 132.1; raw values below about 14.7 give a negative
        /// result.
        /// </summary>
        public float calcRot6HD(float _raw)
        {
            return (_raw * 24.888f - 365.66f);
        }

        /// <summary>
        /// Linear conversion used for every other motor_type, including an empty one. Example: raw
        /// 20 gives 20 × 17.364 + 807 = 1154.28.
        /// </summary>
        public float calcRot22(float _raw)
        {
            return (_raw * 17.364f + 807f);
        }


        /// <summary>
        /// Handles readings for the priming panel. Each argument defaults to 99999f, which means
        /// not supplied, so a caller can pass one value at a time and only that part updates; the
        /// chart is redrawn on every call.
        /// </summary>
        public void UpdateEscorvaBomba
        (float pressao = 99999f, float corrente = 99999f, float rotacao = 99999f)
        {

            // Recebe os valores lidos na maquina
            if (pressao != 99999f)
            {
                // Exibe valores em labels
                LBL_PressEscBom.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString(System.Globalization.CultureInfo.InvariantCulture) + " bar";
                GGE_PressEscBomb.Value = pressao;
                // Salva Pressão em fila para montar grafico
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                // Caps the stored last read at 5. The label, gauge and queue above keep the raw
                // value, for example 7.2 bar is shown as 7.2 but stored as 5.
                Graph.PressaoLastRead = Graph.PressaoLastRead > 5 ? 5 : Graph.PressaoLastRead;
                //dessa forma escreve a potência na label
                lblNewtEscBom.Text = "Força: " + pressaoToNewton(pressao).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " (N)";
                // Power uses Graph.RotacaoLastRead as it stood before this call, because rotation
                // is stored further down. When pressure and rotation arrive in the same call, the
                // previous rotation is used.
                lblPotEscBom.Text = "Potencia (W):" + newtonToWatt(pressaoToNewton(pressao), Graph.RotacaoLastRead).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);

            }

            if (rotacao != 99999f)
            {
                // Salva Rotação em fila para montar grafico
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                // Stored raw here, without calcRot6HD or calcRot22, unlike the performance,
                // variation and dosage panels.
                Graph.RotacaoLastRead = rotacao;
            }

            if (corrente != 99999f)
            {
                // Exibe valores em labels
                LBL_CorrEscBom.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString(System.Globalization.CultureInfo.InvariantCulture);
                // Salva Corrente em fila para montar grafico
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                // Same cap at 5 as for pressure: only the stored last read is capped, while the
                // label and queue take the raw current.
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }

            // Atualiza Grafico
            // atualiza fila corrente + grafico
            Queue<double>[] arrayQueue = new Queue<double>[2] { Graph.CorrentData, Graph.PressaoData };
            // Only current and pressure are plotted; rotation is queued but not drawn on this
            // chart.
            string[] arrayLegend = new string[2] { Traducao.Termos.Corrente() + " (A)", Traducao.Termos.Pressão() + " (bar)"};
            Graph.chartUpdate(CHART_EscBomba, arrayQueue, arrayLegend);

        }


        /// <summary>
        /// Sets the verdict label from a rotation: 28 or less means compatible, and 30 or more
        /// means not compatible. A value strictly between, such as 29, leaves the label as it was,
        /// which after Start is the plain ResultadoDoMotor caption.
        /// </summary>
        private void ExibirResultadoIdentificacao(float rotacao)
        {
            if (rotacao <= 28f)
            {
                lblResultadoMotor.Text = Traducao.Termos.MotorCompativel();
            }
            else if (rotacao >= 30f)
            {
                lblResultadoMotor.Text = Traducao.Termos.MotorNaoCompativel();
            }
        }

        /// <summary>
        /// Identification panel update. Pressure goes to the label and gauge only, with no chart
        /// queue, and its text uses the current culture rather than the invariant one; current is
        /// ignored. A rotation is shown right away only if identificacaoFinalizada is already true,
        /// after which the pending value returns to 99999f. Otherwise it waits in
        /// rotacaoIdentificacaoPendente.
        /// </summary>
        public void UpdateIdentificacao
        (float pressao = 99999f, float corrente = 99999f, float rotacao = 99999f)
        {
            if (pressao != 99999f)
            {
                lblPressaoIdentificacao.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString() + " bar";
                GGE_PressIdentificacao.Value = pressao;
            }
            if (rotacao != 99999f)
            {
                // Salva Rotação; se finalização já chegou, exibe imediatamente
                rotacaoIdentificacaoPendente = rotacao;
                if (identificacaoFinalizada)
                {
                    ExibirResultadoIdentificacao(rotacaoIdentificacaoPendente);
                    rotacaoIdentificacaoPendente = 99999f;
                }
            }
        }

        /// <summary>
        /// Performance panel update. Unlike the other panels, the stored pressure last read is not
        /// capped at 5 here.
        /// </summary>
        public void UpdateDesempenho
            (float pressao = 99999f, float corrente = 99999f, float rotacao = 99999f)
        {
            // Recebe os valores lidos na maquina
            if (pressao != 99999f)
            {
                // Exibe valores em labels
                LBL_PressDesp.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString(System.Globalization.CultureInfo.InvariantCulture) + " bar";
                GGE_PressDesp.Value = pressao;
                lblNewtonDesp.Text = "Força: " + pressaoToNewton(pressao).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " (N)";
                // As on the priming panel, power uses the rotation stored by an earlier call.
                lblPotDesp.Text = "Potencia (W):" + newtonToWatt(pressaoToNewton(pressao), Graph.RotacaoLastRead).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                // Salva Pressão em fila para montar grafico
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
            }

            if (rotacao != 99999f)
            {
                // Salva Rotação em fila para montar grafico
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                // Exibe valores em labels
                Graph.RotacaoLastRead = motor_type.Contains("6HD") ? calcRot6HD(rotacao) : calcRot22(rotacao);
                // Graph.RotacaoLastRead holds the converted value that later power results use.
                // The label shows it truncated to int, for example 1154.28 becomes 1154. It shows
                // -- when motor_type is empty, although calcRot22 has still been applied to the
                // stored value.
                lblRotDesp.Text = "RPM Desejado: " + (motor_type == "" ? "--" : ((int)Graph.RotacaoLastRead).ToString());

            }

            if (corrente != 99999f)
            {
                // Exibe valores em labels
                LBL_CorrDesp.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString(System.Globalization.CultureInfo.InvariantCulture);
                // Salva Corrente em fila para montar grafico
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }

            // Atualiza Grafico

            Queue<double>[] arrayQueue = new Queue<double>[2] { Graph.CorrentData, Graph.PressaoData };
            string[] arrayLegend = new string[2] { Traducao.Termos.Corrente() + " (A)", Traducao.Termos.Pressão() + " (bar)" };
            Graph.chartUpdate(CHART_Desp, arrayQueue, arrayLegend);
        }

        /// <summary>
        /// Pressure-variation panel update with two extra inputs. pressIni shows the initial
        /// pressure and starts ClockVariacao if it is not running. pressFin computes the percentage
        /// drop from that initial value. A new MathData is created on every call.
        /// </summary>
        public void UpdateVariacaoPressao
            (float pressao = 99999f, float corrente = 99999f, float rotacao = 99999f, float pressIni = 99999f, float pressFin = 99999f)
        {
            MathData math = new MathData();
            // Recebe os valores lidos na maquina
            if (pressao != 99999f)
            {
                // Exibe valores em labels
                LBL_PressDosBaixa.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString(System.Globalization.CultureInfo.InvariantCulture) + " bar";
                GGE_PressDosBaixa.Value = pressao;
                // Salva Pressão em fila para montar grafico
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                Graph.PressaoLastRead = Graph.PressaoLastRead > 5 ? 5 : Graph.PressaoLastRead;
                lblNewtonVarPress.Text = "Força: " + pressaoToNewton(pressao).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " (N)";
                lblPotVarPress.Text = "Potencia (W):" + newtonToWatt(pressaoToNewton(pressao), Graph.RotacaoLastRead).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
            }

            if (rotacao != 99999f)
            {
                // Salva Rotação em fila para montar grafico
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                // Exibe valores em labels
                Graph.RotacaoLastRead = motor_type.Contains("6HD") ? calcRot6HD(rotacao) : calcRot22(rotacao);
                lblRotVarPress.Text = "RPM Desejado: " + (motor_type == "" ? "--" : ((int)Graph.RotacaoLastRead).ToString());
            }

            if (corrente != 99999f)
            {
                // Exibe valores em labels
                LBL_CorrDosBaixa.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString(System.Globalization.CultureInfo.InvariantCulture);
                // Salva Corrente em fila para montar grafico
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }

            if (pressIni != 99999f)
            {
                LBL_PressIniciDosBaixa.Text = Traducao.Termos.PressaoInicial() + ": " + pressIni.ToString(System.Globalization.CultureInfo.InvariantCulture);
                // Later pressIni readings update the label but do not restart a clock that is
                // already running.
                if (ClockVariacao.Ticking == false) ClockVariacao.StartCounting();
            }

            if (pressFin != 99999f)
            {
                // The initial pressure is read back from the label text by stripping its
                // translated prefix. pressFin therefore depends on a pressIni received since the
                // last ResetScreen, because after a reset the label holds only the prefix.
                float inicial = math.SafeConversionStringToFloat(LBL_PressIniciDosBaixa.Text.Replace(Traducao.Termos.PressaoInicial() + ": ", ""));
                // Percentage drop relative to the initial pressure. Example: initial 10 and final
                // 8 give (10 − 8) / 10 × 100 = 20. An initial value of 0 makes this float division
                // give infinity or NaN, and that value reaches testes.DifPress.
                float resultado = ((inicial - pressFin) / inicial) * 100;
                LBL_PressFinalDosBaixa.Text = Traducao.Termos.PressaoFinal() + ": " + pressFin.ToString(System.Globalization.CultureInfo.InvariantCulture);
                LBL_PressDifDosBaixa.Text = Traducao.Termos.PressaoDiferenca() + " (%): " + Math.Round(resultado, 2).ToString(System.Globalization.CultureInfo.InvariantCulture);
                // This unrounded value is what TestEnd passes to VarPressDenox22; only the label
                // above rounds it to two decimal places.
                testes.DifPress = resultado;
            }

            Queue<double>[] arrayQueue = new Queue<double>[2] { Graph.CorrentData, Graph.PressaoData };
            string[] arrayLegend = new string[2] { Traducao.Termos.Corrente() + " (A)", Traducao.Termos.Pressão() + " (bar)" };
            Graph.chartUpdate(CHART_DosBaixa, arrayQueue, arrayLegend);

        }

        /// <summary>
        /// Injector panel update. Only current is used, and the chart is redrawn, with a single
        /// current series, only when a current arrives. Pressure and rotation arguments are
        /// ignored.
        /// </summary>
        public void UpdateInjetor
        (float pressao = 99999f, float corrente = 99999f, float rotacao = 99999f)
        {

            // Recebe os valores lidos na maquina
            if (corrente != 99999f)
            {
                // Exibe valores em labels
                LBL_CorrInjetor.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString(System.Globalization.CultureInfo.InvariantCulture);
                // Salva Corrente em fila para montar grafico
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;

                // Atualiza Grafico
                Queue<double>[] arrayQueue = new Queue<double>[1] { Graph.CorrentData };
                string[] arrayLegend = new string[1] { Traducao.Termos.Corrente() + " (A)" };
                Graph.chartUpdate(CHART_Injetor, arrayQueue, arrayLegend);
            }
        }

        /// <summary>
        /// Same pattern as UpdateInjetor for the valve panel, drawing on CHART_CircAr.
        /// </summary>
        public void UpdateValv4x2
        (float pressao = 99999f, float corrente = 99999f, float rotacao = 99999f)
        {

            // Recebe os valores lidos na maquina
            if (corrente != 99999f)
            {
                // Exibe valores em labels
                LBL_CorrCircAr.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString(System.Globalization.CultureInfo.InvariantCulture);
                // Salva Corrente em fila para montar grafico
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;

                // Atualiza Grafico
                Queue<double>[] arrayQueue = new Queue<double>[1] { Graph.CorrentData };
                string[] arrayLegend = new string[1] { Traducao.Termos.Corrente() + " (A)" };
                Graph.chartUpdate(CHART_CircAr, arrayQueue, arrayLegend);
            }
        }

        /// <summary>
        /// Dosage panel update, with the same label, power and rotation handling as the performance
        /// panel, but with the stored pressure capped at 5.
        /// </summary>
        public void UpdateDosagem
            (float pressao = 99999f, float corrente = 99999f, float rotacao = 99999f)
        {
            // Recebe os valores lidos na maquina
            if (pressao != 99999f)
            {
                // Exibe valores em labels
                LBL_PressDosAlta.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString(System.Globalization.CultureInfo.InvariantCulture) + " bar";
                GGE_PressDosAlta.Value = pressao;
                // Salva Pressão em fila para montar grafico
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                Graph.PressaoLastRead = Graph.PressaoLastRead > 5 ? 5 : Graph.PressaoLastRead;
                lblNewtonDos.Text = "Força: " + pressaoToNewton(pressao).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " (N)";
                lblPotDos.Text = "Potencia (W):" + newtonToWatt(pressaoToNewton(pressao), Graph.RotacaoLastRead).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                // The threshold uses the raw pressure, not the capped last read: 9 bar starts
                // ClockDosagem even though 5 is stored. Later readings do not restart a running
                // clock.
                if (ClockDosagem.Ticking == false && pressao >= 8.5) ClockDosagem.StartCounting();
            }

            if (rotacao != 99999f)
            {
                // Salva Rotação em fila para montar grafico
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                // Exibe valores em labels
                Graph.RotacaoLastRead = motor_type.Contains("6HD") ? calcRot6HD(rotacao) : calcRot22(rotacao);
                lblRotDos.Text = "RPM Desejado: " + (motor_type == "" ? "--" : ((int)Graph.RotacaoLastRead).ToString());
            }

            if (corrente != 99999f)
            {
                // Exibe valores em labels
                LBL_CorrDosAlta.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString(System.Globalization.CultureInfo.InvariantCulture);
                // Salva Corrente em fila para montar grafico
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }

            // Atualiza Grafico
            Queue<double>[] arrayQueue = new Queue<double>[2] { Graph.CorrentData, Graph.PressaoData };
            string[] arrayLegend = new string[2] { Traducao.Termos.Corrente() + " (A)", Traducao.Termos.Pressão() + " (bar)" };
            Graph.chartUpdate(CHART_DosAlta, arrayQueue, arrayLegend);
        }

        /// <summary>
        /// FH4 dosage panel update. It differs from UpdateDosagem in starting its clock at 5 bar,
        /// showing no force or power, and storing rotation raw, capped at 5, instead of converting
        /// it.
        /// </summary>
        public void UpdateDosagemFH4
        (float pressao = 99999f, float corrente = 99999f, float rotacao = 99999f)
        {
            // Recebe os valores lidos na maquina
            if (pressao != 99999f)
            {
                // Exibe valores em labels
                LBL_PressDren.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString(System.Globalization.CultureInfo.InvariantCulture) + " bar";
                GGE_PressDren.Value = pressao;
                // Salva Pressão em fila para montar grafico
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                Graph.PressaoLastRead = Graph.PressaoLastRead > 5 ? 5 : Graph.PressaoLastRead;
                // Raw pressure of 5 or more starts ClockDosagemFH4 once per run; ResetScreen
                // aborts it along with the other clocks.
                if (ClockDosagemFH4.Ticking == false && pressao >= 5) ClockDosagemFH4.StartCounting();
            }

            if (rotacao != 99999f)
            {
                // Salva Rotação em fila para montar grafico
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = rotacao;
                Graph.RotacaoLastRead = Graph.RotacaoLastRead > 5 ? 5 : Graph.RotacaoLastRead;
            }

            if (corrente != 99999f)
            {
                // Exibe valores em labels
                LBL_CorrDren.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString(System.Globalization.CultureInfo.InvariantCulture);
                // Salva Corrente em fila para montar grafico
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }

            // Atualiza Grafico
            Queue<double>[] arrayQueue = new Queue<double>[2] { Graph.CorrentData, Graph.PressaoData };
            string[] arrayLegend = new string[2] { Traducao.Termos.Corrente() + " (A)", Traducao.Termos.Pressão() + " (bar)" };
            Graph.chartUpdate(CHART_Dren, arrayQueue, arrayLegend);
        }

        /// <summary>
        /// Returns panels to their empty state before a new test: labels show only their captions
        /// and gauges read 0. All four clocks are aborted, Graph's queues are cleared, and every
        /// chart is passed empty queue and legend arrays. The FH4 and identification labels are not
        /// reset here. testes.ResetValues runs last.
        /// </summary>
        private void ResetScreen()
        {
            LBL_PressEscBom.Text = Traducao.Termos.Pressão() + ": ";
            GGE_PressEscBomb.Value = 0;
            LBL_CorrEscBom.Text = Traducao.Termos.Corrente() + " (A): ";

            LBL_PressDesp.Text = Traducao.Termos.Pressão() + ": ";
            GGE_PressDesp.Value = 0;
            LBL_CorrDesp.Text = Traducao.Termos.Corrente() + " (A): ";

            LBL_PressDosBaixa.Text = Traducao.Termos.Pressão() + ": ";
            GGE_PressDosBaixa.Value = 0;
            LBL_CorrDosBaixa.Text = Traducao.Termos.Corrente() + " (A): ";
            LBL_PressIniciDosBaixa.Text = Traducao.Termos.PressaoInicial() + ": ";
            LBL_PressFinalDosBaixa.Text = Traducao.Termos.PressaoFinal() + ": ";
            LBL_PressDifDosBaixa.Text = Traducao.Termos.PressaoDiferenca() + " (%): ";

            LBL_CorrInjetor.Text = Traducao.Termos.Corrente() + " (A): ";

            LBL_CorrCircAr.Text = Traducao.Termos.Corrente() + " (A): ";

            LBL_PressDosAlta.Text = Traducao.Termos.Pressão() + ": ";
            GGE_PressDosAlta.Value = 0;
            LBL_CorrDosAlta.Text = Traducao.Termos.Corrente() + " (A): ";

            ClockDesempenho.Abort();
            ClockVariacao.Abort();
            ClockDosagem.Abort();
            ClockDosagemFH4.Abort();

            Graph.cleanQueueData();
            // Zero-length arrays give chartUpdate no queues or legends for any of the charts
            // below.
            Queue<double>[] arrayQueue = new Queue<double>[0];
            string[] arrayLegend = new string[0];

            Graph.chartUpdate(CHART_EscBomba, arrayQueue, arrayLegend);
            Graph.chartUpdate(CHART_Desp, arrayQueue, arrayLegend);
            Graph.chartUpdate(CHART_DosBaixa, arrayQueue, arrayLegend);
            Graph.chartUpdate(CHART_Injetor, arrayQueue, arrayLegend);
            Graph.chartUpdate(CHART_CircAr, arrayQueue, arrayLegend);
            Graph.chartUpdate(CHART_DosAlta, arrayQueue, arrayLegend);
            Graph.chartUpdate(CHART_Dren, arrayQueue, arrayLegend);
            testes.ResetValues();
        }

        /// <summary>
        /// The report button's text is its state. Clicks are ignored while it shows ConfigRelatorio
        /// or GravarRelatorio. IniciarRelatorio starts the setup, and any other text, such as
        /// FinalizarRelatorio after setup, generates the report.
        /// </summary>
        private void BTN_Ger_Relatorio_Click(object sender, EventArgs e)
        {
            bool do_nothing = BTN_Ger_Relatorio.Text == Traducao.Termos.ConfigRelatorio();
            do_nothing = do_nothing || BTN_Ger_Relatorio.Text == Traducao.Termos.GravarRelatorio();
            if (do_nothing) return;
            if (BTN_Ger_Relatorio.Text == Traducao.Termos.IniciarRelatorio()) Set_Relatorio();
            else GerarRelatorio();
        }
        /// <summary>
        /// Collects report header data. The button is disabled and relabelled while the dialog is
        /// open. Cancelling restores IniciarRelatorio. OK sets querRelatorio, calls Clean_Rel,
        /// copies the dialog's fields into myRelatorio and switches the button to
        /// FinalizarRelatorio. The button is re-enabled either way.
        /// </summary>
        public void Set_Relatorio()
        {
            BTN_Ger_Relatorio.Text = Traducao.Termos.ConfigRelatorio();
            BTN_Ger_Relatorio.Enabled = false;

            using (FormCadastroCliente newCiente = new FormCadastroCliente())
            {
                newCiente.Sistema_Sugerido = "Denox 2.2";
                if (newCiente.ShowDialog() != DialogResult.OK)
                {
                    BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();
                }
                else
                {
                    querRelatorio = true;
                    myRelatorio.Clean_Rel();
                    myRelatorio.Nome_Cliente = newCiente.Nome_Cliente;
                    myRelatorio.Nome_Tecnico = newCiente.Nome_Tecnico;
                    myRelatorio.Bomba = newCiente.Sistema_Testado;
                    myRelatorio.FalhaAlegada = newCiente.Falha_Alegada;
                    myRelatorio.InicioTeste = newCiente.Hora_Inicio;
                    myRelatorio.Ordem = newCiente.Ordem;
                    myRelatorio.Placa = newCiente.Placa;
                    myRelatorio.Peca = newCiente.Peca;
                    myRelatorio.Serial = newCiente.SerialPump;

                    MessageBox.Show(Traducao.Termos.AvisoRealizeTestesRelatorio());
                    BTN_Ger_Relatorio.Text = Traducao.Termos.FinalizarRelatorio();
                }
            }
            BTN_Ger_Relatorio.Enabled = true;
        }

        /// <summary>
        /// Writes the report. querRelatorio is cleared, and the button shows GravarRelatorio while
        /// GerarRelatorioDenox22 runs, so BTN_Ger_Relatorio_Click ignores clicks during that time.
        /// If the call throws, the button stays disabled with that text and the success message is
        /// not shown.
        /// </summary>
        private void GerarRelatorio()
        {
            BTN_Ger_Relatorio.Enabled = false;

            querRelatorio = false;
            BTN_Ger_Relatorio.Text = Traducao.Termos.GravarRelatorio();
            myRelatorio.GerarRelatorioDenox22();
            BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();
            BTN_Ger_Relatorio.Enabled = true;
            MessageBox.Show(Traducao.Termos.RelatorioGeradoSucesso());
            
            
        }

        /// <summary>
        /// Sends the clear-faults command only when the port is open and the Start/Stop button
        /// shows Finalizar, that is, while a test is running. The lock on SerialComPort serializes
        /// this write with other code that locks the same object.
        /// </summary>
        private void BTN_ApagarFalhas_Click(object sender, EventArgs e)
        {
            lock (SerialComPort)
            {
                if (SerialComPort.IsOpen && BTN_TesteStartStop.Text == Traducao.Termos.Finalizar()) SerialComPort.Write(MsgsTeste.Denox11MANFalhasApagar.ToString());
            }

        }

        /// <summary>
        /// Lets the user pick the calibration variant. Start/Stop is enabled first, even if the
        /// dialog is then cancelled. "Motor" opens the calibration button with the PNL_TesteCircAr
        /// panel. "Pressao" passes the button created here with the priming panel; only its Name is
        /// set, and that Name matches the BTN_TesteCalibracaoPressao case in UpdateTesteAtual. Any
        /// other Teste value does nothing.
        /// </summary>
        private void BTN_TesteCalibracao_Click(object sender, EventArgs e)
        {
            BTN_TesteStartStop.Enabled = true;
            Button btn_passador = new Button();
            btn_passador.Name = "BTN_TesteCalibracaoPressao";
            string teste = "";
            using (FormEscolhaCalibracao MyF = new FormEscolhaCalibracao())
            {
                if (MyF.ShowDialog() == DialogResult.OK) teste = MyF.Teste;
                else return;
            }
            if (teste == "Motor") Gen_Button_Method(BTN_TesteCalibracao, PNL_TesteCircAr);
            else if (teste == "Pressao") Gen_Button_Method(btn_passador, PNL_TesteEscorvaBomba);
        }

        private void FormBombaDenox22_Load(object sender, EventArgs e)
        {
        }

        private void LBL_Pump_Title_Click(object sender, EventArgs e)
        {

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void BTN_TesteIdentif_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same guard as the low-dosage button: the identification panel opens only when no test is
        /// running.
        /// </summary>
        private void BTN_TesteIdentificacao_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {

                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else Gen_Button_Method(BTN_TesteIdentificacao, PNL_TesteIdentificacao);
        }

        private void lblEscrvAguarde_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer's components container only when called with disposing true, then
        /// lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
