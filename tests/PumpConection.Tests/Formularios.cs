using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

// ResponderDialogos answers every modal form of the process, and the forms share one settings
// file: test classes run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PumpConection.Tests
{
    /// <summary>
    /// Test helpers: reach a form's private members as the program's own code does, and answer
    /// the modal dialogs (MessageBox and the program's dialogs) a job opens.
    /// </summary>
    static class Formularios
    {
        const BindingFlags Todos = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        static Formularios()
        {
            // A modal dialog that no test answers (one left by a test that failed or ran out of
            // time) would wait for ever: after half a minute it is closed, so the run goes on.
            new System.Threading.Thread(() =>
            {
                var vistos = new System.Collections.Generic.Dictionary<Form, DateTime>();
                for (;;)
                {
                    System.Threading.Thread.Sleep(1000);
                    Form[] abertos;
                    try { abertos = Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray(); }
                    catch (Exception) { continue; }
                    foreach (Form f in vistos.Keys.Except(abertos).ToList()) vistos.Remove(f);
                    foreach (Form f in abertos)
                    {
                        if (!vistos.ContainsKey(f)) vistos[f] = DateTime.UtcNow;
                        else if ((DateTime.UtcNow - vistos[f]).TotalSeconds > 30)
                            try { f.BeginInvoke(new Action(f.Close)); } catch (Exception) { }
                    }
                }
            }) { IsBackground = true }.Start();
        }

        static MemberInfo Membro(Type tipo, string nome)
        {
            for (; tipo != null; tipo = tipo.BaseType)
            {
                MemberInfo membro = (MemberInfo)tipo.GetField(nome, Todos) ?? tipo.GetProperty(nome, Todos);
                if (membro != null) return membro;
            }
            throw new MissingMemberException(nome);
        }

        public static T Campo<T>(this object alvo, string nome)
        {
            MemberInfo membro = Membro(alvo.GetType(), nome);
            return (T)(membro is FieldInfo f ? f.GetValue(alvo) : ((PropertyInfo)membro).GetValue(alvo));
        }

        public static void Definir(this object alvo, string nome, object valor)
        {
            MemberInfo membro = Membro(alvo.GetType(), nome);
            if (membro is FieldInfo f) f.SetValue(alvo, valor); else ((PropertyInfo)membro).SetValue(alvo, valor);
        }

        public static object Chamar(this object alvo, string nome, params object[] argumentos)
        {
            for (Type tipo = alvo.GetType(); tipo != null; tipo = tipo.BaseType)
            {
                MethodInfo metodo = tipo.GetMethods(Todos).FirstOrDefault(m => m.Name == nome && m.GetParameters().Length == argumentos.Length);
                if (metodo != null)
                {
                    try { return metodo.Invoke(alvo, argumentos); }
                    catch (TargetInvocationException e) { throw e.InnerException; }
                }
            }
            throw new MissingMethodException(nome);
        }

        /// <summary>
        /// Clicks a control's Click handlers as the operator would.
        /// </summary>
        public static void Clicar(this Control controle)
        {
            typeof(Control).GetMethod("OnClick", Todos).Invoke(controle, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs acao while a timer answers every modal form that opens: preparar may fill it (and
        /// close it with its own button); otherwise it is closed with resposta. Returns the texts
        /// of the dialogs seen.
        /// </summary>
        public static System.Collections.Generic.List<string> ResponderDialogos(Action acao, DialogResult resposta = DialogResult.OK, Action<Form> preparar = null)
        {
            var vistos = new System.Collections.Generic.List<string>();
            var abertos = Application.OpenForms.Cast<Form>().ToList();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (abertos.Contains(f) || !f.Modal) continue;
                    // Mono's MessageBox draws its text, which it keeps in msgbox_text.
                    string mensagem = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) as string;
                    vistos.Add(f.GetType().Name + ": " + mensagem + " " + string.Join(" | ", f.Controls.Cast<Control>().Select(c => c.Text).Where(t => t != "")) + " " + f.Text);
                    preparar?.Invoke(f);
                    if (f.IsDisposed || !f.Visible) continue;
                    f.DialogResult = resposta;
                    f.Close();
                }
            };
            timer.Start();
            try { acao(); }
            finally { timer.Stop(); timer.Dispose(); }
            return vistos;
        }
    }
}
