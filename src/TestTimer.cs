/*
 * Runs a countdown on a WinForms ProgressBar and time Label, moving the bar one step per
 * MsInterval until it reaches Maximum or Ticking is cleared. The Ticking flag is shared by both
 * loops: it blocks a second start while a run is active, and Abort, AbortDosage and IsComplete
 * clear it so the loop stops at its next check. Counting calls OnTick on each step and Delegado at
 * the end, while CountingDosagem restarts from zero and calls TestEndHandler.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO.Ports;
using System.Security.Cryptography;

namespace PumpConection
{
    class TestTimer
    {
        private int _msInterval = 100; //time in ms to actualize the UI

        private bool _ticking = false;

        public int MsInterval 
        {
            get { return _msInterval; }
            set { _msInterval = value; }
        }

        public bool Ticking
        {
            get { return _ticking; }
            set { _ticking = value; }
        }

        private ProgressBar _slider = null;

        public ProgressBar Slider {
            get { return _slider; }
            set { _slider = value; }
        }

        public delegate void FuncDelegate();
        public FuncDelegate Delegado;
        
        public bool hasFunction = false;
        
        private Label _timeLabel;
        public Label TimeLabel
        {
            get { return _timeLabel; }
            set { _timeLabel = value; }
        }
        /// <summary>
        /// Counting sets Ticking before its first await, so a second call made right after this one
        /// is rejected. The task is not awaited: the caller gets control back at the loop's first
        /// await.
        /// </summary>
        public void StartCounting() 
        {
            if (Ticking)
                return;
                
            Task task = Counting(); 
        }
        public void StartCountingDosagem()
        {
            if (Ticking)
                return;

            Task task = CountingDosagem();
        }
        public void Abort() {
            Ticking = false; 
            Slider.Value = 0; 
        }

        public void AbortDosage()
        {
            Ticking = false;
            if (Slider != null) Slider.Value = 0;
            if (TimeLabel != null) TimeLabel.Text = "0:00";
        }
        public void IsComplete() {
            Ticking = false; 
            Slider.Value = 0;
        }

        async Task<bool> Counting()
        {
            Ticking = true;

            while ((Slider.Value < Slider.Maximum && Ticking))
            {
                await Task.Delay(MsInterval);
                Slider.Value++;
                // Each remaining step counts as half a second and the seconds are not padded: 250
                // steps left gives 250/120 = 2 minutes and 125 % 60 = 5 seconds, shown as "2:5".
                TimeLabel.Text = (Slider.Maximum - Slider.Value) / 120 + ":" + (((Slider.Maximum - Slider.Value) / 2) % 60);
                OnTick?.Invoke();
            }
            // Delegado runs only if the count was not cleared by Abort.
            await Task.Delay(MsInterval);
            if (this.hasFunction && Ticking)
                this.Delegado();

            // After a natural finish Ticking is still true, so further starts are ignored until
            // Abort, AbortDosage or IsComplete clears it.
            this.Slider.Value = 0;
            return true;
        }
        public Action TestEndHandler { get; set; }

        // Event triggered on each timer tick
        public Action OnTick { get; internal set; }
        async Task CountingDosagem()
        {
            Ticking = true;
            Slider.Value = 0;
            while ((Slider.Value < Slider.Maximum && Ticking))
            {
                await Task.Delay(MsInterval);
                Slider.Value++;
                int remainingSeconds = (Slider.Maximum - Slider.Value) / 2;
                int minutes = remainingSeconds / 60;
                int seconds = remainingSeconds % 60;
                // This uses the same half-second reading as Counting but pads with zeros, so 250
                // steps left shows "02:05".
                TimeLabel.Text = string.Format("{0:D2}:{1:D2}", minutes, seconds);
            }

            // Both ways out of the loop pass this test. A stopped run and a finished run both end
            // with Ticking false, the bar at zero and TestEndHandler called when it is set.
            if (Slider.Value >= Slider.Maximum || !Ticking)
            {
                Ticking = false;
                Slider.Value = 0;

                if (TestEndHandler != null)
                {
                    TestEndHandler();
                }
            }
        }

       
    }
}
