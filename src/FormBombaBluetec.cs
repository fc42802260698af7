/*
 * Bluetec screen: it uses the base's pressure, current and rotation labels and registers four
 * tests, each setting a report flag. Only the dosing test gives a verdict, and that verdict first
 * asks the operator for the measured amount. Every Update method routes to MostrarBomba.
 */
using System.Windows.Forms;

namespace PumpConection
{
    /// <summary>
    /// Bluetec pump screen: the tests TestesBluetec reads and the readings it hands back.
    /// </summary>
    public class FormBombaBluetec : FormBombaBase
    {
        TestesBluetec testes = new TestesBluetec();

        public FormBombaBluetec()
        {
            Text = "Bluetec";
            testes.UITeste = this;
            // Must run before any Update call, since MostrarBomba writes into the labels it
            // creates.
            LeiturasDaBomba();
            AdicionarTeste(Traducao.Termos.EscorvaBomba(), MsgsTeste.BluetecEscorva, testes.EscorvaDaBomba, NovoTeste, () => myRelatorio.TesteEscBom = true);
            AdicionarTeste(Traducao.Termos.Bomba(), MsgsTeste.BluetecBomba, testes.Desempenho, NovoTeste, () => myRelatorio.TesteBomba = true);
            // The verdict is evaluated at test end, after the operator types the measured value;
            // cancelling that dialog judges with 0.
            AdicionarTeste(Traducao.Termos.Dosagem(), MsgsTeste.BluetecDosagem, testes.DosagemAlta, NovoTeste, () => myRelatorio.TesteDosagem = true,
                () => myRelatorio.DosagemBluetec(testes.Corrente, testes.Rotacao, testes.PressaoARLA, ValorInjetado()));
            AdicionarTeste(Traducao.Termos.Injetor(), MsgsTeste.BluetecInjetor, testes.Injetor, NovoTeste, () => myRelatorio.TesteInjetor = true);
        }

        protected override void GerarRelatorio() => myRelatorio.GerarRelatorioBluetec();

        /// <summary>
        /// The start callback of every test here; it runs before each command byte is sent.
        /// </summary>
        private void NovoTeste()
        {
            testes.ResetValues();
            testes.NewTest();
        }

        public void UpdateEscorvaBomba(float pressao, float corrente, float rotacao) => MostrarBomba(pressao, corrente, rotacao);
        public void UpdateBomba(float pressao, float corrente, float rotacao) => MostrarBomba(pressao, corrente, rotacao);
        public void UpdateDosagem(float pressao, float corrente, float rotacao) => MostrarBomba(pressao, corrente, rotacao);
        public void UpdateInjetor(float pressao, float corrente, float rotacao) => MostrarBomba(pressao, corrente, rotacao);
    }
}
