/*
 * Converts lines of text readings into values for a pump test form. Each public step method scans
 * its string array for address tags such as "AD39:" and pulls out the text after the tag through
 * MathData. When that text is numeric, the step pushes it to one UpdateXxx method on UITeste, with
 * 99999f in the slots that call does not fill. Most steps then pass the same tag and text to
 * AddValueTest, which keeps the latest reading per address and appends AD47:/AD48: readings to
 * queues keyed by a valve label. ResetValues and ResetCirAr clear that state between runs.
 */
using System;
using System.Collections.Generic;

namespace PumpConection
{
    /// <summary>
    /// Each instance owns its own MathData, GraphControl, scalar readings and eight queues. Nothing
    /// is static, so two instances never see each other's readings.
    /// </summary>
    class TestesDenox22FH4
    {
        /// <summary>
        /// Form that receives every UpdateXxx call. It starts as null and the step methods use it
        /// without a check, so it must be assigned before any step meets a numeric reading.
        /// </summary>
        public FormBombaDenox22FH4 UITeste
        {
            get { return _uITeste; }
            set { _uITeste = value; }
        }

        /// <summary>
        /// Every step routes its text through this object. tratamentoTeste takes the line and the
        /// tag, isNumber gates the result, and SafeConversionStringToFloat gives the float that is
        /// both displayed and stored.
        /// </summary>
        MathData Meth = new MathData();

        /// <summary>
        /// Used only by NewTest, which calls cleanQueueData on it.
        /// </summary>
        GraphControl Graph = new GraphControl();

        private FormBombaDenox22FH4 _uITeste = null;

        /// <summary>
        /// Latest readings. AddValueTest writes them for AD6:, AD39:, AD40: and AD61:, each new
        /// reading overwriting the last. They start at 0 and ResetValues puts them back to 0.
        /// </summary>
        float _pressaoARLA = 0;
        float _rotacao = 0;
        float _corrente = 0;
        float _finPress = 0;
        /// <summary>
        /// No address in AddValueTest writes _difPress, so it changes only through DifPress or
        /// ResetValues.
        /// </summary>
        float _difPress = 0;

        //Fuction Circ Ar
        private Queue<float> _CircAr20 = new Queue<float>();
        /// <summary>
        /// Together with _CircAr20, these hold AD47: readings keyed by the valve label given to
        /// AddValueTest. They fill in arrival order and have no size limit until cleared.
        /// </summary>
        private Queue<float> _CircAr40 = new Queue<float>();
        private Queue<float> _CircAr60 = new Queue<float>();
        private Queue<float> _CircAr80 = new Queue<float>();

        /// <summary>
        /// Same four labels for AD48: readings, kept apart from the AD47: queues above.
        /// </summary>
        private Queue<float> _CircAr20Pos = new Queue<float>();
        private Queue<float> _CircAr40Pos = new Queue<float>();
        private Queue<float> _CircAr60Pos = new Queue<float>();
        private Queue<float> _CircAr80Pos = new Queue<float>();

