/*
 * Drives the Denox 6HD form by its test buttons with the language set to PTBR. A button plus Start
 * must send a given command, and bench frames must reach that test's labels. Other cases end a
 * test with FIM or by calling TestEnd directly, answer the dialogs that open, and check the
 * verdict text and the flags left on the form's GeradorDeRelatorioCompleto. The complete-test case
 * feeds samples straight to UpdateTesteCompleto and AtualizarGrafico instead of sending frames.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PumpConection.Tests
{
    public class FormDenox6HDTests
    {
        /// <summary>
        /// The language is set once, before any test of this class, so the Portuguese captions and
        /// verdict words asserted below match. Settings.Default is shared by every test class,
        /// which is one reason test classes run one at a time.
        /// </summary>
        static FormDenox6HDTests()
        {
            Properties.Settings.Default["Language"] = "PTBR";
        }

        /// <summary>
        /// Find with true searches nested controls too. Indexing [0] throws when no control has
        /// that name, so a wrong name fails the test at once.
        /// </summary>
        static string Texto(Form form, string controle) => form.Controls.Find(controle, true)[0].Text;

        /// <summary>
        /// Connects the form to the bench, selects a test with its button and presses Start;
        /// returns the command the bench received.
        /// </summary>
        static byte Iniciar(FormDenox6HD form, Bancada bancada, string botao)
        {
            form.Show();
            bancada.Conectar(form);
            form.Controls.Find(botao, true)[0].Clicar();
            // Start is pressed inside ResponderDialogos so that any confirmation it opens is
            // answered with OK instead of blocking the test.
            Formularios.ResponderDialogos(() => form.Controls.Find("BTN_TesteStartStop", true)[0].Clicar());
            // Last takes the latest byte the bench received, which is the command Start just sent.
            // It throws if nothing was received.
            return bancada.Recebido().Last();
        }

        /// <summary>
        /// Codes are given as chars or ints and compared as numbers. The expected text is only a
        /// suffix, since most labels put a caption before the value.
        /// </summary>
        [Theory]
        [InlineData("BTN_TesteEscorvaBomba", 's', "[AD6:7.5]", "LBL_PressEscBom", "7.5 bar")]
        [InlineData("BTN_TesteIdentificacao", 0xC1, "[AD6:6.5]", "lblPressaoIdentificacao", "6.5 bar")]
        [InlineData("BTN_TesteDesempenho", 'g', "[AD6:9.6]", "LBL_PressDesp", "9.6 bar")]
        [InlineData("BTN_TesteDosagemBaixa", 'k', "[AD60:9.5]", "LBL_PressIniciDosBaixa", "9.5")]
        [InlineData("BTN_TesteInjetor", 'h', "[AD40:1.1]", "LBL_CorrInjetor", "1.1")]
        [InlineData("BTN_TesteCircAr", 'i', "[AD40:0.85]", "LBL_CorrCircAr", "0.85")]
        [InlineData("BTN_TesteDosagemAlta", 'j', "[AD6:9.3]", "LBL_PressDosAlta", "9.3 bar")]
        [InlineData("BTN_TesteCompleto", 'W', "[AD50:90]", "LBL_PWMBomba", "90 %")]
        public void Cada_teste_envia_o_seu_codigo_e_mostra_as_leituras_da_bancada(string botao, int codigo, string quadro, string rotulo, string esperado)
        {
            using (Bancada bancada = new Bancada())
            using (FormDenox6HD form = new FormDenox6HD())
            {
                Assert.Equal(codigo, Iniciar(form, bancada, botao));
                bancada.Enviar(quadro);
                Bancada.Esperar(() => Texto(form, rotulo).EndsWith(esperado));
                Assert.EndsWith(esperado, Texto(form, rotulo));
            }
        }

        [Fact]
        public void Desempenho_acima_de_9_bar_aprova_no_FIM_e_marca_o_relatorio()
        {
            using (Bancada bancada = new Bancada())
            using (FormDenox6HD form = new FormDenox6HD())
            {
                Iniciar(form, bancada, "BTN_TesteDesempenho");
                bancada.Enviar("[AD6:9.6]");
                Bancada.Esperar(() => Texto(form, "LBL_PressDesp").Contains("9.6"));
                // Terminar ends the test and returns the texts of the dialogs that opened. At 9.6
                // bar, above 9, one of them must say APROVADO.
                var dialogos = bancada.Terminar(form);

                Assert.Contains(dialogos, d => d.Contains("APROVADO"));
                // Campo reads the private myRelatorio field by reflection. TesteDesemp must be set
                // once the test has ended.
                Assert.True(form.Campo<GeradorDeRelatorioCompleto>("myRelatorio").TesteDesemp);
            }
        }

        [Fact]
        public void Dosagem_pede_o_volume_e_reprova_fora_de_198_a_242()
        {
            using (Bancada bancada = new Bancada())
            using (FormDenox6HD form = new FormDenox6HD())
            {
                Iniciar(form, bancada, "BTN_TesteDosagemAlta");
                bancada.Enviar("[AD6:9.3]");
                Bancada.Esperar(() => Texto(form, "LBL_PressDosAlta").Contains("9.3"));
                // TestEnd is called directly. The callback fills the volume dialog with 250, above
                // the 198 to 242 range, and closes it with its own OK button, so the verdict must
                // be REPROVADO. Any other dialog is closed with OK.
                var dialogos = Formularios.ResponderDialogos(() => form.Chamar("TestEnd", ""), DialogResult.OK, d =>
                {
                    if (!(d is DialogInsertData)) return;
                    d.Controls.Find("TB_Valor", true)[0].Text = "250";
                    ((Button)d.Controls.Find("BTN_OK", true)[0]).PerformClick();
                });

                Assert.Contains(dialogos, d => d.Contains("REPROVADO"));
            }
        }

        [Fact]
        public void Teste_completo_julga_a_queda_em_30_por_cento_apos_a_parada_da_bomba()
        {
            using (Bancada bancada = new Bancada())
            using (FormDenox6HD form = new FormDenox6HD())
            {
                Iniciar(form, bancada, "BTN_TesteCompleto");
                // Injector purge at 100 % first: those samples leave the analysis, so the duty
                // read for each analysed sample must be that sample's own.
                var amostras = new (float press, float pwm, float inj)[]
                {
                    (0, 0, 100), (0, 0, 100), (0, 0, 100), (0, 0, 100), (0, 0, 100), (0, 0, 100),
                    (8, 90, 0), (9.4f, 90, 0), (9.4f, 0, 0), (9.4f, 0, 0),
                    (9.3f, 0, 30), (9.1f, 0, 30), (9.0f, 0, 30), (-0.3f, 0, 0),
                };
                // Each sample passes press, pwm and inj to UpdateTesteCompleto, and
                // AtualizarGrafico then takes it in. After the six 100 % purge samples, pressure
                // rises to 9.4 at duty 90. The duty then drops to 0, and with the injector at 30 %
                // pressure falls from 9.4 through 9.3 and 9.1 to 9.0.
                foreach (var a in amostras)
                {
                    form.UpdateTesteCompleto(a.press, a.pwm, 2f, a.inj, 0f);
                    form.Chamar("AtualizarGrafico");
                }
                // TestEnd judges the collected samples, and any dialog it opens is answered with
                // OK.
                Formularios.ResponderDialogos(() => form.Chamar("TestEnd", ""));

                GeradorDeRelatorioCompleto relatorio = form.Campo<GeradorDeRelatorioCompleto>("myRelatorio");
                // Both flags must be set: the complete test was recorded for the report, and the
                // UDST verdict approved.
                Assert.True(relatorio.Rel_TesteCompleto);
                Assert.True(relatorio.AprovacaoUDST);
            }
        }
    }
}
