/*
 * Runs the test screen of a pump bench form: a test button picks a one-character command, which is
 * sent over the serial port, and the Start/Stop caption serves as the running or stopped state.
 * While a test runs, the public Update methods take readings, write them to labels and gauges,
 * push them into Graph's shared queues and redraw that test's chart with current and pressure.
 * Stopping sends 'y', scores the test into myRelatorio where a rule exists and shows a result
 * dialog. ResetScreen clears labels, clocks, queues and charts before each start. The report
 * button follows its own caption cycle: collect customer data, then generate the report.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace PumpConection
{
    public partial class FormBombaDenox51 : Form
    {
        /// <summary>
        /// With the port closed this does nothing, not even clearing listBox1. Otherwise the
        /// caption decides the branch: a running test is ended and then flagged in the report
        /// through TesteIniciado, so a test counts in the report only once it is stopped. A stopped
        /// one is started by sending MsgTesteAtual, which UpdateTesteAtual must already have set.
        /// </summary>
        private void BTN_TesteStartStop_Click(object sender, EventArgs e)
        {
            if (!SerialComPort.IsOpen)
                return;

            listBox1.Items.Clear();

            if (BtnInTest())
            {
                TestEnd();
                TesteIniciado();
            }
            else
            {
                // This warning is shown before anything is sent, so the command goes out only
                // after the operator closes the message box.
                if (InfoAtual == "Denox22VarPress")
                    MessageBox.Show(Traducao.Termos.FecheRetornoBomba());

                testes.ResetLabels();
                // The command is the single character in MsgTesteAtual, written as a one-character
                // string.
                SerialComPort.Write(MsgTesteAtual.ToString());
                BTN_TesteStartStop.Text = Traducao.Termos.Finalizar();
                areInTest = true;
                // The local queues are cleared and then ResetScreen clears Graph's queues and
                // empties every chart, so the new test starts with no old samples.
                cleanQueueData();
                ResetScreen();
            }
        }

        /// <summary>
        /// The button caption is the test state. The method returns false only when the caption is
        /// Iniciar or ApagarFalhas, and any other caption, such as Finalizar, counts as a running
        /// test.
        /// </summary>
        private bool BtnInTest()
        {
            return !(
                BTN_TesteStartStop.Text == Traducao.Termos.Iniciar()
                ||
                BTN_TesteStartStop.Text == Traducao.Termos.ApagarFalhas()
             );
        }

        /// <summary>
        /// Sets the myRelatorio flag that matches the command in MsgTesteAtual. Both '&lt;' and ':'
        /// set TesteFalhas. A character outside these eight cases leaves every flag unchanged.
        /// </summary>
        private void TesteIniciado()
        {
            switch (MsgTesteAtual)
            {
                case '7':
                    myRelatorio.TesteEscBom = true;
                    break;

                case '8':
                    myRelatorio.TesteDesemp = true;
                    break;

                case '9':
                    myRelatorio.TesteInjetor = true;
                    break;

                case '0':
                    myRelatorio.TesteDosagem = true;
                    break;

                case '>':
                    myRelatorio.TesteIdent = true;
                    break;

                case '<':
                    myRelatorio.TesteFalhas = true;
                    break;

                case ':':
                    myRelatorio.TesteFalhas = true;
                    break;

                case ';':
                    myRelatorio.TesteSensores = true;
                    break;
            }
        }

        /// <summary>
        /// Turns the name held in TesteAtual into the command character. An unknown name leaves
        /// MsgTesteAtual as it was, so the previous test's command would be sent.
        /// BTN_TesteDosagemBaixa and BTN_TesteDosagemAlta both map to MsgDenox51Dosagem.
        /// </summary>
        private void UpdateTesteAtual()
        {
            switch (TesteAtual)
            {
                case "BTN_TesteEscorvaBomba":
                    MsgTesteAtual = MsgsTeste.MsgDenox51Escorva;
                    break;

                case "BTN_TesteDesempenho":
                    MsgTesteAtual = MsgsTeste.MsgDenox51Desempenho;
                    break;

                case "BTN_TesteDosagemBaixa":
                    MsgTesteAtual = MsgsTeste.MsgDenox51Dosagem;
                    break;

                case "BTN_TesteInjetor":
                    MsgTesteAtual = MsgsTeste.MsgDenox51Injetor;
                    break;

                case "BTN_TesteDosagemAlta":
                    MsgTesteAtual = MsgsTeste.MsgDenox51Dosagem;
                    break;

                case "BTN_TesteCircAr":
                    // This case uses the literal ';', which TesteIniciado records as
                    // TesteSensores.
                    MsgTesteAtual = ';';
                    break;

                case "BTN_TesteDrenagem":
                    MsgTesteAtual = MsgsTeste.Denox222DosagemFH4;
                    break;

                case "BTN_TesteIdentif":
                    MsgTesteAtual = MsgsTeste.MsgDenox51Identificacao;
                    break;

                case "BTN_TesteFalhas":
                    MsgTesteAtual = MsgsTeste.MsgDenox51LerFalhas;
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
        /// Each of the five queues ends up holding one 0.0 instead of being empty. For example, a
        /// queue with three old samples is left with exactly one element.
        /// </summary>
        private void cleanQueueData()
        {
            double zero = default;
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
        /// Expects the chart to have an area named ChartArea1. It disables the chart, fixes the X
        /// axis to 1..20 and the Y axis to 0..5 with dotted grids, and removes all series, so the
        /// chart shows no data until series are added again.
        /// </summary>
        private void AwakeChart(Chart chart)
        {
            string chartAreaName = "ChartArea1";
            chart.Enabled = false;
            chart.ChartAreas[chartAreaName].Area3DStyle.Enable3D = false;
            chart.ChartAreas[chartAreaName].AxisX.Minimum = 1;
            chart.ChartAreas[chartAreaName].AxisX.Maximum = 20;
            chart.ChartAreas[chartAreaName].AxisY.Minimum = 0;
            chart.ChartAreas[chartAreaName].AxisY.Maximum = 5;
            chart.ChartAreas[chartAreaName].AxisX.MajorGrid.Enabled = true;
            chart.ChartAreas[chartAreaName].AxisY.MajorGrid.Enabled = true;
            chart.ChartAreas[chartAreaName].AxisX.LineColor = Color.LightGray;
            chart.ChartAreas[chartAreaName].AxisY.LineColor = Color.LightGray;
            chart.ChartAreas[chartAreaName].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chart.ChartAreas[chartAreaName].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chart.Series.Clear();
        }

        /// <summary>
        /// Every end, including one with an error, first sends 'y' to the pump. A non-empty erro
        /// skips scoring, and the error dialog takes precedence over both other outcomes. Only the
        /// branch with a score calls testes.NewTest().
        /// </summary>
        private void TestEnd(string erro = "")
        {
            SerialComPort.Write('y'.ToString());
            if (InfoAtual == "Denox22VarPress")
                MessageBox.Show(Traducao.Termos.AvisoAbrirRetorno());

            BTN_TesteStartStop.Text = Traducao.Termos.Iniciar();
            areInTest = false;
            bool semDados = false;
            bool aprovado = false;
            int carga = 0;

            TesteAprovadoReprovado testeAprovado = new TesteAprovadoReprovado();

            switch (InfoAtual)
            {
                case "Denox51Desempenho":
                    if (erro == "")
                        aprovado = myRelatorio.DesempenhoDenox51(testes.PressaoARLA);
                    break;

                case "Denox51Dosagem":
                    if (erro == "")
                    {
                        // If the operator cancels this dialog, carga stays 0, and DosagemDenox51
                        // still runs with that value.
                        using (DialogInsertData id = new DialogInsertData())
                        {
                            if (id.ShowDialog() == DialogResult.OK)
                                carga = id.ValorRetornado;
                        }

                        aprovado = myRelatorio.DosagemDenox51(testes.PressaoARLA, carga);
                    }

                    break;

                // Any InfoAtual without a scoring rule, including the fault reading mode, only
                // gets the plain end-of-test dialog.
                default:
                    semDados = true;
                    break;
            }

            if (erro != "")
            {
                testeAprovado.SetErro(erro);
                testeAprovado.ShowDialog();
            }
            else if (semDados)
            {
                testeAprovado.TesteFim();
                testeAprovado.ShowDialog();
            }
            else
            {
                testeAprovado.AprovadoReprovado(aprovado);
                testeAprovado.ShowDialog();
                testes.NewTest();
            }
        }

        public void UpdateFalhasBomba(string falha)
        {
            LBL_Falha.Text = falha;
        }

        public void UpdateIdentificacao(string[] id)
        {
            if (id[0] == "") { }
            if (id[1] == "") { }
        }

        /// <summary>
        /// The default "@-@" means "not supplied", so a caller can update any subset of the five
        /// readings and leave the other labels as they are. The label names do not follow the
        /// readings: the temperature goes to LBL_TempCata, the percentage to LBL_Temp_ARLA and the
        /// litres to LBL_TempTanque.
        /// </summary>
        public void UpdateSensores(string tensaoBateria = "@-@", string tempARLA = "@-@", string nivelARLAmm = "@-@", string nivelARLALitros = "@-@", string nivelARLAPercent = "@-@")
        {
            if (tensaoBateria != "@-@")
            {
                LBL_TensaoBateria.Text = Traducao.Termos.TensaoBateriaDoisPontos() + tensaoBateria;
            }

            if (tempARLA != "@-@")
            {
                LBL_TempCata.Text = Traducao.Termos.TempARLADoisPontos() + tempARLA;
            }

            if (nivelARLAPercent != "@-@")
            {
                LBL_Temp_ARLA.Text = Traducao.Termos.NivelARLA() + " (%):" + nivelARLAPercent;
            }

            if (nivelARLAmm != "@-@")
            {
                LBL_ARLAmm.Text = Traducao.Termos.NivelARLA() + " (mm): " + nivelARLAmm;
            }

            if (nivelARLALitros != "@-@")
            {
                LBL_TempTanque.Text = Traducao.Termos.NivelARLA() + " (L): " + nivelARLALitros;
            }
        }

        /// <summary>
        /// 99999 in any parameter means "no reading", so one call can carry any mix of values. The
        /// queues take the raw value as text, while each LastRead field is capped at 5, the top of
        /// the Y axis set in AwakeChart. For example, pressao 7.2 queues "7.2" but stores 5.
        /// Rotation is queued but never drawn, because only current and pressure are passed to the
        /// chart.
        /// </summary>
        public void UpdateEscorvaBomba(float pressao = 99999, float corrente = 99999, float rotacao = 99999, float pressaoReal = 99999)
        {
            if (pressao != 99999)
            {
                LBL_PressEscBom.Text = Traducao.Termos.PressaoEstimada() + pressao.ToString() + " bar";
                GGE_PressEscBomb.Value = pressao;

                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                Graph.PressaoLastRead = Graph.PressaoLastRead > 5 ? 5 : Graph.PressaoLastRead;
            }

            if (rotacao != 99999)
            {
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = rotacao;
                Graph.RotacaoLastRead = Graph.RotacaoLastRead > 5 ? 5 : Graph.RotacaoLastRead;
            }

            if (corrente != 99999)
            {
                LBL_CorrEscBom.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString();
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }

            // The real pressure only updates its gauge and label; it is not queued or charted.
            if (pressaoReal != 99999)
            {
                GGE_PressaoEscBomReal.Value = pressaoReal;
                LBL_PressEscBomReal.Text = Traducao.Termos.PressaoReal() + pressaoReal.ToString() + " bar";
            }

            // The datasets and labels arrays are matched by position, so current must stay first
            // and pressure second in both.
            Queue<double>[] datasets =
            {
                Graph.CorrentData,
                Graph.PressaoData
            };

            string[] labels =
            {
                Traducao.Termos.Corrente() + " (A)",
                Traducao.Termos.Pressão() + " (bar)"
            };

            Graph.chartUpdate(CHART_EscBomba, datasets, labels);
        }

        /// <summary>
        /// Follows the same pattern as UpdateEscorvaBomba, with the Desempenho labels, gauges and
        /// chart.
        /// </summary>
        public void UpdateDesempenho(float pressao = 99999, float corrente = 99999, float rotacao = 99999, float pressaoReal = 99999)
        {
            if (pressao != 99999)
            {
                LBL_PressDesp.Text = Traducao.Termos.PressaoEstimada() + pressao.ToString() + " bar";
                GGE_PressDesp.Value = pressao;

                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                Graph.PressaoLastRead = Graph.PressaoLastRead > 5 ? 5 : Graph.PressaoLastRead;
            }

            if (rotacao != 99999)
            {
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = rotacao;
                Graph.RotacaoLastRead = Graph.RotacaoLastRead > 5 ? 5 : Graph.RotacaoLastRead;
            }

            if (corrente != 99999)
            {
                LBL_CorrDesp.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString();
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }

            if (pressaoReal != 99999)
            {
                GGE_PressDespReal.Value = pressaoReal;
                LBL_PressDesepReal.Text = Traducao.Termos.PressaoReal() + pressaoReal.ToString() + " bar";
            }

            Queue<double>[] datasets =
            {
                Graph.CorrentData,
                Graph.PressaoData
            };

            string[] labels =
            {
                Traducao.Termos.Corrente() + " (A)",
                Traducao.Termos.Pressão() + " (bar)"
            };

            Graph.chartUpdate(CHART_Desp, datasets, labels);
        }

        /// <summary>
        /// The real pressure goes to the GGE_PressDosAltaReal gauge, the same one UpdateDosagem
        /// uses, and its label gets the RealBar suffix instead of a prefix.
        /// </summary>
        public void UpdateVariacaoPressao(float pressao = 99999, float corrente = 99999, float rotacao = 99999, float pressIni = 99999, float pressFin = 99999, float pressaoReal = 99999)
        {
            MathData core = new MathData();

            if (pressaoReal != 99999)
            {
                GGE_PressDosAltaReal.Value = pressaoReal;
                LBL_PressDosAltaReal.Text = pressaoReal.ToString() + Traducao.Termos.RealBar();
            }

            if (pressao != 99999)
            {
                LBL_PressDosBaixa.Text = Traducao.Termos.PressaoEstimada() + pressao.ToString() + " bar";
                GGE_PressDosBaixa.Value = pressao;

                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                Graph.PressaoLastRead = Graph.PressaoLastRead > 5 ? 5 : Graph.PressaoLastRead;
            }

            if (rotacao != 99999)
            {
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = rotacao;
                Graph.RotacaoLastRead = Graph.RotacaoLastRead > 5 ? 5 : Graph.RotacaoLastRead;
            }

            if (corrente != 99999)
            {
                LBL_CorrDosBaixa.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString();
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }

            // The first initial-pressure reading starts ClockVariacao. Later readings only update
            // the label, because the Ticking check keeps the clock from restarting.
            if (pressIni != 99999)
            {
                LBL_PressIniciDosBaixa.Text = Traducao.Termos.PressaoInicial() + ": " + pressIni.ToString();

                if (!ClockVariacao.Ticking)
                    ClockVariacao.StartCounting();
            }

            if (pressFin != 99999)
            {
                // The initial pressure is not stored in a field. It is read back from the label by
                // removing the prefix, so this step relies on the label keeping exactly the
                // "PressaoInicial: value" format set above.
                float pressI = core.SafeConversionStringToFloat(
                    LBL_PressIniciDosBaixa.Text
                    .Replace(
                        Traducao.Termos.PressaoInicial() + ": ",
                        ""
                    )
                );

                // This is the percentage drop from the initial to the final pressure. For example,
                // initial 4 and final 3 give (4 - 3) / 4 * 100 = 25. A rise gives a negative
                // value.
                float difPress = (pressI - pressFin) / pressI * 100;

                LBL_PressFinalDosBaixa.Text = Traducao.Termos.PressaoFinal() + ": " + pressFin.ToString();
                LBL_PressDifDosBaixa.Text = Traducao.Termos.PressaoDiferenca() + " (%): " + Math.Round(difPress, 2).ToString();

                // The label shows the value rounded to 2 decimals, but testes receives the
                // unrounded percentage.
                testes.DifPress = difPress;
            }

            Queue<double>[] datasets =
            {
                Graph.CorrentData,
                Graph.PressaoData
            };

            string[] labels =
            {
                Traducao.Termos.Corrente() + " (A)",
                Traducao.Termos.Pressão() + " (bar)"
            };

            Graph.chartUpdate(CHART_DosBaixa, datasets, labels);
        }

        /// <summary>
        /// Only current is used. A call without it returns before touching the label or the chart,
        /// and pressao and rotacao are ignored even when supplied.
        /// </summary>
        public void UpdateInjetor(float pressao = 99999, float corrente = 99999, float rotacao = 99999)
        {
            if (corrente == 99999)
                return;

            LBL_CorrInjetor.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString();
            Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
            Graph.CorrenteLastRead = corrente;
            Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;

            Queue<double>[] datasets =
            {
                Graph.CorrentData,
            };

            string[] labels =
            {
                Traducao.Termos.Corrente() + " (A)"
            };

            Graph.chartUpdate(CHART_Injetor, datasets, labels);
        }

        /// <summary>
        /// Same as UpdateInjetor, for the CircAr label and chart.
        /// </summary>
        public void UpdateValv4x2(float pressao = 99999, float corrente = 99999, float rotacao = 99999)
        {
            if (corrente == 99999)
                return;

            LBL_CorrCircAr.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString();
            Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
            Graph.CorrenteLastRead = corrente;
            Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;

            Queue<double>[] datasets =
            {
                Graph.CorrentData,
            };

            string[] labels =
            {
                Traducao.Termos.Corrente() + " (A)"
            };

            Graph.chartUpdate(CHART_CircAr, datasets, labels);
        }

        /// <summary>
        /// Sends the stop character three times in a row. Any exception from the port, for example
        /// when it is closed, is swallowed, so callers get no sign that the write failed.
        /// </summary>
        public void EndDosage()
        {
            try
            {
                SerialComPort.Write('y'.ToString());
                SerialComPort.Write('y'.ToString());
                SerialComPort.Write('y'.ToString());
            }
            catch
            {
                // N faz nada
            }
        }

        /// <summary>
        /// iniCounter starts ClockDosagem only if it is not already running, so repeated true
        /// values do not restart the count.
        /// </summary>
        public void UpdateDosagem(bool iniCounter = false, float pressao = 99999, float corrente = 99999, float rotacao = 99999, float pressaoReal = 99999)
        {
            if (iniCounter)
            {
                if (!ClockDosagem.Ticking)
                    ClockDosagem.StartCounting();
            }

            if (pressaoReal != 99999)
            {
                GGE_PressDosAltaReal.Value = pressaoReal;
                LBL_PressDosAltaReal.Text = Traducao.Termos.PressaoReal() + pressaoReal.ToString() + " bar";
            }

            if (pressao != 99999)
            {
                LBL_PressDosAlta.Text = Traducao.Termos.PressaoEstimada() + pressao.ToString() + " bar";
                GGE_PressDosAlta.Value = pressao;

                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                Graph.PressaoLastRead = Graph.PressaoLastRead > 5 ? 5 : Graph.PressaoLastRead;
            }

            if (rotacao != 99999)
            {
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = rotacao;
                Graph.RotacaoLastRead = Graph.RotacaoLastRead > 5 ? 5 : Graph.RotacaoLastRead;
            }

            if (corrente != 99999)
            {
                LBL_CorrDosAlta.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString();
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }

            Queue<double>[] datasets =
            {
                Graph.CorrentData,
                Graph.PressaoData
            };

            string[] labels =
            {
                Traducao.Termos.Corrente() + " (A)",
                Traducao.Termos.Pressão() + " (bar)"
            };

            Graph.chartUpdate(CHART_DosAlta, datasets, labels);
        }

        /// <summary>
        /// Pressure here drives the Dren label and gauge without the estimated-pressure prefix.
        /// </summary>
        public void UpdateDosagemFH4(float pressao = 99999, float corrente = 99999, float rotacao = 99999)
        {
            if (pressao != 99999)
            {
                LBL_PressDren.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString() + " bar";
                GGE_PressDren.Value = pressao;

                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                Graph.PressaoLastRead = Graph.PressaoLastRead > 5 ? 5 : Graph.PressaoLastRead;

                // The clock start uses the raw reading, not the capped LastRead. For example, 4.9
                // does not start ClockDosagemFH4, while 5.0 or 6.3 does, and only once while it is
                // ticking.
                if (!ClockDosagemFH4.Ticking && pressao >= 5)
                    ClockDosagemFH4.StartCounting();
            }

            if (rotacao != 99999)
            {
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = rotacao;
                Graph.RotacaoLastRead = Graph.RotacaoLastRead > 5 ? 5 : Graph.RotacaoLastRead;
            }

            if (corrente != 99999)
            {
                LBL_CorrDren.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString();
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }

            Queue<double>[] datasets =
            {
                Graph.CorrentData,
                Graph.PressaoData
            };

            string[] labels =
            {
                Traducao.Termos.Corrente() + " (A)",
                Traducao.Termos.Pressão() + " (bar)"
            };

            Graph.chartUpdate(CHART_Dren, datasets, labels);
        }

        /// <summary>
        /// Called on every test start. It puts each test's labels back to their bare captions,
        /// zeroes the gauges, aborts the four clocks so the next reading can start them again,
        /// clears Graph's queues, and redraws all seven charts with empty arrays, leaving them with
        /// no plotted data.
        /// </summary>
        private void ResetScreen()
        {
            LBL_PressEscBom.Text = Traducao.Termos.PressaoEstimada();
            LBL_PressEscBomReal.Text = Traducao.Termos.PressaoReal();
            GGE_PressEscBomb.Value = 0;
            LBL_CorrEscBom.Text = Traducao.Termos.CorrenteA();

            LBL_PressDesp.Text = Traducao.Termos.PressaoEstimada();
            LBL_PressDesepReal.Text = Traducao.Termos.PressaoReal();
            GGE_PressDesp.Value = 0;
            LBL_CorrDesp.Text = Traducao.Termos.CorrenteA();

            LBL_PressDosBaixa.Text = Traducao.Termos.Pressão() + ": ";
            GGE_PressDosBaixa.Value = 0;
            LBL_CorrDosBaixa.Text = Traducao.Termos.Corrente() + " (A): ";

            LBL_PressIniciDosBaixa.Text = Traducao.Termos.PressaoInicial() + ": ";
            LBL_PressFinalDosBaixa.Text = Traducao.Termos.PressaoFinal() + ": ";
            LBL_PressDifDosBaixa.Text = Traducao.Termos.PressaoDiferenca() + " (%): ";

            LBL_CorrInjetor.Text = Traducao.Termos.Corrente() + " (A): ";
            LBL_CorrCircAr.Text = Traducao.Termos.Corrente() + " (A): ";

            LBL_PressDosAlta.Text = Traducao.Termos.PressaoEstimada();
            LBL_PressDosAltaReal.Text = Traducao.Termos.PressaoReal();
            GGE_PressDosAlta.Value = 0;
            LBL_CorrDosAlta.Text = Traducao.Termos.CorrenteA();

            ClockDesempenho.Abort();
            ClockVariacao.Abort();
            ClockDosagem.Abort();
            ClockDosagemFH4.Abort();

            // This clears Graph's queues, which the Update methods fill, and not the local queues
            // handled by cleanQueueData.
            Graph.cleanQueueData();

            Queue<double>[] datasets = { };
            string[] labels = { };

            Graph.chartUpdate(CHART_EscBomba, datasets, labels);
            Graph.chartUpdate(CHART_Desp, datasets, labels);
            Graph.chartUpdate(CHART_DosBaixa, datasets, labels);
            Graph.chartUpdate(CHART_Injetor, datasets, labels);
            Graph.chartUpdate(CHART_CircAr, datasets, labels);
            Graph.chartUpdate(CHART_DosAlta, datasets, labels);
            Graph.chartUpdate(CHART_Dren, datasets, labels);

            LBL_TensaoBateria.Text = Traducao.Termos.TensaoBateria() + "(V):";
            LBL_TempCata.Text = Traducao.Termos.TempARLA() + " °C: ";
            LBL_Temp_ARLA.Text = Traducao.Termos.NivelARLA() + " (%): ";
            LBL_TempTanque.Text = Traducao.Termos.NivelARLA() + " (L): ";
            LBL_ARLAmm.Text = Traducao.Termos.NivelARLA() + " (mm): ";
            // testes.ResetValues runs last, after the screen and charts are cleared.
            testes.ResetValues();
        }

        /// <summary>
        /// The caption works as a state machine. ConfigRelatorio and GravarRelatorio mean a dialog
        /// or report generation is in progress, so clicks are ignored. IniciarRelatorio starts the
        /// data entry, and any other caption, normally FinalizarRelatorio, generates the report.
        /// </summary>
        private void BTN_Ger_Relatorio_Click(object sender, EventArgs e)
        {
            bool configurando = BTN_Ger_Relatorio.Text == Traducao.Termos.ConfigRelatorio();
            configurando = configurando || BTN_Ger_Relatorio.Text == Traducao.Termos.GravarRelatorio();

            if (configurando)
                return;

            if (BTN_Ger_Relatorio.Text == Traducao.Termos.IniciarRelatorio())
                Set_Relatorio();
            else
                GerarRelatorio();
        }

        /// <summary>
        /// The button stays disabled while the customer dialog is open. OK clears myRelatorio
        /// before copying the form fields, so flags from earlier tests are dropped, sets
        /// querRelatorio, and moves the caption to FinalizarRelatorio. Cancel returns the caption
        /// to IniciarRelatorio.
        /// </summary>
        public void Set_Relatorio()
        {
            BTN_Ger_Relatorio.Text = Traducao.Termos.ConfigRelatorio();
            BTN_Ger_Relatorio.Enabled = false;
            using (FormCadastroCliente frm = new FormCadastroCliente())
            {
                // This prefills the system field, and the report stores whatever the operator
                // leaves in Sistema_Testado.
                frm.Sistema_Sugerido = "Denox 5.1";
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.querRelatorio = true;
                    this.myRelatorio.Clean_Rel();
                    this.myRelatorio.Nome_Cliente = frm.Nome_Cliente;
                    this.myRelatorio.Nome_Tecnico = frm.Nome_Tecnico;
                    this.myRelatorio.Bomba = frm.Sistema_Testado;
                    this.myRelatorio.FalhaAlegada = frm.Falha_Alegada;
                    this.myRelatorio.InicioTeste = frm.Hora_Inicio;
                    this.myRelatorio.Ordem = frm.Ordem;
                    this.myRelatorio.Placa = frm.Placa;
                    this.myRelatorio.Peca = frm.Peca;
                    this.myRelatorio.Serial = frm.SerialPump;

                    MessageBox.Show(Traducao.Termos.AvisoRealizeTestesRelatorio());
                    BTN_Ger_Relatorio.Text = Traducao.Termos.FinalizarRelatorio();
                }
                else
                {
                    BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();
                }
            }
            BTN_Ger_Relatorio.Enabled = true;
        }

        /// <summary>
        /// querRelatorio is cleared before generation starts. The GravarRelatorio caption makes
        /// clicks during generation return early, and afterwards the cycle goes back to
        /// IniciarRelatorio.
        /// </summary>
        private void GerarRelatorio()
        {
            BTN_Ger_Relatorio.Enabled = false;
            this.querRelatorio = false;
            BTN_Ger_Relatorio.Text = Traducao.Termos.GravarRelatorio();
            this.myRelatorio.GerarRelatorioDenox51();
            BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();
            BTN_Ger_Relatorio.Enabled = true;
            MessageBox.Show(Traducao.Termos.RelatorioGeradoSucesso());
        }

        private void BTN_ApagarFalhas_Click(object sender, EventArgs e) { }

        /// <summary>
        /// Start/Stop is enabled before the choice dialog, so it stays enabled even if the operator
        /// cancels. The new Button is never added to the form; it only carries the name
        /// BTN_TesteCalibracaoPressao, which UpdateTesteAtual matches. A choice other than "Motor"
        /// or "Pressao" does nothing.
        /// </summary>
        private void BTN_TesteCalibracao_Click(object sender, EventArgs e)
        {
            BTN_TesteStartStop.Enabled = true;
            Button BTN_TesteCalibracaoPressao = new Button();
            BTN_TesteCalibracaoPressao.Name = "BTN_TesteCalibracaoPressao";

            string typeOfTest;

            using (FormEscolhaCalibracao frm = new FormEscolhaCalibracao())
            {
                if (!(frm.ShowDialog() == DialogResult.OK))
                    return;

                typeOfTest = frm.Teste;
            }

            if (typeOfTest == "Motor")
                Gen_Button_Method(BTN_TesteCalibracao, PNL_TesteCircAr);
            else if (typeOfTest == "Pressao")
                Gen_Button_Method(BTN_TesteCalibracaoPressao, PNL_TesteEscorvaBomba);
        }

        /// <summary>
        /// Acts as a toggle driven by its own caption. Starting sets the fault mode, adds
        /// Teste_Falhas to DelegadoDeTeste, enables the erase button and sends the read command.
        /// Stopping undoes each of these and sends 'y'. Because the caption flips each time, every
        /// add is followed by exactly one remove.
        /// </summary>
        private void BTN_LerFalhas_Click(object sender, EventArgs e)
        {
            // This returns when the port is closed or the start/stop button shows the finish
            // caption.
            if (!SerialComPort.IsOpen || BTN_TesteStartStop.Text == Traducao.Termos.Finalizar())
                return;

            LBL_Falha.Text = "";
            if (BTN_LerFalhas.Text == Traducao.Termos.LerFalhas())
            {
                InfoAtual = "Denox11IxranoFalhas";
                areInTest = true;
                DelegadoDeTeste += new FuncDelegateTeste(testes.Teste_Falhas);
                BTN_LerFalhas.Text = Traducao.Termos.Finalizar();
                BTN_ApagarFalhas.Enabled = true;
                MsgTesteAtual = MsgsTeste.MsgDenox51LerFalhas;
                SerialComPort.Write(MsgTesteAtual.ToString());
                // MsgTesteAtual is now the fault command, so this sets TesteFalhas in the report
                // straight away, without waiting for a stop.
                TesteIniciado();
            }
            else
            {
                BTN_LerFalhas.Text = Traducao.Termos.LerFalhas();
                // InfoAtual keeps the fault mode after stopping, so a later TestEnd falls into the
                // no-data branch until another test sets it.
                InfoAtual = "Denox11IxranoFalhas";
                // Only the Teste_Falhas added on start is removed, so the selected test keeps its
                // handler.
                DelegadoDeTeste -= new FuncDelegateTeste(testes.Teste_Falhas);
                areInTest = false;
                BTN_ApagarFalhas.Enabled = false;
                SerialComPort.Write('y'.ToString());
            }
        }

        /// <summary>
        /// Blocked under the same conditions as reading faults. It only sends the erase command and
        /// clears the fault label, and changes neither captions nor areInTest.
        /// </summary>
        private void BTN_ApagarFalhas_Click_1(object sender, EventArgs e)
        {
            if (!SerialComPort.IsOpen || BTN_TesteStartStop.Text == Traducao.Termos.Finalizar())
                return;

            LBL_Falha.Text = "";
            SerialComPort.Write(MsgsTeste.MsgDenox51ApagarFalhas.ToString());
        }

        private void FormBombaDenox51_Load(object sender, EventArgs e) { }

        /// <summary>
        /// Disposes the components container only on an explicit dispose, then lets Form release
        /// the rest.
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
