/*
 * Denox 2.1 Iveco screen: after the shared pump labels it adds eight of its own and registers
 * seven tests with TestesDenox21Iveco parsers. All seven set a report flag, and four give a
 * verdict. Five Update methods only call MostrarBomba, while the sensors and pressure-variation
 * methods fill the screen's own labels.
 */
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
            // The shared pump labels come first, so they sit above this screen's own labels in the
            // panel.
            LeiturasDaBomba();
            LBL_PressaoInicial = Leitura("LBL_PressaoInicial");
            LBL_PressaoFinal = Leitura("LBL_PressaoFinal");
            LBL_TempGasesPre = Leitura("LBL_TempGasesPre");
            LBL_TempGasesPos = Leitura("LBL_TempGasesPos");
            LBL_NivelARLA = Leitura("LBL_NivelARLA");
            LBL_TempTanque = Leitura("LBL_TempTanque");
            LBL_TempTanqueV = Leitura("LBL_TempTanqueV");
            LBL_TempARLA = Leitura("LBL_TempARLA");
            // With no verdict, the sensors test ends without a result dialog.
            AdicionarTeste(Traducao.Termos.Sensores(), MsgsTeste.Denox21IvecoSensores, testes.SensoresLeitura, NovoTeste, () => myRelatorio.TesteSensores = true);
            AdicionarTeste(Traducao.Termos.EscorvaBomba(), MsgsTeste.Denox21IvecoEscorva, testes.EscorvaDaBomba, NovoTeste, () => myRelatorio.TesteEscBom = true,
                () => myRelatorio.EscorvaDenox21Iveco(testes.Corrente, testes.Rotacao, testes.PressaoARLA));
            // The 4x2 valve test is parsed by CircuitoDoAr.
            AdicionarTeste(Traducao.Termos.Valvula4x2(), MsgsTeste.Denox21IvecoValvula, testes.CircuitoDoAr, NovoTeste, () => myRelatorio.TesteValvAr = true);
            AdicionarTeste(Traducao.Termos.Desempenho(), MsgsTeste.Denox21IvecoDesempenho, testes.Desempenho, NovoTeste, () => myRelatorio.TesteDesemp = true,
                () => myRelatorio.DesempenhoDenox21Iveco(testes.PressaoARLA));
            // ValorInjetado runs inside the verdict at test end, and a cancelled dialog judges
            // with 0.
            AdicionarTeste(Traducao.Termos.Dosagem(), MsgsTeste.Denox21IvecoDosagem, testes.DosagemAlta, NovoTeste, () => myRelatorio.TesteDosagem = true,
                () => myRelatorio.DosagemDenox21Iveco(testes.PressaoARLA, ValorInjetado()));
            // Pressure variation is parsed by DosagemBaixa and judged on PressaoARLA and PressDif.
            AdicionarTeste(Traducao.Termos.VariacaoPressao(), MsgsTeste.Denox21IvecoVariPressao, testes.DosagemBaixa, NovoTeste, () => myRelatorio.TesteVarPress = true,
                () => myRelatorio.VarPressDenox21Iveco(testes.PressaoARLA, testes.PressDif));
            AdicionarTeste(Traducao.Termos.Injetor(), MsgsTeste.Denox21IvecoInjetor, testes.Injetor, NovoTeste, () => myRelatorio.TesteInjetor = true);
        }

        protected override void GerarRelatorio() => myRelatorio.GerarRelatorioDenox21Iveco();

        /// <summary>
        /// The start callback of every test here; it runs before that test's command byte is sent.
        /// </summary>
        private void NovoTeste()
        {
            testes.ResetValues();
            testes.NewTest();
        }

        /// <summary>
        /// Any argument equal to 9999 leaves its label unchanged.
        /// </summary>
        public void UpdateSensores(float temperaturaGasesPre, float temperaturaGasesPos, float nivelARLA, float temperaturaTanque, float tensaoTanque, float temperaturaARLA)
        {
            Mostrar(LBL_TempGasesPre, Traducao.Termos.TemperaturaGasesPre(), temperaturaGasesPre);
            Mostrar(LBL_TempGasesPos, Traducao.Termos.TemperaturaGasesPos(), temperaturaGasesPos);
            Mostrar(LBL_NivelARLA, Traducao.Termos.NivelARLADoisPontos(), nivelARLA);
            // The tank reading gets two labels with the same term, told apart by the unit suffix,
            // °C or V.
            Mostrar(LBL_TempTanque, Traducao.Termos.TempTanqueARLA() + " (°C): ", temperaturaTanque);
            Mostrar(LBL_TempTanqueV, Traducao.Termos.TempTanqueARLA() + " (V): ", tensaoTanque);
            Mostrar(LBL_TempARLA, Traducao.Termos.TempARLAC(), temperaturaARLA);
        }

        public void UpdateEscorvaBomba(float pressao, float corrente, float rotacao) => MostrarBomba(pressao, corrente, rotacao);
        public void UpdateValv4x2(float pressao, float corrente, float rotacao) => MostrarBomba(pressao, corrente, rotacao);
        public void UpdateDesempenho(float pressao, float corrente, float rotacao) => MostrarBomba(pressao, corrente, rotacao);
        public void UpdateDosagem(float pressao, float corrente, float rotacao) => MostrarBomba(pressao, corrente, rotacao);
        public void UpdateInjetor(float pressao, float corrente, float rotacao) => MostrarBomba(pressao, corrente, rotacao);

        /// <summary>
        /// Starting and ending pressures show beside the live pump values. For example,
        /// pressaoInicial 5 and pressaoFinal 4.2 print as "5" and "4.2" after their texts.
        /// </summary>
        public void UpdateVariacaoPressao(float pressao, float corrente, float rotacao, float pressaoInicial, float pressaoFinal)
        {
            MostrarBomba(pressao, corrente, rotacao);
            Mostrar(LBL_PressaoInicial, Traducao.Termos.PressaoInicial() + " (bar): ", pressaoInicial);
            Mostrar(LBL_PressaoFinal, Traducao.Termos.PressaoFinal() + " (bar): ", pressaoFinal);
        }
    }
}
