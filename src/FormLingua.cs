/*
 * A modal language picker whose five buttons each pass one code to Escolher. Escolher writes the
 * code to the Language setting, persists it, and ends the dialog with OK. There is no Cancel
 * button and no CancelButton, so Esc does nothing and a choice returns the only OK result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PumpConection
{
    /// <summary>
    /// Escolha do idioma, aberta por FormConeAutom enquanto a configuração "Language" vale "NULL".
    /// Cada botão grava o código (PTBR, EN, ES, IT, FR) na configuração, salva e fecha; o
    /// chamador então reinicia o programa.
    /// </summary>
    public class FormLingua : Form
    {
        private Label LBL_Titulo;
        private Button BTN_PTBR;
        private Button BTN_EN;
        private Button BTN_ES;
        private Button BTN_IT;
        private Button BTN_FR;
        private IContainer components = null;

        public FormLingua()
        {
            InitializeComponent();
            // Sem botão de fechar: o idioma precisa ser escolhido. Fica fora de
            // InitializeComponent, como em FormConeAutom, porque no Mono ControlBox = false ali
            // encolhe a área cliente depois de ClientSize ter sido definido.
            ControlBox = false;
        }

        /// <summary>
        /// Save runs before DialogResult, so the code is persisted by the time ShowDialog returns.
        /// If Save throws, the two closing lines never run and the dialog stays open.
        /// </summary>
        private void Escolher(string codigo)
        {
            // The settings indexer looks the name up at run time, so a misspelled setting name
            // throws here instead of failing to compile.
            Properties.Settings.Default["Language"] = codigo;
            Properties.Settings.Default.Save();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BTN_PTBR_Click(object sender, EventArgs e)
        {
            Escolher("PTBR");
        }

        private void BTN_EN_Click(object sender, EventArgs e)
        {
            Escolher("EN");
        }

        private void BTN_ES_Click(object sender, EventArgs e)
        {
            Escolher("ES");
        }

        private void BTN_IT_Click(object sender, EventArgs e)
        {
            Escolher("IT");
        }

        private void BTN_FR_Click(object sender, EventArgs e)
        {
            Escolher("FR");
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
            BTN_PTBR = new Button();
            BTN_EN = new Button();
            BTN_ES = new Button();
            BTN_IT = new Button();
            BTN_FR = new Button();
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
            LBL_Titulo.Text = "Escolha o idioma";
            LBL_Titulo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // BTN_PTBR
            // 
            BTN_PTBR.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BTN_PTBR.Location = new Point(12, 48);
            BTN_PTBR.Name = "BTN_PTBR";
            BTN_PTBR.Size = new Size(296, 45);
            BTN_PTBR.TabIndex = 1;
            BTN_PTBR.Text = "Português";
            BTN_PTBR.UseVisualStyleBackColor = true;
            BTN_PTBR.Click += BTN_PTBR_Click;
            // 
            // BTN_EN
            // 
            BTN_EN.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BTN_EN.Location = new Point(12, 99);
            BTN_EN.Name = "BTN_EN";
            BTN_EN.Size = new Size(296, 45);
            BTN_EN.TabIndex = 2;
            BTN_EN.Text = "English";
            BTN_EN.UseVisualStyleBackColor = true;
            BTN_EN.Click += BTN_EN_Click;
            // 
            // BTN_ES
            // 
            BTN_ES.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BTN_ES.Location = new Point(12, 150);
            BTN_ES.Name = "BTN_ES";
            BTN_ES.Size = new Size(296, 45);
            BTN_ES.TabIndex = 3;
            BTN_ES.Text = "Español";
            BTN_ES.UseVisualStyleBackColor = true;
            BTN_ES.Click += BTN_ES_Click;
            // 
            // BTN_IT
            // 
            BTN_IT.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BTN_IT.Location = new Point(12, 201);
            BTN_IT.Name = "BTN_IT";
            BTN_IT.Size = new Size(296, 45);
            BTN_IT.TabIndex = 4;
            BTN_IT.Text = "Italiano";
            BTN_IT.UseVisualStyleBackColor = true;
            BTN_IT.Click += BTN_IT_Click;
            // 
            // BTN_FR
            // 
            BTN_FR.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BTN_FR.Location = new Point(12, 252);
            BTN_FR.Name = "BTN_FR";
            BTN_FR.Size = new Size(296, 45);
            BTN_FR.TabIndex = 5;
            BTN_FR.Text = "Français";
            BTN_FR.UseVisualStyleBackColor = true;
            BTN_FR.Click += BTN_FR_Click;
            // 
            // FormLingua
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(320, 309);
            Controls.Add(LBL_Titulo);
            Controls.Add(BTN_PTBR);
            Controls.Add(BTN_EN);
            Controls.Add(BTN_ES);
            Controls.Add(BTN_IT);
            Controls.Add(BTN_FR);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormLingua";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Idioma";
            ResumeLayout(false);
        }
    }
}
