/*
 * Exercises the Ixrano Super pump form against a Bancada. The form is shown so its injector choice
 * runs, the bench is connected, and each test is selected (answering any option dialog) and
 * started, after which bench frames must reach the labels. Ending a test through Terminar or
 * Start/Stop gives the verdict dialogs, which grade pressure, rotation and the per-injector dosing
 * quantities. The other tests cover the fault grid, clearing faults, refusals while a test runs,
 * the PDF report and leaving the form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static PumpConection.Traducao;

namespace PumpConection.Tests
{
    public class FormBombaIxranoSuperTests
    {
        static FormBombaIxranoSuperTests()
        {
            // Set before any form is built, so literal texts and Termos both come out in
            // Portuguese.
            Properties.Settings.Default["Language"] = "PTBR";
        }

        /// <summary>
        /// Searches nested containers too. A missing name throws on [0], because Find then returns
        /// an empty array.
        /// </summary>
        static Control C(Form form, string nome) => form.Controls.Find(nome, true)[0];

        /// <summary>
        /// Runs acao answering its dialogs: the button opcao where a choice dialog has it, OK
        /// elsewhere.
        /// </summary>
        static List<string> Escolher(Action acao, string opcao) =>
            Formularios.ResponderDialogos(acao, DialogResult.OK, f =>
            {
                // Because Find searches the whole dialog tree, the option button may sit inside a
                // panel. Dialogs without it, or every dialog when opcao is null, get only the
                // default OK.
                Control[] botao = opcao == null ? new Control[0] : f.Controls.Find(opcao, true);
                if (botao.Length > 0) ((Button)botao[0]).PerformClick();
            });

        /// <summary>
        /// Shows the form as the pump menu does; its Shown handler asks for the injector (1409439)
        /// with FormEscolhaInjetores.
        /// </summary>
        static FormBombaIxranoSuper Abrir(Bancada bancada = null)
        {
            FormBombaIxranoSuper form = new FormBombaIxranoSuper();
            Escolher(() =>
            {
                form.Show();
                // Show raises Shown, whose injector dialog is answered with BTN_1409439. Waiting
                // for a non-empty TipoInjetor ensures the choice has landed before the form is
                // used.
                Bancada.Esperar(() => form.Campo<string>("TipoInjetor") != "");
            }, "BTN_1409439");
            // The form is connected only when a bench is passed, so tests that need a closed port
            // call Abrir() alone.
            bancada?.Conectar(form);
            return form;
        }

        /// <summary>
        /// Selects a test with its button (answering its dialogs with opcao) and presses Start;
        /// returns the command the bench received.
        /// </summary>
        static byte Iniciar(FormBombaIxranoSuper form, Bancada bancada, string botao, string opcao = null)
        {
            // The test button may raise an option dialog, which is answered with opcao. Start's
            // dialogs get OK.
            Escolher(() => C(form, botao).Clicar(), opcao);
            Formularios.ResponderDialogos(() => C(form, "BTN_TesteStartStop").Clicar());
            // Last() throws if Start sent nothing, so a missing command fails the test here.
            return bancada.Recebido().Last();
        }

        /// <summary>
        /// Each row gives the test button, the option in its dialog (null when none), the command
        /// byte expected on Start, one frame, and the label whose text must end with the value. The
        /// injector and dosing tests send a different byte for each option.
        /// </summary>
        [Theory]
        [InlineData("BTN_TesteEscorvaBomba", null, 185, "[AD6:9.3]", "LBL_PressEscBom", "9.3 bar")]
        [InlineData("BTN_TesteInjetor", "BTN_Opcao1", 186, "[AD40:1.1]", "LBL_CorrInjetor", "1.1")]
        [InlineData("BTN_TesteInjetor", "BTN_Opcao2", 187, "[AD40:0.85]", "LBL_CorrInjetor", "0.85")]
        [InlineData("BTN_TesteDesempenho", null, 188, "[AD39:1300]", "LBL_RotDesp", "1300")]
        [InlineData("BTN_TesteDosagemAlta", "BTN_Op1", 192, "[AD6:9.2]", "LBL_PressDosBaixa", "9.2 bar")]
        [InlineData("BTN_TesteDosagemAlta", "BTN_Op2", 189, "[AD40:2.4]", "LBL_CorrDosBaixa", "2.4")]
        [InlineData("BTN_TesteDosagemAlta", "BTN_Op3", 190, "[AD39:1270]", "LBL_RotDosBaixa", "1270")]
        [InlineData("BTN_NovoTeste", null, 0xA9, "[AD6:13.1]", "LBL_PressaoValvPRV", "13.1 bar")]
        public void Cada_teste_envia_o_seu_codigo_e_mostra_as_leituras_da_bancada(string botao, string opcao, int codigo, string quadro, string rotulo, string esperado)
        {
            using (Bancada bancada = new Bancada())
            using (FormBombaIxranoSuper form = Abrir(bancada))
            {
                Assert.Equal(codigo, Iniciar(form, bancada, botao, opcao));
                bancada.Enviar(quadro);
                // Waiting on the label covers the delay between sending a frame and the form
                // showing it.
                Bancada.Esperar(() => C(form, rotulo).Text.EndsWith(esperado));
                Assert.EndsWith(esperado, C(form, rotulo).Text);
                // The reading label must also be visible, not only filled.
                Assert.True(C(form, rotulo).Visible);
            }
        }

        /// <summary>
        /// 9.0 bar with 1300 rpm passes. 9.6 is over 9.5 bar and 1200 is under 1250 rpm, so each of
        /// these fails on its own.
        /// </summary>
        [Theory]
        [InlineData("[AD6:9.0][AD39:1300]", true)]
        [InlineData("[AD6:9.6][AD39:1300]", false)]
        [InlineData("[AD6:9.0][AD39:1200]", false)]
        public void Desempenho_aprova_no_FIM_de_8_5_a_9_5_bar_e_1250_a_1450_rpm(string quadros, bool aprovado)
        {
            using (Bancada bancada = new Bancada())
            using (FormBombaIxranoSuper form = Abrir(bancada))
            {
                Iniciar(form, bancada, "BTN_TesteDesempenho");
                bancada.Enviar(quadros);
                // Waits until the rotation has been stored before ending, so the verdict sees the
                // frame.
                Bancada.Esperar(() => form.Campo<object>("testes").Campo<float>("Rotacao") > 0);
                var dialogos = bancada.Terminar(form);

                Assert.Contains(dialogos, d => d.Contains(aprovado ? "APROVADO" : "REPROVADO"));
                // Ending sends 'y' to the bench and flags the performance test in the report.
                Assert.Equal((byte)'y', bancada.Recebido().Last());
                Assert.True(form.Campo<GeradorDeRelatorioFeira>("myRelatorio").TesteDesemp);
            }
        }

        /// <summary>
        /// Op1 asks only for injector 1, Op2 only for injector 2, and Op3 for both. Each answered
        /// quantity must lie in 58.9–71.5, so 80 fails, 65 with 50 fails on the 50, and 60 with 71
        /// passes.
        /// </summary>
        [Theory]
        [InlineData("BTN_Op1", "65", "", 1, true)]
        [InlineData("BTN_Op2", "", "80", 1, false)]
        [InlineData("BTN_Op3", "65", "50", 2, false)]
        [InlineData("BTN_Op3", "60", "71", 2, true)]
        public void Dosagem_pede_os_injetores_da_variante_e_aprova_de_58_9_a_71_5(string opcao, string injetor1, string injetor2, int perguntas, bool aprovado)
        {
            using (Bancada bancada = new Bancada())
            using (FormBombaIxranoSuper form = Abrir(bancada))
            {
                Iniciar(form, bancada, "BTN_TesteDosagemAlta", opcao);
                var dialogos = Formularios.ResponderDialogos(() => C(form, "BTN_TesteStartStop").Clicar(), DialogResult.OK, d =>
                {
                    if (!(d is DialogInsertData)) return;
                    // A parameter label ending in "1" is injector 1. Any other ending gets
                    // injector2's value.
                    d.Controls.Find("TB_Valor", true)[0].Text = d.Controls.Find("LBL_Parametro", true)[0].Text.EndsWith("1") ? injetor1 : injetor2;
                    ((Button)d.Controls.Find("BTN_OK", true)[0]).PerformClick();
                });

                Assert.Equal(perguntas, dialogos.Count(d => d.StartsWith("DialogInsertData")));
                Assert.Contains(dialogos, d => d.Contains(aprovado ? "APROVADO" : "REPROVADO"));
            }
        }

        [Fact]
        public void Instrucoes_da_dosagem_escolhem_o_video_pela_variante()
        {
            using (FormBombaIxranoSuper form = Abrir())
            {
                // Choosing Op2 for dosing decides the video key the info form receives in
                // special_parameter.
                Escolher(() => C(form, "BTN_TesteDosagemAlta").Clicar(), "BTN_Op2");
                string video = null;
                Formularios.ResponderDialogos(() => C(form, "BTN_Info").Clicar(), DialogResult.OK, f =>
                {
                    if (f is FormTesteInfo) video = f.Campo<string>("special_parameter");
                });

                Assert.Equal("SCANIASUPERDOSAGVIDEO_1", video);
            }
        }

        [Fact]
        public void Falhas_da_bancada_entram_uma_vez_na_lista_e_Sem_Falhas_a_limpa()
        {
            using (FormBombaIxranoSuper form = Abrir())
            {
                object testes = form.Campo<object>("testes");
                DataGridView grade = (DataGridView)C(form, "dataGridFalhas");

                // The cast keeps the string[] as the single argument of Falhas, instead of being
                // spread as an argument list. Sending the same frame twice must still leave one
                // row.
                testes.Chamar("Falhas", (object)new[] { "AD38:1A|2B|3C|72|5 - 2]" });
                testes.Chamar("Falhas", (object)new[] { "AD38:1A|2B|3C|72|5 - 2]" });
                Assert.Equal(1, grade.Rows.Count);
                // Column 1 joins the first three pipe-separated fields, 1A, 2B and 3C, without
                // separators. Column 2 shows Ativa for this frame.
                Assert.Equal("1A2B3C", grade[1, 0].Value);
                Assert.Equal(Termos.Ativa(), grade[2, 0].Value);

                // The "Sem Falhas" text empties the grid.
                form.UpdateFalhas("Sem Falhas");
                Assert.Equal(0, grade.Rows.Count);
            }
        }

        [Fact]
        public void Apagar_falhas_envia_o_comando_so_durante_um_teste()
        {
            using (Bancada bancada = new Bancada())
            using (FormBombaIxranoSuper form = Abrir(bancada))
            {
                C(form, "BTN_ApagarFalhas").Clicar();
                // With no test running, clearing faults sends nothing.
                Assert.Empty(bancada.Recebido());

                Iniciar(form, bancada, "BTN_TesteEscorvaBomba");
                C(form, "BTN_ApagarFalhas").Clicar();
                // This relies on Recebido returning only what arrived since the previous read,
                // since Iniciar's read already took the start command. The clear command is the
                // single byte '*'.
                Assert.Equal(new[] { (byte)'*' }, bancada.Recebido());
            }
        }

        [Fact]
        public void Iniciar_com_a_porta_fechada_nada_envia_e_trocar_de_teste_durante_um_e_recusado()
        {
            using (Bancada bancada = new Bancada())
            using (FormBombaIxranoSuper form = Abrir())
            {
                // The bench is not connected yet, so Start finds the port closed and leaves the
                // form idle.
                Formularios.ResponderDialogos(() => C(form, "BTN_TesteStartStop").Clicar());
                Assert.Equal(Termos.Iniciar(), C(form, "BTN_TesteStartStop").Text);
                Assert.False(form.Campo<bool>("areInTest"));

                bancada.Conectar(form);
                Iniciar(form, bancada, "BTN_TesteEscorvaBomba");
                // After a real start, choosing another test is refused with a warning. The priming
                // panel stays visible and the performance panel stays hidden.
                var dialogos = Formularios.ResponderDialogos(() => C(form, "BTN_TesteDesempenho").Clicar());
                Assert.Contains(dialogos, d => d.Contains(Termos.AvisoEncerreTesteSair()));
                Assert.True(C(form, "PNL_TesteEscorvaBomba").Visible);
                Assert.False(C(form, "PNL_TesteDesempenho").Visible);
            }
        }

        [Fact]
        public void Relatorio_leva_os_dados_do_cliente_ao_pdf()
        {
            using (FormBombaIxranoSuper form = Abrir())
            {
                // Both clicks run inside RelatorioGerado so the PDF written by the second one can
                // be found. The first opens client data and turns the button into Finalizar.
                string caminho = RelatorioTests.RelatorioGerado(() =>
                {
                    Formularios.ResponderDialogos(() => C(form, "BTN_Ger_Relatorio").Clicar(), DialogResult.OK, f =>
                    {
                        if (!(f is FormCadastroCliente)) return;
                        f.Controls.Find("TB_NomeCliente", true).Single().Text = "Transportes Silva";
                        f.Controls.Find("TB_Ordem", true).Single().Text = "OS1515";
                    });
                    Assert.Equal(Termos.FinalizarRelatorio(), C(form, "BTN_Ger_Relatorio").Text);
                    Formularios.ResponderDialogos(() => C(form, "BTN_Ger_Relatorio").Clicar());
                });

                Assert.StartsWith("RelatorioPumpConection_OS1515&", Path.GetFileName(caminho));
                string texto = RelatorioTests.TextoDoPdf(caminho);
                Assert.Contains("Transportes Silva", texto);
                // The pump name is also written into the PDF.
                Assert.Contains("Ixrano Super", texto);
                Assert.Equal(Termos.IniciarRelatorio(), C(form, "BTN_Ger_Relatorio").Text);
            }
        }

        [Fact]
        public void Sair_pergunta_e_so_fecha_com_sim()
        {
            using (FormBombaIxranoSuper form = Abrir())
            {
                // No keeps the form alive. Yes disposes it, so the using block's Dispose then
                // meets an already disposed form.
                var dialogos = Formularios.ResponderDialogos(() => C(form, "BTN_Exit").Clicar(), DialogResult.No);
                Assert.Contains(dialogos, d => d.Contains(Termos.AvisoDesejaSair()));
                Assert.False(form.IsDisposed);

                Formularios.ResponderDialogos(() => C(form, "BTN_Exit").Clicar(), DialogResult.Yes);
                Assert.True(form.IsDisposed);
            }
        }
    }
}
