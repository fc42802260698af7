using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace PumpConection
{
    /// <summary>
    /// Instruções do teste atual. A chave é o InfoAtual do formulário da bomba (por exemplo
    /// "Denox22Injetor"): o texto vem do recurso string "&lt;chave&gt;&lt;LANG&gt;" e a figura do
    /// recurso Bitmap "&lt;chave&gt;", quando existe. LANG é a configuração "Language" (PTBR, EN,
    /// ES, IT, FR); "NULL" ou vazio vale PTBR, e quando não há texto no idioma escolhido usa-se o
    /// texto PTBR. Recurso ausente não é erro: Have_Instruction devolve false e nada é mostrado.
    /// </summary>
    public class FormTesteInfo : Form
    {
        private Label LBL_Titulo;
        private TextBox TB_Instrucao;
        private PictureBox PB_Instrucao;
        private Button BTN_Fechar;
        private IContainer components = null;

        /// <summary>
        /// Chave extra escolhida pelo chamador antes de Set_Instruction (FormBombaIxranoSuper
        /// passa "SCANIASUPERDOSAGVIDEO_0/1/2" conforme a dosagem). Quando existem, a figura
        /// "&lt;special_parameter&gt;" substitui a da chave e o texto "&lt;special_parameter&gt;&lt;LANG&gt;"
        /// é acrescentado ao texto da chave.
        /// </summary>
        public string special_parameter = "";

        public FormTesteInfo()
        {
            InitializeComponent();
        }

        /// <summary>true quando existe texto de instrução para a chave.</summary>
        public bool Have_Instruction(string key)
        {
            return TextoInstrucao(key) != null;
        }

        /// <summary>Carrega o texto e a figura da chave (e de special_parameter) na janela.</summary>
        public void Set_Instruction(string key)
        {
            string texto = TextoInstrucao(key) ?? "";
            Bitmap figura = Figura(key);

            if (!string.IsNullOrEmpty(special_parameter))
            {
                string textoExtra = TextoInstrucao(special_parameter);
                if (textoExtra != null)
                    texto = texto + "\n\n" + textoExtra;
                Bitmap figuraExtra = Figura(special_parameter);
                if (figuraExtra != null)
                    figura = figuraExtra;
            }

            TB_Instrucao.Text = texto.Replace("\r\n", "\n").Replace("\n", "\r\n");
            PB_Instrucao.Image = figura;
            PB_Instrucao.Visible = figura != null;
            // Sem figura, o texto ocupa a largura toda.
            TB_Instrucao.Width = figura != null ? PB_Instrucao.Left - TB_Instrucao.Left - 8 : PB_Instrucao.Right - TB_Instrucao.Left;
        }

        private static string Idioma()
        {
            string lang = (string)Properties.Settings.Default["Language"];
            if (string.IsNullOrEmpty(lang) || lang == "NULL")
                return "PTBR";
            return lang;
        }

        /// <summary>Texto "&lt;key&gt;&lt;LANG&gt;", senão "&lt;key&gt;PTBR", senão null.</summary>
        private static string TextoInstrucao(string key)
        {
            if (string.IsNullOrEmpty(key))
                return null;
            return Texto(key + Idioma()) ?? Texto(key + "PTBR");
        }

        private static string Texto(string nome)
        {
            try
            {
                return Properties.Resources.ResourceManager.GetString(nome, Properties.Resources.Culture);
            }
            catch (MissingManifestResourceException)
            {
                return null;
            }
            catch (InvalidOperationException)
            {
                // O recurso existe mas não é texto.
                return null;
            }
        }

        private static Bitmap Figura(string nome)
        {
            if (string.IsNullOrEmpty(nome))
                return null;
            try
            {
                return Properties.Resources.ResourceManager.GetObject(nome, Properties.Resources.Culture) as Bitmap;
            }
            catch (MissingManifestResourceException)
            {
                return null;
            }
        }

        private void BTN_Fechar_Click(object sender, EventArgs e)
        {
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
            LBL_Titulo = new Label();
            TB_Instrucao = new TextBox();
            PB_Instrucao = new PictureBox();
            BTN_Fechar = new Button();
            ((ISupportInitialize)PB_Instrucao).BeginInit();
            SuspendLayout();
            // 
            // LBL_Titulo
            // 
            LBL_Titulo.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LBL_Titulo.Location = new Point(12, 9);
            LBL_Titulo.Name = "LBL_Titulo";
            LBL_Titulo.Size = new Size(776, 30);
            LBL_Titulo.TabIndex = 0;
            LBL_Titulo.Tag = "Translate";
            LBL_Titulo.Text = "Instruções do teste";
            LBL_Titulo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // TB_Instrucao
            // 
            TB_Instrucao.BackColor = SystemColors.Window;
            TB_Instrucao.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TB_Instrucao.Location = new Point(12, 46);
            TB_Instrucao.Multiline = true;
            TB_Instrucao.Name = "TB_Instrucao";
            TB_Instrucao.ReadOnly = true;
            TB_Instrucao.ScrollBars = ScrollBars.Vertical;
            TB_Instrucao.Size = new Size(376, 400);
            TB_Instrucao.TabIndex = 1;
            TB_Instrucao.TabStop = false;
            // 
            // PB_Instrucao
            // 
            PB_Instrucao.BorderStyle = BorderStyle.FixedSingle;
            PB_Instrucao.Location = new Point(396, 46);
            PB_Instrucao.Name = "PB_Instrucao";
            PB_Instrucao.Size = new Size(392, 400);
            PB_Instrucao.SizeMode = PictureBoxSizeMode.Zoom;
            PB_Instrucao.TabIndex = 2;
            PB_Instrucao.TabStop = false;
            PB_Instrucao.Visible = false;
            // 
            // BTN_Fechar
            // 
            BTN_Fechar.Location = new Point(688, 456);
            BTN_Fechar.Name = "BTN_Fechar";
            BTN_Fechar.Size = new Size(100, 32);
            BTN_Fechar.TabIndex = 3;
            BTN_Fechar.Tag = "Translate";
            BTN_Fechar.Text = "Fechar";
            BTN_Fechar.UseVisualStyleBackColor = true;
            BTN_Fechar.Click += BTN_Fechar_Click;
            // 
            // FormTesteInfo
            // 
            AcceptButton = BTN_Fechar;
            CancelButton = BTN_Fechar;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 500);
            Controls.Add(LBL_Titulo);
            Controls.Add(TB_Instrucao);
            Controls.Add(PB_Instrucao);
            Controls.Add(BTN_Fechar);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormTesteInfo";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Instruções";
            ((ISupportInitialize)PB_Instrucao).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
