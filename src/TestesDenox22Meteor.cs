/*
 * Reads lines of device text for the Denox 22 Meteor pump tests and sends numeric readings found
 * under addresses such as "AD40:" to a FormBomba2 screen. It also keeps the latest pressure,
 * rotation, current and final-pressure values plus eight queues of air-circuit readings. Each
 * command method skips empty lines, finds each watched address by case-insensitive substring,
 * extracts the text with Meth.tratamentoTeste, drops it unless Meth.isNumber accepts it, calls one
 * form update method with 99999 in the unused positions, and in most methods passes the value to
 * AddValueTest. UITeste starts null and must be assigned before any command method meets a
 * matching line. ResetValues, ResetCirAr and NewTest each clear different state.
 */
using PumpConection;
using System;
using System.Collections.Generic;

namespace PumpConection
{
    class TestesDenox22Meteor
    {
        /// <summary>
        /// Meth supplies the extraction, number check and conversion for every command method;
        /// Graph is used only by NewTest.
        /// </summary>
        MathData Meth = new MathData();
        GraphControl Graph = new GraphControl();
        public FormBomba2 UITeste { get => _uITeste; set => _uITeste = value; }

        /// <summary>
        /// Backing field for UITeste, null until a caller assigns the form.
        /// </summary>
        private FormBomba2 _uITeste = null;

        /// <summary>
        /// Overwritten by AddValueTest on each new reading for their address, and set back to zero
        /// by ResetValues.
        /// </summary>
        private float _pressaoARLA = 0;
        private float _rotacao = 0;
        private float _corrente = 0;
        private float _finPress = 0;
        /// <summary>
        /// No address case in AddValueTest writes this field; it changes only through the DifPress
        /// setter or ResetValues.
        /// </summary>
        private float _difPress = 0;

        /// <summary>
        /// AD47: readings belong in the four queues without a suffix and AD48: readings in the
        /// "Pos" ones, split by the valve percentage string given to AddValueTest. They keep
        /// growing until ResetCirAr or ResetValues clears them.
        /// </summary>
        private Queue<float> _CircAr20 = new Queue<float>();
        private Queue<float> _CircAr40 = new Queue<float>();
        private Queue<float> _CircAr60 = new Queue<float>();
        private Queue<float> _CircAr80 = new Queue<float>();
        private Queue<float> _CircAr20Pos = new Queue<float>();
        private Queue<float> _CircAr40Pos = new Queue<float>();
        private Queue<float> _CircAr60Pos = new Queue<float>();
        private Queue<float> _CircAr80Pos = new Queue<float>();

        public float PressaoARLA { get => _pressaoARLA; set => _pressaoARLA = value; }
        public float Rotacao { get => _rotacao; set => _rotacao = value; }
        public float Corrente { get => _corrente; set => _corrente = value; }
        public float FinPress { get => _finPress; set => _finPress = value; }
        public float DifPress { get => _difPress; set => _difPress = value; }

        /// <summary>
        /// Clears only the eight queues; the scalar readings and the Graph data are left as they
        /// are.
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
        /// Each accessor returns a new array in enqueue order, oldest first, so the caller's copy
        /// is unaffected by later Enqueue or Clear calls. An empty queue gives an empty array.
        /// </summary>
        public float[] CircAr20Pre() { return this._CircAr20.ToArray(); }
        public float[] CircAr40Pre() { return this._CircAr40.ToArray(); }
        public float[] CircAr60Pre() { return this._CircAr60.ToArray(); }
        public float[] CircAr80Pre() { return this._CircAr80.ToArray(); }
        public float[] CircAr20Pos() { return this._CircAr20Pos.ToArray(); }
        public float[] CircAr40Pos() { return this._CircAr40Pos.ToArray(); }
        public float[] CircAr60Pos() { return this._CircAr60Pos.ToArray(); }
        public float[] CircAr80Pos() { return this._CircAr80Pos.ToArray(); }
        /// <summary>
        /// Full reset: zeroes all five scalars and clears the same eight queues as ResetCirAr. The
        /// Graph data is left for NewTest.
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

        #region AddValue

