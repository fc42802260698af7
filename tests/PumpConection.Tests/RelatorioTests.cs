/*
 * Reads generated PDF reports back as text to check their contents. RelatorioGerado prepares
 * language, folders and fonts, runs an action that writes a report, and returns the newest file
 * written since the action began. TextoDoPdf extracts that file's text with pdftotext. The test
 * fills a GeradorDeRelatorio, records two results, and checks the file name and the result lines.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using PdfSharp.Fonts;
using Xunit;

namespace PumpConection.Tests
{
    public class RelatorioTests
    {
        /// <summary>
        /// The report's text, read with pdftotext (poppler-utils).
        /// </summary>
        public static string TextoDoPdf(string caminho)
        {
            // -layout keeps each label and its result on one line, which the test's line search
            // relies on. "-" sends the text to standard output.
            var processo = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + caminho + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            // Reading all output before WaitForExit keeps the child from blocking on a full pipe.
            string texto = processo.StandardOutput.ReadToEnd();
            processo.WaitForExit();
            return texto;
        }

        /// <summary>
        /// The newest report, as the forms write it, after acao has run.
        /// </summary>
        public static string RelatorioGerado(System.Action acao)
        {
            Properties.Settings.Default["Language"] = "PTBR";
            SetDirectoryFiles.StartDirectorys();
            // Sets the fallback resolver only once, so repeated calls keep the first one.
            if (GlobalFontSettings.FallbackFontResolver == null)
                GlobalFontSettings.FallbackFontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
            // Starting one second early keeps a file written in the same second as the start
            // inside the filter.
            System.DateTime inicio = System.DateTime.Now.AddSeconds(-1);
            acao();
            // Two reports of one order in the same second share a name, so the newest file is it.
            return Directory.GetFiles("C:/Hybrid/Relatorios").Where(f => File.GetLastWriteTime(f) >= inicio)
                .OrderBy(File.GetLastWriteTime).Last();
        }

        [Fact]
        public void Relatorio_Denox22_mostra_os_dados_do_cliente_e_os_resultados()
        {
            GeradorDeRelatorio relatorio = new GeradorDeRelatorio();
            relatorio.Clean_Rel();
            relatorio.Nome_Cliente = "Transportes Andrade";
            relatorio.Nome_Tecnico = "Carlos";
            relatorio.Ordem = "OS4711";
            relatorio.Serial = "SN-0099";
            relatorio.TesteDesemp = true;
            // 9.4 is expected to pass and the 8.9/120 dosing to fail, per the asserts below.
            relatorio.DesempenhoDenox22(9.4f);
            relatorio.TesteDosagem = true;
            relatorio.DosagemDenox22(8.9f, 120f);

            string caminho = RelatorioGerado(relatorio.GerarRelatorioDenox22);

            // The file name begins with the order number followed by '&'.
            Assert.StartsWith("RelatorioPumpConection_OS4711&", Path.GetFileName(caminho));
            string texto = TextoDoPdf(caminho);
            Assert.Contains("Transportes Andrade", texto);
            Assert.Contains("SN-0099", texto);
            // Takes the first line holding the translated label. With -layout, that line also
            // holds its Aprovado or Reprovado result.
            string linhaDesempenho = texto.Split('\n').First(l => l.Contains(Traducao.Termos.Desempenho()));
            string linhaDosagem = texto.Split('\n').First(l => l.Contains(Traducao.Termos.Dosagem()));
            Assert.Contains("Aprovado", linhaDesempenho);
            Assert.Contains("Reprovado", linhaDosagem);
        }
    }
}
