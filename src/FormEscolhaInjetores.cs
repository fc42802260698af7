using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PumpConection
{
    /// <summary>
    /// Escolha do injetor (part number) para um teste. Depois de ShowDialog() == OK,
    /// TipoInjetor é o part number escolhido e SelectedTeste é o byte de comando do teste pedido
    /// no construtor para esse injetor (FormBradetoFase3.LeiturasEEventos.cs e
    /// FormBombaIxranoSuper.Eventos.cs mandam "EscorvaBomba" e gravam (byte)SelectedTeste em
    /// MsgTesteAtual).
    ///
    /// Os bytes seguem as tabelas de FormBradetoFase3.Testes.cs UpdateTesteAtual (entradas _s_central):
    /// 1407039, 1408939 e 1400639 usam os comandos "2CapSens" (família 0xA3..0xA6) e
    /// 1409439 e 1405539 os comandos "_BE3" (família 0xB1..0xB3), exceto a dosagem do 1408939
    /// (Dosagem2CapSens_BE3) e o injetor, que é _BE3 para todos. Valores:
    /// - EscorvaBomba: 0xB1 = 177 para 1409439/1405539 (FormVW380, injetor 1409439: o Shown
    ///   grava 0xB1 e a escorva envia 177) e 0xA3 = 163 para os outros (inferido: é o byte
    ///   inicial de MsgTesteAtual em FormBradetoFase3.cs, cujo TipoInjetor inicial "" cai na
    ///   tabela "else", a mesma do 1407039, e a série 0xA4/0xA6 é a dos 2CapSens).
    /// - Injetor: 165 (FormVW380.Testes.cs).
    /// - Desempenho: 164 e 178 (códigos de DesempenhoLorveNia2CCentral, GeradorDeRelatorioFeira.cs,
    ///   "164" com 1400639 e "178" com 1405539; 178 também em FormVW380.Testes.cs).
    /// - Dosagem: 166 e 179 (códigos de DosagemMF3, GeradorDeRelatorioFeira.cs, "166" com 1400639
    ///   e "179" com 1405539; 179 também em FormVW380.Testes.cs); 182 = 0xB6 para 1408939 (inferido:
    ///   é o código de DosagemMF3 que resta, o de Dosagem2CapSens_BE3).
    /// </summary>
    public class FormEscolhaInjetores : Form
    {
        private static readonly string[] Injetores = { "1407039", "1408939", "1409439", "1405539", "1400639" };

        private Label LBL_Titulo;
        private Button BTN_1407039;
        private Button BTN_1408939;
        private Button BTN_1409439;
        private Button BTN_1405539;
        private Button BTN_1400639;
        private Button BTN_Cancelar;
        private IContainer components = null;

        private readonly int[] bytesDoTeste;
        private int selectedTeste = 0;
        private string tipoInjetor = "";

        /// <param name="teste">"EscorvaBomba", "Injetor", "Desempenho" ou "Dosagem".</param>
        public FormEscolhaInjetores(string teste)
        {
            // Mesma ordem de Injetores: 1407039, 1408939, 1409439, 1405539, 1400639.
            switch (teste)
            {
                case "EscorvaBomba": bytesDoTeste = new[] { 0xA3, 0xA3, 0xB1, 0xB1, 0xA3 }; break;
                case "Injetor": bytesDoTeste = new[] { 0xA5, 0xA5, 0xA5, 0xA5, 0xA5 }; break;
                case "Desempenho": bytesDoTeste = new[] { 0xA4, 0xA4, 0xB2, 0xB2, 0xA4 }; break;
                case "Dosagem": bytesDoTeste = new[] { 0xA6, 0xB6, 0xB3, 0xB3, 0xA6 }; break;
                default: throw new ArgumentException("Teste sem tabela de injetores: " + teste, nameof(teste));
            }
            InitializeComponent();
        }

        /// <summary>Byte de comando do teste para o injetor escolhido (0 se nada foi escolhido).</summary>
        public int SelectedTeste => selectedTeste;

        /// <summary>Part number do injetor escolhido (vazio se nada foi escolhido).</summary>
        public string TipoInjetor => tipoInjetor;

        private void Escolher(int indice)
        {
            tipoInjetor = Injetores[indice];
            selectedTeste = bytesDoTeste[indice];
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BTN_1407039_Click(object sender, EventArgs e)
        {
            Escolher(0);
        }

        private void BTN_1408939_Click(object sender, EventArgs e)
        {
            Escolher(1);
        }

        private void BTN_1409439_Click(object sender, EventArgs e)
        {
            Escolher(2);
        }

        private void BTN_1405539_Click(object sender, EventArgs e)
        {
            Escolher(3);
        }

        private void BTN_1400639_Click(object sender, EventArgs e)
        {
            Escolher(4);
        }

        private void BTN_Cancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            LBL_Titulo = new Label();
            BTN_1407039 = new Button();
            BTN_1408939 = new Button();
            BTN_1409439 = new Button();
            BTN_1405539 = new Button();
            BTN_1400639 = new Button();
            BTN_Cancelar = new Button();
            SuspendLayout();
            // 
            // LBL_Titulo
            // 
            LBL_Titulo.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LBL_Titulo.Location = new Point(12, 9);
            LBL_Titulo.Name = "LBL_Titulo";
            LBL_Titulo.Size = new Size(296, 30);
            LBL_Titulo.TabIndex = 0;
            LBL_Titulo.Tag = "Translate";
            LBL_Titulo.Text = "Selecione o injetor";
            LBL_Titulo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // BTN_1407039
            // 
            BTN_1407039.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BTN_1407039.Location = new Point(12, 48);
            BTN_1407039.Name = "BTN_1407039";
            BTN_1407039.Size = new Size(296, 45);
            BTN_1407039.TabIndex = 1;
            BTN_1407039.Text = "1407039";
            BTN_1407039.UseVisualStyleBackColor = true;
            BTN_1407039.Click += BTN_1407039_Click;
            // 
            // BTN_1408939
            // 
            BTN_1408939.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BTN_1408939.Location = new Point(12, 99);
            BTN_1408939.Name = "BTN_1408939";
            BTN_1408939.Size = new Size(296, 45);
            BTN_1408939.TabIndex = 2;
            BTN_1408939.Text = "1408939";
            BTN_1408939.UseVisualStyleBackColor = true;
            BTN_1408939.Click += BTN_1408939_Click;
            // 
            // BTN_1409439
            // 
            BTN_1409439.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BTN_1409439.Location = new Point(12, 150);
            BTN_1409439.Name = "BTN_1409439";
            BTN_1409439.Size = new Size(296, 45);
            BTN_1409439.TabIndex = 3;
            BTN_1409439.Text = "1409439";
            BTN_1409439.UseVisualStyleBackColor = true;
            BTN_1409439.Click += BTN_1409439_Click;
            // 
            // BTN_1405539
            // 
            BTN_1405539.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BTN_1405539.Location = new Point(12, 201);
            BTN_1405539.Name = "BTN_1405539";
            BTN_1405539.Size = new Size(296, 45);
            BTN_1405539.TabIndex = 4;
            BTN_1405539.Text = "1405539";
            BTN_1405539.UseVisualStyleBackColor = true;
            BTN_1405539.Click += BTN_1405539_Click;
            // 
            // BTN_1400639
            // 
            BTN_1400639.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BTN_1400639.Location = new Point(12, 252);
            BTN_1400639.Name = "BTN_1400639";
            BTN_1400639.Size = new Size(296, 45);
            BTN_1400639.TabIndex = 5;
            BTN_1400639.Text = "1400639";
            BTN_1400639.UseVisualStyleBackColor = true;
            BTN_1400639.Click += BTN_1400639_Click;
            // 
            // BTN_Cancelar
            // 
            BTN_Cancelar.Location = new Point(208, 309);
            BTN_Cancelar.Name = "BTN_Cancelar";
            BTN_Cancelar.Size = new Size(100, 28);
            BTN_Cancelar.TabIndex = 6;
            BTN_Cancelar.Tag = "Translate";
            BTN_Cancelar.Text = "Cancelar";
            BTN_Cancelar.UseVisualStyleBackColor = true;
            BTN_Cancelar.Click += BTN_Cancelar_Click;
            // 
            // FormEscolhaInjetores
            // 
            CancelButton = BTN_Cancelar;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(320, 349);
            Controls.Add(LBL_Titulo);
            Controls.Add(BTN_1407039);
            Controls.Add(BTN_1408939);
            Controls.Add(BTN_1409439);
            Controls.Add(BTN_1405539);
            Controls.Add(BTN_1400639);
            Controls.Add(BTN_Cancelar);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormEscolhaInjetores";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Injetor";
            ResumeLayout(false);
        }
    }
}
