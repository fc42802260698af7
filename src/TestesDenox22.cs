/*
 * Turns raw text lines from pump tests into live readings on a test form and into stored values
 * for later use. Each public test method scans its input lines for a fixed set of channel markers
 * such as "AD39:" and checks whether the extracted text is numeric. It pushes each numeric value
 * to the matching update method of whichever form GetUI picks, and most of these methods also hand
 * the value to AddValueTest. AddValueTest keeps the latest reading per channel in scalar fields,
 * and appends air-valve samples to eight queues keyed by valve percentage. ResetValues or
 * ResetCirAr must be called between runs, because nothing else clears the stored state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;


namespace PumpConection
{
    class TestesDenox22
    {
        /// <summary>
        /// Shared helper for all parsing: extracting a value from a line, checking that it is
        /// numeric and converting it to float all go through this instance.
        /// </summary>
        MathData Meth = new MathData();
        /// <summary>
        /// One of the two forms a test can report to. GetUI prefers UITesteEVO whenever it is set,
        /// so assigning this has no visible effect while an EVO form is also assigned.
        /// </summary>
        public FormBombaDenox22 UITeste
        {
            get { return _uITeste; }
            set { _uITeste = value; }
        }

        /// <summary>
        /// Used here only by NewTest, which clears its queued data.
        /// </summary>
        GraphControl Graph = new GraphControl();
        public FormBombaDenox22EVO UITesteEVO
        {
            get { return _uITesteEVO; }
            set { _uITesteEVO = value; }
        }

        /// <summary>
        /// Returns the EVO form if it is non-null, otherwise the plain form. The result is dynamic,
        /// so calls such as UpdateDosagem(pressao: x) are bound at run time by method and parameter
        /// name. If both forms are null, or the chosen form lacks that method or parameter name,
        /// the call throws a RuntimeBinderException instead of failing at compile time.
        /// </summary>
        dynamic GetUI()
        {
            return (_uITesteEVO ?? (object)_uITeste);
        }

        FormBombaDenox22 _uITeste = null;
        FormBombaDenox22EVO _uITesteEVO = null;

        /// <summary>
        /// Backing fields for the latest value seen on each channel. AddValueTest writes the fields
        /// directly, skipping the property setters, and each new reading overwrites the last.
        /// </summary>
        float _pressaoARLA = 0;

        public float PressaoARLA
        {
            get { return _pressaoARLA; }
            set { _pressaoARLA = value; }
        }
        float _rotacao = 0;

        public float Rotacao
        {
            get { return _rotacao; }
            set { _rotacao = value; }
        }
        float _corrente = 0;

        public float Corrente
        {
            get { return _corrente; }
            set { _corrente = value; }
        }
        float _finPress = 0;

        public float FinPress
        {
            get
            {
                return _finPress;
            }

            set
            {
                _finPress = value;
            }
        }
        /// <summary>
        /// AddValueTest has no case that writes this field, so it changes only through the DifPress
        /// setter or a reset.
        /// </summary>
        float _difPress = 0;

        public float DifPress
        {
            get
            {
                return _difPress;
            }

            set
            {
                _difPress = value;
            }
        }

        /// <summary>
        /// Air-valve samples per valve opening (20, 40, 60, 80 %). The plain queues take channel
        /// AD47 and the Pos queues take AD48. The queues have no size limit and keep growing until
        /// ResetCirAr or ResetValues clears them.
        /// </summary>
        Queue<float> _CircAr20 = new Queue<float>();
        Queue<float> _CircAr40 = new Queue<float>();
        Queue<float> _CircAr60 = new Queue<float>();
        Queue<float> _CircAr80 = new Queue<float>();
        Queue<float> _CircAr20Pos = new Queue<float>();
        Queue<float> _CircAr40Pos = new Queue<float>();
        Queue<float> _CircAr60Pos = new Queue<float>();
        Queue<float> _CircAr80Pos = new Queue<float>();

        /// <summary>
        /// Clears only the air-circuit queues and leaves the scalar readings as they are;
        /// ResetValues clears both.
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
        /// Each getter returns a copy of its queue in arrival order, so a caller can keep or change
        /// the array without touching the stored samples. An empty queue gives an empty array, not
        /// null.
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
        /// Full reset before a new run. The scalars are zeroed through their properties and all
        /// eight queues are emptied, the same set of queues that ResetCirAr clears.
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
        /// Stores one reading by its channel marker. Address must match a case label exactly,
        /// including case and the trailing colon. Callers pass the upper-case marker from their
        /// vars arrays, not the raw line, so lower-case input lines still land here. Markers with
        /// no case, such as AD49, AD55, AD56 and AD60, are dropped without error.
        /// </summary>
        void AddValueTest(string Address, string Value, string AditionalParameter = "A")
        {
            // Converted once, before the switch, so the same float goes to whichever field or
            // queue the marker selects.
            float n = Meth.SafeConversionStringToFloat(Value);
            switch (Address)
            {
                case "AD6:":
                    _pressaoARLA = n;
                    break;
                case "AD39:":
                    _rotacao = n;
                    break;
                case "AD40:":
                    _corrente = n;
                    break;
                // AD47 and AD48 samples are filed by AditionalParameter, which must equal one of
                // the four "Valv Ar (%): NN" labels exactly. Any other text, including the default
                // "A", matches no inner case, so the sample is not stored.
                case "AD47:":
                    switch (AditionalParameter)
                    {
                        case "Valv Ar (%): 20":
                            _CircAr20.Enqueue(n);
                            break;
                        case "Valv Ar (%): 40":
                            _CircAr40.Enqueue(n);
                            break;
                        case "Valv Ar (%): 60":
                            _CircAr60.Enqueue(n);
                            break;
                        case "Valv Ar (%): 80":
                            _CircAr80.Enqueue(n);
                            break;
                        default:
                            break;
                    };
                    break;
                case "AD48:":
                    switch (AditionalParameter)
                    {
                        case "Valv Ar (%): 20":
                            _CircAr20Pos.Enqueue(n);
                            break;
                        case "Valv Ar (%): 40":
                            _CircAr40Pos.Enqueue(n);
                            break;
                        case "Valv Ar (%): 60":
                            _CircAr60Pos.Enqueue(n);
                            break;
                        case "Valv Ar (%): 80":
                            _CircAr80Pos.Enqueue(n);
                            break;
                        default:
                            break;
                    };
                    break;
                // The final-pressure channel is the only pressure-difference input kept here.
                case "AD61:":
                    _finPress = n;
                    break;
                default:
                    break;
            }
        }
        public void ResetLabels()
        {
        }
        /// <summary>
        /// Only clears the graph's queued data; the readings and air queues stay until a reset
        /// method runs.
        /// </summary>
        public void NewTest()
        {
            Graph.cleanQueueData();
        }
        public void resetLabels()
        {
        }
        /// <summary>
        /// Priming step: reports pressure (AD6), speed (AD39) and current (AD40) to the form and
        /// stores each one. The match is a case-insensitive substring test, so a line holding two
        /// markers is handled once per marker. The trailing colon keeps "AD6:" from matching inside
        /// "AD60:".
        /// </summary>
        public void EscorvaDaBomba(string[] data)
        {
            string[] vars = { "AD39:", "AD40:", "AD6:" };
            foreach (string line in data)
            {
                // Empty lines are skipped before any lowering or searching. A null entry in data
                // would get past this check and fail at ToLower.
                if (line == "")
                    continue;

                foreach (string var in vars)
                {
                    if (line.ToLower().Contains(var.ToLower()))
                    {
                        // Both the extraction and the numeric check belong to the helper. A value
                        // that fails isNumber is dropped entirely: it is neither shown nor stored.
                        string value = Meth.tratamentoTeste(line, var);
                        if (Meth.isNumber(value))
                        {
                            switch (var)
                            {
                                case "AD6:":
                                    // Each call passes just one named argument, so only that
                                    // reading is updated on the form for this line.
                                    GetUI().UpdateEscorvaBomba(pressao: Meth.SafeConversionStringToFloat(value));
                                    break;
                                case "AD39:":
                                    GetUI().UpdateEscorvaBomba(rotacao: Meth.SafeConversionStringToFloat(value));
                                    break;
                                case "AD40:":
                                    GetUI().UpdateEscorvaBomba(corrente: Meth.SafeConversionStringToFloat(value));
                                    break;
                                default:
                                    break;
                            }
                            // Runs after the UI switch for every listed marker, including any that
                            // the switch ignores.
                            AddValueTest(var, value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Air-circuit step: only the current (AD40) is read, and it goes only to the form. There
        /// is no AddValueTest call here, so this step changes neither Corrente nor any queue.
        /// </summary>
        public void CircuitoDoAr(string[] data)
        {
            string[] vars = { "AD40:" };
            foreach (string line in data)
            {
                if (line == "")
                    continue;

                foreach (string var in vars)
                {
                    if (line.ToLower().Contains(var.ToLower()))
                    {
                        string value = Meth.tratamentoTeste(line, var);
                        if (Meth.isNumber(value))
                        {
                            switch (var)
                            {
                                case "AD40:":
                                    GetUI().UpdateValv4x2(corrente: Meth.SafeConversionStringToFloat(value));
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
        /// Performance step. AD60 and AD61 are scanned but skip the UI switch. Only AD61 has an
        /// effect, storing FinPress through AddValueTest; AD60 has no case there.
        /// </summary>
        public void Desempenho(string[] data)
        {
            string[] vars = { "AD39:", "AD40:", "AD6:", "AD60:", "AD61:" };
            foreach (string line in data)
            {
                if (line == "")
                    continue;

                foreach (string var in vars)
                {
                    if (line.ToLower().Contains(var.ToLower()))
                    {
                        string value = Meth.tratamentoTeste(line, var);
                        if (Meth.isNumber(value))
                        {
                            switch (var)
                            {
                                case "AD6:":
                                    GetUI().UpdateDesempenho(pressao: Meth.SafeConversionStringToFloat(value));
                                    break;
                                case "AD39:":
                                    GetUI().UpdateDesempenho(rotacao: Meth.SafeConversionStringToFloat(value));
                                    break;
                                case "AD40:":
                                    GetUI().UpdateDesempenho(corrente: Meth.SafeConversionStringToFloat(value));
                                    break;
                                default:
                                    break;
                            }
                            AddValueTest(var, value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// High-dose step. AD47 and AD48 reach AddValueTest with the default parameter, so no
        /// air-valve queue receives them, and AD55 and AD49 have no case there. In practice only
        /// AD6, AD39 and AD40 change stored state.
        /// </summary>
        public void DosagemAlta(string[] data)
        {
            string[] vars = { "AD39:", "AD40:", "AD6:", "AD47:", "AD48:", "AD55:", "AD49:" };
            foreach (string line in data)
            {
                if (line == "")
                    continue;

                foreach (string var in vars)
                {
                    if (line.ToLower().Contains(var.ToLower()))
                    {
                        string value = Meth.tratamentoTeste(line, var);
                        if (Meth.isNumber(value))
                        {
                            switch (var)
                            {
                                case "AD6:":
                                    GetUI().UpdateDosagem(pressao: Meth.SafeConversionStringToFloat(value));
                                    break;
                                case "AD39:":
                                    GetUI().UpdateDosagem(rotacao: Meth.SafeConversionStringToFloat(value));
                                    break;
                                case "AD40:":
                                    GetUI().UpdateDosagem(corrente: Meth.SafeConversionStringToFloat(value));
                                    break;
                                default:
                                    break;
                            }
                            AddValueTest(var, value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pressure-variation step; it is the only method that sends initial and final pressure to
        /// the form.
        /// </summary>
        public void DosagemBaixa(string[] data)
        {
            string[] vars = { "AD39:", "AD40:", "AD6:", "AD47:", "AD48:", "AD60:", "AD61:" };
            foreach (string line in data)
            {
                if (line == "")
                    continue;

                foreach (string var in vars)
                {
                    if (line.ToLower().Contains(var.ToLower()))
                    {
                        string value = Meth.tratamentoTeste(line, var);
                        if (Meth.isNumber(value))
                        {
                            switch (var)
                            {
                                case "AD6:":
                                    GetUI().UpdateVariacaoPressao(pressao: Meth.SafeConversionStringToFloat(value));
                                    break;
                                case "AD39:":
                                    GetUI().UpdateVariacaoPressao(rotacao: Meth.SafeConversionStringToFloat(value));
                                    break;
                                case "AD40:":
                                    GetUI().UpdateVariacaoPressao(corrente: Meth.SafeConversionStringToFloat(value));
                                    break;
                                // Example: a line containing "ad60:" matches "AD60:" because both
                                // sides are lowered. If the helper returns numeric text, the
                                // form's UpdateVariacaoPressao gets pressIni.
                                // AddValueTest("AD60:", value) then hits the default case, so
                                // nothing is stored.
                                case "AD60:":
                                    GetUI().UpdateVariacaoPressao(pressIni: Meth.SafeConversionStringToFloat(value));
                                    break;
                                case "AD61:":
                                    GetUI().UpdateVariacaoPressao(pressFin: Meth.SafeConversionStringToFloat(value));
                                    break;
                                default:
                                    break;
                            }
                            // For AD61 this call stores FinPress, so the same final pressure ends
                            // up both on the form and in the FinPress property.
                            AddValueTest(var, value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Drain step. It reports to the form's UpdateDosagemFH4 method, not a drain-specific one.
        /// AD56 and AD49 pass the numeric check but store nothing, because AddValueTest has no case
        /// for them.
        /// </summary>
        public void Drenagem(string[] data)
        {
            string[] vars = { "AD39:", "AD40:", "AD6:", "AD47:", "AD48:", "AD56:", "AD49:" };
            foreach (string line in data)
            {
                if (line == "")
                    continue;

                foreach (string var in vars)
                {
                    if (line.ToLower().Contains(var.ToLower()))
                    {
                        string value = Meth.tratamentoTeste(line, var);
                        if (Meth.isNumber(value))
                        {
                            switch (var)
                            {
                                case "AD6:":
                                    GetUI().UpdateDosagemFH4(pressao: Meth.SafeConversionStringToFloat(value));
                                    break;
                                case "AD39:":
                                    GetUI().UpdateDosagemFH4(rotacao: Meth.SafeConversionStringToFloat(value));
                                    break;
                                case "AD40:":
                                    GetUI().UpdateDosagemFH4(corrente: Meth.SafeConversionStringToFloat(value));
                                    break;
                                default:
                                    break;
                            }
                            AddValueTest(var, value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks only for the single AD38: marker, so vars is a plain string instead of an array
        /// and there is no inner loop.
        /// </summary>
        public void FalhasLeitura(string[] data)
        {
            string vars = "AD38:";
            foreach (string line in data)
            {
                if (line == "")
                    continue;

                {
                    if (line.ToLower().Contains(vars.ToLower()))
                    {
                        string value = Meth.tratamentoTeste(line, vars);
                    }
                }
            }
        }

        /// <summary>
        /// Injector step: only the current is read. Unlike CircuitoDoAr, it also stores the value
        /// through AddValueTest, updating Corrente.
        /// </summary>
        public void Injetor(string[] data)
        {
            string[] vars = { "AD40:" };
            foreach (string line in data)
            {
                if (line == "")
                    continue;

                foreach (string var in vars)
                {
                    if (line.ToLower().Contains(var.ToLower()))
                    {
                        string value = Meth.tratamentoTeste(line, var);
                        if (Meth.isNumber(value))
                        {
                            switch (var)
                            {
                                case "AD40:":
                                    GetUI().UpdateInjetor(corrente: Meth.SafeConversionStringToFloat(value));
                                    break;

                                default:
                                    break;
                            }
                            AddValueTest(var, value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Identification step. It reads and stores the same three channels as EscorvaDaBomba but
        /// reports them to the form's UpdateIdentificacao method.
        /// </summary>
        public void Identificacao(string[] data)
        {
            string[] vars = { "AD39:", "AD40:", "AD6:" };
            foreach (string line in data)
            {
                if (line == "")
                    continue;

                foreach (string var in vars)
                {
                    if (line.ToLower().Contains(var.ToLower()))
                    {
                        string value = Meth.tratamentoTeste(line, var);
                        if (Meth.isNumber(value))
                        {
                            switch (var)
                            {
                                case "AD6:":
                                    GetUI().UpdateIdentificacao(pressao: Meth.SafeConversionStringToFloat(value));
                                    break;
                                case "AD39:":
                                    GetUI().UpdateIdentificacao(rotacao: Meth.SafeConversionStringToFloat(value));
                                    break;
                                case "AD40:":
                                    GetUI().UpdateIdentificacao(corrente: Meth.SafeConversionStringToFloat(value));
                                    break;
                                default:
                                    break;
                            }
                            AddValueTest(var, value);
                        }
                    }
                }
            }
        }

        public void SensoresLeitura(string[] data)
        {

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
