/*
 * A fixed-size modal chooser. Before ShowDialog, a caller can replace the title and both captions
 * through SetTitle, TextBTN1 and TextBTN2; after ShowDialog returns OK, it reads Teste. Each
 * option handler stores its word first, then sets DialogResult, then closes. Cancel, or Esc
 * through CancelButton, leaves teste untouched.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PumpConection
{
    /// <summary>
    /// Escolha entre duas opções. O botão 1 devolve Teste = "Motor" e o botão 2 devolve
    /// Teste = "Pressao", ambos com DialogResult.OK; os chamadores trocam os textos dos botões
    /// (TextBTN1/TextBTN2) quando a escolha é outra (por exemplo, o injetor).
    /// </summary>
    public class FormEscolhaCalibracao : Form
    {
        private Label LBL_Titulo;
        private Button BTN_Opcao1;
        private Button BTN_Opcao2;
        private Button BTN_Cancelar;
        private IContainer components = null;

        /// <summary>
        /// Only the two option handlers write this field. After a Cancel, it still holds the value
        /// from an earlier OK on the same instance, or stays empty if there was none.
        /// </summary>
        private string teste = "";

        public FormEscolhaCalibracao()
        {
            InitializeComponent();
        }

        /// <summary>"Motor" (botão 1), "Pressao" (botão 2), ou vazio se nada foi escolhido.</summary>
        public string Teste => teste;

        /// <summary>
        /// These setters change captions only, so calling them after the dialog is shown just
        /// repaints; the returned choice stays the same.
        /// </summary>
        public void SetTitle(string titulo)
        {
            LBL_Titulo.Text = titulo;
        }

        public void TextBTN1(string texto)
        {
            BTN_Opcao1.Text = texto;
        }

        public void TextBTN2(string texto)
        {
            BTN_Opcao2.Text = texto;
        }

        private void BTN_Opcao1_Click(object sender, EventArgs e)
        {
            teste = "Motor";
            // On a modal form, setting DialogResult already ends ShowDialog; the Close that
            // follows also closes the form when it was opened with Show.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BTN_Opcao2_Click(object sender, EventArgs e)
        {
            teste = "Pressao";
            DialogResult = DialogResult.OK;
            Close();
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

        /// <summary>
        /// Assigning CancelButton makes Esc click BTN_Cancelar, so Esc goes through the same
        /// handler and returns Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            LBL_Titulo = new Label();
            BTN_Opcao1 = new Button();
            BTN_Opcao2 = new Button();
            BTN_Cancelar = new Button();
            SuspendLayout();
            // 
            // LBL_Titulo
            // 
            LBL_Titulo.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LBL_Titulo.Location = new Point(12, 9);
            LBL_Titulo.Name = "LBL_Titulo";
            LBL_Titulo.Size = new Size(436, 30);
            LBL_Titulo.TabIndex = 0;
            LBL_Titulo.Tag = "Translate";
            LBL_Titulo.Text = "Escolha uma opção";
            LBL_Titulo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // BTN_Opcao1
            // 
            BTN_Opcao1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BTN_Opcao1.Location = new Point(12, 50);
            BTN_Opcao1.Name = "BTN_Opcao1";
            BTN_Opcao1.Size = new Size(213, 60);
            BTN_Opcao1.TabIndex = 1;
            BTN_Opcao1.Tag = "Translate";
            BTN_Opcao1.Text = "Calibração do Motor";
            BTN_Opcao1.UseVisualStyleBackColor = true;
            BTN_Opcao1.Click += BTN_Opcao1_Click;
            // 
            // BTN_Opcao2
            // 
            BTN_Opcao2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BTN_Opcao2.Location = new Point(235, 50);
            BTN_Opcao2.Name = "BTN_Opcao2";
            BTN_Opcao2.Size = new Size(213, 60);
            BTN_Opcao2.TabIndex = 2;
            BTN_Opcao2.Tag = "Translate";
            BTN_Opcao2.Text = "Calibração da Pressão";
            BTN_Opcao2.UseVisualStyleBackColor = true;
            BTN_Opcao2.Click += BTN_Opcao2_Click;
            // 
            // BTN_Cancelar
            // 
            BTN_Cancelar.Location = new Point(348, 122);
            BTN_Cancelar.Name = "BTN_Cancelar";
            BTN_Cancelar.Size = new Size(100, 28);
            BTN_Cancelar.TabIndex = 3;
            BTN_Cancelar.Tag = "Translate";
            BTN_Cancelar.Text = "Cancelar";
            BTN_Cancelar.UseVisualStyleBackColor = true;
            BTN_Cancelar.Click += BTN_Cancelar_Click;
            // 
            // FormEscolhaCalibracao
            // 
            CancelButton = BTN_Cancelar;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(460, 162);
            Controls.Add(LBL_Titulo);
            Controls.Add(BTN_Opcao1);
            Controls.Add(BTN_Opcao2);
            Controls.Add(BTN_Cancelar);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormEscolhaCalibracao";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Escolha";
            ResumeLayout(false);
        }
    }
}
