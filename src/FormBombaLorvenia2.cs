/*
 * Drives the Lorvenia 2 pump screen around a TestesLorvenia2Ixrano instance that gets this form as
 * UITeste. The constructor enlarges the client area, creates ten reading labels and passes eleven
 * tests to AdicionarTeste, most with lambdas that set myRelatorio flags or pass testes.PressaoARLA
 * to a report check. The Update methods show what the tests read: identification in the label
 * named after each key, faults in a list without duplicates, sensor values in five labels, and
 * pump readings through Mostrar4. NovoTeste resets testes and empties Falhas.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace PumpConection
{
    /// <summary>
    /// Lorvenia 2 (Ixrano) pump screen: the tests TestesLorvenia2Ixrano reads and the readings it
    /// hands back.
    /// </summary>
    public class FormBombaLorvenia2 : FormBombaBase
    {
        TestesLorvenia2Ixrano testes = new TestesLorvenia2Ixrano();
        Label LBL_TempDosadora, LBL_PressaoInicial, LBL_PressaoFinal, LBL_Dosagem, LBL_Falhas;
        Label LBL_TensaoBateria, LBL_TempArla, LBL_NivelArla, LBL_TempCatalisador, LBL_TempTanque;
        /// <summary>
        /// Fault lines exactly as received, with any '#' kept; only the label text has it replaced.
        /// </summary>
        List<string> Falhas = new List<string>();

        public FormBombaLorvenia2()
        {
            Text = "Lorvenia 2";
            ClientSize = new System.Drawing.Size(1200, 600);
            testes.UITeste = this;
            LeiturasDaBomba();
            LBL_TempDosadora = Leitura("LBL_TempDosadora");
            LBL_PressaoInicial = Leitura("LBL_PressaoInicial");
            LBL_PressaoFinal = Leitura("LBL_PressaoFinal");
            LBL_Dosagem = Leitura("LBL_Dosagem");
            LBL_TensaoBateria = Leitura("LBL_TensaoBateria");
            LBL_TempArla = Leitura("LBL_TempArla");
            LBL_NivelArla = Leitura("LBL_NivelArla");
            LBL_TempCatalisador = Leitura("LBL_TempCatalisador");
            LBL_TempTanque = Leitura("LBL_TempTanque");
            LBL_Falhas = Leitura("LBL_Falhas");
            AdicionarTeste(Traducao.Termos.Identificacao(), MsgsTeste.Lorvenia2Identificacao, testes.Identificacao, NovoTeste, () => myRelatorio.TesteIdent = true);
            // Both this entry and LerFalhas set TesteFalhas, so either run marks faults as tested
            // in the report.
            AdicionarTeste(Traducao.Termos.Falhas(), MsgsTeste.Lorvenia2Falhas, testes.Falhas, NovoTeste, () => myRelatorio.TesteFalhas = true);
            AdicionarTeste(Traducao.Termos.EscorvaBomba(), MsgsTeste.Lorvenia2EscorvaBomba, testes.EscorvaDaBomba, NovoTeste, () => myRelatorio.TesteEscBom = true);
            AdicionarTeste(Traducao.Termos.Desempenho(), MsgsTeste.Lorvenia2Desempenho, testes.Desempenho, NovoTeste, () => myRelatorio.TesteDesemp = true,
                () => myRelatorio.DesempenhoLorveNiaSCentral(testes.PressaoARLA));
            AdicionarTeste(Traducao.Termos.Sensores(), MsgsTeste.Lorvenia2Sensores, testes.SensoresLeitura, NovoTeste, () => myRelatorio.TesteSensores = true);
            // The Calibracao entry runs CheckCircAcionamento and passes testes.PressaoARLA to
            // CheckCentralLorveNia2.
            AdicionarTeste(Traducao.Termos.Calibracao(), MsgsTeste.Lorvenia2CheckCircAcionamento, testes.CheckCircAcionamento, NovoTeste, () => myRelatorio.TesteCheckCircuito = true,
                () => myRelatorio.CheckCentralLorveNia2(testes.PressaoARLA));
            AdicionarTeste(Traducao.Termos.Injetor(), MsgsTeste.Lorvenia2Injetor, testes.Injetor, NovoTeste, () => myRelatorio.TesteInjetor = true);
            // VariacaoPressao and Valvula4x2 pass no lambdas, so neither sets a myRelatorio flag.
            AdicionarTeste(Traducao.Termos.VariacaoPressao(), MsgsTeste.Lorvenia2DosagemBaixa, testes.DosagemBaixa, NovoTeste);
            AdicionarTeste(Traducao.Termos.Valvula4x2(), MsgsTeste.Lorvenia2Valv4x2, testes.CircuitoDoAr, NovoTeste);
            // Dosagem also passes ValorInjetado() with the pressure to DosagemLorveNia2SCentral.
            AdicionarTeste(Traducao.Termos.Dosagem(), MsgsTeste.Lorvenia2DosagemAlta, testes.DosagemAlta, NovoTeste, () => myRelatorio.TesteDosagem = true,
                () => myRelatorio.DosagemLorveNia2SCentral(testes.PressaoARLA, ValorInjetado()));
            AdicionarTeste(Traducao.Termos.LerFalhas(), MsgsTeste.Lorvenia2LerFalhas, testes.FalhasLeitura, NovoTeste, () => myRelatorio.TesteFalhas = true);
        }

        protected override void GerarRelatorio() => myRelatorio.GerarRelatorioLorvenia2();

        private void NovoTeste()
        {
            testes.ResetValues();
            testes.NewTest();
            // Clearing the list leaves LBL_Falhas showing its old text until the next UpdateFalhas
            // rewrites it.
            Falhas.Clear();
        }

        public void UpdateIdentificacao(string value, string data)
        {
            // The key selects the label "LBL_" + key and FormDAF.TextoIdentificacao supplies its
            // caption: for "DiagNumber", the label LBL_DiagNumber shows "Número de diagnóstico: "
            // followed by data.
            LeituraPorNome("LBL_" + value).Text = FormDAF.TextoIdentificacao(value) + data;
        }

        /// <summary>
        /// Each fault line is listed once; a line already shown is not added again.
        /// </summary>
        public void UpdateFalhas(string data)
        {
            // Exact-text comparison: the same line sent twice is shown once, while lines that
            // differ in any character are both kept.
            if (!Falhas.Contains(data))
                Falhas.Add(data);
            // The label shows one fault per line with '#' replaced, so "A#B" is shown as "A | B".
            LBL_Falhas.Text = string.Join("\n", Falhas).Replace("#", " | ");
        }

        /// <summary>
        /// Every reading parameter defaults to 9999, so a caller that omits one has 9999 passed on
        /// to Mostrar4.
        /// </summary>
        public void UpdateEscorvaBomba(float pressao = 9999, float corrente = 9999, float rotacao = 9999, float tempDosadora = 9999) => Mostrar4(pressao, corrente, rotacao, tempDosadora);
        public void UpdateDesempenho(float pressao = 9999, float corrente = 9999, float rotacao = 9999, float tempDosadora = 9999) => Mostrar4(pressao, corrente, rotacao, tempDosadora);
        public void UpdateCheckCircAcionamento(float pressao = 9999, float corrente = 9999, float rotacao = 9999, float tempDosadora = 9999) => Mostrar4(pressao, corrente, rotacao, tempDosadora);
        public void UpdateDosagem(float pressao = 9999, float corrente = 9999, float rotacao = 9999, float tempDosadora = 9999) => Mostrar4(pressao, corrente, rotacao, tempDosadora);
        /// <summary>
        /// Injetor and Valv4x2 take no temperature and always pass 9999 in its place.
        /// </summary>
        public void UpdateInjetor(float pressao = 9999, float corrente = 9999, float rotacao = 9999) => Mostrar4(pressao, corrente, rotacao, 9999);
        public void UpdateValv4x2(float pressao = 9999, float corrente = 9999, float rotacao = 9999) => Mostrar4(pressao, corrente, rotacao, 9999);

        /// <summary>
        /// startDosagem true marks that dosing has started; false carries no news about it.
        /// </summary>
        public void UpdateVariacaoPressao(float pressao = 9999, float corrente = 9999, float rotacao = 9999, float pressaIni = 9999, float pressFinal = 9999, float tempDosadora = 9999, bool startDosagem = false)
        {
            Mostrar4(pressao, corrente, rotacao, tempDosadora);
            Mostrar(LBL_PressaoInicial, Traducao.Termos.PressaoInicial() + ": ", pressaIni);
            Mostrar(LBL_PressaoFinal, Traducao.Termos.PressaoFinal() + ": ", pressFinal);
            // A false flag leaves LBL_Dosagem as it was, and NovoTeste does not reset it either.
            if (startDosagem)
                LBL_Dosagem.Text = Traducao.Termos.InjetandoArla();
        }

        public void UpdateSensores(float tensaoBateria = 9999, float tempArla = 9999, float nivelArla = 9999, float tempCatalisador = 9999, float tempTanque = 9999)
        {
            Mostrar(LBL_TensaoBateria, Traducao.Termos.TensaoBateriaDoisPontos(), tensaoBateria);
            Mostrar(LBL_TempArla, Traducao.Termos.TempARLADoisPontos(), tempArla);
            Mostrar(LBL_NivelArla, Traducao.Termos.NivelARLADoisPontos(), nivelArla);
            Mostrar(LBL_TempCatalisador, Traducao.Termos.TempCatalisador() + ": ", tempCatalisador);
            Mostrar(LBL_TempTanque, Traducao.Termos.TemperaturaDoTanque(), tempTanque);
        }

        /// <summary>
        /// Used by every pump-reading update: MostrarBomba gets pressure, current and rotation, and
        /// the dosing-unit temperature goes to LBL_TempDosadora.
        /// </summary>
        private void Mostrar4(float pressao, float corrente, float rotacao, float tempDosadora)
        {
            MostrarBomba(pressao, corrente, rotacao);
            Mostrar(LBL_TempDosadora, Traducao.Termos.TempDosagem(), tempDosadora);
        }
    }
}
