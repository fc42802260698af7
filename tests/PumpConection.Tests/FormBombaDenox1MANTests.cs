/*
 * Tests for the FormBombaDenox1MAN form that skip the serial port. Each test opens and shows a
 * fresh form. Testar clicks a test button, which picks the command character and the parser, then
 * hands an array of already split frames (no leading '[') to the delegate stored in
 * DelegadoDeTeste. Calling that delegate again without another click stands for a later batch of
 * received data. The assertions read labels, gauges, charts, timers and private fields by name.
 * The last test calls the GeradorDeRelatorio approval rules directly, without a form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace PumpConection.Tests
{
    /// <summary>
    /// The Denox 1.1 MAN jobs: the test button picks the command and the parser, the bench frames
    /// (as the receive path splits them) reach the form's labels, gauges and charts.
    /// </summary>
    public class FormBombaDenox1MANTests
    {
        /// <summary>
        /// Runs once before any test in the class and sets the language to PTBR, so the text the
        /// form builds and the Traducao.Termos values the assertions compare against use the same
        /// language.
        /// </summary>
        static FormBombaDenox1MANTests()
        {
            Properties.Settings.Default["Language"] = "PTBR";
        }

        /// <summary>
        /// The form must be shown because a WinForms control reports Visible as true only when its
        /// parents are visible too, and the panel checks depend on that.
        /// </summary>
        static FormBombaDenox1MAN Abrir()
        {
            var form = new FormBombaDenox1MAN();
            form.Show();
            return form;
        }

        /// <summary>
        /// Reads the form member named nome as T, whether it is a control or a plain field such as
        /// MsgTesteAtual or areInTest.
        /// </summary>
        static T C<T>(Form form, string nome) => form.Campo<T>(nome);

        /// <summary>
        /// Clicks the test button and passes the frames to the parser it chose, as
        /// Comunicacao_Delegada does after a split at '['.
        /// </summary>
        static void Testar(Form form, string botao, params string[] quadros)
        {
            // The click comes first because it selects the test, setting MsgTesteAtual and the
            // parser that DelegadoDeTeste points to.
            C<Button>(form, botao).Clicar();
            form.Definir("areInTest", true);
            // The string array is wrapped in an object[]; passed bare to DynamicInvoke's params
            // object[], it would be taken as the argument list itself, one argument per frame.
            form.Campo<Delegate>("DelegadoDeTeste").DynamicInvoke(new object[] { quadros });
        }

        static string Texto(Form form, string nome) => C<Control>(form, nome).Text;

        [Fact]
        public void Identificacao_mostra_os_dados_lidos_da_unidade()
        {
            using (var form = Abrir())
            {
                // AD42 fills the ECU id, AD35 fills the first VIN and AD57 the software line, and
                // the identification panel is shown.
                Testar(form, "BTN_TesteIdentif", "AD42:ECU-77]", "AD35:WMA06XZZ]", "AD57:SW-3.1]");

                Assert.Equal('P', C<char>(form, "MsgTesteAtual"));
                Assert.Equal("ID: ECU-77", Texto(form, "LBL_IDECU"));
                Assert.Equal(Traducao.Termos.VIM1() + ": WMA06XZZ", Texto(form, "LBL_VIN1"));
                Assert.EndsWith("SW-3.1", Texto(form, "LBL_Hard"));
                Assert.True(C<Panel>(form, "PNL_TesteIdentificacao").Visible);
            }
        }

        [Fact]
        public void Falhas_apaga_e_mostra_o_texto_da_unidade_traduzido()
        {
            using (var form = Abrir())
            {
                // Before the unit finishes, its raw text "Aguarde" is shown as the translated wait
                // term.
                Testar(form, "BTN_TesteFalhas", "AD38:Aguarde]");
                Assert.Equal(Traducao.Termos.Aguarde(), Texto(form, "LBL_Falha"));

                // A second batch with no click simulates the unit's next reply, and "Memória
                // apagada" is replaced by its translated term.
                form.Campo<Delegate>("DelegadoDeTeste").DynamicInvoke(new object[] { new[] { "AD38:Memória apagada]" } });

                Assert.Equal('*', C<char>(form, "MsgTesteAtual"));
                Assert.Equal(Traducao.Termos.MemoriaApagada(), Texto(form, "LBL_Falha"));
                Assert.True(C<Panel>(form, "PNL_TesteFalhas").Visible);
            }
        }

        [Fact]
        public void Sensores_mostra_bateria_catalisador_e_arla()
        {
            using (var form = Abrir())
            {
                // The last frame, AD51 with "x", is not a number, so the battery label must still
                // end in 24.6 from the first frame.
                Testar(form, "BTN_TesteSensores", "AD51:24.6]", "AD8:312]", "AD41:21.5]", "AD51:x]");

                Assert.Equal('c', C<char>(form, "MsgTesteAtual"));
                Assert.EndsWith("(V): 24.6", Texto(form, "LBL_TensaoBateria"));
                Assert.EndsWith("(°C): 312", Texto(form, "LBL_TempCata"));
                Assert.EndsWith("(°C): 21.5", Texto(form, "LBL_Temp_ARLA"));
            }
        }

        [Fact]
        public void Circuito_de_ar_julga_so_o_passo_de_80_e_aceita_o_minimo()
        {
            using (var form = Abrir())
            {
                // At the 40 step (AD49:40) the pre verdict is still the wait term, because only
                // the 80 step is judged.
                Testar(form, "BTN_TesteCircAr", "AD49:40]", "AD47:4.0]", "AD40:1.2]");
                Assert.Equal(Traducao.Termos.Aguarde(), Texto(form, "LBL_OkNOkPre"));

                // The 80 step sends 7.0 on AD47, judged Ok (the accepted minimum, going by the
                // test name), and 3.9 on AD48, judged Não OK.
                form.Campo<Delegate>("DelegadoDeTeste").DynamicInvoke(new object[] { new[] { "AD49:80]", "AD47:7.0]", "AD48:3.9]" } });

                Assert.Equal('$', C<char>(form, "MsgTesteAtual"));
                Assert.Equal("Ok", Texto(form, "LBL_OkNOkPre"));
                Assert.Equal(Color.DarkGreen, C<Label>(form, "LBL_OkNOkPre").BackColor);
                Assert.Equal(Traducao.Termos.NaoOK(), Texto(form, "LBL_OkNOkPos"));
                Assert.Equal(Color.Red, C<Label>(form, "LBL_OkNOkPos").BackColor);
                Assert.Equal(3, C<Chart>(form, "CHART_CircAr").Series.Count);
                var testes = form.Campo<TestesDenox11MAN>("testes");
                // The 4.0 from the 40 step and the 7.0 from the 80 step are stored in separate
                // series.
                Assert.Equal(new[] { 4.0f }, testes.CircAr40Pre());
                Assert.Equal(new[] { 7.0f }, testes.CircAr80Pre());
            }
        }

        [Fact]
        public void Escorva_do_sistema_mostra_rotacao_e_corrente()
        {
            using (var form = Abrir())
            {
                Testar(form, "BTN_TesteEscorvaSistema", "AD39:2.4]", "AD40:1.1]");

                Assert.Equal('@', C<char>(form, "MsgTesteAtual"));
                Assert.EndsWith(": 2.4", Texto(form, "LBL_RotEscSis"));
                Assert.EndsWith("(A): 1.1", Texto(form, "LBL_CorrEscSis"));
                Assert.Equal(2, C<Chart>(form, "CHART_EscSist").Series.Count);
            }
        }

        [Fact]
        public void Escorva_da_bomba_mostra_a_pressao_no_manometro()
        {
            using (var form = Abrir())
            {
                // AD6 drives both the pressure gauge and the label, which adds " bar" to the
                // value.
                Testar(form, "BTN_TesteEscorvaBomba", "AD6:4.5]", "AD39:3.0]", "AD40:1.4]");

                Assert.Equal('!', C<char>(form, "MsgTesteAtual"));
                Assert.Equal(4.5f, C<AGauge>(form, "GGE_PressEscBomb").Value);
                Assert.Equal(Traducao.Termos.Pressão() + ": 4.5 bar", Texto(form, "LBL_PressEscBom"));
                Assert.Equal(3, C<Chart>(form, "CHART_EscBomba").Series.Count);
            }
        }

        [Fact]
        public void Desempenho_mostra_a_diferenca_entre_pressao_inicial_e_final()
        {
            using (var form = Abrir())
            {
                // The difference is taken between AD60 and AD61: 4.5 - 3.27 = 1.23; the AD6
                // reading of 5.2 does not enter it.
                Testar(form, "BTN_TesteDesempenho", "AD6:5.2]", "AD60:4.5]", "AD61:3.27]");

                Assert.Equal('#', C<char>(form, "MsgTesteAtual"));
                Assert.Equal(Traducao.Termos.PressaoDiferenca() + " 1.23 bar", Texto(form, "LBL_DesPressMedia"));
                // The performance clock is running and the final pressure 3.27 is kept in
                // testes.FinPress.
                Assert.True(form.Campo<TestTimer>("ClockDesempenho").Ticking);
                Assert.Equal(3.27f, form.Campo<TestesDenox11MAN>("testes").FinPress);
            }
        }

        [Fact]
        public void Dosagem_conta_o_tempo_so_depois_da_primeira_leitura_do_injetor()
        {
            using (var form = Abrir())
            {
                // With only a pressure frame, the dosing clock stays stopped.
                Testar(form, "BTN_TesteDosagemAlta", "AD6:5.0]");
                Assert.False(form.Campo<TestTimer>("ClockDosagem").Ticking);

                // The first injector reading (AD55, 30%) is what starts the dosing clock.
                form.Campo<Delegate>("DelegadoDeTeste").DynamicInvoke(new object[] { new[] { "AD55:30]", "AD6:5.1]" } });

                Assert.Equal('&', C<char>(form, "MsgTesteAtual"));
                Assert.EndsWith("(%): 30", Texto(form, "LBL_InjDosAlta"));
                Assert.True(form.Campo<TestTimer>("ClockDosagem").Ticking);
            }
        }

        [Fact]
        public void Drenagem_mostra_a_valvula_de_purga()
        {
            using (var form = Abrir())
            {
                Testar(form, "BTN_TesteDrenagem", "AD56:55]", "AD6:2.2]");

                Assert.Equal('%', C<char>(form, "MsgTesteAtual"));
                Assert.EndsWith("(%): 55", Texto(form, "LBL_ValvPurgaDren"));
                Assert.Equal(2.2f, C<AGauge>(form, "GGE_PressDren").Value);
            }
        }

        [Fact]
        public void Calibracao_de_pressao_usa_o_painel_da_escorva_da_bomba()
        {
            using (var form = Abrir())
            {
                // The click opens a dialog; preparar sets its teste field to "Pressao" so that
                // pressure calibration is the choice.
                Formularios.ResponderDialogos(() => C<Button>(form, "BTN_TesteCalibracao").Clicar(),
                    preparar: f => f.Definir("teste", "Pressao"));

                Assert.Equal('1', C<char>(form, "MsgTesteAtual"));
                // Pressure calibration reuses the pump priming panel, with its title changed to
                // the engine calibration term.
                Assert.Equal(Traducao.Termos.CalibracaoMotor(), Texto(form, "LBL_TitleEscBomba"));
                Assert.True(C<Panel>(form, "PNL_TesteEscorvaBomba").Visible);
                Assert.Equal(Color.Yellow, C<Button>(form, "BTN_TesteCalibracao").BackColor);
            }
        }

        [Fact]
        public void Instrucoes_abrem_o_texto_do_teste_escolhido()
        {
            using (var form = Abrir())
            {
                C<Button>(form, "BTN_TesteSensores").Clicar();
                // The info dialog opened is the FormTesteInfo one, for the test chosen just before
                // (sensors).
                var dialogos = Formularios.ResponderDialogos(() => C<Button>(form, "BTN_Info").Clicar());

                Assert.Single(dialogos);
                Assert.StartsWith("FormTesteInfo", dialogos[0]);
            }
        }

        [Fact]
        public void Durante_um_teste_outro_teste_nao_e_escolhido_e_iniciar_sem_porta_nada_faz()
        {
            using (var form = Abrir())
            {
                // With no port open, Start changes nothing: the button still reads Iniciar and no
                // test is running.
                C<Button>(form, "BTN_TesteStartStop").Clicar();
                Assert.Equal(Traducao.Termos.Iniciar(), Texto(form, "BTN_TesteStartStop"));
                Assert.False(C<bool>(form, "areInTest"));

                form.Definir("areInTest", true);
                // While areInTest is true, choosing another test only shows the warning, and
                // TesteAtual keeps the identification test the form starts with.
                var dialogos = Formularios.ResponderDialogos(() => C<Button>(form, "BTN_TesteSensores").Clicar());

                Assert.Contains(dialogos, d => d.Contains(Traducao.Termos.AvisoEncerreTesteSair()));
                Assert.Equal("BTN_TesteIdentif", C<string>(form, "TesteAtual"));
            }
        }

        [Fact]
        public void Conectar_a_uma_porta_inexistente_avisa_e_fica_desconectado()
        {
            using (var form = Abrir())
            {
                // The list button must fill the combo first; a path that does not exist is then
                // added and selected so the connection attempt fails.
                C<Button>(form, "BTN_SerialList").Clicar();
                var lista = C<ComboBox>(form, "CBx_SerialList");
                Assert.True(lista.Items.Count > 0);
                lista.Items.Add("/dev/ttyNAOEXISTE");
                lista.SelectedItem = "/dev/ttyNAOEXISTE";

                var dialogos = Formularios.ResponderDialogos(() => C<Button>(form, "BTN_Conction").Clicar());

                Assert.Contains(dialogos, d => d.Contains(Traducao.Termos.ErroAbrirPorta()));
                Assert.Equal(Traducao.Termos.SemComunicacao(), Texto(form, "LBL_ConecStatus"));
                Assert.Equal(Traducao.Termos.Conectar(), Texto(form, "BTN_Conction"));
            }
        }

        [Fact]
        public void Sair_pergunta_e_fecha_a_janela()
        {
            // No using block here, because answering Yes disposes the form; answering No must
            // leave it open.
            var form = Abrir();
            Formularios.ResponderDialogos(() => C<Button>(form, "BTN_Exit").Clicar(), DialogResult.No);
            Assert.False(form.IsDisposed);

            var dialogos = Formularios.ResponderDialogos(() => C<Button>(form, "BTN_Exit").Clicar(), DialogResult.Yes);

            Assert.Contains(dialogos, d => d.Contains(Traducao.Termos.AvisoDesejaSair()));
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void Relatorio_leva_o_cliente_e_os_testes_iniciados()
        {
            using (var form = Abrir())
            {
                var botao = C<Button>(form, "BTN_Ger_Relatorio");
                // The first click on the report button opens the client form, where preparar fills
                // the name and order number.
                Formularios.ResponderDialogos(() => botao.Clicar(), preparar: f =>
                {
                    if (f is FormCadastroCliente)
                    {
                        f.Campo<TextBox>("TB_NomeCliente").Text = "Frota Oliveira";
                        f.Campo<TextBox>("TB_Ordem").Text = "OS811";
                    }
                });
                C<Button>(form, "BTN_TesteDesempenho").Clicar();
                // The performance test is marked as started and given a final difference of 1.7,
                // above the 1.6 limit shown in the last test, so the report must list it as
                // approved.
                form.Chamar("TesteIniciado");
                form.Campo<GeradorDeRelatorio>("myRelatorio").DesempenhoMAN(0, 0, 0, 1.7f);

                // The second click on the same button generates the PDF; RelatorioGerado returns
                // its path, and the button text goes back to the start-report term.
                string caminho = RelatorioTests.RelatorioGerado(() => Formularios.ResponderDialogos(() => botao.Clicar()));

                string texto = RelatorioTests.TextoDoPdf(caminho);
                Assert.Contains("Frota Oliveira", texto);
                Assert.Contains("Denox 1.1 MAN", texto);
                Assert.Contains("Aprovado", texto.Split('\n').First(l => l.Contains(Traducao.Termos.Desempenho())));
                Assert.Equal(Traducao.Termos.IniciarRelatorio(), botao.Text);
            }
        }

        [Fact]
        public void Regras_de_aprovacao_MAN()
        {
            var relatorio = new GeradorDeRelatorio();
            float[] vazio = new float[0];

            // CircArMAN reads its fourth and eighth arrays here: {1,7,8} with {0,3.19,3.8} passes,
            // {7.5,8.1} with {3.5} fails, and all empty fails.
            Assert.True(relatorio.CircArMAN(vazio, vazio, vazio, new[] { 1f, 7f, 8f }, vazio, vazio, vazio, new[] { 0f, 3.19f, 3.8f }));
            Assert.False(relatorio.CircArMAN(vazio, vazio, vazio, new[] { 7.5f, 8.1f }, vazio, vazio, vazio, new[] { 3.5f }));
            Assert.False(relatorio.CircArMAN(vazio, vazio, vazio, vazio, vazio, vazio, vazio, vazio));
            // Performance passes at 1.6 and fails at 1.59, so the limit itself is accepted.
            Assert.True(relatorio.DesempenhoMAN(0, 0, 0, 1.6f));
            Assert.False(relatorio.DesempenhoMAN(0, 0, 0, 1.59f));
            // Dosing passes at 170 and fails at both 144 and 195.5, so the range is bounded above
            // and below.
            Assert.True(relatorio.DosagemMAN(0, 0, 0, 170));
            Assert.False(relatorio.DosagemMAN(0, 0, 0, 195.5f));
            Assert.False(relatorio.DosagemMAN(0, 0, 0, 144));
        }
    }
}
