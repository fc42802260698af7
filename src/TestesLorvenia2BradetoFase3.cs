/*
 * Each public step handler takes the controller's text lines for one test step. It scans every
 * non-empty line for each address it handles, matching by case-insensitive substring. It pulls out
 * the value after the address with a MathData helper and forwards numeric values to the matching
 * form update, with 9999 in every other slot. Most handlers also pass the value to AddValueTest,
 * which keeps the shared pressure, speed, current and final-pressure fields current between steps.
 * Fault lines take a separate path: they are decoded into a six-digit hex code, an active/passive
 * status and a description from a JSON table chosen by the Language setting and loaded on the
 * first Falhas call.
 */
using System;
using Newtonsoft.Json.Linq;

namespace PumpConection {
    /// <summary>
    /// Turns the pump controller's address-tagged lines for each test step into values for
    /// FormBradetoFase3. It keeps the last pressure, speed, current and final-pressure readings
    /// and translates fault records through a per-language JSON table. UITeste must be assigned
    /// before any step handler runs, because every handler calls it without a null check.
    /// </summary>
    class TestesLorvenia2BradetoFase3 {
        #region Objects
        /// <summary>
        /// Shared helper that every handler uses to cut the value out of a tagged line, test it for
        /// being numeric and convert it to float.
        /// </summary>
        MathData Meth = new MathData();
        /// <summary>
        /// Touched only by NewTest, which empties its queued data.
        /// </summary>
        GraphControl Graph = new GraphControl();
        private FormBradetoFase3 _uITeste = null;
        /// <summary>
        /// Stays null until the first Falhas call and is kept after that, so a later change to the
        /// Language setting does not reload the fault table for this instance.
        /// </summary>
        private Newtonsoft.Json.Linq.JObject FailsJSON = null;
        #endregion

        #region Properties
        /// <summary>
        /// Target form for every handler's updates; a null value here makes the first handler that
        /// reaches an update call throw NullReferenceException.
        /// </summary>
        public FormBradetoFase3 UITeste {
            get => _uITeste;
            set => _uITeste = value;
        }
        /// <summary>
        /// Last pressure value stored by AddValueTest from an "AD6:" line.
        /// </summary>
        private float _PressaoARLA = 0;
        public float PressaoARLA {
            get => _PressaoARLA;
            set => _PressaoARLA = value;
        }
        /// <summary>
        /// Last speed value stored by AddValueTest from an "AD39:" line.
        /// </summary>
        private float _Rotacao = 0;
        public float Rotacao {
            get => _Rotacao;
            set => _Rotacao = value;
        }
        /// <summary>
        /// Last current value stored by AddValueTest from an "AD40:" line.
        /// </summary>
        private float _Corrente = 0;
        public float Corrente {
            get => _Corrente;
            set => _Corrente = value;
        }
        /// <summary>
        /// Last value stored by AddValueTest from an "AD61:" line, which only Desempenho and
        /// CheckCircAcionamento can deliver.
        /// </summary>
        private float _FinPress = 0;
        public float FinPress {
            get => _FinPress;
            set => _FinPress = value;
        }
        /// <summary>
        /// No address in AddValueTest maps here, so this value changes only through its setter,
        /// including the zeroing in ResetValues.
        /// </summary>
        private float _pressDif = 0;
        public float PressDif {
            get => _pressDif;
            set => _pressDif = value;
        }
        #endregion
        /// <summary>
        /// Zeroes all five stored readings; NewTest does not call this, so callers must reset
        /// values and graph data separately.
        /// </summary>
        public void ResetValues() {
            this.PressaoARLA = 0;
            this.Rotacao = 0;
            this.Corrente = 0;
            this.FinPress = 0;
            this.PressDif = 0;
        }

