/*
 * Declares two private delegate types nested in the partial form class, giving method signatures
 * with no parameters and with one string array parameter.
 */
using System.IO.Ports;
using System.Timers;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Concurrent;
using MigraDoc.DocumentObjectModel.Tables;
using System.Diagnostics.Eventing.Reader;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using Label = System.Windows.Forms.Label;
using Timer = System.Timers.Timer;
using System.Data.Common;
using System.Net.NetworkInformation;
using System.Drawing.Printing;
using MigraDoc.Rendering;
using PdfSharp.Pdf;
using Newtonsoft.Json.Linq;
using System.Threading;
using Image = System.Drawing.Image;
using MigraDoc.DocumentObjectModel;
using Newtonsoft.Json;
using System.Web;
using System.Security.Cryptography;
using static PumpConection.FormBradetoFase3;
namespace PumpConection
{
    #region CLASSE PRINCIPAL
    public partial class FormBradetoFase3 : Form
    {
        /// <summary>
        /// Matches any method that takes no arguments and returns nothing.
        /// </summary>
        private delegate void FuncDelegate();

        /// <summary>
        /// A method bound to this type must accept a single string array and return nothing.
        /// </summary>
        private delegate void FuncDelegateTeste(string[] comunicData);
    }
    #endregion
}
