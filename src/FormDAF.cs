/*
 * Drives the DAF pump screen around a TestesDAF instance that gets this form as UITeste. The
 * constructor creates fifteen reading labels and passes twelve tests to AdicionarTeste.
 * Identification goes through IdentificacaoPorCampos, which rebuilds each frame before
 * TestesDAF.Identificacao sees it. The Update methods show what the tests read: identification in
 * the label named after each key, captioned by TextoIdentificacao, which FormBombaLorvenia2 also
 * uses; faults in a list without duplicates; ten sensor values; and pump readings through
 * Mostrar4. NovoTeste resets testes and empties Falhas.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace PumpConection
{
    /// <summary>
    /// DAF pump screen: the tests TestesDAF reads and the readings it hands back.
    /// </summary>
    public class FormDAF : FormBombaBase
    {
        TestesDAF testes = new TestesDAF();
        Label LBL_TempDosadora, LBL_PressaoInicial, LBL_PressaoFinal, LBL_Dosagem, LBL_Falhas;
        Label LBL_TempPreDoc, LBL_TempPosFiltroParticulado, LBL_TempPosSRC, LBL_NivelArla, LBL_TempArla,
            LBL_TempPosDoc, LBL_PressaoArla, LBL_RPMBomba, LBL_NumFalhas, LBL_IDMF3;
        /// <summary>
        /// Fault lines as received, '#' included; emptied by NovoTeste.
        /// </summary>
        List<string> Falhas = new List<string>();

        public FormDAF()
        {
            Text = "DAF";
            ClientSize = new System.Drawing.Size(1000, 560);
            testes.UITeste = this;
            LeiturasDaBomba();
            LBL_TempDosadora = Leitura("LBL_TempDosadora");
            LBL_PressaoInicial = Leitura("LBL_PressaoInicial");
            LBL_PressaoFinal = Leitura("LBL_PressaoFinal");
            LBL_Dosagem = Leitura("LBL_Dosagem");
            LBL_TempPreDoc = Leitura("LBL_TempPreDoc");
            LBL_TempPosFiltroParticulado = Leitura("LBL_TempPosFiltroParticulado");
            LBL_TempPosSRC = Leitura("LBL_TempPosSRC");
            LBL_NivelArla = Leitura("LBL_NivelArla");
            LBL_TempArla = Leitura("LBL_TempArla");
            LBL_TempPosDoc = Leitura("LBL_TempPosDoc");
            LBL_PressaoArla = Leitura("LBL_PressaoArla");
            LBL_RPMBomba = Leitura("LBL_RPMBomba");
            LBL_NumFalhas = Leitura("LBL_NumFalhas");
            LBL_IDMF3 = Leitura("LBL_IDMF3");
            LBL_Falhas = Leitura("LBL_Falhas");
            // Identificacao, Falhas, Sensores, Calibracao, VariacaoPressao, CircuitoAr and
            // LerFalhas pass no lambdas, so none of them sets a myRelatorio flag.
            AdicionarTeste(Traducao.Termos.Identificacao(), MsgsTeste.DAFIdentificacao, IdentificacaoPorCampos, NovoTeste);
            AdicionarTeste(Traducao.Termos.Falhas(), MsgsTeste.DAFFalhas, testes.Falhas, NovoTeste);
            AdicionarTeste(Traducao.Termos.EscorvaBomba(), MsgsTeste.DAFEscorvaBomba, testes.EscorvaDaBomba, NovoTeste, () => myRelatorio.TesteEscBom = true);
            // Desempenho and ValvulaPRV both pass pressure and rotation to their report checks.
            AdicionarTeste(Traducao.Termos.Desempenho(), MsgsTeste.DAFDesempenho, testes.Desempenho, NovoTeste, () => myRelatorio.TesteDesemp = true,
                () => myRelatorio.DesempenhoDAF(testes.PressaoARLA, testes.Rotacao));
            AdicionarTeste(Traducao.Termos.Sensores(), MsgsTeste.DAFSensores, testes.SensoresLeitura, NovoTeste);
            AdicionarTeste(Traducao.Termos.Calibracao(), MsgsTeste.DAFCheckCircAcionamento, testes.CheckCircAcionamento, NovoTeste);
            AdicionarTeste(Traducao.Termos.Injetor(), MsgsTeste.DAFInjetor, testes.Injetor, NovoTeste, () => myRelatorio.TesteInjetor = true);
            AdicionarTeste(Traducao.Termos.VariacaoPressao(), MsgsTeste.DAFDosagemBaixa, testes.DosagemBaixa, NovoTeste);
            AdicionarTeste(Traducao.Termos.ValvulaPRV(), MsgsTeste.DAFValvulaPRV, testes.ValvulaPRV, NovoTeste, () => myRelatorio.TesteValvPRV = true,
                () => myRelatorio.ValvulaPRVDAF(testes.PressaoARLA, testes.Rotacao));
            AdicionarTeste(Traducao.Termos.CircuitoAr(), MsgsTeste.DAFCircuitoAr, testes.CircuitoDoAr, NovoTeste);
            // Dosagem passes the pressure together with ValorInjetado() to DosagemDAF.
            AdicionarTeste(Traducao.Termos.Dosagem(), MsgsTeste.DAFDosagemAlta, testes.DosagemAlta, NovoTeste, () => myRelatorio.TesteDosagem = true,
                () => myRelatorio.DosagemDAF(testes.PressaoARLA, ValorInjetado()));
            AdicionarTeste(Traducao.Termos.LerFalhas(), MsgsTeste.DAFLerFalhas, testes.FalhasLeitura, NovoTeste);
        }

        protected override void GerarRelatorio() => myRelatorio.GerarRelatorioDAF();

        private void NovoTeste()
        {
            testes.ResetValues();
            testes.NewTest();
            // Clearing the list leaves LBL_Falhas showing its old text until the next UpdateFalhas
            // rewrites it.
            Falhas.Clear();
        }

        /// <summary>
        /// TestesDAF.Identificacao takes the record "[AD94:f0|f1|f2|f3|f4|f5|f6]" split on '|'
        /// (seven fields, the first still with "[AD94:", the last with "]"), as the Lorvenia
        /// screens deliver it; the frames split on '[' are put back that way.
        /// </summary>
        private void IdentificacaoPorCampos(string[] quadros)
        {
            // Frames are handed over one at a time, in array order, and an empty quadros array
            // calls nothing.
            foreach (string quadro in quadros)
                testes.Identificacao(("[" + quadro).Split('|'));
        }

        public void UpdateIdentificacao(string value, string data)
        {
            // The key selects the label "LBL_" + key, and TextoIdentificacao supplies the caption
            // placed before data.
            LeituraPorNome("LBL_" + value).Text = TextoIdentificacao(value) + data;
        }

        /// <summary>
        /// The field names the Lorvenia screens give the first seven keys (FormBombaLorvenia2 shows
        /// its identification with them too, and its AD79..AD88 under the next ten); a key not
        /// listed shows itself.
        /// </summary>
        internal static string TextoIdentificacao(string value)
        {
            // The match is exact and case-sensitive: "ECUSoftPartversion" gives VersaoSoftware() +
            // ": ", while "ecusoftpartversion" falls to the default and shows "ecusoftpartversion:
            // ".
            switch (value)
            {
                // The first seven cases return the Traducao term as it is and add nothing to it;
                // the later ones append ": " themselves or return fixed Portuguese text that does
                // not go through Traducao.
                case "ECUNumber": return Traducao.Termos.NumeroHardware();
                case "ECUsoftware": return Traducao.Termos.NumSoftware();
                case "Systemsupplier": return Traducao.Termos.NumObjetosRegistroDados();
                case "HWproductiondate": return Traducao.Termos.FuelMap();
                case "HWserialnumber": return Traducao.Termos.NumDeCalibracao();
                case "VIN": return Traducao.Termos.NumCertificacao();
                case "HWassynumber": return Traducao.Termos.SoftwareUniControle();
                case "HWversionnumber": return "Versão do hardware: ";
                case "ECUSoftPartnumber": return "Número da peça do software da unidade de controle: ";
                case "ECUSoftPartversion": return Traducao.Termos.VersaoSoftware() + ": ";
                case "Systemname": return Traducao.Termos.Sistema() + ": ";
                case "Repairshopcode1": return "Código da oficina: ";
                case "Programdate1": return Traducao.Termos.DataGravacaoSoftware() + ": ";
                case "partnumbersecurityaccesskeys": return "Número da peça das chaves de acesso de segurança: ";
                case "DiagNumber": return "Número de diagnóstico: ";
                case "Bootswnumber": return "Número do software de boot: ";
                case "Bootswversion": return "Versão do software de boot: ";
                // Any key not listed, such as "AD79", is shown as "AD79: ".
                default: return value + ": ";
            }
        }

        /// <summary>
        /// Each fault line is listed once; a line already shown is not added again.
        /// </summary>
        public void UpdateFalhas(string data)
        {
            // Exact-text duplicates are dropped, so a fault that is sent repeatedly is shown once.
            if (!Falhas.Contains(data))
                Falhas.Add(data);
            // The label shows one fault per line with '#' replaced, so "A#B" is shown as "A | B".
            LBL_Falhas.Text = string.Join("\n", Falhas).Replace("#", " | ");
        }

        /// <summary>
        /// Every parameter defaults to 9999, and an omitted one is passed on to Mostrar4 as 9999.
        /// </summary>
        public void UpdateEscorvaBomba(float pressao = 9999, float corrente = 9999, float rotacao = 9999, float tempDosadora = 9999) => Mostrar4(pressao, corrente, rotacao, tempDosadora);
        public void UpdateDesempenho(float pressao = 9999, float corrente = 9999, float rotacao = 9999, float tempDosadora = 9999) => Mostrar4(pressao, corrente, rotacao, tempDosadora);
        public void UpdateCheckCircAcionamento(float pressao = 9999, float corrente = 9999, float rotacao = 9999, float tempDosadora = 9999) => Mostrar4(pressao, corrente, rotacao, tempDosadora);
        public void UpdateValvulaPRV(float pressao = 9999, float corrente = 9999, float rotacao = 9999, float tempDosadora = 9999) => Mostrar4(pressao, corrente, rotacao, tempDosadora);
        public void UpdateDosagem(float pressao = 9999, float corrente = 9999, float rotacao = 9999, float tempDosadora = 9999) => Mostrar4(pressao, corrente, rotacao, tempDosadora);
        /// <summary>
        /// Injetor takes no temperature and always passes 9999 in its place.
        /// </summary>
        public void UpdateInjetor(float pressao = 9999, float corrente = 9999, float rotacao = 9999) => Mostrar4(pressao, corrente, rotacao, 9999);

        /// <summary>
        /// startDosagem true marks that dosing has started; false carries no news about it.
        /// </summary>
        public void UpdateVariacaoPressao(float pressao = 9999, float corrente = 9999, float rotacao = 9999, float pressaIni = 9999, float pressFinal = 9999, float tempDosadora = 9999, bool startDosagem = false)
        {
            Mostrar4(pressao, corrente, rotacao, tempDosadora);
            Mostrar(LBL_PressaoInicial, Traducao.Termos.PressaoInicial() + ": ", pressaIni);
            Mostrar(LBL_PressaoFinal, Traducao.Termos.PressaoFinal() + ": ", pressFinal);
            // A false flag leaves LBL_Dosagem as it was, and neither this method nor NovoTeste
            // clears it.
            if (startDosagem)
                LBL_Dosagem.Text = Traducao.Termos.InjetandoArla();
        }

        /// <summary>
        /// Ten separate values, each shown in its own label; falhas here is a numeric count for
        /// LBL_NumFalhas and has nothing to do with the fault-line list.
        /// </summary>
        public void UpdateSensores(float tempPreDoc = 9999, float tempPosFiltroParticulado = 9999, float tempPosSRC = 9999, float nivelArla = 9999, float tempArla = 9999,
            float tempPosDOC = 9999, float pressaoArla = 9999, float rpmBomba = 9999, float falhas = 9999, float idMF3 = 9999)
        {
            Mostrar(LBL_TempPreDoc, Traducao.Termos.TempPreDOC(), tempPreDoc);
            Mostrar(LBL_TempPosFiltroParticulado, Traducao.Termos.TempPosFiltroParticulado(), tempPosFiltroParticulado);
            Mostrar(LBL_TempPosSRC, Traducao.Termos.TempPosSRC(), tempPosSRC);
            Mostrar(LBL_NivelArla, Traducao.Termos.NivelARLADoisPontos(), nivelArla);
            Mostrar(LBL_TempArla, Traducao.Termos.TempARLADoisPontos(), tempArla);
            Mostrar(LBL_TempPosDoc, Traducao.Termos.TempPosDOC(), tempPosDOC);
            Mostrar(LBL_PressaoArla, Traducao.Termos.PressaoArla(), pressaoArla);
            Mostrar(LBL_RPMBomba, Traducao.Termos.RPMBomba(), rpmBomba);
            Mostrar(LBL_NumFalhas, Traducao.Termos.FalhasDoisPontos(), falhas);
            Mostrar(LBL_IDMF3, Traducao.Termos.IDMF3(), idMF3);
        }

        /// <summary>
        /// MostrarBomba gets pressure, current and rotation, and the dosing-unit temperature goes
        /// to LBL_TempDosadora.
        /// </summary>
        private void Mostrar4(float pressao, float corrente, float rotacao, float tempDosadora)
        {
            MostrarBomba(pressao, corrente, rotacao);
            Mostrar(LBL_TempDosadora, Traducao.Termos.TempDosagem(), tempDosadora);
        }
    }
}
