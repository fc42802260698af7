/*
 * Handles the identification-test button, which opens its panel through Gen_Button_Method only
 * when no test is running, and disposes the form's components.
 */
using System;
using System.Windows.Forms;

namespace PumpConection
{
    public partial class FormBomba2 : Form
    {
        private void FormBomba2_Load(Object sender, EventArgs e)
        {

        }

        private void BTN_TesteIdentificacao_Click(object sender, EventArgs e)
        {
            // While areInTest is set, the panel stays put and the user is told to end the test
            // first.
            if (areInTest == true)
            {
                System.Media.SystemSounds.Beep.Play();

                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
            {
                Gen_Button_Method(BTN_TesteIdentificacao, PNL_TesteIdentificacaoMotor);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The null check covers a form with no components container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
