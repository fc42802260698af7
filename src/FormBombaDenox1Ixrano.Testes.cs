/*
 * Drives the pump test screens over the serial port. Panel buttons choose which test panel is
 * shown, and the start/stop button either sends the current test's command character or ends the
 * test. Ending the test sends 'y' and judges the measurements collected in `testes` through
 * `MyRelatorio`. Parsed readings reach the Update* methods, which write labels and gauges, push
 * values into the `Graph` queues and redraw the charts. `areInTest`, `MsgTesteAtual`, `InfoAtual`
 * and the `testes` data are the state these steps share, so a panel change is refused while
 * `areInTest` is true.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Media;
using System.Resources;
using PumpConection.Properties;
using System.Collections;

namespace PumpConection
{
    public partial class FormBombaDenox1Ixrano : System.Windows.Forms.Form
    {
        #region ButtonClicks

        /// <summary>
        /// Switching panels is blocked while a test runs: the user gets a beep and a warning, and
        /// nothing else changes. Otherwise the panel is opened through Gen_Button_Method and the
        /// start/stop button is enabled.
        /// </summary>
        private void BTN_TesteDesempenho_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
            {
                Gen_Button_Method(BTN_TesteDesempenho, PNL_TesteDesempenho);
                BTN_TesteStartStop.Enabled = true;
            }
        }

        /// <summary>
        /// Asks the user which calibration to run. "Motor" opens the air circuit panel with the
        /// real calibration button. "Pressao" opens the pump priming panel with a temporary button.
        /// If the dialog is cancelled or returns any other value, `lado` stays empty and no panel
        /// is opened, although start/stop has already been enabled.
        /// </summary>
        private void BTN_TesteCalibracao_Click(object sender, EventArgs e)
        {
            if (areInTest)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
            }
            else
            {         
                BTN_TesteStartStop.Enabled = true;
                // This button is never placed on the form. Its Name matches the
                // "BTN_TesteCalibracaoPressao" key that UpdateTesteAtual switches on.
                Button teste = new Button();
                teste.Name = "BTN_TesteCalibracaoPressao";
                String lado = "";
                using (FormEscolhaCalibracao frm = new FormEscolhaCalibracao())
                {
                    frm.SetTitle("");
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        lado = frm.Teste;
                        frm.Close();
                    }
                }
                // Only the exact strings "Motor" and "Pressao" lead anywhere, and the comparison
                // is case-sensitive.
                if (lado == "Motor")
                {
                    Gen_Button_Method(BTN_TesteCalibracao, PNL_TesteCircAr);
                }
                else if (lado == "Pressao")
                {
                    Gen_Button_Method(teste, PNL_TesteEscorvaBomba);
                }
            }
        }

        #endregion ButtonClicks

        #region StartStop

        private void BTN_TesteStartStop_Click(object sender, EventArgs e)
        {
            this.SwitchInicioFim();
        }

        /// <summary>
        /// Does nothing while the serial port is closed. The button caption picks the direction.
        /// When it reads the translated "Iniciar", the test data is reset and the command character
        /// is sent, which starts a test; any other caption ends the test through TestEnd.
        /// TesteIniciado runs after both branches, so a report flag is also set when a test is
        /// stopped.
        /// </summary>
        private void SwitchInicioFim()
        {
            if (!SerialComPort.IsOpen) return;
            if (BTN_TesteStartStop.Text == Traducao.Termos.Iniciar())
            {
                testes.ResetCirAr();
                testes.ResetLabels();
                LBL_Falha.Text = "";
                // The whole test command is one character, sent as a one-character string.
                this.SerialComPort.Write(MsgTesteAtual.ToString());
                this.BTN_TesteStartStop.Text = Traducao.Termos.Finalizar();
                // For 'U' the caption becomes "Aguarde" instead of "Finalizar". Because it still
                // differs from "Iniciar", the next click goes to TestEnd.
                if (MsgTesteAtual == 'U') BTN_TesteStartStop.Text = Traducao.Termos.Aguarde();
                // areInTest is set here and cleared only in TestEnd. It is what blocks the panel
                // buttons.
                areInTest = true;
                cleanQueueData();
                ResetScreen();
            }
            else TestEnd();
            TesteIniciado();
        }

        /// <summary>
        /// Maps the current command character to a report flag on MyRelatorio. Flags are only ever
        /// set to true here, and characters with no case (for example 'Y' or 'y') set nothing.
        /// </summary>
        private void TesteIniciado()
        {
            switch (MsgTesteAtual)
            {
                case 'U':
                    MyRelatorio.TesteIdent = true;
                    break;
                case 'X':
                    MyRelatorio.TesteFalhas = true;
                    break;
                case 'S':
                    MyRelatorio.TesteSensores = true;
                    break;
                case '(':
                    MyRelatorio.TesteCircAr = true;
                    break;
                case 'B':
                    MyRelatorio.TesteEscSist = true;
                    break;
                case 'A':
                    MyRelatorio.TesteEscBom = true;
                    break;
                case 'b':
                    MyRelatorio.TesteDesemp = true;
                    break;
                case 'C':
                    MyRelatorio.TesteDosagem = true;
                    break;
                case ')':
                    MyRelatorio.TesteDrenagem = true;
                    break;
            }
        }
        /// <summary>
        /// Translates the selected button name in TesteAtual into the command character sent by
        /// SwitchInicioFim. A name with no case leaves MsgTesteAtual at its previous value. The
        /// failures test uses the literal 'X', which is the same character TesteIniciado checks.
        /// </summary>
        private void UpdateTesteAtual()
        {
            switch (TesteAtual)
            {
                case "BTN_TesteIdentif":
                    MsgTesteAtual = MsgsTeste.Denox11IxranoIden;
                    break;
                case "BTN_TesteFalhas":
                    MsgTesteAtual = 'X';
                    break;
                case "BTN_TesteSensores":
                    MsgTesteAtual = MsgsTeste.Denox11IxranoSensores;
                    break;
                case "BTN_TesteCircAr":
                    MsgTesteAtual = MsgsTeste.Denox11IxranoCircAr;
                    break;
                case "BTN_TesteEscorvaSistema":
                    MsgTesteAtual = MsgsTeste.Denox11IxranoEscorvaSist;
                    break;
                case "BTN_TesteEscorvaBomba":
                    MsgTesteAtual = MsgsTeste.Denox11IxranoEscorvaBomba;
                    break;
                case "BTN_TesteDosagemBaixa":
                    MsgTesteAtual = MsgsTeste.Denox11IxranoDosagemBaixa;
                    break;
                case "BTN_TesteDosagemAlta":
                    MsgTesteAtual = MsgsTeste.Denox11IxranoDosagemAlta;
                    break;
                case "BTN_TesteDrenagem":
                    MsgTesteAtual = MsgsTeste.Denox11IxranoDrenagem;
                    break;
                case "BTN_TesteDesempenho":
                    MsgTesteAtual = MsgsTeste.Denox11IxranoDesempen;
                    break;
                case "BTN_TesteCalibracao":
                    MsgTesteAtual = MsgsTeste.MgsTesteDenox11IxranoCalibracao;
                    break;
                case "BTN_TesteCalibracaoPressao":
                    MsgTesteAtual = MsgsTeste.MgsTesteDenox11IxranoCalibracaoPressao;
                    break;

            }
        }

        /// <summary>
        /// Sends 'y', restores the start caption and clears areInTest, then judges the result
        /// according to InfoAtual. A non-empty `erro` skips the evaluation in every known case and
        /// shows only the error. An unknown InfoAtual shows the plain end-of-test dialog. Only the
        /// approved/rejected branch calls testes.NewTest.
        /// </summary>
        private void TestEnd(string erro = "")
        {
            this.SerialComPort.Write('y'.ToString());
            this.BTN_TesteStartStop.Text = Traducao.Termos.Iniciar();
            areInTest = false;
            bool aprovadoreprovado = false;
            bool falhou = false;

            // One dialog instance serves all three endings. Exactly one of the branches at the end
            // configures it and shows it.
            TesteAprovadoReprovado frm = new TesteAprovadoReprovado();

            switch (InfoAtual)
            {
                case "Denox11IxranoCircAr":
                    // With an error the calculation is skipped. aprovadoreprovado stays false, but
                    // the erro branch below takes precedence.
                    if (erro != "") break;
                    float Pressaomediav10 = 0, Pressaomediav20 = 0, Pressaomediav30 = 0, Pressaomediav40 = 0;
                    float Pressaomediaf10 = 0, Pressaomediaf20 = 0, Pressaomediaf30 = 0, Pressaomediaf40 = 0;
                    foreach (float p in testes.CircAr20Pre())
                    {
                        Pressaomediav10 += p;
                    } 
                    // Plain mean of the samples. An empty array gives 0/0, which for float is NaN
                    // and does not throw.
                    Pressaomediav10 /= testes.CircAr20Pre().Length;
                    foreach (float p in testes.CircAr40Pre())
                    {
                        Pressaomediav20 += p;
                    }  
                    Pressaomediav20 /= testes.CircAr40Pre().Length;
                    foreach (float p in testes.CircAr60Pre())
                    {
                        Pressaomediav30 += p;
                    }
                    Pressaomediav30 /= testes.CircAr60Pre().Length;
                    float[] arr = testes.CircAr80Pre();
                    // For 80% only the second half of the samples is averaged. Length 6 gives n=3,
                    // sums arr[3..5] and divides by 3. Length 7 gives n=4, sums arr[4..6] and
                    // divides by n-1=3. The divisor therefore always equals the number of values
                    // summed. Length 1 sums nothing and divides by 0, which gives NaN.
                    int n = (arr.Length % 2 == 0) ? arr.Length / 2 : (arr.Length + 1) / 2;
                    for (int i = n; i < arr.Length; i++)
                    {
                        Pressaomediav40 += arr[i];
                    }
                    Pressaomediav40 = (arr.Length % 2 == 0) ? Pressaomediav40 / n : Pressaomediav40 / (n - 1);


                    foreach (float p in testes.CircAr20Pos())
                    {
                        Pressaomediaf10 += p;
                    }   
                    Pressaomediaf10 /= testes.CircAr20Pos().Length;
                    foreach (float p in testes.CircAr40Pos())
                    {
                        Pressaomediaf20 += p;
                    }  
                    Pressaomediaf20 /= testes.CircAr40Pos().Length;
                    foreach (float p in testes.CircAr60Pos())
                    {
                        Pressaomediaf30 += p;
                    }
                    Pressaomediaf30 /= testes.CircAr60Pos().Length;
                    arr = testes.CircAr80Pos();
                    n = (arr.Length % 2 == 0) ? arr.Length / 2 : (arr.Length + 1) / 2;
                    for (int i = n; i < arr.Length; i++)
                    {
                        Pressaomediaf40 += arr[i];
                    }
                    Pressaomediaf40 = (arr.Length % 2 == 0) ? Pressaomediaf40 / n : Pressaomediaf40 / (n - 1);
                    
                    
                    // Shows the averages only, with the "Pos" reading before the "Pre" reading at
                    // each level. The floats are formatted with the current culture.
                    MessageBox.Show(
                        " 20% " + Traducao.Termos.Pos() + ": " + Pressaomediaf10 + Environment.NewLine +
                        " 20% " + Traducao.Termos.Pre() + ": " + Pressaomediav10 + Environment.NewLine +
                        " 40% " + Traducao.Termos.Pos() + ": " + Pressaomediaf20 + Environment.NewLine +
                        " 40% " + Traducao.Termos.Pre() + ": " + Pressaomediav20 + Environment.NewLine +
                        " 60% " + Traducao.Termos.Pos() + ": " + Pressaomediaf30 + Environment.NewLine +
                        " 60% " + Traducao.Termos.Pre() + ": " + Pressaomediav30 + Environment.NewLine +
                        " 80% " + Traducao.Termos.Pos() + ": " + Pressaomediaf40 + Environment.NewLine +
                        " 80% " + Traducao.Termos.Pre() + ": " + Pressaomediav40
                        );
                    // The verdict comes from the eight raw sample arrays, not from the averages
                    // shown above. The samples are reset afterwards, so they must be read before
                    // this point.
                    aprovadoreprovado = MyRelatorio.CircArIXRANO(testes.CircAr20Pre(), testes.CircAr40Pre(), testes.CircAr60Pre(), testes.CircAr80Pre(), testes.CircAr20Pos(), testes.CircAr40Pos(), testes.CircAr60Pos(), testes.CircAr80Pos());
                    this.testes.ResetCirAr();
                    break;
                case "Denox11IxranoDesempenho":
                    if (erro != "") break;
                    aprovadoreprovado = MyRelatorio.DesempenhoIXRANO(testes.Corrente, testes.Rotacao, testes.PressaoARLA, testes.FinPress);
                    break;
                case "Denox11IxranoDosagBaixa":
                    if (erro != "") break;
                    int dosBaixa = 0;
                    // If the user cancels the input dialog, `break` leaves the switch with
                    // aprovadoreprovado still false. Because falhou is also false, the flow then
                    // shows "rejected" and calls NewTest.
                    using (DialogInsertData frmDados = new DialogInsertData())
                    {
                        if (frmDados.ShowDialog() == DialogResult.OK) dosBaixa = frmDados.ValorRetornado;
                        else break;
                    }
                    // The low and high dosage cases call the same check and differ only in the
                    // value the user typed.
                    aprovadoreprovado = MyRelatorio.DosagemIXRANO(testes.Corrente, testes.Rotacao, testes.PressaoARLA, dosBaixa);
                    break;
                case "Denox11IxranoDosagAlta":
                    if (erro != "") break;
                    int dosAlta = 0;
                    using (DialogInsertData frmDados = new DialogInsertData())
                    {
                        if (frmDados.ShowDialog() == DialogResult.OK) dosAlta = frmDados.ValorRetornado;
                        else break;
                    }
                    aprovadoreprovado = MyRelatorio.DosagemIXRANO(testes.Corrente, testes.Rotacao, testes.PressaoARLA, dosAlta);
                    break;
                default:
                    falhou = true;
                    break;
            }

            // Precedence: an error message wins, then the unknown-test ending, then the
            // approved/rejected verdict.
            if (erro != "")
            {
                frm.SetErro(erro);
                frm.ShowDialog();
            }
            else if (falhou)
            {
                frm.TesteFim();
                frm.ShowDialog();
            }
            else
            {
                frm.AprovadoReprovado(aprovadoreprovado);
                frm.ShowDialog();
                testes.NewTest();
            }
        }

        /// <summary>
        /// Writes every air circuit sample to a CSV file. The name is built from DateTime.Now
        /// formatted in the current culture, with spaces, slashes and colons replaced so they
        /// cannot break the file name. The file starts with an "IXRANO" line, followed by one
        /// "label;value" line per sample, with all pre levels before all post levels.
        /// </summary>
        private void SaveLogCircAr()
        {
            String dtR = DateTime.Now.ToString().Replace(" ", "&");
            dtR = dtR.Replace("/", "_");
            dtR = dtR.Replace(":", "-");
            String path = "C:/Hybrid/Relatorios/LOGPumpConection_&" + dtR + ".csv";
            try
            {
                using (StreamWriter sr = File.CreateText(path))
                {
                    sr.WriteLine("IXRANO");
                    foreach (float f in this.testes.CircAr20Pre()) sr.WriteLine("Valv 20% pre;" + f.ToString());
                    foreach (float f in this.testes.CircAr40Pre()) sr.WriteLine("Valv 40% pre;" + f.ToString());
                    foreach (float f in this.testes.CircAr60Pre()) sr.WriteLine("Valv 60% pre;" + f.ToString());
                    foreach (float f in this.testes.CircAr80Pre()) sr.WriteLine("Valv 80% pre;" + f.ToString());
                    foreach (float f in this.testes.CircAr20Pos()) sr.WriteLine("Valv 20% pos;" + f.ToString());
                    foreach (float f in this.testes.CircAr40Pos()) sr.WriteLine("Valv 40% pos;" + f.ToString());
                    foreach (float f in this.testes.CircAr60Pos()) sr.WriteLine("Valv 60% pos;" + f.ToString());
                    foreach (float f in this.testes.CircAr80Pos()) sr.WriteLine("Valv 80% pos;" + f.ToString());
                }
            }
            catch { }

        }

        #endregion StartStop

        /// <summary>
        /// Empties the five reading queues and seeds each with a single 0.0, so every chart series
        /// starts from one point instead of being empty.
        /// </summary>
        private void cleanQueueData()
        {
            double data = 0;
            CorrentData.Clear();
            CorrentData.Enqueue(data);
            RotacaoData.Clear();
            RotacaoData.Enqueue(data);
            PressaoAntesData.Clear();
            PressaoAntesData.Enqueue(data);
            PressaoDepoisData.Clear();
            PressaoDepoisData.Enqueue(data);
            PressaoData.Clear();
            PressaoData.Enqueue(data);
        }

        /// <summary>
        /// Resets a chart to its idle layout on "ChartArea1": X from 1 to 20, Y from 0 to 5 and
        /// dotted grids, with all series removed. The Y maximum of 5 matches the cap of 5 that the
        /// Update* methods apply to each LastRead value.
        /// </summary>
        private void AwakeChart(System.Windows.Forms.DataVisualization.Charting.Chart chart)
        {
            String area = "ChartArea1";
            chart.Enabled = false;
            chart.ChartAreas[area].Area3DStyle.Enable3D = false;
            chart.ChartAreas[area].AxisX.Minimum = 1;
            chart.ChartAreas[area].AxisX.Maximum = 20;
            chart.ChartAreas[area].AxisY.Minimum = 0;
            chart.ChartAreas[area].AxisY.Maximum = 5;
            chart.ChartAreas[area].AxisX.MajorGrid.Enabled = true;
            chart.ChartAreas[area].AxisY.MajorGrid.Enabled = true;
            chart.ChartAreas[area].AxisX.LineColor = Color.LightGray;
            chart.ChartAreas[area].AxisY.LineColor = Color.LightGray;
            chart.ChartAreas[area].AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chart.ChartAreas[area].AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chart.Series.Clear();
        }

        /// <summary>
        /// Strips the test id, every uppercase "AD" anywhere in the text (not only in the prefix)
        /// and every "]". Example: "AD38:SEM FALHA]" with id "AD38:" becomes "SEM FALHA". Replace
        /// is case-sensitive, so a lowercase id is not removed.
        /// </summary>
        private string tratamentoTeste(string paratratar, string idTeste)
        {
            string TextoTratado = paratratar.Replace(idTeste, "");
            TextoTratado = TextoTratado.Replace("AD", "");
            TextoTratado = TextoTratado.Replace("]", "");

            return TextoTratado;
        }

        /// <summary>
        /// Handles the failure list. Only entries containing "AD38:" (case-insensitive) are used.
        /// Each one is cleaned, classified, translated and freed of NUL characters before LBL_Falha
        /// is updated.
        /// </summary>
        private void Teste_Falhas(string[] data)
        {
            string idTeste = "AD38:";
            foreach (string LBL in data)
            {
                if (LBL == "" || !LBL.ToLower().Contains(idTeste.ToLower())) continue;
                string TextoTratado = tratamentoTeste(LBL, idTeste);
                // Classified on the raw Portuguese text before translation. Only the unaccented
                // "memoria" matches: "Memória apagada" lowercases to "memória" and does not set
                // this flag.
                bool MemoriaApagada = TextoTratado.ToLower().Contains("MEMORIA".ToLower());
                bool SameFailLabel = LBL_Falha.Text.ToLower().Contains(TextoTratado.ToLower());
                bool SemFalha = TextoTratado.ToLower().Contains("SEM FALHA".ToLower());
                TextoTratado = TextoTratado.Replace("SEM FALHA", Traducao.Termos.SemFalhas());
                TextoTratado = TextoTratado.Replace("Memória apagada", Traducao.Termos.MemoriaApagada()); 
                TextoTratado = TextoTratado.Replace("Sensor de pressao do ar entrada", Traducao.Termos.SensorPressaoArEntrada());
                TextoTratado = TextoTratado.Replace("Valvula de ar", Traducao.Termos.ValvulaDeAr());
                TextoTratado = TextoTratado.Replace("Sensor de pressao do arla", "Sensor de pressao do arla");
                TextoTratado = TextoTratado.Replace("Valvula Retorno", Traducao.Termos.ValvulaRetorno());
                TextoTratado = TextoTratado.Replace("Aquecedor mangueiras", Traducao.Termos.AquecedorMangueiras());
                TextoTratado = TextoTratado.Replace("Injetor", Traducao.Termos.Injetor());
                TextoTratado = TextoTratado.Replace("Sensor de pressao ar saida", Traducao.Termos.SensorPressaoArSaidas());
                TextoTratado = TextoTratado.Replace("Sensor temp do arla", Traducao.Termos.TempARLA());
                TextoTratado = TextoTratado.Replace(Traducao.Termos.Aguarde(), Traducao.Termos.Aguarde());
                // Rebuilds the text without NUL (code 0) characters, which would otherwise be
                // carried into the label.
                char[] arrChar = TextoTratado.ToCharArray();
                Queue<char> arrChar2Delete = new Queue<char>();
                TextoTratado = "";
                foreach (char c in arrChar)
                {
                    if (c != 0) TextoTratado += c.ToString();
                }
                // Recomputed after translation and NUL removal, so duplicates are detected in the
                // form actually shown on the label.
                SameFailLabel = LBL_Falha.Text.ToLower().Contains(TextoTratado.ToLower());

                // "SEM FALHA" replaces the whole label, "memory erased" replaces it with the
                // translated term, and any other failure is appended on a new line only if it is
                // not already present.
                if (SemFalha)
                    LBL_Falha.Text = TextoTratado;
                else if (MemoriaApagada)
                {
                    LBL_Falha.Text = Traducao.Termos.MemoriaApagada() + Environment.NewLine;
                }
                else if (!SameFailLabel)
                {
                    LBL_Falha.Text += Environment.NewLine + TextoTratado;
                }

            }
        }

        /// <summary>
        /// Clears the label first, then sends uppercase 'Y', which is a different command from the
        /// lowercase 'y' that ends a test.
        /// </summary>
        private void BTN_ApagarFalhas_Click(object sender, EventArgs e)
        {
            if (!SerialComPort.IsOpen) return;
            LBL_Falha.Text = "";
            this.SerialComPort.Write('Y'.ToString());
        }

        /// <summary>
        /// Expects at least 11 entries. An empty entry leaves its label untouched, so partial
        /// frames keep earlier values.
        /// </summary>
        public void UpdateIdentificacao(string[] data) 
        {
            if (data[0] != "") this.LBL_IDECU.Text = Traducao.Termos.ID() + ": " + data[0];
            if (data[1] != "") this.LBL_Fabricante.Text = Traducao.Termos.Fabricante() + ": " + data[1];
            if (data[2] != "") this.LBL_VIN1.Text = Traducao.Termos.VIM1() + " 1: " + data[2];
            if (data[3] != "") this.LBL_VIN2.Text = Traducao.Termos.VIM2() + ": " + data[3];
            if (data[4] != "") this.LBL_Sistema.Text = Traducao.Termos.Sistema() + ": " + data[4];
            if (data[5] != "") this.LBL_IDUNID.Text = Traducao.Termos.IDUnidade() + ": " + data[5];
            if (data[6] != "") this.LBL_ALIM.Text = Traducao.Termos.BombaNumero() + ": " + data[6];
            if (data[7] != "") this.LBL_Soft.Text = Traducao.Termos.Software() + ": " + data[7];
            if (data[8] != "") this.LBL_Hard.Text = Traducao.Termos.Hardware() + ": " + data[8];
            if (data[9] != "") this.LBL_VersSoftware.Text = Traducao.Termos.VersaoSoftware() + ": " + data[9];
            // Entry 10 must have at least six characters, which are shown in pairs separated by
            // slashes: "123456" becomes "12/34/56".
            if (data[10] != "") {
                char[] temp = data[10].ToCharArray();
                string Data = temp[0].ToString() + temp[1].ToString() + "/" + temp[2].ToString() + temp[3].ToString() + "/" + temp[4].ToString() + temp[5].ToString();
                this.LBL_DataSoftware.Text = Traducao.Termos.DataGravacaoSoftware() + ": " +Data;
            }
        }

        /// <summary>
        /// Expects at least 7 entries. Entry 6 writes LBL_VersSoftware, the same label that
        /// identification entry 9 writes, so whichever arrives last is shown.
        /// </summary>
        public void UpdateSensores(string[] data)
        {
            if (data[0] != "") this.LBL_TensaoBateria.Text = Traducao.Termos.TensaoBateria() + " (V): " + data[0];
            if (data[1] != "") this.LBL_NivelARLA.Text = Traducao.Termos.NivelARLA() + " (V): " + data[1];
            if (data[2] != "") this.LBL_TempCata.Text = Traducao.Termos.TempCatalisador() + " (°C): " + data[2];
            if (data[3] != "") this.LBL_TempTanque.Text = Traducao.Termos.TempTanqueARLA() + " (°C): " + data[3];
            if (data[4] != "") this.LBL_TempTanqueV.Text = Traducao.Termos.TempTanqueARLA() + " (V): " + data[4];
            if (data[5] != "") this.LBL_Temp_ARLA.Text = Traducao.Termos.TempARLA() + " (°C): " + data[5];
            if (data[6] != "") this.LBL_VersSoftware.Text = Traducao.Termos.VersaoSoftware() + ": " + data[6];
        }

        /// <summary>
        /// 99999 means "not supplied", so callers pass only the readings they have. A real reading
        /// of exactly 99999 is ignored. Every supplied value updates its label and chart queue, and
        /// the chart is redrawn on every call, even when nothing was supplied.
        /// </summary>
        public void UpdateCircuitoAr(float corrente = 99999, float pressaoArPre = 99999, float pressaoArPos = 99999, float ValvAr = 99999)
        {
            if (corrente != 99999)
            {
                LBL_CorrCircAr.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString();
                // The queue gets the uncapped value as text, while LastRead is capped at 5. A
                // current of 7.2 queues "7.2" but stores 5.
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }
            if (pressaoArPre != 99999)
            {
                LBL_PressArPreCircAr.Text = Traducao.Termos.PressaoArPre() + ": " + pressaoArPre.ToString() + " bar";
                GGE_PressPreCircAr.Value = pressaoArPre;
                // label13 mirrors the valve label as it was before this call. ValvAr is applied
                // last, further down.
                label13.Text = LBL_ValvArCircAr.Text;
                Color corPres = LBL_PressArPreCircAr.ForeColor;
                String bomba = "Ok";
                // Removing the translated ValvAr prefix from the label text written at the end of
                // this method leaves, for example, " (%): 20". Only whole values 20, 40, 60 and 80
                // match a case; "20.5" goes to default. Within a single call that also passes
                // ValvAr, the pressure is judged against the previous valve step.
                string porcentage = LBL_ValvArCircAr.Text.Replace(Traducao.Termos.ValvAr(), "");

                switch (porcentage)
                {
                    case " (%): 20":
                        // The lower bound is strict, so a value exactly equal to the minimum falls
                        // into the final else and is red.
                        if (GGE_PressPreCircAr.Value < ValCircArPre20Min)
                        {
                            corPres = Color.Red;
                        }
                        else if (GGE_PressPreCircAr.Value > ValCircArPre20Min && GGE_PressPreCircAr.Value < ValCircArPre20Max)
                        {
                            corPres = Color.DarkGreen;
                        }
                        else
                        {
                            corPres = Color.Red;
                        }
                        bomba = Traducao.Termos.Aguarde();
                        break;
                    case " (%): 40":
                        if (GGE_PressPreCircAr.Value < ValCircArPre40Min)
                        {
                            corPres = Color.Red;
                        }
                        else if (GGE_PressPreCircAr.Value > ValCircArPre40Min && GGE_PressPreCircAr.Value < ValCircArPre40Max)
                        {
                            corPres = Color.DarkGreen;
                        }
                        else
                        {
                            corPres = Color.Red;
                        }
                        bomba = Traducao.Termos.Aguarde();
                        break;
                    case " (%): 60":
                        if (GGE_PressPreCircAr.Value < ValCircArPre60Min)
                        {
                            corPres = Color.Red;
                        }
                        else if (GGE_PressPreCircAr.Value > ValCircArPre60Min && GGE_PressPreCircAr.Value < ValCircArPre60Max)
                        {
                            corPres = Color.DarkGreen;
                        }
                        else
                        {
                            corPres = Color.Red;
                        }
                        bomba = Traducao.Termos.Aguarde();
                        break;
                    case " (%): 80":
                        // At 80% the range is [7, 8): 7 is OK and 8 is not.
                        if (GGE_PressPreCircAr.Value < 7)
                        {
                            corPres = Color.Red;
                            bomba = Traducao.Termos.NaoOK();
                        }
                        else if (GGE_PressPreCircAr.Value >= 7 && GGE_PressPreCircAr.Value < 8)
                        {
                            corPres = Color.DarkGreen;
                            bomba = "Ok";
                        }
                        else
                        {
                            corPres = Color.Red;
                            bomba = Traducao.Termos.NaoOK();
                        }
                        break;
                    default:
                        corPres = Color.Blue;
                        break;
                }

                // Only the 80% step keeps the colour computed above. Every other step, including
                // the default Blue, ends up red on the label, the gauge and the OK box.
                corPres = porcentage == " (%): 80" ? corPres : Color.Red;

                LBL_PressArPreCircAr.ForeColor = corPres;
                GGE_PressPreCircAr.BackColor = corPres;
                LBL_OkNOkPre.BackColor = corPres;
                LBL_OkNOkPre.ForeColor = Color.Black;
                LBL_OkNOkPre.Text = bomba;

                Graph.AddToQueue(Graph.PressaoAntesData, pressaoArPre.ToString());
                Graph.PressaoAntesLastRead = pressaoArPre;
                Graph.PressaoAntesLastRead = Graph.PressaoAntesLastRead > 5 ? 5 : Graph.PressaoAntesLastRead;
            }
            if (pressaoArPos != 99999)
            {
                LBL_PressArPosCircAr.Text = Traducao.Termos.PressaoArPos() + ": " + pressaoArPos.ToString() + " bar";
                GGE_PressPosCircAr.Value = pressaoArPos;
                Color corPres = LBL_PressArPosCircAr.ForeColor;
                String bomba = "Ok";
                // Same valve-step lookup as for the pre pressure, with the post-pressure bands.
                string porcentage = LBL_ValvArCircAr.Text.Replace(Traducao.Termos.ValvAr(), "");

                switch (porcentage)
                {
                    case " (%): 20":
                        if (GGE_PressPosCircAr.Value < 1.8f)
                        {
                            corPres = Color.Red;
                        }
                        else if (GGE_PressPosCircAr.Value > 1.8f && GGE_PressPosCircAr.Value < 2.2f)
                        {
                            corPres = Color.DarkGreen;
                        }
                        else
                        {
                            corPres = Color.Red;
                        }
                        bomba = Traducao.Termos.Aguarde();
                        break;
                    case " (%): 40":
                        if (GGE_PressPosCircAr.Value < 1.8f)
                        {
                            corPres = Color.Red;
                        }
                        else if (GGE_PressPosCircAr.Value > 1.8f && GGE_PressPosCircAr.Value < 2.2f)
                        {
                            corPres = Color.DarkGreen;
                        }
                        else
                        {
                            corPres = Color.Red;
                        }
                        bomba = Traducao.Termos.Aguarde();
                        break;
                    case " (%): 60":
                        if (GGE_PressPosCircAr.Value < 2.52f)
                        {
                            corPres = Color.Red;
                        }
                        else if (GGE_PressPosCircAr.Value > 2.52f && GGE_PressPosCircAr.Value < 3.08f)
                        {
                            corPres = Color.DarkGreen;
                        }
                        else
                        {
                            corPres = Color.Red;
                        }
                        bomba = Traducao.Termos.Aguarde();
                        break;
                    case " (%): 80":
                        if (GGE_PressPosCircAr.Value < 3.19f)
                        {
                            corPres = Color.Red;
                            bomba = Traducao.Termos.NaoOK();
                        }
                        else if (GGE_PressPosCircAr.Value > 3.19f && GGE_PressPosCircAr.Value <= 3.8f)
                        {
                            corPres = Color.DarkGreen;
                            bomba = "Ok";
                        }
                        else
                        {
                            corPres = Color.Red;
                            bomba = Traducao.Termos.NaoOK();
                        }
                        break;
                    default:
                        break;
                }
                // Unlike the pre side, the label colour is applied before the red override. This
                // label keeps its band colour, while the gauge and OK box turn red for every step
                // except 80%.
                LBL_PressArPosCircAr.ForeColor = corPres;
                corPres = porcentage == " (%): 80" ? corPres : Color.Red;
                GGE_PressPosCircAr.BackColor = corPres;
                LBL_OkNOkPos.BackColor = corPres;
                LBL_OkNOkPos.ForeColor = Color.Black;
                LBL_OkNOkPos.Text = bomba;

                Graph.AddToQueue(Graph.PressaoDepoisData, pressaoArPos.ToString());
                Graph.PressaoDepoisLastRead = pressaoArPos;
                Graph.PressaoDepoisLastRead = Graph.PressaoDepoisLastRead > 5 ? 5 : Graph.PressaoDepoisLastRead;
            }            
            if (ValvAr != 99999)
            {
                LBL_ValvArCircAr.Text = Traducao.Termos.ValvAr() + " (%): " + ValvAr.ToString();
                // Stores the full translated label text, not the number, as the current valve step
                // for the test data.
                this.testes.ValvCircArPorcetage = LBL_ValvArCircAr.Text;
            }

            // The series order Corrente, Pre, Pos must match the label array below by index.
            Queue<double>[] CircArChart = new Queue<double>[3] { Graph.CorrentData, Graph.PressaoAntesData, Graph.PressaoDepoisData };
            String[] CircArChartLabels = new String[3] { Traducao.Termos.Corrente() + " (A)", Traducao.Termos.PressaoArPre() + "(bar)", Traducao.Termos.PressaoArPos() + " (bar)" };

            Graph.chartUpdate(CHART_CircAr, CircArChart, CircArChartLabels);
        }

        /// <summary>
        /// Same sentinel rule as UpdateCircuitoAr. Rotation and current each update a label and a
        /// queue, and the two-series chart is redrawn on every call.
        /// </summary>
        public void UpdateEscorvaSistema(float rotacao = 99999, float corrente = 99999)
        {
            if (rotacao != 99999)
            {
                LBL_RotEscSis.Text = Traducao.Termos.Rotacao() + ": " + rotacao.ToString();
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = rotacao;
                // The same cap of 5 applies to rotation, whose chart label reads "X1000". The
                // queue still receives the raw value.
                Graph.RotacaoLastRead = Graph.RotacaoLastRead > 5 ? 5 : Graph.RotacaoLastRead;
            }
            if (corrente != 99999)
            {
                LBL_CorrEscSis.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString();
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }

            Queue<double>[] EscBomChart = new Queue<double>[2] { Graph.CorrentData, Graph.RotacaoData };
            String[] EscBomChartLabels = new String[2] { Traducao.Termos.Corrente() + " (A)", Traducao.Termos.Rotacao() + " (X1000)" };

            Graph.chartUpdate(CHART_EscSist, EscBomChart, EscBomChartLabels);
        }

        /// <summary>
        /// Same sentinel pattern with three readings. Pressure also drives the gauge directly, with
        /// no colour bands.
        /// </summary>
        public void UpdateEscorvaBomba(float pressao = 99999, float rotacao = 99999, float corrente = 99999)
        {
            if (pressao != 99999)
            {
                LBL_PressEscBom.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString() + " bar";
                GGE_PressEscBomb.Value = pressao;
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                Graph.PressaoLastRead = Graph.PressaoLastRead > 5 ? 5 : Graph.PressaoLastRead;
            }
            if (rotacao != 99999)
            {
                LBL_RotEscBom.Text = Traducao.Termos.Rotacao() + ": " + rotacao.ToString();
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = rotacao;
                Graph.RotacaoLastRead = Graph.RotacaoLastRead > 5 ? 5 : Graph.RotacaoLastRead;
            }
            if (corrente != 99999)
            {
                LBL_CorrEscBom.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString();
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }

            // The series order Corrente, Rotacao, Pressao pairs index by index with the labels
            // that follow.
            Queue<double>[] EscBomChart = new Queue<double>[3] { Graph.CorrentData, Graph.RotacaoData, Graph.PressaoData };
            String[] EscBomChartLabels = new String[3] { Traducao.Termos.Corrente() + " (A)", Traducao.Termos.Rotacao() + " (X1000)", Traducao.Termos.Pressão() + " (bar)" };

            Graph.chartUpdate(CHART_EscBomba, EscBomChart, EscBomChartLabels);

        }
    }
}
