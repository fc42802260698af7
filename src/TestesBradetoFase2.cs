using System;
using System.Windows.Forms;

namespace PumpConection
{
    /// <summary>
    /// Parses reading lines for the Bradeto phase 2 pump screens and pushes each value to UiTeste,
    /// which must be set before any screen method runs. Only four readings are stored; there are no
    /// air-circuit queues and no fault table.
    /// </summary>
    class TestesBradetoFase2
    {
        private MathData Meth = new MathData();
        private GraphControl Graph = new GraphControl();

        #region Componentes visuais

        private FormTesteBradetoFase2 _uiTeste = null;
        public FormTesteBradetoFase2 UiTeste { get => _uiTeste; set => _uiTeste = value; }
        #endregion


        #region Propriedades

        private float _PressaoARLA = 0;
        private float _Rotacao = 0;

        private float _Corrente = 0;

        private float _FinPress = 0;

        public float PressaoARLA { get => _PressaoARLA; set => _PressaoARLA = value; }
        public float Rotacao { get => _Rotacao; set => _Rotacao = value; }
        public float Corrente { get => _Corrente; set => _Corrente = value; }
        public float FinPress { get => _FinPress; set => _FinPress = value; }
        #endregion

        /// <summary>
        /// Zeroes the four stored readings. NewTest leaves them unchanged.
        /// </summary>
        public void ResetValues()
        {
            PressaoARLA = 0;
            Rotacao = 0;
            Corrente = 0;
            FinPress = 0;
        }

        /// <summary>
        /// Responsavel por injetar os valores do teste em variaveis do sw 
        /// (os dados estão sendo recebidor pelo evento serialport do form principal),
        /// para o caso das telas de testes visuais como o WT, é aqui que varios leitores são injetados
        /// </summary>
        /// <param name="address"></param>
        /// <param name="value"></param>
        /// <param name="aditionalParameter"></param>
        private void AddValueTest(string address, string value, string aditionalParameter = "A")
        {
            //Float values
            var valueF = Meth.SafeConversionStringToFloat(value);

            //Adicionar as informações aos seus respectivos locais de acordo com o endereço de leitura
            switch (address)
            {
                // Only AD6, AD39, AD40 and AD61 change stored state. AD60 from Desempenho falls to
                // the default case.
                case "AD6:":
                    PressaoARLA = valueF;
                    break;
                case "AD39:":
                    Rotacao = valueF;
                    break;
                case "AD40:":
                    Corrente = valueF;
                    break;
                case "AD61:":
                    FinPress = valueF;
                    break;
                default:
                    break;

            }
        }

        //
        #region Metodos obrigatorios para rodar o sw
        public void ResetLabels()
        {

        }

        public void NewTest()
        {
            // Clears only the graph data; the stored readings stay until ResetValues.
            Graph.cleanQueueData();
        }

        /// <summary>
        /// AD62 to AD67 map to slots 0 to 5 in order. A fresh array per match means each
        /// UpdateIdentificacao call carries one field and "" elsewhere. These values skip the
        /// number check the other screens apply.
        /// </summary>
        public void Identificacao(string[] data)
        {
            //Testes possiveis
            string[] test = { "AD62:", "AD63:", "AD64:", "AD65:", "AD66:", "AD67:" };

            //Individualizar os testes um a um
            foreach (string text_line in data)
            {
                if (text_line == "")
                {
                    continue;
                }

                // Matching is a case-insensitive substring test, and the trailing colon keeps
                // "AD6:" from matching inside "AD60:" or "AD61:".
                foreach (string i in test)
                {
                    //Verifica se foi localizadoo algum texto dos endereços
                    if (!text_line.ToLower().Contains(i.ToLower()))
                    {
                        continue;
                    }

                    //Se for encontrato ira localizar o local correto e tirar as marcações, deixando ole o valor absoluto com os pontos
                    string[] ar_element = new string[6] { "", "", "", "", "", "" };
                    var IDENT = Meth.tratamentoTeste(text_line, i);
                    //Salvar nas variaves seus respectivos campos
                    switch (i)
                    {
                        //IDENTIFICACAO
                        case "AD62:":
                            ar_element[0] = IDENT;
                            break;
                        case "AD63:":
                            ar_element[1] = IDENT;
                            break;
                        case "AD64:":
                            ar_element[2] = IDENT;
                            break;
                        case "AD65:":
                            ar_element[3] = IDENT;
                            break;
                        case "AD66:":
                            ar_element[4] = IDENT;
                            break;
                        case "AD67:":
                            ar_element[5] = IDENT;
                            break;

                    }

                    UiTeste.UpdateIdentificacao(ar_element);
                }
            }
        }

