/*
 * Declares two private delegate types nested in this partial form class.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO.Ports;
using System.Windows.Forms;

namespace PumpConection
{
    public partial class FormBombaDenox11DAF : Form
    {
        private delegate void FuncDelegate();
        /// <summary>
        /// Unlike FuncDelegate, methods bound here must accept a string array argument.
        /// </summary>
        private delegate void FuncDelegateTeste(string[] comunicData);

    }
}
