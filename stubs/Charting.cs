// Stand-in for System.Windows.Forms.DataVisualization.Charting, whose Mono assembly is a stub
// that throws NotImplementedException (Chart.BeginInit, ChartAreas.Add, ResetAutoValues,
// SaveImage, ChartAreas["ChartArea1"]). This file holds the chart elements with only the members
// the forms, their designers and GraphControl/GraphControlTesteCompleto use; Chart.cs holds the
// control that paints them.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Line and Spline are drawn as lines, Bubble as markers.
    /// </summary>
    public enum SeriesChartType
    {
        Line,
        Spline,
        Bubble
    }

    public enum ChartDashStyle
    {
        Solid,
        Dot
    }

    public enum MarkerStyle
    {
        None,
        Cross
    }

    public enum ChartValueType
    {
        Auto,
        Int32
    }

    public enum AxisType
    {
        Primary,
        Secondary
    }

    public enum IntervalAutoMode
    {
        FixedCount
    }

    public enum ChartImageFormat
    {
        Png
    }

    /// <summary>
    /// An element found by name in its collection. Grafico is the chart it was added to, which
    /// is repainted when the element's contents change.
    /// </summary>
    public class ChartNamedElement
    {
        public string Name { get; set; } = "";

        internal Chart Grafico { get; set; }
    }

    /// <summary>
    /// Elements are found by index or by name. As in the real chart, an unknown name and a
    /// repeated name throw ArgumentException.
    /// </summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        private readonly Chart grafico;

        internal ChartNamedElementCollection(Chart grafico)
        {
            this.grafico = grafico;
        }

        public T this[string name]
        {
            get
            {
                int indice = Indice(name);
                if (indice < 0)
                {
                    throw new ArgumentException("A chart element with the name '" + name + "' could not be found in the '" + GetType().Name + "'.");
                }
                return this[indice];
            }
        }

        private int Indice(string name)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Name == name) return i;
            }
            return -1;
        }

        protected override void InsertItem(int index, T item)
        {
            if (!string.IsNullOrEmpty(item.Name) && Indice(item.Name) >= 0)
            {
                throw new ArgumentException("A chart element with the name '" + item.Name + "' already exists in the '" + GetType().Name + "'.");
            }
            item.Grafico = grafico;
            base.InsertItem(index, item);
            grafico.Invalidate();
        }

        protected override void SetItem(int index, T item)
        {
            item.Grafico = grafico;
            base.SetItem(index, item);
            grafico.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            grafico.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            grafico.Invalidate();
        }
    }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        internal SeriesCollection(Chart grafico) : base(grafico)
        {
        }

        public Series Add(string name)
        {
            Series serie = new Series(name);
            Add(serie);
            return serie;
        }
    }

    public class Legend : ChartNamedElement
    {
    }

    public class ChartArea3DStyle
    {
        /// <summary>
        /// Kept only: the stand-in always draws flat.
        /// </summary>
        public bool Enable3D { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
    }

    /// <summary>
    /// Minimum and Maximum set to NaN (the default) are automatic: they come from the points of
    /// the series on this axis, rounded out to a whole interval. Once the scale is calculated
    /// (RecalculateAxesScale or painting), an automatic Minimum or Maximum reads back as the
    /// calculated value, as in the real chart.
    /// </summary>
    public class Axis
    {
        private double minimo = double.NaN;
        private double maximo = double.NaN;

        internal double EscalaMin = double.NaN;
        internal double EscalaMax = double.NaN;
        internal double EscalaIntervalo = double.NaN;

        public double Minimum
        {
            get { return double.IsNaN(minimo) ? EscalaMin : minimo; }
            set { minimo = value; }
        }

        public double Maximum
        {
            get { return double.IsNaN(maximo) ? EscalaMax : maximo; }
            set { maximo = value; }
        }

        /// <summary>
        /// 0 means automatic: about five steps of 1, 2 or 5 times a power of ten.
        /// </summary>
        public double Interval { get; set; }

        public IntervalAutoMode IntervalAutoMode { get; set; } = IntervalAutoMode.FixedCount;

        /// <summary>
        /// On the X axis an automatic scale leaves one unit free at each end, where the real
        /// chart leaves one point of margin.
        /// </summary>
        public bool IsMarginVisible { get; set; } = true;

        /// <summary>
        /// On a Y axis an automatic scale reaches down (or up) to 0.
        /// </summary>
        public bool IsStartedFromZero { get; set; } = true;

        public string Title { get; set; } = "";
        public Color LineColor { get; set; } = Color.Black;
        public Grid MajorGrid { get; } = new Grid();

        /// <summary>
        /// Sets EscalaMin, EscalaMax and EscalaIntervalo from the data range lo..hi (NaN when the
        /// axis has no points) and the fixed limits.
        /// </summary>
        internal void Escalar(double lo, double hi, bool comZero, bool comMargem)
        {
            double min = minimo;
            double max = maximo;
            if (double.IsNaN(min) || double.IsNaN(max))
            {
                bool semDados = double.IsNaN(lo);
                if (semDados)
                {
                    lo = 0;
                    hi = 1;
                }
                if (comZero)
                {
                    lo = Math.Min(lo, 0);
                    hi = Math.Max(hi, 0);
                }
                if (comMargem && !semDados)
                {
                    lo -= 1;
                    hi += 1;
                }
                if (!double.IsNaN(min)) lo = min;
                if (!double.IsNaN(max)) hi = max;
                if (hi <= lo) hi = lo + 1;
                double passo = Passo(hi - lo);
                if (double.IsNaN(min)) min = Math.Floor(lo / passo) * passo;
                if (double.IsNaN(max)) max = Math.Ceiling(hi / passo) * passo;
            }
            if (max <= min) max = min + 1;
            EscalaMin = min;
            EscalaMax = max;
            EscalaIntervalo = Interval > 0 ? Interval : Passo(max - min);
        }

        internal void Limpar()
        {
            EscalaMin = double.NaN;
            EscalaMax = double.NaN;
            EscalaIntervalo = double.NaN;
        }

        private static double Passo(double faixa)
        {
            double bruto = faixa / 5;
            double potencia = Math.Pow(10, Math.Floor(Math.Log10(bruto)));
            double n = bruto / potencia;
            return (n < 1.5 ? 1 : n < 3 ? 2 : n < 7 ? 5 : 10) * potencia;
        }
    }

    public class ChartArea : ChartNamedElement
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
        public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle();

        /// <summary>
        /// Calculates the automatic limits of the three axes from the series now in this area.
        /// </summary>
        public void RecalculateAxesScale()
        {
            double xMin = double.NaN, xMax = double.NaN;
            double yMin = double.NaN, yMax = double.NaN;
            double y2Min = double.NaN, y2Max = double.NaN;
            foreach (Series serie in SeriesDaArea())
            {
                bool secundario = serie.YAxisType == AxisType.Secondary;
                foreach (DataPoint ponto in serie.Points)
                {
                    double y = ponto.YValues.Length > 0 ? ponto.YValues[0] : double.NaN;
                    if (!Finito(ponto.XValue) || !Finito(y)) continue;
                    Incluir(ref xMin, ref xMax, ponto.XValue);
                    if (secundario) Incluir(ref y2Min, ref y2Max, y);
                    else Incluir(ref yMin, ref yMax, y);
                }
            }
            AxisX.Escalar(xMin, xMax, false, AxisX.IsMarginVisible);
            AxisY.Escalar(yMin, yMax, AxisY.IsStartedFromZero, false);
            AxisY2.Escalar(y2Min, y2Max, AxisY2.IsStartedFromZero, false);
        }

        /// <summary>
        /// The series drawn in this area: those naming it, and, in the first area, those naming
        /// no area that exists.
        /// </summary>
        internal List<Series> SeriesDaArea()
        {
            List<Series> lista = new List<Series>();
            if (Grafico == null) return lista;
            foreach (Series serie in Grafico.Series)
            {
                if (Grafico.AreaDa(serie) == this) lista.Add(serie);
            }
            return lista;
        }

        internal static bool Finito(double v)
        {
            return !double.IsNaN(v) && !double.IsInfinity(v);
        }

        private static void Incluir(ref double min, ref double max, double v)
        {
            if (double.IsNaN(min) || v < min) min = v;
            if (double.IsNaN(max) || v > max) max = v;
        }
    }

    public class DataPoint
    {
        internal DataPoint(double xValue, double[] yValues)
        {
            XValue = xValue;
            YValues = yValues;
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    /// <summary>
    /// Points added with Add have no X value of their own: they are placed at 1, 2, 3 and so on,
    /// as the real chart places them.
    /// </summary>
    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series serie;

        internal DataPointCollection(Series serie)
        {
            this.serie = serie;
        }

        public DataPoint Add(params double[] y)
        {
            DataPoint ponto = new DataPoint(Count + 1, y);
            Add(ponto);
            return ponto;
        }

        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, new double[] { yValue }));
            return Count - 1;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            serie.Grafico?.Invalidate();
        }

        protected override void SetItem(int index, DataPoint item)
        {
            base.SetItem(index, item);
            serie.Grafico?.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            serie.Grafico?.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            serie.Grafico?.Invalidate();
        }
    }

    public class Series : ChartNamedElement
    {
        private readonly Dictionary<string, string> propriedades = new Dictionary<string, string>();

        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public Series(string name) : this()
        {
            Name = name;
        }

        /// <summary>
        /// Name of the area the series is drawn in; an empty or unknown name means the first.
        /// </summary>
        public string ChartArea { get; set; } = "";

        public string Legend { get; set; } = "";
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Line;

        /// <summary>
        /// Color.Empty takes a colour from the chart's palette by the series' position.
        /// </summary>
        public Color Color { get; set; } = Color.Empty;

        public int BorderWidth { get; set; } = 1;
        public MarkerStyle MarkerStyle { get; set; } = MarkerStyle.None;
        public int MarkerSize { get; set; } = 5;
        public ChartValueType XValueType { get; set; } = ChartValueType.Auto;
        public ChartValueType YValueType { get; set; } = ChartValueType.Auto;
        public AxisType YAxisType { get; set; } = AxisType.Primary;
        public DataPointCollection Points { get; }

        /// <summary>
        /// Custom properties such as "BubbleScaleMin", kept as text; the stand-in does not read
        /// them.
        /// </summary>
        public string this[string name]
        {
            get
            {
                string valor;
                return propriedades.TryGetValue(name, out valor) ? valor : "";
            }
            set { propriedades[name] = value; }
        }
    }

    /// <summary>
    /// A vertical line at X on the area that ClipToChartArea names (or whose AxisX is AxisX).
    /// AllowMoving and ToolTip are kept only: the line cannot be dragged and shows no tip.
    /// </summary>
    public class VerticalLineAnnotation : ChartNamedElement
    {
        public Axis AxisX { get; set; }
        public bool AllowMoving { get; set; }
        public bool IsInfinitive { get; set; }
        public string ClipToChartArea { get; set; } = "";
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
        public Color LineColor { get; set; } = Color.Black;
        public int LineWidth { get; set; } = 1;
        public double X { get; set; } = double.NaN;
        public string ToolTip { get; set; } = "";
    }
}
