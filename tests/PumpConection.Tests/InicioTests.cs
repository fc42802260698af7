/*
 * Tests the program's start path. StartDirectorys builds the C:/Hybrid folders and report files.
 * FormLingua saves the chosen language. Traducao.TranslateForm maps texts by form name and
 * language. FormConeAutom searches for a bench behind a /dev symlink that points at a Bancada
 * port. FormMenuBombas opens a pump form already connected. All tests share
 * Properties.Settings.Default, so a test that changes the language must restore and save PTBR.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PumpConection.Tests
{
    /// <summary>
    /// The start path: folders, language, bench search.
    /// </summary>
    public class InicioTests
    {
        /// <summary>
        /// Runs once before the first test in the class, so the language setting holds a real value
        /// before any form reads it.
        /// </summary>
        static InicioTests()
        {
            // "NULL" would open FormLingua and restart the process.
            Properties.Settings.Default["Language"] = "PTBR";
        }

        [Fact]
        public void StartDirectorys_cria_as_pastas_e_poe_as_figuras_dos_relatorios()
        {
            SetDirectoryFiles.StartDirectorys();

            foreach (string pasta in new[] { "C:/Hybrid/Relatorios", "C:/Hybrid/RelatoriosPumpTester", "C:/Hybrid/Data", "C:/Hybrid/PumpTraducoes" })
                Assert.True(Directory.Exists(pasta), pasta);
            // Checks that StartDirectorys copies the report figure and the translation test file
            // into Data, not just creates the folders.
            Assert.True(File.Exists("C:/Hybrid/Data/logoBG20.png"));
            Assert.True(File.Exists("C:/Hybrid/Data/TesteTraducao(QueimeDepoisDeLer).txt"));
        }

        [Fact]
        public void FormLingua_guarda_o_idioma_escolhido()
        {
            try
            {
                using (FormLingua form = new FormLingua())
                {
                    // PerformClick does nothing on a button that cannot be selected, and a hidden
                    // form's buttons cannot, so the form is shown first.
                    form.Show();
                    ((Button)form.Controls.Find("BTN_ES", true)[0]).PerformClick();
                    Assert.Equal("ES", Properties.Settings.Default["Language"]);
                    // Reload discards the in-memory value and rereads the saved one, so the second
                    // assert proves the choice was saved, not merely set.
                    Properties.Settings.Default.Reload();
                    Assert.Equal("ES", Properties.Settings.Default["Language"]);
                }
            }
            finally
            {
                // Restoring and saving in finally keeps later tests on PTBR even when an assert
                // above fails.
                Properties.Settings.Default["Language"] = "PTBR";
                Properties.Settings.Default.Save();
            }
        }

        [Fact]
        public void TranslateForm_traduz_os_textos_marcados_e_deixa_o_portugues_sem_recurso()
        {
            using (FormConeAutom form = new FormConeAutom())
            {
                // Texts are looked up by the form's Name and the language code; here "es" gives
                // the Spanish button text.
                Traducao.TranslateForm(form.Controls, form.Name, "es");
                Assert.Equal("Buscar Pump", form.Controls["BTN_Procurar"].Text);

                using (FormConeAutom outro = new FormConeAutom())
                {
                    // A form name with no translations leaves the designer's Portuguese text
                    // unchanged, even for a valid language.
                    Traducao.TranslateForm(outro.Controls, "FormSemTraducao", "EN");
                    Assert.Equal("Procurar Pump", outro.Controls["BTN_Procurar"].Text);
                }
            }
        }

        [Fact]
        public void Procura_acha_a_bancada_que_responde_e_guarda_a_porta()
        {
            using (Bancada bancada = new Bancada())
            using (FormConeAutom form = new FormConeAutom())
            {
                // The search is expected to report this symlink name, so _SerialPortSelect is
                // compared against it.
                string porta = "/dev/ttyUSB97";
                // Removes a link left by an earlier failed run, because ln fails if the name
                // already exists.
                File.Delete(porta);
                Process.Start("ln", "-s " + bancada.Porta + " " + porta).WaitForExit();
                try
                {
                    form.Show();
                    var dialogos = Formularios.ResponderDialogos(() =>
                    {
                        ((Button)form.Controls["BTN_Procurar"]).PerformClick();
                        // Caps the wait at 1200 × 50 ms, about 60 s. The bench reply is resent
                        // each round until the form closes with OK, and DoEvents lets the form's
                        // handlers run on this thread meanwhile.
                        for (int i = 0; i < 1200 && form.DialogResult != DialogResult.OK; i++)
                        {
                            bancada.Enviar("[AD41:24.0]");
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(50);
                        }
                    });

                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    Assert.Equal(porta, form._SerialPortSelect);
                    Assert.Contains(dialogos, d => d.Contains(Traducao.Termos.PumpEncontrado()));
                }
                finally
                {
                    // Removes the link even when an assert fails, so the next run starts clean.
                    File.Delete(porta);
                }
            }
        }

        [Fact]
        public void Menu_abre_a_bomba_escolhida_ja_conectada_a_porta_achada()
        {
            using (Bancada bancada = new Bancada())
            {
                string porta = "/dev/ttyUSB96";
                File.Delete(porta);
                Process.Start("ln", "-s " + bancada.Porta + " " + porta).WaitForExit();
                try
                {
                    using (FormMenuBombas menu = new FormMenuBombas(porta))
                    {
                        menu.Show();
                        string conexao = null;
                        // The dialog opened by the button is answered OK, and the callback
                        // captures the connect button's text from that form before it closes.
                        Formularios.ResponderDialogos(() => ((Button)menu.Controls.Find("FormBombaBluetec", true)[0]).PerformClick(),
                            DialogResult.OK, f => conexao = f.Controls.Find("BTN_Conction", true)[0].Text);

                        // The button offering to disconnect shows that the pump form opened
                        // already connected to the found port.
                        Assert.Equal(Traducao.Termos.Desconectar(), conexao);
                    }
                }
                finally
                {
                    File.Delete(porta);
                }
            }
        }

        [Fact]
        public void Procura_sem_resposta_da_bancada_termina_em_pump_nao_encontrado()
        {
            using (FormConeAutom form = new FormConeAutom())
            {
                form.Show();
                var dialogos = Formularios.ResponderDialogos(() =>
                {
                    ((Button)form.Controls["BTN_Procurar"]).PerformClick();
                    // With no bench attached, the search ends when the button reads
                    // ProcurarNovamente. Its dialogs are answered No.
                    Bancada.Esperar(() => form.Controls["BTN_Procurar"].Text.Equals(Traducao.Termos.ProcurarNovamente()));
                }, DialogResult.No);

                Assert.Equal(Traducao.Termos.PumpNaoEncontrado(), form.Controls["LBL_Feedback"].Text);
                // A failed search leaves the selected port empty, not null.
                Assert.Equal("", form._SerialPortSelect);
                Assert.Contains(dialogos, d => d.Contains(Traducao.Termos.PumpNaoEncontrado()));
            }
        }
    }
}
