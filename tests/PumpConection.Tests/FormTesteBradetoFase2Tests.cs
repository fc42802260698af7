/*
 * Checks the Bradeto phase 2 form through Bancada. Each test name must send its character command
 * and show its frame in a label. An AD39 frame must set the rotation without disturbing the other
 * readings, and the performance test must reach the report with a verdict.
 */
using System.Linq;
using Xunit;

namespace PumpConection.Tests
{
    public class FormTesteBradetoFase2Tests
    {
        /// <summary>
        /// AD62 and AD65 fill identification fields 1 and 4, joined by \n in one label. AD68
        /// carries fault text and AD69 the preparation status, each shown after its caption.
        /// </summary>
        [Theory]
        [InlineData("Identificação", '2', "[AD62:BRADETO][AD65:SW 4.2]", "LBL_Identificacao", "Identificação 1: BRADETO\nIdentificação 4: SW 4.2")]
        [InlineData("Ler Falhas", '3', "[AD68:SCR-Ser error (DM1)]", "LBL_Falhas", "Falhas: SCR-Ser error (DM1)")]
        [InlineData("Desempenho", 'Z', "[AD60:9.7]", "LBL_PressaoInicial", "Pressão Inicial (bar): 9.7")]
        [InlineData("Dosagem", 'Q', "[AD6:9.68]", "LBL_Pressao", "Pressão (bar): 9.68")]
        [InlineData("Preparação do sistema", '5', "[AD69:PRONTO]", "LBL_Preparacao", "Preparação do sistema: PRONTO")]
        [InlineData("Calibração", '6', "[AD40:2.25]", "LBL_Corrente", "Corrente (A): 2.25")]
        public void Cada_teste_envia_o_seu_codigo_e_mostra_a_leitura(string teste, char codigo, string quadro, string rotulo, string esperado)
        {
            Bancada.TestarTela(new FormTesteBradetoFase2(), teste, codigo, quadro, rotulo, esperado);
        }

        [Fact]
        public void Marca_99999_mantem_os_outros_valores_e_AD39_e_a_rotacao()
        {
            using (Bancada bancada = new Bancada())
            using (FormTesteBradetoFase2 form = new FormTesteBradetoFase2())
            {
                bancada.IniciarTeste(form, Traducao.Termos.Desempenho());
                // Both pressures are sent and the final-pressure label awaited before AD39
                // arrives. This way the rotation frame reaches a form already showing them.
                bancada.Enviar("[AD6:9.7][AD61:9.6]");
                Bancada.Esperar(() => form.Controls.Find("LBL_PressaoFinal", true)[0].Text != "");
                bancada.Enviar("[AD39:1090]");
                Bancada.Esperar(() => form.Controls.Find("LBL_Rotacao", true)[0].Text != "");

                Assert.Equal("Rotação: 1090", form.Controls.Find("LBL_Rotacao", true)[0].Text);
                Assert.Equal("Pressão (bar): 9.7", form.Controls.Find("LBL_Pressao", true)[0].Text);
                Assert.Equal("Pressão Final (bar): 9.6", form.Controls.Find("LBL_PressaoFinal", true)[0].Text);
                // No current was ever sent, so its label must stay empty. The AD39 frame fills
                // only the rotation label and leaves both pressures as they were.
                Assert.Equal("", form.Controls.Find("LBL_Corrente", true)[0].Text);
            }
        }

        [Fact]
        public void Desempenho_vai_ao_relatorio_com_o_veredito()
        {
            // All three readings (pressure, rotation and current) are sent, and the current label
            // is the one named with them.
            Bancada.TestarRelatorio(new FormTesteBradetoFase2(), Traducao.Termos.Desempenho(), "[AD6:9.7][AD39:1100][AD40:2.3]", "LBL_Corrente", null, "Desempenho");
        }
    }
}
