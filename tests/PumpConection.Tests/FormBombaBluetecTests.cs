/*
 * Checks the Bluetec form through Bancada: each job, picked by its name, must show its frame's
 * reading in the named label. A finished test keeps its last pressure and returns the start button
 * to Iniciar. The dosing job runs on to the report.
 */
using System.Linq;
using Xunit;

namespace PumpConection.Tests
{
    public class FormBombaBluetecTests
    {
        /// <summary>
        /// Each row pairs a job name, its code and one frame with the label and text it must yield.
        /// AD40 lands in LBL_Corrente for both the dosing and the injector jobs.
        /// </summary>
        [Theory]
        [InlineData("Escorva da Bomba", 'M', "[AD6:9.3]", "LBL_Pressao", "Pressão (bar): 9.3")]
        [InlineData("Bomba", 'l', "[AD39:1270]", "LBL_Rotacao", "Rotação: 1270")]
        [InlineData("Dosagem", 'n', "[AD40:2.4]", "LBL_Corrente", "Corrente (A): 2.4")]
        [InlineData("Injetor", 'm', "[AD40:1.1]", "LBL_Corrente", "Corrente (A): 1.1")]
        public void Cada_teste_envia_o_seu_codigo_e_mostra_a_leitura(string teste, char codigo, string quadro, string rotulo, string esperado)
        {
            Bancada.TestarTela(new FormBombaBluetec(), teste, codigo, quadro, rotulo, esperado);
        }

        [Fact]
        public void Leitura_9999_mantem_o_valor_e_FIM_encerra_o_teste()
        {
            using (Bancada bancada = new Bancada())
            using (FormBombaBluetec form = new FormBombaBluetec())
            {
                bancada.IniciarTeste(form, Traducao.Termos.Dosagem());
                bancada.Enviar("[AD6:9.3]");
                bancada.Enviar("[AD40:2.4]");
                Bancada.Esperar(() => form.Controls.Find("LBL_Corrente", true)[0].Text != "");
                bancada.Terminar(form);

                Assert.Equal("Pressão (bar): 9.3", form.Controls.Find("LBL_Pressao", true)[0].Text);
                Assert.Equal(Traducao.Termos.Iniciar(), form.Controls.Find("BTN_TesteStartStop", true)[0].Text);
            }
        }

        [Fact]
        public void Dosagem_pede_a_quantidade_e_vai_ao_relatorio_com_o_veredito()
        {
            Bancada.TestarRelatorio(new FormBombaBluetec(), Traducao.Termos.Dosagem(), "[AD6:9.0][AD39:1800][AD40:2.3]", "LBL_Corrente", "450", "Dosagem");
        }
    }
}
