/*
 * Runs the Denox 2.2 and Denox 2.2 EVO forms through their jobs on a Bancada; each theory runs
 * once per form type listed in Bombas. NaBancada creates and shows a fresh form with a bench and
 * disposes both, plus the form's serial port, when the body ends. Iniciar selects a job, connects
 * if needed, presses Start and returns what the bench received. Enviar sends frames and waits
 * until the form has listed each one in listBox2. Fim sends FIM and collects the end dialogs, from
 * which Veredito takes the verdict.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace PumpConection.Tests
{
    /// <summary>
    /// Denox 2.2 and Denox 2.2 EVO jobs through the form and TestesDenox22, on the bench's
    /// pseudo-terminal, as the operator runs them.
    /// </summary>
    public class FormBombaDenox22Tests
    {
        /// <summary>
        /// PTBR is set before any form is created, so the asserted Portuguese dialog texts and
        /// titles match.
        /// </summary>
        static FormBombaDenox22Tests()
        {
            Properties.Settings.Default["Language"] = "PTBR";
        }

        /// <summary>
        /// Every [Theory, MemberData(nameof(Bombas))] runs once with the base form and once with
        /// the EVO.
        /// </summary>
        public static IEnumerable<object[]> Bombas => new[]
        {
            new object[] { typeof(FormBombaDenox22) },
            new object[] { typeof(FormBombaDenox22EVO) },
        };

        static string Texto(Form form, string nome) => form.Campo<Control>(nome).Text;

        /// <summary>
        /// The port is read by field name; NaBancada disposes it, and tests check IsOpen on it.
        /// </summary>
        static System.IO.Ports.SerialPort Porta(Form form) => form.Campo<System.IO.Ports.SerialPort>("SerialComPort");

        /// <summary>
        /// ISO-8859-1 maps every byte to one char, so a command byte such as 0xC1 comes back as
        /// "\xC1"; ASCII would turn it into '?'.
        /// </summary>
        static string Lido(Bancada bancada) => Encoding.GetEncoding("ISO-8859-1").GetString(bancada.Recebido());

        /// <summary>
        /// Runs teste on a new form of tipo, shown, with a bench; the form's port is closed after.
        /// </summary>
        internal static void NaBancada(Type tipo, Action<Form, Bancada> teste)
        {
            // The using blocks dispose in reverse order: the port, then the form, then the bench.
            // This happens even when teste throws.
            using (Bancada bancada = new Bancada())
            using (Form form = (Form)Activator.CreateInstance(tipo))
            using (Porta(form))
            {
                form.Show();
                teste(form, bancada);
            }
        }

        /// <summary>
        /// The EVO has no StartSerialCOM: its operator presses Conectar.
        /// </summary>
        static void Conectar(Form form, Bancada bancada) => bancada.Conectar(form, conectar: form is FormBombaDenox22EVO ? "Conection" : "StartSerialCOM");

        /// <summary>
        /// Picks the test with its button, connects to the bench if not yet connected and presses
        /// Start; the dialogs are answered OK (preparar may fill them). Returns what the bench got.
        /// </summary>
        internal static string Iniciar(Form form, Bancada bancada, string botao, Action<Form> preparar = null)
        {
            // The job button is clicked before connecting, so dialogs it opens, such as the
            // calibration choice, are answered through preparar first.
            Formularios.ResponderDialogos(() => form.Campo<Button>(botao).Clicar(), DialogResult.OK, preparar);
            // Connection happens only once per form, so a second Iniciar in the same body reuses
            // the open port.
            if (!Porta(form).IsOpen) Conectar(form, bancada);
            Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_TesteStartStop").Clicar());
            // The returned text holds only the bytes since the bench was last read, normally just
            // the start code, e.g. "s" for BTN_TesteEscorvaBomba.
            return Lido(bancada);
        }

        /// <summary>
        /// The bench sends quadros; returns once the form has read them all (it lists each frame in
        /// listBox2).
        /// </summary>
        internal static void Enviar(Form form, Bancada bancada, string quadros)
        {
            ListBox lidos = form.Campo<ListBox>("listBox2");
            // One frame per '['. For example, "[AD6:9.29][AD39:41.9][AD40:2.19]" adds 3 to the
            // current count, so the wait ends only after all three are listed. Frames read earlier
            // are already in the starting count.
            int esperados = lidos.Items.Count + quadros.Count(c => c == '[');
            bancada.Enviar(quadros);
            Bancada.Esperar(() => lidos.Items.Count >= esperados);
        }

        /// <summary>
        /// The bench sends FIM; returns the dialogs the end of the test opened.
        /// </summary>
        internal static List<string> Fim(Form form, Bancada bancada, Action<Form> preparar = null, DialogResult resposta = DialogResult.OK)
        {
            // resposta is the answer for dialogs preparar does not handle; Cancel is passed to
            // abandon the injector choice.
            return Formularios.ResponderDialogos(() =>
            {
                bancada.Enviar("FIM");
                Bancada.Esperar(() => Texto(form, "BTN_TesteStartStop") == Traducao.Termos.Iniciar());
            }, resposta, preparar);
        }

        internal static string Veredito(List<string> dialogos)
        {
            // Takes the one verdict dialog and returns the text between its first ':' and the next
            // ':' or '|', trimmed, e.g. "APROVADO". Single throws if there is no such dialog or
            // more than one.
            return dialogos.Single(d => d.StartsWith("TesteAprovadoReprovado: ")).Split(':', '|')[1].Trim();
        }

        /// <summary>
        /// Answers the quantity dialog with valor and the injector choice with botao.
        /// </summary>
        internal static Action<Form> Responder(int valor, string botao = "BTN_Opcao1")
        {
            // The same callback serves every dialog, and dialogs of other types fall to the
            // default answer. Controls[name] looks only at direct children, unlike Controls.Find.
            return f =>
            {
                if (f is DialogInsertData)
                {
                    f.Controls["TB_Valor"].Text = valor.ToString();
                    ((Button)f.Controls["BTN_OK"]).PerformClick();
                }
                if (f is FormEscolhaCalibracao) ((Button)f.Controls[botao]).PerformClick();
            };
        }

        [Theory, MemberData(nameof(Bombas))]
        public void Lista_de_portas_e_conexao_que_falha(Type tipo) => NaBancada(tipo, (form, bancada) =>
        {
            form.Campo<Button>("BTN_SerialList").Clicar();
            string[] portas = System.IO.Ports.SerialPort.GetPortNames();
            var itens = form.Campo<ComboBox>("CBx_SerialList").Items.Cast<string>().ToArray();
            // With no ports, the list holds only the "<--->" placeholder; otherwise it holds
            // exactly the system's port names in the same order.
            Assert.Equal(portas.Length == 0 ? new[] { "<--->" } : portas, itens);
            Assert.Equal(itens[0], Texto(form, "CBx_SerialList"));

            // A port that cannot be opened must show ErroAbrirPorta and leave the button offering
            // Conectar again.
            form.Campo<ComboBox>("CBx_SerialList").Text = "/dev/ttyNADA";
            var dialogos = Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_Conction").Clicar());
            Assert.Contains(dialogos, d => d.Contains(Traducao.Termos.ErroAbrirPorta()));
            Assert.Equal(Traducao.Termos.Conectar(), Texto(form, "BTN_Conction"));
        });

        [Theory, MemberData(nameof(Bombas))]
        public void Escorva_mostra_pressao_e_corrente_e_FIM_encerra(Type tipo) => NaBancada(tipo, (form, bancada) =>
        {
            Assert.Equal("s", Iniciar(form, bancada, "BTN_TesteEscorvaBomba"));
            // While a test runs, the Start/Stop button offers Finalizar.
            Assert.Equal(Traducao.Termos.Finalizar(), Texto(form, "BTN_TesteStartStop"));

            Enviar(form, bancada, "[AD6:9.29][AD39:41.9][AD40:2.19]");
            Assert.Equal(Traducao.Termos.Pressão() + ": 9.29 bar", Texto(form, "LBL_PressEscBom"));
            Assert.Equal(9.29f, form.Campo<AGauge>("GGE_PressEscBomb").Value);
            Assert.Equal(Traducao.Termos.Corrente() + " (A): 2.19", Texto(form, "LBL_CorrEscBom"));
            // The priming chart carries two series, whereas the injector and 4x2 valve charts
            // below carry one.
            Assert.Equal(2, form.Campo<System.Windows.Forms.DataVisualization.Charting.Chart>("CHART_EscBomba").Series.Count);

            Assert.Equal("Teste finalizado", Veredito(Fim(form, bancada)));
            // After FIM the bench holds only the stop byte "y".
            Assert.Equal("y", Lido(bancada));
            Assert.Equal(Traducao.Termos.Iniciar(), Texto(form, "BTN_TesteStartStop"));
        });

        [Theory, MemberData(nameof(Bombas))]
        public void Identificacao_envia_0xC1_e_julga_o_motor_pela_rotacao(Type tipo)
        {
            // For these forms, rotation 34.8 fails and 25 passes, while 29 leaves the neutral
            // ResultadoDoMotor text, so it falls where neither verdict is given.
            foreach (var caso in new[] { Tuple.Create("34.8", Traducao.Termos.MotorNaoCompativel()), Tuple.Create("25", Traducao.Termos.MotorCompativel()), Tuple.Create("29", Traducao.Termos.ResultadoDoMotor()) })
                NaBancada(tipo, (form, bancada) =>
                {
                    // 0xC1 is 193, the identification byte the FH4 form also sends.
                    Assert.Equal("\xC1", Iniciar(form, bancada, "BTN_TesteIdentificacao"));
                    Enviar(form, bancada, "[AD6:6.47][AD39:" + caso.Item1 + "][AD40:1.77]");
                    Assert.Equal(6.47f, form.Campo<AGauge>("GGE_PressIdentificacao").Value);
                    Assert.Equal("Teste finalizado", Veredito(Fim(form, bancada)));
                    Assert.Equal(caso.Item2, Texto(form, "lblResultadoMotor"));
                });
        }

        [Theory, MemberData(nameof(Bombas))]
        public void Desempenho_aprova_9_6_bar(Type tipo) => NaBancada(tipo, (form, bancada) =>
        {
            Assert.Equal("g", Iniciar(form, bancada, "BTN_TesteDesempenho"));
            Enviar(form, bancada, "[AD6:9.60][AD39:39.9][AD40:2.27]");
            Assert.Equal(Traducao.Termos.Pressão() + ": 9.6 bar", Texto(form, "LBL_PressDesp"));
            // With no rotation target, the desired-RPM label shows "--".
            Assert.Equal("RPM Desejado: --", Texto(form, "lblRotDesp"));
            // 9.6 bar is above the Denox 2.2 performance limit of more than 9 bar checked in the
            // Limites test.
            Assert.Equal("APROVADO", Veredito(Fim(form, bancada)));
        });

        [Theory, MemberData(nameof(Bombas))]
        public void Variacao_de_pressao_calcula_a_queda_e_julga(Type tipo)
        {
            // Final pressure, last pressure, verdict: the drop must stay within ±10 % and the
            // pressure at 3 bar or more.
            foreach (var caso in new[] { Tuple.Create("8.99", "9.01", "APROVADO"), Tuple.Create("8.00", "8.00", "REPROVADO"), Tuple.Create("9.40", "2.50", "REPROVADO") })
                NaBancada(tipo, (form, bancada) =>
                {
                    Assert.Equal("k", Iniciar(form, bancada, "BTN_TesteDosagemBaixa"));
                    // The start pressure AD60 alone starts ClockVariacao.
                    Enviar(form, bancada, "[AD60:9.50]");
                    Assert.True(form.Campo<TestTimer>("ClockVariacao").Ticking);
                    // AD61 is the final pressure and AD6 the last pressure. 9.5 to 8.99 is a 5.4 %
                    // drop at 9.01 bar, approved. 9.5 to 8.00 is 15.8 %, failed. 9.5 to 9.40 is
                    // only 1.1 %, but 2.50 bar is under 3, failed.
                    Enviar(form, bancada, "[AD6:" + caso.Item2 + "][AD39:0.2][AD40:0.08][AD61:" + caso.Item1 + "]");
                    Assert.Equal(Traducao.Termos.PressaoInicial() + ": 9.5", Texto(form, "LBL_PressIniciDosBaixa"));
                    // The expected text formats the float with invariant culture, so "8.00" shows
                    // as "8" and "8.99" as "8.99".
                    Assert.Equal(Traducao.Termos.PressaoFinal() + ": " + float.Parse(caso.Item1, System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture), Texto(form, "LBL_PressFinalDosBaixa"));
                    var dialogos = Fim(form, bancada);
                    Assert.Contains(dialogos, d => d.Contains(Traducao.Termos.AvisoAbrirRetorno()));
                    Assert.Equal(caso.Item3, Veredito(dialogos));
                });
        }

        [Theory, MemberData(nameof(Bombas))]
        public void Dosagem_conta_o_tempo_e_julga_a_quantidade(Type tipo) => NaBancada(tipo, (form, bancada) =>
        {
            Assert.Equal("j", Iniciar(form, bancada, "BTN_TesteDosagemAlta"));
            Enviar(form, bancada, "[AD6:9.25][AD39:44.9][AD40:2.32]");
            // The dosing clock is already running once the pressure frame has been read.
            Assert.True(form.Campo<TestTimer>("ClockDosagem").Ticking);
            Assert.Equal(Traducao.Termos.Corrente() + " (A): 2.32", Texto(form, "LBL_CorrDosAlta"));
            // A quantity of 140 lies inside the 135 to 165 range the Limites test checks on the
            // base form.
            Assert.Equal("APROVADO", Veredito(Fim(form, bancada, Responder(140))));
        });

        [Theory, MemberData(nameof(Bombas))]
        public void Dosagem_FH4_pede_o_injetor_e_julga_pela_faixa_dele(Type tipo)
        {
            // Injector button (1 = Inj 911, 2 = Inj 970, none = choice cancelled), quantity,
            // verdict; both ranges are exclusive.
            foreach (var caso in new[] { Tuple.Create("BTN_Opcao2", 300, "APROVADO"), Tuple.Create("BTN_Opcao1", 300, "REPROVADO"), Tuple.Create("BTN_Opcao1", 220, "APROVADO"), Tuple.Create("BTN_Opcao1", 198, "REPROVADO"), Tuple.Create((string)null, 220, "REPROVADO") })
                NaBancada(tipo, (form, bancada) =>
                {
                    Assert.Equal("d", Iniciar(form, bancada, "BTN_TesteDrenagem"));
                    Enviar(form, bancada, "[AD6:5.0][AD39:42.3][AD40:2.16]");
                    // The FH4 dosing clock runs once the 5.0 bar pressure is read.
                    Assert.True(form.Campo<TestTimer>("ClockDosagemFH4").Ticking);
                    Assert.Equal(Traducao.Termos.Pressão() + ": 5 bar", Texto(form, "LBL_PressDren"));
                    // A null button stands for cancelling the choice: every dialog at FIM is
                    // answered Cancel. Otherwise Responder picks the injector and enters the
                    // quantity. 300 passes for Inj 970 but not for Inj 911, and 220 passes while
                    // 198 fails for Inj 911.
                    var dialogos = caso.Item1 == null ? Fim(form, bancada, null, DialogResult.Cancel) : Fim(form, bancada, Responder(caso.Item2, caso.Item1));
                    Assert.Contains(dialogos, d => d.Contains(Traducao.Termos.EscolhaInjetor()));
                    Assert.Equal(caso.Item3, Veredito(dialogos));
                });
        }

        [Theory, MemberData(nameof(Bombas))]
        public void Injetor_e_valvula_4x2_mostram_a_corrente(Type tipo)
        {
            // Both jobs show only current (AD40), on one chart series.
            foreach (var caso in new[] { Tuple.Create("BTN_TesteInjetor", "h", "LBL_CorrInjetor", "CHART_Injetor"), Tuple.Create("BTN_TesteCircAr", "i", "LBL_CorrCircAr", "CHART_CircAr") })
                NaBancada(tipo, (form, bancada) =>
                {
                    Assert.Equal(caso.Item2, Iniciar(form, bancada, caso.Item1));
                    Enviar(form, bancada, "[AD40:1.07]");
                    Assert.Equal(Traducao.Termos.Corrente() + " (A): 1.07", Texto(form, caso.Item3));
                    Assert.Single(form.Campo<System.Windows.Forms.DataVisualization.Charting.Chart>(caso.Item4).Series);
                    Assert.Equal("Teste finalizado", Veredito(Fim(form, bancada)));
                });
        }

        [Theory, MemberData(nameof(Bombas))]
        public void Calibracao_do_motor_e_da_pressao(Type tipo)
        {
            NaBancada(tipo, (form, bancada) =>
            {
                // Opcao1 selects the valve calibration: command '=' and the LBL_TitleCircAr title
                // becomes CalibracaoValvAr.
                Assert.Equal("=", Iniciar(form, bancada, "BTN_TesteCalibracao", Responder(0, "BTN_Opcao1")));
                Assert.Equal(Traducao.Termos.CalibracaoValvAr(), Texto(form, "LBL_TitleCircAr"));
                Enviar(form, bancada, "[AD40:0.70]");
                Assert.Equal(Traducao.Termos.Corrente() + " (A): 0.7", Texto(form, "LBL_CorrCircAr"));
            });
            NaBancada(tipo, (form, bancada) =>
            {
                // Opcao2 selects the motor calibration: command '1', with pressure on the priming
                // panel.
                Assert.Equal("1", Iniciar(form, bancada, "BTN_TesteCalibracao", Responder(0, "BTN_Opcao2")));
                // The expected title keeps its trailing space.
                Assert.Equal("Calibração - Motor ", Texto(form, "LBL_TitleEscBomba"));
                Enviar(form, bancada, "[AD6:9.29]");
                Assert.Equal(Traducao.Termos.Pressão() + ": 9.29 bar", Texto(form, "LBL_PressEscBom"));
                Assert.Equal("Teste finalizado", Veredito(Fim(form, bancada)));
            });
        }

        [Theory, MemberData(nameof(Bombas))]
        public void Apagar_falhas_so_durante_um_teste(Type tipo) => NaBancada(tipo, (form, bancada) =>
        {
            Conectar(form, bancada);
            // Connected but idle, BTN_ApagarFalhas sends nothing to the bench.
            form.Campo<Button>("BTN_ApagarFalhas").Clicar();
            Assert.Empty(bancada.Recebido());

            Assert.Equal("s", Iniciar(form, bancada, "BTN_TesteEscorvaBomba"));
            form.Campo<Button>("BTN_ApagarFalhas").Clicar();
            // During a test the same button sends "*", read alone because Iniciar already consumed
            // the start code.
            Assert.Equal("*", Lido(bancada));
        });

        [Theory, MemberData(nameof(Bombas))]
        public void Instrucoes_do_teste_escolhido(Type tipo) => NaBancada(tipo, (form, bancada) =>
        {
            form.Campo<Button>("BTN_TesteDesempenho").Clicar();
            var dialogos = Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_Info").Clicar());
            // Only the first 20 characters of the PTBR Desempenho resource are compared with the
            // info dialog's text.
            Assert.Contains(dialogos, d => d.StartsWith("FormTesteInfo: ") && d.Contains(Properties.Resources.ResourceManager.GetString("Denox22DesempenhoPTBR").Substring(0, 20)));
        });

        [Theory, MemberData(nameof(Bombas))]
        public void Relatorio_com_os_dados_do_cliente_e_o_desempenho(Type tipo) => NaBancada(tipo, (form, bancada) =>
        {
            Button relatorio = form.Campo<Button>("BTN_Ger_Relatorio");
            var dialogos = Formularios.ResponderDialogos(() => relatorio.Clicar(), DialogResult.OK, f =>
            {
                if (!(f is FormCadastroCliente)) return;
                f.Controls["TB_NomeCliente"].Text = "Transportes Serra";
                f.Controls["TB_Ordem"].Text = "OS2207";
            });
            // The first click, with the client form filled, warns that the tests must be run and
            // turns the button to FinalizarRelatorio.
            Assert.Contains(dialogos, d => d.Contains(Traducao.Termos.AvisoRealizeTestesRelatorio()));
            Assert.Equal(Traducao.Termos.FinalizarRelatorio(), relatorio.Text);

            Iniciar(form, bancada, "BTN_TesteDesempenho");
            Enviar(form, bancada, "[AD6:9.60]");
            Fim(form, bancada);

            // The second click writes the PDF. Its text must name the client and the form title,
            // and show Aprovado on the performance line.
            string texto = RelatorioTests.TextoDoPdf(RelatorioTests.RelatorioGerado(() => Formularios.ResponderDialogos(() => relatorio.Clicar())));
            Assert.Contains("Transportes Serra", texto);
            Assert.Contains(form.Text, texto);
            Assert.Contains("Aprovado", texto.Split('\n').First(l => l.Contains(Traducao.Termos.Desempenho())));
            Assert.Equal(Traducao.Termos.IniciarRelatorio(), relatorio.Text);
        });

        [Theory, MemberData(nameof(Bombas))]
        public void Erros_do_operador_sao_recusados(Type tipo) => NaBancada(tipo, (form, bancada) =>
        {
            // Start with the port closed does nothing.
            form.Campo<Button>("BTN_TesteStartStop").Clicar();
            Assert.Equal(Traducao.Termos.Iniciar(), Texto(form, "BTN_TesteStartStop"));

            // Another test while one runs: refused with a warning.
            Iniciar(form, bancada, "BTN_TesteEscorvaBomba");
            var dialogos = Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_TesteDesempenho").Clicar());
            Assert.Contains(dialogos, d => d.Contains(Traducao.Termos.AvisoEncerreTesteSair()));
            // TesteAtual stays on the job that is running.
            Assert.Equal("BTN_TesteEscorvaBomba", form.Campo<string>("TesteAtual"));
        });

        [Theory, MemberData(nameof(Bombas))]
        public void Voltar_pergunta_e_fecha_a_porta(Type tipo) => NaBancada(tipo, (form, bancada) =>
        {
            Conectar(form, bancada);
            Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_Exit").Clicar(), DialogResult.No);
            // Answering No keeps the port open.
            Assert.True(Porta(form).IsOpen);

            var dialogos = Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_Exit").Clicar(), DialogResult.Yes);
            Assert.Contains(dialogos, d => d.Contains(Traducao.Termos.AvisoDesejaSair()));
            // Confirming closes the port and sets the form's DialogResult to OK.
            Assert.False(Porta(form).IsOpen);
            Assert.Equal(DialogResult.OK, form.DialogResult);
        });

        [Fact]
        public void Limites_do_Denox22_desempenho_acima_de_9_e_dosagem_de_135_a_165()
        {
            // Each tuple holds the AD6 pressure, the dosing quantity, the performance verdict and
            // the dosing verdict. 9.0 fails and 9.01 passes, so performance needs more than 9 bar.
            // 135 and 165 pass and 134 fails, so both dosing limits are inclusive.
            foreach (var caso in new[] { Tuple.Create("9.0", 135, "REPROVADO", "APROVADO"), Tuple.Create("9.01", 165, "APROVADO", "APROVADO"), Tuple.Create("8.5", 134, "REPROVADO", "REPROVADO") })
                NaBancada(typeof(FormBombaDenox22), (form, bancada) =>
                {
                    Iniciar(form, bancada, "BTN_TesteDesempenho");
                    Enviar(form, bancada, "[AD6:" + caso.Item1 + "]");
                    Assert.Equal(caso.Item3, Veredito(Fim(form, bancada)));

                    // The dosing clock starts at 8.5 bar.
                    Iniciar(form, bancada, "BTN_TesteDosagemAlta");
                    // The port is still open from the first job, so this Iniciar does not
                    // reconnect.
                    Enviar(form, bancada, "[AD6:8.5]");
                    Assert.True(form.Campo<TestTimer>("ClockDosagem").Ticking);
                    Assert.Equal(caso.Item4, Veredito(Fim(form, bancada, Responder(caso.Item2))));
                });
        }
    }
}
