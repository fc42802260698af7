/*
 * Modal prompt for one whole number: the caller sets the question with SetTextParm, shows the
 * form, then reads ValorRetornado after it closes. Each button stores the result and the dialog
 * result before closing. Enter maps to OK and Escape to Cancelar.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace PumpConection
{
    /// <summary>
    /// Entrada de um número inteiro (valor dosado, pulsos, carga...). SetTextParm troca o texto
    /// da pergunta. ValorRetornado é o número digitado quando OK é pressionado, e 0 quando o
    /// diálogo é cancelado ou o texto não é um número inteiro.
    /// </summary>
    public class DialogInsertData : Form
    {
        private Label LBL_Parametro;
        private TextBox TB_Valor;
        private Button BTN_OK;
        private Button BTN_Cancelar;
        private IContainer components = null;

        /// <summary>
        /// Each button overwrites this, so closing with the title-bar box leaves the last value,
        /// which is 0 on a fresh dialog.
        /// </summary>
        private int valorRetornado = 0;

        public DialogInsertData()
        {
            InitializeComponent();
        }

        public int ValorRetornado => valorRetornado;

        /// <summary>Texto da pergunta mostrado acima do campo.</summary>
        public void SetTextParm(string texto)
        {
            LBL_Parametro.Text = texto;
        }

        private void BTN_OK_Click(object sender, EventArgs e)
        {
            int valor;
            // NumberStyles.Integer allows only surrounding spaces and a leading sign. " 42 " gives
            // 42 and "-7" gives -7, while "4.5", "1,000" or a value beyond int range fail and
            // store 0.
            valorRetornado = int.TryParse(TB_Valor.Text.Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture, out valor) ? valor : 0;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BTN_Cancelar_Click(object sender, EventArgs e)
        {
            valorRetornado = 0;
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
        /// The label and buttons carry the Translate tag. AcceptButton and CancelButton tie Enter
        /// to BTN_OK and Escape to BTN_Cancelar.
        /// </summary>
        private void InitializeComponent()
        {
            LBL_Parametro = new Label();
            TB_Valor = new TextBox();
            BTN_OK = new Button();
            BTN_Cancelar = new Button();
            SuspendLayout();
            // 
            // LBL_Parametro
            // 
            LBL_Parametro.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LBL_Parametro.Location = new Point(12, 9);
            LBL_Parametro.Name = "LBL_Parametro";
            LBL_Parametro.Size = new Size(336, 48);
            LBL_Parametro.TabIndex = 0;
            LBL_Parametro.Tag = "Translate";
            LBL_Parametro.Text = "Insira o valor obtido:";
            LBL_Parametro.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // TB_Valor
            // 
            TB_Valor.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TB_Valor.Location = new Point(12, 62);
            TB_Valor.Name = "TB_Valor";
            TB_Valor.Size = new Size(336, 29);
            TB_Valor.TabIndex = 1;
            // 
            // BTN_OK
            // 
            BTN_OK.Location = new Point(142, 106);
            BTN_OK.Name = "BTN_OK";
            BTN_OK.Size = new Size(100, 32);
            BTN_OK.TabIndex = 2;
            BTN_OK.Tag = "Translate";
            BTN_OK.Text = "OK";
            BTN_OK.UseVisualStyleBackColor = true;
            BTN_OK.Click += BTN_OK_Click;
            // 
            // BTN_Cancelar
            // 
            BTN_Cancelar.Location = new Point(248, 106);
            BTN_Cancelar.Name = "BTN_Cancelar";
            BTN_Cancelar.Size = new Size(100, 32);
            BTN_Cancelar.TabIndex = 3;
            BTN_Cancelar.Tag = "Translate";
            BTN_Cancelar.Text = "Cancelar";
            BTN_Cancelar.UseVisualStyleBackColor = true;
            BTN_Cancelar.Click += BTN_Cancelar_Click;
            // 
            // DialogInsertData
            // 
            AcceptButton = BTN_OK;
            CancelButton = BTN_Cancelar;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(360, 150);
            Controls.Add(LBL_Parametro);
            Controls.Add(TB_Valor);
            Controls.Add(BTN_OK);
            Controls.Add(BTN_Cancelar);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DialogInsertData";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Inserir Valor";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
