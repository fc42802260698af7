/*
 * Drives a pump test bench from a Windows Forms window. Panel buttons pick a test, and the
 * start/stop button sends that test's command over SerialComPort. The Update methods take one set
 * of readings per call and refresh the matching labels, gauges and charts through Graph. TestEnd
 * stops the bench, scores the finished test into myRelatorio and shows the verdict. Shared fields
 * tie these together: areInTest and the start/stop button's text track whether a test is running,
 * InfoAtual selects the scoring rule, and MsgTesteAtual, which UpdateTesteAtual sets from
 * TesteAtual, is the command sent at start. The report workflow is a small state machine kept in
 * BTN_Ger_Relatorio's text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Media;

namespace PumpConection
{
    public partial class FormBombaDenox22EVO : Form
    {
        /// <summary>
        /// Opens the performance panel. While a test is running (areInTest), switching panels is
        /// refused with a beep and a warning, so readings can't be routed to a panel other than the
        /// running test's.
        /// </summary>
        private void BTN_TesteDesempenho_Click(object sender, EventArgs e)
        {
            if (this.areInTest)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteDesempenho, PNL_TesteDesempenho);
        }

        /// <summary>
        /// Same guard as the performance button: the low-dosage panel opens only when no test is
        /// running.
        /// </summary>
        private void BTN_TesteDosagemBaixa_Click_1(object sender, EventArgs e)
        {
            if (this.areInTest)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteDosagemBaixa, PNL_TesteDosagemBaixa);
        }

        /// <summary>
        /// Toggles a test. Whether this click starts or stops is decided from the button's current
        /// text (BtnInTest), not from areInTest.
        /// </summary>
        private void BTN_TesteStartStop_Click(object sender, EventArgs e)
        {
            // listBox2 is cleared even when the port is closed; everything after the port check is
            // skipped on a closed port.
            listBox2.Items.Clear();

            if (!this.SerialComPort.IsOpen) return;
            listBox1.Items.Clear();
            if (this.BtnInTest())
            {
                // Only the escorva test clears areInTest here. TestEnd clears it again for every
                // test, so all tests end up false either way.
                if (this.InfoAtual == "Denox22EscBom")
                    this.areInTest = false;
                this.TestEnd();
            }
            else
            {
                // Start path. The flags are reset first so that a previous test's finished state
                // or pending identification reading can't leak into this run.
                this.testeJaFinalizado = false;
                this.areInTest = true;
                if (this.InfoAtual == "Denox22VarPress")
                    MessageBox.Show(Traducao.Termos.FecheRetornoBomba());
                this.testes.ResetLabels();
                this.identificacaoFinalizada = false;
                // 99999 is the same 'no value' marker the Update methods use for an absent
                // reading.
                this.rotacaoIdentificacaoPendente = 99999f;
                this.lblResultadoMotor.Text = Traducao.Termos.ResultadoDoMotor();
                if (this.InfoAtual == "Denox22Identificacao")
                {
                    // The identification command is written as the raw byte 193 instead of going
                    // through Encoding.ASCII. ASCII encoding turns any character above 127 into
                    // '?', so a command char such as 'Á' (U+00C1, value 193) could not be sent on
                    // the other path.
                    byte[] buffer = new byte[1] { 193 };
                    this.SerialComPort.Write(buffer, 0, 1);
                }
                else
                {
                    // Every other test sends its command char ASCII-encoded, giving one byte for a
                    // char in the 0–127 range.
                    byte[] bytes = Encoding.ASCII.GetBytes(this.MsgTesteAtual.ToString());
                    this.SerialComPort.Write(bytes, 0, bytes.Length);
                }
                // Order matters: the report flag is marked and the button switches to Finalizar,
                // so the next click takes the stop path. Queues and screen are then cleared so the
                // new run's charts start empty.
                this.TesteIniciado();
                this.BTN_TesteStartStop.Text = Traducao.Termos.Finalizar();
                this.cleanQueueData();
                this.ResetScreen();
            }
        }

        /// <summary>
        /// A test counts as running when the button shows neither Iniciar nor ApagarFalhas. Any
        /// other caption, including Finalizar, means running.
        /// </summary>
        private bool BtnInTest()
        {
            return !(this.BTN_TesteStartStop.Text == Traducao.Termos.Iniciar()) && !(this.BTN_TesteStartStop.Text == Traducao.Termos.ApagarFalhas());
        }

        /// <summary>
        /// Records in the report which test was started, keyed by the command char just sent. 'e',
        /// 'f' and any char not listed mark nothing.
        /// </summary>
        private void TesteIniciado()
        {
            switch (this.MsgTesteAtual)
            {
                case 'd':
                    this.myRelatorio.TesteDosagemFH4 = true;
                    break;
                case 'e':
                    break;
                case 'f':
                    break;
                case 'g':
                    this.myRelatorio.TesteDesemp = true;
                    break;
                case 'h':
                    this.myRelatorio.TesteInjetor = true;
                    break;
                case 'i':
                    this.myRelatorio.TesteValv4x21 = true;
                    break;
                case 'j':
                    this.myRelatorio.TesteDosagem = true;
                    break;
                case 'k':
                    this.myRelatorio.TesteVarPress = true;
                    break;
                case 's':
                    this.myRelatorio.TesteEscBom = true;
                    break;
                case 'Á':
                    this.myRelatorio.TesteIdentMotor = true;
                    break;
            }
        }

        /// <summary>
        /// Maps the name of the selected test button (TesteAtual) to its command. Button names
        /// don't always match the command names: BTN_TesteDosagemBaixa maps to pressure variation,
        /// BTN_TesteDrenagem to FH4 dosage and BTN_TesteCircAr to the valve test. An unknown name
        /// leaves MsgTesteAtual unchanged.
        /// </summary>
        private void UpdateTesteAtual()
        {
            switch (this.TesteAtual)
            {
                case "BTN_TesteCalibracao":
                    this.MsgTesteAtual = MsgsTeste.MgsTesteDenox11MANCalibracao;
                    break;
                case "BTN_TesteCalibracaoPressao":
                    this.MsgTesteAtual = MsgsTeste.MgsTesteDenox11MANCalibracaoPressao;
                    break;
                case "BTN_TesteCircAr":
                    this.MsgTesteAtual = MsgsTeste.Denox222Valvula;
                    break;
                case "BTN_TesteDesempenho":
                    this.MsgTesteAtual = MsgsTeste.Denox222Desempenho;
                    break;
                case "BTN_TesteDosagemAlta":
                    this.MsgTesteAtual = MsgsTeste.Denox222Dosagem;
                    break;
                case "BTN_TesteDosagemBaixa":
                    this.MsgTesteAtual = MsgsTeste.Denox222VariPressao;
                    break;
                case "BTN_TesteDrenagem":
                    this.MsgTesteAtual = MsgsTeste.Denox222DosagemFH4;
                    break;
                case "BTN_TesteEscorvaBomba":
                    this.MsgTesteAtual = MsgsTeste.Denox222Escorva;
                    break;
                case "BTN_TesteEscorvaSistema":
                    this.MsgTesteAtual = MsgsTeste.Denox11MANEscorvaSist;
                    break;
                case "BTN_TesteFalhas":
                    this.MsgTesteAtual = MsgsTeste.Denox11MANFalhasApagar;
                    break;
                case "BTN_TesteIdentificacao":
                    this.MsgTesteAtual = MsgsTeste.Denox222Identificacao;
                    break;
                case "BTN_TesteInjetor":
                    this.MsgTesteAtual = MsgsTeste.Denox222Injetor;
                    break;
                case "BTN_TesteSensores":
                    this.MsgTesteAtual = MsgsTeste.Denox11MANSensores;
                    break;
            }
        }

        /// <summary>
        /// Empties the form's own five data queues and seeds each with a single 0.0, so none is
        /// left empty after a reset.
        /// </summary>
        private void cleanQueueData()
        {
            double item = 0.0;
            this.CorrentData.Clear();
            this.CorrentData.Enqueue(item);
            this.RotacaoData.Clear();
            this.RotacaoData.Enqueue(item);
            this.PressaoAntesData.Clear();
            this.PressaoAntesData.Enqueue(item);
            this.PressaoDepoisData.Clear();
            this.PressaoDepoisData.Enqueue(item);
            this.PressaoData.Clear();
            this.PressaoData.Enqueue(item);
        }

        /// <summary>
        /// Gives a chart a fixed 2D layout: X from 1 to 20, Y from 0 to 5, or 0 to 15 for pressure
        /// charts, with dotted light-gray grids. It also sets Enabled false, which blocks user
        /// input on the control, and removes all series.
        /// </summary>
        private void AwakeChart(Chart chart, bool is_pressure = false)
        {
            string name = "ChartArea1";
            chart.Enabled = false;
            chart.ChartAreas[name].Area3DStyle.Enable3D = false;
            chart.ChartAreas[name].AxisX.Minimum = 1.0;
            chart.ChartAreas[name].AxisX.Maximum = 20.0;
            chart.ChartAreas[name].AxisY.Minimum = 0.0;
            chart.ChartAreas[name].AxisY.Maximum = !is_pressure ? 5.0 : 15.0;
            chart.ChartAreas[name].AxisX.MajorGrid.Enabled = true;
            chart.ChartAreas[name].AxisY.MajorGrid.Enabled = true;
            chart.ChartAreas[name].AxisX.LineColor = Color.LightGray;
            chart.ChartAreas[name].AxisY.LineColor = Color.LightGray;
            chart.ChartAreas[name].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chart.ChartAreas[name].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chart.Series.Clear();
        }

        /// <summary>
        /// Ends the running test: sends "y" to the bench, resets the start button and areInTest,
        /// then scores the result by InfoAtual. A non-empty erro skips scoring for every test
        /// except pressure variation and shows the error instead of a verdict.
        /// </summary>
        private void TestEnd(string erro = "")
        {
            this.SerialComPort.Write("y");
            if (this.InfoAtual == "Denox22VarPress")
                MessageBox.Show(Traducao.Termos.AvisoAbrirRetorno());
            this.BTN_TesteStartStop.Text = Traducao.Termos.Iniciar();
            this.areInTest = false;
            // flag1 is the pass/fail result. flag2 marks tests that have no scoring rule here,
            // which get only a 'test finished' dialog.
            bool flag1 = false;
            bool flag2 = false;
            int num = 0;
            TesteAprovadoReprovado aprovadoReprovado = new TesteAprovadoReprovado();
            switch (this.InfoAtual)
            {
                case "Denox22Desempenho":
                    if (erro == "")
                        flag1 = this.myRelatorio.DesempenhoDenox22EVO(this.testes.PressaoARLA);
                    break;
                case "Denox22Dosagem":
                    if (erro == "")
                    {
                        // The operator types a measured value. If the dialog is cancelled, num
                        // stays 0 and the test is still scored with 0.
                        using (DialogInsertData dialogInsertData = new DialogInsertData())
                        {
                            if (dialogInsertData.ShowDialog() == DialogResult.OK)
                                num = dialogInsertData.ValorRetornado;
                        }
                        flag1 = this.myRelatorio.DosagemDenox22EVO(this.testes.PressaoARLA, num);
                    }
                    break;
                case "Denox22DosagemFH4":
                    if (erro == "")
                    {
                        // Defaults to "Inj 911". The choice dialog's buttons are relabelled, and
                        // its answer "Motor" (first button) maps to "Inj 911" while any other OK
                        // answer maps to "Inj 970".
                        string _tipo = "Inj 911";
                        bool injetorEscolhido = false;
                        MessageBox.Show(Traducao.Termos.EscolhaInjetor());
                        using (FormEscolhaCalibracao escolhaCalibracao = new FormEscolhaCalibracao())
                        {
                            escolhaCalibracao.TextBTN1("Inj 911");
                            escolhaCalibracao.TextBTN2("Inj 970");
                            if (escolhaCalibracao.ShowDialog() == DialogResult.OK)
                            {
                                _tipo = escolhaCalibracao.Teste;
                                _tipo = _tipo == "Motor" ? "Inj 911" : "Inj 970";
                                escolhaCalibracao.Close();
                                injetorEscolhido = true;
                            }
                        }
                        // If the injector dialog is cancelled, scoring is skipped. flag1 stays
                        // false and flag2 stays false, so the operator sees a failed verdict.
                        if (injetorEscolhido)
                        {
                            using (DialogInsertData dialogInsertData = new DialogInsertData())
                            {
                                if (dialogInsertData.ShowDialog() == DialogResult.OK)
                                    num = dialogInsertData.ValorRetornado;
                            }
                            flag1 = this.myRelatorio.DosagemFH4Denox22(this.testes.PressaoARLA, num, _tipo);
                        }
                    }
                    break;
                case "Denox22VarPress":
                    // Scored from current, rotation, pressure and DifPress, which
                    // UpdateVariacaoPressao stores when the final pressure arrives. This case runs
                    // even when erro is set.
                    flag1 = this.myRelatorio.VarPressDenox22(this.testes.Corrente, this.testes.Rotacao, this.testes.PressaoARLA, this.testes.DifPress);
                    break;
                default:
                    flag2 = true;
                    break;
            }
            // Only a pass/fail verdict calls testes.NewTest. An error or an unscored test leaves
            // the testes values as they were.
            if (erro != "")
            {
                aprovadoReprovado.SetErro(erro);
                aprovadoReprovado.ShowDialog();
            }
            else if (flag2)
            {
                aprovadoReprovado.TesteFim();
                aprovadoReprovado.ShowDialog();
            }
            else
            {
                aprovadoReprovado.AprovadoReprovado(flag1);
                aprovadoReprovado.ShowDialog();
                this.testes.NewTest();
            }
        }

        /// <summary>
        /// Force from pressure: bar × 100000 gives pascals, multiplied by piston area π·r² with π
        /// taken as 3.1416. For example, 2 bar with raioEmbolo 0.01 gives 200000 × 0.00031416 ≈
        /// 62.83.
        /// </summary>
        public double pressaoToNewton(float _pressao) => _pressao * 100000f * (3.1416 * (this.raioEmbolo * this.raioEmbolo));

        /// <summary>
        /// Power from the force value: 6.2832 (2π) × rpm / 60 is angular speed, multiplied by
        /// _torque scaled by 0.013695. That factor is a float literal and is widened to double in
        /// the product.
        /// </summary>
        public double newtonToWatt(double _torque, double _rpm) => 6.2832 * (_torque * 0.013695f) * _rpm / 60.0;

        /// <summary>
        /// Linear conversion of a raw rotation reading. For example, raw 20 gives 20 × 24.888 −
        /// 365.66 = 132.1.
        /// </summary>
        public float calcRot6HD(float _raw) => _raw * 24.888f - 365.66f;

        /// <summary>
        /// Linear conversion of a raw rotation reading. For example, raw 10 gives 10 × 17.364 + 807
        /// = 980.64.
        /// </summary>
        public float calcRot22(float _raw) => _raw * 17.364f + 807f;

        /// <summary>
        /// Each parameter defaults to 99999, meaning 'not in this message', so a caller passes only
        /// the readings it has. Each present reading updates its own label and queue.
        /// </summary>
        public void UpdateEscorvaBomba(
      float pressao = 99999f,
      float corrente = 99999f,
      float rotacao = 99999f)
        {
            if ((double)pressao != 99999.0)
            {
                this.LBL_PressEscBom.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString() + " bar";
                // Power is computed from RotacaoLastRead before this call's rotation is stored
                // below, so it uses the previous rotation reading.
                this.GGE_PressEscBomb.Value = pressao;
                this.Graph.AddToQueue(this.Graph.PressaoData, pressao.ToString());
                this.Graph.PressaoLastRead = (double)pressao;
                // The queue gets the raw pressure string, while PressaoLastRead is capped at 5.0.
                // For example, 7.3 bar is queued as 7.3 but stored as 5.0.
                this.Graph.PressaoLastRead = this.Graph.PressaoLastRead > 5.0 ? 5.0 : this.Graph.PressaoLastRead;
                this.lblNewtEscBom.Text = "Força: " + this.pressaoToNewton(pressao).ToString("0.00") + " (N)";
                this.lblPotEscBom.Text = "Potencia (W):" + this.newtonToWatt(this.pressaoToNewton(pressao), this.Graph.RotacaoLastRead).ToString("0.00");
            }
            if ((double)rotacao != 99999.0)
            {
                this.Graph.AddToQueue(this.Graph.RotacaoData, rotacao.ToString());
                // Stored as the raw reading. The performance, variation and dosage screens convert
                // it to rpm first.
                this.Graph.RotacaoLastRead = (double)rotacao;
            }
            if ((double)corrente != 99999.0)
            {
                this.LBL_CorrEscBom.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString();
                this.Graph.AddToQueue(this.Graph.CorrentData, corrente.ToString());
                this.Graph.CorrenteLastRead = (double)corrente;
                this.Graph.CorrenteLastRead = this.Graph.CorrenteLastRead > 5.0 ? 5.0 : this.Graph.CorrenteLastRead;
            }
            // The chart redraws from the current and pressure queues on every call, even when this
            // call carried neither reading.
            Queue<double>[] queueArray = new Queue<double>[2]
            {
        this.Graph.CorrentData,
        this.Graph.PressaoData
            };
            string[] names = new string[2]
            {
        Traducao.Termos.Corrente() + " (A)",
        Traducao.Termos.Pressão() + " (bar)"
            };
            this.Graph.chartUpdate(this.CHART_EscBomba, queueArray, names);
        }

        /// <summary>
        /// At 28 or below the motor is shown as compatible, at 30 or above as not compatible. A
        /// value strictly between, such as 29, leaves the label as it was.
        /// </summary>
        private void ExibirResultadoIdentificacao(float rotacao)
        {
            if ((double)rotacao <= 28.0)
                this.lblResultadoMotor.Text = Traducao.Termos.MotorCompativel();
            else if ((double)rotacao >= 30.0)
                this.lblResultadoMotor.Text = Traducao.Termos.MotorNaoCompativel();
        }

        /// <summary>
        /// Pressure updates the gauge at once, but a rotation is only held in
        /// rotacaoIdentificacaoPendente until identificacaoFinalizada is true. The start path sets
        /// that flag false; here it is only read. The pending value is cleared after display, so
        /// each reading is judged at most once.
        /// </summary>
        public void UpdateIdentificacao(
      float pressao = 99999f,
      float corrente = 99999f,
      float rotacao = 99999f)
        {
            if ((double)pressao != 99999.0)
            {
                this.lblPressaoIdentificacao.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString() + " bar";
                this.GGE_PressIdentificacao.Value = pressao;
            }
            if ((double)rotacao == 99999.0)
                return;
            this.rotacaoIdentificacaoPendente = rotacao;
            if (!this.identificacaoFinalizada)
                return;
            this.ExibirResultadoIdentificacao(this.rotacaoIdentificacaoPendente);
            this.rotacaoIdentificacaoPendente = 99999f;
        }

        /// <summary>
        /// Unlike the escorva handler, PressaoLastRead is not capped at 5 here, so the force and
        /// power labels and later consumers see the full pressure.
        /// </summary>
        public void UpdateDesempenho(
      float pressao = 99999f,
      float corrente = 99999f,
      float rotacao = 99999f)
        {
            if ((double)pressao != 99999.0)
            {
                this.LBL_PressDesp.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString() + " bar";
                this.GGE_PressDesp.Value = pressao;
                this.Graph.AddToQueue(this.Graph.PressaoData, pressao.ToString());
                this.Graph.PressaoLastRead = (double)pressao;
                this.lblNewtonDesp.Text = "Força: " + this.pressaoToNewton(pressao).ToString("0.00") + " (N)";
                this.lblPotDesp.Text = "Potencia (W):" + this.newtonToWatt(this.pressaoToNewton(pressao), this.Graph.RotacaoLastRead).ToString("0.00");
            }
            if ((double)rotacao != 99999.0)
            {
                this.Graph.AddToQueue(this.Graph.RotacaoData, rotacao.ToString());
                // Converts the raw rotation with the 6HD formula when motor_type contains "6HD"
                // and with the 22 formula otherwise, including when motor_type is empty.
                this.Graph.RotacaoLastRead = this.motor_type.Contains("6HD") ? (double)this.calcRot6HD(rotacao) : (double)this.calcRot22(rotacao);
                // With no motor_type the rpm label shows "--", although RotacaoLastRead still
                // holds the 22-formula value. The displayed rpm is truncated toward zero by the
                // int cast.
                this.lblRotDesp.Text = "RPM Desejado: " + (this.motor_type == "" ? "--" : ((int)this.Graph.RotacaoLastRead).ToString());
            }
            if ((double)corrente != 99999.0)
            {
                this.LBL_CorrDesp.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString();
                this.Graph.AddToQueue(this.Graph.CorrentData, corrente.ToString());
                this.Graph.CorrenteLastRead = (double)corrente;
                this.Graph.CorrenteLastRead = this.Graph.CorrenteLastRead > 5.0 ? 5.0 : this.Graph.CorrenteLastRead;
            }
            Queue<double>[] queueArray = new Queue<double>[2]
            {
        this.Graph.CorrentData,
        this.Graph.PressaoData
            };
            string[] names = new string[2]
            {
        Traducao.Termos.Corrente() + " (A)",
        Traducao.Termos.Pressão() + " (bar)"
            };
            this.Graph.chartUpdate(this.CHART_Desp, queueArray, names);
        }

        /// <summary>
        /// Adds pressIni and pressFin to the usual readings. The initial pressure is remembered
        /// only as text in LBL_PressIniciDosBaixa, and the final pressure reads it back from there.
        /// </summary>
        public void UpdateVariacaoPressao(
      float pressao = 99999f,
      float corrente = 99999f,
      float rotacao = 99999f,
      float pressIni = 99999f,
      float pressFin = 99999f)
        {
            MathData mathData = new MathData();
            if ((double)pressao != 99999.0)
            {
                this.LBL_PressDosBaixa.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString() + " bar";
                this.GGE_PressDosBaixa.Value = pressao;
                this.Graph.AddToQueue(this.Graph.PressaoData, pressao.ToString());
                this.Graph.PressaoLastRead = (double)pressao;
                this.Graph.PressaoLastRead = this.Graph.PressaoLastRead > 5.0 ? 5.0 : this.Graph.PressaoLastRead;
                this.lblNewtonVarPress.Text = "Força: " + this.pressaoToNewton(pressao).ToString("0.00") + " (N)";
                this.lblPotVarPress.Text = "Potencia (W):" + this.newtonToWatt(this.pressaoToNewton(pressao), this.Graph.RotacaoLastRead).ToString("0.00");
            }
            if ((double)rotacao != 99999.0)
            {
                this.Graph.AddToQueue(this.Graph.RotacaoData, rotacao.ToString());
                this.Graph.RotacaoLastRead = this.motor_type.Contains("6HD") ? (double)this.calcRot6HD(rotacao) : (double)this.calcRot22(rotacao);
                this.lblRotVarPress.Text = "RPM Desejado: " + (this.motor_type == "" ? "--" : ((int)this.Graph.RotacaoLastRead).ToString());
            }
            if ((double)corrente != 99999.0)
            {
                this.LBL_CorrDosBaixa.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString();
                this.Graph.AddToQueue(this.Graph.CorrentData, corrente.ToString());
                this.Graph.CorrenteLastRead = (double)corrente;
                this.Graph.CorrenteLastRead = this.Graph.CorrenteLastRead > 5.0 ? 5.0 : this.Graph.CorrenteLastRead;
            }
            if ((double)pressIni != 99999.0)
            {
                this.LBL_PressIniciDosBaixa.Text = Traducao.Termos.PressaoInicial() + ": " + pressIni.ToString();
                // The variation clock starts on the first initial-pressure reading. The Ticking
                // check keeps later readings from restarting it.
                if (!this.ClockVariacao.Ticking)
                    this.ClockVariacao.StartCounting();
            }
            if ((double)pressFin != 99999.0)
            {
                // Strips the label's prefix to recover the initial pressure, so it needs an
                // earlier pressIni in this run. After ResetScreen the label holds only the prefix.
                float num = mathData.SafeConversionStringToFloat(this.LBL_PressIniciDosBaixa.Text.Replace(Traducao.Termos.PressaoInicial() + ": ", ""));
                // Percent drop from initial to final. For example, initial 10 and final 8 give (10
                // − 8) / 10 × 100 = 20. A final above the initial gives a negative value.
                float num1 = (num - pressFin) / num * 100f;
                this.LBL_PressFinalDosBaixa.Text = Traducao.Termos.PressaoFinal() + ": " + pressFin.ToString();
                this.LBL_PressDifDosBaixa.Text = Traducao.Termos.PressaoDiferenca() + " (%): " + Math.Round((double)num1, 2).ToString();
                // Stored on testes so that TestEnd can score the pressure-variation test with it.
                this.testes.DifPress = num1;
            }
            Queue<double>[] queueArray = new Queue<double>[2]
            {
        this.Graph.CorrentData,
        this.Graph.PressaoData
            };
            string[] names = new string[2]
            {
        Traducao.Termos.Corrente() + " (A)",
        Traducao.Termos.Pressão() + " (bar)"
            };
            this.Graph.chartUpdate(this.CHART_DosBaixa, queueArray, names);
        }

        /// <summary>
        /// Injector test charts current only. A call without current returns before touching the
        /// chart, so pressure and rotation are ignored.
        /// </summary>
        public void UpdateInjetor(
      float pressao = 99999f,
      float corrente = 99999f,
      float rotacao = 99999f)
        {
            if ((double)corrente == 99999.0)
                return;
            this.LBL_CorrInjetor.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString();
            this.Graph.AddToQueue(this.Graph.CorrentData, corrente.ToString());
            this.Graph.CorrenteLastRead = (double)corrente;
            this.Graph.CorrenteLastRead = this.Graph.CorrenteLastRead > 5.0 ? 5.0 : this.Graph.CorrenteLastRead;
            Queue<double>[] queueArray = new Queue<double>[1]
            {
        this.Graph.CorrentData
            };
            string[] names = new string[1] { Traducao.Termos.Corrente() + " (A)" };
            this.Graph.chartUpdate(this.CHART_Injetor, queueArray, names);
        }

        /// <summary>
        /// Valve test handled the same way as the injector: current only, and nothing happens when
        /// current is absent.
        /// </summary>
        public void UpdateValv4x2(
      float pressao = 99999f,
      float corrente = 99999f,
      float rotacao = 99999f)
        {
            if ((double)corrente == 99999.0)
                return;
            this.LBL_CorrCircAr.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString();
            this.Graph.AddToQueue(this.Graph.CorrentData, corrente.ToString());
            this.Graph.CorrenteLastRead = (double)corrente;
            this.Graph.CorrenteLastRead = this.Graph.CorrenteLastRead > 5.0 ? 5.0 : this.Graph.CorrenteLastRead;
            Queue<double>[] queueArray = new Queue<double>[1]
            {
        this.Graph.CorrentData
            };
            string[] names = new string[1] { Traducao.Termos.Corrente() + " (A)" };
            this.Graph.chartUpdate(this.CHART_CircAr, queueArray, names);
        }

        public void UpdateDosagem(
      float pressao = 99999f,
      float corrente = 99999f,
      float rotacao = 99999f)
        {
            if ((double)pressao != 99999.0)
            {
                this.LBL_PressDosAlta.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString() + " bar";
                this.GGE_PressDosAlta.Value = pressao;
                this.Graph.AddToQueue(this.Graph.PressaoData, pressao.ToString());
                this.Graph.PressaoLastRead = (double)pressao;
                this.Graph.PressaoLastRead = this.Graph.PressaoLastRead > 5.0 ? 5.0 : this.Graph.PressaoLastRead;
                this.lblNewtonDos.Text = "Força: " + this.pressaoToNewton(pressao).ToString("0.00") + " (N)";
                this.lblPotDos.Text = "Potencia (W):" + this.newtonToWatt(this.pressaoToNewton(pressao), this.Graph.RotacaoLastRead).ToString("0.00");
                // The dosage clock starts the first time pressure reaches 9.0 bar. For example,
                // 8.9 does not start it and 9.0 does.
                if (!this.ClockDosagem.Ticking && (double)pressao >= 9.0)
                    this.ClockDosagem.StartCounting();
            }
            if ((double)rotacao != 99999.0)
            {
                this.Graph.AddToQueue(this.Graph.RotacaoData, rotacao.ToString());
                this.Graph.RotacaoLastRead = this.motor_type.Contains("6HD") ? (double)this.calcRot6HD(rotacao) : (double)this.calcRot22(rotacao);
                this.lblRotDos.Text = "RPM Desejado: " + (this.motor_type == "" ? "--" : ((int)this.Graph.RotacaoLastRead).ToString());
            }
            if ((double)corrente != 99999.0)
            {
                this.LBL_CorrDosAlta.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString();
                this.Graph.AddToQueue(this.Graph.CorrentData, corrente.ToString());
                this.Graph.CorrenteLastRead = (double)corrente;
                this.Graph.CorrenteLastRead = this.Graph.CorrenteLastRead > 5.0 ? 5.0 : this.Graph.CorrenteLastRead;
            }
            Queue<double>[] queueArray = new Queue<double>[2]
            {
        this.Graph.CorrentData,
        this.Graph.PressaoData
            };
            string[] names = new string[2]
            {
        Traducao.Termos.Corrente() + " (A)",
        Traducao.Termos.Pressão() + " (bar)"
            };
            this.Graph.chartUpdate(this.CHART_DosAlta, queueArray, names);
        }

        /// <summary>
        /// FH4 dosage: its clock starts once pressure reaches 5.0 bar. No force or power labels are
        /// shown for this test.
        /// </summary>
        public void UpdateDosagemFH4(
      float pressao = 99999f,
      float corrente = 99999f,
      float rotacao = 99999f)
        {
            if ((double)pressao != 99999.0)
            {
                this.LBL_PressDren.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString() + " bar";
                this.GGE_PressDren.Value = pressao;
                this.Graph.AddToQueue(this.Graph.PressaoData, pressao.ToString());
                this.Graph.PressaoLastRead = (double)pressao;
                this.Graph.PressaoLastRead = this.Graph.PressaoLastRead > 5.0 ? 5.0 : this.Graph.PressaoLastRead;
                if (!this.ClockDosagemFH4.Ticking && (double)pressao >= 5.0)
                    this.ClockDosagemFH4.StartCounting();
            }
            if ((double)rotacao != 99999.0)
            {
                this.Graph.AddToQueue(this.Graph.RotacaoData, rotacao.ToString());
                this.Graph.RotacaoLastRead = (double)rotacao;
                // Rotation is stored raw and capped at 5.0, unlike the conversions used on the
                // dosage and performance screens.
                this.Graph.RotacaoLastRead = this.Graph.RotacaoLastRead > 5.0 ? 5.0 : this.Graph.RotacaoLastRead;
            }
            if ((double)corrente != 99999.0)
            {
                this.LBL_CorrDren.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString();
                this.Graph.AddToQueue(this.Graph.CorrentData, corrente.ToString());
                this.Graph.CorrenteLastRead = (double)corrente;
                this.Graph.CorrenteLastRead = this.Graph.CorrenteLastRead > 5.0 ? 5.0 : this.Graph.CorrenteLastRead;
            }
            Queue<double>[] queueArray = new Queue<double>[2]
            {
        this.Graph.CorrentData,
        this.Graph.PressaoData
            };
            string[] names = new string[2]
            {
        Traducao.Termos.Corrente() + " (A)",
        Traducao.Termos.Pressão() + " (bar)"
            };
            this.Graph.chartUpdate(this.CHART_Dren, queueArray, names);
        }

        /// <summary>
        /// Blanks the value labels and zeroes the gauges for the tests shown below, and aborts all
        /// four clocks so no timing carries into the next run. It then clears Graph's queues and
        /// redraws each of the seven charts with no series. The identification labels are not
        /// touched here.
        /// </summary>
        private void ResetScreen()
        {
            this.LBL_PressEscBom.Text = Traducao.Termos.Pressão() + ": ";
            this.GGE_PressEscBomb.Value = 0.0f;
            this.LBL_CorrEscBom.Text = Traducao.Termos.Corrente() + " (A): ";
            this.LBL_PressDesp.Text = Traducao.Termos.Pressão() + ": ";
            this.GGE_PressDesp.Value = 0.0f;
            this.LBL_CorrDesp.Text = Traducao.Termos.Corrente() + " (A): ";
            this.LBL_PressDosBaixa.Text = Traducao.Termos.Pressão() + ": ";
            this.GGE_PressDosBaixa.Value = 0.0f;
            this.LBL_CorrDosBaixa.Text = Traducao.Termos.Corrente() + " (A): ";
            this.LBL_PressIniciDosBaixa.Text = Traducao.Termos.PressaoInicial() + ": ";
            this.LBL_PressFinalDosBaixa.Text = Traducao.Termos.PressaoFinal() + ": ";
            this.LBL_PressDifDosBaixa.Text = Traducao.Termos.PressaoDiferenca() + " (%): ";
            this.LBL_CorrInjetor.Text = Traducao.Termos.Corrente() + " (A): ";
            this.LBL_CorrCircAr.Text = Traducao.Termos.Corrente() + " (A): ";
            this.LBL_PressDosAlta.Text = Traducao.Termos.Pressão() + ": ";
            this.GGE_PressDosAlta.Value = 0.0f;
            this.LBL_CorrDosAlta.Text = Traducao.Termos.Corrente() + " (A): ";
            this.ClockDesempenho.Abort();
            this.ClockVariacao.Abort();
            this.ClockDosagem.Abort();
            this.ClockDosagemFH4.Abort();
            this.Graph.cleanQueueData();
            // Zero-length arrays make chartUpdate draw nothing, which empties every chart.
            Queue<double>[] queueArray = new Queue<double>[0];
            string[] names = new string[0];
            this.Graph.chartUpdate(this.CHART_EscBomba, queueArray, names);
            this.Graph.chartUpdate(this.CHART_Desp, queueArray, names);
            this.Graph.chartUpdate(this.CHART_DosBaixa, queueArray, names);
            this.Graph.chartUpdate(this.CHART_Injetor, queueArray, names);
            this.Graph.chartUpdate(this.CHART_CircAr, queueArray, names);
            this.Graph.chartUpdate(this.CHART_DosAlta, queueArray, names);
            this.Graph.chartUpdate(this.CHART_Dren, queueArray, names);
            this.testes.ResetValues();
        }

        /// <summary>
        /// The button text is the report state. ConfigRelatorio and GravarRelatorio mean a step is
        /// already in progress, so the click is ignored. IniciarRelatorio opens setup, and any
        /// other text (FinalizarRelatorio) generates the report.
        /// </summary>
        private void BTN_Ger_Relatorio_Click(object sender, EventArgs e)
        {
            bool flag = this.BTN_Ger_Relatorio.Text == Traducao.Termos.ConfigRelatorio();
            if (flag || this.BTN_Ger_Relatorio.Text == Traducao.Termos.GravarRelatorio())
                return;
            if (this.BTN_Ger_Relatorio.Text == Traducao.Termos.IniciarRelatorio())
                this.Set_Relatorio();
            else
                this.GerarRelatorio();
        }

        /// <summary>
        /// Disables the button while the customer dialog is open. On OK it clears the previous
        /// report and copies the customer and job fields, then switches the button to
        /// FinalizarRelatorio. On cancel it returns to IniciarRelatorio. In both cases the button
        /// is re-enabled at the end.
        /// </summary>
        public void Set_Relatorio()
        {
            this.BTN_Ger_Relatorio.Text = Traducao.Termos.ConfigRelatorio();
            this.BTN_Ger_Relatorio.Enabled = false;
            using (FormCadastroCliente formCadastroCliente = new FormCadastroCliente())
            {
                formCadastroCliente.Sistema_Sugerido = "Denox 2.2 EVO";
                if (formCadastroCliente.ShowDialog() == DialogResult.OK)
                {
                    this.querRelatorio = true;
                    // Clean_Rel runs before the fields are copied, so they are filled on a cleared
                    // report.
                    this.myRelatorio.Clean_Rel();
                    this.myRelatorio.Nome_Cliente = formCadastroCliente.Nome_Cliente;
                    this.myRelatorio.Nome_Tecnico = formCadastroCliente.Nome_Tecnico;
                    this.myRelatorio.Bomba = formCadastroCliente.Sistema_Testado;
                    this.myRelatorio.FalhaAlegada = formCadastroCliente.Falha_Alegada;
                    this.myRelatorio.InicioTeste = formCadastroCliente.Hora_Inicio;
                    this.myRelatorio.Ordem = formCadastroCliente.Ordem;
                    this.myRelatorio.Placa = formCadastroCliente.Placa;
                    this.myRelatorio.Peca = formCadastroCliente.Peca;
                    this.myRelatorio.Serial = formCadastroCliente.SerialPump;
                    MessageBox.Show(Traducao.Termos.AvisoRealizeTestesRelatorio());
                    this.BTN_Ger_Relatorio.Text = Traducao.Termos.FinalizarRelatorio();
                }
                else
                    this.BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();
            }
            this.BTN_Ger_Relatorio.Enabled = true;
        }

        /// <summary>
        /// Generates the report synchronously. querRelatorio is cleared first and the button shows
        /// GravarRelatorio until GerarRelatorioDenox22EVO returns. It is then reset to
        /// IniciarRelatorio for the next customer.
        /// </summary>
        private void GerarRelatorio()
        {
            this.BTN_Ger_Relatorio.Enabled = false;
            this.querRelatorio = false;
            this.BTN_Ger_Relatorio.Text = Traducao.Termos.GravarRelatorio();
            this.myRelatorio.GerarRelatorioDenox22EVO();
            this.BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();
            this.BTN_Ger_Relatorio.Enabled = true;
            MessageBox.Show(Traducao.Termos.RelatorioGeradoSucesso());
        }

        private void BTN_ApagarFalhas_Click(object sender, EventArgs e)
        {
            // Locks on the port object, so this write can't interleave with other code that locks
            // the same object. The fault-clear command is sent only while a test is running
            // (button shows Finalizar).
            lock (this.SerialComPort)
            {
                if (!this.SerialComPort.IsOpen)
                    return;
                if (this.BTN_TesteStartStop.Text == Traducao.Termos.Finalizar())
                    this.SerialComPort.Write(MsgsTeste.Denox11MANFalhasApagar.ToString());
            }
        }

        /// <summary>
        /// Enables the start button before the choice dialog, so it stays enabled even if the
        /// dialog is cancelled.
        /// </summary>
        private void BTN_TesteCalibracao_Click(object sender, EventArgs e)
        {
            this.BTN_TesteStartStop.Enabled = true;
            // This button is never shown. It only carries the name BTN_TesteCalibracaoPressao into
            // Gen_Button_Method, and that name matches the pressure-calibration case in
            // UpdateTesteAtual.
            Button btn = new Button();
            btn.Name = "BTN_TesteCalibracaoPressao";
            string Teste;
            using (FormEscolhaCalibracao escolhaCalibracao = new FormEscolhaCalibracao())
            {
                if (escolhaCalibracao.ShowDialog() != DialogResult.OK)
                    return;
                Teste = escolhaCalibracao.Teste;
            }
            // "Motor" opens the motor calibration using the real button and PNL_TesteCircAr.
            // "Pressao" uses the temporary button with PNL_TesteEscorvaBomba. Any other answer
            // does nothing.
            if (Teste == "Motor")
                this.Gen_Button_Method(this.BTN_TesteCalibracao, this.PNL_TesteCircAr);
            else if (Teste == "Pressao")
                this.Gen_Button_Method(btn, this.PNL_TesteEscorvaBomba);
        }
        private void FormBombaDenox22EVO_Load(object sender, EventArgs e)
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
        /// Same guard as the other panel buttons: identification opens only when no test is
        /// running.
        /// </summary>
        private void BTN_TesteIdentificacao_Click(object sender, EventArgs e)
        {
            if (this.areInTest)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteIdentificacao, PNL_TesteIdentificacao);
        }

        private void lblEscrvAguarde_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Releases the designer's components only on an explicit dispose (disposing true). The
        /// base Form dispose runs in every case.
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
