/*
 * Runs the test-selection side of the pump test form. A test button marks itself, swaps in its
 * panel and binds a parser from `testes` to `DelegadoDeTeste`. The Start/Stop button writes the
 * selected test's command character to the serial port, clears queued data, labels, gauges and
 * charts, and flags the test in `myRelatorio`. A second button steps through report states by its
 * caption: it opens the customer dialog, waits while tests run, then writes the report. The
 * calibration button asks which calibration to run and then goes through the same selection path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Media;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace PumpConection
{
    public partial class FormBombaDenox1MAN : Form
    {
        /// <summary>
        /// A click is refused while `areInTest` holds, leaving `TesteAtual`, the panel and the
        /// handler unchanged. Otherwise the method may rebind and then always calls
        /// `testes.NewTest` and `UpdateTesteAtual`. For example, clicking Sensors while
        /// `TesteAtual` is already "BTN_TesteSensores" skips the whole block and only runs those
        /// two calls.
        /// </summary>
        private void Gen_Button_Method(Button button, Panel panel)
        {
            // Stays null for identification, faults and sensors, and for any name matching no
            // case, so those selections wake no chart.
            Chart chartAux = null;
            // `areInTest` is set by the start branch of `BTN_TesteStartStop_Click`, so no other
            // test can be chosen once one has started.
            if (areInTest)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }
            // The handler is rebound only when another test is chosen; choosing the same test
            // again still starts its readings afresh below.
            if (TesteAtual != button.Name)
            {
                // The stored value is the button's `Name`, so the pressure calibration choice is
                // tracked under its own name even though `BTN_TesteCalibracao` is the one
                // highlighted.
                TesteAtual = button.Name;
                Reset_Buttons_Background();
                // The pressure calibration button is never shown, so its choice lights the
                // calibration button.
                if (button.Name != "BTN_TesteCalibracaoPressao")
                    button.BackColor = Color.Yellow;
                else
                    BTN_TesteCalibracao.BackColor = Color.Yellow;
                PNLSwapper.PanelSwap(panel);
                // Only the chosen test's handler stays attached.
                DelegadoDeTeste = null;
                // Each case sets `InfoAtual` to a key for the chosen test and adds the matching
                // `testes` method. A name matching no case leaves `DelegadoDeTeste` null.
                switch (button.Name)
                {
                    case "BTN_TesteIdentif":
                        InfoAtual = "Denox11MANIdentificacao";
                        DelegadoDeTeste += testes.Identificacao;
                        break;
                    case "BTN_TesteFalhas":
                        InfoAtual = "Denox11MANFalhas";
                        DelegadoDeTeste += testes.FalhasLeitura;
                        break;
                    case "BTN_TesteSensores":
                        InfoAtual = "Denox11MANSensores";
                        DelegadoDeTeste += testes.SensoresLeitura;
                        break;
                    case "BTN_TesteCircAr":
                        LBL_TitleCircAr.Text = Traducao.Termos.CircuitoAr();
                        InfoAtual = "Denox11MANCircAr";
                        DelegadoDeTeste += testes.CircuitoDoAr;
                        chartAux = CHART_CircAr;
                        // `ResetCirAr` runs only in the two cases bound to `testes.CircuitoDoAr`,
                        // air circuit and valve calibration. A new selection of either starts that
                        // parser from its reset state.
                        testes.ResetCirAr();
                        break;
                    case "BTN_TesteEscorvaSistema":
                        InfoAtual = "Denox11MANEscSis";
                        DelegadoDeTeste += testes.EscorvaDoSistema;
                        chartAux = CHART_EscSist;
                        break;
                    case "BTN_TesteEscorvaBomba":
                        LBL_TitleEscBomba.Text = Traducao.Termos.EscorvaBomba();
                        InfoAtual = "Denox11MANEscBom";
                        DelegadoDeTeste += testes.EscorvaDaBomba;
                        chartAux = CHART_EscBomba;
                        break;
                    case "BTN_TesteDesempenho":
                        InfoAtual = "Denox11MANDesempenho";
                        DelegadoDeTeste += testes.Desempenho;
                        chartAux = CHART_Desp;
                        break;
                    case "BTN_TesteDosagemAlta":
                        InfoAtual = "Denox11MANDosagAlta";
                        DelegadoDeTeste += testes.DosagemAlta;
                        chartAux = CHART_DosAlta;
                        break;
                    case "BTN_TesteDrenagem":
                        InfoAtual = "Denox11MANDrenagem";
                        DelegadoDeTeste += testes.Drenagem;
                        chartAux = CHART_Dren;
                        break;
                    // Calibration reuses the air circuit panel, chart and parser; only the title
                    // and the instructions key differ.
                    case "BTN_TesteCalibracao":
                        LBL_TitleCircAr.Text = Traducao.Termos.CalibracaoValvAr();
                        InfoAtual = "Denox11MANCalibracao";
                        DelegadoDeTeste += testes.CircuitoDoAr;
                        chartAux = CHART_CircAr;
                        testes.ResetCirAr();
                        break;
                    // Pressure calibration reuses the pump priming panel, chart and parser.
                    case "BTN_TesteCalibracaoPressao":
                        LBL_TitleEscBomba.Text = Traducao.Termos.CalibracaoMotor();
                        InfoAtual = "Denox11MANCalibracaoPressao";
                        DelegadoDeTeste += testes.EscorvaDaBomba;
                        chartAux = CHART_EscBomba;
                        break;
                }
                if (chartAux != null)
                    AwakeChart(chartAux);
            }
            // These two calls run even when the same test is chosen again, because they sit
            // outside the rebind block.
            testes.NewTest();
            UpdateTesteAtual();
        }

        private void Reset_Buttons_Background()
        {
            // Restores `OriginalColor` on the ten selectable test buttons. Because the pressure
            // calibration choice lights `BTN_TesteCalibracao`, this list also clears that
            // highlight.
            BTN_TesteIdentif.BackColor = OriginalColor;
            BTN_TesteFalhas.BackColor = OriginalColor;
            BTN_TesteSensores.BackColor = OriginalColor;
            BTN_TesteCircAr.BackColor = OriginalColor;
            BTN_TesteEscorvaSistema.BackColor = OriginalColor;
            BTN_TesteEscorvaBomba.BackColor = OriginalColor;
            BTN_TesteDesempenho.BackColor = OriginalColor;
            BTN_TesteDosagemAlta.BackColor = OriginalColor;
            BTN_TesteDrenagem.BackColor = OriginalColor;
            BTN_TesteCalibracao.BackColor = OriginalColor;
        }

        /// <summary>
        /// Each click handler pairs a button with its panel. `Gen_Button_Method` matches on the
        /// button's `Name`, so a button renamed in the designer would no longer reach its case.
        /// </summary>
        private void BTN_TesteIdentif_Click_1(object sender, EventArgs e)
        {
            Gen_Button_Method(BTN_TesteIdentif, PNL_TesteIdentificacao);
        }

        private void BTN_TesteFalhas_Click(object sender, EventArgs e)
        {
            Gen_Button_Method(BTN_TesteFalhas, PNL_TesteFalhas);
        }

        private void BTN_TesteSensores_Click(object sender, EventArgs e)
        {
            Gen_Button_Method(BTN_TesteSensores, PNL_TesteSensor);
        }

        private void BTN_TesteCircAr_Click(object sender, EventArgs e)
        {
            Gen_Button_Method(BTN_TesteCircAr, PNL_TesteCircAr);
        }

        private void BTN_TesteEscorvaSistema_Click(object sender, EventArgs e)
        {
            Gen_Button_Method(BTN_TesteEscorvaSistema, PNL_TesteEscorvaSist);
        }

        private void BTN_TesteEscorvaBomba_Click(object sender, EventArgs e)
        {
            Gen_Button_Method(BTN_TesteEscorvaBomba, PNL_TesteEscorvaBomba);
        }

        private void BTN_TesteDesempenho_Click(object sender, EventArgs e)
        {
            Gen_Button_Method(BTN_TesteDesempenho, PNL_TesteDesempenho);
        }

        private void BTN_TesteDosagemAlta_Click(object sender, EventArgs e)
        {
            Gen_Button_Method(BTN_TesteDosagemAlta, PNL_TesteDosagemAlta);
        }

        private void BTN_TesteDrenagem_Click(object sender, EventArgs e)
        {
            Gen_Button_Method(BTN_TesteDrenagem, PNL_TesteDrenagem);
        }

        /// <summary>
        /// Start and stop share the button; its caption tells which. With the port closed the
        /// click does nothing.
        /// </summary>
        private void BTN_TesteStartStop_Click(object sender, EventArgs e)
        {
            // The running state is kept only in the button caption, so with the port closed the
            // caption, `areInTest` and the screen all stay as they are.
            if (!SerialComPort.IsOpen)
                return;
            // A caption equal to the translated "start" term means idle, and any other caption
            // ends the running test through `TestEnd`.
            if (BTN_TesteStartStop.Text == Traducao.Termos.Iniciar())
            {
                // Sends the one character held in `MsgTesteAtual` as a string. If it is '#', the
                // port receives "#" and `TesteIniciado` below then sets `myRelatorio.TesteDesemp`.
                SerialComPort.Write(MsgTesteAtual.ToString());
                BTN_TesteStartStop.Text = Traducao.Termos.Finalizar();
                // Test selection is locked from here on. Queued data and the screen are cleared
                // after the command is written, and the report flag is set last.
                areInTest = true;
                cleanQueueData();
                ResetScreen();
                TesteIniciado();
            }
            else
                TestEnd();
        }

        /// <summary>
        /// Marks the started test as done for the report. The characters are those of the MAN
        /// group of MsgsTeste; calibration sets no flag.
        /// </summary>
        private void TesteIniciado()
        {
            // A character outside these nine cases, such as one sent for calibration, sets no
            // report flag and falls out silently.
            switch (MsgTesteAtual)
            {
                case 'P':
                    myRelatorio.TesteIdent = true;
                    break;
                case '*':
                    myRelatorio.TesteFalhas = true;
                    break;
                case 'c':
                    myRelatorio.TesteSensores = true;
                    break;
                case '$':
                    myRelatorio.TesteCircAr = true;
                    break;
                case '@':
                    myRelatorio.TesteEscSist = true;
                    break;
                case '!':
                    myRelatorio.TesteEscBom = true;
                    break;
                case '#':
                    myRelatorio.TesteDesemp = true;
                    break;
                case '&':
                    myRelatorio.TesteDosagem = true;
                    break;
                case '%':
                    myRelatorio.TesteDrenagem = true;
                    break;
            }
        }

        private void ResetScreen()
        {
            HaveHit30Percent = false;
            // Each label goes back to its translated caption with its unit and ": ", dropping the
            // value shown in the previous run.
            LBL_IDECU.Text = Traducao.Termos.ID() + ": ";
            LBL_Fabricante.Text = Traducao.Termos.Fabricante() + ": ";
            LBL_VIN1.Text = Traducao.Termos.VIM1() + ": ";
            LBL_VIN2.Text = Traducao.Termos.VIM2() + ": ";
            LBL_Sistema.Text = Traducao.Termos.BombaNumero() + ": ";
            LBL_IDUNID.Text = Traducao.Termos.NumSerieMotor() + ": ";
            LBL_ALIM.Text = Traducao.Termos.NumPeca() + ": ";
            LBL_Soft.Text = Traducao.Termos.Software() + ": ";
            LBL_Hard.Text = Traducao.Termos.NumSoftware();

            LBL_Falha.Text = "";

            LBL_TensaoBateria.Text = Traducao.Termos.TensaoBateria() + " (V): ";
            LBL_NivelARLA.Text = Traducao.Termos.NivelARLA() + " (V): ";
            LBL_TempCata.Text = Traducao.Termos.TempCatalisador() + " (°C): ";
            LBL_TempTanque.Text = Traducao.Termos.TempTanqueARLA() + " (°C): ";
            LBL_TempTanqueV.Text = Traducao.Termos.TempTanqueARLA() + " (V): ";
            LBL_Temp_ARLA.Text = "*" + Traducao.Termos.TempARLAInterno() + " (°C): ";


            //Reseta Teste Circuito de Ar
            LBL_CorrCircAr.Text = Traducao.Termos.Corrente() + " (A): ";
            LBL_PressArPreCircAr.Text = Traducao.Termos.PressaoArPre() + ": ";
            // Gauges return to 0 and the air pressure labels and OK/NOK boxes return to black text
            // on green with empty text.
            GGE_PressPreCircAr.Value = 0;
            LBL_PressArPreCircAr.ForeColor = Color.Black;
            GGE_PressPreCircAr.BackColor = Color.Green;

            LBL_OkNOkPre.BackColor = Color.Green;
            LBL_OkNOkPre.ForeColor = Color.Black;
            LBL_OkNOkPre.Text = "";

            LBL_PressArPosCircAr.Text = Traducao.Termos.PressaoArPos() + ": ";
            GGE_PressPosCircAr.Value = 0;
            LBL_PressArPosCircAr.ForeColor = Color.Black;
            GGE_PressPosCircAr.BackColor = Color.Green;

            LBL_OkNOkPos.BackColor = Color.Green;
            LBL_OkNOkPos.Text = "";
            LBL_OkNOkPos.ForeColor = Color.Black;
            LBL_ValvArCircAr.Text = Traducao.Termos.ValvAr() + " (%): ";
            // `testes.ValvCircArPorcetage` gets the same reset caption the valve label now shows.
            testes.ValvCircArPorcetage = LBL_ValvArCircAr.Text;
            LBL_RotEscSis.Text = Traducao.Termos.Rotacao() + ": ";
            LBL_CorrEscSis.Text = Traducao.Termos.Corrente() + " (A): ";

            //Reseta Teste Escorva de Bomba
            LBL_PressEscBom.Text = Traducao.Termos.Pressão() + ": ";
            GGE_PressEscBomb.Value = 0;
            LBL_RotEscBom.Text = Traducao.Termos.Rotacao() + ": ";
            LBL_CorrEscBom.Text = Traducao.Termos.Corrente() + " (A): ";

            //Reseta Teste Desempenho
            LBL_PressDesp.Text = Traducao.Termos.Pressão() + ": ";
            GGE_PressDesp.Value = 0;

            // `ClockDesempenho` here and `ClockDosagem` below are aborted on every reset,
            // whichever test is selected.
            ClockDesempenho.Abort();

            LBL_RotDesp.Text = Traducao.Termos.Rotacao() + ": ";
            LBL_CorrDesp.Text = Traducao.Termos.Corrente() + " (A): ";

            LBL_DesPressInicial.Text = Traducao.Termos.PressaoInicial() + ": ";

            LBL_DesPressFinal.Text = Traducao.Termos.PressaoFinal() + ": ";

            LBL_DesPressMedia.Text = Traducao.Termos.PressaoDiferenca() + ": "; ;

            //Reseta Teste de Dosagem
            LBL_PressDosAlta.Text = Traducao.Termos.Pressão() + ": ";
            GGE_PressDosAlta.Value = 0;

            ClockDosagem.Abort();

            LBL_RotDosAlta.Text = Traducao.Termos.Rotacao() + ": ";
            LBL_CorrDosAlta.Text = Traducao.Termos.Corrente() + " (A): ";
            LBL_PressArPreDosAlta.Text = Traducao.Termos.PressaoArPre() + ": ";
            LBL_PressArPosDosAlta.Text = Traducao.Termos.PressaoArPos() + ": ";
            LBL_InjDosAlta.Text = Traducao.Termos.Injetor() + " (%): ";
            LBL_ValvArDosAlta.Text = Traducao.Termos.ValvulaAr() + " (%): ";

            //Reseta Teste de Drenagem
            LBL_PressDren.Text = Traducao.Termos.Pressão() + ": ";
            GGE_PressDren.Value = 0;
            LBL_RotDren.Text = Traducao.Termos.Rotacao() + ": ";
            LBL_CorrDren.Text = Traducao.Termos.Corrente() + " (A): ";
            LBL_PressArPreDren.Text = Traducao.Termos.PressaoArPre() + ": ";
            LBL_PressArPosDren.Text = Traducao.Termos.PressaoArPos() + ": ";
            LBL_ValvPurgaDren.Text = Traducao.Termos.VAlvulaPurga() + " (%): ";
            LBL_ValvArDren.Text = Traducao.Termos.ValvulaAr() + " (%): "; ;



            //Reseta Graficos
            Graph.cleanQueueData();
            // One pair of zero-length arrays is passed to `Graph.chartUpdate` for all six charts,
            // just after `Graph.cleanQueueData`.
            Queue<double>[] Data = new Queue<double>[0];
            string[] GraphNames = new string[0];
            Graph.chartUpdate(CHART_EscSist, Data, GraphNames);
            Graph.chartUpdate(CHART_CircAr, Data, GraphNames);
            Graph.chartUpdate(CHART_EscBomba, Data, GraphNames);
            Graph.chartUpdate(CHART_Desp, Data, GraphNames);
            Graph.chartUpdate(CHART_DosAlta, Data, GraphNames);
            Graph.chartUpdate(CHART_Dren, Data, GraphNames);

            // Called after the labels and charts are reset, as the last step of `ResetScreen`.
            testes.ResetValues();
        }
        private void BTN_Ger_Relatorio_Click(object sender, EventArgs e)
        {

            // The caption holds the report state. `ConfigRelatorio` (dialog open) and
            // `GravarRelatorio` (writing) ignore clicks, `IniciarRelatorio` opens the setup, and
            // any other caption, such as `FinalizarRelatorio`, writes the report.
            if(BTN_Ger_Relatorio.Text == Traducao.Termos.ConfigRelatorio() || BTN_Ger_Relatorio.Text == Traducao.Termos.GravarRelatorio())
                return;
            if (BTN_Ger_Relatorio.Text == Traducao.Termos.IniciarRelatorio())
            {
                    Set_Relatorio();
            }
            else
            {
                GerarRelatorio();
            }
        }
        public void Set_Relatorio()
        {
            // The button stays disabled with the `ConfigRelatorio` caption while the modal dialog
            // is open, and is re-enabled after either outcome.
            BTN_Ger_Relatorio.Text = Traducao.Termos.ConfigRelatorio();
            BTN_Ger_Relatorio.Enabled = false;
            using (FormCadastroCliente CAdCli = new FormCadastroCliente())
            {
                CAdCli.Sistema_Sugerido = "Denox 1.1 MAN";
                // On OK, the report is armed and filled from the dialog and the caption moves to
                // `FinalizarRelatorio`. On any other result, the caption goes back to
                // `IniciarRelatorio`, so the next click opens the dialog again.
                if (CAdCli.ShowDialog() == DialogResult.OK)
                {
                    querRelatorio = true;
                    // `Clean_Rel` runs before the customer fields are copied, so whatever it
                    // clears cannot wipe the new entries.
                    myRelatorio.Clean_Rel();
                    myRelatorio.Nome_Cliente = CAdCli.Nome_Cliente;
                    myRelatorio.Nome_Tecnico = CAdCli.Nome_Tecnico;
                    myRelatorio.Bomba = CAdCli.Sistema_Testado;
                    myRelatorio.FalhaAlegada = CAdCli.Falha_Alegada;
                    myRelatorio.InicioTeste = CAdCli.Hora_Inicio;
                    myRelatorio.Ordem = CAdCli.Ordem;
                    myRelatorio.Placa = CAdCli.Placa;
                    myRelatorio.Peca = CAdCli.Peca;
                    myRelatorio.Serial = CAdCli.SerialPump;
                    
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

        private void GerarRelatorio()
        {
            BTN_Ger_Relatorio.Enabled = false;
            // `querRelatorio` is cleared before generation starts. The caption returns to
            // `IniciarRelatorio` afterwards, so the next click starts a new report setup.
            querRelatorio = false;
            BTN_Ger_Relatorio.Text = Traducao.Termos.GravarRelatorio();
            myRelatorio.GerarRelatorioDenox11MAN();

            BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();
            BTN_Ger_Relatorio.Enabled = true;
            MessageBox.Show(Traducao.Termos.RelatorioGeradoSucesso());
        }

        private void BTN_ApagarFalhas_Click(object sender, EventArgs e)
        {

            // The check and the write are done under a lock on the port object. The erase command
            // goes out only while the port is open and the caption shows "finish", that is, while
            // a test is running.
            lock (SerialComPort)
            {
                if (SerialComPort.IsOpen && BTN_TesteStartStop.Text == Traducao.Termos.Finalizar())
                {

                    // The erase-faults value is sent in its string form, just as `MsgTesteAtual`
                    // is on start.
                    SerialComPort.Write(MsgsTeste.Denox11MANFalhasApagar.ToString());
                }
            }
        }

        private void rdBTN_CircAr8Bar_CheckedChanged(object sender, EventArgs e)
        {
            
            if (rdBTN_CircAr8Bar.Checked)
            {
                

            }
            else
            {
                

            }
        }



        private void label16_Click(object sender, EventArgs e)
        {

        }

        private void LBL_DesPressFinal_Click(object sender, EventArgs e)
        {

        }

        private void label14_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Start/Stop is enabled before the choice is made, so it stays enabled even if the dialog
        /// is cancelled. The result string `teste` stays empty unless the dialog returns OK.
        /// </summary>
        private void BTN_TesteCalibracao_Click(object sender, EventArgs e)
        {
            BTN_TesteStartStop.Enabled = true;
            // This button is never added to the form. It only carries the `Name` that selects the
            // pressure calibration case in `Gen_Button_Method`.
            Button fakebutton = new Button();
            fakebutton.Name = "BTN_TesteCalibracaoPressao";
            string teste = "";
            using(FormEscolhaCalibracao escolha = new FormEscolhaCalibracao())
            {
                escolha.SetTitle("");
                if(escolha.ShowDialog() == DialogResult.OK)
                {
                    teste = escolha.Teste;
                    escolha.Close();
                }
            }
            // "Motor" selects `BTN_TesteCalibracao` and the air circuit panel, which gets the
            // `CalibracaoValvAr` title and the `Denox11MANCalibracao` key. "Pressao" selects the
            // pump priming panel with the `CalibracaoMotor` title. Any other result selects
            // nothing.
            if (teste == "Motor")
                Gen_Button_Method(BTN_TesteCalibracao, PNL_TesteCircAr);
            else if (teste == "Pressao")
                Gen_Button_Method(fakebutton, PNL_TesteEscorvaBomba);
            
        }

        private void FormBombaDenox1MAN_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The `components` container is released only when `disposing` is true, and the base
        /// `Form` cleanup always runs after it.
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
