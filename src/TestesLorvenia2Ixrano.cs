/*
 * Turns lines of text read from the pump controller into updates for the FormBombaLorvenia2
 * screen, with one public method per test step. Each step method scans every non-empty line for
 * its own list of "ADn:" tags, matched case-insensitively as substrings, gets the response for
 * that tag from Meth.tratamentoTeste, and calls the matching UITeste update. For numeric readings
 * that call carries the value in one argument position and 9999 in every other position. Several
 * steps also pass the response to AddValueTest, which keeps the latest AD6, AD39, AD40 and AD61
 * values in the reading properties until ResetValues clears them. Falhas decodes fault lines (tag
 * AD38) into a '#'-separated record and looks up the fault text in a language-specific JSON table
 * loaded on first use.
 */
using System;
using System.Linq;
using PumpConection.Properties;
using System.Numerics;
using System.Collections;
using Newtonsoft.Json.Linq;

namespace PumpConection
{
    class TestesLorvenia2Ixrano
    {

        /// <summary>
        /// Meth provides tratamentoTeste, isNumber and SafeConversionStringToFloat, the helpers
        /// that every parsing method here calls on each matched line.
        /// </summary>
        MathData Meth = new MathData();
        /// <summary>
        /// In this class Graph is only touched by NewTest.
        /// </summary>
        GraphControl Graph = new GraphControl();
        /// <summary>
        /// Stays null until UITeste is assigned, and no method here checks it. Every step method
        /// dereferences it as soon as a line matches one of its tags, so the form must be set
        /// before any data is passed in.
        /// </summary>
        FormBombaLorvenia2 _uITeste = null;

        /// <summary>
        /// Fault descriptions keyed by the hex DTC code that Falhas builds. It is null until the
        /// first Falhas call and is then loaded once for the Language setting in effect at that
        /// moment. A later change of that setting does not reload it for this instance.
        /// </summary>
        Newtonsoft.Json.Linq.JObject FailsJSON = null;

        public FormBombaLorvenia2 UITeste
        {
            get { return _uITeste; }
            set { _uITeste = value; }
        }

        /// <summary>
        /// Latest readings, all starting at 0. AddValueTest fills _PressaoARLA from AD6, _Rotacao
        /// from AD39, _Corrente from AD40 and _FinPress from AD61. _pressDif changes only through
        /// the PressDif setter or ResetValues.
        /// </summary>
        private float _PressaoARLA = 0;
        private float _Rotacao = 0;
        private float _Corrente = 0;
        private float _FinPress = 0;
        private float _pressDif = 0;

        public float PressaoARLA
        {
            get => _PressaoARLA;
            set => _PressaoARLA = value;
        }

        public float Rotacao
        {
            get => _Rotacao;
            set => _Rotacao = value;
        }

        public float Corrente
        {
            get => _Corrente;
            set => _Corrente = value;
        }

        public float FinPress
        {
            get => _FinPress;
            set => _FinPress = value;
        }

        public float PressDif
        {
            get => _pressDif;
            set => _pressDif = value;
        }

        /// <summary>
        /// Puts all five readings back to 0 through their setters. The graph queue and the cached
        /// fault table are left as they are.
        /// </summary>
        public void ResetValues()
        {
            PressaoARLA = 0;
            Rotacao = 0;
            Corrente = 0;
            FinPress = 0;
            PressDif = 0;
        }

        /// <summary>
        /// Converts Value to float before looking at the tag, then stores it only for the four tags
        /// below; any other tag changes no field. For example, ("AD40:", "2.5") writes the
        /// converted value to _Corrente, while ("AD11:", "3") leaves every reading unchanged.
        /// </summary>
        private void AddValueTest(string Address, string Value, string AditionalParameter = "A")
        {
            float val = Meth.SafeConversionStringToFloat(Value);

            switch (Address)
            {
                case "AD6:":
                    _PressaoARLA = val;
                    break;

                case "AD39:":
                    _Rotacao = val;
                    break;

                case "AD40:":
                    _Corrente = val;
                    break;

                // Goes through the FinPress setter, which ends in the same field write the other
                // cases do directly.
                case "AD61:":
                    FinPress = val;
                    break;
            }
        }

