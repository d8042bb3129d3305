using System;

namespace OBDETO.CM15.Structs.Logs.Osc
{
    /// <summary>
    /// Sliding mean over one input period (Init gets the period length in samples, rounded to the
    /// nearest whole sample). Used by DiffDataRecovery for the integration constant, the
    /// differential constant and the amplitude estimate.
    /// </summary>
    internal class Slider
    {
        private float[] buf = new float[1];
        private int pos;
        private float sum;

        public void Init(float T)
        {
            int len = (int)(T + 0.5f);
            if (len < 1)
                len = 1;
            buf = new float[len];
            Reinit(0);
        }

        /// <summary>
        /// Fills the window with the given value, so the mean starts from it.
        /// </summary>
        public void Reinit(float value)
        {
            for (int i = 0; i < buf.Length; i++)
                buf[i] = value;
            sum = value * buf.Length;
            pos = 0;
        }

        /// <summary>
        /// Pushes a sample in, drops the oldest one and returns the mean of the window.
        /// </summary>
        public float Step(float x)
        {
            sum += x - buf[pos];
            buf[pos] = x;
            pos++;
            if (pos >= buf.Length)
                pos = 0;
            return sum / buf.Length;
        }
    }

    /// <summary>
    /// Third-order low-pass filter: three first-order sections with cut-off frequency Fcut,
    /// the gain scaled to 1 at the input frequency Finp.
    /// </summary>
    internal class Filtr3_LF
    {
        private float alpha;
        private float gain = 1;
        private float y1, y2, y3;
        private bool started;

        public void Init(float dt, float Finp, float Fcut)
        {
            float rc = (float)(1 / (2 * Math.PI * Fcut));
            alpha = dt / (rc + dt);
            // magnitude of one section at Finp: |a / (1 - (1 - a) e^-jw)|
            double w = 2 * Math.PI * Finp * dt;
            double re = 1 - (1 - alpha) * Math.Cos(w);
            double im = (1 - alpha) * Math.Sin(w);
            double mag = alpha / Math.Sqrt(re * re + im * im);
            gain = (float)(1 / (mag * mag * mag));
            Reset();
        }

        public void Reset()
        {
            y1 = y2 = y3 = 0;
            started = false;
        }

        public float Step(float x)
        {
            if (!started)
            {
                // start settled at the first sample, so there is no step from zero
                y1 = y2 = y3 = x / gain;
                started = true;
            }
            y1 += alpha * (x - y1);
            y2 += alpha * (y1 - y2);
            y3 += alpha * (y2 - y3);
            return y3 * gain;
        }
    }
}
