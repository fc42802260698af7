/*
 * Turns the text lines returned by a pump test into screen updates and stored readings. Each
 * public reading method scans every non-empty line for a fixed set of addresses such as "AD40:"
 * and pulls out the value with Meth.tratamentoTeste. The value is dropped unless Meth.isNumber
 * accepts it; otherwise it goes to one slot of a UITeste update call, with 9999f in the other
 * slots. Several methods also pass the value to AddValueTest, which keeps the latest pressure,
 * rotation, current and final pressure in public properties for the report. UITeste must be set
 * before any reading method runs, and ResetValues and NewTest clear state between tests.
 */
using PumpConection;
using PumpConection.Properties;
using System;
using System.Linq;

namespace PumpConection
{
    internal class TestesDenox21Iveco
    {
        // Classes para manipulação e cálculo de dados
        MathData Meth = new MathData();
        GraphControl Graph = new GraphControl(); // Controle de gráficos

        /// <summary>
        /// Starts null. Every reading method calls into it without a check, so it must be assigned
        /// through UITeste before data arrives, or the first matched line throws a
        /// NullReferenceException.
        /// </summary>
        private FormBombaDenox21Iveco _uITeste = null;

        public FormBombaDenox21Iveco UITeste { get => _uITeste; set => _uITeste = value; }

        // Variáveis referente aos valores lidos no teste, utilizados no relatótio
        private float _PressaoARLA = (float)0.00;
        public float PressaoARLA { get => _PressaoARLA; set => _PressaoARLA = value; }

        private float _Rotacao = (float)0.00;
        public float Rotacao { get => _Rotacao; set => _Rotacao = value; }

        private float _Corrente = (float)0.00;
        public float Corrente { get => _Corrente; set => _Corrente = value; }

        /// <summary>
        /// Written only by AddValueTest, from address AD61:.
        /// </summary>
        private float _FinPress = (float)0.00;
        public float FinPress { get => _FinPress; set => _FinPress = value; }

        private float _pressDif = (float)0.0;
        public float PressDif { get => _pressDif; set => _pressDif = value; }

        /// <summary>
        /// Call before a new test so the previous run's values don't reach the report. AddValueTest
        /// only overwrites a property when its address shows up again, so stale values would
        /// otherwise survive.
        /// </summary>
        public void ResetValues()
        {
            // Reseta os valores de variáveis
            PressaoARLA = (float)0.0;
            Rotacao = (float)0.0;
            Corrente = (float)0.0;
            FinPress = (float)0.0;
            PressDif = (float)0.0;
        }

        #region CALC TEST
        /// <summary>
        /// Converts Value with Meth.SafeConversionStringToFloat and stores it in the property tied
        /// to the address. The address must match exactly, colon included; any other address, such
        /// as AD60:, is ignored. Each call overwrites the previous value, so after a batch the
        /// properties hold the last reading seen: lines "AD40: 1.2" then "AD40: 1.5" leave Corrente
        /// at 1.5.
        /// </summary>
        private void AddValueTest(string Address, string Value, string AditionalParameter = "A")
        {
            float newValue = Meth.SafeConversionStringToFloat(Value);

            switch (Address)
            {
                case "AD6:": PressaoARLA = newValue; break;
                case "AD39:": Rotacao = newValue; break;
                case "AD40:": Corrente = newValue; break;
                case "AD61:": FinPress = newValue; break;
                default: break;
            }
        }
        #endregion

        #region EXIBE TESTES
        public void ResetLabels()
        {
        }

        public void NewTest()
        {
            // Zera filamento para criar um novo para o pr[oximo teste que ocorrerá
            Graph.cleanQueueData();
        }

        public void resetLabels()
        {
        }