        public void ResetLabels()
        {

        }

        /// <summary>
        /// Only clears the graph's queued data; the stored readings survive until ResetValues is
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
        /// Identification values are text, so unlike the numeric steps this method runs no isNumber
        /// check. Every response, whatever it holds, goes to UpdateIdentificacao under the fixed
        /// field name tied to its tag.
        /// </summary>
        public void Identificacao(string[] data)
        {

            // Seventeen consecutive tags, AD72 through AD88, each with one case in the switch
            // below.
            string[] Busca = new string[] { "AD72:", "AD73:", "AD74:", "AD75:", "AD76:", "AD77:", "AD78:", "AD79:", "AD80:", "AD81:", "AD82:", "AD83:", "AD84:", "AD85:", "AD86:", "AD87:", "AD88:" };

            foreach (string item in data)
            {
                // Empty entries are skipped before any lowercasing or matching.
                if (item == "")
                    continue;

                foreach (string address in Busca)
                {
                    // Both sides are lowercased, so "ad72:" in the data matches the "AD72:" tag. A
                    // line is tested against every tag, so a line holding several tags is handled
                    // once for each of them.
                    if (item.ToLower().Contains(address.ToLower()))
                    {
                        // The same response string feeds both the form and AddValueTest.
                        string response = Meth.tratamentoTeste(item, address);

                        switch (address)
                        {
                            case "AD72:":
                                UITeste.UpdateIdentificacao("ECUNumber", response);
                                break;
                            case "AD73:":
                                UITeste.UpdateIdentificacao("ECUsoftware", response);
                                break;
                            case "AD74:":
                                UITeste.UpdateIdentificacao("Systemsupplier", response);
                                break;
                            case "AD75:":
                                UITeste.UpdateIdentificacao("HWproductiondate", response);
                                break;
                            case "AD76:":
                                UITeste.UpdateIdentificacao("HWserialnumber", response);
                                break;
                            case "AD77:":
                                UITeste.UpdateIdentificacao("VIN", response);
                                break;
                            case "AD78:":
                                UITeste.UpdateIdentificacao("HWassynumber", response);
                                break;
                            case "AD79:":
                                UITeste.UpdateIdentificacao("HWversionnumber", response);
                                break;
                            case "AD80:":
                                UITeste.UpdateIdentificacao("ECUSoftPartnumber", response);
                                break;
                            case "AD81:":
                                UITeste.UpdateIdentificacao("ECUSoftPartversion", response);
                                break;
                            case "AD82:":
                                UITeste.UpdateIdentificacao("Systemname", response);
                                break;
                            case "AD83:":
                                UITeste.UpdateIdentificacao("Repairshopcode1", response);
                                break;
                            case "AD84:":
                                UITeste.UpdateIdentificacao("Programdate1", response);
                                break;
                            case "AD85:":
                                UITeste.UpdateIdentificacao("partnumbersecurityaccesskeys", response);
                                break;
                            case "AD86:":
                                UITeste.UpdateIdentificacao("DiagNumber", response);
                                break;
                            case "AD87:":
                                UITeste.UpdateIdentificacao("Bootswnumber", response);
                                break;
                            case "AD88:":
                                UITeste.UpdateIdentificacao("Bootswversion", response);
                                break;
                        }

                        // AddValueTest has no case for AD72–AD88, so no reading field changes from
                        // this call.
                        AddValueTest(address, response);
                    }
                }
            }
        }

