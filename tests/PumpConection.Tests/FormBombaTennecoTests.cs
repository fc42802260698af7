/*
 * Checks the Tenneco pump form through Bancada. Each test name must send its one-character
 * command, and a single bench frame must produce the expected label text. A second case builds two
 * reports in a row on the same form, and checks that the second report lists only its own test and
 * customer.
 */
using System.Linq;
using Xunit;

namespace PumpConection.Tests
{
    public class FormBombaTennecoTests
    {
        /// <summary>
        /// Each row gives a test name, the command the bench must receive, one frame, the label to
        /// read and its exact expected text. The rows tie AD6 to pressure, AD39 to rotation and
        /// AD40 to current.
        /// </summary>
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

        /// <summary>
        /// A second report lists only the tests run after it was started; Bomba has its verdict.
        /// </summary>
        [Fact]
        public void Segundo_relatorio_mostra_so_os_seus_testes_e_a_Bomba_o_seu_veredito()
        {
            using (Bancada bancada = new Bancada())
            using (FormBombaTenneco form = new FormBombaTenneco())
            {
                // The first report runs Bomba with all three readings, so its line must read
                // Realizado and Aprovado.
                string primeiro = bancada.Relatorio(form, "Transportes Silva", Traducao.Termos.Bomba(), "[AD6:9.52][AD39:1800][AD40:2.3]", "LBL_Pressao", null);
                Assert.Matches("(?m)^ *Bomba +Realizado +Aprovado", primeiro);

                string segundo = bancada.Relatorio(form, "Oficina Souza", Traducao.Termos.Dosagem() + " 12V", "[AD6:9.0][AD39:1800][AD40:2.3]", "LBL_Corrente", "100");
                Assert.Matches("(?m)^ *Dosagem 12V +Realizado +Aprovado", segundo);
                // Bomba ran only before this second report was started. Here it must show Não
                // Realizado with no verdict, and the first customer's name must be gone.
                Assert.Matches("(?m)^ *Bomba +Não Realizado +---", segundo);
                Assert.DoesNotContain("Transportes Silva", segundo);
            }
        }
    }
}
