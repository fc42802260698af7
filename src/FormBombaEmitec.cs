/*
 * Builds the Emitec pump screen on FormBombaBase. The constructor gives its TestesEmitec instance
 * this form as TestUI, creates three reading labels and registers three tests. Each test gets a
 * name, a test message, a TestesEmitec handler, the NovoTeste reset and a callback that sets its
 * report flag. The public Update methods write incoming readings to those labels, and the pump and
 * dosing updates share Mostrar3.
 */
using System;
using System.Windows.Forms;

namespace PumpConection
{
    /// <summary>
    /// Emitec pump screen: the tests TestesEmitec reads and the readings it hands back.
    /// </summary>
    public class FormBombaEmitec : FormBombaBase
    {
        TestesEmitec testes = new TestesEmitec();
        Label LBL_Pressao, LBL_Corrente, LBL_Status;

        public FormBombaEmitec()
        {
            Text = "Emitec";
            testes.TestUI = this;
            LBL_Pressao = Leitura("LBL_Pressao");
            LBL_Corrente = Leitura("LBL_Corrente");
            LBL_Status = Leitura("LBL_Status");
            AdicionarTeste(Traducao.Termos.ValvulaAr(), MsgsTeste.EmitecValvula, testes.CircuitoDoAr, NovoTeste, () => myRelatorio.TesteValvAr = true);
            AdicionarTeste(Traducao.Termos.Bomba(), MsgsTeste.EmitecBomba, testes.Desempenho, NovoTeste, () => myRelatorio.TesteBomba = true);
            // The extra callback reads current, rotation and ARLA pressure from testes, plus
            // ValorInjetado, each time it runs, and passes them to the dosing report.
            AdicionarTeste(Traducao.Termos.Dosagem(), MsgsTeste.EmitecDosagem, testes.Injetor, NovoTeste, () => myRelatorio.TesteDosagem = true,
                () => myRelatorio.DosagemEmitec(testes.Corrente, testes.Rotacao, testes.PressaoARLA, ValorInjetado()));
        }

        protected override void GerarRelatorio() => myRelatorio.GerarRelatorioEmitec();

        private void NovoTeste()
        {
            // Values are reset before NewTest runs.
            testes.ResetValues();
            testes.NewTest();
        }

        /// <summary>
        /// Only the current label changes here; the pressure and status labels keep their earlier
        /// text.
        /// </summary>
        public void UpdateDValvAr(float corrente)
        {
            Mostrar(LBL_Corrente, Traducao.Termos.CorrenteA(), corrente);
        }

        public void UpdateBomba(float pressao, float corrente, string status) => Mostrar3(pressao, corrente, status);
        public void UpdateDosagem(float pressao, float corrente, string status) => Mostrar3(pressao, corrente, status);

        /// <summary>
        /// The parser sends "" as the status with each reading and the status lines once after
        /// the frame: "" keeps the lines shown, as 9999 keeps a value.
        /// </summary>
        private void Mostrar3(float pressao, float corrente, string status)
        {
            Mostrar(LBL_Pressao, Traducao.Termos.PressaoBar(), pressao);
            Mostrar(LBL_Corrente, Traducao.Termos.CorrenteA(), corrente);
            if (status != "")
                LBL_Status.Text = Traducao.Termos.Status() + ":" + Environment.NewLine + status;
        }
    }
}
