/*
 * Handles the Tenneco pump the same way the Emitec class does, turning address-tagged text records
 * into updates on a FormBombaTenneco and into four stored readings. EscorvaDaBomba, Desempenho,
 * DosagemAlta, Drenagem and Injetor each search the records for their own addresses, use MathData
 * to extract and check each value, send it straight to one form update method and store it through
 * AddValueTest. There is no status text or summary call here; each matched value updates the form
 * on its own. UITeste must be set before these methods run.
 */
using System;
using System.Windows.Forms;

namespace PumpConection
{
    //Classe que gerencia o caso especifico da Bomba Tenneco
    class TestesTenneco
    {
        #region Classes Internas
        /// <summary>
        /// Per-instance helper used by the test methods to extract, check and convert each record's
        /// value.
        /// </summary>
        MathData Meth = new MathData();
        /// <summary>
        /// Own GraphControl; only NewTest uses it.
        /// </summary>
        GraphControl Graph = new GraphControl();
        #endregion

        #region Variaveis Internas
        //Expurgo
        private float ValCircArPos20Min = 1.268f;
        /// <summary>
        /// Each pair forms a range in which every Max is 1.5 times its Min, for example 1.268 × 1.5
        /// = 1.902 and 5.524 × 1.5 = 8.286. For the Pos pairs Max rises from 1.902 at 20 to 3.564
        /// at 80; the Pre pairs rise faster, to 8.286.
        /// </summary>
        private float ValCircArPos20Max = 1.902f;

        private float ValCircArPos40Min = 1.856f;
        private float ValCircArPos40Max = 2.784f;

        private float ValCircArPos60Min = 2.212f;
        private float ValCircArPos60Max = 3.318f;

        private float ValCircArPos80Min = 2.376f;
        private float ValCircArPos80Max = 3.564f;

        private float ValCircArPre20Min = 1.288f;
        private float ValCircArPre20Max = 1.932f;

        private float ValCircArPre40Min = 3.160f;
        private float ValCircArPre40Max = 4.74f;

        private float ValCircArPre60Min = 4.576f;
        private float ValCircArPre60Max = 6.864f;

        private float ValCircArPre80Min = 5.524f;
        private float ValCircArPre80Max = 8.286f;

        /// <summary>
        /// Null until UITeste is assigned; the test methods call through it, so assignment must
        /// come first.
        /// </summary>
        private FormBombaTenneco _uITeste = null;
        #endregion

        //-------------------------------------------------------------------Objetos
        #region Objetos

        public FormBombaTenneco UITeste
        {
            get { return this._uITeste; }
            set { this._uITeste = value; }
        }

        /// <summary>
        /// Every parameter defaults to 9999, the same value the test methods pass for the positions
        /// they are not updating. The order is pressao, corrente, rotacao.
        /// </summary>
        public delegate void FuncDelegate(float pressao = 9999, float corrente = 9999, float rotacao = 9999);

        /// <summary>
        /// These public fields are the same storage as the Test... properties below, so a delegate
        /// assigned through either is seen through both.
        /// </summary>
        public FuncDelegate updateTestEscorvaBomba;
        public FuncDelegate updateTestBomba;
        public FuncDelegate updateTestInjetor;
        public FuncDelegate updateTestDosagem12V;
        public FuncDelegate updateTestDosagem24V;
        #endregion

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
        /// <summary>
        /// Thin wrapper over updateTestEscorvaBomba; the next four properties do the same for their
        /// fields.
        /// </summary>
        public FuncDelegate TestEscorvaBomba
        {
            get { return updateTestEscorvaBomba; }
            set { updateTestEscorvaBomba = value; }
        }

        public FuncDelegate TestBomba
        {
            get { return updateTestBomba; }
            set { updateTestBomba = value; }
        }

        public FuncDelegate TestInjetor
        {
            get { return updateTestInjetor; }
            set { updateTestInjetor = value; }
        }

        public FuncDelegate TestDosagem12V
        {
            get { return updateTestDosagem12V; }
            set { updateTestDosagem12V = value; }
        }

        public FuncDelegate TestDosagem24V
        {
            get { return updateTestDosagem24V; }
            set { updateTestDosagem24V = value; }
        }
        #endregion

