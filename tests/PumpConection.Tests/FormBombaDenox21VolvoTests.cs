/*
 * Tests for FormBombaDenox21Volvo through the Bancada helper, which sends whole frames with
 * brackets, as the bench would. Each theory row gives a test name, the command character it must
 * send, one frame, the label it fills and the expected text. The other tests check decimal parsing
 * and the dosing report flow.
 */
using System.Linq;
using Xunit;

namespace PumpConection.Tests
{
    public class FormBombaDenox21VolvoTests
    {
        [Theory]
        [InlineData("Identificação", 'D', "[AD43:9BSR6X40003912346]", "LBL_Identificacao", "VIN 2: 9BSR6X40003912346")]
        [InlineData("Sensores", 'V', "[AD9:201]", "LBL_TempGasesPos", "Temp. gases pós: 201")]
        [InlineData("Purga", 'N', "[AD39:2395]", "LBL_Rotacao", "Rotação: 2395")]
        [InlineData("Desempenho", 'K', "[AD6:9.47]", "LBL_Pressao", "Pressão (bar): 9.47")]
        [InlineData("Dosagem", 'L', "[AD40:2.24]", "LBL_Corrente", "Corrente (A): 2.24")]
        [InlineData("Ler Falhas", 'H', "[AD38:Valvula de ar]", "LBL_Falhas", "Falhas: Valvula de ar")]
        public void Cada_teste_envia_o_seu_codigo_e_mostra_a_leitura(string teste, char codigo, string quadro, string rotulo, string esperado)
        {
            Bancada.TestarTela(new FormBombaDenox21Volvo(), teste, codigo, quadro, rotulo, esperado);
        }

        [Fact]
        public void Virgula_decimal_e_lida_e_valor_nao_numerico_e_descartado()
        {
            using (Bancada bancada = new Bancada())
            using (FormBombaDenox21Volvo form = new FormBombaDenox21Volvo())
            {
                bancada.IniciarTeste(form, Traducao.Termos.Desempenho());
                bancada.Enviar("[AD6:9,5]");
                // "9,5" uses a decimal comma and must still appear as 9.5.
                Bancada.Esperar(() => form.Controls.Find("LBL_Pressao", true)[0].Text != "");
                bancada.Enviar("[AD6:erro][AD40:2.3]");
                // Waiting for the current label proves the second batch was parsed; the "erro"
                // pressure before it was dropped, so the label keeps 9.5.
                Bancada.Esperar(() => form.Controls.Find("LBL_Corrente", true)[0].Text != "");

                Assert.Equal("Pressão (bar): 9.5", form.Controls.Find("LBL_Pressao", true)[0].Text);
            }
        }

        [Fact]
        public void Dosagem_pede_a_quantidade_e_vai_ao_relatorio_com_o_veredito()
        {
            // The dosing test asks for the dosed quantity, answered with "100", and the report
            // must then hold a dosing verdict.
            Bancada.TestarRelatorio(new FormBombaDenox21Volvo(), Traducao.Termos.Dosagem(), "[AD6:9.0][AD39:1800][AD40:2.3]", "LBL_Corrente", "100", "Dosagem");
        }
    }
}
