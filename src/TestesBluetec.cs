/*
 * Reads lines of device text for the Bluetec pump tests, picks out numeric readings tagged with
 * addresses such as "AD39:", sends them to a FormBombaBluetec screen, and keeps the latest
 * pressure, rotation, current and final-pressure values in public properties. Each command method
 * follows the same path: skip empty lines, look for each watched address by case-insensitive
 * substring, extract its text with Meth.tratamentoTeste, drop it unless Meth.isNumber accepts it,
 * call a form update method, and in most methods record it through AddValueTest. UITeste starts
 * null and must be assigned before a command method meets a matching line, or the update call
 * throws. ResetValues and NewTest clear separate state, so a fresh test may need both.
 */
using System;

namespace PumpConection
{
    class TestesBluetec
    {
        /// <summary>
        /// Meth supplies the extraction, number check and conversion used by every command method;
        /// Graph is touched only by NewTest.
        /// </summary>
        MathData Meth = new MathData();
        GraphControl Graph = new GraphControl();
        public FormBombaBluetec UITeste { get => _teste; set => _teste = value; }

        /// <summary>
        /// Backing field for UITeste, null until a caller assigns the form.
        /// </summary>
        private FormBombaBluetec _teste = null;

        /// <summary>
        /// Written only through AddValueTest and ResetValues; each new reading overwrites the last,
        /// so after a batch each property holds the last value seen for its address.
        /// </summary>
        private float _pressaoARLA = 0;
        private float _rotacao = 0;
        private float _corrente = 0;
        private float _finPress = 0;

        public float PressaoARLA { get => _pressaoARLA; set => _pressaoARLA = value; }
        public float Rotacao { get => _rotacao; set => _rotacao = value; }
        public float Corrente { get => _corrente; set => _corrente = value; }
        public float FinPress { get => _finPress; set => _finPress = value; }

        #region AddValue

        /// <summary>
        /// Stores one reading in the property for its address. Only AD6:, AD39:, AD40: and AD61:
        /// have cases, so any other address, such as AD47: from DosagemAlta, changes nothing.
        /// AditionalParameter is not read here. The switch compares exactly, colon included.
        /// </summary>
        private void AddValueTest(string Address, string Value, string AditionalParameter = "A")
        {
            // Every caller here has already passed the value through Meth.isNumber before this
            // conversion.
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
                case "AD61:":
                    FinPress = valueFloat;
                    break;
            }
        }

        #endregion

        #region Reset

        /// <summary>
        /// Zeroes only the four readings; the Graph data is cleared separately by NewTest.
        /// </summary>
        public void ResetValues()
        {
            PressaoARLA = 0;
            Rotacao = 0;
            Corrente = 0;
            FinPress = 0;
        }
        /// <summary>
        /// Calls cleanQueueData on this class's own GraphControl instance; the reading properties
        /// keep their values until ResetValues.
        /// </summary>
        public void NewTest()
        {
            Graph.cleanQueueData();
        }

        #endregion

        #region Comands

        public void EscorvaDaBomba(string[] data)
        {
            // The order of this array sets the order of form updates when one line carries several
            // addresses.
            var variaveis = new string[] { "AD39:", "AD40:", "AD6:" };

            foreach (string dado in data)
            {
                // Only empty strings are skipped; a null entry reaches dado.ToLower() below and
                // throws.
                if (dado == "")
                    continue;


                foreach (string variavel in variaveis)
                {

                    // Case-insensitive substring test. The trailing colon keeps "AD6:" from
                    // matching "AD61:", because in "ad61:" the characters after "ad6" are "1:",
                    // not ":".
                    if (!dado.ToLower().Contains(variavel.ToLower()))
                        continue;

                    string valor = Meth.tratamentoTeste(dado, variavel);

                    if (!Meth.isNumber(valor))
                        continue;

                    switch (variavel)
                    {
                        case "AD6:":
                            float _pressao = Meth.SafeConversionStringToFloat(valor);
                            // Argument positions are pressure, current, rotation; each call fills
                            // one position and passes 9999 in the other two.
                            UITeste.UpdateEscorvaBomba(_pressao, 9999, 9999);
                            break;
                        case "AD39:":
                            float _rotacao = Meth.SafeConversionStringToFloat(valor);
                            UITeste.UpdateEscorvaBomba(9999, 9999, _rotacao);
                            break;
                        case "AD40:":
                            float _current = Meth.SafeConversionStringToFloat(valor);
                            UITeste.UpdateEscorvaBomba(9999, _current, 9999);
                            break;
                    }

                    // Runs for every address that passed isNumber, whether or not the switch above
                    // handled it.
                    AddValueTest(variavel, valor, "A");
                }

            }

        }
        /// <summary>
        /// Same flow as EscorvaDaBomba, with each reading sent to UpdateBomba.
        /// </summary>
        public void Desempenho(string[] data)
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
                            UITeste.UpdateBomba(_pressao, 9999, 9999);
                            break;
                        case "AD39:":
                            float _rotacao = Meth.SafeConversionStringToFloat(valor);
                            UITeste.UpdateBomba(9999, 9999, _rotacao);
                            break;
                        case "AD40:":
                            float _current = Meth.SafeConversionStringToFloat(valor);
                            UITeste.UpdateBomba(9999, _current, 9999);
                            break;
                    }

                    AddValueTest(variavel, valor, "A");
                }

            }

        }

        /// <summary>
        /// Watches eight addresses, but only AD6:, AD40: and AD27: reach UpdateDosagem. AD27: fills
        /// the third position that the other methods use for AD39:. AddValueTest then stores AD6:,
        /// AD39: and AD40: and ignores the rest.
        /// </summary>
        public void DosagemAlta(string[] data)
        {
            var variaveis = new string[] { "AD39:", "AD40:", "AD6:", "AD47:", "AD48:", "AD55:", "AD49:", "AD27:" };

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
                            UITeste.UpdateDosagem(_pressao, 9999, 9999);
                            break;

                        case "AD40:":
                            float _current = Meth.SafeConversionStringToFloat(valor);
                            UITeste.UpdateDosagem(9999, _current, 9999);
                            break;
                        case "AD27:":
                            float _rotacao = Meth.SafeConversionStringToFloat(valor);
                            UITeste.UpdateDosagem(9999, 9999, _rotacao);
                            break;
                    }

                    AddValueTest(variavel, valor, "A");
                }

            }

        }


        /// <summary>
        /// Only AD40: readings produce a call, to UpdateInjetor in the middle position. This method
        /// does not call AddValueTest, so the reading properties keep their values.
        /// </summary>
        public void Injetor(string[] data)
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
                      
                        case "AD40:":
                            float _current = Meth.SafeConversionStringToFloat(valor);
                            UITeste.UpdateInjetor(9999, _current, 9999);
                            break;
                       
                    }
                }

            }

        }

        public void Identificacao(string[] data) { }
        public void SensoresLeitura(string[] data) { }
        public void EscorvaDoSistema(string[] data) { }
        public void FalhasLeitura(string[] data) { }
        public void FalhasApagar(object sender, EventArgs e) { }
        public void Bomba(string[] data) { }
        public void Purga(string[] data) { }
        public void Valv4x2(string[] data) { }
        public void ValvAr(string[] data) { }
        public void VariacaoPressao(string[] data) { }
        public void CircuitoDoAr(string[] data) { }
        public void DosagemBaixa(string[] data) { }
        public void Drenagem(string[] data) { }
        #endregion
    }
}
