/*
 * Turns batches of text lines read from a device into numeric readings for an Albonair/Volvo test
 * form. Each test routine (Drenagem, Enchimento, SensoresLeitura, SistemaAr, Dosagem) scans every
 * non-empty line for its own set of address tags. It extracts the value through MathData and skips
 * values that MathData does not judge numeric. It passes the number into one slot of the matching
 * FormAlbonairVolvo update call, then stores it in this object's properties through AddValueTest.
 * UITeste must be assigned before any routine that updates the form runs, since those routines
 * dereference it without a check. ResetValues and ResetSistemaAr clear two separate groups of
 * stored state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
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
    /// Holds the latest readings of one test session. All parsing routines share these fields, so a
    /// value stored by one routine stays visible through the properties until another routine or a
    /// reset overwrites it.
    /// </summary>
    class TestesAlbonair
    {
        /// <summary>
        /// Every routine uses Meth to extract the value after an address tag, test whether it is
        /// numeric and convert it to float.
        /// </summary>
        MathData Meth = new MathData();
        /// <summary>
        /// Only NewTest touches Graph, to clear its queued data.
        /// </summary>
        GraphControl Graph = new GraphControl();
        private FormAlbonairVolvo _uITeste = null;
        private JObject FailsJSON = null;
        private float _PressaoARLA = 0;
        private float _Rotacao = 0;
        private float _Corrente = 0;
        private float _FinPress = 0;
        private float _pressDif = 0;
        /// <summary>
        /// The three capture flags and the three stage pressures are cleared together by
        /// ResetSistemaAr. No method in this class sets them to anything else, so their values come
        /// from assignments made outside the class.
        /// </summary>
        public bool CapturouInicial { get; set; } = false;
        public bool CapturouSegundo { get; set; } = false;
        public bool CapturouUltimo { get; set; } = false;
        /// <summary>
        /// SistemaAr sets this from every numeric AD27: reading. ResetSistemaAr does not clear it,
        /// so it keeps the last pressure across resets.
        /// </summary>
        public float UltimaPressaoLida { get; set; }
        public float PressaoInicial { get; set; }
        public float PressaoSegundoEstagio { get; set; }
        public float PressaoUltimoEstagio { get; set; }
        /// <summary>
        /// The three queues are read through SistemaArEtapa1 to SistemaArEtapa3, which each return
        /// an array copy.
        /// </summary>
        private Queue<float> _SistemaArEtapa1 = new Queue<float>();
        private Queue<float> _SistemaArEtapa2 = new Queue<float>();
        private Queue<float> _SistemaArEtapa3 = new Queue<float>();

        public FormAlbonairVolvo UITeste
        {
            get { return _uITeste; }
            set { _uITeste = value; }
        }

        public float PressaoARLA
        {
            get { return _PressaoARLA; }
            set => _PressaoARLA = value;
        }
        public float Rotacao
        {
            get { return _Rotacao; }
            set => _Rotacao = value;
        }
        public float Corrente
        {
            get { return _Corrente; }
            set => _Corrente = value;
        }
        public float FinPress
        {
            get { return _FinPress; }
            set => _FinPress = value;
        }
        public float PressDif
        {
            get { return _pressDif; }
            set => _pressDif = value;
        }
        public float TempArla
        {
            get; internal set;
        }
        public float PressaoAR
        {
            get; internal set;
        }
        /// <summary>
        /// Clears only the five reading properties. TempArla, PressaoAR, UltimaPressaoLida and the
        /// Sistema Ar stage state keep their values.
        /// </summary>
        public void ResetValues()
        {
            PressaoARLA = 0;
            Rotacao = 0;
            Corrente = 0;
            FinPress = 0;
            PressDif = 0;
        }
        public void ResetSistemaAr()
        {
            PressaoInicial = 0;
            PressaoSegundoEstagio = 0;
            PressaoUltimoEstagio = 0;
            CapturouInicial = false;
            CapturouSegundo = false;
            CapturouUltimo = false;
        }
        /// <summary>
        /// Converts the text once and stores it according to the address. AD6: goes to PressaoARLA,
        /// AD39: to Rotacao, AD40: to Corrente, AD61: to FinPress, AD11: to TempArla and AD27: to
        /// PressaoAR. Any other tag leaves every property unchanged. Whatever
        /// SafeConversionStringToFloat returns is stored as is.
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
                case "AD11:":
                    {
                        TempArla = InjValue;
                        break;
                    }
                case "AD27:":
                    {
                        PressaoAR = InjValue;
                        break;
                    }
            }
        }
        public void ResetLabels()
        {
        }
        /// <summary>
        /// Clears only the graph queue. Stored readings stay as they are, so a fresh test also
        /// needs ResetValues or ResetSistemaAr if old values must go.
        /// </summary>
        public void NewTest()
        {

            Graph.cleanQueueData();
        }
        public void resetLabels()
        {

        }
        /// <summary>
        /// Looks for three tags in each line. A line that carries several tags gives one form
        /// update and one stored value per tag. Both sides are lowercased, so matching ignores
        /// case. The trailing colon on each tag keeps "AD6:" from matching inside an "AD60:" line.
        /// </summary>
        public void Drenagem(string[] data)
        {

            var verify = new[] {
                "AD40:", "AD6:", "AD27:"
            };
            foreach (string line in data)
            {
                if (line == "") continue;

                foreach (var address in verify)
                {
                    if (!line.ToLower().Contains(address.ToLower())) continue;
                    // This routine extracts with tratamentoTeste, while SensoresLeitura and
                    // SistemaAr use dadosTratadosPipe. The two extractors are not interchangeable
                    // without checking the line format.
                    var result = Meth.tratamentoTeste(line, address);

                    if (!Meth.isNumber(result)) continue;
                    switch (address)
                    {
                        case "AD6:":
                            {
                                // UpdateDrenagem takes the AD6: reading first, the AD40: reading
                                // second and the AD27: reading third. The slots for the other two
                                // tags get 9999.
                                UITeste.UpdateDrenagem(Meth.SafeConversionStringToFloat(result), 9999, 9999);
                                break;
                            }
                        case "AD40:":
                            {
                                UITeste.UpdateDrenagem(9999, Meth.SafeConversionStringToFloat(result), 9999);
                                break;
                            }
                        case "AD27:":
                            {
                                UITeste.UpdateDrenagem(9999, 9999, Meth.SafeConversionStringToFloat(result));
                                break;
                            }

                    }
                    // The value is also stored after the form call. For example, AD27: ends up in
                    // PressaoAR and AD40: in Corrente.
                    AddValueTest(address, result);
                }
            }
        }
        /// <summary>
        /// Works like Drenagem with two tags. UpdateEnchimento takes the AD6: value in the first
        /// slot and the AD40: value in the second.
        /// </summary>
        public void Enchimento(string[] data)
        {

            var verify = new[] {
                "AD40:", "AD6:"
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
                                UITeste.UpdateEnchimento(Meth.SafeConversionStringToFloat(result), 9999);
                                break;
                            }
                        case "AD40:":
                            {
                                UITeste.UpdateEnchimento(9999, Meth.SafeConversionStringToFloat(result));
                                break;
                            }

                    }
                    AddValueTest(address, result);
                }
            }
        }
        /// <summary>
        /// Works like Drenagem but extracts with dadosTratadosPipe. UpdateSensores takes AD11:
        /// first, AD6: second and AD27: third. Storing AD11: fills TempArla.
        /// </summary>
        public void SensoresLeitura(string[] data)
        {

            string[] Verify = { "AD6:", "AD11:", "AD27:" };
            foreach (string line in data)
            {
                if (line == "")
                    continue;
                foreach (string address in Verify)
                {
                    if (line.ToLower().Contains(address.ToLower()))
                    {
                        string result = Meth.dadosTratadosPipe(line, address);

                        if (!Meth.isNumber(result))
                            continue;

                        switch (address)
                        {
                            case "AD6:":
                                {
                                    UITeste.UpdateSensores(9999, Meth.SafeConversionStringToFloat(result), 9999);
                                    break;
                                }
                            case "AD11:":
                                {
                                    UITeste.UpdateSensores(Meth.SafeConversionStringToFloat(result), 9999, 9999);
                                    break;
                                }
                            case "AD27:":
                                {
                                    UITeste.UpdateSensores(9999, 9999, Meth.SafeConversionStringToFloat(result));
                                    break;
                                }
                        }
                        AddValueTest(address, result);
                    }
                }

            }
        }
        /// <summary>
        /// Only AD27: and AD40: are read here. AD27: also refreshes UltimaPressaoLida, and the
        /// console lines trace each raw line and its extracted text.
        /// </summary>
        public void SistemaAr(string[] data)
        {
            Console.WriteLine(">>> SistemaAr chamado");

            var verify = new[] {
                "AD40:", "AD27:"
            };
            foreach (string line in data)
            {
                if (line == "") continue;

                foreach (var address in verify)
                {
                    if (!line.ToLower().Contains(address.ToLower())) continue;
                    var result = Meth.dadosTratadosPipe(line, address);

                    if (!Meth.isNumber(result)) continue;

                    switch (address)
                    {
                        case "AD27:":
                            Console.WriteLine("RAW INFO: " + line);
                            Console.WriteLine("BUF TEMP: [" + result + "]");
                            
                            if (!Meth.isNumber(result)) { Console.WriteLine(">>> NÃO É NÚMERO, IGNORADO"); continue; }
                            
                            // The pressure is kept in UltimaPressaoLida before the form call. The
                            // property and the form's first slot then receive the same value, and
                            // the second slot gets 9999. An AD40: line instead fills the second
                            // slot.
                            float pressao = Meth.SafeConversionStringToFloat(result);
                            UltimaPressaoLida = pressao;
                            Console.WriteLine(">>> UltimaPressaoLida ATUALIZADA: " + pressao.ToString());
                            UITeste.UpdateSistemaAr(pressao, 9999);
                            break;
                        case "AD40:":
                            UITeste.UpdateSistemaAr(9999, Meth.SafeConversionStringToFloat(result));
                            break;
                    }

                    AddValueTest(address, result);
                }
            }
        }
        /// <summary>
        /// UpdateDosagem takes AD6: first, AD40: second and AD27: third. Every call here passes
        /// true as the fourth argument.
        /// </summary>
        public void Dosagem(string[] data)
        {

            var verify = new[] {
                "AD6:", "AD40:", "AD27:"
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

                                UITeste.UpdateDosagem(Meth.SafeConversionStringToFloat(result), 9999, 9999, true);
                                break;
                            }
                        case "AD27:":
                            {

                                UITeste.UpdateDosagem(9999, 9999, Meth.SafeConversionStringToFloat(result), true);

                                break;
                            }
                        case "AD40:":
                            {

                                UITeste.UpdateDosagem(9999, Meth.SafeConversionStringToFloat(result), 9999, true);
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
                    if (!line.ToLower().Contains(address.ToLower())) continue;
                    string result = Meth.tratamentoTeste(line, address);
                    if (!Meth.isNumber(result)) continue;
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

        /// <summary>
        /// ToArray returns a new array, so callers cannot change the queue through it. An empty
        /// queue gives an empty array.
        /// </summary>
        public float[] SistemaArEtapa1()
        {
            return _SistemaArEtapa1.ToArray();
        }

        public float[] SistemaArEtapa2()
        {
            return _SistemaArEtapa2.ToArray();
        }
        public float[] SistemaArEtapa3()
        {
            return _SistemaArEtapa3.ToArray();
        }
    }
}
