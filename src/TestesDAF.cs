/*
 * Turns text lines received from the device into readings, identification fields and fault
 * descriptions for a DAF test form. Routines such as EscorvaDaBomba, Desempenho,
 * CheckCircAcionamento, ValvulaPRV, Injetor, DosagemBaixa and DosagemAlta scan each non-empty line
 * for their address tags and extract and check the value through MathData. Each puts the value in
 * one slot of the matching FormDAF update call, and most then store it via AddValueTest. Falhas
 * decodes AD38: fault records into an id, a status and a name, looking the name up in a translated
 * JSON resource chosen by the Language setting and loaded on first use. Identificacao maps a fixed
 * seven-part array onto identification labels.
 */
using System;
using System.Collections;
using System.Linq;
using System.Net.Http;
using System.Security.Policy;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PumpConection;
using PumpConection.Properties;
using static PumpConection.Traducao;

namespace PumpConection
{
    /// <summary>
    /// Keeps the latest readings of one DAF test session and the fault-name table. All parsing
    /// routines write into the same fields.
    /// </summary>
    class TestesDAF
	{
		/// <summary>
		/// Meth supplies the extraction, the numeric check and the float conversion for every
		/// routine.
		/// </summary>
		MathData Meth = new MathData();
		GraphControl Graph = new GraphControl();
		private FormDAF _uITeste = null;
        /// <summary>
        /// Stays null until the first Falhas call, then keeps the table loaded for that language
        /// for the life of this instance. A Language setting changed later is not picked up by the
        /// same instance.
        /// </summary>
        private JObject FailsJSON = null;
		private float _PressaoARLA = 0;
        private float _Rotacao = 0;
        private float _Corrente = 0;
        private float _FinPress = 0;
        private float _pressDif = 0;

		public FormDAF UITeste {
			get { return _uITeste; }
			set { _uITeste = value; }
		}

        public float PressaoARLA
        {
            get { return _PressaoARLA; }
            set
            {
                _PressaoARLA = value;
            }
        }
        public float Rotacao
        {
            get { return _Rotacao; }
            set
            {
                _Rotacao = value;
            }
        }
        public float Corrente
        {
            get { return _Corrente; }
            set
            {
                _Corrente = value;
            }
        }
        public float FinPress
        {
            get { return _FinPress; }
            set
            {
                _FinPress = value;
            }
        }

