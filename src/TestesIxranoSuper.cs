/*
 * Each public test method receives the response lines, keeps those containing one of its address
 * tags (compared without regard to case), extracts the value through MathData and forwards it to
 * one slot of the matching FormBombaIxranoSuper update method, with 9999 in every other slot.
 * Several of these methods also pass the value to AddValueTest, which caches pressure, speed,
 * current and final pressure for reading through the public properties. Falhas turns fault lines
 * into '#'-joined records by packing a three-byte code, testing a status bit and splitting a
 * two-part field. It also looks up a description in a language-specific JSON table that is loaded
 * once per instance. UITeste must be assigned before any method that updates the screen runs.
 */
using System;
using System.Collections;
using System.Security.Policy;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static PumpConection.Traducao;


namespace PumpConection
{
    /// <summary>
    /// Turns address-tagged lines from the dosing pump's control unit into screen updates for
    /// FormBombaIxranoSuper. For some addresses it also keeps the last pressure, speed and current
    /// values.
    /// </summary>
    class TestesIxranoSuper
    {


        /// <summary>
        /// Every value extraction, numeric check and string-to-float conversion in this class goes
        /// through this helper.
        /// </summary>
        MathData Meth = new MathData();
        GraphControl Graph = new GraphControl();
        
        public FormBombaIxranoSuper UITeste { get => _uITeste; set => _uITeste = value; }

        /// <summary>
        /// Stays null until the UITeste setter is called. Each screen-updating method calls
        /// straight into it, so the form must be attached first.
        /// </summary>
        FormBombaIxranoSuper _uITeste = null;

        /// <summary>
        /// Fault description table keyed by six-digit hex code. Falhas fills it on its first call
        /// and reuses it for the rest of the instance's life.
        /// </summary>
        JObject FailsJSON = null;

        /// <summary>
        /// These properties read and write the backing fields below. AddValueTest writes those
        /// fields as lines arrive, and ResetValues zeroes them through these setters.
        /// </summary>
        public float PressaoARLA { get => _PressaoARLA; set => _PressaoARLA = value; }
        public float Rotacao { get => _Rotacao; set => _Rotacao = value; }
        public float Corrente { get => _Corrente; set => _Corrente = value; }
        public float FinPress { get => _FinPress; set => _FinPress = value; }
        public float PressDif { get => _pressDif; set => _pressDif = value; }

        float _PressaoARLA = 0;
        float _Rotacao = 0;
        float _Corrente = 0;
        float _FinPress = 0;
        float _pressDif = 0;

        /// <summary>
        /// Zeroes only the cached measurements. The screen and the graph are not touched here.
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
        /// Stores a parsed value by address: AD6 goes to the ARLA pressure, AD39 to speed, AD40 to
        /// current and AD61 to the final pressure. Any other address, such as AD11 or AD47, is
        /// converted and then dropped. Callers pass the address with its trailing colon, because
        /// the cases match the whole tag.
        /// </summary>
        void AddValueTest(string Address, string Value, string AditionalParameter = "A")
        {
            var v = Meth.SafeConversionStringToFloat(Value);

            switch (Address)
            {
                case "AD6:":
                    _PressaoARLA = v;
                    break;
                case "AD39:":
                    _Rotacao = v;
                    break;
                case "AD40:":
                    _Corrente = v;
                    break;
                case "AD61:":
                    FinPress = v;
                    break;
                default:
                    break;
            }
        }

        public void ResetLabels()
        {

        }

        /// <summary>
        /// Only clears the graph control's queued data. The cached measurements stay until
        /// ResetValues is called.
        /// </summary>
        public void NewTest()
        {
            Graph.cleanQueueData();
        }


        public void resetLabels()
        {
            
        }

        /// <summary>
        /// Expects the identification response already split into exactly seven fields, in the
        /// fixed order sent to the form below. Any other count returns without touching the screen.
        /// </summary>
        public void Identificacao(string[] data)
        {
            if(data.Length != 7)
            {
                return;
            }

            // Replace strips every occurrence of the opening tag, so "[AD94:12345" yields "12345".
            // The closing bracket is stripped from the last field the same way.
            string EcuNumber =  data[0].Replace("[AD94:", "");
            string HWAssyNumber = data[6].Replace("]", "");




            UITeste.UpdateIdentificacao("ECUNumber",EcuNumber);
            UITeste.UpdateIdentificacao("ECUsoftware", data[1]);
            UITeste.UpdateIdentificacao("Systemsupplier", data[2]);
            UITeste.UpdateIdentificacao("HWproductiondate", data[3]);
            UITeste.UpdateIdentificacao("HWserialnumber", data[4]);
            UITeste.UpdateIdentificacao("VIN", data[5]);
            UITeste.UpdateIdentificacao("HWassynumber", HWAssyNumber);

        }

