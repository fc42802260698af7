using System.Collections.Generic;
using System.Windows.Forms;

namespace PumpConection
{
    /// <summary>
    /// The wording of the program. Termos holds the Portuguese texts, the only set the program has;
    /// TranslateForm sets the captions of a form from its translation resources.
    /// </summary>
    public static class Traducao
    {
        public static RootTexts Termos { get; private set; } = new PTBRTexts();

        /// <summary>
        /// Sets the Text of each Button and Label tagged "Translate" from the resources
        /// TranslationButton/TranslationLabel + formName + language, one "ControlName=Text" line per
        /// control. A form or control without a resource keeps its Portuguese text.
        /// </summary>
        public static void TranslateForm(Control.ControlCollection controls, string formName, string language)
        {
            string lang = (language ?? "").ToUpper();
            var manager = Properties.Resources.ResourceManager;
            Traduzir(controls, Textos(manager.GetString("TranslationButton" + formName + lang)),
                Textos(manager.GetString("TranslationLabel" + formName + lang)));
        }

        /// <summary>
        /// The "ControlName=Text" lines of a translation resource by control name (none when the
        /// resource is missing).
        /// </summary>
        private static Dictionary<string, string> Textos(string recurso)
        {
            var textos = new Dictionary<string, string>();
            foreach (string line in (recurso ?? "").Split('\n'))
            {
                string[] parts = line.TrimEnd('\r').Split(new[] { '=' }, 2);
                if (parts.Length == 2)
                    textos[parts[0]] = parts[1].Replace("\\n", "\n");
            }
            return textos;
        }

        private static void Traduzir(Control.ControlCollection controls, Dictionary<string, string> buttons, Dictionary<string, string> labels)
        {
            foreach (Control control in controls)
            {
                Dictionary<string, string> texts = control is Button ? buttons : control is Label ? labels : null;
                if ((string)control.Tag == "Translate" && texts != null && texts.TryGetValue(control.Name, out string text))
                    control.Text = text;
                Traduzir(control.Controls, buttons, labels);
            }
        }
    }
}