        /// <summary>
        /// Shows live sensor readings. Each matched address fills one of the six UpdateSensores
        /// slots, in the order AD8:, AD9:, AD10:, AD11:, AD54:, AD41:, with 9999f in the rest.
        /// Nothing goes to AddValueTest, so sensor values never reach the report properties.
        /// </summary>
        public void SensoresLeitura(string[] data)
        {
            // The order of this list only decides which address is tested first on each line; the
            // UI slot for each address is fixed by the switch below.
            string[] Adress = { "AD10:", "AD8:", "AD41:", "AD11:", "AD9:", "AD54:" };

            // Dispara para cada linha de retorno
            foreach (var txt in data)
            {
                // Ignora linha sem dados
                if (txt == "")
                    continue;

                // Varre os endereços para verificar se o retorno corresponde a algum endreços possivel
                foreach (var act_adress in Adress)
                {
                    // Case-insensitive substring test. The trailing colon keeps a short address
                    // from matching a longer one: "ad8:" is not found in "ad81: 4" because a digit
                    // follows the 8. A line that holds several listed addresses is handled once
                    // per address.
                    if (!txt.ToLower().Contains(act_adress.ToLower()))
                        continue;

                    // Pega somente o valor
                    string act_txt = Meth.tratamentoTeste(txt, act_adress);

                    // Lines whose extracted text is not numeric are skipped before any UI call, so
                    // a malformed reading leaves the screen unchanged.
                    if (!Meth.isNumber(act_txt))
                        continue;

                    // Atualiza informações de teste pelo switch case dos endereços possíveis
                    switch (act_adress)
                    {
                        case "AD8:":
                            {
                                // AD8: goes in the first slot. The 9999f in every other slot is
                                // the same value that TestesDenox21Volvo's delegates use as their
                                // parameter default, so each call carries exactly one real
                                // reading.
                                UITeste.UpdateSensores(Meth.SafeConversionStringToFloat(act_txt),
                                                        9999f,
                                                        9999f,
                                                        9999f,
                                                        9999f,
                                                        9999f);
                            }
                            break;
                        case "AD10:":
                            {
                                UITeste.UpdateSensores(9999f,
                                                        9999f,
                                                        Meth.SafeConversionStringToFloat(act_txt),
                                                        9999f,
                                                        9999f,
                                                        9999f);
                            }
                            break;
                        case "AD9:":
                            {
                                UITeste.UpdateSensores(9999f,
                                                        Meth.SafeConversionStringToFloat(act_txt),
                                                        9999f,
                                                        9999f,
                                                        9999f,
                                                        9999f);
                            }
                            break;
                        case "AD11:":
                            {
                                UITeste.UpdateSensores(9999f,
                                                        9999f,
                                                        9999f,
                                                        Meth.SafeConversionStringToFloat(act_txt),
                                                        9999f,
                                                        9999f);
                            }
                            break;
                        case "AD54:":
                            {
                                UITeste.UpdateSensores(9999f,
                                                        9999f,
                                                        9999f,
                                                        9999f,
                                                        Meth.SafeConversionStringToFloat(act_txt),
                                                        9999f);
                            }
                            break;
                        case "AD41:":
                            {
                                UITeste.UpdateSensores(9999f,
                                                        9999f,
                                                        9999f,
                                                        9999f,
                                                        9999f,
                                                        Meth.SafeConversionStringToFloat(act_txt));
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Priming readings. AD6: goes to the first UpdateEscorvaBomba slot, AD40: to the second
        /// and AD39: to the third, so the argument order does not follow the address list. After
        /// the UI call, every numeric value also goes to AddValueTest, which keeps AD6:, AD39: and
        /// AD40: as PressaoARLA, Rotacao and Corrente.
        /// </summary>
        public void EscorvaDaBomba(string[] data)
        {
            var Adress = new string[]{"AD39:"
                                        , "AD40:"
                                        , "AD6:"};

            // Dispara para cada linha de retorno
            foreach (var txt in data)
            {
                // Ignora linha sem dados
                if (txt == "")
                    continue;

                // Varre os endereços para verificar se o retorno corresponde a algum endreços possivel
                foreach (var act_adress in Adress)
                {
                    if (!txt.ToLower().Contains(act_adress.ToLower()))
                        continue;

                    // Pega somente o valor
                    string act_txt = Meth.tratamentoTeste(txt, act_adress);

                    if (!Meth.isNumber(act_txt))
                        continue;

                    switch (act_adress)
                    {
                        case "AD6:":
                            {
                                UITeste.UpdateEscorvaBomba(Meth.SafeConversionStringToFloat(act_txt)
                                                            , 9999f
                                                            , 9999f);
                            }
                            break;
                        case "AD39:":
                            {
                                UITeste.UpdateEscorvaBomba(9999f
                                                            , 9999f
                                                            , Meth.SafeConversionStringToFloat(act_txt));
                            }
                            break;
                        case "AD40:":
                            {
                                UITeste.UpdateEscorvaBomba(9999f
                                                            , Meth.SafeConversionStringToFloat(act_txt)
                                                            , 9999f);
                            }
                            break;
                        default:
                            break;
                    }
                    // Runs after the switch for each matched address, so the report properties
                    // follow the screen. A numeric line "AD39: 1500" fills the third UI slot and
                    // also sets Rotacao to 1500.
                    AddValueTest(act_adress, act_txt);
                }
            }
        }

        /// <summary>
        /// Only AD40: reaches the screen, in the middle slot of UpdateValv4x2. AD47:, AD48: and
        /// AD49: pass the match and number checks but land in the default case, and no value here
        /// goes to AddValueTest.
        /// </summary>
        public void CircuitoDoAr(string[] data)
        {
            var Adress = new string[]{"AD40:"
                                        , "AD47:"
                                        , "AD48:"
                                        , "AD49:"};

            // Dispara para cada linha de retorno
            foreach (var txt in data)
            {
                // Ignora linha sem dados
                if (txt == "")
                    continue;

                // Varre os endereços para verificar se o retorno corresponde a algum endreços possivel
                foreach (var act_adress in Adress)
                {
                    if (!txt.ToLower().Contains(act_adress.ToLower()))
                        continue;

                    // Pega somente o valor
                    string act_txt = Meth.tratamentoTeste(txt, act_adress);

                    if (!Meth.isNumber(act_txt))
                        continue;

                    switch (act_adress)
                    {
                        case "AD40:":
                            {
                                UITeste.UpdateValv4x2(9999f
                                                            , Meth.SafeConversionStringToFloat(act_txt)
                                                            , 9999f);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Performance readings use the same slot order as EscorvaDaBomba: AD6:, AD40:, AD39:.
        /// AD60: and AD61: have no UI case, but all five addresses go to AddValueTest, where AD61:
        /// sets FinPress and AD60: falls to its default case.
        /// </summary>
        public void Desempenho(string[] data)
        {
            var Adress = new string[]{"AD39:"
                                        , "AD40:"
                                        , "AD6:"
                                        , "AD60:"
                                        , "AD61:"};

            // Dispara para cada linha de retorno
            foreach (var txt in data)
            {
                // Ignora linha sem dados
                if (txt == "")
                    continue;

                // Varre os endereços para verificar se o retorno corresponde a algum endreços possivel
                foreach (var act_adress in Adress)
                {
                    if (!txt.ToLower().Contains(act_adress.ToLower()))
                        continue;

                    // Pega somente o valor
                    string act_txt = Meth.tratamentoTeste(txt, act_adress);

                    if (!Meth.isNumber(act_txt))
                        continue;

                    switch (act_adress)
                    {
                        case "AD6:":
                            {
                                // Pressure in the first slot; current and rotation follow in the
                                // two cases below.
                                UITeste.UpdateDesempenho(Meth.SafeConversionStringToFloat(act_txt)
                                                        , 9999f
                                                        , 9999f);
                            }
                            break;
                        case "AD39:":
                            {
                                UITeste.UpdateDesempenho(9999f
                                                        , 9999f
                                                        , Meth.SafeConversionStringToFloat(act_txt));
                            }
                            break;
                        case "AD40:":
                            {
                                UITeste.UpdateDesempenho(9999f
                                                        , Meth.SafeConversionStringToFloat(act_txt)
                                                        , 9999f);
                            }
                            break;
                        default:
                            break;
                    }
                    AddValueTest(act_adress, act_txt);
                }
            }
        }

        /// <summary>
        /// Uses the same three-slot order through UpdateDosagem. AD47:, AD48:, AD55: and AD49: are
        /// matched and checked as numbers, yet neither the switch nor AddValueTest has a case for
        /// them.
        /// </summary>
        public void DosagemAlta(string[] data)
        {
            var Adress = new string[]{"AD39:"
                                        , "AD40:"
                                        , "AD6:"
                                        , "AD47:"
                                        , "AD48:"
                                        , "AD55:"
                                        , "AD49:"};

            // Dispara para cada linha de retorno
            foreach (var txt in data)
            {
                // Ignora linha sem dados
                if (txt == "")
                    continue;

                // Varre os endereços para verificar se o retorno corresponde a algum endreços possivel
                foreach (var act_adress in Adress)
                {
                    if (!txt.ToLower().Contains(act_adress.ToLower()))
                        continue;

                    // Pega somente o valor
                    string act_txt = Meth.tratamentoTeste(txt, act_adress);

                    if (!Meth.isNumber(act_txt))
                        continue;

                    switch (act_adress)
                    {
                        case "AD6:":
                            {
                                UITeste.UpdateDosagem(Meth.SafeConversionStringToFloat(act_txt)
                                                        , 9999f
                                                        , 9999f);
                            }
                            break;
                        case "AD39:":
                            {
                                UITeste.UpdateDosagem(9999f
                                                        , 9999f
                                                        , Meth.SafeConversionStringToFloat(act_txt));
                            }
                            break;
                        case "AD40:":
                            {
                                UITeste.UpdateDosagem(9999f
                                                        , Meth.SafeConversionStringToFloat(act_txt)
                                                        , 9999f);
                            }
                            break;
                        default:
                            break;
                    }
                    AddValueTest(act_adress, act_txt);
                }
            }
        }

        /// <summary>
        /// Feeds UpdateVariacaoPressao, whose five slots take AD6:, AD40:, AD39:, AD60:, AD61: in
        /// that order. For example, "AD60: 2.5" calls it with (9999, 9999, 9999, 2.5, 9999).
        /// AddValueTest then keeps AD6:, AD39:, AD40: and AD61:.
        /// </summary>
        public void DosagemBaixa(string[] data)
        {
            var Adress = new string[]{"AD39:"
                                    , "AD40:"
                                    , "AD6:"
                                    , "AD47:"
                                    , "AD48:"
                                    , "AD55:"
                                    , "AD49:"
                                    , "AD60:"
                                    , "AD61:"};

            // Dispara para cada linha de retorno
            foreach (var txt in data)
            {
                // Ignora linha sem dados
                if (txt == "")
                    continue;

                // Varre os endereços para verificar se o retorno corresponde a algum endreços possivel
                foreach (var act_adress in Adress)
                {
                    if (!txt.ToLower().Contains(act_adress.ToLower()))
                        continue;

                    // Pega somente o valor
                    string act_txt = Meth.tratamentoTeste(txt, act_adress);

                    if (!Meth.isNumber(act_txt))
                        continue;

                    switch (act_adress)
                    {
                        case "AD6:":
                            {
                                UITeste.UpdateVariacaoPressao(Meth.SafeConversionStringToFloat(act_txt)
                                                            , 9999f
                                                            , 9999f
                                                            , 9999f
                                                            , 9999f);
                            }
                            break;
                        case "AD40:":
                            {
                                UITeste.UpdateVariacaoPressao(9999f
                                                            , Meth.SafeConversionStringToFloat(act_txt)
                                                            , 9999f
                                                            , 9999f
                                                            , 9999f);
                            }
                            break;
                        case "AD39:":
                            {
                                UITeste.UpdateVariacaoPressao(9999f
                                                            , 9999f
                                                            , Meth.SafeConversionStringToFloat(act_txt)
                                                            , 9999f
                                                            , 9999f);
                            }
                            break;
                        case "AD60:":
                            {
                                UITeste.UpdateVariacaoPressao(9999f
                                                            , 9999f
                                                            , 9999f
                                                            , Meth.SafeConversionStringToFloat(act_txt)
                                                            , 9999f);
                            }
                            break;
                        case "AD61:":
                            {
                                UITeste.UpdateVariacaoPressao(9999f
                                                            , 9999f
                                                            , 9999f
                                                            , 9999f
                                                            , Meth.SafeConversionStringToFloat(act_txt));
                            }
                            break;
                        default:
                            break;
                    }
                    // Called for every matched numeric address, including the four that have no UI
                    // case above.
                    AddValueTest(act_adress, act_txt);
                }
            }
        }

        /// <summary>
        /// Only AD40: updates the screen, through the middle slot of UpdateInjetor. Every numeric
        /// reading of the five addresses still goes to AddValueTest, so pressure, rotation and
        /// final pressure are recorded for the report without being shown here.
        /// </summary>
        public void Injetor(string[] data)
        {
            var Adress = new string[]{"AD39:"
                                        , "AD40:"
                                        , "AD6:"
                                        , "AD60:"
                                        , "AD61:"};

            // Dispara para cada linha de retorno
            foreach (var txt in data)
            {
                // Ignora linha sem dados
                if (txt == "")
                    continue;

                // Varre os endereços para verificar se o retorno corresponde a algum endreços possivel
                foreach (var act_adress in Adress)
                {
                    if (!txt.ToLower().Contains(act_adress.ToLower()))
                        continue;

                    // Pega somente o valor
                    string act_txt = Meth.tratamentoTeste(txt, act_adress);

                    if (!Meth.isNumber(act_txt))
                        continue;

                    switch (act_adress)
                    {
                        case "AD40:":
                            {
                                UITeste.UpdateInjetor(9999f
                                                        , Meth.SafeConversionStringToFloat(act_txt)
                                                        , 9999f);
                            }
                            break;
                        default:
                            break;
                    }
                    // Runs even when the switch took its default case, which is how AD39:, AD6:
                    // and AD61: reach the report properties.
                    AddValueTest(act_adress, act_txt);
                }
            }
        }
        #endregion

        #region FUNÇÕES NÃO EXISTENTES
        public void Identificacao(string[] data)
        {
            // function not exists
        }

        public void EscorvaDoSistema(string[] data)
        {
            // function not exists
        }


        public void Drenagem(string[] data)
        {
            // function not exists
        }
        #endregion

        #region FUNÇÕES COMPARTILHADAS / REPETIDAS 
        public void FalhasLeitura(string[] data)
        {
            var Adress = "AD38:";

            // Dispara para cada linha de retorno
            foreach (var txt in data)
            {
                // Ignora linha sem dados
                if (txt == "")
                    continue;

                // Varre os endereços para verificar se o retorno corresponde a algum endreços possivel
                if (!txt.ToLower().Contains(Adress.ToLower()))
                    continue;

                // Pega somente o valor
                string act_txt = Meth.tratamentoTeste(txt, Adress);
            }
        }

        public void FalhasApagar(object sender, EventArgs e)
        {
            // function not exists
        }

        public void Bomba(string[] data)
        {
            // function not exists
        }

        public void Purga(string[] data)
        {
            // function not exists
        }

        public void Valv4x2(string[] data)
        {
            // function not exists
        }

        public void ValvAr(string[] data)
        {
            // function not exists
        }

        public void VariacaoPressao(string[] data)
        {
            // function not exists
        }
        #endregion
    }
}
