using System.Drawing;
using System.Resources;

namespace DRALEDORRemote.Properties
{
    /// <summary>
    /// The bitmaps of Properties/Resources.resx, looked up by name.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("DRALEDORRemote.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        private static Bitmap GetBitmap(string name)
        {
            return (Bitmap)ResourceManager.GetObject(name);
        }

        internal static Bitmap Left { get { return GetBitmap("Left"); } }
        internal static Bitmap Left_Green { get { return GetBitmap("Left_Green"); } }
        internal static Bitmap Left_GreenOff { get { return GetBitmap("Left_GreenOff"); } }
        internal static Bitmap Left_GreenPressed { get { return GetBitmap("Left_GreenPressed"); } }
        internal static Bitmap Left_Off { get { return GetBitmap("Left_Off"); } }
        internal static Bitmap Left_Pressed { get { return GetBitmap("Left_Pressed"); } }
        internal static Bitmap Left_Red { get { return GetBitmap("Left_Red"); } }
        internal static Bitmap Left_RedOff { get { return GetBitmap("Left_RedOff"); } }
        internal static Bitmap Left_RedPressed { get { return GetBitmap("Left_RedPressed"); } }
        internal static Bitmap Left_Yellow { get { return GetBitmap("Left_Yellow"); } }
        internal static Bitmap Left_YellowOff { get { return GetBitmap("Left_YellowOff"); } }
        internal static Bitmap Left_YellowPressed { get { return GetBitmap("Left_YellowPressed"); } }
        internal static Bitmap Right { get { return GetBitmap("Right"); } }
        internal static Bitmap Right_Green { get { return GetBitmap("Right_Green"); } }
        internal static Bitmap Right_GreenOff { get { return GetBitmap("Right_GreenOff"); } }
        internal static Bitmap Right_GreenPressed { get { return GetBitmap("Right_GreenPressed"); } }
        internal static Bitmap Right_Off { get { return GetBitmap("Right_Off"); } }
        internal static Bitmap Right_Pressed { get { return GetBitmap("Right_Pressed"); } }
        internal static Bitmap Right_Red { get { return GetBitmap("Right_Red"); } }
        internal static Bitmap Right_RedOff { get { return GetBitmap("Right_RedOff"); } }
        internal static Bitmap Right_RedPressed { get { return GetBitmap("Right_RedPressed"); } }
        internal static Bitmap Right_Yellow { get { return GetBitmap("Right_Yellow"); } }
        internal static Bitmap Right_YellowOff { get { return GetBitmap("Right_YellowOff"); } }
        internal static Bitmap Right_YellowPressed { get { return GetBitmap("Right_YellowPressed"); } }
        internal static Bitmap TLE_Az_CCW { get { return GetBitmap("TLE_Az_CCW"); } }
        internal static Bitmap TLE_Az_CCW_Pressed { get { return GetBitmap("TLE_Az_CCW_Pressed"); } }
        internal static Bitmap TLE_Az_CW { get { return GetBitmap("TLE_Az_CW"); } }
        internal static Bitmap TLE_Az_CW_Pressed { get { return GetBitmap("TLE_Az_CW_Pressed"); } }
        internal static Bitmap TLE_El_Down { get { return GetBitmap("TLE_El_Down"); } }
        internal static Bitmap TLE_El_Down_Pressed { get { return GetBitmap("TLE_El_Down_Pressed"); } }
        internal static Bitmap TLE_El_Up { get { return GetBitmap("TLE_El_Up"); } }
        internal static Bitmap TLE_El_Up_Pressed { get { return GetBitmap("TLE_El_Up_Pressed"); } }
        internal static Bitmap TLE_Pol_CCW { get { return GetBitmap("TLE_Pol_CCW"); } }
        internal static Bitmap TLE_Pol_CCW_Pressed { get { return GetBitmap("TLE_Pol_CCW_Pressed"); } }
        internal static Bitmap TLE_Pol_CW { get { return GetBitmap("TLE_Pol_CW"); } }
        internal static Bitmap TLE_Pol_CW_Pressed { get { return GetBitmap("TLE_Pol_CW_Pressed"); } }
        internal static Bitmap circle_led_green { get { return GetBitmap("circle_led_green"); } }
        internal static Bitmap circle_led_grey { get { return GetBitmap("circle_led_grey"); } }
    }
}
