/*
 * Declares a private parameterless, void-returning delegate type nested inside this form class.
 */
using System.Windows.Forms;

namespace PumpConection
{
    public partial class FormBombaDenox1Ixrano : Form
    {
        private delegate void FuncDelegate();
    }
}
