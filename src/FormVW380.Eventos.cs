/*
 * Event handlers and screen-refresh helpers for a Windows Forms test-bench form that drives a
 * device over a serial port. UpdateSensores takes any subset of sensor readings, writes their
 * labels, feeds two of them into the chart queues and redraws the sensor chart. The test-selection
 * buttons share one guard: while areInTest is set they beep and refuse, and otherwise
 * Gen_Button_Method brings up the matching panel. The start/stop button sends the single-byte code
 * in MsgTesteAtual, which the Shown handler initializes, marks the test as running and clears the
 * screen. A second press calls TestEnd instead. Exit closes the serial port on a worker thread and
 * waits for it before closing the form.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.Rendering;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace PumpConection
{
    public partial class FormVW380 : Form
    {
        /// <summary>
        /// Every parameter defaults to 9999, which means "no new reading", so callers pass only the
        /// values they have by name. Only labels for supplied readings change, but the sensor chart
        /// is redrawn on every call, even when nothing was supplied. Comparing a float with 9999 is
        /// exact, because that integer converts to float without loss.
        /// </summary>
        public void UpdateSensores(
            float tempPreDoc = 9999,
            float tempPosFiltroParticulado = 9999,
            float tempPosSRC = 9999,
            float nivelArla = 9999,
            float tempArla = 9999,
            float tempPosDOC = 9999,
            float pressaoArla = 9999,
            float rpmBomba = 9999,
            float falhas = 9999,
            float idMF3 = 9999)
        {
            // The pre-DOC temperature goes to the label LBL_TensaoBateria and into the PressaoData
            // queue. The queued value is divided by 200 and turned into text with current-culture
            // formatting, so 400 becomes "2".
            if (tempPreDoc != 9999)
            {
                LBL_TensaoBateria.Text = Traducao.Termos.TempPreDOC() + tempPreDoc;
                Graph.AddToQueue(Graph.PressaoData, (tempPreDoc / 200f).ToString());

                // The last-read value is capped at 5 with no lower bound. For example, 12 becomes
                // 5, while 3.2 and -1 are kept unchanged.
                Graph.PressaoLastRead = tempPreDoc;
                Graph.PressaoLastRead = Graph.PressaoLastRead > 5 ? 5 : Graph.PressaoLastRead;
            }

            // This uses the same scaling and cap as the pre-DOC reading, but writes to the
            // CorrentData queue and CorrenteLastRead.
            if (tempPosFiltroParticulado != 9999)
            {
                LBL_TempPosFiltroParticulado.Text = Traducao.Termos.TempPosFiltroParticulado() + tempPosFiltroParticulado;
                Graph.AddToQueue(Graph.CorrentData, (tempPosFiltroParticulado / 200f).ToString());

                Graph.CorrenteLastRead = tempPosFiltroParticulado;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }

            // The remaining readings only update their labels and never reach a chart queue.
            if (tempPosSRC != 9999)
            {
                LBL_TempPosSRC.Text = Traducao.Termos.TempPosSRC() + tempPosSRC;
            }
            if (nivelArla != 9999)
            {
                LBL_NivelArla.Text = Traducao.Termos.NivelARLADoisPontos() + nivelArla;
            }
            if (tempPosDOC != 9999)
            {
                LBL_TempPosDoc.Text = Traducao.Termos.TempPosDOC() + tempPosDOC;
            }
            if (tempArla != 9999)
            {
                LBL_TempArla.Text = Traducao.Termos.TempARLADoisPontos() + tempArla;
            }
            if (idMF3 != 9999)
            {
                LBL_IDMF3.Text = Traducao.Termos.IDMF3() + idMF3;
            }

            if (falhas != 9999)
            {
                LBL_Falhas.Text = Traducao.Termos.FalhasDoisPontos() + falhas;
            }

            if (pressaoArla != 9999)
            {
                LBL_PressaoArla.Text = Traducao.Termos.PressaoArla() + pressaoArla;
            }
            if (rpmBomba != 9999)
            {
                LBL_RPMBomba.Text = Traducao.Termos.RPMBomba() + rpmBomba;
            }

            // The datas and names arrays are paired by index, so PressaoData is plotted under the
            // first name and CorrentData under the second. Keep the two arrays the same length and
            // in the same order.
            Queue<double>[] datas =
            {
                 Graph.PressaoData,
                 Graph.CorrentData,
            };
            String[] names =
            {
                "Tensão Bateria (V)",
                "Temp. ARLA °C",

            };
            Graph.chartUpdate(CHART_Sensores, datas, names);
        }

        /// <summary>
        /// Puts each pressure, rotation and current label back to its bare caption and sets the
        /// three gauges to 0. It then empties the graph queues, redraws four charts with no series
        /// and resets the test values.
        /// </summary>
        void ResetScreen()
        {
            LBL_PressEscBom.Text = Traducao.Termos.Pressão() + ": ";
            aGauge1.Value = 0;
            LBL_RotEscBom.Text = Traducao.Termos.Rotacao() + ": ";
            LBL_CorrEscBom.Text = Traducao.Termos.Corrente() + " (A): ";

            LBL_PressDesp.Text = Traducao.Termos.Pressão() + ": ";
            GGE_PressDesp.Value = 0;
            LBL_RotDesp.Text = Traducao.Termos.Rotacao() + ": ";
            LBL_CorrDesp.Text = Traducao.Termos.Corrente() + " (A): ";

            LBL_PressDosBaixa.Text = Traducao.Termos.Pressão() + ": ";
            GGE_PressDosBaixa.Value = 0;
            LBL_CorrDosBaixa.Text = Traducao.Termos.Corrente() + " (A): ";

            LBL_CorrInjetor.Text = Traducao.Termos.Corrente() + " (A): ";

            Graph.cleanQueueData();

            // Empty arrays give chartUpdate no series for any of the four charts.
            Queue<double>[] datas = { };
            String[] names = { };
            Graph.chartUpdate(CHART_EscBomba, datas, names);
            Graph.chartUpdate(CHART_DosBaixa, datas, names);
            Graph.chartUpdate(CHART_Injetor, datas, names);
            Graph.chartUpdate(CHART_ValvPRV, datas, names);
            testes.ResetValues();
        }

        private void BTN_Exit_Click(object sender, EventArgs e)
        {
            // The port state is read before the confirmation dialog, so the DialogResult decision
            // reflects the state at the moment of the click.
            bool openned = SerialComPort.IsOpen;

            Thread FechaSerial = new Thread(safeSerialClose);

            // While a report is in progress the prompt warns about it instead of asking the plain
            // exit question. Either way, the default button is No.
            String ShowMessage = querRelatorio ? Traducao.Termos.AvisoRelatorioEmProgresso() : Traducao.Termos.AvisoDesejaSair();
            if (MessageBox.Show(ShowMessage,
                                Traducao.Termos.Fechar(),
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2)
                == DialogResult.No) return;
            // DialogResult becomes OK only when the port was open. Otherwise it keeps whatever
            // value it already had.
            if (openned)
                DialogResult = DialogResult.OK;
            try
            {
                // Join blocks the UI thread until safeSerialClose returns, so Close only runs
                // after the port-closing work finishes. Any exception from starting, joining or
                // closing is swallowed, which leaves the form open.
                FechaSerial.Start();
                FechaSerial.Join();
                Close();
            }
            catch { }
        }

        /// <summary>
        /// Unlike most test buttons, this one shows the pump-controller usage message before
        /// switching panels, and it passes false as the third argument.
        /// </summary>
        private void BTN_TesteFalhas_Click_1(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                System.Windows.Forms.MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }
            MessageBox.Show(Traducao.Termos.MensagemDeUsoDaCentralBomba());

            Gen_Button_Method(BTN_TesteFalhas, PNL_TesteFalhas, false);
            return;
        }

        /// <summary>
        /// This handler and several below have empty bodies, so their events cause no action.
        /// </summary>
        private void BTN_LerFalhas_Click_1(object sender, EventArgs e)
        {

        }

        private void FormVW380_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This is the shared guard pattern: while a test runs, beep, show the "end the test first"
        /// warning and leave the current panel in place.
        /// </summary>
        private void BTN_TesteEscorvaBomba_Click_1(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                System.Windows.Forms.MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }

            bool BhaveOutgoingState = true;
            Gen_Button_Method(BTN_TesteEscorvaBomba, PNL_TesteEscorvaBomba, BhaveOutgoingState);
        }

        private void BTN_TesteInjetor_Click_1(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                System.Windows.Forms.MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }

            bool BhaveOutgoingState = true;
            Gen_Button_Method(BTN_TesteInjetor, PNL_TesteInjetor, BhaveOutgoingState);
        }

        private void BTN_TesteDesempenho_Click_1(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                System.Windows.Forms.MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }

            bool BhaveOutgoingState = true;
            Gen_Button_Method(BTN_TesteDesempenho, PNL_TesteDesempenho, BhaveOutgoingState);
        }

        /// <summary>
        /// This button switches to the panel named PNL_TesteDosagemBaixa.
        /// </summary>
        private void BTN_TesteDosagemAlta_Click_1(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                System.Windows.Forms.MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }

            bool BhaveOutgoingState = true;
            Gen_Button_Method(BTN_TesteDosagemAlta, PNL_TesteDosagemBaixa, BhaveOutgoingState);
        }

        private void BTN_TesteVacuo_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                System.Windows.Forms.MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }

            Gen_Button_Method(BTN_TesteVacuo, PNL_TesteVacuo, false);
        }

        private void BTN_TestePressurizacao_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                System.Windows.Forms.MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }

            Gen_Button_Method(BTN_TestePressurizacao, PNL_TestePressurizacao, false);
        }

        private void BTN_TesteSensor_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                System.Windows.Forms.MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }

            System.Windows.Forms.MessageBox.Show(Traducao.Termos.MensagemDeUsoDaCentralBomba());
            Gen_Button_Method(BTN_TesteSensor, PNL_TesteSensor, false);
        }

        /// <summary>
        /// The dialog is only shown when FormTesteInfo has an instruction for the current InfoAtual
        /// key. Otherwise the click does nothing.
        /// </summary>
        private void BTN_Info_Click_1(object sender, EventArgs e)
        {
            FormTesteInfo formInfo = new FormTesteInfo();
            if (!formInfo.Have_Instruction(InfoAtual))
                return;
            formInfo.Set_Instruction(InfoAtual);
            formInfo.ShowDialog();
        }

        private void btnCheckCircuitoCentral_Click_1(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                System.Windows.Forms.MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }

            System.Windows.Forms.MessageBox.Show(Traducao.Termos.MensagemDeUsoDaCentralBomba());
            Gen_Button_Method(btnCheckCircuitoCentral, pnlCheckCircAcionamento, false);
        }

        /// <summary>
        /// The button caption decides the direction. The captions Iniciar or ApagarFalhas start a
        /// test, and any other caption ends it. With the port closed, nothing happens, not even the
        /// list clear.
        /// </summary>
        private void BTN_TesteStartStop_Click_1(object sender, EventArgs e)
        {
            bool pre = (BTN_TesteStartStop.Text == Traducao.Termos.Iniciar()) || (BTN_TesteStartStop.Text == Traducao.Termos.ApagarFalhas());
            if (!SerialComPort.IsOpen)
                return;

            // The list box is cleared on both start and stop.
            listBox1.Items.Clear();

            if (pre)
            {
                // Some tests need manual bench steps first, and each MessageBox.Show blocks until
                // the operator confirms.
                if (InfoAtual == "Denox21VarPress")
                    MessageBox.Show(Traducao.Termos.FecheRetornoBico());

                if (InfoAtual == "MF3Circuito")
                {
                    MessageBox.Show("Desligue o botão da Linha 15");
                    MessageBox.Show("Aguarde 5 segundos");
                    MessageBox.Show("Ligue o botão da Linha 15");
                    MessageBox.Show("Desligue a chave do \"Controle da bomba\"");
                }

                testes.ResetLabels();
                // A single byte holding the current test code is written to the port, and the
                // caption flips to Finalizar so the next press takes the stop branch.
                SerialComPort.Write(new byte[1] { MsgTesteAtual }, 0, 1);
                BTN_TesteStartStop.Text = Traducao.Termos.Finalizar();
                // Setting areInTest makes every guarded test-selection button refuse until the
                // test ends.
                areInTest = true;

                // cleanQueueData runs here, and ResetScreen then also calls Graph.cleanQueueData.
                cleanQueueData();
                ResetScreen();

                // These prompts come after the start byte is sent, so the operator acts while the
                // test is already running.
                if (InfoAtual == "MF3Circuito")
                {
                    MessageBox.Show("Ligue a chave do \"Controle da bomba\"");
                    MessageBox.Show("Gire totalmente o potênciometro de \"Temperatura Entrada Catalisador\" totalmente para a direita");
                }

                // The dosage clock is given a callback that finishes dosage with an empty
                // argument.
                ClockDosagem.TestEndHandler = () => DosageEnd("");
            }
            else TestEnd("");

            // TesteIniciado and ClockDosagem.Abort run on both start and stop.
            TesteIniciado();
            ClockDosagem.Abort();
        }

        private void BTN_Conction_Click_1(object sender, EventArgs e)
        {
            Conection();
        }

        private void PNL_TesteEscorvaBomba_Paint(object sender, PaintEventArgs e)
        {

        }

        private void BTN_SerialList_Click_1(object sender, EventArgs e)
        {
            SerialSetCOMPort();
        }

        /// <summary>
        /// The captions ConfigRelatorio and GravarRelatorio make the click a no-op.
        /// IniciarRelatorio starts report setup, and any other caption generates the report.
        /// </summary>
        private void BTN_Ger_Relatorio_Click_1(object sender, EventArgs e)
        {
            bool pre = (BTN_Ger_Relatorio.Text == Traducao.Termos.ConfigRelatorio()) ||
                       (BTN_Ger_Relatorio.Text == Traducao.Termos.GravarRelatorio());
            if (pre) return;

            if (BTN_Ger_Relatorio.Text == Traducao.Termos.IniciarRelatorio())
                Set_Relatorio();
            else
                GerarRelatorio();
        }

        private void label23_Click(object sender, EventArgs e)
        {

        }

        private void aGauge1_ValueInRangeChanged(object sender, ValueInRangeChangedEventArgs e)
        {

        }

        private void PNL_ConecStatus_Paint(object sender, PaintEventArgs e)
        {

        }

        private void PNL_TesteIdentificacao_Paint(object sender, PaintEventArgs e)
        {

        }

        private void LBL_VIM_Click(object sender, EventArgs e)
        {

        }

        private void LBL_HWSerialNum_Click(object sender, EventArgs e)
        {

        }

        private void LBL_HWProdDate_Click(object sender, EventArgs e)
        {

        }

        private void LBL_SystemSuplier_Click(object sender, EventArgs e)
        {

        }

        private void LBL_HWAssyNum_Click(object sender, EventArgs e)
        {

        }

        private void LBL_ECUSoft_Click(object sender, EventArgs e)
        {

        }

        private void LBL_ECUNum_Click(object sender, EventArgs e)
        {

        }

        private void LBL_TensaoBateria_Click(object sender, EventArgs e)
        {

        }

        private void CHART_Sensores_Click(object sender, EventArgs e)
        {

        }

        private void prgBarDosagem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This follows the same guard as the test buttons, then switches to panel6 with the
        /// outgoing-state flag set to true.
        /// </summary>
        private void BTN_NovoTeste_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                System.Windows.Forms.MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }

            bool BhaveOutgoingState = true;
            Gen_Button_Method(BTN_NovoTeste, panel6, BhaveOutgoingState);
        }

        private void LBL_ConecStatus_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When the form is first shown, MsgTesteAtual is set to 0xB1, which writes 177 to the
        /// console, and TipoInjetor gets its fixed code.
        /// </summary>
        private void FormVW380_Shown(object sender, EventArgs e)
        {
            int testeVW380_05_1 = 0xB1;

            MsgTesteAtual = (byte)(testeVW380_05_1);
            Console.WriteLine((int)MsgTesteAtual);

            TipoInjetor = "1409439";
        }

        private void label9_Click(object sender, EventArgs e)
        {

        }

        private void CHART_EscBomba_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This is the standard Dispose pattern: the designer's components container is released
        /// only on explicit disposal, and the base form always gets the call.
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
