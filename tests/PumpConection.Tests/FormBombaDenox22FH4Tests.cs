/*
 * Drives FormBombaDenox22FH4 against a Bancada. Each test shows the form, connects it, picks a job
 * with its button and presses Start, then checks the command byte the bench received. The bench
 * then sends frames such as "[AD6:7.5]", and the test waits until the named label ends with the
 * expected reading. Formularios.ResponderDialogos answers the dialogs a click opens and returns
 * their texts, so verdicts like APROVADO can be asserted; a preparar callback can fill or click
 * inside chosen dialogs. The last fact checks the approval limits of GeradorDeRelatorio directly,
 * with no form.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static PumpConection.Traducao;

namespace PumpConection.Tests
{
    /// <summary>
    /// FormBombaDenox22FH4 with TestesDenox22FH4: each job chosen with its button and started on
    /// the bench, the bench's frames read back on the form's labels, the verdicts shown at FIM.
    /// </summary>
    public class FormBombaDenox22FH4Tests
    {
        /// <summary>
        /// PTBR is set for the class before any test creates a form, so the Portuguese texts
        /// asserted below, such as "Teste finalizado", are the ones the form shows.
        /// </summary>
        static FormBombaDenox22FH4Tests()
        {
            Properties.Settings.Default["Language"] = "PTBR";
        }

        /// <summary>
        /// Used for labels and also for the Start/Stop button, whose text reads Iniciar again once
        /// a test has ended.
        /// </summary>
        static string Texto(Form form, string controle) => form.Campo<Control>(controle).Text;

        /// <summary>
        /// Connects to the bench, picks the test with its button (preparar answers the dialogs it
        /// opens) and presses Start; returns the command the bench received.
        /// </summary>
        static byte Iniciar(FormBombaDenox22FH4 form, Bancada bancada, string botao, Action<Form> preparar = null)
        {
            // The form is shown before connecting, and the job button is clicked before Start,
            // because each job sends its own start code on the same Start button.
            form.Show();
            bancada.Conectar(form);
            Formularios.ResponderDialogos(() => form.Campo<Button>(botao).Clicar(), preparar: preparar);
            Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_TesteStartStop").Clicar());
            // Only the last received byte is returned, so any earlier bytes do not disturb the
            // comparison with the job's code.
            return bancada.Recebido().Last();
        }

        /// <summary>
        /// The bench sends FIM; returns the dialogs the end of the test opened.
        /// </summary>
        static System.Collections.Generic.List<string> Finalizar(FormBombaDenox22FH4 form, Bancada bancada, Action<Form> preparar = null)
        {
            // Dialogs raised while FIM is handled get OK unless preparar handles them. The wait
            // for Iniciar keeps the call open until the form has left the test, so the end-of-test
            // dialogs are captured in the returned list.
            return Formularios.ResponderDialogos(() =>
            {
                bancada.Enviar("FIM");
                Bancada.Esperar(() => Texto(form, "BTN_TesteStartStop") == Termos.Iniciar());
            }, DialogResult.OK, preparar);
        }

        /// <summary>
        /// Controls.Find with true searches the whole control tree of the dialog; indexing [0]
        /// throws IndexOutOfRangeException if no control has that name.
        /// </summary>
        static void Clicar(Form dialogo, string botao) => ((Button)dialogo.Controls.Find(botao, true)[0]).PerformClick();

        /// <summary>
        /// Each row holds the job button, the char the bench must receive, the frame the bench then
        /// sends, the label that shows it and the text that label must end with. Some labels append
        /// " bar" and others show the bare number.
        /// </summary>
        [Theory]
        [InlineData("BTN_TesteEscorvaBomba", 's', "[AD6:7.5]", "LBL_PressEscBom", "7.5 bar")]
        [InlineData("BTN_TesteDesempenho", 'g', "[AD6:7.5]", "LBL_PressDesp", "7.5 bar")]
        [InlineData("BTN_TesteDosagemBaixa", 'k', "[AD60:9.5]", "LBL_PressIniciDosBaixa", "9.5")]
        [InlineData("BTN_TesteDrenagem", 'd', "[AD40:2.2]", "LBL_CorrDren", "2.2")]
        [InlineData("BTN_TesteInjetor", 'h', "[AD40:1.1]", "LBL_CorrInjetor", "1.1")]
        [InlineData("BTN_TesteCircAr", 'i', "[AD40:0.85]", "LBL_CorrCircAr", "0.85")]
        public void Cada_teste_envia_o_seu_codigo_e_mostra_as_leituras_da_bancada(string botao, char codigo, string quadro, string rotulo, string esperado)
        {
            using (Bancada bancada = new Bancada())
            using (FormBombaDenox22FH4 form = new FormBombaDenox22FH4())
            {
                // (byte)codigo is the char's ASCII code, e.g. 's' gives 115, which is what Iniciar
                // returns as the last received byte.
                Assert.Equal((byte)codigo, Iniciar(form, bancada, botao));
                bancada.Enviar(quadro);
                // The label changes only after the form handles the frame, so the test polls
                // before asserting.
                Bancada.Esperar(() => Texto(form, rotulo).EndsWith(esperado));
                Assert.EndsWith(esperado, Texto(form, rotulo));
            }
        }

        /// <summary>
        /// Rotation 28 must be judged compatible and 29 not. The verdict only appears at FIM; until
        /// then the label shows the neutral ResultadoDoMotor text.
        /// </summary>
        [Theory]
        [InlineData("28", true)]
        [InlineData("29", false)]
        public void Identificacao_envia_o_byte_193_e_julga_a_rotacao_no_FIM(string rotacao, bool compativel)
        {
            using (Bancada bancada = new Bancada())
            using (FormBombaDenox22FH4 form = new FormBombaDenox22FH4())
            {
                Assert.Equal(193, Iniciar(form, bancada, "BTN_TesteIdentificacao"));
                // Both readings go in one write: pressure as AD6 and the rotation under test as
                // AD39.
                bancada.Enviar("[AD6:6.5][AD39:" + rotacao + "]");
                Bancada.Esperar(() => Texto(form, "lblPressaoIdentificacao").EndsWith("6.5 bar"));
                Assert.Equal(Termos.ResultadoDoMotor(), Texto(form, "lblResultadoMotor"));

                var dialogos = Finalizar(form, bancada);

                Assert.Equal(compativel ? Termos.MotorCompativel() : Termos.MotorNaoCompativel(), Texto(form, "lblResultadoMotor"));
                Assert.Contains(dialogos, d => d.Contains("Teste finalizado"));
            }
        }

        /// <summary>
        /// 8.2 bar is above the 8 bar limit in Regras_de_aprovacao_FH4, so the form ends the test
        /// without FIM; the wait for Iniciar marks that end.
        /// </summary>
        [Fact]
        public void Desempenho_termina_sozinho_aos_8_bar_e_aprova()
        {
            using (Bancada bancada = new Bancada())
            using (FormBombaDenox22FH4 form = new FormBombaDenox22FH4())
            {
                Iniciar(form, bancada, "BTN_TesteDesempenho");
                var dialogos = Formularios.ResponderDialogos(() =>
                {
                    bancada.Enviar("[AD6:8.2]");
                    Bancada.Esperar(() => Texto(form, "BTN_TesteStartStop") == Termos.Iniciar());
                });

                // Iniciar already read the start code 'g', so the bench now holds only what the
                // form sent when it stopped the test: four 'y' bytes.
                Assert.Equal("yyyy", Encoding.ASCII.GetString(bancada.Recebido()));
                Assert.Contains(dialogos, d => d.Contains("APROVADO"));
                // The approval is also recorded on the form's report generator, not only shown in
                // a dialog.
                Assert.True(form.Campo<GeradorDeRelatorio>("myRelatorio").TesteDesemp);
            }
        }

        [Fact]
        public void Variacao_de_pressao_calcula_a_queda_e_aprova_no_FIM()
        {
            using (Bancada bancada = new Bancada())
            using (FormBombaDenox22FH4 form = new FormBombaDenox22FH4())
            {
                Iniciar(form, bancada, "BTN_TesteDosagemBaixa");
                bancada.Enviar("[AD6:9.0][AD60:9.5][AD61:9.0]");
                // 5.26 is the percentage drop from the AD60 start value to the AD61 final value:
                // (9.5 − 9.0) / 9.5 × 100 ≈ 5.263, shown with two decimals.
                Bancada.Esperar(() => Texto(form, "LBL_PressDifDosBaixa").EndsWith("5.26"));

                var dialogos = Finalizar(form, bancada);

                Assert.Equal(Termos.PressaoDiferenca() + " (%): 5.26", Texto(form, "LBL_PressDifDosBaixa"));
                Assert.Contains(dialogos, d => d.Contains(Termos.AvisoAbrirRetorno()));
                Assert.Contains(dialogos, d => d.Contains("APROVADO"));
            }
        }

        /// <summary>
        /// A quantity of 300 passes for Inj 970 and fails for Inj 911, in line with the limits in
        /// Regras_de_aprovacao_FH4. Cancelling the injector choice gives REPROVADO.
        /// </summary>
        [Theory]
        [InlineData("BTN_Opcao2", "APROVADO")]
        [InlineData("BTN_Opcao1", "REPROVADO")]
        [InlineData("BTN_Cancelar", "REPROVADO")]
        public void Dosagem_FH4_pede_o_injetor_e_o_volume_no_FIM(string injetor, string veredito)
        {
            using (Bancada bancada = new Bancada())
            using (FormBombaDenox22FH4 form = new FormBombaDenox22FH4())
            {
                Iniciar(form, bancada, "BTN_TesteDrenagem");
                bancada.Enviar("[AD6:9.0]");
                // AD6 9.0 is shown as "9 bar", with no trailing decimal.
                Bancada.Esperar(() => Texto(form, "lbl").EndsWith("9 bar"));

                var dialogos = Finalizar(form, bancada, d =>
                {
                    // The callback sees every dialog. The injector picker gets the chosen button,
                    // and the quantity dialog gets 300 and OK. Any other dialog is left to the OK
                    // answer Finalizar passes.
                    if (d is FormEscolhaCalibracao) Clicar(d, injetor);
                    if (!(d is DialogInsertData)) return;
                    d.Controls.Find("TB_Valor", true)[0].Text = "300";
                    Clicar(d, "BTN_OK");
                });

                Assert.Contains(dialogos, d => d.Contains(Termos.EscolhaInjetor()));
                // The choice dialog's text lists both injectors as "Inj 911 | Inj 970".
                Assert.Contains(dialogos, d => d.Contains("Inj 911 | Inj 970"));
                // The verdict is looked for only in the TesteAprovadoReprovado dialog, as a word
                // surrounded by spaces.
                Assert.Contains(dialogos, d => d.StartsWith("TesteAprovadoReprovado") && d.Contains(" " + veredito + " "));
            }
        }

        /// <summary>
        /// Calibration opens a choice dialog that preparar answers. Opcao1 must send '=' and show
        /// current on LBL_CorrCircAr; Opcao2 must send '1' and show pressure on LBL_PressEscBom.
        /// </summary>
        [Theory]
        [InlineData("BTN_Opcao1", '=', "[AD40:0.7]", "LBL_CorrCircAr", "0.7")]
        [InlineData("BTN_Opcao2", '1', "[AD6:4.2]", "LBL_PressEscBom", "4.2 bar")]
        public void Calibracao_escolhe_motor_ou_pressao_e_mostra_as_leituras(string opcao, char codigo, string quadro, string rotulo, string esperado)
        {
            using (Bancada bancada = new Bancada())
            using (FormBombaDenox22FH4 form = new FormBombaDenox22FH4())
            {
                Assert.Equal((byte)codigo, Iniciar(form, bancada, "BTN_TesteCalibracao", d => Clicar(d, opcao)));
                bancada.Enviar(quadro);
                Bancada.Esperar(() => Texto(form, rotulo).EndsWith(esperado));

                Assert.EndsWith(esperado, Texto(form, rotulo));
                // The label's parent panel must be visible, so the chosen calibration also decides
                // which panel is shown.
                Assert.True(form.Campo<Control>(rotulo).Parent.Visible);
            }
        }

        [Theory]
        [InlineData("BTN_TesteInjetor")]
        [InlineData("BTN_TesteEscorvaBomba")]
        public void Finalizar_durante_o_teste_para_a_bancada(string botao)
        {
            using (Bancada bancada = new Bancada())
            using (FormBombaDenox22FH4 form = new FormBombaDenox22FH4())
            {
                Iniciar(form, bancada, botao);

                // A second press of Start/Stop while running ends the test from the form side,
                // with no FIM from the bench.
                var dialogos = Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_TesteStartStop").Clicar());

                // The stop is a single "y", the start code having been consumed by Iniciar.
                Assert.Equal("y", Encoding.ASCII.GetString(bancada.Recebido()));
                Assert.Equal(Termos.Iniciar(), Texto(form, "BTN_TesteStartStop"));
                Assert.Contains(dialogos, d => d.Contains("Teste finalizado"));
            }
        }

        [Fact]
        public void Conectar_de_novo_deixa_um_so_tratador_de_recepcao()
        {
            using (Bancada bancada = new Bancada())
            using (FormBombaDenox22FH4 form = new FormBombaDenox22FH4())
            {
                form.Show();
                bancada.Conectar(form);
                // Disconnecting must drop the status back to SemComunicacao before the second
                // connection.
                form.Campo<Button>("BTN_Conction").Clicar();
                Assert.Equal(Termos.SemComunicacao(), Texto(form, "LBL_ConecStatus"));
                bancada.Conectar(form);

                Assert.Equal(Termos.ConectadoManualmente(), Texto(form, "LBL_ConecStatus"));
                var porta = form.Campo<SerialPort>("SerialComPort");
                // After reconnecting, the port's DataReceived delegate must hold exactly one
                // handler; a second one would have every frame handled twice.
                Assert.Single(porta.Campo<Delegate>("DataReceived").GetInvocationList());
            }
        }

        [Fact]
        public void Lista_de_portas_seleciona_a_primeira()
        {
            using (FormBombaDenox22FH4 form = new FormBombaDenox22FH4())
            {
                // The list must hold at least one entry and select the first. The Denox22 tests
                // show a "<--->" placeholder when the machine has no ports.
                form.Campo<Button>("BTN_SerialList").Clicar();

                ComboBox lista = form.Campo<ComboBox>("CBx_SerialList");
                Assert.NotEmpty(lista.Items);
                Assert.Equal(0, lista.SelectedIndex);
            }
        }

        [Fact]
        public void Iniciar_sem_porta_nada_faz_e_trocar_de_teste_durante_um_teste_avisa()
        {
            using (FormBombaDenox22FH4 form = new FormBombaDenox22FH4())
            {
                // With no open port Start does nothing: areInTest stays false and the button keeps
                // its Iniciar text.
                form.Campo<Button>("BTN_TesteStartStop").Clicar();
                Assert.False(form.Campo<bool>("areInTest"));
                Assert.Equal(Termos.Iniciar(), Texto(form, "BTN_TesteStartStop"));

                // areInTest is forced true to stand for a running test without a bench. Picking
                // another job then only warns, and TesteAtual keeps BTN_TesteEscorvaBomba.
                form.Definir("areInTest", true);
                var dialogos = Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_TesteInjetor").Clicar());

                Assert.Contains(dialogos, d => d.Contains(Termos.AvisoEncerreTesteSair()));
                Assert.Equal("BTN_TesteEscorvaBomba", form.Campo<string>("TesteAtual"));
            }
        }

        [Fact]
        public void Instrucoes_mostram_o_texto_do_teste_escolhido()
        {
            using (FormBombaDenox22FH4 form = new FormBombaDenox22FH4())
            {
                form.Campo<Button>("BTN_TesteInjetor").Clicar();

                var dialogos = Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_Info").Clicar());

                // Exactly one dialog opens, the FormTesteInfo window for the selected job.
                Assert.Single(dialogos);
                Assert.StartsWith("FormTesteInfo", dialogos[0]);
            }
        }

        [Fact]
        public void Relatorio_leva_o_cliente_e_o_veredito_do_desempenho()
        {
            using (FormBombaDenox22FH4 form = new FormBombaDenox22FH4())
            {
                Button botao = form.Campo<Button>("BTN_Ger_Relatorio");
                // The first click opens the client form, filled here, and starts collecting
                // results for the report.
                Formularios.ResponderDialogos(() => botao.Clicar(), preparar: f =>
                {
                    if (!(f is FormCadastroCliente)) return;
                    f.Campo<TextBox>("TB_NomeCliente").Text = "Frota Moura";
                    f.Campo<TextBox>("TB_Ordem").Text = "OS922";
                });
                form.Campo<Button>("BTN_TesteDesempenho").Clicar();
                // TesteIniciado is called directly instead of pressing Start with a bench, then a
                // performance of 8.1 (≥ 8, approved) is recorded.
                form.Chamar("TesteIniciado");
                form.Campo<GeradorDeRelatorio>("myRelatorio").DesempenhoDenox22FH4(8.1f);

                // The second click writes the PDF whose path RelatorioGerado returns.
                string caminho = RelatorioTests.RelatorioGerado(() => Formularios.ResponderDialogos(() => botao.Clicar()));

                string texto = RelatorioTests.TextoDoPdf(caminho);
                Assert.Contains("Frota Moura", texto);
                Assert.Contains("Denox 2.2 FH4", texto);
                Assert.Contains("Aprovado", texto.Split('\n').First(l => l.Contains(Termos.Desempenho())));
                // After the PDF is written, the button goes back to its IniciarRelatorio text.
                Assert.Equal(Termos.IniciarRelatorio(), botao.Text);
            }
        }

        [Fact]
        public void Sair_pergunta_e_fecha_a_janela()
        {
            // No using block here, because closing and disposing the form is what the test checks.
            FormBombaDenox22FH4 form = new FormBombaDenox22FH4();
            form.Show();
            // Answering No to the exit question keeps the form alive.
            Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_Exit").Clicar(), DialogResult.No);
            Assert.False(form.IsDisposed);

            var dialogos = Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_Exit").Clicar(), DialogResult.Yes);

            Assert.Contains(dialogos, d => d.Contains(Termos.AvisoDesejaSair()));
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void Regras_de_aprovacao_FH4()
        {
            GeradorDeRelatorio relatorio = new GeradorDeRelatorio();

            // Boundaries checked directly. Performance passes at 8 and fails at 7.99.
            // VarPressDenox22 passes with 3 and 10, and fails when the fourth argument is 10.1 or
            // the third is 2.9. FH4 dosing passes 220 and fails 242 for Inj 911, and passes 329
            // and fails 270 for Inj 970.
            Assert.True(relatorio.DesempenhoDenox22FH4(8f));
            Assert.False(relatorio.DesempenhoDenox22FH4(7.99f));
            Assert.True(relatorio.VarPressDenox22(0, 0, 3f, 10f));
            Assert.False(relatorio.VarPressDenox22(0, 0, 3f, 10.1f));
            Assert.False(relatorio.VarPressDenox22(0, 0, 2.9f, 0f));
            Assert.True(relatorio.DosagemFH4Denox22(0, 220, "Inj 911"));
            Assert.False(relatorio.DosagemFH4Denox22(0, 242, "Inj 911"));
            Assert.True(relatorio.DosagemFH4Denox22(0, 329, "Inj 970"));
            Assert.False(relatorio.DosagemFH4Denox22(0, 270, "Inj 970"));
        }
    }
}
