using System.Windows.Forms;

namespace PumpConection
{
    /// <summary>
    /// Bluetec pump screen: the tests TestesBluetec reads and the readings it hands back.
    /// </summary>
    public class FormBombaBluetec : FormBombaBase
    {
        TestesBluetec testes = new TestesBluetec();
        Label LBL_Pressao, LBL_Corrente, LBL_Rotacao;

        public FormBombaBluetec()
        {
            Text = "Bluetec";
            testes.UITeste = this;
            LBL_Pressao = Leitura("LBL_Pressao");
            LBL_Corrente = Leitura("LBL_Corrente");
            LBL_Rotacao = Leitura("LBL_Rotacao");
            AdicionarTeste(Traducao.Termos.EscorvaBomba(), MsgsTeste.BluetecEscorva, testes.EscorvaDaBomba, NovoTeste);
            AdicionarTeste(Traducao.Termos.Bomba(), MsgsTeste.BluetecBomba, testes.Desempenho, NovoTeste);
            AdicionarTeste(Traducao.Termos.Dosagem(), MsgsTeste.BluetecDosagem, testes.DosagemAlta, NovoTeste);
            AdicionarTeste(Traducao.Termos.Injetor(), MsgsTeste.BluetecInjetor, testes.Injetor, NovoTeste);
        }

        private void NovoTeste()
        {
            testes.ResetValues();
            testes.NewTest();
        }

        public void UpdateEscorvaBomba(float pressao, float corrente, float rotacao) => Mostrar3(pressao, corrente, rotacao);
        public void UpdateBomba(float pressao, float corrente, float rotacao) => Mostrar3(pressao, corrente, rotacao);
        public void UpdateDosagem(float pressao, float corrente, float rotacao) => Mostrar3(pressao, corrente, rotacao);
        public void UpdateInjetor(float pressao, float corrente, float rotacao) => Mostrar3(pressao, corrente, rotacao);

        private void Mostrar3(float pressao, float corrente, float rotacao)
        {
            Mostrar(LBL_Pressao, Traducao.Termos.PressaoBar(), pressao);
            Mostrar(LBL_Corrente, Traducao.Termos.CorrenteA(), corrente);
            Mostrar(LBL_Rotacao, Traducao.Termos.RotacaoDoisPontos(), rotacao);
        }
    }
}
