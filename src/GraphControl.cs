/*
 * Keeps the latest readings of several test channels in rolling queues and draws them as line
 * series on a WinForms chart. AwakeChart sets up the chart area once, AddToQueue parses each
 * incoming text reading into its channel's queue, and chartUpdate rebuilds every series from the
 * queues it is given. Before plotting, allQueueSizeEqual pads shorter queues with each channel's
 * last-read value, so every series has the same number of points.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;

namespace PumpConection
{
    class GraphControl
    {
        /// <summary>
        /// Each channel pairs a queue of recent values with a last-read value that
        /// allQueueSizeEqual uses as padding.
        /// </summary>
        public Queue<double> CorrentData = new Queue<double>();
        public double CorrenteLastRead = 0;
        public Queue<double> PressaoAntesData = new Queue<double>();
        public double PressaoAntesLastRead = 0;

        public Queue<double> PressaoDepoisData = new Queue<double>();
        public double PressaoDepoisLastRead = 0;

        public Queue<double> RotacaoData = new Queue<double>();
        public double RotacaoLastRead = 0;

        public Queue<double> PressaoData = new Queue<double>();
        public double PressaoLastRead = 0;

        public Queue<double> ArData = new Queue<double>();
        public double ArLastRead = 0;


        /// <summary>
        /// Leaves each listed channel with a single 0.0 sample, so a redraw right after starts
        /// every line at zero.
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
        }
        public void AddToQueue(Queue<double> queue, string data)
        {
            // The oldest value is dropped before parsing, so the queue holds at most 20 samples,
            // and a reading that fails to parse still shortens a full queue by one.
            if (queue.Count >= 20) queue.Dequeue();
            double doub = 0;
            // Parsing first tries the invariant culture with commas turned into dots, so "12,5"
            // reads as 12.5. If that fails, dots become commas and the current culture is tried. A
            // reading neither attempt accepts is discarded.
            string dataPidding = data.Replace(",", ".");
            bool worksPlease = double.TryParse(dataPidding, NumberStyles.Any, CultureInfo.InvariantCulture, out doub);
            if (!worksPlease)
            {
                dataPidding = data.Replace(".", ",");
                if (!double.TryParse(dataPidding, out doub)) return;

            }
            decimal dec = (decimal)doub;
            // Rotation is divided by 1000 and every value is capped at 25, so 3000 becomes 3 and
            // 40 becomes 25; negative values pass unchanged. The cast to decimal throws for values
            // beyond decimal's range.
            dec = queue == RotacaoData ? (dec / 1000) : dec;
            dec = dec > 25 ? 25 : dec;
            queue.Enqueue((double)dec);

        }
        /// <summary>
        /// The chart must have an area named "ChartArea1". The X axis spans 1 to 20 to match the
        /// 20-sample queues, and Y spans 0 to 12.
        /// </summary>
        public void AwakeChart(Chart chart)
        {
            string ChartArea = "ChartArea1";
            chart.Enabled = false;
            chart.ChartAreas[ChartArea].Area3DStyle.Enable3D = false;
            chart.ChartAreas[ChartArea].AxisX.Minimum = 1;
            chart.ChartAreas[ChartArea].AxisX.Maximum = 20;
            chart.ChartAreas[ChartArea].AxisY.Minimum = 0;
            chart.ChartAreas[ChartArea].AxisY.Maximum = 12;
            chart.ChartAreas[ChartArea].AxisX.MajorGrid.Enabled = true;
            chart.ChartAreas[ChartArea].AxisY.MajorGrid.Enabled = true;
            chart.ChartAreas[ChartArea].AxisX.LineColor = Color.LightGray;
            chart.ChartAreas[ChartArea].AxisY.LineColor = Color.LightGray;
            chart.ChartAreas[ChartArea].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chart.ChartAreas[ChartArea].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chart.Series.Clear();
        }

        /// <summary>
        /// name is read in step with dados, so it needs at least as many entries. The first four
        /// series are red, blue, green and yellow, and any further ones keep the chart's own
        /// colors. Each call clears and re-adds all series.
        /// </summary>
        public void chartUpdate(Chart chart, Queue<double>[] dados, string[] name)
        {
            int idk = 0;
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
                        chart.Series[nameS].Color = System.Drawing.Color.Red;
                        break;
                    case 1:
                        chart.Series[nameS].Color = System.Drawing.Color.Blue;
                        break;
                    case 2:
                        chart.Series[nameS].Color = System.Drawing.Color.Green;
                        break;
                    case 3:
                        chart.Series[nameS].Color = System.Drawing.Color.Yellow;
                        break;
                }


                for (int i = 0; i < daData.Count; i++) chart.Series[nameS].Points.Add(new double[] { daData.ElementAt(i) });
                idk++;
            }
            chart.ResetAutoValues();
        }

        /// <summary>
        /// Pads each queue to the length of the longest by appending its channel's last-read value,
        /// or 0 for a queue that is not one of the fields. With queues of 18 and 20 samples, the
        /// first gets two copies of its last read appended.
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
                             queue == PressaoData ? PressaoLastRead : 0;
                        queue.Enqueue(lastRead);
                    }
                }
            }
        }

    }
}
