/*
 * Modal three-way choice: the caller sets the title, the button texts, their enabled state and
 * optionally the font size, shows the form, and on DialogResult.OK reads Escolha. Each option
 * button goes through Escolher, which stores the button's string before closing. Cancelar closes
 * with DialogResult.Cancel and stores nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PumpConection
{
    /// <summary>
    /// Escolha entre três opções. Cada botão devolve Escolha = "Escolha1", "Escolha2" ou
    /// "Escolha3" com DialogResult.OK. SetBtnOpN(texto, habilitado) define o texto do botão e se
    /// ele pode ser clicado (o único chamador, FormBombaIxranoSuper.Testes.cs, passa sempre true).
    /// </summary>
    public class Form3Escolhas : Form
    {
        private Label LBL_Titulo;
        private Button BTN_Op1;
        private Button BTN_Op2;
        private Button BTN_Op3;
        private Button BTN_Cancelar;
        private IContainer components = null;

        /// <summary>
        /// Cancel never touches this, so it stays empty unless an earlier Escolher call on this
        /// same instance set it.
        /// </summary>
        private string escolha = "";

        public Form3Escolhas()
        {
            InitializeComponent();
        }

        /// <summary>"Escolha1".."Escolha3", ou vazio se nada foi escolhido.</summary>
        public string Escolha => escolha;

        /// <summary>Tamanho da fonte (em pontos) do título e dos três botões.</summary>
        public void SetFontToSize(int tamanho)
        {
            // The title is rebuilt bold and the buttons regular. The int size becomes a float in
            // points, so 16 gives 16-point text on all four controls.
            LBL_Titulo.Font = new Font(LBL_Titulo.Font.FontFamily, tamanho, FontStyle.Bold);
            BTN_Op1.Font = new Font(BTN_Op1.Font.FontFamily, tamanho);
            BTN_Op2.Font = new Font(BTN_Op2.Font.FontFamily, tamanho);
            BTN_Op3.Font = new Font(BTN_Op3.Font.FontFamily, tamanho);
        }

        public void SetTitle(string titulo)
        {
            LBL_Titulo.Text = titulo;
        }

        public void SetBtnOp1(string texto, bool habilitado)
        {
            BTN_Op1.Text = texto;
            BTN_Op1.Enabled = habilitado;
        }

        public void SetBtnOp2(string texto, bool habilitado)
        {
            BTN_Op2.Text = texto;
            BTN_Op2.Enabled = habilitado;
        }

        public void SetBtnOp3(string texto, bool habilitado)
        {
            BTN_Op3.Text = texto;
            BTN_Op3.Enabled = habilitado;
        }

        /// <summary>
        /// Shared by the three option handlers so the stored string and the OK result are always
        /// set together before Close.
        /// </summary>
        private void Escolher(string valor)
        {
            escolha = valor;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BTN_Op1_Click(object sender, EventArgs e)
        {
            Escolher("Escolha1");
        }

        private void BTN_Op2_Click(object sender, EventArgs e)
        {
            Escolher("Escolha2");
        }

        private void BTN_Op3_Click(object sender, EventArgs e)
        {
            Escolher("Escolha3");
        }

        private void BTN_Cancelar_Click(object sender, EventArgs e)
        {
            // Escape lands here too, because CancelButton is BTN_Cancelar. With no AcceptButton
            // set, Enter clicks whichever button has focus.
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
            BTN_Op1 = new Button();
            BTN_Op2 = new Button();
            BTN_Op3 = new Button();
            BTN_Cancelar = new Button();
            SuspendLayout();
            // 
            // LBL_Titulo
            // 
            LBL_Titulo.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LBL_Titulo.Location = new Point(12, 9);
            LBL_Titulo.Name = "LBL_Titulo";
            LBL_Titulo.Size = new Size(496, 40);
            LBL_Titulo.TabIndex = 0;
            LBL_Titulo.Tag = "Translate";
            LBL_Titulo.Text = "Escolha uma opção";
            LBL_Titulo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // BTN_Op1
            // 
            BTN_Op1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BTN_Op1.Location = new Point(12, 58);
            BTN_Op1.Name = "BTN_Op1";
            BTN_Op1.Size = new Size(496, 60);
            BTN_Op1.TabIndex = 1;
            BTN_Op1.Tag = "Translate";
            BTN_Op1.Text = "Opção 1";
            BTN_Op1.UseVisualStyleBackColor = true;
            BTN_Op1.Click += BTN_Op1_Click;
            // 
            // BTN_Op2
            // 
            BTN_Op2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BTN_Op2.Location = new Point(12, 126);
            BTN_Op2.Name = "BTN_Op2";
            BTN_Op2.Size = new Size(496, 60);
            BTN_Op2.TabIndex = 2;
            BTN_Op2.Tag = "Translate";
            BTN_Op2.Text = "Opção 2";
            BTN_Op2.UseVisualStyleBackColor = true;
            BTN_Op2.Click += BTN_Op2_Click;
            // 
            // BTN_Op3
            // 
            BTN_Op3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BTN_Op3.Location = new Point(12, 194);
            BTN_Op3.Name = "BTN_Op3";
            BTN_Op3.Size = new Size(496, 60);
            BTN_Op3.TabIndex = 3;
            BTN_Op3.Tag = "Translate";
            BTN_Op3.Text = "Opção 3";
            BTN_Op3.UseVisualStyleBackColor = true;
            BTN_Op3.Click += BTN_Op3_Click;
            // 
            // BTN_Cancelar
            // 
            BTN_Cancelar.Location = new Point(408, 266);
            BTN_Cancelar.Name = "BTN_Cancelar";
            BTN_Cancelar.Size = new Size(100, 28);
            BTN_Cancelar.TabIndex = 4;
            BTN_Cancelar.Tag = "Translate";
            BTN_Cancelar.Text = "Cancelar";
            BTN_Cancelar.UseVisualStyleBackColor = true;
            BTN_Cancelar.Click += BTN_Cancelar_Click;
            // 
            // Form3Escolhas
            // 
            CancelButton = BTN_Cancelar;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(520, 306);
            Controls.Add(LBL_Titulo);
            Controls.Add(BTN_Op1);
            Controls.Add(BTN_Op2);
            Controls.Add(BTN_Op3);
            Controls.Add(BTN_Cancelar);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Form3Escolhas";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Escolha";
            ResumeLayout(false);
        }
    }
}
