using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace PumpConection.Tests
{
    /// <summary>
    /// The bench's side of a pseudo-terminal: a form connects to its port through its own port
    /// list and connect path, the test reads the commands the form sends and writes the frames
    /// the bench would. Mono opens the port with stubs/bench/ptyfix.so preloaded (the test project
    /// writes obj/test.runsettings).
    /// </summary>
    sealed class Bancada : IDisposable
    {
        [DllImport("libc")] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc")] static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")] static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")] static extern int fcntl(int fd, int cmd, int arg);

        readonly int mestre;
        public readonly string Porta;

        public Bancada()
        {
            mestre = posix_openpt(2 | 0x100); // O_RDWR | O_NOCTTY
            grantpt(mestre);
            unlockpt(mestre);
            fcntl(mestre, 4, 0x800); // F_SETFL O_NONBLOCK
            Porta = Marshal.PtrToStringAnsi(ptsname(mestre));
        }

        /// <summary>
        /// Puts the port in the form's list and connects as the operator would (conectar: the
        /// form's connect method, for a form without StartSerialCOM).
        /// </summary>
        public void Conectar(Form form, string lista = "CBx_SerialList", string conectar = "StartSerialCOM")
        {
            ComboBox portas = (ComboBox)form.Controls.Find(lista, true)[0];
            portas.Items.Add(Porta);
            portas.SelectedItem = Porta;
            form.Chamar(conectar);
        }

        /// <summary>
        /// Connects the form (the first time it is shown), picks the test with its button and
        /// presses Start; returns the command the bench received.
        /// </summary>
        public byte IniciarTeste(Form form, string teste)
        {
            if (!form.Visible)
            {
                form.Show();
                Conectar(form);
            }
            form.Controls.Find(teste, true)[0].Clicar();
            form.Controls.Find("BTN_TesteStartStop", true)[0].Clicar();
            return Recebido().Last();
        }

        /// <summary>
        /// One test of a screen: Start sends codigo, and the frame quadro shows esperado on the
        /// label rotulo.
        /// </summary>
        public static void TestarTela(Form form, string teste, int codigo, string quadro, string rotulo, string esperado)
        {
            using (Bancada bancada = new Bancada())
            using (form)
            {
                Xunit.Assert.Equal((byte)codigo, bancada.IniciarTeste(form, teste));

                bancada.Enviar(quadro);
                Esperar(() => form.Controls.Find(rotulo, true).FirstOrDefault()?.Text == esperado);
                Xunit.Assert.Equal(esperado, form.Controls.Find(rotulo, true).FirstOrDefault()?.Text);
            }
        }

        /// <summary>
        /// A screen's report: the client's name typed in FormCadastroCliente, the test teste run
        /// with quadros (shown on rotulo) to FIM, quantidade typed where it is asked, APROVADO, and
        /// in the PDF the client's name and the row linha "Realizado ... Aprovado".
        /// </summary>
        public static void TestarRelatorio(Form form, string teste, string quadros, string rotulo, string quantidade, string linha)
        {
            using (Bancada bancada = new Bancada())
            using (form)
                Xunit.Assert.Matches("(?m)^ *" + linha + " +Realizado +Aprovado", bancada.Relatorio(form, "Transportes Silva", teste, quadros, rotulo, quantidade));
        }

        /// <summary>
        /// Starts a report for cliente, runs teste with quadros (shown on rotulo) to an APROVADO
        /// verdict, makes the report and returns its text; the PDF holds the client's name.
        /// </summary>
        public string Relatorio(Form form, string cliente, string teste, string quadros, string rotulo, string quantidade)
        {
            Control relatorio = form.Controls.Find("BTN_Ger_Relatorio", true)[0];
            Formularios.ResponderDialogos(() => relatorio.Clicar(), DialogResult.OK, f =>
            {
                if (f is FormCadastroCliente) f.Controls.Find("TB_NomeCliente", true)[0].Text = cliente;
            });
            IniciarTeste(form, teste);
            Enviar(quadros);
            Esperar(() => form.Controls.Find(rotulo, true)[0].Text != "");
            Xunit.Assert.Contains(Terminar(form, quantidade), d => d.Contains("APROVADO"));

            string texto = RelatorioTests.TextoDoPdf(RelatorioTests.RelatorioGerado(() => Formularios.ResponderDialogos(() => relatorio.Clicar())));
            Xunit.Assert.Contains(cliente, texto);
            return texto;
        }

        /// <summary>
        /// Ends the running test with FIM, types quantidade where the screen asks for the
        /// injected quantity, and returns the dialogs seen (the verdict among them).
        /// </summary>
        public System.Collections.Generic.List<string> Terminar(Form form, string quantidade = null)
        {
            return Formularios.ResponderDialogos(() =>
            {
                Enviar("FIM");
                Esperar(() => form.Controls.Find("BTN_TesteStartStop", true)[0].Text == Traducao.Termos.Iniciar());
            }, DialogResult.OK, d =>
            {
                if (!(d is DialogInsertData)) return;
                d.Controls.Find("TB_Valor", true)[0].Text = quantidade;
                ((Button)d.Controls.Find("BTN_OK", true)[0]).PerformClick();
            });
        }

        public void Enviar(string texto)
        {
            byte[] dados = Encoding.GetEncoding("ISO-8859-1").GetBytes(texto);
            write(mestre, dados, (IntPtr)dados.Length);
        }

        /// <summary>
        /// What the form has sent so far, waiting up to a second for it.
        /// </summary>
        public byte[] Recebido()
        {
            byte[] dados = new byte[256];
            for (int i = 0; i < 40; i++)
            {
                Application.DoEvents();
                int n = (int)read(mestre, dados, (IntPtr)dados.Length);
                if (n > 0) return dados.Take(n).ToArray();
                Thread.Sleep(25);
            }
            return new byte[0];
        }

        /// <summary>
        /// Lets the form's receive path run until condicao holds (at most about a minute, for a
        /// slow machine).
        /// </summary>
        public static void Esperar(Func<bool> condicao)
        {
            for (int i = 0; i < 2400 && !condicao(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(25);
            }
        }

        public void Dispose() => close(mestre);
    }
}
