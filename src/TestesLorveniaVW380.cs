/*
 * Turns lines of device output into readings for a FormVW380 window. Each test method scans every
 * line for a fixed list of address tags such as "AD6:", matched case-insensitively, and pulls the
 * value out through Meth. It then calls that test's Update method on the form with the value in
 * the slot for that tag and 9999f in every other slot. Several methods also copy the value into
 * this object's reading properties through AddValueTest. Falhas instead decodes fault records
 * against a per-language JSON table that is loaded once from the resources.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PumpConection.Properties;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections;

namespace PumpConection
{
    class TestesLorveniaVW380
    {
        /// <summary>
        /// Meth does all the value extraction, number checks and string-to-float conversion in this
        /// class.
        /// </summary>
        MathData Meth = new MathData();
        /// <summary>
        /// Graph is used only by NewTest, which clears its queued data.
        /// </summary>
        GraphControl Graph = new GraphControl();
        /// <summary>
        /// Every parsing method calls into the form through UITeste, so it has to be assigned
        /// before any of them runs.
        /// </summary>
        private FormVW380 _uITeste = null;
        // variável para armazenar o JSON das falhas para evitar abrir todas as vezes.
        JObject FailsJSON = null;

        //VARIAVES PARA USAR NO SISTEMA
        //ENTRADAS
        private float _PressaoARLA = 0;

        //SAIDAS
        private float _Rotacao = 0;
        private float _Corrente = 0;
        private float _FinPress = 0;
        /// <summary>
        /// AddValueTest writes the AD6:, AD39:, AD40: and AD61: readings into the other four
        /// fields. _pressDif changes only through its property and ResetValues.
        /// </summary>
        private float _pressDif = 0;

        public FormVW380 UITeste
        {
            get { return _uITeste; }
            set { _uITeste = value; }
        }

        //SET 1
        public float PressaoARLA
        {
            get { return _PressaoARLA; }
            set { _PressaoARLA = value; }
        }

        public float Rotacao
        {
            get { return _Rotacao; }
            set { _Rotacao = value; }
        }

        public float Corrente
        {
            get { return _Corrente; }
            set { _Corrente = value; }
        }

        public float FinPress
        {
            get { return _FinPress; }
            set { _FinPress = value; }
        }
        //SET 2
        public float PressDif
        {
            get { return _pressDif; }
            set { _pressDif = value; }
        }

        /// <summary>
        /// Zeroes the five readings through their properties. The form and Graph are left as they
        /// are.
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
        /// Matches the address exactly and case-sensitively. Callers pass entries from their own
        /// tag arrays, so the spelling always matches. Tags with no case here, such as AD60: or
        /// AD47:, are dropped.
        /// </summary>
        void AddValueTest(string Address, string Value, string AditionalParameter = "A")
        {
            // The conversion runs for every address, including those the switch below ignores.
            float TestValue = Meth.SafeConversionStringToFloat(Value);

            switch (Address)
            {
                case "AD6:":
                    _PressaoARLA = TestValue;
                    break;

                case "AD39:":
                    _Rotacao = TestValue;
                    break;

                case "AD40:":
                    _Corrente = TestValue;
                    break;

                case "AD61:":
                    FinPress = TestValue;
                    break;

                default:
                    break;
            }
        }

        public void ResetLabels()
        {
        }

        public void NewTest()
        {
            // Only the graph queue is cleared here; the stored readings need a separate
            // ResetValues call.
            Graph.cleanQueueData();
        }

        public void resetLabels()
        {
        }

        /// <summary>
        /// Expects exactly seven fields, with the ECU number first and the assembly number last;
        /// any other count leaves the form untouched. Replace removes "[AD94:" and "]" wherever
        /// they occur. So ["[AD94:123", …, "456]"] yields "123" and "456", while the five middle
        /// fields pass through unchanged.
        /// </summary>
        public void Identificacao(string[] data)
        {

            if (data.Length != 7) {
            } 
            else
            {
                string ECUNumber = data[0].Replace("[AD94:", "");
                string HWNumber = data[6].Replace("]", "");

                UITeste.UpdateIdentificacao("ECUNumber", ECUNumber);
                UITeste.UpdateIdentificacao("ECUsoftware", data[1]);
                UITeste.UpdateIdentificacao("Systemsupplier", data[2]);
                UITeste.UpdateIdentificacao("HWproductiondate", data[3]);
                UITeste.UpdateIdentificacao("HWserialnumber", data[4]);
                UITeste.UpdateIdentificacao("VIN", data[5]);
                UITeste.UpdateIdentificacao("HWassynumber", HWNumber);
            }
        }

        /// <summary>
        /// The cast requires the decoded text's root to be a JSON object. Falhas then indexes that
        /// object by the six-digit fault code.
        /// </summary>
        JObject DataObtained(byte[] bytes)
        {
            // The resource is UTF-8 text, so it is decoded as a whole and every accented letter
            // keeps its form. "<BR>" markers become line breaks.
            string Check = System.Text.Encoding.UTF8.GetString(bytes);
            Check = Check.Replace("<BR>", Environment.NewLine);
            JObject o = (JObject)JsonConvert.DeserializeObject(Check);
            return o;
        }

        /// <summary>
        /// The table is chosen from the Language setting the first time this instance handles
        /// faults, and it is then kept. A later change of language therefore does not reach this
        /// instance, and any unlisted language falls back to PTBR.
        /// </summary>
        public void Falhas(string[] data)
        {
            if (FailsJSON == null)
            {
                string tempLanguage = (string)Settings.Default["Language"];
                if (tempLanguage == "PTBR")
                {
                    FailsJSON = DataObtained(Resources.LorveNiaBradetoFase3_PTBR);
                }
                else if (tempLanguage == "ES")
                {
                    FailsJSON = DataObtained(Resources.LorveNiaBradetoFase3_ES);
                }
                else if (tempLanguage == "FR")
                {
                    FailsJSON = DataObtained(Resources.LorveNiaBradetoFase3_FR);
                }
                else if (tempLanguage == "EN")
                {
                    FailsJSON = DataObtained(Resources.LorveNiaBradetoFase3_EN);
                }
                else
                {
                    FailsJSON = DataObtained(Resources.LorveNiaBradetoFase3_PTBR);
                }
            }

            // Only AD38: lines count as fault lines. Blank and whitespace-only lines are skipped
            // here, whereas the other parsers skip only empty strings.
            string[] Falhas = { "AD38:" };
            string LastAddress = "";
            foreach (string line in data)
            {
                if (string.IsNullOrWhiteSpace(line)) 
                {
                    continue;
                }
                foreach (string Address in Falhas)
                {
                    if (line.ToLower().Contains(Address.ToLower()))
                    {
                        string Value = Meth.tratamentoTeste(line, Address);
                        LastAddress = Address;
                        // Doubled separators count as one, so "1A||2B|3C|64|12-3400" splits into
                        // the same five fields as its single-pipe form.
                        Value = Value.Replace("||", "|");

                        string[] Separado = Value.Split('|');
                        // result starts as the whole value. The form gets that raw text whenever
                        // the record does not decode fully: a field count other than five, invalid
                        // hex, or a last field without exactly one dash.
                        string result = Value;
                        if (Separado.Length == 5)
                        {
                            string code = "";
                            bool IsValidHex = true;
                            string percent = "";
                            int PercentInt;
                            // The last field holds two numbers joined by a dash, with spaces
                            // ignored. "12 - 3400" becomes ["12","3400"], which gives kmH "12" and
                            // puts "3400" at the front of the result.
                            string[] rpmArr = Separado[4].Replace(" ", "").Split('-');
                            string kmH = rpmArr.Length == 2 ? rpmArr[0] : "";
                            JToken TextResponse;
                            try {
                                // The first three fields are hex bytes combined high to low into
                                // one code. For 1A, 2B, 3C: 0x1A*65536 + 0x2B*256 + 0x3C =
                                // 1715004, which formats as "1A2B3C".
                                int code1 = Convert.ToInt32(Separado[0], 16);
                                int code2 = Convert.ToInt32(Separado[1], 16);
                                int code3 = Convert.ToInt32(Separado[2], 16);

                                code1 = code1 * (256 * 256);
                                code2 = code2 * ((int)256);

                                code = (code1 + code2 + code3).ToString("X6");
                            }
                            catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex is OverflowException)
                            {
                                // A field that is not valid hex clears IsValidHex, and the raw
                                // result is then kept.
                                IsValidHex = false;
                            }

                            // Passivo stays as the wording when the fourth field is not an
                            // integer.
                            percent = Traducao.Termos.Passivo();

                            if (Int32.TryParse(Separado[3], out PercentInt)) {

                                // The fourth field is read as decimal, and bit 6 (value 64) picks
                                // Ativa when set and Passiva otherwise. So 64 or 72 give Ativa,
                                // and 8 gives Passiva.
                                BitArray b = new BitArray(new int[] { PercentInt });

                                percent = (b[6] == true) ? Traducao.Termos.Ativa() : Traducao.Termos.Passiva();
                                
                            }

                            // A code missing from the table is shown with the NaoRegistrado text
                            // instead of failing.
                            TextResponse = FailsJSON[code];
                            string CodeTranslated = TextResponse == null ? Traducao.Termos.NaoRegistrado() : TextResponse.Value<string>();

                            // A full decode of "1A|2B|3C|64|12-3400" gives "3400#1A2B3C#" + the
                            // Ativa text + "#" + the table text + "#12".
                            if (rpmArr.Length == 2 && percent != null && IsValidHex) result = (rpmArr[1] + "#" + code + "#" + percent + "#" + CodeTranslated + "#" + kmH);
                        }

                        // Each matching line makes its own UpdateFalhas call, so several fault
                        // lines produce several calls.
                        switch (Address)
                        {
                            case "AD38:":
                                UITeste.UpdateFalhas(result);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The form's four slots take AD6: first, AD40: second and AD39: third; the fourth is
        /// always 9999f here. A value that Meth.isNumber rejects skips only that tag. One line
        /// carrying two tags updates both.
        /// </summary>
        public void EscorvaDaBomba(string[] data) 
        {
            string[] strings = { "AD39:", "AD40:", "AD6:"};
            foreach (string line in data)
            {
                if (line == "")
                {
                    continue;
                }
                foreach (string Address in strings)
                {
                    if (line.ToLower().Contains(Address.ToLower()))
                    {
                        string Value = Meth.tratamentoTeste(line, Address);
                        if (!Meth.isNumber(Value))
                        {
                            continue;
                        }
                        switch (Address)
                        {

                            case "AD6:":
                                UITeste.UpdateEscorvaBomba(Meth.SafeConversionStringToFloat(Value), 9999f, 9999f, 9999f);
                                break;

                            case "AD39:":
                                UITeste.UpdateEscorvaBomba(9999f, 9999f, Meth.SafeConversionStringToFloat(Value), 9999f);
                                break;

                            case "AD40:":
                                UITeste.UpdateEscorvaBomba(9999f, Meth.SafeConversionStringToFloat(Value), 9999f, 9999f);
                                break;
                            default:
                                break;
                        }
                        
                        // Storing the reading means Rotacao, Corrente and PressaoARLA hold the
                        // last numeric values seen.
                        AddValueTest(Address, Value);
                    }
                }
            }


        }
        /// <summary>
        /// Uses the same slot order as EscorvaDaBomba. AD60:, AD61: and AD11: are matched but not
        /// sent to the form, and AD61: still reaches FinPress through AddValueTest.
        /// </summary>
        public void Desempenho(string[] data) 
        {
            string[] strings = { "AD39:", "AD40:", "AD6:", "AD60:", "AD61:", "AD11:" };
            foreach (string line in data)
            {
                if (line == "")
                {
                    continue;
                }
                foreach (string Address in strings)
                {
                    if (line.ToLower().Contains(Address.ToLower()))
                    {
                        string Value = Meth.tratamentoTeste(line, Address);
                        if (!Meth.isNumber(Value))
                        {
                            continue;
                        }
                        switch (Address)
                        {

                            case "AD6:":
                                UITeste.UpdateDesempenho(Meth.SafeConversionStringToFloat(Value), 9999f, 9999f, 9999f);
                                break;

                            case "AD39:":
                                UITeste.UpdateDesempenho(9999f, 9999f, Meth.SafeConversionStringToFloat(Value), 9999f);
                                break;

                            case "AD40:":
                                UITeste.UpdateDesempenho(9999f, Meth.SafeConversionStringToFloat(Value), 9999f, 9999f);
                                break;
                            case "AD11:":
                                break;
                            default:
                                break;
                        }
                        
                        AddValueTest(Address, Value);
                    }
                }
            }

        }

        /// <summary>
        /// Ten slots, one per tag: AD96: first, AD98: second, AD97: third, AD10: fourth, AD11:
        /// fifth, AD99: sixth, AD6: seventh, AD39: eighth, AD95: ninth and AD94: tenth. Values come
        /// from dadosTratadosPipe rather than tratamentoTeste. Nothing goes through AddValueTest,
        /// so the reading properties do not change here.
        /// </summary>
        public void SensoresLeitura(string[] data) 
        {
            string[] addrs = { "AD6:", "AD10:", "AD11:", "AD39:", "AD94:", 
                "AD95:", "AD96:", "AD97:", "AD98:", "AD99:"};

            foreach (string line in data)
            {
                if (line == "")
                {
                    continue;
                }
                foreach (string Address in addrs)
                {
                    if (line.ToLower().Contains(Address.ToLower()))
                    {
                        string Value = Meth.dadosTratadosPipe(line, Address);
                        if (!Meth.isNumber(Value))
                        {
                            continue;
                        }
                        switch (Address)
                        {

                            case "AD6:":
                                UITeste.UpdateSensores(
                                    9999f, 9999f, 9999f,
                                    9999f, 9999f, 9999f,
                                    Meth.SafeConversionStringToFloat(Value),
                                    9999f, 9999f, 9999f);
                                break;

                            case "AD10:":
                                UITeste.UpdateSensores(
                                    9999f, 9999f, 9999f,
                                    Meth.SafeConversionStringToFloat(Value), 9999f, 9999f,
                                    9999f, 9999f, 9999f, 9999f);
                                break;

                            case "AD11:":
                                UITeste.UpdateSensores(
                                    9999f, 9999f, 9999f, 9999f,
                                    Meth.SafeConversionStringToFloat(Value), 9999f, 9999f,
                                    9999f, 9999f, 9999f);
                                break;

                            case "AD39:":
                                UITeste.UpdateSensores(
                                    9999f, 9999f, 9999f, 9999f,
                                    9999f, 9999f, 9999f,
                                    Meth.SafeConversionStringToFloat(Value),
                                    9999f, 9999f);
                                break;

                            case "AD94:":
                                UITeste.UpdateSensores(
                                    9999f, 9999f, 9999f, 9999f,
                                    9999f, 9999f, 9999f,
                                    9999f, 9999f,
                                    Meth.SafeConversionStringToFloat(Value));
                                break;

                            case "AD95:":
                                UITeste.UpdateSensores(
                                    9999f, 9999f, 9999f, 9999f,
                                    9999f, 9999f, 9999f,
                                    9999f,
                                    Meth.SafeConversionStringToFloat(Value), 9999f);
                                break;
                            case "AD96:":
                                UITeste.UpdateSensores(
                                    Meth.SafeConversionStringToFloat(Value), 9999f, 9999f,
                                    9999f, 9999f, 9999f,
                                    9999f, 9999f,
                                    9999f, 9999f);
                                break;

                            case "AD97:":
                                UITeste.UpdateSensores(
                                    9999f, 9999f, Meth.SafeConversionStringToFloat(Value),
                                    9999f, 9999f, 9999f,
                                    9999f, 9999f,
                                    9999f, 9999f);
                                break;

                            case "AD98:":
                                UITeste.UpdateSensores(
                                    9999f, Meth.SafeConversionStringToFloat(Value), 9999f,
                                    9999f, 9999f, 9999f,
                                    9999f, 9999f,
                                    9999f, 9999f);
                                break;

                            case "AD99:":
                                UITeste.UpdateSensores(
                                    9999f, 9999f, 9999f,
                                    9999f, 9999f,
                                    Meth.SafeConversionStringToFloat(Value),
                                    9999f, 9999f, 9999f, 9999f);
                                break;

                            default:
                                break;


                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same tags and slot order as Desempenho. AD61: is again stored in FinPress without a form
        /// update.
        /// </summary>
        public void CheckCircAcionamento(string[] data)
        {
            string[] strings = { "AD39:", "AD40:", "AD6:", "AD60:", "AD61:", "AD11:" };
            foreach (string line in data)
            {
                if (line == "")
                {
                    continue;
                }
                foreach (string Address in strings)
                {
                    if (line.ToLower().Contains(Address.ToLower()))
                    {
                        string Value = Meth.tratamentoTeste(line, Address);
                        if (!Meth.isNumber(Value))
                        {
                            continue;
                        }
                        switch (Address)
                        {

                            case "AD6:":
                                UITeste.UpdateCheckCircAcionamento(Meth.SafeConversionStringToFloat(Value), 9999f, 9999f, 9999f);
                                break;

                            case "AD39:":
                                UITeste.UpdateCheckCircAcionamento(9999f, 9999f, Meth.SafeConversionStringToFloat(Value), 9999f);
                                break;

                            case "AD40:":
                                UITeste.UpdateCheckCircAcionamento(9999f, Meth.SafeConversionStringToFloat(Value), 9999f, 9999f);
                                break;
                            case "AD11:":
                                break;
                            default:
                                break;
                        }
                        
                        AddValueTest(Address, Value);
                    }
                }
            }

        }
        /// <summary>
        /// Only AD40: is read, and it goes in the middle of three slots; the other two stay 9999f.
        /// </summary>
        public void Injetor(string[] data) 
        {
            string[] strings = { "AD40:" };
            foreach (string line in data)
            {
                if (line == "")
                {
                    continue;
                }
                foreach (string Address in strings)
                {
                    if (line.ToLower().Contains(Address.ToLower()))
                    {
                        string Value = Meth.tratamentoTeste(line, Address);
                        if (!Meth.isNumber(Value))
                        {
                            continue;
                        }
                        switch (Address)
                        {
                            case "AD40:":
                                UITeste.UpdateInjetor(9999f, Meth.SafeConversionStringToFloat(Value), 9999f);
                                break;

                            default:
                                break;
                        }
                        
                        AddValueTest(Address, Value);
                    }
                }
            }

        }

        /// <summary>
        /// The form takes seven arguments: AD6: in slot one, AD40: in two, AD39: in three and AD11:
        /// in six, followed by a flag. Slots four and five are always 9999f here.
        /// </summary>
        public void DosagemBaixa(string[] data) 
        {
            string[] strings = { "AD39:", "AD40:", "AD6:", "AD47:", "AD48:", "AD55:", "AD49:", "AD60:", "AD61:", "AD11:" };
            foreach (string line in data)
            {
                if (line == "")
                {
                    continue;
                }
                foreach (string Address in strings)
                {
                    if (line.ToLower().Contains(Address.ToLower()))
                    {
                        string Value = Meth.tratamentoTeste(line, Address);
                        // The AD11: text "DOSAGEM ON" sends only the flag, set true, and skips
                        // both the number check and AddValueTest. The text comparison is
                        // case-sensitive, unlike the tag match, so "dosagem on" falls through to
                        // the number check.
                        if (Address == "AD11:" && Value == "DOSAGEM ON") {
                            UITeste.UpdateVariacaoPressao(9999f, 9999f, 9999f,
                                9999f, 9999f, 9999f, true);
                        } 
                        else if (!Meth.isNumber(Value))
                        {
                            continue;
                        }else
                        {
                            switch (Address)
                            {

                                case "AD6:":
                                    float ValuePressHigh = Meth.SafeConversionStringToFloat(Value);
                                    // A reading above 9 first sends a flag-only call and then the
                                    // normal call with the value and the flag false. So 9.5 makes
                                    // two calls and 9 makes one.
                                    if (ValuePressHigh > 9) {
                                        UITeste.UpdateVariacaoPressao(9999f, 9999f, 9999f,
                                        9999f, 9999f, 9999f, true);
                                    }
                                    UITeste.UpdateVariacaoPressao(Meth.SafeConversionStringToFloat(Value), 9999f, 9999f, 9999f, 9999f, 9999f, false);
                                    break;

                                case "AD39:":
                                    UITeste.UpdateVariacaoPressao(9999f, 9999f, Meth.SafeConversionStringToFloat(Value), 9999f, 9999f, 9999f, false);
                                    break;

                                case "AD40:":
                                    UITeste.UpdateVariacaoPressao(9999f, Meth.SafeConversionStringToFloat(Value), 9999f, 9999f, 9999f, 9999f, false);
                                    break;
                                // AD60:, AD61: and the AD47:, AD48:, AD49: and AD55: tags send
                                // nothing to the form. AddValueTest still stores AD61: in
                                // FinPress.
                                case "AD60:":
                                    break;
                                case "AD61:":
                                    break;
                                case "AD11:":
                                    UITeste.UpdateVariacaoPressao(9999f, 9999f, 9999f, 9999f,
                                        9999f, Meth.SafeConversionStringToFloat(Value), false);
                                    break;
                                default:
                                    break;
                            }

                            AddValueTest(Address, Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same three tags and slot order as EscorvaDaBomba, sent to UpdateValvulaPRV.
        /// </summary>
        public void ValvulaPRV(string[] data)
        {
            string[] strings = { "AD39:", "AD40:", "AD6:" };
            foreach (string line in data)
            {
                if (line == "")
                {
                    continue;
                }
                foreach (string Address in strings)
                {
                    if (line.ToLower().Contains(Address.ToLower()))
                    {
                        string Value = Meth.tratamentoTeste(line, Address);
                        if (!Meth.isNumber(Value))
                        {
                            continue;
                        }
                        switch (Address)
                        {

                            case "AD6:":
                                UITeste.UpdateValvulaPRV(Meth.SafeConversionStringToFloat(Value), 9999f, 9999f, 9999f);
                                break;

                            case "AD39:":
                                UITeste.UpdateValvulaPRV(9999f, 9999f, Meth.SafeConversionStringToFloat(Value), 9999f);
                                break;

                            case "AD40:":
                                UITeste.UpdateValvulaPRV(9999f, Meth.SafeConversionStringToFloat(Value), 9999f, 9999f);
                                break;
                            default:
                                break;
                        }
                        
                        AddValueTest(Address, Value);
                    }
                }
            }
        }

        /// <summary>
        /// Three slots here: AD6: first, AD40: second and AD39: third.
        /// </summary>
        public void TesteVacuo(string[] data)
        {
            string[] strings = { "AD39:", "AD40:", "AD6:" };
            foreach (string line in data)
            {
                if (line == "")
                {
                    continue;
                }
                foreach (string Address in strings)
                {
                    if (line.ToLower().Contains(Address.ToLower()))
                    {
                        string Value = Meth.tratamentoTeste(line, Address);
                        if (!Meth.isNumber(Value))
                        {
                            continue;
                        }
                        switch (Address)
                        {

                            case "AD6:":
                                UITeste.UpdateVacuo(Meth.SafeConversionStringToFloat(Value), 9999f, 9999f);
                                break;

                            case "AD39:":
                                UITeste.UpdateVacuo(9999f, 9999f, Meth.SafeConversionStringToFloat(Value));
                                break;

                            case "AD40:":
                                UITeste.UpdateVacuo(9999f, Meth.SafeConversionStringToFloat(Value), 9999f);
                                break;
                            default:
                                break;
                        }
                        
                        AddValueTest(Address, Value);
                    }
                }
            }
        }
        /// <summary>
        /// Same three-slot order as TesteVacuo, sent to UpdatePressurizacao.
        /// </summary>
        public void TestePressurizacao(string[] data)
        {
            string[] strings = { "AD39:", "AD40:", "AD6:" };
            foreach (string line in data)
            {
                if (line == "")
                {
                    continue;
                }
                foreach (string Address in strings)
                {
                    if (line.ToLower().Contains(Address.ToLower()))
                    {
                        string Value = Meth.tratamentoTeste(line, Address);
                        if (!Meth.isNumber(Value))
                        {
                            continue;
                        }
                        switch (Address)
                        {

                            case "AD6:":
                                UITeste.UpdatePressurizacao(Meth.SafeConversionStringToFloat(Value), 9999f, 9999f);
                                break;

                            case "AD39:":
                                UITeste.UpdatePressurizacao(9999f, 9999f, Meth.SafeConversionStringToFloat(Value)); 
                                break;

                            case "AD40:":
                                UITeste.UpdatePressurizacao(9999f, Meth.SafeConversionStringToFloat(Value), 9999f);
                                break;
                            default:
                                break;
                        }
                        
                        AddValueTest(Address, Value);
                    }
                }
            }
        }

        public void CircuitoDoAr(string[] data)
        {
            string[] strings = { "AD40:", "AD47:", "AD48:", "AD49:" };
            foreach (string line in data)
            {
                if (line == "")
                {
                    continue;
                }
                foreach (string Address in strings)
                {
                    if (line.ToLower().Contains(Address.ToLower()))
                    {
                        string Value = Meth.tratamentoTeste(line, Address);
                        if (!Meth.isNumber(Value))
                        {
                            continue;
                        }
                        switch (Address)
                        {

                            case "AD40:":
                                break;

                            default:
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same slot order as EscorvaDaBomba, sent to UpdateDosagem. AD47:, AD48:, AD49:, AD55: and
        /// AD11: are only passed to AddValueTest, which keeps none of them.
        /// </summary>
        public void DosagemAlta(string[] data)
        {
            string[] strings = { "AD39:", "AD40:", "AD6:", "AD47:", "AD48:", "AD55:", "AD49:", "AD11:" };
            foreach (string line in data)
            {
                if (line == "")
                {
                    continue;
                }
                foreach (string Address in strings)
                {
                    if (line.ToLower().Contains(Address.ToLower()))
                    {
                        string Value = Meth.tratamentoTeste(line, Address);
                        if (!Meth.isNumber(Value))
                        {
                            continue;
                        }
                        else
                        {
                            switch (Address)
                            {

                                case "AD6:":
                                    UITeste.UpdateDosagem(Meth.SafeConversionStringToFloat(Value), 9999f, 9999f, 9999f);
                                    break;

                                case "AD39:":
                                    UITeste.UpdateDosagem(9999f, 9999f, Meth.SafeConversionStringToFloat(Value), 9999f);
                                    break;

                                case "AD40:":
                                    UITeste.UpdateDosagem(9999f, Meth.SafeConversionStringToFloat(Value), 9999f, 9999f);
                                    break;
                                case "AD11:":
                                    break;
                                default:
                                    break;
                            }

                            AddValueTest(Address, Value);
                        }
                    }
                }
            }
        }
        public void EscorvaDoSistema(string[] data) { }
        public void Drenagem(string[] data) { }
        public void FalhasLeitura(string[] data) 
        {
            string Falhas = "AD38:";
            foreach (string line in data)
            {
                if (line == "")
                {
                    continue;
                }
                if (line.ToLower().Contains(Falhas.ToLower()))
                {
                    string Value = Meth.tratamentoTeste(line, Falhas);
                }
            }
        }
        public void FalhasApagar(object sender, EventArgs e)
        { }
        public void Bomba(string[] data) 
        { }
        public void Purga(string[] data) { }
        public void Valv4x2(string[] data) { }
        public void ValvAr(string[] data) { }
        public void VariacaoPressao(string[] data) { }
    }
}
