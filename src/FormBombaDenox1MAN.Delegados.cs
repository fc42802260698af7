/*
 * Declares two private delegate types nested in the form: one with no parameters and one taking a
 * string array.
 */
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace PumpConection
{
    public partial class FormBombaDenox1MAN : Form
    {
        #region Delegates
        private delegate void FuncDelegate();
        private delegate void FuncDelegateTeste(string[] comunicData);
        #endregion
    }
}
