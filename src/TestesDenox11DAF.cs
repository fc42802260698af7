/*
 * Turns reading lines from the Denox 11 DAF pump screens into form updates, stored readings and
 * decoded fault entries. Each screen method scans every line for its address tags and cuts out the
 * value with MathData. For most tags it then checks that the value is numeric and calls one UITest
 * update with only that tag's slot filled. Many screens also pass the value to AddValueTest, which
 * keeps the latest pressure, rotation, current and final pressure, and queues AD47/AD48 readings
 * by the current air valve label. The constructor loads a language-dependent fault text table,
 * which FalhasLeitura uses to turn an AD38 line into "code|text|type" rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Windows.Forms;



using System.Collections;
using System.Text;
using Newtonsoft.Json.Bson;
using System.Runtime.Remoting.Messaging;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MigraDoc.DocumentObjectModel.Tables;
using PdfSharp.Pdf;
using MigraDoc.DocumentObjectModel;
using MigraDoc.Rendering;

namespace PumpConection
{
    class TestesDenox11DAF
    {
        /// <summary>
        /// Used to cut a value out of a line after its tag, to test whether that value is numeric,
        /// and to convert it to float.
        /// </summary>
        private MathData Meth = new MathData();
        /// <summary>
        /// Only NewTest touches this, clearing its queued data at the start of a test.
        /// </summary>
        private GraphControl Graph = new GraphControl();

        #region Limites valvula ar para imprimir o grafico
        /// <summary>
        /// Limites dos graficos para impressão - Carga
        /// </summary>
        private float ValCircArPos20Min = 1.268f;
        private float ValCircArPos20Max = 1.902f;
        private float ValCircArPos40Min = 1.856f;
        private float ValCircArPos40Max = 2.784f;
        private float ValCircArPos60Min = 2.212f;
        private float ValCircArPos60Max = 3.318f;
        private float ValCircArPos80Min = 2.376f;
        private float ValCircArPos80Max = 3.564f;

        /// <summary>
        /// Limites dos graficos para impressão - Descarga
        /// </summary>
        private float ValCircArPre20Min = 1.288f;
        private float ValCircArPre20Max = 1.932f;
        private float ValCircArPre40Min = 3.16f;
        private float ValCircArPre40Max = 4.74f;
        private float ValCircArPre60Min = 4.576f;
        private float ValCircArPre60Max = 6.864f;
        private float ValCircArPre80Min = 5.524f;
        private float ValCircArPre80Max = 8.286f;

        #endregion



        #region Componentes visuais

        /// <summary>
        /// Target of every Update call below; it stays null until assigned, so UITest must be set
        /// before any screen method meets a matching line.
        /// </summary>
        private FormBombaDenox11DAF _uITest = null;

        private float _PressaoARLA = 0;
        private float _Rotacao = 0;

        private float _Corrente = 0;

        private float _FinPress = 0;

        /// <summary>
        /// Air valve label that AddValueTest uses to pick a queue for AD47/AD48 readings; with the
        /// empty default no queue matches and those readings are dropped.
        /// </summary>
        private string valvCircArPorcetage = "";
        #endregion

        #region Propriedades

        #region Visual

        /// <summary>
        /// Assign the form here before feeding any screen data.
        /// </summary>
        public FormBombaDenox11DAF UITest { get => _uITest; set => _uITest = value; }
        #endregion

        /// <summary>
        /// Set by the caller before AD47/AD48 readings arrive, since each reading is queued under
        /// whatever label is current at that moment.
        /// </summary>
        public string ValvCircArPorcetage { get => valvCircArPorcetage; set => valvCircArPorcetage = value; }
        /// <summary>
        /// These four hold only the latest value, which AddValueTest overwrites on each matching
        /// reading.
        /// </summary>
        public float PressaoARLA { get => _PressaoARLA; set => _PressaoARLA = value; }
        public float Rotacao { get => _Rotacao; set => _Rotacao = value; }
        public float Corrente { get => _Corrente; set => _Corrente = value; }
        public float FinPress { get => _FinPress; set => _FinPress = value; }



        //Valores teste
        private Queue<float> _CircAr20 = new Queue<float>();
        /// <summary>
        /// The queues without the Pos suffix collect AD47 readings, one queue per valve opening of
        /// 20, 40, 60 or 80 percent.
        /// </summary>
        private Queue<float> _CircAr40 = new Queue<float>();
        private Queue<float> _CircAr60 = new Queue<float>();
        private Queue<float> _CircAr80 = new Queue<float>();
        /// <summary>
        /// The Pos queues collect AD48 readings for the same four openings.
        /// </summary>
        private Queue<float> _CircAr20Pos = new Queue<float>();
        private Queue<float> _CircAr40Pos = new Queue<float>();
        private Queue<float> _CircAr60Pos = new Queue<float>();
        private Queue<float> _CircAr80Pos = new Queue<float>();
        //
        #endregion

        public void ResetCirAr()
        {
            // Clears only the eight queues; the four scalar readings and the valve label are kept.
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
        /// ToArray returns a new array in arrival order, oldest first, so callers can't change the
        /// queue through it.
        /// </summary>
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
        /// Same snapshot behaviour for the AD48 queues.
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
        /// Zeroes the scalar readings and clears every queue, so it covers all that ResetCirAr
        /// does; ValvCircArPorcetage is left as it is.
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
        /// Responsavel por injetar os valores do teste em variaveis do sw 
        /// (os dados estão sendo recebidor pelo evento serialport do form principal),
        /// para o caso das telas de testes visuais como o WT, é aqui que varios leitores são injetados
        /// </summary>
        /// <param name="Address"></param>
        /// <param name="Value"></param>
        /// <param name="AditionalParameter"></param>
        private void AddValueTest(string Address, string Value, string AditionalParameter = "A")
        {
            //Float values
            var ValueF = Meth.SafeConversionStringToFloat(Value);

            // Whatever the caller passes is replaced here, so the air valve label alone decides
            // which queue gets an AD47/AD48 value.
            AditionalParameter = ValvCircArPorcetage;

            //Adicionar as informações aos seus respectivos locais de acordo com o endereço de leitura
            switch (Address)
            {
                // Address is matched exactly, colon included, so it must be the same tag text that
                // the screen method searched for.
                case "AD6:":
                    PressaoARLA = ValueF;
                    break;
                case "AD39:":
                    Rotacao = ValueF;
                    break;
                case "AD40:":
                    Corrente = ValueF;
                    break;
                // The translated valve term is removed from the label and the rest must equal one
                // of the four suffixes; for example a label made of that term followed by " (%):
                // 40" leaves " (%): 40" and the value joins _CircAr40. Any other remainder drops
                // the value.
                case "AD47:":
                    switch (AditionalParameter.Replace(Traducao.Termos.ValvAr(), ""))
                    {
                        case " (%): 20":
                            _CircAr20.Enqueue(ValueF);
                            break;
                        case " (%): 40":
                            _CircAr40.Enqueue(ValueF);
                            break;
                        case " (%): 60":
                            _CircAr60.Enqueue(ValueF);
                            break;
                        case " (%): 80":
                            _CircAr80.Enqueue(ValueF);
                            break;
                    }
                    break;
                // Same label matching as AD47, but into the Pos queues.
                case "AD48:":
                    switch (AditionalParameter.Replace(Traducao.Termos.ValvAr(), ""))
                    {
                        case " (%): 20":
                            _CircAr20Pos.Enqueue(ValueF);
                            break;
                        case " (%): 40":
                            _CircAr40Pos.Enqueue(ValueF);
                            break;
                        case " (%): 60":
                            _CircAr60Pos.Enqueue(ValueF);
                            break;
                        case " (%): 80":
                            _CircAr80Pos.Enqueue(ValueF);
                            break;
                    }
                    break;
                case "AD61:":
                    FinPress = ValueF;
                    break;
                // Tags such as AD49, AD55 or AD56 that other screen methods pass in land here and
                // are not stored.
                default:
                    break;

            }
        }


        /// <summary>
        /// Constructor para adicionar os textos das falhas ao dicionário.
        /// </summary>
        private Dictionary<string, (string textoErrorPT, string textoErrorEN)> textos_falhas_denox11_daf = new Dictionary<string, (string, string)>();
        /// <summary>
        /// The text is cut into lines on CRLF or LF with blank lines removed; each line is split on
        /// ';' and lines with fewer than three fields are skipped. The key is the first field up to
        /// its first '-': "X1-7;a;b" stores key "X1" with ("a", "b"). A repeated key keeps the
        /// later line's texts, and fields after the third are ignored.
        /// </summary>
        public TestesDenox11DAF()
        {
            // The table content depends on the language setting read at construction, so a later
            // language change does not reach an existing instance.
            string text_file_aux = ObterFalhasDenoxPorIdioma();

            string[] arrayPalavra = text_file_aux.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string palavra in arrayPalavra)
            {
                string[] singles = palavra.Split(';');
                if (singles.Length < 3)
                {
                    continue;
                }
                string codigo_falha = singles[0].Split('-')[0];
                if (textos_falhas_denox11_daf.ContainsKey(codigo_falha))
                    textos_falhas_denox11_daf[codigo_falha] = (singles[1], singles[2]);
                else
                    textos_falhas_denox11_daf.Add(codigo_falha, (singles[1], singles[2]));
            }
        }

        /// <summary>
        /// "EN", "ES" and "IT" all select the EN resource; "PTBR" and any other value select the
        /// PTBR resource.
        /// </summary>
        private string ObterFalhasDenoxPorIdioma()
        {
            string idioma = (string)PumpConection.Properties.Settings.Default["Language"];
            return idioma == "EN" ? PumpConection.Properties.Resources.FalhasDenoxDAF_EN :
                   idioma == "ES" ? PumpConection.Properties.Resources.FalhasDenoxDAF_EN :
                   idioma == "IT" ? PumpConection.Properties.Resources.FalhasDenoxDAF_EN :
                   idioma == "PTBR" ? PumpConection.Properties.Resources.FalhasDenoxDAF_PTBR :
                   PumpConection.Properties.Resources.FalhasDenoxDAF_PTBR;
        }

        //
        #region Metodos obrigatorios para rodar o sw
        public void ResetLabels()
        {

        }

        /// <summary>
        /// Clears only the graph data; readings and queues are reset by ResetValues or ResetCirAr.
        /// </summary>
        public void NewTest()
        {
            Graph.cleanQueueData();
        }

        public void resetLabels()
        {
        }

        /// <summary>
        /// A fresh nine-slot array is built for each tag found, so a line holding two tags produces
        /// two UpdateIdentificacao0 calls, each with a single filled slot. Slots 4 to 8 are never
        /// filled here, and values are sent without a numeric check.
        /// </summary>
        public void Identificacao(string[] data)
        {
            //Testes possiveis
            string[] test = { "AD89:", "AD90:", "AD91:", "AD92:" };

            //Individualizar os testes um a um
            foreach (string text_line in data)
            {
                // Only empty strings are skipped; a null entry would throw at ToLower.
                if (text_line == "")
                {
                    continue;
                }

                // The match is a case-insensitive substring test; the trailing colon in each tag
                // keeps "AD6:" from matching "AD60:" or "AD61:".
                foreach (string i in test)
                {
                    //Verifica se foi localizadoo algum texto dos endereços
                    if (!text_line.ToLower().Contains(i.ToLower()))
                    {
                        continue;
                    }

                    //Se for encontrato ira localizar o local correto e tirar as marcações, deixando ole o valor absoluto com os pontos
                    string[] ar_element = new string[9] { "", "", "", "", "", "", "", "", "" };
                    var IDENT = Meth.tratamentoTeste(text_line, i);
                    //Salvar nas variaves seus respectivos campos
                    switch (i)
                    {
                        //IDENTIFICACAO
                        case "AD89:":
                            ar_element[0] = IDENT;
                            break;
                        case "AD90:":
                            ar_element[1] = IDENT;
                            break;
                        case "AD91:":
                            ar_element[2] = IDENT;
                            break;
                        case "AD92:":
                            ar_element[3] = IDENT;
                            break;
                    }

                    UITest.UpdateIdentificacao0(ar_element);
                }
            }
        }

        /// <summary>
        /// Slot order follows the switch and not the tag array: AD51 goes to slot 0, AD10 to 1, AD8
        /// to 2, AD9 to 3, AD11 to 4, AD41 to 5, AD93 to 6 and AD6 to 7. A non-numeric value skips
        /// the update call altogether.
        /// </summary>
        public void SensoresLeitura(string[] data)
        {
            //Testes possiveis
            string[] test = { "AD51:", "AD8:", "AD9:", "AD10:", "AD11:", "AD41:", "AD93:", "AD6:" };

            //Individualizar os testes um a um
            foreach (string text_line in data)
            {
                if (text_line == "")
                {
                    continue;
                }

                foreach (string i in test)
                {
                    //Verifica se foi localizadoo algum texto dos endereços
                    if (!text_line.ToLower().Contains(i.ToLower()))
                    {
                        continue;
                    }

                    //Se for encontrato ira localizar o local correto e tirar as marcações, deixando ole o valor absoluto com os pontos
                    string[] ar_element = new string[8] { "", "", "", "", "", "", "", "" };
                    var IDENT = Meth.tratamentoTeste(text_line, i);

                    //Se o valor não for um numero não salvar no elememto do array
                    if (!Meth.isNumber(IDENT))
                        continue;

                    //Salvar nas variaves seus respectivos campos
                    switch (i)
                    {
                        //IDENTIFICACAO
                        case "AD51:":
                            ar_element[0] = IDENT;
                            break;
                        case "AD10:":
                            ar_element[1] = IDENT;
                            break;
                        case "AD8:":
                            ar_element[2] = IDENT;
                            break;
                        case "AD9:":
                            ar_element[3] = IDENT;
                            break;
                        case "AD11:":
                            ar_element[4] = IDENT;
                            break;
                        case "AD41:":
                            ar_element[5] = IDENT;
                            break;
                        case "AD93:":
                            ar_element[6] = IDENT;
                            break;
                        case "AD6:":
                            ar_element[7] = IDENT;
                            break;
                    }

                    // Called once per tag found, with every other slot left as an empty string.
                    UITest.UpdateSensores(ar_element);
                }
            }
        }

        /// <summary>
        /// AD39 fills the first argument and AD40 the second, with 99999 in the other slot. No
        /// AddValueTest call is made, so the stored readings are not touched by this screen.
        /// </summary>
        public void EscorvaDoSistema(string[] data)
        {
            //Testes possiveis
            string[] test = { "AD39:", "AD40:" };

            //Individualizar os testes um a um
            foreach (string text_line in data)
            {
                if (text_line == "")
                {
                    continue;
                }

                foreach (string i in test)
                {
                    //Verifica se foi localizadoo algum texto dos endereços
                    if (!text_line.ToLower().Contains(i.ToLower()))
                    {
                        continue;
                    }

                    var IDENT = Meth.tratamentoTeste(text_line, i);

                    if (!Meth.isNumber(IDENT))
                        continue;

                    //Salvar nas variaves seus respectivos campos

                    switch (i)
                    {
                        case "AD39:":
                            UITest.UpdateEscorvaSistema(Meth.SafeConversionStringToFloat(IDENT), 99999);
                            break;
                        case "AD40:":
                            UITest.UpdateEscorvaSistema(99999, Meth.SafeConversionStringToFloat(IDENT));
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// The argument order differs from the tag list: AD40 goes first, AD39 second, AD6 third,
        /// AD56 fourth and AD55 fifth, with 99999 in every other position.
        /// </summary>
        public void EscorvaDaBomba(string[] data)
        {
            //Testes possiveis
            string[] test = { "AD39:", "AD40:", "AD6:", "AD56:", "AD55:" };

            //Individualizar os testes um a um
            foreach (string text_line in data)
            {
                if (text_line == "")
                {
                    continue;
                }

                foreach (string i in test)
                {
                    //Verifica se foi localizadoo algum texto dos endereços
                    if (!text_line.ToLower().Contains(i.ToLower()))
                    {
                        continue;
                    }

                    var IDENT = Meth.tratamentoTeste(text_line, i);

                    if (!Meth.isNumber(IDENT))
                        continue;

                    //Salvar nas variaves seus respectivos campos

                    switch (i)
                    {
                        case "AD6:":
                            UITest.UpdateEscorvaBomba(99999, 99999, Meth.SafeConversionStringToFloat(IDENT), 99999, 99999);
                            break;
                        case "AD39:":
                            UITest.UpdateEscorvaBomba(99999, Meth.SafeConversionStringToFloat(IDENT), 99999, 99999, 99999);
                            break;
                        case "AD40:":
                            UITest.UpdateEscorvaBomba(Meth.SafeConversionStringToFloat(IDENT), 99999, 99999, 99999, 99999);
                            break;
                        case "AD56:":
                            UITest.UpdateEscorvaBomba(99999, 99999, 99999, Meth.SafeConversionStringToFloat(IDENT), 99999);
                            break;
                        case "AD55:":
                            UITest.UpdateEscorvaBomba(99999, 99999, 99999, 99999, Meth.SafeConversionStringToFloat(IDENT));
                            break;
                    }

                    // Updates Corrente, Rotacao or PressaoARLA; AD55 and AD56 reach AddValueTest
                    // but are not stored.
                    AddValueTest(i, IDENT);
                }
            }
        }

        /// <summary>
        /// AD47 and AD48 are divided by 1000 before display and storage, while AD40 and AD49 are
        /// passed on as read.
        /// </summary>
        public void CircuitoDoAr(string[] data)
        {
            //Testes possiveis
            string[] test = { "AD40:", "AD47:", "AD48:", "AD49:" };

            //Individualizar os testes um a um
            foreach (string text_line in data)
            {
                if (text_line == "")
                {
                    continue;
                }

                foreach (string i in test)
                {
                    //Verifica se foi localizadoo algum texto dos endereços
                    if (!text_line.ToLower().Contains(i.ToLower()))
                    {
                        continue;
                    }

                    var IDENT = Meth.tratamentoTeste(text_line, i);

                    if (!Meth.isNumber(IDENT))
                        continue;

                    // Filled only for AD47 and AD48, the two tags that need scaling.
                    float value_aux = 0;
                    //Salvar nas variaves seus respectivos campos
                    switch (i)
                    {
                        case "AD40:":
                            UITest.UpdateCircuitoAr(Meth.SafeConversionStringToFloat(IDENT), 99999, 99999, 99999);
                            break;
                        case "AD47:":
                            value_aux = Meth.SafeConversionStringToFloat(IDENT);
                            // For example a value of 1902 becomes 1.902.
                            value_aux /= 1000;
                            // IDENT is replaced so that AddValueTest queues the scaled value
                            // rather than the raw one.
                            IDENT = value_aux.ToString();
                            UITest.UpdateCircuitoAr(99999, value_aux, 99999, 99999);
                            break;
                        case "AD48:":
                            value_aux = Meth.SafeConversionStringToFloat(IDENT);
                            value_aux /= 1000;
                            IDENT = value_aux.ToString();
                            UITest.UpdateCircuitoAr(99999, 99999, value_aux, 99999);
                            break;
                        case "AD49:":
                            UITest.UpdateCircuitoAr(99999, 99999, 99999, Meth.SafeConversionStringToFloat(IDENT));
                            break;
                    }

                    // AD40 updates Corrente, AD47 and AD48 are queued by valve label, and AD49 is
                    // not stored.
                    AddValueTest(i, IDENT);
                }
            }
        }

        /// <summary>
        /// Six slots in the order AD6, AD39, AD40, AD60, AD61, AD56, with 99999 in every slot but
        /// the matched one.
        /// </summary>
        public void Desempenho(string[] data)//H843
        {
            //Testes possiveis
            string[] test = { "AD39:", "AD40:", "AD6:", "AD60:", "AD61:", "AD56:" };

            //Individualizar os testes um a um
            foreach (string text_line in data)
            {
                if (text_line == "")
                {
                    continue;
                }

                foreach (string i in test)
                {
                    //Verifica se foi localizadoo algum texto dos endereços
                    if (!text_line.ToLower().Contains(i.ToLower()))
                    {
                        continue;
                    }

                    var IDENT = Meth.tratamentoTeste(text_line, i);

                    if (!Meth.isNumber(IDENT))
                        continue;

                    //Salvar nas variaves seus respectivos campos
                    switch (i)
                    {
                        case "AD6:":
                            UITest.UpdateDesempenho(Meth.SafeConversionStringToFloat(IDENT), 99999, 99999, 99999, 99999, 99999);
                            break;
                        case "AD39:":
                            UITest.UpdateDesempenho(99999, Meth.SafeConversionStringToFloat(IDENT), 99999, 99999, 99999, 99999);
                            break;
                        case "AD40:":
                            UITest.UpdateDesempenho(99999, 99999, Meth.SafeConversionStringToFloat(IDENT), 99999, 99999, 99999);
                            break;
                        case "AD60:":
                            UITest.UpdateDesempenho(99999, 99999, 99999, Meth.SafeConversionStringToFloat(IDENT), 99999, 99999);
                            break;
                        case "AD61:":
                            UITest.UpdateDesempenho(99999, 99999, 99999, 99999, Meth.SafeConversionStringToFloat(IDENT), 99999);
                            break;
                        case "AD56:":
                            UITest.UpdateDesempenho(99999, 99999, 99999, 99999, 99999, Meth.SafeConversionStringToFloat(IDENT));
                            break;
                    }

                    // Through AddValueTest, AD61 sets FinPress; AD60 and AD56 are not stored.
                    AddValueTest(i, IDENT);
                }
            }
        }

        /// <summary>
        /// Eight slots, where AD49 takes slot 6 and AD56 slot 7 even though AD49 is listed after
        /// AD55 in the tag array.
        /// </summary>
        public void DosagemAlta(string[] data)
        {
            //Testes possiveis
            string[] test = { "AD39:", "AD40:", "AD6:", "AD47:", "AD48:", "AD55:", "AD49:", "AD56:" };

            //Individualizar os testes um a um
            foreach (string text_line in data)
            {
                if (text_line == "")
                {
                    continue;
                }

                foreach (string i in test)
                {
                    //Verifica se foi localizadoo algum texto dos endereços
                    if (!text_line.ToLower().Contains(i.ToLower()))
                    {
                        continue;
                    }

                    var IDENT = Meth.tratamentoTeste(text_line, i);

                    if (!Meth.isNumber(IDENT))
                        continue;

                    //Salvar nas variaves seus respectivos campos
                    switch (i)
                    {
                        case "AD6:":
                            UITest.UpdateDosagem(Meth.SafeConversionStringToFloat(IDENT), 99999, 99999, 99999, 99999, 99999, 99999, 99999);
                            break;
                        case "AD39:":
                            UITest.UpdateDosagem(99999, Meth.SafeConversionStringToFloat(IDENT), 99999, 99999, 99999, 99999, 99999, 99999);
                            break;
                        case "AD40:":
                            UITest.UpdateDosagem(99999, 99999, Meth.SafeConversionStringToFloat(IDENT), 99999, 99999, 99999, 99999, 99999);
                            break;
                        case "AD47:":
                            UITest.UpdateDosagem(99999, 99999, 99999, Meth.SafeConversionStringToFloat(IDENT), 99999, 99999, 99999, 99999);
                            break;
                        case "AD48:":
                            UITest.UpdateDosagem(99999, 99999, 99999, 99999, Meth.SafeConversionStringToFloat(IDENT), 99999, 99999, 99999);
                            break;
                        case "AD55:":
                            UITest.UpdateDosagem(99999, 99999, 99999, 99999, 99999, Meth.SafeConversionStringToFloat(IDENT), 99999, 99999);
                            break;
                        case "AD56:":
                            UITest.UpdateDosagem(99999, 99999, 99999, 99999, 99999, 99999, 99999, Meth.SafeConversionStringToFloat(IDENT));
                            break;
                        case "AD49:":
                            UITest.UpdateDosagem(99999, 99999, 99999, 99999, 99999, 99999, Meth.SafeConversionStringToFloat(IDENT), 99999);
                            break;

                    }

                    // AD47 and AD48 go to the queues undivided here, unlike in CircuitoDoAr, which
                    // divides them by 1000 first.
                    AddValueTest(i, IDENT);
                }
            }
        }

        /// <summary>
        /// Seven slots in the order AD6, AD39, AD40, AD47, AD48, AD56, AD49; no AddValueTest call,
        /// so nothing is stored or queued.
        /// </summary>
        public void Drenagem(string[] data)//H843
        {
            //Testes possiveis
            string[] test = { "AD39:", "AD40:", "AD6:", "AD47:", "AD48:", "AD56:", "AD49:" };

            //Individualizar os testes um a um
            foreach (string text_line in data)
            {
                if (text_line == "")
                {
                    continue;
                }

                foreach (string i in test)
                {
                    //Verifica se foi localizadoo algum texto dos endereços
                    if (!text_line.ToLower().Contains(i.ToLower()))
                    {
                        continue;
                    }

                    var IDENT = Meth.tratamentoTeste(text_line, i);

                    if (!Meth.isNumber(IDENT))
                        continue;

                    //Salvar nas variaves seus respectivos campos
                    switch (i)
                    {
                        case "AD6:":
                            UITest.UpdateDrenagem(Meth.SafeConversionStringToFloat(IDENT), 99999, 99999, 99999, 99999, 99999, 99999);
                            break;
                        case "AD39:":
                            UITest.UpdateDrenagem(99999, Meth.SafeConversionStringToFloat(IDENT), 99999, 99999, 99999, 99999, 99999);
                            break;
                        case "AD40:":
                            UITest.UpdateDrenagem(99999, 99999, Meth.SafeConversionStringToFloat(IDENT), 99999, 99999, 99999, 99999);
                            break;
                        case "AD47:":
                            UITest.UpdateDrenagem(99999, 99999, 99999, Meth.SafeConversionStringToFloat(IDENT), 99999, 99999, 99999);
                            break;
                        case "AD48:":
                            UITest.UpdateDrenagem(99999, 99999, 99999, 99999, Meth.SafeConversionStringToFloat(IDENT), 99999, 99999);
                            break;
                        case "AD56:":
                            UITest.UpdateDrenagem(99999, 99999, 99999, 99999, 99999, Meth.SafeConversionStringToFloat(IDENT), 99999);
                            break;
                        case "AD49:":
                            UITest.UpdateDrenagem(99999, 99999, 99999, 99999, 99999, 99999, Meth.SafeConversionStringToFloat(IDENT));
                            break;

                    }
                }
            }
        }

        /// <summary>
        /// Each line is cut after its last "[AD38:", split into tokens, filtered by position, and
        /// read as an active fault count followed by code/type pairs. Each code found in the fault
        /// table becomes a "code|text|type" row, and the rows go to UpdateFalhas.
        /// </summary>
        public void FalhasLeitura(string[] data)
        {
            //Testes possiveis
            string test = "AD38:";

            //Individualizar os testes um a um
            foreach (string text_line in data)
            {
                if (text_line == "")
                {
                    continue;
                }


                //Exemplo: [AD38: 1 [ 1 [ 5 [ 224 [ 0] 0] [ 0] [ 192] 0] 0]
                string TextAuxDtecs = text_line.Replace("[AD38:", "&").Split('&').Last();
                if (TextAuxDtecs == null)
                {
                    continue;
                }
                // Spaces and '[' are deleted while ']' becomes the separator, so a token ends only
                // at ']' and text that '[' alone separated joins into one token. A line without
                // "[AD38:" is processed whole, since Last then returns the entire line.
                TextAuxDtecs = TextAuxDtecs.Replace(" ", "").Replace("[", "").Replace("]", "|");
                string[] arrayPalavraCodigoFalhas = TextAuxDtecs.Split('|');
                if (arrayPalavraCodigoFalhas.Length == 0)
                {
                    continue;
                }

                // Index trace: tokens 0, 1, 2, 4 and every multiple of 8 are dropped, so from
                // tokens t0 to t13 the list keeps t3, t5, t6, t7, t9, t10, t11, t12 and t13. Kept
                // entry 0 (t3) is the count, codes sit at kept positions 1, 4, 7 (t5, t9, t12),
                // and each type is the entry right after its code.
                List<string> ArrayFalhas = new List<string>();
                for (int i = 0; i < arrayPalavraCodigoFalhas.Length; i++)
                {
                    //[AD38: 1 [ 1 [ 5 [ 224 [ 0] 0] [ 0] [ 192] 0] 0]
                    if (!(i >= 3 && i % 8 != 0) || i == 4)
                    {
                        //Os dados de 0-2 são id,falhas somadas e falhas atuais, 
                        //os dados sempre vao ser cada codigo da falha e o id da falha 
                        //(e depois + 6 dados não usados aqui) sendo que os dados vao de 2 em 2,
                        //e como o i starta em zero os numeros começam em 3 e vao a cada 8, exceto o numero 4 que é ignorado
                        continue;
                    }

                    ArrayFalhas.Add(arrayPalavraCodigoFalhas[i]);
                }
                // No kept tokens means no UpdateFalhas call for this line.
                if (ArrayFalhas.Count == 0)
                {
                    continue;
                }
                List<string> falhas_digitadas = new List<string>();
                // The float is truncated to int, so "2" gives two faults to read.
                int falhas_ativas = (int)Meth.SafeConversionStringToFloat(ArrayFalhas[0]);
                // A count of zero or less reads no fault, so UpdateFalhas receives an empty list.
                if (falhas_ativas <= 0)
                {
                    falhas_ativas = 0;
                }
                // Codes are read at i = 1, 4, 7 and so on, up to the count: with a count of 2 the
                // loop visits i = 1 and 4. If the list has 5 entries, i = 4 stops the loop,
                // because the type at position 5 is missing.
                for (int i = 1; i <= falhas_ativas * 3; i += 3)
                {
                    if ((i + 1) >= ArrayFalhas.Count)
                    {
                        //Se quando ele tentar acessar a posicao i+1 e não existir, na lista quebrar o for
                        break;
                    }
                    string codigo_falha = ArrayFalhas[i];
                    // An unknown code still uses up one of the counted positions but adds no row.
                    if (!textos_falhas_denox11_daf.ContainsKey(codigo_falha))
                    {
                        //Descarta os textos sem tradução
                        continue;
                    }

                    //Ajustar a descrição da falha em uma unica linha para caber na tabela
                    StringBuilder text_aux_falhas = new StringBuilder();
                    StringBuilder linha_falha = new StringBuilder();
                    StringBuilder aux_palavra = new StringBuilder();
                    // The second field of the loaded line is always used, and its language depends
                    // on which resource ObterFalhasDenoxPorIdioma chose.
                    string codes_falhas_denox = textos_falhas_denox11_daf[codigo_falha].textoErrorPT;
                    // Word wrap near 120 characters. Characters build up a word; a space adds the
                    // word, with its own space plus one more, to the line. When a non-space
                    // character would push line and word past 120, the line is flushed with a
                    // newline and the unfinished word carries on into the next line.
                    for (int codes_falhas_denox_count = 0; codes_falhas_denox_count < codes_falhas_denox.Length; codes_falhas_denox_count++)
                    {
                        char letra = codes_falhas_denox[codes_falhas_denox_count];
                        aux_palavra.Append(letra);
                        if (letra == ' ')
                        {
                            linha_falha.Append(aux_palavra.ToString() + " ");
                            aux_palavra.Clear();
                        }
                        else if ((linha_falha.Length > 120) || ((linha_falha.Length + aux_palavra.Length) > 120))
                        {
                            text_aux_falhas.Append(linha_falha.ToString() + Environment.NewLine);
                            linha_falha.Clear();
                            continue;
                        }
                    }
                    // Adds the last word, which has no trailing space to flush it inside the loop.
                    linha_falha.Append(aux_palavra.ToString());
                    text_aux_falhas.Append(linha_falha.ToString());

                    // The type comes from the token after the code; any value outside the five
                    // listed gives "??????".
                    string text_aux_falhas_type =
                        ((ArrayFalhas[i + 1] == "224" || //Active Permanent
                            ArrayFalhas[i + 1] == "96" || //Historic current Crank No.
                            ArrayFalhas[i + 1] == "34") ? 
                                    Traducao.Termos.Permanente() :  //Permanent

                        (ArrayFalhas[i + 1] == "160" || //Historic Db
                             ArrayFalhas[i + 1] == "32") ? 
                                    Traducao.Termos.Temporaria() : //Temporary
                                    "??????");
                    // Rows are built as code, wrapped text and type joined by '|', the format
                    // handed to UpdateFalhas.
                    falhas_digitadas.Add(ArrayFalhas[i] + "|" + text_aux_falhas.ToString() + "|" + text_aux_falhas_type);
                }
                // The list, even when empty, is sent only if the line contains "AD38:" in any
                // letter case.
                if (text_line.ToLower().Contains(test.ToLower()))
                {
                    string IDENT = Meth.tratamentoTeste(text_line, test);
                    UITest.UpdateFalhas(falhas_digitadas.ToArray());

                }
            }
        }

        public void FalhasApagar(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This method and the other empty screen methods below parse nothing, so their data is
        /// ignored.
        /// </summary>
        public void Bomba(string[] data)
        {

        }

        /// <summary>
        /// AD40 fills the first slot and AD55 the second; in AddValueTest only AD40 is stored, as
        /// Corrente.
        /// </summary>
        public void Injetor(string[] data)
        {
            //Testes possiveis
            string[] test = { "AD40:", "AD55:" };

            //Individualizar os testes um a um
            foreach (string text_line in data)
            {
                if (text_line == "")
                {
                    continue;
                }

                foreach (string i in test)
                {
                    //Verifica se foi localizadoo algum texto dos endereços
                    if (!text_line.ToLower().Contains(i.ToLower()))
                    {
                        continue;
                    }

                    var IDENT = Meth.tratamentoTeste(text_line, i);

                    if (!Meth.isNumber(IDENT))
                        continue;

                    //Salvar nas variaves seus respectivos campos
                    switch (i)
                    {
                        case "AD40:":
                            UITest.UpdateInjetor(Meth.SafeConversionStringToFloat(IDENT), 99999);
                            break;
                        case "AD55:":
                            UITest.UpdateInjetor(99999, Meth.SafeConversionStringToFloat(IDENT));
                            break;
                    }

                    AddValueTest(i, IDENT);
                }
            }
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

        #endregion

    }
}