        /// <summary>
        /// Reads an embedded resource as JSON text. The cast expects a JSON object at the top
        /// level.
        /// </summary>
        JObject DataObtained(byte[] bytes)
        {
            string code = Encoding.UTF8.GetString(bytes);

            // The bytes are decoded as UTF-8, so every accented letter comes through as it is.
            // "<BR>" markers become real line breaks.
            code = code.Replace("<BR>", Environment.NewLine);

            

            Newtonsoft.Json.Linq.JObject CodeDTCsJson = (JObject)JsonConvert.DeserializeObject(code);
            return CodeDTCsJson;
        }


        /// <summary>
        /// Builds one screen line per AD38 entry. Well-formed entries become
        /// "mileage#code#status#description#text", and all other entries are shown as extracted.
        /// </summary>
        public void Falhas(string[] data)
        {
            // The language setting is read only on this first load, so a change to it later has no
            // effect until a new instance is created. An unrecognised language falls back to the
            // Portuguese table.
            if (FailsJSON == null)
            {
                string current = (string)Properties.Settings.Default["Language"];

                if (current == "PTBR")
                    FailsJSON = DataObtained(Properties.Resources.LorveNiaBradetoFase3_PTBR);
                else if (current == "ES")
                    FailsJSON = DataObtained(Properties.Resources.LorveNiaBradetoFase3_ES);
                else if (current == "FR")
                    FailsJSON = DataObtained(Properties.Resources.LorveNiaBradetoFase3_FR);
                else if (current == "EN")
                    FailsJSON = DataObtained(Properties.Resources.LorveNiaBradetoFase3_EN);
                else
                    FailsJSON = DataObtained(Properties.Resources.LorveNiaBradetoFase3_PTBR);
            }

            string[] AdressCommands = {"AD38:"};
            


            foreach (string data300 in data)
            {
                // Null, empty and whitespace-only entries are skipped here, while the other
                // methods skip only exact empty strings.
                if (String.IsNullOrWhiteSpace(data300)) continue;

                foreach (var adress in AdressCommands)
                {
                    // Both sides are lowered, so "ad38:" also matches. The colon keeps a tag such
                    // as "AD3:" from matching inside "AD38:".
                    if (!data300.ToLower().Contains(adress.ToLower())) continue;

                    string value = Meth.tratamentoTeste(data300, adress);
                    // Collapses doubled separators before splitting, so an empty slot between two
                    // pipes does not add an extra field and push the count past five.
                    value = value.Replace("||", "|");
                    string[] fields = value.Split('|');

                    // Starts as the raw extracted value, which is what the form receives whenever
                    // the five-field formatting below is not completed.
                    string finalvalue = value;
                    if (fields.Length == 5)
                    {
                        string falhaDTC = "";
                        bool converted = true;

                        try
                        {
                            // The first three fields are hex bytes that are packed into one 24-bit
                            // code. For example, "1A", "2B" and "3C" give 0x1A2B3C, which becomes
                            // "1A2B3C" through X6. A non-hex, empty or overlong field throws, which
                            // leaves converted false, so the formatted line is not built.
                            int a = Convert.ToInt32(fields[0], 16);
                            int b = Convert.ToInt32(fields[1], 16);
                            int c = Convert.ToInt32(fields[2], 16);

                            // Multiplying by 65536 and 256 moves the first byte to bits 16–23 and
                            // the second to bits 8–15. Values above 255 would overlap the next
                            // byte.
                            a = a * 65536;
                            b = b * 256;
                            falhaDTC = (a + b + c).ToString("X6");
                        }
                        catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex is OverflowException)
                        {
                            converted = false;
                        }

                        // This default is used when the fourth field is not an integer. When it
                        // is, bit 6 chooses between the active and passive terms.
                        string status = Traducao.Termos.Passivo();
                        int stat;
                        if (int.TryParse(fields[3], out stat))
                        {
                            // BitArray reads the int from its lowest bit, so index 6 is the 64
                            // bit. For example, stat 72 (64 + 8) gives the active term, while 8 or
                            // 63 gives the passive one.
                            var StatusBits = new BitArray(new[] { stat });
                            status = StatusBits[6] == true ? Traducao.Termos.Ativa() : Traducao.Termos.Passiva();
                        }

                        // Spaces are removed before splitting, so "120 - 3500" becomes "120" and
                        // "3500". Any other number of dash-separated parts leaves falhaText empty
                        // and stops formatting.
                        string[] falhaMile = fields[4].Replace(" ", "").Split('-');
                        string falhaText = falhaMile.Length == 2 ? falhaMile[0] : "";

                        // A code missing from the table is shown with the "not registered" term
                        // instead of a description.
                        var DTC = FailsJSON[falhaDTC];
                        string descricaoFalha = DTC == null ? Traducao.Termos.NaoRegistrado() : DTC.Value<string>();

                        // The second dash part comes first and the first part comes last. So "120
                        // - 3500" with code 1A2B3C gives "3500#1A2B3C#status#description#120".
                        if((falhaMile.Length == 2) && (status != null) && (converted))
                            finalvalue = falhaMile[1] + "#" + falhaDTC + "#" + status + "#" + descricaoFalha + "#" + falhaText;
                    }

                    

                    // Only AD38 is listed above, so every matched entry reaches UpdateFalhas, in
                    // input order.
                    switch (adress)
                    {
                        case "AD38:":
                            UITeste.UpdateFalhas(finalvalue);
                            break;
                        default:
                            break;
                    }
                }

            }

        }
        

