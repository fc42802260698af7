/*
 * Checks FormBomba2 without a bench. Most facts build the form, select a test by clicking its
 * button, then hand frame pieces straight to the delegate in DelegadoDeTeste. They read labels,
 * gauges, timers and the TestesDenox22Meteor results back through Campo. Pieces are passed without
 * their opening '[' and with the closing ']', for example "AD6:4.5]". Verdict theories call
 * GeradorDeRelatorio's judging methods directly with values on each side of a limit. The remaining
 * facts answer dialogs through Formularios.ResponderDialogos: a failed connect, switching tests
 * mid-run, calibration choice, instructions, the report PDF and the exit confirmation.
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
    /// FormBomba2 (Denox 2.2 Meteor) with TestesDenox22Meteor: each job selected through its
    /// button, frames handed to the test handler the receive path calls, readings read on the form.
    /// </summary>
    public class FormBomba2Tests
    {
        /// <summary>
        /// Only clicks the button; no port is opened, so the form reacts as if no bench were
        /// connected. The caller disposes the form with using.
        /// </summary>
        static FormBomba2 Selecionar(string botao)
        {
            FormBomba2 form = new FormBomba2();
            form.Campo<Button>(botao).Clicar();
            return form;
        }

        static void Receber(FormBomba2 form, params string[] frames)
        {
            // The array is wrapped in an object[] because DynamicInvoke takes params object[]; a
            // bare string[] would be spread over the parameters instead of passed as the
            // delegate's one argument.
            form.Campo<Delegate>("DelegadoDeTeste").DynamicInvoke(new object[] { frames });
        }

        static string Texto(FormBomba2 form, string controle) => form.Campo<Control>(controle).Text;

        /// <summary>
        /// The name of the panel PanelSwapper is showing tells which screen a selection brought up.
        /// </summary>
        static string PainelAtual(FormBomba2 form) => form.Campo<PanelSwapper>("PNLSwapper").PNLTesteAtual.Name;

        [Fact]
        public void ListaDePortasSelecionaAPrimeiraEntrada()
        {
            using (FormBomba2 form = Selecionar("BTN_SerialList"))
            {
                ComboBox lista = form.Campo<ComboBox>("CBx_SerialList");
                // At least one port must be listed, and the first entry must end up selected.
                Assert.True(lista.Items.Count > 0);
                Assert.Equal(0, lista.SelectedIndex);
            }
        }

        [Fact]
        public void ConectarPortaInexistenteAvisaEFicaDesconectado()
        {
            using (FormBomba2 form = new FormBomba2())
            {
                form.Campo<ComboBox>("CBx_SerialList").Text = "/dev/ttyUSB_inexistente";
                // The name is typed into the list's text, not picked from it. Connecting must show
                // the open-port error and leave the button reading Conectar.
                var vistos = Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_Conction").Clicar());
                Assert.Contains(vistos, v => v.Contains(Termos.ErroAbrirPorta()));
                Assert.Equal(Termos.Conectar(), Texto(form, "BTN_Conction"));
            }
        }

        [Fact]
        public void IniciarComPortaFechadaNaoIniciaETrocarDeTesteDuranteTesteAvisa()
        {
            using (FormBomba2 form = Selecionar("BTN_TesteStartStop"))
            {
                // Start was clicked with no port open, so no test may begin.
                Assert.False(form.Campo<bool>("areInTest"));
                Assert.Equal(Termos.Iniciar(), Texto(form, "BTN_TesteStartStop"));

                // areInTest is set by hand to reach the warning without a real run. The current
                // test must then stay BTN_TesteEscorvaBomba, the one in place before the click.
                form.Definir("areInTest", true);
                var vistos = Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_TesteDesempenho").Clicar());
                Assert.Contains(vistos, v => v.Contains(Termos.AvisoEncerreTesteSair()));
                Assert.Equal("BTN_TesteEscorvaBomba", form.Campo<string>("TesteAtual"));
            }
        }

        [Fact]
        public void EscorvaDaBombaMostraPressaoCorrenteEGrafico()
        {
            using (FormBomba2 form = Selecionar("BTN_TesteEscorvaBomba"))
            {
                Assert.Equal(MsgsTeste.Denox222Escorva, form.Campo<char>("MsgTesteAtual"));
                // Pressure reaches both its label and the gauge; AD39 is sent as well, though no
                // label for it is checked.
                Receber(form, "AD6:4.5]", "AD39:20]", "AD40:1.25]");
                Assert.Equal("Pressão: 4.5 bar", Texto(form, "LBL_PressEscBom"));
                Assert.Equal("Corrente (A): 1.25", Texto(form, "LBL_CorrEscBom"));
                Assert.Equal(4.5f, form.Campo<AGauge>("GGE_PressEscBomb").Value);
                Assert.Equal(2, form.Campo<System.Windows.Forms.DataVisualization.Charting.Chart>("CHART_EscBomba").Series.Count);
            }
        }

        [Fact]
        public void IdentificacaoDoMotorMostraPressaoEGuardaRotacao()
        {
            using (FormBomba2 form = Selecionar("BTN_TesteIdentificacao"))
            {
                Assert.Equal("PNL_TesteIdentificacaoMotor", PainelAtual(form));
                Assert.Equal(MsgsTeste.Denox222Identificacao, form.Campo<char>("MsgTesteAtual"));
                Receber(form, "AD6:2.5]", "AD39:31]");
                Assert.Equal("Pressão: 2.5 bar", Texto(form, "lblPressaoIdentificacao"));
                // The identification step keeps rotation and pressure in pending fields. The
                // verdict on them comes from ExibirResultadoIdentificacao, tested next.
                Assert.Equal(31f, form.Campo<float>("rotacaoIdentificacaoPendente"));
                Assert.Equal(2.5f, form.Campo<float>("pressaoIdentificacaoPendente"));
            }
        }

        /// <summary>
        /// The rows bracket the rule. 28 and 29 fail even at 5 bar, while at 30 a pressure of 2
        /// fails and 2.1 passes.
        /// </summary>
        [Theory]
        [InlineData(28f, 5f, false)]
        [InlineData(29f, 5f, false)]
        [InlineData(30f, 2f, false)]
        [InlineData(30f, 2.1f, true)]
        public void ResultadoDaIdentificacao(float rotacao, float pressao, bool compativel)
        {
            using (FormBomba2 form = new FormBomba2())
            {
                form.Chamar("ExibirResultadoIdentificacao", rotacao, pressao);
                Assert.Equal(compativel ? Termos.MotorCompativel() : Termos.MotorNaoCompativel(), Texto(form, "lblResultadoMotor"));
            }
        }

        [Fact]
        public void DesempenhoMostraLeiturasEJulgaAUltimaPressao()
        {
            using (FormBomba2 form = Selecionar("BTN_TesteDesempenho"))
            {
                Assert.Equal("PNL_TesteDesempenho", PainelAtual(form));
                // AD61 carries 9.2, yet PressaoARLA ends as 9.5, the AD6 value.
                Receber(form, "AD6:9.5]", "AD39:100]", "AD40:2]", "AD61:9.2]");
                Assert.Equal("Pressão: 9.5 bar", Texto(form, "LBL_PressDesp"));
                Assert.Equal("Corrente (A): 2", Texto(form, "LBL_CorrDesp"));
                // No target RPM was received, so the label shows "--".
                Assert.Equal("RPM Desejado: --", Texto(form, "lblRotDesp"));
                float pressao = form.Campo<TestesDenox22Meteor>("testes").PressaoARLA;
                Assert.Equal(9.5f, pressao);
                Assert.True(new GeradorDeRelatorio().DesempenhoDenox22(pressao));
                // The same verdict passes at 9.5 and fails at 9.
                Assert.False(new GeradorDeRelatorio().DesempenhoDenox22(9f));
            }
        }

        [Fact]
        public void VariacaoDePressaoCalculaADiferencaEMantemORpm()
        {
            using (FormBomba2 form = Selecionar("BTN_TesteDosagemBaixa"))
            {
                Assert.Equal(MsgsTeste.Denox222VariPressao, form.Campo<char>("MsgTesteAtual"));
                // AD60 and AD61 become the initial and final pressure. With 10 and 8.5 the label
                // must read 15, matching a drop of 1.5 over the initial 10.
                Receber(form, "AD39:100]", "AD6:6]", "AD60:10]", "AD61:8.5]");
                Assert.Equal("Pressão Inicial: 10", Texto(form, "LBL_PressIniciDosBaixa"));
                Assert.Equal("Pressão Final: 8.5", Texto(form, "LBL_PressFinalDosBaixa"));
                Assert.Equal("Diferença de pressão (%): 15", Texto(form, "LBL_PressDifDosBaixa"));
                Assert.Equal("RPM Desejado: --", Texto(form, "lblRotVarPress"));
                Assert.StartsWith("Força: ", Texto(form, "lblNewtVarPress"));
                TestesDenox22Meteor testes = form.Campo<TestesDenox22Meteor>("testes");
                // With the readings stored from these frames, the variation verdict must fail.
                Assert.False(new GeradorDeRelatorio().VarPressDenox22(testes.Corrente, testes.Rotacao, testes.PressaoARLA, testes.DifPress));
            }
        }

        [Theory]
        [InlineData(6f, -10f, true)]
        [InlineData(6f, 10.5f, false)]
        [InlineData(2.9f, 0f, false)]
        public void VeredictoDaVariacaoDePressao(float pressao, float diferenca, bool aprovado)
        {
            Assert.Equal(aprovado, new GeradorDeRelatorio().VarPressDenox22(0, 0, pressao, diferenca));
        }

        [Fact]
        public void DosagemMostraPressaoEContaTempoAPartirDe8Bar5()
        {
            using (FormBomba2 form = Selecionar("BTN_TesteDosagemAlta"))
            {
                // 8.4 bar must not start ClockDosagem while 8.5 must, so the start threshold lies
                // between them.
                Receber(form, "AD6:8.4]");
                Assert.False(form.Campo<TestTimer>("ClockDosagem").Ticking);
                Receber(form, "AD6:8.5]", "AD40:1.5]");
                Assert.Equal("Pressão: 8.5 bar", Texto(form, "LBL_PressDosAlta"));
                Assert.Equal("Corrente (A): 1.5", Texto(form, "LBL_CorrDosAlta"));
                Assert.True(form.Campo<TestTimer>("ClockDosagem").Ticking);
            }
        }

        [Fact]
        public void DosagemFH4MostraPressaoEContaTempoAPartirDe5Bar()
        {
            using (FormBomba2 form = Selecionar("BTN_TesteDrenagem"))
            {
                Assert.Equal(MsgsTeste.Denox222DosagemFH4, form.Campo<char>("MsgTesteAtual"));
                Receber(form, "AD6:5]", "AD40:0.75]");
                Assert.Equal("Pressão: 5 bar", Texto(form, "LBL_PressDren"));
                Assert.Equal("Corrente (A): 0.75", Texto(form, "LBL_CorrDren"));
                // A single 5 bar reading is enough to start ClockDosagemFH4.
                Assert.True(form.Campo<TestTimer>("ClockDosagemFH4").Ticking);
            }
        }

        [Theory]
        [InlineData(198f, "Inj 911", false)]
        [InlineData(199f, "Inj 911", true)]
        [InlineData(242f, "Inj 911", false)]
        [InlineData(300f, "Inj 970", true)]
        [InlineData(270f, "Inj 970", false)]
        public void VeredictoDaDosagemFH4(float quantidade, string injetor, bool aprovado)
        {
            Assert.Equal(aprovado, new GeradorDeRelatorio().DosagemFH4Denox22(9f, quantidade, injetor));
        }

        [Theory]
        [InlineData(197f, false)]
        [InlineData(198f, true)]
        [InlineData(242f, true)]
        [InlineData(243f, false)]
        public void VeredictoDaDosagem(float quantidade, bool aprovado)
        {
            Assert.Equal(aprovado, new GeradorDeRelatorio().DosagemDenox22Meteor(9f, quantidade));
        }

        [Fact]
        public void InjetorMostraEGuardaACorrente()
        {
            using (FormBomba2 form = Selecionar("BTN_TesteInjetor"))
            {
                Assert.Equal("PNL_TesteInjetor", PainelAtual(form));
                Receber(form, "AD40:0.8]");
                Assert.Equal("Corrente (A): 0.8", Texto(form, "LBL_CorrInjetor"));
                // The injector test stores its current in testes.Corrente, unlike the valve test
                // below.
                Assert.Equal(0.8f, form.Campo<TestesDenox22Meteor>("testes").Corrente);
            }
        }

        [Fact]
        public void Valvula4x2MostraACorrenteSemGuardar()
        {
            using (FormBomba2 form = Selecionar("BTN_TesteCircAr"))
            {
                Assert.Equal(MsgsTeste.Denox222Valvula, form.Campo<char>("MsgTesteAtual"));
                Receber(form, "AD40:0.6]");
                Assert.Equal("Corrente (A): 0.6", Texto(form, "LBL_CorrCircAr"));
                // The valve test shows the current but leaves testes.Corrente at 0.
                Assert.Equal(0f, form.Campo<TestesDenox22Meteor>("testes").Corrente);
            }
        }

        [Theory]
        [InlineData("BTN_Opcao1", '=', "PNL_TesteCircAr", "LBL_TitleCircAr")]
        [InlineData("BTN_Opcao2", '1', "PNL_TesteEscorvaBomba", "LBL_TitleEscBomba")]
        public void CalibracaoEscolheMotorOuPressao(string opcao, char comando, string painel, string titulo)
        {
            using (FormBomba2 form = new FormBomba2())
            {
                // The option is clicked inside the calibration dialog while it is open. Option 1
                // sets '=' and the air-circuit panel; option 2 sets '1' and the pump priming
                // panel.
                Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_TesteCalibracao").Clicar(),
                    preparar: f => f.Controls.Find(opcao, true)[0].Clicar());
                Assert.Equal(comando, form.Campo<char>("MsgTesteAtual"));
                Assert.Equal(painel, PainelAtual(form));
                // The motor title is compared to a literal that ends in a space.
                Assert.Equal(comando == '=' ? Termos.CalibracaoValvAr() : "Calibração - Motor ", Texto(form, titulo));
            }
        }

        [Fact]
        public void InstrucoesAbremOTextoDoTesteEscolhido()
        {
            using (FormBomba2 form = Selecionar("BTN_TesteDesempenho"))
            {
                var vistos = Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_Info").Clicar());
                // Exactly one FormTesteInfo dialog must open for the selected test.
                Assert.Single(vistos, v => v.StartsWith("FormTesteInfo"));
            }
        }

        [Fact]
        public void RelatorioGuardaOsDadosDoClienteEGeraOPdf()
        {
            SetDirectoryFiles.StartDirectorys();
            // A fallback font resolver is set only if none exists, so other tests in the same
            // process keep the one already installed.
            if (PdfSharp.Fonts.GlobalFontSettings.FallbackFontResolver == null)
                PdfSharp.Fonts.GlobalFontSettings.FallbackFontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
            using (FormBomba2 form = new FormBomba2())
            {
                Button relatorio = form.Campo<Button>("BTN_Ger_Relatorio");
                // The first click opens FormCadastroCliente, where name and order are filled
                // before OK. After that the button must read Finalizar relatório.
                Formularios.ResponderDialogos(() => relatorio.Clicar(), preparar: f =>
                {
                    if (f is FormCadastroCliente)
                        foreach (string campo in new[] { "TB_NomeCliente", "TB_Ordem" })
                            f.Controls.Find(campo, true)[0].Text = "B2teste";
                });
                GeradorDeRelatorio dados = form.Campo<GeradorDeRelatorio>("myRelatorio");
                Assert.Equal("B2teste", dados.Nome_Cliente);
                Assert.Equal("Denox 2.2 Meteor", dados.Bomba);
                Assert.Equal(Termos.FinalizarRelatorio(), relatorio.Text);

                // The second click finishes the report. It must show the success message, write a
                // PDF named after the client and put the button back to its starting text.
                var vistos = Formularios.ResponderDialogos(() => relatorio.Clicar());
                Assert.Contains(vistos, v => v.Contains(Termos.RelatorioGeradoSucesso()));
                // The '&' in the pattern is literal; the wildcard covers whatever the file name
                // carries after the client's name.
                Assert.NotEmpty(Directory.GetFiles("C:/Hybrid/Relatorios", "RelatorioPumpConection_B2teste&*.pdf"));
                Assert.Equal(Termos.IniciarRelatorio(), relatorio.Text);
            }
        }

        [Theory]
        [InlineData(DialogResult.No, false)]
        [InlineData(DialogResult.Yes, true)]
        public void SairPedeConfirmacao(DialogResult resposta, bool fechou)
        {
            using (FormBomba2 form = new FormBomba2())
            {
                form.Show();
                // No keeps the form visible and Yes closes it; in both cases the form's
                // DialogResult must not be OK.
                Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_Exit").Clicar(), resposta);
                Assert.Equal(fechou, !form.Visible);
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
            }
        }
    }
}
