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
            string buttons = manager.GetString("TranslationButton" + formName + lang);
            string labels = manager.GetString("TranslationLabel" + formName + lang);
            foreach (Control control in controls)
            {
                if ((string)control.Tag == "Translate")
                {
                    string texts = control is Button ? buttons : control is Label ? labels : null;
                    foreach (string line in (texts ?? "").Split('\n'))
                    {
                        string[] parts = line.TrimEnd('\r').Split(new[] { '=' }, 2);
                        if (parts.Length == 2 && parts[0] == control.Name)
                            control.Text = parts[1].Replace("\\n", "\n");
                    }
                }
                TranslateForm(control.Controls, formName, language);
            }
        }
    }
}
