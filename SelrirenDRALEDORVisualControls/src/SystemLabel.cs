/*
 * Sets up a label with a shared Arial font, sized in pixels, and a fixed background colour at
 * construction. Static getters expose those same shared values so other code can match them.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Selriren.DRALEDOR.VisualControls
{
	public class SystemLabel : Label
	{
		private static float fontSize = 11;
		private static string fontName = "Arial";
		private static Color backgroundColor = Color.FromArgb(238, 231, 197);

		public SystemLabel()
		{
			base.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			BackColor = backgroundColor;
		}

		public static Font DefaultFont
		{
			// Each read builds a new Font from the shared name and size, so callers never share
			// one Font object.
			get { return new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Pixel, 0); }
		}

		public static float DefaultFontSize
		{
			get { return fontSize; }
		}

		public static string DefaultFontName
		{
			get { return fontName; }
		}

		public static Color DefaultBackColor
		{
			get { return backgroundColor; }
		}

		public override Font Font
		{
			get { return base.Font; }
		}
	}
}