        /// <summary>
        /// Takes the pressure (AD6), current (AD40) and speed (AD39) readings. Each one fills a
        /// single slot of UpdateEscorvaBomba and is then cached.
        /// </summary>
        public void EscorvaDaBomba(string[] data)
        {

            string[] AdressCommands = { "AD39:", "AD40:", "AD6:" };

            foreach (string data300 in data)
            {
                // Only exact empty strings are skipped. A null entry would throw when ToLower is
                // called on it.
                if (data300 == "") continue;

                foreach (var adress in AdressCommands)
                {
                    // The trailing colon in each tag stops "AD6:" from matching an "AD60:" line.
                    // One line that contains several listed tags is processed once for each of
                    // them.
                    if (!data300.ToLower().Contains(adress.ToLower()))
                        continue;



                    string value = Meth.tratamentoTeste(data300, adress);

                    // Non-numeric values are skipped before both the screen update and the cache,
                    // so neither sees partial or text readings.
                    if (!Meth.isNumber(value))
                        continue;




                    // Slot order is pressure, current, speed, then a fourth slot that always gets
                    // 9999 here. A value goes to the slot for its address, and every other slot
                    // gets 9999.
                    switch (adress)
                    {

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
                    // Runs after the screen update, for every numeric listed address. Unlisted
                    // addresses fall through and are not stored.
                    AddValueTest(adress, value);
                }






            }


        }



        /// <summary>
        /// Same flow as EscorvaDaBomba, but it feeds UpdateDesempenho and also accepts AD60, AD61
        /// and AD11. Those three reach no screen slot, but AD61 still updates FinPress through
        /// AddValueTest.
        /// </summary>
        public void Desempenho(string[] data)
        {



            string[] AdressCommands = { "AD39:", "AD40:", "AD6:", "AD60:", "AD61:", "AD11:" };

            foreach (string data300 in data)
            {
                if (data300 == "") continue;

                foreach (var adress in AdressCommands)
                {
                    if (!data300.ToLower().Contains(adress.ToLower()))
                        continue;



                    // tratamentoTeste extracts the value that follows the given tag.
                    // SensoresLeitura uses a different extractor.
                    string value = Meth.tratamentoTeste(data300, adress);

                    if (!Meth.isNumber(value))
                        continue;




                    switch (adress)
                    {

                        case "AD6:":
                            UITeste.UpdateDesempenho(Meth.SafeConversionStringToFloat(value), 9999, 9999, 9999);
                            break;


                        case "AD39:":
                            UITeste.UpdateDesempenho(9999, 9999, Meth.SafeConversionStringToFloat(value), 9999);
                            break;

                        case "AD40:":
                            UITeste.UpdateDesempenho(9999, Meth.SafeConversionStringToFloat(value), 9999, 9999);
                            break;

                        case "AD11:":
                            break;



                        default:
                            break;
                    }
                    AddValueTest(adress, value);
                }






            }


        }



        /// <summary>
        /// Maps ten addresses onto the ten slots of UpdateSensores. Unlike the other readers, it
        /// uses the pipe-based extractor and does not call AddValueTest, so these readings never
        /// change the cached properties.
        /// </summary>
        public void SensoresLeitura(string[] data)
        {


            string[] AdressCommands = { "AD6:", "AD10:", "AD11:", "AD39:", "AD94:", "AD95:", "AD96:", "AD97:", "AD98:", "AD99:" };

            foreach (string data300 in data)
            {
                if (data300 == "") continue;

                foreach (var adress in AdressCommands)
                {
                    if (!data300.ToLower().Contains(adress.ToLower()))
                        continue;



                    // Values are taken with dadosTratadosPipe rather than tratamentoTeste. They
                    // must still pass the numeric check, so a non-numeric AD94 reading is skipped
                    // here.
                    string value = Meth.dadosTratadosPipe(data300, adress);


                    if (!Meth.isNumber(value))
                        continue;


                    // Slot positions do not follow address order: AD96 fills slot 1, AD98 slot 2,
                    // AD97 slot 3, AD10 slot 4, AD11 slot 5, AD99 slot 6, AD6 slot 7, AD39 slot 8,
                    // AD95 slot 9 and AD94 slot 10.
                    switch (adress)
                    {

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



        /// <summary>
        /// Same address list and slot layout as Desempenho, sent to UpdateCheckCircAcionamento.
        /// AD11 is accepted and then cached, but no screen slot shows it.
        /// </summary>
        public void CheckCircAcionamento(string[] data)
        {

            string[] AdressCommands = { "AD39:", "AD40:", "AD6:", "AD60:", "AD61:", "AD11:" };

            foreach (string data300 in data)
            {
                if (data300 == "") continue;

                foreach (var adress in AdressCommands)
                {
                    if (!data300.ToLower().Contains(adress.ToLower()))
                        continue;



                    string value = Meth.tratamentoTeste(data300, adress);


                    if (!Meth.isNumber(value))
                        continue;




                    switch (adress)
                    {

                        case "AD6:":
                            UITeste.UpdateCheckCircAcionamento(Meth.SafeConversionStringToFloat(value), 9999, 9999, 9999);
                            break;


                        case "AD39:":
                            UITeste.UpdateCheckCircAcionamento(9999, 9999, Meth.SafeConversionStringToFloat(value), 9999);
                            break;

                        case "AD40:":
                            UITeste.UpdateCheckCircAcionamento(9999, Meth.SafeConversionStringToFloat(value), 9999, 9999);
                            break;

                        case "AD11:":
                            break;



                        default:
                            break;
                    }
                    AddValueTest(adress, value);
                }






            }


        }




        /// <summary>
        /// Watches only AD40. Its value goes to the middle of UpdateInjetor's three slots and into
        /// the current cache.
        /// </summary>
        public void Injetor(string[] data)
        {

            string[] AdressCommands = { "AD40:"};

            foreach (string data300 in data)
            {
                if (data300 == "") continue;

                foreach (var adress in AdressCommands)
                {
                    if (!data300.ToLower().Contains(adress.ToLower()))
                        continue;



                    string value = Meth.tratamentoTeste(data300, adress);



                    if (!Meth.isNumber(value))
                        continue;




                    switch (adress)
                    {


                        case "AD40:":
                            UITeste.UpdateInjetor(9999, Meth.SafeConversionStringToFloat(value), 9999);
                            break;



                        default:
                            break;
                    }
                    AddValueTest(adress, value, "A");
                }
            }
        }


        /// <summary>
        /// Besides numeric readings, this method takes the text "DOSAGEM ON" on AD11 as a signal.
        /// The form receives that signal as the final true argument of UpdateVariacaoPressao.
        /// </summary>
        public void DosagemBaixa(string[] data)
        {
            string[] AdressCommands = { "AD39:", "AD40:", "AD6:", "AD47:", "AD48:", "AD55:", "AD49:", "AD60:", "AD61:", "AD11:" };

            foreach (string data300 in data)
            {
                if (data300 == "") continue;

                foreach (var adress in AdressCommands)
                {
                    if (!data300.ToLower().Contains(adress.ToLower()))
                        continue;



                    string value = Meth.tratamentoTeste(data300, adress);

                    // The tag match is case-insensitive, but this text must match exactly,
                    // including case. For example, "Dosagem On" falls to the numeric check and is
                    // skipped.
                    if (adress == "AD11:" && value == "DOSAGEM ON")
                        UITeste.UpdateVariacaoPressao(9999, 9999, 9999, 9999,9999,9999, true);
                    else
                    {
                        // The continue is inside the else branch, so a signal line skips both the
                        // numeric path and AddValueTest.
                        if (!Meth.isNumber(value))
                            continue;
                        switch (adress)
                        {
                            case "AD6:":


                                var xxx = Meth.SafeConversionStringToFloat(value);




                                // Numeric readings always send false as the last argument. The
                                // form therefore sees the signal only on the call made for
                                // "DOSAGEM ON".
                                UITeste.UpdateVariacaoPressao(Meth.SafeConversionStringToFloat(value), 9999, 9999, 9999, 9999, 9999, false);

                                break;


                            case "AD39:":
                                UITeste.UpdateVariacaoPressao(9999, 9999, Meth.SafeConversionStringToFloat(value), 9999, 9999, 9999, false);

                                break;

                            case "AD40:":
                                UITeste.UpdateVariacaoPressao(9999, Meth.SafeConversionStringToFloat(value), 9999, 9999, 9999, 9999, false);

                                break;

                            case "AD60:":
                                break;
                            case "AD61:":
                                break;



                            default:
                                break;
                        }
                        // AD47, AD48, AD55, AD49 and AD11 reach this call without any screen
                        // update. AddValueTest ignores them, so only AD6, AD39, AD40 and AD61
                        // change the cache.
                        AddValueTest(adress, value, "A");
                    }
                }






            }
        }


        /// <summary>
        /// Same pressure, current and speed flow as EscorvaDaBomba, sent to UpdateValvulaPRV.
        /// </summary>
        public void ValvulaPRV(string[] data)
        {

            string[] AdressCommands = { "AD39:", "AD40:", "AD6:" };


            foreach (string data300 in data)
            {

                if (data300 == "") continue;


                foreach (var adress in AdressCommands)
                {

                    if (!data300.ToLower().Contains(adress.ToLower()))
                        continue;



                    string value = Meth.tratamentoTeste(data300, adress);


                    if (!Meth.isNumber(value))
                        continue;

                    switch (adress)
                    {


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
                    AddValueTest(adress, value, "A");
                }


          



            }
        }



        /// <summary>
        /// Extracts and checks AD40, AD47, AD48 and AD49 values the same way as the other readers.
        /// </summary>
        public void CircuitoDoAr(string[] data)
        {
            string[] AdressCommands = { "AD40:", "AD47:", "AD48:", "AD49:" };

            foreach (string data300 in data)
            {
                if (data300 == "") continue;

                foreach (var adress in AdressCommands)
                {
                    if (!data300.ToLower().Contains(adress.ToLower()))
                        continue;



                    string value = Meth.tratamentoTeste(data300, adress);

                    if (!Meth.isNumber(value))
                        continue;






                    switch (adress)
                    {




                        case "AD40:":
                            break;


                        default:
                            break;
                    }
                }






            }
        }


        /// <summary>
        /// Same three-slot mapping as ValvulaPRV, sent to UpdateDosagem. Its wider address list
        /// lets the extra tags pass the numeric check and reach AddValueTest, which keeps none of
        /// them.
        /// </summary>
        public void DosagemAlta(string[] data)
        {

            string[] AdressCommands = { "AD39:", "AD40:", "AD6:", "AD47:", "AD48:", "AD55:", "AD49:", "AD11:" };

            foreach (string data300 in data)
            {
                if (data300 == "") continue;

                foreach (var adress in AdressCommands)
                {
                    if (!data300.ToLower().Contains(adress.ToLower()))
                        continue;



                    string value = Meth.tratamentoTeste(data300, adress);

                    if (!Meth.isNumber(value))
                        continue;


                    switch (adress)
                    {

                        case "AD6:":
                            UITeste.UpdateDosagem(Meth.SafeConversionStringToFloat(value), 9999, 9999, 9999);
                            break;


                        case "AD39:":
                            UITeste.UpdateDosagem(9999, 9999, Meth.SafeConversionStringToFloat(value), 9999);
                            break;

                        case "AD40:":
                            UITeste.UpdateDosagem(9999, Meth.SafeConversionStringToFloat(value), 9999, 9999);
                            break;

                        case "AD11:":
                            break;


                        default:
                            break;
                    }
                    AddValueTest(adress, value, "A");
                }






            }


        }

        public void EscorvaDoSistema(string[] data)
        {
           
        }

        public void Drenagem(string[] data)
        {
            
        }
        
        /// <summary>
        /// Matches AD38 lines and extracts each value with the same helper Falhas uses.
        /// </summary>
        public void FalhasLeitura(string[] data)
        {
            string adress = "AD38:";

            foreach (string data300 in data)
            {
                if (data300 == "") continue;
                if (data300.ToLower().Contains(adress.ToLower()))
                {
                    

                    string value = Meth.tratamentoTeste(data300, adress);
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
