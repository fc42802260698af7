using System;
using System.Windows.Forms;
using PdfSharp.Fonts;
using PdfSharp.Snippets.Font;

namespace PumpConection
{
    static class Program
    {
        /// <summary>
        /// Creates the C:/Hybrid folders, looks for the bench, then opens the pump menu with the
        /// port that answered ("" when the operator went on without searching).
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            SetDirectoryFiles.StartDirectorys();
            // PDFsharp finds no font by itself outside Windows; the reports name Arial and Arial
            // Unicode MS, and MigraDoc needs Courier New for its error font.
            GlobalFontSettings.FallbackFontResolver = new FailsafeFontResolver();

            FormConeAutom conexao = new FormConeAutom();
            conexao.ShowDialog();

            Application.Run(new FormMenuBombas(conexao._SerialPortSelect));
        }
    }
}
