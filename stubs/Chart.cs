// Stand-in for the Chart control of System.Windows.Forms.DataVisualization.Charting, whose Mono
// assembly is a stub that throws NotImplementedException. It paints each chart area with its
// axes, grid, titles, series and vertical line annotations, and a legend of the series when the
// chart has a legend; SaveImage paints the same picture into a bitmap. The elements are in
// Charting.cs.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        /// <summary>
        /// Colours for series whose Color is not set, in the order of the real chart's default
        /// palette.
        /// </summary>
        private static readonly Color[] Paleta =
        {
            Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10),
            Color.FromArgb(5, 100, 146), Color.FromArgb(191, 191, 191), Color.FromArgb(26, 59, 105),
            Color.FromArgb(255, 227, 130), Color.FromArgb(18, 156, 221), Color.FromArgb(202, 107, 75),
            Color.FromArgb(0, 92, 219)
        };

        /// <summary>
        /// Screen coordinates are kept inside this bound so that GDI+ never gets a point it
        /// cannot draw; lines to far-off points are cut by the clip anyway.
        /// </summary>
        private const float Limite = 100000F;

        public Chart()
        {
            ChartAreas = new ChartNamedElementCollection<ChartArea>(this);
            Series = new SeriesCollection(this);
            Legends = new ChartNamedElementCollection<Legend>(this);
            Annotations = new ChartNamedElementCollection<VerticalLineAnnotation>(this);
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; }
        public SeriesCollection Series { get; }
        public ChartNamedElementCollection<Legend> Legends { get; }
        public ChartNamedElementCollection<VerticalLineAnnotation> Annotations { get; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Invalidate();
        }

        /// <summary>
        /// Forgets the calculated axis limits, so the next paint calculates them again from the
        /// points.
        /// </summary>
        public void ResetAutoValues()
        {
            foreach (ChartArea area in ChartAreas)
            {
                area.AxisX.Limpar();
                area.AxisY.Limpar();
                area.AxisY2.Limpar();
            }
            Invalidate();
        }

        public void SaveImage(string imageFileName, ChartImageFormat format)
        {
            using (Bitmap imagem = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (Graphics g = Graphics.FromImage(imagem))
                {
                    Desenhar(g);
                }
                switch (format)
                {
                    case ChartImageFormat.Png:
                        imagem.Save(imageFileName, ImageFormat.Png);
                        break;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Desenhar(e.Graphics);
        }

        internal ChartArea AreaDa(Series serie)
        {
            if (ChartAreas.Count == 0) return null;
            foreach (ChartArea area in ChartAreas)
            {
                if (area.Name == serie.ChartArea) return area;
            }
            return ChartAreas[0];
        }

        private Color CorDa(Series serie)
        {
            return serie.Color.IsEmpty ? Paleta[Series.IndexOf(serie) % Paleta.Length] : serie.Color;
        }

        /// <summary>
        /// The areas share the height of the chart, one under the other; the legend, if any, takes
        /// a column on the right.
        /// </summary>
        private void Desenhar(Graphics g)
        {
            g.Clear(BackColor);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            RectangleF livre = new RectangleF(0, 0, Width, Height);

            // Legends is only checked for being non-empty. One column then lists every series,
            // whatever its Legend name says, whereas the real chart puts a series only in the
            // legend it names.
            if (Legends.Count > 0 && Series.Count > 0)
            {
                float largura = 0;
                foreach (Series serie in Series)
                {
                    largura = Math.Max(largura, g.MeasureString(serie.Name, Font).Width);
                }
                largura += 40;
                DesenharLegenda(g, new RectangleF(livre.Right - largura, 0, largura, Height));
                livre.Width -= largura;
            }

            if (ChartAreas.Count == 0) return;
            float altura = livre.Height / ChartAreas.Count;
            for (int i = 0; i < ChartAreas.Count; i++)
            {
                DesenharArea(g, ChartAreas[i], new RectangleF(livre.X, livre.Y + i * altura, livre.Width, altura));
            }
        }

        private void DesenharLegenda(Graphics g, RectangleF r)
        {
            float linha = Font.GetHeight(g) + 4;
            float y = r.Y + 10;
            using (Brush texto = new SolidBrush(ForeColor))
            {
                foreach (Series serie in Series)
                {
                    using (Pen amostra = new Pen(CorDa(serie), 3))
                    {
                        g.DrawLine(amostra, r.X + 5, y + linha / 2, r.X + 25, y + linha / 2);
                    }
                    g.DrawString(serie.Name, Font, texto, r.X + 30, y + 2);
                    y += linha;
                }
            }
        }

        private void DesenharArea(Graphics g, ChartArea area, RectangleF r)
        {
            area.RecalculateAxesScale();
            List<Series> series = area.SeriesDaArea();
            bool comY2 = series.Exists(s => s.YAxisType == AxisType.Secondary);
            float alturaTexto = Font.GetHeight(g);

            float esquerda = LarguraRotulos(g, area.AxisY) + 8 + (area.AxisY.Title.Length > 0 ? alturaTexto + 4 : 0);
            float direita = comY2 ? LarguraRotulos(g, area.AxisY2) + 8 + (area.AxisY2.Title.Length > 0 ? alturaTexto + 4 : 0) : 15;
            float baixo = alturaTexto + 8 + (area.AxisX.Title.Length > 0 ? alturaTexto + 4 : 0);
            RectangleF plot = new RectangleF(r.X + esquerda, r.Y + 10, r.Width - esquerda - direita, r.Height - 10 - baixo);
            if (plot.Width < 1 || plot.Height < 1) return;

            DesenharGrade(g, area.AxisX, plot, true);
            DesenharGrade(g, area.AxisY, plot, false);
            if (comY2) DesenharGrade(g, area.AxisY2, plot, false);

            using (Brush texto = new SolidBrush(ForeColor))
            {
                // Numbers on the axes.
                foreach (double v in Marcas(area.AxisX))
                {
                    string s = Rotulo(v);
                    SizeF t = g.MeasureString(s, Font);
                    g.DrawString(s, Font, texto, Px(area.AxisX, plot, v) - t.Width / 2, plot.Bottom + 4);
                }
                foreach (double v in Marcas(area.AxisY))
                {
                    string s = Rotulo(v);
                    SizeF t = g.MeasureString(s, Font);
                    g.DrawString(s, Font, texto, plot.Left - 4 - t.Width, Py(area.AxisY, plot, v) - t.Height / 2);
                }
                if (comY2)
                {
                    foreach (double v in Marcas(area.AxisY2))
                    {
                        string s = Rotulo(v);
                        SizeF t = g.MeasureString(s, Font);
                        g.DrawString(s, Font, texto, plot.Right + 4, Py(area.AxisY2, plot, v) - t.Height / 2);
                    }
                }

                // Axis titles: X under its numbers, Y turned up on the left, Y2 turned down on the
                // right.
                using (StringFormat centro = new StringFormat { Alignment = StringAlignment.Center })
                {
                    if (area.AxisX.Title.Length > 0)
                    {
                        g.DrawString(area.AxisX.Title, Font, texto, plot.Left + plot.Width / 2, plot.Bottom + alturaTexto + 8, centro);
                    }
                    if (area.AxisY.Title.Length > 0)
                    {
                        GraphicsState estado = g.Save();
                        g.TranslateTransform(r.X + 2, plot.Top + plot.Height / 2);
                        g.RotateTransform(-90);
                        g.DrawString(area.AxisY.Title, Font, texto, 0, 0, centro);
                        g.Restore(estado);
                    }
                    if (comY2 && area.AxisY2.Title.Length > 0)
                    {
                        GraphicsState estado = g.Save();
                        g.TranslateTransform(r.Right - 2, plot.Top + plot.Height / 2);
                        g.RotateTransform(90);
                        g.DrawString(area.AxisY2.Title, Font, texto, 0, 0, centro);
                        g.Restore(estado);
                    }
                }
            }

            GraphicsState antes = g.Save();
            g.SetClip(plot);
            foreach (Series serie in series)
            {
                DesenharSerie(g, area, serie, plot);
            }
            foreach (VerticalLineAnnotation linha in Annotations)
            {
                bool daArea = linha.AxisX != null ? linha.AxisX == area.AxisX : linha.ClipToChartArea == area.Name;
                if (!daArea || !ChartArea.Finito(linha.X)) continue;
                float x = Px(area.AxisX, plot, linha.X);
                using (Pen caneta = Caneta(linha.LineColor, linha.LineWidth, linha.LineDashStyle))
                {
                    // IsInfinitive is never read, so the line always runs the full height of the
                    // plot; the real annotation does that only when IsInfinitive is true.
                    g.DrawLine(caneta, x, plot.Top, x, plot.Bottom);
                }
            }
            g.Restore(antes);

            using (Pen eixoX = new Pen(area.AxisX.LineColor))
            using (Pen eixoY = new Pen(area.AxisY.LineColor))
            using (Pen eixoY2 = new Pen(area.AxisY2.LineColor))
            {
                g.DrawLine(eixoX, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
                g.DrawLine(eixoY, plot.Left, plot.Top, plot.Left, plot.Bottom);
                if (comY2) g.DrawLine(eixoY2, plot.Right, plot.Top, plot.Right, plot.Bottom);
            }
        }

        private void DesenharGrade(Graphics g, Axis eixo, RectangleF plot, bool vertical)
        {
            if (!eixo.MajorGrid.Enabled) return;
            SmoothingMode suavizacao = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.None;
            using (Pen caneta = Caneta(Color.Black, 1, eixo.MajorGrid.LineDashStyle))
            {
                foreach (double v in Marcas(eixo))
                {
                    if (vertical)
                    {
                        float x = (float)Math.Round(Px(eixo, plot, v));
                        g.DrawLine(caneta, x, plot.Top, x, plot.Bottom);
                    }
                    else
                    {
                        float y = (float)Math.Round(Py(eixo, plot, v));
                        g.DrawLine(caneta, plot.Left, y, plot.Right, y);
                    }
                }
            }
            g.SmoothingMode = suavizacao;
        }

        /// <summary>
        /// Line draws straight segments, Spline a curve through the points, Bubble only the
        /// markers (a filled circle when MarkerStyle is None). Markers are drawn on every type.
        /// Points with a NaN or infinite value are left out.
        /// </summary>
        private void DesenharSerie(Graphics g, ChartArea area, Series serie, RectangleF plot)
        {
            Axis eixoY = serie.YAxisType == AxisType.Secondary ? area.AxisY2 : area.AxisY;
            List<PointF> pontos = new List<PointF>();
            foreach (DataPoint ponto in serie.Points)
            {
                double y = ponto.YValues.Length > 0 ? ponto.YValues[0] : double.NaN;
                if (!ChartArea.Finito(ponto.XValue) || !ChartArea.Finito(y)) continue;
                pontos.Add(new PointF(Px(area.AxisX, plot, ponto.XValue), Py(eixoY, plot, y)));
            }
            Color cor = CorDa(serie);

            if (serie.ChartType == SeriesChartType.Line || serie.ChartType == SeriesChartType.Spline)
            {
                if (pontos.Count >= 2)
                {
                    using (Pen caneta = new Pen(cor, Math.Max(1, serie.BorderWidth)))
                    {
                        if (serie.ChartType == SeriesChartType.Spline) g.DrawCurve(caneta, pontos.ToArray(), 0.5F);
                        else g.DrawLines(caneta, pontos.ToArray());
                    }
                }
            }

            float tamanho = Math.Max(1, serie.MarkerSize);
            using (Brush pincel = new SolidBrush(cor))
            using (Pen cruz = new Pen(cor, Math.Max(2, tamanho / 4)))
            {
                foreach (PointF p in pontos)
                {
                    // Only Cross markers and the Bubble circle are drawn, and every bubble is
                    // MarkerSize across. The real chart sizes each bubble from the point's second
                    // Y value, which this stub never reads.
                    if (serie.MarkerStyle == MarkerStyle.Cross)
                    {
                        g.DrawLine(cruz, p.X - tamanho / 2, p.Y, p.X + tamanho / 2, p.Y);
                        g.DrawLine(cruz, p.X, p.Y - tamanho / 2, p.X, p.Y + tamanho / 2);
                    }
                    else if (serie.ChartType == SeriesChartType.Bubble)
                    {
                        g.FillEllipse(pincel, p.X - tamanho / 2, p.Y - tamanho / 2, tamanho, tamanho);
                    }
                }
            }
        }

        private static Pen Caneta(Color cor, float largura, ChartDashStyle estilo)
        {
            Pen caneta = new Pen(cor, largura);
            if (estilo == ChartDashStyle.Dot) caneta.DashStyle = DashStyle.Dot;
            return caneta;
        }

        /// <summary>
        /// The values from Minimum to Maximum at each Interval, starting at the first whole
        /// multiple of the interval; at most 500, so a tiny interval cannot stall the paint.
        /// </summary>
        private static List<double> Marcas(Axis eixo)
        {
            List<double> marcas = new List<double>();
            double passo = eixo.EscalaIntervalo;
            if (!(passo > 0)) return marcas;
            double inicio = Math.Ceiling(eixo.EscalaMin / passo - 1e-9) * passo;
            for (int i = 0; i < 500; i++)
            {
                double v = inicio + i * passo;
                if (v > eixo.EscalaMax + passo * 1e-9) break;
                marcas.Add(v);
            }
            return marcas;
        }

        private float LarguraRotulos(Graphics g, Axis eixo)
        {
            float largura = 0;
            foreach (double v in Marcas(eixo))
            {
                largura = Math.Max(largura, g.MeasureString(Rotulo(v), Font).Width);
            }
            return largura;
        }

        private static string Rotulo(double v)
        {
            return Math.Round(v, 9).ToString();
        }

        private static float Px(Axis eixo, RectangleF plot, double v)
        {
            double f = (v - eixo.EscalaMin) / (eixo.EscalaMax - eixo.EscalaMin);
            return Limitar(plot.Left + f * plot.Width);
        }

        private static float Py(Axis eixo, RectangleF plot, double v)
        {
            double f = (v - eixo.EscalaMin) / (eixo.EscalaMax - eixo.EscalaMin);
            return Limitar(plot.Bottom - f * plot.Height);
        }

        private static float Limitar(double c)
        {
            return (float)Math.Max(-Limite, Math.Min(Limite, c));
        }
    }
}
