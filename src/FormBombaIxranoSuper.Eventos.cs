/*
 * Handles the button and lifecycle events of a form that runs pump tests over a serial port. The
 * navigation buttons share one guard: while areInTest is set they beep and show a warning, and
 * otherwise they switch panels through Gen_Button_Method. The start/stop button writes the
 * selected test code byte (MsgTesteAtual) to SerialComPort, sets areInTest and clears queued data,
 * or ends the run through TestEnd. The test code is picked in a dialog when the form is first
 * shown. The info button also reads that code to choose a video variant.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Shapes;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.Rendering;
using Newtonsoft.Json.Linq;
using PumpConection.Properties;

namespace PumpConection
{
    public partial class FormBombaIxranoSuper : System.Windows.Forms.Form
    {
        /// <summary>
        /// Switches to the injector test panel only when no test is running, so the operator cannot
        /// leave a test that is still active.
        /// </summary>
        private void BTN_TesteInjetor_Click_1(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();

                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
            {
                bool AlwaysLogRelatorio = true;
                // The third argument is true here and for the other test panels, while the sensor
                // and circuit-check buttons pass false.
                Gen_Button_Method(BTN_TesteInjetor, PNL_TesteInjetor, AlwaysLogRelatorio);
            }
        }


        private void BTN_TesteDesempenho_Click_1(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();

                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
            {
                bool AlwaysLogRelatorio = true;
                Gen_Button_Method(BTN_TesteDesempenho, PNL_TesteDesempenho, AlwaysLogRelatorio);
            }
        }

        private void BTN_TesteDosagemAlta_Click_1(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();

                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
            {
                bool AlwaysLogRelatorio = true;
                // Uses the same guard as the other panel buttons, with this button paired with
                // PNL_TesteDosagemBaixa.
                Gen_Button_Method(BTN_TesteDosagemAlta, PNL_TesteDosagemBaixa, AlwaysLogRelatorio);
            }
        }

        private void BTN_TesteSensor_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();

                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
            {
                // The usage notice is modal, so the operator must close it before the panel switch
                // runs.
                MessageBox.Show(Traducao.Termos.MensagemDeUsoDaCentralBomba());
                Gen_Button_Method(BTN_TesteSensor, PNL_TesteSensor, false);
            }
        }


        private void BTN_Info_Click_1(object sender, EventArgs e)
        {
            FormTesteInfo formTesteInfo = new FormTesteInfo();
            // Returns before any dialog is shown when FormTesteInfo has no instruction for the
            // current InfoAtual.
            if (!formTesteInfo.Have_Instruction(InfoAtual)) { return; }
            if (this.InfoAtual == "IxranoSuperDosagem")
            {
                // Picks the video suffix from the selected test code: 0xC0 gives "_0", 0xBD gives
                // "_1", and any other code gives "_2".
                formTesteInfo.special_parameter = "SCANIASUPERDOSAGVIDEO_" + (this.MsgTesteAtual == 0xC0 ? "0": this.MsgTesteAtual == 0xBD ? "1" : "2");
            }
            formTesteInfo.Set_Instruction(InfoAtual);
            formTesteInfo.ShowDialog();
        }

        private void btnCheckCircuitoCentral_Click_1(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();

                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
            {
                MessageBox.Show(Traducao.Termos.MensagemDeUsoDaCentralBomba());
                Gen_Button_Method(btnCheckCircuitoCentral, pnlCheckCircAcionamento, false);
            }
        }

        /// <summary>
        /// Toggles a test run, using the button's own text as the state flag.
        /// </summary>
        private void BTN_TesteStartStop_Click_1(object sender, EventArgs e)
        {
            // The label reading Iniciar or ApagarFalhas means a start, and any other text means a
            // stop, so the button text must stay in step with areInTest.
            bool IsStart = (BTN_TesteStartStop.Text == Traducao.Termos.Iniciar() || BTN_TesteStartStop.Text == Traducao.Termos.ApagarFalhas());
            // With the port closed this returns before the list is cleared or any state changes,
            // so a click does nothing.
            if (!SerialComPort.IsOpen) return;
            listBox1.Items.Clear();

            if (IsStart)
            {
                if (InfoAtual == "Denox21VarPress")
                {
                    MessageBox.Show(Traducao.Termos.FecheRetornoBico());
                }

                if (InfoAtual == "MF3Circuito")
                {
                    // These prompts run one after another and each blocks until dismissed, so all
                    // four steps come before the test byte is sent.
                    MessageBox.Show("Desligue o botão da Linha 15");
                    MessageBox.Show("Aguarde 5 segundos");
                    MessageBox.Show("Ligue o botão da Linha 15");
                    MessageBox.Show("Desligue a chave do \"Controle da bomba\"");
                }

                testes.ResetLabels();

                // The whole start command is the one byte MsgTesteAtual, which is set when the
                // form is shown.
                SerialComPort.Write(new byte[] { this.MsgTesteAtual }, 0, 1);
                BTN_TesteStartStop.Text = Traducao.Termos.Finalizar();
                areInTest = true;
                // Queued data and the screen are reset after the command is written and areInTest
                // is set.
                cleanQueueData();
                ResetScreen();


                // These two prompts come after the start byte is sent, so they give steps to do
                // while the test is running.
                if (InfoAtual == "MF3Circuito")
                {
                    MessageBox.Show("Ligue a chave do \"Controle da bomba\"");
                    MessageBox.Show("Gire totalmente o potênciometro de \"Temperatura Entrada Catalisador\" totalmente para a direita");
                }


                // When the dosing clock reports the end of the test, its handler aborts the clock.
                ClockDosagem.TestEndHandler = () => ClockDosagem.Abort();
            }
            else
            {
                TestEnd("");
            }

            // Both the start and the stop path reach these two calls, so the dosing clock is
            // aborted after every click on an open port.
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

        private void BTN_Ger_Relatorio_Click_1(object sender, EventArgs e)
        {
            // The report button's text sets its action: ConfigRelatorio or GravarRelatorio does
            // nothing, IniciarRelatorio sets up a report, and any other text generates one.
            bool reportEmpty = (BTN_Ger_Relatorio.Text == Traducao.Termos.ConfigRelatorio() || BTN_Ger_Relatorio.Text == Traducao.Termos.GravarRelatorio());
            if (reportEmpty) return;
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

        private void BTN_NovoTeste_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();

                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
            {
                bool AlwaysLogRelatorio = true;
                // This panel switch uses the same running-test guard as the test panel buttons.
                Gen_Button_Method(BTN_NovoTeste, panel7, AlwaysLogRelatorio);
            }
        }


        private void LBL_ConecStatus_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs once when the form first appears and asks the operator which test to run.
        /// </summary>
        private void FormBradetoFase3_Shown(object sender, EventArgs e)
        {
            MessageBox.Show(Traducao.Termos.SelecioneInjetor());
            using (FormEscolhaInjetores ff3 = new FormEscolhaInjetores("EscorvaBomba"))
            {
                // Only an OK result changes MsgTesteAtual and TipoInjetor, so cancelling keeps
                // their earlier values.
                if (ff3.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    int id_teste = ff3.SelectedTeste;
                    // The chosen test id becomes the single byte that the start button later
                    // writes to the port.
                    this.MsgTesteAtual = (byte)id_teste;
                    Console.WriteLine((int)this.MsgTesteAtual);
                    TipoInjetor = ff3.TipoInjetor;
                }
            }
        }

        private void label9_Click(object sender, EventArgs e)
        {

        }

        private void CHART_EscBomba_Click(object sender, EventArgs e)
        {

        }

        private void FormBombaIxranoSuper_Load(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Disposes the designer component container only on an explicit dispose, not during
        /// finalization, and then lets the base form release its own resources.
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