        /// <summary>
        /// Only lines containing "AD68:" are used. Each such line makes its own UpdateFalhas call,
        /// in order, with the extracted text and no number check.
        /// </summary>
        public void FalhasLeitura(string[] data)
        {
            //Exemplo: [AD38: , SCR-Ser error (DM1), SCR-Ser error (Hist)]
            //Testes possiveis
            string test = "AD68:";

            //Individualizar os testes um a um
            foreach (string text_line in data)
            {
                if (text_line == "")
                {
                    continue;
                }

                if (text_line.ToLower().Contains(test.ToLower()))
                {
                    string IDENT = Meth.tratamentoTeste(text_line, test);
                    UiTeste.UpdateFalhas(IDENT);
                    // Como é 1 falha, no máximo, só precisa de 1 resultado.
                    continue;
                }
            }
        }

        /// <summary>
        /// The slot order is AD6, AD39, AD40, AD61, AD60, so AD61 is fourth and AD60 fifth, unlike
        /// the test list. AD61 also sets FinPress.
        /// </summary>
        public void Desempenho(string[] data)//H843
        {
            //Testes possiveis
            string[] test = { "AD39:", "AD40:", "AD6:", "AD60:", "AD61:" };

            //Individualizar os testes um a um
            foreach (string text_line in data)
            {
                if (text_line == "")
                {
                    continue;
                }

                foreach (string i in test)
                {
                    //Verifica se foi localizadoo algum texto dos endereços
                    if (!text_line.ToLower().Contains(i.ToLower()))
                    {
                        continue;
                    }

                    var IDENT = Meth.tratamentoTeste(text_line, i);

                    if (!Meth.isNumber(IDENT))
                        continue;

                    //Salvar nas variaves seus respectivos campos
                    switch (i)
                    {
                        case "AD6:":
                            UiTeste.UpdateDesempenho(Meth.SafeConversionStringToFloat(IDENT), 99999, 99999, 99999, 99999);
                            break;
                        case "AD39:":
                            UiTeste.UpdateDesempenho(99999, Meth.SafeConversionStringToFloat(IDENT), 99999, 99999, 99999);
                            break;
                        case "AD40:":
                            UiTeste.UpdateDesempenho(99999, 99999, Meth.SafeConversionStringToFloat(IDENT), 99999, 99999);
                            break;
                        case "AD61:":
                            UiTeste.UpdateDesempenho(99999, 99999, 99999, Meth.SafeConversionStringToFloat(IDENT), 99999);
                            break;
                        case "AD60:":
                            UiTeste.UpdateDesempenho(99999, 99999, 99999, 99999, Meth.SafeConversionStringToFloat(IDENT));
                            break;
                    }
                    AddValueTest(i, IDENT);
                }
            }
        }

        public void DosagemAlta(string[] data)
        {

        }