        #region Tests Reset
        /// <summary>
        /// Converts the text with SafeConversionStringToFloat and stores it in the field for the
        /// address. For example, ("AD39:", "1500") sets Rotacao to 1500. Addresses with no case
        /// here, such as "AD60:" or "AD47:", are converted and then discarded.
        /// </summary>
        private void AddValueTest(string Address, string Value, string AditionalParameter = "A") {
            float value = Meth.SafeConversionStringToFloat(Value);
            // The match is exact and includes the colon, so callers must pass the same strings
            // they list in their AdressCommands arrays.
            switch (Address) {
                case "AD6:":
                this.PressaoARLA = value;
                    break;
                case "AD39:":
                this.Rotacao = value;
                    break;
                case "AD40:":
                this.Corrente = value;
                    break;
                case "AD61:":
                this.FinPress = value;
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Reset Labels
        public void ResetLabels() {
            
        }
        /// <summary>
        /// Clears only the graph's queued data; the stored readings keep their values until
        /// ResetValues runs.
        /// </summary>
        public void NewTest() {
            Graph.cleanQueueData();
        }
        public void resetLabels() {

        }
        #endregion
        #region Tests Functions

        #region Identificacao
        /// <summary>
        /// Expects exactly seven fields in a fixed order. The first field still carries the
        /// "[AD94:" prefix and the last one the closing "]", and both are stripped before display.
        /// For example, "[AD94:12345" becomes "12345". The five middle fields go to the form
        /// unchanged.
        /// </summary>
        public void Identificacao(string[] data) {
            // Any other field count is dropped without an update, so a partly received
            // identification leaves the form's previous values in place.
            if(data.Length != 7) {
                return;
            }
            string ECUnumber = data[0].Replace("[AD94:", "");
            string Ecuaso = data[6].Replace("]", "");

            UITeste.UpdateIdentificacao("ECUNumber",ECUnumber);
            UITeste.UpdateIdentificacao("ECUsoftware", data[1]);
            UITeste.UpdateIdentificacao("Systemsupplier", data[2]);
            UITeste.UpdateIdentificacao("HWproductiondate", data[3]);
            UITeste.UpdateIdentificacao("HWserialnumber", data[4]);
            UITeste.UpdateIdentificacao("VIN", data[5]);
            UITeste.UpdateIdentificacao("HWassynumber", Ecuaso);
        }
        #endregion

        #region Falhas
        /// <summary>
        /// Decodes the resource as UTF-8 and turns "&lt;BR&gt;" markers into the platform newline
        /// before parsing, so a description can span several lines. The cast throws if the JSON's
        /// top level is not an object.
        /// </summary>
        private Newtonsoft.Json.Linq.JObject DataObtained(byte[] bytes) {
            string Json = System.Text.Encoding.UTF8.GetString(bytes);

            Json = Json.Replace("<BR>", Environment.NewLine);

            var textObtained = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(Json);
            return textObtained;
        }
        /// <summary>
        /// Parses each "AD38:" fault line. The payload should hold five pipe-separated fields:
        /// three hex bytes, a numeric status and an "a-b" occurrence pair. A line that decodes
        /// fully is shown as "b#CODE#type#description#a". Any other line is passed to the form as
        /// the raw payload.
        /// </summary>
        public void Falhas(string[] data) {
            if(this.FailsJSON == null) {
                // The setting value picks one of four language tables; any value other than PTBR,
                // ES, FR or EN falls back to the PTBR table.
                string idioma = (string)Properties.Settings.Default["Language"];

                if (idioma == "PTBR")
                {
                    FailsJSON = DataObtained(Properties.Resources.LorveNiaBradetoFase3_PTBR);
                }
                else if (idioma == "ES")
                {
                    FailsJSON = DataObtained(Properties.Resources.LorveNiaBradetoFase3_ES);
                }
                else if (idioma == "FR")
                {
                    FailsJSON = DataObtained(Properties.Resources.LorveNiaBradetoFase3_FR);
                }
                else if (idioma == "EN")
                {
                    FailsJSON = DataObtained(Properties.Resources.LorveNiaBradetoFase3_EN);
                }
                else
                    FailsJSON = DataObtained(Properties.Resources.LorveNiaBradetoFase3_PTBR);

            }
                // Only fault lines are handled here, and the one-entry array keeps the same
                // scan-and-dispatch shape as the other handlers.
                string[] AdressCommands = new string[]{
                "AD38:"
            };
            foreach (string line in data) {
                // Unlike the other handlers, this one skips whitespace-only lines as well as empty
                // ones.
                if (string.IsNullOrWhiteSpace(line)) {
                    continue;
                }
                foreach (string AddressParam in AdressCommands) {
                    if (!line.ToLower().Contains(AddressParam.ToLower())) {
                        continue;
                    }
                    // Same extraction helper as the numeric handlers, but the result is treated as
                    // a pipe-delimited record.
                    string valueFailed = Meth.tratamentoTeste(line, AddressParam);
                    // Collapses doubled separators so an empty field does not shift the split. The
                    // replacement makes one pass, so "|||" still becomes "||".
                    valueFailed = valueFailed.Replace("||", "|");
                    string[] arrayFail = valueFailed.Split('|');
                    // The raw payload is the fallback display whenever the field count, hex parse
                    // or occurrence format does not fit.
                    string valReturn = valueFailed;
                    if (arrayFail.Length == 5) {
                        string valHexa = "";
                        bool convert = true;
                        try {
                            // The three bytes form one 24-bit code. For example, "1A", "2B", "3C"
                            // give 0x1A*65536 + 0x2B*256 + 0x3C = 0x1A2B3C, printed with "X6" as
                            // "1A2B3C", which is also the lookup key in the JSON table.
                            Int32 a = Convert.ToInt32(arrayFail[0], 16) * 65536;
                            Int32 b = Convert.ToInt32(arrayFail[1], 16) * 256;
                            Int32 c = Convert.ToInt32(arrayFail[2], 16);

                            valHexa = (a + b + c).ToString("X6");
                        }
                        catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex is OverflowException) {
                            convert = false;
                        }
                        // Passivo is the default when the status field is not an integer. When it
                        // parses, bit 6 (value 64) picks the term. For example, 72 (64 + 8) gives
                        // Ativa and 8 gives Passiva.
                        string type = Traducao.Termos.Passivo();
                        int numberType = 0;
                        if (int.TryParse(arrayFail[3], out numberType)) {
                            var bit = new System.Collections.BitArray(new int[] { numberType });
                            type = bit[6] ? Traducao.Termos.Ativa() : Traducao.Termos.Passiva();
                        }
                        // Spaces are removed before splitting on '-', so "3 - 5" becomes "3" and
                        // "5". Any count other than two parts keeps the raw payload.
                        string[] occurences = arrayFail[4].Replace(" ", "").Split('-');
                        string occ1 = occurences.Length == 2 ? occurences[0] : "";

                        // The JObject indexer returns null for a missing key, and that case shows
                        // the NaoRegistrado term instead of a description.
                        Newtonsoft.Json.Linq.JToken DescriptionFailed = FailsJSON[valHexa];
                        string desc = DescriptionFailed == null ? Traducao.Termos.NaoRegistrado() : DescriptionFailed.Value<string>();

                        // All three checks must pass for the formatted line to replace the raw
                        // one. With occurrences "3-5" and code 1A2B3C, the result starts
                        // "5#1A2B3C#" and ends "#3".
                        if (occurences.Length == 2 && type != null && convert) valReturn = occurences[1] + "#" + valHexa + "#" + type + "#" + desc + "#" + occ1;
                    }

                    // Every "AD38:" line produces exactly one UpdateFalhas call, whether it
                    // decoded or not.
                    switch (AddressParam) {
                        case "AD38:":
                            UITeste.UpdateFalhas(valReturn);
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        #endregion

        #region Escorva Bomba
        /// <summary>
        /// Sends pressure ("AD6:") to the first update slot, current ("AD40:") to the second and
        /// speed ("AD39:") to the third, with the fourth slot always 9999. Each numeric value also
        /// updates the stored reading through AddValueTest.
        /// </summary>
        public void EscorvaDaBomba(string[] data) {
            string[] AdressCommands = new string[]{
                "AD39:",
                "AD40:",
                "AD6:"
            };
            foreach (string line in data) {
                // Only an exactly empty string is skipped here; whitespace-only lines go on to the
                // address check and fail it.
                if (line == "") {
                    continue;
                }
                foreach (string AddressParam in AdressCommands) {
                    if (!line.ToLower().Contains(AddressParam.ToLower())) {
                        continue;
                    }
                    string value = Meth.tratamentoTeste(line, AddressParam);
                    // A payload that is not numeric produces neither a form update nor a stored
                    // reading.
                    if (!Meth.isNumber(value)) {
                        continue;
                    }
                    switch (AddressParam) {
                        case "AD6:":
                            UITeste.UpdateEscorvaBomba(Meth.SafeConversionStringToFloat(value), 9999, 9999, 9999);
                            break;
                        case "AD39:":
                            UITeste.UpdateEscorvaBomba(9999, 9999, Meth.SafeConversionStringToFloat(value), 9999);
                            break;
                        case "AD40:":
                            UITeste.UpdateEscorvaBomba(9999, Meth.SafeConversionStringToFloat(value), 9999, 9999);
                            break;
                        default:
                            break;
                    }
                    AddValueTest(AddressParam, value);
                }
            }
        }
        #endregion

        #region Desempenho
        /// <summary>
        /// Uses the same slot mapping as EscorvaDaBomba. "AD60:", "AD61:" and "AD11:" reach no form
        /// update, but an "AD61:" value still sets FinPress through AddValueTest.
        /// </summary>
        public void Desempenho(string[] data) {
            string[] AdressCommands = new string[]{
                "AD39:",
                "AD40:",
                "AD6:",
                "AD60:",
                "AD61:",
                "AD11:"
            };
            foreach (string line in data) {
                if (line == "") {
                    continue;
                }
                foreach (string AddressParam in AdressCommands) {
                    if (!line.ToLower().Contains(AddressParam.ToLower())) {
                        continue;
                    }
                    string value = Meth.tratamentoTeste(line, AddressParam);
                    if (!Meth.isNumber(value)) {
                        continue;
                    }
                    switch (AddressParam) {
                        case "AD6:":
                            UITeste.UpdateDesempenho(Meth.SafeConversionStringToFloat(value), 9999, 9999, 9999);
                            break;
                        case "AD39:":
                            UITeste.UpdateDesempenho(9999, 9999, Meth.SafeConversionStringToFloat(value), 9999);
                            break;
                        case "AD40:":
                            UITeste.UpdateDesempenho(9999, Meth.SafeConversionStringToFloat(value), 9999, 9999);
                            break;
                        default:
                            break;
                    }
                    AddValueTest(AddressParam, value);
                }
            }
        }
        #endregion

        #region Sensores de Leitura
        /// <summary>
        /// Uses dadosTratadosPipe rather than tratamentoTeste for extraction and never calls
        /// AddValueTest, so sensor reads leave the stored readings unchanged. Each of the ten
        /// addresses owns one of the ten update slots; the switch below gives the mapping.
        /// </summary>
        public void SensoresLeitura(string[] data) {
            string[] AdressCommands = new string[]{
                "AD6:",
                "AD10:",
                "AD11:",
                "AD39:",
                "AD94:",
                "AD95:",
                "AD96:",
                "AD97:",
                "AD98:",
                "AD99:"
            };
            foreach (string line in data) {
                if (line == "") {
                    continue;
                }
                foreach (string AddressParam in AdressCommands) {
                    if (!line.ToLower().Contains(AddressParam.ToLower())) {
                        continue;
                    }
                    string value = Meth.dadosTratadosPipe(line, AddressParam);
                    if (!Meth.isNumber(value)) {
                        continue;
                    }


                    switch (AddressParam) {
                        case "AD6:":
                            UITeste.UpdateSensores(9999, 9999, 9999, 9999, 9999, 9999, Meth.SafeConversionStringToFloat(value), 9999, 9999, 9999);
                            break;
                        case "AD10:":
                            UITeste.UpdateSensores(9999, 9999, 9999, Meth.SafeConversionStringToFloat(value), 9999, 9999, 9999, 9999, 9999, 9999);
                            break;
                        case "AD11:":
                            UITeste.UpdateSensores(9999, 9999, 9999, 9999, Meth.SafeConversionStringToFloat(value), 9999, 9999, 9999, 9999, 9999);
                            break;
                        case "AD39:":
                            UITeste.UpdateSensores(9999, 9999, 9999, 9999, 9999, 9999, 9999, Meth.SafeConversionStringToFloat(value), 9999, 9999);
                            break;
                        case "AD94:":
                            UITeste.UpdateSensores(9999, 9999, 9999, 9999, 9999, 9999, 9999, 9999, 9999, Meth.SafeConversionStringToFloat(value));
                            break;
                        case "AD95:":
                            UITeste.UpdateSensores(9999, 9999, 9999, 9999, 9999, 9999, 9999, 9999, Meth.SafeConversionStringToFloat(value), 9999);
                            break;
                        case "AD96:":
                            UITeste.UpdateSensores(Meth.SafeConversionStringToFloat(value), 9999, 9999, 9999, 9999, 9999, 9999, 9999, 9999, 9999);
                            break;
                        case "AD97:":
                            UITeste.UpdateSensores(9999, 9999, Meth.SafeConversionStringToFloat(value), 9999, 9999, 9999, 9999, 9999, 9999, 9999);
                            break;
                        case "AD98:":
                            UITeste.UpdateSensores(9999, Meth.SafeConversionStringToFloat(value), 9999, 9999, 9999, 9999, 9999, 9999, 9999, 9999);
                            break;
                        case "AD99:":
                            UITeste.UpdateSensores(9999, 9999, 9999, 9999, 9999, Meth.SafeConversionStringToFloat(value), 9999, 9999, 9999, 9999);
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        #endregion

        #region CheckCircAcionamento
        /// <summary>
        /// Follows the same rules as Desempenho: pressure, current and speed go to the first three
        /// slots, and an "AD61:" value reaches only FinPress.
        /// </summary>
        public void CheckCircAcionamento(string[] data) {
            string[] AdressCommands = new string[]{
                "AD39:",
                "AD40:",
                "AD6:",
                "AD60:",
                "AD61:",
                "AD11:",
            };
            foreach (string line in data) {
                if (line == "") {
                    continue;
                }
                foreach (string AddressParam in AdressCommands) {
                    if (!line.ToLower().Contains(AddressParam.ToLower())) {
                        continue;
                    }
                    string value = Meth.tratamentoTeste(line, AddressParam);
                    if (!Meth.isNumber(value)) {
                        continue;
                    }
                    switch (AddressParam) {
                        case "AD6:":
                            UITeste.UpdateCheckCircAcionamento(Meth.SafeConversionStringToFloat(value), 9999, 9999, 9999);
                            break;
                        case "AD39:":
                            UITeste.UpdateCheckCircAcionamento(9999, 9999, Meth.SafeConversionStringToFloat(value), 9999);
                            break;
                        case "AD40:":
                            UITeste.UpdateCheckCircAcionamento(9999, Meth.SafeConversionStringToFloat(value), 9999, 9999);
                            break;
                        default:
                            break;
                    }
                    AddValueTest(AddressParam, value);
                }
            }
        }
        #endregion

        #region Injetor
        /// <summary>
        /// Handles current only: "AD40:" goes to the middle of three slots and also refreshes
        /// Corrente.
        /// </summary>
        public void Injetor(string[] data) {
            string[] AdressCommands = new string[]{
                "AD40:",
            };
            foreach (string line in data) {
                if (line == "") {
                    continue;
                }
                foreach (string AddressParam in AdressCommands) {
                    if (!line.ToLower().Contains(AddressParam.ToLower())) {
                        continue;
                    }
                    string value = Meth.tratamentoTeste(line, AddressParam);
                    if (!Meth.isNumber(value)) {
                        continue;
                    }
                    switch (AddressParam) {
                        case "AD40:":
                            UITeste.UpdateInjetor(9999, Meth.SafeConversionStringToFloat(value), 9999);
                            break;
                        default:
                            break;
                    }
                    AddValueTest(AddressParam, value);
                }
            }
        }
        #endregion

        #region DosagemBaixa
        /// <summary>
        /// Besides the numeric readings, this handler raises the form's dosing flag (last argument
        /// true) in two cases. One is the text "DOSAGEM ON" on an "AD11:" line. The other is an
        /// "AD6:" pressure above 9. "AD47:" through "AD60:" values pass the numeric check but reach
        /// neither the form nor a stored field.
        /// </summary>
        public void DosagemBaixa(string[] data) {
            string[] AdressCommands = new string[]{
                "AD39:",
                "AD40:",
                "AD6:",
                "AD47:",
                "AD48:",
                "AD55:",
                "AD49:",
                "AD60:",
                "AD61:",
                "AD11:",
            };
            foreach (string line in data) {
                if (line == "") {
                    continue;
                }
                foreach (string AddressParam in AdressCommands) {
                    if (!line.ToLower().Contains(AddressParam.ToLower())) {
                        continue;
                    }
                    string value = Meth.tratamentoTeste(line, AddressParam);
                    // Checked before the numeric test because this text would fail it. The
                    // comparison is case-sensitive and exact, so "dosagem on" falls through and is
                    // then dropped.
                    if (AddressParam == "AD11:" && value == "DOSAGEM ON") {
                        UITeste.UpdateVariacaoPressao(9999, 9999, 9999, 9999, 9999, 9999, true);
                        continue;
                    }

                    if (!Meth.isNumber(value)) {
                        continue;
                    }
                    switch (AddressParam) {
                        case "AD6:":
                            var a = Meth.SafeConversionStringToFloat(value);
                            // The flag call goes out before the pressure value. For example, 9.5
                            // sends the flag and then the value, while 9 sends only the value.
                            if (a > 9) {
                                UITeste.UpdateVariacaoPressao(9999, 9999, 9999, 9999, 9999, 9999, true);
                            }
                            // This call passes false as the last argument, so a pressure update
                            // never raises the flag itself.
                            UITeste.UpdateVariacaoPressao(Meth.SafeConversionStringToFloat(value), 9999, 9999, 9999, 9999, 9999, false);
                            break;
                        case "AD39:":
                            UITeste.UpdateVariacaoPressao(9999, 9999, Meth.SafeConversionStringToFloat(value), 9999, 9999, 9999, false);
                            break;
                        case "AD40:":
                            UITeste.UpdateVariacaoPressao(9999, Meth.SafeConversionStringToFloat(value), 9999, 9999, 9999, 9999, false);
                            break;
                        case "AD11:":
                            // A numeric "AD11:" value fills the sixth slot, unlike "DOSAGEM ON",
                            // which only raises the flag.
                            UITeste.UpdateVariacaoPressao(9999, 9999, 9999, 9999, 9999, Meth.SafeConversionStringToFloat(value), false);
                            break;
                        default:
                            break;
                    }
                    AddValueTest(AddressParam, value);
                }
            }
        }
        #endregion

        #region ValvulaPRV
        /// <summary>
        /// Same three-slot mapping and AddValueTest storage as EscorvaDaBomba, sent to the PRV
        /// valve view.
        /// </summary>
        public void ValvulaPRV(string[] data) {
            string[] AdressCommands = new string[]{
                "AD39:",
                "AD40:",
                "AD6:",
            };
            foreach (string line in data) {
                if (line == "") {
                    continue;
                }
                foreach (string AddressParam in AdressCommands) {
                    if (!line.ToLower().Contains(AddressParam.ToLower())) {
                        continue;
                    }
                    string value = Meth.tratamentoTeste(line, AddressParam);
                    if (!Meth.isNumber(value)) {
                        continue;
                    }
                    switch (AddressParam) {
                        case "AD6:":
                            UITeste.UpdateValvulaPRV(Meth.SafeConversionStringToFloat(value), 9999, 9999, 9999);
                            break;
                        case "AD39:":
                            UITeste.UpdateValvulaPRV(9999, 9999, Meth.SafeConversionStringToFloat(value), 9999);
                            break;
                        case "AD40:":
                            UITeste.UpdateValvulaPRV(9999, Meth.SafeConversionStringToFloat(value), 9999, 9999);
                            break;
                        default:
                            break;
                    }
                    AddValueTest(AddressParam, value);
                }
            }
        }
        #endregion

        #region Circuito do Ar
        public void CircuitoDoAr(string[] data) {
            string[] AdressCommands = new string[]{
                "AD40:",
                "AD47:",
                "AD48:",
                "AD49:",
            };
            foreach (string line in data) {
                if (line == "") {
                    continue;
                }
                foreach (string AddressParam in AdressCommands) {
                    if (!line.ToLower().Contains(AddressParam.ToLower())) {
                        continue;
                    }
                    string value = Meth.tratamentoTeste(line, AddressParam);
                    if (!Meth.isNumber(value)) {
                        continue;
                    }
                }
            }
        }
        #endregion

        #region DosagemAlta
        /// <summary>
        /// Uses the same mapping as ValvulaPRV, sent through UpdateDosagem. There is no "DOSAGEM
        /// ON" check, so that text on an "AD11:" line fails the numeric test and is dropped, and
        /// the remaining listed addresses reach no form slot.
        /// </summary>
        public void DosagemAlta(string[] data) {
            string[] AdressCommands = new string[]{
                "AD39:",
                "AD40:",
                "AD6:",
                "AD47:",
                "AD48:",
                "AD55:",
                "AD49:",
                "AD11:",
            };
            foreach (string line in data) {
                if (line == "") {
                    continue;
                }
                foreach (string AddressParam in AdressCommands) {
                    if (!line.ToLower().Contains(AddressParam.ToLower())) {
                        continue;
                    }
                    string value = Meth.tratamentoTeste(line, AddressParam);
                    if (!Meth.isNumber(value)) {
                        continue;
                    }
                    switch (AddressParam) {
                        case "AD6:":
                            UITeste.UpdateDosagem(Meth.SafeConversionStringToFloat(value), 9999, 9999, 9999);
                            break;
                        case "AD39:":
                            UITeste.UpdateDosagem(9999, 9999, Meth.SafeConversionStringToFloat(value), 9999);
                            break;
                        case "AD40:":
                            UITeste.UpdateDosagem(9999, Meth.SafeConversionStringToFloat(value), 9999, 9999);
                            break;
                        default:
                            break;
                    }
                    AddValueTest(AddressParam, value);
                }
            }
        }
        #endregion

        #region Escorva do Sistema
        public void EscorvaDoSistema(string[] data) {
        }
        #endregion

        #region Drenagem
        public void Drenagem(string[] data) {
        }
        #endregion
        #region FalhasLeitura
        public void FalhasLeitura(string[] data) {
            string[] AdressCommands = new string[]{
                "AD38:",
            };
            foreach (string line in data) {
                if (line == "") {
                    continue;
                }
                foreach (string AddressParam in AdressCommands) {
                    if (!line.ToLower().Contains(AddressParam.ToLower())) {
                        continue;
                    }
                    string value = Meth.tratamentoTeste(line, AddressParam);
                }
            }
        }
        #endregion
        #region FalhasApagar
        public void FalhasApagar(object sender, EventArgs e) {
        }
        #endregion

        #region Bomba
        public void Bomba(string[] data) {
        }

        public void Purga(string[] data) {
            
        }
        #endregion

        #region Valv4x2
        public void Valv4x2(string[] data) {
           
        }
        #endregion
        #region ValvAr
        public void ValvAr(string[] data) {
           
        }
        #endregion
        #region VariacaoPressao
        public void VariacaoPressao(string[] data) {
            
        }
        #endregion

        #endregion
    }
}
