/*
 * Declares two private delegate types inside the form's partial class: one takes no arguments, and
 * the other takes an array of strings.
 */
using PumpConection;

using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace PumpConection
{
    public partial class FormBombaDenox22FH4 : Form
    {
        #region Threads
        // Threads
        private delegate void FuncDelegate();
        /// <summary>
        /// Any method passed through this delegate must accept a single string array and return
        /// void.
        /// </summary>
        private delegate void FuncDelegateTeste(string[] comunicData);
        #endregion
    }
}
