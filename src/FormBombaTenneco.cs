using System.Windows.Forms;

namespace PumpConection
{
    /// <summary>
    /// Tenneco pump screen: the tests TestesTenneco reads and the readings it hands back.
    /// </summary>
    public class FormBombaTenneco : FormBombaBase
    {
        TestesTenneco testes = new TestesTenneco();
        Label LBL_Pressao, LBL_Corrente, LBL_Rotacao;

        public FormBombaTenneco()
        {
            Text = "Tenneco";
            testes.UITeste = this;
            LBL_Pressao = Leitura("LBL_Pressao");
            LBL_Corrente = Leitura("LBL_Corrente");
            LBL_Rotacao = Leitura("LBL_Rotacao");
            AdicionarTeste(Traducao.Termos.EscorvaBomba(), MsgsTeste.TennecoEscorva, testes.EscorvaDaBomba, NovoTeste);
            AdicionarTeste(Traducao.Termos.Bomba(), MsgsTeste.TennecoBomba, testes.Desempenho, NovoTeste);
            AdicionarTeste(Traducao.Termos.Dosagem() + " 12V", MsgsTeste.TennecoDosagem12V, testes.DosagemAlta, NovoTeste);
            AdicionarTeste(Traducao.Termos.Dosagem() + " 24V", MsgsTeste.TennecoDosagem24V, testes.Drenagem, NovoTeste);
            AdicionarTeste(Traducao.Termos.Injetor(), MsgsTeste.TennecoInjetor, testes.Injetor, NovoTeste);
        }

        private void NovoTeste()
        {
            testes.ResetValues();
            testes.NewTest();
        }

        public void UpdateEscorvaBomba(float pressao, float corrente = 9999, float rotacao = 9999) => Mostrar3(pressao, corrente, rotacao);
        public void UpdateBomba(float pressao, float corrente = 9999, float rotacao = 9999) => Mostrar3(pressao, corrente, rotacao);
        public void UpdateDosagem12V(float pressao, float corrente = 9999, float rotacao = 9999) => Mostrar3(pressao, corrente, rotacao);
        public void UpdateDosagem24V(float pressao, float corrente = 9999, float rotacao = 9999) => Mostrar3(pressao, corrente, rotacao);
        public void UpdateInjetor(float pressao, float corrente) => Mostrar3(pressao, corrente, 9999);

        private void Mostrar3(float pressao, float corrente, float rotacao)
        {
            Mostrar(LBL_Pressao, Traducao.Termos.PressaoBar(), pressao);
            Mostrar(LBL_Corrente, Traducao.Termos.CorrenteA(), corrente);
            Mostrar(LBL_Rotacao, Traducao.Termos.RotacaoDoisPontos(), rotacao);
        }
    }
}
