/*
 * Turns the address-tagged text records read from an Emitec pump into updates on a FormBombaEmitec
 * and into four stored readings. Each test method walks the record array and matches every record,
 * ignoring case, against its own list of addresses. For each match, MathData extracts and checks
 * the value, which then goes to TestUI and to AddValueTest; AddValueTest keeps the pressure,
 * rotation, current and final-pressure fields. Desempenho and Injetor also turn four status
 * addresses into text in the shared Status array and send it as one summary after the loop. TestUI
 * must be assigned before any test method runs.
 */
using System;
using System.Windows.Forms;

namespace PumpConection
{

    //Classe que gerencia o caso especifico da Bomba Emitec
    class TestesEmitec
    {
        #region Classes Internas
        /// <summary>
        /// Helper used by every test method to pull the value text out of a record, check that it
        /// is numeric and convert it to float; each TestesEmitec instance has its own.
        /// </summary>
        MathData Meth = new MathData();
        /// <summary>
        /// This instance's own GraphControl; NewTest is the only code here that touches it.
        /// </summary>
        GraphControl Graph = new GraphControl();
        #endregion

        #region Variaveis Internas
        /// <summary>
        /// Stays null until TestUI is set, and CircuitoDoAr, Desempenho and Injetor dereference it,
        /// so the form must be assigned before any data arrives.
        /// </summary>
        private FormBombaEmitec _myUI = null;
        /// <summary>
        /// Four status lines in summary order: slot 0 from AD30, 1 from AD31, 2 from AD32, 3 from
        /// AD33. They start as null, and string concatenation treats null as empty, so a slot never
        /// filled shows as a bare "-". Desempenho and Injetor share this array, so a slot set
        /// during one test stays in the other's summary until overwritten.
        /// </summary>
        string[] Status = new string[4];
        #endregion

        //-------------------------------------------------------------------Objetos
        #region Objetos

        public FormBombaEmitec TestUI
        {
            get { return this._myUI; }
            set { this._myUI = value; }
        }

        //-------------------------------------------------------------------Vetores
        #region Vetores para Guardar Variaveis do Sistema
        // Pressão da Bomba
        private float _PressaoARLA = 0;
        // Rotação da bomba
        private float _Rotacao = 0;
        // Corrente do Sistema usada no Circuito do Ar
        private float _Corrente = 0;
        // Final da pressão
        private float _FinPress = 0;

        #endregion

        /// <summary>
        /// Last value AddValueTest stored for address AD6:.
        /// </summary>
        public float PressaoARLA
        {
            get { return _PressaoARLA; }
            set { this._PressaoARLA = value; }
        }
        /// <summary>
        /// Last value AddValueTest stored for address AD39:; no UI call here sends it live.
        /// </summary>
        public float Rotacao
        {
            get { return _Rotacao; }
            set { this._Rotacao = value; }
        }
        /// <summary>
        /// Last value AddValueTest stored for address AD40:, the same reading CircuitoDoAr,
        /// Desempenho and Injetor forward to the form.
        /// </summary>
        public float Corrente
        {
            get { return _Corrente; }
            set { this._Corrente = value; }
        }
        /// <summary>
        /// Last value AddValueTest stored for address AD61:; it arrives only through Desempenho and
        /// Injetor.
        /// </summary>
        public float FinPress
        {
            get { return _FinPress; }
            set { this._FinPress = value; }
        }
        #endregion
        //-------------------------------------------------------------------Funcoes para analizar dados e mostrar resultados
        #region Funções de UI - Analisar Resultado dos testes e exibir
        //Funcao que reseta as variaveis internas
        public void ResetValues()
        {
            // Clears only the four readings; the Status texts and the graph queue are left as they
            // are.
            PressaoARLA = 0;
            Rotacao = 0;
            Corrente = 0;
            FinPress = 0;
        }

