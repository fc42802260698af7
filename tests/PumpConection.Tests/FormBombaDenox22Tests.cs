using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace PumpConection.Tests
{
    /// <summary>
    /// The bench for the form tests: the form's port is marked open on an in-memory device, so
    /// Start, the receive path (Comunicacao_Delegada) and TestEnd run as on the bench. Mono keeps
    /// the open state in SerialPort.is_open and the device behind its internal ISerialStream.
    /// </summary>
    class BancadaDeTeste : RealProxy
    {
        readonly Queue<byte> aEnviar = new Queue<byte>();

        /// <summary>
        /// Every byte the form wrote to the bench.
        /// </summary>
        public readonly List<byte> Recebido = new List<byte>();

        BancadaDeTeste() : base(typeof(System.IO.Ports.SerialPort).Assembly.GetType("System.IO.Ports.ISerialStream"))
        {
        }

        public static BancadaDeTeste Ligar(Form form)
        {
            var bancada = new BancadaDeTeste();
            var porta = form.Campo<System.IO.Ports.SerialPort>("SerialComPort");
            porta.Definir("stream", bancada.GetTransparentProxy());
            porta.Definir("is_open", true);
            return bancada;
        }

        /// <summary>
        /// The bench sends texto; the form reads it as its DataReceived handler does.
        /// </summary>
        public void Enviar(Form form, string texto)
        {
            foreach (byte b in Encoding.ASCII.GetBytes(texto)) aEnviar.Enqueue(b);
            form.Chamar("Comunicacao_Delegada");
        }

        public override IMessage Invoke(IMessage mensagem)
        {
            var chamada = (IMethodCallMessage)mensagem;
            object[] a = chamada.Args;
            Type tipo = ((System.Reflection.MethodInfo)chamada.MethodBase).ReturnType;
            object resposta = tipo.IsValueType && tipo != typeof(void) ? Activator.CreateInstance(tipo) : null;
            if (chamada.MethodName == "Write")
                Recebido.AddRange(((byte[])a[0]).Skip((int)a[1]).Take((int)a[2]));
            else if (chamada.MethodName == "get_BytesToRead")
                resposta = aEnviar.Count;
            else if (chamada.MethodName == "Read")
            {
                int n = 0;
                for (; n < (int)a[2] && aEnviar.Count > 0; n++) ((byte[])a[0])[(int)a[1] + n] = aEnviar.Dequeue();
                resposta = n;
            }
            return new ReturnMessage(resposta, null, 0, chamada.LogicalCallContext, chamada);
        }
    }

    /// <summary>
    /// Denox 2.2 and Denox 2.2 EVO jobs through the form and TestesDenox22, as the operator runs
    /// them.
    /// </summary>
    public class FormBombaDenox22Tests
    {
        static FormBombaDenox22Tests()
        {
            Properties.Settings.Default["Language"] = "PTBR";
        }

        public static IEnumerable<object[]> Bombas => new[]
        {
            new object[] { typeof(FormBombaDenox22) },
            new object[] { typeof(FormBombaDenox22EVO) },
        };

        static Form Novo(Type tipo)
        {
            return (Form)Activator.CreateInstance(tipo);
        }

        static string Texto(Form form, string nome)
        {
            return form.Campo<Control>(nome).Text;
        }

        /// <summary>
        /// Picks the test with its button, plugs in the bench and presses Start; the dialogs the
        /// start opens are answered OK.
        /// </summary>
        internal static BancadaDeTeste Iniciar(Form form, string botao, Action<Form> preparar = null)
        {
            Formularios.ResponderDialogos(() => form.Campo<Button>(botao).Clicar(), DialogResult.OK, preparar);
            var bancada = BancadaDeTeste.Ligar(form);
            Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_TesteStartStop").Clicar());
            return bancada;
        }

        /// <summary>
        /// The bench sends FIM; returns the dialogs the end of the test opened.
        /// </summary>
        internal static List<string> Fim(Form form, BancadaDeTeste bancada, Action<Form> preparar = null, DialogResult resposta = DialogResult.OK)
        {
            return Formularios.ResponderDialogos(() => bancada.Enviar(form, "FIM"), resposta, preparar);
        }

        internal static string Veredito(List<string> dialogos)
        {
            return dialogos.Single(d => d.StartsWith("TesteAprovadoReprovado: ")).Split(':', '|')[1].Trim();
        }

        /// <summary>
        /// Answers the quantity dialog with valor and the injector choice with botao.
        /// </summary>
        internal static Action<Form> Responder(int valor, string botao = "BTN_Opcao1")
        {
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
        public void Lista_de_portas_e_conexao_que_falha(Type tipo)
        {
            using (Form form = Novo(tipo))
            {
                form.Campo<Button>("BTN_SerialList").Clicar();
                string[] portas = System.IO.Ports.SerialPort.GetPortNames();
                var itens = form.Campo<ComboBox>("CBx_SerialList").Items.Cast<string>().ToArray();
                Assert.Equal(portas.Length == 0 ? new[] { "<--->" } : portas, itens);
                Assert.Equal(itens[0], Texto(form, "CBx_SerialList"));

                form.Campo<ComboBox>("CBx_SerialList").Text = "/dev/ttyNADA";
                var dialogos = Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_Conction").Clicar());
                Assert.Contains(dialogos, d => d.Contains(Traducao.Termos.ErroAbrirPorta()));
                Assert.Equal(Traducao.Termos.Conectar(), Texto(form, "BTN_Conction"));
            }
        }

        [Theory, MemberData(nameof(Bombas))]
        public void Escorva_mostra_pressao_e_corrente_e_FIM_encerra(Type tipo)
        {
            using (Form form = Novo(tipo))
            {
                var bancada = Iniciar(form, "BTN_TesteEscorvaBomba");
                Assert.Equal("s", Encoding.ASCII.GetString(bancada.Recebido.ToArray()));
                Assert.Equal(Traducao.Termos.Finalizar(), Texto(form, "BTN_TesteStartStop"));

                bancada.Enviar(form, "[AD6:9.29][AD39:41.9][AD40:2.19]");
                Assert.Equal(Traducao.Termos.Pressão() + ": 9.29 bar", Texto(form, "LBL_PressEscBom"));
                Assert.Equal(9.29f, form.Campo<AGauge>("GGE_PressEscBomb").Value);
                Assert.Equal(Traducao.Termos.Corrente() + " (A): 2.19", Texto(form, "LBL_CorrEscBom"));
                Assert.Equal(2, form.Campo<System.Windows.Forms.DataVisualization.Charting.Chart>("CHART_EscBomba").Series.Count);

                Assert.Equal("Teste finalizado", Veredito(Fim(form, bancada)));
                Assert.Equal((byte)'y', bancada.Recebido.Last());
                Assert.Equal(Traducao.Termos.Iniciar(), Texto(form, "BTN_TesteStartStop"));
            }
        }

        [Theory, MemberData(nameof(Bombas))]
        public void Identificacao_envia_0xC1_e_julga_o_motor_pela_rotacao(Type tipo)
        {
            foreach (var caso in new[] { Tuple.Create("34.8", Traducao.Termos.MotorNaoCompativel()), Tuple.Create("25", Traducao.Termos.MotorCompativel()), Tuple.Create("29", Traducao.Termos.ResultadoDoMotor()) })
            {
                using (Form form = Novo(tipo))
                {
                    var bancada = Iniciar(form, "BTN_TesteIdentificacao");
                    Assert.Equal(new byte[] { 0xC1 }, bancada.Recebido);
                    bancada.Enviar(form, "[AD6:6.47][AD39:" + caso.Item1 + "][AD40:1.77]");
                    Assert.Equal(6.47f, form.Campo<AGauge>("GGE_PressIdentificacao").Value);
                    Assert.Equal("Teste finalizado", Veredito(Fim(form, bancada)));
                    Assert.Equal(caso.Item2, Texto(form, "lblResultadoMotor"));
                }
            }
        }

        [Theory, MemberData(nameof(Bombas))]
        public void Desempenho_aprova_9_6_bar(Type tipo)
        {
            using (Form form = Novo(tipo))
            {
                var bancada = Iniciar(form, "BTN_TesteDesempenho");
                Assert.Equal("g", Encoding.ASCII.GetString(bancada.Recebido.ToArray()));
                bancada.Enviar(form, "[AD6:9.60][AD39:39.9][AD40:2.27]");
                Assert.Equal(Traducao.Termos.Pressão() + ": 9.6 bar", Texto(form, "LBL_PressDesp"));
                Assert.Equal("RPM Desejado: --", Texto(form, "lblRotDesp"));
                Assert.Equal("APROVADO", Veredito(Fim(form, bancada)));
            }
        }

        [Theory, MemberData(nameof(Bombas))]
        public void Variacao_de_pressao_calcula_a_queda_e_julga(Type tipo)
        {
            // Final pressure, last pressure, verdict: the drop must stay within ±10 % and the
            // pressure at 3 bar or more.
            foreach (var caso in new[] { Tuple.Create("8.99", "9.01", "APROVADO"), Tuple.Create("8.00", "8.00", "REPROVADO"), Tuple.Create("9.40", "2.50", "REPROVADO") })
            {
                using (Form form = Novo(tipo))
                {
                    var bancada = Iniciar(form, "BTN_TesteDosagemBaixa");
                    Assert.Equal("k", Encoding.ASCII.GetString(bancada.Recebido.ToArray()));
                    bancada.Enviar(form, "[AD60:9.50]");
                    Assert.True(form.Campo<TestTimer>("ClockVariacao").Ticking);
                    bancada.Enviar(form, "[AD6:" + caso.Item2 + "][AD39:0.2][AD40:0.08][AD61:" + caso.Item1 + "]");
                    Assert.Equal(Traducao.Termos.PressaoInicial() + ": 9.5", Texto(form, "LBL_PressIniciDosBaixa"));
                    Assert.Equal(Traducao.Termos.PressaoFinal() + ": " + float.Parse(caso.Item1, System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture), Texto(form, "LBL_PressFinalDosBaixa"));
                    var dialogos = Fim(form, bancada);
                    Assert.Contains(dialogos, d => d.Contains(Traducao.Termos.AvisoAbrirRetorno()));
                    Assert.Equal(caso.Item3, Veredito(dialogos));
                }
            }
        }

        [Theory, MemberData(nameof(Bombas))]
        public void Dosagem_conta_o_tempo_e_julga_a_quantidade(Type tipo)
        {
            using (Form form = Novo(tipo))
            {
                var bancada = Iniciar(form, "BTN_TesteDosagemAlta");
                Assert.Equal("j", Encoding.ASCII.GetString(bancada.Recebido.ToArray()));
                bancada.Enviar(form, "[AD6:9.25][AD39:44.9][AD40:2.32]");
                Assert.True(form.Campo<TestTimer>("ClockDosagem").Ticking);
                Assert.Equal(Traducao.Termos.Corrente() + " (A): 2.32", Texto(form, "LBL_CorrDosAlta"));
                Assert.Equal("APROVADO", Veredito(Fim(form, bancada, Responder(140))));
            }
        }

        [Theory, MemberData(nameof(Bombas))]
        public void Dosagem_FH4_pede_o_injetor_e_julga_pela_faixa_dele(Type tipo)
        {
            // Injector button (1 = Inj 911, 2 = Inj 970, none = choice cancelled), quantity,
            // verdict; both ranges are exclusive.
            foreach (var caso in new[] { Tuple.Create("BTN_Opcao2", 300, "APROVADO"), Tuple.Create("BTN_Opcao1", 300, "REPROVADO"), Tuple.Create("BTN_Opcao1", 220, "APROVADO"), Tuple.Create("BTN_Opcao1", 198, "REPROVADO"), Tuple.Create((string)null, 220, "REPROVADO") })
            {
                using (Form form = Novo(tipo))
                {
                    var bancada = Iniciar(form, "BTN_TesteDrenagem");
                    Assert.Equal("d", Encoding.ASCII.GetString(bancada.Recebido.ToArray()));
                    bancada.Enviar(form, "[AD6:5.0][AD39:42.3][AD40:2.16]");
                    Assert.True(form.Campo<TestTimer>("ClockDosagemFH4").Ticking);
                    Assert.Equal(Traducao.Termos.Pressão() + ": 5 bar", Texto(form, "LBL_PressDren"));
                    var dialogos = caso.Item1 == null ? Fim(form, bancada, null, DialogResult.Cancel) : Fim(form, bancada, Responder(caso.Item2, caso.Item1));
                    Assert.Contains(dialogos, d => d.Contains(Traducao.Termos.EscolhaInjetor()));
                    Assert.Equal(caso.Item3, Veredito(dialogos));
                }
            }
        }

        [Theory, MemberData(nameof(Bombas))]
        public void Injetor_e_valvula_4x2_mostram_a_corrente(Type tipo)
        {
            foreach (var caso in new[] { Tuple.Create("BTN_TesteInjetor", "h", "LBL_CorrInjetor", "CHART_Injetor"), Tuple.Create("BTN_TesteCircAr", "i", "LBL_CorrCircAr", "CHART_CircAr") })
            {
                using (Form form = Novo(tipo))
                {
                    var bancada = Iniciar(form, caso.Item1);
                    Assert.Equal(caso.Item2, Encoding.ASCII.GetString(bancada.Recebido.ToArray()));
                    bancada.Enviar(form, "[AD40:1.07]");
                    Assert.Equal(Traducao.Termos.Corrente() + " (A): 1.07", Texto(form, caso.Item3));
                    Assert.Single(form.Campo<System.Windows.Forms.DataVisualization.Charting.Chart>(caso.Item4).Series);
                    Assert.Equal("Teste finalizado", Veredito(Fim(form, bancada)));
                }
            }
        }

        [Theory, MemberData(nameof(Bombas))]
        public void Calibracao_do_motor_e_da_pressao(Type tipo)
        {
            using (Form form = Novo(tipo))
            {
                var bancada = Iniciar(form, "BTN_TesteCalibracao", Responder(0, "BTN_Opcao1"));
                Assert.Equal("=", Encoding.ASCII.GetString(bancada.Recebido.ToArray()));
                Assert.Equal(Traducao.Termos.CalibracaoValvAr(), Texto(form, "LBL_TitleCircAr"));
                bancada.Enviar(form, "[AD40:0.70]");
                Assert.Equal(Traducao.Termos.Corrente() + " (A): 0.7", Texto(form, "LBL_CorrCircAr"));
            }
            using (Form form = Novo(tipo))
            {
                var bancada = Iniciar(form, "BTN_TesteCalibracao", Responder(0, "BTN_Opcao2"));
                Assert.Equal("1", Encoding.ASCII.GetString(bancada.Recebido.ToArray()));
                Assert.Equal("Calibração - Motor ", Texto(form, "LBL_TitleEscBomba"));
                bancada.Enviar(form, "[AD6:9.29]");
                Assert.Equal(Traducao.Termos.Pressão() + ": 9.29 bar", Texto(form, "LBL_PressEscBom"));
                Assert.Equal("Teste finalizado", Veredito(Fim(form, bancada)));
            }
        }

        [Theory, MemberData(nameof(Bombas))]
        public void Apagar_falhas_so_durante_um_teste(Type tipo)
        {
            using (Form form = Novo(tipo))
            {
                var bancada = BancadaDeTeste.Ligar(form);
                form.Campo<Button>("BTN_ApagarFalhas").Clicar();
                Assert.Empty(bancada.Recebido);

                Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_TesteStartStop").Clicar());
                form.Campo<Button>("BTN_ApagarFalhas").Clicar();
                Assert.Equal("s*", Encoding.ASCII.GetString(bancada.Recebido.ToArray()));
            }
        }

        [Theory, MemberData(nameof(Bombas))]
        public void Instrucoes_do_teste_escolhido(Type tipo)
        {
            using (Form form = Novo(tipo))
            {
                form.Campo<Button>("BTN_TesteDesempenho").Clicar();
                var dialogos = Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_Info").Clicar());
                Assert.Contains(dialogos, d => d.StartsWith("FormTesteInfo: ") && d.Contains(Properties.Resources.ResourceManager.GetString("Denox22DesempenhoPTBR").Substring(0, 20)));
            }
        }

        [Theory, MemberData(nameof(Bombas))]
        public void Relatorio_com_os_dados_do_cliente_e_o_desempenho(Type tipo)
        {
            using (Form form = Novo(tipo))
            {
                Button relatorio = form.Campo<Button>("BTN_Ger_Relatorio");
                var dialogos = Formularios.ResponderDialogos(() => relatorio.Clicar(), DialogResult.OK, f =>
                {
                    if (!(f is FormCadastroCliente)) return;
                    f.Controls["TB_NomeCliente"].Text = "Transportes Serra";
                    f.Controls["TB_Ordem"].Text = "OS2207";
                });
                Assert.Contains(dialogos, d => d.Contains(Traducao.Termos.AvisoRealizeTestesRelatorio()));
                Assert.Equal(Traducao.Termos.FinalizarRelatorio(), relatorio.Text);

                var bancada = Iniciar(form, "BTN_TesteDesempenho");
                bancada.Enviar(form, "[AD6:9.60]");
                Fim(form, bancada);

                string texto = RelatorioTests.TextoDoPdf(RelatorioTests.RelatorioGerado(() => Formularios.ResponderDialogos(() => relatorio.Clicar())));
                Assert.Contains("Transportes Serra", texto);
                Assert.Contains(form.Text, texto);
                Assert.Contains("Aprovado", texto.Split('\n').First(l => l.Contains(Traducao.Termos.Desempenho())));
                Assert.Equal(Traducao.Termos.IniciarRelatorio(), relatorio.Text);
            }
        }

        [Theory, MemberData(nameof(Bombas))]
        public void Erros_do_operador_sao_recusados(Type tipo)
        {
            using (Form form = Novo(tipo))
            {
                // Start with the port closed does nothing.
                form.Campo<Button>("BTN_TesteStartStop").Clicar();
                Assert.Equal(Traducao.Termos.Iniciar(), Texto(form, "BTN_TesteStartStop"));

                // Another test while one runs: refused with a warning.
                Iniciar(form, "BTN_TesteEscorvaBomba");
                var dialogos = Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_TesteDesempenho").Clicar());
                Assert.Contains(dialogos, d => d.Contains(Traducao.Termos.AvisoEncerreTesteSair()));
                Assert.Equal("BTN_TesteEscorvaBomba", form.Campo<string>("TesteAtual"));
            }
        }

        [Theory, MemberData(nameof(Bombas))]
        public void Voltar_pergunta_e_fecha_a_porta(Type tipo)
        {
            using (Form form = Novo(tipo))
            {
                BancadaDeTeste.Ligar(form);
                Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_Exit").Clicar(), DialogResult.No);
                Assert.True(form.Campo<System.IO.Ports.SerialPort>("SerialComPort").IsOpen);

                var dialogos = Formularios.ResponderDialogos(() => form.Campo<Button>("BTN_Exit").Clicar(), DialogResult.Yes);
                Assert.Contains(dialogos, d => d.Contains(Traducao.Termos.AvisoDesejaSair()));
                Assert.False(form.Campo<System.IO.Ports.SerialPort>("SerialComPort").IsOpen);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }

        [Fact]
        public void Limites_do_Denox22_desempenho_acima_de_9_e_dosagem_de_135_a_165()
        {
            foreach (var caso in new[] { Tuple.Create("9.0", 135, "REPROVADO", "APROVADO"), Tuple.Create("9.01", 165, "APROVADO", "APROVADO"), Tuple.Create("8.5", 134, "REPROVADO", "REPROVADO") })
            {
                using (Form form = Novo(typeof(FormBombaDenox22)))
                {
                    var bancada = Iniciar(form, "BTN_TesteDesempenho");
                    bancada.Enviar(form, "[AD6:" + caso.Item1 + "]");
                    Assert.Equal(caso.Item3, Veredito(Fim(form, bancada)));

                    // The dosing clock starts at 8.5 bar.
                    bancada = Iniciar(form, "BTN_TesteDosagemAlta");
                    bancada.Enviar(form, "[AD6:8.5]");
                    Assert.True(form.Campo<TestTimer>("ClockDosagem").Ticking);
                    Assert.Equal(caso.Item4, Veredito(Fim(form, bancada, Responder(caso.Item2))));
                }
            }
        }
    }
}
