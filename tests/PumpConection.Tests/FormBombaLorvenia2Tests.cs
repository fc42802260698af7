/*
 * Checks the Lorvenia 2 pump form through the Bancada helpers. Each test's name must send its
 * command byte and map one bench frame to one label. Fault frames are decoded through the
 * LorveNia2DTC table, and AD11 carries either a temperature or the dosing-start text. Reading
 * faults runs only until FIM, and dosing ends in the report with the typed quantity.
 */
using System.Linq;
using Xunit;

namespace PumpConection.Tests
{
    public class FormBombaLorvenia2Tests
    {
        /// <summary>
        /// The Falhas row traces the decoding: 32*256+232 = 8424 = 0x20E8. Status 72 includes bit 6
        /// (64), so the fault is Ativa. 8424 closes the line, and " - 1" gives its leading number.
        /// </summary>
        [Theory]
        [InlineData("Identificação", 0xDC, "[AD77:9BSR6X40003912345]", "LBL_VIN", "Número de certificação: 9BSR6X40003912345")]
        [InlineData("Identificação", 0xDC, "[AD88:V2.01]", "LBL_Bootswversion", "Versão do software de boot: V2.01")]
        [InlineData("Falhas", 0xDD, "[AD38:32|232|72|8424 - 1]", "LBL_Falhas", "1 | 20E8 | Ativa | Pressão do ARLA 32 muito baixa | 8424")]
        [InlineData("Escorva da Bomba", 0xDE, "[AD11:25.6]", "LBL_TempDosadora", "Temp. Dos.: 25.6")]
        [InlineData("Desempenho", 0xDF, "[AD6:9.3]", "LBL_Pressao", "Pressão (bar): 9.3")]
        [InlineData("Sensores", 0xE0, "[AD51:24.08]", "LBL_TensaoBateria", "Tensão da Bateria: 24.08")]
        [InlineData("Calibração", 0xE1, "[AD39:1270]", "LBL_Rotacao", "Rotação: 1270")]
        [InlineData("Injetor", 0xE2, "[AD40:1.1]", "LBL_Corrente", "Corrente (A): 1.1")]
        [InlineData("Variação de pressão", 0xE3, "[AD61:9.1]", "LBL_PressaoFinal", "Pressão Final: 9.1")]
        [InlineData("Válvula 4x2", 0xE4, "[AD40:0.82]", "LBL_Corrente", "Corrente (A): 0.82")]
        [InlineData("Dosagem", 0xE5, "[AD11:25.1]", "LBL_TempDosadora", "Temp. Dos.: 25.1")]
        public void Cada_teste_envia_o_seu_codigo_e_mostra_a_leitura(string teste, int codigo, string quadro, string rotulo, string esperado)
        {
            Bancada.TestarTela(new FormBombaLorvenia2(), teste, codigo, quadro, rotulo, esperado);
        }

        /// <summary>
        /// The parser reads AD38 here and shows nothing: the test runs until FIM.
        /// </summary>
        [Fact]
        public void Ler_falhas_corre_ate_FIM_sem_leitura_na_tela()
        {
            using (Bancada bancada = new Bancada())
            using (FormBombaLorvenia2 form = new FormBombaLorvenia2())
            {
                // Ler Falhas has its own command byte, separate from the Falhas test's 0xDD.
                Assert.Equal((byte)0xE6, bancada.IniciarTeste(form, "Ler Falhas"));

                bancada.Enviar("[AD38:32|232|72|8424 - 1]");
                bancada.Enviar("FIM");
                // FIM ends the test and returns the start button to Iniciar. LBL_Falhas stays
                // empty although an AD38 frame was sent.
                Bancada.Esperar(() => form.Controls.Find("BTN_TesteStartStop", true)[0].Text == Traducao.Termos.Iniciar());
                Assert.Equal(Traducao.Termos.Iniciar(), form.Controls.Find("BTN_TesteStartStop", true)[0].Text);
                Assert.Equal("", form.Controls.Find("LBL_Falhas", true)[0].Text);
            }
        }

        /// <summary>
        /// MSB*256+LSB in hex, padded to four digits, is the key of the LorveNia2DTC table (5 and
        /// 98 give "0562"); a status without bit 6 is Passivo; a key the table lacks is not
        /// registered.
        /// </summary>
        [Fact]
        public void Falhas_junta_MSB_e_LSB_na_chave_da_tabela()
        {
            using (Bancada bancada = new Bancada())
            using (FormBombaLorvenia2 form = new FormBombaLorvenia2())
            {
                bancada.IniciarTeste(form, "Falhas");
                // Two frames in one batch give two lines, joined by a newline in the order
                // received. In the second frame, 1*256+1 = 257 = 0x101 is padded to 0101; bit 6 is
                // set, so the fault is Ativa, and the table has no entry, so it shows Não
                // registrado.
                bancada.Enviar("[AD38:5|98|8|1378 - 2][AD38:1|1|64|257 - 1]");
                string esperado = "2 | 0562 | Passivo | Tensão de alimentação do sistema baixa | 1378\n1 | 0101 | Ativa | Não registrado | 257";
                Bancada.Esperar(() => form.Controls.Find("LBL_Falhas", true)[0].Text == esperado);
                Assert.Equal(esperado, form.Controls.Find("LBL_Falhas", true)[0].Text);
            }
        }

        /// <summary>
        /// "DOSAGEM ON" on AD11 marks the dosing start; a numeric AD11 is the dosing temperature.
        /// </summary>
        [Fact]
        public void Variacao_de_pressao_marca_a_dosagem_com_DOSAGEM_ON()
        {
            using (Bancada bancada = new Bancada())
            using (FormBombaLorvenia2 form = new FormBombaLorvenia2())
            {
                bancada.IniciarTeste(form, "Variação de pressão");
                bancada.Enviar("[AD6:9.5][AD11:25.0]");
                // Waits for the numeric AD11 to fill the temperature label before checking that
                // the dosing label is still empty.
                Bancada.Esperar(() => form.Controls.Find("LBL_TempDosadora", true)[0].Text != "");
                Assert.Equal("", form.Controls.Find("LBL_Dosagem", true)[0].Text);
                bancada.Enviar("[AD11:DOSAGEM ON]");
                Bancada.Esperar(() => form.Controls.Find("LBL_Dosagem", true)[0].Text != "");
                Assert.Equal("Injetando ARLA", form.Controls.Find("LBL_Dosagem", true)[0].Text);
                // 25.0 is shown as 25, and the DOSAGEM ON frame leaves the temperature unchanged.
                Assert.Equal("Temp. Dos.: 25", form.Controls.Find("LBL_TempDosadora", true)[0].Text);
            }
        }

        [Fact]
        public void Dosagem_pede_a_quantidade_e_vai_ao_relatorio_com_o_veredito()
        {
            // 50 is the quantity typed into the dosing dialog. The report's Dosagem line must then
            // carry the verdict.
            Bancada.TestarRelatorio(new FormBombaLorvenia2(), "Dosagem", "[AD6:9.3][AD39:1270][AD40:2.4]", "LBL_Corrente", "50", "Dosagem");
        }
    }
}
