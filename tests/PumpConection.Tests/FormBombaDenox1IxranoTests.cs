/*
 * Drives the pump form job by job without a bench. A job button is clicked, frames are split at
 * '[' and invoked on the form's test delegate, and results are read from labels, gauges, charts,
 * private fields and the timers' Ticking flags. Here the current job's code is a char read from
 * MsgTesteAtual. One test connects through Bancada to see the bytes the fault button writes; the
 * others answer dialogs with Formularios.ResponderDialogos. Report verdicts are checked on
 * GeradorDeRelatorio with readings on each side of a limit, and the PDF test reads back the client
 * data.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;
using static PumpConection.Traducao;

namespace PumpConection.Tests
{
    /// <summary>
    /// The jobs of the Denox 1.1 Ixrano form. A test is chosen through its button; the bench's
    /// frames go to the chosen test's handler split at '[', as Comunicacao_Delegada hands them on.
    /// </summary>
    public class FormBombaDenox1IxranoTests
    {
        /// <summary>
        /// Sets PTBR before the first test of the class, so expected Termos texts are built in one
        /// language throughout.
        /// </summary>
        static FormBombaDenox1IxranoTests()
        {
            Properties.Settings.Default["Language"] = "PTBR";
        }

        static FormBombaDenox1Ixrano Abrir() => new FormBombaDenox1Ixrano();

        static Control C(Form form, string nome) => form.Controls.Find(nome, true).Single();

        static string T(Form form, string nome) => C(form, nome).Text;

        static void Receber(Form form, string quadros)
        {
            // Empty pieces are dropped, so "[AD6:4.6][AD39:2400]" becomes "AD6:4.6]" and
            // "AD39:2400]". Fault frames are split the same way.
            string[] partes = quadros.Split(new[] { '[' }, StringSplitOptions.RemoveEmptyEntries);
            // The array is wrapped in object[] so it reaches the handler as one argument.
            // DynamicInvoke wraps a handler's exception in TargetInvocationException, and
            // rethrowing the inner exception lets the test see the handler's own error.
            try { form.Campo<Delegate>("DelegadoDeTeste").DynamicInvoke(new object[] { partes }); }
            catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>
        /// Reads the panel that the form's panel manager holds as current; tests compare it by
        /// reference with the expected panel.
        /// </summary>
        static Panel PainelAtual(Form form) => form.Campo<object>("PNLManager").Campo<Panel>("PNLTesteAtual");

        /// <summary>
        /// Reads the Ticking field of the timer stored in the named form field.
        /// </summary>
        static bool Contando(Form form, string relogio) => form.Campo<object>(relogio).Campo<bool>("Ticking");

        [Fact]
        public void Portas_sao_listadas_e_porta_que_nao_abre_avisa_sem_conectar()
        {
            using (var form = Abrir())
            {
                var lista = (ComboBox)C(form, "CBx_SerialList");
                C(form, "BTN_SerialList").Clicar();
                // Listing the ports selects the first entry.
                Assert.Equal(0, lista.SelectedIndex);

                // A typed path that cannot be opened must produce the open-port error and leave
                // the connect button enabled at Conectar.
                lista.Text = "/dev/ttyIxranoAusente";
                var dialogos = Formularios.ResponderDialogos(() => C(form, "BTN_Conction").Clicar());

                Assert.Contains(dialogos, d => d.Contains(Termos.ErroAbrirPorta()));
                Assert.Equal(Termos.Conectar(), T(form, "BTN_Conction"));
                Assert.True(C(form, "BTN_Conction").Enabled);

                // Start with the port closed does nothing.
                C(form, "BTN_TesteStartStop").Clicar();
                Assert.Equal(Termos.Iniciar(), T(form, "BTN_TesteStartStop"));
                Assert.False(form.Campo<bool>("areInTest"));
            }
        }

        [Fact]
        public void Identificacao_mostra_os_campos_e_a_data_de_gravacao()
        {
            using (var form = Abrir())
            {
                C(form, "BTN_TesteIdentif").Clicar();
                Receber(form, "[AD42:ECU 0281020114][AD34:BOSCH][AD35:9BSR6X4][AD46:0444010005][AD37:HW 1.04][AD59:3.2.1][AD58:150321]");

                // 'U' is the identification code, and every label shows its translated term, a
                // colon and the frame's text.
                Assert.Equal('U', form.Campo<char>("MsgTesteAtual"));
                Assert.Equal(Termos.ID() + ": ECU 0281020114", T(form, "LBL_IDECU"));
                Assert.Equal(Termos.Fabricante() + ": BOSCH", T(form, "LBL_Fabricante"));
                Assert.Equal(Termos.VIM1() + " 1: 9BSR6X4", T(form, "LBL_VIN1"));
                Assert.Equal(Termos.BombaNumero() + ": 0444010005", T(form, "LBL_ALIM"));
                Assert.Equal(Termos.Hardware() + ": HW 1.04", T(form, "LBL_Hard"));
                Assert.Equal(Termos.VersaoSoftware() + ": 3.2.1", T(form, "LBL_VersSoftware"));
                // AD58 150321 is shown in pairs, as 15/03/21.
                Assert.Equal(Termos.DataGravacaoSoftware() + ": 15/03/21", T(form, "LBL_DataSoftware"));
            }
        }

        [Fact]
        public void Falhas_lidas_sao_juntas_sem_repetir_e_memoria_apagada_ou_sem_falha_substituem()
        {
            using (var form = Abrir())
            {
                C(form, "BTN_TesteFalhas").Clicar();
                // The fault panel becomes the current one, and the start button is disabled.
                Assert.Same(C(form, "PNL_TesteFalhas"), PainelAtual(form));
                Assert.False(C(form, "BTN_TesteStartStop").Enabled);

                // The two Valvula de ar frames yield one line. Each distinct fault is translated
                // and appended after a new line, which is why the text begins with
                // Environment.NewLine.
                Receber(form, "[AD38:Sensor temp do arla][AD38:Valvula de ar][AD38:Valvula de ar]");
                Assert.Equal(Environment.NewLine + Termos.TempARLA() + Environment.NewLine + Termos.ValvulaDeAr(), T(form, "LBL_Falha"));

                // The memory-cleared frame replaces the whole list with its term followed by a new
                // line; SEM FALHA then replaces that with SemFalhas alone.
                Receber(form, "[AD38:MEMORIA APAGADA]");
                Assert.Equal(Termos.MemoriaApagada() + Environment.NewLine, T(form, "LBL_Falha"));

                Receber(form, "[AD38:SEM FALHA]");
                Assert.Equal(Termos.SemFalhas(), T(form, "LBL_Falha"));
            }
        }

        [Fact]
        public void Parar_a_leitura_de_falhas_deixa_o_teste_de_falhas_ligado()
        {
            using (Bancada bancada = new Bancada())
            using (var form = Abrir())
            {
                form.Show();
                // Connects through the bench so that the bytes the buttons write can be read back
                // with Recebido.
                bancada.Conectar(form, conectar: "Conection");
                C(form, "BTN_TesteFalhas").Clicar();
                // Ler Falhas adds Teste_Falhas once more and sends 'X'; pressed again it sends
                // 'y' and takes only that one away.
                C(form, "BTN_LerFalhas").Clicar();
                Assert.Equal("X", System.Text.Encoding.ASCII.GetString(bancada.Recebido()));
                Assert.Equal(Termos.Finalizar(), T(form, "BTN_LerFalhas"));
                C(form, "BTN_LerFalhas").Clicar();
                Assert.Equal("y", System.Text.Encoding.ASCII.GetString(bancada.Recebido()));

                // After the stop, the delegate's invocation list holds Teste_Falhas exactly once,
                // so the fault job still receives frames.
                Delegate teste = form.Campo<Delegate>("DelegadoDeTeste");
                Assert.Equal(new[] { "Teste_Falhas" }, teste.GetInvocationList().Select(d => d.Method.Name));
                Assert.Equal(Termos.LerFalhas(), T(form, "BTN_LerFalhas"));
            }
        }

        [Fact]
        public void Sensores_mostram_as_leituras_numericas()
        {
            using (var form = Abrir())
            {
                C(form, "BTN_TesteSensores").Clicar();
                Receber(form, "[AD51:24.12][AD10:3.21][AD8:210.0][AD11:24.6][AD54:1.92][AD41:23.0][AD59:3.2.1]");

                // 'S' is the sensors code. The expected texts keep the frames' digits, 210.0 and
                // 23.0 included.
                Assert.Equal('S', form.Campo<char>("MsgTesteAtual"));
                Assert.Equal(Termos.TensaoBateria() + " (V): 24.12", T(form, "LBL_TensaoBateria"));
                Assert.Equal(Termos.NivelARLA() + " (V): 3.21", T(form, "LBL_NivelARLA"));
                Assert.Equal(Termos.TempCatalisador() + " (°C): 210.0", T(form, "LBL_TempCata"));
                Assert.Equal(Termos.TempTanqueARLA() + " (°C): 24.6", T(form, "LBL_TempTanque"));
                Assert.Equal(Termos.TempTanqueARLA() + " (V): 1.92", T(form, "LBL_TempTanqueV"));
                Assert.Equal(Termos.TempARLA() + " (°C): 23.0", T(form, "LBL_Temp_ARLA"));
                // A software version is not a number, so the sensor parser drops it.
                Assert.Equal(Termos.VersaoSoftware() + ": ", T(form, "LBL_VersSoftware"));
            }
        }

        [Fact]
        public void Circuito_do_ar_so_julga_no_passo_de_80_por_cento()
        {
            using (var form = Abrir())
            {
                C(form, "BTN_TesteCircAr").Clicar();
                // At a 20% valve nothing is judged: the pre label stays at Aguarde and the pre
                // gauge is red.
                Receber(form, "[AD49:20][AD47:2.1][AD48:2.0][AD40:0.7]");
                Assert.Equal(Termos.Aguarde(), T(form, "LBL_OkNOkPre"));
                Assert.Equal(System.Drawing.Color.Red, C(form, "GGE_PressPreCircAr").BackColor);

                // At 80%, pre 7.5 and pos 3.5 are both Ok on dark green, and the valve label takes
                // the AD49 value.
                Receber(form, "[AD49:80][AD47:7.5][AD48:3.5]");
                Assert.Equal("Ok", T(form, "LBL_OkNOkPre"));
                Assert.Equal("Ok", T(form, "LBL_OkNOkPos"));
                Assert.Equal(System.Drawing.Color.DarkGreen, C(form, "LBL_OkNOkPre").BackColor);
                Assert.Equal(Termos.ValvAr() + " (%): 80", T(form, "label13"));

                // No AD49 arrives here, so the step stays at 80 and 8.2 pre and 3.0 pos are
                // judged; both fail.
                Receber(form, "[AD47:8.2][AD48:3.0]");
                Assert.Equal(Termos.NaoOK(), T(form, "LBL_OkNOkPre"));
                Assert.Equal(Termos.NaoOK(), T(form, "LBL_OkNOkPos"));
                Assert.Equal(Termos.PressaoArPre() + ": 8.2 bar", T(form, "LBL_PressArPreCircAr"));
                Assert.Equal(Termos.Corrente() + " (A): 0.7", T(form, "LBL_CorrCircAr"));
                Assert.Equal(3, ((Chart)C(form, "CHART_CircAr")).Series.Count);

                object testes = form.Campo<object>("testes");
                // Pre readings are filed by valve step in arrival order: 2.1 under 20%, and 7.5
                // then 8.2 under 80%.
                Assert.Equal(new[] { 2.1f }, (float[])testes.Chamar("CircAr20Pre"));
                Assert.Equal(new[] { 7.5f, 8.2f }, (float[])testes.Chamar("CircAr80Pre"));
            }
        }

        [Fact]
        public void Circuito_do_ar_aprova_pela_media_da_segunda_metade_a_80_por_cento()
        {
            var relatorio = new GeradorDeRelatorio();
            float[] vazio = new float[0];
            // Later-half means give pre 7.5 and pos 3.19 here, and both pass.
            Assert.True(relatorio.CircArIXRANO(vazio, vazio, vazio, new[] { 5f, 5f, 7.5f, 7.5f }, vazio, vazio, vazio, new[] { 1f, 1f, 3.19f, 3.19f }));
            // Odd count: the middle reading is skipped.
            Assert.True(relatorio.CircArIXRANO(vazio, vazio, vazio, new[] { 1f, 9f, 8f }, vazio, vazio, vazio, new[] { 1f, 9f, 3.8f }));
            // Pre 8.1 is out of range, even though pos 3.5 passes.
            Assert.False(relatorio.CircArIXRANO(vazio, vazio, vazio, new[] { 8.1f, 8.1f }, vazio, vazio, vazio, new[] { 3.5f, 3.5f }));
            // Pos 3.85 fails, even with pre at 7.5.
            Assert.False(relatorio.CircArIXRANO(vazio, vazio, vazio, new[] { 7.5f, 7.5f }, vazio, vazio, vazio, new[] { 3.85f, 3.85f }));
            // With no readings at all the verdict is false.
            Assert.False(relatorio.CircArIXRANO(vazio, vazio, vazio, vazio, vazio, vazio, vazio, vazio));
        }

        [Fact]
        public void Escorva_do_sistema_mostra_rotacao_e_corrente_no_grafico()
        {
            using (var form = Abrir())
            {
                C(form, "BTN_TesteEscorvaSistema").Clicar();
                Receber(form, "[AD39:2400][AD40:1.5]");

                // 'B' is the system-priming code.
                Assert.Equal('B', form.Campo<char>("MsgTesteAtual"));
                Assert.Equal(Termos.Rotacao() + ": 2400", T(form, "LBL_RotEscSis"));
                Assert.Equal(Termos.Corrente() + " (A): 1.5", T(form, "LBL_CorrEscSis"));
                // The rotation series is plotted in thousands, so 2400 becomes 2.4. It is rounded
                // to three places before comparing, to absorb float error.
                Series rotacao = ((Chart)C(form, "CHART_EscSist")).Series[Termos.Rotacao() + " (X1000)"];
                Assert.Contains(2.4, rotacao.Points.Select(p => Math.Round(p.YValues[0], 3)));
            }
        }

        [Fact]
        public void Escorva_da_bomba_mostra_a_pressao_no_manometro()
        {
            using (var form = Abrir())
            {
                C(form, "BTN_TesteEscorvaBomba").Clicar();
                Receber(form, "[AD6:4.6][AD39:2400][AD40:1.8]");

                // 'A' is the pump-priming code; the gauge takes the pressure as a float, and the
                // chart has three series.
                Assert.Equal('A', form.Campo<char>("MsgTesteAtual"));
                Assert.Equal(4.6f, ((AGauge)C(form, "GGE_PressEscBomb")).Value);
                Assert.Equal(Termos.Pressão() + ": 4.6 bar", T(form, "LBL_PressEscBom"));
                Assert.Equal(Termos.Corrente() + " (A): 1.8", T(form, "LBL_CorrEscBom"));
                Assert.Equal(3, ((Chart)C(form, "CHART_EscBomba")).Series.Count);
            }
        }

        [Fact]
        public void Desempenho_mostra_a_diferenca_de_pressao_e_conta_a_partir_de_3_bar()
        {
            using (var form = Abrir())
            {
                C(form, "BTN_TesteDesempenho").Clicar();
                Receber(form, "[AD6:2.5]");
                // The performance job times with ClockDrenagem: 2.5 bar does not start it, but the
                // next call with 4.8 does.
                Assert.False(Contando(form, "ClockDrenagem"));

                Receber(form, "[AD6:4.8][AD39:2400][AD40:1.9][AD60:4.8][AD61:4.5]");
                Assert.True(Contando(form, "ClockDrenagem"));
                Assert.Equal(Termos.PressaoInicial() + ": 4.8 bar", T(form, "LBL_DesPressInicial"));
                Assert.Equal(Termos.PressaoFinal() + ": 4.5 bar", T(form, "LBL_DesPressFinal"));
                // AD60 4.8 minus AD61 4.5 gives 0.3 bar, and the final pressure is kept in the
                // testes field FinPress.
                Assert.Equal(Termos.PressaoDiferenca() + ": 0.3 bar", T(form, "LBL_DesPressMedia"));
                Assert.Equal(4.5f, form.Campo<object>("testes").Campo<float>("FinPress"));
                // Stops the running clock before the form is disposed.
                form.Campo<object>("ClockDrenagem").Chamar("Abort");
            }
        }

        [Fact]
        public void Dosagem_conta_so_depois_da_leitura_do_injetor()
        {
            using (var form = Abrir())
            {
                C(form, "BTN_TesteDosagemAlta").Clicar();
                Receber(form, "[AD6:4.6]");
                // A pressure reading alone does not start the dosing clock; the set that carries
                // the injector reading AD55 does.
                Assert.False(Contando(form, "ClockDosagem"));

                Receber(form, "[AD55:65][AD47:7.49][AD48:3.38][AD49:80][AD6:4.6]");
                Assert.True(Contando(form, "ClockDosagem"));
                // 'C' is the dosing code. The air pressures are expected as sent, 7.49 bar, with
                // no division.
                Assert.Equal('C', form.Campo<char>("MsgTesteAtual"));
                Assert.Equal(Termos.Injetor() + " (%): 65", T(form, "LBL_InjDosAlta"));
                Assert.Equal(Termos.PressaoArPre() + ": 7.49 bar", T(form, "LBL_PressArPreDosAlta"));
                Assert.Equal(Termos.ValvulaAr() + " (%): 80", T(form, "LBL_ValvArDosAlta"));
                form.Campo<object>("ClockDosagem").Chamar("Abort");
            }
        }

        [Fact]
        public void Dosagem_e_desempenho_aprovam_dentro_dos_limites()
        {
            var relatorio = new GeradorDeRelatorio();
            // Only the last argument varies. Dosing passes at 170 and fails at 144.5 and 195.5;
            // performance passes at 1.6 and 15 and fails at 1.5.
            Assert.True(relatorio.DosagemIXRANO(1.9f, 2400, 4.6f, 170));
            Assert.False(relatorio.DosagemIXRANO(1.9f, 2400, 4.6f, 144.5f));
            Assert.False(relatorio.DosagemIXRANO(1.9f, 2400, 4.6f, 195.5f));
            Assert.True(relatorio.DesempenhoIXRANO(1.9f, 2400, 4.6f, 1.6f));
            Assert.True(relatorio.DesempenhoIXRANO(1.9f, 2400, 4.6f, 15f));
            Assert.False(relatorio.DesempenhoIXRANO(1.9f, 2400, 4.6f, 1.5f));
        }

        [Fact]
        public void Drenagem_mostra_purga_e_ar_e_ignora_a_rotacao()
        {
            using (var form = Abrir())
            {
                C(form, "BTN_TesteDrenagem").Clicar();
                // The rotation text is captured before the frame, so the test can show that AD39
                // 600 leaves it unchanged.
                string rotacao = T(form, "LBL_RotDren");
                Receber(form, "[AD6:1.2][AD39:600][AD40:0.6][AD47:1.9][AD48:0.9][AD56:100][AD49:100]");

                // ')' is the drainage code, and its chart has two series.
                Assert.Equal(')', form.Campo<char>("MsgTesteAtual"));
                Assert.Equal(Termos.Pressão() + ": 1.2 bar", T(form, "LBL_PressDren"));
                Assert.Equal(Termos.VAlvulaPurga() + " (%): 100", T(form, "LBL_ValvPurgaDren"));
                Assert.Equal(Termos.ValvulaAr() + " (%): 100", T(form, "LBL_ValvArDren"));
                Assert.Equal(Termos.PressaoArPos() + ": 0.9 bar", T(form, "LBL_PressArPosDren"));
                Assert.Equal(rotacao, T(form, "LBL_RotDren"));
                Assert.Equal(2, ((Chart)C(form, "CHART_Dren")).Series.Count);
            }
        }

        [Fact]
        public void Nova_partida_comeca_o_grafico_sem_os_pontos_do_teste_anterior()
        {
            using (var form = Abrir())
            {
                C(form, "BTN_TesteEscorvaBomba").Clicar();
                // Twenty-five current points go to the priming chart first.
                for (int i = 0; i < 25; i++)
                    Receber(form, "[AD40:1.8]");

                C(form, "BTN_TesteDrenagem").Clicar();
                // What Start does before the bench answers.
                form.Chamar("ResetScreen");
                Receber(form, "[AD40:0.6]");

                // After ResetScreen the drainage current series holds a 0 point and then the new
                // 0.6, with none of the 1.8 readings before it.
                Series corrente = ((Chart)C(form, "CHART_Dren")).Series[Termos.Corrente() + " (A)"];
                Assert.Equal(new[] { 0, 0.6 }, corrente.Points.Select(p => p.YValues[0]));
            }
        }

        [Fact]
        public void Calibracao_usa_o_circuito_do_ar_ou_a_escorva_conforme_a_escolha()
        {
            using (var form = Abrir())
            {
                // The choice dialog is answered by clicking its first option, which gives code
                // '+', the air-circuit panel and the CalibracaoValvAr title.
                Formularios.ResponderDialogos(() => C(form, "BTN_TesteCalibracao").Clicar(), DialogResult.OK,
                    f => f.Controls.Find("BTN_Opcao1", true).Single().Clicar());
                Assert.Equal('+', form.Campo<char>("MsgTesteAtual"));
                Assert.Same(C(form, "PNL_TesteCircAr"), PainelAtual(form));
                Assert.Equal(Termos.CalibracaoValvAr(), T(form, "LBL_TitleCircAr"));

                // The second option gives '-', the pump-priming panel and the CalibracaoMotor
                // title.
                Formularios.ResponderDialogos(() => C(form, "BTN_TesteCalibracao").Clicar(), DialogResult.OK,
                    f => f.Controls.Find("BTN_Opcao2", true).Single().Clicar());
                Assert.Equal('-', form.Campo<char>("MsgTesteAtual"));
                Assert.Same(C(form, "PNL_TesteEscorvaBomba"), PainelAtual(form));
                Assert.Equal(Termos.CalibracaoMotor(), T(form, "LBL_TitleEscBomba"));
            }
        }

        [Fact]
        public void Instrucoes_abrem_as_do_teste_escolhido()
        {
            using (var form = Abrir())
            {
                C(form, "BTN_TesteSensores").Clicar();
                var dialogos = Formularios.ResponderDialogos(() => C(form, "BTN_Info").Clicar());
                // Exactly one collected dialog must start with FormTesteInfo.
                Assert.Single(dialogos, d => d.StartsWith("FormTesteInfo"));
            }
        }

        [Fact]
        public void Relatorio_leva_os_dados_do_cliente_ao_pdf()
        {
            using (var form = Abrir())
            {
                string caminho = RelatorioTests.RelatorioGerado(() =>
                {
                    // The client form gets a name and an order number; every other dialog is
                    // answered OK without changes.
                    Formularios.ResponderDialogos(() => C(form, "BTN_Ger_Relatorio").Clicar(), DialogResult.OK, f =>
                    {
                        if (!(f is FormCadastroCliente)) return;
                        f.Controls.Find("TB_NomeCliente", true).Single().Text = "Transportes Silva";
                        f.Controls.Find("TB_Ordem", true).Single().Text = "OS2024";
                    });
                    Assert.Equal(Termos.FinalizarRelatorio(), T(form, "BTN_Ger_Relatorio"));
                    // The second click writes the PDF, and RelatorioGerado returns its path.
                    Formularios.ResponderDialogos(() => C(form, "BTN_Ger_Relatorio").Clicar());
                });

                // The file name carries the order number after the prefix, followed by '&'.
                Assert.StartsWith("RelatorioPumpConection_OS2024&", Path.GetFileName(caminho));
                string texto = RelatorioTests.TextoDoPdf(caminho);
                Assert.Contains("Transportes Silva", texto);
                // The PDF must name the form's pump model.
                Assert.Contains("Denox 1.1 Ixrano", texto);
                Assert.Equal(Termos.IniciarRelatorio(), T(form, "BTN_Ger_Relatorio"));
            }
        }

        [Fact]
        public void Sair_pergunta_e_so_fecha_com_sim()
        {
            using (var form = Abrir())
            {
                form.Show();
                // Answering No keeps the form alive. Yes disposes it and leaves DialogResult at
                // None.
                var dialogos = Formularios.ResponderDialogos(() => C(form, "BTN_Exit").Clicar(), DialogResult.No);
                Assert.Contains(dialogos, d => d.Contains(Termos.AvisoDesejaSair()));
                Assert.False(form.IsDisposed);

                Formularios.ResponderDialogos(() => C(form, "BTN_Exit").Clicar(), DialogResult.Yes);
                Assert.True(form.IsDisposed);
                Assert.Equal(DialogResult.None, form.DialogResult);
            }
        }
    }
}
