/*
 * Drives the pump test screen for one form: selecting a test button, mapping that choice to a
 * device command, feeding live readings into labels, gauges and charts, and closing a test with a
 * pass/fail dialog and report data. Gen_Button_Method stores the choice in TesteAtual, InfoAtual
 * and DelegadoDeTeste, then calls UpdateTesteAtual, which uses TipoInjetor to turn TesteAtual into
 * MsgTesteAtual. TesteIniciado later reads MsgTesteAtual to mark which tests the report covers.
 * TestEnd and DosageEnd read InfoAtual to choose how the result is judged. The Update* methods
 * take optional readings where 9999 means "not supplied" and redraw one chart each.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;   // usado para color
using System.Windows.Forms.DataVisualization.Charting;   // chart usado na central
using MigraDoc.Rendering;           // geracao de pdf

namespace PumpConection
{
    public partial class FormBradetoFase3 : Form
    {
        // Usado para não poder alterneter de página durante o teste.
        void Gen_Button_Method(Button button, Panel panel, bool s_central = false)
        {
            // Stays null for tests that have no chart, such as injector, identification and
            // dosage, so AwakeChart is called only for the escorva, desempenho and PRV choices.
            Chart chart = null;
            // While a test runs, the choice is refused with a beep and a warning, so TesteAtual,
            // the delegate and the visible panel cannot change under a running test.
            if (areInTest == true)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
            {
                // TesteAtual holds the name plus any suffix, so an s_central selection always runs
                // the setup block, also when the plain variant of the same button is the active one.
                if (TesteAtual != button.Name || s_central)
                {
                    // The suffix lets one button start two command variants. For example,
                    // BTN_TesteEscorvaBomba with s_central true gives TesteAtual
                    // "BTN_TesteEscorvaBomba_s_central", which UpdateTesteAtual maps to a
                    // different command from the plain name.
                    string s_central_str = s_central == false ? "" : "_s_central";
                    TesteAtual = button.Name + s_central_str;
                    // Every highlight is cleared first, so only the newly chosen button ends up
                    // yellow.
                    Reset_Buttons_Background();
                    // The pressure calibration button does not highlight itself;
                    // BTN_TesteCalibracao is highlighted for it instead.
                    if (button.Name != "BTN_TesteCalibracaoPressao")
                        button.BackColor = Color.Yellow;
                    else
                        BTN_TesteCalibracao.BackColor = Color.Yellow;

                    // The panel is swapped before the switch runs, so the chart passed to
                    // AwakeChart below belongs to the panel now shown.
                    this.PNLSwapper.PanelSwap(panel);

                    // Clearing the delegate before the single += in the switch means it holds only
                    // the handler of the current test, not one from an earlier choice.
                    DelegadoDeTeste = null;
                    // Start/stop is enabled on every rebuild; the Falhas case is the only one that
                    // disables it again.
                    BTN_TesteStartStop.Enabled = true;

                    // The switch key carries the suffix. A combination with no case, such as
                    // "BTN_TesteIdentif_s_central", leaves DelegadoDeTeste null and InfoAtual at
                    // its previous value.
                    switch (button.Name + s_central_str)
                    {
                        case "BTN_TesteInjetor_s_central":
                        case "BTN_TesteInjetor":
                            InfoAtual = "MF3Injetor";
                            DelegadoDeTeste += testes.Injetor;
                            break;

                        case "BTN_TesteEscorvaBomba_s_central":
                        case "BTN_TesteEscorvaBomba":
                            InfoAtual = "MF3Escorva";
                            DelegadoDeTeste += testes.EscorvaDaBomba;
                            chart = CHART_EscBomba;
                            break;
                        case "BTN_TesteDesempenho_s_central":
                        case "BTN_TesteDesempenho":
                            InfoAtual = "MF3Desempenho";
                            DelegadoDeTeste += testes.Desempenho;
                            chart = CHART_Desp;
                            break;
                        case "BTN_NovoTeste_s_central":
                        case "BTN_NovoTeste":
                            InfoAtual = "MF3ValvulaPRV";
                            DelegadoDeTeste += testes.ValvulaPRV;
                            chart = CHART_ValvPRV;
                            break;
                        case "BTN_TesteIdentif":
                            InfoAtual = "MF3Identificacao";
                            DelegadoDeTeste += testes.Identificacao;
                            break;
                        case "BTN_TesteDosagemAlta_s_central":
                        case "BTN_TesteDosagemAlta":
                            InfoAtual = "MF3Dosagem";
                            DelegadoDeTeste += testes.DosagemBaixa;
                            break;
                        case "BTN_TesteFalhas":
                            InfoAtual = "MF3Falhas";
                            DelegadoDeTeste += testes.Falhas;
                            BTN_TesteStartStop.Enabled = false;
                            break;
                        case "BTN_TesteSensor":
                            InfoAtual = "MF3Sensores";
                            DelegadoDeTeste += testes.SensoresLeitura;
                            break;
                        case "btnCheckCircuitoCentral":
                            InfoAtual = "MF3Calibracao";
                            DelegadoDeTeste += testes.CheckCircAcionamento;
                            break;
                    }
                    // AwakeChart resets axes and removes old series, so readings from a previous
                    // test are not drawn on the new one.
                    if (chart != null)
                        AwakeChart(chart);


                    // Only the Falhas choice relabels the start/stop button to erase faults; every
                    // other choice shows the start label.
                    if (button.Name == "BTN_TesteFalhas")
                        BTN_TesteStartStop.Text = Traducao.Termos.ApagarFalhas();
                    else
                        BTN_TesteStartStop.Text = Traducao.Termos.Iniciar();
                }

                // These three calls run on every accepted click, also when the same button is
                // clicked again and the setup block is skipped. UpdateTesteAtual must come after
                // TesteAtual is set, because it reads that field.
                testes.NewTest();
                testes.resetLabels();

                UpdateTesteAtual();
            }
        }

        /// <summary>
        /// Sets every listed test button back to OriginalColor; Gen_Button_Method calls it before
        /// highlighting the new choice.
        /// </summary>
        void Reset_Buttons_Background()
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

        /// <summary>
        /// Checks areInTest itself so the usage message for the central pump shows only when a test
        /// is not running; Gen_Button_Method then repeats the same check.
        /// </summary>
        private void BTN_TesteIdentif_Click(object sender, EventArgs e)
        {
            if (areInTest == true)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
            {
                // The usage message is modal, so the panel swap and test setup happen only after
                // the user closes it.
                MessageBox.Show(Traducao.Termos.MensagemDeUsoDaCentralBomba());
                Gen_Button_Method(BTN_TesteIdentif, PNL_TesteIdentificacao);
            }
        }
        
        /// <summary>
        /// Marks in myRelatorio which tests were run, based on the command now in MsgTesteAtual.
        /// Several commands share one flag, so plain, central and BE3 variants of a test count as
        /// the same test in the report. A command with no case sets nothing.
        /// </summary>
        private void TesteIniciado()
        {
            // Log de testes realizados
            switch (MsgTesteAtual)
            {
                case MsgsTeste.Bomba_Ident:
                    myRelatorio.TesteIdent = true;
                    break;
                case MsgsTeste.Bomba_Falhas:
                    myRelatorio.TesteFalhas = true;
                    break;
                case MsgsTeste.Bomba_ApagarFalhas:
                    myRelatorio.TesteFalhas = true;
                    break;
                case MsgsTeste.ECU_ComanEscorveBomba:
                case MsgsTeste.ECU_ComanEscorveBombaCentral:
                    myRelatorio.TesteEscBom = true;
                    break;
                case MsgsTeste.ECU_ComanEscorveBomba_BE3:
                    myRelatorio.TesteEscBom = true;
                    break;
                case MsgsTeste.ECU_ComandValvulaPRV:
                    myRelatorio.TesteValvPRV = true;
                    break;
                case MsgsTeste.ECU_ComandValvulaPRV_BE3:
                    myRelatorio.TesteValvPRV = true;
                    break;
                case MsgsTeste.ECU_ComandoInjetor:
                case MsgsTeste.ECU_ComandoInjetor_BE3:
                    myRelatorio.TesteInjetor = true;
                    break;
                case MsgsTeste.ECU_ComandDesempenho2CapSens:
                case MsgsTeste.ECU_ComandDesempenho2CapSens_BE3:
                    myRelatorio.TesteDesemp = true;
                    // The flag is the inverse of the temperature label's Enabled state: an enabled
                    // lblTempDesemenho records false, a disabled one records true.
                    myRelatorio.DesempenhoLorvenia2CSCentral = lblTempDesemenho.Enabled ? false : true;
                    break;
                case MsgsTeste.ECU_ComandDesempenho1CapSens_BE3:
                    myRelatorio.TesteDesemp = true;
                    myRelatorio.DesempenhoLorvenia2CSCentral = lblTempDesemenho.Enabled ? false : true;
                    break;
                case MsgsTeste.ECU_ComanDosagem2CapSens:
                case MsgsTeste.ECU_ComanDosagem2CapSensCentral:
                    myRelatorio.TesteDosagem = true;
                    myRelatorio.DosagemLorvenia2CSCentral = lblTempDosagem.Enabled ? false : true;
                    break;
                case MsgsTeste.ECU_ComanDosagem2CapSens_BE3:
                    myRelatorio.TesteDosagem = true;
                    myRelatorio.DosagemLorvenia2CSCentral = lblTempDosagem.Enabled ? false : true;
                    break;
                case MsgsTeste.ECU_ComanDosagem1CapSens_BE3:
                    myRelatorio.TesteDosagem = true;
                    myRelatorio.DosagemLorvenia2CSCentral = lblTempDosagem.Enabled ? false : true;
                    break;
                case MsgsTeste.ECU_ComanSensoresLeitura:
                    myRelatorio.TesteSensores = true;
                    break;
                case MsgsTeste.ECU_ComandCheckCircuitoAcionamento:
                    myRelatorio.TesteCheckCircuito = true;
                    break;
            }
        }

        /// <summary>
        /// Picks the command for the current selection. TipoInjetor chooses one of six tables, and
        /// TesteAtual (button name plus optional "_s_central") chooses the entry. A TesteAtual with
        /// no entry in the chosen table, such as "BTN_TesteFalhas" or plain "BTN_NovoTeste", leaves
        /// MsgTesteAtual at its previous value.
        /// </summary>
        public void UpdateTesteAtual()
        {
            // String comparison on TipoInjetor; any value not matched by the five literals falls
            // through to the last table.
            if (TipoInjetor == "1407039")
            {
                switch (TesteAtual)
                {
                    case "BTN_TesteInjetor":
                        MsgTesteAtual = MsgsTeste.ECU_ComandoInjetor;
                        break;
                    case "BTN_NovoTeste_s_central":
                        MsgTesteAtual = MsgsTeste.ECU_ComandValvulaPRV;
                        // Prints the numeric value of the chosen command to the console after it
                        // is assigned.
                        Console.WriteLine((int)this.MsgTesteAtual);
                        break;
                    case "BTN_TesteInjetor_s_central":
                        MsgTesteAtual = MsgsTeste.ECU_ComandoInjetor_BE3;
                        Console.WriteLine((int)this.MsgTesteAtual);
                        break;
                    case "BTN_TesteEscorvaBomba":
                        MsgTesteAtual = MsgsTeste.ECU_ComanEscorveBombaCentral;
                        break;
                    case "BTN_TesteDesempenho":
                        MsgTesteAtual = MsgsTeste.ECU_ComandDesempenho2CapSens_BE3;
                        break;
                    case "BTN_TesteIdentif":
                        MsgTesteAtual = MsgsTeste.Bomba_Ident;
                        break;
                    case "BTN_TesteDosagemAlta":
                        MsgTesteAtual = MsgsTeste.ECU_ComanDosagem2CapSensCentral;
                        break;
                    case "BTN_TesteSensor":
                        MsgTesteAtual = MsgsTeste.ECU_ComanSensoresLeitura;
                        break;
                    case "BTN_TesteEscorvaBomba_s_central":
                        MsgTesteAtual = MsgsTeste.ECU_ComanEscorveBomba;
                        break;
                    case "BTN_TesteDesempenho_s_central":
                        MsgTesteAtual = MsgsTeste.ECU_ComandDesempenho2CapSens;
                        break;
                    case "BTN_TesteDosagemAlta_s_central":
                        MsgTesteAtual = MsgsTeste.ECU_ComanDosagem2CapSens;
                        break;
                    case "btnCheckCircuitoCentral":
                        MsgTesteAtual = MsgsTeste.ECU_ComandCheckCircuitoAcionamento;
                        break;
                }
            }
            else if (TipoInjetor == "1408939")
            {
                // Same as the 1407039 table except for two central-less entries: the PRV choice
                // maps to ECU_ComandValvulaPRV_BE3 and the dosage choice maps to
                // ECU_ComanDosagem2CapSens_BE3.
                switch (TesteAtual)
                {
                    case "BTN_TesteInjetor":
                        MsgTesteAtual = MsgsTeste.ECU_ComandoInjetor;
                        break;
                    case "BTN_NovoTeste_s_central":
                        MsgTesteAtual = MsgsTeste.ECU_ComandValvulaPRV_BE3;
                        Console.WriteLine((int)this.MsgTesteAtual);
                        break;
                    case "BTN_TesteInjetor_s_central":
                        MsgTesteAtual = MsgsTeste.ECU_ComandoInjetor_BE3;
                        Console.WriteLine((int)this.MsgTesteAtual);
                        break;
                    case "BTN_TesteEscorvaBomba":
                        MsgTesteAtual = MsgsTeste.ECU_ComanEscorveBombaCentral;
                        break;
                    case "BTN_TesteDesempenho":
                        MsgTesteAtual = MsgsTeste.ECU_ComandDesempenho2CapSens_BE3;
                        break;
                    case "BTN_TesteIdentif":
                        MsgTesteAtual = MsgsTeste.Bomba_Ident;
                        break;
                    case "BTN_TesteDosagemAlta":
                        MsgTesteAtual = MsgsTeste.ECU_ComanDosagem2CapSensCentral;
                        break;
                    case "BTN_TesteSensor":
                        MsgTesteAtual = MsgsTeste.ECU_ComanSensoresLeitura;
                        break;
                    case "BTN_TesteEscorvaBomba_s_central":
                        MsgTesteAtual = MsgsTeste.ECU_ComanEscorveBomba;
                        break;
                    case "BTN_TesteDesempenho_s_central":
                        MsgTesteAtual = MsgsTeste.ECU_ComandDesempenho2CapSens;
                        break;
                    case "BTN_TesteDosagemAlta_s_central":
                        MsgTesteAtual = MsgsTeste.ECU_ComanDosagem2CapSens_BE3;
                        break;
                    case "btnCheckCircuitoCentral":
                        MsgTesteAtual = MsgsTeste.ECU_ComandCheckCircuitoAcionamento;
                        break;
                }
            }
            else if (TipoInjetor == "1409439")
            {
                // Here the central-less escorva, desempenho and dosage choices use the BE3
                // single-sensor commands. For example, TesteAtual "BTN_TesteDesempenho_s_central"
                // gives ECU_ComandDesempenho1CapSens_BE3, while plain "BTN_TesteDesempenho" still
                // gives ECU_ComandDesempenho2CapSens_BE3.
                switch (TesteAtual)
                {
                    case "BTN_TesteInjetor":
                        MsgTesteAtual = MsgsTeste.ECU_ComandoInjetor;
                        break;
                    case "BTN_NovoTeste_s_central":
                        MsgTesteAtual = MsgsTeste.ECU_ComandValvulaPRV_BE3;
                        Console.WriteLine((int)this.MsgTesteAtual);
                        break;
                    case "BTN_TesteInjetor_s_central":
                        MsgTesteAtual = MsgsTeste.ECU_ComandoInjetor_BE3;
                        Console.WriteLine((int)this.MsgTesteAtual);
                        break;
                    case "BTN_TesteEscorvaBomba":
                        MsgTesteAtual = MsgsTeste.ECU_ComanEscorveBombaCentral;
                        break;
                    case "BTN_TesteDesempenho":
                        MsgTesteAtual = MsgsTeste.ECU_ComandDesempenho2CapSens_BE3;
                        break;
                    case "BTN_TesteIdentif":
                        MsgTesteAtual = MsgsTeste.Bomba_Ident;
                        break;
                    case "BTN_TesteDosagemAlta":
                        MsgTesteAtual = MsgsTeste.ECU_ComanDosagem2CapSensCentral;
                        break;
                    case "BTN_TesteSensor":
                        MsgTesteAtual = MsgsTeste.ECU_ComanSensoresLeitura;
                        break;
                    case "BTN_TesteEscorvaBomba_s_central":
                        MsgTesteAtual = MsgsTeste.ECU_ComanEscorveBomba_BE3;
                        break;
                    case "BTN_TesteDesempenho_s_central":
                        MsgTesteAtual = MsgsTeste.ECU_ComandDesempenho1CapSens_BE3;
                        break;
                    case "BTN_TesteDosagemAlta_s_central":
                        MsgTesteAtual = MsgsTeste.ECU_ComanDosagem1CapSens_BE3;
                        break;
                    case "btnCheckCircuitoCentral":
                        MsgTesteAtual = MsgsTeste.ECU_ComandCheckCircuitoAcionamento;
                        break;
                }
            }
            else if (TipoInjetor == "1405539")
            {
                // This table has no entries for identification, sensor reading or the circuit
                // check, so those choices keep the previous MsgTesteAtual. Plain and central-less
                // escorva, desempenho and dosage map to the same BE3 commands.
                switch (TesteAtual)
                {
                    case "BTN_TesteInjetor":
                        MsgTesteAtual = MsgsTeste.ECU_ComandoInjetor_BE3;
                        break;
                    case "BTN_NovoTeste_s_central":
                        MsgTesteAtual = MsgsTeste.ECU_ComandValvulaPRV_BE3;
                        Console.WriteLine((int)this.MsgTesteAtual);
                        break;
                    case "BTN_TesteInjetor_s_central":
                        MsgTesteAtual = MsgsTeste.ECU_ComandoInjetor_BE3;
                        Console.WriteLine((int)this.MsgTesteAtual);
                        break;
                    case "BTN_TesteEscorvaBomba":
                        MsgTesteAtual = MsgsTeste.ECU_ComanEscorveBomba_BE3;
                        break;
                    case "BTN_TesteDesempenho":
                        MsgTesteAtual = MsgsTeste.ECU_ComandDesempenho1CapSens_BE3;
                        break;
                    case "BTN_TesteDosagemAlta":
                        MsgTesteAtual = MsgsTeste.ECU_ComanDosagem1CapSens_BE3;
                        break;
                    case "BTN_TesteEscorvaBomba_s_central":
                        MsgTesteAtual = MsgsTeste.ECU_ComanEscorveBomba_BE3;
                        break;
                    case "BTN_TesteDesempenho_s_central":
                        MsgTesteAtual = MsgsTeste.ECU_ComandDesempenho1CapSens_BE3;
                        break;
                    case "BTN_TesteDosagemAlta_s_central":
                        MsgTesteAtual = MsgsTeste.ECU_ComanDosagem1CapSens_BE3;
                        break;
                }
            }else if (TipoInjetor == "1400639"){
                // Plain and central-less choices match here except dosage: plain gives
                // ECU_ComanDosagem1CapSens_BE3 and the "_s_central" form gives
                // ECU_ComanDosagem2CapSens. Identification, sensor and circuit check have no
                // entries.
                switch (TesteAtual)
                {
                    case "BTN_TesteInjetor":
                        MsgTesteAtual = MsgsTeste.ECU_ComandoInjetor_BE3;
                        break;
                    case "BTN_NovoTeste_s_central":
                        MsgTesteAtual = MsgsTeste.ECU_ComandValvulaPRV;
                        Console.WriteLine((int)this.MsgTesteAtual);
                        break;
                    case "BTN_TesteInjetor_s_central":
                        MsgTesteAtual = MsgsTeste.ECU_ComandoInjetor_BE3;
                        Console.WriteLine((int)this.MsgTesteAtual);
                        break;
                    case "BTN_TesteEscorvaBomba":
                        MsgTesteAtual = MsgsTeste.ECU_ComanEscorveBomba;
                        break;
                    case "BTN_TesteDesempenho":
                        MsgTesteAtual = MsgsTeste.ECU_ComandDesempenho2CapSens;
                        break;
                    case "BTN_TesteDosagemAlta":
                        MsgTesteAtual = MsgsTeste.ECU_ComanDosagem1CapSens_BE3;
                        break;
                    case "BTN_TesteEscorvaBomba_s_central":
                        MsgTesteAtual = MsgsTeste.ECU_ComanEscorveBomba;
                        break;
                    case "BTN_TesteDesempenho_s_central":
                        MsgTesteAtual = MsgsTeste.ECU_ComandDesempenho2CapSens;
                        break;
                    case "BTN_TesteDosagemAlta_s_central":
                        MsgTesteAtual = MsgsTeste.ECU_ComanDosagem2CapSens;
                        break;
                }
            }
            else
            {
                // Fallback for any other TipoInjetor. It matches the 1407039 table entry for
                // entry.
                switch (TesteAtual)
                {
                    case "BTN_TesteInjetor":
                        MsgTesteAtual = MsgsTeste.ECU_ComandoInjetor;
                        break;
                    case "BTN_NovoTeste_s_central":
                        MsgTesteAtual = MsgsTeste.ECU_ComandValvulaPRV;
                        Console.WriteLine((int)this.MsgTesteAtual);
                        break;
                    case "BTN_TesteInjetor_s_central":
                        MsgTesteAtual = MsgsTeste.ECU_ComandoInjetor_BE3;
                        Console.WriteLine((int)this.MsgTesteAtual);
                        break;
                    case "BTN_TesteEscorvaBomba":
                        MsgTesteAtual = MsgsTeste.ECU_ComanEscorveBombaCentral;
                        break;
                    case "BTN_TesteDesempenho":
                        MsgTesteAtual = MsgsTeste.ECU_ComandDesempenho2CapSens_BE3;
                        break;
                    case "BTN_TesteIdentif":
                        MsgTesteAtual = MsgsTeste.Bomba_Ident;
                        break;
                    case "BTN_TesteDosagemAlta":
                        MsgTesteAtual = MsgsTeste.ECU_ComanDosagem2CapSensCentral;
                        break;
                    case "BTN_TesteSensor":
                        MsgTesteAtual = MsgsTeste.ECU_ComanSensoresLeitura;
                        break;
                    case "BTN_TesteEscorvaBomba_s_central":
                        MsgTesteAtual = MsgsTeste.ECU_ComanEscorveBomba;
                        break;
                    case "BTN_TesteDesempenho_s_central":
                        MsgTesteAtual = MsgsTeste.ECU_ComandDesempenho2CapSens;
                        break;
                    case "BTN_TesteDosagemAlta_s_central":
                        MsgTesteAtual = MsgsTeste.ECU_ComanDosagem2CapSens;
                        break;
                    case "btnCheckCircuitoCentral":
                        MsgTesteAtual = MsgsTeste.ECU_ComandCheckCircuitoAcionamento;
                        break;
                }
            }
        }
        
        // Limpar os dados identificados
        void cleanQueueData()
        {
            // Each of the five queues is emptied and then given one 0.0 entry, so after this call
            // none of them is empty and each starts from zero.
            double zero = (double)0;
            CorrentData.Clear();
            CorrentData.Enqueue(zero);

            RotacaoData.Clear();
            RotacaoData.Enqueue((double)zero);

            PressaoAntesData.Clear();
            PressaoAntesData.Enqueue((double)zero);

            PressaoDepoisData.Clear();
            PressaoDepoisData.Enqueue((double)zero);

            PressaoData.Clear();
            PressaoData.Enqueue((double)zero);
        }

        // Zerar os dados do grafico, essa função tem que ser chamada toda vez que muda o grafico que a usuario esta visualizando.
        void AwakeChart(Chart chart)
        {
            // Every setting goes through the chart area named "ChartArea1", so each chart passed
            // in must have an area with that name.
            String tmpString = "ChartArea1";
            chart.Enabled = false;
            chart.ChartAreas[tmpString].Area3DStyle.Enable3D = false;
            // Fixed ranges: X runs from 1 to 20 and Y from 0 to 12, with dotted major grid lines
            // and light gray axes.
            chart.ChartAreas[tmpString].AxisX.Minimum = 1;
            chart.ChartAreas[tmpString].AxisX.Maximum = 20;
            chart.ChartAreas[tmpString].AxisY.Minimum = 0;
            chart.ChartAreas[tmpString].AxisY.Maximum = 12;
            chart.ChartAreas[tmpString].AxisX.MajorGrid.Enabled = true;
            chart.ChartAreas[tmpString].AxisY.MajorGrid.Enabled = true;
            chart.ChartAreas[tmpString].AxisX.LineColor = Color.LightGray;
            chart.ChartAreas[tmpString].AxisY.LineColor = Color.LightGray;
            chart.ChartAreas[tmpString].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chart.ChartAreas[tmpString].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            // Removing all series drops the lines of the previous test; they are drawn again by
            // Graph.chartUpdate on the next reading.
            chart.Series.Clear();
        }

        // Usado para toda vez que acaba um teste
        void TestEnd(string erro = "")
        {
            // Sends the single character "y" on the serial port, then resets the button text and
            // areInTest before any dialog is shown.
            SerialComPort.Write('y'.ToString());
            BTN_TesteStartStop.Text = Traducao.Termos.Iniciar();
            areInTest = false;

            bool ehAprovado = false;
            bool ehDialog = false;
            // One dialog instance is made per call; at most one of SetErro, TesteFim or
            // AprovadoReprovado is applied to it before it is shown.
            TesteAprovadoReprovado testeDialog = new TesteAprovadoReprovado();

            // InfoAtual chooses the outcome. Desempenho and PRV compute ehAprovado from the last
            // ARLA pressure and rotation; Circuito and any unlisted InfoAtual show the plain end
            // dialog; Dosagem only shows a message and skips the result dialog.
            switch(InfoAtual)
            {
                case "MF3Desempenho":
                    ehAprovado = myRelatorio.DesempenhoLorveNia2CCentral(testes.PressaoARLA, testes.Rotacao, MsgTesteAtual.ToString(), TipoInjetor);
                    break;
                case "MF3ValvulaPRV":
                    ehAprovado = myRelatorio.ValvulaPRV(testes.PressaoARLA, testes.Rotacao);
                    break;
                case "MF3Circuito":
                    MessageBox.Show(Traducao.Termos.DesligueAChave());
                    ehDialog = true;
                    break;
                case "MF3Dosagem":
                    ehDialog = false;
                    MessageBox.Show(Traducao.Termos.TesteEncerradoAntesDeFinalizado());
                    break;
                default:
                    ehDialog = true;
                    break;
            }

            // An error text takes precedence over both other branches. In the error and plain-end
            // branches testes.NewTest is not called here.
            if (erro != "")
            {
                testeDialog.SetErro(erro);
                testeDialog.ShowDialog();
            }
            else if (ehDialog)
            {
                testeDialog.TesteFim();
                testeDialog.ShowDialog();
            }
            else 
            {
                // For MF3Dosagem the result dialog is skipped, since that case already showed its
                // message and DosageEnd handles the dosage result.
                if (InfoAtual != "MF3Dosagem")
                {
                    testeDialog.AprovadoReprovado(ehAprovado);
                    testeDialog.ShowDialog();
                }
            
                // Runs for every non-error, non-dialog end, including MF3Dosagem, so the next test
                // starts from a fresh state.
                testes.NewTest();
            }
        }

        /// <summary>
        /// Same closing steps as TestEnd, but for MF3Dosagem the result needs a pressure value
        /// typed by the user. Every other InfoAtual gets the plain end dialog.
        /// </summary>
        void DosageEnd(string erro = "")
        {
            SerialComPort.Write('y'.ToString());
            BTN_TesteStartStop.Text = Traducao.Termos.Iniciar();
            areInTest = false;

            bool ehAprovado = false;
            bool ehDialog = false;
            TesteAprovadoReprovado testeDialog = new TesteAprovadoReprovado();

            switch (InfoAtual)
            {
                case "MF3Dosagem":
                    int pressao = 0;
                    // The using block disposes the input form once the value is read or the dialog
                    // is cancelled.
                    using (DialogInsertData DialogForm = new DialogInsertData())
                    {
                        // On cancel, the break leaves the switch with ehAprovado false and
                        // ehDialog false. The final else branch then shows
                        // AprovadoReprovado(false) and calls NewTest.
                        if (DialogForm.ShowDialog() == DialogResult.OK)
                            pressao = DialogForm.ValorRetornado;
                        else
                            break;
                    }
                    // Example: if the user enters 5, DosagemMF3 receives the last ARLA pressure,
                    // 5, the command name of MsgTesteAtual and TipoInjetor, and its return value
                    // decides the dialog.
                    ehAprovado = myRelatorio.DosagemMF3(testes.PressaoARLA, pressao, MsgTesteAtual.ToString(), TipoInjetor);
                    break;
                default:
                    ehDialog = true;
                    break;
            }

            // As in TestEnd, an error text wins over the other branches, and NewTest runs only in
            // the pass/fail branch.
            if (erro != "")
            {
                testeDialog.SetErro(erro);
                testeDialog.ShowDialog();
            }
            else if (ehDialog)
            {
                testeDialog.TesteFim();
                testeDialog.ShowDialog();
            }
            else
            {
                testeDialog.AprovadoReprovado(ehAprovado);
                testeDialog.ShowDialog();

                testes.NewTest();
            }
        }

        // Gera o relatorio automatico
        public void Set_Relatorio()
        {
            // The report button is disabled while the customer form is open, so a second click
            // cannot open another form. It is enabled again at the end whichever way the form
            // closes.
            BTN_Ger_Relatorio.Text = Traducao.Termos.ConfigRelatorio();
            BTN_Ger_Relatorio.Enabled = false;

            using (FormCadastroCliente DialogForm = new FormCadastroCliente())
            {
                DialogForm.Sistema_Sugerido = Traducao.Termos.BradetoFase3();

                // Only OK starts a report: querRelatorio becomes true and the entered fields are
                // copied into myRelatorio.
                if (DialogForm.ShowDialog() == DialogResult.OK)
                {
                    querRelatorio = true;

                    // Clean_Rel runs before the copy, so the new customer values are assigned
                    // after it runs.
                    myRelatorio.Clean_Rel();
                    myRelatorio.Nome_Cliente = DialogForm.Nome_Cliente;
                    myRelatorio.Nome_Tecnico = DialogForm.Nome_Tecnico;
                    myRelatorio.Bomba = DialogForm.Sistema_Testado;
                    myRelatorio.FalhaAlegada = DialogForm.Falha_Alegada;
                    myRelatorio.InicioTeste = DialogForm.Hora_Inicio;
                    myRelatorio.Ordem = DialogForm.Ordem;
                    myRelatorio.Placa = DialogForm.Placa;
                    myRelatorio.Peca = DialogForm.Peca;
                    myRelatorio.Serial = DialogForm.SerialPump;

                    MessageBox.Show(Traducao.Termos.AvisoRealizeTestesRelatorio());

                    BTN_Ger_Relatorio.Text = Traducao.Termos.FinalizarRelatorio();
                }
                else
                {
                    // On cancel, querRelatorio and myRelatorio are left as they were, and only the
                    // button text goes back to its start label.
                    BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();
                }
            }

            BTN_Ger_Relatorio.Enabled = true;
        }

        void GerarRelatorio()
        {
            // Clears querRelatorio before writing the MF3 report, then puts the button back to its
            // start label and shows a success message once GerarRelatorioMF3 returns.
            BTN_Ger_Relatorio.Enabled = false;
            querRelatorio = false;
            BTN_Ger_Relatorio.Text = Traducao.Termos.GravarRelatorio();
            myRelatorio.GerarRelatorioMF3();
            BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();
            BTN_Ger_Relatorio.Enabled = true;
            MessageBox.Show(Traducao.Termos.RelatorioGeradoSucesso());
        }

        private void BTN_ApagarFalhas_Click(object sender, EventArgs e)
        {
            // The lock only excludes other code that locks the same SerialComPort object.
            lock (SerialComPort)
            {
                if (SerialComPort.IsOpen)
                {
                    // The erase command is sent only while the port is open and the start/stop
                    // button reads Termos.Finalizar().
                    if (BTN_TesteStartStop.Text == Traducao.Termos.Finalizar())
                        SerialComPort.Write(MsgsTeste.Denox11MANFalhasApagar.ToString());
                }
            }
        }

        // Updates das telas
        public void UpdateIdentificacao(string value, string data)
        {
            // Each known key writes a translated prefix plus the received text into its label. Any
            // other key is ignored.
            switch (value)
            {
                case "ECUNumber":
                    this.LBL_ECUNum.Text = Traducao.Termos.NumeroHardware() + data;
                    break;
                case "ECUsoftware":
                    this.LBL_ECUSoft.Text = Traducao.Termos.NumSoftware() + data;
                    break;
                case "Systemsupplier":
                    this.LBL_SystemSuplier.Text = Traducao.Termos.NumObjetosRegistroDados() + data;
                    break;
                case "HWproductiondate":
                    this.LBL_HWProdDate.Text = Traducao.Termos.FuelMap() + data;
                    break;
                case "HWserialnumber":
                    this.LBL_HWSerialNum.Text = Traducao.Termos.NumDeCalibracao() + data;
                    break;
                case "VIN":
                    this.LBL_VIM.Text = Traducao.Termos.NumCertificacao() + data;
                    break;
                case "HWassynumber":
                    this.LBL_HWAssyNum.Text = Traducao.Termos.SoftwareUniControle() + data;
                    break;
            }
        }

        public void UpdateFalhas(string data)
        {
            // Possibilidades de data enviada pela ecu: "Sem Falhas", "Memoria Apagada", "Número , Falha , Tempo de Operação, Temperatura , Horas"
            if (data == "Sem Falhas" || data == "Memoria Apagada" || data.Contains("ETAPA"))
            {
                this.lblFalhas.Text = data;
                this.dataGridFalhas.Rows.Clear();
            }

            // A fault row arrives as five '#'-separated fields. The status texts above split into
            // one field and return at the length check, so they only update the label and clear
            // the grid.
            string[] dataSplit = data.Split('#');

            // dataSplit length == 5 ?? "numero, falha, tempo de operacao, temperatura, horas"
            if (dataSplit.Length != 5)
                return;

            // Verfica se data já não esta registrado na dataGridFalhas evitando duplicatas.
            for (int i = 0; i < this.dataGridFalhas.Rows.Count; i++)
            {
                // An entry is skipped when grid column 1 of any row already equals its DTC field
                // (field 1). This keeps repeated ECU reports from adding duplicate rows.
                if ((string)this.dataGridFalhas[1, i].Value == dataSplit[1])
                    return;
            }

            // Reached only for a new five-field fault, so the label switches to the "with faults"
            // text as soon as one row is added.
            this.lblFalhas.Text = Traducao.Termos.ComFalhas();

            // The five fields fill the grid's cells in order, one field per column.
            this.dataGridFalhas.Rows.Add(dataSplit);
        }

        public void UpdateEscorvaBomba(float pressao = 9999, float corrente = 9999, float rotacao = 9999, float tempDosadora = 9999)
        {
            // 9999 means the caller left this reading out. For example,
            // UpdateEscorvaBomba(pressao: 3.2f) updates only the pressure label, gauge and queue,
            // then redraws the chart with the other queues as they were.
            if(pressao != 9999)
            {
                this.LBL_PressEscBom.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString() + " bar";
                // The gauge gets the raw pressure; only the text and the queue use the string
                // form.
                this.aGauge1.Value = pressao;
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
            }

            if (rotacao != 9999)
            {
                this.LBL_RotEscBom.Text = Traducao.Termos.Rotacao() + ": " + rotacao.ToString();
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = rotacao;
                // The last read rotation is capped at 5. A reading of 7 is still queued and shown
                // as 7, but RotacaoLastRead becomes 5.
                Graph.RotacaoLastRead = ((Graph.RotacaoLastRead > 5) ? 5 : Graph.RotacaoLastRead);
            }

            if (corrente != 9999)
            {
                this.LBL_CorrEscBom.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString();
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = ((Graph.CorrenteLastRead > 5) ? 5 : Graph.CorrenteLastRead);
            }

            // The three queues and the three legend names are paired by position, so both arrays
            // must keep the same order: current, pressure, rotation.
            Queue<double>[] dataArray = {
                    Graph.CorrentData,
                    Graph.PressaoData,
                    Graph.RotacaoData
                };

            string[] nameArray = {
                    Traducao.Termos.Corrente() + " (A)",
                    Traducao.Termos.Pressão() + " (bar)",
                    Traducao.Termos.Rotacao() + " (X1000)"
                };

            // Redraws even when no reading was supplied, so the chart always reflects the current
            // queues.
            Graph.chartUpdate(CHART_EscBomba, dataArray, nameArray);
        }

        public void UpdateDesempenho(float pressao = 9999, float corrente = 9999, float rotacao = 9999, float tempDosagora = 9999)
        {
            if (pressao != 9999)
            {
                this.LBL_PressDesp.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString() + " bar";
                this.GGE_PressDesp.Value = pressao;
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                // Unlike the escorva and PRV screens, pressure's last read is also capped at 5
                // here.
                Graph.PressaoLastRead = ((Graph.PressaoLastRead > 5) ? 5 : Graph.PressaoLastRead);
            }

            if (rotacao != 9999)
            {
                this.LBL_RotDesp.Text = Traducao.Termos.Rotacao() + ": " + rotacao.ToString();
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = rotacao;
                Graph.RotacaoLastRead = ((Graph.RotacaoLastRead > 5) ? 5 : Graph.RotacaoLastRead);
            }

            if (corrente != 9999)
            {
                this.LBL_CorrDesp.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString();
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = ((Graph.CorrenteLastRead > 5) ? 5 : Graph.CorrenteLastRead);
            }
            if (tempDosagora != 9999)
            {
                // The dosing temperature uses a fixed "Temp. Dos.:" prefix, not a translated term.
                this.lblTempDesemenho.Text = "Temp. Dos.: " + tempDosagora.ToString() + " ºC";
            }

            Queue<double>[] dataArray = {
                    Graph.CorrentData,
                    Graph.PressaoData,
                    Graph.RotacaoData
                };

            string[] nameArray = {
                    Traducao.Termos.Corrente() + " (A)",
                    Traducao.Termos.Pressão() + " (bar)",
                    Traducao.Termos.Rotacao() + " (X1000)"
                };

            Graph.chartUpdate(CHART_Desp, dataArray, nameArray);
        }

        public void UpdateValvulaPRV(float pressao = 9999, float corrente = 9999, float rotacao = 9999, float tempDosagora = 9999)
        {
            if (pressao != 9999)
            {
                this.LBL_PressaoValvPRV.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString() + " bar";
                this.aGauge2.Value = pressao;
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
            }

            if (rotacao != 9999)
            {
                this.LBL_RotacaoPRV.Text = Traducao.Termos.Rotacao() + ": " + rotacao.ToString();
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = rotacao;
                Graph.RotacaoLastRead = ((Graph.RotacaoLastRead > 5) ? 5 : Graph.RotacaoLastRead);
            }

            if (corrente != 9999)
            {
                this.LBL_CorrentePRV.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString();
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = ((Graph.CorrenteLastRead > 5) ? 5 : Graph.CorrenteLastRead);
            }

            if (tempDosagora != 9999)
            {
                // Writes into lblTempDesemenho, the same label UpdateDesempenho uses, and not into
                // a PRV label.
                this.lblTempDesemenho.Text = "Temp. Dos.: " + tempDosagora.ToString() + " ºC";
            }

            Queue<double>[] dataArray = {
                    Graph.CorrentData,
                    Graph.PressaoData,
                    Graph.RotacaoData
                };

            string[] nameArray = {
                    Traducao.Termos.Corrente() + " (A)",
                    Traducao.Termos.Pressão() + " (bar)",
                    Traducao.Termos.Rotacao() + " (X1000)"
                };

            // Graph keeps one set of queues, which every Update* method fills, so the chart
            // redrawn here shows whatever those queues hold.
            Graph.chartUpdate(CHART_ValvPRV, dataArray, nameArray);
        }

        public void UpdateCheckCircAcionamento(float pressao = 9999, float corrente = 9999, float rotacao = 9999, float tempDosagora = 9999)
        {
            if (pressao != 9999)
            {
                this.lblPressaoCheckCircuitoCentral.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString() + " bar";
                this.ggeCheckCircuitoCentral.Value = pressao;
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
            }

            if (rotacao != 9999)
            {
                this.lblRotacaoCheckCircuitoCentral.Text = Traducao.Termos.Rotacao() + ": " + rotacao.ToString();
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                // This method and UpdateVariacaoPressao store rotation and current as received,
                // without the cap of 5 used on the other screens.
                Graph.RotacaoLastRead = rotacao;
            }

            if (corrente != 9999)
            {
                this.lblCorrenteCheckCircuitoCentral.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString();
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
            }

            if (tempDosagora != 9999)
            {
                this.lblTempCheckCircuitoCentral.Text = "Temp. Dos.: " + tempDosagora.ToString() + " ºC";
            }

            Queue<double>[] dataArray = {
                    Graph.CorrentData,
                    Graph.PressaoData,
                    Graph.RotacaoData
                };

            string[] nameArray = {
                    Traducao.Termos.Corrente() + " (A)",
                    Traducao.Termos.Pressão() + " (bar)",
                    Traducao.Termos.Rotacao() + " (X1000)"
                };

            Graph.chartUpdate(chartCheckCircuitoCentral, dataArray, nameArray);
        }

        public void UpdateVariacaoPressao(float pressao = 9999, float corrente = 9999, float rotacao = 9999, float pressaIni = 9999, float pressFinal = 9999, float tempDosadora = 9999, bool startDosagem = false)
        {
            MathData mathDataClass = new MathData();

            // Caso seja a primeira vez que esse cara receba numero, startDosagem vai ser true
            // Caso seja true, ele vai marcar o inicio da contagem do cronometro de dosagem.
            if (startDosagem) {
                // startDosagem true starts the dosage clock before any reading is applied; callers
                // pass it on the first reading of a dosage run.
                ClockDosagem.StartCountingDosagem();
            }

            if (pressao != 9999)
            {
                this.LBL_PressDosBaixa.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString() + " bar";
                this.GGE_PressDosBaixa.Value = pressao;
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
            }

            if (rotacao != 9999)
            {
                this.LBL_RotDosBaixa.Text = Traducao.Termos.Rotacao() + ": " + rotacao.ToString();
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = rotacao;
            }

            if (corrente != 9999)
            {
                this.LBL_CorrDosBaixa.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString();
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
            }

            if (tempDosadora != 9999)
            {
                this.lblTempDosagem.Text = "Temp. Dos.: " + tempDosadora.ToString() + " ºC";
            }

            Queue<double>[] dataArray = {
                    Graph.CorrentData,
                    Graph.PressaoData,
                    Graph.RotacaoData
                };

            string[] nameArray = {
                    Traducao.Termos.Corrente() + " (A)",
                    Traducao.Termos.Pressão() + " (bar)",
                    Traducao.Termos.Rotacao() + " (X1000)"
                };

            // Dosage readings are drawn on CHART_DosBaixa, which Gen_Button_Method never passes to
            // AwakeChart, so its axes and series are not reset by a test choice.
            Graph.chartUpdate(CHART_DosBaixa, dataArray, nameArray);
        }
    }

 }
