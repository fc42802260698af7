// Stand-in for the third-party AGauge control (namespace System.Windows.Forms), whose assembly
// the project does not ship. It holds only the members the forms and their designers use: the
// range, the base arc, the scale lines and numbers, the needle and the ValueInRangeChanged
// event. No gauge ranges exist, so that event is never raised.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms
{
    /// <summary>
    /// Draws a round gauge in OnPaint: first the base arc, then a major scale line every
    /// ScaleLinesMajorStepValue from MinValue up to MaxValue, with minor and middle lines between
    /// them and numbers on chosen major lines, and last the needle on top. Every value maps
    /// linearly onto the arc, from BaseArcStart over BaseArcSweep degrees.
    /// </summary>
    public enum AGaugeNeedleColor
    {
        /// <summary>
        /// Gray is the only needle colour in this stub, whereas AGauge also offers Red, Green,
        /// Blue, Yellow, Violet and Magenta.
        /// </summary>
        Gray
    }

    public enum NeedleType
    {
        /// <summary>
        /// Only the Advance needle exists here, whereas AGauge also has a Simple needle type.
        /// </summary>
        Advance
    }

    public class ValueInRangeChangedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Round gauge: a base arc with major, minor and middle ("inter") scale lines, numbers on the
    /// major lines and a needle at Value.
    /// </summary>
    public class AGauge : Control
    {
        private float valor;

        public AGauge()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

#pragma warning disable 67 // raised only when Value crosses a gauge range, and none exist
        public event EventHandler<ValueInRangeChangedEventArgs> ValueInRangeChanged;
#pragma warning restore 67

        /// <summary>
        /// Kept as set, even outside MinValue..MaxValue, because callers read it back and compare
        /// it. Only the needle is held inside the scale.
        /// </summary>
        public float Value
        {
            get { return valor; }
            set
            {
                valor = value;
                Invalidate();
            }
        }

        public float MinValue { get; set; }
        public float MaxValue { get; set; } = 100F;

        public Color BaseArcColor { get; set; } = Color.Gray;
        public int BaseArcRadius { get; set; } = 80;
        public int BaseArcStart { get; set; } = 135;
        public int BaseArcSweep { get; set; } = 270;
        public int BaseArcWidth { get; set; } = 2;
        public bool GaugeAutoSize { get; set; }

        public AGaugeNeedleColor NeedleColor1 { get; set; } = AGaugeNeedleColor.Gray;
        public Color NeedleColor2 { get; set; } = Color.DimGray;
        public int NeedleRadius { get; set; } = 80;
        public NeedleType NeedleType { get; set; } = NeedleType.Advance;
        public int NeedleWidth { get; set; } = 2;

        public Color ScaleLinesInterColor { get; set; } = Color.Black;
        public int ScaleLinesInterInnerRadius { get; set; } = 73;
        public int ScaleLinesInterOuterRadius { get; set; } = 80;
        public int ScaleLinesInterWidth { get; set; } = 1;
        public Color ScaleLinesMajorColor { get; set; } = Color.Black;
        public int ScaleLinesMajorInnerRadius { get; set; } = 70;
        public int ScaleLinesMajorOuterRadius { get; set; } = 80;
        public float ScaleLinesMajorStepValue { get; set; } = 10F;
        public int ScaleLinesMajorWidth { get; set; } = 2;
        public Color ScaleLinesMinorColor { get; set; } = Color.Gray;
        public int ScaleLinesMinorInnerRadius { get; set; } = 75;
        public int ScaleLinesMinorOuterRadius { get; set; } = 80;
        public int ScaleLinesMinorTicks { get; set; } = 9;
        public int ScaleLinesMinorWidth { get; set; } = 1;

        public Color ScaleNumbersColor { get; set; } = Color.Black;
        public string ScaleNumbersFormat { get; set; }
        public int ScaleNumbersRadius { get; set; } = 95;
        public int ScaleNumbersRotation { get; set; }
        public int ScaleNumbersStartScaleLine { get; set; }
        public int ScaleNumbersStepScaleLines { get; set; } = 1;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            PointF centro = new PointF(Width / 2F, Height / 2F);

            if (BaseArcRadius > 0)
            {
                using (Pen arco = new Pen(BaseArcColor, BaseArcWidth))
                {
                    g.DrawArc(arco, centro.X - BaseArcRadius, centro.Y - BaseArcRadius,
                        2 * BaseArcRadius, 2 * BaseArcRadius, BaseArcStart, BaseArcSweep);
                }
            }

            float passo = ScaleLinesMajorStepValue;
            if (MaxValue > MinValue && passo > 0)
            {
                int ticks = Math.Max(0, ScaleLinesMinorTicks);
                int passoNumeros = Math.Max(1, ScaleNumbersStepScaleLines);
                int maiores = (int)Math.Floor((MaxValue - MinValue) / passo + 1e-4);
                for (int i = 0; i <= maiores; i++)
                {
                    float v = MinValue + i * passo;
                    Traco(g, centro, v, ScaleLinesMajorInnerRadius, ScaleLinesMajorOuterRadius, ScaleLinesMajorColor, ScaleLinesMajorWidth);
                    if (i + 1 >= ScaleNumbersStartScaleLine && (i + 1 - ScaleNumbersStartScaleLine) % passoNumeros == 0)
                    {
                        Numero(g, centro, v);
                    }
                    if (i == maiores) break;

                    // With an odd number of minor ticks, the middle one is drawn as the inter line.
                    for (int j = 1; j <= ticks; j++)
                    {
                        float vm = v + j * passo / (ticks + 1);
                        if (ticks % 2 == 1 && j == (ticks + 1) / 2)
                        {
                            Traco(g, centro, vm, ScaleLinesInterInnerRadius, ScaleLinesInterOuterRadius, ScaleLinesInterColor, ScaleLinesInterWidth);
                        }
                        else
                        {
                            Traco(g, centro, vm, ScaleLinesMinorInnerRadius, ScaleLinesMinorOuterRadius, ScaleLinesMinorColor, ScaleLinesMinorWidth);
                        }
                    }
                }
            }

            Agulha(g, centro);
        }

        private double Angulo(float v)
        {
            float faixa = MaxValue - MinValue;
            float fracao = faixa > 0 ? (v - MinValue) / faixa : 0;
            return (BaseArcStart + fracao * BaseArcSweep) * Math.PI / 180.0;
        }

        private static PointF Ponto(PointF centro, double angulo, float raio)
        {
            return new PointF(centro.X + raio * (float)Math.Cos(angulo), centro.Y + raio * (float)Math.Sin(angulo));
        }

        private void Traco(Graphics g, PointF centro, float v, int raioInterno, int raioExterno, Color cor, int largura)
        {
            double a = Angulo(v);
            using (Pen caneta = new Pen(cor, largura))
            {
                g.DrawLine(caneta, Ponto(centro, a, raioInterno), Ponto(centro, a, raioExterno));
            }
        }

        private void Numero(Graphics g, PointF centro, float v)
        {
            string texto = ScaleNumbersFormat == null ? v.ToString() : v.ToString(ScaleNumbersFormat);
            PointF p = Ponto(centro, Angulo(v), ScaleNumbersRadius);
            SizeF tamanho = g.MeasureString(texto, Font);
            GraphicsState estado = g.Save();
            g.TranslateTransform(p.X, p.Y);
            g.RotateTransform(ScaleNumbersRotation);
            using (Brush pincel = new SolidBrush(ScaleNumbersColor))
            {
                g.DrawString(texto, Font, pincel, -tamanho.Width / 2, -tamanho.Height / 2);
            }
            g.Restore(estado);
        }

        /// <summary>
        /// The needle is a filled wedge from a short tail behind the centre to its tip, with a
        /// round cap in NeedleColor2 over the centre. Value is clamped to the scale only here.
        /// </summary>
        private void Agulha(Graphics g, PointF centro)
        {
            float v = Math.Max(MinValue, Math.Min(MaxValue, valor));
            double a = Angulo(v);
            double normal = a + Math.PI / 2;
            float meiaLargura = NeedleWidth + 2;
            PointF[] cunha =
            {
                Ponto(centro, a, NeedleRadius),
                Ponto(centro, normal, meiaLargura),
                Ponto(centro, a + Math.PI, NeedleRadius / 8F),
                Ponto(centro, normal + Math.PI, meiaLargura)
            };
            using (Brush corpo = new SolidBrush(Color.FromName(NeedleColor1.ToString())))
            using (Brush tampa = new SolidBrush(NeedleColor2))
            using (Pen contorno = new Pen(NeedleColor2, 1))
            {
                g.FillPolygon(corpo, cunha);
                g.DrawPolygon(contorno, cunha);
                float raioTampa = meiaLargura + 2;
                g.FillEllipse(tampa, centro.X - raioTampa, centro.Y - raioTampa, 2 * raioTampa, 2 * raioTampa);
            }
        }
    }
}
