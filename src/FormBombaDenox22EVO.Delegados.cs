/*
 * Declares two private delegate types for the pump form, one parameterless and one taking a string
 * array.
 */
using System.IO.Ports;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace PumpConection
{
    public partial class FormBombaDenox22EVO : Form
    {
        private delegate void FuncDelegate();

        private delegate void FuncDelegateTeste(string[] comunicData);
    }
}
