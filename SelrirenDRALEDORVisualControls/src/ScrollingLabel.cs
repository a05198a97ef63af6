using System;
using System.Drawing;
using System.Windows.Forms;

namespace Selriren.DRALEDOR.VisualControls
{
    /// <summary>
    /// Scrolls its Text to the left on a UI timer. Each pass starts with the text at the left
    /// edge, waits DelayAtZero ms, scrolls until the text has left the control and then calls
    /// OnScrollComplete. Passes keep running while Text is "", so a subclass can set the next
    /// text there.
    /// </summary>
    public class ScrollingLabel : Control
    {
        private Timer timer;
        private int offset = 0;
        private int delayAtZero = 0;
        private DateTime passStart = DateTime.Now;

        public ScrollingLabel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Font = SystemLabel.DefaultFont;
            BackColor = SystemLabel.DefaultBackColor;

            timer = new Timer();
            timer.Interval = 50;
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
        }

        /// <summary>
        /// Pause in ms with the text at the left edge before it starts to move.
        /// </summary>
        public int DelayAtZero
        {
            get { return delayAtZero; }
            set { delayAtZero = value; }
        }

        protected virtual void OnScrollComplete()
        {
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if ((DateTime.Now - passStart).TotalMilliseconds < delayAtZero)
                return;

            offset += 2;
            if (offset >= TextRenderer.MeasureText(Text, Font).Width)
            {
                offset = 0;
                OnScrollComplete();
                passStart = DateTime.Now;
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Point(-offset, 0), ForeColor);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
