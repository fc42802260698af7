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
            using (Bancada bancada = new Bancada())
            using (FormBombaTenneco form = new FormBombaTenneco())
            {
                form.Show();
                bancada.Conectar(form);
                form.Controls.Find(teste, true)[0].Clicar();
                form.Controls.Find("BTN_TesteStartStop", true)[0].Clicar();
                Assert.Equal((byte)codigo, bancada.Recebido().Last());

                bancada.Enviar(quadro);
                Bancada.Esperar(() => form.Controls.Find(rotulo, true)[0].Text == esperado);
                Assert.Equal(esperado, form.Controls.Find(rotulo, true)[0].Text);
            }
        }

        [Fact]
        public void Injetor_mostra_so_a_corrente()
        {
            using (Bancada bancada = new Bancada())
            using (FormBombaTenneco form = new FormBombaTenneco())
            {
                form.Show();
                bancada.Conectar(form);
                form.Controls.Find(Traducao.Termos.Injetor(), true)[0].Clicar();
                form.Controls.Find("BTN_TesteStartStop", true)[0].Clicar();
                bancada.Enviar("[AD6:9.3][AD39:1800][AD40:1.17]");
                Bancada.Esperar(() => form.Controls.Find("LBL_Corrente", true)[0].Text != "");

                Assert.Equal("Corrente (A): 1.17", form.Controls.Find("LBL_Corrente", true)[0].Text);
                Assert.Equal("", form.Controls.Find("LBL_Pressao", true)[0].Text);
                Assert.Equal("", form.Controls.Find("LBL_Rotacao", true)[0].Text);
            }
        }
    }
}
