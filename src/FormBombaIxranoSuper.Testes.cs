/*
 * Runs the test screens of a pump bench form. Button handlers switch panels only while no test is
 * running. UpdateTesteAtual turns the pressed button's name into the MsgsTeste command kept in
 * MsgTesteAtual, and TesteIniciado marks the matching flag on myRelatorio. During a run, the
 * Update methods take readings, treating 9999 as "not sent", write them to labels and gauges, add
 * them to the Graph queues and redraw one chart. TestEnd and DosageEnd write 'y' to the serial
 * port, clear areInTest, ask for dosed volumes where the test needs them, score the run through
 * myRelatorio and show the result window, while Set_Relatorio and GerarRelatorio open and close a
 * report through querRelatorio.
 */
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.DocumentObjectModel;
using MigraDoc.Rendering;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using System.Windows.Forms;


using System.Windows.Forms.DataVisualization.Charting;
using Color = MigraDoc.DocumentObjectModel.Color;
using Document = MigraDoc.DocumentObjectModel.Document;
using PdfSharp;
using static System.Resources.ResXFileRef;
using MigraDoc.DocumentObjectModel.Fields;
using System.Security.Policy;
using static PumpConection.Traducao;

namespace PumpConection
{
    public partial class FormBombaIxranoSuper : Form
    {
        #region Buttons Colors
        /// <summary>
        /// Puts each listed test button, the central circuit check included, back to OriginalColor,
        /// so no button keeps a colour it was given earlier.
        /// </summary>
        private void Reset_Buttons_Background()
        {
            BTN_TesteIdentif.BackColor = OriginalColor;
            BTN_TesteCircAr.BackColor = OriginalColor;
            BTN_TesteDosagemAlta.BackColor = OriginalColor;
            BTN_TesteFalhas.BackColor = OriginalColor;
            BTN_TesteDrenagem.BackColor = OriginalColor;
            BTN_TesteEscorvaBomba.BackColor = OriginalColor;
            BTN_NovoTeste.BackColor = OriginalColor;
            BTN_TesteInjetor.BackColor = OriginalColor;
            BTN_TesteIdentif.BackColor = OriginalColor;
            BTN_TesteSensor.BackColor = OriginalColor;
            BTN_TesteDesempenho.BackColor = OriginalColor;
            BTN_TesteCalibracao.BackColor = OriginalColor;
            btnCheckCircuitoCentral.BackColor = OriginalColor;
        }
        #endregion

