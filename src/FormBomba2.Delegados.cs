/*
 * Declares two private delegate types nested in the partial form class, both returning nothing:
 * one takes no arguments, the other takes an array of strings.
 */
using System.Drawing.Printing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms.PropertyGridInternal;
using System.Runtime.ConstrainedExecution;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using WinFormsButton = System.Windows.Forms.Button;




namespace PumpConection
{
    public partial class FormBomba2 : Form
    {

        private delegate void FuncDelegate();
        /// <summary>
        /// Methods wrapped by this delegate receive the whole string array as one argument.
        /// </summary>
        private delegate void FuncDelegateTeste(string[] comunicData);
    }
}