        //Funcao que carrega cada dado na variavel da classe
        private void AddValueTest(string Address, string Value, string AditionalParameter = "A")
        {
            // The value is converted before the address is checked, so addresses with no case
            // below are converted and then dropped.
            float tmpData = Meth.SafeConversionStringToFloat(Value);
            // Exact, case-sensitive comparison, unlike the callers' case-insensitive search. It
            // works because callers pass entries from their own addr arrays, which use these exact
            // spellings. Only AD6:, AD39:, AD40: and AD61: are kept; for example AD60: or AD30:
            // reach default and change nothing.
            switch (Address)
            {
                case "AD6:":
                    this._PressaoARLA = tmpData;
                    break;
                case "AD39:":
                    this._Rotacao = tmpData;
                    break;
                case "AD40:":
                    this._Corrente = tmpData;
                    break;
                case "AD61:":
                    this.FinPress = tmpData;
                    break;
                default:
                    break;
            }
        }


        #endregion
        //------------------------------------------------------------------- MUDA O CABEÇALHO
        #region Funções de UI - Mudar o Cabeçalho
        public void ResetLabels()
        {


        }
        #endregion

        #region UPDADTE DO CABEÇALHO
        /// <summary>
        /// Empty like ResetLabels, which differs only in the capital letter; calling either has no
        /// effect.
        /// </summary>
        public void resetLabels()
        {


        }
        #endregion


        //---------------------------------------CHAMAR O CLEAR GRÀFICO
        public void NewTest()
        {
            // Only the graph queue is cleared; the stored readings and Status need ResetValues and
            // their own updates.
            Graph.cleanQueueData();
        }
        

