/*
 * Paints a round indicator and its text itself, changing colour with On. A click is forwarded to
 * the owning CommandBox with the index given at construction. CommandString and ImediateOn are
 * only stored here, for other code to read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Selriren.DRALEDOR.VisualControls;

namespace WindowActnr
{
    /// <summary>
    /// One command LED with its label. A click asks the owning CommandBox for the command at
    /// this LED's index.
    /// </summary>
    public class LedControl : Control
    {
        /// <summary>
        /// Public and static, read as the starting Height of each new LED, so changing it affects
        /// only LEDs created afterwards.
        /// </summary>
        public static int DefaultHeight = 18;

        private CommandBox owner;
        private int index;
        private bool on = false;
        private string commandString = "";
        private bool imediateOn = false;

        public LedControl(CommandBox owner, int index)
        {
            this.owner = owner;
            this.index = index;
            // Double-buffered user painting, and ResizeRedraw repaints on resize because the LED
            // diameter follows Height.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Font = SystemLabel.DefaultFont;
            BackColor = SystemLabel.DefaultBackColor;
            Height = DefaultHeight;
        }

        /// <summary>
        /// May be set from the connection's threads; the repaint is passed to the UI thread.
        /// </summary>
        public bool On
        {
            get { return on; }
            set
            {
                on = value;
                // The field is written on the caller's thread; only the repaint is marshalled, and
                // BeginInvoke does not wait for it.
                if (InvokeRequired)
                    BeginInvoke((MethodInvoker)Invalidate);
                else
                    Invalidate();
            }
        }

        public string CommandString
        {
            get { return commandString; }
            set { commandString = value; }
        }

        public bool ImediateOn
        {
            get { return imediateOn; }
            set { imediateOn = value; }
        }

        public string LabelText
        {
            get { return Text; }
            set { Text = value; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Click subscribers run first in base.OnClick, then the owner is asked for this LED's
            // command.
            owner.RequestCommand(index);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Leaves a 2-pixel margin: at the default height 18 the circle is 14 pixels wide at
            // (2, 2), and the text starts at x 20.
            int size = Height - 4;
            e.Graphics.Clear(BackColor);
            using (Brush b = new SolidBrush(on ? Color.LimeGreen : Color.DarkSlateGray))
                e.Graphics.FillEllipse(b, 2, 2, size, size);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(size + 6, 0, Width - size - 6, Height),
                ForeColor, TextFormatFlags.VerticalCenter);
        }
    }
}