        /// <summary>
        /// Reads an embedded fault table. The direct cast to JObject requires the top-level JSON
        /// value to be an object, and malformed text makes Json.NET throw while deserializing.
        /// </summary>
        Newtonsoft.Json.Linq.JObject DataObtained(byte[] bytes)
        {
            // The resource is UTF-8 text, decoded as a whole so every accented letter keeps its
            // form. "<BR>" markers become line breaks.
            string _data = System.Text.Encoding.UTF8.GetString(bytes);
            // The replacement runs before parsing, so markers inside JSON string values turn into
            // real line breaks in the fault descriptions.
            _data = _data.Replace("<BR>", Environment.NewLine);

            Newtonsoft.Json.Linq.JObject _dataToRet = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(_data);

            return _dataToRet;
        }

        public void Falhas(string[] data)
        {
            // The table is loaded lazily on the first fault line; later calls reuse it.
            if (FailsJSON == null)
            {
                // The setting is read as a string. A value outside the four listed cases falls
                // back to the PTBR table, the same one the PTBR case loads.
                switch ((string)Properties.Settings.Default["Language"])
                {
                    case "PTBR":
                        FailsJSON = DataObtained(Properties.Resources.LorveNia2DTC_PTBR);
                        break;
                    case "ES":
                        FailsJSON = DataObtained(Properties.Resources.LorveNia2DTC_ES);
                        break;
                    case "FR":
                        FailsJSON = DataObtained(Properties.Resources.LorveNia2DTC_FR);
                        break;
                    case "EN":
                        FailsJSON = DataObtained(Properties.Resources.LorveNia2DTC_EN);
                        break;
                    default:
                        FailsJSON = DataObtained(Properties.Resources.LorveNia2DTC_PTBR);
                        break;
                }
            }

            // Only fault lines tagged AD38 are handled here.
            string[] Busca = new string[] { "AD38:" };

            foreach (string item in data)
            {
                if (item == "")
                    continue;

                foreach (string address in Busca)
                {
                    //Inicio da trensformação das falhas
                    //( ** | DTC_HEX_VALUE | STATUS | DTC_VALUE_FULL | ** )
                    if (item.ToLower().Contains(address.ToLower()))
                    {
                        string response = Meth.tratamentoTeste(item, address);
                        // Collapses doubled pipes so that "4||39" splits like "4|39". Replace
                        // works left to right without overlap, so "|||" becomes "||" and still
                        // leaves an empty field.
                        response = response.Replace("||", "|");
                        string[] splitDados = response.Split('|');
                        // This collapsed response is what UpdateFalhas receives whenever the split
                        // count, either number conversion or the '-' split below fails.
                        string dadosConvertidos = response;

                        //Caso apresente a quantidade certa de parametros
                        if (splitDados.Length == 4)
                        {
                            //Inicializa a variavel que recebe o valor do DTC Hexadecimal
                            string numRet_ = "";

                            //NOTA: Envia-se os valores com o MSB sendo o dado antes do pipe
                            //Exemplo: #04|39 , o #04 é o MSB, e o 39 o LSB

                            int A = 0;
                            int B = 0;
                            // Both parts are parsed as decimal integers. The non-short-circuit &
                            // still parses B when A fails, and SuccessConv is true only if both
                            // succeed.
                            bool SuccessConv = int.TryParse(splitDados[0], out A);
                            SuccessConv = SuccessConv & int.TryParse(splitDados[1], out B);

                            //Caso obtenha sucesso na conversão dos números
                            if (SuccessConv)
                            {
                                // Combines MSB and LSB into one code. For example, "4" and "39"
                                // give 4 * 256 + 39 = 1063, which formats as hex "427".
                                A = A * 256;
                                numRet_ = (A + B).ToString("X");

                                // Pads a three-digit code to four, so "427" becomes "0427" to
                                // match the table keys. One- or two-digit results, such as A = 0
                                // and B = 15 giving "F", are left unpadded.
                                if (numRet_.Length == 3)
                                    numRet_ = "0" + numRet_;

                            }

                            //realiza a conversão em Int do status do DTC
                            int numRetInt = 0;
                            // If the status is not an integer, res stays false and the status text
                            // keeps the Passivo default set below.
                            bool res = int.TryParse(splitDados[2], out numRetInt);

                            //Inicializa uma variável para o status do DTC
                            string statusDTCStr = Traducao.Termos.Passivo();


                            //Caso obtenha sucesso na conversão do inteiro
                            if (res)
                            {
                                //Transforma o parametro em um array de bits
                                BitArray response_bits = new BitArray(new int[] { numRetInt });

                                //Caso obtenha o status do DTC esteja ativo, inicializa a variável para o texto Ativo
                                if (response_bits[6])
                                {
                                    // Bit 6 is value 64, because BitArray built from an int puts
                                    // the lowest bit at index 0. For example, status 72 (0x48) has
                                    // bit 6 set and reads as active, while status 8 reads as
                                    // passive.
                                    statusDTCStr = Traducao.Termos.Ativa();
                                }
                                else
                                {
                                    // Gives the same text as the default, so a cleared bit and a
                                    // failed parse look the same on screen.
                                    statusDTCStr = Traducao.Termos.Passivo();
                                }
                            }

                            //Separa a info da falha, para remover as casas decimais
                            string[] infoFalha = splitDados[3].Replace(" ", "").Split('-');
                            // Stays empty unless the fourth field splits into exactly two pieces.
                            string mostraNumBase10 = "";
                            // Spaces are removed before splitting, so "X - Y" becomes ["X", "Y"],
                            // while text with no '-' or with two of them fails. Only when this
                            // holds and both conversions above succeed is the record rebuilt as
                            // second piece, code, status text, description and first piece, joined
                            // by '#'. A code missing from the table gets the NaoRegistrado text as
                            // its description.
                            if (infoFalha.Length == 2)
                            {
                                // The first piece ends up in the last position of the rebuilt
                                // record, and the second piece leads it.
                                mostraNumBase10 = infoFalha[0];
                            }

                            //Busca a respectiva falha no JSON
                            var classFalhas = FailsJSON[numRet_];

                            //Caso o json não retorne nenhuma falha, envia como falha desconhecida
                            string mostraDescricaoFalha = classFalhas == null ? Traducao.Termos.NaoRegistrado() : classFalhas.Value<string>();

                            //Verifica se todos os parametros são validos
                            if (infoFalha.Length == 2 && res && SuccessConv)
                                dadosConvertidos = $@"{infoFalha[1]}#{numRet_}#{statusDTCStr}#{mostraDescricaoFalha}#{mostraNumBase10}";
                        }

                        // With a single case, every line containing AD38 ends in exactly one
                        // UpdateFalhas call. Responses that do not split into four fields are sent
                        // raw, after the pipe collapse only.
                        switch (address)
                        {
                            case "AD38:":
                                

                                UITeste.UpdateFalhas(dadosConvertidos);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Numeric step. UpdateEscorvaBomba takes its readings in the order AD6, AD40, AD39, AD11,
        /// which is independent of the order of Busca.
        /// </summary>
        public void EscorvaDaBomba(string[] data)
        {
            string[] Busca = new string[] { "AD39:", "AD40:", "AD6:", "AD11:" };

            foreach (string item in data)
            {
                if (item == "")
                    continue;

                foreach (string address in Busca)
                {
                    // The trailing colon in each tag keeps "AD6:" from matching a line tagged
                    // "AD60:", since the colon must follow the 6 directly.
                    if (item.ToLower().Contains(address.ToLower()))
                    {
                        string response = Meth.tratamentoTeste(item, address);

                        // Non-numeric responses are dropped before both the form update and
                        // AddValueTest, so the stored readings only ever take numeric responses.
                        if (!Meth.isNumber(response))
                            continue;

                        switch (address)
                        {
                            case "AD6:":
                                // Each matched line fills one position with its value and 9999 in
                                // the other three, so one call carries one reading.
                                UITeste.UpdateEscorvaBomba(Meth.SafeConversionStringToFloat(response), 9999, 9999, 9999);
                                break;
                            case "AD39:":
                                UITeste.UpdateEscorvaBomba(9999, 9999, Meth.SafeConversionStringToFloat(response), 9999);
                                break;
                            case "AD40:":
                                UITeste.UpdateEscorvaBomba(9999, Meth.SafeConversionStringToFloat(response), 9999, 9999);
                                break;
                            case "AD11:":
                                UITeste.UpdateEscorvaBomba(9999, 9999, 9999, Meth.SafeConversionStringToFloat(response));
                                break;

                        }

                        // AD6, AD39 and AD40 update the stored readings; AD11 has no case there
                        // and changes nothing.
                        AddValueTest(address, response);
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as EscorvaDaBomba, with UpdateDesempenho in the order AD6, AD40, AD39,
        /// AD11. AD60 and AD61 are matched but have no case in the switch, so only AddValueTest
        /// sees them. There AD61 updates FinPress and AD60 is dropped.
        /// </summary>
        public void Desempenho(string[] data)
        {
            string[] Busca = new string[] { "AD39:", "AD40:", "AD6:", "AD60:", "AD61:", "AD11:" };

            foreach (string item in data)
            {
                if (item == "")
                    continue;

                foreach (string address in Busca)
                {
                    if (item.ToLower().Contains(address.ToLower()))
                    {
                        string response = Meth.tratamentoTeste(item, address);

                        if (!Meth.isNumber(response))
                            continue;

                        switch (address)
                        {
                            case "AD6:":
                                // One reading per call, with 9999 in the three positions this line
                                // does not carry.
                                UITeste.UpdateDesempenho(Meth.SafeConversionStringToFloat(response), 9999, 9999, 9999);
                                break;
                            case "AD39:":
                                UITeste.UpdateDesempenho(9999, 9999, Meth.SafeConversionStringToFloat(response), 9999);
                                break;
                            case "AD40:":
                                UITeste.UpdateDesempenho(9999, Meth.SafeConversionStringToFloat(response), 9999, 9999);
                                break;
                            case "AD11:":
                                UITeste.UpdateDesempenho(9999, 9999, 9999, Meth.SafeConversionStringToFloat(response));
                                break;
                        }

                        AddValueTest(address, response);
                    }
                }
            }
        }

        /// <summary>
        /// UpdateSensores takes five readings in the order AD51, AD41, AD10, AD8, AD11. This step
        /// never calls AddValueTest, so the stored readings keep their previous values.
        /// </summary>
        public void SensoresLeitura(string[] data)
        {
            string[] Busca = new string[] { "AD8:", "AD51:", "AD11:", "AD41:", "AD10:", "AD8:" };

            foreach (string item in data)
            {
                if (item == "")
                    continue;

                foreach (string address in Busca)
                {
                    if (item.ToLower().Contains(address.ToLower()))
                    {

                        string response = Meth.tratamentoTeste(item, address);

                        // A non-numeric response sends nothing to the form for that tag.
                        if (!Meth.isNumber(response))
                            continue;

                        switch (address)
                        {
                            case "AD10:":
                                UITeste.UpdateSensores(9999, 9999, Meth.SafeConversionStringToFloat(response), 9999, 9999);
                                break;
                            case "AD11:":
                                UITeste.UpdateSensores(9999, 9999, 9999, 9999, Meth.SafeConversionStringToFloat(response));
                                break;
                            case "AD51:":
                                UITeste.UpdateSensores(Meth.SafeConversionStringToFloat(response), 9999, 9999, 9999, 9999);
                                break;
                            case "AD41:":
                                UITeste.UpdateSensores(9999, Meth.SafeConversionStringToFloat(response), 9999, 9999, 9999);
                                break;
                            case "AD8:":
                                UITeste.UpdateSensores(9999, 9999, 9999, Meth.SafeConversionStringToFloat(response), 9999);
                                break;

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same tags and argument order as Desempenho, sent to UpdateCheckCircAcionamento. AD60
        /// reaches no form update, and AD61 only updates FinPress through AddValueTest.
        /// </summary>
        public void CheckCircAcionamento(string[] data)
        {
            
            string[] Busca = new string[] { "AD39:", "AD40:", "AD6:", "AD60:", "AD61:", "AD11:" };

            foreach (string item in data)
            {
                if (item == "")
                    continue;

                foreach (string address in Busca)
                {
                    if (item.ToLower().Contains(address.ToLower()))
                    {
                        string response = Meth.tratamentoTeste(item, address);

                        if (!Meth.isNumber(response))
                            continue;

                        switch (address)
                        {
                            case "AD6:":
                                UITeste.UpdateCheckCircAcionamento(Meth.SafeConversionStringToFloat(response), 9999, 9999, 9999);
                                break;
                            case "AD39:":
                                UITeste.UpdateCheckCircAcionamento(9999, 9999, Meth.SafeConversionStringToFloat(response), 9999);
                                break;
                            case "AD40:":
                                UITeste.UpdateCheckCircAcionamento(9999, Meth.SafeConversionStringToFloat(response), 9999, 9999);
                                break;
                            case "AD11:":
                                UITeste.UpdateCheckCircAcionamento(9999, 9999, 9999, Meth.SafeConversionStringToFloat(response));
                                break;

                        }

                        AddValueTest(address, response);
                    }
                }
            }
        }

        /// <summary>
        /// Only AD40 is read. It goes into the middle of UpdateInjetor's three positions and is
        /// also stored as Corrente.
        /// </summary>
        public void Injetor(string[] data)
        {
            string[] Busca = new string[] { "AD40:" };

            foreach (string item in data)
            {
                if (item == "")
                    continue;

                foreach (string address in Busca)
                {
                    if (item.ToLower().Contains(address.ToLower()))
                    {
                        string response = Meth.tratamentoTeste(item, address);

                        if (!Meth.isNumber(response))
                            continue;

                        switch (address)
                        {
                            case "AD40:":
                                UITeste.UpdateInjetor(9999, Meth.SafeConversionStringToFloat(response), 9999);
                                break;
                        }

                        AddValueTest(address, response);
                    }
                }
            }
        }

        /// <summary>
        /// Besides numeric readings, this step reacts to a text status on AD11.
        /// UpdateVariacaoPressao takes AD6, AD40, AD39, AD60, AD61, AD11 in that order, followed by
        /// a flag.
        /// </summary>
        public void DosagemBaixa(string[] data)
        {
            string[] Busca = new string[] { "AD39:", "AD40:", "AD6:", "AD47:", "AD48:", "AD55:", "AD49:", "AD60:", "AD61:", "AD11:" };

            foreach (string item in data)
            {
                if (item == "")
                    continue;

                foreach (string address in Busca)
                {
                    if (item.ToLower().Contains(address.ToLower()))
                    {
                        string response = Meth.tratamentoTeste(item, address);

                        // The comparison is exact and case-sensitive. A "DOSAGEM ON" response
                        // sends all six readings as 9999 with the flag true, and continue skips
                        // the numeric check and AddValueTest for it.
                        if (address == "AD11:" && response == "DOSAGEM ON")
                        {
                            UITeste.UpdateVariacaoPressao(9999, 9999, 9999, 9999, 9999, 9999, true);
                            continue;
                        }

                        // AD47, AD48, AD55 and AD49 are matched but have no case below. A numeric
                        // value for them only reaches AddValueTest, which ignores those tags.
                        if (!Meth.isNumber(response))
                            continue;

                        switch (address)
                        {
                            case "AD6:":
                                // Every numeric update passes false for the flag; only the text
                                // status above passes true.
                                UITeste.UpdateVariacaoPressao(Meth.SafeConversionStringToFloat(response), 9999, 9999, 9999, 9999, 9999, false);
                                break;
                            case "AD39:":
                                UITeste.UpdateVariacaoPressao(9999, 9999, Meth.SafeConversionStringToFloat(response), 9999, 9999, 9999, false);
                                break;
                            case "AD40:":
                                UITeste.UpdateVariacaoPressao(9999, Meth.SafeConversionStringToFloat(response), 9999, 9999, 9999, 9999, false);
                                break;
                            case "AD60:":
                                UITeste.UpdateVariacaoPressao(9999, 9999, 9999, Meth.SafeConversionStringToFloat(response), 9999, 9999, false);
                                break;
                            case "AD61:":
                                UITeste.UpdateVariacaoPressao(9999, 9999, 9999, 9999, Meth.SafeConversionStringToFloat(response), 9999, false);
                                break;
                            case "AD11:":
                                UITeste.UpdateVariacaoPressao(9999, 9999, 9999, 9999, 9999, Meth.SafeConversionStringToFloat(response), false);
                                break;
                        }

                        // Only AD6, AD39, AD40 and AD61 change stored readings from here.
                        AddValueTest(address, response);
                    }
                }
            }
        }

        /// <summary>
        /// Only AD40 reaches the form, in the middle of UpdateValv4x2's three positions. AD47–AD49
        /// are matched and checked but produce no call, and this step stores no readings.
        /// </summary>
        public void CircuitoDoAr(string[] data)
        {
            string[] Busca = new string[] { "AD40:", "AD47:", "AD48:", "AD49:" };

            foreach (string item in data)
            {
                if (item == "")
                    continue;

                foreach (string address in Busca)
                {
                    if (item.ToLower().Contains(address.ToLower()))
                    {
                        string response = Meth.tratamentoTeste(item, address);

                        if (!Meth.isNumber(response))
                            continue;

                        switch (address)
                        {
                            case "AD40:":
                                UITeste.UpdateValv4x2(9999, Meth.SafeConversionStringToFloat(response), 9999);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as EscorvaDaBomba, with UpdateDosagem taking AD6, AD40, AD39, AD11. AD47,
        /// AD48, AD55 and AD49 have no case and reach only AddValueTest, which ignores them.
        /// </summary>
        public void DosagemAlta(string[] data)
        {
            string[] Busca = new string[] { "AD39:", "AD40:", "AD6:", "AD47:", "AD48:", "AD55:", "AD49:", "AD11:" };

            foreach (string item in data)
            {
                if (item == "")
                    continue;

                foreach (string address in Busca)
                {
                    if (item.ToLower().Contains(address.ToLower()))
                    {
                        string response = Meth.tratamentoTeste(item, address);

                        // Non-numeric responses skip both the form and the stored readings.
                        if (!Meth.isNumber(response))
                            continue;

                        switch (address)
                        {
                            case "AD6:":
                                UITeste.UpdateDosagem(Meth.SafeConversionStringToFloat(response), 9999, 9999, 9999);
                                break;
                            case "AD39:":
                                UITeste.UpdateDosagem(9999, 9999, Meth.SafeConversionStringToFloat(response), 9999);
                                break;
                            case "AD40:":
                                UITeste.UpdateDosagem(9999, Meth.SafeConversionStringToFloat(response), 9999, 9999);
                                break;
                            case "AD11:":
                                UITeste.UpdateDosagem(9999, 9999, 9999, Meth.SafeConversionStringToFloat(response));
                                break;
                        }

                        // Updates PressaoARLA, Rotacao or Corrente for AD6, AD39 or AD40; the
                        // other tags leave every reading unchanged.
                        AddValueTest(address, response);
                    }
                }
            }
        }

        public void EscorvaDoSistema(string[] data)
        {
        }

        public void Drenagem(string[] data)
        {
        }

        public void FalhasLeitura(string[] data)
        {
            string[] Busca = new string[] { "AD38:" };

            foreach (string item in data)
            {
                if (item == "")
                    continue;

                // Only the first tag in Busca is checked, with the same case-insensitive substring
                // match used by the other steps.
                if (item.ToLower().Contains(Busca[0].ToLower()))
                {
                    string response = Meth.tratamentoTeste(item, Busca[0]);
                }
            }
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
