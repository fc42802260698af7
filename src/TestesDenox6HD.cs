/*
 * Parses text readings tagged with addresses like "AD6:" and feeds them to a FormDenox6HD screen,
 * one step method per test stage. A step walks its lines and checks every line against a fixed tag
 * list. For each hit it asks MathData for the value text and, if numeric, calls the stage's
 * UpdateXxx on UITeste with that value in one slot and 99999f in the rest. Most steps also record
 * the reading through AddValueTest, which updates scalar fields and the AD47:/AD48: valve queues.
 * Callers read results through properties and the CircAr getters, and reset with ResetValues or
 * ResetCirAr.
 */
using System;
using System.Collections.Generic;

namespace PumpConection
{
    /// <summary>
    /// Instance state only: every field and queue belongs to one object and starts fresh with each
    /// new instance.
    /// </summary>
    class TestesDenox6HD
    {
        /// <summary>
        /// Target of all display calls. It is null until assigned, and any step that meets a
        /// numeric reading for a displayed tag calls through it directly.
        /// </summary>
        public FormDenox6HD UITeste
        {
            get { return _uITeste; }
            set { _uITeste = value; }
        }

        /// <summary>
        /// All parsing goes through this helper: tratamentoTeste extracts the text for a tag,
        /// isNumber decides whether to go on, and SafeConversionStringToFloat produces the float.
        /// </summary>
        MathData Meth = new MathData();

        /// <summary>
        /// Touched only by NewTest through cleanQueueData.
        /// </summary>
        GraphControl Graph = new GraphControl();

        private FormDenox6HD _uITeste = null;

        /// <summary>
        /// Hold the most recent value for AD6:, AD39:, AD40: and AD61: as set by AddValueTest. Each
        /// is 0 at construction and after ResetValues.
        /// </summary>
        float _pressaoARLA = 0;
        float _rotacao = 0;
        float _corrente = 0;
        float _finPress = 0;
        /// <summary>
        /// Nothing in AddValueTest assigns _difPress, so only the DifPress setter and ResetValues
        /// change it.
        /// </summary>
        float _difPress = 0;

        //Fuction Circ Ar
        private Queue<float> _CircAr20 = new Queue<float>();
        /// <summary>
        /// With _CircAr20, one queue per valve label (20, 40, 60, 80) for AD47: readings. Values
        /// keep their arrival order and accumulate until a reset.
        /// </summary>
        private Queue<float> _CircAr40 = new Queue<float>();
        private Queue<float> _CircAr60 = new Queue<float>();
        private Queue<float> _CircAr80 = new Queue<float>();

        /// <summary>
        /// Matching queues for AD48: readings under the same four labels.
        /// </summary>
        private Queue<float> _CircAr20Pos = new Queue<float>();
        private Queue<float> _CircAr40Pos = new Queue<float>();
        private Queue<float> _CircAr60Pos = new Queue<float>();
        private Queue<float> _CircAr80Pos = new Queue<float>();

        #region "Core functions"
        /// <summary>
        /// Simple get/set over the fields. A value written here lasts only until AddValueTest
        /// receives the next reading for that address.
        /// </summary>
        public float PressaoARLA
        {
            get { return _pressaoARLA; }
            set { _pressaoARLA = value; }
        }

        public float Rotacao
        {
            get { return _rotacao; }
            set { _rotacao = value; }
        }

        public float Corrente
        {
            get { return _corrente; }
            set { _corrente = value; }
        }

        public float FinPress
        {
            get { return _finPress; }
            set { _finPress = value; }
        }

        public float DifPress
        {
            get { return _difPress; }
            set { _difPress = value; }
        }

