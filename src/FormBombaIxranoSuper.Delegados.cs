/*
 * Declares two private delegate types nested in the form's partial class, one taking no arguments
 * and one taking a string array, both returning nothing.
 */
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Numerics;
using System.Data.Common;
using System.IO.Compression;
using System.Media;
using System.Net.Sockets;
using Newtonsoft.Json;
using System.Drawing.Imaging;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.DocumentObjectModel.Shapes;
using MigraDoc.Rendering;
using System.Security.AccessControl;
using System.Web;
using Microsoft.Win32.SafeHandles;
using System.Runtime.CompilerServices;





namespace PumpConection
{
    public partial class FormBombaIxranoSuper : Form
    {
        /// <summary>
        /// Fits any parameterless void method, so such a method can be stored or passed as a value.
        /// </summary>
        private delegate void FuncDelegate();
        /// <summary>
        /// Passes its string array straight to the target method, unchanged and unchecked,
        /// including null or empty arrays.
        /// </summary>
        private delegate void FuncDelegateTeste(string[] comunicData);
    }
}
