/*
 * Drives the Denox 5.1 pump form mostly without a bench. A test is chosen by clicking its button,
 * and bench frames go straight to the form's test delegate. Labels, gauges, timers and named
 * fields are then read back off the form. The two dosing-clock tests use a Bancada instead, which
 * exchanges bytes with the form, so the start command and the stop byte 'y' can be checked.
 * Grading is probed on GeradorDeRelatorio with boundary values, and the report test writes a PDF
 * and searches its text.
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
    /// FormBombaDenox51 (Denox 5.1): each test is picked with its button, the bench's frames go to
    /// the test handler split on '[' as Comunicacao_Delegada splits them, and the readings are read
    /// off the form.
    /// </summary>
    public class FormBombaDenox51Tests
    {
        /// <summary>
        /// Runs once before the class's first test. Every expected label and dialog text below is
        /// Portuguese, so the language must be set before any form is built.
        /// </summary>
        static FormBombaDenox51Tests()
        {
            Properties.Settings.Default["Language"] = "PTBR";
        }

        /// <summary>
        /// Builds a form with no port open. When botao is given, clicking it selects that test, so
        /// the panel and command char change before any frame arrives. With null, the form keeps
        /// its initial test, which the assertions show is priming, with command '7'.
        /// </summary>
        static FormBombaDenox51 Abrir(string botao = null)
        {
            FormBombaDenox51 form = new FormBombaDenox51();
            if (botao != null)
                form.Campo<Button>(botao).Clicar();
            return form;
        }

        /// <summary>
        /// Splitting "[AD6:5.61][AD27:5.48]" on '[' gives "", "AD6:5.61]" and "AD27:5.48]".
        /// RemoveEmptyEntries drops the leading empty piece, and each piece keeps its closing
        /// bracket, as the handler receives it from the port.
        /// </summary>
        static void Receber(FormBombaDenox51 form, string quadros)
        {
            string[] pedacos = quadros.Split(new[] { '[' }, StringSplitOptions.RemoveEmptyEntries);
            // The array is wrapped in an object[] so DynamicInvoke takes it as the handler's
            // single argument. Passed bare, the string[] would be read as the argument list
            // itself, and each piece would become a separate argument.
            form.Campo<Delegate>("DelegadoDeTeste").DynamicInvoke(new object[] { pedacos });
        }

        static string Texto(FormBombaDenox51 form, string controle) => form.Campo<Control>(controle).Text;

        /// <summary>
        /// The active test screen is whatever panel PNLSwapper holds in PNLTesteAtual, so its name
        /// tells which test is showing.
        /// </summary>
        static string PainelAtual(FormBombaDenox51 form) => form.Campo<object>("PNLSwapper").Campo<Panel>("PNLTesteAtual").Name;

        /// <summary>
        /// True while the named TestTimer runs. Used to see whether a reading or AD:ON has started
        /// a clock.
        /// </summary>
        static bool Contando(FormBombaDenox51 form, string relogio) => form.Campo<TestTimer>(relogio).Ticking;

        [Fact]
        public void Escorva_mostra_pressao_estimada_e_real_corrente_e_grafico()
        {
            using (FormBombaDenox51 form = Abrir())
            {
                // No button was clicked, so these frames reach the initial priming test. The
                // values are routed as follows: AD6 goes to the estimated-pressure gauge and
                // label, AD27 to the real-pressure pair, and AD40 to the current. AD39 is sent,
                // but nothing here checks it.
                Receber(form, "[AD6:5.61][AD27:5.48][AD40:1.79][AD39:1979]");

                Assert.Equal('7', form.Campo<char>("MsgTesteAtual"));
                Assert.Equal("Pressão estimada: 5.61 bar", Texto(form, "LBL_PressEscBom"));
                Assert.Equal(5.61f, form.Campo<AGauge>("GGE_PressEscBomb").Value);
                Assert.Equal("Pressão real: 5.48 bar", Texto(form, "LBL_PressEscBomReal"));
                Assert.Equal(5.48f, form.Campo<AGauge>("GGE_PressaoEscBomReal").Value);
                Assert.Equal("Corrente (A): 1.79", Texto(form, "LBL_CorrEscBom"));
                // After one frame set, the priming chart is expected to hold two series.
                Assert.Equal(2, form.Campo<Chart>("CHART_EscBomba").Series.Count);
            }
        }

        [Fact]
        public void Desempenho_abre_o_seu_painel_e_guarda_a_pressao_que_a_nota_usa()
        {
            using (FormBombaDenox51 form = Abrir("BTN_TesteDesempenho"))
            {
                Receber(form, "[AD6:5.56][AD27:5.51][AD40:1.67]");

                Assert.Equal("PNL_TesteDesempenho", PainelAtual(form));
                // The performance panel is checked for its exact position and size, not only for
                // being the current panel.
                Assert.Equal(new Rectangle(257, 73, 999, 509), form.Campo<Panel>("PNL_TesteDesempenho").Bounds);
                Assert.Equal('8', form.Campo<char>("MsgTesteAtual"));
                Assert.Equal("Pressão estimada: 5.56 bar", Texto(form, "LBL_PressDesp"));
                Assert.Equal("Pressão real: 5.51 bar", Texto(form, "LBL_PressDesepReal"));
                Assert.Equal("Corrente (A): 1.67", Texto(form, "LBL_CorrDesp"));
                // PressaoARLA keeps the real pressure from AD27 (5.51), not the estimated AD6
                // (5.56). According to the test name, this stored value is the one the grade uses.
                Assert.Equal(5.51f, form.Campo<object>("testes").Campo<float>("PressaoARLA"));
            }
        }

        /// <summary>
        /// The lower bound is inclusive and the upper exclusive: 4.89 fails, 4.9 passes, 59.9
        /// passes and 60 fails.
        /// </summary>
        [Theory]
        [InlineData(4.89f, false)]
        [InlineData(4.9f, true)]
        [InlineData(59.9f, true)]
        [InlineData(60f, false)]
        public void Desempenho_aprova_de_4_9_ate_abaixo_de_60_bar(float pressao, bool aprovado)
        {
            Assert.Equal(aprovado, new GeradorDeRelatorio().DesempenhoDenox51(pressao));
        }

        [Theory]
        [InlineData(22f, false)]
        [InlineData(22.5f, true)]
        [InlineData(27.5f, true)]
        [InlineData(28f, false)]
        public void Dosagem_aprova_de_22_5_a_27_5(float quantidade, bool aprovado)
        {
            // The first argument is held at 5.5, so only the quantity decides. 22.5 and 27.5 both
            // pass, so both ends are inclusive, while 22 and 28 fall outside.
            Assert.Equal(aprovado, new GeradorDeRelatorio().DosagemDenox51(5.5f, quantidade));
        }

        [Fact]
        public void Variacao_de_pressao_conta_o_tempo_e_mostra_a_queda_em_porcento()
        {
            using (FormBombaDenox51 form = Abrir("BTN_TesteDosagemBaixa"))
            {
                // Once the frame set carrying AD60 (initial pressure 5.6) is handled,
                // ClockVariacao must be running. AD61 then supplies the final pressure.
                Receber(form, "[AD6:5.5][AD40:1.8][AD60:5.6]");
                Assert.True(Contando(form, "ClockVariacao"));
                Receber(form, "[AD61:5.4]");

                Assert.Equal('0', form.Campo<char>("MsgTesteAtual"));
                Assert.Equal("Pressão estimada: 5.5 bar", Texto(form, "LBL_PressDosBaixa"));
                Assert.Equal("Pressão Inicial: 5.6", Texto(form, "LBL_PressIniciDosBaixa"));
                Assert.Equal("Pressão Final: 5.4", Texto(form, "LBL_PressFinalDosBaixa"));
                // The percentage is the drop relative to the initial pressure: (5.6 − 5.4) / 5.6 ×
                // 100 = 3.571…, shown with two decimals.
                Assert.Equal("Diferença de pressão (%): 3.57", Texto(form, "LBL_PressDifDosBaixa"));
            }
        }

        [Fact]
        public void Dosagem_inicia_o_relogio_com_AD_ON_e_no_fim_dele_para_a_bancada_e_pede_a_quantidade()
        {
            using (Bancada bancada = new Bancada())
            using (FormBombaDenox51 form = new FormBombaDenox51())
            {
                // Starting the high dosing test must send '0' to the bench. ResponderDialogos
                // answers any dialog raised along the way.
                Formularios.ResponderDialogos(() => Assert.Equal((byte)'0', bancada.IniciarTeste(form, "BTN_TesteDosagemAlta")));
                // Cutting the dosing clock to 5 ms lets its end arrive while the test is still
                // waiting, instead of after its normal interval.
                form.Campo<TestTimer>("ClockDosagem").MsInterval = 5;
                bancada.Enviar("[AD6:5.54][AD27:5.5][AD40:1.8]");
                Bancada.Esperar(() => Texto(form, "LBL_CorrDosAlta") == "Corrente (A): 1.8");
                // Readings alone leave the dosing clock stopped. Only the AD:ON frame sent next
                // starts it.
                Assert.False(Contando(form, "ClockDosagem"));
                bancada.Enviar("[AD:ON]");

                byte[] parada = new byte[0];
                // Polls until the clock has run out and the form has written to the bench. The
                // last byte, 'y', is what the form sends when the clock ends.
                Bancada.Esperar(() => (parada = bancada.Recebido()).Length > 0);
                Assert.Equal((byte)'y', parada.Last());
                Assert.Equal("Denox51Dosagem", form.Campo<string>("InfoAtual"));
                Assert.Equal("Pressão estimada: 5.54 bar", Texto(form, "LBL_PressDosAlta"));
                Assert.Equal("Pressão real: 5.5 bar", Texto(form, "LBL_PressDosAltaReal"));

                // Pressing Start/Stop now ends the test and asks for the quantity through
                // DialogInsertData. 25 lies inside 22.5–27.5, so the verdict dialog says APROVADO
                // and the report flags the dosing test.
                var dialogos = Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_TesteStartStop").Clicar(), DialogResult.OK, d =>
                {
                    if (!(d is DialogInsertData)) return;
                    d.Controls.Find("TB_Valor", true)[0].Text = "25";
                    ((Button)d.Controls.Find("BTN_OK", true)[0]).PerformClick();
                });
                Assert.Contains(dialogos, d => d.StartsWith("DialogInsertData"));
                Assert.Contains(dialogos, d => d.Contains("APROVADO"));
                Assert.True(form.Campo<GeradorDeRelatorio>("myRelatorio").TesteDosagem);
            }
        }

        [Fact]
        public void Dosagem_finalizada_antes_do_fim_do_relogio_nao_para_o_teste_seguinte()
        {
            using (Bancada bancada = new Bancada())
            using (FormBombaDenox51 form = new FormBombaDenox51())
            {
                Formularios.ResponderDialogos(() => bancada.IniciarTeste(form, "BTN_TesteDosagemAlta"));
                // 50 ms leaves time to end the test by hand while the dosing clock is still
                // counting.
                form.Campo<TestTimer>("ClockDosagem").MsInterval = 50;
                bancada.Enviar("[AD:ON]");
                Bancada.Esperar(() => Contando(form, "ClockDosagem"));
                Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_TesteStartStop").Clicar(), DialogResult.OK, d =>
                {
                    if (d is DialogInsertData) d.Controls.Find("TB_Valor", true)[0].Text = "25";
                });
                // Ending by hand before the clock runs out still sends the stop byte 'y'.
                Assert.Equal((byte)'y', bancada.Recebido().Last());

                // The next test's start stops the dosing clock; its end call must not send the
                // stop bytes to the test now running.
                Assert.Equal((byte)'7', bancada.IniciarTeste(form, "BTN_TesteEscorvaBomba"));
                Assert.Empty(bancada.Recebido());
            }
        }

        [Fact]
        public void Injetor_mostra_a_corrente()
        {
            using (FormBombaDenox51 form = Abrir("BTN_TesteInjetor"))
            {
                // The injector test shows only the current from AD40, with command '9'.
                Receber(form, "[AD40:0.94]");

                Assert.Equal("PNL_TesteInjetor", PainelAtual(form));
                Assert.Equal('9', form.Campo<char>("MsgTesteAtual"));
                Assert.Equal("Corrente (A): 0.94", Texto(form, "LBL_CorrInjetor"));
            }
        }

        [Fact]
        public void Sensores_mostram_bateria_temperatura_e_nivel()
        {
            using (FormBombaDenox51 form = Abrir("BTN_TesteCircAr"))
            {
                // Five readings arrive in one frame set, each going to its own label: AD51
                // battery, AD11 ARLA temperature, AD100 level in mm, AD10 level in litres and
                // AD101 level in percent.
                Receber(form, "[AD51:24.08][AD11:23.1][AD100:214][AD10:38.3][AD101:71.6]");

                // BTN_TesteCircAr opens the sensor panel with command ';'.
                Assert.Equal("PNL_TesteSensor", PainelAtual(form));
                Assert.Equal(';', form.Campo<char>("MsgTesteAtual"));
                Assert.Equal("Tensão da Bateria: 24.08", Texto(form, "LBL_TensaoBateria"));
                Assert.Equal("Temp. ARLA: 23.1", Texto(form, "LBL_TempCata"));
                Assert.Equal("Nível ARLA (mm): 214", Texto(form, "LBL_ARLAmm"));
                // The label names do not follow their contents: LBL_TempTanque holds the litre
                // level and LBL_Temp_ARLA the percentage, whose text has no space after the colon.
                Assert.Equal("Nível ARLA (L): 38.3", Texto(form, "LBL_TempTanque"));
                Assert.Equal("Nível ARLA (%):71.6", Texto(form, "LBL_Temp_ARLA"));
            }
        }

        [Fact]
        public void Falhas_mostram_a_linha_AD38_e_o_inicio_vira_apagar_falhas()
        {
            using (FormBombaDenox51 form = Abrir("BTN_TesteFalhas"))
            {
                Receber(form, "[AD38:Valvula de ar]");

                Assert.Equal("PNL_TesteFalhas", PainelAtual(form));
                Assert.Equal('<', form.Campo<char>("MsgTesteAtual"));
                // In the faults test, the start button's text becomes the clear-faults term
                // instead of Iniciar.
                Assert.Equal(Traducao.Termos.ApagarFalhas(), Texto(form, "BTN_TesteStartStop"));
                // The fault line is shown exactly as the split piece arrived, so it still ends
                // with the closing bracket.
                Assert.Equal("AD38:Valvula de ar]", Texto(form, "LBL_Falha"));
            }
        }

        [Fact]
        public void Drenagem_mostra_a_pressao_e_conta_o_tempo_a_partir_de_5_bar()
        {
            using (FormBombaDenox51 form = Abrir("BTN_TesteDrenagem"))
            {
                // 4.2 bar stays below the 5 bar named in the test name and leaves ClockDosagemFH4
                // stopped. 8.95 bar then starts it.
                Receber(form, "[AD6:4.2]");
                Assert.False(Contando(form, "ClockDosagemFH4"));
                Receber(form, "[AD6:8.95][AD40:2.25]");

                Assert.True(Contando(form, "ClockDosagemFH4"));
                Assert.Equal('d', form.Campo<char>("MsgTesteAtual"));
                Assert.Equal("Pressão: 8.95 bar", Texto(form, "LBL_PressDren"));
                Assert.Equal("Corrente (A): 2.25", Texto(form, "LBL_CorrDren"));
            }
        }

        [Theory]
        [InlineData("BTN_Opcao1", "PNL_TesteCircAr", '=', "LBL_CorrCircAr")]
        [InlineData("BTN_Opcao2", "PNL_TesteEscorvaBomba", '1', "LBL_CorrEscBom")]
        public void Calibracao_do_motor_ou_da_pressao_mostra_a_corrente(string opcao, string painel, char comando, string corrente)
        {
            using (FormBombaDenox51 form = Abrir("BTN_TesteDesempenho"))
            {
                // The calibration button raises a choice dialog, and the callback clicks the
                // chosen option. Option 1 leads to the air-circuit panel with '=' and option 2 to
                // the priming panel with '1'.
                Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_TesteCalibracao").Clicar(),
                    preparar: f => ((Button)f.Controls[opcao]).PerformClick());
                Receber(form, "[AD40:1.02]");

                Assert.Equal(painel, PainelAtual(form));
                Assert.Equal(comando, form.Campo<char>("MsgTesteAtual"));
                Assert.Equal("Corrente (A): 1.02", Texto(form, corrente));
            }
        }

        [Fact]
        public void Identificacao_escondida_envia_o_seu_proprio_codigo()
        {
            using (FormBombaDenox51 form = Abrir("BTN_TesteIdentif"))
            {
                // After its click, the identification button stays hidden and disabled, while the
                // command char becomes the identification one.
                Assert.False(form.Campo<Button>("BTN_TesteIdentif").Visible);
                Assert.False(form.Campo<Button>("BTN_TesteIdentif").Enabled);
                Assert.Equal(MsgsTeste.MsgDenox51Identificacao, form.Campo<char>("MsgTesteAtual"));
            }
        }

        [Fact]
        public void Erros_porta_fechada_troca_durante_teste_e_porta_que_nao_abre()
        {
            using (FormBombaDenox51 form = Abrir())
            {
                // With no port open, Start changes nothing: areInTest stays false and the button
                // still reads Iniciar.
                form.Campo<Button>("BTN_TesteStartStop").Clicar();
                Assert.False(form.Campo<bool>("areInTest"));
                Assert.Equal(Traducao.Termos.Iniciar(), Texto(form, "BTN_TesteStartStop"));

                // areInTest is set directly to fake a running test. Switching tests must then be
                // refused with a warning, and the current test must stay priming. The flag is
                // cleared again so the port steps below run with no test in progress.
                form.Definir("areInTest", true);
                var avisos = Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_TesteDesempenho").Clicar());
                Assert.Contains(avisos, a => a.Contains(Traducao.Termos.AvisoEncerreTesteSair()));
                Assert.Equal("BTN_TesteEscorvaBomba", form.Campo<string>("TesteAtual"));
                form.Definir("areInTest", false);

                // Refreshing the port list selects its first entry.
                form.Campo<Button>("BTN_SerialList").Clicar();
                Assert.Equal(0, form.Campo<ComboBox>("CBx_SerialList").SelectedIndex);
                // A port name that does not exist makes opening fail. An error dialog appears and
                // the button still offers Conectar.
                form.Campo<ComboBox>("CBx_SerialList").Text = "/dev/ttyUSB_nao_existe";
                avisos = Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_Conction").Clicar());
                Assert.Contains(avisos, a => a.Contains(Traducao.Termos.ErroAbrirPorta()));
                Assert.Equal(Traducao.Termos.Conectar(), Texto(form, "BTN_Conction"));
            }
        }

        [Fact]
        public void Instrucoes_mostram_o_texto_do_teste()
        {
            using (FormBombaDenox51 form = Abrir("BTN_TesteInjetor"))
            {
                var dialogos = Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_Info").Clicar());

                // The substring "njetor" matches the instruction text whether the word starts with
                // a capital or not.
                Assert.Contains(dialogos, d => d.StartsWith("FormTesteInfo") && d.Contains("njetor"));
            }
        }

        [Fact]
        public void Relatorio_leva_os_dados_do_cliente_e_os_testes_feitos()
        {
            using (FormBombaDenox51 form = Abrir("BTN_TesteDesempenho"))
            {
                Button relatorio = form.Campo<Button>("BTN_Ger_Relatorio");
                // The first click asks for client data. The name and order number typed here must
                // reach both the PDF text and its file name.
                Formularios.ResponderDialogos(() => relatorio.Clicar(), preparar: f =>
                {
                    if (f is FormCadastroCliente)
                    {
                        f.Controls["TB_NomeCliente"].Text = "Transportes Serra Azul";
                        f.Controls["TB_Ordem"].Text = "OS5151";
                    }
                });
                Assert.Equal(Traducao.Termos.FinalizarRelatorio(), relatorio.Text);

                // What the end of the performance test does: grade, then mark the report row.
                form.Campo<GeradorDeRelatorio>("myRelatorio").DesempenhoDenox51(5.5f);
                form.Chamar("TesteIniciado");
                // RelatorioGerado returns the path of the PDF written by the second click, which
                // finishes the report.
                string caminho = RelatorioTests.RelatorioGerado(() => Formularios.ResponderDialogos(() => relatorio.Clicar()));

                string texto = RelatorioTests.TextoDoPdf(caminho);
                // The file name starts with the order number followed by '&'.
                Assert.StartsWith("RelatorioPumpConection_OS5151&", Path.GetFileName(caminho));
                Assert.Contains("Transportes Serra Azul", texto);
                // The performance line reads Aprovado because 5.5 lies between 4.9 and 60.
                Assert.Contains("Aprovado", texto.Split('\n').First(l => l.Contains(Traducao.Termos.Desempenho())));
                // Finishing resets the button, so a new report can be started.
                Assert.Equal(Traducao.Termos.IniciarRelatorio(), relatorio.Text);
            }
        }

        [Fact]
        public void Voltar_pergunta_e_fecha_com_sim()
        {
            // This form is not in a using block, because the Yes answer may already dispose it.
            // The Dispose at the end covers the case where it was only hidden.
            FormBombaDenox51 form = Abrir();
            form.Show();
            Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_Exit").Clicar(), DialogResult.No);
            // Answering No keeps the form open.
            Assert.True(form.Visible);

            Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_Exit").Clicar(), DialogResult.Yes);
            Assert.True(form.IsDisposed || !form.Visible);
            form.Dispose();
        }
    }
}
