/*
 * Draws a circular indicator that fills the largest centred circle the control allows, with a
 * faint rim, in the chosen colour when On is true and grey when it is false. Both property setters
 * invalidate, so any change repaints. Blinking comes from a WinForms timer that toggles On, which
 * keeps every state change on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace UPSIHIDConfig.Controls
{
    /// <summary>
    /// A round LED: lit in Color while On, dark grey while off, and blinking between the two
    /// when Blink is given a period.
    /// </summary>
    public class LedBulb : Control
    {
        private readonly Timer blinkTimer = new Timer();
        private Color color = Color.LightGreen;
        private bool on = true;

        public LedBulb()
        {
            // SupportsTransparentBackColor must be set before BackColor is made Transparent, or
            // WinForms rejects that colour; double buffering avoids flicker while blinking.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint, true);
            BackColor = Color.Transparent;
            // Going through On rather than the field makes each tick repaint.
            blinkTimer.Tick += (sender, e) => On = !On;
        }

        [DefaultValue(typeof(Color), "LightGreen")]
        public Color Color
        {
            get => color;
            set
            {
                color = value;
                Invalidate();
            }
        }

        [DefaultValue(true)]
        public bool On
        {
            get => on;
            set
            {
                on = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Toggles the LED every milliseconds; 0 stops blinking and leaves it as it is.
        /// </summary>
        public void Blink(int milliseconds)
        {
            // A timer interval must be positive, so zero or negative values only stop the timer,
            // and the LED keeps whatever state the last tick left.
            if (milliseconds > 0)
            {
                blinkTimer.Interval = milliseconds;
                blinkTimer.Start();
            }
            else
            {
                blinkTimer.Stop();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Two pixels are kept for the rim, with a floor of one pixel for tiny sizes: a 20×20
            // control gives a diameter of 18, drawn at (1,1).
            int diameter = Math.Max(1, Math.Min(Width, Height) - 2);
            Rectangle bulb = new Rectangle((Width - diameter) / 2, (Height - diameter) / 2, diameter, diameter);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (SolidBrush brush = new SolidBrush(on ? color : Color.DimGray))
            using (Pen rim = new Pen(Color.FromArgb(80, Color.Black)))
            {
                e.Graphics.FillEllipse(brush, bulb);
                e.Graphics.DrawEllipse(rim, bulb);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The timer is owned by this control and is released with it.
                blinkTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
