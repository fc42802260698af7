/*
 * Parses batches of text lines from a pump test and sends the readings to the test form. Each
 * test-step method scans every non-empty line for its own set of tags, such as "AD39:". It hands
 * the matching line to MathData.tratamentoTeste to pull out the value. Numeric values go to one
 * slot of the matching Update call on UITeste. Most steps also pass the value to AddValueTest,
 * which stores it in a scalar property or in one of eight queues. Those queues can be read back as
 * arrays and are cleared by ResetCirAr or ResetValues.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PumpConection
{
    /// <summary>
    /// Holds the latest readings of one test run between calls; nothing here is synchronized, so
    /// calls are expected from one thread.
    /// </summary>
    class TestesDenox51
    {
        /// <summary>
        /// Shared helper used by every parsing method for value extraction (tratamentoTeste), the
        /// numeric check (isNumber) and string-to-float conversion.
        /// </summary>
        MathData Meth = new MathData();
        /// <summary>
        /// Only NewTest uses this instance, to clear its queued data between tests.
        /// </summary>
        GraphControl Graph = new GraphControl();

        /// <summary>
        /// Starts as null; it must be assigned before any parsing method meets a matching numeric
        /// line, or the Update call on it throws a NullReferenceException.
        /// </summary>
        private FormBombaDenox51 _uITeste = null;
        /// <summary>
        /// Scalar readings keep only the last value AddValueTest wrote; an earlier reading in the
        /// same batch is overwritten.
        /// </summary>
        private float _pressaoARLA = 0;
        private float _rotacao = 0;
        private float _corrente = 0;
        private float _finPress = 0;
        private float _difPress = 0;
        /// <summary>
        /// Readings for tag "AD47:", one queue per air valve opening (20, 40, 60, 80 percent);
        /// values accumulate in arrival order until a reset.
        /// </summary>
        private Queue<float> _CircAr20 = new Queue<float>();
        private Queue<float> _CircAr40 = new Queue<float>();
        private Queue<float> _CircAr60 = new Queue<float>();
        private Queue<float> _CircAr80 = new Queue<float>();
        /// <summary>
        /// Same layout as the queues above, but filled from tag "AD48:".
        /// </summary>
        private Queue<float> _CircAr20Pos = new Queue<float>();
        private Queue<float> _CircAr40Pos = new Queue<float>();
        private Queue<float> _CircAr60Pos = new Queue<float>();
        private Queue<float> _CircAr80Pos = new Queue<float>();
        public FormBombaDenox51 UITeste { get => _uITeste; set => _uITeste = value; }
        public float PressaoARLA { get => _pressaoARLA; set => _pressaoARLA = value; }
        public float Rotacao { get => _rotacao; set => _rotacao = value; }
        public float Corrente { get => _corrente; set => _corrente = value; }
        public float FinPress { get => _finPress; set => _finPress = value; }
        public float DifPress { get => _difPress; set => _difPress = value; }

        /// <summary>
        /// Empties all eight valve queues but leaves the scalar readings as they are; ResetValues
        /// clears both.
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
        /// Returns a new array copy of the queue in enqueue order, so the caller can keep it while
        /// more values arrive; an empty queue gives an empty array.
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

        /// <summary>
        /// Like the pre-queue accessors, this returns a copied array of the "AD48:" readings at the
        /// 20 percent opening.
        /// </summary>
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
        /// Full reset for a new run: zeros all five scalar properties and clears all eight queues.
        /// </summary>
        public void ResetValues()
        {
            PressaoARLA = 0;
            Rotacao = 0;
            Corrente = 0;
            FinPress = 0;
            DifPress = 0;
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
        /// Stores one reading by tag. Scalar tags overwrite their property, "AD47:" and "AD48:"
        /// append to a queue chosen by AditionalParameter, and any other tag is ignored.
        /// </summary>
        private void AddValueTest(string Address, string Value, string AditionalParameter = "A")
        {
            // The value is converted before the tag is checked, so the conversion runs even for
            // tags that end up in the default branch.
            float Val = Meth.SafeConversionStringToFloat(Value);
            switch (Address)
            {
                // Both "AD6:" and "AD27:" write PressaoARLA, so when a batch has both tags,
                // whichever line comes later sets the stored value.
                case "AD6:":
                    PressaoARLA = Val;
                    break;
                case "AD27:":
                    PressaoARLA = Val;
                    break;
                case "AD39:":
                    Rotacao = Val;
                    break;
                case "AD40:":
                    Corrente = Val;
                    break;
                // The queue is picked by exact string match on AditionalParameter; with the
                // default "A", or any text other than the four listed, no queue gets the value.
                case "AD47:":
                    switch (AditionalParameter)
                    {
                        case "Valv Ar (%): 20":
                            _CircAr20.Enqueue(Val);
                            break;
                        case "Valv Ar (%): 40":
                            _CircAr40.Enqueue(Val);
                            break;
                        case "Valv Ar (%): 60":
                            _CircAr60.Enqueue(Val);
                            break;
                        case "Valv Ar (%): 80":
                            _CircAr80.Enqueue(Val);
                            break;
                    }
                    break;
                // Mirrors the "AD47:" branch but fills the second set of queues.
                case "AD48:":
                    switch (AditionalParameter)
                    {
                        case "Valv Ar (%): 20":
                            _CircAr20Pos.Enqueue(Val);
                            break;
                        case "Valv Ar (%): 40":
                            _CircAr40Pos.Enqueue(Val);
                            break;
                        case "Valv Ar (%): 60":
                            _CircAr60Pos.Enqueue(Val);
                            break;
                        case "Valv Ar (%): 80":
                            _CircAr80Pos.Enqueue(Val);
                            break;
                    }
                    break;
                case "AD61:":
                    FinPress = Val;
                    break;
                default:
                    break;
            }
        }

        public void ResetLabels()
        {
        }

        /// <summary>
        /// Only clears the graph queues; readings held in this object are cleared by ResetValues.
        /// </summary>
        public void NewTest()
        {
            Graph.cleanQueueData();
        }

        public void resetLabels()
        {
        }

        /// <summary>
        /// Handles the pump priming step: each numeric reading of the four tags goes to the form
        /// and then into the stored values.
        /// </summary>
        public void EscorvaDaBomba(string[] data)
        {
            // The inner loop tries every tag against every line, so one line containing two tags
            // is processed twice, once per tag.
            string[] Parameters = { "AD39:", "AD40:", "AD6:", "AD27:" };
            foreach (var line in data)
            {
                // Empty lines are skipped before any matching; a null entry in data would still
                // throw on ToLower.
                if (line == "") continue;
                foreach (var par in Parameters)
                {
                    // Matching is a case-insensitive substring test, so the tag may sit anywhere
                    // in the line, for example "ad39: 1500" matches "AD39:".
                    if (line.ToLower().Contains(par.ToLower()))
                    {
                        string tratamentLine = Meth.tratamentoTeste(line, par);
                        // Lines whose extracted text is not numeric are dropped silently: neither
                        // the form nor the stored values change.
                        if (Meth.isNumber(tratamentLine))
                        {
                            switch (par)
                            {
                                case "AD6:":
                                    // Each call fills one slot with the reading and 99999 in the
                                    // rest; the slot order is AD6, AD40, AD39, AD27, so a line
                                    // giving "1500" for AD39 becomes (99999, 99999, 1500, 99999).
                                    UITeste.UpdateEscorvaBomba(Meth.SafeConversionStringToFloat(tratamentLine), 99999, 99999, 99999);
                                    break;
                                case "AD39:":
                                    UITeste.UpdateEscorvaBomba(99999, 99999, Meth.SafeConversionStringToFloat(tratamentLine), 99999);
                                    break;
                                case "AD40:":
                                    UITeste.UpdateEscorvaBomba(99999, Meth.SafeConversionStringToFloat(tratamentLine), 99999, 99999);
                                    break;
                                case "AD27:":
                                    UITeste.UpdateEscorvaBomba(99999, 99999, 99999, Meth.SafeConversionStringToFloat(tratamentLine));
                                    break;
                                default:
                                    break;
                            }
                            // No valve text is passed here, so AddValueTest uses its default and
                            // only scalar tags are stored.
                            AddValueTest(par, tratamentLine);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Air circuit step: only "AD40:" is read, it fills the second of three slots, and the
        /// value goes to the form only, not to AddValueTest.
        /// </summary>
        public void CircuitoDoAr(string[] data)
        {
            string[] Parameters = { "AD40:" };
            foreach (var line in data)
            {
                if (line == "") continue;
                foreach (var par in Parameters)
                {
                    if (line.ToLower().Contains(par.ToLower()))
                    {
                        string tratamentLine = Meth.tratamentoTeste(line, par);
                        if (Meth.isNumber(tratamentLine))
                        {
                            switch (par)
                            {
                                case "AD40:":
                                    UITeste.UpdateValv4x2(99999, Meth.SafeConversionStringToFloat(tratamentLine), 99999);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Performance step. Only four of the six tags reach the form, in the same slot order as
        /// priming. "AD60:" and "AD61:" go only to AddValueTest, where "AD61:" sets FinPress and
        /// "AD60:" hits the default branch.
        /// </summary>
        public void Desempenho(string[] data)
        {
            string[] Parameters = { "AD39:", "AD40:", "AD6:", "AD60:", "AD61:", "AD27:" };
            foreach (var line in data)
            {
                if (line == "") continue;
                foreach (var par in Parameters)
                {
                    if (line.ToLower().Contains(par.ToLower()))
                    {
                        string tratamentLine = Meth.tratamentoTeste(line, par);
                        if (Meth.isNumber(tratamentLine))
                        {
                            switch (par)
                            {
                                case "AD6:":
                                    UITeste.UpdateDesempenho(Meth.SafeConversionStringToFloat(tratamentLine), 99999, 99999, 99999);
                                    break;
                                case "AD39:":
                                    UITeste.UpdateDesempenho(99999, 99999, Meth.SafeConversionStringToFloat(tratamentLine), 99999);
                                    break;
                                case "AD40:":
                                    UITeste.UpdateDesempenho(99999, Meth.SafeConversionStringToFloat(tratamentLine), 99999, 99999);
                                    break;
                                case "AD27:":
                                    UITeste.UpdateDesempenho(99999, 99999, 99999, Meth.SafeConversionStringToFloat(tratamentLine));
                                    break;
                                default:
                                    break;
                            }
                            AddValueTest(par, tratamentLine);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// High dosing step. Numeric readings fill one of the last four slots of UpdateDosagem,
        /// with false first. The bare tag "AD:" instead sends true when its text is "ON".
        /// </summary>
        public void DosagemAlta(string[] data)
        {
            string[] Parameters = { "AD39:", "AD40:", "AD6:", "AD47:", "AD48:", "AD55:", "AD49:", "AD27:", "AD:" };
            foreach (var line in data)
            {
                if (line == "") continue;
                foreach (var par in Parameters)
                {
                    if (line.ToLower().Contains(par.ToLower()))
                    {
                        string tratamentLine = Meth.tratamentoTeste(line, par);
                        // "AD:" skips the numeric check, since its value is a text state rather
                        // than a number; every other tag still needs isNumber to pass.
                        if (Meth.isNumber(tratamentLine) || par == "AD:")
                        {
                            switch (par)
                            {
                                case "AD6:":
                                    UITeste.UpdateDosagem(false, Meth.SafeConversionStringToFloat(tratamentLine), 99999, 99999, 99999);
                                    break;
                                case "AD39:":
                                    UITeste.UpdateDosagem(false, 99999, 99999, Meth.SafeConversionStringToFloat(tratamentLine), 99999);
                                    break;
                                case "AD40:":
                                    UITeste.UpdateDosagem(false, 99999, Meth.SafeConversionStringToFloat(tratamentLine), 99999, 99999);
                                    break;
                                case "AD27:":
                                    UITeste.UpdateDosagem(false, 99999, 99999, 99999, Meth.SafeConversionStringToFloat(tratamentLine));
                                    break;
                                // Only the exact text "ON" sends the call; any other text for this
                                // tag updates nothing on the form, though it still reaches
                                // AddValueTest below.
                                case "AD:":
                                    if (tratamentLine == "ON")
                                    {
                                        UITeste.UpdateDosagem(true, 99999, 99999, 99999, 99999);
                                    }
                                    break;
                                default:
                                    break;
                            }
                            AddValueTest(par, tratamentLine);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Low dosing step, sent to UpdateVariacaoPressao with six slots in the order AD6, AD40,
        /// AD39, AD60, AD61, AD27. "AD47:" and "AD48:" have no form case and only reach
        /// AddValueTest.
        /// </summary>
        public void DosagemBaixa(string[] data)
        {
            string[] Parameters = { "AD39:", "AD40:", "AD6:", "AD47:", "AD48:", "AD60:", "AD61:", "AD27:" };
            foreach (var line in data)
            {
                if (line == "") continue;
                foreach (var par in Parameters)
                {
                    if (line.ToLower().Contains(par.ToLower()))
                    {
                        string tratamentLine = Meth.tratamentoTeste(line, par);
                        if (Meth.isNumber(tratamentLine))
                        {
                            switch (par)
                            {
                                case "AD6:":
                                    UITeste.UpdateVariacaoPressao(Meth.SafeConversionStringToFloat(tratamentLine), 99999, 99999, 99999, 99999, 99999);
                                    break;
                                case "AD39:":
                                    UITeste.UpdateVariacaoPressao(99999, 99999, Meth.SafeConversionStringToFloat(tratamentLine), 99999, 99999, 99999);
                                    break;
                                case "AD40:":
                                    UITeste.UpdateVariacaoPressao(99999, Meth.SafeConversionStringToFloat(tratamentLine), 99999, 99999, 99999, 99999);
                                    break;
                                case "AD60:":
                                    UITeste.UpdateVariacaoPressao(99999, 99999, 99999, Meth.SafeConversionStringToFloat(tratamentLine), 99999, 99999);
                                    break;
                                case "AD61:":
                                    UITeste.UpdateVariacaoPressao(99999, 99999, 99999, 99999, Meth.SafeConversionStringToFloat(tratamentLine), 99999);
                                    break;
                                case "AD27:":
                                    UITeste.UpdateVariacaoPressao(99999, 99999, 99999, 99999, 99999, Meth.SafeConversionStringToFloat(tratamentLine));
                                    break;
                                default:
                                    break;
                            }
                            AddValueTest(par, tratamentLine);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Drain step using UpdateDosagemFH4 with three slots in the order AD6, AD40, AD39. The
        /// other listed tags reach only AddValueTest, which has no case for "AD56:" or "AD49:".
        /// </summary>
        public void Drenagem(string[] data)
        {
            string[] Parameters = { "AD39:", "AD40:", "AD6:", "AD47:", "AD48:", "AD56:", "AD49:" };
            foreach (var line in data)
            {
                if (line == "") continue;
                foreach (var par in Parameters)
                {
                    if (line.ToLower().Contains(par.ToLower()))
                    {
                        string tratamentLine = Meth.tratamentoTeste(line, par);
                        if (Meth.isNumber(tratamentLine))
                        {
                            switch (par)
                            {
                                case "AD6:":
                                    UITeste.UpdateDosagemFH4(Meth.SafeConversionStringToFloat(tratamentLine), 99999, 99999);
                                    break;
                                case "AD39:":
                                    UITeste.UpdateDosagemFH4(99999, 99999, Meth.SafeConversionStringToFloat(tratamentLine));
                                    break;
                                case "AD40:":
                                    UITeste.UpdateDosagemFH4(99999, Meth.SafeConversionStringToFloat(tratamentLine), 99999);
                                    break;
                                default:
                                    break;
                            }
                            AddValueTest(par, tratamentLine);
                        }
                    }
                }
            }
        }

        public void FalhasLeitura(string[] data)
        {
            string[] Parameters = { "AD38:" };                         
            foreach (var line in data)
            {
                if (line == "") continue;                
                string par = Parameters[0];
                if (line.ToLower().Contains(par.ToLower()))
                {
                    string tratamentLine = Meth.tratamentoTeste(line, par);                    
                }
            }            
        }

        /// <summary>
        /// Injector step: "AD40:" fills the second of three slots on the form and is also stored as
        /// Corrente.
        /// </summary>
        public void Injetor(string[] data)
        {
            string[] Parameters = { "AD40:" };
            foreach (var line in data)
            {
                if (line == "") continue;
                foreach (var par in Parameters)
                {
                    if (line.ToLower().Contains(par.ToLower()))
                    {
                        string tratamentLine = Meth.tratamentoTeste(line, par);
                        if (Meth.isNumber(tratamentLine))
                        {
                            switch (par)
                            {
                                case "AD40:":
                                    UITeste.UpdateInjetor(99999, Meth.SafeConversionStringToFloat(tratamentLine), 99999);
                                    break;
                                default:
                                    break;
                            }
                            AddValueTest(par, tratamentLine);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fault step: unlike the other steps, the whole raw line containing "AD38:" is passed to
        /// the form, with no extraction or numeric check.
        /// </summary>
        public void Teste_Falhas(string[] data)
        {
            string[] Parameters = { "AD38:" };
            foreach (var line in data)
            {
                if (line == "") continue;
                foreach (var par in Parameters)
                {
                    if (line.ToLower().Contains(par.ToLower()))
                    {
                        switch (par)
                        {
                            case "AD38:":                                                                                                                               
                                    UITeste.UpdateFalhasBomba(line);                                
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }
        public void Identificacao(string[] data)
        {
        }

        /// <summary>
        /// Sensor reading step. The extracted text is sent as a string, with "@-@" in the other
        /// four slots. Nothing is stored through AddValueTest.
        /// </summary>
        public void SensoresLeitura(string[] data)
        {
            string[] Parameters = { "AD10:", "AD100:", "AD101:", "AD51:", "AD11:" };
            foreach (var line in data)
            {
                if (line == "") continue;
                foreach (var par in Parameters)
                {
                    if (line.ToLower().Contains(par.ToLower()))
                    {
                        string tratamentLine = Meth.tratamentoTeste(line, par);
                        if (Meth.isNumber(tratamentLine))
                        {
                            switch (par)
                            {
                                case "AD10:":
                                    // Slot order for UpdateSensores is AD51, AD11, AD100, AD10,
                                    // AD101; for example an AD10 reading of "3.2" becomes ("@-@",
                                    // "@-@", "@-@", "3.2", "@-@").
                                    UITeste.UpdateSensores("@-@", "@-@", "@-@", tratamentLine, "@-@");
                                    break;
                                case "AD100:":
                                    UITeste.UpdateSensores("@-@", "@-@", tratamentLine, "@-@", "@-@");
                                    break;
                                case "AD101:":
                                    UITeste.UpdateSensores("@-@", "@-@", "@-@", "@-@", tratamentLine);
                                    break;
                                case "AD51:":
                                    UITeste.UpdateSensores(tratamentLine, "@-@", "@-@", "@-@", "@-@");
                                    break;
                                case "AD11:":
                                    UITeste.UpdateSensores("@-@", tratamentLine, "@-@", "@-@", "@-@");
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
        }

        public void EscorvaDoSistema(string[] data)
        {
        }

        public void FalhasApagar(object sender, EventArgs e)
        {
        }

        public void Bomba(string[] data)
        {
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

        public void VariacaoPressao(string[] data)
        {
        }
    }
}
