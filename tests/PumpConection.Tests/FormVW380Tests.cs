/*
 * Exercises the VW 380 form end to end through Bancada with Portuguese texts. It covers connecting
 * and disconnecting, the command each test button sends, readings in labels and on the gauge, the
 * verdict ranges for performance and dosing, faults in the grid, the clear-faults command, the
 * instructions dialog, the PDF report and leaving the form. The helpers open the form connected
 * with a test chosen, press Start and return the last byte received, or send frames then FIM and
 * collect the dialog texts. Every step that may open a modal dialog runs inside
 * Formularios.ResponderDialogos, so no step blocks.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static PumpConection.Traducao;

namespace PumpConection.Tests
{
    public class FormVW380Tests
    {
        static FormVW380Tests()
        {
            // The same PTBR setting as the Denox tests, made before any test here, so the Termos
            // texts compared below are the Portuguese ones.
            Properties.Settings.Default["Language"] = "PTBR";
        }

        /// <summary>
        /// C returns the first control of that name at any depth and throws if there is none. T
        /// returns its text.
        /// </summary>
        static Control C(Form form, string controle) => form.Controls.Find(controle, true)[0];

        static string T(Form form, string controle) => C(form, controle).Text;

        /// <summary>
        /// Shows the form connected to the bench and selects a test with its button, answering
        /// the usage message some buttons show first.
        /// </summary>
        static FormVW380 Abrir(Bancada bancada, string botao = null)
        {
            FormVW380 form = new FormVW380();
            form.Show();
            // DoEvents drains the message queue that Show filled before the bench is connected.
            Application.DoEvents();
            bancada.Conectar(form);
            // With no button the form keeps its default test, which the exit-refusal case shows to
            // be BTN_TesteEscorvaBomba.
            if (botao != null)
                Formularios.ResponderDialogos(() => C(form, botao).Clicar());
            return form;
        }

        /// <summary>
        /// Presses Start and returns the command the bench received.
        /// </summary>
        static byte Iniciar(FormVW380 form, Bancada bancada)
        {
            Formularios.ResponderDialogos(() => C(form, "BTN_TesteStartStop").Clicar());
            return bancada.Recebido().Last();
        }

        /// <summary>
        /// Sends the frames, waits until the label shows the last reading, then sends FIM and
        /// returns the dialogs seen until the test ends.
        /// </summary>
        static System.Collections.Generic.List<string> Terminar(FormVW380 form, Bancada bancada, string quadros, string rotulo, string leitura)
        {
            bancada.Enviar(quadros);
            // The wait is for the label to end with the last reading, so every frame has been
            // applied before FIM ends the test.
            Bancada.Esperar(() => T(form, rotulo).EndsWith(leitura));
            return bancada.Terminar(form);
        }

        [Fact]
        public void Conectar_e_desconectar_pela_lista_de_portas()
        {
            using (Bancada bancada = new Bancada())
            using (FormVW380 form = Abrir(bancada))
            {
                // Abrir leaves the form connected: the status says connected manually and the
                // button offers Desconectar. One click reverses both.
                Assert.Equal(Termos.ConectadoManualmente(), T(form, "LBL_ConecStatus"));
                Assert.Equal(Termos.Desconectar(), T(form, "BTN_Conction"));

                C(form, "BTN_Conction").Clicar();

                Assert.Equal(Termos.SemComunicacao(), T(form, "LBL_ConecStatus"));
                Assert.Equal(Termos.Conectar(), T(form, "BTN_Conction"));
            }
        }

        [Fact]
        public void Iniciar_com_a_porta_fechada_nao_envia_nem_inicia()
        {
            using (Bancada bancada = new Bancada())
            using (FormVW380 form = Abrir(bancada))
            {
                // The port is closed first. Start then shows no dialog, the bench receives
                // nothing, and the button keeps the Iniciar text.
                C(form, "BTN_Conction").Clicar();
                var dialogos = Formularios.ResponderDialogos(() => C(form, "BTN_TesteStartStop").Clicar());

                Assert.Empty(dialogos);
                Assert.Empty(bancada.Recebido());
                Assert.Equal(Termos.Iniciar(), T(form, "BTN_TesteStartStop"));
            }
        }

        /// <summary>
        /// Codes are given as ints here. The high-dosing row reads its rotation from
        /// LBL_RotDosBaixa, and the expected text is a suffix of the label.
        /// </summary>
        [Theory]
        [InlineData("BTN_TesteEscorvaBomba", 177, "[AD6:7.5]", "LBL_PressEscBom", "7.5 bar")]
        [InlineData("BTN_TesteInjetor", 165, "[AD40:1.1]", "LBL_CorrInjetor", "1.1")]
        [InlineData("BTN_TesteDesempenho", 178, "[AD6:9.6]", "LBL_PressDesp", "9.6 bar")]
        [InlineData("BTN_TesteDosagemAlta", 179, "[AD39:1270]", "LBL_RotDosBaixa", "1270")]
        [InlineData("BTN_TesteVacuo", 200, "[AD6:-0.6]", "LBL_PressVacuo", "-0.6 bar")]
        [InlineData("BTN_TestePressurizacao", 201, "[AD6:9.5]", "LBL_PressPressurizacao", "9.5 bar")]
        public void Cada_teste_envia_o_seu_codigo_e_mostra_as_leituras_da_bancada(string botao, int codigo, string quadro, string rotulo, string esperado)
        {
            using (Bancada bancada = new Bancada())
            using (FormVW380 form = Abrir(bancada, botao))
            {
                Assert.Equal(codigo, Iniciar(form, bancada));
                bancada.Enviar(quadro);
                Bancada.Esperar(() => T(form, rotulo).EndsWith(esperado));
                Assert.EndsWith(esperado, T(form, rotulo));
            }
        }

        [Fact]
        public void Escorva_move_o_manometro_e_termina_no_FIM_marcando_o_relatorio()
        {
            using (Bancada bancada = new Bancada())
            using (FormVW380 form = Abrir(bancada))
            {
                Iniciar(form, bancada);
                // The frames carry 9.3 bar, 1270 rpm and 2.4 A. Waiting on the current label, fed
                // by the last frame, means all three were applied.
                var dialogos = Terminar(form, bancada, "[AD6:9.3][AD39:1270][AD40:2.4]", "LBL_CorrEscBom", "2.4");

                // The gauge Value takes the AD6 pressure as a float.
                Assert.Equal(9.3f, form.Campo<AGauge>("aGauge1").Value);
                Assert.Contains(dialogos, d => d.StartsWith("TesteAprovadoReprovado"));
                // After FIM the last byte the bench received must be 'y'.
                Assert.Equal((byte)'y', bancada.Recebido().Last());
                Assert.True(form.Campo<GeradorDeRelatorioFeira>("myRelatorio").TesteEscBom);
            }
        }

        /// <summary>
        /// Both ranges are inclusive. 8.55 bar with 1100 rpm and 10.5 bar with 1350 rpm pass. 8.5
        /// bar fails on pressure, and 9.3 bar with 1360 rpm fails on rotation alone.
        /// </summary>
        [Theory]
        [InlineData("[AD6:8.55][AD39:1100]", "1100", true)]
        [InlineData("[AD6:10.5][AD39:1350]", "1350", true)]
        [InlineData("[AD6:8.5][AD39:1200]", "1200", false)]
        [InlineData("[AD6:9.3][AD39:1360]", "1360", false)]
        public void Desempenho_aprova_de_8_55_a_10_5_bar_e_de_1100_a_1350_rpm(string quadros, string rotacao, bool aprovado)
        {
            using (Bancada bancada = new Bancada())
            using (FormVW380 form = Abrir(bancada, "BTN_TesteDesempenho"))
            {
                Iniciar(form, bancada);
                var dialogos = Terminar(form, bancada, quadros, "LBL_RotDesp", rotacao);

                // An approval must show APROVADO with no REPROVADO in the same text, because
                // REPROVADO contains APROVADO as a substring.
                Assert.Contains(dialogos, d => d.Contains(aprovado ? "APROVADO" : "REPROVADO") && !(aprovado && d.Contains("REPROVADO")));
                GeradorDeRelatorioFeira relatorio = form.Campo<GeradorDeRelatorioFeira>("myRelatorio");
                Assert.True(relatorio.TesteDesemp);
                Assert.Equal(aprovado, relatorio.DesempenhoAprovado);
            }
        }

        [Theory]
        [InlineData("225", true)]
        [InlineData("275", true)]
        [InlineData("224", false)]
        [InlineData("276", false)]
        public void Dosagem_conta_acima_de_9_bar_e_no_fim_do_relogio_aprova_de_225_a_275(string volume, bool aprovado)
        {
            using (Bancada bancada = new Bancada())
            using (FormVW380 form = Abrir(bancada, "BTN_TesteDosagemAlta"))
            {
                Iniciar(form, bancada);
                // ClockDosagem is a private TestTimer on the form. A pressure of 9.3 bar, above 9,
                // must set it ticking.
                TestTimer relogio = form.Campo<TestTimer>("ClockDosagem");
                bancada.Enviar("[AD6:9.3]");
                Bancada.Esperar(() => relogio.Ticking);
                Assert.True(relogio.Ticking);

                // TestEndHandler is called directly instead of waiting for the clock to run out.
                // The volume dialog gets the row's value, where 225 and 275 pass while 224 and 276
                // fail.
                var dialogos = Formularios.ResponderDialogos(() => relogio.TestEndHandler(), DialogResult.OK, d =>
                {
                    if (!(d is DialogInsertData)) return;
                    d.Controls.Find("TB_Valor", true)[0].Text = volume;
                    ((Button)d.Controls.Find("BTN_OK", true)[0]).PerformClick();
                });

                Assert.Contains(dialogos, d => d.Contains(aprovado ? "APROVADO" : "REPROVADO") && !(aprovado && d.Contains("REPROVADO")));
                // The verdict must also be stored in the report's DosagemAprovado.
                Assert.Equal(aprovado, form.Campo<GeradorDeRelatorioFeira>("myRelatorio").DosagemAprovado);
                relogio.Abort();
            }
        }

        [Fact]
        public void Dosagem_encerrada_pelo_FIM_avisa_e_nao_julga()
        {
            using (Bancada bancada = new Bancada())
            using (FormVW380 form = Abrir(bancada, "BTN_TesteDosagemAlta"))
            {
                Iniciar(form, bancada);
                // At 8.7 bar the dosing is ended by FIM rather than by its clock. The early-end
                // warning must appear, and no verdict dialog.
                var dialogos = Terminar(form, bancada, "[AD6:8.7]", "LBL_PressDosBaixa", "8.7 bar");

                Assert.Contains(dialogos, d => d.Contains(Termos.TesteEncerradoAntesDeFinalizado()));
                Assert.DoesNotContain(dialogos, d => d.StartsWith("TesteAprovadoReprovado"));
            }
        }

        [Fact]
        public void Sair_de_um_teste_em_curso_e_recusado()
        {
            using (Bancada bancada = new Bancada())
            using (FormVW380 form = Abrir(bancada))
            {
                Iniciar(form, bancada);
                // Choosing another test while one runs shows the finish-first warning. The current
                // test stays BTN_TesteEscorvaBomba and the button keeps Finalizar.
                var dialogos = Formularios.ResponderDialogos(() => C(form, "BTN_TesteInjetor").Clicar());

                Assert.Contains(dialogos, d => d.Contains(Termos.AvisoEncerreTesteSair()));
                Assert.Equal("BTN_TesteEscorvaBomba", form.Campo<string>("TesteAtual"));
                Assert.Equal(Termos.Finalizar(), T(form, "BTN_TesteStartStop"));
            }
        }

        [Fact]
        public void Valvula_PRV_julga_pelo_nome_que_o_formulario_define()
        {
            using (Bancada bancada = new Bancada())
            using (FormVW380 form = Abrir(bancada, "BTN_NovoTeste"))
            {
                Iniciar(form, bancada);
                // The PRV test is reached through BTN_NovoTeste. With 13.0 bar and 3700 rpm the
                // verdict must be APROVADO with no REPROVADO.
                var dialogos = Terminar(form, bancada, "[AD6:13.0][AD39:3700]", "LBL_RotacaoPRV", "3700");

                Assert.Contains(dialogos, d => d.Contains("APROVADO") && !d.Contains("REPROVADO"));
            }
        }

        [Fact]
        public void Identificacao_separa_os_campos_por_barra_e_mostra_o_quinto_em_hexadecimal()
        {
            using (Bancada bancada = new Bancada())
            using (FormVW380 form = Abrir(bancada, "BTN_TesteIdentif"))
            {
                Iniciar(form, bancada);
                // The fields are split on the bar. The first shows after the hardware caption and
                // the seventh after the control-unit software caption. The fifth holds the raw
                // bytes 0x0A and 0xFF, shown as hex digits 0AFF after the calibration caption.
                bancada.Enviar("[AD94:ECU1|SW2|SUP3|2020|\x0A\xFF|VIN6|HW7]");
                Bancada.Esperar(() => T(form, "LBL_HWAssyNum").EndsWith("HW7"));

                Assert.Equal(Termos.NumeroHardware() + "ECU1", T(form, "LBL_ECUNum"));
                Assert.Equal(Termos.NumDeCalibracao() + "0AFF", T(form, "LBL_HWSerialNum"));
                Assert.Equal(Termos.SoftwareUniControle() + "HW7", T(form, "LBL_HWAssyNum"));
            }
        }

        [Fact]
        public void Falhas_chegam_sem_iniciar_e_a_repetida_nao_duplica()
        {
            using (Bancada bancada = new Bancada())
            using (FormVW380 form = Abrir(bancada, "BTN_TesteFalhas"))
            {
                DataGridView grade = (DataGridView)C(form, "dataGridFalhas");
                // Start stays disabled for the faults test, yet AD38 frames still fill the grid.
                Assert.False(C(form, "BTN_TesteStartStop").Enabled);

                // The same fault is sent twice and then a new one. Id fields 1A|2B|3C join into
                // 1A2B3C in column 1, and status 72 reads Ativa in column 2.
                bancada.Enviar("[AD38:1A|2B|3C|72|50-1500]");
                Bancada.Esperar(() => grade.Rows.Count > 0);
                bancada.Enviar("[AD38:1A|2B|3C|72|50-1500]");
                bancada.Enviar("[AD38:01|02|03|8|0-900]");
                // The repeat was sent before the new fault, so once a second row appears it has
                // been handled. Exactly two rows then shows it added none.
                Bancada.Esperar(() => grade.Rows.Count > 1);

                Assert.Equal(2, grade.Rows.Count);
                Assert.Equal("1A2B3C", grade[1, 0].Value);
                Assert.Equal(Termos.Ativa(), grade[2, 0].Value);
                Assert.Equal(Termos.ComFalhas(), T(form, "lblFalhas"));
            }
        }

        [Fact]
        public void Apagar_falhas_so_envia_durante_um_teste()
        {
            using (Bancada bancada = new Bancada())
            using (FormVW380 form = Abrir(bancada))
            {
                // With no test running the click sends nothing. During a test it sends '*'.
                C(form, "BTN_ApagarFalhas").Clicar();
                Assert.Empty(bancada.Recebido());

                Iniciar(form, bancada);
                C(form, "BTN_ApagarFalhas").Clicar();
                Assert.Equal((byte)'*', bancada.Recebido().Last());
            }
        }

        [Fact]
        public void Instrucoes_abrem_as_do_teste_escolhido()
        {
            using (Bancada bancada = new Bancada())
            using (FormVW380 form = Abrir(bancada, "BTN_TesteDesempenho"))
            {
                // Single requires exactly one FormTesteInfo dialog for the chosen test.
                var dialogos = Formularios.ResponderDialogos(() => C(form, "BTN_Info").Clicar());
                Assert.Single(dialogos, d => d.StartsWith("FormTesteInfo"));
            }
        }

        [Fact]
        public void Relatorio_leva_os_dados_do_cliente_e_o_desempenho_ao_pdf()
        {
            using (Bancada bancada = new Bancada())
            using (FormVW380 form = Abrir(bancada, "BTN_TesteDesempenho"))
            {
                string caminho = RelatorioTests.RelatorioGerado(() =>
                {
                    // The first report click opens FormCadastroCliente, filled here with the
                    // customer and the order. Then the performance test runs and a second click
                    // produces the PDF.
                    Formularios.ResponderDialogos(() => C(form, "BTN_Ger_Relatorio").Clicar(), DialogResult.OK, f =>
                    {
                        if (!(f is FormCadastroCliente)) return;
                        f.Controls.Find("TB_NomeCliente", true).Single().Text = "Transportes Silva";
                        f.Controls.Find("TB_Ordem", true).Single().Text = "OS380";
                    });
                    Iniciar(form, bancada);
                    Terminar(form, bancada, "[AD6:9.3][AD39:1270]", "LBL_RotDesp", "1270");
                    Formularios.ResponderDialogos(() => C(form, "BTN_Ger_Relatorio").Clicar());
                });

                // The file name starts with RelatorioPumpConection_, then the order OS380 and &.
                Assert.StartsWith("RelatorioPumpConection_OS380&", Path.GetFileName(caminho));
                string texto = RelatorioTests.TextoDoPdf(caminho);
                Assert.Contains("Transportes Silva", texto);
                Assert.Contains("VW xx.380", texto);
                Assert.Contains("Aprovado", texto);
                // Once the PDF exists, the report button is back at its IniciarRelatorio text.
                Assert.Equal(Termos.IniciarRelatorio(), T(form, "BTN_Ger_Relatorio"));
            }
        }

        [Fact]
        public void Sair_pergunta_e_com_a_porta_aberta_fecha_com_OK()
        {
            using (Bancada bancada = new Bancada())
            using (FormVW380 form = Abrir(bancada))
            {
                // Answering No to the exit question keeps the form open. Answering Yes disposes it
                // and leaves its DialogResult at OK.
                var dialogos = Formularios.ResponderDialogos(() => C(form, "BTN_Exit").Clicar(), DialogResult.No);
                Assert.Contains(dialogos, d => d.Contains(Termos.AvisoDesejaSair()));
                Assert.False(form.IsDisposed);

                Formularios.ResponderDialogos(() => C(form, "BTN_Exit").Clicar(), DialogResult.Yes);
                Assert.True(form.IsDisposed);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }
    }
}