        /// <summary>
        /// Routes one parsed reading by exact address match. For AD47: and AD48: the queue is
        /// picked by AditionalParameter. For example, "AD48:" with "Valv Ar (%): 40" enqueues into
        /// _CircAr40Pos. Addresses without a case here, such as AD55:, AD56:, AD49: and AD60:, are
        /// discarded.
        /// </summary>
        private void AddValueTest(string Address, string Value, string AditionalParameter = "A")
        {
            float valueFloat = Meth.SafeConversionStringToFloat(Value);


            switch (Address)
            {
                case "AD6:":
                    PressaoARLA = valueFloat;
                    break;
                case "AD39:":
                    Rotacao = valueFloat;
                    break;
                case "AD40:":
                    Corrente = valueFloat;
                    break;
                // The inner switch needs the whole string exactly as written; the "A" that every
                // command method in this class passes matches none of the cases, so these calls
                // enqueue nothing.
                case "AD47:":
                    switch (AditionalParameter)
                    {
                        case "Valv Ar (%): 20":
                            _CircAr20.Enqueue(valueFloat);
                            break;
                        case "Valv Ar (%): 40":
                            _CircAr40.Enqueue(valueFloat);
                            break;
                        case "Valv Ar (%): 60":
                            _CircAr60.Enqueue(valueFloat);
                            break;
                        case "Valv Ar (%): 80":
                            _CircAr80.Enqueue(valueFloat);
                            break;
                    }
                    break;
                case "AD48:":
                    switch (AditionalParameter)
                    {
                        case "Valv Ar (%): 20":
                            _CircAr20Pos.Enqueue(valueFloat);
                            break;
                        case "Valv Ar (%): 40":
                            _CircAr40Pos.Enqueue(valueFloat);
                            break;
                        case "Valv Ar (%): 60":
                            _CircAr60Pos.Enqueue(valueFloat);
                            break;
                        case "Valv Ar (%): 80":
                            _CircAr80Pos.Enqueue(valueFloat);
                            break;
                    }
                    break;
                // AD61: is the only address that sets FinPress; Desempenho and DosagemBaixa are
                // the callers that watch it.
                case "AD61:":
                    FinPress = valueFloat;
                    break;
            }
        }

        #endregion

        #region Reset

        public void ResetLabels() { }
        /// <summary>
        /// Calls cleanQueueData on this class's own GraphControl instance; it does not touch the
        /// readings or the queues.
        /// </summary>
        public void NewTest()
        {
            Graph.cleanQueueData();
        }

        #endregion

        #region Comands

        public void resetLabels() { }

        public void EscorvaDaBomba(string[] data)
        {
            // The array order decides which form update comes first when one line holds several
            // addresses.
            var variaveis = new string[] { "AD39:", "AD40:", "AD6:" };

            foreach (string dado in data)
            {
                // Only empty strings are skipped; a null entry throws at dado.ToLower() below.
                if (dado == "")
                    continue;


                foreach (string variavel in variaveis)
                {

                    // Case-insensitive substring test. The colon keeps "AD6:" from matching
                    // "AD61:", because in "ad61:" the text after "ad6" is "1:".
                    if (!dado.ToLower().Contains(variavel.ToLower()))
                        continue;

                    // The text returned for this address is used only if Meth.isNumber accepts it;
                    // otherwise the address is skipped for this line and nothing is stored.
                    string valor = Meth.tratamentoTeste(dado, variavel);

                    if (!Meth.isNumber(valor))
                        continue;

                    switch (variavel)
                    {
                        case "AD6:":
                            float _pressao = Meth.SafeConversionStringToFloat(valor);
                            // Positions are pressure, current, rotation; the reading fills one and
                            // 99999 goes in the others.
                            UITeste.UpdateEscorvaBomba(_pressao, 99999, 99999);
                            break;
                        case "AD39:":
                            float _rotacao = Meth.SafeConversionStringToFloat(valor);
                            UITeste.UpdateEscorvaBomba(99999, 99999, _rotacao);
                            break;
                        case "AD40:":
                            float _current = Meth.SafeConversionStringToFloat(valor);
                            UITeste.UpdateEscorvaBomba(99999, _current, 99999);
                            break;
                    }

                    // Runs for every accepted address; AddValueTest stores AD6:, AD39: and AD40:
                    // here.
                    AddValueTest(variavel, valor, "A");
                }

            }

        }

