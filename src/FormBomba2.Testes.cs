/*
 * Code-behind for the pump test screens. A test button opens its panel, or refuses while a test
 * runs. The start/stop button sends the selected test command over SerialComPort and later calls
 * TestEnd. The Update* methods turn incoming pressure, current and rotation readings into labels,
 * gauges, Graph queues and charts. TestEnd asks for any extra input, gets a pass/fail verdict from
 * myRelatorio and shows it. State shared across these methods includes areInTest,
 * testeJaFinalizado, InfoAtual, MsgTesteAtual, the Graph queues, testes and myRelatorio. The value
 * 99999f is used throughout to mean "reading not supplied".
 */
#pragma warning disable CS0168, CS8618, CS8604, CS8600, CS0219, CS8602, SYSLIB0014
using System.Windows.Forms.DataVisualization.Charting;
using System.Security.Cryptography;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.IO.Ports;
using System.Text;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using static System.Net.WebRequestMethods;
using static System.Net.Mime.MediaTypeNames;

namespace PumpConection
{
    public partial class FormBomba2 : Form
    {

        /// <summary>
        /// Opens the system priming test panel by passing the button and its panel to
        /// Gen_Button_Method. While areInTest is set it only beeps and asks the user to end the
        /// running test first, so the active panel cannot change mid-test.
        /// </summary>
        private void BTN_TesteEscorvaSistema_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }

