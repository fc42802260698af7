using System.Linq;
using Xunit;

namespace PumpConection.Tests
{
    public class FormBombaTennecoTests
    {
        [Theory]
        [InlineData("Escorva da Bomba", 'R', "[AD6:8.99]", "LBL_Pressao", "Pressão (bar): 8.99")]
        [InlineData("Bomba", 'o', "[AD39:1795]", "LBL_Rotacao", "Rotação: 1795")]
        [InlineData("Dosagem 12V", 'r', "[AD40:2.29]", "LBL_Corrente", "Corrente (A): 2.29")]
        [InlineData("Dosagem 24V", 'J', "[AD6:8.94]", "LBL_Pressao", "Pressão (bar): 8.94")]
        [InlineData("Injetor", 'q', "[AD40:1.17]", "LBL_Corrente", "Corrente (A): 1.17")]
        public void Cada_teste_envia_o_seu_codigo_e_mostra_a_leitura(string teste, char codigo, string quadro, string rotulo, string esperado)
        {
            Bancada.TestarTela(new FormBombaTenneco(), teste, codigo, quadro, rotulo, esperado);
        }

        [Fact]
        public void Injetor_mostra_so_a_corrente_e_nao_a_leitura_do_teste_anterior()
        {
            using (Bancada bancada = new Bancada())
            using (FormBombaTenneco form = new FormBombaTenneco())
            {
                bancada.IniciarTeste(form, Traducao.Termos.EscorvaBomba());
                bancada.Enviar("[AD6:9.3][AD39:1800]");
                Bancada.Esperar(() => form.Controls.Find("LBL_Pressao", true)[0].Text != "");
                bancada.Terminar(form);

                bancada.IniciarTeste(form, Traducao.Termos.Injetor());
                bancada.Enviar("[AD40:1.17]");
                Bancada.Esperar(() => form.Controls.Find("LBL_Corrente", true)[0].Text != "");

                Assert.Equal("Corrente (A): 1.17", form.Controls.Find("LBL_Corrente", true)[0].Text);
                Assert.Equal("", form.Controls.Find("LBL_Pressao", true)[0].Text);
                Assert.Equal("", form.Controls.Find("LBL_Rotacao", true)[0].Text);
            }
        }

        [Fact]
        public void Dosagem_12V_pede_a_quantidade_e_vai_ao_relatorio_com_o_veredito()
        {
            Bancada.TestarRelatorio(new FormBombaTenneco(), Traducao.Termos.Dosagem() + " 12V", "[AD6:9.0][AD39:1800][AD40:2.3]", "LBL_Corrente", "100", "Dosagem 12V");
        }
    }
}
