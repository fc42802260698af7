/*
 * Handlers for a pump test bench form that update labels, gauges and charts from readings, pick
 * and run tests over a serial port, and drive report and exit actions. The Update methods take
 * optional float readings where 9999 means "not supplied". They push values into the shared Graph
 * queues and last-read fields, then redraw a chart. Each test button is blocked while areInTest is
 * set and otherwise calls Gen_Button_Method with its button and panel. The start/stop button
 * writes the selected test byte, MsgTesteAtual, to SerialComPort and flips areInTest. ResetScreen
 * clears the labels, queues and charts before each run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;


namespace PumpConection
{
    public partial class FormBradetoFase3 : Form
    {
        #region UpdateDisplay

        /// <summary>
        /// Only the current argument is used. It sets the label text, is queued into
        /// Graph.CorrentData as a string and stored as the last read. CHART_Injetor is then redrawn
        /// with that single series. Calling with no arguments shows and queues 9999.
        /// </summary>
        public void UpdateInjetor(float pressao = 9999, float corrente = 9999, float rotacao = 9999)
        {
            LBL_CorrInjetor.Text = Traducao.Termos.Corrente() + " (A): " + corrente;
            Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
            Graph.CorrenteLastRead = corrente;

            Graph.chartUpdate(CHART_Injetor, new Queue<double>[] { Graph.CorrentData }, new[] { Traducao.Termos.Corrente() + " (A)" });
        }

        /// <summary>
        /// Each reading is applied only when it differs from the 9999 default, so callers can pass
        /// just the fields a frame carried. A real reading of exactly 9999 is also skipped.
        /// Pressure, rotation and current go to the Graph queues and last-read fields, and the
        /// dosing temperature goes to its label. Nothing here redraws a chart.
        /// </summary>
        public void UpdateDosagem(float pressao = 9999, float corrente = 9999, float rotacao = 9999, float tempDosagora = 9999)
        {
            if (pressao != 9999)
            {
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
            }

            if (rotacao != 9999)
            {
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = rotacao;
            }

            if (corrente != 9999)
            {
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
            }
           if (tempDosagora != 9999)
            {
                lblTempDosagem.Text = "Temp. Dos.: " + tempDosagora.ToString()+ " ºC" ;
            }
        }

        /// <summary>
        /// Every sensor argument is optional and ignored when left at 9999. Each supplied value
        /// updates its own label. CHART_Sensores is redrawn at the end on every call, even if no
        /// argument was given.
        /// </summary>
        public void UpdateSensores(float tempPreDoc = 9999, float tempPosFiltroParticulado = 9999,
            float tempPosSRC = 9999, float nivelArla = 9999, float tempArla = 9999, 
            float tempPosDOC = 9999, float pressaoArla = 9999, float rpmBomba = 9999, float falhas = 9999, 
            float idMF3 = 9999)
        {
            if (tempPreDoc != 9999)
            {
                LBL_TensaoBateria.Text = Traducao.Termos.TempPreDOC() + tempPreDoc.ToString();
                // The pre-DOC temperature is queued scaled by 1/200 into the pressure series, so
                // 800 is charted as 4. PressaoLastRead instead keeps the raw value capped at 5, so
                // 800 stores 5 and 3 stores 3.
                Graph.AddToQueue(Graph.PressaoData, (tempPreDoc / 200f).ToString());
                Graph.PressaoLastRead = tempPreDoc;
                Graph.PressaoLastRead = Graph.PressaoLastRead > 5 ? 5 : Graph.PressaoLastRead;
            }
            if (tempPosFiltroParticulado != 9999)
            {
                LBL_TempPosFiltroParticulado.Text = Traducao.Termos.TempPosFiltroParticulado()+ tempPosFiltroParticulado;
                // Same scaling as above, but into the current series. For example, 1000 is queued
                // as 5, and CorrenteLastRead holds 1000 capped to 5.
                Graph.AddToQueue(Graph.CorrentData, (tempPosFiltroParticulado / 200f).ToString());
                Graph.CorrenteLastRead = tempPosFiltroParticulado;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }
            if (tempPosSRC != 9999)
            {
                LBL_TempPosSRC.Text = Traducao.Termos.TempPosSRC() + tempPosSRC;
            }
            if (nivelArla != 9999)
            {
                LBL_NivelArla.Text = Traducao.Termos.NivelARLADoisPontos() + nivelArla;
            }
            if (tempPosDOC != 9999)
            {
                LBL_TempPosDoc.Text = Traducao.Termos.TempPosDOC() + tempPosDOC;
            }
            if (tempArla != 9999)
            {
                LBL_TempArla.Text = Traducao.Termos.TempARLADoisPontos() + tempArla;
            }
            if (idMF3 != 9999)
            {
                LBL_IDMF3.Text = Traducao.Termos.IDMF3() + idMF3;
            }
            if (falhas != 9999)
            {
                LBL_Falhas.Text = Traducao.Termos.FalhasDoisPontos() + falhas.ToString();
            }
            if (pressaoArla != 9999)
            {
                LBL_PressaoArla.Text = Traducao.Termos.PressaoArla() + pressaoArla;
            }
            if (rpmBomba != 9999)
            {
                LBL_RPMBomba.Text = Traducao.Termos.RPMBomba() + rpmBomba;
            }

            // Both series are drawn with the captions given in this call, whatever the queues were
            // filled with above.
            Graph.chartUpdate(CHART_Sensores, new Queue<double>[] { Graph.PressaoData, Graph.CorrentData }, new[] { "Tensão Bateria (V)", "Temp. ARLA °C" });
        }

        /// <summary>
        /// Puts every pump, dispenser, low-dose and injector readout back to its caption with no
        /// value and zeroes the three gauges. It then empties the Graph queues before redrawing
        /// four charts with no series, so they show blank. Finally it asks testes to reset its
        /// values.
        /// </summary>
        private void ResetScreen()
        {
            LBL_PressEscBom.Text = Traducao.Termos.Pressão() + ": ";
            aGauge1.Value = 0;
            LBL_RotEscBom.Text = Traducao.Termos.Rotacao() + ": ";
            LBL_CorrEscBom.Text = Traducao.Termos.Corrente() + " (A): ";

            LBL_PressDesp.Text = Traducao.Termos.Pressão() + ": ";
            GGE_PressDesp.Value = 0;
            LBL_RotDesp.Text = Traducao.Termos.Rotacao() + ": ";
            LBL_CorrDesp.Text = Traducao.Termos.Corrente() + " (A): ";

            LBL_PressDosBaixa.Text = Traducao.Termos.Pressão() + ": ";
            GGE_PressDosBaixa.Value = 0;
            LBL_CorrDosBaixa.Text = Traducao.Termos.Corrente() + " (A): ";

            LBL_CorrInjetor.Text = Traducao.Termos.Corrente() + " (A): ";
            Graph.cleanQueueData();
            Graph.chartUpdate(CHART_EscBomba, new Queue<double>[] { }, new string[] { });
            Graph.chartUpdate(CHART_DosBaixa, new Queue<double>[] { }, new string[] { });
            Graph.chartUpdate(CHART_Injetor, new Queue<double>[] { }, new string[] { });
            Graph.chartUpdate(CHART_ValvPRV, new Queue<double>[] { }, new string[] { });

            testes.ResetValues();
        }

        #endregion UpdateDisplay

        #region GeneralMethods

        
        /// <summary>
        /// The serial close thread is built before the prompt but only started after the user
        /// confirms. The prompt text warns about a report in progress when querRelatorio is true.
        /// No is the default button, so Enter cancels.
        /// </summary>
        private void BTN_Exit_Click(object sender, EventArgs e)
        {
            bool comPortOpen = SerialComPort.IsOpen;
            Thread threadClose = new Thread(safeSerialClose);

            string avisoFechar = querRelatorio == true ? Traducao.Termos.AvisoRelatorioEmProgresso() : Traducao.Termos.AvisoDesejaSair();
            if (MessageBox.Show(avisoFechar, Traducao.Termos.Fechar(), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;

            // The port state is sampled before closing, so DialogResult becomes OK only if the
            // port was open at click time.
            if (comPortOpen)
                this.DialogResult = DialogResult.OK;

            try
            {
                // Join blocks the UI thread until safeSerialClose returns, so the form closes only
                // after the port work ends. Any exception from starting, joining or closing is
                // swallowed.
                threadClose.Start();
                threadClose.Join();
                Close();
            }
            catch { }
        }

        #endregion GeneralMethods


        #region Tests
        /// <summary>
        /// This handler and the test handlers below share one guard: while areInTest is set they
        /// beep and ask the user to end the current test. Otherwise they open their own panel
        /// through Gen_Button_Method.
        /// </summary>
        private void BTN_TesteFalhas_Click_1(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
            {
                // Tests that use the pump control unit first show a usage notice, then call
                // Gen_Button_Method without the warning flag.
                MessageBox.Show(Traducao.Termos.MensagemDeUsoDaCentralBomba());
                Gen_Button_Method(BTN_TesteFalhas, PNL_TesteFalhas);
            }
        }

        private void BTN_LerFalhas_Click_1(object sender, EventArgs e)
        {

        }

        private void FormBradetoFase3_Load(object sender, EventArgs e)
        {

        }




        private void BTN_TesteEscorvaBomba_Click_1(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
            {
                // This test passes emitirAviso as true, so Gen_Button_Method is asked to emit its
                // warning.
                bool emitirAviso = true;
                Gen_Button_Method(BTN_TesteEscorvaBomba, PNL_TesteEscorvaBomba, emitirAviso);
            }

        }
        private void BTN_TesteInjetor_Click_1(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
            {
                bool emitirAviso = true;
                Gen_Button_Method(BTN_TesteInjetor, PNL_TesteInjetor, emitirAviso);
            }
        }

        private void BTN_TesteDesempenho_Click_1(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
            {
                bool emitirAviso = true;
                Gen_Button_Method(BTN_TesteDesempenho, PNL_TesteDesempenho, emitirAviso);
            }

        }


        private void BTN_TesteDosagemAlta_Click_1(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
            {
                bool emitirAviso = true;
                // The high-dose button is paired with PNL_TesteDosagemBaixa.
                Gen_Button_Method(BTN_TesteDosagemAlta, PNL_TesteDosagemBaixa, emitirAviso);
            }
        }

        private void BTN_TesteSensor_Click(object sender, EventArgs e)
        {

            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
            {
                MessageBox.Show(Traducao.Termos.MensagemDeUsoDaCentralBomba());
                Gen_Button_Method(BTN_TesteSensor, PNL_TesteSensor);
            }
        }

        /// <summary>
        /// The dialog is shown only when FormTesteInfo reports an instruction for the current
        /// InfoAtual key. Otherwise the click does nothing.
        /// </summary>
        private void BTN_Info_Click_1(object sender, EventArgs e)
        {
            FormTesteInfo fTI = new FormTesteInfo();
            if (!fTI.Have_Instruction(InfoAtual))
                return;

            fTI.Set_Instruction(InfoAtual);
            fTI.ShowDialog();
        }

        private void btnCheckCircuitoCentral_Click_1(object sender, EventArgs e)
        {
            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
            {
                MessageBox.Show(Traducao.Termos.MensagemDeUsoDaCentralBomba());
                Gen_Button_Method(btnCheckCircuitoCentral, pnlCheckCircAcionamento);
            }
        }

        /// <summary>
        /// The button text decides the action. "Iniciar" or "ApagarFalhas" starts a test, and any
        /// other text ends one. Nothing happens, not even clearing the list, when the serial port
        /// is closed.
        /// </summary>
        private void BTN_TesteStartStop_Click_1(object sender, EventArgs e)
        {
            bool startTest = (BTN_TesteStartStop.Text == Traducao.Termos.Iniciar()) || (BTN_TesteStartStop.Text == Traducao.Termos.ApagarFalhas());
            bool communicationOpen = SerialComPort.IsOpen;

            if (!communicationOpen)
                return;

            listBox1.Items.Clear();
            
            if (startTest)
            {
                // These prompts are modal and shown in sequence, so the operator must acknowledge
                // each step before the start byte is sent below.
                if (InfoAtual == "Denox21VarPress") MessageBox.Show(Traducao.Termos.FecheRetornoBico());
                if(InfoAtual == "MF3Circuito")
                {
                    MessageBox.Show("Desligue o botão da Linha 15");
                    MessageBox.Show("Aguarde 5 segundos");
                    MessageBox.Show("Ligue o botão da Linha 15");
                    MessageBox.Show("Desligue a chave do \"Controle da bomba\"");
                }

                // Order matters here. The labels are reset, the one-byte test code is sent, and
                // the button becomes "Finalizar" so the next click ends the test. Then areInTest
                // blocks the other test buttons, and the queues and screen are cleared before new
                // readings arrive.
                testes.ResetLabels();
                SerialComPort.Write(new byte[] { MsgTesteAtual }, 0, 1);
                BTN_TesteStartStop.Text = Traducao.Termos.Finalizar();
                areInTest = true;
                cleanQueueData();
                ResetScreen();

                if (InfoAtual == "MF3Circuito")
                {
                    MessageBox.Show("Ligue a chave do \"Controle da bomba\"");
                    MessageBox.Show("Gire totalmente o potênciometro de \"Temperatura Entrada Catalisador\" totalmente para a direita");
                }

                // When the dosing clock finishes, it calls DosageEnd with an empty string.
                ClockDosagem.TestEndHandler = new Action(() => DosageEnd(""));
            }
            else
                TestEnd("");
            // These two calls run on both the start and the stop path: TesteIniciado is called and
            // the dosing clock is aborted every time.
            TesteIniciado();
            ClockDosagem.Abort();
        }

        #endregion TESTS

        #region SerialMethods

        /// <summary>
        /// Connecting and choosing the COM port are delegated to Conection and SerialSetCOMPort,
        /// defined elsewhere in the form.
        /// </summary>
        private void BTN_Conction_Click_1(object sender, EventArgs e)
        {
            Conection();
        }

        private void PNL_TesteEscorvaBomba_Paint(object sender, PaintEventArgs e)
        {

        }

        private void BTN_SerialList_Click_1(object sender, EventArgs e)
        {
            SerialSetCOMPort();
        }

        #endregion SerialMethods

        #region Relatorio

        /// <summary>
        /// The button text acts as the report state. With "ConfigRelatorio" or "GravarRelatorio"
        /// the click is ignored. "IniciarRelatorio" starts setup through Set_Relatorio, and any
        /// other text generates the report.
        /// </summary>
        private void BTN_Ger_Relatorio_Click_1(object sender, EventArgs e)
        {
            bool bExcelOpen = BTN_Ger_Relatorio.Text == Traducao.Termos.ConfigRelatorio() || BTN_Ger_Relatorio.Text == Traducao.Termos.GravarRelatorio();
            if (bExcelOpen)
                return;

            if (BTN_Ger_Relatorio.Text == Traducao.Termos.IniciarRelatorio())
            {
                Set_Relatorio();
            }
            else
            {
                GerarRelatorio();
            }
        }


        #endregion Relatorio









        #region Label Methods

        /// <summary>
        /// The handlers in this region are empty bodies wired to designer events, except
        /// BTN_NovoTeste_Click, which follows the same areInTest guard as the test buttons.
        /// </summary>
        private void label23_Click(object sender, EventArgs e)
        {

        }

        private void aGauge1_ValueInRangeChanged(object sender, ValueInRangeChangedEventArgs e)
        {

        }

        private void PNL_ConecStatus_Paint(object sender, PaintEventArgs e)
        {

        }

        private void PNL_TesteIdentificacao_Paint(object sender, PaintEventArgs e)
        {

        }

        private void LBL_VIM_Click(object sender, EventArgs e)
        {

        }

        private void LBL_HWSerialNum_Click(object sender, EventArgs e)
        {

        }

        private void LBL_HWProdDate_Click(object sender, EventArgs e)
        {

        }

        private void LBL_SystemSuplier_Click(object sender, EventArgs e)
        {

        }

        private void LBL_HWAssyNum_Click(object sender, EventArgs e)
        {

        }

        private void LBL_ECUSoft_Click(object sender, EventArgs e)
        {

        }

        private void LBL_ECUNum_Click(object sender, EventArgs e)
        {

        }

        private void LBL_TensaoBateria_Click(object sender, EventArgs e)
        {

        }

        private void CHART_Sensores_Click(object sender, EventArgs e)
        {

        }

        private void prgBarDosagem_Click(object sender, EventArgs e)
        {

        }

        private void BTN_NovoTeste_Click(object sender, EventArgs e)
        {

            if (areInTest)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
            {
                bool emitirAviso = true;
                // The new-test button opens panel6 with the warning flag set.
                Gen_Button_Method(BTN_NovoTeste, panel6, emitirAviso);
            }
        }

        private void LBL_ConecStatus_Click(object sender, EventArgs e)
        {

        }
        #endregion Label Methods

        /// <summary>
        /// Right after the form first appears, the user must pick an injector. On OK, the chosen
        /// test index becomes the byte sent when a test starts, and the injector type is stored. On
        /// cancel, both keep their previous values.
        /// </summary>
        private void FormBradetoFase3_Shown(object sender, EventArgs e)
        {
            MessageBox.Show(Traducao.Termos.SelecioneInjetor());
            using (FormEscolhaInjetores fEI = new FormEscolhaInjetores("EscorvaBomba"))
            {
                if (fEI.ShowDialog() == DialogResult.OK)
                {
                    int indexReference = fEI.SelectedTeste;
                    // The cast to byte keeps only the low 8 bits, so an index of 256 would be sent
                    // as 0.
                    MsgTesteAtual = (byte)indexReference;
                    Console.WriteLine((int)MsgTesteAtual);
                    TipoInjetor = fEI.TipoInjetor;
                }
            }
        }

        private void label9_Click(object sender, EventArgs e)
        {

        }

        private void CHART_EscBomba_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {

        }

        #region ReativarMais Tarde

        /// <summary>
        /// This follows the standard WinForms pattern: designer components are released only on an
        /// explicit dispose, and base.Dispose always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion ReativarMais Tarde
    }
}