        /// <summary>
        /// Clears the eight queues only; PressaoARLA, Rotacao, Corrente, FinPress and DifPress keep
        /// their values.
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
        /// Returns a fresh array copy of the queue, oldest first. The queue itself is not drained,
        /// so calling twice gives the same contents if nothing was added between calls.
        /// </summary>
        public float[] CircAr20Pre() { return _CircAr20.ToArray(); }
        public float[] CircAr40Pre() { return _CircAr40.ToArray(); }
        public float[] CircAr60Pre() { return _CircAr60.ToArray(); }
        public float[] CircAr80Pre() { return _CircAr80.ToArray(); }
        public float[] CircAr20Pos() { return _CircAr20Pos.ToArray(); }
        public float[] CircAr40Pos() { return _CircAr40Pos.ToArray(); }
        public float[] CircAr60Pos() { return _CircAr60Pos.ToArray(); }
        public float[] CircAr80Pos() { return _CircAr80Pos.ToArray(); }

        /// <summary>
        /// Zeroes the five scalars through their properties and then empties every queue, covering
        /// what ResetCirAr does and more.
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
        /// Routes one reading by address. The four scalar addresses overwrite a field, and AD47:
        /// and AD48: choose a queue from AditionalParameter. Addresses not listed, such as AD50:,
        /// AD55: or AD56: from TesteCompleto, leave all state untouched.
        /// </summary>
        private void AddValueTest(string Address, string Value, string AditionalParameter = "A")
        {
            // Converted once, before the switch, whether or not the address is kept.
            float floatOutput = Meth.SafeConversionStringToFloat(Value);

            switch (Address)
            {
                case "AD6:":
                    _pressaoARLA = floatOutput;
                    break;

                case "AD39:":
                    _rotacao = floatOutput;
                    break;

                case "AD40:":
                    _corrente = floatOutput;
                    break;

                // Only these four exact label strings select a queue. Any other text, the default
                // "A" included, falls through and the reading is not kept.
                case "AD47:":
                    switch (AditionalParameter)
                    {
                        case "Valv Ar (%): 20":
                            _CircAr20.Enqueue(floatOutput);
                            break;
                        case "Valv Ar (%): 40":
                            _CircAr40.Enqueue(floatOutput);
                            break;
                        case "Valv Ar (%): 60":
                            _CircAr60.Enqueue(floatOutput);
                            break;
                        case "Valv Ar (%): 80":
                            _CircAr80.Enqueue(floatOutput);
                            break;

                    }
                    break;

                // The same labels route AD48: readings into the Pos queues, so AD47: and AD48:
                // values for one label never mix.
                case "AD48:":
                    switch (AditionalParameter)
                    {
                        case "Valv Ar (%): 20":
                            _CircAr20Pos.Enqueue(floatOutput);
                            break;
                        case "Valv Ar (%): 40":
                            _CircAr40Pos.Enqueue(floatOutput);
                            break;
                        case "Valv Ar (%): 60":
                            _CircAr60Pos.Enqueue(floatOutput);
                            break;
                        case "Valv Ar (%): 80":
                            _CircAr80Pos.Enqueue(floatOutput);
                            break;

                    }
                    break;
                case "AD61:":
                    _finPress = floatOutput;
                    break;

            }

        }

        #endregion

        #region "Interface functions"

        public void ResetLabels()
        {
        }

        /// <summary>
        /// Only the graph data is cleared here. Call ResetValues as well if the stored readings and
        /// queues should start empty.
        /// </summary>
        public void NewTest()
        {
            Graph.cleanQueueData();
        }

        public void resetLabels()
        {
        }