        #region "Core functions"
        /// <summary>
        /// Plain accessors over the scalar fields. A value set here is overwritten by the next
        /// matching reading that reaches AddValueTest.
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
        /// Empties all eight queues but leaves the five scalar readings as they are; ResetValues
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
        /// Each getter copies its queue into a new array with the oldest reading first. An empty
        /// queue gives an empty array, and later enqueues do not change an array already returned.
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
        /// Scalars are zeroed through their setters, then the same eight queues that ResetCirAr
        /// handles are emptied.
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
        /// Stores one reading under its address. AD6:, AD39:, AD40: and AD61: overwrite their
        /// field, while AD47: and AD48: append to a queue chosen by the exact text of
        /// AditionalParameter. Any other address, such as AD60:, AD49: or AD55:, is converted and
        /// then dropped.
        /// </summary>
        private void AddValueTest(string Address, string Value, string AditionalParameter = "A")
        {
            // Conversion runs before the address is checked, so it happens even for addresses that
            // store nothing.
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

                // The label must equal one of the four strings exactly, spaces and case included.
                // With the default "A" or any other label, the reading goes into no queue.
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

                // The labels are the same four, but the readings fill the Pos queues instead of
                // the plain ones.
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
        /// Clears only the GraphControl's queued data. Readings and queues in this class keep their
        /// values until ResetValues or ResetCirAr runs.
        /// </summary>
        public void NewTest()
        {
            Graph.cleanQueueData();
        }

        public void resetLabels()
        {
        }

        /// <summary>
        /// Checks each line against three tags and, for every tag found, shows the value on the
        /// form and stores it. For example, if the AD39: text converts to 1500, the form gets
        /// UpdateEscorvaBomba(99999f, 99999f, 1500f) and Rotacao becomes 1500. AD6: fills the first
        /// slot and AD40: the second.
        /// </summary>
        public void EscorvaDaBomba(string[] data)
        {
            string[] tags = { "AD39:", "AD40:", "AD6:" };

            // data must not be null, and neither may its elements. Only the empty string is
            // skipped; a null entry fails at ToLower.
            foreach (string teste in data)
            {
                if (teste == "")
                    continue;

                foreach (string s in tags)
                {
                    // Matching is by substring and ignores case, so one line holding two tags is
                    // handled once per tag. "AD6:" does not match inside "AD60:" because the colon
                    // must follow the 6.
                    if (teste.ToLower().Contains(s.ToLower()))
                    {
                        string valor = Meth.tratamentoTeste(teste, s);
                        // Text that fails this check is ignored completely: the form gets nothing
                        // and nothing is stored.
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
                            // Runs after the form update and for every matched tag, including any
                            // that have no case in the switch above.
                            AddValueTest(s, valor);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads only AD40: and shows it in the middle slot of UpdateValv4x2. This step does not
        /// call AddValueTest, so Corrente is not changed by it.
        /// </summary>
        public void CircuitoDoAr(string[] data)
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
                                    UITeste.UpdateValv4x2(99999f, Meth.SafeConversionStringToFloat(valor), 99999f);
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// AD60: and AD61: have no case in this switch, so they skip the form and go only to
        /// AddValueTest. There AD61: becomes FinPress and AD60: is dropped.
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
        /// AD47:, AD48:, AD55: and AD49: pass the same numeric check but have no form case. They
        /// reach AddValueTest with its default label only.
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
        /// Uses the five-slot UpdateVariacaoPressao, filled in the order AD6:, AD40:, AD39:, AD60:,
        /// AD61:, one value per call. For example, an AD61: value of 2.5 gives
        /// UpdateVariacaoPressao(99999f, 99999f, 99999f, 99999f, 2.5f) and sets FinPress to 2.5.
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
        /// Follows the DosagemAlta pattern but displays through UpdateDosagemFH4, with AD56: in
        /// place of AD55:. Tags other than AD6:, AD39: and AD40: go only to AddValueTest.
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
        /// Looks for the single tag AD38: and passes matching lines to tratamentoTeste. No numeric
        /// check, form update or AddValueTest call follows.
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
        /// A single-tag step: AD40: goes to the middle slot of UpdateInjetor and is then stored as
        /// Corrente.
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
        /// This and the other steps with empty bodies do nothing, whatever data holds.
        /// </summary>
        public void SensoresLeitura(string[] data)
        {

        }

        public void EscorvaDoSistema(string[] data)
        {

        }

        /// <summary>
        /// Uses the same three tags and slot order as EscorvaDaBomba, shown through
        /// UpdateIdentificacao: AD6: first, AD40: second, AD39: third.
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
        /// Has the event-handler signature (sender, EventArgs), so it can be attached to a control
        /// event; its body is empty.
        /// </summary>
        public void FalhasApagar(object sender, EventArgs e)
        {

        }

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