        /// <summary>
        /// Reports AD40: current through UpdateValv4x2 in the middle position. No AddValueTest call
        /// follows, so Corrente and the queues are not changed by this method.
        /// </summary>
        public void CircuitoDoAr(string[] data)
        {
            var variaveis = new string[] { "AD40:" };

            foreach (string dado in data)
            {
                if (dado == "")
                    continue;


                foreach (string variavel in variaveis)
                {

                    if (!dado.ToLower().Contains(variavel.ToLower()))
                        continue;

                    string valor = Meth.tratamentoTeste(dado, variavel);

                    if (!Meth.isNumber(valor))
                        continue;

                    switch (variavel)
                    {
                        case "AD40:":
                            float valFloat = Meth.SafeConversionStringToFloat(valor);
                            UITeste.UpdateValv4x2(99999, valFloat, 99999);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// AD60: and AD61: are matched and parsed but not passed to the form. AddValueTest still
        /// stores AD61: as FinPress, while AD60: has no case there and is dropped.
        /// </summary>
        public void Desempenho(string[] data)
        {
            var variaveis = new string[] { "AD39:", "AD40:", "AD6:", "AD60:", "AD61:" };

            foreach (string dado in data)
            {
                if (dado == "")
                    continue;

                foreach (string variavel in variaveis)
                {

                    if (!dado.ToLower().Contains(variavel.ToLower()))
                        continue;

                    string valor = Meth.tratamentoTeste(dado, variavel);

                    if (!Meth.isNumber(valor))
                        continue;

                    switch (variavel)
                    {
                        case "AD6:":
                            float _pressao = Meth.SafeConversionStringToFloat(valor);
                            // Same three-position layout as the other three-argument updates:
                            // pressure, current, rotation.
                            UITeste.UpdateDesempenho(_pressao, 99999, 99999);
                            break;
                        case "AD39:":
                            float _rotacao = Meth.SafeConversionStringToFloat(valor);
                            UITeste.UpdateDesempenho(99999, 99999, _rotacao);
                            break;
                        case "AD40:":
                            float _current = Meth.SafeConversionStringToFloat(valor);
                            UITeste.UpdateDesempenho(99999, _current, 99999);
                            break;
                    }

                    AddValueTest(variavel, valor, "A");
                }

            }
        }


        /// <summary>
        /// Only AD6:, AD39: and AD40: reach UpdateDosagem. AD47: and AD48: reach AddValueTest with
        /// "A" and are not queued; AD55: and AD49: have no case there.
        /// </summary>
        public void DosagemAlta(string[] data)
        {
            var variaveis = new string[] { "AD39:", "AD40:", "AD6:", "AD47:", "AD48:", "AD55:", "AD49:" };

            foreach (string dado in data)
            {
                if (dado == "")
                    continue;


                foreach (string variavel in variaveis)
                {

                    if (!dado.ToLower().Contains(variavel.ToLower()))
                        continue;

                    string valor = Meth.tratamentoTeste(dado, variavel);

                    if (!Meth.isNumber(valor))
                        continue;

                    switch (variavel)
                    {
                        case "AD6:":
                            float _pressao = Meth.SafeConversionStringToFloat(valor);
                            UITeste.UpdateDosagem(_pressao, 99999, 99999);
                            break;
                        case "AD39:":
                            float _rotacao = Meth.SafeConversionStringToFloat(valor);
                            UITeste.UpdateDosagem(99999, 99999, _rotacao);
                            break;
                        case "AD40:":
                            float _current = Meth.SafeConversionStringToFloat(valor);
                            UITeste.UpdateDosagem(99999, _current, 99999);
                            break;
                    }

                    AddValueTest(variavel, valor, "A");
                }

            }

        }

        public void DosagemBaixa(string[] data)
        {

            // Array order means a line holding both "AD6:" and "AD61:" gives the pressure update
            // before the final-pressure one.
            var variaveis = new string[] { "AD39:", "AD40:", "AD6:", "AD47:", "AD48:", "AD60:", "AD61:" };

            foreach (string dado in data)
            {
                if (dado == "")
                    continue;


                foreach (string variavel in variaveis)
                {

                    if (!dado.ToLower().Contains(variavel.ToLower()))
                        continue;

                    string valor = Meth.tratamentoTeste(dado, variavel);

                    if (!Meth.isNumber(valor))
                        continue;

                    // UpdateVariacaoPressao takes five positions: pressure, current, rotation,
                    // initial pressure (AD60:) and final pressure (AD61:). Each call fills one and
                    // passes 99999 in the other four.
                    switch (variavel)
                    {
                        case "AD6:":
                            float _pressao = Meth.SafeConversionStringToFloat(valor);
                            UITeste.UpdateVariacaoPressao(_pressao, 99999, 99999, 99999, 99999);
                            break;
                        case "AD39:":
                            float _rotacao = Meth.SafeConversionStringToFloat(valor);
                            UITeste.UpdateVariacaoPressao(99999, 99999, _rotacao, 99999, 99999);
                            break;
                        case "AD40:":
                            float _current = Meth.SafeConversionStringToFloat(valor);
                            UITeste.UpdateVariacaoPressao(99999, _current, 99999, 99999, 99999);
                            break;
                        case "AD60:":
                            float _press_inicial = Meth.SafeConversionStringToFloat(valor);
                            UITeste.UpdateVariacaoPressao(99999, 99999, 99999, _press_inicial, 99999);
                            break;
                        // This reading also reaches FinPress through AddValueTest below, while the
                        // AD60: value is shown but not stored.
                        case "AD61:":
                            float _press_final = Meth.SafeConversionStringToFloat(valor);
                            UITeste.UpdateVariacaoPressao(99999, 99999, 99999, 99999, _press_final);
                            break;
                    }

                    AddValueTest(variavel, valor, "A");
                }

            }

        }

        /// <summary>
        /// Reports through UpdateDosagemFH4 with the three-position layout. Of the extra addresses,
        /// AddValueTest accepts AD47: and AD48: but queues nothing with "A", and drops AD56: and
        /// AD49:.
        /// </summary>
        public void Drenagem(string[] data)
        {
            var variaveis = new string[] { "AD39:", "AD40:", "AD6:", "AD47:", "AD48:", "AD56:", "AD49:" };

            foreach (string dado in data)
            {
                if (dado == "")
                    continue;


                foreach (string variavel in variaveis)
                {

                    if (!dado.ToLower().Contains(variavel.ToLower()))
                        continue;

                    string valor = Meth.tratamentoTeste(dado, variavel);

                    if (!Meth.isNumber(valor))
                        continue;

                    switch (variavel)
                    {
                        case "AD6:":
                            float _pressao = Meth.SafeConversionStringToFloat(valor);
                            UITeste.UpdateDosagemFH4(_pressao, 99999, 99999);
                            break;
                        case "AD39:":
                            float _rotacao = Meth.SafeConversionStringToFloat(valor);
                            UITeste.UpdateDosagemFH4(99999, 99999, _rotacao);
                            break;
                        case "AD40:":
                            float _current = Meth.SafeConversionStringToFloat(valor);
                            UITeste.UpdateDosagemFH4(99999, _current, 99999);
                            break;
                    }

                    AddValueTest(variavel, valor, "A");
                }

            }
        }

        public void FalhasLeitura(string[] data)
        {
            var variavel = "AD38:";

            foreach (string dado in data)
            {

                if (dado == "")
                    continue;

                if (!dado.ToLower().Contains(variavel.ToLower()))
                    continue;

                string valor = Meth.tratamentoTeste(dado, variavel);

            }//End Foreach DATA

            return;
        }

        /// <summary>
        /// Watches only AD40:. It sends the current to UpdateInjetor in the middle position and,
        /// unlike CircuitoDoAr, also stores it as Corrente through AddValueTest.
        /// </summary>
        public void Injetor(string[] data)
        {
            var variaveis = new string[] { "AD40:" };

            foreach (string dado in data)
            {
                if (dado == "")
                    continue;


                foreach (string variavel in variaveis)
                {

                    if (!dado.ToLower().Contains(variavel.ToLower()))
                        continue;

                    string valor = Meth.tratamentoTeste(dado, variavel);

                    if (!Meth.isNumber(valor))
                        continue;

                    switch (variavel)
                    {
                        case "AD40:":
                            float valFloat = Meth.SafeConversionStringToFloat(valor);
                            UITeste.UpdateInjetor(99999, valFloat, 99999);
                            break;
                    }
                    AddValueTest(variavel, valor, "A");
                }
            }
        }

        /// <summary>
        /// Same addresses and flow as EscorvaDaBomba, with readings sent to UpdateIdentificacao.
        /// </summary>
        public void Identificacao(string[] data)
        {
            var variaveis = new string[] { "AD39:", "AD40:", "AD6:" };

            foreach (string dado in data)
            {
                if (dado == "")
                    continue;


                foreach (string variavel in variaveis)
                {

                    if (!dado.ToLower().Contains(variavel.ToLower()))
                        continue;

                    string valor = Meth.tratamentoTeste(dado, variavel);

                    if (!Meth.isNumber(valor))
                        continue;

                    switch (variavel)
                    {
                        case "AD6:":
                            float _pressao = Meth.SafeConversionStringToFloat(valor);
                            UITeste.UpdateIdentificacao(_pressao, 99999, 99999);
                            break;
                        case "AD39:":
                            float _rotacao = Meth.SafeConversionStringToFloat(valor);
                            UITeste.UpdateIdentificacao(99999, 99999, _rotacao);
                            break;
                        case "AD40:":
                            float _current = Meth.SafeConversionStringToFloat(valor);
                            UITeste.UpdateIdentificacao(99999, _current, 99999);
                            break;
                    }

                    // Stores the latest AD6:, AD39: or AD40: value in PressaoARLA, Rotacao or
                    // Corrente.
                    AddValueTest(variavel, valor, "A");
                }

            }

        }
        public void SensoresLeitura(string[] data) { }
        public void EscorvaDoSistema(string[] data) { }
        public void FalhasApagar(object sender, EventArgs e) { }

        public void Bomba(string[] data) { }
        public void Purga(string[] data) { }
        public void Valv4x2(string[] data) { }
        public void ValvAr(string[] data) { }
        public void VariacaoPressao(string[] data) { }
        #endregion
    }
}
