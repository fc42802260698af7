/*
 * Drives the Tenneco pump screen around a TestesTenneco instance that gets this form as UITeste.
 * It creates only the shared pump readings and passes five tests to AdicionarTeste, each with
 * NovoTeste and a flag-setting lambda; three of them also pass testes.Corrente, Rotacao and
 * PressaoARLA to a Tenneco report check. Every Update method forwards its values to MostrarBomba.
 */
using System.Windows.Forms;

namespace PumpConection
{
    /// <summary>
    /// Tenneco pump screen: the tests TestesTenneco reads and the readings it hands back.
    /// </summary>
    public class FormBombaTenneco : FormBombaBase
    {
        TestesTenneco testes = new TestesTenneco();

        public FormBombaTenneco()
        {
            Text = "Tenneco";
            testes.UITeste = this;
            LeiturasDaBomba();
            AdicionarTeste(Traducao.Termos.EscorvaBomba(), MsgsTeste.TennecoEscorva, testes.EscorvaDaBomba, NovoTeste, () => myRelatorio.TesteEscBom = true);
            // The chained assignment sets TesteBomba and TesteDesemp together, and the result of
            // BombaTenneco, called with 0 as its last argument, is stored in DesempenhoAprovado.
            AdicionarTeste(Traducao.Termos.Bomba(), MsgsTeste.TennecoBomba, testes.Desempenho, NovoTeste, () => myRelatorio.TesteBomba = myRelatorio.TesteDesemp = true,
                () => myRelatorio.DesempenhoAprovado = myRelatorio.BombaTenneco(testes.Corrente, testes.Rotacao, testes.PressaoARLA, 0));
            AdicionarTeste(Traducao.Termos.Dosagem() + " 12V", MsgsTeste.TennecoDosagem12V, testes.DosagemAlta, NovoTeste, () => myRelatorio.TesteDosagem12V = true,
                () => myRelatorio.Dosagem12VTenneco(testes.Corrente, testes.Rotacao, testes.PressaoARLA, ValorInjetado()));
            // The 24V entry runs testes.Drenagem, not a dosing method of its own.
            AdicionarTeste(Traducao.Termos.Dosagem() + " 24V", MsgsTeste.TennecoDosagem24V, testes.Drenagem, NovoTeste, () => myRelatorio.TesteDosagem24V = true,
                () => myRelatorio.Dosagem24VTenneco(testes.Corrente, testes.Rotacao, testes.PressaoARLA, ValorInjetado()));
            AdicionarTeste(Traducao.Termos.Injetor(), MsgsTeste.TennecoInjetor, testes.Injetor, NovoTeste, () => myRelatorio.TesteInjetor = true);
        }

        protected override void GerarRelatorio() => myRelatorio.GerarRelatorioTenneco();

        /// <summary>
        /// There is no fault list here, so only the test object is reset.
        /// </summary>
        private void NovoTeste()
        {
            testes.ResetValues();
            testes.NewTest();
        }

        /// <summary>
        /// pressao is required in every update here, while corrente and rotacao default to 9999.
        /// </summary>
        public void UpdateEscorvaBomba(float pressao, float corrente = 9999, float rotacao = 9999) => MostrarBomba(pressao, corrente, rotacao);
        public void UpdateBomba(float pressao, float corrente = 9999, float rotacao = 9999) => MostrarBomba(pressao, corrente, rotacao);
        public void UpdateDosagem12V(float pressao, float corrente = 9999, float rotacao = 9999) => MostrarBomba(pressao, corrente, rotacao);
        public void UpdateDosagem24V(float pressao, float corrente = 9999, float rotacao = 9999) => MostrarBomba(pressao, corrente, rotacao);
        /// <summary>
        /// Injetor takes no rotation and always passes 9999 in its place.
        /// </summary>
        public void UpdateInjetor(float pressao, float corrente) => MostrarBomba(pressao, corrente, 9999);
    }
}
