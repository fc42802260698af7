/*
 * Holds rolling queues of recent readings for eight test channels and plots them on a WinForms
 * chart, with a full-test mode that keeps a longer history. AddToQueue parses each text reading
 * into its channel's queue. chartUpdate pads the queues to equal length through allQueueSizeEqual,
 * rebuilds every series and then sets how the axes scale. Series named "PWM Bomba", "Injetor" and
 * "Válvula 4x2" are drawn against the secondary Y axis.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;

namespace PumpConection
{
    class GraphControlTesteCompleto
    {
        public Queue<double> CorrentData = new Queue<double>();
        public double CorrenteLastRead = 0;
        public Queue<double> Injetor = new Queue<double>();
        public double InjetorLastRead = 0;
        public Queue<double> Valvula = new Queue<double>();
        public double ValvulaLastRead = 0;
        public Queue<double> PWMBomba = new Queue<double>();
        public double PWMBombaLastRead = 0;
        public Queue<double> PressaoAntesData = new Queue<double>();
        public double PressaoAntesLastRead = 0;

        public Queue<double> PressaoDepoisData = new Queue<double>();
        public double PressaoDepoisLastRead = 0;

        public Queue<double> RotacaoData = new Queue<double>();
        public double RotacaoLastRead = 0;

        public Queue<double> PressaoData = new Queue<double>();
        public double PressaoLastRead = 0;



        /// <summary>
        /// Leaves each of the eight channels with one 0.0 sample, so the next redraw starts every
        /// line from zero.
        /// </summary>
        public void cleanQueueData()
        {

            double x = 0.0;

            CorrentData.Clear();
            CorrentData.Enqueue(x);
            RotacaoData.Clear();
            RotacaoData.Enqueue(x);
            PressaoAntesData.Clear();
            PressaoAntesData.Enqueue(x);
            PressaoDepoisData.Clear();
            PressaoDepoisData.Enqueue(x);
            PressaoData.Clear();
            PressaoData.Enqueue(x);
            PWMBomba.Clear();
            PWMBomba.Enqueue(x);
            Injetor.Clear();
            Injetor.Enqueue(x);
            Valvula.Clear();
            Valvula.Enqueue(x);
        }



        public void AddToQueue(Queue<double> queue, string data, bool isFulltest = false)
        {
            // In full-test mode the queue keeps up to 280 samples and values are not capped;
            // otherwise it keeps 20 and caps values at 25. The oldest sample is dropped before
            // parsing, so a rejected reading still shortens a full queue.
            if (queue.Count >= (isFulltest ? 280 : 20)) queue.Dequeue();
            double doub = 0;
            // Tries the invariant culture with commas as dots first, then the current culture with
            // dots as commas; text that neither accepts is discarded.
            string dataPidding = data.Replace(",", ".");
            bool worksPlease = double.TryParse(dataPidding, NumberStyles.Any, CultureInfo.InvariantCulture, out doub);
            if (!worksPlease)
            {
                dataPidding = data.Replace(".", ",");
                if (!double.TryParse(dataPidding, out doub)) return;

            }
            decimal dec = (decimal)doub;
            // Rotation is stored in thousands, so 1500 becomes 1.5.
            dec = queue == RotacaoData ? (dec / 1000) : dec;
            if (!isFulltest) dec = dec > 25 ? 25 : dec;
            queue.Enqueue((double)dec);

        }

        /// <summary>
        /// Rebuilds every series from dados, taking names in step from name, which needs at least
        /// as many entries. The first five series get red, blue, green, orange and purple.
        /// </summary>
        public void chartUpdate(Chart chart, Queue<double>[] dados, string[] name, bool testeCompleto = false, bool fixAtFive = false)
        {
            int idk = 0;

            // Permite escalar dos dados reais
            chart.ChartAreas[0].AxisY.IsStartedFromZero = false;
            // With both Y axes allowed to start above zero, automatic scaling fits the plotted
            // range instead of always including zero.
            chart.ChartAreas[0].AxisY2.IsStartedFromZero = false;

            chart.ChartAreas[0].RecalculateAxesScale();
            // In full-test mode the previous automatic values are kept here; otherwise they are
            // reset before the series are replaced.
            if (!testeCompleto) chart.ResetAutoValues();


            chart.Series.Clear();
            allQueueSizeEqual(dados);

            foreach (Queue<double> daData in dados)
            {
                string nameS = name[idk];
                chart.Series.Add(nameS);
                chart.Series[nameS].BorderWidth = 2;
                chart.Series[nameS].ChartType = SeriesChartType.Line;

                switch (idk)
                {
                    case 0:
                        chart.Series[nameS].Color = Color.Red;
                        break;
                    case 1:
                        chart.Series[nameS].Color = Color.Blue;
                        break;
                    case 2:
                        chart.Series[nameS].Color = Color.Green;
                        break;
                    case 3:
                        chart.Series[nameS].Color = Color.Orange;
                        break;
                    case 4:
                        chart.Series[nameS].Color = Color.Purple;
                        break;
                }

                // Configuração dos eixos - correções
                if (nameS == "PWM Bomba" || nameS == "Injetor" || nameS == "Válvula 4x2")
                {
                    // The series name must match one of these three exactly, accent included, to
                    // be drawn against the secondary axis.
                    chart.Series[nameS].YAxisType = AxisType.Secondary;
                }

                // Log da série
                Console.WriteLine($"Plotando série: {nameS} - Valores: {string.Join(", ", daData)}");

                // Each redraw also writes the series name and all its values to the console.
                for (int i = 0; i < daData.Count; i++)
                    chart.Series[nameS].Points.Add(new double[] { daData.ElementAt(i) });

                idk++;
            }

            // Outside full-test mode the axes go back to automatic limits. NaN minimum and maximum
            // let the chart compute them from the new points, and Invalidate then queues a
            // repaint.
            if (!testeCompleto)
            {
                chart.ChartAreas[0].RecalculateAxesScale();
                chart.ResetAutoValues();
                chart.ChartAreas[0].AxisY.Minimum = Double.NaN;
                chart.ChartAreas[0].AxisY.Maximum = Double.NaN;
                chart.ChartAreas[0].RecalculateAxesScale();
                chart.Invalidate();
            }
            // Runs after the automatic step, so in either mode these limits of 0 to 20 on X and 0
            // to 5 on Y override it.
            if (fixAtFive)
            {
                chart.ChartAreas[0].AxisX.Minimum = 0;
                chart.ChartAreas[0].AxisX.Maximum = 20;
                chart.ChartAreas[0].AxisY.Minimum = 0;
                chart.ChartAreas[0].AxisY.Maximum = 5;
            }
            // Update repaints the chart at once instead of waiting for the next paint cycle.
            chart.Update();
        }

        /// <summary>
        /// Pads every queue to the longest length, as in the 20-sample version, also covering
        /// Injetor, Valvula and PWMBomba; a queue that is not one of the fields is padded with 0.
        /// </summary>
        public void allQueueSizeEqual(Queue<double>[] dados)
        {
            foreach (Queue<double> queue in dados)
            {
                foreach (Queue<double> queuee in dados)
                {
                    while (queue.Count < queuee.Count)
                    {
                        double lastRead = queue == CorrentData ? CorrenteLastRead : queue == PressaoDepoisData ? PressaoDepoisLastRead :
                            queue == PressaoAntesData ? PressaoAntesLastRead : queue == RotacaoData ? RotacaoLastRead :
                            queue == PressaoData ? PressaoLastRead : queue == Injetor ? InjetorLastRead : queue == Valvula ? ValvulaLastRead :
                            queue == PWMBomba ? PWMBombaLastRead : 0;
                        queue.Enqueue(lastRead);
                    }
                }
            }
        }

    }
}
