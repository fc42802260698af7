/*
 * Drives FormAlbonairVolvo through a pseudo-terminal bench. Each test opens a Bancada, which
 * connects the form and presses Start. The test then checks the single command byte the form sent,
 * writes bracketed frames and waits on the form's labels. The theory rows pair a test's button
 * with its command byte, a frame and the label text that frame should produce. The other facts
 * cover frames that show nothing, piped values, labels cleared between tests, and a report run to
 * the PDF. Every wait goes through Bancada.Esperar, which gives up after its limit, so a reading
 * that never arrives fails on the next assertion instead of hanging.
 */
using System.Linq;
using Xunit;

namespace PumpConection.Tests
{
    public class FormAlbonairVolvoTests
    {
        /// <summary>
        /// Each row gives the button name, the byte Start must send, one frame, the label it fills
        /// and the exact text. For example, under Enchimento the frame "[AD6:5.03]" must make
        /// LBL_Pressao read "Pressão (bar): 5.03"; the Dosagem row expects a status text rather
        /// than the number.
        /// </summary>
        [Theory]
        [InlineData("Drenagem", 0xE8, "[AD27:0.6]", "LBL_PressaoAr", "Sistema de ar (bar): 0.6")]
        [InlineData("Enchimento", 0xE9, "[AD6:5.03]", "LBL_Pressao", "Pressão (bar): 5.03")]
        [InlineData("Sensores", 0xEA, "[AD11:24.4]", "LBL_TempArla", "Temp. ARLA: 24.4")]
        [InlineData("Sistema de ar", 0xEB, "[AD40:1.16]", "LBL_Corrente", "Corrente (A): 1.16")]
        [InlineData("Dosagem", 0xEC, "[AD6:4.98]", "LBL_Dosagem", "Injetando ARLA")]
        public void Cada_teste_envia_o_seu_codigo_e_mostra_a_leitura(string teste, int codigo, string quadro, string rotulo, string esperado)
        {
            Bancada.TestarTela(new FormAlbonairVolvo(), teste, codigo, quadro, rotulo, esperado);
        }

        /// <summary>
        /// The parser reads these frames and shows nothing: the test runs until FIM.
        /// </summary>
        [Theory]
        [InlineData("Circuito de ar", 0xED, "[AD49:40][AD47:4.29][AD48:2.27][AD40:0.67]")]
        [InlineData("Ler Falhas", 0xEE, "[AD38:Valvula de ar]")]
        public void Testes_sem_leitura_na_tela_correm_ate_FIM(string teste, int codigo, string quadro)
        {
            using (Bancada bancada = new Bancada())
            using (FormAlbonairVolvo form = new FormAlbonairVolvo())
            {
                Assert.Equal((byte)codigo, bancada.IniciarTeste(form, teste));

                // FIM is written right after the frame, so the form must parse the readings and
                // end the test from one burst of input.
                bancada.Enviar(quadro);
                bancada.Enviar("FIM");
                Bancada.Esperar(() => form.Controls.Find("BTN_TesteStartStop", true)[0].Text == Traducao.Termos.Iniciar());
                // The wait ends quietly on timeout, so this repeats its condition to turn a test
                // that never ended into a failure.
                Assert.Equal(Traducao.Termos.Iniciar(), form.Controls.Find("BTN_TesteStartStop", true)[0].Text);
                // LBL_Corrente must stay empty even though the Circuito de ar frame carries an
                // AD40 value.
                Assert.Equal("", form.Controls.Find("LBL_Corrente", true)[0].Text);
            }
        }

        /// <summary>
        /// The sensor and air system steps drop the '|' of a piped value before reading it.
        /// </summary>
        [Fact]
        public void Sensores_leem_o_valor_sem_os_pipes()
        {
            using (Bancada bancada = new Bancada())
            using (FormAlbonairVolvo form = new FormAlbonairVolvo())
            {
                bancada.IniciarTeste(form, "Sensores");
                bancada.Enviar("[AD27:|2.1|]");
                // Waiting for any text, not the expected one, lets the assertion below report what
                // was shown, for example "|2.1|" if the pipes were kept.
                Bancada.Esperar(() => form.Controls.Find("LBL_PressaoAr", true)[0].Text != "");
                Assert.Equal("Sistema de ar (bar): 2.1", form.Controls.Find("LBL_PressaoAr", true)[0].Text);
            }
        }

        [Fact]
        public void Enchimento_nao_mostra_as_leituras_do_teste_anterior()
        {
            using (Bancada bancada = new Bancada())
            using (FormAlbonairVolvo form = new FormAlbonairVolvo())
            {
                // Drenagem fills both pressure labels; Terminar then sends FIM and answers any
                // dialogs until the button reads Iniciar again.
                bancada.IniciarTeste(form, Traducao.Termos.Drenagem());
                bancada.Enviar("[AD27:2.42][AD6:2.1]");
                Bancada.Esperar(() => form.Controls.Find("LBL_Pressao", true)[0].Text != "");
                bancada.Terminar(form);

                // The form is already visible, so IniciarTeste skips connecting and only picks the
                // test and presses Start.
                bancada.IniciarTeste(form, Traducao.Termos.Enchimento());
                bancada.Enviar("[AD40:1.16]");
                // Waiting for the AD40 current shows the new test is receiving before the old
                // labels are checked empty.
                Bancada.Esperar(() => form.Controls.Find("LBL_Corrente", true)[0].Text != "");

                Assert.Equal("", form.Controls.Find("LBL_PressaoAr", true)[0].Text);
                Assert.Equal("", form.Controls.Find("LBL_Pressao", true)[0].Text);
            }
        }

        [Fact]
        public void Drenagem_vai_ao_relatorio_com_o_veredito_das_pressoes()
        {
            // A null quantity is typed only if a DialogInsertData appears. The PDF must hold the
            // client name Transportes Silva and a Drenagem row marked Realizado and Aprovado.
            Bancada.TestarRelatorio(new FormAlbonairVolvo(), Traducao.Termos.Drenagem(), "[AD27:3.0][AD6:2.1]", "LBL_Pressao", null, "Drenagem");
        }
    }
}
