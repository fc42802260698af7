/*
 * A pump test screen built on FormBombaBase. The constructor links a TestesBradetoFase2 instance
 * back to this form through UiTeste, creates the reading labels, and registers six tests through
 * AdicionarTeste. Each test gets a title, a message, a testes action, NovoTeste, and optionally
 * callbacks that set a report flag or pass the latest readings to myRelatorio. The public Update
 * methods take readings and show them, mapping the 99999 marker through SemValor first.
 */
using System.Linq;
using System.Windows.Forms;

namespace PumpConection
{
    /// <summary>
    /// Bradeto fase 2 pump screen: the tests TestesBradetoFase2 reads and the readings it hands back.
    /// </summary>
    public class FormTesteBradetoFase2 : FormBombaBase
    {
        /// <summary>
        /// One instance is kept for the form's whole life; NovoTeste resets it instead of replacing
        /// it.
        /// </summary>
        TestesBradetoFase2 testes = new TestesBradetoFase2();
        Label LBL_Identificacao, LBL_Falhas, LBL_Preparacao, LBL_PressaoFinal, LBL_PressaoInicial;
        /// <summary>
        /// UpdateIdentificacao fills these six slots. A set slot can be overwritten only by another
        /// non-empty value and is never cleared.
        /// </summary>
        string[] identificacao = { "", "", "", "", "", "" };

        public FormTesteBradetoFase2()
        {
            Text = "Bradeto Fase 2";
            testes.UiTeste = this;
            LBL_Identificacao = Leitura("LBL_Identificacao");
            LBL_Falhas = Leitura("LBL_Falhas");
            LBL_Preparacao = Leitura("LBL_Preparacao");
            LeiturasDaBomba();
            LBL_PressaoInicial = Leitura("LBL_PressaoInicial");
            LBL_PressaoFinal = Leitura("LBL_PressaoFinal");
            AdicionarTeste(Traducao.Termos.Identificacao(), MsgsTeste.MgsTesteBradetoFase2Identificacao, testes.Identificacao, NovoTeste, () => myRelatorio.TesteIdent = true);
            AdicionarTeste(Traducao.Termos.LerFalhas(), MsgsTeste.MgsTesteBradetoFase2Falhas, testes.FalhasLeitura, NovoTeste, () => myRelatorio.TesteFalhas = true);
            // The report gets current, rotation and pressure in that order, while the Update
            // methods receive pressure, rotation and current.
            AdicionarTeste(Traducao.Termos.Desempenho(), MsgsTeste.MgsTesteBradetoFase2Desempenho, testes.Desempenho, NovoTeste, () => myRelatorio.TesteDesemp = true,
                () => myRelatorio.DesempenhoMF2(testes.Corrente, testes.Rotacao, testes.PressaoARLA));
            // The dosing report also receives ValorInjetado() as a fourth value.
            AdicionarTeste(Traducao.Termos.Dosagem(), MsgsTeste.MgsTesteBradetoFase2DosagemAlta, testes.DosagemBaixa, NovoTeste, () => myRelatorio.TesteDosagem = true,
                () => myRelatorio.DosagemMF2(testes.Corrente, testes.Rotacao, testes.PressaoARLA, ValorInjetado()));
            AdicionarTeste(Traducao.Termos.PreparacaoDoSistema(), MsgsTeste.MgsTesteBradetoFase2Operacao, testes.Operacao, NovoTeste, () => myRelatorio.TestePreparacao = true);
            // Calibration has no callbacks, so running it sets no flag in myRelatorio.
            AdicionarTeste(Traducao.Termos.Calibracao(), MsgsTeste.MgsTesteBradetoFase2Calibracao, testes.Calibracao, NovoTeste);
        }

        /// <summary>
        /// The report uses the MF2 generator, which matches the DesempenhoMF2 and DosagemMF2 calls
        /// above.
        /// </summary>
        protected override void GerarRelatorio() => myRelatorio.GerarRelatorioMF2();

        private void NovoTeste()
        {
            // ResetValues must run before NewTest on the same kept object, so values from the
            // previous test don't carry over.
            testes.ResetValues();
            testes.NewTest();
        }

        /// <summary>
        /// Each call fills one of the six slots; an empty slot keeps what the label shows.
        /// TestesBradetoFase2 names none of the six (AD62..AD67), so each shows its number.
        /// </summary>
        public void UpdateIdentificacao(string[] data)
        {
            // The loop stops at the shorter length, so a short array touches only the first slots
            // and extra entries are ignored. For example, data {"", "X"} keeps slot 1 and sets
            // slot 2 to X.
            for (int i = 0; i < identificacao.Length && i < data.Length; i++)
                if (data[i] != "") identificacao[i] = data[i];
            // Only non-empty slots are listed, one per line, each numbered by its slot position.
            // With only slots 1 and 3 set, the label shows two lines numbered 1 and 3.
            LBL_Identificacao.Text = string.Join("\n", Enumerable.Range(0, identificacao.Length).Where(i => identificacao[i] != "")
                .Select(i => Traducao.Termos.Identificacao() + " " + (i + 1) + ": " + identificacao[i]));
        }

        public void UpdateFalhas(string falha)
        {
            LBL_Falhas.Text = Traducao.Termos.FalhasDoisPontos() + falha;
        }

        public void UpdatePreparaccao(string estado)
        {
            LBL_Preparacao.Text = Traducao.Termos.PreparacaoDoSistema() + ": " + estado;
        }

        public void UpdateDesempenho(float pressao, float rotacao, float corrente, float pressaoFinal, float pressaoInicial)
        {
            Mostrar3(pressao, rotacao, corrente);
            // For example, a pressaoFinal of 99999 is shown as 9999, and 12.5 is shown unchanged.
            Mostrar(LBL_PressaoFinal, Traducao.Termos.PressaoFinal() + " (bar): ", SemValor(pressaoFinal));
            Mostrar(LBL_PressaoInicial, Traducao.Termos.PressaoInicial() + " (bar): ", SemValor(pressaoInicial));
        }

        public void UpdateDosagem(float pressao, float rotacao, float corrente) => Mostrar3(pressao, rotacao, corrente);
        public void UpdateCalibracao(float pressao, float rotacao, float corrente) => Mostrar3(pressao, rotacao, corrente);

        private void Mostrar3(float pressao, float rotacao, float corrente)
        {
            // MostrarBomba takes current before rotation, so the last two arguments are swapped
            // relative to Mostrar3's parameters.
            MostrarBomba(SemValor(pressao), SemValor(corrente), SemValor(rotacao));
        }

        /// <summary>
        /// TestesBradetoFase2 marks "no new value" with 99999, as the Denox 2.2 screens do.
        /// </summary>
        private static float SemValor(float valor) => valor == 99999 ? 9999 : valor;
    }
}
