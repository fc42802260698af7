/*
 * Declares two private delegate types nested in the partial form class, so they can reference
 * parameterless methods or methods taking a string array.
 */
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Shapes;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.Rendering;
using Newtonsoft.Json;
using PdfSharp.Pdf;
using System;
using System.IO.Ports;
using System.Web;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms.DataVisualization;
using System.Windows.Forms.DataVisualization.Charting;
using System.Numerics;
using System.Runtime.Remoting.Contexts;
using System.Security.Cryptography.X509Certificates;




namespace PumpConection
{
    public partial class FormBombaDenox22 : Form
    {
        /// <summary>
        /// Matches any method that takes no arguments and returns nothing.
        /// </summary>
        private delegate void FuncDelegate();
        /// <summary>
        /// Matches any method that takes a single String array and returns nothing.
        /// </summary>
        private delegate void FuncDelegateTeste(String[] comunicData);
    }
}