        public float PressDif
        {
            get { return _pressDif; }
            set
            {
                _pressDif = value;
            }
        }
		/// <summary>
		/// Clears the five reading properties only. FailsJSON and the graph data are left as they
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
        /// Stores only AD6:, AD39:, AD40: and AD61: into PressaoARLA, Rotacao, Corrente and
        /// FinPress. Tags such as AD11:, AD47: or AD60: that routines pass here change nothing.
        /// </summary>
        private void AddValueTest(string Address, string Value, string AditionalParameter = "A")
        {
            float InjValue = Meth.SafeConversionStringToFloat(Value);

            switch (Address)
            {
                case "AD6:":
                    {
                        _PressaoARLA = InjValue;
                        break;
                    }
                case "AD39:":
                    {
                        _Rotacao = InjValue;
                        break;
                    }
                case "AD40:":
                    {
                        _Corrente = InjValue;
                        break;
                    }
                case "AD61:":
                    {
                        FinPress = InjValue;
                        break;
                    }
            }
        }
		public void ResetLabels()
		{
		}
		/// <summary>
		/// Clears only the graph's queued data. Stored readings need ResetValues.
		/// </summary>
		public void NewTest()
		{
			Graph.cleanQueueData();
		}
		public void resetLabels()
		{

		}
        /// <summary>
        /// Needs exactly seven items, or the call does nothing. The first item loses its "[AD94:"
        /// prefix and the last its "]". For example, "[AD94:123" becomes "123" and "456]" becomes
        /// "456". Items one to five go to the form unchanged.
        /// </summary>
        public void Identificacao(string[] data)
        {

            if (data.Length != 7) return;

            var ecuStr = data[0].Replace("[AD94:", "");
            var end = data[6].Replace("]", "");

            UITeste.UpdateIdentificacao("ECUNumber", ecuStr);
            UITeste.UpdateIdentificacao("ECUsoftware", data[1]);
            UITeste.UpdateIdentificacao("Systemsupplier", data[2]);
            UITeste.UpdateIdentificacao("HWproductiondate", data[3]);
            UITeste.UpdateIdentificacao("HWserialnumber", data[4]);
            UITeste.UpdateIdentificacao("VIN", data[5]);
            UITeste.UpdateIdentificacao("HWassynumber", end);
        }
        /// <summary>
        /// Builds a JObject from a resource's raw bytes, which are UTF-8 text.
        /// </summary>
        JObject DataObtained(byte[] bytes)
        {
            string respons = System.Text.Encoding.UTF8.GetString(bytes);
            JObject obj;

            // Decoded as a whole, every accented letter keeps its form. "<BR>" becomes a line
            // break.
            respons = respons.Replace("<BR>", Environment.NewLine);

            // The cast to JObject assumes the resource's root is a JSON object. Any other root
            // makes the cast throw.
            obj = (JObject)JsonConvert.DeserializeObject(respons);

            return obj;
        }
        public void Falhas(string[] data)
        {
            //Fazer a leitura das falhas, primeiro contando quantas são, para poder por o label na tela.
            //Formato de falhas: PID|H|E|B|P|'F','|'L'|'0'|'Verdadeiro'|'Falso'  
            if (FailsJSON == null)
            {
                // Picks the resource for PTBR, ES, FR or EN. Any other Language value falls back
                // to the PTBR table.
                string locale = (string)Settings.Default["Language"];
                FailsJSON = DataObtained(locale == "PTBR" ? Resources.LorveNiaBradetoFase3_PTBR : locale == "ES" ? Resources.LorveNiaBradetoFase3_ES : locale == "FR" ? Resources.LorveNiaBradetoFase3_FR : locale == "EN" ? Resources.LorveNiaBradetoFase3_EN : Resources.LorveNiaBradetoFase3_PTBR);
            }

            string[] Verify = { "AD38:" };
            foreach (string linha in data)
            {
                // Unlike the other routines, which skip only exact empty strings, this check also
                // skips lines that are only whitespace.
                if (String.IsNullOrWhiteSpace(linha))
                    continue;

                foreach (string address in Verify)
                {
                    if (linha.ToLower().Contains(address.ToLower()))
                    {
                        string data0 = Meth.tratamentoTeste(linha, address);
                        // Runs a single Replace pass, so "a||b" becomes "a|b", but "|||" becomes
                        // "||". The record is decoded only if the split then gives exactly five
                        // parts. Otherwise toLog keeps the collapsed text and it is sent to the
                        // form as is.
                        data0 = data0.Replace("||", "|");
                        string[] data1 = data0.Split('|');
                        string toLog = data0;
                        if (data1.Length == 5)
                        {
                            string branchDoFail = "";
                            bool sucess = true;
                            try
                            {
                                // The first three parts are hex bytes joined into one 24-bit id.
                                // For example, "1A", "2B", "3C" give 26*65536 + 43*256 + 60 =
                                // 0x1A2B3C, written as "1A2B3C". X6 pads short ids, so "0", "1",
                                // "2" give "000102".
                                int branch1 = Convert.ToInt32(data1[0], 16);
                                int branch2 = Convert.ToInt32(data1[1], 16);
                                int branch3 = Convert.ToInt32(data1[2], 16);

                                branch1 = branch1 * (256 * 256);
                                branch2 = branch2 * (256);

                                branchDoFail = (branch1 + branch2 + branch3).ToString("X6");
                            }
                            catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex is OverflowException)
                            {
                                // Format, argument and overflow errors are caught. When one fires,
                                // toLog keeps the collapsed raw line.
                                sucess = false;
                            }
                            //branchDoFail => Id(Hexa: #FFFFFF)
                            string active = Traducao.Termos.Passivo();
                            // Starts as Termos.Passivo(). It stays that way when part four is not
                            // a decimal integer, which is a different term from the Passiva()
                            // result below.
                            int yes;
                            //data1[3] => 'F'|'H'(Passiva|Ativada) ONLY BIT 6
                            if (int.TryParse(data1[3], out yes))
                            {
                                // Bit 6 of the integer is its 64 bit. For example, 72 = 64 + 8
                                // gives Ativa(), while 8 gives Passiva().
                                var bits = new BitArray(new int[] { yes });

                                active = bits[6] ? Traducao.Termos.Ativa() : Traducao.Termos.Passiva();
                            }

                            //data1[4] => 'L'|'0'(Logado|Passivo)
                            string[] arrayObsAvaliado = data1[4].Replace(" ", "").Split('-');
                            // Spaces are removed before splitting on '-'. For example, " 1 - X"
                            // becomes "1-X", then ["1", "X"], so obsAvaliado is "1". No dash or
                            // more than one dash gives an empty obsAvaliado and leaves toLog
                            // unformatted.
                            string obsAvaliado = arrayObsAvaliado.Length == 2 ? arrayObsAvaliado[0] : "";
                            // The id is the key into the fault table. A missing key gives
                            // Termos.NaoRegistrado(). When the hex parse failed, the key is the
                            // empty id.
                            var token = FailsJSON[branchDoFail];
                            string nomeDoFail = token == null ? Traducao.Termos.NaoRegistrado() : token.Value<string>();

                            //obsAvaliado => Identificacao(Se 1: Possivel falha no momento, Se 0: Falha antiga)
                            //active => Status(Ativada/Passiva)
                            //nomeDoFail => Falha Da ECU

                            if ((arrayObsAvaliado.Length == 2) && (active != null) && sucess) toLog = arrayObsAvaliado[1] + "#" + branchDoFail + "#" + active + "#" + nomeDoFail + "#" + obsAvaliado;
                        }

                        switch (address)
                        {
                            case "AD38:":
                                {
                                    // Each AD38: line gives exactly one form update, holding
                                    // either the decoded record or the collapsed raw text.
                                    UITeste.UpdateFalhas(toLog);
                                    break;
                                }
                        }
                    }
                }
            }

        }
        /// <summary>
        /// UpdateEscorvaBomba takes AD6: first, AD40: second and AD39: third. The fourth slot is
        /// 9999 on every call from here.
        /// </summary>
        public void EscorvaDaBomba(string[] data)
        {

            string[] Verify = { "AD39:", "AD40:", "AD6:" };
            foreach (string line in data)
            {
                if (line == "")
                    continue;
                foreach (string address in Verify)
                {
                    if (line.ToLower().Contains(address.ToLower()))
                    {
                        string result = Meth.tratamentoTeste(line, address);

                        if (!Meth.isNumber(result))
                            continue;

                        switch (address)
                        {
                            case "AD6:":
                                {
                                    UITeste.UpdateEscorvaBomba(Meth.SafeConversionStringToFloat(result), 9999, 9999, 9999);
                                    break;
                                }
                            case "AD39:":
                                {
                                    UITeste.UpdateEscorvaBomba(9999, 9999, Meth.SafeConversionStringToFloat(result), 9999);
                                    break;
                                }
                            case "AD40:":
                                {
                                    UITeste.UpdateEscorvaBomba(9999, Meth.SafeConversionStringToFloat(result), 9999, 9999);
                                    break;
                                }
                        }

                        AddValueTest(address, result);

                    }
                }

            }
        }        
        /// <summary>
        /// AD60:, AD61: and AD11: are matched but have no form update. They still go to
        /// AddValueTest, so an AD61: value lands in FinPress, while AD60: and AD11: change nothing.
        /// </summary>
        public void Desempenho(string[] data)
        {
            var verify = new[] {
                "AD39:", "AD40:", "AD6:", "AD60:", "AD61:", "AD11:"
            };
            foreach (string line in data)
            {
                if (line == "")
                    continue;

                foreach (var address in verify)
                {
                    if (!line.ToLower().Contains(address.ToLower()))
                        continue; // não serve aos nossos propósitos
                    var result = Meth.tratamentoTeste(line, address);
                    if (!Meth.isNumber(result))
                        continue;
                    switch (address)
                    {
                        case "AD6:":
                            {
                                // The slot order matches EscorvaDaBomba: AD6: first, AD40: second,
                                // AD39: third, and the fourth slot is always 9999.
                                UITeste.UpdateDesempenho(Meth.SafeConversionStringToFloat(result), 9999, 9999, 9999);
                                break;
                            }
                        case "AD39:":
                            {
                                UITeste.UpdateDesempenho(9999, 9999, Meth.SafeConversionStringToFloat(result), 9999);
                                break;
                            }
                        case "AD40:":
                            {
                                UITeste.UpdateDesempenho(9999, Meth.SafeConversionStringToFloat(result), 9999, 9999);
                                break;
                            }
                        case "AD11:":
                            // no routine about this value
                            break;
                    }
                    AddValueTest(address, result);


                }

            }
        }
        /// <summary>
        /// Fills a ten-slot sensor update. AD96: goes to slot 1, AD98: to 2, AD97: to 3, AD10: to
        /// 4, AD11: to 5, AD99: to 6, AD6: to 7, AD39: to 8, AD95: to 9 and AD94: to 10. This
        /// routine never calls AddValueTest, so the stored properties are not updated from these
        /// readings.
        /// </summary>
        public void SensoresLeitura(string[] data)
        {

            string[] Verify = { "AD6:", "AD10:", "AD11:", "AD39:", "AD94:", "AD95:", "AD96:", "AD97:", "AD98:", "AD99:" };
            foreach (string line in data)
            {
                if (line == "")
                    continue;
                foreach (string address in Verify)
                {
                    if (line.ToLower().Contains(address.ToLower()))
                    {
                        // Uses dadosTratadosPipe rather than tratamentoTeste, so the value is cut
                        // from the line by a different rule than in the test routines.
                        string result = Meth.dadosTratadosPipe(line, address);

                        if (!Meth.isNumber(result))
                            continue;

                        switch (address)
                        {
                            case "AD6:":
                                {
                                    UITeste.UpdateSensores(9999, 9999, 9999, 9999, 9999, 9999, Meth.SafeConversionStringToFloat(result), 9999, 9999, 9999);
                                    break;
                                }
                            case "AD10:":
                                {
                                    UITeste.UpdateSensores(9999, 9999, 9999, Meth.SafeConversionStringToFloat(result), 9999, 9999, 9999, 9999, 9999, 9999);
                                    break;
                                }
                            case "AD11:":
                                {
                                    UITeste.UpdateSensores(9999, 9999, 9999, 9999, Meth.SafeConversionStringToFloat(result), 9999, 9999, 9999, 9999, 9999);
                                    break;
                                }
                            case "AD39:":
                                {
                                    UITeste.UpdateSensores(9999, 9999, 9999, 9999, 9999, 9999, 9999, Meth.SafeConversionStringToFloat(result), 9999, 9999);
                                    break;
                                }
                            case "AD94:":
                                {
                                    UITeste.UpdateSensores(9999, 9999, 9999, 9999, 9999, 9999, 9999, 9999, 9999, Meth.SafeConversionStringToFloat(result));
                                    break;
                                }
                            case "AD95:":
                                {
                                    UITeste.UpdateSensores(9999, 9999, 9999, 9999, 9999, 9999, 9999, 9999, Meth.SafeConversionStringToFloat(result), 9999);
                                    break;
                                }
                            case "AD96:":
                                {
                                    UITeste.UpdateSensores(Meth.SafeConversionStringToFloat(result), 9999, 9999, 9999, 9999, 9999, 9999, 9999, 9999, 9999);
                                    break;
                                }
                            case "AD97:":
                                {
                                    UITeste.UpdateSensores(9999, 9999, Meth.SafeConversionStringToFloat(result), 9999, 9999, 9999, 9999, 9999, 9999, 9999);
                                    break;
                                }
                            case "AD98:":
                                {
                                    UITeste.UpdateSensores(9999, Meth.SafeConversionStringToFloat(result), 9999, 9999, 9999, 9999, 9999, 9999, 9999, 9999);
                                    break;
                                }
                            case "AD99:":
                                {
                                    UITeste.UpdateSensores(9999, 9999, 9999, 9999, 9999, Meth.SafeConversionStringToFloat(result), 9999, 9999, 9999, 9999);
                                    break;
                                }
                        }
                    }
                }

            }
        }
        /// <summary>
        /// Reads the same tags as Desempenho, with the same slot order. An AD61: value is stored in
        /// FinPress even though no form slot shows it.
        /// </summary>
        public void CheckCircAcionamento(string[] data)
        {


            var verify = new string[]
            {
                "AD39:", "AD40:", "AD6:", "AD60:", "AD61:", "AD11:"
            };

            foreach (string line in data)
            {
                if (line == "")
                    continue; // no need to test anything here

                foreach (var address in verify)
                {
                    if (!line.ToLower().Contains(address.ToLower()))
                        continue; // we don't care about this line

                    var result = Meth.tratamentoTeste(line, address);
                    if (!Meth.isNumber(result))
                        continue; // bad result

                    switch (address)
                    {
                        case "AD6:":
                            {
                                UITeste.UpdateCheckCircAcionamento(Meth.SafeConversionStringToFloat(result), 9999, 9999, 9999);
                                break;
                            }
                        case "AD39:":
                            {
                                UITeste.UpdateCheckCircAcionamento(9999, 9999, Meth.SafeConversionStringToFloat(result), 9999);
                                break;
                            }
                        case "AD40:":
                            {
                                UITeste.UpdateCheckCircAcionamento(9999, Meth.SafeConversionStringToFloat(result), 9999, 9999);
                                break;
                            }
                        case "AD11:":
                            // no routine about this value
                            break;

                    }

                    AddValueTest(address, result);
                }
            }
        }
        /// <summary>
        /// Reads only AD40:. The value fills the middle of UpdateInjetor's three slots and is also
        /// stored in Corrente.
        /// </summary>
        public void Injetor(string[] data)
        {
            string[] Verify = { "AD40:" };
            foreach (string line in data)
            {
                if (line == "")
                    continue;
                foreach (string address in Verify)
                {
                    if (line.ToLower().Contains(address.ToLower()))
                    {
                        string result = Meth.tratamentoTeste(line, address);

                        if (!Meth.isNumber(result))
                            continue;

                        switch (address)
                        {
                            case "AD40:":
                                {
                                    UITeste.UpdateInjetor(9999, Meth.SafeConversionStringToFloat(result), 9999);
                                    break;
                                }
                        }

                        AddValueTest(address, result);
                    }
                }

            }
        }
        /// <summary>
        /// Reads ten tags for UpdateVariacaoPressao, whose seventh argument is a flag. AD47:,
        /// AD48:, AD55: and AD49: reach only AddValueTest, which ignores them.
        /// </summary>
        public void DosagemBaixa(string[] data)
        {

            string[] Verify1 = { "AD39:", "AD40:", "AD6:", "AD47:", "AD48:", "AD55:", "AD49:", "AD60:", "AD61:", "AD11:" };
            foreach (string line in data)
            {
                if (line == "")
                    continue;
                foreach (string address in Verify1)
                {
                    if (line.ToLower().Contains(address.ToLower()))
                    {
                        string result = Meth.tratamentoTeste(line, address);

                        // "DOSAGEM ON" is checked before the numeric test because that text would
                        // fail it. This path sends a flag-only update and stores nothing.
                        if ((address == "AD11:") && (result == "DOSAGEM ON"))
                        {
                            UITeste.UpdateVariacaoPressao(9999, 9999, 9999, 9999, 9999, 9999, true);
                        }
                        else
                        {
                            if (!Meth.isNumber(result))
                                continue;

                            switch (address)
                            {
                                case "AD6:":
                                    {
                                        // This local variable hides the FinPress property, so the
                                        // property is set only later through AddValueTest. A value
                                        // above 9 adds a flag-only call before the normal one. For
                                        // example, 9.5 gives two calls and 9 gives one.
                                        float FinPress = Meth.SafeConversionStringToFloat(result);
                                        if (FinPress > 9)
                                        {
                                            UITeste.UpdateVariacaoPressao(9999, 9999, 9999, 9999, 9999, 9999, true);
                                        }

                                        UITeste.UpdateVariacaoPressao(Meth.SafeConversionStringToFloat(result), 9999, 9999, 9999, 9999, 9999, false);
                                        break;
                                    }
                                case "AD39:":
                                    {
                                        UITeste.UpdateVariacaoPressao(9999, 9999, Meth.SafeConversionStringToFloat(result), 9999, 9999, 9999, false);
                                        break;
                                    }
                                case "AD40:":
                                    {
                                        UITeste.UpdateVariacaoPressao(9999, Meth.SafeConversionStringToFloat(result), 9999, 9999, 9999, 9999, false);
                                        break;
                                    }
                                // AD60: and AD61: produce no form call. AD61: is still stored in
                                // FinPress by AddValueTest below.
                                case "AD60:":
                                    {
                                        break;
                                    }
                                case "AD61:":
                                    {
                                        break;
                                    }
                                case "AD11:":
                                    {
                                        // A numeric AD11: value goes to the sixth slot. The
                                        // non-numeric "DOSAGEM ON" case was handled before
                                        // reaching here.
                                        UITeste.UpdateVariacaoPressao(9999, 9999, 9999, 9999, 9999, Meth.SafeConversionStringToFloat(result), false);
                                        break;
                                    }
                            }

                            AddValueTest(address, result);
                        }
                    }
                }

            }
        }
        /// <summary>
        /// UpdateValvulaPRV takes AD6: first, AD40: second and AD39: third. The fourth slot is
        /// always 9999.
        /// </summary>
        public void ValvulaPRV(string[] data)
        {

            var verify = new[] {
                "AD39:", "AD40:", "AD6:"
            };
            foreach (string line in data)
            {
                if (line == "") continue;

                foreach (var address in verify)
                {
                    if (!line.ToLower().Contains(address.ToLower())) continue;
                    var result = Meth.tratamentoTeste(line, address);

                    if (!Meth.isNumber(result)) continue;
                    switch (address)
                    {
                        case "AD6:":
                            {
                                UITeste.UpdateValvulaPRV(Meth.SafeConversionStringToFloat(result), 9999, 9999, 9999);
                                break;
                            }
                        case "AD39:":
                            {
                                UITeste.UpdateValvulaPRV(9999, 9999, Meth.SafeConversionStringToFloat(result), 9999);
                                break;
                            }
                        case "AD40:":
                            {
                                UITeste.UpdateValvulaPRV(9999, Meth.SafeConversionStringToFloat(result), 9999, 9999);
                                break;
                            }

                    }
                    AddValueTest(address, result);
                }
            }
        }
        public void CircuitoDoAr(string[] data)
        {

            string[] Verify = { "AD40:", "AD47:", "AD48:", "AD49:" };
            foreach (string line in data)
            {
                if (line == "") continue;

                foreach (string address in Verify)
                {
                    if (!line.ToLower().Contains(address.ToLower()))
                        continue;
                    string result = Meth.tratamentoTeste(line, address);

                    if (!Meth.isNumber(result))
                        continue;

                    switch (address)
                    {
                        case "AD40:":
                            {
                                break;
                            }
                    }
                }
            }
        }
        /// <summary>
        /// Uses the four-argument UpdateDosagem with AD6: first, AD40: second and AD39: third.
        /// AD47:, AD48:, AD55:, AD49: and AD11: pass the numeric check but reach only AddValueTest,
        /// which ignores them.
        /// </summary>
        public void DosagemAlta(string[] data)
        {


            var verify = new string[]
            {
                "AD39:", "AD40:", "AD6:", "AD47:", "AD48:", "AD55:", "AD49:", "AD11:"
            };

            foreach (string line in data)
            {
                if (line == "") continue; // not need to test anything here

                foreach (var address in verify)
                {
                    if (!line.ToLower().Contains(address.ToLower()))
                        continue; // we don't care about this line

                    var result = Meth.tratamentoTeste(line, address);
                    if (!Meth.isNumber(result))
                        continue;

                    switch (address)
                    {
                        case "AD6:":
                            {
                                UITeste.UpdateDosagem(Meth.SafeConversionStringToFloat(result), 9999, 9999, 9999);
                                break;
                            }
                        case "AD39:":
                            {
                                UITeste.UpdateDosagem(9999, 9999, Meth.SafeConversionStringToFloat(result), 9999);
                                break;
                            }
                        case "AD40:":
                            {
                                UITeste.UpdateDosagem(9999, Meth.SafeConversionStringToFloat(result), 9999, 9999);
                                break;
                            }
                        case "AD11:":
                            // no routine about this value
                            break;

                    }

                    AddValueTest(address, result);
                }
            }
        }
        public void EscorvaDoSistema(string[] data)
        {
        }
        public void Drenagem(string[] data) { }
        public void FalhasLeitura(string[] data)
        {
            string verify = "AD38:";
            foreach (string line in data)
            {
                if (line == "")
                    continue;

                if (line.ToLower().Contains(verify.ToLower()))
                {
                    string result = Meth.tratamentoTeste(line, verify);
                }
            }
        }
        public void FalhasApagar(object sender, EventArgs e) { }
        public void Bomba(string[] data) { }
        public void Purga(string[] data) { }
        public void Valv4x2(string[] data) { }
        public void ValvAr(string[] data) { }
        public void VariacaoPressao(string[] data) { }

	}
}
