/*
 * Parses batches of text lines from a pump test run and sends each value tagged "ADnn:" to the
 * matching update method on the form held in UITest. Each stage method scans every non-empty line
 * for its own tags and lets Meth.tratamentoTeste extract the text after a tag. Most stages drop
 * values that Meth.isNumber rejects. Several stages also pass the value to AddValueTest, which
 * keeps the latest pressure, rotation, current and final pressure and queues AD47 and AD48
 * readings under the current valve step. UITest must be assigned before any stage runs.
 */
using static PumpConection.Traducao;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace PumpConection
{
    class TestesDenox11MAN
    {
        /// <summary>
        /// Helper behind every string step here: extracting the value after a tag, checking that it
        /// is numeric and converting it to float.
        /// </summary>
        MathData Meth = new MathData();
        /// <summary>
        /// Graph state owned by this instance; NewTest is the only method here that touches it.
        /// </summary>
        GraphControl Graph = new GraphControl();
        /// <summary>
        /// Lower and upper bounds for the steps 20, 40, 60 and 80. In every pair the maximum is
        /// exactly 1.5 times the minimum, e.g. 1.268 × 1.5 = 1.902, so each pair sits 20% either
        /// side of its midpoint (1.585 for step 20).
        /// </summary>
        float ValCircArPos20Min = 1.268f, ValCircArPos20Max = 1.902f, ValCircArPos40Min = 1.856f, ValCircArPos40Max = 2.784f,
        ValCircArPos60Min = 2.212f, ValCircArPos60Max = 3.318f, ValCircArPos80Min = 2.376f, ValCircArPos80Max = 3.564f;
        /// <summary>
        /// A second set of bounds for the same four steps with the same 1.5 ratio, e.g. 3.160 × 1.5
        /// = 4.74. They grow faster with the step than the first set and reach 5.524 to 8.286 at
        /// step 80.
        /// </summary>
        float ValCircArPre20Min = 1.288f, ValCircArPre20Max = 1.932f, ValCircArPre40Min = 3.160f, ValCircArPre40Max = 4.74f,
        ValCircArPre60Min = 4.576f, ValCircArPre60Max = 6.864f, ValCircArPre80Min = 5.524f, ValCircArPre80Max = 8.286f;
        /// <summary>
        /// The form that receives every displayed reading. It starts null, so it must be assigned
        /// before any stage method runs, or the first UITest update call throws.
        /// </summary>
        public FormBombaDenox1MAN UITest
        {
            get { return _uITest; }
            set { _uITest = value; }
        }
        private FormBombaDenox1MAN _uITest = null;
        /// <summary>
        /// Current valve step label read by AddValueTest. After Termos.ValvAr() is removed from it,
        /// the remainder must be one of " (%): 20", " (%): 40", " (%): 60" or " (%): 80" for an
        /// AD47 or AD48 value to be queued.
        /// </summary>
        public string ValvCircArPorcetage
        {
            get { return valvCircArPorcetage; }
            set { valvCircArPorcetage = value; }
        }
        /// <summary>
        /// Latest single values written by AddValueTest. Each new reading for a tag overwrites its
        /// field, so only the last value of a run remains; ResetValues sets all four back to zero.
        /// </summary>
        private float _PressaoARLA = 0;
        private float _Rotacao = 0;
        private float _Corrente = 0;
        private float _FinPress = 0;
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
        private string valvCircArPorcetage = "";
        /// <summary>
        /// Step histories: AD47 readings go to the four queues without a suffix and AD48 readings
        /// to the Pos queues. Values are appended in arrival order and never trimmed, so the queues
        /// grow until ResetCirAr or ResetValues empties them.
        /// </summary>
        Queue<float> _CircAr20 = new Queue<float>();
        Queue<float> _CircAr40 = new Queue<float>();
        Queue<float> _CircAr60 = new Queue<float>();
        Queue<float> _CircAr80 = new Queue<float>();
        Queue<float> _CircAr20Pos = new Queue<float>();
        Queue<float> _CircAr40Pos = new Queue<float>();
        Queue<float> _CircAr60Pos = new Queue<float>();
        Queue<float> _CircAr80Pos = new Queue<float>();
        /// <summary>
        /// Three further queues exposed through SistemaArEtapa1 to SistemaArEtapa3; neither
        /// ResetCirAr nor ResetValues clears them.
        /// </summary>
        Queue<float> _SistemaArEtapa1 = new Queue<float>();
        Queue<float> _SistemaArEtapa2 = new Queue<float>();
        Queue<float> _SistemaArEtapa3 = new Queue<float>();
        /// <summary>
        /// Empties only the eight step queues and leaves the four latest-value fields and the
        /// SistemaArEtapa queues as they are. ResetValues does the same clearing and also zeroes
        /// those fields.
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
        /// Each accessor returns a new array copied from its queue, oldest value first, so callers
        /// can keep or change it without affecting the stored history.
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
        public float[] CircAr20Pre()
        {
            return _CircAr20.ToArray();
        }
        public float[] CircAr40Pre()
        {
            return _CircAr40.ToArray();
        }
        public float[] CircAr60Pre()
        {
            return _CircAr60.ToArray();
        }
        public float[] CircAr80Pre()
        {
            return _CircAr80.ToArray();
        }

        /// <summary>
        /// The same copying accessors for the AD48 queues, which fill only while
        /// ValvCircArPorcetage names one of the four known steps.
        /// </summary>
        public float[] CircAr20Pos()
        {
            return _CircAr20Pos.ToArray();
        }
        public float[] CircAr40Pos()
        {
            return _CircAr40Pos.ToArray();
        }
        public float[] CircAr60Pos()
        {
            return _CircAr60Pos.ToArray();
        }
        public float[] CircAr80Pos()
        {
            return _CircAr80Pos.ToArray();
        }
        /// <summary>
        /// Reset for a new run: zeroes the latest-value fields and empties all eight step queues.
        /// It leaves the graph alone, which only NewTest clears.
        /// </summary>
        public void ResetValues()
        {
            PressaoARLA = 0;
            Rotacao = 0;
            Corrente = 0;
            FinPress = 0;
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
        /// Stores one tagged reading: Value is converted to float once, and Address picks the
        /// target. The AditionalParameter passed in is replaced by ValvCircArPorcetage, so the step
        /// always comes from that property. Other addresses that stages pass in, such as AD49:,
        /// AD55: or AD60:, match no case and store nothing.
        /// </summary>
        private void AddValueTest(string Address, string Value, string AditionalParameter = "A")
        {
            // Every caller reaches this point only after Meth.isNumber has accepted Value, so the
            // conversion works on text already checked as numeric.
            float buffer = Meth.SafeConversionStringToFloat(Value);
            AditionalParameter = ValvCircArPorcetage;
            switch (Address)
            {
                case "AD6:": //PRESSÃO DA ARLA 150kpa
                    PressaoARLA = buffer;
                    break;
                case "AD39:": // rotação em valor computado
                    Rotacao = buffer;
                    break;
                case "AD40:": //Corrente da condução
                    Corrente = buffer;
                    break;
                case "AD47:":
                    // Example: if ValvCircArPorcetage is Termos.ValvAr() followed by " (%): 40",
                    // the replace leaves " (%): 40" and the value joins _CircAr40. Any other
                    // remainder, even one that differs only in spacing, drops the reading
                    // silently.
                    switch (AditionalParameter.Replace(Termos.ValvAr(), ""))
                    {
                        case " (%): 20":
                            _CircAr20.Enqueue(buffer);
                            break;
                        case " (%): 40":
                            _CircAr40.Enqueue(buffer);
                            break;
                        case " (%): 60":
                            _CircAr60.Enqueue(buffer);
                            break;
                        case " (%): 80":
                            _CircAr80.Enqueue(buffer);
                            break;
                    }
                    break;
                case "AD48:":
                    // Same step matching as for AD47, but the value goes to the matching Pos
                    // queue.
                    switch (AditionalParameter.Replace(Termos.ValvAr(), ""))
                    {
                        case " (%): 20":
                            _CircAr20Pos.Enqueue(buffer);
                            break;
                        case " (%): 40":
                            _CircAr40Pos.Enqueue(buffer);
                            break;
                        case " (%): 60":
                            _CircAr60Pos.Enqueue(buffer);
                            break;
                        case " (%): 80":
                            _CircAr80Pos.Enqueue(buffer);
                            break;
                    }
                    break;
                case "AD61:":
                    FinPress = buffer;
                    break;


            }
        }
        public void ResetLabels()
        {

        }
        /// <summary>
        /// Clears only the graph. Stored readings and step queues remain until ResetValues or
        /// ResetCirAr is called.
        /// </summary>
        public void NewTest()
        {
            Graph.cleanQueueData();
        }
        public void resetLabels()
        {
        }
        /// <summary>
        /// Reads identification fields. For each line and each tag found in it, a fresh array of
        /// empty strings is built and the extracted text fills the one slot for that tag.
        /// UpdateIdentificacao0 is then called at once, so the form gets one call per match with
        /// the other slots blank. No numeric check applies here.
        /// </summary>
        public void Identificacao(string[] data)
        {
            string[] teste = { "AD42:", "AD35:", "AD36:", "AD44:", "AD55:", "AD56:", "AD57:" };
            foreach (var item in data)
            {
                if (item != "")
                {
                    foreach (var items in teste)
                    {
                        // Nine slots match the array UpdateIdentificacao0 receives. The array is
                        // rebuilt for every match, so a value never carries over into the next
                        // call.
                        int TotalLabels = 9;
                        // Both sides are lowercased, so "ad42:" matches as well. Contains lets the
                        // tag appear anywhere in the line, so a line holding two tags produces two
                        // separate updates; the other stages use the same test.
                        if (item.ToLower().Contains(items.ToLower()))
                        {
                            string[] txt = new string[TotalLabels]; for (int i = 0; i < txt.Length; i++) txt[i] = ""; string tratado;
                            tratado = Meth.tratamentoTeste(item, items);
                            switch (items)
                            {
                                case "AD42:": //Nº de serie da Bomba
                                    txt[0] = tratado;
                                    break;
                                case "AD34:": //Nº de serie do Controlador
                                    txt[1] = tratado;
                                    break;
                                case "AD35:": // Nº de OP
                                    txt[2] = tratado;
                                    break;
                                case "AD43:": // Data de fabricação
                                    txt[3] = tratado;
                                    break;
                                case "AD44:": // Data de Montagem
                                    txt[4] = tratado;
                                    break;
                                case "AD55:": // Data de Teste
                                    txt[5] = tratado;
                                    break;
                                case "AD56:": // Imagem que mostra 0.07
                                    txt[6] = tratado;
                                    break;
                                case "AD36:": // Setor Fabricação
                                    txt[7] = tratado;
                                    break;
                                case "AD57:": // Versão do software
                                    txt[8] = tratado;
                                    break;
                            }
                            UITest.UpdateIdentificacao0(txt);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sensor readings follow the same one-call-per-match pattern with a six-slot array. AD51
        /// fills slot 0, AD8 slot 2 and AD41 slot 5. Text that Meth.isNumber rejects produces no
        /// update at all, so non-numeric text is skipped rather than shown.
        /// </summary>
        public void SensoresLeitura(string[] data)
        {
            string[] teste = { "AD51:", "AD8:", "AD41:" };
            foreach (var item in data)
            {
                if (item != "")
                {
                    foreach (var items in teste)
                    {
                        int TotalLabels = 6;
                        if (item.ToLower().Contains(items.ToLower()))
                        {
                            string[] txt = new string[TotalLabels]; for (int i = 0; i < txt.Length; i++) txt[i] = "";
                            string tratado;
                            tratado = Meth.tratamentoTeste(item, items);
                            if (Meth.isNumber(tratado) == true)
                            {
                                switch (items)
                                {
                                    case "AD51:": // Ponta de prova variacao de pressão entre 50 à 450
                                        txt[0] = tratado;
                                        break;
                                    case "AD10:": // Imagem que mostra 2,00 mostra temperatura
                                        txt[1] = tratado;
                                        break;
                                    case "AD8:": // Imagem que mostra 0.15
                                        txt[2] = tratado;
                                        break;
                                    case "AD11:": // Imagem que identifica 130.00
                                        txt[3] = tratado;
                                        break;
                                    case "AD54:": // Relé temporizador
                                        txt[4] = tratado;
                                        break;
                                    case "AD41:": // Rotação do motor
                                        txt[5] = tratado;
                                        break;
                                }
                                UITest.UpdateSensores(txt);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// System priming: each numeric AD39 or AD40 value is sent on its own, with 99999 in the
        /// other argument. For example, an extracted AD40 value of 1.5 becomes
        /// UpdateEscorvaSistema(99999, 1.5). Nothing is stored, unlike the stages that call
        /// AddValueTest.
        /// </summary>
        public void EscorvaDoSistema(string[] data)
        {
            string[] teste = { "AD39:", "AD40:" };
            foreach (var item in data)
            {
                if (item != "")
                {
                    foreach (var items in teste)
                    {
                        if (item.ToLower().Contains(items.ToLower()))
                        {
                            string tratado;
                            tratado = Meth.tratamentoTeste(item, items);
                            if (Meth.isNumber(tratado) == true)
                            {
                                switch (items)
                                {
                                    case "AD39:": //rotação em valor lido
                                        UITest.UpdateEscorvaSistema(Meth.SafeConversionStringToFloat(tratado), 99999);
                                        break;
                                    case "AD40:": //valor lido em A
                                        UITest.UpdateEscorvaSistema(99999, Meth.SafeConversionStringToFloat(tratado));
                                        break;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Pump priming: each numeric reading goes to the form in its own argument slot, with 99999
        /// in the other two. Current (AD40) comes first, rotation (AD39) second and AD6 pressure
        /// third. The value is then recorded in Corrente, Rotacao or PressaoARLA.
        /// </summary>
        public void EscorvaDaBomba(string[] data)
        {
            string[] teste = { "AD39:", "AD40:", "AD6:" };
            foreach (var item in data)
            {
                if (item != "")
                {
                    foreach (var items in teste)
                    {
                        if (item.ToLower().Contains(items.ToLower()))
                        {
                            string tratado;
                            tratado = Meth.tratamentoTeste(item, items);
                            if (Meth.isNumber(tratado) == true)
                            {
                                switch (items)
                                {
                                    case "AD6:":
                                        UITest.UpdateEscorvaBomba(99999, 99999, Meth.SafeConversionStringToFloat(tratado));
                                        break;
                                    case "AD39:":
                                        UITest.UpdateEscorvaBomba(99999, Meth.SafeConversionStringToFloat(tratado), 99999);
                                        break;
                                    case "AD40:": //valor lido em A
                                        UITest.UpdateEscorvaBomba(Meth.SafeConversionStringToFloat(tratado), 99999, 99999);
                                        break;
                                }
                                // Receives the tag rather than the whole line, so AddValueTest's
                                // switch matches the same "ADnn:" text. The tratado string is
                                // converted to float again there.
                                AddValueTest(items, tratado);

                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Air circuit: the current, AD47, AD48 and AD49 values each fill one of the four
        /// UpdateCircuitoAr slots. Passing them on to AddValueTest is what fills the step queues,
        /// so ValvCircArPorcetage must name the current step before these lines are processed.
        /// </summary>
        public void CircuitoDoAr(string[] data)
        {
            string[] teste = { "AD40:", "AD47:", "AD48:", "AD49:" };
            foreach (var item in data)
            {
                if (item != "")
                {
                    foreach (var items in teste)
                    {
                        if (item.ToLower().Contains(items.ToLower()))
                        {
                            string tratado;
                            tratado = Meth.tratamentoTeste(item, items);
                            if (Meth.isNumber(tratado) == true)
                            {
                                switch (items)
                                {
                                    case "AD40:": //valor lido em A
                                        // As everywhere in this class, 99999 fills each position
                                        // not read from this line, so each call carries exactly
                                        // one new value.
                                        UITest.UpdateCircuitoAr(Meth.SafeConversionStringToFloat(tratado), 99999, 99999, 99999);
                                        break;

                                    case "AD47:":
                                        UITest.UpdateCircuitoAr(99999, Meth.SafeConversionStringToFloat(tratado), 99999, 99999);
                                        break;
                                    case "AD48:":
                                        UITest.UpdateCircuitoAr(99999, 99999, Meth.SafeConversionStringToFloat(tratado), 99999);
                                        break;
                                    case "AD49:":
                                        UITest.UpdateCircuitoAr(99999, 99999, 99999, Meth.SafeConversionStringToFloat(tratado));
                                        break;
                                }
                                AddValueTest(items, tratado);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Performance stage: the five tags map to the five UpdateDesempenho arguments in the order
        /// AD6, AD39, AD40, AD60, AD61. Afterwards AD61 is kept as FinPress and AD6, AD39 and AD40
        /// as their latest-value fields. AD60 is shown but not stored.
        /// </summary>
        public void Desempenho(string[] data)
        {
            string[] teste = { "AD39:", "AD40:", "AD6:", "AD60:", "AD61:" };
            foreach (var item in data)
            {
                if (item != "")
                {
                    foreach (var items in teste)
                    {
                        if (item.ToLower().Contains(items.ToLower()))
                        {
                            string tratado;
                            tratado = Meth.tratamentoTeste(item, items);
                            if (Meth.isNumber(tratado) == true)
                            {
                                switch (items)
                                {
                                    case "AD6:":
                                        UITest.UpdateDesempenho(Meth.SafeConversionStringToFloat(tratado), 99999, 99999, 99999, 99999);
                                        break;
                                    case "AD39:":
                                        UITest.UpdateDesempenho(99999, Meth.SafeConversionStringToFloat(tratado), 99999, 99999, 99999);
                                        break;
                                    case "AD40:": //valor lido em A
                                        UITest.UpdateDesempenho(99999, 99999, Meth.SafeConversionStringToFloat(tratado), 99999, 99999);
                                        break;
                                    case "AD60:":
                                        UITest.UpdateDesempenho(99999, 99999, 99999, Meth.SafeConversionStringToFloat(tratado), 99999);
                                        break;
                                    case "AD61:":
                                        UITest.UpdateDesempenho(99999, 99999, 99999, 99999, Meth.SafeConversionStringToFloat(tratado));
                                        break;

                                }
                                AddValueTest(items, tratado);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// High dosing: seven tags, each sent in its own UpdateDosagem slot in the order AD6, AD39,
        /// AD40, AD47, AD48, AD55, AD49, which differs from the order of the teste array. Through
        /// AddValueTest, AD47 and AD48 values also join the step queues for the current valve step.
        /// </summary>
        public void DosagemAlta(string[] data)
        {
            string[] teste = { "AD39:", "AD40:", "AD6:", "AD47:", "AD48:", "AD55:", "AD49:" };
            foreach (var item in data)
            {
                if (item != "")
                {
                    foreach (var items in teste)
                    {
                        if (item.ToLower().Contains(items.ToLower()))
                        {
                            string tratado;
                            tratado = Meth.tratamentoTeste(item, items);
                            if (Meth.isNumber(tratado) == true)
                            {
                                switch (items)
                                {
                                    case "AD6:":
                                        UITest.UpdateDosagem(Meth.SafeConversionStringToFloat(tratado), 99999, 99999, 99999, 99999, 99999, 99999);
                                        break;
                                    case "AD39:":
                                        UITest.UpdateDosagem(99999, Meth.SafeConversionStringToFloat(tratado), 99999, 99999, 99999, 99999, 99999);
                                        break;
                                    case "AD40:": //valor lido em A
                                        UITest.UpdateDosagem(99999, 99999, Meth.SafeConversionStringToFloat(tratado), 99999, 99999, 99999, 99999);
                                        break;

                                    case "AD47:":
                                        UITest.UpdateDosagem(99999, 99999, 99999, Meth.SafeConversionStringToFloat(tratado), 99999, 99999, 99999);
                                        break;
                                    case "AD48:":
                                        UITest.UpdateDosagem(99999, 99999, 99999, 99999, Meth.SafeConversionStringToFloat(tratado), 99999, 99999);
                                        break;
                                    case "AD55:":
                                        UITest.UpdateDosagem(99999, 99999, 99999, 99999, 99999, Meth.SafeConversionStringToFloat(tratado), 99999);
                                        break;
                                    case "AD49:":
                                        UITest.UpdateDosagem(99999, 99999, 99999, 99999, 99999, 99999, Meth.SafeConversionStringToFloat(tratado));
                                        break;
                                }
                                AddValueTest(items, tratado);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draining uses the high-dosing slot layout with AD56 in the sixth slot instead of AD55.
        /// Readings only reach the form; AddValueTest is not called, so no field or queue changes
        /// during this stage.
        /// </summary>
        public void Drenagem(string[] data)
        {
            string[] teste = { "AD39:", "AD40:", "AD6:", "AD47:", "AD48:", "AD56:", "AD49:" };
            foreach (var item in data)
            {
                if (item != "")
                {
                    foreach (var items in teste)
                    {
                        if (item.ToLower().Contains(items.ToLower()))
                        {
                            string tratado;
                            tratado = Meth.tratamentoTeste(item, items);
                            if (Meth.isNumber(tratado) == true)
                            {
                                switch (items)
                                {
                                    case "AD6:":
                                        UITest.UpdateDrenagem(Meth.SafeConversionStringToFloat(tratado), 99999, 99999, 99999, 99999, 99999, 99999);
                                        break;
                                    case "AD39:":
                                        UITest.UpdateDrenagem(99999, Meth.SafeConversionStringToFloat(tratado), 99999, 99999, 99999, 99999, 99999);
                                        break;
                                    case "AD40:": //valor lido em A
                                        UITest.UpdateDrenagem(99999, 99999, Meth.SafeConversionStringToFloat(tratado), 99999, 99999, 99999, 99999);
                                        break;

                                    case "AD47:":
                                        UITest.UpdateDrenagem(99999, 99999, 99999, Meth.SafeConversionStringToFloat(tratado), 99999, 99999, 99999);
                                        break;
                                    case "AD48:":
                                        UITest.UpdateDrenagem(99999, 99999, 99999, 99999, Meth.SafeConversionStringToFloat(tratado), 99999, 99999);
                                        break;
                                    case "AD56:":
                                        UITest.UpdateDrenagem(99999, 99999, 99999, 99999, 99999, Meth.SafeConversionStringToFloat(tratado), 99999);
                                        break;
                                    case "AD49:":
                                        UITest.UpdateDrenagem(99999, 99999, 99999, 99999, 99999, 99999, Meth.SafeConversionStringToFloat(tratado));
                                        break;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Fault reading uses a single tag and has no numeric check. Whatever text follows AD38:
        /// goes to UpdateFalhas, once for each line that contains the tag.
        /// </summary>
        public void FalhasLeitura(string[] data)
        {
            string teste = "AD38:";
            foreach (var item in data)
            {
                if (item != "")
                {
                    if (item.ToLower().Contains(teste.ToLower()))
                    {
                        string tratado;
                        tratado = Meth.tratamentoTeste(item, teste);
                        UITest.UpdateFalhas(tratado);
                    }
                }
            }
        }
        public void FalhasApagar(object sender, EventArgs e)
        {
        }




        public void Bomba(string[] data)
        {

        }
        public void Injetor(string[] data)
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
        public void DosagemBaixa(string[] data)
        {

        }
    }
}