            else   
                Gen_Button_Method(BTN_TesteEscorvaSistema, PNL_TesteEscorvaSist);
        }

        /// <summary>
        /// Same guard as the other test buttons: blocked with a beep and a warning while areInTest
        /// is set, otherwise hands the pump priming button and panel to Gen_Button_Method.
        /// </summary>
        private void BTN_TesteEscorvaBomba_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }

            else
                Gen_Button_Method(BTN_TesteEscorvaBomba, PNL_TesteEscorvaBomba);
        }

        /// <summary>
        /// Same guard as the other test buttons; when no test is running it selects the low-dosage
        /// button and panel.
        /// </summary>
        private void BTN_TesteDosagemBaixa_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }

            else
                Gen_Button_Method(BTN_TesteDosagemBaixa, PNL_TesteDosagemBaixa);
        }

        /// <summary>
        /// Same guard as the other test buttons; when no test is running it selects the high-dosage
        /// button and panel.
        /// </summary>
        private void BTN_TesteDosagemAlta_Click(object sender, EventArgs e)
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
        /// Same guard as the other test buttons; when no test is running it selects the drain
        /// button and panel.
        /// </summary>
        private void BTN_TesteDrenagem_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }

            else
                Gen_Button_Method(BTN_TesteDrenagem, PNL_TesteDrenagem);
        }

        /// <summary>
        /// Same guard as the other test buttons; when no test is running it selects the performance
        /// button and panel.
        /// </summary>
        private void BTN_TesteDesempenho_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }

            else
                Gen_Button_Method(BTN_TesteDesempenho, PNL_TesteDesempenho);
        }

        /// <summary>
        /// Behaves exactly like BTN_TesteDosagemBaixa_Click, with the same guard, button and panel.
        /// </summary>
        private void BTN_TesteDosagemBaixa_Click_1(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }

            else
                Gen_Button_Method(BTN_TesteDosagemBaixa, PNL_TesteDosagemBaixa);
        }

        /// <summary>
        /// Toggles between starting and stopping the selected test. Starting sends the command,
        /// raises areInTest and resets the screen. Stopping lowers areInTest and hands over to
        /// TestEnd for the verdict.
        /// </summary>
        private void BTN_TesteStartStop_Click(object sender, EventArgs e)
        {
            // The list is cleared on every click, even when the port is closed and nothing else
            // happens.
            listBox2.Items.Clear();
            // With the port closed neither branch runs, so areInTest and the button text stay as
            // they were.
            if (!SerialComPort.IsOpen) return;

            // areInTest is cleared before TestEnd runs. TestEnd still proceeds because
            // testeJaFinalizado was set to false when this test started.
            if (areInTest)
            {
                areInTest = false;
                BTN_TesteStartStop.Text = Traducao.Termos.Iniciar();
                TestEnd();
            }
            else
            {   
                // Re-arms TestEnd's guard so this run can be finished exactly once.
                testeJaFinalizado = false;

                // InfoAtual is a string key checked separately from MsgTesteAtual. For the
                // pressure-variation test the user is asked to close the pump return before the
                // command goes out, and TestEnd later asks to reopen it.
                if (InfoAtual == "Denox22VarPressaoMeteor")
                {
                    MessageBox.Show(Traducao.Termos.FecheRetornoBomba());
                }

                // Clears the result labels held by testes before new readings arrive.
                testes.ResetLabels();

                // Identificação usa protocolo específico: o byte 0xC1 inicia o teste
                if (InfoAtual == "Denox22Identificacao")
                {
                    // Identification state is reset first. rotacaoIdentificacaoPendente goes back
                    // to the 99999f "no reading" sentinel until UpdateIdentificacao stores a real
                    // rotation.
                    identificacaoFinalizada = false;
                    rotacaoIdentificacaoPendente = 99999f;
                    lblResultadoMotor.Text = Traducao.Termos.ResultadoDoMotor();
                    SerialComPort.Write(new byte[] { 0xC1 }, 0, 1);
                }
                else
                {
                    // Every other test is started by sending the enum member's name as ASCII text.
                    // For example, MsgsTeste.Denox222Escorva is sent as the characters
                    // "Denox222Escorva".
                    Byte[] msg = System.Text.Encoding.ASCII.GetBytes(MsgTesteAtual.ToString());
                    SerialComPort.Write(msg, 0, msg.Length);
                }
                // The flag is raised only after the command is written, so the other test buttons
                // stay blocked from here on.
                areInTest = true;


                BTN_TesteStartStop.Text = Traducao.Termos.Finalizar();
                // Order matters here: the report flag is set first, then the local queues are
                // reseeded, then ResetScreen clears labels, gauges, clocks and charts before the
                // first reading is drawn.
                TesteIniciado();
                cleanQueueData();
                ResetScreen();
            }
        }

        /// <summary>
        /// Infers a running test from the start/stop button caption. It is true for any text other
        /// than the Iniciar and ApagarFalhas captions, so it depends on those translated strings
        /// staying distinct.
        /// </summary>
        private Boolean BtnInTest()
        {
            return BTN_TesteStartStop.Text != Traducao.Termos.Iniciar() && BTN_TesteStartStop.Text != Traducao.Termos.ApagarFalhas();
        }

        /// <summary>
        /// Marks in myRelatorio which test was run, so the report can include it. The two
        /// Denox11MAN cases set nothing, and enum values without a case are ignored.
        /// </summary>
        private void TesteIniciado()
        {
            switch (MsgTesteAtual)
            {
                case MsgsTeste.Denox222Escorva:
                    myRelatorio.TesteEscBom = true;
                    break;
                case MsgsTeste.Denox222VariPressao:
                    myRelatorio.TesteVarPress = true;
                    break;
                case MsgsTeste.Denox222Valvula:
                    myRelatorio.TesteValv4x21 = true;
                    break;
                case MsgsTeste.Denox222Injetor:
                    myRelatorio.TesteInjetor = true;
                    break;
                case MsgsTeste.Denox222Desempenho:
                    myRelatorio.TesteDesemp = true;
                    break;
                case MsgsTeste.Denox222DosagemFH4:
                    myRelatorio.TesteDosagemFH4 = true;
                    break;
                case MsgsTeste.Denox222Dosagem:
                    myRelatorio.TesteDosagem = true;
                    break;
                case MsgsTeste.Denox222Identificacao:
                    myRelatorio.TesteIdentMotor = true;
                    break;
                case MsgsTeste.Denox11MANSensores:
                    break;
                case MsgsTeste.Denox11MANFalhasApagar:
                    break;
            }
        }

        /// <summary>
        /// Maps the selected button's Name, held in TesteAtual, to the command sent at start. Some
        /// names map to a different test name, for example BTN_TesteDosagemBaixa maps to
        /// Denox222VariPressao and BTN_TesteDrenagem to Denox222DosagemFH4. An unknown name leaves
        /// MsgTesteAtual unchanged.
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
        /// Empties the five local sample queues. Each one is left holding exactly one 0.0, so none
        /// of them is empty at the start of a test.
        /// </summary>
        private void cleanQueueData()
        {
            double f = 0.0;
            CorrentData.Clear();
            CorrentData.Enqueue(f);
            RotacaoData.Clear();
            RotacaoData.Enqueue(f);
            PressaoAntesData.Clear();
            PressaoAntesData.Enqueue(f);
            PressaoDepoisData.Clear();
            PressaoDepoisData.Enqueue(f);
            PressaoData.Clear();
            PressaoData.Enqueue(f);
        }

        /// <summary>
        /// Resets a chart to the layout used by these screens. X runs from 1 to 20, and Y runs from
        /// 0 to 15 for pressure charts or 0 to 5 otherwise. The grid is light grey and dotted, and
        /// every series is removed. The chart must have an area named ChartArea1 for the indexer
        /// lookups to succeed.
        /// </summary>
        private void AwakeChart(Chart chart, bool is_pressure = false)
        {
            string ChartArea = "ChartArea1";

            chart.Enabled = false;
            chart.ChartAreas[ChartArea].Area3DStyle.Enable3D = false;
            chart.ChartAreas[ChartArea].AxisX.Minimum = 1;
            chart.ChartAreas[ChartArea].AxisX.Maximum = 20;
            chart.ChartAreas[ChartArea].AxisY.Minimum = 0;
            chart.ChartAreas[ChartArea].AxisY.Maximum = is_pressure ? 15 : 5;
            chart.ChartAreas[ChartArea].AxisX.MajorGrid.Enabled = true;
            chart.ChartAreas[ChartArea].AxisY.MajorGrid.Enabled = true;
            chart.ChartAreas[ChartArea].AxisX.LineColor = System.Drawing.Color.LightGray;
            chart.ChartAreas[ChartArea].AxisY.LineColor = System.Drawing.Color.LightGray;

            chart.ChartAreas[ChartArea].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chart.ChartAreas[ChartArea].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chart.Series.Clear();
        }

        /// <summary>
        /// Finishes the current test and shows its result. An empty erro means a normal stop; any
        /// other text is shown as the failure reason in place of a pass/fail verdict.
        /// </summary>
        private void TestEnd(string erro = "")
        {
            // Stops a second call from running the end sequence twice. Once a test has ended with
            // areInTest already false, further calls return here until the next start resets
            // testeJaFinalizado.
            if (!areInTest && testeJaFinalizado) return;
            areInTest = false;
            testeJaFinalizado = true;

            // Sends the stop command "y" to the device before any dialog opens.
            SerialComPort.Write("y");

			if (InfoAtual == "Denox22VarPressaoMeteor")
                MessageBox.Show(Traducao.Termos.AvisoAbrirRetorno());

			BTN_TesteStartStop.Text = Traducao.Termos.Iniciar();

            // Aprovado stays false unless a case below evaluates it. doNotChooseOption marks tests
            // that have no verdict, which get a plain "test finished" dialog.
            bool Aprovado = false;
            bool doNotChooseOption = false;
            int qtdDoses = 0;

            TesteAprovadoReprovado x = new TesteAprovadoReprovado();
            // Chooses the evaluation by the InfoAtual string. Only these four keys produce a
            // pass/fail; every other key falls to default.
            switch (InfoAtual)
            {
                case "Denox22DesempenhoMeteor":
                    if (erro == "")
                        Aprovado = myRelatorio.DesempenhoDenox22(testes.PressaoARLA);
                    break;
                case "Denox22DosagemMeteor":
                    if (erro == "")
                    {
                        // The technician enters the dose count. If the dialog is not confirmed,
                        // qtdDoses stays 0 and that 0 is passed to the evaluation.
                        using (DialogInsertData dialogInsertData = new DialogInsertData()) {if (dialogInsertData.ShowDialog() == DialogResult.OK) qtdDoses = dialogInsertData.ValorRetornado; }
                        Aprovado = myRelatorio.DosagemDenox22Meteor(testes.PressaoARLA, qtdDoses);
                    }
                    break;
                case "Denox22DosagemFH4":
                    if (erro == "")
                    {
                        // The injector defaults to "Inj 911" and the dialog can change it.
                        string injChoise = "Inj 911";
                        MessageBox.Show(Traducao.Termos.EscolhaInjetor());
                        using (FormEscolhaCalibracao escolhaInjetor = new FormEscolhaCalibracao())
                        {
                            escolhaInjetor.TextBTN1("Inj 911");
                            escolhaInjetor.TextBTN2("Inj 970");
                            // On cancel, break leaves the whole switch. The evaluation is skipped,
                            // Aprovado stays false and doNotChooseOption stays false, so the user
                            // sees the false verdict and NewTest still runs.
                            if (escolhaInjetor.ShowDialog() != DialogResult.OK) break;
                            // The dialog's first button, which reports "Motor", is relabelled here
                            // as Inj 911. Any other confirmed choice means Inj 970.
                            injChoise = escolhaInjetor.Teste == "Motor" ? "Inj 911" : "Inj 970";
                        }
                        using (DialogInsertData dialogInsertData = new DialogInsertData()) { if (dialogInsertData.ShowDialog() == DialogResult.OK) qtdDoses = dialogInsertData.ValorRetornado; }
                        Aprovado = myRelatorio.DosagemFH4Denox22(testes.PressaoARLA, qtdDoses, injChoise);
                    }
                        
                    break;
                // This case has no erro check, so the verdict is computed even when an error text
                // was passed. It uses testes.DifPress, which UpdateVariacaoPressao sets.
                case "Denox22VarPressaoMeteor":
                        Aprovado = myRelatorio.VarPressDenox22(testes.Corrente, testes.Rotacao, testes.PressaoARLA, testes.DifPress);
                    break;
                default:
                    doNotChooseOption = true;
                    break;
            }
            // An error message overrides both other outcomes; even a computed Aprovado is not
            // shown.
            if (erro != "")
            {
                x.SetErro(erro);
                x.ShowDialog();
            }
            else if (doNotChooseOption)
            {
                x.TesteFim();
                x.ShowDialog();
            }
            else
            {
                x.AprovadoReprovado(Aprovado);
                x.ShowDialog();
                // testes.NewTest runs only when a pass/fail verdict was shown, not after an error
                // or a verdict-less test.
                testes.NewTest();
            }
        }

        /// <summary>
        /// Linear conversion of the raw rotation reading to RPM. For example, a raw 100 gives 100 ×
        /// 24.888 − 365.66 = 2123.14.
        /// </summary>
        public float calcRot6HD(float _raw) => _raw * 24.8880f - 365.66f;
        /// <summary>
        /// Linear conversion of the raw rotation reading to RPM. For example, a raw 100 gives 100 ×
        /// 17.364 + 807 = 2543.4.
        /// </summary>
        public float calcRot22(float _raw) => _raw * 17.364f + 807;
        /// <summary>
        /// Turns a pressure in bar into a force on a piston of radius raioEmbolo. Multiplying by
        /// 100000 gives pascals, and multiplying by π·r² (π taken as 3.1416) gives the force. With
        /// r = 0.005, 2 bar gives 200000 × 7.854e-5 ≈ 15.71 N.
        /// </summary>
        public double pressaoToNewton(float _pressao)
        {
            var retorno = _pressao * 100000 * (3.1416 * (raioEmbolo*raioEmbolo));
			return retorno;
        }

        /// <summary>
        /// Computes power as torque × angular speed. The first argument is multiplied by the
        /// 0.013695 arm to get torque, and 2π × rpm / 60 gives rad/s. For example, 15.71 × 0.013695
        /// ≈ 0.2151, and at 1500 rpm that gives 0.2151 × 157.08 ≈ 33.8 W.
        /// </summary>
        public double newtonToWatt(double _torque, double _rpm) {             
            float braco = 0.013695f;
            return  (6.2832) * (_torque*braco) * _rpm / 60;
        }
        
        /// <summary>
        /// Handles one reading update for the pump priming screen. Each argument left at 99999f is
        /// skipped, so a caller can pass only the values it has. The chart is redrawn on every
        /// call, whether or not any value changed.
        /// </summary>
        public void UpdateEscorvaBomba(float pressao = 99999f, float corrente = 99999f, float rotacao = 99999f)
        {

            if (pressao != 99999f)
            {
                LBL_PressEscBom.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString(CultureInfo.InvariantCulture) + " bar";
                GGE_PressEscBomb.Value = pressao;
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                // The last-read value is capped at 5 after being stored. The queue and the label
                // keep the uncapped reading.
                Graph.PressaoLastRead = Graph.PressaoLastRead > 5 ? 5 : Graph.PressaoLastRead;
                lblNewtEscBom.Text = "Força: " + pressaoToNewton(pressao).ToString("0.00", CultureInfo.InvariantCulture)  + " (N)";
			}
            if (rotacao != 99999f)
            {          
                // Rotation is queued and stored raw here, without the calcRot conversions the
                // other screens apply.
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());   
                Graph.RotacaoLastRead = rotacao;
            }
            if (corrente != 99999f)
            {
                
                LBL_CorrEscBom.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString(CultureInfo.InvariantCulture);
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }
            Queue<double>[] data = {Graph.CorrentData, Graph.PressaoData};
            string[] legend = { Traducao.Termos.Corrente() + " (A)", Traducao.Termos.Pressão() + " (bar)" };
            // The series order is current first, then pressure, matching the legend array position
            // by position.
            Graph.chartUpdate(CHART_EscBomba, data, legend);

        }

        /// <summary>
        /// Handles one reading update for the performance screen, using the 99999f skip rule.
        /// Pressure also drives the force and power labels, and rotation is converted to RPM
        /// according to motor_type.
        /// </summary>
        public void UpdateDesempenho(float pressao = 99999f, float corrente = 99999f, float rotacao = 99999f)
        {
            if (pressao != 99999f) 
            {
                LBL_PressDesp.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString(CultureInfo.InvariantCulture) + " bar";
                GGE_PressDesp.Value = pressao;
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                Graph.PressaoLastRead = Graph.PressaoLastRead > 5 ? 5 : Graph.PressaoLastRead;
                lblNewtDesp.Text = "Força: " + pressaoToNewton(pressao).ToString("0.00", CultureInfo.InvariantCulture) + " (N)";
                // Power uses Graph.RotacaoLastRead as it stands before this call. The rotation
                // branch below runs later, so a rotation passed in the same call is not used until
                // the next pressure update.
                lblPotDesp.Text = "Potencia (W):" + newtonToWatt(pressaoToNewton(pressao), Graph.RotacaoLastRead).ToString("0.00", CultureInfo.InvariantCulture);
            }  
            if (rotacao != 99999f)
            {
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());

                // Any motor_type containing "6HD" uses calcRot6HD; every other value, including an
                // empty one, uses calcRot22.
                Graph.RotacaoLastRead = motor_type.Contains("6HD") ? calcRot6HD(rotacao) : calcRot22(rotacao);
                // When motor_type is empty the label shows "--", although RotacaoLastRead was
                // still converted with calcRot22. The cast to int truncates, for example 2123.14
                // becomes 2123.
                lblRotDesp.Text = "RPM Desejado: " + (motor_type == "" ? "--" : ((int)(Graph.RotacaoLastRead)).ToString());
            }
            if (corrente != 99999f)
            {

                LBL_CorrDesp.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString(CultureInfo.InvariantCulture);
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }
            Queue<double>[] data = { Graph.CorrentData, Graph.PressaoData };
            string[] legend = { Traducao.Termos.Corrente() + " (A)", Traducao.Termos.Pressão() + " (bar)" };
            Graph.chartUpdate(CHART_Desp, data, legend);
        }

        /// <summary>
        /// Handles one reading update for the pressure-variation screen, using the 99999f skip
        /// rule. It also handles the initial and final pressures that produce the percentage drop
        /// TestEnd evaluates.
        /// </summary>
        public void UpdateVariacaoPressao(float pressao = 99999f, float corrente = 99999f,float rotacao = 99999f, float pressIni = 99999f, float pressFin = 99999f)
        {
            MathData mathData = new MathData();
            if (pressao != 99999f)
            {
                LBL_PressDosBaixa.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString(CultureInfo.InvariantCulture) + " bar";
                GGE_PressDosBaixa.Value = pressao;
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                Graph.PressaoLastRead = Graph.PressaoLastRead > 5 ? 5 : Graph.PressaoLastRead;

                lblNewtVarPress.Text = "Força: " + pressaoToNewton(pressao).ToString("0.00", CultureInfo.InvariantCulture) + " (N)";
                lblPotVarPress.Text = "Potencia (W):" + newtonToWatt(pressaoToNewton(pressao), Graph.RotacaoLastRead).ToString("0.00", CultureInfo.InvariantCulture);

            }

            if (rotacao != 99999f)
            {
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = motor_type.Contains("6HD") ? calcRot6HD(rotacao) : calcRot22(rotacao);
                lblRotVarPress.Text = "RPM Desejado: " + (motor_type == "" ? "--" : ((int)(Graph.RotacaoLastRead)).ToString());
            }
                
            if (corrente != 99999f)
            {
                LBL_CorrDosBaixa.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString(CultureInfo.InvariantCulture);
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }
            // The initial pressure is kept only as label text, and the pressFin branch reads it
            // back from there. ClockVariacao starts on the first initial-pressure reading and is
            // not restarted while it is ticking.
            if (pressIni != 99999f)
            {
                LBL_PressIniciDosBaixa.Text = Traducao.Termos.PressaoInicial() + ": " + pressIni.ToString(CultureInfo.InvariantCulture);
                if (!ClockVariacao.Ticking) ClockVariacao.StartCounting();
            }
            if (pressFin != 99999f)
            {
                // Recovers the initial pressure by removing the translated label prefix and
                // parsing what is left. Both branches must use the same PressaoInicial text for
                // this to work.
                float pIni = mathData.SafeConversionStringToFloat(LBL_PressIniciDosBaixa.Text.Replace(Traducao.Termos.PressaoInicial() + ": ", ""));
                // The percentage drop is measured from the initial value. For example, pIni 10 and
                // pressFin 9.5 give (10 − 9.5) / 10 × 100 = 5. A pIni of 0 makes this float
                // division produce Infinity or NaN.
                float percent = ((pIni - pressFin) / pIni) * 100;

                LBL_PressFinalDosBaixa.Text = Traducao.Termos.PressaoFinal() + ": " + pressFin.ToString(CultureInfo.InvariantCulture);
                LBL_PressDifDosBaixa.Text = Traducao.Termos.PressaoDiferenca() + " (%): " + (Math.Round((double)percent, 2)).ToString(CultureInfo.InvariantCulture);
                // TestEnd passes this value to VarPressDenox22 for the verdict.
                testes.DifPress = percent;
			}
            Queue<double>[] data = { Graph.CorrentData, Graph.PressaoData };
            string[] legend = { Traducao.Termos.Corrente() + " (A)", Traducao.Termos.Pressão() + " (bar)" };
            Graph.chartUpdate(CHART_DosBaixa, data, legend);
        }

        /// <summary>
        /// Only current is shown on the injector screen. A call without a current value returns
        /// before touching the chart, and the pressure and rotation arguments are ignored.
        /// </summary>
        public void UpdateInjetor(float pressao = 99999f, float corrente = 99999f, float rotacao = 99999f)
        {
            if (corrente == 99999f) return;

            LBL_CorrInjetor.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString(CultureInfo.InvariantCulture);
            Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
            Graph.CorrenteLastRead = corrente;
            Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;

            Queue<double>[] data = { Graph.CorrentData};
            string[] legend = { Traducao.Termos.Corrente() + " (A)" };
            Graph.chartUpdate(CHART_Injetor, data, legend);
        }

        /// <summary>
        /// Same as UpdateInjetor, but for the 4/2 valve screen and its CHART_CircAr chart.
        /// </summary>
        public void UpdateValv4x2(float pressao = 99999f, float corrente = 99999f, float rotacao = 99999f)
        {
            if (corrente == 99999f) return;

            LBL_CorrCircAr.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString(CultureInfo.InvariantCulture);
            Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
            Graph.CorrenteLastRead = corrente;
            Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;

            Queue<double>[] data = { Graph.CorrentData };
            string[] legend = { Traducao.Termos.Corrente() + " (A)" };
            Graph.chartUpdate(CHART_CircAr, data, legend);
        }

        /// <summary>
        /// Classifies the motor from rotation and pressure. A rotation of 28 or less is never
        /// compatible. A rotation of at least 30 together with pressure above 2 is compatible.
        /// Everything else is not compatible, including rotations between 28 and 30, or 35 with
        /// pressure exactly 2.
        /// </summary>
        private void ExibirResultadoIdentificacao(float rotacao, float pressao)
        {
            if (rotacao <= 28f)
            {
                lblResultadoMotor.Text = Traducao.Termos.MotorNaoCompativel();
            }
            else if (rotacao >= 30f && pressao > 2f)
            {
                lblResultadoMotor.Text = Traducao.Termos.MotorCompativel();
            }
            else
            {
                lblResultadoMotor.Text = Traducao.Termos.MotorNaoCompativel();
            }
        }

        /// <summary>
        /// For identification, readings are stored instead of charted. The pending pressure and
        /// rotation fields keep the latest values for the result calculation, and no Graph queue or
        /// chart is touched.
        /// </summary>
        public void UpdateIdentificacao(float pressao = 99999f, float corrente = 99999f, float rotacao = 99999f)
        {   
            // Somente pressão é exibida na tela enquanto o teste está em andamento
            if (pressao != 99999f)
            {
                lblPressaoIdentificacao.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString(CultureInfo.InvariantCulture) + " bar";
                GGE_PressIdentificacao.Value = pressao;
                pressaoIdentificacaoPendente = pressao; // guarda para usar no cálculo do resultado
            }

            if (rotacao != 99999f)
            {
                // A new rotation only resets the result label to its neutral text; the verdict is
                // not computed here.
                rotacaoIdentificacaoPendente = rotacao;
                lblResultadoMotor.Text = Traducao.Termos.ResultadoDoMotor();
            }
        }

        /// <summary>
        /// Handles one reading update for the high-dosage screen, using the 99999f skip rule.
        /// Unlike the other screens, Graph.PressaoLastRead is not updated in the pressure branch.
        /// </summary>
        public void UpdateDosagem(float pressao = 99999f, float corrente = 99999f, float rotacao = 99999f)
        {
            if (pressao != 99999f)
            {
                LBL_PressDosAlta.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString(CultureInfo.InvariantCulture) + " bar";
                GGE_PressDosAlta.Value = pressao;
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                lblNewtDos.Text = "Força: " + pressaoToNewton(pressao).ToString("0.00", CultureInfo.InvariantCulture) + " (N)";
                lblPotDos.Text = "Potencia (W):" + newtonToWatt(pressaoToNewton(pressao), Graph.RotacaoLastRead).ToString("0.00", CultureInfo.InvariantCulture);
                // ClockDosagem starts the first time pressure reaches 8.5 bar, and later readings
                // leave it running.
                if (!ClockDosagem.Ticking && pressao >= 8.5) ClockDosagem.StartCounting();
            }
            if (rotacao != 99999f)
            {       
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = motor_type.Contains("6HD") ? calcRot6HD(rotacao) : calcRot22(rotacao);
                lblRotDos.Text = "RPM Desejado: " + (motor_type == "" ? "--" : ((int)(Graph.RotacaoLastRead)).ToString());

            }
            if (corrente != 99999f)
            {
                LBL_CorrDosAlta.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString(CultureInfo.InvariantCulture);
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }
            Queue<double>[] data = { Graph.CorrentData, Graph.PressaoData };
            string[] legend = { Traducao.Termos.Corrente() + " (A)", Traducao.Termos.Pressão() + " (bar)" };
            Graph.chartUpdate(CHART_DosAlta, data, legend);
        }

        /// <summary>
        /// Handles one reading update for the FH4 dosage screen, drawn on the drain chart, using
        /// the 99999f skip rule. It mirrors the priming screen, but adds a clock that starts on
        /// pressure.
        /// </summary>
        public void UpdateDosagemFH4(float pressao = 99999f, float corrente = 99999f, float rotacao = 99999f)
        {
            if (pressao != 99999f)
            {
                LBL_PressDren.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString(CultureInfo.InvariantCulture) + " bar";
                GGE_PressDren.Value = pressao;
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                Graph.PressaoLastRead = Graph.PressaoLastRead > 5 ? 5 : Graph.PressaoLastRead;
                // ClockDosagemFH4 starts the first time pressure reaches 5.0 bar.
                if (!ClockDosagemFH4.Ticking && pressao >= 5.0) ClockDosagemFH4.StartCounting();
            }
            if (rotacao != 99999f)
            {
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                // Rotation is stored raw and capped at 5, like current, rather than converted to
                // RPM.
                Graph.RotacaoLastRead = rotacao;
                Graph.RotacaoLastRead = Graph.RotacaoLastRead > 5 ? 5 : Graph.RotacaoLastRead;
            }
            if (corrente != 99999f)
            {
                LBL_CorrDren.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString(CultureInfo.InvariantCulture);
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }
            Queue<double>[] data = { Graph.CorrentData, Graph.PressaoData };
            string[] legend = { Traducao.Termos.Corrente() + " (A)", Traducao.Termos.Pressão() + " (bar)" };
            Graph.chartUpdate(CHART_Dren, data, legend);
        }

        

        /// <summary>
        /// Returns the test screens to their idle state at the start of each test. It resets the
        /// label captions, zeroes the gauges, stops all four clocks, empties the Graph queues,
        /// redraws every chart with no series and clears the values held by testes.
        /// </summary>
        private void ResetScreen()
        {
            LBL_PressEscBom.Text = Traducao.Termos.Pressão() + ": ";
            GGE_PressEscBomb.Value = 0.0f;
            LBL_CorrEscBom.Text = Traducao.Termos.Corrente() + " (A): ";

            LBL_PressDesp.Text = Traducao.Termos.Pressão() + ": ";
            GGE_PressDesp.Value = 0.0f;
            LBL_CorrDesp.Text = Traducao.Termos.Corrente() + " (A): ";

            LBL_PressDosBaixa.Text = Traducao.Termos.Pressão() + ": ";
            GGE_PressDosBaixa.Value = 0.0f;
            LBL_CorrDosBaixa.Text = Traducao.Termos.Corrente() + " (A): ";
            LBL_PressIniciDosBaixa.Text = Traducao.Termos.PressaoInicial() + ": ";
            LBL_PressFinalDosBaixa.Text = Traducao.Termos.PressaoFinal() + ": ";
            LBL_PressDifDosBaixa.Text = Traducao.Termos.PressaoDiferenca() + " (%): ";

            LBL_CorrInjetor.Text = Traducao.Termos.Corrente() + " (A): ";

            LBL_CorrCircAr.Text = Traducao.Termos.Corrente() + " (A): ";

            LBL_PressDosAlta.Text = Traducao.Termos.Pressão() + ": ";
            GGE_PressDosAlta.Value = 0.0f;
            LBL_CorrDosAlta.Text = Traducao.Termos.Corrente() + " (A): ";

            // Aborting the clocks lets the next readings start them again, because
            // UpdateVariacaoPressao, UpdateDosagem and UpdateDosagemFH4 only start a clock that is
            // not ticking.
            ClockDesempenho.Abort();
            ClockVariacao.Abort();
            ClockDosagem.Abort();
            ClockDosagemFH4.Abort();

            Graph.cleanQueueData();
            // Empty data and legend arrays are passed to chartUpdate to redraw each chart with
            // nothing on it.
            Queue<double>[] data = {  };
            string[] legend = { };
            Graph.chartUpdate(CHART_EscBomba, data, legend);
            Graph.chartUpdate(CHART_Desp, data, legend);
            Graph.chartUpdate(CHART_DosBaixa, data, legend);
            Graph.chartUpdate(CHART_Injetor, data, legend);
            Graph.chartUpdate(CHART_CircAr, data, legend);
            Graph.chartUpdate(CHART_DosAlta, data, legend);
            Graph.chartUpdate(CHART_Dren, data, legend);
            testes.ResetValues();
        }

        /// <summary>
        /// The report button works as a state machine driven by its caption. IniciarRelatorio opens
        /// registration, FinalizarRelatorio generates the report, and the two busy captions
        /// ConfigRelatorio and GravarRelatorio make clicks do nothing.
        /// </summary>
        private void BTN_Ger_Relatorio_Click(object sender, EventArgs e)
        {
            bool doNotHaveRelatorio = BTN_Ger_Relatorio.Text == Traducao.Termos.ConfigRelatorio();
                    doNotHaveRelatorio = doNotHaveRelatorio || BTN_Ger_Relatorio.Text == Traducao.Termos.GravarRelatorio();
            if (doNotHaveRelatorio)
                return;
            if (BTN_Ger_Relatorio.Text == Traducao.Termos.IniciarRelatorio()) Set_Relatorio();
            else GerarRelatorio();
        }
        /// <summary>
        /// Collects the customer and pump details for a new report. While the dialog is open the
        /// button is disabled and shows ConfigRelatorio. Confirming moves it to FinalizarRelatorio;
        /// cancelling returns it to IniciarRelatorio; in both cases it is enabled again afterwards.
        /// </summary>
        public void Set_Relatorio()
        {
            BTN_Ger_Relatorio.Text = Traducao.Termos.ConfigRelatorio();
            BTN_Ger_Relatorio.Enabled = false;
            using (FormCadastroCliente cadastroCliente = new FormCadastroCliente())
            {
                cadastroCliente.Sistema_Sugerido = "Denox 2.2 Meteor";
                if (cadastroCliente.ShowDialog() == DialogResult.OK)
                {
                    querRelatorio = true;
                    // The report is cleared before the new details are copied in, so test flags
                    // from an earlier report do not carry over.
                    myRelatorio.Clean_Rel();
                    myRelatorio.Nome_Cliente = cadastroCliente.Nome_Cliente;
                    myRelatorio.Nome_Tecnico = cadastroCliente.Nome_Tecnico;
                    myRelatorio.Bomba = cadastroCliente.Sistema_Testado;
                    myRelatorio.FalhaAlegada = cadastroCliente.Falha_Alegada;
                    myRelatorio.InicioTeste = cadastroCliente.Hora_Inicio;
                    myRelatorio.Ordem = cadastroCliente.Ordem;
                    myRelatorio.Placa = cadastroCliente.Placa;
                    myRelatorio.Peca = cadastroCliente.Peca;
                    myRelatorio.Serial = cadastroCliente.SerialPump;
                    System.Windows.Forms.MessageBox.Show(
                        Traducao.Termos.AvisoRealizeTestesRelatorio());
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
        /// Builds the report and returns the button to IniciarRelatorio. If
        /// GerarRelatorioDenox22Meteor throws, the lines after it do not run, and the button stays
        /// disabled with the GravarRelatorio caption.
        /// </summary>
        private void GerarRelatorio()
        {
            BTN_Ger_Relatorio.Enabled = false;
            querRelatorio = false;
            BTN_Ger_Relatorio.Text = Traducao.Termos.GravarRelatorio();
            myRelatorio.GerarRelatorioDenox22Meteor();
            BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();
            BTN_Ger_Relatorio.Enabled = true;
            System.Windows.Forms.MessageBox.Show(Traducao.Termos.RelatorioGeradoSucesso());
        }

        /// <summary>
        /// Sends the fault-erase command, the enum name as text, only while the port is open and
        /// the start/stop caption shows a test in progress. The lock on SerialComPort covers both
        /// the check and the write.
        /// </summary>
        private void BTN_ApagarFalhas_Click(object sender, EventArgs e)
        {
            lock (SerialComPort)
            {
                if (SerialComPort.IsOpen && BTN_TesteStartStop.Text == Traducao.Termos.Finalizar())
                    SerialComPort.Write(MsgsTeste.Denox11MANFalhasApagar.ToString());
            }
        }

        /// <summary>
        /// Lets the user choose between motor calibration and pressure calibration. Closing the
        /// chooser without OK returns early; an unrecognised choice does nothing after the start
        /// button has been enabled.
        /// </summary>
        private void BTN_TesteCalibracao_Click(object sender, EventArgs e)
        {
            BTN_TesteStartStop.Enabled = true;
            // This button is created only for its Name, which matches the
            // "BTN_TesteCalibracaoPressao" case in UpdateTesteAtual. It is never added to the
            // form.
            Button BTN_TesteCalibracaoPressao = new Button();
            BTN_TesteCalibracaoPressao.Name = "BTN_TesteCalibracaoPressao";
            string choise = "";
            using (FormEscolhaCalibracao FormEscolha = new FormEscolhaCalibracao())
            {
                if (FormEscolha.ShowDialog() != DialogResult.OK) return;
                choise = FormEscolha.Teste;
            }
            // Motor calibration reuses the 4/2 valve panel, and pressure calibration reuses the
            // pump priming panel.
            if (choise == "Motor") 
                Gen_Button_Method(BTN_TesteCalibracao, PNL_TesteCircAr);
            else if (choise == "Pressao") 
                Gen_Button_Method(BTN_TesteCalibracaoPressao, PNL_TesteEscorvaBomba);
        }

        /// <summary>
        /// Empty handler, so any event wired to it has no effect.
        /// </summary>
        private void BTN_TesteEscorvaBomba_Click_1(object sender, EventArgs e)
        {

        }

    }
}
