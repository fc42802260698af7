/*
 * Handles the live readings and the button events of a pump test form. Each Update method takes
 * optional pressure, current or rotation readings, with 99999 meaning "not supplied". It writes
 * the values that arrived to labels and gauges, pushes them into the shared Graph queues and
 * last-read fields, and then redraws one chart. The test buttons switch panels through
 * Gen_Button_Method, refusing while areInTest is set, and the start/stop button sends a one-byte
 * command over SerialComPort. The report workflow keeps its state in the report button's text, and
 * ResetScreen clears labels, clocks, queues and charts.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using static PumpConection.Traducao;
using System.Windows.Forms.DataVisualization.Charting;

namespace PumpConection
{
    public partial class FormDenox6HD : Form
    {
        /// <summary>
        /// Every parameter defaults to the 99999 sentinel, so a caller passes only the readings it
        /// received and each block runs only for a supplied value. For example,
        /// UpdateVariacaoPressao(pressFin: 8) touches only the final-pressure labels and then
        /// redraws the chart.
        /// </summary>
        public void UpdateVariacaoPressao(float pressao = 99999, float corrente = 99999, float rotacao = 99999, float pressIni = 99999, float pressFin = 99999)
        {
            MathData math = new MathData();
            if (pressao != 99999)
            {
                this.LBL_PressDosBaixa.Text = Termos.Pressão() + ": " + pressao.ToString(System.Globalization.CultureInfo.InvariantCulture) + " bar";
                // The gauge and label show the raw reading, while Graph.PressaoLastRead below is
                // capped at 5. A reading of 8.2 is displayed as 8.2 and queued as "8.2", but
                // stored as 5.
                this.GGE_PressDosBaixa.Value = pressao;
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString(), false);
                Graph.PressaoLastRead = pressao;
                Graph.PressaoLastRead = (Graph.PressaoLastRead > 5) ? 5 : Graph.PressaoLastRead;
                this.lblNewtDosBaixa.Text = "Força: " + this.pressaoToNewton(pressao).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " (N)";
                // Power uses Graph.RotacaoLastRead as it stood before this call, because the
                // rotation block below runs after this one. A rotation passed in the same call
                // therefore takes effect only on the next pressure reading.
                this.lblPotDosBaixa.Text = "Potencia (W):" + this.newtonToWatt(this.pressaoToNewton(pressao), Graph.RotacaoLastRead).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);

            }
            if (rotacao != 99999)
            {
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString(), false);
                // The queue receives the raw rotation, but the stored last read is converted by
                // calcRot6HD when motor_type contains "6HD", and by calcRot22 for any other value,
                // including an empty motor_type.
                Graph.RotacaoLastRead = this.motor_type.Contains("6HD") ? calcRot6HD(rotacao) : calcRot22(rotacao);
                // With no motor type selected the label shows "--", although the conversion above
                // has still run and been stored.
                this.lblRotDosBaixa.Text = "RPM Desejado: " + (motor_type == "" ? "--" : ((int)Graph.RotacaoLastRead).ToString());
            }
            if (corrente != 99999)
            {
                this.LBL_CorrDosBaixa.Text = Termos.Corrente() + " (A): " + corrente.ToString(System.Globalization.CultureInfo.InvariantCulture);
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString(), false);
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = (Graph.CorrenteLastRead > 5) ? 5 : Graph.CorrenteLastRead;
            }
            if (pressIni != 99999)
            {
                LBL_PressIniciDosBaixa.Text = Termos.PressaoInicial() + ": " + pressIni.ToString(System.Globalization.CultureInfo.InvariantCulture);
                // The variation clock starts on the first initial-pressure reading, and later
                // readings do not restart it while it is ticking.
                if (!ClockVariacao.Ticking) ClockVariacao.StartCounting();
            }
            if (pressFin != 99999)
            {
                // The initial pressure is recovered by stripping the label prefix from
                // LBL_PressIniciDosBaixa. The percentage is therefore only meaningful once
                // pressIni has been written there earlier; ResetScreen leaves only the prefix.
                float p0 = math.SafeConversionStringToFloat(LBL_PressIniciDosBaixa.Text.Replace(Termos.PressaoInicial() + ": ", ""));
                // The percentage is the drop relative to the initial pressure: p0 = 10 and
                // pressFin = 8 give (10 - 8) / 10 * 100 = 20. If p0 is 0, float division yields
                // infinity or NaN instead of throwing.
                float percent = ((p0 - pressFin) / p0) * 100;
                LBL_PressFinalDosBaixa.Text = Termos.PressaoFinal() + ": " + pressFin.ToString(System.Globalization.CultureInfo.InvariantCulture);
                LBL_PressDifDosBaixa.Text = Termos.PressaoDiferenca() + " (%): " + Math.Round(percent, 2).ToString(System.Globalization.CultureInfo.InvariantCulture);
                // The label shows the value rounded to two decimals, but testes.DifPress receives
                // the unrounded percentage.
                testes.DifPress = percent;
            }
            // The chart is redrawn on every call, even when no reading was supplied. The series
            // order (current, then pressure) must match the order of the axis captions in y.
            Queue<double>[] v = { Graph.CorrentData,
                                            Graph.PressaoData};
            string[] y = { Termos.Corrente() + " (A)",
                                        Termos.Pressão() + " (bar)" };
            Graph.chartUpdate(this.CHART_DosBaixa, v, y, false);
        }
        /// <summary>
        /// Sorts motors by rotation and pressure. Rotation 28 or below is incompatible, and
        /// rotation 30 or more with pressure above 2 is compatible. Everything else is
        /// incompatible, such as rotation 29 with any pressure, or rotation 35 with pressure
        /// exactly 2.
        /// </summary>
        private void ExibirResultadoIdentificacao(float rotacao, float pressao)
        {
            if (rotacao <= 28)
            {
                lblResultadoMotor.Text = Termos.MotorNaoCompativel();
            }
            else if (rotacao >= 30 && pressao > 2)
            {
                lblResultadoMotor.Text = Termos.MotorCompativel();
            }
            else
            {
                lblResultadoMotor.Text = Termos.MotorNaoCompativel();
            }
        }
        /// <summary>
        /// Only current is used here, and the pressure and rotation parameters are ignored. Without
        /// a current the method returns before redrawing, so the injector chart is left as it was.
        /// </summary>
        public void UpdateInjetor(float pressao = 99999, float corrente = 99999, float rotacao = 99999)
        {
            if (corrente == 99999) return;
            this.LBL_CorrInjetor.Text = Termos.Corrente() + " (A): " + corrente.ToString(System.Globalization.CultureInfo.InvariantCulture);
            Graph.AddToQueue(Graph.CorrentData, corrente.ToString(), false);
            Graph.CorrenteLastRead = corrente;
            Graph.CorrenteLastRead = (Graph.CorrenteLastRead > 5) ? 5 : Graph.CorrenteLastRead;
            Queue<double>[] v = { Graph.CorrentData };
            string[] y = { Termos.Corrente() + " (A)" };
            Graph.chartUpdate(this.CHART_Injetor, v, y, false);
        }

        /// <summary>
        /// Mirrors UpdateInjetor but feeds CHART_CircAr. The same shared Graph.CorrentData queue is
        /// used, so the two charts show the same series when both panels are updated.
        /// </summary>
        public void UpdateValv4x2(float pressao = 99999, float corrente = 99999, float rotacao = 99999)
        {

            if (corrente == 99999) return;
            this.LBL_CorrCircAr.Text = Termos.Corrente() + " (A): " + corrente.ToString(System.Globalization.CultureInfo.InvariantCulture);
            Graph.AddToQueue(Graph.CorrentData, corrente.ToString(), false);
            Graph.CorrenteLastRead = corrente;
            Graph.CorrenteLastRead = (Graph.CorrenteLastRead > 5) ? 5 : Graph.CorrenteLastRead;
            Queue<double>[] v = { Graph.CorrentData };
            string[] y = { Termos.Corrente() + " (A)" };
            Graph.chartUpdate(this.CHART_CircAr, v, y, false);
        }
        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Unlike the other test buttons, this one switches to the complete-test panel without
        /// checking areInTest.
        /// </summary>
        private void BTN_TesteCompleto_Click(object sender, EventArgs e)
        {
            Gen_Button_Method(BTN_TesteCompleto, PNL_TesteCompleto);
        }
        /// <summary>
        /// Stores the identification readings as pending values instead of judging the motor here;
        /// current is ignored. A new rotation resets the result label to its neutral placeholder,
        /// so any earlier verdict is cleared.
        /// </summary>
        public void UpdateIdentificacao(float pressao = 99999, float corrente = 99999, float rotacao = 99999)
        {
            if (pressao != 99999)
            {
                this.lblPressaoIdentificacao.Text = Termos.Pressão() + ": " + pressao.ToString(System.Globalization.CultureInfo.InvariantCulture) + " bar";
                this.GGE_PressIdentificacao.Value = pressao;
                pressaoIdentificacaoPendente = pressao;
            }
            if (rotacao != 99999)
            {
                rotacaoIdentificacaoPendente = rotacao;
                this.lblResultadoMotor.Text = Termos.ResultadoDoMotor();
            }
        }
        /// <summary>
        /// While a test is running, panel changes are refused with a beep and a warning. The same
        /// guard is repeated in each of the test-selection handlers below.
        /// </summary>
        private void BTN_TesteIdentificacao_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteIdentificacao, PNL_TesteIdentificacaoMotor);
        }

        /// <summary>
        /// Works like the pressure-variation update for the high-dosage panel, but has no initial
        /// or final pressure handling. Its clock is started by the pressure level instead.
        /// </summary>
        public void UpdateDosagem(float pressao = 99999, float corrente = 99999, float rotacao = 99999)
        {
            if (pressao != 99999)
            {
                this.LBL_PressDosAlta.Text = Termos.Pressão() + ": " + pressao.ToString(System.Globalization.CultureInfo.InvariantCulture) + " bar";
                this.GGE_PressDosAlta.Value = pressao;
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString(), false);
                Graph.PressaoLastRead = pressao;
                Graph.PressaoLastRead = (Graph.PressaoLastRead > 5) ? 5 : Graph.PressaoLastRead;
                this.lblNewtDos.Text = "Força: " + this.pressaoToNewton(pressao).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " (N)";
                this.lblPotDos.Text = "Potencia (W):" + this.newtonToWatt(this.pressaoToNewton(pressao), Graph.RotacaoLastRead).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);

                // The dosage clock starts on the first pressure at or above 8.5 bar: 8.4 does not
                // start it, 8.5 does. Later readings leave a ticking clock untouched.
                if (!ClockDosagem.Ticking && pressao >= 8.5F) //INICIAR RELÓGIO
                    ClockDosagem.StartCounting();
            }
            if (rotacao != 99999)
            {
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString(), false);
                Graph.RotacaoLastRead = this.motor_type.Contains("6HD") ? calcRot6HD(rotacao) : calcRot22(rotacao);
                this.lblRotDos.Text = "RPM Desejado: " + (motor_type == "" ? "--" : ((int)Graph.RotacaoLastRead).ToString());
            }
            if (corrente != 99999)
            {
                this.LBL_CorrDosAlta.Text = Termos.Corrente() + " (A): " + corrente.ToString(System.Globalization.CultureInfo.InvariantCulture);
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString(), false);
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = (Graph.CorrenteLastRead > 5) ? 5 : Graph.CorrenteLastRead;
            }
            Queue<double>[] v = { Graph.CorrentData,
                                            Graph.PressaoData};
            string[] y = { Termos.Corrente() + " (A)",
                                        Termos.Pressão() + " (bar)" };
            Graph.chartUpdate(this.CHART_DosAlta, v, y, false);
        }

        /// <summary>
        /// Drain-panel variant of the dosage update. It shows no force or power, and its clock
        /// starts at 5 bar or more.
        /// </summary>
        public void UpdateDosagemFH4(float pressao = 99999, float corrente = 99999, float rotacao = 99999)
        {
            if (pressao != 99999)
            {
                this.LBL_PressDren.Text = Termos.Pressão() + ": " + pressao.ToString(System.Globalization.CultureInfo.InvariantCulture) + " bar";
                this.GGE_PressDren.Value = pressao;
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString(), false);
                Graph.PressaoLastRead = pressao;
                Graph.PressaoLastRead = (Graph.PressaoLastRead > 5) ? 5 : Graph.PressaoLastRead;

                if (!ClockDosagemFH4.Ticking && pressao >= 5) //INICIAR RELÓGIO
                    ClockDosagemFH4.StartCounting();
            }
            if (rotacao != 99999)
            {
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString(), false);
                // Unlike the other updates, rotation is stored raw and capped at 5 rather than
                // converted through calcRot6HD or calcRot22.
                Graph.RotacaoLastRead = rotacao;
                Graph.RotacaoLastRead = (Graph.RotacaoLastRead > 5) ? 5 : Graph.RotacaoLastRead;
            }
            if (corrente != 99999)
            {
                this.LBL_CorrDren.Text = Termos.Corrente() + " (A): " + corrente.ToString(System.Globalization.CultureInfo.InvariantCulture);
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString(), false);
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = (Graph.CorrenteLastRead > 5) ? 5 : Graph.CorrenteLastRead;
            }
            Queue<double>[] v = { Graph.CorrentData,
                                            Graph.PressaoData};
            string[] y = { Termos.Corrente() + " (A)",
                                        Termos.Pressão() + " (bar)" };
            Graph.chartUpdate(this.CHART_Dren, v, y, false);
        }
        /// <summary>
        /// Returns every test panel to its empty state: labels keep only their prefix and gauges go
        /// to 0. The four clocks are aborted, the shared queues are emptied, and each chart is
        /// redrawn with no series.
        /// </summary>
        private void ResetScreen()
        {

            this.LBL_PressEscBom.Text = Termos.Pressão() + ": ";
            this.GGE_PressEscBomb.Value = 0;
            this.LBL_CorrEscBom.Text = Termos.Corrente() + " (A): ";

            this.LBL_PressDesp.Text = Termos.Pressão() + ": ";
            this.GGE_PressDesp.Value = 0;
            this.LBL_CorrDesp.Text = Termos.Corrente() + " (A): ";

            this.LBL_PressDosBaixa.Text = Termos.Pressão() + ": ";
            this.GGE_PressDosBaixa.Value = 0;
            this.LBL_CorrDosBaixa.Text = Termos.Corrente() + " (A): ";
            this.LBL_PressIniciDosBaixa.Text = Termos.PressaoInicial() + ": ";
            this.LBL_PressFinalDosBaixa.Text = Termos.PressaoFinal() + ": ";
            this.LBL_PressDifDosBaixa.Text = Termos.PressaoDiferenca() + " (%): ";

            this.LBL_CorrInjetor.Text = Termos.Corrente() + " (A): ";

            LBL_CorrCircAr.Text = Termos.Corrente() + " (A): ";

            this.LBL_PressDosAlta.Text = Termos.Pressão() + ": ";
            this.GGE_PressDosAlta.Value = 0;
            this.LBL_CorrDosAlta.Text = Termos.Corrente() + " (A): ";

            ClockDesempenho.Abort();
            ClockVariacao.Abort();
            ClockDosagem.Abort();
            ClockDosagemFH4.Abort();
            // The queues are emptied before the charts are redrawn with empty series arrays, so no
            // stale points come back on the next update.
            Graph.cleanQueueData();
            Queue<double>[] v = { };
            string[] y = { };

            Graph.chartUpdate(this.CHART_EscBomba, v, y, false);
            Graph.chartUpdate(this.CHART_Desp, v, y, false);
            Graph.chartUpdate(this.CHART_DosBaixa, v, y, false);
            Graph.chartUpdate(this.CHART_Injetor, v, y, false);
            Graph.chartUpdate(this.CHART_CircAr, v, y, false);
            Graph.chartUpdate(this.CHART_DosAlta, v, y, false);
            Graph.chartUpdate(this.CHART_Dren, v, y, false);
            // testes.ResetValues clears the stored results, including the DifPress set by
            // UpdateVariacaoPressao.
            testes.ResetValues();

        }
        /// <summary>
        /// The button text acts as the report state. The ConfigRelatorio and GravarRelatorio texts
        /// are set only while setup or generation runs, so clicks then are ignored.
        /// IniciarRelatorio opens setup, and any other text, namely the FinalizarRelatorio set
        /// after setup, generates the report.
        /// </summary>
        private void BTN_Ger_Relatorio_Click(object sender, EventArgs e)
        {
            /** VERIFICA ESTADO DO BUTTON **/
            if (this.BTN_Ger_Relatorio.Text == Traducao.Termos.ConfigRelatorio()) return;
            if (this.BTN_Ger_Relatorio.Text == Traducao.Termos.GravarRelatorio()) return;

            if (this.BTN_Ger_Relatorio.Text == Traducao.Termos.IniciarRelatorio())
                Set_Relatorio();
            else
                GerarRelatorio();
        }
        /// <summary>
        /// The button is disabled and marked as configuring while the client dialog is open. On OK
        /// it sets querRelatorio, fills myRelatorio and switches the button to FinalizarRelatorio;
        /// on cancel it goes back to IniciarRelatorio.
        /// </summary>
        public void Set_Relatorio()
        {
            this.BTN_Ger_Relatorio.Text = Traducao.Termos.ConfigRelatorio();
            this.BTN_Ger_Relatorio.Enabled = false;
            using (FormCadastroCliente form = new FormCadastroCliente())
            {
                form.Sistema_Sugerido = "Denox 2.2 6-HD";

                if (form.ShowDialog() == DialogResult.OK)
                {
                    querRelatorio = true;
                    // Clean_Rel runs before the new client data is copied in, so values from an
                    // earlier report are not carried into this one.
                    myRelatorio.Clean_Rel();
                    myRelatorio.Nome_Cliente = form.Nome_Cliente;
                    myRelatorio.Nome_Tecnico = form.Nome_Tecnico;
                    myRelatorio.Bomba = form.Sistema_Testado;
                    myRelatorio.FalhaAlegada = form.Falha_Alegada;
                    myRelatorio.InicioTeste = form.Hora_Inicio;
                    myRelatorio.Ordem = form.Ordem;
                    myRelatorio.Placa = form.Placa;
                    myRelatorio.Peca = form.Peca;
                    myRelatorio.Serial = form.SerialPump;
                    MessageBox.Show(Traducao.Termos.AvisoRealizeTestesRelatorio());
                    this.BTN_Ger_Relatorio.Text = Traducao.Termos.FinalizarRelatorio();
                }
                else
                {
                    this.BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();
                }
            }

            this.BTN_Ger_Relatorio.Enabled = true;

        }
        /// <summary>
        /// Generation runs synchronously on the UI thread. querRelatorio is cleared first, so the
        /// exit prompt no longer warns about a report in progress, and the button reads
        /// GravarRelatorio until the call returns.
        /// </summary>
        private void GerarRelatorio()
        {
            this.BTN_Ger_Relatorio.Enabled = false;
            querRelatorio = false;
            this.BTN_Ger_Relatorio.Text = Traducao.Termos.GravarRelatorio();
            myRelatorio.GerarRelatorioDenox6HD();
            this.BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();
            this.BTN_Ger_Relatorio.Enabled = true;
            System.Windows.Forms.MessageBox.Show(Traducao.Termos.RelatorioGeradoSucesso());
        }
        private void BTN_ApagarFalhas_Click(object sender, EventArgs e)
        {
            // Locking SerialComPort keeps this write from interleaving with any other code that
            // locks the same port object.
            lock (SerialComPort)
            {

                if (SerialComPort.IsOpen)
                {
                    // Fault clearing is sent only while a test is running, which is detected by
                    // the start/stop button reading Finalizar.
                    if (this.BTN_TesteStartStop.Text == Traducao.Termos.Finalizar())
                    {
                        // This writes the string form of the value through the string overload,
                        // whereas the start command below writes a single byte.
                        SerialComPort.Write(MsgsTeste.Denox11MANFalhasApagar.ToString());
                    }
                }
            }
        }
        /// <summary>
        /// The start/stop button is enabled before the choice dialog, so it stays enabled even when
        /// the dialog is cancelled.
        /// </summary>
        private void BTN_TesteCalibracao_Click(object sender, EventArgs e)
        {
            this.BTN_TesteStartStop.Enabled = true;
            // The unparented button exists only to be passed to Gen_Button_Method, so that
            // pressure calibration can reuse the priming panel under its own button name.
            var btnCalibPressao = new System.Windows.Forms.Button
            {
                Name = "BTN_TesteCalibracaoPressao"
            };

            string s = "";
            using (FormEscolhaCalibracao form = new FormEscolhaCalibracao())
            {
                if (form.ShowDialog() != DialogResult.OK) //sem teste escolhido
                    return;
                s = form.Teste; // tipo de teste
            }
            // "Motor" reuses the air-circuit panel and "Pressao" reuses the priming panel. Any
            // other Teste value selects nothing.
            if (s == "Motor")
                Gen_Button_Method(BTN_TesteCalibracao, PNL_TesteCircAr);
            else if (s == "Pressao")
                Gen_Button_Method(btnCalibPressao, PNL_TesteEscorvaBomba);
        }
        private void FormBombaDenox22_Load(object sender, EventArgs e)
        {

        }
        private void BTN_TesteEscorvaBomba_Click_1(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteEscorvaBomba, PNL_TesteEscorvaBomba);
        }
        private void BTN_TesteDesempenho_Click_1(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteDesempenho, PNL_TesteDesempenho);
        }
        private void BTN_TesteDosagemBaixa_Click_2(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteDosagemBaixa, PNL_TesteDosagemBaixa);
        }
        private void BTN_TesteInjetor_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteInjetor, PNL_TesteInjetor);
        }
        private void BTN_TesteCircAr_Click_1(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteCircAr, PNL_TesteCircAr);
        }
        private void BTN_TesteDosagemAlta_Click_1(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteDosagemAlta, PNL_TesteDosagemAlta);
        }
        /// <summary>
        /// The port state is read before the confirmation dialog. The warning changes while a
        /// report is pending, and No is the default button.
        /// </summary>
        private void BTN_Exit_Click(object sender, EventArgs e)
        {
            bool cperto = this.SerialComPort.IsOpen;
            Thread serialThread = new Thread(safeSerialClose);
            string msgAviso = querRelatorio ? Termos.AvisoRelatorioEmProgresso() : Termos.AvisoDesejaSair();
            DialogResult opcao = MessageBox.Show(msgAviso,
                "Fechar", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (opcao == DialogResult.No) return;
            // When the port was open the form's DialogResult becomes OK, which closes a form shown
            // with ShowDialog.
            if (cperto) this.DialogResult = System.Windows.Forms.DialogResult.OK;
            try
            {
                // The serial port is closed on a separate thread, but Join blocks until it
                // finishes before Close. Any exception from these steps is swallowed, leaving the
                // form open.
                serialThread.Start();
                serialThread.Join();
                this.Close();
            }
            catch { }
        }
        private void BTN_Conction_Click_1(object sender, EventArgs e)
        {
            Conection();
        }
        /// <summary>
        /// Same state check as BTN_Ger_Relatorio_Click, so either handler gives the same report
        /// workflow.
        /// </summary>
        private void BTN_Ger_Relatorio_Click_1(object sender, EventArgs e)
        {
            /** VERIFICA ESTADO DO BUTTON **/
            if (this.BTN_Ger_Relatorio.Text == Traducao.Termos.ConfigRelatorio()) return;
            if (this.BTN_Ger_Relatorio.Text == Traducao.Termos.GravarRelatorio()) return;

            if (this.BTN_Ger_Relatorio.Text == Traducao.Termos.IniciarRelatorio())
                Set_Relatorio();
            else
                GerarRelatorio();
        }

        private void BTN_SerialList_Click_1(object sender, EventArgs e)
        {
            SerialSetCOMPort();
        }

        /// <summary>
        /// listBox2 is cleared even when the port is closed, and everything after that needs an
        /// open port. If a test is running it is ended; otherwise the flags are reset, one start
        /// byte is sent, and the screen and queues are cleared.
        /// </summary>
        private void BTN_TesteStartStop_Click_1(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            if (!this.SerialComPort.IsOpen) return;
            this.listBox1.Items.Clear();
            if (this.BtnInTest())
            {
                // When the priming test ends during motor identification, areInTest is cleared
                // before TestEnd runs.
                if (InfoAtual == "Denox226HDEscorva" && this.identificandoMotor)
                    this.areInTest = false;
                TestEnd();
            }
            else
            {
                testeJaFinalizado = false;
                this.areInTest = true;

                // Se for identificação, zera pendências
                if (InfoAtual == "Denox22Identificacao")
                {
                    identificacaoFinalizada = false;
                    testeJaFinalizado = false;
                    // The pending readings go back to the 99999 "no reading" sentinel, so values
                    // from an earlier identification cannot be judged in the new run.
                    rotacaoIdentificacaoPendente = 99999;
                    pressaoIdentificacaoPendente = 99999;
                    lblResultadoMotor.Text = Termos.ResultadoDoMotor();
                }

                // For the pressure-variation test the user is shown a message before the start
                // command is sent.
                if (InfoAtual == "Denox226HDVarPressao")
                    MessageBox.Show(Termos.FecheRetornoBomba());

                testes.ResetLabels();

                // Every test except the complete test sends the single byte held in MsgTesteAtual.
                // The complete test always sends its own fixed command byte.
                if (InfoAtual != "Denox6HDTesteCompleto")
                {
                    SerialComPort.Write(
                        new byte[] { (byte)MsgTesteAtual },
                        0,
                        1
                    );
                }
                else
                {
                    SerialComPort.Write(
                        new byte[] { (byte)MsgsTeste.Denox6HDTesteCompleto },
                        0,
                        1
                    );
                }
                // The queues and screen are cleared only after the start byte is sent, so the
                // readings that follow begin from empty charts.
                TesteIniciado();
                BTN_TesteStartStop.Text = Termos.Finalizar();
                cleanQueueData();
                ResetScreen();
            }
        }

        private void BTN_Info_Click_1(object sender, EventArgs e)
        {
            // The info dialog is shown only when an instruction exists for the test currently
            // selected in InfoAtual.
            FormTesteInfo formTestInfo = new FormTesteInfo();
            if (!formTestInfo.Have_Instruction(InfoAtual)) return;
            formTestInfo.Set_Instruction(InfoAtual);
            formTestInfo.ShowDialog();
        }

        private void FormDenox6HD_Load(object sender, EventArgs e)
        {

        }

        private void CBx_SerialList_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void LBL_Pump_Title_Click(object sender, EventArgs e)
        {

        }

        private delegate void FuncDelegate();

        private delegate void FuncDelegateTeste(string[] comunicData);

        /// <summary>
        /// The components container is disposed only on explicit disposal, never from a finalizer,
        /// and base.Dispose always runs last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
