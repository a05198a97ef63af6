using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Selriren.DRALEDOR.VisualControls
{
    /// <summary>
    /// This control will act as a normal pic box it just displays transparently.
    /// The original style of the Picturebox will be turned off and allows the color to shine with transparency.
    /// The Picturebox is very limited because it does not support transparency. The BackColor property is not visible
    /// by default and the OnPaint method does not support a transparent bitmap without weirdness.
    /// </summary>
    public class TransPicturebox : Control
    {
        private Image _Image;
        private bool _autoscale = true;
        private System.ComponentModel.IContainer components = null;

        public TransPicturebox()
        {
            
            // SupportsTransparentBackColor must be on before the next line sets a transparent
            // BackColor, or WinForms throws. UserPaint routes all drawing through OnPaint.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint |ControlStyles.OptimizedDoubleBuffer, true);
            this.BackColor = System.Drawing.Color.Transparent;
        }

        public Image Image
        {
            get { return _Image; }
            set { _Image = value; }
        }

        public bool AutoScale
        {
            get { return _autoscale; }
            set { _autoscale = value; }
        }
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_Image != null)
            {
                if (_autoscale)
                {
                    Rectangle rect = new Rectangle();

                    Size imageSz = this.Image.Size;
                    // The smaller ratio keeps the aspect ratio and fits both sides. For example, a
                    // 200x100 client and a 400x100 image give min(0.5, 1) = 0.5, so the image is
                    // drawn at 200x50.
                    float scale = Math.Min((float)ClientRectangle.Width / (float)imageSz.Width, (float)ClientRectangle.Height / (float)imageSz.Height);

                    rect.Width = (int)(imageSz.Width * scale);
                    rect.Height = (int)(imageSz.Height * scale);

                    // This centers the scaled image. In the example, Y = (100 - 50) / 2 = 25.
                    rect.X = (ClientRectangle.Width - rect.Width) / 2;
                    rect.Y = (ClientRectangle.Height - rect.Height) / 2;

                    e.Graphics.DrawImage(_Image, rect);
                }
                else
                {
                    // The image is drawn unscaled from the top-left, and anything past the client
                    // area is cut off.
                    e.Graphics.DrawImage(_Image, new Point(0, 0));
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }

    
}
