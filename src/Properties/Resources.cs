using System.Drawing;

namespace VELREZA.Assessment.ScheduleFileVerifier.Properties
{
    /// <summary>
    /// The images the forms show. Each is a blank placeholder of the icon's size.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap back_icon { get { return new Bitmap(35, 31); } }
        internal static Bitmap close_iconnew { get { return new Bitmap(35, 31); } }
        internal static Bitmap minimize_icon { get { return new Bitmap(35, 31); } }
        internal static Bitmap flower { get { return new Bitmap(754, 526); } }
    }
}
