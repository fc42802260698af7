using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PumpConection
{
    partial class FormBombaDenox1Ixrano
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public void UpdateDesempenho(float pressao = 99999, float rotacao = 99999, float corrente = 99999, 
            float pressaoInicial = 99999, float pressaoFinal = 99999)
        {
            MathData dados = new MathData();
           
            if (pressao != 99999)
            {
                LBL_PressDesp.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString() + " bar";
                GGE_PressDesp.Value = pressao;

                
                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                Graph.PressaoLastRead = Graph.PressaoLastRead > 5 ? 5 : Graph.PressaoLastRead;

                if (pressao >= 3 && !ClockDrenagem.Ticking)
                    ClockDrenagem.StartCounting();
            }

            if (rotacao != 99999)
            {
                LBL_RotDesp.Text = Traducao.Termos.Rotacao() + ": " + rotacao.ToString();
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = rotacao;
                Graph.RotacaoLastRead = Graph.RotacaoLastRead > 5 ? 5 : Graph.RotacaoLastRead;
            }

            if (corrente != 99999)
            {
                LBL_CorrDesp.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString();
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }

            if(pressaoInicial != 99999)
                LBL_DesPressInicial.Text = Traducao.Termos.PressaoInicial() + ": " + pressaoInicial.ToString() + " bar";

            if(pressaoFinal != 99999)
            {
                LBL_DesPressFinal.Text = Traducao.Termos.PressaoFinal() + ": " + pressaoFinal.ToString() + " bar";
                string valor1 = LBL_DesPressInicial.Text;
                valor1 = valor1.Replace(Traducao.Termos.PressaoInicial(), "");
                valor1 = valor1.Replace(":", "");
                valor1 = valor1.Replace(" ", "");
                valor1 = valor1.Replace("bar", "");
                float valor2 = dados.SafeConversionStringToFloat(valor1);

                float media = valor2 - pressaoFinal;
                media = (float)Math.Round(media, 2);
                LBL_DesPressMedia.Text = Traducao.Termos.PressaoDiferenca() + ": " + media.ToString() + " bar";
            }

            Queue<double>[] graphDataQueue = new Queue<double>[] { Graph.CorrentData, Graph.RotacaoData, Graph.PressaoData };
            string[] datasetList = new string[] { Traducao.Termos.Corrente() + " (A)", Traducao.Termos.Rotacao() + " (X1000)", Traducao.Termos.Pressão() + " (bar)" };
            Graph.chartUpdate(CHART_Desp, graphDataQueue, datasetList);

        }

        public void UpdateDosagem(float pressao = 99999, float rotacao = 99999, float corrente = 99999, 
            float pressaoPre = 99999, float pressaoPos = 99999, float injetor = 99999, float valvAr = 99999)
        {
            if (pressao != 99999)
            {
                LBL_PressDosAlta.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString() + " bar";
                GGE_PressDosAlta.Value = pressao;

                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                Graph.PressaoLastRead = Graph.PressaoLastRead > 5 ? 5 : Graph.PressaoLastRead;

                if (pressao > 3 && !ClockDosagem.Ticking && WasBiggerThan3 && pressao < 15)
                    ClockDosagem.StartCounting();
            }

            if (rotacao != 99999)
            {
                LBL_RotDosAlta.Text = Traducao.Termos.Rotacao() + ": " + rotacao.ToString();
                Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
                Graph.RotacaoLastRead = rotacao;
                Graph.RotacaoLastRead = Graph.RotacaoLastRead > 5 ? 5 : Graph.RotacaoLastRead;
            }

            if (corrente != 99999)
            {
                LBL_CorrDosAlta.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString();
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;
            }

            if (pressaoPre != 99999)
                LBL_PressArPreDosAlta.Text = Traducao.Termos.PressaoArPre() + ": " + pressaoPre.ToString() + " bar";

            if (pressaoPos != 99999)
                LBL_PressArPosDosAlta.Text = Traducao.Termos.PressaoArPos() + ": " + pressaoPos.ToString() + " bar";

            if (injetor != 99999)
            {
                LBL_InjDosAlta.Text = Traducao.Termos.Injetor() + " (%): " + injetor.ToString();
                WasBiggerThan3 = true;
            }
            if (valvAr != 99999)
                LBL_ValvArDosAlta.Text = Traducao.Termos.ValvulaAr() + " (%): " + valvAr.ToString();

            Queue<double>[] graphDataQueue = new Queue<double>[] { Graph.CorrentData, Graph.RotacaoData, Graph.PressaoData };
            string[] datasetList = new string[] { Traducao.Termos.Corrente() + " (A)", Traducao.Termos.Rotacao() + " (X1000)", Traducao.Termos.Pressão() + " (bar)" };
            Graph.chartUpdate(CHART_DosAlta, graphDataQueue, datasetList);
        }

        public void UpdateDrenagem(float pressao = 99999, float rotacao = 99999, float corrente = 99999, 
            float pressaoPre = 99999, float pressaoPos = 99999, float valvPurga = 99999, float valvAr = 99999)
        {
            if (pressao != 99999)
            {
                LBL_PressDren.Text = Traducao.Termos.Pressão() + ": " + pressao.ToString() + " bar";
                GGE_PressDren.Value = pressao;

                Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
                Graph.PressaoLastRead = pressao;
                Graph.PressaoLastRead = Graph.PressaoLastRead > 5 ? 5 : Graph.PressaoLastRead;
            }

            if (corrente != 99999)
            {
                LBL_CorrDren.Text = Traducao.Termos.Corrente() + " (A): " + corrente.ToString();
                Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
                Graph.CorrenteLastRead = corrente;
                Graph.CorrenteLastRead = Graph.CorrenteLastRead > 5 ? 5 : Graph.CorrenteLastRead;

            }

            if (pressaoPre != 99999)
                LBL_PressArPreDren.Text = Traducao.Termos.PressaoArPre() + ": " + pressaoPre.ToString() + " bar";

            if (pressaoPos != 99999)
                LBL_PressArPosDren.Text = Traducao.Termos.PressaoArPos() + ": " + pressaoPos.ToString() + " bar";

            if (valvPurga != 99999)
                LBL_ValvPurgaDren.Text = Traducao.Termos.VAlvulaPurga() + " (%): " + valvPurga.ToString();

            if (valvAr != 99999)
                LBL_ValvArDren.Text = Traducao.Termos.ValvulaAr() + " (%): " + valvAr.ToString();

            Queue<double>[] graphDataQueue = new Queue<double>[] { Graph.CorrentData, Graph.PressaoData};
            string[] datasetList = new string[] { Traducao.Termos.Corrente() + " (A)", Traducao.Termos.Pressão() + " (bar)"};
            Graph.chartUpdate(CHART_Dren, graphDataQueue, datasetList);
        }

        private void ResetScreen()
        {
            WasBiggerThan3 = false;

            LBL_IDECU.Text = Traducao.Termos.ID() + ": ";
            LBL_Fabricante.Text = Traducao.Termos.Fabricante() + ": ";
            LBL_VIN1.Text = Traducao.Termos.VIM1() + ": ";
            LBL_VIN2.Text = Traducao.Termos.VIM2() + ": ";
            LBL_Sistema.Text = Traducao.Termos.Sistema() + ": ";
            LBL_IDUNID.Text = Traducao.Termos.IDUnidade() + ": ";
            LBL_ALIM.Text = Traducao.Termos.BombaNumero() + ": ";
            LBL_Soft.Text = Traducao.Termos.Software() + ": ";
            LBL_Hard.Text = Traducao.Termos.Hardware() + ": ";
            LBL_VersSoftware.Text = Traducao.Termos.VersaoSoftware() + ": ";
            LBL_DataSoftware.Text = Traducao.Termos.DataGravacaoSoftware() + ": ";
           
            LBL_TensaoBateria.Text = Traducao.Termos.TensaoBateria() + " (V): ";
            LBL_NivelARLA.Text = Traducao.Termos.NivelARLA() + " (V): ";
            LBL_TempCata.Text = Traducao.Termos.TempCatalisador() + " (°C): ";
            LBL_TempTanque.Text = Traducao.Termos.TempTanqueARLA() + " (°C): ";
            LBL_TempTanqueV.Text = Traducao.Termos.TempTanqueARLA() + " (V): ";
            LBL_Temp_ARLA.Text = Traducao.Termos.TempARLA() + " (°C): ";

            // Circuito de Ar
            LBL_VersSoftware.Text = Traducao.Termos.VersaoSoftware() + ": ";
            LBL_CorrCircAr.Text = Traducao.Termos.Corrente() + " (A): ";

            LBL_PressArPreCircAr.Text = Traducao.Termos.PressaoArPre() + ": ";
            GGE_PressPreCircAr.Value = 0;
            label13.Text = "";
            LBL_PressArPreCircAr.ForeColor = System.Drawing.Color.Black;
            GGE_PressPreCircAr.BackColor = System.Drawing.Color.Green;
            LBL_OkNOkPre.BackColor = System.Drawing.Color.Green;
            LBL_OkNOkPre.ForeColor = System.Drawing.Color.Black;
            LBL_OkNOkPre.Text = "";

            LBL_PressArPosCircAr.Text = Traducao.Termos.PressaoArPos() + ": ";
            GGE_PressPosCircAr.Value = 0;
            LBL_PressArPosCircAr.ForeColor = System.Drawing.Color.Black;
            GGE_PressPosCircAr.BackColor = System.Drawing.Color.Green;
            LBL_OkNOkPos.BackColor = System.Drawing.Color.Green;
            LBL_OkNOkPos.ForeColor = System.Drawing.Color.Black;
            LBL_OkNOkPos.Text = "";

            LBL_ValvArCircAr.Text = Traducao.Termos.ValvAr() + " (%): ";
            testes.ValvCircArPorcetage = "";

            //Teste Escovas Sistema
            LBL_RotEscSis.Text = Traducao.Termos.Rotacao() + ": ";
            LBL_CorrEscSis.Text = Traducao.Termos.Corrente() + " (A): ";

            // Teste Escovas Bomba
            LBL_PressEscBom.Text = Traducao.Termos.Pressão() + ": ";
            GGE_PressEscBomb.Value = 0;
            LBL_RotEscBom.Text = Traducao.Termos.Rotacao() + ": ";
            LBL_CorrEscBom.Text = Traducao.Termos.Corrente() + " (A): ";

            // Teste Despressurização
            LBL_PressDesp.Text = Traducao.Termos.Pressão() + ": ";
            GGE_PressDesp.Value = 0;

            ClockDrenagem.Abort();
            LBL_RotDesp.Text = Traducao.Termos.Rotacao() + ": ";
            LBL_CorrDesp.Text = Traducao.Termos.Corrente() + " (A): ";
            LBL_DesPressInicial.Text = Traducao.Termos.PressaoInicial() + ": ";
            LBL_DesPressFinal.Text = Traducao.Termos.PressaoFinal() + ": ";
            LBL_DesPressMedia.Text = Traducao.Termos.PressaoDiferenca() + ": ";

            // Teste Dosagem
            LBL_PressDosAlta.Text = Traducao.Termos.Pressão() + ": ";
            GGE_PressDosAlta.Value = 0;

            ClockDosagem.Abort();
            LBL_RotDosAlta.Text = Traducao.Termos.Rotacao() + ": ";
            LBL_CorrDosAlta.Text = Traducao.Termos.Corrente() + " (A): ";
            LBL_PressArPreDosAlta.Text = Traducao.Termos.PressaoArPre() + ": ";
            LBL_PressArPosDosAlta.Text = Traducao.Termos.PressaoArPos() + ": ";
            LBL_InjDosAlta.Text = Traducao.Termos.Injetor() + " (%): ";
            LBL_ValvArDosAlta.Text = Traducao.Termos.ValvulaAr() + " (%): ";

            // Teste Drenagem
            LBL_PressDren.Text = Traducao.Termos.Pressão() + ": ";
            GGE_PressDren.Value = 0;
            LBL_CorrDren.Text = Traducao.Termos.Corrente() + " (A): ";
            LBL_PressArPreDren.Text = Traducao.Termos.PressaoArPre() + ": ";
            LBL_PressArPosDren.Text = Traducao.Termos.PressaoArPos() + ": ";
            LBL_ValvPurgaDren.Text = Traducao.Termos.VAlvulaPurga() + " (%): ";
            LBL_ValvArDren.Text = Traducao.Termos.ValvulaAr() + " (%): ";

            //Reset Charts
            Queue<double>[] emptyArray = new Queue<double>[] { };
            string[] emptyStringArray = new string[] { };

            Graph.chartUpdate(CHART_CircAr, emptyArray, emptyStringArray);

            Graph.chartUpdate(CHART_EscSist, emptyArray, emptyStringArray);

            Graph.chartUpdate(CHART_EscBomba, emptyArray, emptyStringArray);

            Graph.chartUpdate(CHART_Desp, emptyArray, emptyStringArray);

            Graph.chartUpdate(CHART_DosAlta, emptyArray, emptyStringArray);

            Graph.chartUpdate(CHART_Dren, emptyArray, emptyStringArray);

            BTN_LerFalhas.Text = Traducao.Termos.LerFalhas();
            testes.ResetValues();
        }

        public void Set_Relatorio()
        {
            BTN_Ger_Relatorio.Text = Traducao.Termos.ConfigRelatorio();
            BTN_Ger_Relatorio.Enabled = false;
            using (FormCadastroCliente formCadastro = new FormCadastroCliente())
            {
                formCadastro.Sistema_Sugerido = "Denox 1.1 Ixrano";
                if (formCadastro.ShowDialog() == DialogResult.OK)
                {
                    querRelatorio = true;
                    MyRelatorio.Clean_Rel();

                    MyRelatorio.Nome_Cliente = formCadastro.Nome_Cliente;
                    MyRelatorio.Nome_Tecnico = formCadastro.Nome_Tecnico;
                    MyRelatorio.Bomba = formCadastro.Sistema_Testado;
                    MyRelatorio.FalhaAlegada = formCadastro.Falha_Alegada;
                    MyRelatorio.InicioTeste = formCadastro.Hora_Inicio;
                    MyRelatorio.Ordem = formCadastro.Ordem;
                    MyRelatorio.Placa = formCadastro.Placa;
                    MyRelatorio.Peca = formCadastro.Peca;
                    MyRelatorio.Serial = formCadastro.SerialPump;

                    MessageBox.Show(Traducao.Termos.AvisoRealizeTestesRelatorio());
                    BTN_Ger_Relatorio.Text = Traducao.Termos.FinalizarRelatorio();
                }
                else
                    BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();

            }

            BTN_Ger_Relatorio.Enabled = true;
        }

        private void BTN_Ger_Relatorio_Click(object sender, EventArgs e)
        {
            bool checagemEstatica = BTN_Ger_Relatorio.Text == Traducao.Termos.ConfigRelatorio() || BTN_Ger_Relatorio.Text == Traducao.Termos.GravarRelatorio();
            if (checagemEstatica)
                return;

            if (BTN_Ger_Relatorio.Text == Traducao.Termos.IniciarRelatorio())
                Set_Relatorio();
            else
                GerarRelatorio();
        }

        private void GerarRelatorio()
        {
            BTN_Ger_Relatorio.Enabled = false;
            querRelatorio = false;
            BTN_Ger_Relatorio.Text = Traducao.Termos.GravarRelatorio();
            MyRelatorio.GerarRelatorioDenox11IXRANO();
            BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();
            BTN_Ger_Relatorio.Enabled = true;
            MessageBox.Show(Traducao.Termos.RelatorioGeradoSucesso());
        }

        private void LBL_StaticFalhas_Click(object sender, EventArgs e)
        {

        }

        private void LBL_ALIM_Click(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void chart2_Click(object sender, EventArgs e)
        {

        }

        private void GGE_PressEscBomb_ValueInRangeChanged(object sender, ValueInRangeChangedEventArgs e)
        {

        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void rdBTN_CircAr8Bar_CheckedChanged(object sender, EventArgs e)
        {
            if (rdBTN_CircAr8Bar.Checked)
            {
            }
            else
            {
            }
        }

        private void LBL_OkNOkPre_Click(object sender, EventArgs e)
        {

        }

        private void BTN_LerFalhas_Click(object sender, EventArgs e)
        {
            if (!SerialComPort.IsOpen && BTN_TesteStartStop.Text != Traducao.Termos.Finalizar())
                return;

            LBL_Falha.Text = "";
            if (BTN_LerFalhas.Text == Traducao.Termos.LerFalhas())
            {
                InfoAtual = "Denox11IxranoFalhas";
                areInTest = true;
                DelegadoDeTeste += Teste_Falhas;
                BTN_LerFalhas.Text = Traducao.Termos.Finalizar();
                BTN_ApagarFalhas.Enabled = true;
                MsgTesteAtual = 'X';
                SerialComPort.Write(MsgTesteAtual.ToString());
                TesteIniciado();
            }
            else
            {
                BTN_LerFalhas.Text = Traducao.Termos.LerFalhas();
                InfoAtual = "Denox11IxranoFalhas";
                DelegadoDeTeste -= DelegadoDeTeste;
                areInTest = false;
                BTN_ApagarFalhas.Enabled = false;
                SerialComPort.Write("y");
            }
        }

        private FuncDelegateTeste DelegadoDeTeste;
        private System.Windows.Forms.Button BTN_TesteStartStop;
        private System.Windows.Forms.Label LBL_Falha;
        private System.Windows.Forms.Button BTN_ApagarFalhas;
        private System.Windows.Forms.Label LBL_Hard;
        private System.Windows.Forms.Label LBL_Soft;
        private System.Windows.Forms.Label LBL_ALIM;
        private System.Windows.Forms.Label LBL_IDUNID;
        private System.Windows.Forms.Label LBL_Sistema;
        private System.Windows.Forms.Label LBL_VIN2;
        private System.Windows.Forms.Label LBL_VIN1;
        private System.Windows.Forms.Label LBL_Fabricante;
        private System.Windows.Forms.Label LBL_IDECU;
        private System.Windows.Forms.Label LBL_Temp_ARLA;
        private System.Windows.Forms.Label LBL_TempTanqueV;
        private System.Windows.Forms.Label LBL_TempTanque;
        private System.Windows.Forms.Label LBL_TempCata;
        private System.Windows.Forms.Label LBL_NivelARLA;
        private System.Windows.Forms.Label LBL_TensaoBateria;
        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_CircAr;
        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_EscSist;
        private System.Windows.Forms.Label LBL_CorrEscSis;
        private System.Windows.Forms.Label LBL_RotEscSis;
        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_EscBomba;
        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_Desp;
        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_DosAlta;
        private System.Windows.Forms.DataVisualization.Charting.Chart CHART_Dren;
        private System.Windows.Forms.Label LBL_CorrEscBom;
        private System.Windows.Forms.Label LBL_RotEscBom;
        private System.Windows.Forms.Label LBL_PressEscBom;
        private System.Windows.Forms.Label LBL_CorrDesp;
        private System.Windows.Forms.Label LBL_RotDesp;
        private System.Windows.Forms.Label LBL_PressDesp;
        private System.Windows.Forms.Label LBL_ValvArDosAlta;
        private System.Windows.Forms.Label LBL_InjDosAlta;
        private System.Windows.Forms.Label LBL_PressArPosDosAlta;
        private System.Windows.Forms.Label LBL_PressArPreDosAlta;
        private System.Windows.Forms.Label LBL_CorrDosAlta;
        private System.Windows.Forms.Label LBL_RotDosAlta;
        private System.Windows.Forms.Label LBL_PressDosAlta;
        private System.Windows.Forms.Label LBL_ValvArDren;
        private System.Windows.Forms.Label LBL_ValvPurgaDren;
        private System.Windows.Forms.Label LBL_PressArPosDren;
        private System.Windows.Forms.Label LBL_PressArPreDren;
        private System.Windows.Forms.Label LBL_CorrDren;
        private System.Windows.Forms.Label LBL_PressDren;
        private System.Windows.Forms.Label LBL_CorrCircAr;
        private System.Windows.Forms.Label LBL_PressArPosCircAr;
        private System.Windows.Forms.Label LBL_ValvArCircAr;
        private System.Windows.Forms.Label LBL_PressArPreCircAr;
        private System.Windows.Forms.Label LBL_DataSoftware;
        private System.Windows.Forms.AGauge GGE_PressDesp;
        private System.Windows.Forms.AGauge GGE_PressDosAlta;
        private System.Windows.Forms.AGauge GGE_PressDren;
        private System.Windows.Forms.AGauge GGE_PressEscBomb;
        private System.Windows.Forms.AGauge GGE_PressPosCircAr;
        private System.Windows.Forms.AGauge GGE_PressPreCircAr;
        private System.Windows.Forms.Label LBL_VersSoftware;
        private System.Windows.Forms.Button BTN_Ger_Relatorio;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label LBL_DesPressMedia;
        private System.Windows.Forms.Label LBL_DesPressFinal;
        private System.Windows.Forms.Label LBL_DesPressInicial;
        private System.Windows.Forms.RadioButton rdBTN_CircAr8Bar;
        private System.Windows.Forms.Label LBL_OkNOkPre;
        private System.Windows.Forms.Label LBL_OkNOkPos;
        private System.Windows.Forms.Button BTN_LerFalhas;
        private System.IO.Ports.SerialPort SerialComPort;
        private char MsgTesteAtual;
        private string InfoAtual;
        private bool areInTest;

        private Queue<double> CorrentData = new Queue<double>();
        private double CorrenteLastRead;

        private Queue<double> RotacaoData = new Queue<double>();
        private double RotacaoLastRead;

        private Queue<double> PressaoData = new Queue<double>();
        private double PressaoLastRead;
        private bool querRelatorio;
        private GeradorDeRelatorio MyRelatorio;
        private GraphControl Graph;
        private TestesDenox11IXRANO testes;
        private TestTimer ClockDosagem;
        private TestTimer ClockDrenagem;
        private bool WasBiggerThan3 = false;
        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FormBombaDenox1Ixrano_Load(object sender, EventArgs e)
        {
        }
    }
}