        /// <summary>
        /// While areInTest is true the panel cannot change: the user hears a beep and gets the
        /// warning to end the test first. Otherwise the usage message is shown before
        /// Gen_Button_Method opens the identification panel.
        /// </summary>
        private void BTN_TesteIdentif_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Termos.AvisoEncerreTesteSair());
            }
            else
            {
                MessageBox.Show(Termos.MensagemDeUsoDaCentralBomba());
                Gen_Button_Method(BTN_TesteIdentif, PNL_TesteIdentificacao);
            }
        }

        #region Test Button Down

        /// <summary>
        /// Sets the report flag for the test chosen in MsgTesteAtual, so it reflects whatever
        /// UpdateTesteAtual last stored there. The priming test sets two flags, pump and system
        /// priming. A message not listed here leaves every flag as it was.
        /// </summary>
        private void TesteIniciado()
        {
            switch (MsgTesteAtual)
            {
                case MsgsTeste.IxranoSuperMANTestdrivEscorBomba25V:
                    myRelatorio.TesteEscBom = true;
                    myRelatorio.TesteEscSist = true;
                    break;
                case MsgsTeste.IxranoSuperInjetores:
                    myRelatorio.TesteInjetor = true;
                    break;
                case MsgsTeste.IxranoSuperMANValvLimitePressaoTest2a:
                    myRelatorio.TesteValvAr = true;
                    break;
                case MsgsTeste.IxranoSuperMANValvLimitePressaoTest2b:
                    myRelatorio.TesteDesemp = true;
                    break;
                case MsgsTeste.IxranoSuperMANDosagemArTestDosador24V6bar:
                    myRelatorio.TesteDosagem24V = true;
                    break;
                case MsgsTeste.IxranoSuperMANDosagemArTestDosador12V6bar:
                    myRelatorio.TesteDosagem12V = true;
                    break;
                case MsgsTeste.IxranoSuperMANTestdrivDoseamentSist:
                    myRelatorio.TesteDosagem = true;
                    break;
            }
        }

        /// <summary>
        /// Maps the button name in TesteAtual to a command in MsgTesteAtual. Names with and without
        /// the _s_central suffix share a case. A name not listed leaves MsgTesteAtual unchanged.
        /// Two of the cases first ask the operator to pick a variant in a modal dialog.
        /// </summary>
        private void UpdateTesteAtual()
        {
            switch (TesteAtual)
            {
                case "BTN_TesteEscorvaBomba":
                case "BTN_TesteEscorvaBomba_s_central":
                    MsgTesteAtual = MsgsTeste.IxranoSuperMANTestdrivEscorBomba25V;
                    break;
                // For the injector, only the _s_central name is handled. The dialog's Teste value
                // picks the command: "Motor" selects the injector test and "Pressao" selects
                // pressure-limit valve test 2a.
                case "BTN_TesteInjetor_s_central":

                    string Esc1 = "";
                    using (FormEscolhaCalibracao DentroDaRotina = new FormEscolhaCalibracao())
                    {
                        DentroDaRotina.TextBTN1(Termos.Injetor() + "1");
                        DentroDaRotina.TextBTN2(Termos.Injetor() + "2");
                        // Cancelling falls back to IxranoSuperInjetores. An OK whose Teste value
                        // is neither "Motor" nor "Pressao" leaves Esc1 empty, so MsgTesteAtual
                        // keeps its previous command.
                        if (DentroDaRotina.ShowDialog() == DialogResult.OK)
                        {
                            Esc1 = DentroDaRotina.Teste;
                            DentroDaRotina.Close();
                        }
                        else MsgTesteAtual = MsgsTeste.IxranoSuperInjetores;
                    }
                    if (Esc1 == "Motor") MsgTesteAtual = MsgsTeste.IxranoSuperInjetores;
                    else if (Esc1 == "Pressao") MsgTesteAtual = MsgsTeste.IxranoSuperMANValvLimitePressaoTest2a;
                    break;
                case "BTN_TesteDesempenho_s_central":
                case "BTN_TesteDesempenho":
                    MsgTesteAtual = MsgsTeste.IxranoSuperMANValvLimitePressaoTest2b;
                    break;
                // The three options map in order. The mechanical primary injector goes to the
                // system dosing test, the secondary injector to the 24 V dosing test and the
                // dosing-unit primary injector to the 12 V test. Each one shows its own
                // instruction message before the command is stored.
                case "BTN_TesteDosagemAlta_s_central":
                case "BTN_TesteDosagemAlta":
                    string esc = "";
                    using (Form3Escolhas DentroRotina = new Form3Escolhas())
                    {
                        DentroRotina.SetFontToSize(18);
                        DentroRotina.SetTitle(Termos.Dosagem());
                        DentroRotina.SetBtnOp1(Termos.InjetorPrimarioMecanico(), true);
                        DentroRotina.SetBtnOp2(Termos.InjetorSecundário(), true);
                        DentroRotina.SetBtnOp3(Termos.InjetorPrimarioDosadora(), true);
                        // Cancelling sets "Escolha1", so a closed dialog still takes the
                        // mechanical primary injector path and its message. Any other returned
                        // value matches no branch and leaves MsgTesteAtual unchanged.
                        if (DentroRotina.ShowDialog() == DialogResult.OK)
                        {
                            esc = DentroRotina.Escolha;
                            DentroRotina.Close();
                        }
                        else esc = "Escolha1";
                    }
                    if (esc == "Escolha1")
                    {
                        MessageBox.Show(Termos.ParaRealizarTesteObrigatio());
                        MsgTesteAtual = MsgsTeste.IxranoSuperMANTestdrivDoseamentSist;
                    }
                    else if (esc == "Escolha2")
                    {
                        MessageBox.Show(Termos.ParaRealizarTesteOpcional());
                        MsgTesteAtual = MsgsTeste.IxranoSuperMANDosagemArTestDosador24V6bar;
                    }
                    else if (esc == "Escolha3")
                    {
                        MessageBox.Show(Termos.ParaRealizarTesteNecessarioInjetor());
                        MsgTesteAtual = MsgsTeste.IxranoSuperMANDosagemArTestDosador12V6bar;
                    }


                    break;
                // Both new-test names select the ECU_ComandValvulaPRV command.
                case "BTN_NovoTeste_s_central":
                case "BTN_NovoTeste":
                    MsgTesteAtual = MsgsTeste.ECU_ComandValvulaPRV;
                    break;

            }
        }

        /// <summary>
        /// Empties the five reading queues and puts a single 0 into each one. Afterwards every
        /// queue holds exactly one point and is never empty.
        /// </summary>
        private void cleanQueueData()
        {
            double val = 0;
            CorrentData.Clear();
            CorrentData.Enqueue(val);
            RotacaoData.Clear();
            RotacaoData.Enqueue(val);
            PressaoAntesData.Clear();
            PressaoAntesData.Enqueue(val);
            PressaoDepoisData.Clear();
            PressaoDepoisData.Enqueue(val);
            PressaoData.Clear();
            PressaoData.Enqueue(val);
        }

        /// <summary>
        /// Prepares a chart: it is disabled and drawn flat, and it gets fixed axes of 1 to 20 on X
        /// and 0 to 12 on Y with a dotted light-grey grid. Its series are removed. Every setting
        /// goes through the area name ChartArea1, so the chart must have an area with that name.
        /// </summary>
        private void AwakeChart(Chart chart)
        {
            string plotID = "ChartArea1";
            chart.Enabled = false;
            chart.ChartAreas[plotID].Area3DStyle.Enable3D = false;
            chart.ChartAreas[plotID].AxisX.Minimum = 1;
            chart.ChartAreas[plotID].AxisX.Maximum = 20;
            chart.ChartAreas[plotID].AxisY.Minimum = 0;
            chart.ChartAreas[plotID].AxisY.Maximum = 12;
            chart.ChartAreas[plotID].AxisX.MajorGrid.Enabled = true;
            chart.ChartAreas[plotID].AxisY.MajorGrid.Enabled = true;
            chart.ChartAreas[plotID].AxisX.LineColor = System.Drawing.Color.LightGray;
            chart.ChartAreas[plotID].AxisY.LineColor = System.Drawing.Color.LightGray;
            chart.ChartAreas[plotID].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chart.ChartAreas[plotID].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chart.Series.Clear();
        }
        #endregion

        #region Relatorio

        /// <summary>
        /// Ends a running test. The 'y' is written to the serial port before the UI is reset, and
        /// clearing areInTest unlocks the panel buttons. InfoAtual picks how the run is scored. Any
        /// other value only sets formWindow, which shows the end-of-test window.
        /// </summary>
        private void TestEnd(string erro = "")
        {
            SerialComPort.Write('y'.ToString());
            BTN_TesteStartStop.Text = Termos.Iniciar();
            areInTest = false;
            bool aprovado = false;
            bool formWindow = false;
            TesteAprovadoReprovado formTesteReprovado = new TesteAprovadoReprovado();

            switch (InfoAtual)
            {
                // Performance is judged from the ARLA pressure and rotation values held in testes.
                case "IxranoSuperDesempenho":
                    aprovado = myRelatorio.DesempenhoIxranoSuper(testes.PressaoARLA, testes.Rotacao);
                    break;
                case "IxranoSuperDosagem":
                    int Dosagem1 = 0, Dosagem2 = 0;
                    // ClockDosagem, which UpdateVariacaoPressao starts, is aborted before any
                    // volume prompt.
                    ClockDosagem.Abort();

                    // Injector 1's volume is asked for the system dosing test and the 12 V test,
                    // and injector 2's volume for the 24 V and 12 V tests. So the 12 V test asks
                    // for both. The 24 V test leaves Dosagem1 at 0, and the system test leaves
                    // Dosagem2 at 0.
                    if (MsgTesteAtual == MsgsTeste.IxranoSuperMANTestdrivDoseamentSist || MsgTesteAtual == MsgsTeste.IxranoSuperMANDosagemArTestDosador12V6bar)
                    {
                        using (DialogInsertData DInsertData = new DialogInsertData())
                        {
                            DInsertData.SetTextParm(Termos.ValorDosadoInjetor() + " 1");
                            // Cancelling either prompt breaks out of the switch and skips
                            // DosagemIxranoSuper. In that case aprovado stays false, and false is
                            // what the result window receives.
                            if (DInsertData.ShowDialog() == DialogResult.OK)
                            {
                                Dosagem1 = DInsertData.ValorRetornado;
                            }
                            else break;
                        }
                    }
                    if (MsgTesteAtual == MsgsTeste.IxranoSuperMANDosagemArTestDosador24V6bar || MsgTesteAtual == MsgsTeste.IxranoSuperMANDosagemArTestDosador12V6bar)
                    {
                        using (DialogInsertData DInsertData = new DialogInsertData())
                        {
                            DInsertData.SetTextParm(Termos.ValorDosadoInjetor() + " 2");
                            if (DInsertData.ShowDialog() == DialogResult.OK)
                            {
                                Dosagem2 = DInsertData.ValorRetornado;
                            }
                            else break;
                        }
                    }

                    // The empty string is passed as it stands, together with the current test
                    // message, so DosagemIxranoSuper can tell the three dosing variants apart.
                    aprovado = myRelatorio.DosagemIxranoSuper(testes.PressaoARLA, Dosagem1, Dosagem2, "",MsgTesteAtual);
                    break;

                default:
                    formWindow = true;
                    break;
            }

            // Order of the result windows. A non-empty erro always shows the error window, even
            // though the switch above has already run its prompts and scoring. Next comes the
            // plain end window for an unscored InfoAtual. Last comes the approved/failed window.
            if (erro != "")
            {
                formTesteReprovado.SetErro(erro);
                formTesteReprovado.ShowDialog();
            }
            else if (formWindow)
            {
                formTesteReprovado.TesteFim();
                formTesteReprovado.ShowDialog();
            }
            else
            {
                // testes.NewTest runs only in this branch, so after an error or an unscored test
                // the values in testes are kept.
                if (InfoAtual != "MF3Dosagem")
                {
                    formTesteReprovado.AprovadoReprovado(aprovado);
                    formTesteReprovado.ShowDialog();
                }
                testes.NewTest();
            }
        }

        /// <summary>
        /// DosageEnd asks for a single dosed value with no label text, and records it through
        /// DosagemMF3 rather than DosagemIxranoSuper.
        /// </summary>
        private void DosageEnd(string erro = "")
        {
            // Starts the same way as TestEnd: it writes 'y' to the port, restores the start button
            // text and clears areInTest.
            SerialComPort.Write('y'.ToString());
            BTN_TesteStartStop.Text = Termos.Iniciar();
            areInTest = false;
            bool aprovado = false;
            bool formWindow = false;
            TesteAprovadoReprovado formTesteReprovado = new TesteAprovadoReprovado();

            switch (InfoAtual)
            {
                // Only IxranoSuperDosagem is scored here. The entered volume, the command name
                // from MsgTesteAtual.ToString() and TipoInjetor are passed to DosagemMF3.
                // Cancelling the prompt breaks out of the switch with aprovado still false.
                case "IxranoSuperDosagem":
                    int Dosagem = 0;
                    using (DialogInsertData DInsertData = new DialogInsertData())
                    {
                        if (DInsertData.ShowDialog() == DialogResult.OK)
                        {
                            Dosagem = DInsertData.ValorRetornado;
                        }
                        else break;
                    }
                    string testeNome = MsgTesteAtual.ToString(); string tipoInjetor = TipoInjetor;
                    aprovado = myRelatorio.DosagemMF3(testes.PressaoARLA, Dosagem, testeNome, tipoInjetor);
                    break;

                default:
                    formWindow = true;
                    break;
            }

            // Same order as TestEnd: a non-empty erro wins, then the unscored end window. Here,
            // though, every scored run shows the approved/failed window before testes.NewTest.
            if (erro != "")
            {
                formTesteReprovado.SetErro(erro);
                formTesteReprovado.ShowDialog();
            }
            else if (formWindow)
            {
                formTesteReprovado.TesteFim();
                formTesteReprovado.ShowDialog();
            }
            else
            {
                formTesteReprovado.AprovadoReprovado(aprovado);
                formTesteReprovado.ShowDialog();
                testes.NewTest();
            }
        }

        /// <summary>
        /// Collects client and job data in a modal form so that later tests can be written to a
        /// report. The report button is disabled while the form is open and enabled again
        /// afterwards, whatever the outcome.
        /// </summary>
        public void Set_Relatorio()
        {
            BTN_Ger_Relatorio.Text = Termos.ConfigRelatorio();
            BTN_Ger_Relatorio.Enabled = false;
            using (FormCadastroCliente FCadastro = new FormCadastroCliente())
            {
                FCadastro.Sistema_Sugerido = "Ixrano Super";
                if (FCadastro.ShowDialog() == DialogResult.OK)
                {
                    // On OK, querRelatorio is set and Clean_Rel runs before the new fields are
                    // copied, so data from an earlier report does not carry over. Cancelling only
                    // restores the button text and leaves querRelatorio as it was.
                    querRelatorio = true;
                    myRelatorio.Clean_Rel();
                    myRelatorio.Nome_Cliente = FCadastro.Nome_Cliente;
                    myRelatorio.Nome_Tecnico = FCadastro.Nome_Tecnico;
                    myRelatorio.Bomba = FCadastro.Sistema_Testado;
                    myRelatorio.FalhaAlegada = FCadastro.Falha_Alegada;
                    myRelatorio.InicioTeste = FCadastro.Hora_Inicio;
                    myRelatorio.Ordem = FCadastro.Ordem;
                    myRelatorio.Placa = FCadastro.Placa;
                    myRelatorio.Peca = FCadastro.Peca;
                    myRelatorio.Serial = FCadastro.SerialPump;
                    MessageBox.Show(Termos.AvisoRealizeTestesRelatorio());
                    BTN_Ger_Relatorio.Text = Termos.FinalizarRelatorio();
                }
                else
                {
                    BTN_Ger_Relatorio.Text = Termos.IniciarRelatorio();
                }
            }
            BTN_Ger_Relatorio.Enabled = true;
        }

        /// <summary>
        /// Writes the report through GerarRelatorioIxranoSuper. querRelatorio is cleared first, so
        /// the exit prompt goes back to the plain quit question. The button stays disabled, with
        /// the saving caption, until the call returns. It then reads start-report again.
        /// </summary>
        private void GerarRelatorio()
        {
            BTN_Ger_Relatorio.Enabled = false;
            querRelatorio = false;
            BTN_Ger_Relatorio.Text = Termos.GravarRelatorio();
            myRelatorio.GerarRelatorioIxranoSuper();
            BTN_Ger_Relatorio.Text = Termos.IniciarRelatorio();
            BTN_Ger_Relatorio.Enabled = true;
            MessageBox.Show(Termos.RelatorioGeradoSucesso());
        }
        #endregion Relatorio

        /// <summary>
        /// Sends the fault-erase command only when the port is open and the start/stop button reads
        /// Finalizar, the text that TestEnd replaces with Iniciar. The lock on SerialComPort keeps
        /// this write apart from other code that locks the same port object. The enum member's name
        /// is what goes out as text.
        /// </summary>
        private void BTN_ApagarFalhas_Click(object sender, EventArgs e)
        {
            lock (SerialComPort)
            {
                if (SerialComPort.IsOpen && BTN_TesteStartStop.Text == Termos.Finalizar())
                    SerialComPort.Write(MsgsTeste.Denox11MANFalhasApagar.ToString());
            }

        }

        #region Update Info
        /// <summary>
        /// Writes one identification value into its label after a Termos caption. A key not listed
        /// here is ignored.
        /// </summary>
        public void UpdateIdentificacao(string value, string data)
        {
            switch (value)
            {
                case "ECUNumber":
                    LBL_ECUNum.Text = Termos.NumeroHardware() + data;
                    break;
                case "ECUsoftware":
                    LBL_ECUSoft.Text = Termos.NumSoftware() + data;
                    break;
                case "Systemsupplier":
                    LBL_SystemSuplier.Text = Termos.NumObjetosRegistroDados() + data;
                    break;
                case "HWproductiondate":
                    LBL_HWProdDate.Text = Termos.FuelMap() + data;
                    break;
                case "HWserialnumber":
                    LBL_HWSerialNum.Text = Termos.NumDeCalibracao() + data;
                    break;
                case "VIN":
                    LBL_VIM.Text = Termos.NumCertificacao() + data;
                    break;
                case "HWassynumber":
                    LBL_HWAssyNum.Text = Termos.SoftwareUniControle() + data;
                    break;
            }
        }

        /// <summary>
        /// Handles one fault message from the bench. A status text ("Sem Falhas", "Memoria Apagada"
        /// or any text containing ETAPA) is shown as it is and clears the grid.
        /// </summary>
        public void UpdateFalhas(string data)
        {
            if (data == "Sem Falhas" || data == "Memoria Apagada" || data.Contains("ETAPA"))
            {
                lblFalhas.Text = data;
                dataGridFalhas.Rows.Clear();
            }
            string[] Falhas = data.Split('#');

            // A fault must split into exactly five '#'-separated fields, which become one grid
            // row. For example, "a#b#c#d#e" gives five cells. A status text with no '#' splits
            // into one field and returns here.
            if (Falhas.Length != 5) return;

            // If an existing row's column 1 already equals the second field (the DTC), the fault is
            // not added again. This keeps the repeated reports from the bench from stacking duplicate rows.
            for (int i = 0; i < dataGridFalhas.Rows.Count; i++)
            {
                if ((string)dataGridFalhas[1, i].Value == Falhas[1]) return;
            }

            lblFalhas.Text = Termos.ComFalhas();
            dataGridFalhas.Rows.Add(Falhas);
        }

        /// <summary>
        /// An argument left at 9999 counts as not sent, so a caller passes only the readings it
        /// has. Each reading that is given is shown, added to its queue and stored as the last
        /// read. The priming chart is then redrawn with the current, pressure and rotation series.
        /// </summary>
        public void UpdateEscorvaBomba(float pressao = 9999, float corrente = 9999, float rotacao = 9999, float tempDosadora = 9999)
        {
            if (pressao != 9999)
            {
                LBL_PressEscBom.Text = Termos.Pressão() + ": " + pressao + " bar";
                aGauge1.Value = pressao;
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
            }
            if (rotacao != 9999)
            {
                LBL_RotEscBom.Text = Termos.Rotacao() + ": " + rotacao;
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = rotacao;
                // The rotation and current last reads are capped at 5. For example, a rotation of
                // 7.3 goes into the queue and the label as 7.3, but RotacaoLastRead becomes 5.
                // Pressure is not capped on this screen.
                Graph.RotacaoLastRead = Graph.RotacaoLastRead > 5 ? 5 : Graph.RotacaoLastRead;
            }
            if (corrente != 9999)
            {
                LBL_CorrEscBom.Text = Termos.Corrente() + " (A): " + corrente;
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }
            if (tempDosadora != 9999)
            {
            }

            Queue<double>[] Data = { Graph.CorrentData, Graph.PressaoData, Graph.RotacaoData };
            string[] DataNames = { Termos.Corrente() + " (A)", Termos.Pressão() + " (bar)", Termos.Rotacao() + " (X1000)" };
            Graph.chartUpdate(CHART_EscBomba, Data, DataNames);
        }
        /// <summary>
        /// Follows the priming pattern for the performance screen, but here pressure's last read is
        /// capped at 5 as well. For example, 8.2 bar shows as 8.2 on the label and gauge while
        /// PressaoLastRead holds 5.
        /// </summary>
        public void UpdateDesempenho(float pressao = 9999, float corrente = 9999, float rotacao = 9999, float tempDosagora = 9999)
        {
            if (pressao != 9999)
            {
                LBL_PressDesp.Text = Termos.Pressão() + ": " + pressao + " bar";
                GGE_PressDesp.Value = pressao;
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                Graph.PressaoLastRead = Graph.PressaoLastRead > 5 ? 5 : Graph.PressaoLastRead;
            }
            if (rotacao != 9999)
            {
                LBL_RotDesp.Text = Termos.Rotacao() + ": " + rotacao;
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = rotacao;
                Graph.RotacaoLastRead = Graph.RotacaoLastRead > 5 ? 5 : Graph.RotacaoLastRead;
            }
            if (corrente != 9999)
            {
                LBL_CorrDesp.Text = Termos.Corrente() + " (A): " + corrente;
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }
            if (tempDosagora != 9999)
            {
                lblTempDesemenho.Text = "Temp. Dos.: " + tempDosagora + " ºC";
            }

            Queue<double>[] Data = { Graph.CorrentData, Graph.PressaoData, Graph.RotacaoData };
            string[] DataNames = { Termos.Corrente() + " (A)", Termos.Pressão() + " (bar)", Termos.Rotacao() + " (X1000)" };
            Graph.chartUpdate(CHART_Desp, Data, DataNames);
        }
        /// <summary>
        /// The PRV screen has no gauge. Dosing temperature goes to lblTempDesemenho, the same label
        /// the performance screen writes.
        /// </summary>
        public void UpdateValvulaPRV(float pressao = 9999, float corrente = 9999, float rotacao = 9999, float tempDosagora = 9999)
        {
            if (pressao != 9999)
            {
                LBL_PressaoValvPRV.Text = Termos.Pressão() + ": " + pressao + " bar";
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
            }
            if (rotacao != 9999)
            {
                LBL_RotacaoPRV.Text = Termos.Rotacao() + ": " + rotacao;
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = rotacao;
                Graph.RotacaoLastRead = Graph.RotacaoLastRead > 5 ? 5 : Graph.RotacaoLastRead;
            }
            if (corrente != 9999)
            {
                LBL_CorrentePRV.Text = Termos.Corrente() + " (A): " + corrente;
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }
            if (tempDosagora != 9999)
            {
                lblTempDesemenho.Text = "Temp. Dos.: " + tempDosagora + " ºC";
            }

            Queue<double>[] Data = { Graph.CorrentData, Graph.PressaoData, Graph.RotacaoData };
            string[] DataNames = { Termos.Corrente() + " (A)", Termos.Pressão() + " (bar)", Termos.Rotacao() + " (X1000)" };
            Graph.chartUpdate(CHART_ValvPRV, Data, DataNames);
        }

        /// <summary>
        /// Central circuit check screen. Nothing is capped here, so all three last reads keep their
        /// raw values.
        /// </summary>
        public void UpdateCheckCircAcionamento(float pressao = 9999, float corrente = 9999, float rotacao = 9999, float tempDosagora = 9999)
        {
            if (pressao != 9999)
            {
                lblPressaoCheckCircuitoCentral.Text = Termos.Pressão() + ": " + pressao + " bar";
                ggeCheckCircuitoCentral.Value = pressao;
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
            }
            if (rotacao != 9999)
            {
                lblRotacaoCheckCircuitoCentral.Text = Termos.Rotacao() + ": " + rotacao;
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = rotacao;
            }
            if (corrente != 9999)
            {
                lblCorrenteCheckCircuitoCentral.Text = Termos.Corrente() + " (A): " + corrente;
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
            }
            if (tempDosagora != 9999)
            {
                lblTempCheckCircuitoCentral.Text = "Temp. Dos.: " + tempDosagora + " ºC";
            }

            Queue<double>[] Data = { Graph.CorrentData, Graph.PressaoData, Graph.RotacaoData };
            string[] DataNames = { Termos.Corrente() + " (A)", Termos.Pressão() + " (bar)", Termos.Rotacao() + " (X1000)" };
            Graph.chartUpdate(chartCheckCircuitoCentral, Data, DataNames);
        }

        /// <summary>
        /// Low-dose dosing screen. It also drives the dosing clock that TestEnd aborts.
        /// </summary>
        public void UpdateVariacaoPressao(float pressao = 9999, float corrente = 9999, float rotacao = 9999, float pressaIni = 9999, float pressFinal = 9999, float tempDosadora = 9999, bool startDosagem = false)
        {

            MathData mathData = new MathData();
            // The clock starts only when startDosagem is set and the clock is not already ticking,
            // so later readings sent with the flag do not restart it.
            if (startDosagem && !ClockDosagem.Ticking)
            {
                ClockDosagem.StartCountingDosagem();
            }
            if (pressao != 9999)
            {
                LBL_PressDosBaixa.Text = (Termos.Pressão() + ": " + (pressao) + " bar");
                GGE_PressDosBaixa.Value = pressao;
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
            }
            if (rotacao != 9999)
            {
                LBL_RotDosBaixa.Text = Termos.Rotacao() + ": " + rotacao;
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = rotacao;
            }
            if (corrente != 9999)
            {
                LBL_CorrDosBaixa.Text = Termos.Corrente() + " (A): " + corrente;
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
            }
            if (tempDosadora != 9999)
            {
                lblTempDosagem.Text = "Temp. Dos.: " + tempDosadora + " ºC";
            }

            Queue<double>[] Data = { Graph.CorrentData, Graph.PressaoData, Graph.RotacaoData };
            string[] DataNames = { Termos.Corrente() + " (A)", Termos.Pressão() + " (bar)", Termos.Rotacao() + " (X1000)" };
            Graph.chartUpdate(CHART_DosBaixa, Data, DataNames);
        }
        /// <summary>
        /// Only the current value is used, with no 9999 check. It is always written to the label,
        /// added to the queue and plotted as the single injector series, so a call that leaves it
        /// out shows 9999.
        /// </summary>
        public void UpdateInjetor(float pressao = 9999, float corrente = 9999, float rotacao = 9999)
        {
            LBL_CorrInjetor.Text = Termos.Corrente() + " (A): " + corrente;
            Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
            Graph.CorrenteLastRead = corrente;
            Queue<double>[] Data = { Graph.CorrentData };
            string[] DataNames = { Termos.Corrente() + " (A)" };
            Graph.chartUpdate(CHART_Injetor, Data, DataNames);
        }
        /// <summary>
        /// Adds the readings to the queues without touching labels or charts. The exception is
        /// dosing temperature, which goes to lblTempDosagem.
        /// </summary>
        public void UpdateDosagem(float pressao = 9999, float corrente = 9999, float rotacao = 9999, float tempDosagora = 9999)
        {
            if (pressao != 9999)
            {
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
            }
            if (rotacao != 9999)
            {
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = rotacao;
            }
            if (corrente != 9999)
            {
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
            }
            if (tempDosagora != 9999)
            {
                lblTempDosagem.Text = "Temp. Dos.: " + tempDosagora.ToString() + " ºC";
            }
            Queue<double>[] Data = { Graph.CorrentData, Graph.PressaoData, Graph.RotacaoData };
            string[] DataNames = { Termos.Corrente() + " (A)", Termos.Pressão() + " (bar)", Termos.Rotacao() + " (X1000)" };
        }
        /// <summary>
        /// Sensor screen. Each value other than 9999 is written after its Termos caption.
        /// </summary>
        public void UpdateSensores(float tempPreDoc = 9999, float tempPosFiltroParticulado = 9999, float tempPosSRC = 9999, float nivelArla = 9999,
            float tempArla = 9999, float tempPosDOC = 9999, float pressaoArla = 9999, float rpmBomba = 9999, float falhas = 9999, float idMF3 = 9999)
        {

            if (tempPreDoc != 9999)
            {
                LBL_TensaoBateria.Text = Termos.TempPreDOC() + tempPreDoc;
                // Pre-DOC temperature is shown on LBL_TensaoBateria and added to the pressure
                // queue divided by 200, so 400 becomes 2. Its last read keeps the undivided value,
                // capped at 5.
                Graph.AddToQueue(Graph.PressaoData, (tempPreDoc / 200).ToString());
                Graph.PressaoLastRead = tempPreDoc;
                Graph.PressaoLastRead = Graph.PressaoLastRead > 5 ? 5 : Graph.PressaoLastRead;
            }
            if (tempPosFiltroParticulado != 9999)
            {
                LBL_TempPosFiltroParticulado.Text = Termos.TempPosFiltroParticulado() + tempPosFiltroParticulado;
                // Post-filter temperature follows the same path into the current queue: 300 is
                // queued as 1.5, and CorrenteLastRead becomes 5.
                Graph.AddToQueue(Graph.CorrentData, (tempPosFiltroParticulado / 200).ToString());
                Graph.CorrenteLastRead = tempPosFiltroParticulado;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }
            if (tempPosSRC != 9999)
            {
                LBL_TempPosSRC.Text = Termos.TempPosSRC() + tempPosSRC;
            }
            if (nivelArla != 9999)
            {
                LBL_NivelArla.Text = Termos.NivelARLADoisPontos() + nivelArla;
            }
            if (tempPosDOC != 9999)
            {
                LBL_TempPosDoc.Text = (Termos.TempPosDOC() + tempPosDOC);
            }
            if (tempArla != 9999)
            {
                LBL_TempArla.Text = Termos.TempARLADoisPontos() + tempArla;
            }

            if (idMF3 != 9999)
            {
                LBL_IDMF3.Text = Termos.IDMF3() + idMF3;
            }
            if (falhas != 9999)
            {
                LBL_Falhas.Text = Termos.FalhasDoisPontos() + falhas;
            }
            if (pressaoArla != 9999)
            {
                LBL_PressaoArla.Text = Termos.PressaoArla() + pressaoArla;
            }
            if (rpmBomba != 9999)
            {
                LBL_RPMBomba.Text = Termos.RPMBomba() + rpmBomba;
            }

            // Only these two queues are plotted, under the two captions given here.
            Queue<double>[] Data = { Graph.PressaoData, Graph.CorrentData };
            string[] DataNames = { "Tensão Bateria (V)", "Temp. ARLA °C" };
            Graph.chartUpdate(CHART_Sensores, Data, DataNames);
        }

        #endregion Update Info

        #region Screens
        /// <summary>
        /// Blanks the numbers on the labels and sets the gauges to 0 on the priming, performance,
        /// low-dose and injector screens. It then clears Graph's queues, redraws four charts from
        /// empty arrays and finally calls testes.ResetValues.
        /// </summary>
        private void ResetScreen()
        {
            LBL_PressEscBom.Text = Termos.Pressão() + ": ";
            aGauge1.Value = 0;
            LBL_RotEscBom.Text = Termos.Rotacao() + ": ";
            LBL_CorrEscBom.Text = Termos.Corrente() + " (A): ";
            LBL_PressDesp.Text = Termos.Pressão() + ": ";
            GGE_PressDesp.Value = 0;
            LBL_RotDesp.Text = Termos.Rotacao() + ": ";
            LBL_CorrDesp.Text = Termos.Corrente() + " (A): ";
            LBL_PressDosBaixa.Text = Termos.Pressão() + ": ";
            GGE_PressDosBaixa.Value = 0;
            LBL_CorrDosBaixa.Text = Termos.Corrente() + " (A): ";
            LBL_CorrInjetor.Text = Termos.Corrente() + " (A): ";

            Graph.cleanQueueData();
            Queue<double>[] Data = Array.Empty<Queue<double>>();
            string[] DataNames = Array.Empty<string>();
            Graph.chartUpdate(CHART_EscBomba, Data, DataNames);
            Graph.chartUpdate(CHART_DosBaixa, Data, DataNames);
            Graph.chartUpdate(CHART_Injetor, Data, DataNames);
            Graph.chartUpdate(CHART_ValvPRV, Data, DataNames);

            testes.ResetValues();
        }
        #endregion Screens

        private void BTN_Exit_Click(object sender, EventArgs e)
        {
            bool portOPEN = SerialComPort.IsOpen;
            // The closing thread is created before the question but started only after a Yes, so
            // answering No returns with the port untouched. The warning text depends on whether a
            // report is still open.
            Thread close = new Thread(safeSerialClose);
            string msg = querRelatorio ? Termos.AvisoRelatorioEmProgresso() : Termos.AvisoDesejaSair();
            if (System.Windows.Forms.MessageBox.Show(msg, Termos.Fechar(), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No) return;
            // DialogResult is set to OK only if the port was open when the button was clicked.
            if (portOPEN) DialogResult = DialogResult.OK;
            try
            {
                // Start and then Join run safeSerialClose on its own thread and wait for it to
                // finish, so Close runs only after it returns. An exception from Start, Join or
                // Close is swallowed.
                close.Start();
                close.Join();
                Close();
            }
            catch { }
        }

        #region SubMenus
        /// <summary>
        /// Same guard as the identification button, for the fault panel.
        /// </summary>
        private void BTN_TesteFalhas_Click_1(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Termos.AvisoEncerreTesteSair());
            }
            else
            {
                MessageBox.Show(Termos.MensagemDeUsoDaCentralBomba());
                Gen_Button_Method(BTN_TesteFalhas, PNL_TesteFalhas);
            }
        }
        #endregion

        private void BTN_LerFalhas_Click_1(object sender, EventArgs e)
        {

        }

        private void FormBradetoFase3_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same guard, but no usage message is shown, and true is passed as the third argument to
        /// Gen_Button_Method.
        /// </summary>
        private void BTN_TesteEscorvaBomba_Click_1(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Termos.AvisoEncerreTesteSair());
            }
            else
            {
                bool ova = true;
                Gen_Button_Method(BTN_TesteEscorvaBomba, PNL_TesteEscorvaBomba, ova);
            }
        }

    }
}
