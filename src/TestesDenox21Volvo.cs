/*
 * Parses the text lines returned by a pump test into screen updates, stored readings and per-step
 * queues for the air circuit. Each reading method scans every non-empty line for a fixed set of
 * addresses, extracts the value with Meth.tratamentoTeste and sends it to one slot of a UITest
 * update call, with 9999f in the other slots. Desempenho and DosagemAlta also pass each numeric
 * value to AddValueTest, which keeps the latest pressure, rotation, current and final pressure.
 * AddValueTest can also queue air-circuit readings by opening percentage; the queues are read back
 * as arrays and emptied by ResetCirAr or ResetValues. UITest must be assigned before any reading
 * method runs, and TestFalhas before FalhasLeitura sees a fault line.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PumpConection
{
    internal class TestesDenox21Volvo
    {
        // Classes para manipulação e cálculo de dados
        MathData Meth = new MathData();

        /// <summary>
        /// Update callback taking pressure, current and rotation in that order. Each parameter
        /// defaults to 9999, so a caller can pass only the value it has, by name.
        /// </summary>
        public delegate void FuncDelegate(float pressao = 9999, float corrente = 9999, float rotacao = 9999);
        public delegate void FuncDelegate2(string[] text);
        /// <summary>
        /// Four-value callback for sensor readings, also defaulting each value to 9999.
        /// </summary>
        public delegate void FuncDelegate3(float saida1 = 9999, float nivelARLA = 9999, float saida2 = 9999, float tempTanque = 9999);
        /// <summary>
        /// Public callback fields, also exposed through the Test* properties below; both forms read
        /// and write the same storage.
        /// </summary>
        public FuncDelegate updateTestDesempenho;
        public FuncDelegate updateTestDosagem;
        public FuncDelegate updateTestPurga;
        public FuncDelegate2 updateTestIdentificacao;
        /// <summary>
        /// FalhasLeitura invokes this without a null check, so it must be assigned before a fault
        /// line arrives.
        /// </summary>
        public FuncDelegate2 updateTestFalhas;
        public FuncDelegate3 updateTestSensores;

        GraphControl Graph = new GraphControl(); // Controle de gráficos

        /// <summary>
        /// Starts null. Every reading method calls it unconditionally, so it must be set through
        /// UITest first.
        /// </summary>
        private FormBombaDenox21Volvo _uITest = null;

        public FormBombaDenox21Volvo UITest { get => _uITest; set => _uITest = value; }
        public FuncDelegate TestDesempenho { get => updateTestDesempenho; set => updateTestDesempenho = value; }
        public FuncDelegate TestDosagem { get => updateTestDosagem; set => updateTestDosagem = value; }
        public FuncDelegate TestPurga { get => updateTestPurga; set => updateTestPurga = value; }
        public FuncDelegate2 TestIdentificacao { get => updateTestIdentificacao; set => updateTestIdentificacao = value; }
        public FuncDelegate2 TestFalhas { get => updateTestFalhas; set => updateTestFalhas = value; }
        public FuncDelegate3 TestSensores { get => updateTestSensores; set => updateTestSensores = value; }

        //Limites de % de abertura de circuito de ar
        private float ValCircArPos20Min = (float)1.268;
        private float ValCircArPos20Max = (float)1.902;
        private float ValCircArPos40Min = (float)1.856;
        private float ValCircArPos40Max = (float)2.784;
        private float ValCircArPos60Min = (float)2.212;
        private float ValCircArPos60Max = (float)3.318;
        private float ValCircArPos80Min = (float)2.376;
        private float ValCircArPos80Max = (float)3.564;
        private float ValCircArPre20Min = (float)1.288;
        private float ValCircArPre20Max = (float)1.932;
        private float ValCircArPre40Min = (float)3.160;
        private float ValCircArPre40Max = (float)4.740;
        private float ValCircArPre60Min = (float)4.576;
        private float ValCircArPre60Max = (float)6.864;
        private float ValCircArPre80Min = (float)5.524;
        private float ValCircArPre80Max = (float)8.286;

        // Variáveis referente aos valores lidos no teste, utilizados no relatótio
        private float _PressaoARLA = (float)0;
        public float PressaoARLA { get => _PressaoARLA; set => _PressaoARLA = value; }

        private float _Rotacao = (float)0;
        public float Rotacao { get => _Rotacao; set => _Rotacao = value; }

        private float _Corrente = (float)0;
        public float Corrente { get => _Corrente; set => _Corrente = value; }

        private float _FinPress = (float)0;
        public float FinPress { get => _FinPress; set => _FinPress = value; }

        /// <summary>
        /// Air-circuit readings grouped by opening percentage. The four queues without a suffix
        /// hold AD47: values and the Pos queues hold AD48: values, both filled in arrival order by
        /// AddValueTest.
        /// </summary>
        private Queue<float> _CircAr20 = new Queue<float>();
        private Queue<float> _CircAr40 = new Queue<float>();
        private Queue<float> _CircAr60 = new Queue<float>();
        private Queue<float> _CircAr80 = new Queue<float>();
        private Queue<float> _CircAr20Pos = new Queue<float>();
        private Queue<float> _CircAr40Pos = new Queue<float>();
        private Queue<float> _CircAr60Pos = new Queue<float>();
        private Queue<float> _CircAr80Pos = new Queue<float>();

        /// <summary>
        /// Empties all eight queues but keeps the scalar readings; ResetValues clears both.
        /// </summary>
        public void ResetCirAr()
        {
            _CircAr20.Clear();
            _CircAr40.Clear();
            _CircAr60.Clear();
            _CircAr80.Clear();
            _CircAr20Pos.Clear();
            _CircAr40Pos.Clear();
            _CircAr60Pos.Clear();
            _CircAr80Pos.Clear();
        }

        /// <summary>
        /// Returns a copy of the queue in arrival order, so later enqueues or clears don't change
        /// an array already handed out. The same holds for the other seven accessors. The Pre
        /// accessors read the queues that have no suffix.
        /// </summary>
        public float[] CircAr20Pre()
        {
            return _CircAr20.ToArray();
        }

        public float[] CircAr40Pre()
        {
            return _CircAr40.ToArray();
        }

        public float[] CircAr60Pre()
        {
            return _CircAr60.ToArray();
        }

        public float[] CircAr80Pre()
        {
            return _CircAr80.ToArray();
        }
        public float[] CircAr20Pos()
        {
            return _CircAr20Pos.ToArray();
        }

        public float[] CircAr40Pos()
        {
            return _CircAr40Pos.ToArray();
        }

        public float[] CircAr60Pos()
        {
            return _CircAr60Pos.ToArray();
        }

        public float[] CircAr80Pos()
        {
            return _CircAr80Pos.ToArray();
        }

        /// <summary>
        /// Zeroes the four readings and empties every queue, so a new test starts with no leftover
        /// values. AddValueTest only overwrites a scalar when its address shows up again.
        /// </summary>
        public void ResetValues()
        {
            // Reseta os valores de variáveis
            PressaoARLA = (float)0.0;
            Rotacao = (float)0.0;
            Corrente = (float)0.0;
            FinPress = (float)0.0;
            _CircAr20.Clear();
            _CircAr40.Clear();
            _CircAr60.Clear();
            _CircAr80.Clear();
            _CircAr20Pos.Clear();
            _CircAr40Pos.Clear();
            _CircAr60Pos.Clear();
            _CircAr80Pos.Clear();
        }

        #region CALC TEST
        /// <summary>
        /// Converts Value to float and stores it by exact address. AD47: and AD48: are queued only
        /// when AditionalParameter exactly equals one of the four "Valv Ar (%): NN" strings; the
        /// default "A" matches none, so the value is not kept. AD60: and AD61: both write FinPress,
        /// so whichever arrives later in the batch wins.
        /// </summary>
        private void AddValueTest(string Address, string Value, string AditionalParameter = "A")
        {
            float newValue = Meth.SafeConversionStringToFloat(Value);

            switch (Address)
            {
                case "AD6:": PressaoARLA = newValue; break;
                case "AD39:": Rotacao = newValue; break;
                case "AD40:": Corrente = newValue; break;
                case "AD47:":
                    // AD47: readings go to the queues without a suffix. For example,
                    // AditionalParameter "Valv Ar (%): 40" with Value "2.1" enqueues 2.1 on
                    // _CircAr40.
                    switch (AditionalParameter)
                    {
                        case "Valv Ar (%): 20":
                            _CircAr20.Enqueue(newValue);
                            break;
                        case "Valv Ar (%): 40":
                            _CircAr40.Enqueue(newValue);
                            break;
                        case "Valv Ar (%): 60":
                            _CircAr60.Enqueue(newValue);
                            break;
                        case "Valv Ar (%): 80":
                            _CircAr80.Enqueue(newValue);
                            break;
                        default:
                            break;
                    }
                    break;
                case "AD48:":
                    // AD48: readings go to the matching Pos queue instead.
                    switch (AditionalParameter)
                    {
                        case "Valv Ar (%): 20":
                            _CircAr20Pos.Enqueue(newValue);
                            break;
                        case "Valv Ar (%): 40":
                            _CircAr40Pos.Enqueue(newValue);
                            break;
                        case "Valv Ar (%): 60":
                            _CircAr60Pos.Enqueue(newValue);
                            break;
                        case "Valv Ar (%): 80":
                            _CircAr80Pos.Enqueue(newValue);
                            break;
                        default:
                            break;
                    }
                    break;
                case "AD61:": FinPress = newValue; break;
                case "AD60:": FinPress = newValue; break;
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
        /// Builds identification text. For each matched address, a fresh eight-slot array of empty
        /// strings gets one labeled entry, and UpdateIdentificacao is called once per address, so a
        /// batch with three identification lines makes three calls. There is no isNumber check, so
        /// text values such as a VIN pass through.
        /// </summary>
        public void Identificacao(string[] data)
        {
            var Adress = new string[]{"AD42:"
                                        , "AD43:"
                                        , "AD35:"
                                        , "AD36:"
                                        , "AD34:"
                                        , "AD55:"
                                        , "AD56:"
                                        , "AD37:"};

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
                    // Slots are fixed per address regardless of list order: AD42: 0, AD34: 1,
                    // AD35: 2, AD43: 3, AD55: 4, AD56: 5, AD36: 6, AD37: 7.
                    string[] identifications = { "", "", "", "", "", "", "", "" };

                    switch (act_adress)
                    {
                        case "AD42:": identifications[0] = "ID: " + act_txt; break;
                        // This label comes from Traducao.Termos.Fabricante(); the other labels are
                        // literal text.
                        case "AD34:": identifications[1] = Traducao.Termos.Fabricante() + ": " + act_txt; break;
                        case "AD35:": identifications[2] = "VIN: " + act_txt; break;
                        case "AD43:": identifications[3] = "VIN 2: " + act_txt; break;
                        case "AD55:": identifications[4] = "Numero de serie de Motor: " + act_txt; break;
                        case "AD56:": identifications[5] = "Numero da peça: " + act_txt; break;
                        case "AD36:": identifications[6] = "Software: " + act_txt; break;
                        case "AD37:": identifications[7] = "Hardware: " + act_txt; break;
                        default:
                            break;
                    }


                    UITest.UpdateIdentificacao(identifications);
                }
            }
        }

        /// <summary>
        /// The four UpdateSensores slots take AD8:, AD10:, AD9:, AD11: in that order, which differs
        /// from the six-slot order in TestesDenox21Iveco. AD41: is matched but has no case, and no
        /// value is kept for the report.
        /// </summary>
        public void SensoresLeitura(string[] data)
        {
            string[] Adress = { "AD10:", "AD8:", "AD41:", "AD11:", "AD9:" };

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

                    // Atualiza informações de teste pelo switch case dos endereços possíveis
                    switch (act_adress)
                    {
                        case "AD8:":
                            {
                                UITest.UpdateSensores(Meth.SafeConversionStringToFloat(act_txt)
                                                        , 9999f
                                                        , 9999f
                                                        , 9999f);
                            }
                            break;
                        case "AD10:":
                            {
                                UITest.UpdateSensores(9999f
                                                        , Meth.SafeConversionStringToFloat(act_txt)
                                                        , 9999f
                                                        , 9999f);
                            }
                            break;
                        case "AD9:":
                            {
                                UITest.UpdateSensores(9999f
                                                        , 9999f
                                                        , Meth.SafeConversionStringToFloat(act_txt)
                                                        , 9999f);
                            }
                            break;
                        case "AD11:":
                            {
                                UITest.UpdateSensores(9999f
                                                        , 9999f
                                                        , 9999f
                                                        , Meth.SafeConversionStringToFloat(act_txt));
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Sends rotation (AD39:) and current (AD40:) to UpdatePurga, using the same pressure,
        /// current, rotation slot order as FuncDelegate. The first slot always stays 9999f, and
        /// nothing goes to AddValueTest.
        /// </summary>
        public void EscorvaDoSistema(string[] data)
        {
            var Adress = new string[]{"AD39:"
                                        , "AD40:"};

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
                        case "AD39:":
                            {
                                UITest.UpdatePurga(9999f
                                                    , 9999f
                                                    , Meth.SafeConversionStringToFloat(act_txt));
                            }
                            break;
                        case "AD40:":
                            {
                                UITest.UpdatePurga(9999f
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
        /// Same flow and slot order as in TestesDenox21Iveco. Here, though, AddValueTest also keeps
        /// AD60: as FinPress, so AD60: and AD61: overwrite each other.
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
                                UITest.UpdateDesempenho(Meth.SafeConversionStringToFloat(act_txt)
                                                        , 9999f
                                                        , 9999f);
                            }
                            break;
                        case "AD39:":
                            {
                                UITest.UpdateDesempenho(9999f
                                                        , 9999f
                                                        , Meth.SafeConversionStringToFloat(act_txt));
                            }
                            break;
                        case "AD40:":
                            {
                                UITest.UpdateDesempenho(9999f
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
        /// UI updates cover AD6:, AD40: and AD39: in the usual three-slot order. All seven
        /// addresses' numeric readings then go to AddValueTest with its default AditionalParameter.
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
                                UITest.UpdateDosagemAlta(Meth.SafeConversionStringToFloat(act_txt)
                                                        , 9999f
                                                        , 9999f);
                            }
                            break;
                        case "AD39:":
                            {
                                UITest.UpdateDosagemAlta(9999f
                                                        , 9999f
                                                        , Meth.SafeConversionStringToFloat(act_txt));
                            }
                            break;
                        case "AD40:":
                            {
                                UITest.UpdateDosagemAlta(9999f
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
        /// Collects fault text from AD38: lines. Each match builds an eight-slot array with the
        /// text in slot 0 and null in the other seven, unlike Identificacao, which uses empty
        /// strings. The array goes first to the TestFalhas delegate and then to the form. No number
        /// check is made, and each matching line gets its own pair of calls.
        /// </summary>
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
                string[] falha = new string[8];
                falha[0] = act_txt;

                // Dispara delegate Falhas
                TestFalhas(falha);
                // Runs after the delegate, so an exception thrown by a TestFalhas handler skips
                // the form update for that line.
                UITest.UpdateFalhas(falha);
            }
        }

        public void EscorvaDaBomba(string[] data) { }
        public void CircuitoDoAr(string[] data) { }
        public void DosagemBaixa(string[] data) { }
        public void Drenagem(string[] data) { }
        public void FalhasApagar(object sender, EventArgs e) { }

        public void Bomba(string[] data) { }
        public void Injetor(string[] data) { }
        public void Purga(string[] data) { }
        public void Valv4x2(string[] data) { }
        public void ValvAr(string[] data) { }
        public void VariacaoPressao(string[] data) { }
        #endregion
    }
}
