/*
 * Exercises the DAF form through Bancada. Each test name must send its command byte (0xD0 to 0xDB
 * in the rows) and show the bench reading in its label. Further cases cover tests that show
 * nothing and run until FIM, AD38 fault frames decoded against a fault table, the 9 bar threshold
 * of the pressure-variation test, and the report line of the PRV valve test.
 */
using System.Linq;
using Xunit;

namespace PumpConection.Tests
{
    public class FormDAFTests
    {
        /// <summary>
        /// In the AD38 row, the number after the dash leads the shown line and the fifth field ends
        /// it. The three id fields 20|47|13 join into 204713, and status 8 leaves bit 6 clear,
        /// hence Passiva. Only the last AD94 field is checked here.
        /// </summary>
        [Theory]
        [InlineData("Identificação", 0xD0, "[AD94:0281019034|SW 1037541122|BOSCH|120319|4401229|XLRTE47MS0E654321|2090987]", "LBL_HWassynumber", "Software da unidade de controle: 2090987")]
        [InlineData("Falhas", 0xD1, "[AD38:20|47|13|8|3 - 0]", "LBL_Falhas", "0 | 204713 | Passiva | Injetor de ARLA 32: circuito aberto | 3")]
        [InlineData("Escorva da Bomba", 0xD2, "[AD6:9.3]", "LBL_Pressao", "Pressão (bar): 9.3")]
        [InlineData("Desempenho", 0xD3, "[AD39:1270]", "LBL_Rotacao", "Rotação: 1270")]
        [InlineData("Sensores", 0xD4, "[AD96:213.1]", "LBL_TempPreDoc", "Temp. pré-DOC: 213.1")]
        [InlineData("Calibração", 0xD5, "[AD40:2.4]", "LBL_Corrente", "Corrente (A): 2.4")]
        [InlineData("Injetor", 0xD6, "[AD40:1.1]", "LBL_Corrente", "Corrente (A): 1.1")]
        [InlineData("Variação de pressão", 0xD7, "[AD11:DOSAGEM ON]", "LBL_Dosagem", "Injetando ARLA")]
        [InlineData("Válvula PRV", 0xD8, "[AD6:9.8]", "LBL_Pressao", "Pressão (bar): 9.8")]
        [InlineData("Dosagem", 0xDA, "[AD39:1279]", "LBL_Rotacao", "Rotação: 1279")]
        public void Cada_teste_envia_o_seu_codigo_e_mostra_a_leitura(string teste, int codigo, string quadro, string rotulo, string esperado)
        {
            Bancada.TestarTela(new FormDAF(), teste, codigo, quadro, rotulo, esperado);
        }

        /// <summary>
        /// The parser reads these frames and shows nothing: the test runs until FIM.
        /// </summary>
        [Theory]
        [InlineData("Circuito de ar", 0xD9, "[AD49:40][AD47:4.29][AD48:2.27][AD40:0.67]")]
        [InlineData("Ler Falhas", 0xDB, "[AD38:20|E8|00|72|12 - 1]")]
        public void Testes_sem_leitura_na_tela_correm_ate_FIM(string teste, int codigo, string quadro)
        {
            using (Bancada bancada = new Bancada())
            using (FormDAF form = new FormDAF())
            {
                // The returned command must equal the row's code taken as a byte.
                Assert.Equal((byte)codigo, bancada.IniciarTeste(form, teste));

                bancada.Enviar(quadro);
                bancada.Enviar("FIM");
                // The labels are checked only after the start/stop button is back at Iniciar, that
                // is once FIM has ended the test. The frames were read by then, and both labels
                // must still be empty.
                Bancada.Esperar(() => form.Controls.Find("BTN_TesteStartStop", true)[0].Text == Traducao.Termos.Iniciar());
                Assert.Equal(Traducao.Termos.Iniciar(), form.Controls.Find("BTN_TesteStartStop", true)[0].Text);
                Assert.Equal("", form.Controls.Find("LBL_Corrente", true)[0].Text);
                Assert.Equal("", form.Controls.Find("LBL_Falhas", true)[0].Text);
            }
        }

        /// <summary>
        /// The three hex bytes make the key of the LorveNiaBradetoFase3 table, bit 6 of the status
        /// is Ativa, and an id the table lacks shows as not registered.
        /// </summary>
        [Fact]
        public void Falhas_procura_o_id_na_tabela_e_le_o_bit_6_do_status()
        {
            using (Bancada bancada = new Bancada())
            using (FormDAF form = new FormDAF())
            {
                bancada.IniciarTeste(form, "Falhas");
                // Two fault frames go in one send. The id 20|E8|00 is found in the table. The id
                // 1|2|3 is padded to two digits each as 010203, is absent from the table, and
                // shows as Não registrado. Each fault becomes its own line, joined by \n.
                bancada.Enviar("[AD38:20|E8|00|72|12 - 1][AD38:1|2|3|64|5 - 1]");
                string esperado = "1 | 20E800 | Ativa | Pressão do ARLA 32 muito baixa | 12\n1 | 010203 | Ativa | Não registrado | 5";
                Bancada.Esperar(() => form.Controls.Find("LBL_Falhas", true)[0].Text == esperado);
                Assert.Equal(esperado, form.Controls.Find("LBL_Falhas", true)[0].Text);
            }
        }

        /// <summary>
        /// In the low dosing test a pressure above 9 bar marks the dosing start; 9 itself does not.
        /// </summary>
        [Theory]
        [InlineData("[AD6:9.0]", "")]
        [InlineData("[AD6:9.2]", "Injetando ARLA")]
        public void Variacao_de_pressao_acima_de_9_bar_marca_a_dosagem(string quadro, string esperado)
        {
            using (Bancada bancada = new Bancada())
            using (FormDAF form = new FormDAF())
            {
                bancada.IniciarTeste(form, "Variação de pressão");
                bancada.Enviar(quadro);
                // The wait is on the pressure label because for 9.0 bar the dosing label is
                // expected to stay empty, so it cannot be waited on.
                Bancada.Esperar(() => form.Controls.Find("LBL_Pressao", true)[0].Text != "");
                Assert.Equal(esperado, form.Controls.Find("LBL_Dosagem", true)[0].Text);
            }
        }

        [Fact]
        public void Valvula_PRV_vai_ao_relatorio_com_o_veredito_da_pressao_e_da_rotacao()
        {
            // The frame supplies both values named in the verdict: 13.2 bar on AD6 and 3700 on
            // AD39.
            Bancada.TestarRelatorio(new FormDAF(), "Válvula PRV", "[AD6:13.2][AD39:3700]", "LBL_Rotacao", null, "Válvula PRV");
        }
    }
}
