// Stand-in for the maker's control library (Cloud.DaldeLor.Client.Controls): the progress bar that creeps toward a target.
using System;
using System.Windows.Forms;

namespace Cloud.DaldeLor.Client.Controls
{
    /// <summary>
    /// Progress bar from 0 to 100. Start(from, to) shows from, then a timer ticking every
    /// Interval ms moves it toward to, covering the distance in NextTarm ticks.
    /// </summary>
    public class ProgressControl : ProgressBar
    {
        private readonly Timer timer = new Timer();
        private double position;
        private double step;
        private int target;

        public ProgressControl()
        {
            Minimum = 0;
            Maximum = 100;
            Style = ProgressBarStyle.Continuous;
            timer.Interval = 100;
            timer.Tick += Timer_Tick;
        }

        /// <summary>Milliseconds between two steps.</summary>
        public int Interval
        {
            get { return timer.Interval; }
            set { timer.Interval = Math.Max(1, value); }
        }

        /// <summary>Number of steps the bar takes from the start value to the target.</summary>
        public int NextTarm { get; set; } = 100;

        /// <summary>Label that shows the value as "N ％".</summary>
        public Label CouplingLabel { get; set; }

        public void Start(int from, int to)
        {
            timer.Stop();
            position = from;
            target = to;
            int steps = NextTarm > 0 ? NextTarm : 1;
            step = (double)(to - from) / steps;
            ShowValue(from);
            if (from != to)
            {
                timer.Start();
            }
        }

        public void Stop()
        {
            timer.Stop();
        }

        public void Stop(int value)
        {
            timer.Stop();
            ShowValue(value);
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            position += step;
            if ((step >= 0 && position >= target) || (step < 0 && position <= target))
            {
                position = target;
                timer.Stop();
            }
            ShowValue((int)position);
        }

        private void ShowValue(int value)
        {
            value = Math.Max(Minimum, Math.Min(Maximum, value));
            Value = value;
            if (IsHandleCreated)
            {
                Update();
            }
            if (CouplingLabel != null)
            {
                CouplingLabel.Text = value + " ％";
                if (CouplingLabel.IsHandleCreated)
                {
                    CouplingLabel.Update();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
