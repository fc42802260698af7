/*
 * Declares two private delegate types for the form, one parameterless and one taking a string
 * array.
 */
using System.IO.Ports;
using System.Windows.Forms;

namespace PumpConection
{
    public partial class FormBombaDenox51 : Form
    {
        #region DELEGATES

        private delegate void FuncDelegate();
        private delegate void FuncDelegateTeste(string[] comunicData);

        #endregion
    }
}
