/*
 * Parses lines of text readings from a pump test and sends them to the form held in UITest. Each
 * line is scanned for tagged addresses such as "AD40:", and the value after a matched tag is
 * extracted. Each screen method (Identificacao, SensoresLeitura, CircuitoDoAr and the rest) passes
 * that value to its own Update method on the form. Several of them also hand the reading to
 * AddValueTest, which keeps the latest scalar values and builds per-valve-step queues for the air
 * circuit. UITest must be assigned before any parsing call, and ValvCircArPorcetage before
 * air-circuit readings arrive. ResetValues or ResetCirAr clears the kept state between runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PumpConection
{
    class TestesDenox11IXRANO
    {
        /// <summary>
        /// Every parser uses this helper to pull the value that follows an address, check that it
        /// is numeric and convert it to float.
        /// </summary>
        MathData Meth = new MathData();
        /// <summary>
        /// Only NewTest touches this here, and only to clear its queued data.
        /// </summary>
        GraphControl Graph = new GraphControl();
        /// <summary>
        /// Stays null until the caller assigns UITest; every parsing method dereferences it as soon
        /// as a line matches, so it must be set first or a NullReferenceException is thrown.
        /// </summary>
        FormBombaDenox1Ixrano _uITest = null;
        public FormBombaDenox1Ixrano UITest { get => _uITest; set => _uITest = value; }
        
        /// <summary>
        /// Latest scalar readings; AddValueTest overwrites them on AD6:, AD39:, AD40: and AD61:,
        /// and ResetValues sets them back to 0.
        /// </summary>
        float _PressaoARLA = 0;
        float _Rotacao = 0;
        float _Corrente = 0;
        float _finPress = 0;

        /// <summary>
        /// AD47: readings, split by the valve step named in ValvCircArPorcetage; they grow without
        /// limit until ResetCirAr or ResetValues clears them.
        /// </summary>
        Queue<float> _CircAr20 = new Queue<float>();
        Queue<float> _CircAr40 = new Queue<float>();
        Queue<float> _CircAr60 = new Queue<float>();
        Queue<float> _CircAr80 = new Queue<float>();

        /// <summary>
        /// AD48: readings, split by valve step in the same way as the queues above.
        /// </summary>
        Queue<float> _CircAr20Pos = new Queue<float>();
        Queue<float> _CircAr40Pos = new Queue<float>();
        Queue<float> _CircAr60Pos = new Queue<float>();
        Queue<float> _CircAr80Pos = new Queue<float>();

        /// <summary>
        /// Label that AddValueTest compares, once Traducao.Termos.ValvAr() is removed from it, to
        /// pick the queue for AD47: and AD48: readings.
        /// </summary>
        string valvCircArPorcetage = "";

        public void ResetLabels()
        {

        }

        /// <summary>
        /// Clears only the graph data; the stored readings and queues survive until ResetValues is
        /// called.
        /// </summary>
        public void NewTest()
        {
            Graph.cleanQueueData();
        }

        public void resetLabels()
        {
        }
        
        
        /// <summary>
        /// For every non-empty line and every address the line contains (case-insensitive), a
        /// separate UpdateIdentificacao call is made, so a line that holds three addresses produces
        /// three UI calls. Unlike the other parsers, the value is not checked with isNumber before
        /// it is shown.
        /// </summary>
        public void Identificacao(string[] data)
        {
            // The trailing colon keeps a short address from matching inside a longer one, e.g.
            // "AD6:" is not found in "AD60: 5". The order of this list only sets the order of UI
            // calls; array slots come from the switch.
            string[] matchrx0 = new string[] { "AD42:", "AD34:", "AD35:", "AD43:", "AD44:", "AD45:", "AD46:", "AD36:", "AD37:", "AD58:", "AD59:" };
            foreach (string lin in data)
            {
                if (lin == "") continue;
                foreach (string add in matchrx0)
                {
                    // A fresh array for each address, so only one slot is filled per call and no
                    // value from an earlier address is sent again.
                    string[] UIResult = new string[11] { "", "", "", "", "", "", "", "", "", "", "" };
                    if (lin.ToLower().Contains(add.ToLower()) == true)
                    {
                        string value = Meth.tratamentoTeste(lin, add);
                        switch (add)
                        {
                            case "AD42:":
                                UIResult[0] = value;
                                break;
                            case "AD34:":
                                UIResult[1]  = value;
                                break;
                            case "AD35:":
                                UIResult[2] = value;
                                break;
                            case "AD43:":
                                UIResult[3] = value;
                                break;
                            case "AD44:":
                                UIResult[4] = value;
                                break;
                            case "AD45:":
                                UIResult[5] = value;
                                break;
                            case "AD46:":
                                UIResult[6] = value;
                                break;
                            case "AD36:":
                                UIResult[7] = value;
                                break;
                            case "AD37:":
                                UIResult[8] = value;
                                break;
                            // AD59: fills slot 9 and AD58: slot 10, which is the reverse of their
                            // order in the match list.
                            case "AD59:":
                                UIResult[9] = value;
                                break;
                            case "AD58:":
                                UIResult[10] = value;
                                break;
                        }
                        UITest.UpdateIdentificacao(UIResult);
                    }
                }

            }
        }

        /// <summary>
        /// Works like Identificacao with a 7-slot array sent to UpdateSensores, but a value that
        /// fails isNumber is dropped with no UI call. Nothing is stored in this class.
        /// </summary>
        public void SensoresLeitura(string[] data)
        {
            string[] matchrx0 = new string[] { "AD51:", "AD10:", "AD8:", "AD11:", "AD54:", "AD41:", "AD59:" };
            foreach (string lin in data)
            {
                if (lin == "") continue;
                foreach (string add in matchrx0)
                {
                    if (lin.ToLower().Contains(add.ToLower()) == false) continue;
                    string rest = Meth.tratamentoTeste(lin, add);
                    string[] UIResult = new string[7] { "", "", "", "", "", "", "" };
                    if (Meth.isNumber(rest))
                    {
                        switch (add)
                        {
                            case "AD51:":
                                UIResult[0] = rest;
                                break;
                            case "AD10:":
                                UIResult[1] = rest;
                                break;
                            case "AD8:":
                                UIResult[2] = rest;
                                break;
                            case "AD11:":
                                UIResult[3] = rest;
                                break;
                            case "AD54:":
                                UIResult[4] = rest;
                                break;
                            case "AD41:":
                                UIResult[5] = rest;
                                break;
                            case "AD59:":
                                UIResult[6] = rest;
                                break;
                        }
                        UITest.UpdateSensores(UIResult);
                    }

                }
            }
        }

        /// <summary>
        /// The position of the float in the UpdateCircuitoAr call tells the form which address it
        /// came from: AD40: goes first, AD47: second, AD48: third and AD49: fourth, and every
        /// earlier position is filled with 99999. Example: a line "AD48: 2.7" becomes
        /// UpdateCircuitoAr(99999, 99999, 2.7f).
        /// </summary>
        public void CircuitoDoAr(string[] data)
        {
            string[] matchrx0 = new string[] { "AD40:", "AD47:", "AD48:", "AD49:" };
            foreach (string lin in data)
            {
                if (lin == "") continue;
                foreach (string add in matchrx0)
                {
                    if (lin.ToLower().Contains(add.ToLower()) == true)
                    {
                        string rest = Meth.tratamentoTeste(lin, add);
                        if (Meth.isNumber(rest) == true)
                        {
                            switch (add)
                            {
                                case "AD40:":
                                    UITest.UpdateCircuitoAr(Meth.SafeConversionStringToFloat(rest));
                                    break;
                                case "AD47:":
                                    UITest.UpdateCircuitoAr(99999, Meth.SafeConversionStringToFloat(rest));
                                    break;
                                case "AD48:":
                                    UITest.UpdateCircuitoAr(99999, 99999, Meth.SafeConversionStringToFloat(rest));
                                    break;
                                case "AD49:":
                                    UITest.UpdateCircuitoAr(99999, 99999, 99999, Meth.SafeConversionStringToFloat(rest));
                                    break;
                            }
                            // The raw string is passed again and AddValueTest converts it itself.
                            // AD47: and AD48: are queued under the current ValvCircArPorcetage, so
                            // that label must name the valve step before that step's readings
                            // arrive. AD40: updates Corrente, and AD49: has no case there, so it
                            // is only displayed.
                            AddValueTest(add, rest);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same positional scheme with UpdateDesempenho: AD6: first, AD39: second, AD40:
        /// third, AD60: fourth and AD61: fifth. AddValueTest then stores AD6: as PressaoARLA, AD39:
        /// as Rotacao, AD40: as Corrente and AD61: as FinPress, while AD60: is only displayed.
        /// </summary>
        public void Desempenho(string[] data)
        {
            // The order of this list differs from the argument order; the switch below decides the
            // argument position.
            string[] matchrx0 = new string[] { "AD39:", "AD40:", "AD6:", "AD60:", "AD61:" };
            foreach (string lin in data)
            {
                if (lin == "") continue;
                foreach (string add in matchrx0)
                {
                    if (lin.ToLower().Contains(add.ToLower()) == true)
                    {
                        string rest = Meth.tratamentoTeste(lin, add);
                        if (Meth.isNumber(rest) == true) 
                        {
                            switch (add)
                            {
                                case "AD6:":
                                    UITest.UpdateDesempenho(Meth.SafeConversionStringToFloat(rest));
                                    break;
                                case "AD39:":
                                    UITest.UpdateDesempenho(99999, Meth.SafeConversionStringToFloat(rest));
                                    break;
                                case "AD40:":
                                    UITest.UpdateDesempenho(99999, 99999, Meth.SafeConversionStringToFloat(rest));
                                    break;
                                case "AD60:":
                                    UITest.UpdateDesempenho(99999, 99999, 99999, Meth.SafeConversionStringToFloat(rest));
                                    break;
                                case "AD61:":
                                    UITest.UpdateDesempenho(99999, 99999, 99999, 99999, Meth.SafeConversionStringToFloat(rest));
                                    break;
                            }
                            AddValueTest(add, rest);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Seven positions in UpdateDosagem: AD6:, AD39:, AD40:, AD47:, AD48:, AD55:, AD49:.
        /// Because AddValueTest runs here too, AD47: and AD48: readings from this screen are also
        /// added to the air-circuit queues picked by ValvCircArPorcetage.
        /// </summary>
        public void DosagemAlta(string[] data)
        {
            string[] matchrx0 = new string[] { "AD39:", "AD40:", "AD6:", "AD47:", "AD48:", "AD55:", "AD49:" };
            foreach (string lin in data)
            {
                if (lin == "") continue;
                foreach (string add in matchrx0)
                {
                    if (lin.ToLower().Contains(add.ToLower()) == true)
                    {
                        string rest = Meth.tratamentoTeste(lin, add);
                        if (Meth.isNumber(rest) == true)
                        {
                            switch (add)
                            {
                                case "AD6:":
                                    UITest.UpdateDosagem(Meth.SafeConversionStringToFloat(rest));
                                    break;
                                case "AD39:":
                                    UITest.UpdateDosagem(99999, Meth.SafeConversionStringToFloat(rest));
                                    break;
                                case "AD40:":
                                    UITest.UpdateDosagem(99999, 99999, Meth.SafeConversionStringToFloat(rest));
                                    break;
                                case "AD47:":
                                    UITest.UpdateDosagem(99999, 99999, 99999, Meth.SafeConversionStringToFloat(rest));
                                    break;
                                case "AD48:":
                                    UITest.UpdateDosagem(99999, 99999, 99999, 99999, Meth.SafeConversionStringToFloat(rest));
                                    break;
                                case "AD55:":
                                    UITest.UpdateDosagem(99999, 99999, 99999, 99999, 99999, Meth.SafeConversionStringToFloat(rest));
                                    break;
                                case "AD49:":
                                    UITest.UpdateDosagem(99999, 99999, 99999, 99999, 99999, 99999, Meth.SafeConversionStringToFloat(rest));
                                    break;
                            }
                            AddValueTest(add, rest);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Display only: AddValueTest is not called, so nothing parsed here changes the stored
        /// values or queues. AD6: takes the first position and AD40: onward the third to seventh;
        /// the second position is never filled by this method.
        /// </summary>
        public void Drenagem(string[] data)
        {
            string[] matchrx0 = new string[] { "AD39:", "AD40:", "AD6:", "AD47:", "AD48:", "AD56:", "AD49:" };
            foreach (string lin in data)
            {
                if (lin == "") continue;
                foreach (string add in matchrx0)
                {
                    if (lin.ToLower().Contains(add.ToLower()) == true)
                    {
                        string rest = Meth.tratamentoTeste(lin, add);
                        if (Meth.isNumber(rest) == true)
                        {
                            switch (add)
                            {
                                case "AD6:":
                                    UITest.UpdateDrenagem(Meth.SafeConversionStringToFloat(rest));
                                    break;
                                // AD39: is matched and checked as a number, but its value is
                                // discarded.
                                case "AD39:":
                                    break;
                                case "AD40:":
                                    UITest.UpdateDrenagem(99999, 99999, Meth.SafeConversionStringToFloat(rest));
                                    break;
                                case "AD47:":
                                    UITest.UpdateDrenagem(99999, 99999, 99999, Meth.SafeConversionStringToFloat(rest));
                                    break;
                                case "AD48:":
                                    UITest.UpdateDrenagem(99999, 99999, 99999, 99999, Meth.SafeConversionStringToFloat(rest));
                                    break;
                                case "AD56:":
                                    UITest.UpdateDrenagem(99999, 99999, 99999, 99999, 99999, Meth.SafeConversionStringToFloat(rest));
                                    break;
                                case "AD49:":
                                    UITest.UpdateDrenagem(99999, 99999, 99999, 99999, 99999, 99999, Meth.SafeConversionStringToFloat(rest));
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Three positions in UpdateEscorvaBomba (AD6:, AD39:, AD40:), and each numeric reading
        /// also updates PressaoARLA, Rotacao or Corrente through AddValueTest.
        /// </summary>
        public void EscorvaDaBomba(string[] data)
        {
            string[] matchrx0 = new string[] { "AD39:", "AD40:", "AD6:" };
            foreach (string lin in data)
            {
                if (lin == "") continue;
                foreach (string add in matchrx0)
                {
                    if (lin.ToLower().Contains(add.ToLower()) == true)
                    {
                        string rest = Meth.tratamentoTeste(lin, add);
                        if (Meth.isNumber(rest) == true)
                        {
                            switch (add)
                            {
                                case "AD6:":
                                    UITest.UpdateEscorvaBomba(Meth.SafeConversionStringToFloat(rest));
                                    break;
                                case "AD39:":
                                    UITest.UpdateEscorvaBomba(99999, Meth.SafeConversionStringToFloat(rest));
                                    break;
                                case "AD40:":
                                    UITest.UpdateEscorvaBomba(99999, 99999, Meth.SafeConversionStringToFloat(rest));
                                    break;
                            }
                            AddValueTest(add, rest);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Display only, with two positions in UpdateEscorvaSistema: AD39: first, AD40: second.
        /// Nothing is stored.
        /// </summary>
        public void EscorvaDoSistema(string[] data)
        {
            string[] matchrx0 = new string[] { "AD39:", "AD40:" };
            foreach (string lin in data)
            {
                if (lin == "") continue;
                foreach (string add in matchrx0)
                {
                    if (lin.ToLower().Contains(add.ToLower()) == true)
                    {
                        string rest = Meth.tratamentoTeste(lin, add);
                        if (Meth.isNumber(rest) == true)
                        {
                            switch (add)
                            {
                                case "AD39:":
                                    UITest.UpdateEscorvaSistema(Meth.SafeConversionStringToFloat(rest));
                                    break;
                                case "AD40:":
                                    UITest.UpdateEscorvaSistema(99999, Meth.SafeConversionStringToFloat(rest));
                                    break;
                            }
                        }
                    }
                }
            }
        }

        public void FalhasApagar(object sender, EventArgs e) 
        {

        }

        public void FalhasLeitura(string[] data)
        {
            
        }

        public void Injetor(string[] data)
        {
        }

        /// <summary>
        /// Plain wrappers over the fields that AddValueTest writes; ResetValues resets them through
        /// these setters.
        /// </summary>
        public float PressaoARLA { get => _PressaoARLA; set => _PressaoARLA = value; }
        public float Rotacao { get => _Rotacao; set => _Rotacao = value; }
        public float Corrente { get => _Corrente; set => _Corrente = value; }
        public float FinPress { get => _finPress; set => _finPress = value; }

        /// <summary>
        /// Clears only the eight queues; unlike ResetValues, it keeps the scalar readings and
        /// ValvCircArPorcetage.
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
        /// Queue.ToArray returns a new array in arrival order, so callers get a copy that can't
        /// change the queue. An empty queue gives an empty array.
        /// </summary>
        public float[] CircAr20Pre() { return _CircAr20.ToArray(); }
        public float[] CircAr40Pre() { return _CircAr40.ToArray(); }
        public float[] CircAr60Pre() { return _CircAr60.ToArray(); }
        public float[] CircAr80Pre() { return _CircAr80.ToArray(); }

        /// <summary>
        /// Same copy behaviour for the AD48: queues.
        /// </summary>
        public float[] CircAr20Pos() { return _CircAr20Pos.ToArray(); }
        public float[] CircAr40Pos() { return _CircAr40Pos.ToArray(); }
        public float[] CircAr60Pos() { return _CircAr60Pos.ToArray(); }
        public float[] CircAr80Pos() { return _CircAr80Pos.ToArray(); }

        public string ValvCircArPorcetage { get => valvCircArPorcetage; set => valvCircArPorcetage = value; }

        /// <summary>
        /// Shared by CircuitoDoAr, Desempenho, DosagemAlta and EscorvaDaBomba to keep the readings
        /// used after the display updates. Scalar addresses overwrite their field, so only the last
        /// reading is kept. AD47: and AD48: append to a queue chosen by valve step. An address with
        /// no case here is ignored.
        /// </summary>
        private void AddValueTest(string Address ,string Value, string AditionalParameter = "") 
        {
            // Every caller passes only strings that passed isNumber, so the value is already known
            // to be numeric when it is converted.
            float realvalue = Meth.SafeConversionStringToFloat(Value);
            // The bucket comes from the current ValvCircArPorcetage, whatever was passed as the
            // third argument.
            AditionalParameter = ValvCircArPorcetage;
            switch (Address)
            {
                case "AD6:":
                    _PressaoARLA = realvalue;
                    break;
                case "AD39:":
                    _Rotacao = realvalue;
                    break;
                case "AD40:":
                    _Corrente = realvalue;
                    break;
                case "AD47:":
                    // The translated valve term is removed from the label and the remainder picks
                    // the queue. Example: a label of Traducao.Termos.ValvAr() + " (%): 40" leaves
                    // " (%): 40", so an AD47: reading of 3.5 is enqueued on _CircAr40. Any other
                    // remainder enqueues nothing.
                    switch (AditionalParameter.Replace(Traducao.Termos.ValvAr(), ""))
                    {
                        case " (%): 20":
                            _CircAr20.Enqueue(realvalue);
                            break;
                        case " (%): 40":
                            _CircAr40.Enqueue(realvalue);
                            break;
                        case " (%): 60":
                            _CircAr60.Enqueue(realvalue);
                            break;
                        case " (%): 80":
                            _CircAr80.Enqueue(realvalue);
                            break;
                    }
                    break;
                case "AD48:":
                    // Same step matching as for AD47:, but into the Pos queues.
                    switch (AditionalParameter.Replace(Traducao.Termos.ValvAr(), ""))
                    {
                        case " (%): 20":
                            _CircAr20Pos.Enqueue(realvalue);
                            break;
                        case " (%): 40":
                            _CircAr40Pos.Enqueue(realvalue);
                            break;
                        case " (%): 60":
                            _CircAr60Pos.Enqueue(realvalue);
                            break;
                        case " (%): 80":
                            _CircAr80Pos.Enqueue(realvalue);
                            break;
                    }
                    break;
                // Written through the FinPress property, which sets _finPress.
                case "AD61:":
                    FinPress = realvalue;
                    break;
            }
        }

        /// <summary>
        /// Full reset between tests: scalars go back to 0, all eight queues are emptied and the
        /// valve label is cleared. Until ValvCircArPorcetage is set again, AD47: and AD48: readings
        /// are not sorted under any earlier step.
        /// </summary>
        public void ResetValues()
        {
            PressaoARLA = 0;
            Rotacao = 0;
            Corrente = 0;
            FinPress = 0;

            _CircAr20.Clear();
            _CircAr40.Clear();
            _CircAr60.Clear();
            _CircAr80.Clear();

            _CircAr20Pos.Clear();
            _CircAr40Pos.Clear();
            _CircAr60Pos.Clear();
            _CircAr80Pos.Clear();

            valvCircArPorcetage = "";
        }
       
        public void Purga(string[] data)
        {
        }

        public void Valv4x2(string[] data)
        {
        }

        public void ValvAr(string[] data)
        {
        }

        public void Bomba(string[] data)
        {
        }

        public void DosagemBaixa(string[] data)
        {
        }

        public void VariacaoPressao(string[] data)
        {
        }
    }
}
