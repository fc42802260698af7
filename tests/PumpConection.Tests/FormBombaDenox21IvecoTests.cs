/*
 * Drives FormBombaDenox21Iveco through a Bancada pseudo-terminal. Each case connects the form,
 * presses a test's button and Start, checks the command byte the bench received, then writes bench
 * frames and checks the labels they fill. The report cases instead run a test to an APROVADO
 * verdict and look for its row in the PDF text.
 */
using System.Linq;
using Xunit;

namespace PumpConection.Tests
{
    public class FormBombaDenox21IvecoTests
    {
        /// <summary>
        /// The char code converts implicitly to the int that TestarTela compares as a byte. Each
        /// test name is also the control name of its button, which Controls.Find looks up.
        /// </summary>
        [Theory]
        [InlineData("Sensores", 'v', "[AD54:1.9]", "LBL_TempTanqueV", "Temp. tanque ARLA (V): 1.9")]
        [InlineData("Escorva da Bomba", 'e', "[AD6:8.95]", "LBL_Pressao", "Pressão (bar): 8.95")]
        [InlineData("Válvula 4x2", 't', "[AD40:0.8]", "LBL_Corrente", "Corrente (A): 0.8")]
        [InlineData("Desempenho", 'z', "[AD39:1808]", "LBL_Rotacao", "Rotação: 1808")]
        [InlineData("Dosagem", 'u', "[AD6:9.07]", "LBL_Pressao", "Pressão (bar): 9.07")]
        [InlineData("Variação de pressão", 'x', "[AD61:9]", "LBL_PressaoFinal", "Pressão Final (bar): 9")]
        [InlineData("Injetor", 'w', "[AD40:1.01]", "LBL_Corrente", "Corrente (A): 1.01")]
        public void Cada_teste_envia_o_seu_codigo_e_mostra_a_leitura(string teste, char codigo, string quadro, string rotulo, string esperado)
        {
            Bancada.TestarTela(new FormBombaDenox21Iveco(), teste, codigo, quadro, rotulo, esperado);
        }

        [Fact]
        public void Sensores_AD9_e_AD10_vao_aos_seus_lugares_e_Injetor_mostra_so_a_corrente()
        {
            using (Bancada bancada = new Bancada())
            using (FormBombaDenox21Iveco form = new FormBombaDenox21Iveco())
            {
                bancada.IniciarTeste(form, Traducao.Termos.Sensores());
                // Both readings go out in one write and in reverse AD order, so each label must be
                // matched by its AD number, not by position.
                bancada.Enviar("[AD10:71.6][AD9:199.9]");
                Bancada.Esperar(() => form.Controls.Find("LBL_NivelARLA", true)[0].Text != "");
                Assert.Equal("Nível ARLA: 71.6", form.Controls.Find("LBL_NivelARLA", true)[0].Text);
                Assert.Equal("Temp. gases pós: 199.9", form.Controls.Find("LBL_TempGasesPos", true)[0].Text);
                form.Controls.Find("BTN_TesteStartStop", true)[0].Clicar();
                form.Controls.Find(Traducao.Termos.Injetor(), true)[0].Clicar();
                form.Controls.Find("BTN_TesteStartStop", true)[0].Clicar();
                bancada.Enviar("[AD6:9.3][AD40:1.1]");
                Bancada.Esperar(() => form.Controls.Find("LBL_Corrente", true)[0].Text != "");

                // Pressure 9.3 came in the same write as the current, yet under the Injetor test
                // LBL_Pressao must stay empty.
                Assert.Equal("", form.Controls.Find("LBL_Pressao", true)[0].Text);
            }
        }

        [Theory]
        [InlineData("Desempenho", "[AD6:9.5][AD39:1800][AD40:2.2]")]
        [InlineData("Variação de pressão", "[AD6:9.5]")]
        public void Desempenho_e_variacao_de_pressao_vao_ao_relatorio_com_o_seu_veredito(string teste, string quadros)
        {
            // The test's own name doubles as the report row expected as "Realizado ... Aprovado".
            // No quantity is typed, and LBL_Pressao only has to become non-empty.
            Bancada.TestarRelatorio(new FormBombaDenox21Iveco(), teste, quadros, "LBL_Pressao", null, teste);
        }
    }
}
