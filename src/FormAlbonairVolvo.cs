/*
 * Albonair screen: it builds five reading labels and registers seven tests on the base, five with
 * a report flag and four with a verdict. Each test pairs a command code with a TestesAlbonair
 * parser. The Update methods write readings into the labels, and any value left at 9999 keeps its
 * label's text, so each call changes only what it is given.
 */
using System.Windows.Forms;

namespace PumpConection
{
    /// <summary>
    /// Albonair (Volvo) pump screen: the tests TestesAlbonair reads and the readings it hands back.
    /// </summary>
    public class FormAlbonairVolvo : FormBombaBase
    {
        TestesAlbonair testes = new TestesAlbonair();
        Label LBL_Pressao, LBL_Corrente, LBL_PressaoAr, LBL_TempArla, LBL_Dosagem;

        public FormAlbonairVolvo()
        {
            Text = "Albonair Volvo";
            // Set before any test button exists, so it is in place before the first test can
            // start.
            testes.UITeste = this;
            LBL_Pressao = Leitura("LBL_Pressao");
            LBL_Corrente = Leitura("LBL_Corrente");
            LBL_PressaoAr = Leitura("LBL_PressaoAr");
            LBL_TempArla = Leitura("LBL_TempArla");
            LBL_Dosagem = Leitura("LBL_Dosagem");
            // Verdicts run at test end on values gathered during the run; Drenagem judges
            // testes.PressaoAR and PressaoARLA.
            AdicionarTeste(Traducao.Termos.Drenagem(), MsgsTeste.AlbonairDrenagem, testes.Drenagem, NovoTeste, () => myRelatorio.TesteDrenagem = true,
                () => myRelatorio.DrenagemAlbonair(testes.PressaoAR, testes.PressaoARLA));
            AdicionarTeste(Traducao.Termos.Enchimento(), MsgsTeste.AlbonairEnchimento, testes.Enchimento, NovoTeste, () => myRelatorio.TesteEnchimento = true);
            AdicionarTeste(Traducao.Termos.Sensores(), MsgsTeste.AlbonairSensores, testes.SensoresLeitura, NovoTeste, () => myRelatorio.TesteSensores = true,
                () => myRelatorio.SensoresAlbonair(testes.PressaoARLA, testes.PressaoAR, testes.TempArla));
            // Only this test calls ResetSistemaAr, before the shared reset, ahead of its start.
            AdicionarTeste(Traducao.Termos.SistemadeAr(), MsgsTeste.AlbonairSistemaAr, testes.SistemaAr, () =>
            {
                testes.ResetSistemaAr();
                NovoTeste();
            }, () => myRelatorio.TesteSistemaAr = true,
                () => myRelatorio.SistemaArAlbonair(testes.PressaoInicial, testes.PressaoSegundoEstagio, testes.PressaoUltimoEstagio));
            // ValorInjetado runs inside the verdict, so the measured quantity is asked for after
            // the test ends, and a cancelled dialog judges with 0.
            AdicionarTeste(Traducao.Termos.Dosagem(), MsgsTeste.AlbonairDosagem, testes.Dosagem, NovoTeste, () => myRelatorio.TesteDosagem = true,
                () => myRelatorio.DosagemAlbonair(ValorInjetado()));
            // With no report flag and no verdict, these two tests end without a result dialog and
            // leave the report flags untouched.
            AdicionarTeste(Traducao.Termos.CircuitoAr(), MsgsTeste.AlbonairCircuitoAr, testes.CircuitoDoAr, NovoTeste);
            AdicionarTeste(Traducao.Termos.LerFalhas(), MsgsTeste.AlbonairLerFalhas, testes.FalhasLeitura, NovoTeste);
        }

        protected override void GerarRelatorio() => myRelatorio.GerarRelatorioAlbonairVolvo();

        /// <summary>
        /// Runs at Start as the start callback: after the base empties the reading labels, and
        /// before the report flag and the command byte.
        /// </summary>
        private void NovoTeste()
        {
            testes.ResetValues();
            testes.NewTest();
        }

        /// <summary>
        /// Every reading defaults to 9999 so callers can omit it. For example, UpdateDrenagem(2.5f)
        /// writes only the pressure and leaves the current and air labels as they are.
        /// </summary>
        public void UpdateDrenagem(float pressao = 9999, float corrente = 9999, float pressaoAr = 9999)
        {
            Mostrar(LBL_Pressao, Traducao.Termos.PressaoBar(), pressao);
            Mostrar(LBL_Corrente, Traducao.Termos.CorrenteA(), corrente);
            Mostrar(LBL_PressaoAr, Traducao.Termos.SistemadeAr() + " (bar): ", pressaoAr);
        }

        public void UpdateEnchimento(float pressao = 9999, float corrente = 9999) => UpdateDrenagem(pressao, corrente);

        public void UpdateSensores(float tempArla = 9999, float pressao = 9999, float pressaoAr = 9999)
        {
            Mostrar(LBL_TempArla, Traducao.Termos.TempARLADoisPontos(), tempArla);
            // Current is forced to 9999, so a sensors reading never changes the current label.
            UpdateDrenagem(pressao, 9999, pressaoAr);
        }

        public void UpdateSistemaAr(float pressaoAr = 9999, float corrente = 9999) => UpdateDrenagem(9999, corrente, pressaoAr);

        /// <summary>
        /// TestesAlbonair sends dosagem true with every dosing reading.
        /// </summary>
        public void UpdateDosagem(float pressao = 9999, float corrente = 9999, float pressaoAr = 9999, bool dosagem = false)
        {
            UpdateDrenagem(pressao, corrente, pressaoAr);
            // This label is set only here and never cleared here; it stays until the next Start
            // empties all readings.
            if (dosagem)
                LBL_Dosagem.Text = Traducao.Termos.InjetandoArla();
        }
    }
}