        /// <summary>
        /// The slot order is AD6, AD39, AD40, with 99999 in the two slots a line does not carry.
        /// </summary>
        public void DosagemBaixa(string[] data)
        {
            //Testes possiveis
            string[] test = { "AD39:", "AD40:", "AD6:" };

            //Individualizar os testes um a um
            foreach (string text_line in data)
            {
                if (text_line == "")
                {
                    continue;
                }

                foreach (string i in test)
                {
                    //Verifica se foi localizadoo algum texto dos endereços
                    if (!text_line.ToLower().Contains(i.ToLower()))
                    {
                        continue;
                    }

                    var IDENT = Meth.tratamentoTeste(text_line, i);

                    if (!Meth.isNumber(IDENT))
                        continue;

                    //Salvar nas variaves seus respectivos campos
                    switch (i)
                    {
                        case "AD6:":
                            UiTeste.UpdateDosagem(Meth.SafeConversionStringToFloat(IDENT), 99999, 99999);
                            break;
                        case "AD39:":
                            UiTeste.UpdateDosagem(99999, Meth.SafeConversionStringToFloat(IDENT), 99999);
                            break;
                        case "AD40:":
                            UiTeste.UpdateDosagem(99999, 99999, Meth.SafeConversionStringToFloat(IDENT));
                            break;
                    }

                    AddValueTest(i, IDENT);
                }
            }
        }

        /// <summary>
        /// AD69 is passed to UpdatePreparaccao as text with no number check, so non-numeric values
        /// reach the screen.
        /// </summary>
        public void Operacao(String[] data)
        {
            //Testes possiveis
            string[] test = { "AD69:" };

            //Individualizar os testes um a um
            foreach (string text_line in data)
            {
                if (text_line == "")
                {
                    continue;
                }

                foreach (string i in test)
                {
                    //Verifica se foi localizadoo algum texto dos endereços
                    if (!text_line.ToLower().Contains(i.ToLower()))
                    {
                        continue;
                    }

                    var IDENT = Meth.tratamentoTeste(text_line, i);
                    //Salvar nas variaves seus respectivos campos
                    switch (i)
                    {
                        case "AD69:":
                            UiTeste.UpdatePreparaccao(IDENT);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Same slot order as DosagemBaixa, and each value also updates PressaoARLA, Rotacao or
        /// Corrente.
        /// </summary>
        public void Calibracao(String[] data)
        {
            //Testes possiveis
            string[] test = { "AD39:", "AD40:", "AD6:" };

            //Individualizar os testes um a um
            foreach (string text_line in data)
            {
                if (text_line == "")
                {
                    continue;
                }

                foreach (string i in test)
                {
                    //Verifica se foi localizadoo algum texto dos endereços
                    if (!text_line.ToLower().Contains(i.ToLower()))
                    {
                        continue;
                    }

                    var IDENT = Meth.tratamentoTeste(text_line, i);

                    if (!Meth.isNumber(IDENT))
                        continue;

                    //Salvar nas variaves seus respectivos campos
                    switch (i)
                    {
                        case "AD6:":
                            UiTeste.UpdateCalibracao(Meth.SafeConversionStringToFloat(IDENT), 99999, 99999);
                            break;
                        case "AD39:":
                            UiTeste.UpdateCalibracao(99999, Meth.SafeConversionStringToFloat(IDENT), 99999);
                            break;
                        case "AD40:":
                            UiTeste.UpdateCalibracao(99999, 99999, Meth.SafeConversionStringToFloat(IDENT));
                            break;
                    }

                    AddValueTest(i, IDENT);
                }
            }
        }

        public void Bomba(String[] data)
        {

        }

        public void CircuitoDoAr(String[] data)
        {

        }

        public void Drenagem(String[] data)
        {

        }

        public void EscorvaDaBomba(String[] data)
        {

        }

        public void EscorvaDoSistema(String[] data)
        {

        }


        public void FalhasApagar(object sender, EventArgs e)
        {

        }

        public void Injetor(String[] data)
        {

        }

        public void Purga(String[] data)
        {

        }

        public void SensoresLeitura(String[] data)
        {

        }

        public void Valv4x2(String[] data)
        {

        }

        public void ValvAr(String[] data)
        {

        }

        public void VariacaoPressao(String[] data)
        {

        }


        #endregion

    }
}
