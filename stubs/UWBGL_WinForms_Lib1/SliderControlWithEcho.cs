// Stand-in for UWBGL_WinForms_Lib1's SliderControlWithEcho, which no registry serves: a track bar
// over a float range, with a text echo of its current value.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace UWBGL_WinForms_Lib1
{
    public class SliderControlWithEcho : UserControl, ISupportInitialize
    {
        private TrackBar mTrack = new TrackBar();
        private Label mEcho = new Label();
        private float mMin;
        private float mMax = 1;

        public new event EventHandler Scroll;

        public SliderControlWithEcho()
        {
            mEcho.Dock = DockStyle.Right;
            mEcho.Width = 48;
            mEcho.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            mTrack.Dock = DockStyle.Fill;
            mTrack.ValueChanged += delegate { mEcho.Text = GetSliderValue().ToString("0.00"); };
            mTrack.Scroll += delegate { if (Scroll != null) Scroll(this, EventArgs.Empty); };
            Controls.Add(mTrack);
            Controls.Add(mEcho);
        }

        // The number of steps across the range.
        public int Maximum
        {
            get { return mTrack.Maximum; }
            set { mTrack.Maximum = value; }
        }

        public TickStyle TickStyle
        {
            get { return mTrack.TickStyle; }
            set { mTrack.TickStyle = value; }
        }

        // Sets the float range and puts the track at value.
        public void ChangeRangeValues(float min, float max, float value)
        {
            mMin = min;
            mMax = max;
            int steps = (int)Math.Round((value - min) / (max - min) * Maximum);
            mTrack.Value = Math.Max(mTrack.Minimum, Math.Min(Maximum, steps));
            mEcho.Text = GetSliderValue().ToString("0.00");
        }

        public float GetSliderValue()
        {
            return mMin + (mMax - mMin) * mTrack.Value / Maximum;
        }

        public void BeginInit()
        {
            ((ISupportInitialize)mTrack).BeginInit();
        }

        public void EndInit()
        {
            ((ISupportInitialize)mTrack).EndInit();
        }
    }
}
