/*
 * A fixed-size modal dialog that reports how a test ended. The caller builds it, calls one of
 * SetErro, TesteFim or AprovadoReprovado to style its single label, then shows it. The OK button,
 * which Enter also presses through AcceptButton, closes it with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PumpConection
{
    /// <summary>
    /// Janela de fim de teste. O chamador escolhe o que ela mostra antes de ShowDialog():
    /// SetErro (o texto do erro), TesteFim ("Teste finalizado") ou AprovadoReprovado
    /// ("APROVADO" em verde ou "REPROVADO" em vermelho). O botão OK fecha.
    /// </summary>
    public class TesteAprovadoReprovado : Form
    {
        private Label LBL_Resultado;
        private Button BTN_OK;
        private IContainer components = null;

        /// <summary>
        /// These fonts are static and shared by every instance. InitializeComponent already reads
        /// FonteResultado, which works because static initializers run before any constructor.
        /// </summary>
        private static readonly Font FonteResultado = new Font("Microsoft Sans Serif", 24F, FontStyle.Bold, GraphicsUnit.Point, 0);
        private static readonly Font FonteErro = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);

        public TesteAprovadoReprovado()
        {
            InitializeComponent();
        }

        /// <summary>Mostra o texto do erro que interrompeu o teste.</summary>
        public void SetErro(string erro)
        {
            // Each of the three setters assigns the font, both colours and the text, so the last
            // one called fully decides the look, even if another setter ran earlier on the same
            // instance.
            Text = "Erro no teste";
            LBL_Resultado.Font = FonteErro;
            LBL_Resultado.BackColor = SystemColors.Control;
            LBL_Resultado.ForeColor = Color.DarkRed;
            LBL_Resultado.Text = erro;
        }

        /// <summary>Mostra apenas que o teste terminou (testes sem critério de aprovação).</summary>
        public void TesteFim()
        {
            Text = "Resultado do Teste";
            LBL_Resultado.Font = FonteResultado;
            LBL_Resultado.BackColor = SystemColors.Control;
            LBL_Resultado.ForeColor = SystemColors.ControlText;
            LBL_Resultado.Text = "Teste finalizado";
        }

        /// <summary>Mostra "APROVADO" em verde (true) ou "REPROVADO" em vermelho (false).</summary>
        public void AprovadoReprovado(bool aprovado)
        {
            Text = "Resultado do Teste";
            LBL_Resultado.Font = FonteResultado;
            LBL_Resultado.ForeColor = Color.White;
            LBL_Resultado.BackColor = aprovado ? Color.Green : Color.Red;
            LBL_Resultado.Text = aprovado ? "APROVADO" : "REPROVADO";
        }

        private void BTN_OK_Click(object sender, EventArgs e)
        {
            // This is the value ShowDialog returns to the caller.
            DialogResult = DialogResult.OK;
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
            LBL_Resultado = new Label();
            BTN_OK = new Button();
            SuspendLayout();
            // 
            // LBL_Resultado
            // 
            LBL_Resultado.Font = FonteResultado;
            LBL_Resultado.Location = new Point(12, 12);
            LBL_Resultado.Name = "LBL_Resultado";
            LBL_Resultado.Size = new Size(396, 110);
            LBL_Resultado.TabIndex = 0;
            LBL_Resultado.Tag = "Translate";
            LBL_Resultado.Text = "Teste finalizado";
            LBL_Resultado.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // BTN_OK
            // 
            BTN_OK.Location = new Point(160, 134);
            BTN_OK.Name = "BTN_OK";
            BTN_OK.Size = new Size(100, 32);
            BTN_OK.TabIndex = 1;
            BTN_OK.Tag = "Translate";
            BTN_OK.Text = "OK";
            BTN_OK.UseVisualStyleBackColor = true;
            BTN_OK.Click += BTN_OK_Click;
            // 
            // TesteAprovadoReprovado
            // 
            AcceptButton = BTN_OK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(420, 178);
            Controls.Add(LBL_Resultado);
            Controls.Add(BTN_OK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TesteAprovadoReprovado";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Resultado do Teste";
            ResumeLayout(false);
        }
    }
}
