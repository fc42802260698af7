/*
 * Exercises the pump form without a bench. Each test clicks a job button, pushes frames straight
 * into the form's test delegate with Receber, and reads the result back from controls, private
 * fields or the report generator. Receber splits frames at '[' except a fault list, which goes on
 * whole. Comando reads the command byte that the clicked job set. Dialogs are answered by
 * Formularios.ResponderDialogos, which returns their texts in order. Running timers are aborted
 * before the form is disposed. GeradorDeRelatorio verdicts are checked on their own, with readings
 * just inside and just outside each limit.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PumpConection.Tests
{
    /// <summary>
    /// The Denox 1.1 DAF form with its parser, TestesDenox11DAF: each job selected through its
    /// button, frames handed to the test handler as the receive path splits them, readings read
    /// back from the form's controls.
    /// </summary>
    public class FormBombaDenox11DAFTests
    {
        /// <summary>
        /// Sets the Language setting to PTBR once, before any test of the class runs, so every test
        /// builds its expected Termos texts under the same language.
        /// </summary>
        static FormBombaDenox11DAFTests()
        {
            Properties.Settings.Default["Language"] = "PTBR";
        }

        /// <summary>
        /// As Comunicacao_Delegada: frames split at '[', an AD38 fault list handed on whole.
        /// </summary>
        static void Receber(FormBombaDenox11DAF form, string dados)
        {
            // A fault frame such as "[AD38:1]3]..." holds a single '[', so splitting it would only
            // strip that bracket. It is passed as one element with the bracket kept.
            string[] msg = dados.Contains("AD38") ? new[] { dados } : dados.Split(new[] { '[' }, StringSplitOptions.RemoveEmptyEntries);
            // The cast to object makes DynamicInvoke take the string[] as its single argument.
            // Without it, the array would bind to the params object[] and each frame would become
            // a separate argument.
            form.Campo<Delegate>("DelegadoDeTeste").DynamicInvoke((object)msg);
        }

        static T Controle<T>(Form form, string nome) where T : Control
        {
            // Single throws unless exactly one control in the whole tree, nested ones included,
            // has the name, so a duplicated or missing name fails the test here.
            return (T)form.Controls.Find(nome, true).Single();
        }

        static string Texto(Form form, string nome)
        {
            return Controle<Control>(form, nome).Text;
        }

        static void Clicar(Form form, string nome)
        {
            Controle<Control>(form, nome).Clicar();
        }

        static byte Comando(FormBombaDenox11DAF form)
        {
            // The current job's command is held as a byte, for example 0x97 after the
            // identification button.
            return form.Campo<byte>("MsgTesteAtual");
        }

        [Fact]
        public void Identificacao_mostra_VIN_chassi_hardware_e_bomba()
        {
            using (var form = new FormBombaDenox11DAF())
            {
                Clicar(form, "BTN_TesteIdentif");
                // Frames AD89 to AD92 fill the VIN, chassis, hardware and pump-number labels, each
                // one after its translated prefix.
                Receber(form, "[AD89:XLRTE47MS0E123456][AD90:CH-7781][AD91:HW 0281][AD92:0444042013]");

                Assert.Equal(0x97, Comando(form));
                Assert.Equal("VIN:XLRTE47MS0E123456", Texto(form, "LBL_VIN1"));
                Assert.Equal(Traducao.Termos.NumeroChassi() + "CH-7781", Texto(form, "LBL_NUMCHASSI"));
                Assert.Equal(Traducao.Termos.NumeroHardware() + "HW 0281", Texto(form, "LBL_IDUNID"));
                Assert.Equal(Traducao.Termos.NumeroBomba() + "0444042013", Texto(form, "LBL_Soft"));
            }
        }

        [Fact]
        public void Falhas_lista_na_grade_as_falhas_ativas_com_texto_e_tipo()
        {
            using (var form = new FormBombaDenox11DAF())
            {
                // The form is shown so that Visible reports the panel's own state; a control whose
                // form is not shown reports Visible as false.
                form.Show();
                Clicar(form, "BTN_TesteFalhas");
                Assert.True(Controle<Panel>(form, "PNL_TesteFalhas").Visible);
                // While the fault panel is open, the start button is disabled, so faults are
                // handled through their own buttons.
                Assert.False(Controle<Button>(form, "BTN_TesteStartStop").Enabled);
                Assert.Equal(0x98, Comando(form));

                // Two active faults: 4334 permanent (224), 4376 temporary (32); 9999 has no text.
                Receber(form, "[AD38:1]3]3]3]0]4334]224]0]0]4376]32]0]9999]224]0]]");

                // Each grid row becomes an array of its cell strings: code, text, then type.
                var linhas = Controle<DataGridView>(form, "dataGridView1").Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray()).ToArray();
                Assert.Equal(2, linhas.Length);
                Assert.Equal("4334", linhas[0][0]);
                Assert.Contains("AdBlue", linhas[0][1]);
                Assert.Equal(Traducao.Termos.Permanente(), linhas[0][2]);
                Assert.Equal(new[] { "4376", Traducao.Termos.Temporaria() }, new[] { linhas[1][0], linhas[1][2] });
                // Receiving the fault list leaves areInTest set.
                Assert.True(form.Campo<bool>("areInTest"));

                // A later read with no active fault (after clearing them) empties the grid.
                Receber(form, "[AD38:1]3]3]0]0]]");
                Assert.Equal(0, Controle<DataGridView>(form, "dataGridView1").Rows.Count);
            }
        }

        [Fact]
        public void Apagar_falhas_pede_o_botao_do_chicote_espera_e_le_de_novo()
        {
            using (var form = new FormBombaDenox11DAF())
            {
                form.Show();
                Clicar(form, "BTN_TesteFalhas");
                // Sets the fault timer's MsInterval to 5 so the clearing wait ends within the
                // test.
                form.Campo<TestTimer>("ClockFalhas").MsInterval = 5;
                // Every dialog raised inside the block is answered, and its text is collected in
                // the order shown.
                var dialogos = Formularios.ResponderDialogos(() =>
                {
                    Clicar(form, "BTN_ApagarFalhas");
                    Assert.True(Controle<Label>(form, "lbl_apagando_falhas").Visible);
                    Assert.True(form.Campo<bool>("areInTest"));
                    // Blocks until the timer hides the clearing label; after that the button text
                    // is restored and areInTest is cleared.
                    Bancada.Esperar(() => !Controle<Label>(form, "lbl_apagando_falhas").Visible);
                });

                Assert.Equal(Traducao.Termos.ApagarFalhas(), Texto(form, "BTN_ApagarFalhas"));
                Assert.False(form.Campo<bool>("areInTest"));
                // The read that follows is refused while the port is closed.
                string[] mensagens = { Traducao.Termos.DesligueBotaoChicote(), Traducao.Termos.LigandoBotaoChicote(),
                                       Traducao.Termos.IniciandoLeituraFalhas(), Traducao.Termos.AvisoEncerreTesteSair() };
                // Both count and order matter: an extra dialog or a swapped pair fails the loop
                // below.
                Assert.Equal(mensagens.Length, dialogos.Count);
                for (int i = 0; i < mensagens.Length; i++)
                    Assert.Contains(mensagens[i], dialogos[i]);
            }
        }

        [Fact]
        public void Sensores_mostram_bateria_nivel_temperaturas_e_pressoes()
        {
            using (var form = new FormBombaDenox11DAF())
            {
                Clicar(form, "BTN_TesteSensores");
                // Each AD channel feeds one label. Some labels carry a unit suffix after the term,
                // others only the term.
                Receber(form, "[AD51:24.6][AD10:71][AD8:215][AD9:190][AD11:23][AD41:25][AD93:1013][AD6:0.4][AD60:9]");

                Assert.Equal(0x9A, Comando(form));
                Assert.Equal(Traducao.Termos.TensaoBateria() + " (V): 24.6", Texto(form, "LBL_TensaoBateria"));
                Assert.Equal(Traducao.Termos.NivelARLA() + " (%): 71", Texto(form, "LBL_NivelARLA"));
                Assert.Equal(Traducao.Termos.TemperaturaGasesPre() + "215", Texto(form, "LBL_TempGasesPre"));
                Assert.Equal(Traducao.Termos.TemperaturaGasesPos() + "190", Texto(form, "LBL_TempGasesPos"));
                Assert.Equal(Traducao.Termos.TemperaturaDoTanque() + "23", Texto(form, "LBL_TempTanque"));
                Assert.Equal(Traducao.Termos.TempARLA() + " (°C): 25", Texto(form, "LBL_TempARLA"));
                Assert.Equal(Traducao.Termos.PressaoAtmosferica() + "1013", Texto(form, "LBL_PressAtmosferica"));
                Assert.Equal(Traducao.Termos.PressaoArlaBar() + "0.4", Texto(form, "LBL_PressARLA"));
            }
        }

        [Fact]
        public void Injetor_mostra_corrente_e_abertura_no_painel_do_injetor()
        {
            using (var form = new FormBombaDenox11DAF())
            {
                // Shown so that the Visible checks on the two panels reflect the panels
                // themselves.
                form.Show();
                Clicar(form, "BTN_INJETOR");
                Receber(form, "[AD40:1.2][AD55:35]");

                Assert.Equal(0x9C, Comando(form));
                Assert.True(Controle<Panel>(form, "pnlInjetor").Visible);
                Assert.False(Controle<Panel>(form, "PNL_TesteIdentificacao").Visible);
                Assert.Equal(Traducao.Termos.Corrente() + " (A): 1.2", Texto(form, "label7"));
                Assert.Equal(Traducao.Termos.Injetor() + " (%): 35", Texto(form, "label8"));
                // The current is also appended to the first series of chart1 as its newest point.
                Assert.Equal(1.2, Controle<System.Windows.Forms.DataVisualization.Charting.Chart>(form, "chart1").Series[0].Points.Last().YValues[0]);
            }
        }

        /// <summary>
        /// At 20% nothing is judged, and both labels keep Aguarde on red. At 80%, pre 6999 and 8001
        /// fail while 7000 passes; pos 3190 fails while 3500 and 3800 pass.
        /// </summary>
        [Theory]
        [InlineData("20", "1500", "1700", null, null)]
        [InlineData("80", "6999", "3500", "NaoOK", "Ok")]
        [InlineData("80", "7000", "3190", "Ok", "NaoOK")]
        [InlineData("80", "8001", "3800", "NaoOK", "Ok")]
        public void Circuito_de_ar_julga_pre_e_pos_so_a_80_por_cento(string valvula, string pre, string pos, string textoPre, string textoPos)
        {
            using (var form = new FormBombaDenox11DAF())
            {
                Clicar(form, "BTN_TesteCircAr");
                // The valve position arrives in its own earlier call, and the readings that follow
                // are filed under that position.
                Receber(form, "[AD49:" + valvula + "]");
                Receber(form, "[AD40:0.8][AD47:" + pre + "][AD48:" + pos + "]");

                Assert.Equal(0x9F, Comando(form));
                // Raw pressures come in thousandths, so 6999 is expected as 6.999 bar in the label
                // and on the pos gauge.
                Assert.Equal(Traducao.Termos.PressaoArPre() + ": " + (float.Parse(pre) / 1000) + " bar", Texto(form, "LBL_PressArPreCircAr"));
                Assert.Equal(float.Parse(pos) / 1000, Controle<AGauge>(form, "GGE_PressPosCircAr").Value);
                foreach (var (rotulo, esperado) in new[] { ("LBL_OkNOkPre", textoPre), ("LBL_OkNOkPos", textoPos) })
                {
                    Label ok = Controle<Label>(form, rotulo);
                    string texto = esperado == null ? Traducao.Termos.Aguarde() : esperado == "Ok" ? "Ok" : Traducao.Termos.NaoOK();
                    Assert.Equal(texto, ok.Text);
                    // Green is used only for Ok; both a failing label and a not-yet-judged label
                    // are red.
                    Assert.Equal(esperado == "Ok" ? Color.DarkGreen : Color.Red, ok.BackColor);
                }
                var testes = form.Campo<object>("testes");
                // Each pre reading is stored divided by 1000 in the list for its valve step,
                // CircAr80Pre or CircAr20Pre.
                Assert.Equal(new[] { float.Parse(pre) / 1000 }, (float[])testes.Chamar(valvula == "80" ? "CircAr80Pre" : "CircAr20Pre"));
            }
        }

        [Fact]
        public void Veredito_do_circuito_de_ar_usa_a_segunda_metade_das_leituras_a_80_por_cento()
        {
            // Only the fourth and eighth arrays, the 80% pre and pos readings, carry values; all
            // the others are empty.
            var relatorio = new GeradorDeRelatorio();
            float[] vazio = new float[0];
            // Means of the later half: pre 7.5 and pos 3.5 pass; the first halves are ignored.
            Assert.True(relatorio.CircArDenox11DAF(vazio, vazio, vazio, new[] { 1f, 1f, 7f, 8f }, vazio, vazio, vazio, new[] { 9f, 3.4f, 3.6f }));
            // With two readings the later half is 6.9, below what pre needs, so the verdict fails
            // even though 7 would be in range.
            Assert.False(relatorio.CircArDenox11DAF(vazio, vazio, vazio, new[] { 7f, 6.9f }, vazio, vazio, vazio, new[] { 3.5f, 3.5f }));
            // Here pre 7.5 passes, but the later pos reading of 3.81 is too high.
            Assert.False(relatorio.CircArDenox11DAF(vazio, vazio, vazio, new[] { 7.5f, 7.5f }, vazio, vazio, vazio, new[] { 3.5f, 3.81f }));
        }

        [Fact]
        public void Escorva_da_bomba_mostra_pressao_no_manometro_e_valvulas()
        {
            using (var form = new FormBombaDenox11DAF())
            {
                form.Show();
                Clicar(form, "BTN_TesteEscorvaBomba");
                // AD56 is shown as the purge valve and AD55 as the injector percentage, whose
                // label becomes visible.
                Receber(form, "[AD6:4.5][AD39:1800][AD40:1.1][AD56:40][AD55:25]");

                Assert.Equal(0xA2, Comando(form));
                // The gauge takes the pressure as a float, and the label repeats it with the bar
                // unit.
                Assert.Equal(4.5f, Controle<AGauge>(form, "GGE_PressEscBomb").Value);
                Assert.Equal(Traducao.Termos.Pressão() + ": 4.5 bar", Texto(form, "LBL_PressEscBom"));
                Assert.Equal(Traducao.Termos.Rotacao() + ": 1800", Texto(form, "LBL_RotEscBom"));
                Assert.Equal(Traducao.Termos.ValvPurga() + "40", Texto(form, "lblValvPurga"));
                Assert.Equal(Traducao.Termos.Injetor() + " (%): 25", Texto(form, "lblInjetor"));
                Assert.True(Controle<Label>(form, "lblInjetor").Visible);
            }
        }

        [Fact]
        public void Desempenho_conta_o_tempo_apos_subir_de_3_bar_e_mostra_a_diferenca()
        {
            using (var form = new FormBombaDenox11DAF())
            {
                Clicar(form, "BTN_TesteDesempenho");
                var relogio = form.Campo<TestTimer>("ClockDesempenho");
                // A first reading of 3.5 does not start the clock. Timing starts only once
                // pressure goes from below 3 bar to above it, here 2.0 then 3.4.
                Receber(form, "[AD6:3.5]");
                Assert.False(relogio.Ticking);
                Receber(form, "[AD6:2.0][AD6:3.4]");
                Assert.True(relogio.Ticking);
                Receber(form, "[AD60:4.5][AD61:3.25][AD56:12]");

                Assert.Equal(0x9D, Comando(form));
                // AD60 4.5 minus AD61 3.25 gives the 1.25 bar difference.
                Assert.Equal(Traducao.Termos.PressaoDiferenca() + " 1.25 bar", Texto(form, "LBL_DesPressMedia"));
                Assert.Equal(Traducao.Termos.ValvPurga() + "12", Texto(form, "LBL_Valvula"));
                // The clock is still running, so it is stopped before the form is disposed.
                relogio.Abort();
            }
        }

        [Fact]
        public void Vereditos_de_desempenho_e_dosagem_seguem_os_limites()
        {
            var relatorio = new GeradorDeRelatorio();
            // Only the last argument varies. Performance passes at 1.6 and fails at 1.5 and 15.1;
            // dosing passes at 145 and fails at 144 and 196.
            Assert.True(relatorio.DesempenhoDenox11DAF(0, 0, 0, 1.6f));
            Assert.False(relatorio.DesempenhoDenox11DAF(0, 0, 0, 1.5f));
            Assert.False(relatorio.DesempenhoDenox11DAF(0, 0, 0, 15.1f));
            Assert.True(relatorio.DosagemDenox11DAF(0, 0, 0, 145));
            Assert.False(relatorio.DosagemDenox11DAF(0, 0, 0, 144));
            Assert.False(relatorio.DosagemDenox11DAF(0, 0, 0, 196));
        }

        [Fact]
        public void Dosagem_mostra_ar_em_bar_e_conta_o_tempo_com_injetor_a_60_por_cento()
        {
            using (var form = new FormBombaDenox11DAF())
            {
                Clicar(form, "BTN_TesteDosagemAlta");
                var relogio = form.Campo<TestTimer>("ClockDosagem");
                // An injector reading of 30% does not start the clock; the 60% reading in the next
                // call does.
                Receber(form, "[AD6:5.2][AD47:2500][AD48:1250][AD55:30]");
                Assert.False(relogio.Ticking);
                Receber(form, "[AD55:60][AD49:50][AD56:0]");

                Assert.Equal(0x9E, Comando(form));
                Assert.True(relogio.Ticking);
                Assert.Equal(5.2f, Controle<AGauge>(form, "GGE_PressDosAlta").Value);
                // The air pressures 2500 and 1250 arrive in thousandths and are shown as 2.5 and
                // 1.25 bar.
                Assert.Equal(Traducao.Termos.PressaoArPre() + ": 2.5 bar", Texto(form, "LBL_PressArPreDosAlta"));
                Assert.Equal(Traducao.Termos.PressaoArPos() + ": 1.25 bar", Texto(form, "LBL_PressArPosDosAlta"));
                Assert.Equal(Traducao.Termos.ValvulaAr() + " (%): 50", Texto(form, "LBL_ValvArDosAlta"));
                // Stops the running clock before the form is disposed.
                relogio.Abort();
            }
        }

        [Fact]
        public void Drenagem_mostra_pressao_corrente_e_valvulas()
        {
            using (var form = new FormBombaDenox11DAF())
            {
                Clicar(form, "BTN_TesteDrenagem");
                Receber(form, "[AD6:0.3][AD40:0.9][AD47:1200][AD56:100][AD49:0]");

                Assert.Equal(0x9B, Comando(form));
                Assert.Equal(Traducao.Termos.Pressão() + ": 0.3 bar", Texto(form, "LBL_PressDren"));
                Assert.Equal(Traducao.Termos.Corrente() + " (A): 0.9", Texto(form, "LBL_CorrDren"));
                // The drainage label shows AD47 as received, 1200, before the bar unit, while the
                // dosing panel divides it by 1000.
                Assert.Equal(Traducao.Termos.PressaoArPre() + ": 1200 bar", Texto(form, "LBL_PressArPreDren"));
                Assert.Equal(Traducao.Termos.VAlvulaPurga() + " (%): 100", Texto(form, "LBL_ValvPurgaDren"));
            }
        }

        [Theory]
        [InlineData("Motor", "PNL_TesteCircAr", 0xA1, "LBL_TitleCircAr")]
        [InlineData("Pressao", "PNL_TesteEscorvaBomba", 0xA0, "LBL_TitleEscBomba")]
        public void Calibracao_escolhida_abre_o_painel_e_o_comando_da_escolha(string escolha, string painel, int comando, string titulo)
        {
            using (var form = new FormBombaDenox11DAF())
            {
                form.Show();
                // The choice dialog is prepared by setting its teste field. Motor leads to command
                // 0xA1 on the air-circuit panel, and Pressao to 0xA0 on the priming panel.
                Formularios.ResponderDialogos(() => Clicar(form, "BTN_TesteCalibracao"),
                    preparar: f => f.Definir("teste", escolha));

                Assert.Equal(comando, Comando(form));
                Assert.True(Controle<Panel>(form, painel).Visible);
                // The calibration button turns yellow as the selected job.
                Assert.Equal(Color.Yellow, Controle<Button>(form, "BTN_TesteCalibracao").BackColor);
                // The title expected for Motor is CalibracaoValvAr, and for Pressao it is
                // CalibracaoMotor.
                Assert.Equal(escolha == "Motor" ? Traducao.Termos.CalibracaoValvAr() : Traducao.Termos.CalibracaoMotor(), Texto(form, titulo));
            }
        }

        [Fact]
        public void Porta_fechada_Iniciar_nada_faz_e_Ler_falhas_avisa()
        {
            using (var form = new FormBombaDenox11DAF())
            {
                // No port is open, so Start leaves the button at Iniciar and areInTest false.
                Clicar(form, "BTN_TesteStartStop");
                Assert.Equal(Traducao.Termos.Iniciar(), Texto(form, "BTN_TesteStartStop"));
                Assert.False(form.Campo<bool>("areInTest"));

                // On a closed port, Ler Falhas raises exactly one dialog, the end-test-and-exit
                // warning, and keeps its button text.
                var dialogos = Formularios.ResponderDialogos(() => Clicar(form, "BTN_LerFalhas"));
                Assert.Contains(Traducao.Termos.AvisoEncerreTesteSair(), Assert.Single(dialogos));
                Assert.Equal(Traducao.Termos.LerFalhas(), Texto(form, "BTN_LerFalhas"));
            }
        }

        [Fact]
        public void Conectar_a_porta_que_nao_abre_avisa_e_continua_desconectado()
        {
            using (var form = new FormBombaDenox11DAF())
            {
                Clicar(form, "BTN_SerialList");
                ComboBox portas = Controle<ComboBox>(form, "CBx_SerialList");
                // Listing the ports selects the first entry.
                Assert.Equal(0, portas.SelectedIndex);

                // A path that cannot be opened makes the connection fail with a single error
                // dialog, leaving the button at Conectar.
                portas.Items.Add("/dev/nao-existe");
                portas.SelectedItem = "/dev/nao-existe";
                var dialogos = Formularios.ResponderDialogos(() => Clicar(form, "BTN_Conction"));
                Assert.Contains(Traducao.Termos.ErroAbrirPorta(), Assert.Single(dialogos));
                Assert.Equal(Traducao.Termos.Conectar(), Texto(form, "BTN_Conction"));
            }
        }

        [Fact]
        public void Instrucoes_abrem_as_do_teste_escolhido()
        {
            using (var form = new FormBombaDenox11DAF())
            {
                Clicar(form, "BTN_TesteSensores");
                var dialogos = Formularios.ResponderDialogos(() => Clicar(form, "BTN_Info"));
                // The instructions window is recognised by its collected text starting with
                // FormTesteInfo.
                Assert.StartsWith("FormTesteInfo", Assert.Single(dialogos));
            }
        }

        [Fact]
        public void Relatorio_pede_os_dados_do_cliente_e_gera_o_pdf_do_DAF()
        {
            using (var form = new FormBombaDenox11DAF())
            {
                // The first report click opens the client form, where name, order and serial are
                // filled in before it is answered.
                Formularios.ResponderDialogos(() => Clicar(form, "BTN_Ger_Relatorio"), preparar: f =>
                {
                    if (f is FormCadastroCliente)
                    {
                        f.Campo<TextBox>("TB_NomeCliente").Text = "Frota Bandeirantes";
                        f.Campo<TextBox>("TB_Ordem").Text = "OS9001";
                        f.Campo<TextBox>("TB_Serial").Text = "DAF-0042";
                    }
                });
                // After that first click the button reads FinalizarRelatorio until the report is
                // written.
                Assert.Equal(Traducao.Termos.FinalizarRelatorio(), Texto(form, "BTN_Ger_Relatorio"));
                // As the injector and dosing tests leave the report.
                GeradorDeRelatorio relatorio = form.Campo<GeradorDeRelatorio>("myRelatorio");
                relatorio.TesteInjetor = true;
                relatorio.TesteDosagem = true;
                // A reading of 150 lies between the passing 145 and the failing 196, so the dosing
                // line must read Aprovado.
                relatorio.DosagemDenox11DAF(0, 0, 0, 150);

                // The second click finishes the report; the returned path names the PDF written
                // during that click, and its text is read back.
                string caminho = RelatorioTests.RelatorioGerado(() => Formularios.ResponderDialogos(() => Clicar(form, "BTN_Ger_Relatorio")));
                string texto = RelatorioTests.TextoDoPdf(caminho);
                Assert.Contains("Frota Bandeirantes", texto);
                Assert.Contains("DAF-0042", texto);
                string[] linhas = texto.Split('\n');
                // Lines are found by their leading term, and the injector line must not contain
                // Não.
                Assert.DoesNotContain("Não", linhas.First(l => l.TrimStart().StartsWith(Traducao.Termos.Injetor())));
                Assert.Contains("Aprovado", linhas.First(l => l.TrimStart().StartsWith(Traducao.Termos.Dosagem())));
                // Finishing returns the button to IniciarRelatorio, ready for the next report.
                Assert.Equal(Traducao.Termos.IniciarRelatorio(), Texto(form, "BTN_Ger_Relatorio"));
            }
        }

        [Fact]
        public void Voltar_pergunta_e_fecha_so_com_sim()
        {
            using (var form = new FormBombaDenox11DAF())
            {
                form.Show();
                // Answering No keeps the form shown. Yes hides it, after a single confirmation
                // dialog and with no OK result.
                Formularios.ResponderDialogos(() => Clicar(form, "BTN_Exit"), DialogResult.No);
                Assert.True(form.Visible);
                var dialogos = Formularios.ResponderDialogos(() => Clicar(form, "BTN_Exit"), DialogResult.Yes);
                Assert.Contains(Traducao.Termos.AvisoDesejaSair(), Assert.Single(dialogos));
                Assert.False(form.Visible);
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
            }
        }
    }
}
