/*
 * Tests FormBradetoFase3 end to end. Abrir shows the form and answers the injector dialog. Iniciar
 * connects a Bancada pseudo-terminal, selects a test and presses Start. The cases then write bench
 * frames and check labels, verdict dialogs, fields of the form and the generated PDF. The injector
 * chosen at open decides each test's command byte and verdict limits, so every case opens its own
 * form and, when it talks to the bench, its own Bancada. Dialogs are answered through
 * Formularios.ResponderDialogos, whose returned texts the cases search.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static PumpConection.Traducao;

namespace PumpConection.Tests
{
    /// <summary>
    /// The jobs of the Bradeto fase 3 (MF3) form: the injector chosen at open picks each test's
    /// command byte; the bench's frames come in through the form's own port.
    /// </summary>
    public class FormBradetoFase3Tests
    {
        static FormBradetoFase3Tests()
        {
            // Set once, before any case of the class runs; the assertions compare Portuguese
            // literals such as APROVADO, REPROVADO and "7.5 bar".
            Properties.Settings.Default["Language"] = "PTBR";
        }

        /// <summary>
        /// Single throws when the name matches no control or more than one, so a renamed or
        /// duplicated control fails the case here.
        /// </summary>
        static Control C(Form form, string nome) => form.Controls.Find(nome, true).Single();

        static string T(Form form, string nome) => C(form, nome).Text;

        /// <summary>
        /// Shows the form and picks the injector in the dialog its Shown handler opens.
        /// </summary>
        static FormBradetoFase3 Abrir(string injetor)
        {
            var form = new FormBradetoFase3();
            // The injector dialog is opened by the Shown handler, so it must be answered inside
            // Show. The wait ends once the form's TipoInjetor holds the chosen code, or at
            // Esperar's limit.
            Formularios.ResponderDialogos(() =>
            {
                form.Show();
                Bancada.Esperar(() => form.Campo<string>("TipoInjetor") == injetor);
            }, DialogResult.OK, f =>
            {
                if (f is FormEscolhaInjetores)
                    ((Button)f.Controls.Find("BTN_" + injetor, true)[0]).PerformClick();
            });
            return form;
        }

        /// <summary>
        /// Connects, selects the test with its button (answering the usage notice some show) and
        /// presses Start; returns the command the bench received.
        /// </summary>
        static byte Iniciar(Form form, Bancada bancada, string botao)
        {
            bancada.Conectar(form);
            // Each click runs inside ResponderDialogos, so a usage notice raised by the test
            // button or by Start does not block.
            Formularios.ResponderDialogos(() => C(form, botao).Clicar());
            Formularios.ResponderDialogos(() => C(form, "BTN_TesteStartStop").Clicar());
            // Last is the final byte of what the bench has read, which is the command Start sent.
            return bancada.Recebido().Last();
        }

        [Fact]
        public void Injetor_escolhido_na_abertura_da_o_codigo_da_escorva()
        {
            using (var form = Abrir("1409439"))
            {
                // Choosing 1409439 alone sets the priming code 0xB1 (177), before any test button
                // is pressed.
                Assert.Equal(0xB1, form.Campo<byte>("MsgTesteAtual"));
            }
        }

        /// <summary>
        /// Same button, different injector, different byte: priming sends 177 for 1405539 and 163
        /// for 1407039. Labels are matched with EndsWith because each carries a translated prefix.
        /// </summary>
        [Theory]
        [InlineData("1405539", "BTN_TesteEscorvaBomba", 177, "[AD6:7.5]", "LBL_PressEscBom", "7.5 bar")]
        [InlineData("1407039", "BTN_TesteEscorvaBomba", 163, "[AD6:7.5]", "LBL_PressEscBom", "7.5 bar")]
        [InlineData("1407039", "BTN_TesteInjetor", 165, "[AD40:1.1]", "LBL_CorrInjetor", "1.1")]
        [InlineData("1400639", "BTN_TesteDesempenho", 164, "[AD6:9.6]", "LBL_PressDesp", "9.6 bar")]
        [InlineData("1408939", "BTN_NovoTeste", 183, "[AD6:13.2]", "LBL_PressaoValvPRV", "13.2 bar")]
        [InlineData("1408939", "BTN_TesteDosagemAlta", 182, "[AD6:8.5]", "LBL_PressDosBaixa", "8.5 bar")]
        [InlineData("1407039", "BTN_TesteSensor", 0xAD, "[AD10:55.5]", "LBL_NivelArla", "55.5")]
        [InlineData("1407039", "btnCheckCircuitoCentral", 0xAE, "[AD6:5.5]", "lblPressaoCheckCircuitoCentral", "5.5 bar")]
        public void Cada_teste_envia_o_codigo_do_injetor_e_mostra_as_leituras(string injetor, string botao, int codigo, string quadro, string rotulo, string esperado)
        {
            using (Bancada bancada = new Bancada())
            using (var form = Abrir(injetor))
            {
                Assert.Equal(codigo, Iniciar(form, bancada, botao));
                bancada.Enviar(quadro);
                Bancada.Esperar(() => T(form, rotulo).EndsWith(esperado));
                Assert.EndsWith(esperado, T(form, rotulo));
            }
        }

        [Theory]
        [InlineData("1405539", "BTN_TesteDesempenho", "[AD6:9.6][AD39:1270]", true)]
        [InlineData("1400639", "BTN_TesteDesempenho", "[AD6:9.6][AD39:1270]", false)]
        [InlineData("1405539", "BTN_NovoTeste", "[AD6:13.2][AD39:3700]", true)]
        [InlineData("1405539", "BTN_NovoTeste", "[AD6:13.2][AD39:3000]", false)]
        public void Desempenho_e_valvula_PRV_julgam_no_FIM_pelos_limites_do_injetor(string injetor, string botao, string quadros, bool aprovado)
        {
            using (Bancada bancada = new Bancada())
            using (var form = Abrir(injetor))
            {
                Iniciar(form, bancada, botao);
                bancada.Enviar(quadros);
                // Waiting for the form's parsed rotation to rise above 0 makes sure the frames
                // were handled before FIM is sent.
                Bancada.Esperar(() => form.Campo<object>("testes").Campo<float>("Rotacao") > 0);
                var dialogos = bancada.Terminar(form);

                // Same frames, different verdict: 1270 rpm passes for 1405539 and fails for
                // 1400639. On the PRV test, 3700 passes and 3000 fails for 1405539.
                Assert.Contains(dialogos, d => d.Contains(aprovado ? "APROVADO" : "REPROVADO"));
                // After the verdict, the last byte the form sends to the bench is 'y'.
                Assert.Equal((byte)'y', bancada.Recebido().Last());
            }
        }

        [Theory]
        [InlineData("1405539", "115", true)]
        [InlineData("1405539", "200", false)]
        [InlineData("1409439", "230", true)]
        public void Dosagem_conta_120_s_acima_de_9_bar_e_julga_a_quantidade_ao_parar(string injetor, string quantidade, bool aprovado)
        {
            using (Bancada bancada = new Bancada())
            using (var form = Abrir(injetor))
            {
                // Both injectors listed send 179 for BTN_TesteDosagemAlta.
                Assert.Equal(179, Iniciar(form, bancada, "BTN_TesteDosagemAlta"));
                // 9.3 bar is above the 9 bar threshold, which is what starts ClockDosagem ticking.
                bancada.Enviar("[AD6:9.3]");
                Bancada.Esperar(() => form.Campo<object>("ClockDosagem").Campo<bool>("Ticking"));
                Assert.True(form.Campo<object>("ClockDosagem").Campo<bool>("Ticking"));

                // Set by the dialog handler when the verdict form appears. Esperar below polls it,
                // so the whole dialog chain of the stop click is answered before the assertions.
                bool julgado = false;
                var dialogos = Formularios.ResponderDialogos(() =>
                {
                    C(form, "BTN_TesteStartStop").Clicar();
                    Bancada.Esperar(() => julgado);
                }, DialogResult.OK, f =>
                {
                    julgado |= f is TesteAprovadoReprovado;
                    if (!(f is DialogInsertData)) return;
                    f.Controls.Find("TB_Valor", true)[0].Text = quantidade;
                    ((Button)f.Controls.Find("BTN_OK", true)[0]).PerformClick();
                });

                // Stopping before the 120 s run ends shows the early-stop notice; the quantity
                // typed then decides the verdict. 115 passes and 200 fails for 1405539, and 230
                // passes for 1409439.
                Assert.Contains(dialogos, d => d.Contains(Termos.TesteEncerradoAntesDeFinalizado()));
                Assert.Contains(dialogos, d => d.Contains(aprovado ? "APROVADO" : "REPROVADO"));
                // The report generator's TesteDosagem flag is set once the dosage is judged.
                Assert.True(form.Campo<GeradorDeRelatorioFeira>("myRelatorio").TesteDosagem);
            }
        }

        [Fact]
        public void Identificacao_mostra_os_sete_campos_com_o_quarto_em_hexadecimal()
        {
            using (Bancada bancada = new Bancada())
            using (var form = Abrir("1407039"))
            {
                Assert.Equal(0xAA, Iniciar(form, bancada, "BTN_TesteIdentif"));
                // Seven fields separated by "|". The wait is on the label fed by the last field,
                // so all fields are shown before the checks.
                bancada.Enviar("[AD94:0281|SW 5.1|BOSCH|FM 2|CAL9|CERT 3|UC 1.2]");
                Bancada.Esperar(() => T(form, "LBL_HWAssyNum").EndsWith("UC 1.2"));

                Assert.Equal(Termos.NumeroHardware() + "0281", T(form, "LBL_ECUNum"));
                // The calibration field is expected in hexadecimal, not as sent.
                Assert.Equal(Termos.NumDeCalibracao() + "43414C39", T(form, "LBL_HWSerialNum"));
                Assert.Equal(Termos.SoftwareUniControle() + "UC 1.2", T(form, "LBL_HWAssyNum"));
            }
        }

        [Fact]
        public void Falhas_chegam_sem_iniciar_e_o_mesmo_DTC_nao_se_repete()
        {
            using (Bancada bancada = new Bancada())
            using (var form = Abrir("1407039"))
            {
                bancada.Conectar(form);
                Formularios.ResponderDialogos(() => C(form, "BTN_TesteFalhas").Clicar());
                // Fault reading needs no Start: the Start button stays disabled and frames are
                // handled straight after the test is selected.
                Assert.False(C(form, "BTN_TesteStartStop").Enabled);

                var grade = (DataGridView)C(form, "dataGridFalhas");
                // The first frame is sent twice and the repeat must add no row, so three frames
                // give two rows.
                bancada.Enviar("[AD38:1A|2B|3C|64|2-5][AD38:1A|2B|3C|64|2-5][AD38:0A|00|01|0|1-1]");
                Bancada.Esperar(() => grade.Rows.Count == 2);

                Assert.Equal(2, grade.Rows.Count);
                // The DataGridView indexer is [column, row]: these are columns 0 to 2 of the first
                // row, and the next line reads column 2 of the second row.
                Assert.Equal(new object[] { "5", "1A2B3C", Termos.Ativa() }, new[] { grade[0, 0].Value, grade[1, 0].Value, grade[2, 0].Value });
                Assert.Equal(Termos.Passiva(), grade[2, 1].Value);
                Assert.Equal(Termos.ComFalhas(), T(form, "lblFalhas"));
            }
        }

        [Fact]
        public void Conexao_avisa_porta_ausente_ignora_Iniciar_sem_porta_e_reconecta_com_um_receptor()
        {
            using (Bancada bancada = new Bancada())
            using (var form = Abrir("1407039"))
            {
                var lista = (ComboBox)C(form, "CBx_SerialList");
                C(form, "BTN_SerialList").Clicar();
                // Refreshing the list selects its first port.
                Assert.Equal(0, lista.SelectedIndex);

                // With a port that does not exist, opening fails with the ErroAbrirPorta message
                // and the button keeps its Conectar text.
                lista.Text = "/dev/ttyMF3Ausente";
                var dialogos = Formularios.ResponderDialogos(() => C(form, "BTN_Conction").Clicar());
                Assert.Contains(dialogos, d => d.Contains(Termos.ErroAbrirPorta()));
                Assert.Equal(Termos.Conectar(), T(form, "BTN_Conction"));

                C(form, "BTN_TesteStartStop").Clicar();
                // Start with no open port leaves areInTest false.
                Assert.False(form.Campo<bool>("areInTest"));

                bancada.Conectar(form);
                C(form, "BTN_Conction").Clicar();
                // These two clicks disconnect and then reconnect. The single entry in the port's
                // DataReceived delegate shows that reconnecting did not subscribe the handler a
                // second time.
                C(form, "BTN_Conction").Clicar();
                Assert.Equal(Termos.Desconectar(), T(form, "BTN_Conction"));
                Delegate receptores = form.Campo<object>("SerialComPort").Campo<Delegate>("DataReceived");
                Assert.Single(receptores.GetInvocationList());
            }
        }

        [Fact]
        public void Instrucoes_mostram_a_ajuda_do_teste_escolhido()
        {
            using (var form = Abrir("1407039"))
            {
                var dialogos = Formularios.ResponderDialogos(() => C(form, "BTN_Info").Clicar());
                // Exactly one of the dialog texts ResponderDialogos returns begins with
                // FormTesteInfo.
                Assert.Single(dialogos, d => d.StartsWith("FormTesteInfo"));
            }
        }

        [Fact]
        public void Relatorio_MF3_leva_os_dados_do_cliente_ao_pdf()
        {
            using (var form = Abrir("1405539"))
            {
                string caminho = RelatorioTests.RelatorioGerado(() =>
                {
                    Formularios.ResponderDialogos(() => C(form, "BTN_Ger_Relatorio").Clicar(), DialogResult.OK, f =>
                    {
                        if (!(f is FormCadastroCliente)) return;
                        f.Controls.Find("TB_NomeCliente", true).Single().Text = "Transportes Silva";
                        // The order number typed here becomes part of the PDF file name checked
                        // below.
                        f.Controls.Find("TB_Ordem", true).Single().Text = "OS1616";
                    });
                    // While a report is open the button offers FinalizarRelatorio; after the
                    // second click it returns to IniciarRelatorio.
                    Assert.Equal(Termos.FinalizarRelatorio(), T(form, "BTN_Ger_Relatorio"));
                    Formularios.ResponderDialogos(() => C(form, "BTN_Ger_Relatorio").Clicar());
                });

                Assert.StartsWith("RelatorioPumpConection_OS1616&", Path.GetFileName(caminho));
                string texto = RelatorioTests.TextoDoPdf(caminho);
                Assert.Contains("Transportes Silva", texto);
                Assert.Contains(Termos.BradetoFase3(), texto);
                Assert.Equal(Termos.IniciarRelatorio(), T(form, "BTN_Ger_Relatorio"));
            }
        }

        [Fact]
        public void Sair_pergunta_e_so_fecha_com_sim()
        {
            using (var form = Abrir("1407039"))
            {
                // Answering No keeps the form open; answering Yes closes and disposes it.
                var dialogos = Formularios.ResponderDialogos(() => C(form, "BTN_Exit").Clicar(), DialogResult.No);
                Assert.Contains(dialogos, d => d.Contains(Termos.AvisoDesejaSair()));
                Assert.False(form.IsDisposed);

                Formularios.ResponderDialogos(() => C(form, "BTN_Exit").Clicar(), DialogResult.Yes);
                Assert.True(form.IsDisposed);
            }
        }
    }
}
