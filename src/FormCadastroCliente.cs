/*
 * A fixed-size modal dialog that collects customer and service details as free text. Each public
 * property reads its TextBox at the moment it is called, so values are read after ShowDialog
 * returns and before the form is disposed. OK records the time and closes with DialogResult.OK;
 * Cancel or Escape closes with Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PumpConection
{
    /// <summary>
    /// Cadastro do cliente e do serviço para o relatório. O chamador pode sugerir o sistema
    /// (Sistema_Sugerido) e, depois de ShowDialog() == OK, lê cada campo como texto.
    /// Hora_Inicio é a hora em que o cadastro foi confirmado (botão OK).
    /// </summary>
    public class FormCadastroCliente : Form
    {
        private Label LBL_Titulo;
        private Label LBL_NomeCliente;
        private TextBox TB_NomeCliente;
        private Label LBL_NomeTecnico;
        private TextBox TB_NomeTecnico;
        private Label LBL_Sistema;
        private TextBox TB_Sistema;
        private Label LBL_FalhaAlegada;
        private TextBox TB_FalhaAlegada;
        private Label LBL_Ordem;
        private TextBox TB_Ordem;
        private Label LBL_Placa;
        private TextBox TB_Placa;
        private Label LBL_Peca;
        private TextBox TB_Peca;
        private Label LBL_Serial;
        private TextBox TB_Serial;
        private Button BTN_OK;
        private Button BTN_Cancelar;
        private IContainer components = null;

        /// <summary>
        /// Empty until BTN_OK_Click runs, so a dialog that is cancelled or closed from the title
        /// bar leaves it empty.
        /// </summary>
        private string horaInicio = "";

        public FormCadastroCliente()
        {
            InitializeComponent();
        }

        /// <summary>Pré-preenche o campo do sistema testado.</summary>
        public string Sistema_Sugerido
        {
            get => TB_Sistema.Text;
            // A null suggestion clears the field instead of storing null.
            set => TB_Sistema.Text = value ?? "";
        }

        public string Nome_Cliente => TB_NomeCliente.Text;
        public string Nome_Tecnico => TB_NomeTecnico.Text;
        /// <summary>
        /// Reads the same box as Sistema_Sugerido, so it returns the suggestion unless the user
        /// edited it.
        /// </summary>
        public string Sistema_Testado => TB_Sistema.Text;
        public string Falha_Alegada => TB_FalhaAlegada.Text;
        /// <summary>Hora (HH:mm:ss) em que OK foi pressionado; vazio antes disso.</summary>
        public string Hora_Inicio => horaInicio;
        public string Ordem => TB_Ordem.Text;
        public string Placa => TB_Placa.Text;
        public string Peca => TB_Peca.Text;
        public string SerialPump => TB_Serial.Text;

        private void BTN_OK_Click(object sender, EventArgs e)
        {
            // Also reached by pressing Enter, since BTN_OK is the AcceptButton; the time is local
            // and on a 24-hour clock.
            horaInicio = DateTime.Now.ToString("HH:mm:ss");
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

        private void InitializeComponent()
        {
            LBL_Titulo = new Label();
            LBL_NomeCliente = new Label();
            TB_NomeCliente = new TextBox();
            LBL_NomeTecnico = new Label();
            TB_NomeTecnico = new TextBox();
            LBL_Sistema = new Label();
            TB_Sistema = new TextBox();
            LBL_FalhaAlegada = new Label();
            TB_FalhaAlegada = new TextBox();
            LBL_Ordem = new Label();
            TB_Ordem = new TextBox();
            LBL_Placa = new Label();
            TB_Placa = new TextBox();
            LBL_Peca = new Label();
            TB_Peca = new TextBox();
            LBL_Serial = new Label();
            TB_Serial = new TextBox();
            BTN_OK = new Button();
            BTN_Cancelar = new Button();
            SuspendLayout();
            // 
            // LBL_Titulo
            // 
            LBL_Titulo.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LBL_Titulo.Location = new Point(12, 9);
            LBL_Titulo.Name = "LBL_Titulo";
            LBL_Titulo.Size = new Size(456, 30);
            LBL_Titulo.TabIndex = 0;
            LBL_Titulo.Tag = "Translate";
            LBL_Titulo.Text = "Dados do cliente e do serviço";
            LBL_Titulo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // LBL_NomeCliente
            // 
            LBL_NomeCliente.Location = new Point(12, 52);
            LBL_NomeCliente.Name = "LBL_NomeCliente";
            LBL_NomeCliente.Size = new Size(150, 20);
            LBL_NomeCliente.TabIndex = 1;
            LBL_NomeCliente.Tag = "Translate";
            LBL_NomeCliente.Text = "Nome do cliente:";
            LBL_NomeCliente.TextAlign = ContentAlignment.MiddleRight;
            // 
            // TB_NomeCliente
            // 
            TB_NomeCliente.Location = new Point(168, 52);
            TB_NomeCliente.Name = "TB_NomeCliente";
            TB_NomeCliente.Size = new Size(300, 20);
            TB_NomeCliente.TabIndex = 2;
            // 
            // LBL_NomeTecnico
            // 
            LBL_NomeTecnico.Location = new Point(12, 82);
            LBL_NomeTecnico.Name = "LBL_NomeTecnico";
            LBL_NomeTecnico.Size = new Size(150, 20);
            LBL_NomeTecnico.TabIndex = 3;
            LBL_NomeTecnico.Tag = "Translate";
            LBL_NomeTecnico.Text = "Nome do técnico:";
            LBL_NomeTecnico.TextAlign = ContentAlignment.MiddleRight;
            // 
            // TB_NomeTecnico
            // 
            TB_NomeTecnico.Location = new Point(168, 82);
            TB_NomeTecnico.Name = "TB_NomeTecnico";
            TB_NomeTecnico.Size = new Size(300, 20);
            TB_NomeTecnico.TabIndex = 4;
            // 
            // LBL_Sistema
            // 
            LBL_Sistema.Location = new Point(12, 112);
            LBL_Sistema.Name = "LBL_Sistema";
            LBL_Sistema.Size = new Size(150, 20);
            LBL_Sistema.TabIndex = 5;
            LBL_Sistema.Tag = "Translate";
            LBL_Sistema.Text = "Sistema testado:";
            LBL_Sistema.TextAlign = ContentAlignment.MiddleRight;
            // 
            // TB_Sistema
            // 
            TB_Sistema.Location = new Point(168, 112);
            TB_Sistema.Name = "TB_Sistema";
            TB_Sistema.Size = new Size(300, 20);
            TB_Sistema.TabIndex = 6;
            // 
            // LBL_FalhaAlegada
            // 
            LBL_FalhaAlegada.Location = new Point(12, 142);
            LBL_FalhaAlegada.Name = "LBL_FalhaAlegada";
            LBL_FalhaAlegada.Size = new Size(150, 20);
            LBL_FalhaAlegada.TabIndex = 7;
            LBL_FalhaAlegada.Tag = "Translate";
            LBL_FalhaAlegada.Text = "Falha alegada:";
            LBL_FalhaAlegada.TextAlign = ContentAlignment.MiddleRight;
            // 
            // TB_FalhaAlegada
            // 
            TB_FalhaAlegada.Location = new Point(168, 142);
            TB_FalhaAlegada.Name = "TB_FalhaAlegada";
            TB_FalhaAlegada.Size = new Size(300, 20);
            TB_FalhaAlegada.TabIndex = 8;
            // 
            // LBL_Ordem
            // 
            LBL_Ordem.Location = new Point(12, 172);
            LBL_Ordem.Name = "LBL_Ordem";
            LBL_Ordem.Size = new Size(150, 20);
            LBL_Ordem.TabIndex = 9;
            LBL_Ordem.Tag = "Translate";
            LBL_Ordem.Text = "Ordem de serviço:";
            LBL_Ordem.TextAlign = ContentAlignment.MiddleRight;
            // 
            // TB_Ordem
            // 
            TB_Ordem.Location = new Point(168, 172);
            TB_Ordem.Name = "TB_Ordem";
            TB_Ordem.Size = new Size(300, 20);
            TB_Ordem.TabIndex = 10;
            // 
            // LBL_Placa
            // 
            LBL_Placa.Location = new Point(12, 202);
            LBL_Placa.Name = "LBL_Placa";
            LBL_Placa.Size = new Size(150, 20);
            LBL_Placa.TabIndex = 11;
            LBL_Placa.Tag = "Translate";
            LBL_Placa.Text = "Placa do veículo:";
            LBL_Placa.TextAlign = ContentAlignment.MiddleRight;
            // 
            // TB_Placa
            // 
            TB_Placa.Location = new Point(168, 202);
            TB_Placa.Name = "TB_Placa";
            TB_Placa.Size = new Size(300, 20);
            TB_Placa.TabIndex = 12;
            // 
            // LBL_Peca
            // 
            LBL_Peca.Location = new Point(12, 232);
            LBL_Peca.Name = "LBL_Peca";
            LBL_Peca.Size = new Size(150, 20);
            LBL_Peca.TabIndex = 13;
            LBL_Peca.Tag = "Translate";
            LBL_Peca.Text = "Número da peça:";
            LBL_Peca.TextAlign = ContentAlignment.MiddleRight;
            // 
            // TB_Peca
            // 
            TB_Peca.Location = new Point(168, 232);
            TB_Peca.Name = "TB_Peca";
            TB_Peca.Size = new Size(300, 20);
            TB_Peca.TabIndex = 14;
            // 
            // LBL_Serial
            // 
            LBL_Serial.Location = new Point(12, 262);
            LBL_Serial.Name = "LBL_Serial";
            LBL_Serial.Size = new Size(150, 20);
            LBL_Serial.TabIndex = 15;
            LBL_Serial.Tag = "Translate";
            LBL_Serial.Text = "Número de série:";
            LBL_Serial.TextAlign = ContentAlignment.MiddleRight;
            // 
            // TB_Serial
            // 
            TB_Serial.Location = new Point(168, 262);
            TB_Serial.Name = "TB_Serial";
            TB_Serial.Size = new Size(300, 20);
            TB_Serial.TabIndex = 16;
            // 
            // BTN_OK
            // 
            BTN_OK.Location = new Point(262, 304);
            BTN_OK.Name = "BTN_OK";
            BTN_OK.Size = new Size(100, 32);
            BTN_OK.TabIndex = 17;
            BTN_OK.Tag = "Translate";
            BTN_OK.Text = "OK";
            BTN_OK.UseVisualStyleBackColor = true;
            BTN_OK.Click += BTN_OK_Click;
            // 
            // BTN_Cancelar
            // 
            BTN_Cancelar.Location = new Point(368, 304);
            BTN_Cancelar.Name = "BTN_Cancelar";
            BTN_Cancelar.Size = new Size(100, 32);
            BTN_Cancelar.TabIndex = 18;
            BTN_Cancelar.Tag = "Translate";
            BTN_Cancelar.Text = "Cancelar";
            BTN_Cancelar.UseVisualStyleBackColor = true;
            BTN_Cancelar.Click += BTN_Cancelar_Click;
            // 
            // FormCadastroCliente
            // 
            AcceptButton = BTN_OK;
            CancelButton = BTN_Cancelar;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(480, 348);
            Controls.Add(LBL_Titulo);
            Controls.Add(LBL_NomeCliente);
            Controls.Add(TB_NomeCliente);
            Controls.Add(LBL_NomeTecnico);
            Controls.Add(TB_NomeTecnico);
            Controls.Add(LBL_Sistema);
            Controls.Add(TB_Sistema);
            Controls.Add(LBL_FalhaAlegada);
            Controls.Add(TB_FalhaAlegada);
            Controls.Add(LBL_Ordem);
            Controls.Add(TB_Ordem);
            Controls.Add(LBL_Placa);
            Controls.Add(TB_Placa);
            Controls.Add(LBL_Peca);
            Controls.Add(TB_Peca);
            Controls.Add(LBL_Serial);
            Controls.Add(TB_Serial);
            Controls.Add(BTN_OK);
            Controls.Add(BTN_Cancelar);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormCadastroCliente";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Cadastro do Relatório";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
