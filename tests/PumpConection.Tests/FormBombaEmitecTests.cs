/*
 * Checks the Emitec pump form through the Bancada helpers. Each test must send its own command
 * char and show the matching reading, the AD30 to AD33 status codes become lines of a status
 * label, and dosing asks for the quantity and takes its verdict into the report.
 */
using System;
using System.Linq;
using Xunit;

namespace PumpConection.Tests
{
    public class FormBombaEmitecTests
    {
        [Theory]
        [InlineData("Válvula de ar", 'T', "[AD40:0.86]", "LBL_Corrente", "Corrente (A): 0.86")]
        [InlineData("Bomba", 'p', "[AD6:8.53]", "LBL_Pressao", "Pressão (bar): 8.53")]
        [InlineData("Dosagem", 'f', "[AD40:2.2]", "LBL_Corrente", "Corrente (A): 2.2")]
        public void Cada_teste_envia_o_seu_codigo_e_mostra_a_leitura(string teste, char codigo, string quadro, string rotulo, string esperado)
        {
            // Each row gives the test's name, the command char it must send, one frame, and the
            // label text that frame must produce.
            Bancada.TestarTela(new FormBombaEmitec(), teste, codigo, quadro, rotulo, esperado);
        }

        [Fact]
        public void Codigos_de_status_viram_texto_e_codigo_desconhecido_deixa_a_linha_vazia()
        {
            using (Bancada bancada = new Bancada())
            using (FormBombaEmitec form = new FormBombaEmitec())
            {
                bancada.IniciarTeste(form, Traducao.Termos.Bomba());
                bancada.Enviar("[AD30:198][AD31:4][AD32:0][AD33:195]");
                Bancada.Esperar(() => form.Controls.Find("LBL_Status", true)[0].Text != "");

                // Each status code yields one line after the header. The fourth code has no text,
                // so its line is a bare dash, still ending with a newline.
                string esperado = "Status:" + Environment.NewLine +
                                  "-DOSAGEM ON" + Environment.NewLine +
                                  "-Retorno habilitado" + Environment.NewLine +
                                  "-Não injetando ARLA" + Environment.NewLine +
                                  "-" + Environment.NewLine;
                Assert.Equal(esperado, form.Controls.Find("LBL_Status", true)[0].Text);
            }
        }

        [Fact]
        public void Dosagem_pede_a_quantidade_e_vai_ao_relatorio_com_o_veredito()
        {
            // 130 is the quantity typed into the dosing dialog.
            Bancada.TestarRelatorio(new FormBombaEmitec(), Traducao.Termos.Dosagem(), "[AD6:8.5][AD39:1800][AD40:2.2]", "LBL_Corrente", "130", "Dosagem");
        }
    }
}
