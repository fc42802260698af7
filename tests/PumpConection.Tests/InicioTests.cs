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
            Assert.True(File.Exists("C:/Hybrid/Data/logoBG20.png"));
            Assert.True(File.Exists("C:/Hybrid/Data/TesteTraducao(QueimeDepoisDeLer).txt"));
        }

        [Fact]
        public void TranslateForm_traduz_os_textos_marcados_e_deixa_o_portugues_sem_recurso()
        {
            using (FormConeAutom form = new FormConeAutom())
            {
                Traducao.TranslateForm(form.Controls, form.Name, "es");
                Assert.Equal("Buscar Pump", form.Controls["BTN_Procurar"].Text);

                using (FormConeAutom outro = new FormConeAutom())
                {
                    Traducao.TranslateForm(outro.Controls, "FormSemTraducao", "EN");
                    Assert.Equal("Procurar Pump", outro.Controls["BTN_Procurar"].Text);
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
                    for (int i = 0; i < 400 && !form.Controls["BTN_Procurar"].Text.Equals(Traducao.Termos.ProcurarNovamente()); i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(25);
                    }
                }, DialogResult.No);

                Assert.Equal(Traducao.Termos.PumpNaoEncontrado(), form.Controls["LBL_Feedback"].Text);
                Assert.Equal("", form._SerialPortSelect);
                Assert.Contains(dialogos, d => d.Contains(Traducao.Termos.PumpNaoEncontrado()));
            }
        }
    }
}