        //-------------------------------------------------------------------Funções da Package
        #region Funções da Package - Recebe os dados do Dispositivo e envia para a Interface, faz a analise dos dados e exibi os mesmos de forma correta
        //-------- Teste - Circuito do Ar
        public void CircuitoDoAr(string[] data)
        {
            // Every listed address is searched for and its value checked as numeric, but only
            // AD40: leads to a form update. This method never calls AddValueTest, so it changes no
            // stored reading.
            string[] addr = { "AD40:", "AD47:", "AD48:", "AD49:", "AD30:", "AD31:", "AD32:", "AD33:" };
            // A null data array makes this foreach throw; an empty array simply produces no
            // updates.
            foreach (string r in data)
            {
                if (r == "")
                    continue;
                //Pesquisar dentro do vetor
                foreach (string a in addr)
                {
                    // Substring search, ignoring case. The trailing colon stops short addresses
                    // from matching longer ones: "ad60:12" contains "ad6" but not "ad6:", so it
                    // matches only AD60:. A record holding several address tokens is handled once
                    // per token.
                    if (r.ToLower().Contains(a.ToLower()))
                    {
                        // d is whatever text tratamentoTeste returns for this record and address;
                        // everything after this works on that text, not on the raw record.
                        string d = Meth.tratamentoTeste(r, a);
                        //Caso o numero não seja conversivel, só pula o for atual
                        if (!Meth.isNumber(d))
                            continue;
                        // The continue above is inside the address loop, so a non-numeric value
                        // skips only this address and the same record is still checked against the
                        // remaining ones.
                        switch (a)
                        {
                            case "AD40:":
                                float tmpDataRot = Meth.SafeConversionStringToFloat(d);
                                // The AD40: value is the only input to UpdateDValvAr in this
                                // method.
                                TestUI.UpdateDValvAr(tmpDataRot);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }

        //DESEMPENHO
        public void Desempenho(string[] data)
        {
            // AD40: and AD6: go to the form at once, and AD30: to AD33: become status text. Every
            // numeric match also goes to AddValueTest, which keeps AD39:, AD40:, AD6: and AD61:.
            // After the loop, one UpdateBomba call sends the four Status lines as "-" + text +
            // NewLine each, even if no record matched.
            string[] addr = { "AD39:", "AD40:", "AD6:", "AD60:", "AD61:", "AD30:", "AD31:", "AD32:", "AD33:" };
            foreach (string r in data)
            {
                if (r == "")
                    continue;
                //Pesquisar dentro d vetor
                foreach (string a in addr)
                {
                    if (r.ToLower().Contains(a.ToLower()))
                    {
                        string d = Meth.tratamentoTeste(r, a);
                        //Caso o numero não seja conversivel, só pula o for atual
                        if (!Meth.isNumber(d))
                            continue;
                        // Each live update sets one position and passes 9999 in the numeric
                        // positions it does not set, the same value FuncDelegate in TestesTenneco
                        // uses as its defaults.
                        switch (a)
                        {
                            case "AD40:":
                                float tmpDataRot = Meth.SafeConversionStringToFloat(d);
                                // The AD40: value goes in the second position of UpdateBomba.
                                TestUI.UpdateBomba(9999, tmpDataRot, "");
                                break;
                            case "AD6:":
                                float tmpDataPress = Meth.SafeConversionStringToFloat(d);
                                // The AD6: value goes in the first position of UpdateBomba, the
                                // mirror of the AD40: call above.
                                TestUI.UpdateBomba(tmpDataPress,9999 , "");
                                break;
                            case "AD30:":
                                // Blanking the slot first means a code missing from the table
                                // below clears the line instead of leaving the previous state on
                                // screen.
                                Status[0] = "";
                                switch (d)
                                {
                                    // Codes are compared as exact strings, so "198" gives ON and
                                    // "194" gives OFF, while text such as "198.0" matches neither
                                    // and leaves the slot blank.
                                    case "198":
                                        Status[0] = Traducao.Termos.DOSAGEM() + " ON";
                                        break;
                                    case "194":
                                        Status[0] = Traducao.Termos.DOSAGEM() + " OFF";
                                        break;
                                }
                                break;
                            case "AD31:":
                                Status[1] = "";
                                // Several codes share one text: 67, 66, 3, 51 and 115 give
                                // ProntoPInjetar; 4 gives RetornoHabilitado; 2, 50 and 114 give
                                // EmPreparacao; 1 and 0 give SistemaDesligado. Any other code
                                // leaves the slot blank.
                                switch (d)
                                {
                                    case "67":
                                        Status[1] = Traducao.Termos.ProntoPInjetar();
                                        break;
                                    case "66":
                                        Status[1] = Traducao.Termos.ProntoPInjetar();
                                        break;
                                    case "4":
                                        Status[1] = Traducao.Termos.RetornoHabilitado();
                                        break;
                                    case "3":
                                        Status[1] = Traducao.Termos.ProntoPInjetar();
                                        break;
                                    case "51":
                                        Status[1] = Traducao.Termos.ProntoPInjetar();
                                        break;
                                    case "115":
                                        Status[1] = Traducao.Termos.ProntoPInjetar();
                                        break;
                                    case "2":
                                        Status[1] = Traducao.Termos.EmPreparacao();
                                        break;
                                    case "50":
                                        Status[1] = Traducao.Termos.EmPreparacao();
                                        break;
                                    case "114":
                                        Status[1] = Traducao.Termos.EmPreparacao();
                                        break;
                                    case "1":
                                        Status[1] = Traducao.Termos.SistemaDesligado();
                                        break;
                                    case "0":
                                        Status[1] = Traducao.Termos.SistemaDesligado();
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            case "AD32:":
                                Status[2] = "";
                                // Codes 2 to 7 all give InjetandoArla and 0 gives
                                // NaoInjetandoArla. Code 1 is not listed, so it blanks the line.
                                switch (d)
                                {
                                    case "7":
                                        Status[2] = Traducao.Termos.InjetandoArla();
                                        break;
                                    case "6":
                                        Status[2] = Traducao.Termos.InjetandoArla();
                                        break;
                                    case "5":
                                        Status[2] = Traducao.Termos.InjetandoArla();
                                        break;
                                    case "4":
                                        Status[2] = Traducao.Termos.InjetandoArla();
                                        break;
                                    case "3":
                                        Status[2] = Traducao.Termos.InjetandoArla();
                                        break;
                                    case "2":
                                        Status[2] = Traducao.Termos.InjetandoArla();
                                        break;
                                    case "0":
                                        Status[2] = Traducao.Termos.NaoInjetandoArla();
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            case "AD33:":
                                Status[3] = "";
                                // For this slot OFF is 199, while the AD30: slot above uses 194
                                // for OFF; both use 198 for ON.
                                switch (d)
                                {
                                    case "198":
                                        Status[3] = Traducao.Termos.PressaoBomba() + " ON";
                                        break;
                                    case "199":
                                        Status[3] = Traducao.Termos.PressaoBomba() + " OFF";
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        }
                        // Runs for every numeric match, including the status addresses;
                        // AddValueTest keeps only the four reading addresses and ignores the rest.
                        AddValueTest(a, d);
                    }
                }
            }
            //Atualiza UI 
            TestUI.UpdateBomba(9999,9999,"-" + Status[0] + Environment.NewLine +
                                             "-" + Status[1] + Environment.NewLine +
                                             "-" + Status[2] + Environment.NewLine +
                                             "-" + Status[3] + Environment.NewLine);
        }

        /// <summary>
        /// Same loop and status tables as Desempenho, but live values and the closing summary go to
        /// UpdateDosagem instead of UpdateBomba. AD6: has no live update here yet is still stored
        /// through AddValueTest. Because Status is shared, lines set by an earlier Desempenho run
        /// appear in this summary until the matching address arrives.
        /// </summary>
        public void Injetor(string[] data)
        {
            // Same address list as Desempenho, so the stored readings are updated the same way in
            // both tests.
            string[] addr = { "AD39:", "AD40:", "AD6:", "AD60:", "AD61:", "AD30:", "AD31:", "AD32:", "AD33:" };
            foreach (string r in data)
            {
                if (r == "")
                    continue;
                //Pesquisar dentro d vetor
                foreach (string a in addr)
                {
                    if (r.ToLower().Contains(a.ToLower()))
                    {
                        string d = Meth.tratamentoTeste(r, a);
                        //Caso o numero não seja conversivel, só pula o for atual
                        if (!Meth.isNumber(d))
                            continue;
                        switch (a)
                        {
                            case "AD40:":
                                float tmpDataRot = Meth.SafeConversionStringToFloat(d);
                                // The AD40: value goes in the second position of UpdateDosagem,
                                // with 9999 in the first and empty text.
                                TestUI.UpdateDosagem(9999, tmpDataRot, "");
                                break;
                            case "AD30:":
                                Status[0] = "";
                                // Same AD30: table as in Desempenho, writing the same Status slot.
                                switch (d)
                                {
                                    case "198":
                                        Status[0] = Traducao.Termos.DOSAGEM() + " ON";
                                        break;
                                    case "194":
                                        Status[0] = Traducao.Termos.DOSAGEM() + " OFF";
                                        break;
                                }
                                break;
                            case "AD31:":
                                Status[1] = "";
                                // Same AD31: code groups as in Desempenho.
                                switch (d)
                                {
                                    case "67":
                                        Status[1] = Traducao.Termos.ProntoPInjetar();
                                        break;
                                    case "66":
                                        Status[1] = Traducao.Termos.ProntoPInjetar();
                                        break;
                                    case "4":
                                        Status[1] = Traducao.Termos.RetornoHabilitado();
                                        break;
                                    case "3":
                                        Status[1] = Traducao.Termos.ProntoPInjetar();
                                        break;
                                    case "51":
                                        Status[1] = Traducao.Termos.ProntoPInjetar();
                                        break;
                                    case "115":
                                        Status[1] = Traducao.Termos.ProntoPInjetar();
                                        break;
                                    case "2":
                                        Status[1] = Traducao.Termos.EmPreparacao();
                                        break;
                                    case "50":
                                        Status[1] = Traducao.Termos.EmPreparacao();
                                        break;
                                    case "114":
                                        Status[1] = Traducao.Termos.EmPreparacao();
                                        break;
                                    case "1":
                                        Status[1] = Traducao.Termos.SistemaDesligado();
                                        break;
                                    case "0":
                                        Status[1] = Traducao.Termos.SistemaDesligado();
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            case "AD32:":
                                Status[2] = "";
                                // Same AD32: code groups as in Desempenho; code 1 again blanks the
                                // line.
                                switch (d)
                                {
                                    case "7":
                                        Status[2] = Traducao.Termos.InjetandoArla();
                                        break;
                                    case "6":
                                        Status[2] = Traducao.Termos.InjetandoArla();
                                        break;
                                    case "5":
                                        Status[2] = Traducao.Termos.InjetandoArla();
                                        break;
                                    case "4":
                                        Status[2] = Traducao.Termos.InjetandoArla();
                                        break;
                                    case "3":
                                        Status[2] = Traducao.Termos.InjetandoArla();
                                        break;
                                    case "2":
                                        Status[2] = Traducao.Termos.InjetandoArla();
                                        break;
                                    case "0":
                                        Status[2] = Traducao.Termos.NaoInjetandoArla();
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            case "AD33:":
                                Status[3] = "";
                                // Same AD33: codes as in Desempenho: 198 gives ON and 199 gives
                                // OFF.
                                switch (d)
                                {
                                    case "198":
                                        Status[3] = Traducao.Termos.PressaoBomba() + " ON";
                                        break;
                                    case "199":
                                        Status[3] = Traducao.Termos.PressaoBomba() + " OFF";
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        }
                        // Keeps the AD39:, AD40:, AD6: and AD61: values just as in Desempenho.
                        AddValueTest(a, d);
                    }
                }
            }
            //Atualiza UI 
            TestUI.UpdateDosagem(9999, 9999, "-" + Status[0] + Environment.NewLine +
                                             "-" + Status[1] + Environment.NewLine +
                                             "-" + Status[2] + Environment.NewLine +
                                             "-" + Status[3] + Environment.NewLine);
        }

        //FUNÇÃO Identificacao
        public void Identificacao(string[] data)
        {
        }
        //FUNÇÃO SensoresLeitura
        public void SensoresLeitura(string[] data)
        {
        }
        //FUNÇÃO EscorvaDoSistema
        public void EscorvaDoSistema(string[] data)
        {
        }
        //FUNÇÃO EscorvaDaBomba
        public void EscorvaDaBomba(string[] data)
        {
        }
        ////FUNÇÃO DosagemAlta
        public void DosagemAlta(string[] data)
        {
        }
        ////FUNÇÃO DosagemBaixa
        public void DosagemBaixa(string[] data)
        {
        }
        ////FUNÇÃO Drenagem
        public void Drenagem(string[] data)
        {
        }
        //FUNÇÃO Falhas
        public void FalhasLeitura(string[] data)
        {
        }
        /// <summary>
        /// Has the sender/EventArgs signature of a Windows Forms event handler, so it can be
        /// attached to a control event; its body is empty.
        /// </summary>
        public void FalhasApagar(object sender, EventArgs e)
        {
        }
        ////FUNÇÃO Bomba
        public void Bomba(string[] data)
        {
        }
        ////FUNÇÃO Purga
        public void Purga(string[] data)
        {
        }

        ////FUNÇÃO Valv4x2
        public void Valv4x2(string[] data)
        {
        }
        ////FUNÇÃO ValvAr
        public void ValvAr(string[] data)
        {
        }
        ////FUNÇÃO Desempenho/VARIAÇÃO DA PRESSÃO
        public void VariacaoPressao(string[] data)
        {
        }

        #endregion
    }
}
