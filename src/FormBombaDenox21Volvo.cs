/*
 * Drives the Denox 2.1 Volvo pump screen around a TestesDenox21Volvo instance that gets this form
 * as UITest. The constructor creates the reading labels and passes six tests to AdicionarTeste,
 * each with NovoTeste and, for five of them, a lambda that sets a myRelatorio flag. The public
 * Update methods take what the tests read: identification merges into eight kept slots, faults
 * collect in a list without duplicates, sensor values fill four labels and pump readings go to
 * MostrarBomba. NovoTeste resets testes and empties falhas but leaves identificacao alone, so
 * identification read earlier stays on screen.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PumpConection
{
    /// <summary>
    /// Denox 2.1 Volvo pump screen: the tests TestesDenox21Volvo reads and the readings it hands back.
    /// </summary>
    public class FormBombaDenox21Volvo : FormBombaBase
    {
        TestesDenox21Volvo testes = new TestesDenox21Volvo();
        Label LBL_Identificacao, LBL_Falhas;
        Label LBL_TempGasesPre, LBL_NivelARLA, LBL_TempGasesPos, LBL_TempTanque;
        /// <summary>
        /// A slot holding "" counts as not read yet and is left out of the label text.
        /// </summary>
        string[] identificacao = { "", "", "", "", "", "", "", "" };
        /// <summary>
        /// Emptied by NovoTeste, so each new test starts its fault list from nothing.
        /// </summary>
        List<string> falhas = new List<string>();

        public FormBombaDenox21Volvo()
        {
            Text = "Denox 2.1 Volvo";
            testes.UITest = this;
            // FalhasLeitura calls TestFalhas before UpdateFalhas; the screen needs nothing more from it.
            testes.TestFalhas = falha => { };
            LBL_Identificacao = Leitura("LBL_Identificacao");
            LBL_Falhas = Leitura("LBL_Falhas");
            LeiturasDaBomba();
            LBL_TempGasesPre = Leitura("LBL_TempGasesPre");
            LBL_NivelARLA = Leitura("LBL_NivelARLA");
            LBL_TempGasesPos = Leitura("LBL_TempGasesPos");
            LBL_TempTanque = Leitura("LBL_TempTanque");
            AdicionarTeste(Traducao.Termos.Identificacao(), MsgsTeste.Denox21VolvoFabricante, testes.Identificacao, NovoTeste, () => myRelatorio.TesteIdent = true);
            // Sensores passes no report lambda, so running it sets no myRelatorio flag.
            AdicionarTeste(Traducao.Termos.Sensores(), MsgsTeste.Denox21VolvoSensores, testes.SensoresLeitura, NovoTeste);
            AdicionarTeste(Traducao.Termos.Purga(), MsgsTeste.Denox21VolvoPurga, testes.EscorvaDoSistema, NovoTeste, () => myRelatorio.TestePurga = true);
            AdicionarTeste(Traducao.Termos.Desempenho(), MsgsTeste.Denox21VolvoDesempenho, testes.Desempenho, NovoTeste, () => myRelatorio.TesteDesemp = true,
                () => myRelatorio.DesempenhoDenox21Volvo(testes.PressaoARLA));
            // The screen knows no injector: null takes the rule's range for any injector but "Inj 970".
            AdicionarTeste(Traducao.Termos.Dosagem(), MsgsTeste.Denox21VolvoDosagem, testes.DosagemAlta, NovoTeste, () => myRelatorio.TesteDosagem = true,
                () => myRelatorio.DosagemDenox21Volvo(testes.PressaoARLA, ValorInjetado(), null));
            AdicionarTeste(Traducao.Termos.LerFalhas(), MsgsTeste.Denox21VolvoFalha, testes.FalhasLeitura, NovoTeste, () => myRelatorio.TesteFalhas = true);
        }

        protected override void GerarRelatorio() => myRelatorio.GerarRelatorioDenox21Volvo();

        private void NovoTeste()
        {
            testes.ResetValues();
            testes.NewTest();
            // Clearing the list does not touch LBL_Falhas, whose text stays until the next
            // UpdateFalhas rewrites it.
            falhas.Clear();
        }

        /// <summary>
        /// Each call fills one of the eight slots; an empty slot keeps what the label shows.
        /// </summary>
        public void UpdateIdentificacao(string[] data)
        {
            // Bounded by both lengths: extra items in a longer data array are ignored, and a
            // shorter one leaves the remaining slots untouched.
            for (int i = 0; i < identificacao.Length && i < data.Length; i++)
                if (!string.IsNullOrEmpty(data[i])) identificacao[i] = data[i];
            // For example, with all slots empty, data {"A", "", "C"} fills slots 0 and 2 and shows
            // A and C on two lines; a later {"", "B"} fills slot 1, and the label then reads A, B,
            // C.
            LBL_Identificacao.Text = string.Join("\n", identificacao.Where(texto => texto != ""));
        }

        /// <summary>
        /// Every fault read in this test is listed once.
        /// </summary>
        public void UpdateFalhas(string[] data)
        {
            // Null and empty items are skipped, and repeats match by exact text: {"P1", "", "P1",
            // "P2"} adds P1 and then P2, once each.
            foreach (string falha in data.Where(texto => !string.IsNullOrEmpty(texto)))
                if (!falhas.Contains(falha)) falhas.Add(falha);
            // The whole list is rewritten on every call, after the FalhasDoisPontos prefix,
            // separated by commas.
            LBL_Falhas.Text = Traducao.Termos.FalhasDoisPontos() + string.Join(", ", falhas);
        }

        public void UpdateSensores(float temperaturaGasesPre, float nivelARLA, float temperaturaGasesPos, float temperaturaTanque)
        {
            Mostrar(LBL_TempGasesPre, Traducao.Termos.TemperaturaGasesPre(), temperaturaGasesPre);
            Mostrar(LBL_NivelARLA, Traducao.Termos.NivelARLADoisPontos(), nivelARLA);
            Mostrar(LBL_TempGasesPos, Traducao.Termos.TemperaturaGasesPos(), temperaturaGasesPos);
            Mostrar(LBL_TempTanque, Traducao.Termos.TempTanqueARLA() + " (°C): ", temperaturaTanque);
        }

        public void UpdatePurga(float pressao, float corrente, float rotacao) => MostrarBomba(pressao, corrente, rotacao);
        public void UpdateDesempenho(float pressao, float corrente, float rotacao) => MostrarBomba(pressao, corrente, rotacao);
        public void UpdateDosagemAlta(float pressao, float corrente, float rotacao) => MostrarBomba(pressao, corrente, rotacao);
    }
}
