using System.Windows.Forms;

namespace PumpConection
{
    /// <summary>
    /// Denox 2.1 Iveco pump screen: the tests TestesDenox21Iveco reads and the readings it hands back.
    /// </summary>
    public class FormBombaDenox21Iveco : FormBombaBase
    {
        TestesDenox21Iveco testes = new TestesDenox21Iveco();
        Label LBL_PressaoInicial, LBL_PressaoFinal;
        Label LBL_TempGasesPre, LBL_TempGasesPos, LBL_NivelARLA, LBL_TempTanque, LBL_TempTanqueV, LBL_TempARLA;

        public FormBombaDenox21Iveco()
        {
            Text = "Denox 2.1 Iveco";
            testes.UITeste = this;
            LeiturasDaBomba();
            LBL_PressaoInicial = Leitura("LBL_PressaoInicial");
            LBL_PressaoFinal = Leitura("LBL_PressaoFinal");
            LBL_TempGasesPre = Leitura("LBL_TempGasesPre");
            LBL_TempGasesPos = Leitura("LBL_TempGasesPos");
            LBL_NivelARLA = Leitura("LBL_NivelARLA");
            LBL_TempTanque = Leitura("LBL_TempTanque");
            LBL_TempTanqueV = Leitura("LBL_TempTanqueV");
            LBL_TempARLA = Leitura("LBL_TempARLA");
            AdicionarTeste(Traducao.Termos.Sensores(), MsgsTeste.Denox21IvecoSensores, testes.SensoresLeitura, NovoTeste);
            AdicionarTeste(Traducao.Termos.EscorvaBomba(), MsgsTeste.Denox21IvecoEscorva, testes.EscorvaDaBomba, NovoTeste);
            AdicionarTeste(Traducao.Termos.Valvula4x2(), MsgsTeste.Denox21IvecoValvula, testes.CircuitoDoAr, NovoTeste);
            AdicionarTeste(Traducao.Termos.Desempenho(), MsgsTeste.Denox21IvecoDesempenho, testes.Desempenho, NovoTeste);
            AdicionarTeste(Traducao.Termos.Dosagem(), MsgsTeste.Denox21IvecoDosagem, testes.DosagemAlta, NovoTeste);
            AdicionarTeste(Traducao.Termos.VariacaoPressao(), MsgsTeste.Denox21IvecoVariPressao, testes.DosagemBaixa, NovoTeste);
            AdicionarTeste(Traducao.Termos.Injetor(), MsgsTeste.Denox21IvecoInjetor, testes.Injetor, NovoTeste);
        }

        protected override void GerarRelatorio() => myRelatorio.GerarRelatorioDenox21Iveco();

        private void NovoTeste()
        {
            testes.ResetValues();
            testes.NewTest();
        }

        public void UpdateSensores(float temperaturaGasesPre, float temperaturaGasesPos, float nivelARLA, float temperaturaTanque, float tensaoTanque, float temperaturaARLA)
        {
            Mostrar(LBL_TempGasesPre, Traducao.Termos.TemperaturaGasesPre(), temperaturaGasesPre);
            Mostrar(LBL_TempGasesPos, Traducao.Termos.TemperaturaGasesPos(), temperaturaGasesPos);
            Mostrar(LBL_NivelARLA, Traducao.Termos.NivelARLADoisPontos(), nivelARLA);
            Mostrar(LBL_TempTanque, Traducao.Termos.TempTanqueARLA() + " (°C): ", temperaturaTanque);
            Mostrar(LBL_TempTanqueV, Traducao.Termos.TempTanqueARLA() + " (V): ", tensaoTanque);
            Mostrar(LBL_TempARLA, Traducao.Termos.TempARLAC(), temperaturaARLA);
        }

        public void UpdateEscorvaBomba(float pressao, float corrente, float rotacao) => MostrarBomba(pressao, corrente, rotacao);
        public void UpdateValv4x2(float pressao, float corrente, float rotacao) => MostrarBomba(pressao, corrente, rotacao);
        public void UpdateDesempenho(float pressao, float corrente, float rotacao) => MostrarBomba(pressao, corrente, rotacao);
        public void UpdateDosagem(float pressao, float corrente, float rotacao) => MostrarBomba(pressao, corrente, rotacao);
        public void UpdateInjetor(float pressao, float corrente, float rotacao) => MostrarBomba(pressao, corrente, rotacao);

        public void UpdateVariacaoPressao(float pressao, float corrente, float rotacao, float pressaoInicial, float pressaoFinal)
        {
            MostrarBomba(pressao, corrente, rotacao);
            Mostrar(LBL_PressaoInicial, Traducao.Termos.PressaoInicial() + " (bar): ", pressaoInicial);
            Mostrar(LBL_PressaoFinal, Traducao.Termos.PressaoFinal() + " (bar): ", pressaoFinal);
        }
    }
}
