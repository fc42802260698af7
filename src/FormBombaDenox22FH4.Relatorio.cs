/*
 * Runs the report workflow and several test-panel buttons of the pump test form. Set_Relatorio
 * collects customer and test data through a modal dialog into the shared myRelatorio object and
 * sets querRelatorio. GerarRelatorio later clears that flag, writes the report and resets the
 * button. The button's text shows which stage the workflow is in. The other handlers send a
 * fault-clear command over the serial port, choose a calibration panel, or open the identification
 * panel only when no test is running.
 */
using PdfSharp;
using PumpConection;
using System;
using System.Windows.Forms;

namespace PumpConection
{
    public partial class FormBombaDenox22FH4 : Form
    {
        public void Set_Relatorio()
        {
            BTN_Ger_Relatorio.Text = Traducao.Termos.ConfigRelatorio();
            // The button stays disabled while the dialog is open and is re-enabled at the end on
            // both the OK and cancel paths.
            BTN_Ger_Relatorio.Enabled = false;
            using (FormCadastroCliente formCadastroCliente = new FormCadastroCliente())
            {
                formCadastroCliente.Sistema_Sugerido = "Denox 2.2 FH4";
                if (formCadastroCliente.ShowDialog() == DialogResult.OK)
                {
                    // The flag is set only when the dialog returns OK; a cancel leaves it
                    // unchanged and just restores the start text.
                    querRelatorio = true;
                    myRelatorio.Clean_Rel();
                    myRelatorio.Nome_Cliente = formCadastroCliente.Nome_Cliente;
                    myRelatorio.Nome_Tecnico = formCadastroCliente.Nome_Tecnico;
                    myRelatorio.Bomba = formCadastroCliente.Sistema_Testado;
                    myRelatorio.FalhaAlegada = formCadastroCliente.Falha_Alegada;
                    myRelatorio.InicioTeste = formCadastroCliente.Hora_Inicio;
                    myRelatorio.Ordem = formCadastroCliente.Ordem;
                    myRelatorio.Placa = formCadastroCliente.Placa;
                    myRelatorio.Peca = formCadastroCliente.Peca;
                    myRelatorio.Serial = formCadastroCliente.SerialPump;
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
            // The flag is cleared before generation, and the button shows the recording text until
            // GerarRelatorioDenox22FH4 returns.
            querRelatorio = false;
            BTN_Ger_Relatorio.Text = Traducao.Termos.GravarRelatorio();
            myRelatorio.GerarRelatorioDenox22FH4();
            BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();
            BTN_Ger_Relatorio.Enabled = true;
            MessageBox.Show(Traducao.Termos.RelatorioGeradoSucesso());
        }

        private void BTN_ApagarFalhas_Click(object sender, EventArgs e)
        {
            lock (SerialComPort)
            {
                // The command is written only when the port is open and the start/stop button
                // shows the Finalizar text; the lock serializes this write with any other code
                // locking the same port object.
                if (SerialComPort.IsOpen && BTN_TesteStartStop.Text == Traducao.Termos.Finalizar())
                    SerialComPort.Write(MsgsTeste.Denox11MANFalhasApagar.ToString());
            }
        }

        private void BTN_TesteCalibracao_Click(object sender, EventArgs e)
        {
            BTN_TesteStartStop.Enabled = true;
            // This button is never added to the form here; it only serves as the argument for the
            // pressure choice.
            Button BTN_TesteCalibracaoPressao = new Button();
            BTN_TesteCalibracaoPressao.Name = "BTN_TesteCalibracaoPressao";
            string escolha = "";
            using (FormEscolhaCalibracao formEscolhaCalibracao = new FormEscolhaCalibracao())
            {
                // Cancelling returns here, after the start/stop button was already enabled above.
                if (formEscolhaCalibracao.ShowDialog() != DialogResult.OK) return;
                escolha = formEscolhaCalibracao.Teste;
            }
            // Any choice other than these two strings does nothing.
            if (escolha == "Motor")
                Gen_Button_Method(BTN_TesteCalibracao, PNL_TesteCircAr);
            else if (escolha == "Pressao")
                Gen_Button_Method(BTN_TesteCalibracaoPressao, PNL_TesteEscorvaBomba);
        }

        private void GGE_PressDosagemAlta_ValueInRangeChanged(object sender, ValueInRangeChangedEventArgs e)
        {
        }

        private void FormBombaDenox22FH4_Load(object sender, EventArgs e)
        {
        }

        private void BTN_TesteIdentificacao_Click(object sender, EventArgs e)
        {
            // While a test is running, the panel switch is refused with a beep and a warning.
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
                Gen_Button_Method(BTN_TesteIdentificacao, PNL_TesteIdentificacaoMotor);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on explicit disposal, not from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