        /// <summary>
        /// For each line and each of three tags, a numeric value is shown through
        /// UpdateEscorvaBomba and then stored. If an AD40: text converts to 12, the call is
        /// UpdateEscorvaBomba(99999f, 12f, 99999f) and Corrente becomes 12.
        /// </summary>
        public void EscorvaDaBomba(string[] data)
        {
            string[] tags = { "AD39:", "AD40:", "AD6:" };

            // Only "" is skipped. A null array or a null element throws, the second at the ToLower
            // call.
            foreach (string teste in data)
            {
                if (teste == "")
                    continue;

                foreach (string s in tags)
                {
                    // Lowercasing both sides makes the test case-insensitive. Since it is a
                    // substring test, a line carrying several tags produces one update per tag
                    // found.
                    if (teste.ToLower().Contains(s.ToLower()))
                    {
                        string valor = Meth.tratamentoTeste(teste, s);
                        // Non-numeric text is dropped here, before both the form update and
                        // storage.
                        if (Meth.isNumber(valor))
                        {
                            switch (s)
                            {
                                case "AD6:":
                                    UITeste.UpdateEscorvaBomba(Meth.SafeConversionStringToFloat(valor), 99999f, 99999f);
                                    break;
                                case "AD39:":
                                    UITeste.UpdateEscorvaBomba(99999f, 99999f, Meth.SafeConversionStringToFloat(valor));
                                    break;
                                case "AD40:":
                                    UITeste.UpdateEscorvaBomba(99999f, Meth.SafeConversionStringToFloat(valor), 99999f);
                                    break;

                            }
                            // Called for every matched numeric tag, after the display step, so the
                            // form is updated before the stored field changes.
                            AddValueTest(s, valor);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles AD40: alone, displaying it in the middle slot of UpdateValv4x2. No AddValueTest
        /// call follows, so the stored Corrente is left as it was.
        /// </summary>
        public void CircuitoDoAr(string[] data)
        {
            string[] tags = { "AD40:"};

            foreach (string teste in data)
            {
                if (teste == "")
                    continue;

                foreach (string s in tags)
                {
                    if (teste.ToLower().Contains(s.ToLower()))
                    {
                        string valor = Meth.tratamentoTeste(teste, s);
                        if (Meth.isNumber(valor))
                        {
                            switch (s)
                            {
                                case "AD40:":
                                    UITeste.UpdateValv4x2(99999f, Meth.SafeConversionStringToFloat(valor), 99999f);
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// AD60: and AD61: are in the tag list but not in the switch. They update no form slot and
        /// reach only AddValueTest, which keeps AD61: as FinPress and ignores AD60:.
        /// </summary>
        public void Desempenho(string[] data)
        {
            string[] tags = { "AD39:", "AD40:", "AD6:", "AD60:", "AD61:" };

            foreach (string teste in data)
            {
                if (teste == "")
                    continue;

                foreach (string s in tags)
                {
                    if (teste.ToLower().Contains(s.ToLower()))
                    {
                        string valor = Meth.tratamentoTeste(teste, s);
                        if (Meth.isNumber(valor))
                        {
                            switch (s)
                            {
                                case "AD6:":
                                    UITeste.UpdateDesempenho(Meth.SafeConversionStringToFloat(valor), 99999f, 99999f);
                                    break;
                                case "AD39:":
                                    UITeste.UpdateDesempenho(99999f, 99999f, Meth.SafeConversionStringToFloat(valor));
                                    break;
                                case "AD40:":
                                    UITeste.UpdateDesempenho(99999f, Meth.SafeConversionStringToFloat(valor), 99999f);
                                    break;

                            }
                            AddValueTest(s, valor);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only AD6:, AD39: and AD40: reach UpdateDosagem. The other four tags reach AddValueTest
        /// with the default label alone.
        /// </summary>
        public void DosagemAlta(string[] data)
        {
            string[] tags = { "AD39:", "AD40:", "AD6:", "AD47:", "AD48:", "AD55:", "AD49:" };

            foreach (string teste in data)
            {
                if (teste == "")
                    continue;

                foreach (string s in tags)
                {
                    if (teste.ToLower().Contains(s.ToLower()))
                    {
                        string valor = Meth.tratamentoTeste(teste, s);
                        if (Meth.isNumber(valor))
                        {
                            switch (s)
                            {
                                case "AD6:":
                                    UITeste.UpdateDosagem(Meth.SafeConversionStringToFloat(valor), 99999f, 99999f);
                                    break;
                                case "AD39:":
                                    UITeste.UpdateDosagem(99999f, 99999f, Meth.SafeConversionStringToFloat(valor));
                                    break;
                                case "AD40:":
                                    UITeste.UpdateDosagem(99999f, Meth.SafeConversionStringToFloat(valor), 99999f);
                                    break;
                            }
                            AddValueTest(s, valor);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Slots of UpdateVariacaoPressao go AD6:, AD40:, AD39:, AD60:, AD61:. For example, an
        /// AD60: value of 7 gives UpdateVariacaoPressao(99999f, 99999f, 99999f, 7f, 99999f), and
        /// AddValueTest then drops it because AD60: has no case there.
        /// </summary>
        public void DosagemBaixa(string[] data)
        {
            string[] tags = { "AD39:", "AD40:", "AD6:", "AD47:", "AD48:", "AD60:", "AD61:" };

            foreach (string teste in data)
            {
                if (teste == "")
                    continue;

                foreach (string s in tags)
                {
                    if (teste.ToLower().Contains(s.ToLower()))
                    {
                        string valor = Meth.tratamentoTeste(teste, s);
                        if (Meth.isNumber(valor))
                        {
                            switch (s)
                            {
                                case "AD6:":
                                    UITeste.UpdateVariacaoPressao(Meth.SafeConversionStringToFloat(valor), 99999f, 99999f, 99999f, 99999f);
                                    break;
                                case "AD39:":
                                    UITeste.UpdateVariacaoPressao(99999f, 99999f, Meth.SafeConversionStringToFloat(valor), 99999f, 99999f);
                                    break;
                                case "AD40:":
                                    UITeste.UpdateVariacaoPressao(99999f, Meth.SafeConversionStringToFloat(valor), 99999f, 99999f, 99999f);
                                    break;
                                case "AD60:":
                                    UITeste.UpdateVariacaoPressao(99999f, 99999f, 99999f, Meth.SafeConversionStringToFloat(valor), 99999f);
                                    break;
                                case "AD61:":
                                    UITeste.UpdateVariacaoPressao(99999f, 99999f, 99999f, 99999f, Meth.SafeConversionStringToFloat(valor));
                                    break;

                            }
                            AddValueTest(s, valor);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Displays AD6:, AD39: and AD40: through UpdateDosagemFH4, using the same slot order as
        /// the other three-slot steps. AD47:, AD48:, AD56: and AD49: only reach AddValueTest.
        /// </summary>
        public void Drenagem(string[] data)
        {
            string[] tags = { "AD39:", "AD40:", "AD6:", "AD47:", "AD48:", "AD56:", "AD49:" };

            foreach (string teste in data)
            {
                if (teste == "")
                    continue;

                foreach (string s in tags)
                {
                    if (teste.ToLower().Contains(s.ToLower()))
                    {
                        string valor = Meth.tratamentoTeste(teste, s);
                        if (Meth.isNumber(valor))
                        {
                            switch (s)
                            {
                                case "AD6:":
                                    UITeste.UpdateDosagemFH4(Meth.SafeConversionStringToFloat(valor), 99999f, 99999f);
                                    break;
                                case "AD39:":
                                    UITeste.UpdateDosagemFH4(99999f, 99999f, Meth.SafeConversionStringToFloat(valor));
                                    break;
                                case "AD40:":
                                    UITeste.UpdateDosagemFH4(99999f, Meth.SafeConversionStringToFloat(valor), 99999f);
                                    break;
                            }
                            AddValueTest(s, valor);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Five tags feed the five-slot UpdateTesteCompleto. The slot order is AD6:, AD50:, AD40:,
        /// AD55:, AD56:, which differs from the order of the tags array.
        /// </summary>
        public void TesteCompleto(string[] data)
        {
            string[] tags = { "AD6:", "AD40:", "AD50:", "AD55:", "AD56:" };

            foreach (string teste in data)
            {
                if (teste == "")
                    continue;

                foreach (string s in tags)
                {
                    if (teste.ToLower().Contains(s.ToLower()))
                    {
                        string valor = Meth.tratamentoTeste(teste, s);

                        // For example, an AD50: text converting to 3 gives
                        // UpdateTesteCompleto(99999f, 3f, 99999f, 99999f, 99999f).
                        if (Meth.isNumber(valor))
                        {
                            switch (s)
                            {
                                case "AD6:":
                                    UITeste.UpdateTesteCompleto(Meth.SafeConversionStringToFloat(valor), 99999f, 99999f, 99999f, 99999f);
                                    break;
                                case "AD40:":
                                    UITeste.UpdateTesteCompleto(99999f, 99999f, Meth.SafeConversionStringToFloat(valor), 99999f, 99999f);
                                    break;
                                case "AD50:":
                                    UITeste.UpdateTesteCompleto(99999f, Meth.SafeConversionStringToFloat(valor), 99999f, 99999f, 99999f);
                                    break;
                                case "AD55:":
                                    UITeste.UpdateTesteCompleto(99999f, 99999f, 99999f, Meth.SafeConversionStringToFloat(valor), 99999f);
                                    break;
                                case "AD56:":
                                    UITeste.UpdateTesteCompleto(99999f, 99999f, 99999f, 99999f, Meth.SafeConversionStringToFloat(valor));
                                    break;
                            }
                            // Of these five tags only AD6: and AD40: are kept, as PressaoARLA and
                            // Corrente; AD50:, AD55: and AD56: have no case in AddValueTest.
                            AddValueTest(s, valor);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// Finds lines containing AD38: and extracts their text through tratamentoTeste. Nothing
        /// after that checks, displays or stores the value.
        /// </summary>
        public void FalhasLeitura(string[] data)
        {
            string tag = "AD38:";

            foreach (string teste in data)
            {
                if (teste == "")
                    continue;

                if (teste.ToLower().Contains(tag.ToLower()))
                {
                    string valor = Meth.tratamentoTeste(teste, tag);
                }
            }
        }
        /// <summary>
        /// AD40: is the only tag. It is shown in the middle slot of UpdateInjetor and then stored
        /// as Corrente.
        /// </summary>
        public void Injetor(string[] data)
        {
            string[] tags = { "AD40:" };

            foreach (string teste in data)
            {
                if (teste == "")
                    continue;

                foreach (string s in tags)
                {
                    if (teste.ToLower().Contains(s.ToLower()))
                    {
                        string valor = Meth.tratamentoTeste(teste, s);
                        if (Meth.isNumber(valor))
                        {
                            switch (s)
                            {
                                case "AD40:":
                                    UITeste.UpdateInjetor(99999f, Meth.SafeConversionStringToFloat(valor), 99999f);
                                    break;
                            }
                            AddValueTest(s, valor);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Empty body, like EscorvaDoSistema below: calling it changes neither the form nor any
        /// field.
        /// </summary>
        public void SensoresLeitura(string[] data)
        {

        }

        public void EscorvaDoSistema(string[] data)
        {

        }

        /// <summary>
        /// Mirrors EscorvaDaBomba's tags and slot order, but displays through UpdateIdentificacao.
        /// </summary>
        public void Identificacao(string[] data)
        {
            string[] tags = { "AD39:", "AD40:", "AD6:" };

            foreach (string teste in data)
            {
                if (teste == "")
                    continue;

                foreach (string s in tags)
                {
                    if (teste.ToLower().Contains(s.ToLower()))
                    {
                        string valor = Meth.tratamentoTeste(teste, s);
                        if (Meth.isNumber(valor))
                        {
                            switch (s)
                            {
                                case "AD6:":
                                    UITeste.UpdateIdentificacao(Meth.SafeConversionStringToFloat(valor), 99999f, 99999f);
                                    break;
                                case "AD39:":
                                    UITeste.UpdateIdentificacao(99999f, 99999f, Meth.SafeConversionStringToFloat(valor));
                                    break;
                                case "AD40:":
                                    UITeste.UpdateIdentificacao(99999f, Meth.SafeConversionStringToFloat(valor), 99999f);
                                    break;


                            }
                            AddValueTest(s, valor);
                        }
                    }
                }
            }
        }
        #endregion

        #region ClickFunctions
        /// <summary>
        /// Matches the (object, EventArgs) event-handler shape so it can be wired to a control; the
        /// body is empty.
        /// </summary>
        public void FalhasApagar(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The step methods from here to the end of the class take data but have empty bodies.
        /// </summary>
        public void Bomba(String[] data)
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



        #endregion

    }
}