        /// <summary>
        /// Last value AddValueTest stored for AD6:; ResetValues sets it back to 0.
        /// </summary>
        public float PressaoARLA
        {
            get { return _PressaoARLA; }
            set { this._PressaoARLA = value; }
        }
        /// <summary>
        /// Last value AddValueTest stored for AD39:.
        /// </summary>
        public float Rotacao
        {
            get { return _Rotacao; }
            set { this._Rotacao = value; }
        }
        /// <summary>
        /// Last value AddValueTest stored for AD40:.
        /// </summary>
        public float Corrente
        {
            get { return _Corrente; }
            set { this._Corrente = value; }
        }
        /// <summary>
        /// Last value AddValueTest stored for AD61:, which only Desempenho and Injetor search for.
        /// </summary>
        public float FinPress
        {
            get { return _FinPress; }
            set { this._FinPress = value; }
        }

        //-------------------------------------------------------------------Funcoes para analizar dados e mostrar resultados
        #region Funções de UI - Analisar Resultado dos testes e exibir
        //Funcao que carrega cada dado na variavel da classe
        private void AddValueTest(string Address, string Value, string AditionalParameter = "A")
        {
            // Converted before the address check, so addresses without a case are converted and
            // then dropped.
            float tmpData = Meth.SafeConversionStringToFloat(Value);
            // Exact string match on the callers' own addr entries; only AD6:, AD39:, AD40: and
            // AD61: are kept, and addresses such as AD47: or AD55: fall to default.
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

        //Funcao que reseta as variaveis internas
        public void ResetValues()
        {
            // Clears only the stored readings; the graph queue needs NewTest.
            PressaoARLA = 0;
            Rotacao = 0;
            Corrente = 0;
            FinPress = 0;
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
        /// Empty like ResetLabels, which differs only by the capital letter.
        /// </summary>
        public void resetLabels()
        {


        }

        #endregion

        #region FUNÇÃO LIMPAR GRÀFICO
        public void NewTest()
        {
            // Clears this instance's own graph queue and nothing else.
            Graph.cleanQueueData();
        }
        #endregion

        //-------------------------------------------------------------------Funções da Package
        #region Funções da Package - Recebe os dados do Dispositivo e envia para a Interface, faz a analise dos dados e exibi os mesmos de forma correta
        ////-------- Teste 1 - Circuito do Ar
        public void CircuitoDoAr(string[] data)
        {
        }
        //-------- Teste 2 - Escorva da Bomba
        public void EscorvaDaBomba(string[] data)
        {
            // Case-insensitive substring search; the colon stops "AD6:" from matching inside a
            // record such as "AD60:".
            string[] addr = { "AD39:", "AD40:", "AD6:" };
            foreach (string r in data)
            {
                if (r == "")
                    continue;
                //Pesquisar dentro d vetor
                foreach (string a in addr)
                {
                    if (r.ToLower().Contains(a.ToLower()))
                    {
                        // d is whatever tratamentoTeste returns for the record and address; when
                        // it is not numeric, the continue skips only this address, not the whole
                        // record.
                        string d = Meth.tratamentoTeste(r, a);
                        //Caso o numero não seja conversivel, só pula o for atual
                        if (!Meth.isNumber(d))
                            continue;
                        // Each address fills one position of UpdateEscorvaBomba: AD6: first, AD40:
                        // second and AD39: third, with 9999 in the earlier unused positions. The
                        // AD6: call passes a single argument and depends on the form method's own
                        // defaults.
                        switch (a)
                        {
                            case "AD6:":
                                UITeste.UpdateEscorvaBomba(Meth.SafeConversionStringToFloat(d));
                                break;
                            case "AD39:":
                                UITeste.UpdateEscorvaBomba(9999, 9999, Meth.SafeConversionStringToFloat(d));
                                break;
                            case "AD40:":
                                UITeste.UpdateEscorvaBomba(9999, Meth.SafeConversionStringToFloat(d));
                                break;
                        }
                        // Stores the numeric value whether or not the switch above sent it to the
                        // form.
                        AddValueTest(a, d);
                    }
                }
            }
        }
        ////-------- Teste 3 - Bomba
        public void Desempenho(string[] data)
        {
            // AD60: and AD61: have no live update; AD61: is still stored as FinPress, and AD60: is
            // checked and then dropped by AddValueTest.
            string[] addr = { "AD39:", "AD40:", "AD6:", "AD60:", "AD61:" };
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
                        // Same position mapping as EscorvaDaBomba, sent to UpdateBomba instead.
                        switch (a)
                        {
                            case "AD6:":
                                UITeste.UpdateBomba(Meth.SafeConversionStringToFloat(d));
                                break;
                            case "AD39:":
                                UITeste.UpdateBomba(9999, 9999, Meth.SafeConversionStringToFloat(d));
                                break;
                            case "AD40:":
                                UITeste.UpdateBomba(9999, Meth.SafeConversionStringToFloat(d));
                                break;
                        }

                        AddValueTest(a, d);
                    }
                }
            }
        }
        ////-------- Teste - Dosagem na Bomba
        public void DosagemAlta(string[] data)
        {
            // AD47:, AD48:, AD55: and AD49: are searched for and their values checked, but they
            // have no update case and AddValueTest does not keep them. Only AD6:, AD39: and AD40:
            // reach UpdateDosagem12V.
            string[] addr = { "AD39:", "AD40:", "AD6:", "AD47:", "AD48:", "AD55:", "AD49:" };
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
                        // AD6: goes first, AD40: second and AD39: third, as in the other tests.
                        switch (a)
                        {
                            case "AD6:":
                                UITeste.UpdateDosagem12V(Meth.SafeConversionStringToFloat(d));
                                break;
                            case "AD39:":
                                UITeste.UpdateDosagem12V(9999, 9999, Meth.SafeConversionStringToFloat(d));
                                break;
                            case "AD40:":
                                UITeste.UpdateDosagem12V(9999, Meth.SafeConversionStringToFloat(d));
                                break;
                        }

                        AddValueTest(a, d);
                    }
                }
            }
        }
        ////-------- Teste 4 - Dosagem por Injeção no Recipiente
        public void DosagemBaixa(string[] data)
        {
        }
        ////-------- Teste 5 - Drenagem
        public void Drenagem(string[] data)
        {
            // Same layout as DosagemAlta, with AD56: in place of AD55:. The values go to
            // UpdateDosagem24V.
            string[] addr = { "AD39:", "AD40:", "AD6:", "AD47:", "AD48:", "AD56:", "AD49:" };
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
                        // Same position mapping, sent to UpdateDosagem24V.
                        switch (a)
                        {
                            case "AD6:":
                                UITeste.UpdateDosagem24V(Meth.SafeConversionStringToFloat(d));
                                break;


                            case "AD39:":
                                UITeste.UpdateDosagem24V(9999, 9999, Meth.SafeConversionStringToFloat(d));
                                break;
                            case "AD40:":
                                UITeste.UpdateDosagem24V(9999, Meth.SafeConversionStringToFloat(d));
                                break;
                        }

                        AddValueTest(a, d);
                    }
                }
            }
        }
        ////-------- Teste 6 - Injetor
        public void Injetor(string[] data)
        {
            // Only AD40: updates the form, in the second position of UpdateInjetor. AD39:, AD6:
            // and AD61: are stored, and AD60: is dropped.
            string[] addr = { "AD39:", "AD40:", "AD6:", "AD60:", "AD61:" };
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
                                UITeste.UpdateInjetor(9999, Meth.SafeConversionStringToFloat(d));
                                break;
                        }
                        AddValueTest(a, d);
                    }
                }
            }
        }
        ////-------- Teste 7 - Falhas
        public void FalhasLeitura(string[] data)
        {
        }
        ////-------- Teste 8 - Identificação do Sistema
        public void Identificacao(string[] data)
        {
        }
        ////-------- Teste 10 - Leitura dos Sensores
        public void SensoresLeitura(string[] data)
        {
        }
        ////-------- Escorva do Sistema
        public void EscorvaDoSistema(string[] data)
        {
        }

        ////-------- Teste - Purga
        public void Purga(string[] data)
        {
        }
        /// <summary>
        /// Has the event-handler signature, so it can be attached to a control event; the body is
        /// empty.
        /// </summary>
        public void FalhasApagar(object sender, EventArgs e) {}
        /// <summary>
        /// These empty methods keep the same method names as TestesEmitec, so calls to either class
        /// find the same members.
        /// </summary>
        public void Bomba(string[] data) { }
        public void Valv4x2(string[] data) { }
        public void ValvAr(string[] data) { }
        public void VariacaoPressao(string[] data) { }

        #endregion
    }
}
