/*
 * Part of the pump test form: it turns pump readings into labels, gauges and charts for each test
 * stage, clears the screen between runs, runs the report workflow and starts fault reading and
 * clearing. Each Update method receives optional readings, where the default 99999 means "not
 * supplied", and writes only the values it was given. All stages feed the same shared Graph
 * queues. Report steps follow the text of BTN_Ger_Relatorio: Set_Relatorio fills myRelatorio
 * first, and GerarRelatorio later writes it out. The areInTest flag keeps a fault or injector test
 * from starting while another test is still running.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic; // fila de dados
using System.Collections; // Hashtable
using System.Timers;
using Newtonsoft.Json;
using System.Media;

namespace PumpConection
{
    public partial class FormBombaDenox11DAF : Form
    {
        /// <summary>
        /// Refreshes the pump priming panel. Every argument defaults to the sentinel 99999, so a
        /// caller can pass only the readings it has, and each supplied value updates its own label.
        /// Pressure, rotation and current are also appended to the shared Graph queues. The chart
        /// is redrawn on every call, even when no argument was given.
        /// </summary>
        public void UpdateEscorvaBomba(float corrente = 99999.0f, float rotacao = 99999.0f, float pressao = 99999.0f, float valvPurga = 99999.0f, float porcInj = 99999.0f)
        {
            if (pressao != 99999.0f)
            {
                this.LBL_PressEscBom.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString() + " bar";
                GGE_PressEscBomb.Value = pressao;
                // The value goes to the queue as text through ToString, so AddToQueue receives a
                // string built with the current culture, not a number.
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                // The last-read value is capped at 5.0, while the label, gauge and queue keep the
                // raw value. For example, 7.2 bar shows as 7.2 but PressaoLastRead becomes 5.0.
                Graph.PressaoLastRead = Graph.PressaoLastRead > 5.0 ? 5.0 : Graph.PressaoLastRead;
            }
            if (rotacao != 99999.0f)
            {
                this.LBL_RotEscBom.Text = Traducao.Termos.Rotacao() + ": " + rotacao.ToString();
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = rotacao;
                // Rotation uses the same 5.0 cap as pressure, so a rotation of 12 is stored as 5.0
                // here.
                Graph.RotacaoLastRead = Graph.RotacaoLastRead > 5.0 ? 5.0 : Graph.RotacaoLastRead;
            }
            if (corrente != 99999.0f)
            {
                this.LBL_CorrEscBom.Text = Traducao.Termos.Corrente()+" (A): " + corrente.ToString();
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5.0 ? 5.0 : Graph.CorrenteLastRead;
            }
            if (valvPurga != 99999.0f)
                this.lblValvPurga.Text = Traducao.Termos.ValvPurga() + valvPurga.ToString();
            if (porcInj != 99999.0f)
                this.lblInjetor.Text = Traducao.Termos.Injetor()+" (%): " + porcInj.ToString();
            {
                // Charts
                Queue<double>[] ToChart =
                {
                   Graph.CorrentData,
                   Graph.RotacaoData,
                   Graph.PressaoData
                };
                // Series names pair with ToChart by index: current, rotation, then pressure. The
                // two arrays must stay in the same order and have the same length.
                string[] Names =
                {
                    Traducao.Termos.Corrente()+" (A)",
                    Traducao.Termos.Rotacao()+" (X1000)",
                    Traducao.Termos.Pressão()+" (bar)"
                };
                Graph.chartUpdate(this.CHART_EscBomba, ToChart, Names);
            }
        }
        /// <summary>
        /// Refreshes the performance panel with the same sentinel rule. Pressure also arms and
        /// starts ClockDesempenho. The first supplied initial and final pressures are kept, and
        /// their difference is shown.
        /// </summary>
        public void UpdateDesempenho(float pressao = 99999.0f, float rotacao = 99999.0f, float corrente = 99999.0f,
                                     float pressaoInicial = 99999.0f, float pressaoFinal = 99999.0f, float porcValvula = 99999.0f)
        {
            // A MathData instance is needed only to parse the initial pressure back out of its
            // label text when a final pressure arrives.
            MathData soft = new MathData();
            if (pressao != 99999.0f)
            {
                this.LBL_PressDesp.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString() + " bar";
                GGE_PressDesp.Value = pressao;
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                Graph.PressaoLastRead = Graph.PressaoLastRead > 5.0 ? 5.0 : Graph.PressaoLastRead;
                // A reading below 3.0 bar marks that pressure has dropped low. The timer below can
                // start only after this has happened.
                if (pressao < 3.0f)
                    hit_min_pressure = true;
                // ClockDesempenho starts when pressure climbs into the range 3.2 up to but not
                // including 15, after an earlier drop below 3.0, and only if it is not already
                // ticking. For example, 2.8 sets the flag and a later 3.3 starts the clock, while
                // 3.1 starts nothing. This method never clears the flag.
                if (pressao >= 3.2 && !ClockDesempenho.Ticking && pressao < 15.0f && hit_min_pressure == true)
                    this.ClockDesempenho.StartCounting();
            }
            if (rotacao != 99999.0f)
            {
                this.LBL_RotDesp.Text = Traducao.Termos.Rotacao() + ": " + rotacao.ToString();
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = rotacao;
                Graph.RotacaoLastRead = Graph.RotacaoLastRead > 5.0 ? 5.0 : Graph.RotacaoLastRead;
            }
            if (corrente != 99999.0f)
            {
                this.LBL_CorrDesp.Text = Traducao.Termos.Corrente()+" (A): " + corrente.ToString();
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5.0 ? 5.0 : Graph.CorrenteLastRead;
            }
            // The label is written only while its text has no comma. Under a culture whose decimal
            // separator is a comma, the first fractional reading such as "4,5" stays fixed after
            // that. ResetScreen restores the plain caption without a value.
            if (pressaoInicial != 99999.0f && !this.LBL_DesPressInicial.Text.Contains(","))
            { // Single Reading
                this.LBL_DesPressInicial.Text = Traducao.Termos.PressaoInicial() + ": " + pressaoInicial.ToString() + " bar";
            }
            // The final pressure uses the same comma rule, so the difference below is computed
            // only while the final label can still be written.
            if (pressaoFinal != 99999.0f && !this.LBL_DesPressFinal.Text.Contains(","))
            { // Single Reading with inital data
                this.LBL_DesPressFinal.Text = Traducao.Termos.PressaoFinal() + ": " + pressaoFinal.ToString() + " bar";
                // Calcula media
                string porc = this.LBL_DesPressInicial.Text;
                porc = porc.Replace(Traducao.Termos.PressaoInicial(), "");
                porc = porc.Replace(":", "");
                porc = porc.Replace(" ", "");
                // After the term, the colon, the spaces and "bar" are removed, a label such as
                // "<term>: 4,5 bar" leaves only "4,5" to parse.
                porc = porc.Replace("bar", "");
                float inicial = soft.SafeConversionStringToFloat(porc);
                // The shown value is initial minus final, not an average. For example, 4.5 - 3.25
                // = 1.25 bar, rounded to two decimals on the next line.
                float media = inicial - pressaoFinal;
                media = (float)Math.Round(media, 2);
                LBL_DesPressMedia.Text = Traducao.Termos.PressaoDiferenca() + " " + media.ToString() + " bar";
            }
            if (porcValvula != 99999.0f)
            {
                this.LBL_Valvula.Text = Traducao.Termos.ValvPurga() + porcValvula.ToString();
            }
            {
                // Charts
                Queue<double>[] ToChart =
                {
                   Graph.CorrentData,
                   Graph.RotacaoData,
                   Graph.PressaoData
                };
                string[] Names =
                {
                    Traducao.Termos.Corrente()+" (A)",
                    Traducao.Termos.Rotacao()+" (X1000)",
                    Traducao.Termos.Pressão()+" (bar)"
                };
                Graph.chartUpdate(this.CHART_Desp, ToChart, Names);
            }
        }
        /// <summary>
        /// Refreshes the high-dosing panel. It converts both air pressures and starts ClockDosagem
        /// once the injector opening reaches 60%.
        /// </summary>
        public void UpdateDosagem(float pressao = 99999.0f, float rotacao = 99999.0f, float corrente = 99999.0f,
                                  float pressArPre = 99999.0f, float pressArPos = 99999.0f,
                                  float injetor = 99999.0f, float ValvAr = 99999.0f, float valvPurga = 99999.0f)
        {
            if (pressao != 99999.0f)
            {
                this.LBL_PressDosAlta.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString() + " bar";
                GGE_PressDosAlta.Value = pressao;
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                Graph.PressaoLastRead = Graph.PressaoLastRead > 5.0 ? 5.0 : Graph.PressaoLastRead;
            }
            if (rotacao != 99999.0f)
            {
                this.LBL_RotDosAlta.Text = Traducao.Termos.Rotacao() + ": " + rotacao.ToString();
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = rotacao;
                Graph.RotacaoLastRead = Graph.RotacaoLastRead > 5.0 ? 5.0 : Graph.RotacaoLastRead;
            }
            if (corrente != 99999.0f)
            {
                this.LBL_CorrDosAlta.Text = Traducao.Termos.Corrente()+" (A): " + corrente.ToString();
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5.0 ? 5.0 : Graph.CorrenteLastRead;
            }
            if (pressArPre != 99999.0f)
            {
                // The incoming air pressure is divided by 1000 before display. For example, a raw
                // 2500 is shown as 2.5 bar. Drainage does not do this conversion.
                pressArPre = pressArPre / 1000.0f;
                this.LBL_PressArPreDosAlta.Text = Traducao.Termos.PressaoArPre() + ": " + pressArPre.ToString() + " bar";
            }
            if (pressArPos != 99999.0f)
            {
                pressArPos = pressArPos / 1000.0f;
                this.LBL_PressArPosDosAlta.Text = Traducao.Termos.PressaoArPos() + ": " + pressArPos.ToString() + " bar";
            }
            if (injetor != 99999.0f)
            {
                this.LBL_InjDosAlta.Text = Traducao.Termos.Injetor() + " (%): " + injetor.ToString();
                // ClockDosagem.StartCounting is called on every injector reading at or above 60.0,
                // including 60 exactly. Below that, the timer is not touched here.
                if (injetor >= 60.0f)
                    ClockDosagem.StartCounting();
                // HaveHit30Percent is set for any supplied injector reading, whatever its value,
                // because it sits outside the 60% check. ResetScreen clears it.
                HaveHit30Percent = true;
            }
            if (ValvAr != 99999.0f)
                this.LBL_ValvArDosAlta.Text = Traducao.Termos.ValvulaAr() + " (%): " + ValvAr.ToString();
            if (valvPurga != 99999.0f)
            {
                this.lblDosValvPurga.Text = Traducao.Termos.ValvPurga() + valvPurga.ToString();
            }
            {
                // Charts
                Queue<double>[] ToChart =
                {
                   Graph.CorrentData,
                   Graph.RotacaoData,
                   Graph.PressaoData
                };
                string[] Names =
                {
                    Traducao.Termos.Corrente()+" (A)",
                    Traducao.Termos.Rotacao()+" (X1000)",
                    Traducao.Termos.Pressão()+" (bar)"
                };
                Graph.chartUpdate(this.CHART_DosAlta, ToChart, Names);
            }
        }
        /// <summary>
        /// Refreshes the drainage panel. Its air-pressure and valve values are shown exactly as
        /// passed, with no unit conversion.
        /// </summary>
        public void UpdateDrenagem(float pressao = 99999.0f, float rotacao = 99999.0f, float corrente = 99999.0f,
                                   float pressArPre = 99999.0f, float pressArPos = 99999.0f,
                                   float ValvPurga = 99999.0f, float ValvAr = 99999.0f)
        {
            if (pressao != 99999.0f)
            {
                this.LBL_PressDren.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString() + " bar";
                GGE_PressDren.Value = pressao;
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                Graph.PressaoLastRead = Graph.PressaoLastRead > 5.0 ? 5.0 : Graph.PressaoLastRead;
            }
            if (rotacao != 99999.0f)
            {
                this.LBL_RotDren.Text = Traducao.Termos.Rotacao() + ": " + rotacao.ToString();
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = rotacao;
                Graph.RotacaoLastRead = Graph.RotacaoLastRead > 5.0 ? 5.0 : Graph.RotacaoLastRead;
            }
            if (corrente != 99999.0f)
            {
                this.LBL_CorrDren.Text = Traducao.Termos.Corrente()+" (A): " + corrente.ToString();
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5.0 ? 5.0 : Graph.CorrenteLastRead;
            }
            // Unlike UpdateDosagem, pressArPre is printed as received, so the caller must already
            // pass it in bar.
            if (pressArPre != 99999.0f) this.LBL_PressArPreDren.Text = Traducao.Termos.PressaoArPre() + ": " + pressArPre.ToString() + " bar";
            if (pressArPos != 99999.0f) this.LBL_PressArPosDren.Text = Traducao.Termos.PressaoArPos() + ": " + pressArPos.ToString() + " bar";
            if (ValvPurga != 99999.0f) this.LBL_ValvPurgaDren.Text = Traducao.Termos.VAlvulaPurga() + " (%): " + ValvPurga.ToString();
            if (ValvAr != 99999.0f) this.LBL_ValvArDren.Text = Traducao.Termos.ValvulaAr()+" (%): " + ValvAr.ToString();
            {
                // Charts
                Queue<double>[] ToChart =
                {
                   Graph.CorrentData,
                   Graph.RotacaoData,
                   Graph.PressaoData
                };
                string[] Names =
                {
                    Traducao.Termos.Corrente()+" (A)",
                    Traducao.Termos.Rotacao()+" (X1000)",
                    Traducao.Termos.Pressão()+" (bar)"
                };
                Graph.chartUpdate(this.CHART_Dren, ToChart, Names);
            }
        }
        /// <summary>
        /// Refreshes the injector panel. Only current goes to the shared queue and to chart1, so
        /// the chart is drawn with a single series.
        /// </summary>
        public void UpdateInjetor(float corrente = 99999.0f, float porcInjetor = 99999.0f)
        {
            if (corrente != 99999.0f)
            {
                // label7 and label8 are the current and opening-percentage labels of the injector
                // panel.
                this.label7.Text = Traducao.Termos.Corrente()+" (A): " + corrente.ToString();
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5.0 ? 5.0 : Graph.CorrenteLastRead;
            }
            if (porcInjetor != 99999.0f)
                this.label8.Text = Traducao.Termos.Injetor()+" (%): " + porcInjetor.ToString();
            {
                // Charts
                Queue<double>[] ToChart =
                {
                   Graph.CorrentData
                };
                string[] Names =
                {
                    Traducao.Termos.Corrente()+" (A)"
                };
                // The single-element arrays still have to match in length, the same as the
                // three-series charts in the other panels.
                Graph.chartUpdate(this.chart1, ToChart, Names);
            }
        }
        /// <summary>
        /// Puts every stage panel back to its empty captions, zero gauges and default colours. It
        /// also stops the performance and dosing clocks, empties the shared chart queues and resets
        /// the test values. After it runs, the next readings start from a blank state.
        /// </summary>
        private void ResetScreen()
        {
          
            // Gets
            HaveHit30Percent = false;
            // Each caption keeps its translated label and trailing separator, so later Update
            // calls can append a value, and the Contains(",") checks in UpdateDesempenho start out
            // with no value in the text.
            this.LBL_IDECU.Text = Traducao.Termos.ID()+": ";
            this.LBL_Fabricante.Text = Traducao.Termos.Fabricante()+": ";
            this.LBL_VIN1.Text = Traducao.Termos.VIM1()+": ";
            this.LBL_VIN2.Text = Traducao.Termos.VIM2()+": ";
            this.LBL_Sistema.Text =  Traducao.Termos.BombaNumero()+": ";
            this.LBL_Hard.Text = Traducao.Termos.NumSoftware()+": ";
            this.LBL_Falha.Text = "";
            this.LBL_TensaoBateria.Text = Traducao.Termos.TensaoBateria()+" (V): ";
            this.LBL_NivelARLA.Text = Traducao.Termos.NivelARLA()+" (V): ";
            this.LBL_TempCata.Text = Traducao.Termos.TempCatalisador()+" (°C): ";
            this.LBL_TempTanque.Text = Traducao.Termos.TempTanqueARLA()+" (°C): ";
            this.LBL_TempTanqueV.Text = Traducao.Termos.TempTanqueARLA()+" (V): ";
            this.LBL_Temp_ARLA.Text = "*"+Traducao.Termos.TempARLAInterno()+" (°C): ";
            // Circulcao de ar
            this.LBL_CorrCircAr.Text = Traducao.Termos.Corrente()+" (A): ";
            {
                //Pressao Rede Ar Pré
                this.LBL_PressArPreCircAr.Text = Traducao.Termos.PressaoArPre()+": ";
                // Pre-air and post-air network gauges go back to zero, and their OK/NOK indicators
                // are emptied and recoloured to their starting colours.
                this.GGE_PressPreCircAr.Value = 0.0f;
                this.LBL_PressArPreCircAr.ForeColor = Color.Black;
                this.GGE_PressPreCircAr.BackColor = Color.Green;
                this.LBL_OkNOkPre.BackColor = Color.Green;
                this.LBL_OkNOkPre.ForeColor = Color.Black;
                this.LBL_OkNOkPre.Text = "";
                // Pressao Rede Ar Pós
                this.LBL_PressArPosCircAr.Text = Traducao.Termos.PressaoArPos()+": ";
                this.GGE_PressPosCircAr.Value = 0.0f;
                this.LBL_PressArPosCircAr.ForeColor = Color.Black;
                this.GGE_PressPosCircAr.BackColor = Color.Green;
                this.LBL_OkNOkPos.BackColor = Color.Black;
                this.LBL_OkNOkPos.Text = "";
                this.LBL_OkNOkPos.ForeColor = Color.Black;
            }
            this.LBL_ValvArCircAr.Text = Traducao.Termos.ValvAr()+" (%): ";
            // The valve caption, which now holds no value, is copied into testes so that its
            // stored percentage text is cleared along with the label.
            testes.ValvCircArPorcetage = this.LBL_ValvArCircAr.Text;
            //Escorva do Sistema
            this.LBL_RotEscSis.Text = Traducao.Termos.Rotacao()+": ";
            this.LBL_CorrEscSis.Text = Traducao.Termos.Corrente()+" (A): ";
            //Escorva da Bomba
            this.LBL_PressEscBom.Text = Traducao.Termos.Pressão()+": ";
            GGE_PressEscBomb.Value = 0.0f;
            this.LBL_RotEscBom.Text = Traducao.Termos.Rotacao()+": ";
            this.LBL_CorrEscBom.Text = Traducao.Termos.Corrente()+" (A): ";
            //Desempenho
            this.LBL_PressDesp.Text = Traducao.Termos.Pressão()+": ";
            GGE_PressDesp.Value = 0.0f;
            // The performance timer is aborted here because UpdateDesempenho starts it only when
            // it is not already ticking.
            this.ClockDesempenho.Abort();
            this.LBL_RotDesp.Text = Traducao.Termos.Rotacao()+": ";
            this.LBL_CorrDesp.Text = Traducao.Termos.Corrente()+" (A): ";
            this.LBL_DesPressInicial.Text = Traducao.Termos.PressaoInicial()+": ";
            this.LBL_DesPressFinal.Text = Traducao.Termos.PressaoFinal()+": ";
            this.LBL_DesPressMedia.Text = Traducao.Termos.PressaoDiferenca()+": ";
            // Dosaguem Alta
            this.LBL_PressDosAlta.Text = Traducao.Termos.Pressão()+": ";
            GGE_PressDosAlta.Value = 0.0f;
            // ClockDosagem is aborted so the next injector reading at or above 60% starts it
            // fresh.
            this.ClockDosagem.Abort();
            this.LBL_RotDosAlta.Text = Traducao.Termos.Rotacao()+": ";
            this.LBL_CorrDosAlta.Text = Traducao.Termos.Corrente()+" (A): ";
            this.LBL_PressArPreDosAlta.Text = Traducao.Termos.PressaoArPre()+": ";
            this.LBL_PressArPosDosAlta.Text = Traducao.Termos.PressaoArPos()+": ";
            this.LBL_InjDosAlta.Text = Traducao.Termos.Injetor()+" (%): ";
            this.LBL_ValvArDosAlta.Text = Traducao.Termos.ValvulaAr()+" (%): ";
            // Drenagem
            this.LBL_PressDren.Text = Traducao.Termos.Pressão()+": ";
            GGE_PressDren.Value = 0.0f;
            this.LBL_RotDren.Text = Traducao.Termos.Rotacao()+": ";
            this.LBL_CorrDren.Text = Traducao.Termos.Corrente()+" (A): ";
            this.LBL_PressArPreDren.Text = Traducao.Termos.PressaoArPre()+": ";
            this.LBL_PressArPosDren.Text = Traducao.Termos.PressaoArPos()+": ";
            this.LBL_ValvPurgaDren.Text = Traducao.Termos.VAlvulaPurga()+" (%): ";
            this.LBL_ValvArDren.Text = Traducao.Termos.ValvulaAr()+" (%): ";
            //Charts
            Graph.cleanQueueData();
            // Empty series and name arrays are passed so chartUpdate draws each listed chart with
            // no data. chart1 on the injector panel is not in this list.
            Queue<double>[] ToChart = new Queue<double>[0];
            string[] Names = new string[0];
            Graph.chartUpdate(this.CHART_EscSist, ToChart, Names);
            Graph.chartUpdate(this.CHART_CircAr, ToChart, Names);
            Graph.chartUpdate(this.CHART_EscBomba, ToChart, Names);
            Graph.chartUpdate(this.CHART_Desp, ToChart, Names);
            Graph.chartUpdate(this.CHART_DosAlta, ToChart, Names);
            Graph.chartUpdate(this.CHART_Dren, ToChart, Names);
            // Testes
            testes.ResetValues();
        }
        
        /// <summary>
        /// The button's current text acts as the report state. While the client dialog is open or
        /// the report is being written, clicks are ignored. "Start" opens the setup, and any other
        /// text, normally "Finish", generates the report.
        /// </summary>
        private void BTN_Ger_Relatorio_Click(object sender, EventArgs e)
        {
            if (BTN_Ger_Relatorio.Text == Traducao.Termos.ConfigRelatorio() || BTN_Ger_Relatorio.Text == Traducao.Termos.GravarRelatorio())
                return; // do not alow double click
            if (BTN_Ger_Relatorio.Text == Traducao.Termos.IniciarRelatorio())
                Set_Relatorio();
            else
                GerarRelatorio();
        }
        /// <summary>
        /// Shows the client registration dialog with the button locked. On OK it clears
        /// myRelatorio, copies the entered client, technician, pump, fault, start-time, order,
        /// plate, part and serial fields, and switches the button to "Finish". On cancel the button
        /// goes back to "Start".
        /// </summary>
        public void Set_Relatorio()
        {
            // abre form
            BTN_Ger_Relatorio.Text = Traducao.Termos.ConfigRelatorio();
            BTN_Ger_Relatorio.Enabled = false;
            // The using block disposes the dialog once its fields have been read, so all values
            // are copied out before the block ends.
            using (FormCadastroCliente FormCadRel = new FormCadastroCliente())
            {
                FormCadRel.Sistema_Sugerido = "Denox 1.1 DAF";
                if (FormCadRel.ShowDialog() == DialogResult.OK)
                {
                    // querRelatorio records that a report is in progress. GerarRelatorio sets it
                    // back to false.
                    querRelatorio = true;
                    myRelatorio.Clean_Rel();
                    myRelatorio.Nome_Cliente = FormCadRel.Nome_Cliente;
                    myRelatorio.Nome_Tecnico = FormCadRel.Nome_Tecnico;
                    myRelatorio.Bomba = FormCadRel.Sistema_Testado;
                    myRelatorio.FalhaAlegada = FormCadRel.Falha_Alegada;
                    myRelatorio.InicioTeste = FormCadRel.Hora_Inicio;
                    myRelatorio.Ordem = FormCadRel.Ordem;
                    myRelatorio.Placa = FormCadRel.Placa;
                    myRelatorio.Peca = FormCadRel.Peca;
                    myRelatorio.Serial = FormCadRel.SerialPump;
                    MessageBox.Show(Traducao.Termos.AvisoRealizeTestesRelatorio());
                    BTN_Ger_Relatorio.Text = Traducao.Termos.FinalizarRelatorio();
                }
                else
                {
                    BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();
                }
            }
            BTN_Ger_Relatorio.Enabled = true;
        }
        /// <summary>
        /// Writes the report synchronously on the UI thread. The button stays disabled and shows
        /// the "recording" text, which BTN_Ger_Relatorio_Click ignores, until generation returns.
        /// The button then goes back to "Start" and a success message is shown.
        /// </summary>
        private void GerarRelatorio()
        {
            BTN_Ger_Relatorio.Enabled = false;
            querRelatorio = false;
            BTN_Ger_Relatorio.Text = Traducao.Termos.GravarRelatorio();
            myRelatorio.GerarRelatorioDenox11DAF();
            BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();
            BTN_Ger_Relatorio.Enabled = true;
            MessageBox.Show(Traducao.Termos.RelatorioGeradoSucesso());
        }
        /// <summary>
        /// Starts clearing stored faults. It refuses to run while another test is active. Otherwise
        /// it asks the user to switch off the harness button, marks the fault test in the report,
        /// restarts ClockFalhas and shows the "clearing" label. areInTest stays true until other
        /// code clears it.
        /// </summary>
        private void BTN_ApagarFalhas_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }
            BTN_ApagarFalhas.Text = Traducao.Termos.Aguarde();
            MessageBox.Show(Traducao.Termos.DesligueBotaoChicote());
            myRelatorio.TesteFalhas = true;
            // Ticking is set to false before StartCounting, so the clock is started from the
            // stopped state even if a previous run left it ticking.
            this.ClockFalhas.Ticking = false;
            this.ClockFalhas.StartCounting();
            this.lbl_apagando_falhas.Enabled = true;
            this.lbl_apagando_falhas.Visible = true;
            this.areInTest = true;
        }
        /// <summary>
        /// Empty designer-wired handler; changing this radio button has no effect here.
        /// </summary>
        private void rdBTN_CircAr8Bar_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty click handlers like this one, and the two below, are attached to controls but do
        /// nothing.
        /// </summary>
        private void label16_Click(object sender, EventArgs e)
        {

        }

        private void LBL_DesPressFinal_Click(object sender, EventArgs e)
        {

        }

        private void label14_Click(object sender, EventArgs e)
        {

        }
        //-----------------
        // TESTES
        // Botoes dos testes
        private void BTN_TesteCalibracao_Click(object sender, EventArgs e)
        {
            // The start/stop button is enabled before the user makes a choice, so it stays enabled
            // even if the dialog is cancelled.
            BTN_TesteStartStop.Enabled = true;
            // A Button that is never added to the form is created only to be passed as the source
            // for the pressure calibration, so the same Gen_Button_Method call can be used with
            // the priming panel.
            Button BTN_TesteCalibracaoPressao = new Button();
            BTN_TesteCalibracaoPressao.Name = "BTN_TesteCalibracaoPressao";
            // escolha stays empty when the dialog is not confirmed, so neither branch below runs.
            string escolha = "";
            using (FormEscolhaCalibracao FormEscCal = new FormEscolhaCalibracao())
            {
                FormEscCal.SetTitle("");
                if (FormEscCal.ShowDialog() == DialogResult.OK)
                {
                    escolha = FormEscCal.Teste;
                    FormEscCal.Close();
                }
            }
            // "Motor" opens the air-circulation panel with the real calibration button, and
            // "Pressao" opens the pump-priming panel with the transient button. Any other choice
            // does nothing.
            if (escolha == "Motor")Gen_Button_Method(this.BTN_TesteCalibracao, this.PNL_TesteCircAr);
            else if(escolha == "Pressao")Gen_Button_Method(BTN_TesteCalibracaoPressao, this.PNL_TesteEscorvaBomba);
        }
        
        // Método executado no ato do carregamento do formulário
        private void FormBombaDenox1MAN_Load(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Opens the injector panel only when no test is running. Otherwise it beeps and warns the
        /// user to finish the current test.
        /// </summary>
        private void BTN_INJETOR_Click(object sender, EventArgs e) // testes
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }
            Gen_Button_Method(this.BTN_INJETOR, this.pnlInjetor);
        }
        
        private void BTN_LerFalhas_Click(object sender, EventArgs e)
        {
            ler_falhas();
        }
        /// <summary>
        /// Starts reading stored faults. It needs no test running and an open serial port, and
        /// shows the same warning for either failure. It then opens the fault panel, restarts
        /// ClockFalhasLer, marks the test active and in the report, and sends the single request
        /// byte MsgTesteAtual.
        /// </summary>
        private void ler_falhas()
        {
            if (areInTest || !SerialComPort.IsOpen)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
                return;
            }
            Gen_Button_Method(this.BTN_TesteFalhas, this.PNL_TesteFalhas);
            BTN_LerFalhas.Text = Traducao.Termos.Aguarde();
            // Ticking is cleared before StartCounting, matching the fault-clearing handler, so the
            // read clock is started from the stopped state.
            ClockFalhasLer.Ticking = false;
            ClockFalhasLer.StartCounting();
            this.areInTest = true;
            myRelatorio.TesteFalhas = true;
            try
            {
                // One byte, taken from MsgTesteAtual, is written starting at offset 0.
                SerialComPort.Write(new byte[] { MsgTesteAtual }, 0, 1);
            }
            catch
            {
                
                // If the write throws, areInTest is set back to false so the guards in this and
                // the other test handlers no longer block new tests. The clock and the "wait" text
                // set above are left as they are.
                this.areInTest = false;
            }
        }
        /// <summary>
        /// Standard form disposal: components, the designer's container, is disposed only during
        /// explicit disposal and only when it exists, and then the base Form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
